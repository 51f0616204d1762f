/*
 * Keeps a region's link to its province and its set of cities consistent in both directions.
 * Setting Province takes the region out of the old province's Region collection, adds it to the
 * new one, and copies the new province's ID into ProvinceID. Setting ProvinceID to a value that
 * disagrees with the loaded Province clears that reference. The Ville collection is created on
 * first read, and its change events point added cities at this region and clear removed ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Data.Objects.DataClasses;


namespace TelerikMvcApplication1.Models {
    public class Region
    {
        private int _provinceID;
        private Province _province;
        private ICollection<Ville> _ville;

        [Required]
    	public virtual int ID { get; set; }


        [Required]
        [StringLength(50)]
        public virtual string nom { get; set; }


        [Required]
        public virtual int ProvinceID
        {
            get
            {
                return _provinceID;
            }
            set
            {
                // An equal value changes nothing; e.g. with Province.ID 3, assigning 5 clears
                // Province (detaching it from that province) and then stores 5.
                if (_provinceID != value)
                {
                    if (Province != null && Province.ID != value)
                    {
                       Province = null;
                    }
                _provinceID = value;
                }
            }
        }
    
        [UIHint("Province_dd")]
        [Required]
        public virtual Province Province
        {
            get
            {
                return _province;
            }
            set
            {
                // Assigning the same instance is skipped, so the fixup runs only on a real change.
                if (!ReferenceEquals(_province, value))
                {
                    var previousValue = _province;
                    // The field is set before the fixup so FixupProvince sees the new Province
                    // while it still has the old one as its argument.
                    _province = value;
                    FixupProvince(previousValue);
                }
            }
        }
        
        [Required]
        [UIHint("Ville_dd")]
        public virtual ICollection<Ville> Ville
        {
            get
            {
                if (_ville == null)
                {
                    var newCollection = new FixupCollection<Ville>();
                    newCollection.CollectionChanged += FixupVille;
                    _ville = newCollection;
                }
                return _ville;
            }
            set
            {
                if (!ReferenceEquals(_ville, value))
                {
                    // Handlers move with the collection; a collection that is not a
                    // FixupCollection gets none, so its changes are not mirrored onto cities.
                    var previousValue = _ville as FixupCollection<Ville>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupVille;
                    }
                    _ville = value;
                    var newValue = value as FixupCollection<Ville>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupVille;
                    }
                }
            }
        }
    
        private void FixupProvince(Province previousValue)
        {
            // The Contains checks keep the province's Region collection free of duplicates.
            if (previousValue != null && previousValue.Region.Contains(this))
            {
                previousValue.Region.Remove(this);
            }

            if (Province != null)
            {
                if (!Province.Region.Contains(this))
                {
                    Province.Region.Add(this);
                }
                // Going through the ProvinceID setter is harmless here, because the IDs now match
                // and it keeps Province.
                if (ProvinceID != Province.ID) 
                {
                    ProvinceID = Province.ID;
                }
            }
        }
    
        private void FixupVille(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Ville item in e.NewItems)
                {
                    item.Region = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Ville item in e.OldItems)
                {
                    // A removed city that already points at another region keeps that region.
                    if (ReferenceEquals(item.Region, this))
                    {
                        item.Region = null;
                    }
                }
            }
        }
    }
}
