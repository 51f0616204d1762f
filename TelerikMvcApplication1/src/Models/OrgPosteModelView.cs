/*
 * Plain property bag for a post row: ID, nullable organisation ID, name and an inactive flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TelerikMvcApplication1.Models
{
    public class OrgPosteModelView
    {
        public int ID { get; set; }
        public Nullable<int> OrganisationID { get; set; }
        public string nom { get; set; }
        public bool inactif { get; set; }
    }
}
