/*
 * Plain property bag for a region: ID, name and the parent ProvinceID.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TelerikMvcApplication1.Models
{
    public class RegionModelView
    {
        public int ID { get; set; }
        public string nom { get; set; }
        public int ProvinceID { get; set; }
    }
}
