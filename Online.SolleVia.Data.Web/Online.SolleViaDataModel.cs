/*
 * Defines client-side entity types for a WCF RIA Services domain context: six sealed classes, each
 * deriving from Entity and carrying data members serialized under one shared data contract
 * namespace. Every setter follows the same pattern: it returns early when the value is unchanged,
 * runs attribute validation through ValidateProperty, stores the backing field, and raises
 * notifications. Non-key members go through the RaiseDataMemberChanging and RaiseDataMemberChanged
 * hooks that feed the base class's change tracking. Key members only raise a property-changed
 * event. Each GetIdentity override builds the entity's identity from its key fields, and the
 * entity set uses that identity to tell cached instances apart.
 */
namespace Online.SolleVia.Data.Web
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'OnlinePackageItemModifier' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlinePackageItemModifier : Entity
    {
        
        /// <summary>
        /// Backing field for ImageName. A newly constructed instance holds null here, and the
        /// Required rule is checked only when the setter runs or when the entity as a whole is
        /// validated.
        /// </summary>
        private string _imageName;
        
        /// <summary>
        /// First of eight int fields that make up this entity's composite identity in GetIdentity.
        /// All of them default to 0, so two fresh instances with no keys assigned produce equal
        /// identities.
        /// </summary>
        private int _nlAssociatedGroupCode;
        
        private int _nlModifyingCode;
        
        private int _nlModifyingItemCode;
        
        private int _nlModifyingItemType;
        
        private int _nlOutletCode;
        
        private int _nlSalesItemCode;
        
        private int _nlWebProductCode;
        
        private int _packageGroupSalesItem;
        
        /// <summary>
        /// Backing field for tModifierDescription, which together with _tSalesDescription and
        /// _imageName forms the only non-key state of this entity.
        /// </summary>
        private string _tModifierDescription;
        
        private string _tSalesDescription;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OnlinePackageItemModifier"/> class.
        /// </summary>
        public OnlinePackageItemModifier()
        {
        }
        
        /// <summary>
        /// Required rejects null and, with RequiredAttribute's default settings, an empty string.
        /// StringLength(300) accepts a 300-character name and rejects a 301-character one, so
        /// ValidateProperty throws before the field is touched.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(300)]
        public string ImageName
        {
            get
            {
                return this._imageName;
            }
            set
            {
                // String inequality compares content, not references. Assigning an equal string
                // from another source skips validation and raises no events.
                if ((this._imageName != value))
                {
                    // The changing hook fires before validation. If ValidateProperty throws, the
                    // assignment and RaiseDataMemberChanged below never run, so the field keeps
                    // its previous value.
                    this.RaiseDataMemberChanging("ImageName");
                    this.ValidateProperty("ImageName", value);
                    // The field is written only after validation has passed, so a stored value
                    // always satisfied the attributes at the time it was set.
                    this._imageName = value;
                    this.RaiseDataMemberChanged("ImageName");
                }
            }
        }
        
        /// <summary>
        /// Key marks this member as one part of the composite identity. Editable(false,
        /// AllowInitialValue=true) allows setting the initial value but not later edits.
        /// RoundtripOriginal asks RIA Services to send the original value back with updates.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlAssociatedGroupCode
        {
            get
            {
                return this._nlAssociatedGroupCode;
            }
            set
            {
                // The same early exit as the non-key setters: re-assigning the current key value
                // does nothing.
                if ((this._nlAssociatedGroupCode != value))
                {
                    // Key setters skip the data-member changing/changed hooks and run only
                    // validation and a plain property-changed notification. A key value is
                    // therefore not recorded as a tracked data change the way descriptive members
                    // are.
                    this.ValidateProperty("nlAssociatedGroupCode", value);
                    this._nlAssociatedGroupCode = value;
                    // The string passed here must match the property name exactly, or bound
                    // listeners will not see the update.
                    this.RaisePropertyChanged("nlAssociatedGroupCode");
                }
            }
        }
        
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
        
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlModifyingItemCode
        {
            get
            {
                return this._nlModifyingItemCode;
            }
            set
            {
                if ((this._nlModifyingItemCode != value))
                {
                    this.ValidateProperty("nlModifyingItemCode", value);
                    this._nlModifyingItemCode = value;
                    this.RaisePropertyChanged("nlModifyingItemCode");
                }
            }
        }
        
        /// <summary>
        /// Another key member. Because all eight key setters share this shape, a change to one
        /// pattern (for example adding the data-member hooks) should be applied to all of them to
        /// keep key handling consistent.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlModifyingItemType
        {
            get
            {
                return this._nlModifyingItemType;
            }
            set
            {
                if ((this._nlModifyingItemType != value))
                {
                    this.ValidateProperty("nlModifyingItemType", value);
                    this._nlModifyingItemType = value;
                    this.RaisePropertyChanged("nlModifyingItemType");
                }
            }
        }
        
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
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
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaisePropertyChanged("nlOutletCode");
                }
            }
        }
        
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlSalesItemCode
        {
            get
            {
                return this._nlSalesItemCode;
            }
            set
            {
                if ((this._nlSalesItemCode != value))
                {
                    this.ValidateProperty("nlSalesItemCode", value);
                    this._nlSalesItemCode = value;
                    this.RaisePropertyChanged("nlSalesItemCode");
                }
            }
        }
        
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlWebProductCode
        {
            get
            {
                return this._nlWebProductCode;
            }
            set
            {
                if ((this._nlWebProductCode != value))
                {
                    this.ValidateProperty("nlWebProductCode", value);
                    this._nlWebProductCode = value;
                    this.RaisePropertyChanged("nlWebProductCode");
                }
            }
        }
        
        /// <summary>
        /// The only key member with a Pascal-case name. Its position in the key is fixed by where
        /// it appears in the EntityKey.Create call below, not by its name or declaration order.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int PackageGroupSalesItem
        {
            get
            {
                return this._packageGroupSalesItem;
            }
            set
            {
                if ((this._packageGroupSalesItem != value))
                {
                    this.ValidateProperty("PackageGroupSalesItem", value);
                    this._packageGroupSalesItem = value;
                    this.RaisePropertyChanged("PackageGroupSalesItem");
                }
            }
        }
        
        /// <summary>
        /// The limit here is 50 characters: a 50-character description passes and a 51-character
        /// one throws in ValidateProperty. Required also rejects null or empty.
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
                    this.ValidateProperty("tModifierDescription", value);
                    this._tModifierDescription = value;
                    this.RaiseDataMemberChanged("tModifierDescription");
                }
            }
        }
        
        /// <summary>
        /// Allows up to 200 characters and is required. The tSalesDescription member of
        /// OnlineSalesItemLookup is limited to 50 characters and is not required, so the same text
        /// can be valid on one type and invalid on the other.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(200)]
        public string tSalesDescription
        {
            get
            {
                return this._tSalesDescription;
            }
            set
            {
                if ((this._tSalesDescription != value))
                {
                    this.RaiseDataMemberChanging("tSalesDescription");
                    this.ValidateProperty("tSalesDescription", value);
                    this._tSalesDescription = value;
                    this.RaiseDataMemberChanged("tSalesDescription");
                }
            }
        }
        
        /// <summary>
        /// Returns the identity the entity set uses to match instances. Two entities that agree on
        /// all eight key fields are treated as the same entity. For example, if only nlOutletCode
        /// differs (1 versus 2), the two keys differ.
        /// </summary>
        public override object GetIdentity()
        {
            // Reads the backing fields directly, so no getter logic is involved. The argument
            // order defines the composite key, and reordering it changes every identity this type
            // produces.
            return EntityKey.Create(this._nlAssociatedGroupCode, this._nlModifyingCode, this._nlModifyingItemCode, this._nlModifyingItemType, this._nlOutletCode, this._nlSalesItemCode, this._nlWebProductCode, this._packageGroupSalesItem);
        }
    }
    
    /// <summary>
    /// The 'OnlineProductModifier' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineProductModifier : Entity
    {
        
        /// <summary>
        /// Defaults to false. Neither this field nor _lWebMenuDisplay takes part in identity.
        /// </summary>
        private bool _lDefaultProduct;
        
        private bool _lWebMenuDisplay;
        
        /// <summary>
        /// Ordering value with no range attribute, so any int, including 0 or a negative number,
        /// passes validation.
        /// </summary>
        private int _nlOrder;
        
        /// <summary>
        /// Unlike in the other classes here, the outlet code on this type is an ordinary tracked
        /// member, not part of the key.
        /// </summary>
        private int _nlOutletCode;
        
        private int _nlPLUCode;
        
        private int _nlWebModifierCode;
        
        private int _nlWebProductCode;
        
        private string _tWebModifierDescription;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OnlineProductModifier"/> class.
        /// </summary>
        public OnlineProductModifier()
        {
        }
        
        /// <summary>
        /// Carries no validation attributes, so ValidateProperty has no attribute rule of its own
        /// to enforce. The setter still raises the changing/changed hooks, so a change is tracked.
        /// </summary>
        [DataMember()]
        public bool lDefaultProduct
        {
            get
            {
                return this._lDefaultProduct;
            }
            set
            {
                if ((this._lDefaultProduct != value))
                {
                    this.RaiseDataMemberChanging("lDefaultProduct");
                    this.ValidateProperty("lDefaultProduct", value);
                    this._lDefaultProduct = value;
                    this.RaiseDataMemberChanged("lDefaultProduct");
                }
            }
        }
        
        [DataMember()]
        public bool lWebMenuDisplay
        {
            get
            {
                return this._lWebMenuDisplay;
            }
            set
            {
                // For a bool this check means only a real flip, false to true or true to false,
                // reaches change tracking.
                if ((this._lWebMenuDisplay != value))
                {
                    this.RaiseDataMemberChanging("lWebMenuDisplay");
                    this.ValidateProperty("lWebMenuDisplay", value);
                    this._lWebMenuDisplay = value;
                    this.RaiseDataMemberChanged("lWebMenuDisplay");
                }
            }
        }
        
        [DataMember()]
        public int nlOrder
        {
            get
            {
                return this._nlOrder;
            }
            set
            {
                // Setting the same order value again is ignored. Setting a different value, even
                // temporarily, goes through the tracked path below.
                if ((this._nlOrder != value))
                {
                    this.RaiseDataMemberChanging("nlOrder");
                    this.ValidateProperty("nlOrder", value);
                    this._nlOrder = value;
                    this.RaiseDataMemberChanged("nlOrder");
                }
            }
        }
        
        /// <summary>
        /// A non-key member: changing it goes through change tracking and leaves GetIdentity's
        /// result unchanged.
        /// </summary>
        [DataMember()]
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
        
        /// <summary>
        /// Plain tracked int with no key role on this type. The same member name appears as the
        /// sole key on OnlineSalesItemLookup.
        /// </summary>
        [DataMember()]
        public int nlPLUCode
        {
            get
            {
                return this._nlPLUCode;
            }
            set
            {
                if ((this._nlPLUCode != value))
                {
                    this.RaiseDataMemberChanging("nlPLUCode");
                    this.ValidateProperty("nlPLUCode", value);
                    this._nlPLUCode = value;
                    this.RaiseDataMemberChanged("nlPLUCode");
                }
            }
        }
        
        /// <summary>
        /// First of the two key members on this type. Its value becomes the first component passed
        /// to EntityKey.Create.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlWebModifierCode
        {
            get
            {
                return this._nlWebModifierCode;
            }
            set
            {
                if ((this._nlWebModifierCode != value))
                {
                    this.ValidateProperty("nlWebModifierCode", value);
                    this._nlWebModifierCode = value;
                    this.RaisePropertyChanged("nlWebModifierCode");
                }
            }
        }
        
        /// <summary>
        /// Second key member. On this type, identity is only the modifier code and the product
        /// code.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlWebProductCode
        {
            get
            {
                return this._nlWebProductCode;
            }
            set
            {
                if ((this._nlWebProductCode != value))
                {
                    this.ValidateProperty("nlWebProductCode", value);
                    this._nlWebProductCode = value;
                    this.RaisePropertyChanged("nlWebProductCode");
                }
            }
        }
        
        /// <summary>
        /// Required, with a limit of 100 characters: a 100-character value passes and a
        /// 101-character one throws before the field is assigned.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(100)]
        public string tWebModifierDescription
        {
            get
            {
                return this._tWebModifierDescription;
            }
            set
            {
                if ((this._tWebModifierDescription != value))
                {
                    this.RaiseDataMemberChanging("tWebModifierDescription");
                    this.ValidateProperty("tWebModifierDescription", value);
                    this._tWebModifierDescription = value;
                    this.RaiseDataMemberChanged("tWebModifierDescription");
                }
            }
        }
        
        /// <summary>
        /// Builds a two-part key from the web modifier and web product codes. nlOutletCode is not
        /// included, so two rows that share both codes but differ in outlet map to the same
        /// identity.
        /// </summary>
        public override object GetIdentity()
        {
            return EntityKey.Create(this._nlWebModifierCode, this._nlWebProductCode);
        }
    }
    
    /// <summary>
    /// The 'OnlineSalesItemImage' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineSalesItemImage : Entity
    {
        
        /// <summary>
        /// First of the two key fields for this type. GetIdentity combines it with _nlSalesItem.
        /// </summary>
        private int _nlOutletCode;
        
        /// <summary>
        /// The only int field on this type that is not part of the identity.
        /// </summary>
        private int _nlPLUCode;
        
        private int _nlSalesItem;
        
        private string _tImageName;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OnlineSalesItemImage"/> class.
        /// </summary>
        public OnlineSalesItemImage()
        {
        }
        
        /// <summary>
        /// A key member here, set once through the AllowInitialValue rule. Its setter raises only a
        /// property-changed notification.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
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
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaisePropertyChanged("nlOutletCode");
                }
            }
        }
        
        /// <summary>
        /// A tracked non-key member, so changing it does not move the entity to a different
        /// identity.
        /// </summary>
        [DataMember()]
        public int nlPLUCode
        {
            get
            {
                return this._nlPLUCode;
            }
            set
            {
                if ((this._nlPLUCode != value))
                {
                    this.RaiseDataMemberChanging("nlPLUCode");
                    this.ValidateProperty("nlPLUCode", value);
                    this._nlPLUCode = value;
                    this.RaiseDataMemberChanged("nlPLUCode");
                }
            }
        }
        
        /// <summary>
        /// Second key member. The order outlet first, sales item second is fixed by GetIdentity.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlSalesItem
        {
            get
            {
                return this._nlSalesItem;
            }
            set
            {
                if ((this._nlSalesItem != value))
                {
                    this.ValidateProperty("nlSalesItem", value);
                    this._nlSalesItem = value;
                    this.RaisePropertyChanged("nlSalesItem");
                }
            }
        }
        
        /// <summary>
        /// Required and limited to 300 characters, the same rules as ImageName on
        /// OnlinePackageItemModifier.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(300)]
        public string tImageName
        {
            get
            {
                return this._tImageName;
            }
            set
            {
                if ((this._tImageName != value))
                {
                    this.RaiseDataMemberChanging("tImageName");
                    this.ValidateProperty("tImageName", value);
                    this._tImageName = value;
                    this.RaiseDataMemberChanged("tImageName");
                }
            }
        }
        
        /// <summary>
        /// A two-part key of outlet and sales item, in that order. OnlineSalesItemTime builds its
        /// key from fields with the same names in the same order.
        /// </summary>
        public override object GetIdentity()
        {
            return EntityKey.Create(this._nlOutletCode, this._nlSalesItem);
        }
    }
    
    /// <summary>
    /// The 'OnlineSalesItemLookup' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineSalesItemLookup : Entity
    {
        
        /// <summary>
        /// A three-state value: null, true or false. The nullable type lets a missing value stay
        /// distinct from false.
        /// </summary>
        private Nullable<bool> _lModifyingItem;
        
        private Nullable<bool> _lPackage;
        
        private int _nlPLUCode;
        
        private string _tSalesDescription;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OnlineSalesItemLookup"/> class.
        /// </summary>
        public OnlineSalesItemLookup()
        {
        }
        
        /// <summary>
        /// Has no validation attributes, so null, true and false all pass ValidateProperty.
        /// </summary>
        [DataMember()]
        public Nullable<bool> lModifyingItem
        {
            get
            {
                return this._lModifyingItem;
            }
            set
            {
                // Uses lifted comparison on Nullable<bool>: null to null is no change, while null
                // to false counts as a change and is tracked.
                if ((this._lModifyingItem != value))
                {
                    this.RaiseDataMemberChanging("lModifyingItem");
                    this.ValidateProperty("lModifyingItem", value);
                    this._lModifyingItem = value;
                    this.RaiseDataMemberChanged("lModifyingItem");
                }
            }
        }
        
        [DataMember()]
        public Nullable<bool> lPackage
        {
            get
            {
                return this._lPackage;
            }
            set
            {
                if ((this._lPackage != value))
                {
                    this.RaiseDataMemberChanging("lPackage");
                    this.ValidateProperty("lPackage", value);
                    this._lPackage = value;
                    this.RaiseDataMemberChanged("lPackage");
                }
            }
        }
        
        /// <summary>
        /// The only key member on this type, so identity is a single int rather than a composite
        /// key.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlPLUCode
        {
            get
            {
                return this._nlPLUCode;
            }
            set
            {
                if ((this._nlPLUCode != value))
                {
                    this.ValidateProperty("nlPLUCode", value);
                    this._nlPLUCode = value;
                    this.RaisePropertyChanged("nlPLUCode");
                }
            }
        }
        
        /// <summary>
        /// StringLength(50) without Required: null or empty passes, while a 51-character value
        /// throws.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
        public string tSalesDescription
        {
            get
            {
                return this._tSalesDescription;
            }
            set
            {
                if ((this._tSalesDescription != value))
                {
                    this.RaiseDataMemberChanging("tSalesDescription");
                    this.ValidateProperty("tSalesDescription", value);
                    this._tSalesDescription = value;
                    this.RaiseDataMemberChanged("tSalesDescription");
                }
            }
        }
        
        /// <summary>
        /// Returns the boxed int itself instead of an EntityKey because the key has one member. Two
        /// lookups with the same nlPLUCode are treated as the same entity.
        /// </summary>
        public override object GetIdentity()
        {
            return this._nlPLUCode;
        }
    }
    
    /// <summary>
    /// The 'OnlineSalesItemTime' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineSalesItemTime : Entity
    {
        
        /// <summary>
        /// Nullable, so an end date can be absent. The time fields below are not nullable and
        /// default to DateTime.MinValue.
        /// </summary>
        private Nullable<System.DateTime> _dEndDate;
        
        /// <summary>
        /// Non-nullable: an instance that never had this set keeps DateTime.MinValue, which still
        /// passes validation because no attribute is applied.
        /// </summary>
        private System.DateTime _dEndTime;
        
        private Nullable<System.DateTime> _dStartDate;
        
        private System.DateTime _dStartTime;
        
        private bool _lSpecficDates;
        
        private int _nlDays;
        
        private int _nlOutletCode;
        
        private int _nlSalesItem;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OnlineSalesItemTime"/> class.
        /// </summary>
        public OnlineSalesItemTime()
        {
        }
        
        [DataMember()]
        public Nullable<System.DateTime> dEndDate
        {
            get
            {
                return this._dEndDate;
            }
            set
            {
                // Lifted comparison on Nullable<DateTime>: clearing a set date to null, or setting
                // a date where there was none, counts as a change and is tracked.
                if ((this._dEndDate != value))
                {
                    this.RaiseDataMemberChanging("dEndDate");
                    this.ValidateProperty("dEndDate", value);
                    this._dEndDate = value;
                    this.RaiseDataMemberChanged("dEndDate");
                }
            }
        }
        
        [DataMember()]
        public System.DateTime dEndTime
        {
            get
            {
                return this._dEndTime;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind. Assigning the same tick
                // count with a different Kind is treated as unchanged, and the stored Kind stays
                // as it was.
                if ((this._dEndTime != value))
                {
                    this.RaiseDataMemberChanging("dEndTime");
                    this.ValidateProperty("dEndTime", value);
                    this._dEndTime = value;
                    this.RaiseDataMemberChanged("dEndTime");
                }
            }
        }
        
        [DataMember()]
        public Nullable<System.DateTime> dStartDate
        {
            get
            {
                return this._dStartDate;
            }
            set
            {
                if ((this._dStartDate != value))
                {
                    this.RaiseDataMemberChanging("dStartDate");
                    this.ValidateProperty("dStartDate", value);
                    this._dStartDate = value;
                    this.RaiseDataMemberChanged("dStartDate");
                }
            }
        }
        
        [DataMember()]
        public System.DateTime dStartTime
        {
            get
            {
                return this._dStartTime;
            }
            set
            {
                if ((this._dStartTime != value))
                {
                    this.RaiseDataMemberChanging("dStartTime");
                    this.ValidateProperty("dStartTime", value);
                    this._dStartTime = value;
                    this.RaiseDataMemberChanged("dStartTime");
                }
            }
        }
        
        /// <summary>
        /// Has no validation attributes. Nothing in this setter checks or changes dStartDate or
        /// dEndDate when the flag changes, so any consistency between them must come from the
        /// caller.
        /// </summary>
        [DataMember()]
        public bool lSpecficDates
        {
            get
            {
                return this._lSpecficDates;
            }
            set
            {
                if ((this._lSpecficDates != value))
                {
                    this.RaiseDataMemberChanging("lSpecficDates");
                    this.ValidateProperty("lSpecficDates", value);
                    this._lSpecficDates = value;
                    this.RaiseDataMemberChanged("lSpecficDates");
                }
            }
        }
        
        /// <summary>
        /// Stored as a plain int with no range attribute, so any int value is accepted and tracked.
        /// </summary>
        [DataMember()]
        public int nlDays
        {
            get
            {
                return this._nlDays;
            }
            set
            {
                if ((this._nlDays != value))
                {
                    this.RaiseDataMemberChanging("nlDays");
                    this.ValidateProperty("nlDays", value);
                    this._nlDays = value;
                    this.RaiseDataMemberChanged("nlDays");
                }
            }
        }
        
        /// <summary>
        /// Key member: once the initial value is set it is treated as non-editable, and changing it
        /// would make the instance look like a different entity.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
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
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaisePropertyChanged("nlOutletCode");
                }
            }
        }
        
        /// <summary>
        /// Second key member, paired with nlOutletCode in GetIdentity.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlSalesItem
        {
            get
            {
                return this._nlSalesItem;
            }
            set
            {
                if ((this._nlSalesItem != value))
                {
                    this.ValidateProperty("nlSalesItem", value);
                    this._nlSalesItem = value;
                    this.RaisePropertyChanged("nlSalesItem");
                }
            }
        }
        
        /// <summary>
        /// A two-part key of outlet and sales item. The time, date, day and flag members are all
        /// excluded, so only one instance per outlet and sales-item pair can be held.
        /// </summary>
        public override object GetIdentity()
        {
            return EntityKey.Create(this._nlOutletCode, this._nlSalesItem);
        }
    }
    
    /// <summary>
    /// The 'OnlineWebPackageProductModifier' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineWebPackageProductModifier : Entity
    {
        
        /// <summary>
        /// Defaults to false and is tracked through the data-member hooks, like the matching member
        /// on OnlineProductModifier.
        /// </summary>
        private bool _lDefaultProduct;
        
        /// <summary>
        /// First of the six int fields combined by GetIdentity. _nlOrder and _nlPLUCode are the
        /// only int fields left out.
        /// </summary>
        private int _nlAssociatedGroupCode;
        
        private int _nlOrder;
        
        private int _nlOutletCode;
        
        private int _nlPLUCode;
        
        private int _nlSalesItemCode;
        
        private int _nlWebModifierCode;
        
        private int _nlWebProductCode;
        
        private int _packageGroupSalesItem;
        
        private string _tWebModifierDescription;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OnlineWebPackageProductModifier"/> class.
        /// </summary>
        public OnlineWebPackageProductModifier()
        {
        }
        
        [DataMember()]
        public bool lDefaultProduct
        {
            get
            {
                return this._lDefaultProduct;
            }
            set
            {
                if ((this._lDefaultProduct != value))
                {
                    this.RaiseDataMemberChanging("lDefaultProduct");
                    this.ValidateProperty("lDefaultProduct", value);
                    this._lDefaultProduct = value;
                    this.RaiseDataMemberChanged("lDefaultProduct");
                }
            }
        }
        
        /// <summary>
        /// Key member. It sits first in the identity even though it is not the first property
        /// declared.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlAssociatedGroupCode
        {
            get
            {
                return this._nlAssociatedGroupCode;
            }
            set
            {
                if ((this._nlAssociatedGroupCode != value))
                {
                    this.ValidateProperty("nlAssociatedGroupCode", value);
                    this._nlAssociatedGroupCode = value;
                    this.RaisePropertyChanged("nlAssociatedGroupCode");
                }
            }
        }
        
        /// <summary>
        /// Tracked, non-key ordering value with no range rule, so reordering rows does not change
        /// their identity.
        /// </summary>
        [DataMember()]
        public int nlOrder
        {
            get
            {
                return this._nlOrder;
            }
            set
            {
                if ((this._nlOrder != value))
                {
                    this.RaiseDataMemberChanging("nlOrder");
                    this.ValidateProperty("nlOrder", value);
                    this._nlOrder = value;
                    this.RaiseDataMemberChanged("nlOrder");
                }
            }
        }
        
        /// <summary>
        /// Unlike OnlineProductModifier, this type includes the outlet code in its key, so the same
        /// modifier can appear once per outlet.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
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
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaisePropertyChanged("nlOutletCode");
                }
            }
        }
        
        /// <summary>
        /// Non-key and tracked. Changing it keeps the entity's identity.
        /// </summary>
        [DataMember()]
        public int nlPLUCode
        {
            get
            {
                return this._nlPLUCode;
            }
            set
            {
                if ((this._nlPLUCode != value))
                {
                    this.RaiseDataMemberChanging("nlPLUCode");
                    this.ValidateProperty("nlPLUCode", value);
                    this._nlPLUCode = value;
                    this.RaiseDataMemberChanged("nlPLUCode");
                }
            }
        }
        
        /// <summary>
        /// Key member. Its setter, like the other key setters, bypasses the data-member hooks.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlSalesItemCode
        {
            get
            {
                return this._nlSalesItemCode;
            }
            set
            {
                if ((this._nlSalesItemCode != value))
                {
                    this.ValidateProperty("nlSalesItemCode", value);
                    this._nlSalesItemCode = value;
                    this.RaisePropertyChanged("nlSalesItemCode");
                }
            }
        }
        
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlWebModifierCode
        {
            get
            {
                return this._nlWebModifierCode;
            }
            set
            {
                if ((this._nlWebModifierCode != value))
                {
                    this.ValidateProperty("nlWebModifierCode", value);
                    this._nlWebModifierCode = value;
                    this.RaisePropertyChanged("nlWebModifierCode");
                }
            }
        }
        
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlWebProductCode
        {
            get
            {
                return this._nlWebProductCode;
            }
            set
            {
                if ((this._nlWebProductCode != value))
                {
                    this.ValidateProperty("nlWebProductCode", value);
                    this._nlWebProductCode = value;
                    this.RaisePropertyChanged("nlWebProductCode");
                }
            }
        }
        
        /// <summary>
        /// Last component of the six-part key. A new key member must be added both here with the
        /// key attributes and to the EntityKey.Create call, or identity and key metadata fall out
        /// of step.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int PackageGroupSalesItem
        {
            get
            {
                return this._packageGroupSalesItem;
            }
            set
            {
                if ((this._packageGroupSalesItem != value))
                {
                    this.ValidateProperty("PackageGroupSalesItem", value);
                    this._packageGroupSalesItem = value;
                    this.RaisePropertyChanged("PackageGroupSalesItem");
                }
            }
        }
        
        /// <summary>
        /// Required, with a limit of 100 characters, matching the same member on
        /// OnlineProductModifier.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(100)]
        public string tWebModifierDescription
        {
            get
            {
                return this._tWebModifierDescription;
            }
            set
            {
                if ((this._tWebModifierDescription != value))
                {
                    this.RaiseDataMemberChanging("tWebModifierDescription");
                    this.ValidateProperty("tWebModifierDescription", value);
                    this._tWebModifierDescription = value;
                    this.RaiseDataMemberChanged("tWebModifierDescription");
                }
            }
        }
        
        /// <summary>
        /// Builds a six-part identity in the order group, outlet, sales item, web modifier, web
        /// product, package group item. Rows that differ only in nlOrder, nlPLUCode,
        /// lDefaultProduct or the description collapse to the same identity.
        /// </summary>
        public override object GetIdentity()
        {
            return EntityKey.Create(this._nlAssociatedGroupCode, this._nlOutletCode, this._nlSalesItemCode, this._nlWebModifierCode, this._nlWebProductCode, this._packageGroupSalesItem);
        }
    }
}
