/*
 * Plain property bag for a sector row: ID, name and an inactive flag.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TelerikMvcApplication1.Models
{
    public class SecteurOrgModelView
    {
        public int ID { get; set; }
        public string nom { get; set; }
        public bool inactif { get; set; }
    }
}
