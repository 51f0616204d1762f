/*
 * Plain property bag for a comment record: message text, a name, a url and referring url, and
 * nullable creation and handling dates plus handling state and message; it holds no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TelerikMvcApplication1.Models
{
    public class CommentaireModelView
    {
        public int ID { get; set; }
        public string message { get; set; }
        public Nullable<System.DateTime> date { get; set; }
        public string nom { get; set; }
        public string url { get; set; }
        public string url_referent { get; set; }
        /// <summary>
        /// Null until the comment has a handling date.
        /// </summary>
        public Nullable<System.DateTime> traitement_date { get; set; }
        public string traitement_etat { get; set; }
        public string traitement_message { get; set; }
    }
}
