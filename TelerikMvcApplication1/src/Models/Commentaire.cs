/*
 * Holds a comment record with its text, an optional date, an author name, page and referrer URLs,
 * and a processing date, state and message. All properties are plain auto-properties, so the only
 * rule here is the validation on the message.
 */
using System.ComponentModel.DataAnnotations;

namespace TelerikMvcApplication1.Models
{
    public class Commentaire
    {
        public virtual int ID
        {
            get;
            set;
        }

        /// <summary>
        /// Data-annotation validation rejects a missing message and one longer than 2000
        /// characters.
        /// </summary>
        [Required, StringLength(2000)]
        public virtual string message
        {
            get;
            set;
        }

        public virtual System.DateTime? date
        {
            get;
            set;
        }

        public virtual string nom
        {
            get;
            set;
        }

        public virtual string url
        {
            get;
            set;
        }

        public virtual string url_referent
        {
            get;
            set;
        }

        public virtual System.DateTime? traitement_date
        {
            get;
            set;
        }

        public virtual string traitement_etat
        {
            get;
            set;
        }

        public virtual string traitement_message
        {
            get;
            set;
        }
    }
}
