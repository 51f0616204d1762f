/*
 * A province that belongs to one country and owns a collection of regions, keeping both links
 * consistent from either side. Setting PaysID to a value that disagrees drops the loaded Pays.
 * Setting Pays moves the province between countries' Province collections and copies the ID. The
 * Region collection is created lazily as a FixupCollection, and its events set or clear each
 * region's Province.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.Objects;
using System.Data.EntityClient;
using System.ComponentModel.DataAnnotations;
using Telerik.Web.Mvc;
using System.Web.Routing;
namespace TelerikMvcApplication1.Models
{
	public class Province  	{
        private int _paysID;
        private Pays _pays;
        private ICollection<Region> _region;
    
        [Required()]
        public virtual int ID { get; set; }
        [Required()]
        public virtual string nom { get; set; }
    
        [Required()]
        public virtual int PaysID
        {
            get { return _paysID; }
            set
            {
                // Unlike OrgPavillon there is no _settingFK flag; it is not needed because
                // FixupPays never writes PaysID when Pays becomes null.
                if (_paysID != value)
                {
                    if (this.Pays != null && this.Pays.ID != value)
                    {
                        this.Pays = null;
                    }
                    _paysID = value;
                }
            }
        }
    
        [Required()]
        [UIHint("Pays_dd")]
        public virtual Pays Pays
        {
            get { return _pays; }
            set
            {
                if (!ReferenceEquals(_pays, value))
                {
                    // The old value is captured before assignment so FixupPays can take this
                    // province out of the previous country's collection.
                    var previousValue = _pays;
                    _pays = value;
                    FixupPays(previousValue);
                }
            }
        }
    
        [Required()]
        [UIHint("Region_dd")]
        public virtual ICollection<Region> Region 
        {
            get
            {
                if (this._region == null)
                {
                    var newCollection = new FixupCollection<Region>();
                    newCollection.CollectionChanged += FixupRegion;
                    this._region = newCollection;
                }
                return this._region;
            }
            set
            {
                // The handler moves to the new collection; a collection that is not a
                // FixupCollection is stored but not watched.
                if (!ReferenceEquals(this._region, value))
                {
                    var previousValue = this._region as FixupCollection<Region>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupRegion;
                    }
                    this._region = value;
                    var newValue = value as FixupCollection<Region>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupRegion;
                    }
                }
            }
        }
    
        private void FixupPays(Pays previousValue)
        {
            if (previousValue != null && previousValue.Province.Contains(this))
            {
                previousValue.Province.Remove(this);
            }
            if (this.Pays != null)
            {
                // The Contains checks end the loop between the two sides. Adding here raises
                // FixupProvince, which sets Pays to the same object, so the setter returns at
                // once. Clearing Pays leaves PaysID holding its old value.
                if (!this.Pays.Province.Contains(this))
                {
                    this.Pays.Province.Add(this);
                }
                if (PaysID != this.Pays.ID)
                {
                    PaysID = this.Pays.ID;
                }
            }
        }
    
        private void FixupRegion(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Region item in e.NewItems)
                {
                    item.Province = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Region item in e.OldItems)
                {
                    // Only regions still pointing at this province are cleared, so a region moved
                    // to another province is left alone.
                    if (ReferenceEquals(item.Province, this))
                    {
                        item.Province = null;
                    }
                }
            }
        }
    }
}
