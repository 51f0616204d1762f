/*
 * Plain property bag for a country: ID, name and a second name field, nomDiv1.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TelerikMvcApplication1.Models
{
    public class PaysModelView
    {
        public int ID { get; set; }
        public string nom { get; set; }
        public string nomDiv1 { get; set; }
    }
}
