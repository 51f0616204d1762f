/*
 * Flattens an OrgTelephone link entity into a view model, copying its IDs and description and
 * turning the related organisation and telephone into display strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TelerikMvcApplication1.Models
{
    public class OrgTelephoneModelView
    {
        public OrgTelephoneModelView() {}
        public OrgTelephoneModelView(OrgTelephone model)
        {
            ID = model.ID;
            OrganisationID = model.OrganisationID;
            TelephoneID = model.TelephoneID;
            description = model.description;
            PavillonID = model.PavillonID;
            // Both navigation properties must be loaded: a null Organisation or Telephone throws
            // NullReferenceException on ToString.
            Organisation = model.Organisation.ToString();
            Telephone = model.Telephone.ToString();
        }
        public int ID { get; set; }
        public Nullable<int> OrganisationID { get; set; }
        public Nullable<int> TelephoneID { get; set; }
        public string description { get; set; }
        public Nullable<int> PavillonID { get; set; }
        public string Organisation { get; set; }
        public string Telephone { get; set; }
    }
}
