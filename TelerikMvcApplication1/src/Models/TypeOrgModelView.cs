/*
 * Plain property bag for an organisation type: ID, name and an inactive flag.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TelerikMvcApplication1.Models
{
    public class TypeOrgModelView
    {
        public int ID { get; set; }
        public string nom { get; set; }
        public bool inactif { get; set; }
    }
}
