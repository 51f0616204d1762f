/*
 * Models an organisation with its client account, main address, telephones, pavilions, type and
 * sector, keeping foreign keys, single references and child collections consistent in memory. Key
 * setters drop a loaded object whose ID disagrees. Reference setters call a Fixup method that
 * moves this organisation between the related objects' collections and copies their ID back into
 * the key. Collection properties hook FixupCollection change events that point added children at
 * this organisation and unlink removed ones. TypeOrg and SecteurOrg are instead looked up by key
 * from a separate solrilio_ctEntities context, while Insert, Delete and TelephoneList each open
 * their own solrilioEntities context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace TelerikMvcApplication1.Models
{
    public class Organisation : SolrilioBase
    {
        #region Primitive Properties
    
        public virtual int ID
        {
            get;
            set;
        }
    
        private int _clientID;
        /// <summary>
        /// Assigning a value that differs from Client1.BaseID drops Client1, with _settingFK held
        /// true meanwhile. The key is then stored as given. Example: with Client1.BaseID 4,
        /// assigning 9 unlinks the client and leaves ClientID at 9.
        /// </summary>
        public virtual int ClientID
        {
            get { return _clientID; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_clientID != value)
                    {
                        if (Client1 != null && Client1.BaseID != value)
                        {
                            Client1 = null;
                        }
                        _clientID = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }


        private string _nom;
        /// <summary>
        /// Like noSC and note, reads go through FormatString with the property name, while writes
        /// keep the raw text.
        /// </summary>
        public virtual string nom
        {

            get
            {
                return FormatString("nom", _nom);
            }
            set
            {
                _nom = value;
            }
        }


        private string _noSC;
        public virtual string noSC
        {

            get
            {
                return FormatString("noSC",_noSC);
            }
            set
            {
                _noSC = value;
            }
        }

        public virtual bool permetCQ
        {
            get;
            set;
        }
    
        private string _note;
        public virtual string note
        {

            get
            {
                return FormatString("note", _note);
            }
            set
            {
                _note = value;
            }
        }
    
        private System.Nullable<int> _adressePrincipaleID;
        /// <summary>
        /// Same drop-on-mismatch rule as ClientID, checked against Adresse.ID; _settingFK keeps
        /// FixupAdresse from nulling the incoming key while Adresse is cleared.
        /// </summary>
        public virtual System.Nullable<int> AdressePrincipaleID
        {
            get { return _adressePrincipaleID; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_adressePrincipaleID != value)
                    {
                        if (Adresse != null && Adresse.ID != value)
                        {
                            Adresse = null;
                        }
                        _adressePrincipaleID = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
    
        public virtual bool inactif
        {
            get;
            set;
        }
    
        /// <summary>
        /// Required on this nullable key makes validation report a missing type when it is null;
        /// the TypeOrg getter loads its row by this value.
        /// </summary>
        [Required]
        public virtual Nullable<int> TypeOrgID
        {
            get;
            set;
        }
    
        [Required]
        public virtual Nullable<int> SecteurOrgID
        {
            get;
            set;
        }

        #endregion
        #region Navigation Properties
    
        private Adresse _adresse;
        /// <summary>
        /// Changing the reference calls FixupAdresse with the old address, so this organisation
        /// leaves that address's Organisation collection and joins the new one.
        /// </summary>
        public virtual Adresse Adresse
        {
            get
            {
                return _adresse;
            }
            set
            {
                if (!ReferenceEquals(_adresse, value))
                {
                    var previousValue = _adresse;
                    _adresse = value;
                    FixupAdresse(previousValue);
                }
            }
        }
    
        private ICollection<Client> _client;
        /// <summary>
        /// Created on first read as a FixupCollection whose CollectionChanged runs FixupClient. A
        /// replacement collection is rewired only if it is also a FixupCollection, so any other
        /// ICollection gets no fixup. Items already inside a replacement are not re-pointed when it
        /// is assigned.
        /// </summary>
        public virtual ICollection<Client> Client
        {
            get
            {
                if (_client == null)
                {
                    var newCollection = new FixupCollection<Client>();
                    newCollection.CollectionChanged += FixupClient;
                    _client = newCollection;
                }
                return _client;
            }
            set
            {
                if (!ReferenceEquals(_client, value))
                {
                    var previousValue = _client as FixupCollection<Client>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupClient;
                    }
                    _client = value;
                    var newValue = value as FixupCollection<Client>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupClient;
                    }
                }
            }
        }
    
        private Client _client1;
        /// <summary>
        /// A second, single-valued link to a client, matched on BaseID and separate from the Client
        /// collection; the setter runs FixupClient1 with the old client.
        /// </summary>
        public virtual Client Client1
        {
            get
            {
                return _client1;
            }
            set
            {
                if (!ReferenceEquals(_client1, value))
                {
                    var previousValue = _client1;
                    _client1 = value;
                    FixupClient1(previousValue);
                }
            }
        }
    
        private ICollection<OrgTelephone> _orgTelephone;
        /// <summary>
        /// Same lazy FixupCollection pattern as Client, wired to FixupOrgTelephone. OrgTelephone's
        /// own fixup adds rows here, and each add sets the row's Organisation back. The Contains
        /// checks on both sides stop the two fixups from re-adding each other.
        /// </summary>
        public virtual ICollection<OrgTelephone> OrgTelephone
        {
            get
            {
                if (_orgTelephone == null)
                {
                    var newCollection = new FixupCollection<OrgTelephone>();
                    newCollection.CollectionChanged += FixupOrgTelephone;
                    _orgTelephone = newCollection;
                }
                return _orgTelephone;
            }
            set
            {
                if (!ReferenceEquals(_orgTelephone, value))
                {
                    var previousValue = _orgTelephone as FixupCollection<OrgTelephone>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupOrgTelephone;
                    }
                    _orgTelephone = value;
                    var newValue = value as FixupCollection<OrgTelephone>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupOrgTelephone;
                    }
                }
            }
        }
    
        private ICollection<OrgPavillon> _orgPavillon;
        /// <summary>
        /// Same pattern for pavilion rows, wired to FixupOrgPavillon.
        /// </summary>
        public virtual ICollection<OrgPavillon> OrgPavillon
        {
            get
            {
                if (_orgPavillon == null)
                {
                    var newCollection = new FixupCollection<OrgPavillon>();
                    newCollection.CollectionChanged += FixupOrgPavillon;
                    _orgPavillon = newCollection;
                }
                return _orgPavillon;
            }
            set
            {
                if (!ReferenceEquals(_orgPavillon, value))
                {
                    var previousValue = _orgPavillon as FixupCollection<OrgPavillon>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupOrgPavillon;
                    }
                    _orgPavillon = value;
                    var newValue = value as FixupCollection<OrgPavillon>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupOrgPavillon;
                    }
                }
            }
        }

        private TypeOrg _typeorg;
        [Required]
        [UIHint("TypeOrg_dd")]
        public virtual TypeOrg TypeOrg
        {
            get
            {
                // Reloads from a separate solrilio_ctEntities context whenever the cached object is
                // missing or its ID no longer matches TypeOrgID, so setting only the key is
                // enough. With TypeOrgID null the lookup returns null.
                if (_typeorg == null
                    || _typeorg.ID != TypeOrgID)
                {
                    using (solrilio_ctEntities context = new solrilio_ctEntities())
                    {
                        _typeorg = context.TypeOrgs.SingleOrDefault(o => o.ID == TypeOrgID);
                    }
                }
                return _typeorg;
            }

            set
            {
                // Assigning null only empties the cache and leaves TypeOrgID unchanged, so the
                // next read reloads the row for the same key. A non-null object copies its ID into
                // TypeOrgID.
                if (!ReferenceEquals(_typeorg, value))
                {
                    _typeorg = value;
                    if (_typeorg != null && TypeOrgID != _typeorg.ID)
                    {
                        TypeOrgID = _typeorg.ID;
                    }
                }
            }
        }

        private SecteurOrg _secteurorg;
        [UIHint("SecteurOrg_dd")]
        [Required]
        public virtual SecteurOrg SecteurOrg
        {
            get
            {
                // Same reload rule as TypeOrg: the cached sector is kept only while its ID equals
                // SecteurOrgID, and a null key loads nothing.
                if (_secteurorg == null
                    || _secteurorg.ID != SecteurOrgID)
                {
                    using (solrilio_ctEntities context = new solrilio_ctEntities())
                    {
                        _secteurorg = context.SecteurOrgs.SingleOrDefault(o => o.ID == SecteurOrgID);
                    }
                }
                return _secteurorg;
            }

            set
            {
                if (!ReferenceEquals(_secteurorg, value))
                {
                    _secteurorg = value;
                    if (_secteurorg != null && SecteurOrgID != _secteurorg.ID)
                    {
                        SecteurOrgID = _secteurorg.ID;
                    }
                }
            }
        }


        #endregion
        #region Association Fixup
        /// <summary>
        /// Moves this organisation from the old address's Organisation collection to the new one's
        /// and copies Adresse.ID into AdressePrincipaleID. A null address clears the key unless the
        /// key setter caused the unlink.
        /// </summary>
        private void FixupAdresse(Adresse previousValue)
        {
            if (previousValue != null && previousValue.Organisation.Contains(this))
            {
                previousValue.Organisation.Remove(this);
            }
    
            if (Adresse != null)
            {
                if (!Adresse.Organisation.Contains(this))
                {
                    Adresse.Organisation.Add(this);
                }
                if (AdressePrincipaleID != Adresse.ID)
                {
                    AdressePrincipaleID = Adresse.ID;
                }
            }
            else if (!_settingFK)
            {
                AdressePrincipaleID = null;
            }
        }
    
        /// <summary>
        /// Keeps the client's Organisation1 collection in step and copies Client1.BaseID into
        /// ClientID. There is no null branch, because ClientID is a non-nullable int; unlinking
        /// Client1 leaves the last key in place.
        /// </summary>
        private void FixupClient1(Client previousValue)
        {
            if (previousValue != null && previousValue.Organisation1.Contains(this))
            {
                previousValue.Organisation1.Remove(this);
            }
    
            if (Client1 != null)
            {
                if (!Client1.Organisation1.Contains(this))
                {
                    Client1.Organisation1.Add(this);
                }
                if (ClientID != Client1.BaseID)
                {
                    ClientID = Client1.BaseID;
                }
            }
        }
    
        /// <summary>
        /// Handles changes to the Client collection: each added client gets Organisation set to
        /// this. A removed client is unlinked only if it still points here, so a client already
        /// moved to another organisation keeps that link.
        /// </summary>
        private void FixupClient(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Client item in e.NewItems)
                {
                    item.Organisation = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Client item in e.OldItems)
                {
                    if (ReferenceEquals(item.Organisation, this))
                    {
                        item.Organisation = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// Same rule for telephone link rows. Setting item.Organisation runs OrgTelephone's fixup,
        /// which finds the row already in this collection and does not add it again.
        /// </summary>
        private void FixupOrgTelephone(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (OrgTelephone item in e.NewItems)
                {
                    item.Organisation = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (OrgTelephone item in e.OldItems)
                {
                    if (ReferenceEquals(item.Organisation, this))
                    {
                        item.Organisation = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// Same rule for pavilion rows: added ones point here, and removed ones still pointing here
        /// are set to null.
        /// </summary>
        private void FixupOrgPavillon(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (OrgPavillon item in e.NewItems)
                {
                    item.Organisation = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (OrgPavillon item in e.OldItems)
                {
                    if (ReferenceEquals(item.Organisation, this))
                    {
                        item.Organisation = null;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// True only inside the ClientID and AdressePrincipaleID setters; FixupAdresse reads it to
        /// keep an incoming key.
        /// </summary>
        private bool _settingFK = false;

        /// <summary>
        /// Every organisation starts with a new Client in Client1, which Insert depends on. The
        /// fixup adds this organisation to that client's Organisation1 and copies its BaseID into
        /// ClientID.
        /// </summary>
        public Organisation()
        {
            this.Client1 = new Client();
        }

        /// <summary>
        /// The next ID is the largest stored ID plus one, or 1 when the table is empty; for
        /// example, stored IDs 1 and 7 give 8.
        /// </summary>
        public override void SetID()
        {
            using (solrilioEntities context = new solrilioEntities())
            {
                ID = context.Organisations.Count() > 0 ? context.Organisations.Max(o => o.ID) + 1 : 1;
            }
        }

        ///<summary>
        /// l'objet Client1 doit exister
        /// </summary>
        public void Insert()
        {
            // Client1.SetID runs first, before the organisation takes its own ID. AddObject then
            // adds the organisation together with the client reachable through Client1, and the
            // first save writes both. Only afterwards is the client's OrganisationID pointed at
            // this ID and isIndividu set to false, which the second save stores while the
            // organisation row already exists.
            lock (VerrouID)
            {
                Client1.SetID();
                using (solrilioEntities context = new solrilioEntities())
                {
                    // SetID uses its own context; VerrouID keeps the maximum it reads until these
                    // rows are saved.
                    SetID();
                    context.Organisations.AddObject(this);
                    context.SaveChanges();
                    Client1.OrganisationID = this.ID;
                    Client1.isIndividu = false;
                    context.SaveChanges();
                }
            }
        }

        public void Delete()
        {
            using (solrilioEntities context = new solrilioEntities())
            {
                // This context loads its own copy of the organisation, whose client it then loads.
                Organisation org = context.Organisations.Single(o => o.ID == ID);
                // The client link, when there is one, is cleared and saved before the organisation
                // row is removed.
                if (org.Client1 != null)
                    org.Client1.OrganisationID = null;
                context.SaveChanges();

                // Single above throws if no stored row has this ID, so Delete expects the
                // organisation to be saved already. This second save removes the organisation
                // itself.
                context.Organisations.DeleteObject(org);
                context.SaveChanges();
            }          
        }

        public override string ToString()
        {
            // Returns nom as read through FormatString.
            return nom;
        }

        /// <summary>
        /// Gathers TelephoneIDs from the in-memory OrgTelephone collection and fetches the matching
        /// Telephone rows in one query; ToArray runs the query before the context is disposed. An
        /// empty collection yields an empty array, and link rows with a null TelephoneID match
        /// nothing.
        /// </summary>
        public IEnumerable<Telephone> TelephoneList()
        {
            Telephone[] tels = null;
            using (solrilioEntities context = new solrilioEntities())
            {
                var telids = OrgTelephone.Select(t => t.TelephoneID).ToArray();
                tels = context.Telephones.Where(o => telids.Contains(o.ID)).ToArray();
            }
            return tels;
        }
    }
}
