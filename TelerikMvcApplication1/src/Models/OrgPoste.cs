/*
 * A plain record for a named entry tied to an organisation through OrganisationID, with an
 * inactive flag; validation requires both the organisation key and the name.
 */
namespace TelerikMvcApplication1.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Objects.DataClasses;
    using System.Web;
    
    public class OrgPoste
    {
        #region Primitive Properties
    
        public virtual int ID { get; set; }
    
        [Required]
        public virtual Nullable<int> OrganisationID { get; set; }
    
        [Required]
        public virtual string nom { get; set; }
    
        public virtual bool inactif { get; set; }


        #endregion
    
    }
}
