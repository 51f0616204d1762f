/*
 * Carries one row of four strings: a table, a field, a property name and a property value.
 */
using System.Data.Objects;
using System.Data.EntityClient;

namespace TelerikMvcApplication1.Models
{
    public class Solrilio_ctFieldProperties_Result
    {
        public string Table { get; set; }
        public string Champ { get; set; }
        public string PropName { get; set; }
        public string PropValue { get; set; }
    }
}
