/*
 * Entity for a region that keeps its Ville collection and each Ville's Region reference in
 * agreement. The collection is created lazily as a FixupCollection whose change events run
 * FixupVille. FixupVille points added villes at this region and clears the back reference of
 * removed villes that still point here. Ville's own setter does the reverse, and each side checks
 * the current state before acting, so the two never call each other endlessly.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;

namespace Solrilio.Models
{
    public class Region
    {

        #region Primitive Properties

        public virtual int ID
        {
            get;
            set;
        }
    
        public virtual string nom
        {
            get;
            set;
        }
    
        public virtual string description
        {
            get;
            set;
        }
    
        public virtual int? ProvinceID
        {
            get;
            set;
        }

        #endregion
        #region Navigation Properties

        private ICollection<Ville> _ville;
        [Required]
        [UIHint("dropdownVille")]
        public virtual ICollection<Ville> Ville
        {
            get
            {
                // Lazy creation means that reading Ville on a new region attaches the fixup
                // handler before any item can be added.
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
                // The handler moves from the old collection to the new one only where each is a
                // FixupCollection; a plain collection assigned here gets no fixup.
                if (!ReferenceEquals(_ville, value))
                {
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

        #endregion
        #region Association Fixup
    
        private void FixupVille(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // Setting Region on each added ville also sets that ville's RegionID through
                // Ville's own fixup.
                foreach (Ville item in e.NewItems)
                {
                    item.Region = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Ville item in e.OldItems)
                {
                    // A removed ville is detached only if it still points here, so moving a ville
                    // to another region is not undone when it leaves this collection.
                    if (ReferenceEquals(item.Region, this))
                    {
                        item.Region = null;
                    }
                }
            }
        }

        #endregion
    }
}
