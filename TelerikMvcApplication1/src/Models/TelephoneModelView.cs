/*
 * Flattens a Telephone entity into a view model, copying number, extension and type ID, and
 * turning its OrgTelephone member into one display string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TelerikMvcApplication1.Models
{
    public class TelephoneModelView
    {
        public TelephoneModelView() {}
        public TelephoneModelView(Telephone model)
        {
            ID = model.ID;
            numero = model.numero;
            poste = model.poste;
            TypeTelID = model.TypeTelID;
            // A null OrgTelephone throws NullReferenceException here.
            OrgTelephone = model.OrgTelephone.ToString();
        }
        public int ID { get; set; }
        public string numero { get; set; }
        public string poste { get; set; }
        public Nullable<int> TypeTelID { get; set; }
        public string OrgTelephone { get; set; }
    }
}
