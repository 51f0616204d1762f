/*
 * A country with a required name and a Province collection that keeps each province's Pays
 * back-reference in step. The collection is created lazily as a FixupCollection. Its change events
 * set Pays on added provinces and clear it on removed ones that still point here.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.Objects;
using System.Data.EntityClient;
using System.ComponentModel.DataAnnotations;
using Telerik.Web.Mvc;
namespace TelerikMvcApplication1.Models
{
    public class Pays  	{
        private ICollection<Province> _province;
    
        [Required()]
        public virtual int ID { get; set; }
        [Required()]
        [StringLength(50)]
        public virtual string nom { get; set; }
        public virtual string nomDiv1 { get; set; }
    
        [UIHint("Province_dd")]
        [Required()]
        public virtual ICollection<Province> Province 
        {
            get
            {
                // On first read an empty FixupCollection is created and watched, so callers never
                // get null.
                if (this._province == null)
                {
                    var newCollection = new FixupCollection<Province>();
                    newCollection.CollectionChanged += FixupProvince;
                    this._province = newCollection;
                }
                return this._province;
            }
            set
            {
                // The handler moves to the new collection. A collection of another type is stored
                // but not watched, so its changes do not update Province.Pays.
                if (!ReferenceEquals(this._province, value))
                {
                    var previousValue = this._province as FixupCollection<Province>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupProvince;
                    }
                    this._province = value;
                    var newValue = value as FixupCollection<Province>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupProvince;
                    }
                }
            }
        }
    
        private void FixupProvince(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Province item in e.NewItems)
                {
                    item.Pays = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Province item in e.OldItems)
                {
                    // Pays is cleared only if it still points at this country, so a province
                    // already moved elsewhere keeps its new country.
                    if (ReferenceEquals(item.Pays, this))
                    {
                        item.Pays = null;
                    }
                }
            }
        }
    }
}
