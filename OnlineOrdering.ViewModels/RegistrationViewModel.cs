/*
 * Drives a user sign-up form: it holds the registration data, checks the password pair and
 * captcha, lets the user pick a default store, then creates the account and logs the new user in.
 * The store picker's result goes through CurrentOutletCode, which loads the store's address into
 * DefaultStoreDetails. Registration goes through RegisterCmd, which can run only while
 * CaptchaResult is true. CreateUser is asynchronous, and on success a login call follows. The
 * store picker, the outlet loader and the dialog service all report back through callbacks rather
 * than return values.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Controls;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Online.SolleVia.Data.Web;
using GalaSoft.MvvmLight.Messaging;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.ServiceModel.DomainServices.Client;
using Online.SolleVia.Resources;
using System.Collections.ObjectModel;

namespace OnlineOrdering.ViewModels
{
    public class RegistrationViewModel : BaseViewModel
    {
        /// <summary>
        /// Dialog and store-picker services come from ViewModelLocator when the view model is
        /// constructed, not through injection.
        /// </summary>
        readonly IDialogService dialog;
        readonly IStoreLocatorService storeLocatorService;
      
        private UserRegistrationContext userRegistrationContext;

        string _defaultStoreDetails;
        /// <summary>
        /// Stays 0 until a store is chosen, and a 0 here is what gets sent as DefaultOutletStore.
        /// </summary>
        private int _currentOutletCode;

        bool _captachResult;

        RegistrationData _registrationInformation;
        private string _password = "";
        private string _confirmPassword = "";

        ObservableCollection<string> _states;
        ObservableCollection<string> _securityQuestions;

        public RegistrationViewModel()
        {
            dialog = ViewModelLocator.DialogService;
            storeLocatorService = ViewModelLocator.StoreLocatorService;
          

            DataService = ViewModelLocator.DataSource;

          
            // RegisterCmd must be created before CaptchaResult is first assigned, because the
            // CaptchaResult setter calls RaiseCanExecuteChanged on it.
            RegisterCmd = new RelayCommand<DataForm>(ProcessRegistration, (r) => CaptchaResult);           
            CancelCmd = new RelayCommand(() => AppMessages.ShowRegistrationScreen.Send(false));
            SelectStoreCmd = new RelayCommand(ChangeStore);

            userRegistrationContext = new UserRegistrationContext();

            RegistrationInformation = new RegistrationData();
            // Email promotions start opted in, and the first state and first security question are
            // preselected so the combo boxes open with a value.
            RegistrationInformation.AllowEmailPromotions = true;


            States = ComboFunctions.GetStatesList().ToObservableCollection();
            SecurityQuestions = ComboFunctions.GetSecurityQuestionsList().ToObservableCollection();


            RegistrationInformation.State = States.FirstOrDefault();
            RegistrationInformation.Question = SecurityQuestions.FirstOrDefault();

           
            // The registration data reads the passwords through these closures, so it always sees
            // the current view-model values without copying them.
            RegistrationInformation.PasswordAccessor = () => Password;
            RegistrationInformation.PasswordConfirmationAccessor = () => ConfirmPassword;
        }


        #region Commands

        public RelayCommand<DataForm> RegisterCmd { get; set; }
        public RelayCommand CancelCmd { get; set; }
        public RelayCommand SelectStoreCmd { get; set; }
       
        #endregion Commands

        #region Properties
        /// <summary>
        /// Default store addres.
        /// </summary>
        public string DefaultStoreDetails
        {
            get { return _defaultStoreDetails; }
            set
            {
                _defaultStoreDetails = value;
                RaisePropertyChanged("DefaultStoreDetails");
            }
        }

        #region Store Numbers

        public int CurrentOutletCode
        {
            get
            {
                return _currentOutletCode;
            }
            set
            {
                // Zero means no store was chosen. It is never stored, so the previous code stays,
                // and only the placeholder text is shown instead of loading an address.
                if (value == 0)
                    DefaultStoreDetails = language.Get("NoDefaultStoreTest");
                else
                {
                    _currentOutletCode = value;
                    RaisePropertyChanged("CurrentOutletCode");
                    // Setting a nonzero code starts an asynchronous address load that later fills
                    // DefaultStoreDetails.
                    SetupStoreDetails();
                }
            }
        }
        #endregion Store Numbers

        public bool CaptchaResult
        {
            get
            {
                return _captachResult;
            }
            set
            {
                _captachResult = value;
                RaisePropertyChanged("CaptchaResult");
                // Re-queries RegisterCmd's can-execute, which is tied to this value, so the
                // register button enables or disables with the captcha.
                RegisterCmd.RaiseCanExecuteChanged();
            }
        }

        [Required(ErrorMessageResourceName = "ValidationErrorRequiredField", ErrorMessageResourceType = typeof(ValidationErrorResources)),
         StringLength(50, MinimumLength = 7, ErrorMessageResourceName = "ValidationErrorBadPasswordLength", ErrorMessageResourceType = typeof(ValidationErrorResources))]
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                // The field is assigned before validation. If Validator.ValidateProperty throws a
                // ValidationException (empty, or outside 7 to 50 characters), the new value stays
                // stored but no change notification is raised.
                _password = value;
                Validator.ValidateProperty(value, new ValidationContext(this, null, null) { MemberName = "Password", DisplayName = "Password" });
                RaisePropertyChanged("Password");
            }
        }

        [Required(ErrorMessageResourceName = "ValidationErrorRequiredField", ErrorMessageResourceType = typeof(ValidationErrorResources)),
          StringLength(50, MinimumLength = 7, ErrorMessageResourceName = "ValidationErrorBadPasswordLength", ErrorMessageResourceType = typeof(ValidationErrorResources))]
        public string ConfirmPassword
        {
            get
            {
                return _confirmPassword;
            }
            set
            {
                _confirmPassword = value;
                Validator.ValidateProperty(value, new ValidationContext(this, null, null) { MemberName = "ConfirmPassword", DisplayName = "ConfirmPassword" });
                // Each setter compares against the other password. For example, "secret12" against
                // "secret13" throws, and the binding shows the localized message as a validation
                // error.
                if (Password != ConfirmPassword)
                    throw new Exception(language.Get("PasswordDoNotMatchExceptionText"));
                RaisePropertyChanged("ConfirmPassword");
                // Also notifies Password so that bindings on it refresh once the pair matches.
                RaisePropertyChanged("Password");
            }
        }

        public RegistrationData RegistrationInformation
        {
            get
            {
                return _registrationInformation;
            }
            set
            {
                _registrationInformation = value;
                RaisePropertyChanged("RegistrationInformation");
            }
        }

        public ObservableCollection<string> States
        {
            get
            {
                return _states;
            }
            set
            {
                _states = value;
                RaisePropertyChanged("States");
            }
        }

        public ObservableCollection<string> SecurityQuestions
        {
            get
            {
                return _securityQuestions;
            }
            set
            {
                _securityQuestions = value;
                RaisePropertyChanged("SecurityQuestions");
            }
        }

        #endregion Properties

        private void ChangeStore()
        {
            string fullAddress = "";
            // Joins the filled-in address parts with commas, skipping empty ones. For example,
            // Address "12 Main St" and City "Springfield" give "12 Main St,Springfield," and
            // TrimEnd then drops the trailing comma.
            if (!String.IsNullOrEmpty(RegistrationInformation.Address))
                fullAddress = fullAddress + RegistrationInformation.Address + ",";
            if (!String.IsNullOrEmpty(RegistrationInformation.Address2))
                fullAddress = fullAddress + RegistrationInformation.Address2 + ",";
            if (!String.IsNullOrEmpty(RegistrationInformation.City))
                fullAddress = fullAddress + RegistrationInformation.City + ",";
            if (!String.IsNullOrEmpty(RegistrationInformation.State))
                fullAddress = fullAddress + RegistrationInformation.State + ",";
            if (!String.IsNullOrEmpty(RegistrationInformation.ZipCode))
                fullAddress = fullAddress + RegistrationInformation.ZipCode + ",";
            fullAddress = fullAddress.TrimEnd(',');

            // Normal is true only when no address part is filled in. Searching by the address
            // needs more than 4 characters, so State "TX" alone (2 characters) gives Normal false
            // and SearchBySelectedAddress false.
            storeLocatorService.ShowDialog(new ShowStoreLocatorMessage() { Normal = string.IsNullOrEmpty(fullAddress) ? true : false, SearchAddress = fullAddress, SearchBySelectedAddress = (string.IsNullOrEmpty(fullAddress) || fullAddress.Length <= 4) ? false : true, Title = language.Get("SelectDefaultStoreText") }
                , result =>
                {
                    // A result of 0 is ignored, and choosing the current store again is skipped,
                    // which avoids reloading the same address.
                    if (result != 0)
                    {
                        if (CurrentOutletCode != result)
                            CurrentOutletCode = result;
                    }
                });
        }

        private void SetupStoreDetails()
        {
            // Loads outlets for the current code and takes the single-line address of the first
            // result. On an error, only a dialog is shown and DefaultStoreDetails keeps its old
            // text.
            DataService.LoadOutlets(CurrentOutletCode, callback =>
            {

                if (callback.HasError)
                {
                    dialog.ShowDialog("Error", callback.Error.Message, false, result =>
                    {

                    });
                    return;
                }

                DefaultStoreDetails = callback.Results.FirstOrDefault().FullAddressSingleLine;

            });

        }

        private void ProcessRegistration(DataForm dataForm)
        {
            // OrderFunctions.Validate runs on the registration data first. The DataForm check and
            // the captcha are then checked again here, because the command can still be invoked
            // directly.
            OrderFunctions.Validate(RegistrationInformation);

            if (dataForm.ValidateItem() && CaptchaResult)
            {
                // The user name is used as the email address. That is why duplicate-email errors
                // below are attached to the UserName field.
                RegistrationInformation.Email = RegistrationInformation.UserName;
                RegistrationInformation.DefaultOutletStore = CurrentOutletCode;

                // The pending operation is kept in CurrentOperation. The outcome arrives in
                // RegistrationOperationCompleted.
                RegistrationInformation.CurrentOperation = userRegistrationContext.CreateUser(RegistrationInformation, RegistrationInformation.Password,
                    RegistrationOperationCompleted, null);
            }
        }

        void RegistrationOperationCompleted(InvokeOperation<CreateUserStatus> operation)
        {
            // A cancelled creation does nothing. Statuses other than the duplicate ones fall
            // through to a generic error dialog.
            if (!operation.IsCanceled)
            {
                if (!operation.HasError)
                {
                    if (operation.Value == CreateUserStatus.Success)
                    {
                        //Login user after creation
                        RegistrationInformation.CurrentOperation = WebContext.Current.Authentication.Login(RegistrationInformation.ToLoginParameters(),
                            LoginOperationCompleted, null);

                        // The registration screen is hidden right after the login starts, without
                        // waiting for LoginOperationCompleted.
                        AppMessages.ShowRegistrationScreen.Send(false);
                    }
                    else if (operation.Value == CreateUserStatus.DuplicateUserName)
                    {
                        // Duplicate errors are added to the data object's ValidationErrors, so
                        // they show on the form field rather than in a dialog.
                        RegistrationInformation.ValidationErrors.Add
                                        (new ValidationResult(ErrorResources.CreateUserStatusDuplicateUserName, new[] { "UserName" }));
                    }
                    else if (operation.Value == CreateUserStatus.DuplicateEmail)
                    {
                        RegistrationInformation.ValidationErrors.Add
                                       (new ValidationResult(ErrorResources.CreateUserStatusDuplicateEmail, new[] { "UserName" }));
                    }
                    else
                    {
                        dialog.ShowDialog("Error",
                        ErrorResources.ErrorWindowGenericError,
                        false,
                        result => { });
                    }
                }
                else
                {
                    dialog.ShowDialog("Error",
                        operation.Error.Message,
                        false,
                        result => { });
                    // Marking the error as handled stops the RIA Services client from raising it
                    // as an unhandled exception after this callback.
                    operation.MarkErrorAsHandled();
                }
            }
        }

        void LoginOperationCompleted(LoginOperation loginOperation)
        {
            // Only failures get a dialog: either an error, which is marked handled, or a rejected
            // login. A successful login needs nothing here.
            if (!loginOperation.IsCanceled)
            {
                if (loginOperation.HasError)
                {
                    dialog.ShowDialog(ErrorResources.ErrorLoginAfterRegistrationFailed,
                        loginOperation.Error.Message,
                        false,
                        result => { });
                    loginOperation.MarkErrorAsHandled();
                    return;
                }
                else if (!loginOperation.LoginSuccess)
                {
                    dialog.ShowDialog(ErrorResources.ErrorLoginAfterRegistrationFailed,
                        ErrorResources.ErrorBadUserNameOrPassword,
                            false,
                            result => { });
                    return;
                }
            }
        }

        public override void Cleanup()
        {
            // Drops the data service reference and this instance's messenger registrations before
            // the base cleanup.
            DataService = null;
            Messenger.Default.Unregister(this);
            base.Cleanup();
        }
    }
}
