/*
 * Holds one open order as an RIA Services client entity whose identity is the four-part key of
 * trading date, order number, outlet code and created terminal number. Each non-key property wraps
 * a private field and, only on a real change, raises DataMemberChanging, validates the value
 * against its data annotations, stores it and raises DataMemberChanged. The four key properties
 * take a shorter path that validates, stores and raises PropertyChanged. GetIdentity builds an
 * EntityKey from the same four fields once the terminal string is set. Four lazily created
 * EntityCollection properties choose their members by matching those four key values, and
 * OpenOrderItems also sets and clears each item's back reference.
 */
namespace Online.SolleVia.Data.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'OpenOrder' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OpenOrder : Entity {
        
        /// <summary>
        /// Nullable date fields stay null until their property setter assigns them. Each property
        /// setter in this class is the only code here that writes its field.
        /// </summary>
        private System.Nullable<System.DateTime> _dClosedDate;
        
        private System.Nullable<System.DateTime> _dCreatedSystemDate;
        
        private System.Nullable<System.DateTime> _dDateAddedToTable;
        
        private System.Nullable<System.DateTime> _dDelayedOrderTime;
        
        private System.Nullable<System.DateTime> _dFirstItemEntered;
        
        private System.Nullable<System.DateTime> _dPaymentCompleted;
        
        private System.Nullable<System.DateTime> _dPickupDateTime;
        
        private System.Nullable<System.DateTime> _dTotalled;
        
        /// <summary>
        /// Non-nullable key field, so it holds DateTime.MinValue until assigned, and GetIdentity
        /// includes that default if the terminal string is set first.
        /// </summary>
        private System.DateTime _dTradingDate;
        
        /// <summary>
        /// The nullable shorts start as null, which the setters treat as different from 0.
        /// </summary>
        private short? _nbClosedDestination;
        
        private short? _nbStatusIndicator;
        
        /// <summary>
        /// The nullable decimal totals are stored as given. This class never derives one total from
        /// another or from the child collections.
        /// </summary>
        private decimal? _ncGrossTotal;
        
        private decimal? _ncNetTotal;
        
        private decimal? _ncTotalAdjustValue;
        
        private decimal? _ncTotalTaxValue;
        
        /// <summary>
        /// Unlike the other short fields this one is non-nullable, so a new order starts with 0
        /// here.
        /// </summary>
        private short _niDelayedOrderStatus;
        
        private short? _niOpenSessionNumber;
        
        private short? _niSessionNumber;
        
        private int? _nlClosedEmployeeCode;
        
        private int? _nlCreatedEmployeeCode;
        
        private int? _nlCreatedOrderNumber;
        
        /// <summary>
        /// Nullable Guid, so an order can exist with no value here at all.
        /// </summary>
        private Guid? _nlOnlineID;
        
        private int? _nlOrderEmployeeCode;
        
        /// <summary>
        /// Key field defaulting to 0. Along with the date, outlet and terminal fields it feeds both
        /// GetIdentity and the four association filters.
        /// </summary>
        private int _nlOrderNumber;
        
        /// <summary>
        /// Non-nullable but not a key, so its setter uses the full changing, validate and changed
        /// sequence.
        /// </summary>
        private int _nlOrderQueue;
        
        /// <summary>
        /// Key field defaulting to 0, read directly by GetIdentity and through its property by the
        /// filters.
        /// </summary>
        private int _nlOutletCode;
        
        private int? _nlTableNumber;
        
        private int _nlUtcOffset;
        
        /// <summary>
        /// The four collection fields remain null until the matching property is first read.
        /// </summary>
        private EntityCollection<OpenAdjustmentsTracking> _openAdjustmentsTrackings;
        
        private EntityCollection<OpenOrderItem> _openOrderItems;
        
        private EntityCollection<OpenOrderTaxItemizer> _openOrderTaxItemizers;
        
        private EntityCollection<OpenPayment> _openPayments;
        
        /// <summary>
        /// Plain bool flag, false on a new instance.
        /// </summary>
        private bool _payPalPaymentLoaded;
        
        /// <summary>
        /// String fields are null until assigned. Their length limits are declared on the
        /// properties, not here.
        /// </summary>
        private string _tClosedTerminalNumber;
        
        /// <summary>
        /// Key field and the only key part that can be null, which is why GetIdentity tests this
        /// field alone.
        /// </summary>
        private string _tCreatedTerminalNumber;
        
        private string _tDeviceType;
        
        private string _tInstructions;
        
        private string _tIPAddress;
        
        private string _tQRInformation;
        
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OpenOrder"/> class.
        /// </summary>
        public OpenOrder() {
        }
        
        /// <summary>
        /// Gets or sets the 'nbClosedDestination' value.
        /// </summary>
        [DataMember()]
        public short? nbClosedDestination {
            get {
                // Returns the stored field directly with no conversion or default substitution.
                return this._nbClosedDestination;
            }
            set {
                // Lifted != on short? treats two nulls as equal and null as unequal to any number.
                // Assigning the current value, including null over null, therefore returns with no
                // events and no validation.
                if ((this._nbClosedDestination != value)) {
                    // Changing is raised before validation and assignment, so the base Entity is
                    // told the member is about to change while the field still holds the old
                    // value.
                    this.RaiseDataMemberChanging("nbClosedDestination");
                    // Validation runs on the incoming value before it is stored. If
                    // ValidateProperty throws, the assignment and the Changed event below are
                    // skipped and the old value stays.
                    this.ValidateProperty("nbClosedDestination", value);
                    this._nbClosedDestination = value;
                    // Changed is raised only after the field holds the new value, so handlers that
                    // read the property see the update.
                    this.RaiseDataMemberChanged("nbClosedDestination");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nbStatusIndicator' value.
        /// </summary>
        [DataMember()]
        public short? nbStatusIndicator {
            get {
                return this._nbStatusIndicator;
            }
            set {
                // Example: with null stored, assigning 0 gives null != 0 as true, so 0 is stored
                // and both events fire. With 3 stored, assigning 3 does nothing.
                if ((this._nbStatusIndicator != value)) {
                    this.RaiseDataMemberChanging("nbStatusIndicator");
                    this.ValidateProperty("nbStatusIndicator", value);
                    this._nbStatusIndicator = value;
                    this.RaiseDataMemberChanged("nbStatusIndicator");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ncGrossTotal' value.
        /// </summary>
        [DataMember()]
        public decimal? ncGrossTotal {
            get {
                return this._ncGrossTotal;
            }
            set {
                // Decimal equality ignores scale. With 10.0 stored, assigning 10.00 compares
                // equal, so the field keeps 10.0 and no events are raised.
                if ((this._ncGrossTotal != value)) {
                    this.RaiseDataMemberChanging("ncGrossTotal");
                    this.ValidateProperty("ncGrossTotal", value);
                    this._ncGrossTotal = value;
                    this.RaiseDataMemberChanged("ncGrossTotal");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ncNetTotal' value.
        /// </summary>
        [DataMember()]
        public decimal? ncNetTotal {
            get {
                return this._ncNetTotal;
            }
            set {
                // Assigning null over a stored amount counts as a change and goes through the full
                // validation and notification sequence like any other value.
                if ((this._ncNetTotal != value)) {
                    this.RaiseDataMemberChanging("ncNetTotal");
                    this.ValidateProperty("ncNetTotal", value);
                    this._ncNetTotal = value;
                    this.RaiseDataMemberChanged("ncNetTotal");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ncTotalAdjustValue' value.
        /// </summary>
        [DataMember()]
        public decimal? ncTotalAdjustValue {
            get {
                return this._ncTotalAdjustValue;
            }
            set {
                // This adjustment total is independent of ncGrossTotal and ncNetTotal. Changing it
                // here does not recompute either of them.
                if ((this._ncTotalAdjustValue != value)) {
                    this.RaiseDataMemberChanging("ncTotalAdjustValue");
                    this.ValidateProperty("ncTotalAdjustValue", value);
                    this._ncTotalAdjustValue = value;
                    this.RaiseDataMemberChanged("ncTotalAdjustValue");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ncTotalTaxValue' value.
        /// </summary>
        [DataMember()]
        public decimal? ncTotalTaxValue {
            get {
                return this._ncTotalTaxValue;
            }
            set {
                // This tax total is not summed from OpenOrderTaxItemizers; it changes only when
                // assigned through this setter.
                if ((this._ncTotalTaxValue != value)) {
                    this.RaiseDataMemberChanging("ncTotalTaxValue");
                    this.ValidateProperty("ncTotalTaxValue", value);
                    this._ncTotalTaxValue = value;
                    this.RaiseDataMemberChanged("ncTotalTaxValue");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'niDelayedOrderStatus' value.
        /// </summary>
        [DataMember()]
        public short niDelayedOrderStatus {
            get {
                return this._niDelayedOrderStatus;
            }
            set {
                // The plain short comparison applies. On a fresh entity assigning 0 matches the
                // default, so nothing is raised.
                if ((this._niDelayedOrderStatus != value)) {
                    this.RaiseDataMemberChanging("niDelayedOrderStatus");
                    this.ValidateProperty("niDelayedOrderStatus", value);
                    this._niDelayedOrderStatus = value;
                    this.RaiseDataMemberChanged("niDelayedOrderStatus");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'niOpenSessionNumber' value.
        /// </summary>
        [DataMember()]
        public short? niOpenSessionNumber {
            get {
                return this._niOpenSessionNumber;
            }
            set {
                // This is a separate nullable short from niSessionNumber, and nothing in this
                // class keeps the two session values in step.
                if ((this._niOpenSessionNumber != value)) {
                    this.RaiseDataMemberChanging("niOpenSessionNumber");
                    this.ValidateProperty("niOpenSessionNumber", value);
                    this._niOpenSessionNumber = value;
                    this.RaiseDataMemberChanged("niOpenSessionNumber");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'niSessionNumber' value.
        /// </summary>
        [DataMember()]
        public short? niSessionNumber {
            get {
                return this._niSessionNumber;
            }
            set {
                // Same sequence as niOpenSessionNumber. Setting one of the two session numbers
                // never touches the other.
                if ((this._niSessionNumber != value)) {
                    this.RaiseDataMemberChanging("niSessionNumber");
                    this.ValidateProperty("niSessionNumber", value);
                    this._niSessionNumber = value;
                    this.RaiseDataMemberChanged("niSessionNumber");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlClosedEmployeeCode' value.
        /// </summary>
        [DataMember()]
        public int? nlClosedEmployeeCode {
            get {
                return this._nlClosedEmployeeCode;
            }
            set {
                // Nothing here ties the closed employee code to dClosedDate or
                // tClosedTerminalNumber. Each closing field is set on its own.
                if ((this._nlClosedEmployeeCode != value)) {
                    this.RaiseDataMemberChanging("nlClosedEmployeeCode");
                    this.ValidateProperty("nlClosedEmployeeCode", value);
                    this._nlClosedEmployeeCode = value;
                    this.RaiseDataMemberChanged("nlClosedEmployeeCode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlCreatedEmployeeCode' value.
        /// </summary>
        [DataMember()]
        public int? nlCreatedEmployeeCode {
            get {
                return this._nlCreatedEmployeeCode;
            }
            set {
                // Not part of the key, so unlike tCreatedTerminalNumber this creation detail can
                // change freely without affecting GetIdentity.
                if ((this._nlCreatedEmployeeCode != value)) {
                    this.RaiseDataMemberChanging("nlCreatedEmployeeCode");
                    this.ValidateProperty("nlCreatedEmployeeCode", value);
                    this._nlCreatedEmployeeCode = value;
                    this.RaiseDataMemberChanged("nlCreatedEmployeeCode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlCreatedOrderNumber' value.
        /// </summary>
        [DataMember()]
        public int? nlCreatedOrderNumber {
            get {
                return this._nlCreatedOrderNumber;
            }
            set {
                // This nullable number is separate from the key nlOrderNumber, and it plays no
                // part in identity or association matching.
                if ((this._nlCreatedOrderNumber != value)) {
                    this.RaiseDataMemberChanging("nlCreatedOrderNumber");
                    this.ValidateProperty("nlCreatedOrderNumber", value);
                    this._nlCreatedOrderNumber = value;
                    this.RaiseDataMemberChanged("nlCreatedOrderNumber");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlOnlineID' value.
        /// </summary>
        [DataMember()]
        public Guid? nlOnlineID {
            get {
                return this._nlOnlineID;
            }
            set {
                // Guid? comparison is by value, so an equal Guid built from another source counts
                // as no change.
                if ((this._nlOnlineID != value)) {
                    this.RaiseDataMemberChanging("nlOnlineID");
                    this.ValidateProperty("nlOnlineID", value);
                    this._nlOnlineID = value;
                    this.RaiseDataMemberChanged("nlOnlineID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlOrderEmployeeCode' value.
        /// </summary>
        [DataMember()]
        public int? nlOrderEmployeeCode {
            get {
                return this._nlOrderEmployeeCode;
            }
            set {
                // Nullable employee code that is independent of nlCreatedEmployeeCode and
                // nlClosedEmployeeCode.
                if ((this._nlOrderEmployeeCode != value)) {
                    this.RaiseDataMemberChanging("nlOrderEmployeeCode");
                    this.ValidateProperty("nlOrderEmployeeCode", value);
                    this._nlOrderEmployeeCode = value;
                    this.RaiseDataMemberChanged("nlOrderEmployeeCode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlOrderQueue' value.
        /// </summary>
        [DataMember()]
        public int nlOrderQueue {
            get {
                return this._nlOrderQueue;
            }
            set {
                // Non-nullable and outside the key, so even 0 assigned over a stored 5 raises both
                // data-member events.
                if ((this._nlOrderQueue != value)) {
                    this.RaiseDataMemberChanging("nlOrderQueue");
                    this.ValidateProperty("nlOrderQueue", value);
                    this._nlOrderQueue = value;
                    this.RaiseDataMemberChanged("nlOrderQueue");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlTableNumber' value.
        /// </summary>
        [DataMember()]
        public int? nlTableNumber {
            get {
                return this._nlTableNumber;
            }
            set {
                // Null and 0 are distinct here: moving from null to 0 raises events, while 0 to 0
                // does not.
                if ((this._nlTableNumber != value)) {
                    this.RaiseDataMemberChanging("nlTableNumber");
                    this.ValidateProperty("nlTableNumber", value);
                    this._nlTableNumber = value;
                    this.RaiseDataMemberChanged("nlTableNumber");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlUtcOffset' value.
        /// </summary>
        [DataMember()]
        public int nlUtcOffset {
            get {
                return this._nlUtcOffset;
            }
            set {
                // Stored as given, defaulting to 0. No date field in this class is shifted by this
                // value.
                if ((this._nlUtcOffset != value)) {
                    this.RaiseDataMemberChanging("nlUtcOffset");
                    this.ValidateProperty("nlUtcOffset", value);
                    this._nlUtcOffset = value;
                    this.RaiseDataMemberChanged("nlUtcOffset");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'tClosedTerminalNumber' value.
        /// </summary>
        [DataMember()]
        [StringLength(15)]
        public string tClosedTerminalNumber {
            get {
                return this._tClosedTerminalNumber;
            }
            set {
                // String != compares content ordinally and case-sensitively, so changing only the
                // letter case counts as a change and raises events.
                if ((this._tClosedTerminalNumber != value)) {
                    this.RaiseDataMemberChanging("tClosedTerminalNumber");
                    // StringLength(15) is checked against the value passed to ValidateProperty. A
                    // 16-character value fails, while null passes because StringLength accepts
                    // null.
                    this.ValidateProperty("tClosedTerminalNumber", value);
                    this._tClosedTerminalNumber = value;
                    this.RaiseDataMemberChanged("tClosedTerminalNumber");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'tDeviceType' value.
        /// </summary>
        [DataMember()]
        [StringLength(100)]
        public string tDeviceType {
            get {
                return this._tDeviceType;
            }
            set {
                if ((this._tDeviceType != value)) {
                    this.RaiseDataMemberChanging("tDeviceType");
                    // The 100-character limit applies at validation time. Null and empty strings
                    // both pass this check.
                    this.ValidateProperty("tDeviceType", value);
                    this._tDeviceType = value;
                    this.RaiseDataMemberChanged("tDeviceType");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'tInstructions' value.
        /// </summary>
        [DataMember()]
        [StringLength(1000)]
        public string tInstructions {
            get {
                return this._tInstructions;
            }
            set {
                if ((this._tInstructions != value)) {
                    this.RaiseDataMemberChanging("tInstructions");
                    // The limit covers the whole instruction text. A 1000-character value passes,
                    // and 1001 characters fail validation.
                    this.ValidateProperty("tInstructions", value);
                    this._tInstructions = value;
                    this.RaiseDataMemberChanged("tInstructions");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'tIPAddress' value.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
        public string tIPAddress {
            get {
                return this._tIPAddress;
            }
            set {
                if ((this._tIPAddress != value)) {
                    this.RaiseDataMemberChanging("tIPAddress");
                    // Only the 50-character length is checked here. The annotations impose no
                    // format on the text.
                    this.ValidateProperty("tIPAddress", value);
                    this._tIPAddress = value;
                    this.RaiseDataMemberChanged("tIPAddress");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'tQRInformation' value.
        /// </summary>
        [DataMember()]
        [StringLength(500)]
        public string tQRInformation {
            get {
                return this._tQRInformation;
            }
            set {
                if ((this._tQRInformation != value)) {
                    this.RaiseDataMemberChanging("tQRInformation");
                    // The 500-character limit is the only rule on this text. The content is stored
                    // exactly as passed in.
                    this.ValidateProperty("tQRInformation", value);
                    this._tQRInformation = value;
                    this.RaiseDataMemberChanged("tQRInformation");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'dClosedDate' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> dClosedDate {
            get {
                return this._dClosedDate;
            }
            set {
                // DateTime? comparison looks only at ticks and ignores Kind. Replacing a Local
                // value with a Utc value of the same ticks is treated as no change.
                if ((this._dClosedDate != value)) {
                    this.RaiseDataMemberChanging("dClosedDate");
                    this.ValidateProperty("dClosedDate", value);
                    this._dClosedDate = value;
                    this.RaiseDataMemberChanged("dClosedDate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'dCreatedSystemDate' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> dCreatedSystemDate {
            get {
                return this._dCreatedSystemDate;
            }
            set {
                // Not a key and not Required, so null is accepted and stored like any other value.
                if ((this._dCreatedSystemDate != value)) {
                    this.RaiseDataMemberChanging("dCreatedSystemDate");
                    this.ValidateProperty("dCreatedSystemDate", value);
                    this._dCreatedSystemDate = value;
                    this.RaiseDataMemberChanged("dCreatedSystemDate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'dDateAddedToTable' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> dDateAddedToTable {
            get {
                return this._dDateAddedToTable;
            }
            set {
                // Setting this date does not touch nlTableNumber or any other field.
                if ((this._dDateAddedToTable != value)) {
                    this.RaiseDataMemberChanging("dDateAddedToTable");
                    this.ValidateProperty("dDateAddedToTable", value);
                    this._dDateAddedToTable = value;
                    this.RaiseDataMemberChanged("dDateAddedToTable");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'dDelayedOrderTime' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> dDelayedOrderTime {
            get {
                return this._dDelayedOrderTime;
            }
            set {
                // This nullable time is independent of the non-nullable niDelayedOrderStatus
                // above, and neither setter updates the other.
                if ((this._dDelayedOrderTime != value)) {
                    this.RaiseDataMemberChanging("dDelayedOrderTime");
                    this.ValidateProperty("dDelayedOrderTime", value);
                    this._dDelayedOrderTime = value;
                    this.RaiseDataMemberChanged("dDelayedOrderTime");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'dFirstItemEntered' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> dFirstItemEntered {
            get {
                return this._dFirstItemEntered;
            }
            set {
                // Nothing here prevents a stored timestamp from being overwritten or cleared
                // later. Each assignment is handled as an ordinary change.
                if ((this._dFirstItemEntered != value)) {
                    this.RaiseDataMemberChanging("dFirstItemEntered");
                    this.ValidateProperty("dFirstItemEntered", value);
                    this._dFirstItemEntered = value;
                    this.RaiseDataMemberChanged("dFirstItemEntered");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'dPaymentCompleted' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> dPaymentCompleted {
            get {
                return this._dPaymentCompleted;
            }
            set {
                // Setting this timestamp does not change PayPalPaymentLoaded or the OpenPayments
                // collection.
                if ((this._dPaymentCompleted != value)) {
                    this.RaiseDataMemberChanging("dPaymentCompleted");
                    this.ValidateProperty("dPaymentCompleted", value);
                    this._dPaymentCompleted = value;
                    this.RaiseDataMemberChanged("dPaymentCompleted");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'dPickupDateTime' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> dPickupDateTime {
            get {
                return this._dPickupDateTime;
            }
            set {
                // Stored exactly as given, with no adjustment by nlUtcOffset and no comparison to
                // the other dates.
                if ((this._dPickupDateTime != value)) {
                    this.RaiseDataMemberChanging("dPickupDateTime");
                    this.ValidateProperty("dPickupDateTime", value);
                    this._dPickupDateTime = value;
                    this.RaiseDataMemberChanged("dPickupDateTime");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'dTotalled' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> dTotalled {
            get {
                return this._dTotalled;
            }
            set {
                // Not checked against the totals fields. It can be set while ncGrossTotal is still
                // null.
                if ((this._dTotalled != value)) {
                    this.RaiseDataMemberChanging("dTotalled");
                    this.ValidateProperty("dTotalled", value);
                    this._dTotalled = value;
                    this.RaiseDataMemberChanged("dTotalled");
                }
            }
        }
        
        /// <summary>
        /// Gets the 'OpenAdjustmentsTrackings' association.
        /// </summary>
        [Association("OpenOrder_OpenAdjustmentsTracking", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<OpenAdjustmentsTracking> OpenAdjustmentsTrackings {
            get {
                // The collection is built on first read and then reused, so every caller gets the
                // same instance for this order.
                if ((this._openAdjustmentsTrackings == null)) {
                    // Only a filter is passed, so FilterOpenAdjustmentsTrackings alone decides
                    // membership. No attach or detach callback runs for this association.
                    this._openAdjustmentsTrackings = new EntityCollection<OpenAdjustmentsTracking>(this, "OpenAdjustmentsTrackings", this.FilterOpenAdjustmentsTrackings);
                }
                return this._openAdjustmentsTrackings;
            }
        }
        
        /// <summary>
        /// Gets the 'OpenOrderItems' association.
        /// </summary>
        [Association("OpenOrder_OpenOrderItem", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<OpenOrderItem> OpenOrderItems {
            get {
                if ((this._openOrderItems == null)) {
                    // Only this association receives attach and detach callbacks, which keep each
                    // item's OpenOrder reference in step as items are added or removed.
                    this._openOrderItems = new EntityCollection<OpenOrderItem>(this, "OpenOrderItems", this.FilterOpenOrderItems, this.AttachOpenOrderItems, this.DetachOpenOrderItems);
                }
                return this._openOrderItems;
            }
        }
        
        /// <summary>
        /// Gets the 'OpenOrderTaxItemizers' association.
        /// </summary>
        [Association("OpenOrder_OpenOrderTaxItemizer", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<OpenOrderTaxItemizer> OpenOrderTaxItemizers {
            get {
                if ((this._openOrderTaxItemizers == null)) {
                    // Filter-only construction like OpenPayments. Membership follows
                    // FilterOpenOrderTaxItemizers.
                    this._openOrderTaxItemizers = new EntityCollection<OpenOrderTaxItemizer>(this, "OpenOrderTaxItemizers", this.FilterOpenOrderTaxItemizers);
                }
                return this._openOrderTaxItemizers;
            }
        }
        
        /// <summary>
        /// Gets the 'OpenPayments' association.
        /// </summary>
        [Association("OpenOrder_OpenPayment", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode", "tCreatedTerminalNumber,nlOrderNumber,dTradingDate,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<OpenPayment> OpenPayments {
            get {
                if ((this._openPayments == null)) {
                    // Built once on first access. FilterOpenPayments decides which payments
                    // belong.
                    this._openPayments = new EntityCollection<OpenPayment>(this, "OpenPayments", this.FilterOpenPayments);
                }
                return this._openPayments;
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PayPalPaymentLoaded' value.
        /// </summary>
        [DataMember()]
        public bool PayPalPaymentLoaded {
            get {
                return this._payPalPaymentLoaded;
            }
            set {
                // With bool there is no null case, so only a real true or false flip raises
                // events.
                if ((this._payPalPaymentLoaded != value)) {
                    this.RaiseDataMemberChanging("PayPalPaymentLoaded");
                    this.ValidateProperty("PayPalPaymentLoaded", value);
                    this._payPalPaymentLoaded = value;
                    this.RaiseDataMemberChanged("PayPalPaymentLoaded");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'dTradingDate' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public System.DateTime dTradingDate {
            get {
                return this._dTradingDate;
            }
            set {
                // This key setter validates and assigns but raises only PropertyChanged, not the
                // DataMemberChanging and DataMemberChanged pair the non-key setters use.
                if ((this._dTradingDate != value)) {
                    // The Editable attribute above declares this key not editable apart from its
                    // initial value. A later change would also change GetIdentity's result and
                    // which children the filters match.
                    this.ValidateProperty("dTradingDate", value);
                    this._dTradingDate = value;
                    this.RaisePropertyChanged("dTradingDate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlOrderNumber' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlOrderNumber {
            get {
                return this._nlOrderNumber;
            }
            set {
                // Defaults to 0 until assigned. GetIdentity still produces a key holding 0 if the
                // terminal string was set first.
                if ((this._nlOrderNumber != value)) {
                    this.ValidateProperty("nlOrderNumber", value);
                    this._nlOrderNumber = value;
                    this.RaisePropertyChanged("nlOrderNumber");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlOutletCode' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlOutletCode {
            get {
                return this._nlOutletCode;
            }
            set {
                if ((this._nlOutletCode != value)) {
                    // Same key path as nlOrderNumber. The association filters read this through
                    // the property getter.
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaisePropertyChanged("nlOutletCode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'tCreatedTerminalNumber' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [Required()]
        [RoundtripOriginal()]
        [StringLength(15)]
        public string tCreatedTerminalNumber {
            get {
                return this._tCreatedTerminalNumber;
            }
            set {
                // Required and StringLength(15) together reject null, empty strings and values
                // over 15 characters, for the one key field whose null state GetIdentity tests.
                if ((this._tCreatedTerminalNumber != value)) {
                    this.ValidateProperty("tCreatedTerminalNumber", value);
                    this._tCreatedTerminalNumber = value;
                    this.RaisePropertyChanged("tCreatedTerminalNumber");
                }
            }
        }

        /// <summary>
        /// Computes a value from the key property values that identifies this <see cref="OpenOrder"/> instance locally.
        /// </summary>
        /// <returns>An object instance that identifies this <see cref="OpenOrder"/> instance; or null if key values are not yet assigned.</returns>
        public override object GetIdentity() {
            // Only the string key can be null, so it alone marks an unassigned key. The three
            // value-type keys default to 0 or DateTime.MinValue and cannot show that they are
            // unset.
            if ((this._tCreatedTerminalNumber == null)) {
                return null;
            }
            // Key parts go in the order date, order number, outlet, terminal. Example: two
            // instances both holding order 15, outlet 3, terminal "T1" and the same date yield
            // matching identities.
            return EntityKey.Create(this._dTradingDate, this._nlOrderNumber, this._nlOutletCode, this._tCreatedTerminalNumber);
        }
        
        /// <summary>
        /// Determines whether this instance should be included in the results returned from the 'OpenAdjustmentsTrackings' association query.
        /// </summary>
        /// <param name="entity">The entity being tested for inclusion.</param>
        /// <returns>True if the <paramref name="entity"/> should be included; otherwise false.</returns>
        private bool FilterOpenAdjustmentsTrackings(OpenAdjustmentsTracking entity) {
            // An entity belongs only when all four values match. Strings compare ordinally, so
            // terminal "T1" and "t1" differ, and dates must be equal to the tick.
            return (((entity.tCreatedTerminalNumber == this.tCreatedTerminalNumber) 
                        && ((entity.nlOrderNumber == this.nlOrderNumber) 
                        && ((entity.dTradingDate == this.dTradingDate) 
                        && (entity.nlOutletCode == this.nlOutletCode)))));
        }
        
        /// <summary>
        /// Called when a new item is added to the 'OpenOrderItems' association.
        /// </summary>
        /// <param name="entity">The new associated entity.</param>
        private void AttachOpenOrderItems(OpenOrderItem entity) {
            // Called by the collection on add. It points the item at this order, so the item's own
            // reference and the collection stay consistent.
            entity.OpenOrder = this;
        }
        
        /// <summary>
        /// Called when an item is removed from the 'OpenOrderItems' association.
        /// </summary>
        /// <param name="entity">The removed associated entity.</param>
        private void DetachOpenOrderItems(OpenOrderItem entity) {
            // Called by the collection on removal. It clears the item's parent reference so it no
            // longer points at this order.
            entity.OpenOrder = null;
        }
        
        /// <summary>
        /// Determines whether this instance should be included in the results returned from the 'OpenOrderItems' association query.
        /// </summary>
        /// <param name="entity">The entity being tested for inclusion.</param>
        /// <returns>True if the <paramref name="entity"/> should be included; otherwise false.</returns>
        private bool FilterOpenOrderItems(OpenOrderItem entity) {
            // This is the same four-way match as the other filters. A null terminal on both sides
            // compares equal, so the other three values then decide.
            return (((entity.tCreatedTerminalNumber == this.tCreatedTerminalNumber) 
                        && ((entity.nlOrderNumber == this.nlOrderNumber) 
                        && ((entity.dTradingDate == this.dTradingDate) 
                        && (entity.nlOutletCode == this.nlOutletCode)))));
        }
        
        /// <summary>
        /// Determines whether this instance should be included in the results returned from the 'OpenOrderTaxItemizers' association query.
        /// </summary>
        /// <param name="entity">The entity being tested for inclusion.</param>
        /// <returns>True if the <paramref name="entity"/> should be included; otherwise false.</returns>
        private bool FilterOpenOrderTaxItemizers(OpenOrderTaxItemizer entity) {
            // Tax itemizers match on all four key values. A difference in outlet code alone
            // excludes an entity.
            return (((entity.tCreatedTerminalNumber == this.tCreatedTerminalNumber) 
                        && ((entity.nlOrderNumber == this.nlOrderNumber) 
                        && ((entity.dTradingDate == this.dTradingDate) 
                        && (entity.nlOutletCode == this.nlOutletCode)))));
        }
        
        /// <summary>
        /// Determines whether this instance should be included in the results returned from the 'OpenPayments' association query.
        /// </summary>
        /// <param name="entity">The entity being tested for inclusion.</param>
        /// <returns>True if the <paramref name="entity"/> should be included; otherwise false.</returns>
        private bool FilterOpenPayments(OpenPayment entity) {
            // Payments match on the same four values. Here, as in every filter, the values are
            // read through this order's property getters, which return the fields GetIdentity
            // uses.
            return (((entity.tCreatedTerminalNumber == this.tCreatedTerminalNumber) 
                        && ((entity.nlOrderNumber == this.nlOrderNumber) 
                        && ((entity.dTradingDate == this.dTradingDate) 
                        && (entity.nlOutletCode == this.nlOutletCode)))));
        }
    }
}
