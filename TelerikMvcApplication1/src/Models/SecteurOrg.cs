/*
 * A plain record with an ID, a name and an inactive flag.
 */
namespace TelerikMvcApplication1.Models
{
    public class SecteurOrg
    {
        public virtual int ID { get; set; }
        public virtual string nom { get; set; }
        public virtual bool inactif { get; set; }
    }
}
