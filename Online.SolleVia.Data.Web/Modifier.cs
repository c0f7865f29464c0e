/*
 * Represents a modifier record as a RIA Services client entity identified by the single integer
 * nlModifyingCode. The non-key members (timestamp, deleted flag, multiplier and description) pass
 * an equality guard, then bracket validation and the write with RaiseDataMemberChanging and
 * RaiseDataMemberChanged. The key member raises only RaisePropertyChanged. GetIdentity returns the
 * key code itself, so the identity is never null.
 */
namespace Online.SolleVia.Data.Web
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;

    /// <summary>
    /// Represents an entity of type 'Modifier'.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class Modifier : Entity
    {

        /// <summary>
        /// Non-nullable timestamp, so it is DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _dTimeStamp;

        /// <summary>
        /// Gets or sets the 'dTimeStamp' value.
        /// </summary>
        [DataMember()]
        public DateTime dTimeStamp
        {
            get
            {
                return this._dTimeStamp;
            }
            set
            {
                if ((this._dTimeStamp != value))
                {
                    this.RaiseDataMemberChanging("dTimeStamp");
                    this.ValidateProperty("dTimeStamp", value);
                    this._dTimeStamp = value;
                    this.RaiseDataMemberChanged("dTimeStamp");
                }
            }
        }

        /// <summary>
        /// Deletion flag held as ordinary data: the setter only stores it and raises the change
        /// notifications.
        /// </summary>
        private bool _lDeleted;

        /// <summary>
        /// Gets or sets the 'lDeleted' value.
        /// </summary>
        [DataMember()]
        public bool lDeleted
        {
            get
            {
                return this._lDeleted;
            }
            set
            {
                if ((this._lDeleted != value))
                {
                    this.RaiseDataMemberChanging("lDeleted");
                    this.ValidateProperty("lDeleted", value);
                    this._lDeleted = value;
                    this.RaiseDataMemberChanged("lDeleted");
                }
            }
        }

        /// <summary>
        /// Non-nullable multiplier that is 0 until set. Decimal equality ignores scale, so
        /// replacing 1.0 with 1.00 is skipped.
        /// </summary>
        private decimal _ncMultiplier;

        /// <summary>
        /// Gets or sets the 'ncMultiplier' value.
        /// </summary>
        [DataMember()]
        public decimal ncMultiplier
        {
            get
            {
                return this._ncMultiplier;
            }
            set
            {
                if ((this._ncMultiplier != value))
                {
                    this.RaiseDataMemberChanging("ncMultiplier");
                    this.ValidateProperty("ncMultiplier", value);
                    this._ncMultiplier = value;
                    this.RaiseDataMemberChanged("ncMultiplier");
                }
            }
        }

        /// <summary>
        /// The sole key: set once as an initial value, and its original value is round-tripped with
        /// updates.
        /// </summary>
        private int _nlModifyingCode;

        /// <summary>
        /// Gets or sets the 'nlModifyingCode' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlModifyingCode
        {
            get
            {
                return this._nlModifyingCode;
            }
            set
            {
                if ((this._nlModifyingCode != value))
                {
                    this.ValidateProperty("nlModifyingCode", value);
                    this._nlModifyingCode = value;
                    this.RaisePropertyChanged("nlModifyingCode");
                }
            }
        }

        /// <summary>
        /// Required and at most 50 characters but not a key, so it can be edited after creation,
        /// and its edits are tracked through the data-member change calls.
        /// </summary>
        private string _tModifierDescription;

        /// <summary>
        /// Gets or sets the 'tModifierDescription' value.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(50)]
        public string tModifierDescription
        {
            get
            {
                return this._tModifierDescription;
            }
            set
            {
                if ((this._tModifierDescription != value))
                {
                    this.RaiseDataMemberChanging("tModifierDescription");
                    // Validation runs after Changing is raised but before the write, so a new
                    // description is checked while the old one is still stored.
                    this.ValidateProperty("tModifierDescription", value);
                    this._tModifierDescription = value;
                    this.RaiseDataMemberChanged("tModifierDescription");
                }
            }
        }

        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>The primary key value</returns>
        public override object GetIdentity() {
            // Returns the boxed int directly, because a single value-type key needs no combining;
            // an unset entity has identity 0.
            return this._nlModifyingCode;
        }
    }
}
