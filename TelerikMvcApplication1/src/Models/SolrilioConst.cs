/*
 * Defines the TypeTel lookup entity, a string row of table name, property name and value, and the
 * Telephone entity. Telephone keeps numero and poste exactly as assigned and reformats them
 * through FormatString on every read. It loads its TypeTel from a short-lived context keyed by
 * TypeTelID, and setting Type copies the new type's ID into TypeTelID. A handler on the
 * OrgTelephone collection keeps each item's Telephone back-reference in step with membership, and
 * SetID takes the next number from the Telephones table.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace TelerikMvcApplication1.Models
{
    public class TypeTel
    {
        public virtual int ID
        {
            get;
            set;
        }

        [Required]
        public virtual string nom
        {
            get;
            set;
        }

        public virtual bool inactif
        {
            get;
            set;
        }
    }

    /// <summary>
    /// A plain holder of three strings: a table name, a property name and a value.
    /// </summary>
    public class SolrilioTableProperties_Result
    {
        public string Table
        {
            get;
            set;
        }

        public string PropName
        {
            get;
            set;
        }

        public string PropValue
        {
            get;
            set;
        }
    }

    /// <summary>
    /// A phone number with a number type; numero and poste are reformatted each time they are read.
    /// </summary>
    public class Telephone : SolrilioBase
    {
        [UIHint("TypeTel_dd")]
        public virtual TypeTel Type
        {
            // Reloads the type from a short-lived context when none is cached or the cached one no
            // longer matches TypeTelID.
            get
            {
                // TypeTelID is nullable, so when it is null the lifted comparison is true and
                // every read queries again; a TypeTelID with no matching row also leaves the cache
                // null and queries on each read.
                if (_typetel == null || _typetel.ID != TypeTelID)
                {
                    using (solrilio_ctEntities db = new solrilio_ctEntities())
                    {
                        // SingleOrDefault throws if more than one TypeTel row has this ID.
                        _typetel = db.TypeTels.SingleOrDefault(o => o.ID == this.TypeTelID);
                    }
                }
                return _typetel;
            }
            set
            {
                // Assigning the instance already cached does nothing, so TypeTelID is left as it
                // is.
                if (!ReferenceEquals(_typetel, value))
                {
                    _typetel = value;
                    // Assigning null clears the cache but keeps TypeTelID, so the next read loads
                    // that type again.
                    if (value != null)
                    {
                        if (TypeTelID != _typetel.ID)
                        {
                            TypeTelID = _typetel.ID;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Next ID is the maximum plus one, or 1 when the table is empty.
        /// </summary>
        public override void SetID()
        {
            using (solrilioEntities _EntityContext = new solrilioEntities())
            {
                // Example: with stored IDs 3 and 7 the new ID is 8. This uses solrilioEntities,
                // while the Type getter reads from solrilio_ctEntities.
                ID = (_EntityContext.Telephones.Count() > 0) ?
                      _EntityContext.Telephones.Max(o => o.ID) + 1 : 1;
            }
        }

        /// <summary>
        /// Null passes through; otherwise digits are joined after splitting on every run of
        /// non-digits.
        /// </summary>
        public override string FormatString(string property, string value)
        {
            if (value == null) return value;

            // A leading non-digit gives an empty first element, so "(450) 555" splits into "",
            // "450" and "555", which join to "450555".
            string[] tabPhone = System.Text.RegularExpressions.Regex.Split(value, @"\D+");
            // Example: "514.555-1234" becomes "5145551234".
            string workingPhone = tabPhone.Aggregate((workingSentence, next) => workingSentence + next);
            long phoneNumber;

            switch (property)
            {
                case "numero":
                    // A value already written in either display form is returned as stored.
                    if (System.Text.RegularExpressions.Regex.IsMatch(value, @"\d{1}-\(\d{3}\) \d{3}-\d{4}"))
                        return value;
                    else if (System.Text.RegularExpressions.Regex.IsMatch(value, @"\(\d{3}\) \d{3}-\d{4}"))
                        return value;
                    else if (!long.TryParse(workingPhone, out phoneNumber))
                        return workingPhone;
                    else if (workingPhone.Length == 11)
                        return String.Format("{0:#-(###) ###-####}", phoneNumber);
                    else
                        return String.Format("{0:(###) ###-####}", phoneNumber);

                // Extensions are kept as digits only.
                case "poste":
                    return workingPhone;

            }
            // Any other property name is left to the base formatting.
            return base.FormatString(property, value);
        }

        /// <summary>
        /// Gives e.g. "(450) 555-9876 poste 12"; the extension is left out when null.
        /// </summary>
        public override string ToString()
        {
            // Both parts come from the formatting getters, so the result uses the formatted forms.
            return (poste == null) ? numero : numero + " poste " + poste;
        }

        public virtual int ID
        {
            get;
            set;
        }

        [Required]
        public virtual string numero
        {
            // The setter stores the raw input, and each read formats it again, so what is read can
            // differ from what was assigned.
            get { return FormatString("numero",_numero); }
            set { _numero = value; }
        }
        private string _numero;

        public virtual string poste
        {
            get { return FormatString("poste",_poste); }
            set { _poste = value; }
        }
        private string _poste;

        [Required]
        public virtual Nullable<int> TypeTelID
        {
            get;
            set;
        }

        public virtual ICollection<OrgTelephone> OrgTelephone
        {
            get
            {
                // The collection is created on first read, with the fixup handler attached, so
                // items added later point back to this telephone.
                if (_orgTelephone == null)
                {
                    var newCollection = new FixupCollection<OrgTelephone>();
                    newCollection.CollectionChanged += FixupOrgTelephone;
                    _orgTelephone = newCollection;
                }
                return _orgTelephone;
            }
            set
            {
                if (!ReferenceEquals(_orgTelephone, value))
                {
                    // The handler moves from the old collection to the new one. A collection that
                    // is not a FixupCollection gets no handler, so its items are not fixed up.
                    var previousValue = _orgTelephone as FixupCollection<OrgTelephone>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupOrgTelephone;
                    }
                    _orgTelephone = value;
                    var newValue = value as FixupCollection<OrgTelephone>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupOrgTelephone;
                    }
                }
            }
        }
        private ICollection<OrgTelephone> _orgTelephone;

        private TypeTel _typetel;

        #region Association Fixup

        private void FixupOrgTelephone(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (OrgTelephone item in e.NewItems)
                {
                    // Each added item is set to point at this telephone, even if it pointed at
                    // another one before.
                    item.Telephone = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (OrgTelephone item in e.OldItems)
                {
                    // The reference is cleared only if it still points here, so an item already
                    // moved to another telephone keeps its new owner.
                    if (ReferenceEquals(item.Telephone, this))
                    {
                        item.Telephone = null;
                    }
                }
            }
        }

        #endregion
    }
}
