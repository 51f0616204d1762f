/*
 * A plain department record with a required string organisation key, a required name and an
 * inactive flag, and no behaviour of its own.
 */
using System.Data.Objects;
using System.Data.EntityClient;
using System.ComponentModel.DataAnnotations;
using Telerik.Web.Mvc;
using System.Web.Routing;
namespace TelerikMvcApplication1.Models
{
	public class OrgDepartement
    {
        public virtual int ID { get; set; }
        [Required()]
        public virtual string OrganisationID { get; set; }
        [Required()]
        public virtual string nom { get; set; }
        public virtual bool inactif { get; set; }
    }
}
