/*
 * Models a postal address stored in the database: two text lines, a validated postal code, and
 * nullable keys to a city, region, province and country. Each of those four is loaded on demand
 * through a short-lived context and cached until its key changes. Four collections of referring
 * objects, when they are FixupCollections, keep each member's Adresse pointing back here through
 * change handlers. Insert assigns the next ID under a shared lock, saves the row, then records its
 * ID on the named parent; Delete clears that parent's reference before removing the row. ToString
 * and AdresseComplete build a one-line address from the city, province and country lookups.
 */
namespace TelerikMvcApplication1.Models
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Web;

    public class Adresse : SolrilioBase
    {
        #region Primitive Properties
    
        /// <summary>
        /// Assigned by SetID during Insert rather than by the caller; it is also the key Delete
        /// uses to find the row.
        /// </summary>
        public virtual int ID { get; set; }

        public virtual string adresse1
        {
            get
            {
                // Each text getter passes the stored value through FormatString with its property
                // name, so a subclass override can reshape what is read while the setter keeps the
                // raw input; the base version returns the value unchanged.
                return FormatString("adresse1", _adresse1);
            }
            set
            {
                 _adresse1 = value;
            }
        }
        private string _adresse1;
    
        public virtual string adresse2
        {
            get
            {
                return FormatString("adresse2", _adresse2);
            }
            set
            {
                 _adresse2 = value;
            }
        }
        private string _adresse2;
    
        /// <summary>
        /// The whole value must match letter, digit, letter, a single space, then digit, letter,
        /// digit, for example A1B 2C3; lowercase letters or a missing space fail with "Format
        /// invalide.".
        /// </summary>
        [Required]
        [RegularExpression(@"[A-Z]\d[A-Z] \d[A-Z]\d", ErrorMessage="Format invalide.")]    
        public virtual string codepostal
        {
            get
            {
                return FormatString("codepostal", _codepostal);
            }
            set
            {
                 _codepostal = value;
            }
        }
        private string _codepostal;
    
        /// <summary>
        /// These keys are nullable so a new address starts empty, and Required makes validation
        /// fail until each one is given a value.
        /// </summary>
        [Required]
        public virtual Nullable<int> VilleID { get; set; }
    
        [Required]
        public virtual Nullable<int> RegionID { get; set; }
    
        [Required]
        public virtual Nullable<int> ProvinceID { get; set; }
    
        [Required]
        public virtual Nullable<int> PaysID { get; set; }

        #endregion
        #region Navigation Properties
    
        [UIHint("Ville_dd")]
        public virtual Ville Ville
        {
            get
            {
                // The cached Ville is reused only while its ID equals VilleID; after VilleID
                // changes from 4 to 9, the next read opens a new context and loads city 9. When no
                // row matches, the cache stays null, so every read queries again, and the context
                // is disposed before the entity is returned.
                if ( _ville != null && _ville.ID == VilleID){ return _ville; }
                using (solrilio_ctEntities e = new solrilio_ctEntities())
                {
                    this._ville = e.Villes.SingleOrDefault(o => o.ID == this.VilleID);
                }
           
                return _ville;
            }
            set
            {
                // Assigning a different object copies its ID into VilleID so the getter keeps it;
                // assigning null clears the cache but leaves VilleID as it was, so the next read
                // reloads the old city.
                if (!ReferenceEquals(_ville, value))
                {
                    _ville = value;
                    if (_ville != null)
                    {
                        if (VilleID != _ville.ID) { VilleID = _ville.ID; }
                    }
                }
            }
        }
        private Ville _ville;
    
        /// <summary>
        /// Region, Province and Pays follow the same cache-by-key lookup and key-copying setter as
        /// Ville.
        /// </summary>
        [UIHint("Region_dd")]
        public virtual Region Region
        {
            get
            {
                if ( _region != null && _region.ID == RegionID){ return _region; }
                using (solrilio_ctEntities e = new solrilio_ctEntities())
                {
                    this._region = e.Regions.SingleOrDefault(o => o.ID == this.RegionID);
                }
           
                return _region;
            }
            set
            {
                if (!ReferenceEquals(_region, value))
                {
                    _region = value;
                    if (_region != null)
                    {
                        if (RegionID != _region.ID) { RegionID = _region.ID; }
                    }
                }
            }
        }
        private Region _region;
    
        [UIHint("Province_dd")]
        public virtual Province Province
        {
            get
            {
                if ( _province != null && _province.ID == ProvinceID){ return _province; }
                using (solrilio_ctEntities e = new solrilio_ctEntities())
                {
                    this._province = e.Provinces.SingleOrDefault(o => o.ID == this.ProvinceID);
                }
           
                return _province;
            }
            set
            {
                if (!ReferenceEquals(_province, value))
                {
                    _province = value;
                    if (_province != null)
                    {
                        if (ProvinceID != _province.ID) { ProvinceID = _province.ID; }
                    }
                }
            }
        }
        private Province _province;
    
        [UIHint("Pays_dd")]
        public virtual Pays Pays
        {
            get
            {
                if ( _pays != null && _pays.ID == PaysID){ return _pays; }
                using (solrilio_ctEntities e = new solrilio_ctEntities())
                {
                    this._pays = e.Pays.SingleOrDefault(o => o.ID == this.PaysID);
                }
           
                return _pays;
            }
            set
            {
                if (!ReferenceEquals(_pays, value))
                {
                    _pays = value;
                    if (_pays != null)
                    {
                        if (PaysID != _pays.ID) { PaysID = _pays.ID; }
                    }
                }
            }
        }
        private Pays _pays;

        public virtual ICollection<Client> Client
        {
            get
            {
                // Created on first read with FixupClient attached, so items added to a fresh
                // collection get their Adresse set to this.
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
                // Replacing the collection moves the handler from the old FixupCollection to the
                // new one; a value of any other ICollection type is stored without a handler, so
                // its changes do not touch the items' Adresse.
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

        /// <summary>
        /// Individu, Organisation and OrgPavillon repeat the Client pattern with their own fixup
        /// handler.
        /// </summary>
        public virtual ICollection<Individu> Individu
        {
            get
            {
                if (_individu == null)
                {
                    var newCollection = new FixupCollection<Individu>();
                    newCollection.CollectionChanged += FixupIndividu;
                    _individu = newCollection;
                }
                return _individu;
            }
            set
            {
                if (!ReferenceEquals(_individu, value))
                {
                    var previousValue = _individu as FixupCollection<Individu>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupIndividu;
                    }
                    _individu = value;
                    var newValue = value as FixupCollection<Individu>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupIndividu;
                    }
                }
            }
        }
        private ICollection<Individu> _individu;

        public virtual ICollection<Organisation> Organisation
        {
            get
            {
                if (_organisation == null)
                {
                    var newCollection = new FixupCollection<Organisation>();
                    newCollection.CollectionChanged += FixupOrganisation;
                    _organisation = newCollection;
                }
                return _organisation;
            }
            set
            {
                if (!ReferenceEquals(_organisation, value))
                {
                    var previousValue = _organisation as FixupCollection<Organisation>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupOrganisation;
                    }
                    _organisation = value;
                    var newValue = value as FixupCollection<Organisation>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupOrganisation;
                    }
                }
            }
        }
        private ICollection<Organisation> _organisation;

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
        private ICollection<OrgPavillon> _orgPavillon;

        #endregion

        public virtual string AdresseComplete
        {
            get
            {
                // The cached string is compared against a fresh ToString on every read and
                // replaced when they differ, so the value returned is the current ToString and
                // each read goes through the Ville, Province and Pays lookups.
                if (_adresseComplete == null || _adresseComplete != this.ToString())
                {
                    _adresseComplete = this.ToString();
                }
                return _adresseComplete;
            }
        }
        private string _adresseComplete;

        public override void SetID()
        {
            using (solrilioEntities e = new solrilioEntities()){
                // Takes the highest existing ID plus one, or 1 when the table is empty: with rows
                // 3 and 7 the new address gets 8. It reads through its own context, so rows added
                // to another context but not yet saved are not counted.
                this.ID = (e.Adresses.Count() > 0) ? e.Adresses.Max(o => o.ID) + 1 : 1;
            }
        }

        public void Insert(string parent_type, int parent_id)
        {
            // The lock object is static, so it serialises Inserts across every instance and every
            // subclass of SolrilioBase that uses it; Delete does not take it.
            lock (VerrouID)
            using (solrilioEntities e = new solrilioEntities())
            {
                // The ID is set before AddObject and the row is saved before the parent is
                // touched, so the parent's key points to a row that already exists.
                SetID();
                e.Adresses.AddObject(this);
                e.SaveChanges();

                // insertion d'un enregistrement de type Organisation, Client
                switch (parent_type)
                {
                    case "Organisation":
                        Organisation org = e.Organisations.FirstOrDefault(o => o.ID == parent_id);
                        org.AdressePrincipaleID = this.ID;
                        break;
                    case "Organisation.Client":
                        Organisation o2 = e.Organisations.FirstOrDefault(o => o.ID == parent_id);
                        o2.Client1.AdresseFacturationID = this.ID;
                        break;
                    case "OrgPavillon":
                        OrgPavillon op = e.OrgPavillons.FirstOrDefault(o => o.ID == parent_id);
                        op.AdresseID = ID;
                        break;
                }
                // This second save commits the parent key change; the address row was already
                // committed by the first.
                e.SaveChanges();

            }
        }

        public void Delete(string parent_type, int parent_id)
        {
            using (solrilioEntities e = new solrilioEntities())
            {
                // suppresison des références d'adresse pour :
                //      - Organisation, 
                //      - OrgClient
                //      - OrgPavillon
                switch (parent_type)
                {
                    case "Organisation":
                        Organisation org = e.Organisations.FirstOrDefault(o => o.ID == parent_id);
                        if (org != null)
                        {
                            org.AdressePrincipaleID = null;
                        }
                        break;
                    case "Organisation.Client":
                        Organisation o2 = e.Organisations.FirstOrDefault(o => o.ID == parent_id);
                        if (o2 != null && o2.Client1 != null)
                        {
                            o2.Client1.AdresseFacturationID = null;
                        }
                        break;
                    case "OrgPavillon":
                        OrgPavillon op = e.OrgPavillons.FirstOrDefault(o => o.ID == parent_id);
                        if (op != null)
                        {
                            op.AdresseID = null;
                        }
                        break;
                }

                // Clearing references is saved first so that, when the row is removed, the named
                // parent no longer refers to it.
                e.SaveChanges();

                // destruction de l'enregistrement
                Adresse oAdresse = e.Adresses.FirstOrDefault(o => o.ID == ID);
                // The row is fetched by ID through e so the object deleted is one this context
                // tracks; if no row has this ID, nothing is deleted and no error is raised.
                if (oAdresse != null)
                {
                    e.Adresses.DeleteObject(oAdresse);
                    e.SaveChanges();
                }
            }
        }

        public override string ToString()
        {

            // With adresse1 "10 Main", adresse2 "Apt 2", city "City", province "Prov", country
            // "Country" and code "A1B 2C3" the result is "10 Main Apt 2, City (Prov), Country, A1B
            // 2C3"; a null adresse2 drops both the space and its text, while an empty one leaves a
            // space before the comma.
            string _adresse = "{0}{1}, {2} ({3}), {4}, {5}";
            try
            {
                _adresse = String.Format(_adresse, 
                    this.adresse1, 
                    (this.adresse2 == null) ? "" : " " + this.adresse2,  
                    this.Ville.nom, 
                    this.Province.nom,
                    this.Pays.nom, 
                    this.codepostal);
            }
            catch 
            {
                // Any exception, such as a missing city, province or country making .nom throw, or
                // a lookup failing, yields an empty string instead of a partial address.
                return "";
            }
            return _adresse;
        }
        
        #region FixupCollection

        /// <summary>
        /// Adding a client points its Adresse here; removing one clears its Adresse only if it
        /// still points here, so a client already moved to another address keeps it. Because
        /// FixupCollection clears item by item, Clear also passes every removed client through
        /// here.
        /// </summary>
        private void FixupClient(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Client item in e.NewItems)
                {
                    item.Adresse = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Client item in e.OldItems)
                {
                    if (ReferenceEquals(item.Adresse, this))
                    {
                        item.Adresse = null;
                    }
                }
            }
        }


        /// <summary>
        /// FixupIndividu, FixupOrganisation and FixupOrgPavillon apply the FixupClient rules to
        /// their own item types.
        /// </summary>
        private void FixupIndividu(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Individu item in e.NewItems)
                {
                    item.Adresse = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Individu item in e.OldItems)
                {
                    if (ReferenceEquals(item.Adresse, this))
                    {
                        item.Adresse = null;
                    }
                }
            }
        }


        private void FixupOrganisation(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Organisation item in e.NewItems)
                {
                    item.Adresse = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Organisation item in e.OldItems)
                {
                    if (ReferenceEquals(item.Adresse, this))
                    {
                        item.Adresse = null;
                    }
                }
            }
        }


        private void FixupOrgPavillon(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (OrgPavillon item in e.NewItems)
                {
                    item.Adresse = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (OrgPavillon item in e.OldItems)
                {
                    if (ReferenceEquals(item.Adresse, this))
                    {
                        item.Adresse = null;
                    }
                }
            }
        }


        #endregion

    }
}
