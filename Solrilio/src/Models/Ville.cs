/*
 * Entity for a city whose foreign key RegionID and Region reference stay consistent with each
 * other and with the region's Ville collection. Setting Region moves the ville between collections
 * and copies the region's ID into RegionID. Setting RegionID to a value that differs from the
 * loaded region drops the reference, and the _settingFK flag keeps that drop from clearing the key
 * being set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;

namespace Solrilio.Models
{
    public class Ville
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
    
        public virtual Nullable<int> RegionID
        {
            get { return _regionID; }
            set
            {
                // The flag is reset in finally, so an exception from the Region fixup cannot leave
                // it set.
                try
                {
                    _settingFK = true;
                    if (_regionID != value)
                    {
                        // For example, with Region.ID 3 and value 5, Region becomes null first and
                        // then _regionID becomes 5; because _settingFK is true, FixupRegion leaves
                        // the key alone.
                        if (Region != null && Region.ID != value)
                        {
                            Region = null;
                        }
                        _regionID = value;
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

        [Required]
        [UIHint("dropdownRegion")]
        public virtual Region Region
        {
            get
            { 
                return _region;
            }
            
            set
            {
                // Assigning the same instance again does nothing, which ends the mutual calls with
                // Region.FixupVille.
                if (!ReferenceEquals(_region, value))
                {
                    var previousValue = _region;
                    _region = value;
                    FixupRegion(previousValue);
                }
            }
        }

        #endregion
        #region Association Fixup
    
        private void FixupRegion(Region previousValue)
        {
            if (previousValue != null && previousValue.Ville.Contains(this))
            {
                previousValue.Ville.Remove(this);
            }
    
            if (Region != null)
            {
                if (!Region.Ville.Contains(this))
                {
                    Region.Ville.Add(this);
                }
                // Copies the key only when it differs; the RegionID setter then finds Region.ID
                // equal to the value and keeps the reference.
                if (RegionID != Region.ID)
                {
                    RegionID = Region.ID;
                }
            }
            else if (!_settingFK)
            {
                // A null Region clears the key, except when the RegionID setter caused it, since
                // the new key is about to be stored.
                RegionID = null;
            }
        }

        #endregion
        private Nullable<int> _regionID;
        private Region _region;
        private bool _settingFK = false;
    
    }
}
