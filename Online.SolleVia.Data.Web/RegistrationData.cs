/*
 * Holds what a new user types when registering, as a client entity. The profile fields are data
 * members: they are serialized under the data contract and tracked through the entity's change
 * notices. The password and its confirmation have no backing field here; they are read on demand
 * through delegates and are only validated. Each data-member setter runs the same steps in order:
 * ignore an equal value, raise the changing notice, validate, write the field, raise the changed
 * notice. UserName is both the key and the identity. Until the view sets the two accessors,
 * Password, PasswordConfirmation and ToLoginParameters see an empty password.
 */
namespace Online.SolleVia.Data.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using Online.SolleVia.Resources;
    
    
    /// <summary>
    /// The 'RegistrationData' entity class: what a new user enters to register. The password is not
    /// a data member; it travels as the separate password parameter of CreateUser.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed partial class RegistrationData : Entity {
        
        /// <summary>
        /// Backing fields for the data members below, written by their setters only after the
        /// changing notice and validation have run.
        /// </summary>
        private string _address;
        
        private string _address2;
        
        /// <summary>
        /// A bool field starts false, so the flag reads false until it is set.
        /// </summary>
        private bool _allowEmailPromotions;
        
        private string _answer;
        
        private string _city;
        
        /// <summary>
        /// Starts at 0 until a store code is assigned.
        /// </summary>
        private int _defaultOutletStore;
        
        private string _email;
        
        private string _firstName;
        
        private string _lastName;
        
        private string _mobileNumber;
        
        private string _phoneNumber;
        
        private string _question;
        
        private string _state;
        
        private string _userName;
        
        private string _zipCode;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationData"/> class.
        /// </summary>
        public RegistrationData() {
        }
        
        [DataMember()]
        public string Address {
            get {
                return this._address;
            }
            set {
                // Strings compare by content here, so assigning the text already held raises no
                // notices, skips validation and leaves the entity unchanged.
                if ((this._address != value)) {
                    // Raised while the old value is still in the field, so the base entity can
                    // note the pending change before anything is overwritten.
                    this.RaiseDataMemberChanging("Address");
                    // The incoming value is validated before the write; the same five-step pattern
                    // repeats in every data-member setter below.
                    this.ValidateProperty("Address", value);
                    this._address = value;
                    // Raised last, so anything reacting to the change reads the new value.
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
        
        [DataMember()]
        public bool AllowEmailPromotions {
            get {
                return this._allowEmailPromotions;
            }
            set {
                // For a bool the guard means only a real flip, false to true or back, raises
                // notices and validation.
                if ((this._allowEmailPromotions != value)) {
                    this.RaiseDataMemberChanging("AllowEmailPromotions");
                    this.ValidateProperty("AllowEmailPromotions", value);
                    this._allowEmailPromotions = value;
                    this.RaiseDataMemberChanged("AllowEmailPromotions");
                }
            }
        }
        
        [DataMember()]
        public string Answer {
            get {
                return this._answer;
            }
            set {
                if ((this._answer != value)) {
                    this.RaiseDataMemberChanging("Answer");
                    this.ValidateProperty("Answer", value);
                    this._answer = value;
                    this.RaiseDataMemberChanged("Answer");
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
        public int DefaultOutletStore {
            get {
                return this._defaultOutletStore;
            }
            set {
                // Assigning the store number already held is ignored, with no notices.
                if ((this._defaultOutletStore != value)) {
                    this.RaiseDataMemberChanging("DefaultOutletStore");
                    this.ValidateProperty("DefaultOutletStore", value);
                    this._defaultOutletStore = value;
                    this.RaiseDataMemberChanged("DefaultOutletStore");
                }
            }
        }
        
        [DataMember()]
        public string Email {
            get {
                return this._email;
            }
            set {
                if ((this._email != value)) {
                    this.RaiseDataMemberChanging("Email");
                    this.ValidateProperty("Email", value);
                    this._email = value;
                    this.RaiseDataMemberChanged("Email");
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
        public string Question {
            get {
                return this._question;
            }
            set {
                if ((this._question != value)) {
                    this.RaiseDataMemberChanging("Question");
                    this.ValidateProperty("Question", value);
                    this._question = value;
                    this.RaiseDataMemberChanged("Question");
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
        
        /// <summary>
        /// The user name doubles as the e-mail address (the registration copies it to Email), so it
        /// must be given and must read as an e-mail address.
        /// </summary>
        [DataMember()]
        [Key()]
        [Required(ErrorMessageResourceName="ValidationErrorRequiredField", ErrorMessageResourceType=typeof(ValidationErrorResources))]
        [RegularExpression(@"^[^@\s]+@[^@\s]+\.[^@\s]+$", ErrorMessageResourceName="ValidationErrorInvalidEmail", ErrorMessageResourceType=typeof(ValidationErrorResources))]
        public string UserName {
            get {
                return this._userName;
            }
            set {
                // Same guard and order as the other setters, so the Required and pattern
                // attributes above are checked on every real change of the user name.
                if ((this._userName != value)) {
                    this.RaiseDataMemberChanging("UserName");
                    this.ValidateProperty("UserName", value);
                    // GetIdentity reads this same field, so writing it also changes the entity's
                    // identity.
                    this._userName = value;
                    this.RaiseDataMemberChanged("UserName");
                }
            }
        }
        
        [DataMember()]
        public string ZipCode {
            get {
                return this._zipCode;
            }
            set {
                if ((this._zipCode != value)) {
                    this.RaiseDataMemberChanging("ZipCode");
                    this.ValidateProperty("ZipCode", value);
                    this._zipCode = value;
                    this.RaiseDataMemberChanged("ZipCode");
                }
            }
        }
        
        /// <summary>
        /// Computes a value from the key fields that uniquely identifies this entity instance.
        /// </summary>
        public override object GetIdentity() {
            // The key is the user name alone, so two instances with equal user names share one
            // identity; before UserName is set the identity is null.
            return this._userName;
        }
        
        /// <summary>
        /// The operation under way for this registration: the CreateUser invoke operation, then the
        /// login that follows a successful registration.
        /// </summary>
        [Display(AutoGenerateField=false)]
        public OperationBase CurrentOperation { get; set; }
        
        /// <summary>
        /// Reads the password the user typed; the view model sets it.
        /// </summary>
        [Display(AutoGenerateField=false)]
        public Func<string> PasswordAccessor { get; set; }
        
        /// <summary>
        /// Reads the password confirmation the user typed; the view model sets it.
        /// </summary>
        [Display(AutoGenerateField=false)]
        public Func<string> PasswordConfirmationAccessor { get; set; }
        
        /// <summary>
        /// The password, read through <see cref="PasswordAccessor"/> so that it is never stored on
        /// the entity. Setting it only validates the value.
        /// </summary>
        [Required(ErrorMessageResourceName="ValidationErrorRequiredField", ErrorMessageResourceType=typeof(ValidationErrorResources))]
        [StringLength(50, MinimumLength=7, ErrorMessageResourceName="ValidationErrorBadPasswordLength", ErrorMessageResourceType=typeof(ValidationErrorResources))]
        public string Password {
            get {
                // With no accessor attached the password reads as an empty string, which fails the
                // Required attribute when the object is validated.
                return (this.PasswordAccessor == null) ? string.Empty : this.PasswordAccessor();
            }
            set {
                // The passed value is checked against Required and the 7 to 50 character length,
                // so "abc123" (6 characters) fails and "abc1234" passes. The value is not kept:
                // the getter still reads the accessor, and no change notice is raised because
                // Password is not a data member.
                this.ValidateProperty("Password", value);
            }
        }
        
        /// <summary>
        /// The confirmation, read through <see cref="PasswordConfirmationAccessor"/>; it must equal
        /// <see cref="Password"/> (case-sensitive).
        /// </summary>
        [Required(ErrorMessageResourceName="ValidationErrorRequiredField", ErrorMessageResourceType=typeof(ValidationErrorResources))]
        [CustomValidation(typeof(RegistrationData), "CheckPasswordConfirmation")]
        public string PasswordConfirmation {
            get {
                // Read fresh on each call, falling back to an empty string while no accessor is
                // attached.
                return (this.PasswordConfirmationAccessor == null) ? string.Empty : this.PasswordConfirmationAccessor();
            }
            set {
                // Runs Required and the custom check on the passed value; the custom check
                // compares it with whatever Password reads from its accessor at that moment.
                this.ValidateProperty("PasswordConfirmation", value);
            }
        }
        
        /// <summary>
        /// Target of the CustomValidation attribute on PasswordConfirmation. The context's object
        /// must be a RegistrationData, since the cast below throws for any other type.
        /// </summary>
        public static ValidationResult CheckPasswordConfirmation(string passwordConfirmation, ValidationContext validationContext) {
            // Ordinal string equality against the accessor's current password: "abc1234" against
            // "abc1234" succeeds, and against "abc1235" fails.
            if (((RegistrationData)validationContext.ObjectInstance).Password == passwordConfirmation) {
                return ValidationResult.Success;
            }
            // The error names PasswordConfirmation as its member, so it is attached to that
            // property rather than to Password.
            return new ValidationResult(ValidationErrorResources.ValidationErrorPasswordConfirmationMismatch, new string[] { "PasswordConfirmation" });
        }
        
        /// <summary>
        /// The login parameters for signing in as the user just registered.
        /// </summary>
        public LoginParameters ToLoginParameters() {
            // Password is read from the accessor at this call, so this must run while the accessor
            // still returns the typed text. The login is not persistent and carries no custom
            // data.
            return new LoginParameters(this.UserName, this.Password, false, null);
        }
    }
}
