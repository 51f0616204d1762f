/*
 * Plain property bag for a province: ID, name and the parent country's PaysID.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TelerikMvcApplication1.Models
{
    public class ProvinceModelView
    {
        public int ID { get; set; }
        public string nom { get; set; }
        public int PaysID { get; set; }
    }
}
