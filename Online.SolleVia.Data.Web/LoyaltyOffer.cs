/*
 * Describes a loyalty offer tied to an order as a RIA Services client entity keyed by offer
 * number, order number, outlet code and trading date. The four key members are editable only as
 * initial values and round-trip their originals; they validate, store and raise
 * RaisePropertyChanged. The descriptive members (references, customer ID, descriptions and expiry)
 * stay editable and wrap each write in RaiseDataMemberChanging and RaiseDataMemberChanged.
 * GetIdentity always returns a key because every key part is a value type.
 */
namespace Online.SolleVia.Data.Web
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;

    /// <summary>
    /// Represents an entity of type 'LoyaltyOffer'.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class LoyaltyOffer : Entity
    {

        /// <summary>
        /// Editable reference number, not part of the key; it is 0 until set.
        /// </summary>
        private int _adjustmentReference;

        /// <summary>
        /// Gets or sets the 'AdjustmentReference' value.
        /// </summary>
        [DataMember()]
        public int AdjustmentReference
        {
            get
            {
                return this._adjustmentReference;
            }
            set
            {
                // Assigning the stored value again skips validation and both notifications
                // entirely.
                if ((this._adjustmentReference != value))
                {
                    // Changing is raised before validation and the write, and Changed only after
                    // the write, so the base Entity learns of the pending edit while the old value
                    // is still held.
                    this.RaiseDataMemberChanging("AdjustmentReference");
                    this.ValidateProperty("AdjustmentReference", value);
                    this._adjustmentReference = value;
                    this.RaiseDataMemberChanged("AdjustmentReference");
                }
            }
        }

        /// <summary>
        /// No Required or length attribute is declared here, so null and empty strings are not
        /// rejected by attribute checks.
        /// </summary>
        private string _customerID;

        /// <summary>
        /// Gets or sets the 'CustomerID' value.
        /// </summary>
        [DataMember()]
        public string CustomerID
        {
            get
            {
                return this._customerID;
            }
            set
            {
                // String != compares contents, so assigning an equal but separate string instance
                // counts as no change.
                if ((this._customerID != value))
                {
                    this.RaiseDataMemberChanging("CustomerID");
                    this.ValidateProperty("CustomerID", value);
                    this._customerID = value;
                    this.RaiseDataMemberChanged("CustomerID");
                }
            }
        }

        private string _description;

        /// <summary>
        /// Gets or sets the 'Description' value.
        /// </summary>
        [DataMember()]
        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                if ((this._description != value))
                {
                    this.RaiseDataMemberChanging("Description");
                    this.ValidateProperty("Description", value);
                    this._description = value;
                    this.RaiseDataMemberChanged("Description");
                }
            }
        }

        /// <summary>
        /// Non-nullable DateTime, so an unset offer carries DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _expirationDate;

        /// <summary>
        /// Gets or sets the 'ExpirationDate' value.
        /// </summary>
        [DataMember()]
        public DateTime ExpirationDate
        {
            get
            {
                return this._expirationDate;
            }
            set
            {
                // DateTime equality compares ticks only, so the same instant with a different Kind
                // counts as unchanged and is not stored.
                if ((this._expirationDate != value))
                {
                    this.RaiseDataMemberChanging("ExpirationDate");
                    this.ValidateProperty("ExpirationDate", value);
                    this._expirationDate = value;
                    this.RaiseDataMemberChanged("ExpirationDate");
                }
            }
        }

        private int _itemReference;

        /// <summary>
        /// Gets or sets the 'ItemReference' value.
        /// </summary>
        [DataMember()]
        public int ItemReference
        {
            get
            {
                return this._itemReference;
            }
            set
            {
                if ((this._itemReference != value))
                {
                    this.RaiseDataMemberChanging("ItemReference");
                    this.ValidateProperty("ItemReference", value);
                    this._itemReference = value;
                    this.RaiseDataMemberChanged("ItemReference");
                }
            }
        }

        /// <summary>
        /// First key part: settable as an initial value and sent back in its original form with
        /// updates.
        /// </summary>
        private int _offerNumber;

        /// <summary>
        /// Gets or sets the 'OfferNumber' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int OfferNumber
        {
            get
            {
                return this._offerNumber;
            }
            set
            {
                // Key setters validate and raise RaisePropertyChanged but not the data-member
                // change pair, unlike the descriptive members.
                if ((this._offerNumber != value))
                {
                    this.ValidateProperty("OfferNumber", value);
                    this._offerNumber = value;
                    this.RaisePropertyChanged("OfferNumber");
                }
            }
        }

        private int _orderNumber;

        /// <summary>
        /// Gets or sets the 'OrderNumber' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int OrderNumber
        {
            get
            {
                return this._orderNumber;
            }
            set
            {
                if ((this._orderNumber != value))
                {
                    this.ValidateProperty("OrderNumber", value);
                    this._orderNumber = value;
                    this.RaisePropertyChanged("OrderNumber");
                }
            }
        }

        private int _outletCode;

        /// <summary>
        /// Gets or sets the 'OutletCode' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int OutletCode
        {
            get
            {
                return this._outletCode;
            }
            set
            {
                if ((this._outletCode != value))
                {
                    this.ValidateProperty("OutletCode", value);
                    this._outletCode = value;
                    this.RaisePropertyChanged("OutletCode");
                }
            }
        }

        private string _shortDescription;

        /// <summary>
        /// Gets or sets the 'ShortDescription' value.
        /// </summary>
        [DataMember()]
        public string ShortDescription
        {
            get
            {
                return this._shortDescription;
            }
            set
            {
                if ((this._shortDescription != value))
                {
                    this.RaiseDataMemberChanging("ShortDescription");
                    this.ValidateProperty("ShortDescription", value);
                    this._shortDescription = value;
                    this.RaiseDataMemberChanged("ShortDescription");
                }
            }
        }

        /// <summary>
        /// Last key part. As a DateTime it defaults to DateTime.MinValue, and that value becomes
        /// part of the key if it is never set.
        /// </summary>
        private DateTime _tradingDate;

        /// <summary>
        /// Gets or sets the 'TradingDate' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public DateTime TradingDate
        {
            get
            {
                return this._tradingDate;
            }
            set
            {
                if ((this._tradingDate != value))
                {
                    this.ValidateProperty("TradingDate", value);
                    this._tradingDate = value;
                    this.RaisePropertyChanged("TradingDate");
                }
            }
        }

        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>The primary key value</returns>
        public override object GetIdentity() {
            // No null check is needed because all four parts are value types. An entity with no
            // key members set still gets the key 0, 0, 0, DateTime.MinValue.
            return EntityKey.Create(this._offerNumber, this._orderNumber, this._outletCode, this._tradingDate);
        }
    }
}
