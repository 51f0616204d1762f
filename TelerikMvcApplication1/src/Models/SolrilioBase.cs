using System.Web;

namespace TelerikMvcApplication1.Models
{
    /// <summary>
    ///     Classe de base; entités qui ont record par organisation, individu ou pavillon
    /// </summary>
    public abstract class SolrilioBase
    {
        public int mode { set; get; }

        /// <summary>
        /// Subclasses assign their own key before insertion.
        /// </summary>
        public abstract void SetID();

        /// <summary>
        /// Held by each Insert from its first SetID to its last save, so that no other Insert reads
        /// the same maximum in the meantime.
        /// </summary>
        protected static readonly object VerrouID = new object();

        /// <summary>
        /// Hook to reformat a property value on read; the base returns it unchanged.
        /// </summary>
        public virtual string FormatString(string property, string value)
        {
            return value;
        }

    }
}
