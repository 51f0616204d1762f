/*
 * Every constructor passes ContainerName and turns lazy loading on. Each IObjectSet property
 * builds its set on first read and caches it in its field, so one context returns the same set
 * every time. The string given to CreateObjectSet names the entity set in the model container.
 */
namespace TelerikMvcApplication1.Models
{
    using System.Data.Objects;
    using System.Data.EntityClient;

    /// <summary>
    /// Entity Framework context for the reference database (lookup lists); each ObjectSet is
    /// created the first time it is read.
    /// </summary>
    public class solrilio_ctEntities : ObjectContext, Iphare_ctEntities
    {
        /// <summary>
        /// The "name=" form makes Entity Framework read the connection string of that name from the
        /// application configuration.
        /// </summary>
        public const string ConnectionString = "name=solrilio_ctEntities";
        public const string ContainerName = "solrilio_ctEntities";

        private ObjectSet<Commentaire> _commentaire;
        private ObjectSet<Pays> _pays;
        private ObjectSet<Province> _province;
        private ObjectSet<Region> _region;
        private ObjectSet<Ville> _ville;
        private ObjectSet<TypeOrg> _typeOrg;
        private ObjectSet<SecteurOrg> _secteurOrg;
        private ObjectSet<TypeTel> _typeTel;
        private ObjectSet<OrgCategorie> _orgCategorie;
        private ObjectSet<OrgDepartement> _orgDepartement;
        private ObjectSet<OrgPoste> _orgPoste;

        #region Constructeurs

        public solrilio_ctEntities()
            : base(ConnectionString, ContainerName)
        {
            // With lazy loading on, a navigation property is fetched the first time it is read,
            // while the context is still open.
            ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// The connection string given here replaces the configured one; the container stays the
        /// same.
        /// </summary>
        public solrilio_ctEntities(string connectionString)
            : base(connectionString, ContainerName)
        {
            ContextOptions.LazyLoadingEnabled = true;
        }

        public solrilio_ctEntities(EntityConnection connection) : base(connection, ContainerName)
        {
            ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties

        public IObjectSet<Commentaire> Commentaires
        {
            // The ?? keeps the first set built and stores it for later reads. The name must match
            // an entity set of the container, or CreateObjectSet throws.
            get { return _commentaire ?? (_commentaire = CreateObjectSet<Commentaire>("Commentaire")); }
        }

        public IObjectSet<Pays> Pays
        {
            get { return _pays ?? (_pays = CreateObjectSet<Pays>("Pays")); }
        }

        public IObjectSet<Province> Provinces
        {
            get { return _province ?? (_province = CreateObjectSet<Province>("Province")); }
        }

        public IObjectSet<Region> Regions
        {
            get { return _region ?? (_region = CreateObjectSet<Region>("Region")); }
        }

        public IObjectSet<Ville> Villes
        {
            get { return _ville ?? (_ville = CreateObjectSet<Ville>("Ville")); }
        }

        /// <summary>
        /// The TypeOrg lookup entries, including those marked inactif; any filtering is left to the
        /// query.
        /// </summary>
        public IObjectSet<TypeOrg> TypeOrgs
        {
            get { return _typeOrg ?? (_typeOrg = CreateObjectSet<TypeOrg>("TypeOrg")); }
        }

        public IObjectSet<SecteurOrg> SecteurOrgs
        {
            get { return _secteurOrg ?? (_secteurOrg = CreateObjectSet<SecteurOrg>("SecteurOrg")); }
        }

        public IObjectSet<TypeTel> TypeTels
        {
            get { return _typeTel ?? (_typeTel = CreateObjectSet<TypeTel>("TypeTel")); }
        }

        public IObjectSet<OrgCategorie> OrgCategories
        {
            get { return _orgCategorie ?? (_orgCategorie = CreateObjectSet<OrgCategorie>("OrgCategorie")); }
        }

        public IObjectSet<OrgDepartement> OrgDepartements
        {
            get { return _orgDepartement ?? (_orgDepartement = CreateObjectSet<OrgDepartement>("OrgDepartement")); }
        }

        public IObjectSet<OrgPoste> OrgPostes
        {
            get { return _orgPoste ?? (_orgPoste = CreateObjectSet<OrgPoste>("OrgPoste")); }
        }

        #endregion
    }
}
