/*
 * Client-side RIA Services entity for a web stock modifier, identified by the single integer
 * nlWebModifierCode. Besides a required description, it carries a timestamp and two boolean flags.
 * Each of these goes through the tracked setter sequence of changing, validate, store and changed.
 * The key setter raises only PropertyChanged. No associations are declared, and GetIdentity
 * returns the bare key rather than a composite EntityKey.
 */
namespace Online.SolleVia.Data.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The 'WebStockModifier' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class WebStockModifier : Entity {
        
        private System.DateTime _dTimeStamp;
        
        private bool _lDeleted;
        
        private bool _lWebMenuDisplay;
        
        private int _nlWebModifierCode;
        
        private string _tWebModifierDescription;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WebStockModifier"/> class.
        /// </summary>
        public WebStockModifier() {
        }
        
        /// <summary>
        /// DateTime is compared by value, and an instance that was never set holds
        /// default(DateTime), which is DateTime.MinValue.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dTimeStamp {
            get {
                return this._dTimeStamp;
            }
            set {
                // An equal value, as DateTime compares it, returns at once with no validation or
                // recorded change.
                if ((this._dTimeStamp != value)) {
                    this.RaiseDataMemberChanging("dTimeStamp");
                    this.ValidateProperty("dTimeStamp", value);
                    this._dTimeStamp = value;
                    this.RaiseDataMemberChanged("dTimeStamp");
                }
            }
        }
        
        /// <summary>
        /// A flag with no validation attributes, and setting it to its current value records
        /// nothing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool lDeleted {
            get {
                return this._lDeleted;
            }
            set {
                if ((this._lDeleted != value)) {
                    this.RaiseDataMemberChanging("lDeleted");
                    this.ValidateProperty("lDeleted", value);
                    this._lDeleted = value;
                    this.RaiseDataMemberChanged("lDeleted");
                }
            }
        }
        
        /// <summary>
        /// A second flag that follows the same tracked sequence as lDeleted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool lWebMenuDisplay {
            get {
                return this._lWebMenuDisplay;
            }
            set {
                if ((this._lWebMenuDisplay != value)) {
                    this.RaiseDataMemberChanging("lWebMenuDisplay");
                    this.ValidateProperty("lWebMenuDisplay", value);
                    this._lWebMenuDisplay = value;
                    this.RaiseDataMemberChanged("lWebMenuDisplay");
                }
            }
        }
        
        /// <summary>
        /// The sole key. Editable(false, AllowInitialValue=true) allows only the initial
        /// assignment, and RoundtripOriginal sends its original value back with the change set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int nlWebModifierCode {
            get {
                return this._nlWebModifierCode;
            }
            set {
                if ((this._nlWebModifierCode != value)) {
                    this.ValidateProperty("nlWebModifierCode", value);
                    this._nlWebModifierCode = value;
                    // Only PropertyChanged is raised, unlike the tracked notifications of the
                    // other members.
                    this.RaisePropertyChanged("nlWebModifierCode");
                }
            }
        }
        
        /// <summary>
        /// Required rejects null and empty strings, and StringLength lets at most 100 characters
        /// pass.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string tWebModifierDescription {
            get {
                return this._tWebModifierDescription;
            }
            set {
                if ((this._tWebModifierDescription != value)) {
                    this.RaiseDataMemberChanging("tWebModifierDescription");
                    this.ValidateProperty("tWebModifierDescription", value);
                    this._tWebModifierDescription = value;
                    this.RaiseDataMemberChanged("tWebModifierDescription");
                }
            }
        }
        
        /// <summary>
        /// The boxed integer itself is the identity, so two modifiers with the same code are
        /// treated as one entity.
        /// </summary>
        public override object GetIdentity() {
            return this._nlWebModifierCode;
        }
    }
}
