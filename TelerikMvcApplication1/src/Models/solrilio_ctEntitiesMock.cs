/*
 * Gives code written against Iphare_ctEntities in-memory lookup sets instead of database-backed
 * ones. Every property follows the same pattern: its private field starts null, the first get
 * stores a new MockObjectSet in it, and each later get returns that same object. Because of this,
 * items a test adds through one read of a property are still there on the next read of it on the
 * same instance.
 */
using System.Data.Objects;
using solrilio_ctEntitiesMockObjectSet = TelerikMvcApplication1.Models.solrilioEntitiesMockObjectSet;

namespace TelerikMvcApplication1.Models
{
    /// <summary>
    /// In-memory Iphare_ctEntities for tests; each lookup set is created lazily once per instance,
    /// and separate instances share no data.
    /// </summary>
    public class solrilio_ctEntitiesMock : Iphare_ctEntities
    {
        #region Iphare_ctEntities Members

        /// <summary>
        /// Stays null until Commentaires is first read; nothing in this class resets it, so the
        /// created set lasts as long as this mock.
        /// </summary>
        private IObjectSet<Commentaire> _commentaire;
        public IObjectSet<Commentaire> Commentaires
        {
            // solrilio_ctEntitiesMockObjectSet is an alias of the solrilioEntitiesMockObjectSet
            // namespace, so both mocks use the same MockObjectSet.
            get { return _commentaire ?? (_commentaire = new solrilio_ctEntitiesMockObjectSet.MockObjectSet<Commentaire>()); }
        }

        private IObjectSet<Pays> _pays;
        /// <summary>
        /// This property is named Pays like its entity type, so inside this class Pays refers to
        /// the property where a member is expected.
        /// </summary>
        public IObjectSet<Pays> Pays
        {
            // The generic argument is a type-only position, so Pays there resolves to the entity
            // type rather than to this property.
            get { return _pays ?? (_pays = new solrilio_ctEntitiesMockObjectSet.MockObjectSet<Pays>()); }
        }

        private IObjectSet<Province> _province;
        public IObjectSet<Province> Provinces
        {
            get { return _province ?? (_province = new solrilio_ctEntitiesMockObjectSet.MockObjectSet<Province>()); }
        }

        private IObjectSet<Region> _region;
        public IObjectSet<Region> Regions
        {
            get { return _region ?? (_region = new solrilio_ctEntitiesMockObjectSet.MockObjectSet<Region>()); }
        }

        private IObjectSet<Ville> _ville;
        public IObjectSet<Ville> Villes
        {
            get { return _ville ?? (_ville = new solrilio_ctEntitiesMockObjectSet.MockObjectSet<Ville>()); }
        }

        private IObjectSet<TypeOrg> _typeOrg;
        public IObjectSet<TypeOrg> TypeOrgs
        {
            get { return _typeOrg ?? (_typeOrg = new solrilio_ctEntitiesMockObjectSet.MockObjectSet<TypeOrg>()); }
        }

        private IObjectSet<SecteurOrg> _secteurOrg;
        public IObjectSet<SecteurOrg> SecteurOrgs
        {
            get { return _secteurOrg ?? (_secteurOrg = new solrilio_ctEntitiesMockObjectSet.MockObjectSet<SecteurOrg>()); }
        }

        private IObjectSet<TypeTel> _typeTel;
        public IObjectSet<TypeTel> TypeTels
        {
            get { return _typeTel ?? (_typeTel = new solrilio_ctEntitiesMockObjectSet.MockObjectSet<TypeTel>()); }
        }

        private IObjectSet<OrgCategorie> _orgCategorie;
        public IObjectSet<OrgCategorie> OrgCategories
        {
            get { return _orgCategorie ?? (_orgCategorie = new solrilio_ctEntitiesMockObjectSet.MockObjectSet<OrgCategorie>()); }
        }

        private IObjectSet<OrgDepartement> _orgDepartement;
        public IObjectSet<OrgDepartement> OrgDepartements
        {
            get { return _orgDepartement ?? (_orgDepartement = new solrilio_ctEntitiesMockObjectSet.MockObjectSet<OrgDepartement>()); }
        }

        private IObjectSet<OrgPoste> _orgPoste;
        public IObjectSet<OrgPoste> OrgPostes
        {
            // Reading the property is the only thing here that creates the set; this class never
            // fills it, so any OrgPoste data comes from callers.
            get { return _orgPoste ?? (_orgPoste = new solrilio_ctEntitiesMockObjectSet.MockObjectSet<OrgPoste>()); }
        }
        #endregion
    }
}
