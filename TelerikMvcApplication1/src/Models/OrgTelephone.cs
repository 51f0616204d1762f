/*
 * Models the link row between an organisation and a telephone, keeping its foreign-key IDs and
 * navigation properties in step in memory. Assigning Organisation or Telephone runs a fixup that
 * moves this row between the related objects' OrgTelephone collections and copies their ID into
 * the key. Assigning a key that disagrees with the loaded object drops that object. Insert gives
 * the telephone and the link row new IDs under VerrouID and saves them through a short-lived
 * solrilioEntities context. Delete removes the link row first and then its telephone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelerikMvcApplication1.Models
{
    public class OrgTelephone : SolrilioBase
    {
        #region Primitive Properties
    
        public virtual int ID
        {
            get;
            set;
        }
    
        /// <summary>
        /// Setting this key to a value that differs from the loaded Organisation's ID sets
        /// Organisation to null. _settingFK stays true during that step, so the fixup does not
        /// blank the incoming key. Example: with Organisation.ID 3, assigning 7 unlinks the
        /// organisation and leaves OrganisationID at 7.
        /// </summary>
        private System.Nullable<int> _organisationID;
        public virtual System.Nullable<int> OrganisationID
        {
            get { return _organisationID; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_organisationID != value)
                    {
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
    
        private System.Nullable<int> _telephoneID;
        /// <summary>
        /// Same rule as OrganisationID, checked against Telephone.ID.
        /// </summary>
        public virtual System.Nullable<int> TelephoneID
        {
            get { return _telephoneID; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_telephoneID != value)
                    {
                        if (Telephone != null && Telephone.ID != value)
                        {
                            Telephone = null;
                        }
                        _telephoneID = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }

        private string _description;
        /// <summary>
        /// Reads pass the stored text through FormatString together with the field name, while
        /// writes keep the raw value.
        /// </summary>
        public virtual string description
        {

            get
            {
                return FormatString("description", _description);
            }
            set
            {
                _description = value;
            }
        }
    
        public virtual Nullable<int> PavillonID
        {
            get;
            set;
        }

        #endregion
        #region Navigation Properties
    
        private Organisation _organisation;
        /// <summary>
        /// Only a change of reference runs the fixup, which receives the previous organisation so
        /// this row can be detached from it.
        /// </summary>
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
    
        private Telephone _telephone;
        public virtual Telephone Telephone
        {
            get
            {
                return _telephone;
            }
            set
            {
                if (!ReferenceEquals(_telephone, value))
                {
                    var previousValue = _telephone;
                    _telephone = value;
                    FixupTelephone(previousValue);
                }
            }
        }

        #endregion
        #region Association Fixup
        /// <summary>
        /// Removes this row from the old organisation's OrgTelephone collection and adds it to the
        /// new one's unless it is already there. It then copies the new organisation's ID into
        /// OrganisationID. When Organisation becomes null through a direct assignment,
        /// OrganisationID is cleared too; inside a key setter (_settingFK true) the incoming key is
        /// kept.
        /// </summary>
        private void FixupOrganisation(Organisation previousValue)
        {
            if (previousValue != null && previousValue.OrgTelephone.Contains(this))
            {
                previousValue.OrgTelephone.Remove(this);
            }
    
            if (Organisation != null)
            {
                if (!Organisation.OrgTelephone.Contains(this))
                {
                    Organisation.OrgTelephone.Add(this);
                }
                if (OrganisationID != Organisation.ID)
                {
                    OrganisationID = Organisation.ID;
                }
            }
            else if (!_settingFK)
            {
                OrganisationID = null;
            }
        }
    
        /// <summary>
        /// Mirrors FixupOrganisation for the Telephone side, its OrgTelephone collection and
        /// TelephoneID.
        /// </summary>
        private void FixupTelephone(Telephone previousValue)
        {
            if (previousValue != null && previousValue.OrgTelephone.Contains(this))
            {
                previousValue.OrgTelephone.Remove(this);
            }
    
            if (Telephone != null)
            {
                if (!Telephone.OrgTelephone.Contains(this))
                {
                    Telephone.OrgTelephone.Add(this);
                }
                if (TelephoneID != Telephone.ID)
                {
                    TelephoneID = Telephone.ID;
                }
            }
            else if (!_settingFK)
            {
                TelephoneID = null;
            }
        }

        #endregion

        /// <summary>
        /// True only while one of the key setters runs; the fixups read it to tell an unlink caused
        /// by a key change from an explicit null assignment.
        /// </summary>
        private bool _settingFK = false;

        /// <summary>
        /// Each new row starts with a fresh Telephone, whose fixup adds this row to that
        /// telephone's OrgTelephone collection and copies its ID into TelephoneID.
        /// </summary>
        public OrgTelephone()
        {
            this.Telephone = new Telephone();
        }

        /// <summary>
        /// Takes the largest stored ID plus one, or 1 for an empty table; Count is checked first so
        /// Max never runs over no rows. Example: stored IDs 2, 5 and 9 give 10.
        /// </summary>
        public override void SetID()
        {
            using (solrilioEntities context = new solrilioEntities())
            {
                ID = context.OrgTelephones.Count() > 0 ? context.OrgTelephones.Max(o => o.ID) + 1 : 1;
            }
        }

        public void Insert(int orgid)
        {
            // VerrouID is held from the ID calculation through SaveChanges, so the maximum read
            // here still holds when the rows are written.
            lock (VerrouID)
            using (solrilioEntities context = new solrilioEntities())
            {
                Telephone.SetID();
                ID = context.OrgTelephones.Count() > 0 ? context.OrgTelephones.Max(o => o.ID) + 1 : 1;
                OrganisationID = orgid;
                // AddObject brings the Telephone attached through the navigation property into the
                // same context, so one SaveChanges writes both rows.
                context.OrgTelephones.AddObject(this);
                context.SaveChanges();
            }
        }

        public void Delete()
        {
            using (solrilioEntities context = new solrilioEntities())
            {
                // TelephoneID is captured before the link row is deleted and saved, then used to
                // find and delete the telephone in a second save.
                int? tid = TelephoneID;
                var ot = context.OrgTelephones.FirstOrDefault(o => o.ID == ID);
                context.DeleteObject(ot);
                context.SaveChanges();

                if (tid != null)
                {
                    var t = context.Telephones.FirstOrDefault(o => o.ID == tid);
                    context.DeleteObject(t);
                    context.SaveChanges();
                }
            }          
        }

        public override string ToString()
        {
            // Joins the formatted description and the Telephone's own string form with a single
            // space.
            return description + " " + Telephone;
        }
    }
}
