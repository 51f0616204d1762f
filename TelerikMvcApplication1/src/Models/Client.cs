/*
 * Client keeps its foreign keys (OrganisationID, AdresseFacturationID) and its navigation
 * references (Organisation, Adresse, Individu) in step, and keeps its place in each target's
 * Client collection in step too. Setting a reference runs a Fixup method that leaves the old
 * target's Client collection, joins the new one and copies the target's ID into the key. Setting a
 * key to a value the current reference does not carry drops that reference. The shared _settingFK
 * flag stops the dropped reference from nulling the key that is being written. Organisation1 and
 * Individu1 point each member's Client1 at this client.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelerikMvcApplication1.Models
{
    /// <summary>
    /// Client record behind an organisation or an individual, with its billing address; the
    /// navigation setters keep both sides of each link matched.
    /// </summary>
    public class Client : SolrilioBase
    {
        #region Primitive Properties

        /// <summary>
        /// Number given by SetID as one more than the largest BaseID stored; the tests match an
        /// organisation's ClientID against it.
        /// </summary>
        public virtual int BaseID
        {
            get;
            set;
        }

        private System.Nullable<int> _organisationID;
        public virtual System.Nullable<int> OrganisationID
        {
            get { return _organisationID; }
            set
            {
                try
                {
                    // Raised before the reference can be cleared below, so FixupOrganisation does
                    // not null the key; the finally lowers it even if the fixup throws.
                    _settingFK = true;
                    // Lifted nullable comparison: null and 7 differ, 7 and 7 do not, so writing
                    // the same value does nothing and starts no fixup.
                    if (_organisationID != value)
                    {
                        // A null value also differs from Organisation.ID, so setting the key to
                        // null drops the reference too. Example: reference ID 7, key set to 8,
                        // reference cleared, key becomes 8.
                        if (Organisation != null && Organisation.ID != value)
                        {
                            Organisation = null;
                        }
                        _organisationID = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }

        public virtual bool isIndividu
        {
            get;
            set;
        }

        private System.Nullable<int> _adresseFacturationID;
        public virtual System.Nullable<int> AdresseFacturationID
        {
            get { return _adresseFacturationID; }
            set
            {
                try
                {
                    // Same guard as in OrganisationID, for the billing address.
                    _settingFK = true;
                    if (_adresseFacturationID != value)
                    {
                        // Drops a loaded Adresse whose ID no longer matches. FixupAdresse then
                        // removes this client from that address's Client collection.
                        if (Adresse != null && Adresse.ID != value)
                        {
                            Adresse = null;
                        }
                        _adresseFacturationID = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Adresse _adresse;
        public virtual Adresse Adresse
        {
            get
            {
                return _adresse;
            }
            set
            {
                // The fixup runs only when a different object arrives, so assigning the current
                // reference again changes no collection or key.
                if (!ReferenceEquals(_adresse, value))
                {
                    var previousValue = _adresse;
                    _adresse = value;
                    // The old value is passed so the fixup can take this client out of the
                    // previous address's Client collection.
                    FixupAdresse(previousValue);
                }
            }
        }

        private Organisation _organisation;
        public virtual Organisation Organisation
        {
            get
            {
                return _organisation;
            }
            set
            {
                if (!ReferenceEquals(_organisation, value))
                {
                    var previousValue = _organisation;
                    _organisation = value;
                    // FixupOrganisation moves this client between the two organisations' Client
                    // collections and copies the new ID into OrganisationID.
                    FixupOrganisation(previousValue);
                }
            }
        }

        private ICollection<Organisation> _organisation1;
        public virtual ICollection<Organisation> Organisation1
        {
            get
            {
                if (_organisation1 == null)
                {
                    // Created on first read and hooked to FixupOrganisation1, so an Organisation
                    // added here gets Client1 set to this client.
                    var newCollection = new FixupCollection<Organisation>();
                    newCollection.CollectionChanged += FixupOrganisation1;
                    _organisation1 = newCollection;
                }
                return _organisation1;
            }
            set
            {
                if (!ReferenceEquals(_organisation1, value))
                {
                    // Only a FixupCollection carries the handler. A plain ICollection assigned
                    // here is stored as it is, and changes to it set no Client1.
                    var previousValue = _organisation1 as FixupCollection<Organisation>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupOrganisation1;
                    }
                    _organisation1 = value;
                    var newValue = value as FixupCollection<Organisation>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupOrganisation1;
                    }
                }
            }
        }

        private Individu _individu;
        public virtual Individu Individu
        {
            get
            {
                return _individu;
            }
            set
            {
                if (!ReferenceEquals(_individu, value))
                {
                    var previousValue = _individu;
                    _individu = value;
                    FixupIndividu(previousValue);
                }
            }
        }

        private ICollection<Individu> _individu1;
        public virtual ICollection<Individu> Individu1
        {
            get
            {
                if (_individu1 == null)
                {
                    // Same lazy creation as Organisation1; members added get Client1 set through
                    // FixupIndividu1.
                    var newCollection = new FixupCollection<Individu>();
                    newCollection.CollectionChanged += FixupIndividu1;
                    _individu1 = newCollection;
                }
                return _individu1;
            }
            set
            {
                if (!ReferenceEquals(_individu1, value))
                {
                    var previousValue = _individu1 as FixupCollection<Individu>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupIndividu1;
                    }
                    _individu1 = value;
                    var newValue = value as FixupCollection<Individu>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupIndividu1;
                    }
                }
            }
        }

        #endregion
        #region Association Fixup
        private void FixupAdresse(Adresse previousValue)
        {
            // Contains is checked first so the old address's collection is changed only when it
            // really holds this client.
            if (previousValue != null && previousValue.Client.Contains(this))
            {
                previousValue.Client.Remove(this);
            }

            if (Adresse != null)
            {
                if (!Adresse.Client.Contains(this))
                {
                    Adresse.Client.Add(this);
                }
                // Writing the key goes through its setter. That setter finds Adresse.ID equal to
                // the new key, so it keeps the reference.
                if (AdresseFacturationID != Adresse.ID)
                {
                    AdresseFacturationID = Adresse.ID;
                }
            }
            else if (!_settingFK)
            {
                // Reached when the reference is cleared directly, and the key follows it to null.
                // When the AdresseFacturationID setter cleared it, _settingFK is up and the key it
                // is writing is kept.
                AdresseFacturationID = null;
            }
        }

        private void FixupOrganisation(Organisation previousValue)
        {
            if (previousValue != null && previousValue.Client.Contains(this))
            {
                previousValue.Client.Remove(this);
            }

            if (Organisation != null)
            {
                if (!Organisation.Client.Contains(this))
                {
                    Organisation.Client.Add(this);
                }
                if (OrganisationID != Organisation.ID)
                {
                    // Key copied from the new organisation; e.g. an organisation with ID 7 gives
                    // OrganisationID 7.
                    OrganisationID = Organisation.ID;
                }
            }
            else if (!_settingFK)
            {
                OrganisationID = null;
            }
        }

        /// <summary>
        /// Unlike the other two fixups, no key is kept for Individu; only the individual's Client
        /// collection is updated.
        /// </summary>
        private void FixupIndividu(Individu previousValue)
        {
            if (previousValue != null && previousValue.Client.Contains(this))
            {
                previousValue.Client.Remove(this);
            }

            if (Individu != null && !Individu.Client.Contains(this))
            {
                Individu.Client.Add(this);
            }
        }

        /// <summary>
        /// Runs on every change to a FixupCollection-backed Organisation1.
        /// </summary>
        private void FixupOrganisation1(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Organisation item in e.NewItems)
                {
                    item.Client1 = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Organisation item in e.OldItems)
                {
                    // A removed organisation is unlinked only if it still points here, so one
                    // already moved to another client keeps its new Client1.
                    if (ReferenceEquals(item.Client1, this))
                    {
                        item.Client1 = null;
                    }
                }
            }
        }

        private void FixupIndividu1(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Individu item in e.NewItems)
                {
                    item.Client1 = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Individu item in e.OldItems)
                {
                    // Same rule for removed individuals: Client1 is cleared only while it still
                    // refers to this client.
                    if (ReferenceEquals(item.Client1, this))
                    {
                        item.Client1 = null;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Shared by both key setters and read by FixupAdresse and FixupOrganisation; true only
        /// while a key setter is running.
        /// </summary>
        private bool _settingFK = false;

        public override void SetID()
        {
            // A context of its own is opened and disposed here, so SetID reads the stored rows,
            // not entities tracked elsewhere.
            using (solrilioEntities context = new solrilioEntities())
            {
                // The Count check keeps Max off an empty table. Stored BaseIDs 1, 2 and 5 give 6;
                // no rows gives 1.
                BaseID = context.Clients.Count() > 0 ? context.Clients.Max(o => o.BaseID) + 1 : 1;
            }
        }

        /// <summary>
        /// An individual client is named by its individual's prenom and nom, any other client by
        /// the organisation it stands for; "" when that record is missing.
        /// </summary>
        public override string ToString()
        {
            if (isIndividu)
            {
                // The name comes from the first member of Individu1, the individuals whose Client1
                // is this client, not from the Individu reference.
                Individu individu = Individu1.FirstOrDefault();
                return (individu == null) ? "" : individu.prenom + " " + individu.nom;
            }
            return (Organisation == null) ? "" : Organisation.nom;
        }
    }
}
