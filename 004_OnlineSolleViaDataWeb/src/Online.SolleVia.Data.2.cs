namespace Online.SolleVia.Data.Web
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The 'OnlineBaseSalesItemGroupItem' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineBaseSalesItemGroupItem : Entity
    {
        private bool _isModifyingItem;
        private bool _isSelected;
        private int _nlBaseSalesItem;
        private int _nlBuildGroup;
        private int _nlBuildItem;
        private int _nlModifyingCode;
        private int _nlOrder;
        private int _nlPLUCode;
        private EntityRef<OnlineBaseSalesItemGroup> _onlineBaseSalesItemGroup;
        private string _tDescription;
        private string _tImageName;
        
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int nlBaseSalesItem
        {
            get
            {
                return this._nlBaseSalesItem;
            }
            set
            {
                // Every setter skips identical values, so writing back the same key raises no
                // events and triggers no validation.
                if ((this._nlBaseSalesItem != value))
                {
                    this.RaiseDataMemberChanging("nlBaseSalesItem");
                    // Validation runs before the field is written. A value that fails
                    // DataAnnotations rules is reported while the old value is still in place.
                    this.ValidateProperty("nlBaseSalesItem", value);
                    this._nlBaseSalesItem = value;
                    this.RaiseDataMemberChanged("nlBaseSalesItem");
                }
            }
        }
        
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int nlBuildGroup
        {
            get
            {
                return this._nlBuildGroup;
            }
            set
            {
                if ((this._nlBuildGroup != value))
                {
                    this.RaiseDataMemberChanging("nlBuildGroup");
                    this.ValidateProperty("nlBuildGroup", value);
                    this._nlBuildGroup = value;
                    this.RaiseDataMemberChanged("nlBuildGroup");
                }
            }
        }
        
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int nlBuildItem
        {
            get
            {
                return this._nlBuildItem;
            }
            set
            {
                if ((this._nlBuildItem != value))
                {
                    this.RaiseDataMemberChanging("nlBuildItem");
                    this.ValidateProperty("nlBuildItem", value);
                    this._nlBuildItem = value;
                    this.RaiseDataMemberChanged("nlBuildItem");
                }
            }
        }
        
        [DataMember()]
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
                    this.RaiseDataMemberChanging("nlModifyingCode");
                    this.ValidateProperty("nlModifyingCode", value);
                    this._nlModifyingCode = value;
                    this.RaiseDataMemberChanged("nlModifyingCode");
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
                if ((this._nlOrder != value))
                {
                    this.RaiseDataMemberChanging("nlOrder");
                    this.ValidateProperty("nlOrder", value);
                    this._nlOrder = value;
                    this.RaiseDataMemberChanged("nlOrder");
                }
            }
        }
        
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
        /// Both key pairs are listed in the same order, so nlBaseSalesItem maps to nlBaseSalesItem
        /// and nlBuildGroup to nlBuildGroup on the parent.
        /// </summary>
        [System.ComponentModel.DataAnnotations.AssociationAttribute("OnlineBaseSalesItemGroup_OnlineBaseSalesItemGroupItem", "nlBaseSalesItem,nlBuildGroup", "nlBaseSalesItem,nlBuildGroup", IsForeignKey=true)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public OnlineBaseSalesItemGroup OnlineBaseSalesItemGroup
        {
            get
            {
                // The EntityRef is built lazily. Its filter compares key fields, so the referenced
                // group is resolved from whatever nlBaseSalesItem and nlBuildGroup hold when it is
                // read.
                if ((this._onlineBaseSalesItemGroup == null))
                {
                    this._onlineBaseSalesItemGroup = new EntityRef<OnlineBaseSalesItemGroup>(this, "OnlineBaseSalesItemGroup", this.FilterOnlineBaseSalesItemGroup);
                }
                return this._onlineBaseSalesItemGroup.Entity;
            }
            set
            {
                // Reading the property here, rather than the field, creates the EntityRef on first
                // use. Line 173 can then dereference _onlineBaseSalesItemGroup without a null
                // check.
                OnlineBaseSalesItemGroup previous = this.OnlineBaseSalesItemGroup;
                if ((previous != value))
                {
                    this.ValidateProperty("OnlineBaseSalesItemGroup", value);
                    if ((previous != null))
                    {
                        // Clearing the reference before Remove means the detach callback on the
                        // old group's collection finds this side already unlinked. Without this,
                        // the two sides could keep re-entering each other's setters.
                        this._onlineBaseSalesItemGroup.Entity = null;
                        previous.OnlineBaseSalesItemGroupItems.Remove(this);
                    }
                    if ((value != null))
                    {
                        // The foreign-key fields are copied from the new group before the
                        // reference is stored. FilterOnlineBaseSalesItemGroup then matches value
                        // once the EntityRef is assigned.
                        this.nlBaseSalesItem = value.nlBaseSalesItem;
                        this.nlBuildGroup = value.nlBuildGroup;
                    }
                    else
                    {
                        // With no group, both foreign-key fields go to 0. Because these fields are
                        // also part of this record's key, detaching changes its identity fields
                        // too.
                        this.nlBaseSalesItem = default(int);
                        this.nlBuildGroup = default(int);
                    }
                    this._onlineBaseSalesItemGroup.Entity = value;
                    if ((value != null))
                    {
                        // Adding to the group's collection last keeps the parent's item list in
                        // step with this reference. Both sides point at each other only after the
                        // keys already agree.
                        value.OnlineBaseSalesItemGroupItems.Add(this);
                    }
                    this.RaisePropertyChanged("OnlineBaseSalesItemGroup");
                }
            }
        }
        
        /// <summary>
        /// Required with a maximum of 200 characters. A null or empty description fails validation
        /// when this property is set.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(200)]
        public string tDescription
        {
            get
            {
                return this._tDescription;
            }
            set
            {
                if ((this._tDescription != value))
                {
                    this.RaiseDataMemberChanging("tDescription");
                    this.ValidateProperty("tDescription", value);
                    this._tDescription = value;
                    this.RaiseDataMemberChanged("tDescription");
                }
            }
        }
        
        /// <summary>
        /// Optional, with a maximum of 300 characters. A null image name passes validation.
        /// </summary>
        [DataMember()]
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
        
        [DataMember()]
        public bool IsModifyingItem
        {
            get
            {
                return this._isModifyingItem;
            }
            set
            {
                if ((this._isModifyingItem != value))
                {
                    this.RaiseDataMemberChanging("IsModifyingItem");
                    this.ValidateProperty("IsModifyingItem", value);
                    this._isModifyingItem = value;
                    this.RaiseDataMemberChanged("IsModifyingItem");
                }
            }
        }
        
        [DataMember()]
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                if ((this._isSelected != value))
                {
                    this.RaiseDataMemberChanging("IsSelected");
                    this.ValidateProperty("IsSelected", value);
                    this._isSelected = value;
                    this.RaiseDataMemberChanged("IsSelected");
                }
            }
        }
        
        /// <summary>
        /// The parent group is found by the composite key nlBaseSalesItem plus nlBuildGroup.
        /// nlBuildItem is not part of the match.
        /// </summary>
        private bool FilterOnlineBaseSalesItemGroup(OnlineBaseSalesItemGroup entity)
        {
            return ((entity.nlBaseSalesItem == this.nlBaseSalesItem) 
                        && (entity.nlBuildGroup == this.nlBuildGroup));
        }
        
        /// <summary>
        /// Gets the value of the entity's identity key.
        /// </summary>
        /// <returns>The value of the entity's identity key.</returns>
        public override object GetIdentity()
        {
            // Identity is the three key columns together. Two records that share an item and group
            // but differ in nlBuildItem are separate entries in the entity set.
            return EntityKey.Create(this._nlBaseSalesItem, this._nlBuildGroup, this._nlBuildItem);
        }
    }
    
    /// <summary>
    /// The 'OnlineFavorite' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineFavorite : Entity
    {
        private int _nlFavoriteCode;
        private int _nlOutletCode;
        private EntityCollection<OnlineFavoriteItem> _onlineFavoriteItems;
        private EntityRef<Outlet> _outlet;
        private System.Guid _userID;
        
        /// <summary>
        /// The database generates this key. Until the record is saved, new favourites share the
        /// default of 0, so every new line linked to such a favourite also carries 0.
        /// </summary>
        [DataMember()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlFavoriteCode
        {
            get
            {
                return this._nlFavoriteCode;
            }
            set
            {
                // Because this key is not editable after creation, only PropertyChanged is raised
                // here, not the data-member change tracking that other fields use.
                if ((this._nlFavoriteCode != value))
                {
                    this.ValidateProperty("nlFavoriteCode", value);
                    this._nlFavoriteCode = value;
                    this.RaisePropertyChanged("nlFavoriteCode");
                }
            }
        }
        
        [DataMember()]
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
        
        [System.ComponentModel.DataAnnotations.AssociationAttribute("OnlineFavorite_OnlineFavoriteItem", "nlFavoriteCode", "nlFavoriteCode")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EntityCollection<OnlineFavoriteItem> OnlineFavoriteItems
        {
            get
            {
                if ((this._onlineFavoriteItems == null))
                {
                    this._onlineFavoriteItems = new EntityCollection<OnlineFavoriteItem>(this, "OnlineFavoriteItems", this.FilterOnlineFavoriteItems, this.AttachOnlineFavoriteItems, this.DetachOnlineFavoriteItems);
                }
                return this._onlineFavoriteItems;
            }
        }
        
        [System.ComponentModel.DataAnnotations.AssociationAttribute("Outlet_OnlineFavorite", "nlOutletCode", "nlOutletCode", IsForeignKey=true)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Outlet Outlet
        {
            get
            {
                if ((this._outlet == null))
                {
                    this._outlet = new EntityRef<Outlet>(this, "Outlet", this.FilterOutlet);
                }
                return this._outlet.Entity;
            }
            set
            {
                // Reading the property first creates _outlet, so it is not null at line 385.
                Outlet previous = this.Outlet;
                if ((previous != value))
                {
                    this.ValidateProperty("Outlet", value);
                    // Only the foreign key and this reference are updated. No Outlet collection is
                    // touched from this side.
                    if ((value != null))
                    {
                        this.nlOutletCode = value.nlOutletCode;
                    }
                    else
                    {
                        // Without an outlet, nlOutletCode falls back to 0.
                        this.nlOutletCode = default(int);
                    }
                    this._outlet.Entity = value;
                    this.RaisePropertyChanged("Outlet");
                }
            }
        }
        
        [DataMember()]
        public System.Guid UserID
        {
            get
            {
                return this._userID;
            }
            set
            {
                if ((this._userID != value))
                {
                    this.RaiseDataMemberChanging("UserID");
                    this.ValidateProperty("UserID", value);
                    this._userID = value;
                    this.RaiseDataMemberChanged("UserID");
                }
            }
        }
        
        /// <summary>
        /// This runs when a line is added to OnlineFavoriteItems. Setting the line's reference
        /// copies this favourite's code into the line's key.
        /// </summary>
        private void AttachOnlineFavoriteItems(OnlineFavoriteItem entity)
        {
            entity.OnlineFavorite = this;
        }
        
        /// <summary>
        /// This runs when a line is removed from the collection. Clearing the reference sets the
        /// line's nlFavoriteCode to 0.
        /// </summary>
        private void DetachOnlineFavoriteItems(OnlineFavoriteItem entity)
        {
            entity.OnlineFavorite = null;
        }
        
        /// <summary>
        /// Collection membership is decided by matching nlFavoriteCode. A loaded line whose code
        /// equals this favourite's code appears here even if it was never added explicitly.
        /// </summary>
        private bool FilterOnlineFavoriteItems(OnlineFavoriteItem entity)
        {
            return (entity.nlFavoriteCode == this.nlFavoriteCode);
        }
        
        /// <summary>
        /// The outlet is resolved by matching nlOutletCode against loaded Outlet records. Changing
        /// nlOutletCode directly therefore changes which outlet this property returns.
        /// </summary>
        private bool FilterOutlet(Outlet entity)
        {
            return (entity.nlOutletCode == this.nlOutletCode);
        }
        
        /// <summary>
        /// Gets the value of the entity's identity key.
        /// </summary>
        /// <returns>The value of the entity's identity key.</returns>
        public override object GetIdentity()
        {
            // A single-column identity, so the generated nlFavoriteCode alone distinguishes
            // favourites once they are saved.
            return this._nlFavoriteCode;
        }
    }
    
    /// <summary>
    /// The 'OnlineFavoriteItem' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineFavoriteItem : Entity
    {
        private bool _lPackageHeader;
        private int _nlAdverbNumber;
        private int _nlFavoriteCode;
        private int _nlOrderItemNumber;
        private int _nlPackageGroup;
        private int _nlParentOrderItemNumber;
        private int _nlPLUCode;
        private short _nsSalesQuantity;
        private EntityRef<OnlineFavorite> _onlineFavorite;
        private long _sortCode;
        private string _tModifierDescription;
        private string _tSalesDescription;
        
        /// <summary>
        /// This is a flag for the package header line; the group it belongs to is given by
        /// nlPackageGroup.
        /// </summary>
        [DataMember()]
        public bool lPackageHeader
        {
            get
            {
                return this._lPackageHeader;
            }
            set
            {
                if ((this._lPackageHeader != value))
                {
                    this.RaiseDataMemberChanging("lPackageHeader");
                    this.ValidateProperty("lPackageHeader", value);
                    this._lPackageHeader = value;
                    this.RaiseDataMemberChanged("lPackageHeader");
                }
            }
        }
        
        [DataMember()]
        public int nlAdverbNumber
        {
            get
            {
                return this._nlAdverbNumber;
            }
            set
            {
                if ((this._nlAdverbNumber != value))
                {
                    this.RaiseDataMemberChanging("nlAdverbNumber");
                    this.ValidateProperty("nlAdverbNumber", value);
                    this._nlAdverbNumber = value;
                    this.RaiseDataMemberChanged("nlAdverbNumber");
                }
            }
        }
        
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int nlFavoriteCode
        {
            get
            {
                return this._nlFavoriteCode;
            }
            set
            {
                if ((this._nlFavoriteCode != value))
                {
                    this.RaiseDataMemberChanging("nlFavoriteCode");
                    this.ValidateProperty("nlFavoriteCode", value);
                    this._nlFavoriteCode = value;
                    this.RaiseDataMemberChanged("nlFavoriteCode");
                }
            }
        }
        
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int nlOrderItemNumber
        {
            get
            {
                return this._nlOrderItemNumber;
            }
            set
            {
                if ((this._nlOrderItemNumber != value))
                {
                    this.RaiseDataMemberChanging("nlOrderItemNumber");
                    this.ValidateProperty("nlOrderItemNumber", value);
                    this._nlOrderItemNumber = value;
                    this.RaiseDataMemberChanged("nlOrderItemNumber");
                }
            }
        }
        
        [DataMember()]
        public int nlPackageGroup
        {
            get
            {
                return this._nlPackageGroup;
            }
            set
            {
                if ((this._nlPackageGroup != value))
                {
                    this.RaiseDataMemberChanging("nlPackageGroup");
                    this.ValidateProperty("nlPackageGroup", value);
                    this._nlPackageGroup = value;
                    this.RaiseDataMemberChanged("nlPackageGroup");
                }
            }
        }
        
        [DataMember()]
        public int nlParentOrderItemNumber
        {
            get
            {
                return this._nlParentOrderItemNumber;
            }
            set
            {
                if ((this._nlParentOrderItemNumber != value))
                {
                    this.RaiseDataMemberChanging("nlParentOrderItemNumber");
                    this.ValidateProperty("nlParentOrderItemNumber", value);
                    this._nlParentOrderItemNumber = value;
                    this.RaiseDataMemberChanged("nlParentOrderItemNumber");
                }
            }
        }
        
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
        /// The quantity is a short, so values beyond 32767 cannot be held.
        /// </summary>
        [DataMember()]
        public short nsSalesQuantity
        {
            get
            {
                return this._nsSalesQuantity;
            }
            set
            {
                if ((this._nsSalesQuantity != value))
                {
                    this.RaiseDataMemberChanging("nsSalesQuantity");
                    this.ValidateProperty("nsSalesQuantity", value);
                    this._nsSalesQuantity = value;
                    this.RaiseDataMemberChanged("nsSalesQuantity");
                }
            }
        }
        
        [System.ComponentModel.DataAnnotations.AssociationAttribute("OnlineFavorite_OnlineFavoriteItem", "nlFavoriteCode", "nlFavoriteCode", IsForeignKey=true)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public OnlineFavorite OnlineFavorite
        {
            get
            {
                if ((this._onlineFavorite == null))
                {
                    this._onlineFavorite = new EntityRef<OnlineFavorite>(this, "OnlineFavorite", this.FilterOnlineFavorite);
                }
                return this._onlineFavorite.Entity;
            }
            set
            {
                // Reading the property first makes sure _onlineFavorite exists before it is
                // cleared or reassigned below.
                OnlineFavorite previous = this.OnlineFavorite;
                if ((previous != value))
                {
                    this.ValidateProperty("OnlineFavorite", value);
                    if ((previous != null))
                    {
                        // Clearing this side before removing from the old favorite's collection
                        // stops DetachOnlineFavoriteItems from setting this property again
                        // mid-update.
                        this._onlineFavorite.Entity = null;
                        previous.OnlineFavoriteItems.Remove(this);
                    }
                    if ((value != null))
                    {
                        // Copying nlFavoriteCode before storing the reference lets
                        // FilterOnlineFavorite accept value. It also moves this line under the new
                        // favorite's key.
                        this.nlFavoriteCode = value.nlFavoriteCode;
                    }
                    else
                    {
                        // Detaching sets nlFavoriteCode to 0, which is half of this line's
                        // identity key.
                        this.nlFavoriteCode = default(int);
                    }
                    this._onlineFavorite.Entity = value;
                    if ((value != null))
                    {
                        // Add calls AttachOnlineFavoriteItems, which sets this property back to
                        // the same favorite. Because previous now equals value, that nested call
                        // does nothing.
                        value.OnlineFavoriteItems.Add(this);
                    }
                    this.RaisePropertyChanged("OnlineFavorite");
                }
            }
        }
        
        /// <summary>
        /// SortCode is a long, unlike the int codes around it, so it can hold larger ordering
        /// values.
        /// </summary>
        [DataMember()]
        public long SortCode
        {
            get
            {
                return this._sortCode;
            }
            set
            {
                if ((this._sortCode != value))
                {
                    this.RaiseDataMemberChanging("SortCode");
                    this.ValidateProperty("SortCode", value);
                    this._sortCode = value;
                    this.RaiseDataMemberChanged("SortCode");
                }
            }
        }
        
        /// <summary>
        /// Optional, limited to 50 characters.
        /// </summary>
        [DataMember()]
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
        /// This matches on nlFavoriteCode only, so it mirrors FilterOnlineFavoriteItems on the
        /// parent side.
        /// </summary>
        private bool FilterOnlineFavorite(OnlineFavorite entity)
        {
            return (entity.nlFavoriteCode == this.nlFavoriteCode);
        }
        
        /// <summary>
        /// Gets the value of the entity's identity key.
        /// </summary>
        /// <returns>The value of the entity's identity key.</returns>
        public override object GetIdentity()
        {
            // A favourite line is identified by its favourite plus its order item number. For
            // example, favourite 12 with line 3 is a different identity from favourite 12 with
            // line 4.
            return EntityKey.Create(this._nlFavoriteCode, this._nlOrderItemNumber);
        }
    }
    
    /// <summary>
    /// The 'OnlineItemsByItemCode' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineItemsByItemCode : Entity
    {
        private int _code;
        private string _description;
        private int _itemType;
        
        [DataMember()]
        public int Code
        {
            get
            {
                return this._code;
            }
            set
            {
                if ((this._code != value))
                {
                    this.RaiseDataMemberChanging("Code");
                    this.ValidateProperty("Code", value);
                    this._code = value;
                    this.RaiseDataMemberChanged("Code");
                }
            }
        }
        
        /// <summary>
        /// Optional, with a maximum of 300 characters.
        /// </summary>
        [DataMember()]
        [StringLength(300)]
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
        
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int ItemType
        {
            get
            {
                return this._itemType;
            }
            set
            {
                if ((this._itemType != value))
                {
                    this.ValidateProperty("ItemType", value);
                    this._itemType = value;
                    this.RaisePropertyChanged("ItemType");
                }
            }
        }
        
        /// <summary>
        /// Gets the value of the entity's identity key.
        /// </summary>
        /// <returns>The value of the entity's identity key.</returns>
        public override object GetIdentity()
        {
            
            // Identity is ItemType alone, even though Code and Description are also loaded. Two
            // loaded records with the same ItemType map to one identity in the entity set.
            return _itemType;
        }
    }

    
    /// <summary>
    /// The 'OnlineModifyingItem' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineModifyingItem : Entity
    {
        private string _imageName;
        private bool _lWebMenuDisplay;
        private int _nlModifyingCode;
        private int _nlModifyingItemCode;
        private int _nlModifyingItemType;
        private int _nlOrder;
        private int _nlOutletCode;
        private int _nlPLUCode;
        private int _nlSalesItem;
        private string _tModifierDescription;
        private string _tSalesDescription;
        
        /// <summary>
        /// Required with a maximum of 300 characters. A missing image name fails validation on this
        /// record, unlike the optional tImageName on group items.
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
                if ((this._imageName != value))
                {
                    this.RaiseDataMemberChanging("ImageName");
                    this.ValidateProperty("ImageName", value);
                    this._imageName = value;
                    this.RaiseDataMemberChanged("ImageName");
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
                    // Key columns here raise only PropertyChanged and skip
                    // RaiseDataMemberChanging. Editable(false) restricts them to their initial
                    // value, so they are not treated as tracked edits.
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
        /// Required with a maximum of 50 characters.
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
        /// Required with a maximum of 200 characters. The same-named field on favourite lines
        /// allows only 50.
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
        /// Gets the value of the entity's identity key.
        /// </summary>
        /// <returns>The value of the entity's identity key.</returns>
        public override object GetIdentity()
        {
            // Identity is all six key columns together. Changing any of them after the record is
            // attached would change its identity, and Editable(false, AllowInitialValue=true)
            // allows them to be set only at creation.
            return EntityKey.Create(this._nlModifyingCode, this._nlModifyingItemCode, this._nlModifyingItemType, this._nlOutletCode, this._nlPLUCode, this._nlSalesItem);
        }
    }
}
