/*
 * Collects an e-mail address, first and last name and birth date, and checks each one as required
 * whenever it is set and again on submit. Only when no field has an error is the e-mail address
 * sent to the membership service. The reply either shows the server's error, shows a not-found
 * message when the result is false, or sends a message that closes the forgot-password screen.
 */
using System;
using System.ComponentModel;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Online.SolleVia.Data.Web;
using Online.SolleVia.Resources;

namespace OnlineOrdering.ViewModels
{
    /// <summary>
    /// Asks the server to mail the login details of the account with the entered e-mail address.
    /// Every field is required; the errors show through INotifyDataErrorInfo.
    /// </summary>
    public class ForgotDetailsViewModel : BaseViewModel
    {
        private readonly IDialogService dialog;
        private readonly UserMembership membership = new UserMembership();
        private string _emailAddress;
        private string _firstName;
        private string _lastName;
        private DateTime? _birthDate;

        public ForgotDetailsViewModel()
        {
            // In the designer no dialog service or command is created, so SubmitCmd stays null
            // there.
            if (!DesignerProperties.IsInDesignTool)
            {
                dialog = ViewModelLocator.DialogService;
                SubmitCmd = new RelayCommand(Submit);
            }
        }

        #region Commands

        public RelayCommand SubmitCmd { get; set; }

        #endregion Commands

        #region Properties

        public string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                _emailAddress = value;
                // The check runs before the change is raised, so the field's errors already match
                // the new value.
                ValidateRequired("EmailAddress", "EmailLabel", value);
                RaisePropertyChanged("EmailAddress");
            }
        }

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                _firstName = value;
                ValidateRequired("FirstName", "FirstNameLabel", value);
                RaisePropertyChanged("FirstName");
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                _lastName = value;
                ValidateRequired("LastName", "LastNameLabel", value);
                RaisePropertyChanged("LastName");
            }
        }

        public DateTime? BirthDate
        {
            get { return _birthDate; }
            set
            {
                _birthDate = value;
                // BirthDate is nullable, so only null counts as empty here; any date passes.
                ValidateRequired("BirthDate", "BirthDateLabel", value);
                RaisePropertyChanged("BirthDate");
            }
        }

        /// <summary>
        /// The latest birth date the date picker offers.
        /// </summary>
        public DateTime Now
        {
            // Read fresh on each get and never raised as changed, so a binding keeps the time it
            // last fetched.
            get { return DateTime.Now; }
        }

        #endregion Properties

        /// <summary>
        /// Replaces the field's errors with the required-field message when it is empty, e.g. "The
        /// E-mail field is required.".
        /// </summary>
        private void ValidateRequired(string property, string labelKey, object value)
        {
            // Clearing first means a filled field ends the call without the required message it
            // may have had.
            ClearErrorFromProperty(property);
            // Whitespace-only strings count as empty; a non-string value such as a date is empty
            // only when null.
            if (value == null || (value is string && string.IsNullOrWhiteSpace((string)value)))
                AddErrorForProperty(property, string.Format(ValidationErrorResources.ValidationErrorRequiredField, language.Get(labelKey)));
        }

        /// <summary>
        /// Fields never typed in are checked here too. Only the e-mail address goes to the server.
        /// </summary>
        private void Submit()
        {
            ValidateRequired("EmailAddress", "EmailLabel", EmailAddress);
            ValidateRequired("FirstName", "FirstNameLabel", FirstName);
            ValidateRequired("LastName", "LastNameLabel", LastName);
            ValidateRequired("BirthDate", "BirthDateLabel", BirthDate);
            // Any failing field stops the submit here, before the server is called.
            if (HasErrors)
            {
                dialog.ShowDialog(language.Get("ValidationErrorCaption"), language.Get("ValidationRedMessage"), false, r => { });
                return;
            }

            // A failed operation shows its message, a false result means no match was found, and a
            // true result closes the screen.
            membership.SendDetails(EmailAddress, op =>
            {
                if (op.HasError)
                {
                    dialog.ShowDialog(language.Get("ErrorCaption"), op.Error.Message, false, r => { });
                    // Marking the error handled keeps the failed operation from surfacing as an
                    // unhandled exception after the dialog.
                    op.MarkErrorAsHandled();
                }
                else if (!op.Value)
                    dialog.ShowDialog(language.Get("ErrorCaption"), language.Get("ForgotDetailsNotFoundMessage"), false, r => { });
                else
                    AppMessages.CloseForgotPasswordScreenMessage.Send(true);
            }, null);
        }

        public override void Cleanup()
        {
            // Drops any messenger registrations held for this instance before the base cleanup
            // runs.
            Messenger.Default.Unregister(this);
            base.Cleanup();
        }
    }
}
