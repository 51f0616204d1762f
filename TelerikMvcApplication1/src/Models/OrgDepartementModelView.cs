/*
 * Plain property bag for a department row; unlike its siblings, OrganisationID is held as a
 * string.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TelerikMvcApplication1.Models
{
    public class OrgDepartementModelView
    {
        public int ID { get; set; }
        public string OrganisationID { get; set; }
        public string nom { get; set; }
        public bool inactif { get; set; }
    }
}
