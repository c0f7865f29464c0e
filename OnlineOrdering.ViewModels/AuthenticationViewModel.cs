/*
 * Drives sign-in and sign-out for the ordering screens over the WCF RIA Services authentication
 * service of the current WebContext, and turns each outcome into state the view can bind to. Login
 * validates the user name, starts an asynchronous login and, in its callback, either shows a
 * welcome line, reports a server error, or asks UserMembership whether the account exists in order
 * to pick between a bad-credentials error and a prompt to register. Logout clears the welcome line
 * and re-attaches the password delegate. The other commands only broadcast messages for other
 * screens to act on.
 */
using Online.SolleVia.Data.Web;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.ComponentModel.DataAnnotations;
using Online.SolleVia;
using Online.SolleVia.Resources;


namespace OnlineOrdering.ViewModels
{
    public class AuthenticationViewModel : BaseViewModel
    {
        private readonly AuthenticationService authService = null;
        /// <summary>
        /// Consulted only after a login that fails without error and is not cancelled, to tell a
        /// wrong password apart from an address that is not registered.
        /// </summary>
        private readonly UserMembership membership = new UserMembership();
        readonly IDialogService dialog;

        public AuthenticationViewModel()
        {
            // In design mode nothing below runs, so the commands, dialog service and
            // LoginInformation all stay null.
            if (!IsInDesignMode)
            {
                dialog = ViewModelLocator.DialogService;

                LoginInformation = new LoginInfo();
                CurrentWebContext = WebContext.Current;
                authService = CurrentWebContext.Authentication;
                // A delegate rather than a copied string, so LoginInformation reads whatever
                // Password holds at the moment it is invoked, not its value at construction.
                LoginInformation.PasswordAccessor =
                    () =>
                    {
                        return Password;
                    };

                LoginCmd = new RelayCommand(Login);
                LogoutCmd = new RelayCommand(Logout);
                // Each navigation command just sends its message with true and keeps no state
                // here, so what happens next depends on the message's recipients.
                ShowRegisterCmd = new RelayCommand(() => AppMessages.ShowRegistrationScreen.Send(true));
                ShowAccountCmd = new RelayCommand(() => AppMessages.AccountMessage.Send(true));
                ShowHistoryCmd = new RelayCommand(() => AppMessages.ShowHistoryMessage.Send(true));
                RetrieveLoginDetailsCmd = new RelayCommand(() => AppMessages.RetrieveLoginDetails.Send(true));
            }
        }

        #region properties
        public RelayCommand LoginCmd { get; set; }
        public RelayCommand LogoutCmd { get; set; }
        public RelayCommand ShowRegisterCmd { get; set; }
        public RelayCommand ShowAccountCmd { get; set; }
        public RelayCommand ShowHistoryCmd { get; set; }
        public RelayCommand RetrieveLoginDetailsCmd { get; set; }

        private WebContext _currentWebContext;
        public WebContext CurrentWebContext
        {
            get
            {
                return _currentWebContext;
            }
            set
            {
                _currentWebContext = value;
                RaisePropertyChanged("CurrentWebContext");
            }
        }

        private string _password;
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
                RaisePropertyChanged("Password");
            }
        }

        private LoginInfo _loginInformation;
        public LoginInfo LoginInformation
        {
            get
            {
                return _loginInformation;
            }
            set
            {
                _loginInformation = value;
                RaisePropertyChanged("LoginInformation");
            }
        }

        private string _information;
        public string Information
        {
            get
            {
                return _information;
            }
            set
            {
                _information = value;
                RaisePropertyChanged("Information");
            }
        }
        #endregion

        private void Login()
        {
            // clear any previous validation errors
            LoginInformation.ValidationErrors.Clear();

            if (CurrentWebContext != null)
            {
                // The literal "Email" counts as a missing user name, the same as null or empty, so
                // no request is sent for it.
                if (string.IsNullOrEmpty(LoginInformation.UserName) || LoginInformation.UserName == "Email")
                {
                    // Naming both members lets the error show against the user name and the
                    // password fields.
                    LoginInformation.ValidationErrors.Add(new ValidationResult(language.Get("EmailFieldRequired"), new string[] { "UserName", "Password" }));
                }
                else
                {
                    // The call returns at once; the lambda runs when the server answers, and the
                    // pending operation is kept on LoginInformation.
                    LoginInformation.CurrentLoginOperation = CurrentWebContext.Authentication.Login(LoginInformation.ToLoginParameters(), (result) =>
                    {

                        if (result.LoginSuccess)
                        {
                            // A fresh LoginInfo clears the fields but is not given the password
                            // delegate here, which is why Logout attaches it again.
                            LoginInformation = new LoginInfo();
                            Password = "";
                            Online.SolleVia.Resources.ApplicationResourses resources = new Online.SolleVia.Resources.ApplicationResourses();
                            // Produces the resource text, first name and last name joined by
                            // single spaces, read from the newly signed-in user.
                            Information = string.Format("{0} {1} {2}", resources.Get("Login_WelcomeText"), WebContext.Current.User.FirstName, WebContext.Current.User.LastName);
                            resources = null;
                        }
                        else if (result.HasError)
                        {
                            dialog.ShowDialog("Login Error", result.Error.Message, false, (r) => { });
                            // RIA Services throws an operation's error if it is not marked
                            // handled, so showing the dialog alone would not be enough.
                            result.MarkErrorAsHandled();
                        }
                        else if (!result.IsCanceled)
                        {
                            // Reaching this branch means the server answered without error but
                            // rejected the credentials; this second request runs asynchronously
                            // too, and r.Value says whether the address is known.
                            membership.DoesUserExist(LoginInformation.UserName, r =>
                            {
                                if (r.Value)
                                {
                                    // The account exists, so the password must be wrong: the error
                                    // goes inline instead of in a dialog.
                                    LoginInformation.ValidationErrors.Add(new ValidationResult(Online.SolleVia.Resources.ErrorResources.ErrorBadUserNameOrPassword, new string[] { "UserName", "Password" }));
                                }
                                else
                                {
                                    dialog.ShowDialog("Login Error", "Your email address is not currently signed-up for online ordering. Please register today!", false, (d) => { });
                                }
                            }, null);
                        }
                    }, null);
                }
            }
        }

        private void Logout()
        {
            if (CurrentWebContext != null)
            {
                CurrentWebContext.Authentication.Logout((result) =>
                {
                    if (result.HasError)
                    {
                        // As on login: the error is shown and marked handled, and the user stays
                        // logged in.
                        dialog.ShowDialog("Logout Error", result.Error.Message, false, (r) => { });
                        result.MarkErrorAsHandled();
                    }
                    else if (result.IsComplete)
                    {
                        Information = "";
                        // Re-attaches the delegate that the fresh LoginInfo created on login
                        // success lacks, so the next login can read Password again.
                        LoginInformation.PasswordAccessor =
                            () =>
                            {
                                return Password;
                            };
                    }
                }, null);
            }
        }

        public override void Cleanup()
        {
            // Drops every Messenger registration made for this instance before the base cleanup
            // runs.
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Unregister(this);
            base.Cleanup();
        }
    }
}
