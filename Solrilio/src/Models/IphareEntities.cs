/*
 * Abstracts the Region and Ville sets so a context or an in-memory mock can supply them.
 */
using System.Data.Objects;

namespace Solrilio.Models
{
    public interface IphareEntities
    {
        IObjectSet<Region> Region { get; }
        IObjectSet<Ville> Ville { get; }
    }
}
