/*
 * Client-side RIA Services entity for one combo entry under a sales menu item, keyed by five
 * integers: item code, item type, menu code, outlet code and PLU code. The first four match the
 * keys of WebSalesMenuItem, whose WebSalesMenuItemCombos collection selects combos on them, and
 * this class holds no reference back. The key setters only validate, store and raise
 * PropertyChanged. The non-key setters also raise the data-member changing and changed
 * notifications that change tracking uses. Both strings are Required and length-limited, so
 * ValidateProperty checks them for null, empty and length.
 */
namespace Online.SolleVia.Data.Web {
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'WebSalesMenuItemCombo' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class WebSalesMenuItemCombo : Entity {
        
        private int _nlItemCode;
        
        private int _nlItemType;
        
        private int _nlMenuCode;
        
        private int _nlOrder;
        
        private int _nlOutletCode;
        
        private int _nlPLUCode;
        
        private string _tComboDescription;
        
        private string _tImageName;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WebSalesMenuItemCombo"/> class.
        /// </summary>
        public WebSalesMenuItemCombo() {
        }
        
        /// <summary>
        /// Editable(false, AllowInitialValue=true) lets the key take an initial value but marks it
        /// as not editable after that. RoundtripOriginal sends the original value back with the
        /// change set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int nlItemCode {
            get {
                return this._nlItemCode;
            }
            set {
                // An unchanged value skips validation and notification entirely.
                if ((this._nlItemCode != value)) {
                    this.ValidateProperty("nlItemCode", value);
                    this._nlItemCode = value;
                    // Only PropertyChanged is raised, so a key edit is not announced as a
                    // data-member change the way edits to nlOrder or the strings are.
                    this.RaisePropertyChanged("nlItemCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int nlItemType {
            get {
                return this._nlItemType;
            }
            set {
                if ((this._nlItemType != value)) {
                    this.ValidateProperty("nlItemType", value);
                    this._nlItemType = value;
                    this.RaisePropertyChanged("nlItemType");
                }
            }
        }
        
        /// <summary>
        /// This field, nlOutletCode, nlItemType and nlItemCode are the four values that
        /// WebSalesMenuItem's combo filter compares.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int nlMenuCode {
            get {
                return this._nlMenuCode;
            }
            set {
                if ((this._nlMenuCode != value)) {
                    this.ValidateProperty("nlMenuCode", value);
                    this._nlMenuCode = value;
                    this.RaisePropertyChanged("nlMenuCode");
                }
            }
        }
        
        /// <summary>
        /// The only integer here outside the key. It has no RoundtripOriginal or Editable rule, and
        /// its setter runs the full sequence: changing, validate, store, changed.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int nlOrder {
            get {
                return this._nlOrder;
            }
            set {
                if ((this._nlOrder != value)) {
                    this.RaiseDataMemberChanging("nlOrder");
                    this.ValidateProperty("nlOrder", value);
                    this._nlOrder = value;
                    this.RaiseDataMemberChanged("nlOrder");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int nlOutletCode {
            get {
                return this._nlOutletCode;
            }
            set {
                if ((this._nlOutletCode != value)) {
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaisePropertyChanged("nlOutletCode");
                }
            }
        }
        
        /// <summary>
        /// The fifth key field and the one that WebSalesMenuItem's filter ignores, which lets
        /// several combos sit under one menu item.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int nlPLUCode {
            get {
                return this._nlPLUCode;
            }
            set {
                if ((this._nlPLUCode != value)) {
                    this.ValidateProperty("nlPLUCode", value);
                    this._nlPLUCode = value;
                    this.RaisePropertyChanged("nlPLUCode");
                }
            }
        }
        
        /// <summary>
        /// Required rejects null and empty strings, and StringLength caps the value at 100
        /// characters, so a 101-character value fails in ValidateProperty.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string tComboDescription {
            get {
                return this._tComboDescription;
            }
            set {
                if ((this._tComboDescription != value)) {
                    this.RaiseDataMemberChanging("tComboDescription");
                    this.ValidateProperty("tComboDescription", value);
                    this._tComboDescription = value;
                    this.RaiseDataMemberChanged("tComboDescription");
                }
            }
        }
        
        /// <summary>
        /// Required and capped at 300 characters, a higher limit than the 255 on
        /// WebSalesMenuItem.tImageName.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(300)]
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
        /// Builds a five-part identity from the backing fields. The first four follow
        /// WebSalesMenuItem's order and nlPLUCode comes last, so two combos count as the same
        /// entity only when all five values match.
        /// </summary>
        public override object GetIdentity() {
            return EntityKey.Create(new object[] {
                    this._nlItemCode,
                    this._nlItemType,
                    this._nlMenuCode,
                    this._nlOutletCode,
                    this._nlPLUCode});
        }
    }
}
