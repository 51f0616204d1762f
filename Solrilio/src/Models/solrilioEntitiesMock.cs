/*
 * In-memory IphareEntities for tests whose sets are created lazily and then kept, so items added
 * through one property read are seen by later reads.
 */
using System.Data.Objects;
using Solrilio.Models.solrilioEntitiesMockObjectSet;

namespace Solrilio.Models
{
    public class solrilioEntitiesMock : IphareEntities 
    {
        private IObjectSet<Region> _region;
        private IObjectSet<Ville> _ville;

        public IObjectSet<Region> Region
        {
            get { return _region ?? (_region = new MockObjectSet<Region>()); }
        }

        public IObjectSet<Ville> Ville
        {
            get { return _ville ?? (_ville = new MockObjectSet<Ville>()); }
        }
     }
}
