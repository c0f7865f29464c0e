/*
 * Backs the account screen: it exposes the signed-in user from WebContext for editing, the list of
 * states, and the user's default store as two display address lines. Setting CurrentUser starts an
 * asynchronous outlet load. The load's callback sets DefaultOutlet, which in turn rebuilds the
 * address lines. The commands do five things: save the user after DataForm validation, roll edited
 * fields back from the entity's original values, confirm and request a password reset, send the
 * change-password message, or pick a new default store through the store locator and save it. In
 * the designer no services are resolved, and only design-time data is set up.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using Online.SolleVia.Data.Web;
using AccountMessage = OnlineOrdering.AppMessages.AccountMessage;
using ShowChangePasswordScreen = OnlineOrdering.AppMessages.ShowChangePasswordScreen;

namespace OnlineOrdering.ViewModels
{
    public class AccountViewModel : BaseViewModel
    {
        /// <summary>
        /// Used for error, validation and confirmation dialogs. Resolved from ViewModelLocator, so
        /// it stays null in the design tool.
        /// </summary>
        private readonly IDialogService dialog;
        /// <summary>
        /// Opens the store picker in ChangeStore. Its callback hands back the chosen outlet number.
        /// </summary>
        private readonly IStoreLocatorService storeLocatorService;
        private User _currentUser;
        private List<string> _states;
        /// <summary>
        /// Written only through the DefaultOutlet setter, which the outlet load callback calls.
        /// </summary>
        private Outlet _defaultOutlet;
        private string _defaultStoreAddress1;
        private string _defaultStoreAddress2;

        public AccountViewModel()
        {
            // Services and commands are resolved only outside the design tool; in the designer
            // every service field and command stays null.
            if (!DesignerProperties.IsInDesignTool)
            {
                dialog = ViewModelLocator.DialogService;
                storeLocatorService = ViewModelLocator.StoreLocatorService;
                // DataService must be assigned before CurrentUser is set below, because the
                // CurrentUser setter calls GetDefaultOutlet, which loads through DataService and
                // reports errors through dialog.
                DataService = ViewModelLocator.DataSource;
                ResetPasswordCmd = new GalaSoft.MvvmLight.Command.RelayCommand(ResetPassword);
                ChangePasswordCmd = new GalaSoft.MvvmLight.Command.RelayCommand(ChangePassword);
                ChangeStoreCmd = new GalaSoft.MvvmLight.Command.RelayCommand(ChangeStore);
                // The DataForm arrives as the command parameter so SaveChanges can ask it to
                // validate the edited item.
                OKCmd = new GalaSoft.MvvmLight.Command.RelayCommand<DataForm>(SaveChanges);
                // Cancel restores the edited fields first, then sends the same AccountMessage with
                // false that a successful save sends.
                CancelCmd = new GalaSoft.MvvmLight.Command.RelayCommand(() =>
                {
                    Cancel();
                    AccountMessage.Send(false);
                });
                States = ComboFunctions.GetStatesList();
                // Assigned through the property rather than the field, so the change is raised and
                // the default outlet load starts straight away.
                CurrentUser = WebContext.Current.User;
            }
            else
            {
                // SetupDesignTimeData is marked Conditional on DESIGN, so without that symbol the
                // call is removed and the designer gets no sample user.
                SetupDesignTimeData();
            }
        }

        public User CurrentUser
        {
            get { return _currentUser; }
            // Every assignment, even of the same user, starts a new outlet load. With a null user
            // or a DefaultOutletStore of 0 nothing loads, and DefaultOutlet and both address lines
            // keep whatever values they had before.
            set
            {
                _currentUser = value;
                RaisePropertyChanged("CurrentUser");
                GetDefaultOutlet();
            }
        }

        public List<string> States
        {
            get { return _states; }
            set
            {
                _states = value;
                RaisePropertyChanged("States");
            }
        }

        /// <summary>
        /// Rebuilds both address lines on every set. A null outlet empties DefaultStoreAddress1 and
        /// shows the no-default-store text in line two.
        /// </summary>
        public Outlet DefaultOutlet
        {
            get { return _defaultOutlet; }
            set
            {
                _defaultOutlet = value;
                if(_defaultOutlet != null)
                {
                    DefaultStoreAddress1 = _defaultOutlet.tAddress1;
                    string address2 = "";
                    if(!string.IsNullOrEmpty(_defaultOutlet.tAddress2))
                        address2 += (_defaultOutlet.tAddress2 + ", ");
                    if(!string.IsNullOrEmpty(_defaultOutlet.tAddress3))
                        address2 += (_defaultOutlet.tAddress3 + ", ");
                    if(!string.IsNullOrEmpty(_defaultOutlet.tAddress4))
                        address2 += (_defaultOutlet.tAddress4 + ", ");
                    if(!string.IsNullOrEmpty(_defaultOutlet.tAddress5))
                        address2 += (_defaultOutlet.tAddress5 + ", ");
                    if(!string.IsNullOrEmpty(_defaultOutlet.tPostCode))
                        address2 += (_defaultOutlet.tPostCode + ", ");

                    // Trimming spaces before commas is what removes the trailing separator. For
                    // example, tAddress2 "Unit 4", an empty tAddress3 and tPostCode "AB1" build
                    // "Unit 4, AB1, ", which becomes "Unit 4, AB1," and then "Unit 4, AB1". With
                    // the trims reversed, the trailing comma would stay.
                    address2 = address2.TrimEnd(' ');
                    address2 = address2.TrimEnd(',');
                    DefaultStoreAddress2 = address2;
                }
                else
                {
                    DefaultStoreAddress1 = "";
                    DefaultStoreAddress2 = language.Get("NoDefaultStoreTest");
                }
                RaisePropertyChanged("DefaultOutlet");
            }
        }

        public string DefaultStoreAddress1
        {
            get { return _defaultStoreAddress1; }
            set
            {
                _defaultStoreAddress1 = value;
                RaisePropertyChanged("DefaultStoreAddress1");
            }
        }

        public string DefaultStoreAddress2
        {
            get { return _defaultStoreAddress2; }
            set
            {
                _defaultStoreAddress2 = value;
                RaisePropertyChanged("DefaultStoreAddress2");
            }
        }

        public GalaSoft.MvvmLight.Command.RelayCommand ChangePasswordCmd { get; set; }
        public GalaSoft.MvvmLight.Command.RelayCommand ResetPasswordCmd { get; set; }

        public GalaSoft.MvvmLight.Command.RelayCommand ChangeStoreCmd { get; set; }

        public GalaSoft.MvvmLight.Command.RelayCommand<DataForm> OKCmd { get; set; }
        public GalaSoft.MvvmLight.Command.RelayCommand CancelCmd { get; set; }

        private void Cancel()
        {
            // Reads the entity's values from before local edits. When GetOriginal returns null,
            // the fields are left as they are. The roll-back writes into CurrentUser, which the
            // constructor set to this same WebContext user.
            var originalUser = (User) WebContext.Current.User.GetOriginal();
            if (originalUser != null)
            {
                // Only these eight contact and preference fields are rolled back; any other
                // property edited on the form keeps its new value.
                CurrentUser.Address = originalUser.Address;
                CurrentUser.Address2 = originalUser.Address2;
                CurrentUser.AllowPromotions = originalUser.AllowPromotions;
                CurrentUser.City = originalUser.City;
                CurrentUser.MobileNumber = originalUser.MobileNumber;
                CurrentUser.PhoneNumber = originalUser.PhoneNumber;
                CurrentUser.State = originalUser.State;
                CurrentUser.Zipcode = originalUser.Zipcode;
            }
        }

        /// <summary>
        /// Loads the outlet named by the user's DefaultOutletStore and publishes the first result
        /// as DefaultOutlet. An empty result gives null, which shows the no-default-store text.
        /// </summary>
        private void GetDefaultOutlet()
        {
            if (CurrentUser != null)
            {
                // A DefaultOutletStore of 0 is treated as no default store, so no request is made.
                if (CurrentUser.DefaultOutletStore != 0)
                {
                    // get the users default outlet
                    DataService.LoadOutlets(CurrentUser.DefaultOutletStore,
                        outletCallBack =>
                            {
                                if (outletCallBack.HasError)
                                {
                                    // On error DefaultOutlet is not assigned, so the address lines
                                    // keep their earlier text. The dialog shows the load's own
                                    // error message.
                                    dialog.ShowDialog("Error", outletCallBack.Error.Message, false, r => { });
                                }
                                else
                                    DefaultOutlet = outletCallBack.Results.FirstOrDefault();
                            });
                }
            }
        }

        /// <summary>
        /// OrderFunctions.Validate runs on the user before the form validates its item. Only when
        /// the DataForm reports the item valid is the user saved through the authentication service
        /// and AccountMessage sent with false. Otherwise a localized validation dialog is shown and
        /// nothing is saved.
        /// </summary>
        private void SaveChanges(DataForm form)
        {
            OrderFunctions.Validate(CurrentUser);
            if (form.ValidateItem())
            {
                WebContext.Current.Authentication.SaveUser(true);
                AccountMessage.Send(false);
            }
            else
            {
                dialog.ShowDialog(language.Get("ValidationErrorCaption"), language.Get("ValidationRedMessage"),
                                  false, r => { });
            }
        }

        private void ResetPassword()
        {
            // The confirmation dialog is opened with true, and the reset request goes out only
            // when its callback receives true; a declined dialog does nothing.
            dialog.ShowDialog(language.Get("ResetPasswordCaption"), language.Get("ResetPasswordConfirmationMessage"), true, r =>
                                                                                                                           {
                                                                                                                               if (r)
                                                                                                                               {
                                                                                                                                   var user = new UserMembership();
                                                                                                                                   // The reset is requested for CurrentUser.Name. A
                                                                                                                                   // second dialog then shows either the error message
                                                                                                                                   // or the localized completion text. The trailing
                                                                                                                                   // null is passed as the operation's user state.
                                                                                                                                   user.UserResetPassword(CurrentUser.Name,
                                                                                                                                                          lo =>
                                                                                                                                                          {
                                                                                                                                                              if (lo.HasError)
                                                                                                                                                              {
                                                                                                                                                                  dialog.ShowDialog("Error", lo.Error.Message, false, result => { });
                                                                                                                                                              }
                                                                                                                                                              else
                                                                                                                                                              {
                                                                                                                                                                  dialog.ShowDialog(language.Get("ResetPasswordCaption"), language.Get("ResetPasswordCompleteMessage"), false, result => { });
                                                                                                                                                              }
                                                                                                                                                          }, null);
                                                                                                                               }
                                                                                                                           });
        }

        private void ChangePassword()
        {
            // Only sends the message with true; showing the change-password screen is left to
            // whoever receives it.
            ShowChangePasswordScreen.Send(true);
        }

        private void ChangeStore()
        {
            // Builds the locator's starting search text from the non-empty address parts, joined
            // by bare commas. For example, Address "1 Main St", an empty Address2, City "Town" and
            // Zipcode "12345" give "1 Main St,Town,12345" once the last comma is trimmed. All
            // parts empty gives an empty string.
            string searchAddress = "";
            if (!string.IsNullOrEmpty(CurrentUser.Address)) searchAddress += CurrentUser.Address + ",";
            if(!string.IsNullOrEmpty(CurrentUser.Address2)) searchAddress += CurrentUser.Address2 + ",";
            if (!string.IsNullOrEmpty(CurrentUser.City)) searchAddress += CurrentUser.City + ",";
            if (!string.IsNullOrEmpty(CurrentUser.State)) searchAddress += CurrentUser.State + ",";
            if (!string.IsNullOrEmpty(CurrentUser.Zipcode)) searchAddress += CurrentUser.Zipcode + ",";
            searchAddress = searchAddress.TrimEnd(',');
            // The locator opens on this address with LevelCode 0 and SearchBySelectedAddress set.
            // Its callback receives an outlet number, and 0 is treated as no selection, leaving
            // everything unchanged.
            storeLocatorService.ShowDialog(new ShowStoreLocatorMessage {Title = language.Get("SelectDefaultStoreWindowCaption"), LevelCode = 0,  SearchAddress = searchAddress, SearchBySelectedAddress = true}, result =>
                                                                                                                   {
                                                                                                                       if (result != 0)
                                                                                                                       {
                                                                                                                           // Saves only when a different store was chosen, so
                                                                                                                           // picking the current store again causes no save.
                                                                                                                           // GetDefaultOutlet runs after the save so the
                                                                                                                           // address lines show the new store.
                                                                                                                           if (CurrentUser.DefaultOutletStore != result)
                                                                                                                           {
                                                                                                                               CurrentUser.DefaultOutletStore = result;
                                                                                                                               WebContext.Current.Authentication.SaveUser(true);
                                                                                                                               GetDefaultOutlet();
                                                                                                                           }
                                                                                                                       }
                                                                                                                   });
        }

        /// <summary>
        /// Drops this instance's messenger registrations and its data service reference before
        /// running the base cleanup.
        /// </summary>
        public override void Cleanup()
        {
            Messenger.Default.Unregister(this);
            DataService = null;
            base.Cleanup();
        }

        /// <summary>
        /// Placeholder values for the designer. Assigning CurrentUser here goes through the same
        /// setter as at run time.
        /// </summary>
        [System.Diagnostics.Conditional("DESIGN")]
        private void SetupDesignTimeData()
        {
            CurrentUser = new User()
                              {
                                  Address = "100 Example Street",
                                  Address2 = "Suite 1",
                                  AllowPromotions = true,
                                  City = "Sampletown",
                                  Company = "Example Dining Company",
                                  DefaultOutletStore = 1,
                                  FirstName = "Jane",
                                  Latitude = 0,
                                  Longitude = 0,
                                  MobileNumber = "1234567890",
                                  Name = "UserName",
                                  OnlineID = new System.Guid(),
                                  PayAtSiteMaxAmount = 25,
                                  PhoneNumber = "1234567890",
                                  ReliabilityPercentage = 10,
                                  State="NH",
                                  Zipcode="00000",
                              };
        }
    }
}
