/*
 * Flattens an OrgPavillon entity into a view model whose related address and organisation become
 * display strings. The parameterless constructor leaves every property at its default for model
 * binding; the other copies the scalar fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TelerikMvcApplication1.Models
{
    public class OrgPavillonModelView
    {
        public OrgPavillonModelView() {}
        public OrgPavillonModelView(OrgPavillon model)
        {
            ID = model.ID;
            OrganisationID = model.OrganisationID;
            nom = model.nom;
            nb_employes = model.nb_employes;
            AdresseID = model.AdresseID;
            inactif = model.inactif;
            // ToString is called directly, so a pavillon whose Adresse or Organisation is null
            // throws NullReferenceException here.
            Adresse = model.Adresse.ToString();
            Organisation = model.Organisation.ToString();
        }
        public int ID { get; set; }
        public Nullable<int> OrganisationID { get; set; }
        public string nom { get; set; }
        public Nullable<int> nb_employes { get; set; }
        public Nullable<int> AdresseID { get; set; }
        public bool inactif { get; set; }
        public string Adresse { get; set; }
        public string Organisation { get; set; }
    }
}
