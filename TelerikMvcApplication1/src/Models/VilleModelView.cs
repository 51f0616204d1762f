/*
 * Plain property bag for a city: ID, name and the parent RegionID.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TelerikMvcApplication1.Models
{
    public class VilleModelView
    {
        public int ID { get; set; }
        public string nom { get; set; }
        public int RegionID { get; set; }
    }
}
