/*
 * Lets the signed-in user change their password through a data form bound to a PasswordChangeInfo
 * object. When the form generates its fields, the window links each generated PasswordBox to the
 * info object through accessor delegates, so the properties read the typed text live instead of
 * storing it. On the change-password click the form commits and validates, then an asynchronous
 * membership call sends the user name with the old and new passwords. Its callback shows a success
 * or failure message and closes the window only on success.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OnlineOrdering.ViewModels;
using OnlineOrdering.Views;
using System.ServiceModel.DomainServices.Client;
using Online.SolleVia.Data.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using Online.SolleVia.Resources;


namespace OnlineOrdering.Views
{
    public partial class ChangePasswordWindow : ChildWindow
    {
        /// <summary>
        /// Shows the outcome message after the membership call returns; no response is needed, so
        /// an empty callback is passed.
        /// </summary>
        readonly IDialogService dialog = new DialogService
        ();
        UserMembership membership = null;
        PasswordChangeInfo info = null;

        public ChangePasswordWindow()
        {
            InitializeComponent();
            membership = new UserMembership();
            info = new PasswordChangeInfo();
            // Binding the form to info makes it generate fields from info's annotated properties,
            // which raises the AutoGeneratingField handler that sets the accessors.
            this.LayoutRoot.DataContext = info;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a ChildWindow closes it.
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }


        private void ChangePassword_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Pending edits are committed first so that ValidateItem checks the current field
                // values and not stale ones.
                passwordForm.CommitEdit();
                if (passwordForm.ValidateItem())
                {
                    // The call returns at once; ChangePasswordComplete runs when the result
                    // arrives, and null is passed as the user state.
                    membership.UserChangePassword(WebContext.Current.User.Name, info.OldPassword, info.NewPassword,
                        ChangePasswordComplete, null);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// Customisation of Autogeneration Field - hide password
        /// </summary>        
        private void PasswordForm_AutoGeneratingField(object dataForm, DataFormAutoGeneratingFieldEventArgs e)
        {
            // The password properties will be the PasswordBox
            // controls in the form
            if (e.PropertyName == "OldPassword")
            {
                // The generated content is cast to a PasswordBox, and the lambda captures this box
                // so every later read gets whatever is typed in it at that moment.
                PasswordBox passwordOld = (PasswordBox)e.Field.Content;
                info.OldPasswordAccessor = () => passwordOld.Password;
            }
            else if (e.PropertyName == "NewPassword")
            {
                PasswordBox passwordNew = (PasswordBox)e.Field.Content;
                info.NewPasswordAccessor = () => passwordNew.Password;
            }
            else if (e.PropertyName == "ConfirmPassword")
            {
                PasswordBox passwordConfirm = (PasswordBox)e.Field.Content;
                info.ConfirmPasswordAccessor = () => passwordConfirm.Password;
            }
        }

        /// <summary>
        /// Value is the service's boolean answer. On false the window stays open so the user can
        /// try again, and on true it closes after the message is shown.
        /// </summary>
        private void ChangePasswordComplete(InvokeOperation<bool> result)
        {
            if (!result.Value)
            {
                dialog.ShowDialog("", "Failed to changed password", false, r => { });
            }

            else
            {

                dialog.ShowDialog("", "Password changed successfully", false, r => { });
                Close();
            }
        }
    }
    /// <summary>
    /// Form model that holds no password text of its own: each getter returns its accessor's
    /// current result, or an empty string before the accessor is set. Each setter only validates
    /// the incoming value and raises change notification, and the new and confirm setters also run
    /// the mismatch check.
    /// </summary>
    public class PasswordChangeInfo : Entity, INotifyPropertyChanged
    {
        internal Func<string> OldPasswordAccessor { get; set; }
        internal Func<string> NewPasswordAccessor { get; set; }
        internal Func<string> ConfirmPasswordAccessor { get; set; }

        [Display(Order = 0, Name = "Current Password")]
        [Required(ErrorMessageResourceName = "ValidationErrorRequiredField", ErrorMessageResourceType = typeof(Online.SolleVia.Resources.ValidationErrorResources))]
        [StringLength(50, MinimumLength = 7, ErrorMessageResourceName = "ValidationErrorBadPasswordLength", ErrorMessageResourceType = typeof(Online.SolleVia.Resources.ValidationErrorResources))]
        public string OldPassword
        {
            get
            {
                return OldPasswordAccessor == null ? string.Empty : OldPasswordAccessor();
            }
            set
            {
                // The value is used only for validation and is then discarded; the getter keeps
                // reading from the box.
                ValidateProperty("OldPassword", value);
                RaisePropertyChanged("OldPassword");
            }
        }


        [Display(Order = 1, Name = "New Password")]
        [Required(ErrorMessageResourceName = "ValidationErrorRequiredField", ErrorMessageResourceType = typeof(Online.SolleVia.Resources.ValidationErrorResources))]
        [StringLength(50, MinimumLength = 7, ErrorMessageResourceName = "ValidationErrorBadPasswordLength", ErrorMessageResourceType = typeof(Online.SolleVia.Resources.ValidationErrorResources))]
        public string NewPassword
        {
            get
            {
                return (NewPasswordAccessor == null) ? string.Empty : NewPasswordAccessor();
            }
            set
            {
                ValidateProperty("NewPassword", value);
                // Rechecked whenever either the new or the confirm field changes, so a mismatch is
                // found whichever field was typed last.
                CheckPasswordConfirmation();
                RaisePropertyChanged("NewPassword");

            }
        }

        [Display(Order = 1, Name = "Confirm New Password")]
        [Required(ErrorMessageResourceName = "ValidationErrorRequiredField", ErrorMessageResourceType = typeof(Online.SolleVia.Resources.ValidationErrorResources))]
        [StringLength(50, MinimumLength = 7, ErrorMessageResourceName = "ValidationErrorBadPasswordLength", ErrorMessageResourceType = typeof(Online.SolleVia.Resources.ValidationErrorResources))]
        public string ConfirmPassword
        {
            get
            {
                return (ConfirmPasswordAccessor == null) ? string.Empty : ConfirmPasswordAccessor();
            }
            set
            {
                ValidateProperty("ConfirmPassword", value);
                CheckPasswordConfirmation();
                RaisePropertyChanged("ConfirmPassword");
            }

        }

        /// <summary>
        /// Adds no error until both fields hold non-blank text, so the user is not flagged halfway
        /// through typing. For "abcdefg" against "abcdefh", one result is added and tied to both
        /// ConfirmPassword and NewPassword, so both fields show it.
        /// </summary>
        private void CheckPasswordConfirmation()
        {
            if (string.IsNullOrWhiteSpace(this.NewPassword) ||
                string.IsNullOrWhiteSpace(this.ConfirmPassword))
            {
                return;
            }
            else if (this.NewPassword != this.ConfirmPassword)
            {
                base.ValidationErrors.Add(
                    new ValidationResult(
                        ValidationErrorResources.ValidationErrorPasswordConfirmationMismatch,
                        new[] { "ConfirmPassword", "NewPassword" }));
            }
        }
    }

}
