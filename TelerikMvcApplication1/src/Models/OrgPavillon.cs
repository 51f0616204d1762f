/*
 * Holds a pavilion row that belongs to an organisation and an address, and keeps the key and
 * navigation properties of each link in step. Insert gives the row (and a new address) an ID and
 * saves it while holding a lock. Delete removes the row through a context the caller supplies.
 * Setting a key that disagrees with the loaded object drops that object. Setting an object moves
 * the pavilion between the objects' OrgPavillon collections and copies the object's ID into the
 * key. The _settingFK flag stops a drop made by a key setter from clearing the key it is setting.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects;
using System.Data.EntityClient;
using Telerik.Web.Mvc;
namespace TelerikMvcApplication1.Models
{
    public class OrgPavillon : SolrilioBase
    {
   
        public OrgPavillon()
        {
            
        }
   
        /// <summary>
        /// Uses its own context to get the next ID as max + 1: existing IDs 3 and 7 give 8, and an
        /// empty table gives 1.
        /// </summary>
        public override void SetID()
        {
               using (solrilioEntities db = new solrilioEntities())
               {
                   this.ID = (db.OrgPavillons.Count() > 0 ? db.OrgPavillons.Max(o => o.ID) + 1 : 1);
               }
        }
   
        public void Insert(solrilioEntities db)
        {
            // The ID is computed and the row saved under one lock, so two inserts in this process
            // cannot read the same max before either has saved.
            lock (VerrouID)
            {
                // An attached address with ID 0 gets its own ID first, so both rows have keys when
                // SaveChanges runs.
                if (this.Adresse != null && this.Adresse.ID == 0)
                    this.Adresse.SetID();
                SetID();
                db.OrgPavillons.AddObject(this);
                db.SaveChanges();
            }
        }
   
        public void Delete(solrilioEntities db)
        {   
            // The row is looked up again by ID in the caller's context, so deletion works even
            // when this instance is not tracked there.
            var c = (from o in db.OrgPavillons where o.ID == this.ID select o).FirstOrDefault();
            
            db.OrgPavillons.DeleteObject(c);
            db.SaveChanges();

        }
    
        public virtual int ID { get; set; }
        private System.Nullable<int> _organisationID;
        private string _nom;
        public virtual Nullable<int> nb_employes { get; set; }
    
        private Nullable<int> _adresseID;
        public virtual bool inactif { get; set; }
    
        /// <summary>
        /// True only while a key setter runs; the Fixup methods read it so that the setter's own
        /// drop of the navigation does not null the key.
        /// </summary>
        private bool _settingFK = false;
    
        public virtual Nullable<int> OrganisationID { 
            get
            {
                return _organisationID;
            }
            set
            {
                try
                {
                    _settingFK = true;
    			    if (_organisationID != value)
                    {
                        // Example: changing OrganisationID from 5 to 9 while Organisation.ID is 5
                        // sets Organisation to null. FixupOrganisation removes the pavilion from
                        // organisation 5's collection and, seeing _settingFK, leaves the key
                        // alone. Then 9 is stored.
                        if (this.Organisation != null && this.Organisation.ID != value)
                        {
                            this.Organisation = null;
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
    
        [Required()]
        public virtual string nom { 
            get {
                // Reads go through FormatString with the field name "nom"; the setter stores the
                // raw value.
                return FormatString("nom", _nom);
            }
            set {
                  _nom = value;
            } 
        }       
        public virtual Nullable<int> AdresseID { 
            get
            {
                return _adresseID;
            }
            set
            {
                try
                {
                    _settingFK = true;
    			    // Works like the OrganisationID setter: a new key that disagrees with the
    			    // loaded address drops the address, and the flag keeps that drop from nulling
    			    // the key.
    			    if (_adresseID != value)
                    {
                        if (this.Adresse != null && this.Adresse.ID != value)
                        {
                            this.Adresse = null;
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
    
        public virtual Adresse Adresse
        {
            get
            {
                return _adresse;
            }
            set
            {
                // Fixup runs only when the reference really changes, so setting the same address
                // again does nothing.
                if (!ReferenceEquals(_adresse, value))
                {
                    var previousValue = _adresse;
                    _adresse = value;
                    FixupAdresse(previousValue);
                }
            }
        }
        private Adresse _adresse;
    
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
                    FixupOrganisation(previousValue);
                }
            }
        }
        private Organisation _organisation;
    
        /// <summary>
        /// Removes this pavilion from the previous address's collection, then adds it to the new
        /// one and copies that address's ID into AdresseID. If the address is cleared outside a key
        /// setter, AdresseID becomes null.
        /// </summary>
        private void FixupAdresse(Adresse previousValue)
        {
            if (previousValue != null && previousValue.OrgPavillon.Contains(this))
            {
                previousValue.OrgPavillon.Remove(this);
            }
            if (this.Adresse != null)
            {
                if (!this.Adresse.OrgPavillon.Contains(this))
                {
                    this.Adresse.OrgPavillon.Add(this);
                }
                // The ID is copied only when it differs. The value written equals Adresse.ID, so
                // the setter does not drop the address it came from.
                if (AdresseID != this.Adresse.ID) 
                {
                    AdresseID = this.Adresse.ID;
                }
            }
            else if (!_settingFK)
            {
                AdresseID = null;
            }
        }
    
        /// <summary>
        /// Does for the organisation what FixupAdresse does for the address, using the same guards
        /// and the same _settingFK check.
        /// </summary>
        private void FixupOrganisation(Organisation previousValue)
        {
            if (previousValue != null && previousValue.OrgPavillon.Contains(this))
            {
                previousValue.OrgPavillon.Remove(this);
            }
            if (this.Organisation != null)
            {
                if (!this.Organisation.OrgPavillon.Contains(this))
                {
                    this.Organisation.OrgPavillon.Add(this);
                }
                if (OrganisationID != this.Organisation.ID) 
                {
                    OrganisationID = this.Organisation.ID;
                }
            }
            else if (!_settingFK)
            {
                OrganisationID = null;
            }
        }
    }
}
