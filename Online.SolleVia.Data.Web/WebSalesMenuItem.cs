/*
 * Client-side RIA Services entity for one item of a sales menu, keyed by four integers: item code,
 * item type, menu code and outlet code. Every data-member setter runs the same steps: it returns
 * if the value is unchanged, announces the change, validates, stores the value and announces that
 * the change is done, so the entity's change tracking records each edit. The menu code and outlet
 * code also form the foreign key to a WebSalesMenu, and the WebSalesMenu setter copies them from
 * the menu and keeps both sides' collections in step. The combos collection filters on all four
 * key values.
 */
namespace Online.SolleVia.Data.Web {
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'WebSalesMenuItem' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class WebSalesMenuItem : Entity {
        
        /// <summary>
        /// Backing fields are written only through the property setters, while GetIdentity reads
        /// them directly.
        /// </summary>
        private int _nlItemCode;
        
        private int _nlItemType;
        
        private int _nlMenuCode;
        
        private int _nlOutletCode;
        
        private int _nlPosition;
        
        private string _tImageName;
        
        private string _tSalesDescription;
        
        private string _tSalesInformation;
        
        /// <summary>
        /// Stays null until WebSalesMenu is first read or written, then holds the EntityRef built
        /// with FilterWebSalesMenu.
        /// </summary>
        private EntityRef<WebSalesMenu> _webSalesMenu;
        
        /// <summary>
        /// Stays null until WebSalesMenuItemCombos is first read, then holds the collection built
        /// with FilterWebSalesMenuItemCombos.
        /// </summary>
        private EntityCollection<WebSalesMenuItemCombo> _webSalesMenuItemCombos;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WebSalesMenuItem"/> class.
        /// </summary>
        public WebSalesMenuItem() {
        }
        
        /// <summary>
        /// Key member marked RoundtripOriginal, so its original value is sent back with the change
        /// set. Unlike the combo entity's keys, the key setters here raise the data-member changing
        /// and changed notifications, which matters because the WebSalesMenu setter rewrites
        /// nlMenuCode and nlOutletCode.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int nlItemCode {
            get {
                return this._nlItemCode;
            }
            set {
                // An equal value returns at once, so there is no validation, no event and no
                // recorded change.
                if ((this._nlItemCode != value)) {
                    // Raised before the field is written, so change tracking sees the state as it
                    // was before the edit.
                    this.RaiseDataMemberChanging("nlItemCode");
                    // Checks the new value against this property's validation attributes before
                    // the field changes.
                    this.ValidateProperty("nlItemCode", value);
                    this._nlItemCode = value;
                    this.RaiseDataMemberChanged("nlItemCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int nlItemType {
            get {
                return this._nlItemType;
            }
            set {
                if ((this._nlItemType != value)) {
                    this.RaiseDataMemberChanging("nlItemType");
                    this.ValidateProperty("nlItemType", value);
                    this._nlItemType = value;
                    this.RaiseDataMemberChanged("nlItemType");
                }
            }
        }
        
        /// <summary>
        /// Together with nlOutletCode, forms the foreign key that FilterWebSalesMenu compares with
        /// the menu's fields of the same names.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int nlMenuCode {
            get {
                return this._nlMenuCode;
            }
            set {
                if ((this._nlMenuCode != value)) {
                    this.RaiseDataMemberChanging("nlMenuCode");
                    this.ValidateProperty("nlMenuCode", value);
                    this._nlMenuCode = value;
                    this.RaiseDataMemberChanged("nlMenuCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int nlOutletCode {
            get {
                return this._nlOutletCode;
            }
            set {
                if ((this._nlOutletCode != value)) {
                    this.RaiseDataMemberChanging("nlOutletCode");
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaiseDataMemberChanged("nlOutletCode");
                }
            }
        }
        
        /// <summary>
        /// Not part of the key, so it is neither round-tripped nor included in GetIdentity.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int nlPosition {
            get {
                return this._nlPosition;
            }
            set {
                if ((this._nlPosition != value)) {
                    this.RaiseDataMemberChanging("nlPosition");
                    this.ValidateProperty("nlPosition", value);
                    this._nlPosition = value;
                    this.RaiseDataMemberChanged("nlPosition");
                }
            }
        }
        
        /// <summary>
        /// StringLength caps the value at 255 characters when ValidateProperty runs, and null
        /// passes because there is no Required attribute.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(255)]
        public string tImageName {
            get {
                return this._tImageName;
            }
            set {
                if ((this._tImageName != value)) {
                    this.RaiseDataMemberChanging("tImageName");
                    this.ValidateProperty("tImageName", value);
                    this._tImageName = value;
                    this.RaiseDataMemberChanged("tImageName");
                }
            }
        }
        
        /// <summary>
        /// Carries no length or Required rule, so ValidateProperty has no attribute to check here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string tSalesDescription {
            get {
                return this._tSalesDescription;
            }
            set {
                if ((this._tSalesDescription != value)) {
                    this.RaiseDataMemberChanging("tSalesDescription");
                    this.ValidateProperty("tSalesDescription", value);
                    this._tSalesDescription = value;
                    this.RaiseDataMemberChanged("tSalesDescription");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string tSalesInformation {
            get {
                return this._tSalesInformation;
            }
            set {
                if ((this._tSalesInformation != value)) {
                    this.RaiseDataMemberChanging("tSalesInformation");
                    this.ValidateProperty("tSalesInformation", value);
                    this._tSalesInformation = value;
                    this.RaiseDataMemberChanged("tSalesInformation");
                }
            }
        }
        
        /// <summary>
        /// IsForeignKey marks this side as the holder of the keys: the item's nlMenuCode and
        /// nlOutletCode pair with the menu's fields. XmlIgnore keeps the navigation out of XML
        /// serialization.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("WebSalesMenu_WebSalesMenuItem", "nlMenuCode,nlOutletCode", "nlMenuCode,nlOutletCode", IsForeignKey=true)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public WebSalesMenu WebSalesMenu {
            get {
                // The EntityRef is built on first read and uses FilterWebSalesMenu to find the
                // menu whose two key values match this item.
                if ((this._webSalesMenu == null)) {
                    this._webSalesMenu = new EntityRef<WebSalesMenu>(this, "WebSalesMenu", this.FilterWebSalesMenu);
                }
                return this._webSalesMenu.Entity;
            }
            set {
                // Reading through the getter creates _webSalesMenu if needed, so the writes to it
                // below never meet null.
                WebSalesMenu previous = this.WebSalesMenu;
                if ((previous != value)) {
                    this.ValidateProperty("WebSalesMenu", value);
                    // Detaches from the old menu first: the reference is cleared, then this item
                    // is removed from that menu's WebSalesMenuItems.
                    if ((previous != null)) {
                        this._webSalesMenu.Entity = null;
                        previous.WebSalesMenuItems.Remove(this);
                    }
                    // The foreign key values are copied before the reference is set, so they match
                    // what FilterWebSalesMenu compares. For a menu with codes 3 and 7, nlMenuCode
                    // becomes 3 and nlOutletCode becomes 7. A null value resets both to 0. Each
                    // write goes through the tracked key setters.
                    if ((value != null)) {
                        this.nlMenuCode = value.nlMenuCode;
                        this.nlOutletCode = value.nlOutletCode;
                    }
                    else {
                        this.nlMenuCode = default(int);
                        this.nlOutletCode = default(int);
                    }
                    // With the keys in place, the reference points at the new menu and the item
                    // joins that menu's collection, so both ends agree.
                    this._webSalesMenu.Entity = value;
                    if ((value != null)) {
                        value.WebSalesMenuItems.Add(this);
                    }
                    // Only PropertyChanged is raised for the navigation itself, because the
                    // recorded data changes came from the two key setters above.
                    this.RaisePropertyChanged("WebSalesMenu");
                }
            }
        }
        
        /// <summary>
        /// The association uses all four key fields. WebSalesMenuItemCombo adds nlPLUCode to its
        /// key, so one item can own several combos that differ only by PLU code. There is no
        /// setter: the collection object stays fixed and only its contents change.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("WebSalesMenuItem_WebSalesMenuItemCombo", "nlMenuCode,nlOutletCode,nlItemType,nlItemCode", "nlMenuCode,nlOutletCode,nlItemType,nlItemCode")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public EntityCollection<WebSalesMenuItemCombo> WebSalesMenuItemCombos {
            get {
                // Created on first read, bound to this entity and to FilterWebSalesMenuItemCombos.
                if ((this._webSalesMenuItemCombos == null)) {
                    this._webSalesMenuItemCombos = new EntityCollection<WebSalesMenuItemCombo>(this, "WebSalesMenuItemCombos", this.FilterWebSalesMenuItemCombos);
                }
                return this._webSalesMenuItemCombos;
            }
        }
        
        /// <summary>
        /// Returns true only when both nlMenuCode and nlOutletCode equal this item's, and returns
        /// false at the first mismatch.
        /// </summary>
        private bool FilterWebSalesMenu(WebSalesMenu entity) {
            if ((entity.nlMenuCode != this.nlMenuCode)) {
                return false;
            }
            if ((entity.nlOutletCode != this.nlOutletCode)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Compares the four shared key fields in order and rejects at the first mismatch.
        /// nlPLUCode is never compared, so combos with any PLU code pass.
        /// </summary>
        private bool FilterWebSalesMenuItemCombos(WebSalesMenuItemCombo entity) {
            if ((entity.nlMenuCode != this.nlMenuCode)) {
                return false;
            }
            if ((entity.nlOutletCode != this.nlOutletCode)) {
                return false;
            }
            if ((entity.nlItemType != this.nlItemType)) {
                return false;
            }
            if ((entity.nlItemCode != this.nlItemCode)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Builds the composite identity from the backing fields in the order item code, item type,
        /// menu code, outlet code. The WebSalesMenu setter rewrites the menu and outlet codes, so
        /// moving the item to another menu changes this identity.
        /// </summary>
        public override object GetIdentity() {
            return EntityKey.Create(new object[] {
                    this._nlItemCode,
                    this._nlItemType,
                    this._nlMenuCode,
                    this._nlOutletCode});
        }
    }
}
