/*
 * Implements IphareEntities with in-memory sets, so code written against that interface can run
 * without a database. Each property creates its MockObjectSet on first read and caches it in a
 * private field, so later reads return the same set and objects added through it stay visible to
 * later queries. The sets are independent: adding to one never touches another, and no navigation
 * properties are filled in.
 */
using System.Data.Objects;

namespace TelerikMvcApplication1.Models
{
    public class solrilioEntitiesMock : IphareEntities
    {
        #region IphareEntities Members

        /// <summary>
        /// Null until Adresses is first read; from then on it holds the one set every read returns.
        /// </summary>
        private IObjectSet<Adresse> _adresse;
        public IObjectSet<Adresse> Adresses
        {
            // The null-coalescing assignment creates the set only while the field is null, so a
            // second read sees the same contents.
            get { return _adresse ?? (_adresse = new solrilioEntitiesMockObjectSet.MockObjectSet<Adresse>()); }
        }

        private IObjectSet<Client> _client;
        public IObjectSet<Client> Clients
        {
            get { return _client ?? (_client = new solrilioEntitiesMockObjectSet.MockObjectSet<Client>()); }
        }

        /// <summary>
        /// Same lazy pattern as above; each entity type gets its own field and its own list.
        /// </summary>
        private IObjectSet<Individu> _individu;
        public IObjectSet<Individu> Individus
        {
            get { return _individu ?? (_individu = new solrilioEntitiesMockObjectSet.MockObjectSet<Individu>()); }
        }

        private IObjectSet<Organisation> _organisation;
        public IObjectSet<Organisation> Organisations
        {
            get { return _organisation ?? (_organisation = new solrilioEntitiesMockObjectSet.MockObjectSet<Organisation>()); }
        }

        private IObjectSet<Telephone> _telephone;
        public IObjectSet<Telephone> Telephones
        {
            get { return _telephone ?? (_telephone = new solrilioEntitiesMockObjectSet.MockObjectSet<Telephone>()); }
        }

        private IObjectSet<OrgTelephone> _orgTelephone;
        public IObjectSet<OrgTelephone> OrgTelephones
        {
            get { return _orgTelephone ?? (_orgTelephone = new solrilioEntitiesMockObjectSet.MockObjectSet<OrgTelephone>()); }
        }

        private IObjectSet<OrgPavillon> _orgPavillon;
        public IObjectSet<OrgPavillon> OrgPavillons
        {
            get { return _orgPavillon ?? (_orgPavillon = new solrilioEntitiesMockObjectSet.MockObjectSet<OrgPavillon>()); }
        }

        #endregion
    }
}
