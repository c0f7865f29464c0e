/*
 * Holds one client-side RIA Services entity record, identified by a composite key of dTradingDate,
 * nlAdjTrackingCode, nlOrderNumber, nlOutletCode and tCreatedTerminalNumber. Each scalar setter
 * skips unchanged values, then raises the data-member changing event, validates, stores and raises
 * the changed event, so change tracking sees every real edit. Three navigation members reach
 * related entities lazily: Adjust and WebAdjustment are single references whose setters copy
 * foreign-key values from the assigned entity, and OpenAdjustmentsTrackingItems is the child
 * collection. Each association is resolved by a private filter that compares key fields, and
 * GetIdentity builds the entity key from the same five key fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel.DomainServices;
using System.ServiceModel.DomainServices.Client;
using System.Xml.Serialization;

namespace Online.SolleVia.Data.Web
{
    /// <summary>
    /// The 'OpenAdjustmentsTracking' entity class.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OpenAdjustmentsTracking : Entity
    {
        /// <summary>
        /// Backing reference for Adjust; it stays null until the Adjust getter first runs, which
        /// the setter relies on by reading the getter before it writes the entity.
        /// </summary>
        private EntityRef<Adjust> _adjust;
        private DateTime? _dAdjustDate;
        private DateTime _dTradingDate;
        private bool _lLoyaltyAutoDiscount;
        private bool _lTrainingFlag;
        private short? _nbAdjustReasonCode;
        private decimal? _ncAdjustTaxValue;
        private decimal? _ncAdjustValue;
        private double? _ndPreciseAdjustTaxValue;
        private double? _ndPreciseAdjustValue;
        private int _nlAdjTrackingCode;
        private int? _nlAdjustEmployeeCode;
        private int? _nlAdjustType;
        private int? _nlAdjustUserShift;
        private int _nlOrderNumber;
        private int _nlOutletCode;
        private int? _nlPackageHeader;
        private int _nlWebPromotionalCode;
        private float? _nsOpenAdjustValue;
        /// <summary>
        /// Child collection created on first access of OpenAdjustmentsTrackingItems; an item
        /// belongs to it when its five key fields equal this record's, as decided by
        /// FilterOpenAdjustmentsTrackingItems.
        /// </summary>
        private EntityCollection<OpenAdjustmentsTrackingItem> _openAdjustmentsTrackingItems;
        private string _tAdjustUserID;
        private string _tCreatedTerminalNumber;
        private string _tTillNumber;
        /// <summary>
        /// Backing reference for WebAdjustment, created lazily like _adjust and matched on
        /// nlWebPromotionalCode alone.
        /// </summary>
        private EntityRef<WebAdjustment> _webAdjustment;

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenAdjustmentsTracking"/> class.
        /// </summary>
        public OpenAdjustmentsTracking()
        {
        }

        /// <summary>
        /// Gets or sets the 'Adjust' value.
        /// </summary>
        [Association("Adjust_OpenAdjustmentsTracking", "nlAdjustType,nlOutletCode", "nlAdjustType,nlOutletCode", IsForeignKey = true)]
        [XmlIgnore]
        public Adjust Adjust
        {
            get
            {
                // The EntityRef is created once, with FilterAdjust. The related Adjust is
                // therefore found by comparing the foreign-key fields, not held here. The filter
                // reads the current nlAdjustType and nlOutletCode each time it is called.
                if ((this._adjust == null))
                {
                    this._adjust = new EntityRef<Adjust>(this, "Adjust", this.FilterAdjust);
                }
                return this._adjust.Entity;
            }
            set
            {
                // Reading through the getter rather than the field makes sure _adjust exists
                // before _adjust.Entity is assigned below. It also supplies the current related
                // entity for the reference comparison, so assigning the same instance again does
                // nothing.
                Adjust previous = this.Adjust;
                if ((previous != value))
                {
                    // Validation of the new reference runs before any foreign-key field is
                    // touched.
                    this.ValidateProperty("Adjust", value);
                    if ((value != null))
                    {
                        // Foreign keys are copied from the assigned entity before the reference is
                        // stored. Each copy goes through the scalar setter, so it raises its own
                        // change events and is skipped when the value already matches. Because
                        // nlOutletCode is also part of this entity's key, an Adjust with outlet 12
                        // moves nlOutletCode from 5 to 12 and so changes the key.
                        this.nlAdjustType = value.nlAdjustType;
                        this.nlOutletCode = value.nlOutletCode;
                    }
                    else
                    {
                        // Clearing the reference resets the foreign keys to their defaults:
                        // nlAdjustType becomes null and the key field nlOutletCode becomes 0.
                        this.nlAdjustType = default(int?);
                        this.nlOutletCode = default(int);
                    }
                    // The reference is stored, and the navigation change announced, only after the
                    // key fields agree with the new entity.
                    this._adjust.Entity = value;
                    // Navigation properties are not data members, so only a property-changed
                    // notification is raised here, not the data-member events.
                    this.RaisePropertyChanged("Adjust");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'dAdjustDate' value.
        /// </summary>
        [DataMember()]
        public DateTime? dAdjustDate
        {
            get
            {
                return this._dAdjustDate;
            }
            set
            {
                // The lifted != on DateTime? treats a null-to-null assignment as no change, so no
                // events fire. A change from null to a value, or from a value to null, does fire
                // them.
                if ((this._dAdjustDate != value))
                {
                    // The changing event is raised before validation and the store, so the entity
                    // can capture the value as it was before the edit.
                    this.RaiseDataMemberChanging("dAdjustDate");
                    this.ValidateProperty("dAdjustDate", value);
                    this._dAdjustDate = value;
                    this.RaiseDataMemberChanged("dAdjustDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'dTradingDate' value.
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
                // DateTime equality compares ticks only, so a value that differs only in Kind
                // counts as unchanged and is not stored. As a key and round-trip-original member,
                // its original value is kept so it can be sent back with updates.
                if ((this._dTradingDate != value))
                {
                    this.RaiseDataMemberChanging("dTradingDate");
                    this.ValidateProperty("dTradingDate", value);
                    this._dTradingDate = value;
                    this.RaiseDataMemberChanged("dTradingDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'lLoyaltyAutoDiscount' value.
        /// </summary>
        [DataMember()]
        public bool lLoyaltyAutoDiscount
        {
            get
            {
                return this._lLoyaltyAutoDiscount;
            }
            set
            {
                if ((this._lLoyaltyAutoDiscount != value))
                {
                    this.RaiseDataMemberChanging("lLoyaltyAutoDiscount");
                    this.ValidateProperty("lLoyaltyAutoDiscount", value);
                    this._lLoyaltyAutoDiscount = value;
                    this.RaiseDataMemberChanged("lLoyaltyAutoDiscount");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'lTrainingFlag' value.
        /// </summary>
        [DataMember()]
        public bool lTrainingFlag
        {
            get
            {
                return this._lTrainingFlag;
            }
            set
            {
                if ((this._lTrainingFlag != value))
                {
                    this.RaiseDataMemberChanging("lTrainingFlag");
                    this.ValidateProperty("lTrainingFlag", value);
                    this._lTrainingFlag = value;
                    this.RaiseDataMemberChanged("lTrainingFlag");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'nbAdjustReasonCode' value.
        /// </summary>
        [DataMember()]
        public short? nbAdjustReasonCode
        {
            get
            {
                return this._nbAdjustReasonCode;
            }
            set
            {
                if ((this._nbAdjustReasonCode != value))
                {
                    this.RaiseDataMemberChanging("nbAdjustReasonCode");
                    this.ValidateProperty("nbAdjustReasonCode", value);
                    this._nbAdjustReasonCode = value;
                    this.RaiseDataMemberChanged("nbAdjustReasonCode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'ncAdjustTaxValue' value.
        /// </summary>
        [DataMember()]
        public decimal? ncAdjustTaxValue
        {
            get
            {
                return this._ncAdjustTaxValue;
            }
            set
            {
                // Decimal comparison is numeric, so setting 1.00 when 1.0 is stored counts as no
                // change, and the stored scale stays 1.0.
                if ((this._ncAdjustTaxValue != value))
                {
                    this.RaiseDataMemberChanging("ncAdjustTaxValue");
                    this.ValidateProperty("ncAdjustTaxValue", value);
                    this._ncAdjustTaxValue = value;
                    this.RaiseDataMemberChanged("ncAdjustTaxValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'ncAdjustValue' value.
        /// </summary>
        [DataMember()]
        public decimal? ncAdjustValue
        {
            get
            {
                return this._ncAdjustValue;
            }
            set
            {
                if ((this._ncAdjustValue != value))
                {
                    this.RaiseDataMemberChanging("ncAdjustValue");
                    this.ValidateProperty("ncAdjustValue", value);
                    this._ncAdjustValue = value;
                    this.RaiseDataMemberChanged("ncAdjustValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'ndPreciseAdjustTaxValue' value.
        /// </summary>
        [DataMember()]
        public double? ndPreciseAdjustTaxValue
        {
            get
            {
                return this._ndPreciseAdjustTaxValue;
            }
            set
            {
                // With double?, NaN is never equal to itself. Assigning NaN when NaN is already
                // stored therefore still passes this check and raises the events again.
                if ((this._ndPreciseAdjustTaxValue != value))
                {
                    this.RaiseDataMemberChanging("ndPreciseAdjustTaxValue");
                    this.ValidateProperty("ndPreciseAdjustTaxValue", value);
                    this._ndPreciseAdjustTaxValue = value;
                    this.RaiseDataMemberChanged("ndPreciseAdjustTaxValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'ndPreciseAdjustValue' value.
        /// </summary>
        [DataMember()]
        public double? ndPreciseAdjustValue
        {
            get
            {
                return this._ndPreciseAdjustValue;
            }
            set
            {
                if ((this._ndPreciseAdjustValue != value))
                {
                    this.RaiseDataMemberChanging("ndPreciseAdjustValue");
                    this.ValidateProperty("ndPreciseAdjustValue", value);
                    this._ndPreciseAdjustValue = value;
                    this.RaiseDataMemberChanged("ndPreciseAdjustValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'nlAdjTrackingCode' value.
        /// </summary>
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int nlAdjTrackingCode
        {
            get
            {
                return this._nlAdjTrackingCode;
            }
            set
            {
                if ((this._nlAdjTrackingCode != value))
                {
                    this.RaiseDataMemberChanging("nlAdjTrackingCode");
                    this.ValidateProperty("nlAdjTrackingCode", value);
                    this._nlAdjTrackingCode = value;
                    this.RaiseDataMemberChanged("nlAdjTrackingCode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'nlAdjustEmployeeCode' value.
        /// </summary>
        [DataMember()]
        public int? nlAdjustEmployeeCode
        {
            get
            {
                return this._nlAdjustEmployeeCode;
            }
            set
            {
                if ((this._nlAdjustEmployeeCode != value))
                {
                    this.RaiseDataMemberChanging("nlAdjustEmployeeCode");
                    this.ValidateProperty("nlAdjustEmployeeCode", value);
                    this._nlAdjustEmployeeCode = value;
                    this.RaiseDataMemberChanged("nlAdjustEmployeeCode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'nlAdjustType' value.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public int? nlAdjustType
        {
            get
            {
                return this._nlAdjustType;
            }
            set
            {
                // nlAdjustType is half of the foreign key to Adjust. Setting it directly does not
                // touch _adjust, but FilterAdjust uses the new value the next time it is called.
                if ((this._nlAdjustType != value))
                {
                    this.RaiseDataMemberChanging("nlAdjustType");
                    this.ValidateProperty("nlAdjustType", value);
                    this._nlAdjustType = value;
                    this.RaiseDataMemberChanged("nlAdjustType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'nlAdjustUserShift' value.
        /// </summary>
        [DataMember()]
        public int? nlAdjustUserShift
        {
            get
            {
                return this._nlAdjustUserShift;
            }
            set
            {
                if ((this._nlAdjustUserShift != value))
                {
                    this.RaiseDataMemberChanging("nlAdjustUserShift");
                    this.ValidateProperty("nlAdjustUserShift", value);
                    this._nlAdjustUserShift = value;
                    this.RaiseDataMemberChanged("nlAdjustUserShift");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'nlOrderNumber' value.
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

        /// <summary>
        /// Gets or sets the 'nlOutletCode' value.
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
                // nlOutletCode is both a key part and the other half of the Adjust foreign key. A
                // change here therefore affects identity, the Adjust match and the item collection
                // match at once.
                if ((this._nlOutletCode != value))
                {
                    this.RaiseDataMemberChanging("nlOutletCode");
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaiseDataMemberChanged("nlOutletCode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'nlPackageHeader' value.
        /// </summary>
        [DataMember()]
        public int? nlPackageHeader
        {
            get
            {
                return this._nlPackageHeader;
            }
            set
            {
                if ((this._nlPackageHeader != value))
                {
                    this.RaiseDataMemberChanging("nlPackageHeader");
                    this.ValidateProperty("nlPackageHeader", value);
                    this._nlPackageHeader = value;
                    this.RaiseDataMemberChanged("nlPackageHeader");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'nlWebPromotionalCode' value.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public int nlWebPromotionalCode
        {
            get
            {
                return this._nlWebPromotionalCode;
            }
            set
            {
                if ((this._nlWebPromotionalCode != value))
                {
                    this.RaiseDataMemberChanging("nlWebPromotionalCode");
                    this.ValidateProperty("nlWebPromotionalCode", value);
                    this._nlWebPromotionalCode = value;
                    this.RaiseDataMemberChanged("nlWebPromotionalCode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'nsOpenAdjustValue' value.
        /// </summary>
        [DataMember()]
        public float? nsOpenAdjustValue
        {
            get
            {
                return this._nsOpenAdjustValue;
            }
            set
            {
                if ((this._nsOpenAdjustValue != value))
                {
                    this.RaiseDataMemberChanging("nsOpenAdjustValue");
                    this.ValidateProperty("nsOpenAdjustValue", value);
                    this._nsOpenAdjustValue = value;
                    this.RaiseDataMemberChanged("nsOpenAdjustValue");
                }
            }
        }

        /// <summary>
        /// Gets the 'OpenAdjustmentsTrackingItems' value.
        /// </summary>
        [Association("OpenAdjustmentsTracking_OpenAdjustmentsTrackingItem", "nlAdjTrackingCode,nlOrderNumber,tCreatedTerminalNumber,dTradingDate,nlOutletCode", "nlAdjTrackingCode,nlOrderNumber,tCreatedTerminalNumber,dTradingDate,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<OpenAdjustmentsTrackingItem> OpenAdjustmentsTrackingItems
        {
            get
            {
                // The collection is built once, with a filter over the five shared key fields.
                // Nothing is loaded here.
                if ((this._openAdjustmentsTrackingItems == null))
                {
                    this._openAdjustmentsTrackingItems = new EntityCollection<OpenAdjustmentsTrackingItem>(this, "OpenAdjustmentsTrackingItems", this.FilterOpenAdjustmentsTrackingItems);
                }
                return this._openAdjustmentsTrackingItems;
            }
        }

        /// <summary>
        /// Gets or sets the 'tAdjustUserID' value.
        /// </summary>
        [DataMember()]
        [StringLength(15)]
        public string tAdjustUserID
        {
            get
            {
                return this._tAdjustUserID;
            }
            set
            {
                // String inequality compares content ordinally, so assigning an equal string is
                // skipped. The validation call enforces StringLength(15), so a 16-character value
                // fails there.
                if ((this._tAdjustUserID != value))
                {
                    this.RaiseDataMemberChanging("tAdjustUserID");
                    this.ValidateProperty("tAdjustUserID", value);
                    this._tAdjustUserID = value;
                    this.RaiseDataMemberChanged("tAdjustUserID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'tCreatedTerminalNumber' value.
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
                // Required also makes a null or blank terminal number fail validation. GetIdentity
                // returns null while this field is null, so the entity has no identity until it is
                // set.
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
        /// Gets or sets the 'tTillNumber' value.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
        public string tTillNumber
        {
            get
            {
                return this._tTillNumber;
            }
            set
            {
                if ((this._tTillNumber != value))
                {
                    this.RaiseDataMemberChanging("tTillNumber");
                    this.ValidateProperty("tTillNumber", value);
                    this._tTillNumber = value;
                    this.RaiseDataMemberChanged("tTillNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'WebAdjustment' value.
        /// </summary>
        [Association("WebAdjustment_OpenAdjustmentsTracking", "nlWebPromotionalCode", "nlWebPromotionalCode", IsForeignKey = true)]
        [XmlIgnore]
        public WebAdjustment WebAdjustment
        {
            get
            {
                if ((this._webAdjustment == null))
                {
                    this._webAdjustment = new EntityRef<WebAdjustment>(this, "WebAdjustment", this.FilterWebAdjustment);
                }
                return this._webAdjustment.Entity;
            }
            set
            {
                // Reads through the getter so that _webAdjustment exists before its Entity is
                // assigned. Nothing happens when the same instance is assigned again.
                WebAdjustment previous = this.WebAdjustment;
                if ((previous != value))
                {
                    this.ValidateProperty("WebAdjustment", value);
                    if ((value != null))
                    {
                        // The single foreign key is copied first, through its setter, so its
                        // change events fire before the reference changes.
                        this.nlWebPromotionalCode = value.nlWebPromotionalCode;
                    }
                    else
                    {
                        // Clearing sets the code to 0. FilterWebAdjustment will then accept a
                        // loaded WebAdjustment whose code is 0, if there is one.
                        this.nlWebPromotionalCode = default(int);
                    }
                    this._webAdjustment.Entity = value;
                    this.RaisePropertyChanged("WebAdjustment");
                }
            }
        }

        /// <summary>
        /// Decides whether a loaded Adjust belongs to this record by comparing both foreign-key
        /// fields. Under the lifted == of int?, a null nlAdjustType here matches only an Adjust
        /// whose value is also null.
        /// </summary>
        private bool FilterAdjust(Adjust entity)
        {
            return ((entity.nlAdjustType == this.nlAdjustType) 
                        && (entity.nlOutletCode == this.nlOutletCode));
        }

        /// <summary>
        /// Selects child items that share all five key fields named in the association attribute.
        /// The terminal number comparison is case-sensitive, so "t1" and "T1" do not match, and
        /// trading dates must have equal ticks.
        /// </summary>
        private bool FilterOpenAdjustmentsTrackingItems(OpenAdjustmentsTrackingItem entity)
        {
            return ((((((entity.nlAdjTrackingCode == this.nlAdjTrackingCode) 
                        && (entity.nlOrderNumber == this.nlOrderNumber)) 
                        && (entity.tCreatedTerminalNumber == this.tCreatedTerminalNumber)) 
                        && (entity.dTradingDate == this.dTradingDate)) 
                        && (entity.nlOutletCode == this.nlOutletCode)));
        }

        /// <summary>
        /// Matches a WebAdjustment on nlWebPromotionalCode alone, read at the time of the call.
        /// </summary>
        private bool FilterWebAdjustment(WebAdjustment entity)
        {
            return (entity.nlWebPromotionalCode == this.nlWebPromotionalCode);
        }

        /// <summary>
        /// Builds the key that the entity set uses to tell instances apart, from the backing fields
        /// in alphabetical order of their names.
        /// </summary>
        public override object GetIdentity()
        {
            // A null terminal number yields no identity. The four value-type parts always have a
            // value, even if it is only their default.
            if ((this._tCreatedTerminalNumber == null))
            {
                return null;
            }
            // Two records with tracking code 7, order 100, outlet 3, terminal "T1" and the same
            // trading date produce equal keys and are treated as one entity. Changing only the
            // terminal to "T2" gives a different key.
            return EntityKey.Create(new object[] {
                        this._dTradingDate, 
                        this._nlAdjTrackingCode, 
                        this._nlOrderNumber, 
                        this._nlOutletCode, 
                        this._tCreatedTerminalNumber});
        }
    }
}
