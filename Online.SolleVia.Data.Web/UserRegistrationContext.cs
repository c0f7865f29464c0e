/*
 * Gives a client a typed way to call a remote user registration service through a DomainContext,
 * and defines five change-tracked entity types for promotions, modifying items, outlet parameters,
 * prep times and product groups. UserRegistrationContext packs each call's arguments into a
 * dictionary keyed by parameter name and checks them against the method's validation attributes.
 * It then passes them to the DomainContext base, which sends them through the DomainClient chosen
 * in the constructor; by default that is a WebDomainClient at a relative .svc address. Every
 * entity setter follows one order: skip equal values, announce the change, validate, store, then
 * announce completion, so the base Entity can track edits and raise notifications. Each entity
 * hands its key to GetIdentity so its container can tell instances apart. Warning 1591 (missing
 * XML documentation on public members) is turned off here and turned back on at the end of the
 * file.
 */
#pragma warning disable 1591

namespace Online.SolleVia.Data.Web {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using Online.SolleVia.Resources;
    
    
    /// <summary>
    /// The 'UserRegistrationContext' domain service.
    /// </summary>
    public sealed class UserRegistrationContext : DomainContext {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UserRegistrationContext"/> class.
        /// </summary>
        public UserRegistrationContext() : 
                this(new WebDomainClient<IUserRegistrationServiceContract>(new System.Uri("Online-SolleVia-Data-Web-UserRegistrationService.svc", System.UriKind.Relative))) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UserRegistrationContext"/> class.
        /// </summary>
        public UserRegistrationContext(System.Uri serviceUri) : 
                this(new WebDomainClient<IUserRegistrationServiceContract>(serviceUri)) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UserRegistrationContext"/> class.
        /// </summary>
        public UserRegistrationContext(DomainClient domainClient) : 
                base(domainClient) {
        }
        
        /// <summary>
        /// Gets the set of <see cref="RegistrationData"/> entities that can be queried using
        /// the <see cref="UserRegistrationContext"/> instance.
        /// </summary>
        public EntitySet<RegistrationData> RegistrationDatas {
            // The set is not built on each call; it is fetched from the container made by
            // CreateEntityContainer, so every RegistrationData loaded into this context lands in
            // the same set.
            get {
                // GetEntitySet only finds types that the container registered in its constructor,
                // so adding an entity property here also needs a matching CreateEntitySet call
                // there.
                return this.EntityContainer.GetEntitySet<RegistrationData>();
            }
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery`1"/> representing calls to the <see cref="UserRegistrationService.GetUsers"/>
        /// query.
        /// </summary>
        public EntityQuery<RegistrationData> GetUsersQuery() {
            // ValidateMethod runs this method's validation rules before a query object exists;
            // null means there are no parameter values to check.
            this.ValidateMethod("GetUsersQuery", null);
            // The arguments name the server query "GetUsers" (BeginGetUsers in the contract) and
            // pass no parameters. hasSideEffects is false, which fits the WebGet attribute on
            // BeginGetUsers, and isComposable is true, so callers may add filters or ordering. The
            // query is only built here; it runs when passed to the context's Load.
            return base.CreateQuery<RegistrationData>("GetUsers", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="InvokeOperation`1"/> representing calls to the <see cref="UserRegistrationService.CreateUser"/>
        /// invoke operation.
        /// </summary>
        /// <param name="user">
        /// The value of the user parameter to the remote domain operation.
        /// </param>
        /// <param name="password">
        /// The value of the password parameter to the remote domain operation.
        /// </param>
        /// <param name="callback">
        /// An optional callback invoked when the operation has completed.
        /// </param>
        /// <param name="userState">
        /// An optional user-supplied state object that will be passed along to the <paramref name="callback"/>
        /// delegate when it is invoked. It is not used by the framework, and does not need
        /// to be provided when calling <see cref="InvokeOperation`1.Completed"/> from within
        /// the callback.
        /// </param>
        /// <returns>
        /// The new <see cref="InvokeOperation`1"/> instance.
        /// </returns>
        public InvokeOperation<CreateUserStatus> CreateUser(RegistrationData user, [Required(ErrorMessageResourceType=typeof(ValidationErrorResources), ErrorMessageResourceName="ValidationErrorRequiredField")] [StringLength(50, ErrorMessageResourceType=typeof(ValidationErrorResources), ErrorMessageResourceName="ValidationErrorBadPasswordLength", MinimumLength=7)] string password, Action<InvokeOperation<CreateUserStatus>> callback, object userState) {
            // The dictionary keys must equal the remote operation's parameter names, because the
            // values travel by name rather than by position.
            System.Collections.Generic.Dictionary<string, object> parameterValues = new System.Collections.Generic.Dictionary<string, object>();
            parameterValues.Add("user", user);
            parameterValues.Add("password", password);
            // Validation happens before any request is sent. The Required and StringLength
            // attributes on password are applied here, so null or an empty string fails. A
            // 6-character password fails the 7 to 50 length rule, while an 8-character one passes.
            // A failure throws a ValidationException and nothing is invoked.
            this.ValidateMethod("CreateUser", parameterValues);
            // The true argument marks CreateUser as having side effects, so it is not treated as a
            // cacheable GET. The untyped operation is cast to InvokeOperation<CreateUserStatus>,
            // whose Value holds the returned status once the operation completes, at which point
            // callback, if given, is called with userState available on the operation.
            return ((InvokeOperation<CreateUserStatus>)(this.InvokeOperation("CreateUser", typeof(CreateUserStatus), parameterValues, true, callback, userState)));
        }
        
        /// <summary>
        /// Creates a new <see cref="InvokeOperation`1"/> representing calls to the <see cref="UserRegistrationService.CreateUser"/>
        /// invoke operation.
        /// </summary>
        /// <param name="user">
        /// The value of the user parameter to the remote domain operation.
        /// </param>
        /// <param name="password">
        /// The value of the password parameter to the remote domain operation.
        /// </param>
        /// <returns>
        /// The new <see cref="InvokeOperation`1"/> instance.
        /// </returns>
        public InvokeOperation<CreateUserStatus> CreateUser(RegistrationData user, [Required(ErrorMessageResourceType=typeof(ValidationErrorResources), ErrorMessageResourceName="ValidationErrorRequiredField")] [StringLength(50, ErrorMessageResourceType=typeof(ValidationErrorResources), ErrorMessageResourceName="ValidationErrorBadPasswordLength", MinimumLength=7)] string password) {
            // Builds the same name-keyed arguments as the callback overload; only the completion
            // handling differs.
            System.Collections.Generic.Dictionary<string, object> parameterValues = new System.Collections.Generic.Dictionary<string, object>();
            parameterValues.Add("user", user);
            parameterValues.Add("password", password);
            // The password rules are checked here as well, so both overloads reject the same
            // inputs before any network call.
            this.ValidateMethod("CreateUser", parameterValues);
            // With no callback and no user state, the caller learns the result only by watching
            // the returned operation, for example its Completed event or IsComplete.
            return ((InvokeOperation<CreateUserStatus>)(this.InvokeOperation("CreateUser", typeof(CreateUserStatus), parameterValues, true, null, null)));
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="UserRegistrationContextEntityContainer"/>
        /// entity container.
        /// </summary>
        protected override EntityContainer CreateEntityContainer() {
            // The DomainContext base calls this to get its container; the types registered in that
            // container decide which entity sets this context can return.
            return new UserRegistrationContextEntityContainer();
        }
        
        /// <summary>
        /// Service contract for the 'UserRegistrationService' domain service.
        /// </summary>
        [System.ServiceModel.ServiceContractAttribute()]
        public interface IUserRegistrationServiceContract {
            
            /// <summary>
            /// Asynchronously invokes the 'CreateUser' operation.
            /// </summary>
            /// <param name="user">The value for the 'user' parameter of this action.</param>
            /// <param name="password">The value for the 'password' parameter of this action.</param>
            /// <param name="callback">Callback to invoke on completion.</param>
            /// <param name="asyncState">Optional state object.</param>
            /// <returns>An IAsyncResult that can be used to monitor the request.</returns>
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/UserRegistrationService/CreateUserDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/UserRegistrationService/CreateUser", ReplyAction="http://tempuri.org/UserRegistrationService/CreateUserResponse")]
            System.IAsyncResult BeginCreateUser(RegistrationData user, string password, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Completes the asynchronous operation begun by 'BeginCreateUser'.
            /// </summary>
            /// <param name="result">The IAsyncResult returned from 'BeginCreateUser'.</param>
            /// <returns>The 'CreateUserStatus' returned from the 'CreateUser' operation.</returns>
            CreateUserStatus EndCreateUser(System.IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the 'GetUsers' operation.
            /// </summary>
            /// <param name="callback">Callback to invoke on completion.</param>
            /// <param name="asyncState">Optional state object.</param>
            /// <returns>An IAsyncResult that can be used to monitor the request.</returns>
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/UserRegistrationService/GetUsersDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/UserRegistrationService/GetUsers", ReplyAction="http://tempuri.org/UserRegistrationService/GetUsersResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetUsers(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Completes the asynchronous operation begun by 'BeginGetUsers'.
            /// </summary>
            /// <param name="result">The IAsyncResult returned from 'BeginGetUsers'.</param>
            /// <returns>The 'QueryResult' returned from the 'GetUsers' operation.</returns>
            QueryResult<RegistrationData> EndGetUsers(System.IAsyncResult result);
        }
        
        /// <summary>
        /// Registers exactly one entity set, so this context can hold RegistrationData and nothing
        /// else, including none of the entity classes declared below.
        /// </summary>
        internal sealed class UserRegistrationContextEntityContainer : EntityContainer {
            
            public UserRegistrationContextEntityContainer() {
                // EntitySetOperations.None makes the set read-only on the client: RegistrationData
                // entities can be loaded but not added, edited or removed for submission. New
                // users are instead sent through the CreateUser invoke operation.
                this.CreateEntitySet<RegistrationData>(EntitySetOperations.None);
            }
        }
    }
    
    /// <summary>
    /// The 'WebAdjustment' entity class.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class WebAdjustment : Entity {
        
        /// <summary>
        /// The backing fields below hold the raw values; the properties layer change notification
        /// and validation on top, and GetIdentity reads _nlWebPromotionalCode directly.
        /// </summary>
        private System.Nullable<System.DateTime> _dPromotionalEndDate;
        
        private System.Nullable<System.DateTime> _dPromotionalStartDate;
        
        private bool _lAllowMultipleOnCheck;
        
        private bool _lAllowWithOtherPromotions;
        
        private decimal _ndMinCheckValue;
        
        private int _nlMaxNumberGlobal;
        
        private int _nlMaxNumberPerUser;
        
        private int _nlReferenceNumber;
        
        private int _nlWebPromotionalCode;
        
        private string _tDescription;
        
        private string _tWebPromotionalCode;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WebAdjustment"/> class.
        /// </summary>
        public WebAdjustment() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> dPromotionalEndDate {
            get {
                return this._dPromotionalEndDate;
            }
            set {
                // The equality check comes first, so assigning the current value raises no events
                // and leaves the entity unmodified. For this nullable date, null against null
                // counts as equal, while null against any date counts as a change.
                if ((this._dPromotionalEndDate != value)) {
                    // Changing is raised before the value is stored so the base Entity sees the
                    // edit while the old value is still in place.
                    this.RaiseDataMemberChanging("dPromotionalEndDate");
                    // Validation runs before the assignment; if it throws, the field keeps its old
                    // value and no Changed notification follows.
                    this.ValidateProperty("dPromotionalEndDate", value);
                    this._dPromotionalEndDate = value;
                    // Raised after the store so listeners read the new value through the getter.
                    this.RaiseDataMemberChanged("dPromotionalEndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> dPromotionalStartDate {
            get {
                return this._dPromotionalStartDate;
            }
            set {
                if ((this._dPromotionalStartDate != value)) {
                    this.RaiseDataMemberChanging("dPromotionalStartDate");
                    this.ValidateProperty("dPromotionalStartDate", value);
                    this._dPromotionalStartDate = value;
                    this.RaiseDataMemberChanged("dPromotionalStartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool lAllowMultipleOnCheck {
            get {
                return this._lAllowMultipleOnCheck;
            }
            set {
                if ((this._lAllowMultipleOnCheck != value)) {
                    this.RaiseDataMemberChanging("lAllowMultipleOnCheck");
                    this.ValidateProperty("lAllowMultipleOnCheck", value);
                    this._lAllowMultipleOnCheck = value;
                    this.RaiseDataMemberChanged("lAllowMultipleOnCheck");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool lAllowWithOtherPromotions {
            get {
                return this._lAllowWithOtherPromotions;
            }
            set {
                if ((this._lAllowWithOtherPromotions != value)) {
                    this.RaiseDataMemberChanging("lAllowWithOtherPromotions");
                    this.ValidateProperty("lAllowWithOtherPromotions", value);
                    this._lAllowWithOtherPromotions = value;
                    this.RaiseDataMemberChanged("lAllowWithOtherPromotions");
                }
            }
        }
        
        /// <summary>
        /// Decimal comparison is by value, so setting 25.0 when 25.00 is stored counts as equal and
        /// raises nothing.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ndMinCheckValue {
            get {
                return this._ndMinCheckValue;
            }
            set {
                if ((this._ndMinCheckValue != value)) {
                    this.RaiseDataMemberChanging("ndMinCheckValue");
                    this.ValidateProperty("ndMinCheckValue", value);
                    this._ndMinCheckValue = value;
                    this.RaiseDataMemberChanged("ndMinCheckValue");
                }
            }
        }
        
        /// <summary>
        /// No validation attribute is attached, so any int, including 0 or a negative number,
        /// passes ValidateProperty.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int nlMaxNumberGlobal {
            get {
                return this._nlMaxNumberGlobal;
            }
            set {
                if ((this._nlMaxNumberGlobal != value)) {
                    this.RaiseDataMemberChanging("nlMaxNumberGlobal");
                    this.ValidateProperty("nlMaxNumberGlobal", value);
                    this._nlMaxNumberGlobal = value;
                    this.RaiseDataMemberChanged("nlMaxNumberGlobal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int nlMaxNumberPerUser {
            get {
                return this._nlMaxNumberPerUser;
            }
            set {
                if ((this._nlMaxNumberPerUser != value)) {
                    this.RaiseDataMemberChanging("nlMaxNumberPerUser");
                    this.ValidateProperty("nlMaxNumberPerUser", value);
                    this._nlMaxNumberPerUser = value;
                    this.RaiseDataMemberChanged("nlMaxNumberPerUser");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int nlReferenceNumber {
            get {
                return this._nlReferenceNumber;
            }
            set {
                if ((this._nlReferenceNumber != value)) {
                    this.RaiseDataMemberChanging("nlReferenceNumber");
                    this.ValidateProperty("nlReferenceNumber", value);
                    this._nlReferenceNumber = value;
                    this.RaiseDataMemberChanged("nlReferenceNumber");
                }
            }
        }
        
        /// <summary>
        /// This is the key. Editable(false, AllowInitialValue=true) lets the value be set once on a
        /// new entity but rejects later edits. The DatabaseGenerated Identity option marks the
        /// value as assigned by the database, so a new instance holds 0, the int default, until a
        /// stored value arrives. RoundtripOriginal sends the original value back with updates.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int nlWebPromotionalCode {
            get {
                return this._nlWebPromotionalCode;
            }
            set {
                // The key setter skips the DataMemberChanging and DataMemberChanged calls, so a
                // key change is not tracked as a data edit. It only validates, which is where the
                // Editable rule applies, and raises PropertyChanged.
                if ((this._nlWebPromotionalCode != value)) {
                    this.ValidateProperty("nlWebPromotionalCode", value);
                    this._nlWebPromotionalCode = value;
                    this.RaisePropertyChanged("nlWebPromotionalCode");
                }
            }
        }
        
        /// <summary>
        /// Required together with StringLength(500) means ValidateProperty throws for null, for an
        /// empty string or for 501 characters, while exactly 500 characters passes.
        /// </summary>
        [Required()]
        [StringLength(500)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tDescription {
            get {
                return this._tDescription;
            }
            set {
                if ((this._tDescription != value)) {
                    this.RaiseDataMemberChanging("tDescription");
                    this.ValidateProperty("tDescription", value);
                    this._tDescription = value;
                    this.RaiseDataMemberChanged("tDescription");
                }
            }
        }
        
        /// <summary>
        /// The code text is required and capped at 50 characters, so an empty code or a
        /// 51-character code is rejected in the setter before it is stored.
        /// </summary>
        [Required()]
        [StringLength(50)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tWebPromotionalCode {
            get {
                return this._tWebPromotionalCode;
            }
            set {
                if ((this._tWebPromotionalCode != value)) {
                    this.RaiseDataMemberChanging("tWebPromotionalCode");
                    this.ValidateProperty("tWebPromotionalCode", value);
                    this._tWebPromotionalCode = value;
                    this.RaiseDataMemberChanged("tWebPromotionalCode");
                }
            }
        }
        
        /// <summary>
        /// Returns the boxed key field directly, bypassing the getter; two WebAdjustment objects
        /// with the same nlWebPromotionalCode are treated as the same entity by identity.
        /// </summary>
        public override object GetIdentity() {
            return this._nlWebPromotionalCode;
        }
    }
    
    /// <summary>
    /// The 'WebModifyingItem' entity class.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class WebModifyingItem : Entity {
        
        private System.DateTime _dTimeStamp;
        
        private bool _lDeleted;
        
        private bool _lWebMenuDisplay;
        
        /// <summary>
        /// Stays null until the Modifier getter first runs, which creates it; it then holds the
        /// link to the associated Modifier.
        /// </summary>
        private EntityRef<Modifier> _modifier;
        
        private int _nlModifyingCode;
        
        private int _nlModifyingItemCode;
        
        private int _nlModifyingItemType;
        
        private int _nlOrder;
        
        private int _nlSalesItemImageID;
        
        private int _nlWebModifyingItemID;
        
        private string _tSalesDescription;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WebModifyingItem"/> class.
        /// </summary>
        public WebModifyingItem() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dTimeStamp {
            get {
                return this._dTimeStamp;
            }
            set {
                if ((this._dTimeStamp != value)) {
                    this.RaiseDataMemberChanging("dTimeStamp");
                    this.ValidateProperty("dTimeStamp", value);
                    this._dTimeStamp = value;
                    this.RaiseDataMemberChanged("dTimeStamp");
                }
            }
        }
        
        /// <summary>
        /// A plain data flag: setting it only changes this value and marks the entity modified; it
        /// does not remove the item from any entity set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Links this item to a Modifier by matching nlModifyingCode on both sides, with this side
        /// holding the foreign key. The navigation property has no DataMember and is XmlIgnore'd,
        /// so only nlModifyingCode travels as data.
        /// </summary>
        [Association("Modifier_WebModifyingItem", "nlModifyingCode", "nlModifyingCode", IsForeignKey=true)]
        [System.Xml.Serialization.XmlIgnore()]
        public Modifier Modifier {
            get {
                // The EntityRef is created on first access with FilterModifier as its match rule.
                // The Modifier it returns is one that is already present alongside this item and
                // whose nlModifyingCode matches; if none is present, the result is null.
                if ((this._modifier == null)) {
                    this._modifier = new EntityRef<Modifier>(this, "Modifier", this.FilterModifier);
                }
                return this._modifier.Entity;
            }
            set {
                // The comparison reads through the getter, which also makes sure _modifier exists
                // before the assignment below dereferences it.
                if ((this.Modifier != value)) {
                    this.ValidateProperty("Modifier", value);
                    // The foreign key is set before the reference so the two agree. Assigning a
                    // Modifier whose nlModifyingCode is 12 sets this item's nlModifyingCode to 12
                    // and raises that property's own change events.
                    if ((value != null)) {
                        this.nlModifyingCode = value.nlModifyingCode;
                    }
                    else {
                        // Clearing the reference resets the foreign key to 0, the int default,
                        // rather than leaving the old code behind.
                        this.nlModifyingCode = default(int);
                    }
                    // The reference is stored only after the key is updated. Only PropertyChanged
                    // is raised, because the navigation property is not a tracked data member.
                    this._modifier.Entity = value;
                    this.RaisePropertyChanged("Modifier");
                }
            }
        }
        
        /// <summary>
        /// RoundtripOriginal sends this foreign key's original value back with updates, next to its
        /// current value.
        /// </summary>
        [RoundtripOriginal()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int nlModifyingCode {
            get {
                return this._nlModifyingCode;
            }
            set {
                if ((this._nlModifyingCode != value)) {
                    this.RaiseDataMemberChanging("nlModifyingCode");
                    this.ValidateProperty("nlModifyingCode", value);
                    this._nlModifyingCode = value;
                    this.RaiseDataMemberChanged("nlModifyingCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int nlModifyingItemCode {
            get {
                return this._nlModifyingItemCode;
            }
            set {
                if ((this._nlModifyingItemCode != value)) {
                    this.RaiseDataMemberChanging("nlModifyingItemCode");
                    this.ValidateProperty("nlModifyingItemCode", value);
                    this._nlModifyingItemCode = value;
                    this.RaiseDataMemberChanged("nlModifyingItemCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int nlModifyingItemType {
            get {
                return this._nlModifyingItemType;
            }
            set {
                if ((this._nlModifyingItemType != value)) {
                    this.RaiseDataMemberChanging("nlModifyingItemType");
                    this.ValidateProperty("nlModifyingItemType", value);
                    this._nlModifyingItemType = value;
                    this.RaiseDataMemberChanged("nlModifyingItemType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int nlSalesItemImageID {
            get {
                return this._nlSalesItemImageID;
            }
            set {
                if ((this._nlSalesItemImageID != value)) {
                    this.RaiseDataMemberChanging("nlSalesItemImageID");
                    this.ValidateProperty("nlSalesItemImageID", value);
                    this._nlSalesItemImageID = value;
                    this.RaiseDataMemberChanged("nlSalesItemImageID");
                }
            }
        }
        
        /// <summary>
        /// This is the key, with the same rules as the other identity keys here: it can be set once
        /// on a new entity, it is assigned by the database and it roundtrips its original value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int nlWebModifyingItemID {
            get {
                return this._nlWebModifyingItemID;
            }
            set {
                // Like the other key setters, this one only validates and raises PropertyChanged,
                // without change-tracking notifications.
                if ((this._nlWebModifyingItemID != value)) {
                    this.ValidateProperty("nlWebModifyingItemID", value);
                    this._nlWebModifyingItemID = value;
                    this.RaisePropertyChanged("nlWebModifyingItemID");
                }
            }
        }
        
        /// <summary>
        /// The sales description is required and limited to 50 characters, so null, an empty string
        /// or 51 characters throws in the setter.
        /// </summary>
        [Required()]
        [StringLength(50)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// This is the match rule the EntityRef uses: a Modifier matches when its nlModifyingCode
        /// equals this item's. The rule reads the current property each time it is evaluated.
        /// </summary>
        private bool FilterModifier(Modifier entity) {
            return (entity.nlModifyingCode == this.nlModifyingCode);
        }
        
        /// <summary>
        /// Identity is the boxed nlWebModifyingItemID field and is unaffected by the Modifier link
        /// or nlModifyingCode.
        /// </summary>
        public override object GetIdentity() {
            return this._nlWebModifyingItemID;
        }
    }
    
    /// <summary>
    /// The 'WebOutletParameter' entity class.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class WebOutletParameter : Entity {
        
        /// <summary>
        /// The backing fields for outlet settings; the key field _nlOutletCode is also what
        /// GetIdentity returns.
        /// </summary>
        private bool _lEnabled;
        
        private decimal _ndMinCashValue;
        
        private int _nlCanceMinBeforePrep;
        
        private int _nlOutletCode;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WebOutletParameter"/> class.
        /// </summary>
        public WebOutletParameter() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool lEnabled {
            get {
                return this._lEnabled;
            }
            set {
                if ((this._lEnabled != value)) {
                    this.RaiseDataMemberChanging("lEnabled");
                    this.ValidateProperty("lEnabled", value);
                    this._lEnabled = value;
                    this.RaiseDataMemberChanged("lEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ndMinCashValue {
            get {
                return this._ndMinCashValue;
            }
            set {
                if ((this._ndMinCashValue != value)) {
                    this.RaiseDataMemberChanging("ndMinCashValue");
                    this.ValidateProperty("ndMinCashValue", value);
                    this._ndMinCashValue = value;
                    this.RaiseDataMemberChanged("ndMinCashValue");
                }
            }
        }
        
        /// <summary>
        /// No validation attribute is attached, so any minute count, including 0 or a negative
        /// number, is stored as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int nlCanceMinBeforePrep {
            get {
                return this._nlCanceMinBeforePrep;
            }
            set {
                if ((this._nlCanceMinBeforePrep != value)) {
                    this.RaiseDataMemberChanging("nlCanceMinBeforePrep");
                    this.ValidateProperty("nlCanceMinBeforePrep", value);
                    this._nlCanceMinBeforePrep = value;
                    this.RaiseDataMemberChanged("nlCanceMinBeforePrep");
                }
            }
        }
        
        /// <summary>
        /// This key has no DatabaseGenerated attribute, unlike the keys of WebAdjustment,
        /// WebModifyingItem and WebProductGroup, so nothing here marks it as database-assigned. It
        /// can still be set only once on a new entity.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Identity is the outlet code, so one WebOutletParameter stands for each distinct
        /// nlOutletCode value.
        /// </summary>
        public override object GetIdentity() {
            return this._nlOutletCode;
        }
    }
    
    /// <summary>
    /// The 'WebPrepTime' entity class.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class WebPrepTime : Entity {
        
        /// <summary>
        /// A decimal backing field serves as this entity's key; see ndValueAmount.
        /// </summary>
        private decimal _ndValueAmount;
        
        private int _nlMinutes;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WebPrepTime"/> class.
        /// </summary>
        public WebPrepTime() {
        }
        
        /// <summary>
        /// The key here is a decimal amount, not an int. Decimal equality is by value, so 10.0 and
        /// 10.00 count as the same key in the setter's check, and the setter raises nothing when
        /// switching between them.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ndValueAmount {
            get {
                return this._ndValueAmount;
            }
            set {
                if ((this._ndValueAmount != value)) {
                    this.ValidateProperty("ndValueAmount", value);
                    this._ndValueAmount = value;
                    this.RaisePropertyChanged("ndValueAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int nlMinutes {
            get {
                return this._nlMinutes;
            }
            set {
                // nlMinutes is the only non-key data on this entity and follows the full
                // tracked-setter sequence.
                if ((this._nlMinutes != value)) {
                    this.RaiseDataMemberChanging("nlMinutes");
                    this.ValidateProperty("nlMinutes", value);
                    this._nlMinutes = value;
                    this.RaiseDataMemberChanged("nlMinutes");
                }
            }
        }
        
        /// <summary>
        /// Returns the boxed decimal; boxed decimals compare by value, so entities keyed 10.0 and
        /// 10.00 share one identity.
        /// </summary>
        public override object GetIdentity() {
            return this._ndValueAmount;
        }
    }
    
    /// <summary>
    /// The 'WebProductGroup' entity class.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class WebProductGroup : Entity {
        
        /// <summary>
        /// The backing fields for product groups; _nlRecordID holds the key, and the two code
        /// fields are ordinary data.
        /// </summary>
        private bool _lSuppressDescriptionOnWeb;
        
        private int _nlPosition;
        
        private int _nlRecordID;
        
        private int _nlWebProductCode;
        
        private int _nlWebProductGroupCode;
        
        private string _tDescription;
        
        private string _tImageName;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WebProductGroup"/> class.
        /// </summary>
        public WebProductGroup() {
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool lSuppressDescriptionOnWeb {
            get {
                return this._lSuppressDescriptionOnWeb;
            }
            set {
                if ((this._lSuppressDescriptionOnWeb != value)) {
                    this.RaiseDataMemberChanging("lSuppressDescriptionOnWeb");
                    this.ValidateProperty("lSuppressDescriptionOnWeb", value);
                    this._lSuppressDescriptionOnWeb = value;
                    this.RaiseDataMemberChanged("lSuppressDescriptionOnWeb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        /// This key is database-assigned, can be set once on a new entity and roundtrips its
        /// original value. It is a record ID, separate from the group and product code fields.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int nlRecordID {
            get {
                return this._nlRecordID;
            }
            set {
                if ((this._nlRecordID != value)) {
                    this.ValidateProperty("nlRecordID", value);
                    this._nlRecordID = value;
                    this.RaisePropertyChanged("nlRecordID");
                }
            }
        }
        
        /// <summary>
        /// nlWebProductCode carries no key or association attribute, so it is plain data here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int nlWebProductCode {
            get {
                return this._nlWebProductCode;
            }
            set {
                if ((this._nlWebProductCode != value)) {
                    this.RaiseDataMemberChanging("nlWebProductCode");
                    this.ValidateProperty("nlWebProductCode", value);
                    this._nlWebProductCode = value;
                    this.RaiseDataMemberChanged("nlWebProductCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int nlWebProductGroupCode {
            get {
                return this._nlWebProductGroupCode;
            }
            set {
                if ((this._nlWebProductGroupCode != value)) {
                    this.RaiseDataMemberChanging("nlWebProductGroupCode");
                    this.ValidateProperty("nlWebProductGroupCode", value);
                    this._nlWebProductGroupCode = value;
                    this.RaiseDataMemberChanged("nlWebProductGroupCode");
                }
            }
        }
        
        /// <summary>
        /// StringLength without Required means null or an empty description is accepted, while 301
        /// characters throws.
        /// </summary>
        [StringLength(300)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tDescription {
            get {
                return this._tDescription;
            }
            set {
                if ((this._tDescription != value)) {
                    this.RaiseDataMemberChanging("tDescription");
                    this.ValidateProperty("tDescription", value);
                    this._tDescription = value;
                    this.RaiseDataMemberChanged("tDescription");
                }
            }
        }
        
        /// <summary>
        /// The image name follows the same rule: it is optional, but a value longer than 300
        /// characters fails validation before it is stored.
        /// </summary>
        [StringLength(300)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Identity uses nlRecordID alone, so nothing here stops nlWebProductGroupCode or
        /// nlWebProductCode from repeating across records.
        /// </summary>
        public override object GetIdentity() {
            return this._nlRecordID;
        }
    }
}

#pragma warning restore 1591
