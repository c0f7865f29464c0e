/*
 * Client-side data entity for one item within a package group. It is identified by five key
 * columns: associated group code, outlet code, sales item code, web product code and
 * PackageGroupSalesItem. OnlinePackageGroup finds its items by comparing PackageGroupSalesItem
 * with its own nlSalesItem, together with the group and outlet codes. The item exposes two child
 * collections, item modifiers and web package product modifiers. Both are built on first read and
 * filtered on the same five columns that form its identity. Non-key setters run changing notice,
 * validation, write and changed notice; key setters validate, write and raise only a property
 * change.
 */
namespace Online.SolleVia.Data.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'OnlinePackageItem' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlinePackageItem : Entity
    {
        
        /// <summary>
        /// Plain bool, so it defaults to false and has no unset state.
        /// </summary>
        private bool _lAutoOrder;
        
        private int _nlAssociatedGroupCode;
        
        /// <summary>
        /// Not part of the key, so changes here are tracked as edits and leave identity and child
        /// filters unaffected.
        /// </summary>
        private int _nlGroupSequence;
        
        private int _nlOrder;
        
        private int _nlOutletCode;
        
        private int _nlPLUCode;
        
        private int _nlSalesItemCode;
        
        private int _nlWebProductCode;
        
        private int _nlWebProductGroupCode;
        
        private EntityCollection<OnlinePackageItemModifier> _onlinePackageItemModifiers;
        
        private EntityCollection<OnlineWebPackageProductModifier> _onlineWebPackageProductModifiers;
        
        /// <summary>
        /// Links the item to its parent: OnlinePackageGroup matches this field against its own
        /// nlSalesItem. It is also part of this item's identity and of both child filters.
        /// </summary>
        private int _packageGroupSalesItem;
        
        private string _tGroupDescription;
        
        private string _tImageName;
        
        private string _tSalesDescription;
        
        /// <summary>
        /// Initializes a new instance of the OnlinePackageItem class.
        /// </summary>
        public OnlinePackageItem()
        {
        }
        
        /// <summary>
        /// Gets or sets the 'lAutoOrder' value.
        /// </summary>
        [DataMember()]
        public bool lAutoOrder
        {
            get
            {
                return this._lAutoOrder;
            }
            set
            {
                // An equal value returns early, so no notification is raised and no modified state
                // is recorded.
                if ((this._lAutoOrder != value))
                {
                    // Raised before the write, so the base class is notified while the old value
                    // is still held.
                    this.RaiseDataMemberChanging("lAutoOrder");
                    // Validation checks the incoming value before it replaces the stored one.
                    this.ValidateProperty("lAutoOrder", value);
                    this._lAutoOrder = value;
                    this.RaiseDataMemberChanged("lAutoOrder");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlAssociatedGroupCode' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
        public int nlAssociatedGroupCode
        {
            get
            {
                return this._nlAssociatedGroupCode;
            }
            set
            {
                // Key setter: validates, writes and raises only a property change. Editable(false,
                // AllowInitialValue=true) marks the key as an initial value, and GetIdentity plus
                // both child filters depend on it.
                if ((this._nlAssociatedGroupCode != value))
                {
                    this.ValidateProperty("nlAssociatedGroupCode", value);
                    this._nlAssociatedGroupCode = value;
                    this.RaisePropertyChanged("nlAssociatedGroupCode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlGroupSequence' value.
        /// </summary>
        [DataMember()]
        public int nlGroupSequence
        {
            get
            {
                return this._nlGroupSequence;
            }
            set
            {
                if ((this._nlGroupSequence != value))
                {
                    this.RaiseDataMemberChanging("nlGroupSequence");
                    this.ValidateProperty("nlGroupSequence", value);
                    this._nlGroupSequence = value;
                    this.RaiseDataMemberChanged("nlGroupSequence");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlOrder' value.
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
                // Not part of the key, so it can change without altering identity or which
                // modifiers the collections pick up.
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
        /// Gets or sets the 'nlOutletCode' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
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
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaisePropertyChanged("nlOutletCode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlPLUCode' value.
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
        /// Gets or sets the 'nlSalesItemCode' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
        public int nlSalesItemCode
        {
            get
            {
                return this._nlSalesItemCode;
            }
            set
            {
                // Separate from PackageGroupSalesItem. The parent group's filter ignores this
                // column, while the identity and both child filters include it.
                if ((this._nlSalesItemCode != value))
                {
                    this.ValidateProperty("nlSalesItemCode", value);
                    this._nlSalesItemCode = value;
                    this.RaisePropertyChanged("nlSalesItemCode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlWebProductCode' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
        public int nlWebProductCode
        {
            get
            {
                return this._nlWebProductCode;
            }
            set
            {
                // In the identity and both child filters, but not in the parent group's filter, so
                // items under one group may differ in it.
                if ((this._nlWebProductCode != value))
                {
                    this.ValidateProperty("nlWebProductCode", value);
                    this._nlWebProductCode = value;
                    this.RaisePropertyChanged("nlWebProductCode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'nlWebProductGroupCode' value.
        /// </summary>
        [DataMember()]
        public int nlWebProductGroupCode
        {
            get
            {
                return this._nlWebProductGroupCode;
            }
            set
            {
                // Despite the similar name, this is not a key column and no filter compares it.
                if ((this._nlWebProductGroupCode != value))
                {
                    this.RaiseDataMemberChanging("nlWebProductGroupCode");
                    this.ValidateProperty("nlWebProductGroupCode", value);
                    this._nlWebProductGroupCode = value;
                    this.RaiseDataMemberChanged("nlWebProductGroupCode");
                }
            }
        }
        
        /// <summary>
        /// Gets the 'OnlinePackageItemModifiers' value.
        /// </summary>
        [Association("OnlinePackageItem_OnlinePackageItemModifier", "PackageGroupSalesItem,nlAssociatedGroupCode,nlSalesItemCode,nlOutletCode,nlWebProductCode", "PackageGroupSalesItem,nlAssociatedGroupCode,nlSalesItemCode,nlOutletCode,nlWebProductCode")]
        [XmlIgnore()]
        public EntityCollection<OnlinePackageItemModifier> OnlinePackageItemModifiers
        {
            get
            {
                // Built on first read, so an item whose modifiers are never requested never
                // allocates this collection.
                if ((this._onlinePackageItemModifiers == null))
                {
                    // Bound to this entity, the association name and the filter below. Which
                    // modifiers appear is decided by that predicate.
                    this._onlinePackageItemModifiers = new EntityCollection<OnlinePackageItemModifier>(this, "OnlinePackageItemModifiers", this.FilterOnlinePackageItemModifiers);
                }
                return this._onlinePackageItemModifiers;
            }
        }
        
        /// <summary>
        /// Gets the 'OnlineWebPackageProductModifiers' value.
        /// </summary>
        [Association("OnlinePackageItem_OnlineWebPackageProductModifier", "PackageGroupSalesItem,nlAssociatedGroupCode,nlSalesItemCode,nlOutletCode,nlWebProductCode", "PackageGroupSalesItem,nlAssociatedGroupCode,nlSalesItemCode,nlOutletCode,nlWebProductCode")]
        [XmlIgnore()]
        public EntityCollection<OnlineWebPackageProductModifier> OnlineWebPackageProductModifiers
        {
            get
            {
                // Same first-read pattern, using the five-column filter for web package product
                // modifiers.
                if ((this._onlineWebPackageProductModifiers == null))
                {
                    this._onlineWebPackageProductModifiers = new EntityCollection<OnlineWebPackageProductModifier>(this, "OnlineWebPackageProductModifiers", this.FilterOnlineWebPackageProductModifiers);
                }
                return this._onlineWebPackageProductModifiers;
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PackageGroupSalesItem' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
        public int PackageGroupSalesItem
        {
            get
            {
                return this._packageGroupSalesItem;
            }
            set
            {
                // This one value takes part in the parent group's filter, this item's identity and
                // both child filters. Changing it affects all of them at once.
                if ((this._packageGroupSalesItem != value))
                {
                    this.ValidateProperty("PackageGroupSalesItem", value);
                    this._packageGroupSalesItem = value;
                    this.RaisePropertyChanged("PackageGroupSalesItem");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'tGroupDescription' value.
        /// </summary>
        [Required()]
        [StringLength(300)]
        [DataMember()]
        public string tGroupDescription
        {
            get
            {
                return this._tGroupDescription;
            }
            set
            {
                // Required with StringLength(300). Strings compare by content, so an equal
                // assignment raises nothing.
                if ((this._tGroupDescription != value))
                {
                    this.RaiseDataMemberChanging("tGroupDescription");
                    this.ValidateProperty("tGroupDescription", value);
                    this._tGroupDescription = value;
                    this.RaiseDataMemberChanged("tGroupDescription");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'tImageName' value.
        /// </summary>
        [Required()]
        [StringLength(300)]
        [DataMember()]
        public string tImageName
        {
            get
            {
                return this._tImageName;
            }
            set
            {
                // Same Required and StringLength(300) rules as the group description.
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
        /// Gets or sets the 'tSalesDescription' value.
        /// </summary>
        [Required()]
        [StringLength(200)]
        [DataMember()]
        public string tSalesDescription
        {
            get
            {
                return this._tSalesDescription;
            }
            set
            {
                // Required with a tighter StringLength(200) limit than the other two descriptive
                // strings.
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
        /// All five columns must match. For example, an item with PackageGroupSalesItem 10, group
        /// 3, sales item code 55, outlet 1 and web product 7 includes only modifiers carrying those
        /// five values. A modifier differing in any one of them, say web product 8, is left out.
        /// </summary>
        private bool FilterOnlinePackageItemModifiers(OnlinePackageItemModifier entity)
        {
            return ((entity.PackageGroupSalesItem == this.PackageGroupSalesItem) 
                        && ((entity.nlAssociatedGroupCode == this.nlAssociatedGroupCode) 
                        && ((entity.nlSalesItemCode == this.nlSalesItemCode) 
                        && ((entity.nlOutletCode == this.nlOutletCode) 
                        && (entity.nlWebProductCode == this.nlWebProductCode)))));
        }
        
        /// <summary>
        /// Same five-column rule as the filter above, applied to web package product modifiers, so
        /// both collections key off an identical column set.
        /// </summary>
        private bool FilterOnlineWebPackageProductModifiers(OnlineWebPackageProductModifier entity)
        {
            return ((entity.PackageGroupSalesItem == this.PackageGroupSalesItem) 
                        && ((entity.nlAssociatedGroupCode == this.nlAssociatedGroupCode) 
                        && ((entity.nlSalesItemCode == this.nlSalesItemCode) 
                        && ((entity.nlOutletCode == this.nlOutletCode) 
                        && (entity.nlWebProductCode == this.nlWebProductCode)))));
        }
        
        /// <summary>
        /// Computes the value of the entity's identity.
        /// </summary>
        /// <returns>An object containing the entity's identity.</returns>
        public override object GetIdentity()
        {
            // Order is group code, outlet code, sales item code, web product code,
            // PackageGroupSalesItem. These are the same five columns both child filters compare,
            // so every modifier in either collection shares this item's key values.
            return EntityKey.Create(this._nlAssociatedGroupCode, this._nlOutletCode, this._nlSalesItemCode, this._nlWebProductCode, this._packageGroupSalesItem);
        }
    }
}
