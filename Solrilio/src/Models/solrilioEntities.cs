/*
 * Entity Framework object context exposing Region and Ville sets, each created on first access and
 * then reused for the context's lifetime. Every constructor turns on lazy loading, and the
 * parameterless one reads the connection named solrilioEntities from configuration.
 */
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace Solrilio.Models
{
	public class solrilioEntities : ObjectContext, IphareEntities
	{
        public const string ConnectionString = "name=solrilioEntities";
        public const string ContainerName = "solrilioEntities";
    
		private ObjectSet<Region> _region;
		private ObjectSet<Ville> _ville;
        
		public solrilioEntities() : base(ConnectionString, ContainerName)
		{
			this.ContextOptions.LazyLoadingEnabled = true;
		}
        
		public solrilioEntities(string connectionString) : base(connectionString, ContainerName)
		{
			this.ContextOptions.LazyLoadingEnabled = true;
		}
        
		public solrilioEntities(EntityConnection connection) : base(connection, ContainerName)
		{
			this.ContextOptions.LazyLoadingEnabled = true;
		}
        
		public IObjectSet<Region> Region
		{
			get
			{
				if (_region == null)
				{
					// The name must match an entity set in the solrilioEntities container that
					// CreateObjectSet resolves.
					_region = base.CreateObjectSet<Region>("Region");
				}
				return _region;
			}
		}
        
		public IObjectSet<Ville> Ville
		{
			get
			{
				if (_ville == null)
				{
					_ville = base.CreateObjectSet<Ville>("Ville");
				}
				return _ville;
			}
		}
    }
}
