/*
 * A town that belongs to one region, keeping RegionID and the Region object in step. A new
 * RegionID that disagrees with the loaded region drops that region. Setting Region moves the town
 * between regions' Ville collections and copies the region's ID.
 */
using System.Data.Objects;
using System.Data.EntityClient;
using System.ComponentModel.DataAnnotations;
using Telerik.Web.Mvc;
using System.Web.Routing;
namespace TelerikMvcApplication1.Models
{
    public class Ville  	{
        private int _regionID;
        private Region _region;
    
        [Required()]
        public virtual int ID { get; set; }
        [Required()]
        [StringLength(50)]
        public virtual string nom { get; set; }
    
        [Required()]
        public virtual int RegionID
        {
            get { return _regionID; }
            set
            {
                if (_regionID != value)
                {
                    // Example: with Region.ID 4, setting RegionID to 6 sets Region to null and
                    // removes the town from region 4's collection. Then 6 is stored.
                    if (this.Region != null && this.Region.ID != value)
                    {
                        this.Region = null;
                    }
                    _regionID = value;
                }
            }
        }
    
        [UIHint("Region_dd")]
        [Required()]
        public virtual Region Region
        {
            get { return _region; }
            set
            {
                if (!ReferenceEquals(_region, value))
                {
                    var previousValue = _region;
                    _region = value;
                    FixupRegion(previousValue);
                }
            }
        }
    
        private void FixupRegion(Region previousValue)
        {
            // The Contains checks stop adds and removes from repeating between the two sides.
            // Clearing Region leaves RegionID as it was.
            if (previousValue != null && previousValue.Ville.Contains(this))
            {
                previousValue.Ville.Remove(this);
            }
            if (this.Region != null)
            {
                if (!this.Region.Ville.Contains(this))
                {
                    this.Region.Ville.Add(this);
                }
                // The ID is copied only when it differs, and the value written equals Region.ID,
                // so the region just set is kept.
                if (RegionID != this.Region.ID)
                {
                    RegionID = this.Region.ID;
                }
            }
        }
    }
}
