/*
 * Provides a string-path Include for queries and an Individu entity that keeps both sides of its
 * links to Adresse and Client consistent. Assigning a navigation property (Adresse, Client1) runs
 * a fixup that removes this object from the old partner's collection, adds it to the new
 * partner's, and copies the partner's key into the matching foreign-key property. Assigning a
 * foreign-key property (AdresseID, ClientID) to a value that disagrees with the loaded partner
 * clears that navigation property, with _settingFK raised during the call. The Client collection's
 * change events point each added Client's Individu at this object and release removed ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Data.Entity;

namespace TelerikMvcApplication1.Models
{
    public static class IQueryableExtension
    {
        /// <summary>
        /// The path is applied only when the query is an ObjectQuery. Any other IQueryable comes
        /// back unchanged and the path is ignored.
        /// </summary>
        public static IQueryable<T> Include<T>(this IQueryable<T> source, string path) where T : class
        {
            var objQ = source as System.Data.Objects.ObjectQuery<T>;
            if (objQ != null)
                return objQ.Include(path);
            else
                return source;
        }
    }
   
    public class Individu: SolrilioBase
    {
        /// <summary>
        /// The next ID is one more than the largest stored Individu ID, or 1 when there are none.
        /// For example, stored IDs 3 and 7 give 8.
        /// </summary>
        public override void SetID()
        {
            using (solrilioEntities _EntityContext = new solrilioEntities())
            {
                // Count is checked first because Max over an empty set of non-nullable ints throws
                // rather than returning zero.
                ID = (_EntityContext.Individus.Count() > 0) ? 
                      _EntityContext.Individus.Max(o => o.ID)+1 : 1;
            }
        }

        public virtual int ID {
            get;
            set;
        }

        public virtual int ClientID
        {
            get { return _clientID; }
            set
            {
                try
                {
                    // The flag is reset in finally, so an exception inside the setter cannot leave
                    // it raised.
                    _settingFK = true;
                    if (_clientID != value)
                    {
                        // A new key that no longer matches the loaded client's BaseID drops
                        // Client1, which also removes this object from that client's Individu1
                        // collection. Setting the same value again does nothing.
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
        private int _clientID;
    
        public virtual string nom
        {
            get { return FormatString("nom", _nom); }
            set { _nom = value; }
        }
        private string _nom;
    
        public virtual string prenom
        {
            get { return FormatString("prenom",_prenom); }
            set { _prenom = value; }
        }
        private string _prenom;

        public virtual Nullable<System.DateTime> naissance
        {
            get;
            set;
        }

        public virtual Nullable<bool> sexe
        {
            get;
            set;
        }

        public virtual Nullable<int> AdresseID
        {
            get { return _adresseID; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_adresseID != value)
                    {
                        // Suppose Adresse.ID is 5 and AdresseID is set to 9. Adresse is set to
                        // null, and FixupAdresse removes this object from the old address's
                        // Individu list. Because _settingFK is raised, AdresseID is not reset to
                        // null, and 9 is stored next.
                        if (Adresse != null && Adresse.ID != value)
                        {
                            Adresse = null;
                        }
                        _adresseID = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private Nullable<int> _adresseID;
    
        public virtual Adresse Adresse
        {
            get { return _adresse; }
            set
            {
                if (!ReferenceEquals(_adresse, value))
                {
                    var previousValue = _adresse;
                    _adresse = value;
                    // The fixup runs after the field changes, so it sees the new address and still
                    // detaches from the previous one.
                    FixupAdresse(previousValue);
                }
            }
        }
        private Adresse _adresse;

        public virtual ICollection<Client> Client
        {
            get
            {
                // The collection is created on first read and wired to FixupClient, so clients
                // added through it get their Individu set to this object.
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
                // The change handler moves from the old FixupCollection to the new one. A value of
                // any other ICollection type gets no handler.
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
        private ICollection<Client> _client;

        public virtual Client Client1
        {
            get { return _client1; }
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
        private Client _client1;

        #region Association Fixup
        /// <summary>
        /// This is raised only while a foreign-key setter runs. FixupAdresse reads it so it does
        /// not null AdresseID when the navigation was cleared because of a key change.
        /// </summary>
        private bool _settingFK = false;

        private void FixupAdresse(Adresse previousValue)
        {
            if (previousValue != null && previousValue.Individu.Contains(this))
            {
                previousValue.Individu.Remove(this);
            }
            if (Adresse != null)
            {
                if (!Adresse.Individu.Contains(this))
                {
                    Adresse.Individu.Add(this);
                }
                if (AdresseID != Adresse.ID)
                {
                    // This reentrant set finds Adresse.ID equal to the value, so the reference is
                    // kept and only the key is stored.
                    AdresseID = Adresse.ID;
                }
            }
            else if (!_settingFK)
            {
                // This branch is reached when Adresse was set to null directly rather than through
                // a key change, so the key is cleared to match.
                AdresseID = null;
            }
        }

        private void FixupClient(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Client item in e.NewItems)
                {
                    item.Individu = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Client item in e.OldItems)
                {
                    // A removed client is released only if it still points here, so a client
                    // already moved to another Individu is left alone.
                    if (ReferenceEquals(item.Individu, this))
                    {
                        item.Individu = null;
                    }
                }
            }
        }

        /// <summary>
        /// This mirrors FixupAdresse for Client1, using the client's BaseID as the key. When
        /// Client1 becomes null, ClientID keeps its value.
        /// </summary>
        private void FixupClient1(Client previousValue)
        {
            if (previousValue != null && previousValue.Individu1.Contains(this))
            {
                previousValue.Individu1.Remove(this);
            }
            if (Client1 != null)
            {
                if (!Client1.Individu1.Contains(this))
                {
                    Client1.Individu1.Add(this);
                }
                if (ClientID != Client1.BaseID)
                {
                    ClientID = Client1.BaseID;
                }
            }
        }

        #endregion
    }
}
