/*
 * Defines the Entity Framework ObjectContext for the solrilio model and the row type of one of its
 * functions. Every constructor turns on lazy loading. Each entity set is created on first access
 * and reused for the life of the context. The two function imports run through ExecuteFunction.
 * SaveChanges is overridden to keep pending OrgPavillon rows whose ID is 0 from being inserted
 * before the base save runs.
 */
namespace TelerikMvcApplication1.Models
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    /// <summary>
    /// Row shape returned by the SolrilioFieldProperties function.
    /// </summary>
    public class SolrilioFieldProperties_Result
    {
        public string Table { set; get; }         
        public string Champ { set; get; }         
        public string PropName { set; get; }      
        public string PropValue { set; get; }      
    }
    
    /// <summary>
    /// Entity Framework context for the solrilio model; each ObjectSet is created the first time it is
    /// read.
    /// </summary>
    public class solrilioEntities : ObjectContext, IphareEntities
    {
        /// <summary>
        /// The name= form makes Entity Framework read the connection string named solrilioEntities
        /// from the application configuration.
        /// </summary>
        public const string ConnectionString = "name=solrilioEntities";
        public const string ContainerName = "solrilioEntities";

	    private ObjectSet<Adresse> _adresse;
	    private ObjectSet<Client> _client;
	    private ObjectSet<Individu> _individu;
	    private ObjectSet<Organisation> _organisation;
	    private ObjectSet<Telephone> _telephone;
	    private ObjectSet<OrgTelephone> _orgTelephone;
	    private ObjectSet<OrgPavillon> _orgPavillon;

        #region Constructeurs

        public solrilioEntities()
            : base(ConnectionString, ContainerName)
        {
            // Lazy loading lets navigation properties load their rows on first access while the
            // context is open; Organisation.Delete relies on it to reach org.Client1.
            ContextOptions.LazyLoadingEnabled = true;
        }

        public solrilioEntities(string connectionString)
            : base(connectionString, ContainerName)
        {
            ContextOptions.LazyLoadingEnabled = true;
        }

        public solrilioEntities(EntityConnection connection) : base(connection, ContainerName)
        {
            ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties

        public IObjectSet<Adresse> Adresses
        {
            // The string is the entity set name in the model's container. The set is built once
            // per context instance and then returned from its field.
            get { return _adresse  ?? (_adresse = CreateObjectSet<Adresse>("Adresse")); }
        }

        public IObjectSet<Client> Clients
        {
            get { return _client  ?? (_client = CreateObjectSet<Client>("Client")); }
        }

        public IObjectSet<Individu> Individus
        {
            get { return _individu  ?? (_individu = CreateObjectSet<Individu>("Individu")); }
        }

        public IObjectSet<Organisation> Organisations
        {
            get { return _organisation  ?? (_organisation = CreateObjectSet<Organisation>("Organisation")); }
        }
 
        public IObjectSet<Telephone> Telephones
        {
            get { return _telephone  ?? (_telephone = CreateObjectSet<Telephone>("Telephone")); }
        }

        public IObjectSet<OrgTelephone> OrgTelephones
        {
            get { return _orgTelephone  ?? (_orgTelephone = CreateObjectSet<OrgTelephone>("OrgTelephone")); }
        }

        public IObjectSet<OrgPavillon> OrgPavillons
        {
            get { return _orgPavillon  ?? (_orgPavillon = CreateObjectSet<OrgPavillon>("OrgPavillon")); }
        }



        #endregion

        #region Methodes

        public ObjectResult<SolrilioTableProperties_Result> SolrilioTableProperties()
        {
            // Runs the model function import of that name and maps its rows to
            // SolrilioTableProperties_Result; an ObjectResult can be enumerated only once.
            return ExecuteFunction<SolrilioTableProperties_Result>("SolrilioTableProperties");
        }
        public ObjectResult<SolrilioFieldProperties_Result> SolrilioFieldProperties()
        {
            return ExecuteFunction<SolrilioFieldProperties_Result>("SolrilioFieldProperties");
        }


        #endregion

        /// <summary>
        /// Inspects every entity pending insertion before handing off to the base save with the
        /// same options.
        /// </summary>
        public override int SaveChanges(System.Data.Objects.SaveOptions options)
        {
            foreach (var entry in this.ObjectStateManager
                .GetObjectStateEntries(System.Data.EntityState.Added))
            {
                // A case matches only when the entity's ToString returns the full type name given
                // in the case label.
                switch (entry.Entity.ToString())
                {
                    case "TelerikMvcApplication1.Models.OrgPavillon":
                        OrgPavillon o = (OrgPavillon)entry.Entity;
                        // An added pavilion row still at ID 0 is switched to Unchanged, so the
                        // base save does not insert it; rows with any other ID are inserted as
                        // usual.
                        if (o.ID == 0)
                        {
                            entry.ChangeState(System.Data.EntityState.Unchanged); 
                        }
                        break;
                }
            }
            return base.SaveChanges(options);
        }

    }
}
