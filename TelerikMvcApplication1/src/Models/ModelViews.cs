using System.Collections.Generic;
using System.Linq;

namespace TelerikMvcApplication1.Models
{
    /// <summary>
    /// Turns lists of entities into lists of their model views.
    /// </summary>
    public static class ModelViews
    {
        public static List<OrgPavillonModelView> OrgPavillonList(List<OrgPavillon> list)
        {
            return list.Select(o => new OrgPavillonModelView(o)).ToList();
        }
    }
}
