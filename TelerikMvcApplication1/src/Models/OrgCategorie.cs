/*
 * Represents one category row tied to an organisation and persists it through the
 * solrilio_ctEntities context. The Organisation property caches the related organisation, loads it
 * from a separate solrilioEntities context on demand, and its setter keeps OrganisationID in step.
 * Insert gives the row the next ID through SetID under the VerrouID lock, sets the organisation
 * key and saves. Delete looks the row up again by ID and removes it.
 * Solrilio_ctTableProperties_Result only holds three strings.
 */
using System;
using System.Data.Objects;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace TelerikMvcApplication1.Models
{
    public class OrgCategorie : SolrilioBase
	{	
        Organisation _organisation;
		int _ID;
		int? _OrganisationID;
		string _nom;
		bool _inactif;
		
        public virtual int ID {
            get { return _ID; }
            set {  _ID = value; }
        }

        [Required]
        public virtual int? OrganisationID {
            get { return _OrganisationID; }
            set {  _OrganisationID = value; }
        }

        [Required]
        public virtual string nom {
            get { return _nom; }
            set {  _nom = value; }
        }

        public virtual bool inactif {
            get { return _inactif; }
            set {  _inactif = value; }
        }

	
        public virtual Organisation Organisation{
            get { 
                // A cached organisation whose ID no longer matches OrganisationID is discarded, so
                // changing only the key forces a reload on the next read.
                if (_organisation == null 
                    || _organisation.ID != OrganisationID)
                { 
        	        using (solrilioEntities e = new solrilioEntities()) {
                        _organisation = e.Organisations.SingleOrDefault(o => o.ID == this.OrganisationID); 
                    }
                }

                return _organisation; 
            }
            set { 
                if (!Object.ReferenceEquals(_organisation,value)) {
                    _organisation = value; 
                    // Assigning null clears the cache but keeps OrganisationID, so the next read
                    // loads that organisation again.
                    if (_organisation != null && OrganisationID != _organisation.ID){
                        OrganisationID = _organisation.ID;
                    }
                } 
            }
        }

        public override void SetID()
        {
	        using (solrilio_ctEntities entities = new solrilio_ctEntities()) {
                // The next ID is the table's highest ID plus one: with IDs 3 and 7 it gets 8, and
                // an empty table gives 1.
                this.ID = (entities.OrgCategories.Count() > 0) ? entities.OrgCategories.Max(o => o.ID) + 1 : 1;
            }
        }	

        public void Insert(int orgid) {
	        // Holding the lock across SetID and SaveChanges stops two inserts that share VerrouID
	        // from reading the same maximum.
	        lock (VerrouID)
	        using (solrilio_ctEntities entities = new solrilio_ctEntities()) {
                SetID();
                this.OrganisationID = orgid;
		        entities.OrgCategories.AddObject(this);
		        entities.SaveChanges();
	        }
        }

        public void Delete() {
	        using (solrilio_ctEntities entities = new solrilio_ctEntities()) {
		        OrgCategorie obj = entities.OrgCategories.FirstOrDefault(o => o.ID == this.ID);
		        entities.DeleteObject(obj);
		        entities.SaveChanges();
	        }
        }

	}
	public class Solrilio_ctTableProperties_Result
	{
		string _Table;
		string _PropName;
		string _PropValue;
	
		
		public string Table {
			get { return _Table; }
			set { _Table = value; }
		}

		public string PropName {
			get { return _PropName; }
			set { _PropName = value; }
		}

		public string PropValue {
			get { return _PropValue; }
			set { _PropValue = value; }
		}

	
	}
}
