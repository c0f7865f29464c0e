/*
 * Client-side RIA Services entity for a user's favorite, keyed by nlFavoriteCode, which the
 * database generates as an identity value. It also records an outlet code and a user GUID. Its
 * items are exposed as a lazily created collection of WebUserFavoriteItem, filtered on the shared
 * favorite code. The non-key setters raise the data-member changing and changed notifications
 * around validation, while the key setter raises only PropertyChanged.
 */
namespace Online.SolleVia.Data.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'WebUserFavorite' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class WebUserFavorite : Entity {
        
        private int _nlFavoriteCode;
        
        private int _nlOutletCode;
        
        private System.Guid _userID;
        
        /// <summary>
        /// Stays null until WebUserFavoriteItems is first read, then holds the filtered collection.
        /// </summary>
        private EntityCollection<WebUserFavoriteItem> _webUserFavoriteItems;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WebUserFavorite"/> class.
        /// </summary>
        public WebUserFavorite() {
        }
        
        /// <summary>
        /// DatabaseGenerated(Identity) marks the value as produced by the database. A favorite
        /// created on the client holds the int default 0 unless something assigns it.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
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
                    this.RaisePropertyChanged("nlFavoriteCode");
                }
            }
        }
        
        /// <summary>
        /// Not part of the key, so it is neither round-tripped nor included in GetIdentity.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Guid is compared by value, so only a different GUID runs the change sequence.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserID {
            get {
                return this._userID;
            }
            set {
                if ((this._userID != value)) {
                    this.RaiseDataMemberChanging("UserID");
                    this.ValidateProperty("UserID", value);
                    this._userID = value;
                    this.RaiseDataMemberChanged("UserID");
                }
            }
        }
        
        /// <summary>
        /// Items belong to this favorite when their nlFavoriteCode equals this one's. There is no
        /// setter: the collection object stays fixed and only its contents change.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("WebUserFavorite_WebUserFavoriteItem", "nlFavoriteCode", "nlFavoriteCode")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public EntityCollection<WebUserFavoriteItem> WebUserFavoriteItems {
            get {
                if ((this._webUserFavoriteItems == null)) {
                    this._webUserFavoriteItems = new EntityCollection<WebUserFavoriteItem>(this, "WebUserFavoriteItems", this.FilterWebUserFavoriteItems);
                }
                return this._webUserFavoriteItems;
            }
        }
        
        /// <summary>
        /// One comparison decides membership. For a favorite with code 12, items with code 12 pass
        /// and every other item fails.
        /// </summary>
        private bool FilterWebUserFavoriteItems(WebUserFavoriteItem entity) {
            if ((entity.nlFavoriteCode != this.nlFavoriteCode)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// The identity is the boxed favorite code alone.
        /// </summary>
        public override object GetIdentity() {
            return this._nlFavoriteCode;
        }
    }
}
