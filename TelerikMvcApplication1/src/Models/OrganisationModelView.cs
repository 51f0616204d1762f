/*
 * Flattens an Organisation entity into a view model for display. Scalar fields are copied as they
 * are, and each related object or collection becomes one string. Nullable links go through
 * Convert.ToString, while the rest call ToString directly and therefore require the related value
 * to be present.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TelerikMvcApplication1.Models
{
    public class OrganisationModelView
    {
        public OrganisationModelView() {}
        /// <summary>
        /// A model with no Adresse or Client1 gives an empty string for it.
        /// </summary>
        public OrganisationModelView(Organisation model)
        {
            ID = model.ID;
            ClientID = model.ClientID;
            nom = model.nom;
            noSC = model.noSC;
            permetCQ = model.permetCQ;
            note = model.note;
            AdressePrincipaleID = model.AdressePrincipaleID;
            inactif = model.inactif;
            TypeOrgID = model.TypeOrgID;
            SecteurOrgID = model.SecteurOrgID;
            Adresse = Convert.ToString(model.Adresse);
            // Client, OrgTelephone and OrgPavillon use ToString directly, so any of them being
            // null throws NullReferenceException and stops the copy part way.
            Client = model.Client.ToString();
            Client1 = Convert.ToString(model.Client1);
            // The resulting text is whatever ToString of that member returns, not a list of its
            // items.
            OrgTelephone = model.OrgTelephone.ToString();
            OrgPavillon = model.OrgPavillon.ToString();
        }
        public int ID { get; set; }
        public int ClientID { get; set; }
        public string nom { get; set; }
        public string noSC { get; set; }
        public bool permetCQ { get; set; }
        public string note { get; set; }
        public Nullable<int> AdressePrincipaleID { get; set; }
        public bool inactif { get; set; }
        public Nullable<int> TypeOrgID { get; set; }
        public Nullable<int> SecteurOrgID { get; set; }
        public string Adresse { get; set; }
        public string Client { get; set; }
        public string Client1 { get; set; }
        public string OrgTelephone { get; set; }
        public string OrgPavillon { get; set; }
    }
}
