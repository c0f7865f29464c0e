/*
 * Client-side entity for a sales menu, identified by the pair nlMenuCode and nlOutletCode rather
 * than a single number. Both key parts feed the two related sets: OnlineWebSalesMenuTimes and
 * WebSalesMenuItems are created on first read and filled by predicates that require both codes to
 * match. WebSalesMenuItems also carries attach and detach callbacks, which set or clear each
 * item's WebSalesMenu back-reference as items enter or leave the collection. The scalar setters
 * return early on an equal value, then raise the changing notice, validate, store and raise the
 * changed notice, while the two key setters raise only PropertyChanged. GetIdentity builds a
 * composite key from both parts.
 */
namespace Online.SolleVia.Data.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;


    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class WebSalesMenu : Entity
    {
        
        #region שדות פרטיים
    
        /// <summary>
        /// IsSelected is marked DataMember like the stored columns, so it is serialized and passes
        /// through the same change notifications.
        /// </summary>
        private bool _isSelected;
        
        private bool _lDeleted;
        
        private bool _lSubMenu;
        
        private int _nlMenuCode;
        
        private int _nlMenuTypeCode;
        
        private int _nlOrder;
        
        private int _nlOutletCode;
        
        private EntityCollection<OnlineWebSalesMenuTime> _onlineWebSalesMenuTimes;
        
        private string _tImageName;
        
        private string _tMenuDescription;
        
        private string _tMenuMessage;
        
        private EntityCollection<WebSalesMenuItem> _webSalesMenuItems;

        #endregion
    
        #region תכונות
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // Setting IsSelected to its current value raises nothing.
                if ((_isSelected != value))
                {
                    this.RaiseDataMemberChanging("IsSelected");
                    this.ValidateProperty("IsSelected", value);
                    _isSelected = value;
                    this.RaiseDataMemberChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public bool lDeleted
        {
            get
            {
                return _lDeleted;
            }
            set
            {
                if ((_lDeleted != value))
                {
                    this.RaiseDataMemberChanging("lDeleted");
                    this.ValidateProperty("lDeleted", value);
                    _lDeleted = value;
                    this.RaiseDataMemberChanged("lDeleted");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public bool lSubMenu
        {
            get
            {
                return _lSubMenu;
            }
            set
            {
                // The submenu flag follows the same guarded sequence as the other scalars.
                if ((_lSubMenu != value))
                {
                    this.RaiseDataMemberChanging("lSubMenu");
                    this.ValidateProperty("lSubMenu", value);
                    _lSubMenu = value;
                    this.RaiseDataMemberChanged("lSubMenu");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlMenuCode
        {
            get
            {
                return _nlMenuCode;
            }
            set
            {
                // This is the first key part, and only an initial value is allowed by its Editable
                // attribute. Unlike the single keys in the other entities, neither key part here
                // carries DatabaseGenerated(Identity).
                if ((_nlMenuCode != value))
                {
                    this.ValidateProperty("nlMenuCode", value);
                    _nlMenuCode = value;
                    this.RaisePropertyChanged("nlMenuCode");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public int nlMenuTypeCode
        {
            get
            {
                return _nlMenuTypeCode;
            }
            set
            {
                if ((_nlMenuTypeCode != value))
                {
                    this.RaiseDataMemberChanging("nlMenuTypeCode");
                    // nlMenuTypeCode is a plain value with no attribute limiting it.
                    this.ValidateProperty("nlMenuTypeCode", value);
                    _nlMenuTypeCode = value;
                    this.RaiseDataMemberChanged("nlMenuTypeCode");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public int nlOrder
        {
            get
            {
                return _nlOrder;
            }
            set
            {
                if ((_nlOrder != value))
                {
                    this.RaiseDataMemberChanging("nlOrder");
                    this.ValidateProperty("nlOrder", value);
                    _nlOrder = value;
                    this.RaiseDataMemberChanged("nlOrder");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlOutletCode
        {
            get
            {
                return _nlOutletCode;
            }
            set
            {
                if ((_nlOutletCode != value))
                {
                    // This is the second key part; every filter and the identity need both parts.
                    this.ValidateProperty("nlOutletCode", value);
                    _nlOutletCode = value;
                    this.RaisePropertyChanged("nlOutletCode");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Association("WebSalesMenu_OnlineWebSalesMenuTime", "nlMenuCode,nlOutletCode", "nlMenuCode,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<OnlineWebSalesMenuTime> OnlineWebSalesMenuTimes
        {
            get
            {
                if ((this._onlineWebSalesMenuTimes == null))
                {
                    // Built once on first read; an entry belongs only when both its menu code and
                    // its outlet code match this menu.
                    this._onlineWebSalesMenuTimes = new EntityCollection<OnlineWebSalesMenuTime>(this, "OnlineWebSalesMenuTimes", this.FilterOnlineWebSalesMenuTimes);
                }
                return this._onlineWebSalesMenuTimes;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [StringLength(400)]
        public string tImageName
        {
            get
            {
                return _tImageName;
            }
            set
            {
                if ((_tImageName != value))
                {
                    this.RaiseDataMemberChanging("tImageName");
                    // tImageName is optional and at most 400 characters.
                    this.ValidateProperty("tImageName", value);
                    _tImageName = value;
                    this.RaiseDataMemberChanged("tImageName");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(200)]
        public string tMenuDescription
        {
            get
            {
                return _tMenuDescription;
            }
            set
            {
                if ((_tMenuDescription != value))
                {
                    this.RaiseDataMemberChanging("tMenuDescription");
                    // tMenuDescription is Required and limited to 200 characters.
                    this.ValidateProperty("tMenuDescription", value);
                    _tMenuDescription = value;
                    this.RaiseDataMemberChanged("tMenuDescription");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [StringLength(500)]
        public string tMenuMessage
        {
            get
            {
                return _tMenuMessage;
            }
            set
            {
                if ((_tMenuMessage != value))
                {
                    this.RaiseDataMemberChanging("tMenuMessage");
                    // tMenuMessage is optional and at most 500 characters.
                    this.ValidateProperty("tMenuMessage", value);
                    _tMenuMessage = value;
                    this.RaiseDataMemberChanged("tMenuMessage");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Association("WebSalesMenu_WebSalesMenuItem", "nlMenuCode,nlOutletCode", "nlMenuCode,nlOutletCode")]
        [XmlIgnore()]
        public EntityCollection<WebSalesMenuItem> WebSalesMenuItems
        {
            get
            {
                if ((this._webSalesMenuItems == null))
                {
                    // Unlike the other collections here, this one is given AttachWebSalesMenuItems
                    // and DetachWebSalesMenuItems, so adding or removing an item also updates the
                    // item's own reference to its menu.
                    this._webSalesMenuItems = new EntityCollection<WebSalesMenuItem>(this, "WebSalesMenuItems", this.FilterWebSalesMenuItems, this.AttachWebSalesMenuItems, this.DetachWebSalesMenuItems);
                }
                return this._webSalesMenuItems;
            }
        }
        #endregion

        #region שיטות
        private bool FilterOnlineWebSalesMenuTimes(OnlineWebSalesMenuTime entity)
        {
            // For example, menu 3 at outlet 12 takes times with nlMenuCode 3 and nlOutletCode 12.
            // A row for menu 3 at outlet 5 is excluded, because both parts must match.
            return entity.nlMenuCode == nlMenuCode && entity.nlOutletCode == nlOutletCode;
        }
        
        private void AttachWebSalesMenuItems(WebSalesMenuItem entity)
        {
            // Runs when an item enters WebSalesMenuItems and points the item back at this menu.
            entity.WebSalesMenu = this;
        }
        
        private void DetachWebSalesMenuItems(WebSalesMenuItem entity)
        {
            // Runs when an item leaves WebSalesMenuItems and clears the item's menu reference.
            entity.WebSalesMenu = null;
        }
        
        private bool FilterWebSalesMenuItems(WebSalesMenuItem entity)
        {
            // The same two-part match as the times filter, read from the current key values at
            // call time.
            return entity.nlMenuCode == nlMenuCode && entity.nlOutletCode == nlOutletCode;
        }

        public override object GetIdentity()
        {
            // The argument order is menu code, then outlet code. So menu 3 at outlet 12 gives a
            // different identity from menu 12 at outlet 3.
            return EntityKey.Create(_nlMenuCode, _nlOutletCode);
        }
        #endregion

    }
}
