namespace Online.SolleVia.Data.Web
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;

    /// <summary>
    /// Client-side entity for a closed order. It is identified by four key parts: terminal number,
    /// order number, trading date and outlet code. Line items, tax lines and payments are matched
    /// to it on all four parts.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class ClosedOrder : Entity
    {
        
        private EntityCollection<ClosedOrderItem> _closedOrderItems;

        private EntityCollection<ClosedOrderTaxItemizer> _closedOrderTaxItemizers;

        private EntityCollection<ClosedPayment> _closedPayments;

        private DateTime? _dPickupDateTime;

        private DateTime _dTradingDate;

        private short? _nbStatusIndicator;

        private decimal? _ncGrossTotal;

        private decimal? _ncNetTotal;

        private decimal? _ncTotalAdjustValue;

        private decimal? _ncTotalTaxValue;

        private int _nlCancelNotificationStatus;

        private int _nlNotificationStatus;

        private Guid? _nlOnlineID;

        private int _nlOrderNumber;

        private int? _nlOrderQueue;

        private int _nlOutletCode;

        private int? _nlTableNumber;

        private int _nlUtcOffset;

        private EntityRef<Outlet> _outlet;

        private string _tCreatedTerminalNumber;

        private string _tInstructions;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClosedOrder"/> class.
        /// </summary>
        public ClosedOrder()
        {
        }

        /// <summary>
        /// The association names the same four key parts on both sides. The field order must stay
        /// the same as in the filters.
        /// </summary>
        [Association("ClosedOrder_ClosedOrderItem", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<ClosedOrderItem> ClosedOrderItems
        {
            get
            {
                // The collection is created on first read so that it is bound to this entity and
                // its filter callbacks.
                if ((this._closedOrderItems == null))
                {
                    // Only this collection is given attach and detach callbacks. Adding an item
                    // sets its ClosedOrder to this order, and removing it clears that link.
                    this._closedOrderItems = new EntityCollection<ClosedOrderItem>(this, "ClosedOrderItems", this.FilterClosedOrderItems, this.AttachClosedOrderItems, this.DetachClosedOrderItems);
                }
                return this._closedOrderItems;
            }
        }

        [Association("ClosedOrder_ClosedOrderTaxItemizer", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<ClosedOrderTaxItemizer> ClosedOrderTaxItemizers
        {
            get
            {
                if ((this._closedOrderTaxItemizers == null))
                {
                    // No attach or detach callbacks are passed here. Membership comes only from
                    // the filter on the four key parts.
                    this._closedOrderTaxItemizers = new EntityCollection<ClosedOrderTaxItemizer>(this, "ClosedOrderTaxItemizers", this.FilterClosedOrderTaxItemizers);
                }
                return this._closedOrderTaxItemizers;
            }
        }

        [Association("ClosedOrder_ClosedPayment", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<ClosedPayment> ClosedPayments
        {
            get
            {
                if ((this._closedPayments == null))
                {
                    // As with the tax lines, payments belong to this collection only through the
                    // key filter. Adding or removing one here does not set its link back to this
                    // order.
                    this._closedPayments = new EntityCollection<ClosedPayment>(this, "ClosedPayments", this.FilterClosedPayments);
                }
                return this._closedPayments;
            }
        }

        [DataMember()]
        public DateTime? dPickupDateTime
        {
            get
            {
                return this._dPickupDateTime;
            }
            set
            {
                // This check and the same check in each setter below skip work when the value has
                // not changed. That prevents false change tracking and repeated notices.
                if ((this._dPickupDateTime != value))
                {
                    // The steps run in a fixed order: mark changing, validate, store, mark
                    // changed. A failed validation throws before the field is stored, so the old
                    // value stays.
                    this.RaiseDataMemberChanging("dPickupDateTime");
                    this.ValidateProperty("dPickupDateTime", value);
                    this._dPickupDateTime = value;
                    this.RaiseDataMemberChanged("dPickupDateTime");
                }
            }
        }

        /// <summary>
        /// This is one of the four key parts, and its original value is sent back to the server
        /// with updates. Changing it moves the order to a different identity and detaches it from
        /// children that carry the old date.
        /// </summary>
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public DateTime dTradingDate
        {
            get
            {
                return this._dTradingDate;
            }
            set
            {
                if ((this._dTradingDate != value))
                {
                    this.RaiseDataMemberChanging("dTradingDate");
                    this.ValidateProperty("dTradingDate", value);
                    this._dTradingDate = value;
                    this.RaiseDataMemberChanged("dTradingDate");
                }
            }
        }

        [DataMember()]
        public short? nbStatusIndicator
        {
            get
            {
                return this._nbStatusIndicator;
            }
            set
            {
                if ((this._nbStatusIndicator != value))
                {
                    this.RaiseDataMemberChanging("nbStatusIndicator");
                    this.ValidateProperty("nbStatusIndicator", value);
                    this._nbStatusIndicator = value;
                    this.RaiseDataMemberChanged("nbStatusIndicator");
                }
            }
        }

        [DataMember()]
        public decimal? ncGrossTotal
        {
            get
            {
                return this._ncGrossTotal;
            }
            set
            {
                if ((this._ncGrossTotal != value))
                {
                    this.RaiseDataMemberChanging("ncGrossTotal");
                    this.ValidateProperty("ncGrossTotal", value);
                    this._ncGrossTotal = value;
                    this.RaiseDataMemberChanged("ncGrossTotal");
                }
            }
        }

        [DataMember()]
        public decimal? ncNetTotal
        {
            get
            {
                return this._ncNetTotal;
            }
            set
            {
                if ((this._ncNetTotal != value))
                {
                    this.RaiseDataMemberChanging("ncNetTotal");
                    this.ValidateProperty("ncNetTotal", value);
                    this._ncNetTotal = value;
                    this.RaiseDataMemberChanged("ncNetTotal");
                }
            }
        }

        [DataMember()]
        public decimal? ncTotalAdjustValue
        {
            get
            {
                return this._ncTotalAdjustValue;
            }
            set
            {
                if ((this._ncTotalAdjustValue != value))
                {
                    this.RaiseDataMemberChanging("ncTotalAdjustValue");
                    this.ValidateProperty("ncTotalAdjustValue", value);
                    this._ncTotalAdjustValue = value;
                    this.RaiseDataMemberChanged("ncTotalAdjustValue");
                }
            }
        }

        [DataMember()]
        public decimal? ncTotalTaxValue
        {
            get
            {
                return this._ncTotalTaxValue;
            }
            set
            {
                if ((this._ncTotalTaxValue != value))
                {
                    this.RaiseDataMemberChanging("ncTotalTaxValue");
                    this.ValidateProperty("ncTotalTaxValue", value);
                    this._ncTotalTaxValue = value;
                    this.RaiseDataMemberChanged("ncTotalTaxValue");
                }
            }
        }

        /// <summary>
        /// This field is non-nullable, so an order that never had it set starts at 0.
        /// </summary>
        [DataMember()]
        public int nlCancelNotificationStatus
        {
            get
            {
                return this._nlCancelNotificationStatus;
            }
            set
            {
                if ((this._nlCancelNotificationStatus != value))
                {
                    this.RaiseDataMemberChanging("nlCancelNotificationStatus");
                    this.ValidateProperty("nlCancelNotificationStatus", value);
                    this._nlCancelNotificationStatus = value;
                    this.RaiseDataMemberChanged("nlCancelNotificationStatus");
                }
            }
        }

        [DataMember()]
        public int nlNotificationStatus
        {
            get
            {
                return this._nlNotificationStatus;
            }
            set
            {
                if ((this._nlNotificationStatus != value))
                {
                    this.RaiseDataMemberChanging("nlNotificationStatus");
                    this.ValidateProperty("nlNotificationStatus", value);
                    this._nlNotificationStatus = value;
                    this.RaiseDataMemberChanged("nlNotificationStatus");
                }
            }
        }

        /// <summary>
        /// This field is optional and separate from the four-part key. It plays no part in identity
        /// or in matching children.
        /// </summary>
        [DataMember()]
        public Guid? nlOnlineID
        {
            get
            {
                return this._nlOnlineID;
            }
            set
            {
                if ((this._nlOnlineID != value))
                {
                    this.RaiseDataMemberChanging("nlOnlineID");
                    this.ValidateProperty("nlOnlineID", value);
                    this._nlOnlineID = value;
                    this.RaiseDataMemberChanged("nlOnlineID");
                }
            }
        }

        /// <summary>
        /// This is a key part and is sent back at its original value. Changing it has the same
        /// effect on identity and child matching as changing the trading date.
        /// </summary>
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int nlOrderNumber
        {
            get
            {
                return this._nlOrderNumber;
            }
            set
            {
                if ((this._nlOrderNumber != value))
                {
                    this.RaiseDataMemberChanging("nlOrderNumber");
                    this.ValidateProperty("nlOrderNumber", value);
                    this._nlOrderNumber = value;
                    this.RaiseDataMemberChanged("nlOrderNumber");
                }
            }
        }

        [DataMember()]
        public int? nlOrderQueue
        {
            get
            {
                return this._nlOrderQueue;
            }
            set
            {
                if ((this._nlOrderQueue != value))
                {
                    this.RaiseDataMemberChanging("nlOrderQueue");
                    this.ValidateProperty("nlOrderQueue", value);
                    this._nlOrderQueue = value;
                    this.RaiseDataMemberChanged("nlOrderQueue");
                }
            }
        }

        /// <summary>
        /// This is a key part and also the foreign key to Outlet. Setting it directly does not
        /// update the Outlet reference that was already loaded.
        /// </summary>
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int nlOutletCode
        {
            get
            {
                return this._nlOutletCode;
            }
            set
            {
                if ((this._nlOutletCode != value))
                {
                    this.RaiseDataMemberChanging("nlOutletCode");
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaiseDataMemberChanged("nlOutletCode");
                }
            }
        }

        [DataMember()]
        public int? nlTableNumber
        {
            get
            {
                return this._nlTableNumber;
            }
            set
            {
                if ((this._nlTableNumber != value))
                {
                    this.RaiseDataMemberChanging("nlTableNumber");
                    this.ValidateProperty("nlTableNumber", value);
                    this._nlTableNumber = value;
                    this.RaiseDataMemberChanged("nlTableNumber");
                }
            }
        }

        /// <summary>
        /// This field is non-nullable, so an order that never had it set reports 0.
        /// </summary>
        [DataMember()]
        public int nlUtcOffset
        {
            get
            {
                return this._nlUtcOffset;
            }
            set
            {
                if ((this._nlUtcOffset != value))
                {
                    this.RaiseDataMemberChanging("nlUtcOffset");
                    this.ValidateProperty("nlUtcOffset", value);
                    this._nlUtcOffset = value;
                    this.RaiseDataMemberChanged("nlUtcOffset");
                }
            }
        }

        [Association("Outlet_ClosedOrder", "nlOutletCode", "nlOutletCode", IsForeignKey=true)]
        [XmlIgnore()]
        public Outlet Outlet
        {
            get
            {
                // The reference is created on first read. Its Entity comes from the loaded outlets
                // through FilterOutlet.
                if ((this._outlet == null))
                {
                    this._outlet = new EntityRef<Outlet>(this, "Outlet", this.FilterOutlet);
                }
                return this._outlet.Entity;
            }
            // Setting the outlet also rewrites the outlet-code key part. That changes this order's
            // identity and which children its filters match.
            set
            {
                Outlet previousValue = this.Outlet;
                if ((previousValue != value))
                {
                    // Validation runs before anything changes. If it throws, the order keeps both
                    // its outlet code and its outlet reference.
                    this.ValidateProperty("Outlet", value);
                    if ((value != null))
                    {
                        // The foreign key is copied before the reference is stored. This keeps
                        // nlOutletCode in line with the outlet that FilterOutlet will match.
                        this.nlOutletCode = value.nlOutletCode;
                    }
                    else
                    {
                        // Clearing the outlet sets the code to 0, not null, because the key field
                        // is a non-nullable int.
                        this.nlOutletCode = default(int);
                    }
                    this._outlet.Entity = value;
                    // Outlet is not a data member, so only a plain property-changed notice is
                    // raised, not a data-member change.
                    this.RaisePropertyChanged("Outlet");
                }
            }
        }

        /// <summary>
        /// This is a key part that must be set, at most 15 characters long. Until it is set,
        /// GetIdentity returns null.
        /// </summary>
        [DataMember()]
        [Key()]
        [Required()]
        [RoundtripOriginal()]
        [StringLength(15)]
        public string tCreatedTerminalNumber
        {
            get
            {
                return this._tCreatedTerminalNumber;
            }
            set
            {
                if ((this._tCreatedTerminalNumber != value))
                {
                    this.RaiseDataMemberChanging("tCreatedTerminalNumber");
                    this.ValidateProperty("tCreatedTerminalNumber", value);
                    this._tCreatedTerminalNumber = value;
                    this.RaiseDataMemberChanged("tCreatedTerminalNumber");
                }
            }
        }

        /// <summary>
        /// Instructions are optional and limited to 1000 characters. A longer value fails
        /// validation in the setter.
        /// </summary>
        [DataMember()]
        [StringLength(1000)]
        public string tInstructions
        {
            get
            {
                return this._tInstructions;
            }
            set
            {
                if ((this._tInstructions != value))
                {
                    this.RaiseDataMemberChanging("tInstructions");
                    this.ValidateProperty("tInstructions", value);
                    this._tInstructions = value;
                    this.RaiseDataMemberChanged("tInstructions");
                }
            }
        }

        private void AttachClosedOrderItems(ClosedOrderItem entity)
        {
            entity.ClosedOrder = this;
        }

        private void DetachClosedOrderItems(ClosedOrderItem entity)
        {
            entity.ClosedOrder = null;
        }

        /// <summary>
        /// A line item belongs to this order only when all four key parts are equal. The terminal
        /// numbers are compared with string equality, so they must match exactly, including case.
        /// </summary>
        private bool FilterClosedOrderItems(ClosedOrderItem entity)
        {
            return ((((entity.tCreatedTerminalNumber == this.tCreatedTerminalNumber) 
                        && (entity.nlOrderNumber == this.nlOrderNumber)) 
                        && (entity.dTradingDate == this.dTradingDate)) 
                        && (entity.nlOutletCode == this.nlOutletCode));
        }

        /// <summary>
        /// Uses the same four-part match as the line items. The tax lines must carry every key
        /// value of the order.
        /// </summary>
        private bool FilterClosedOrderTaxItemizers(ClosedOrderTaxItemizer entity)
        {
            return ((((entity.tCreatedTerminalNumber == this.tCreatedTerminalNumber) 
                        && (entity.nlOrderNumber == this.nlOrderNumber)) 
                        && (entity.dTradingDate == this.dTradingDate)) 
                        && (entity.nlOutletCode == this.nlOutletCode));
        }

        /// <summary>
        /// Uses the same four-part match. A payment with any key part different is left out.
        /// </summary>
        private bool FilterClosedPayments(ClosedPayment entity)
        {
            return ((((entity.tCreatedTerminalNumber == this.tCreatedTerminalNumber) 
                        && (entity.nlOrderNumber == this.nlOrderNumber)) 
                        && (entity.dTradingDate == this.dTradingDate)) 
                        && (entity.nlOutletCode == this.nlOutletCode));
        }

        /// <summary>
        /// Only the outlet code links the order to its outlet.
        /// </summary>
        private bool FilterOutlet(Outlet entity)
        {
            return (entity.nlOutletCode == this.nlOutletCode);
        }

        /// <summary>
        /// Builds the identity the entity container uses to find this order and to keep only one
        /// copy of it.
        /// </summary>
        public override object GetIdentity()
        {
            // The terminal number is the only key part that can be null. While it is null the
            // order has no identity, so it cannot be matched to a cached copy. The value-type key
            // parts are not checked, because they are never null.
            if ((this._tCreatedTerminalNumber == null))
            {
                return null;
            }
            // The order of the key parts is part of the identity. Two keys with the same values in
            // a different order are not equal, so keep this order the same everywhere the key is
            // built.
            return EntityKey.Create(new object[] {
                        this._dTradingDate,
                        this._nlOrderNumber,
                        this._nlOutletCode,
                        this._tCreatedTerminalNumber});
        }
    }
}
