/*
 * Provides the client side of authentication. WebContext gives typed access to the
 * application-wide context and its signed-in user. User holds the profile fields that arrive as
 * data members for that identity. AuthenticationDomainContext builds the GetUser, Login and Logout
 * queries against a relative service address, and loads the users they return into one entity set
 * that allows edits only. Each User data-member setter follows the same order: ignore an equal
 * value, raise the changing notice, validate, store, raise the changed notice.
 */
namespace Online.SolleVia.Data.Web {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    
    
    /// <summary>
    /// Context for the application's services, reached through <see cref="Current"/> once it has been
    /// added to the application's lifetime objects.
    /// </summary>
    public sealed partial class WebContext : WebContextBase {
        
        /// <summary>
        /// Initializes a new instance of the WebContext class.
        /// </summary>
        public WebContext() {
        }
        
        /// <summary>
        /// Gets the context that is registered as a lifetime object with the current application.
        /// </summary>
        public new static WebContext Current {
            get {
                // An explicit cast of the base context: a registered context of another type makes
                // it throw. Declared new, so code holding a WebContextBase reference still gets
                // the untyped base member.
                return ((WebContext)(WebContextBase.Current));
            }
        }
        
        /// <summary>
        /// Gets a user representing the authenticated identity.
        /// </summary>
        public new User User {
            get {
                // Casts the base user to this User type, which throws if the base holds a user of
                // another type. Also declared new, so it hides the base member only through a
                // WebContext reference.
                return ((User)(base.User));
            }
        }
    }
    
    /// <summary>
    /// The 'User' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed partial class User : UserBase {
        
        /// <summary>
        /// Backing fields for the profile data members: the numeric fields start at zero, the bool
        /// at false and the Guid at Guid.Empty until a value is assigned.
        /// </summary>
        private string _address;
        
        private string _address2;
        
        private bool _allowPromotions;
        
        private string _city;
        
        private string _company;
        
        private int _defaultOutletStore;
        
        private string _firstName;
        
        private string _lastName;
        
        private double _latitude;
        
        private double _longitude;
        
        private string _mobileNumber;
        
        private Guid _onlineID;
        
        private decimal _payAtSiteMaxAmount;
        
        private string _phoneNumber;
        
        private int _reliabilityPercentage;
        
        private string _state;
        
        private string _zipcode;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        public User() {
        }
        
        [DataMember()]
        public string Address {
            get {
                return this._address;
            }
            set {
                // Content comparison: setting the same text again raises no notices and skips
                // validation.
                if ((this._address != value)) {
                    this.RaiseDataMemberChanging("Address");
                    // Validation runs after the changing notice and before the write, so handlers
                    // of the changing notice still see the old value.
                    this.ValidateProperty("Address", value);
                    this._address = value;
                    // Raised after the write, so readers see the new address.
                    this.RaiseDataMemberChanged("Address");
                }
            }
        }
        
        [DataMember()]
        public string Address2 {
            get {
                return this._address2;
            }
            set {
                if ((this._address2 != value)) {
                    this.RaiseDataMemberChanging("Address2");
                    this.ValidateProperty("Address2", value);
                    this._address2 = value;
                    this.RaiseDataMemberChanged("Address2");
                }
            }
        }
        
        /// <summary>
        /// Named AllowPromotions, whereas the registration entity calls its flag
        /// AllowEmailPromotions, so the two do not match by name.
        /// </summary>
        [DataMember()]
        public bool AllowPromotions {
            get {
                return this._allowPromotions;
            }
            set {
                if ((this._allowPromotions != value)) {
                    this.RaiseDataMemberChanging("AllowPromotions");
                    this.ValidateProperty("AllowPromotions", value);
                    this._allowPromotions = value;
                    this.RaiseDataMemberChanged("AllowPromotions");
                }
            }
        }
        
        [DataMember()]
        public string City {
            get {
                return this._city;
            }
            set {
                if ((this._city != value)) {
                    this.RaiseDataMemberChanging("City");
                    this.ValidateProperty("City", value);
                    this._city = value;
                    this.RaiseDataMemberChanged("City");
                }
            }
        }
        
        [DataMember()]
        public string Company {
            get {
                return this._company;
            }
            set {
                if ((this._company != value)) {
                    this.RaiseDataMemberChanging("Company");
                    this.ValidateProperty("Company", value);
                    this._company = value;
                    this.RaiseDataMemberChanged("Company");
                }
            }
        }
        
        [DataMember()]
        public int DefaultOutletStore {
            get {
                return this._defaultOutletStore;
            }
            set {
                if ((this._defaultOutletStore != value)) {
                    this.RaiseDataMemberChanging("DefaultOutletStore");
                    this.ValidateProperty("DefaultOutletStore", value);
                    this._defaultOutletStore = value;
                    this.RaiseDataMemberChanged("DefaultOutletStore");
                }
            }
        }
        
        [DataMember()]
        public string FirstName {
            get {
                return this._firstName;
            }
            set {
                if ((this._firstName != value)) {
                    this.RaiseDataMemberChanging("FirstName");
                    this.ValidateProperty("FirstName", value);
                    this._firstName = value;
                    this.RaiseDataMemberChanged("FirstName");
                }
            }
        }
        
        [DataMember()]
        public string LastName {
            get {
                return this._lastName;
            }
            set {
                if ((this._lastName != value)) {
                    this.RaiseDataMemberChanging("LastName");
                    this.ValidateProperty("LastName", value);
                    this._lastName = value;
                    this.RaiseDataMemberChanged("LastName");
                }
            }
        }
        
        [DataMember()]
        public double Latitude {
            get {
                return this._latitude;
            }
            set {
                // Double inequality: NaN never equals itself, so assigning NaN again still raises
                // both notices and validates each time.
                if ((this._latitude != value)) {
                    this.RaiseDataMemberChanging("Latitude");
                    this.ValidateProperty("Latitude", value);
                    this._latitude = value;
                    this.RaiseDataMemberChanged("Latitude");
                }
            }
        }
        
        [DataMember()]
        public double Longitude {
            get {
                return this._longitude;
            }
            set {
                if ((this._longitude != value)) {
                    this.RaiseDataMemberChanging("Longitude");
                    this.ValidateProperty("Longitude", value);
                    this._longitude = value;
                    this.RaiseDataMemberChanged("Longitude");
                }
            }
        }
        
        [DataMember()]
        public string MobileNumber {
            get {
                return this._mobileNumber;
            }
            set {
                if ((this._mobileNumber != value)) {
                    this.RaiseDataMemberChanging("MobileNumber");
                    this.ValidateProperty("MobileNumber", value);
                    this._mobileNumber = value;
                    this.RaiseDataMemberChanged("MobileNumber");
                }
            }
        }
        
        [DataMember()]
        public Guid OnlineID {
            get {
                return this._onlineID;
            }
            set {
                // Compared by value, so assigning Guid.Empty to a fresh user changes nothing,
                // because the field already holds it.
                if ((this._onlineID != value)) {
                    this.RaiseDataMemberChanging("OnlineID");
                    this.ValidateProperty("OnlineID", value);
                    this._onlineID = value;
                    this.RaiseDataMemberChanged("OnlineID");
                }
            }
        }
        
        [DataMember()]
        public decimal PayAtSiteMaxAmount {
            get {
                return this._payAtSiteMaxAmount;
            }
            set {
                // Decimal equality ignores trailing zeros: after 10.0 is stored, assigning 10.00
                // counts as equal and is skipped, leaving the stored 10.0.
                if ((this._payAtSiteMaxAmount != value)) {
                    this.RaiseDataMemberChanging("PayAtSiteMaxAmount");
                    this.ValidateProperty("PayAtSiteMaxAmount", value);
                    this._payAtSiteMaxAmount = value;
                    this.RaiseDataMemberChanged("PayAtSiteMaxAmount");
                }
            }
        }
        
        [DataMember()]
        public string PhoneNumber {
            get {
                return this._phoneNumber;
            }
            set {
                if ((this._phoneNumber != value)) {
                    this.RaiseDataMemberChanging("PhoneNumber");
                    this.ValidateProperty("PhoneNumber", value);
                    this._phoneNumber = value;
                    this.RaiseDataMemberChanged("PhoneNumber");
                }
            }
        }
        
        [DataMember()]
        public int ReliabilityPercentage {
            get {
                return this._reliabilityPercentage;
            }
            set {
                if ((this._reliabilityPercentage != value)) {
                    this.RaiseDataMemberChanging("ReliabilityPercentage");
                    this.ValidateProperty("ReliabilityPercentage", value);
                    this._reliabilityPercentage = value;
                    this.RaiseDataMemberChanged("ReliabilityPercentage");
                }
            }
        }
        
        [DataMember()]
        public string State {
            get {
                return this._state;
            }
            set {
                if ((this._state != value)) {
                    this.RaiseDataMemberChanging("State");
                    this.ValidateProperty("State", value);
                    this._state = value;
                    this.RaiseDataMemberChanged("State");
                }
            }
        }
        
        [DataMember()]
        public string Zipcode {
            get {
                return this._zipcode;
            }
            set {
                if ((this._zipcode != value)) {
                    this.RaiseDataMemberChanging("Zipcode");
                    this.ValidateProperty("Zipcode", value);
                    this._zipcode = value;
                    this.RaiseDataMemberChanged("Zipcode");
                }
            }
        }
    }
    
    /// <summary>
    /// The DomainContext corresponding to the 'AuthenticationService' DomainService.
    /// </summary>
    public sealed partial class AuthenticationDomainContext : AuthenticationDomainContextBase {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationDomainContext"/> class.
        /// </summary>
        public AuthenticationDomainContext() : 
                this(new WebDomainClient<IAuthenticationServiceContract>(new Uri("Online-SolleVia-Data-Web-AuthenticationService.svc", UriKind.Relative))) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationDomainContext"/> class with the specified service URI.
        /// </summary>
        public AuthenticationDomainContext(Uri serviceUri) : 
                this(new WebDomainClient<IAuthenticationServiceContract>(serviceUri)) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationDomainContext"/> class with the specified <paramref name="domainClient"/>.
        /// </summary>
        public AuthenticationDomainContext(DomainClient domainClient) : 
                base(domainClient) {
        }
        
        /// <summary>
        /// Gets the set of <see cref="User"/> entity instances that have been loaded into this <see cref="AuthenticationDomainContext"/> instance.
        /// </summary>
        public EntitySet<User> Users {
            get {
                // The set comes from the container built in CreateEntityContainer; users loaded by
                // the GetUser, Login and Logout queries are kept here.
                return base.EntityContainer.GetEntitySet<User>();
            }
        }
        
        /// <summary>
        /// Gets an EntityQuery instance that can be used to load <see cref="User"/> entity instances using the 'GetUser' query.
        /// </summary>
        public EntityQuery<User> GetUserQuery() {
            // ValidateMethod checks the operation name and its parameters before the query is
            // built; GetUser takes none.
            this.ValidateMethod("GetUserQuery", null);
            // The two flags mark the query as free of side effects and as composable, so callers
            // may add LINQ clauses such as Where before loading.
            return base.CreateQuery<User>("GetUser", null, false, true);
        }
        
        /// <summary>
        /// Gets an EntityQuery instance that can be used to load <see cref="User"/> entity instances using the 'Login' query.
        /// </summary>
        public EntityQuery<User> LoginQuery(string userName, string password, bool isPersistent, string customData) {
            // The dictionary keys name the server operation's parameters, so each must keep its
            // exact spelling.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            parameters.Add("password", password);
            parameters.Add("isPersistent", isPersistent);
            parameters.Add("customData", customData);
            // Validation runs on the filled dictionary, so parameter checks see all four values.
            this.ValidateMethod("LoginQuery", parameters);
            // The password is one of the query parameters, so it is sent with the login request.
            return base.CreateQuery<User>("Login", parameters, false, true);
        }
        
        /// <summary>
        /// Gets an EntityQuery instance that can be used to load <see cref="User"/> entity instances using the 'Logout' query.
        /// </summary>
        public EntityQuery<User> LogoutQuery() {
            this.ValidateMethod("LogoutQuery", null);
            // Takes no parameters; any users it returns load into the same Users set.
            return base.CreateQuery<User>("Logout", null, false, true);
        }
        
        /// <summary>
        /// Creates a new EntityContainer for this DomainContext's EntitySets.
        /// </summary>
        protected override EntityContainer CreateEntityContainer() {
            // Called by the base context when it needs a container; supplies the one that
            // registers the User set.
            return new AuthenticationDomainContextEntityContainer();
        }
        
        /// <summary>
        /// Service contract for the 'AuthenticationService' DomainService.
        /// </summary>
        [ServiceContract()]
        public interface IAuthenticationServiceContract {
        }
        
        /// <summary>
        /// Container holding only the User set.
        /// </summary>
        internal sealed class AuthenticationDomainContextEntityContainer : EntityContainer {
            
            public AuthenticationDomainContextEntityContainer() {
                // EntitySetOperations.Edit lets loaded users be modified and submitted, but the
                // set rejects adding or removing users.
                this.CreateEntitySet<User>(EntitySetOperations.Edit);
            }
        }
    }
}
