/*
 * Client-side data entity for a package group. It is identified by three values: sales item,
 * associated group code and outlet code. It uses those same three values to pick its child rows.
 * Setters for non-key properties run the change-tracking sequence of the Entity base class:
 * changing notice, validation, write, then changed notice. Setters for key properties skip the
 * changing notice and raise only a property change. Two child collections, auto-adjust rows and
 * package items, are built on first read and filled by predicates that compare each child's key
 * columns with this group's current key values.
 */
namespace Online.SolleVia.Data.Web
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'OnlinePackageGroup' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlinePackageGroup : Entity
    {
        
        /// <summary>
        /// Nullable, so null, true and false are three distinct states, and the setter treats each
        /// move between them as a change.
        /// </summary>
        private Nullable<bool> _lContributePrice;
        
        private Nullable<bool> _lDeleted;
        
        /// <summary>
        /// Held independently of the minimum selections field; this class applies no ordering rule
        /// between the two.
        /// </summary>
        private short _niMaximumSelections;
        
        private short _niMinimumSelections;
        
        private short _niSequence;
        
        private int _nlAssociatedGroupCode;
        
        private int _nlOutletCode;
        
        private int _nlSalesItem;
        
        private EntityCollection<OnlinePackageGroupAssociatedItemAutoAdjust> _onlinePackageGroupAssociatedItemAutoAdjusts;
        
        private EntityCollection<OnlinePackageItem> _onlinePackageItems;
        
        private string _tAssociatedGroupDescription;
        
        /// <summary>
        /// Created here, so PackageObjects returns an empty collection rather than null until a
        /// caller assigns something else. It has no DataMember attribute, so its contents are not
        /// part of the serialized contract.
        /// </summary>
        private ObservableCollection<object> _packageObjectsHolder = new ObservableCollection<object>();
        
        /// <summary>
        /// Initializes a new instance of the OnlinePackageGroup class.
        /// </summary>
        public OnlinePackageGroup()
        {
        }
        
        /// <summary>
        /// Gets or sets the 'lContributePrice' value.
        /// </summary>
        [DataMember()]
        public bool? lContributePrice
        {
            get
            {
                return this._lContributePrice;
            }
            set
            {
                // The lifted comparison on bool? treats null as different from false, so going
                // from null to false counts as a change. An equal value returns early, with no
                // notification and no modified state recorded.
                if ((this._lContributePrice != value))
                {
                    // The changing notice is raised while the old value is still in the field,
                    // which is why it must come before the write.
                    this.RaiseDataMemberChanging("lContributePrice");
                    // Validation sees the incoming value before it is stored, so the property's
                    // attributes are checked against what is about to be assigned.
                    this.ValidateProperty("lContributePrice", value);
                    this._lContributePrice = value;
                    this.RaiseDataMemberChanged("lContributePrice");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'lDeleted' value.
        /// </summary>
        [DataMember()]
        public bool? lDeleted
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
        /// Gets or sets the 'niMaximumSelections' value.
        /// </summary>
        [DataMember()]
        public short niMaximumSelections
        {
            get
            {
                return this._niMaximumSelections;
            }
            set
            {
                if ((this._niMaximumSelections != value))
                {
                    this.RaiseDataMemberChanging("niMaximumSelections");
                    this.ValidateProperty("niMaximumSelections", value);
                    this._niMaximumSelections = value;
                    this.RaiseDataMemberChanged("niMaximumSelections");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'niMinimumSelections' value.
        /// </summary>
        [DataMember()]
        public short niMinimumSelections
        {
            get
            {
                return this._niMinimumSelections;
            }
            set
            {
                if ((this._niMinimumSelections != value))
                {
                    this.RaiseDataMemberChanging("niMinimumSelections");
                    this.ValidateProperty("niMinimumSelections", value);
                    this._niMinimumSelections = value;
                    this.RaiseDataMemberChanged("niMinimumSelections");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'niSequence' value.
        /// </summary>
        [DataMember()]
        public short niSequence
        {
            get
            {
                return this._niSequence;
            }
            set
            {
                if ((this._niSequence != value))
                {
                    this.RaiseDataMemberChanging("niSequence");
                    this.ValidateProperty("niSequence", value);
                    this._niSequence = value;
                    this.RaiseDataMemberChanged("niSequence");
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
                // Key setters validate, write and raise only a plain property change, with no
                // changing notice. The key is Editable(false, AllowInitialValue=true), so it is
                // meant to be set as an initial value. GetIdentity and both child filters read it.
                if ((this._nlAssociatedGroupCode != value))
                {
                    this.ValidateProperty("nlAssociatedGroupCode", value);
                    this._nlAssociatedGroupCode = value;
                    this.RaisePropertyChanged("nlAssociatedGroupCode");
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
        /// Gets or sets the 'nlSalesItem' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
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
        /// Gets the 'OnlinePackageGroupAssociatedItemAutoAdjusts' value.
        /// </summary>
        [Association("OnlinePackageGroup_OnlinePackageGroupAssociatedItemAutoAdjust", "nlSalesItem,nlAssociatedGroupCode,nlOutletCode", "nlSalesItem,nlAssociatedGroupCode,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<OnlinePackageGroupAssociatedItemAutoAdjust> OnlinePackageGroupAssociatedItemAutoAdjusts
        {
            get
            {
                // Created on first read rather than in the constructor, so a group never asked for
                // its auto-adjust rows never allocates this collection.
                if ((this._onlinePackageGroupAssociatedItemAutoAdjusts == null))
                {
                    // Bound to this entity, the association name and the filter method below.
                    // Membership is decided by that filter, not by a stored list.
                    this._onlinePackageGroupAssociatedItemAutoAdjusts = new EntityCollection<OnlinePackageGroupAssociatedItemAutoAdjust>(this, "OnlinePackageGroupAssociatedItemAutoAdjusts", this.FilterOnlinePackageGroupAssociatedItemAutoAdjusts);
                }
                return this._onlinePackageGroupAssociatedItemAutoAdjusts;
            }
        }
        
        /// <summary>
        /// Gets the 'OnlinePackageItems' value.
        /// </summary>
        [Association("OnlinePackageGroup_OnlinePackageItem", "nlSalesItem,nlAssociatedGroupCode,nlOutletCode", "PackageGroupSalesItem,nlAssociatedGroupCode,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<OnlinePackageItem> OnlinePackageItems
        {
            get
            {
                if ((this._onlinePackageItems == null))
                {
                    // Same first-read pattern. The association pairs this group's nlSalesItem with
                    // the item's PackageGroupSalesItem, not with a column of the same name.
                    this._onlinePackageItems = new EntityCollection<OnlinePackageItem>(this, "OnlinePackageItems", this.FilterOnlinePackageItems);
                }
                return this._onlinePackageItems;
            }
        }
        
        /// <summary>
        /// Gets or sets the 'tAssociatedGroupDescription' value.
        /// </summary>
        [Required()]
        [StringLength(50)]
        [DataMember()]
        public string tAssociatedGroupDescription
        {
            get
            {
                return this._tAssociatedGroupDescription;
            }
            set
            {
                // Strings compare by content, so assigning an equal string raises nothing.
                // Required and StringLength(50) are the rules validation applies here.
                if ((this._tAssociatedGroupDescription != value))
                {
                    this.RaiseDataMemberChanging("tAssociatedGroupDescription");
                    this.ValidateProperty("tAssociatedGroupDescription", value);
                    this._tAssociatedGroupDescription = value;
                    this.RaiseDataMemberChanged("tAssociatedGroupDescription");
                }
            }
        }
        
        /// <summary>
        /// Membership test for the auto-adjust collection; all three key columns must match. For
        /// example, a group with sales item 10, group code 3 and outlet 1 includes every adjust row
        /// carrying those three values, whatever its offer sequence or sales item code.
        /// </summary>
        private bool FilterOnlinePackageGroupAssociatedItemAutoAdjusts(OnlinePackageGroupAssociatedItemAutoAdjust entity)
        {
            return ((entity.nlSalesItem == this.nlSalesItem) 
                        && ((entity.nlAssociatedGroupCode == this.nlAssociatedGroupCode) 
                        && (entity.nlOutletCode == this.nlOutletCode)));
        }
        
        /// <summary>
        /// Compares the item's PackageGroupSalesItem with this group's nlSalesItem, plus the group
        /// and outlet codes. An item whose own nlSalesItemCode differs still belongs, as long as
        /// these three agree.
        /// </summary>
        private bool FilterOnlinePackageItems(OnlinePackageItem entity)
        {
            return ((entity.PackageGroupSalesItem == this.nlSalesItem) 
                        && ((entity.nlAssociatedGroupCode == this.nlAssociatedGroupCode) 
                        && (entity.nlOutletCode == this.nlOutletCode)));
        }
        
        /// <summary>
        /// Computes the value of the entity's identity.
        /// </summary>
        /// <returns>An object containing the entity's identity.</returns>
        public override object GetIdentity()
        {
            // Reads the backing fields directly, in the order group code, outlet code, sales item.
            // Two instances equal in all three produce equal keys and so count as the same entity.
            return EntityKey.Create(this._nlAssociatedGroupCode, this._nlOutletCode, this._nlSalesItem);
        }
        
        /// <summary>
        /// No DataMember attribute, so whatever is placed here stays on this client instance.
        /// </summary>
        public ObservableCollection<object> PackageObjects
        {
            get
            {
                return this._packageObjectsHolder;
            }
            // Replaces the collection without any change notification, so a binding still holding
            // the old collection is not told. Null is accepted, after which the getter returns
            // null.
            set
            {
                this._packageObjectsHolder = value;
            }
        }
    }
}
