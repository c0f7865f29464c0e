/*
 * Client-side RIA Services entity for one line of a user favorite, keyed by the pair
 * nlFavoriteCode and nlOrderItemNumber. The favorite code ties it to WebUserFavorite, whose
 * WebUserFavoriteItems collection filters on that code, and this class holds no reference back.
 * The other fields hold the PLU code, the quantity, package values and a parent order item number.
 * Each of them is set through the tracked sequence of changing, validate, store and changed, while
 * the two key setters raise only PropertyChanged.
 */
namespace Online.SolleVia.Data.Web {
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The 'WebUserFavoriteItem' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class WebUserFavoriteItem : Entity {
        
        private bool _lPackageHeader;
        
        private int _nlAdverbNumber;
        
        private int _nlFavoriteCode;
        
        private int _nlOrderItemNumber;
        
        private int _nlPackageGroup;
        
        private int _nlParentOrderItemNumber;
        
        private int _nlPLUCode;
        
        private short _nsSalesQuantity;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WebUserFavoriteItem"/> class.
        /// </summary>
        public WebUserFavoriteItem() {
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool lPackageHeader {
            get {
                return this._lPackageHeader;
            }
            set {
                // An equal value returns at once with no validation, no events and no recorded
                // change.
                if ((this._lPackageHeader != value)) {
                    // Raised before the field is written, so change tracking sees the state as it
                    // was before the edit.
                    this.RaiseDataMemberChanging("lPackageHeader");
                    this.ValidateProperty("lPackageHeader", value);
                    this._lPackageHeader = value;
                    this.RaiseDataMemberChanged("lPackageHeader");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int nlAdverbNumber {
            get {
                return this._nlAdverbNumber;
            }
            set {
                if ((this._nlAdverbNumber != value)) {
                    this.RaiseDataMemberChanging("nlAdverbNumber");
                    this.ValidateProperty("nlAdverbNumber", value);
                    this._nlAdverbNumber = value;
                    this.RaiseDataMemberChanged("nlAdverbNumber");
                }
            }
        }
        
        /// <summary>
        /// Editable(false, AllowInitialValue=true) permits only the initial key value. The value
        /// must equal the owning favorite's nlFavoriteCode for the item to pass that favorite's
        /// collection filter.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int nlFavoriteCode {
            get {
                return this._nlFavoriteCode;
            }
            set {
                if ((this._nlFavoriteCode != value)) {
                    this.ValidateProperty("nlFavoriteCode", value);
                    this._nlFavoriteCode = value;
                    // Only PropertyChanged is raised, so a key edit is not announced as a
                    // data-member change.
                    this.RaisePropertyChanged("nlFavoriteCode");
                }
            }
        }
        
        /// <summary>
        /// The second key field. Because the identity pairs it with nlFavoriteCode, two items may
        /// share an order item number as long as their favorite codes differ.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int nlOrderItemNumber {
            get {
                return this._nlOrderItemNumber;
            }
            set {
                if ((this._nlOrderItemNumber != value)) {
                    this.ValidateProperty("nlOrderItemNumber", value);
                    this._nlOrderItemNumber = value;
                    this.RaisePropertyChanged("nlOrderItemNumber");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int nlPackageGroup {
            get {
                return this._nlPackageGroup;
            }
            set {
                if ((this._nlPackageGroup != value)) {
                    this.RaiseDataMemberChanging("nlPackageGroup");
                    this.ValidateProperty("nlPackageGroup", value);
                    this._nlPackageGroup = value;
                    this.RaiseDataMemberChanged("nlPackageGroup");
                }
            }
        }
        
        /// <summary>
        /// Not a key and has no declared association, so nothing in this entity links it to another
        /// item's nlOrderItemNumber.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int nlParentOrderItemNumber {
            get {
                return this._nlParentOrderItemNumber;
            }
            set {
                if ((this._nlParentOrderItemNumber != value)) {
                    this.RaiseDataMemberChanging("nlParentOrderItemNumber");
                    this.ValidateProperty("nlParentOrderItemNumber", value);
                    this._nlParentOrderItemNumber = value;
                    this.RaiseDataMemberChanged("nlParentOrderItemNumber");
                }
            }
        }
        
        /// <summary>
        /// Not a key here, unlike nlPLUCode on WebSalesMenuItemCombo, so it is neither
        /// round-tripped nor part of GetIdentity.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int nlPLUCode {
            get {
                return this._nlPLUCode;
            }
            set {
                if ((this._nlPLUCode != value)) {
                    this.RaiseDataMemberChanging("nlPLUCode");
                    this.ValidateProperty("nlPLUCode", value);
                    this._nlPLUCode = value;
                    this.RaiseDataMemberChanged("nlPLUCode");
                }
            }
        }
        
        /// <summary>
        /// Declared as short, so values range from -32768 to 32767, and no range attribute limits
        /// it further.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short nsSalesQuantity {
            get {
                return this._nsSalesQuantity;
            }
            set {
                if ((this._nsSalesQuantity != value)) {
                    this.RaiseDataMemberChanging("nsSalesQuantity");
                    this.ValidateProperty("nsSalesQuantity", value);
                    this._nsSalesQuantity = value;
                    this.RaiseDataMemberChanged("nsSalesQuantity");
                }
            }
        }
        
        /// <summary>
        /// A two-value EntityKey with the favorite code first. Items with equal pairs are treated
        /// as the same entity.
        /// </summary>
        public override object GetIdentity() {
            return EntityKey.Create(this._nlFavoriteCode, this._nlOrderItemNumber);
        }
    }
}
