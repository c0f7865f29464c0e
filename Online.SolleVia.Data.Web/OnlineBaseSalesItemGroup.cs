/*
 * Models a group within a base sales item as a RIA Services client entity keyed by nlBaseSalesItem
 * and nlBuildGroup. It holds display fields and a lazily created collection of member items.
 * Scalar setters guard against unchanged values, validate, store and notify, and the non-key
 * members use the data-member change pair. The items collection selects entities whose two key
 * fields match this group's, and its attach and detach callbacks keep each item's back-reference
 * in step. GetIdentity combines the two integers into one key.
 */
namespace Online.SolleVia.Data.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;

    /// <summary>
    /// Represents an entity of type 'OnlineBaseSalesItemGroup'.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineBaseSalesItemGroup : Entity
    {

        /// <summary>
        /// Required and up to 200 characters; it stays editable and is checked by ValidateProperty
        /// on each changed assignment.
        /// </summary>
        private string _defaultMask;

        /// <summary>
        /// Gets or sets the 'DefaultMask' value.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(200)]
        public string DefaultMask
        {
            get
            {
                return this._defaultMask;
            }
            set
            {
                if ((this._defaultMask != value))
                {
                    this.RaiseDataMemberChanging("DefaultMask");
                    this.ValidateProperty("DefaultMask", value);
                    this._defaultMask = value;
                    this.RaiseDataMemberChanged("DefaultMask");
                }
            }
        }

        private bool _isModifyingMenu;

        /// <summary>
        /// Gets or sets the 'IsModifyingMenu' value.
        /// </summary>
        [DataMember()]
        public bool IsModifyingMenu
        {
            get
            {
                return this._isModifyingMenu;
            }
            set
            {
                if ((this._isModifyingMenu != value))
                {
                    this.RaiseDataMemberChanging("IsModifyingMenu");
                    this.ValidateProperty("IsModifyingMenu", value);
                    this._isModifyingMenu = value;
                    this.RaiseDataMemberChanged("IsModifyingMenu");
                }
            }
        }

        private bool _lSingleSelection;

        /// <summary>
        /// Gets or sets the 'lSingleSelection' value.
        /// </summary>
        [DataMember()]
        public bool lSingleSelection
        {
            get
            {
                return this._lSingleSelection;
            }
            set
            {
                if ((this._lSingleSelection != value))
                {
                    this.RaiseDataMemberChanging("lSingleSelection");
                    this.ValidateProperty("lSingleSelection", value);
                    this._lSingleSelection = value;
                    this.RaiseDataMemberChanged("lSingleSelection");
                }
            }
        }

        /// <summary>
        /// Both key parts are also the association keys, so together they decide which items the
        /// collection shows.
        /// </summary>
        private int _nlBaseSalesItem;

        /// <summary>
        /// Gets or sets the 'nlBaseSalesItem' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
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
                if ((this._nlBaseSalesItem != value))
                {
                    this.ValidateProperty("nlBaseSalesItem", value);
                    this._nlBaseSalesItem = value;
                    this.RaisePropertyChanged("nlBaseSalesItem");
                }
            }
        }

        private int _nlBuildGroup;

        /// <summary>
        /// Gets or sets the 'nlBuildGroup' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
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
                    this.ValidateProperty("nlBuildGroup", value);
                    this._nlBuildGroup = value;
                    this.RaisePropertyChanged("nlBuildGroup");
                }
            }
        }

        /// <summary>
        /// Plain int value, not part of the key; it is 0 until set.
        /// </summary>
        private int _nlOrder;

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
        /// Backing field for the association collection; it stays null until the getter first runs.
        /// </summary>
        private EntityCollection<OnlineBaseSalesItemGroupItem> _onlineBaseSalesItemGroupItems;

        /// <summary>
        /// Gets the 'OnlineBaseSalesItemGroupItems' association.
        /// </summary>
        [Association("OnlineBaseSalesItemGroup_OnlineBaseSalesItemGroupItem", "nlBaseSalesItem,nlBuildGroup", "nlBaseSalesItem,nlBuildGroup")]
        [XmlIgnore()]
        public EntityCollection<OnlineBaseSalesItemGroupItem> OnlineBaseSalesItemGroupItems
        {
            get
            {
                // The collection is created on first access and reused afterwards, so every caller
                // sees the same instance. It receives this entity as owner plus the filter, attach
                // and detach callbacks defined below.
                if ((this._onlineBaseSalesItemGroupItems == null))
                {
                    this._onlineBaseSalesItemGroupItems = new EntityCollection<OnlineBaseSalesItemGroupItem>(this, "OnlineBaseSalesItemGroupItems", this.FilterOnlineBaseSalesItemGroupItems, this.AttachOnlineBaseSalesItemGroupItems, this.DetachOnlineBaseSalesItemGroupItems);
                }
                return this._onlineBaseSalesItemGroupItems;
            }
        }

        /// <summary>
        /// Required description, up to 200 characters, editable after creation.
        /// </summary>
        private string _tDescription;

        /// <summary>
        /// Gets or sets the 'tDescription' value.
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

        private void AttachOnlineBaseSalesItemGroupItems(OnlineBaseSalesItemGroupItem entity)
        {
            // The collection calls this when an item is added, so the item's reference property
            // points back to this group.
            entity.OnlineBaseSalesItemGroup = this;
        }

        private void DetachOnlineBaseSalesItemGroupItems(OnlineBaseSalesItemGroupItem entity)
        {
            // Clears the item's back-reference when the collection removes it; together with
            // attach, this keeps both sides of the association consistent.
            entity.OnlineBaseSalesItemGroup = null;
        }

        private bool FilterOnlineBaseSalesItemGroupItems(OnlineBaseSalesItemGroupItem entity)
        {
            // An item belongs to this group only when both numbers match. For example, group 7/2
            // includes item 7/2 but not 7/3 or 8/2.
            return ((entity.nlBaseSalesItem == this.nlBaseSalesItem) 
                        && (entity.nlBuildGroup == this.nlBuildGroup));
        }

        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>The primary key value</returns>
        public override object GetIdentity() {
            // Two-int key in base-item then build-group order, the same order the association
            // lists its keys. It is never null because both parts are ints.
            return EntityKey.Create<int, int>(this._nlBaseSalesItem, this._nlBuildGroup);
        }
    }
}
