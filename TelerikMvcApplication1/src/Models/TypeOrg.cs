namespace TelerikMvcApplication1.Models
{
    /// <summary>
    /// Organisation type lookup entry; inactif hides it without deleting it.
    /// </summary>
    public class TypeOrg
    {
        public virtual int ID { get; set; }
        public virtual string nom { get; set; }
        public virtual bool inactif { get; set; }
    }
}
