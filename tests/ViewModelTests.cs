/*
 * Sets up the app environment once per process: the dispatcher helper, a WebContext with forms
 * authentication, the app's login and logout handlers, and stub dialog and store-locator services.
 * Before each test the server host is started, a new RiaDataSource is installed and the dialog
 * record is reset. Dispose cleans up the ordering window, drops the test's message registrations,
 * logs out and resets static settings. The helpers Ordering, LogIn, Add, Item and Until are shared
 * by every partial file. The Server collection keeps these tests from running in parallel with one
 * another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using Online.SolleVia.Data.Web;
using Online.SolleVia.Data.Web.Server;
using Online.SolleVia.Resources;
using OnlineOrdering;
using OnlineOrdering.ViewModels;
using Xunit;

namespace OnlineOrdering.Tests
{
    /// <summary>
    /// The view models wired as 006's App wires them, driven through their commands against the web
    /// server replacement. The dialog and store locator services are the views' part: the test answers them.
    /// </summary>
    [Collection("Server")]
    public partial class ViewModelTests : IDisposable
    {
        /// <summary>
        /// The test user, whose password is password1 in every test.
        /// </summary>
        private const string Jane = "jane@example.com";
        /// <summary>
        /// Static because the static login handler also shows dialogs through it; the constructor
        /// clears its lists before each test.
        /// </summary>
        private static readonly Dialogs dialogs = new Dialogs();
        /// <summary>
        /// Tests set Outlet before any command that asks for a store; that value is the stub's
        /// answer.
        /// </summary>
        private static readonly StoreLocator stores = new StoreLocator();
        // The ordering window the test's view shows; App's LoggedIn handler reads it.
        private static OrderingWindowViewModel ordering;

        /// <summary>
        /// Runs once for the type, so the WebContext and both authentication handlers are set up
        /// only once, not per test.
        /// </summary>
        static ViewModelTests()
        {
            // As App's constructor and Application_Startup.
            DispatcherHelper.Initialize();
            var context = new WebContext();
            context.Authentication = new FormsAuthentication() { DomainContext = new AuthenticationDomainContext() };
            // Both events lead to LoginChanged messages, which the view models react to.
            context.Authentication.LoggedIn += Authentication_LoggedIn;
            context.Authentication.LoggedOut += Authentication_LoggedOut;
            ViewModelLocator.DialogService = dialogs;
            ViewModelLocator.StoreLocatorService = stores;
        }

        public ViewModelTests()
        {
            // Every test gets its own server host start and a new RiaDataSource.
            ServerHost.Start();
            ConfigurationSettings.AppSettings["IsKiosk"] = "false";
            ViewModelLocator.DataSource = new RiaDataSource();
            dialogs.Titles.Clear();
            dialogs.Shown.Clear();
            // By default every dialog is answered yes, so prompts such as discarding an order go
            // ahead.
            dialogs.Answer = true;
        }

        public void Dispose()
        {
            if (ordering != null)
                ordering.Cleanup();
            ordering = null;
            // Removes every MVVM Light default-messenger registration whose recipient is this test
            // instance, so one test's lambdas do not run during the next.
            Messenger.Default.Unregister(this);
            // Any login left over is ended and awaited, so the next test starts anonymous.
            if (WebContext.Current.User.IsAuthenticated)
            {
                WebContext.Current.Authentication.Logout(null, null);
                Until(() => !WebContext.Current.User.IsAuthenticated);
            }
            ConfigurationSettings.AppSettings["IsKiosk"] = "false";
            // Set back to 0 so a store passed in by one test does not reach the next window.
            OnlineOrderingInformation.PassedInStoreNumber = 0;
        }

        // App's two handlers (App is Silverlight and not built here).
        private static void Authentication_LoggedOut(object sender, AuthenticationEventArgs e)
        {
            AppMessages.LoginChanged.Send(new LoginChangedMessage() { LoggedIn = false, User = WebContext.Current.User });
        }

        private static void Authentication_LoggedIn(object sender, AuthenticationEventArgs e)
        {
            // When a window already has a store, the login keeps the user's default store without
            // checking it. Otherwise that store is pinged first.
            if (ordering != null && ordering.CurrentSelectedOutlet != 0)
                AppMessages.LoginChanged.Send(new LoginChangedMessage() { LoggedIn = true, User = WebContext.Current.User, SelectedStore = WebContext.Current.User.DefaultOutletStore });
            else
                ViewModelLocator.DataSource.PingStore(WebContext.Current.User.DefaultOutletStore, lo =>
                {
                    // An offline default store is reported in a dialog, and the login then goes
                    // ahead with store 0. Because the dialog stub answers synchronously, the
                    // message follows in the same call.
                    if (lo == false)
                        dialogs.ShowDialog("Store Off-line", "Your default store is currently offline", false, result =>
                            AppMessages.LoginChanged.Send(new LoginChangedMessage() { LoggedIn = true, User = WebContext.Current.User, SelectedStore = 0 }));
                    else
                        AppMessages.LoginChanged.Send(new LoginChangedMessage() { LoggedIn = true, User = WebContext.Current.User, SelectedStore = WebContext.Current.User.DefaultOutletStore });
                });
        }

        /// <summary>
        /// Every asynchronous step in these tests is awaited through this helper. It passes the
        /// condition and a timeout in seconds, 10 by default, to Pump.Until.
        /// </summary>
        private static void Until(Func<bool> condition, int seconds = 10)
        {
            Pump.Until(condition, seconds);
        }

        /// <summary>
        /// With store 0 the window is only built: no store is answered and WindowLoadedCmd does not
        /// run. This is used when a later login has to choose the store.
        /// </summary>
        private static OrderingWindowViewModel Ordering(int store)
        {
            ordering = new OrderingWindowViewModel();
            if (store != 0)
            {
                stores.Outlet = store;
                ordering.WindowLoadedCmd.Execute(null);
                // Menus loaded and the add command enabled mean the window is ready for items.
                Until(() => ordering.Menus != null && ordering.Menus.Count > 0 && ordering.AddItemCmd.CanExecute(null));
            }
            return ordering;
        }

        private static AuthenticationViewModel LogIn(string userName, string password)
        {
            var auth = new AuthenticationViewModel();
            auth.LoginInformation.UserName = userName;
            auth.Password = password;
            // LoginCmd completes asynchronously, so callers wait for the result. The view model is
            // returned so a test can log out or read Information.
            auth.LoginCmd.Execute(null);
            return auth;
        }

        private static OpenOrderItem Add(OrderingWindowViewModel vm, WebSalesMenuItem item, int quantity)
        {
            vm.SelectedSalesItemCmd.Execute(item);
            Until(() => vm.SelectedModifyingItems != null && vm.AddItemCmd.CanExecute(null));
            // The line count is taken before the add, so the wait below can tell when the new line
            // has arrived. A null order counts as 0 lines.
            int lines = vm.CurrentOrder == null ? 0 : vm.CurrentOrder.OpenOrderItems.Count;
            vm.Quantity = quantity;
            vm.AddItemCmd.Execute(null);
            Until(() => vm.CurrentOrder != null && vm.CurrentOrder.OpenOrderItems.Count > lines && !vm.IsBusy);
            // Returns the grid's selected line after the add, which the tests use as the line just
            // added.
            return vm.SelectedGridItem;
        }

        private static WebSalesMenuItem Item(OrderingWindowViewModel vm, string menu, string description)
        {
            // SubMenus are searched along with the top menus. First throws if the menu or item is
            // missing.
            return vm.Menus.Concat(vm.SubMenus).First(m => m.tMenuDescription == menu).WebSalesMenuItems.First(i => i.tSalesDescription == description);
        }

        [Fact]
        public void LogInAndOutAndTheSavedOrderComesBack()
        {
            var first = Ordering(1);
            var auth = LogIn(Jane, "password1");
            Until(() => first.CurrentUser != null && first.CurrentUser.IsAuthenticated);
            Assert.Contains("Jane", auth.Information);
            Add(first, Item(first, "Burgers", "Cheeseburger"), 1);
            first.CheckOutCmd.Execute(null);          // saves the order under the user
            // The order saved under the user is what the second window gets back.
            Until(() => first.CurrentOrder.nlOnlineID == WebContext.Current.User.OnlineID && !first.IsBusy);
            int orderNumber = first.CurrentOrder.nlOrderNumber;
            first.Cleanup();                          // the browser closes (App's BeforeExit)

            auth.LogoutCmd.Execute(null);
            Until(() => !WebContext.Current.User.IsAuthenticated);
            // Information is cleared on logout and the user's name no longer appears.
            Assert.Equal("", auth.Information);

            var second = Ordering(0);
            LogIn(Jane, "password1");
            // The second window starts without a store, so the store and order come from the
            // login. The order number, outlet 1 and the cheeseburger line must match the saved
            // order.
            Until(() => second.CurrentOrder != null);
            Assert.Equal(orderNumber, second.CurrentOrder.nlOrderNumber);
            Assert.Equal(1, second.CurrentSelectedOutlet);
            Assert.Equal("Cheeseburger", second.CurrentOrder.OpenOrderItems.Single().tCellDescription);
        }

        [Fact]
        public void AFailedLoginShowsItsError()
        {
            var auth = LogIn(Jane, "wrong-password");
            // A wrong password shows up as a validation error on the login data, not as a dialog.
            Until(() => auth.LoginInformation.ValidationErrors.Count > 0);
            Assert.Equal(ErrorResources.ErrorBadUserNameOrPassword, auth.LoginInformation.ValidationErrors.Single().ErrorMessage);

            LogIn("nobody@example.com", "password1");
            // An unknown user gets a dialog instead, and nobody is logged in.
            Until(() => dialogs.Shown.Count > 0);
            Assert.Contains("not currently signed-up", dialogs.Shown.Single());
            Assert.False(WebContext.Current.User.IsAuthenticated);
        }

        [Fact]
        public void RegisterWithADefaultStore()
        {
            var registration = new RegistrationViewModel();
            var info = registration.RegistrationInformation;
            info.UserName = "sam@example.com";
            info.FirstName = "Sam";
            info.LastName = "Sample";
            info.Answer = "Blue";
            registration.Password = "secret12";
            registration.ConfirmPassword = "secret12";
            // The stub's answer becomes the default store that SelectStoreCmd picks.
            stores.Outlet = 2;
            registration.SelectStoreCmd.Execute(null);
            Until(() => registration.DefaultStoreDetails != null);
            // The store's details are joined into one comma-separated line.
            Assert.Equal("400 Prairie Road, Springfield, IL, 62704", registration.DefaultStoreDetails);
            Assert.False(registration.RegisterCmd.CanExecute(null));   // the captcha comes first
            registration.CaptchaResult = true;

            // RegisterCmd takes a DataForm whose current item is the registration data.
            registration.RegisterCmd.Execute(new DataForm() { CurrentItem = info });
            // A successful registration logs the new user in, with store 2 as the default.
            Until(() => WebContext.Current.User.IsAuthenticated);
            Assert.Equal("sam@example.com", WebContext.Current.User.Name);
            Assert.Equal(2, WebContext.Current.User.DefaultOutletStore);
        }

        [Fact]
        public void EditTheAccountAndResetThePassword()
        {
            LogIn(Jane, "password1");
            Until(() => WebContext.Current.User.IsAuthenticated);
            var account = new AccountViewModel();
            // The default outlet loads asynchronously after the view model is created.
            Until(() => account.DefaultOutlet != null);
            Assert.Equal("10 Market Square", account.DefaultStoreAddress1);
            string city = account.CurrentUser.City;
            account.CurrentUser.City = "Nowhere";
            account.CancelCmd.Execute(null);                                   // the edit is dropped
            // After Cancel, the logged-in user's City is unchanged.
            Assert.Equal(city, WebContext.Current.User.City);

            account.CurrentUser.City = "Chatham";
            account.OKCmd.Execute(new DataForm() { CurrentItem = account.CurrentUser });
            // Logging out and back in reads the user from the server, which shows that OK saved
            // the new City.
            WebContext.Current.Authentication.Logout(null, null);
            Until(() => !WebContext.Current.User.IsAuthenticated);
            LogIn(Jane, "password1");
            Until(() => WebContext.Current.User.IsAuthenticated);
            Assert.Equal("Chatham", WebContext.Current.User.City);

            account = new AccountViewModel();
            account.ResetPasswordCmd.Execute(null);
            // At least two dialogs are awaited; the last must be the reset-complete message, and
            // exactly one mail goes to the user.
            Until(() => dialogs.Shown.Count >= 2);
            Assert.Equal(Jane, ServerHost.Mails.Single().To);
            Assert.Equal(new ApplicationResourses().Get("ResetPasswordCompleteMessage"), dialogs.Shown.Last());
        }

        [Fact]
        public void PickAStoreAndAChangedStoreDiscardsTheOrder()
        {
            var vm = Ordering(2);
            Assert.Equal(2, vm.CurrentSelectedOutlet);
            Assert.Equal(new[] { "Burgers", "Drinks", "Pizza and Deals" }, vm.Menus.Select(m => m.tMenuDescription));
            Add(vm, Item(vm, "Burgers", "Cheeseburger"), 1);
            // Store 2 prices a cheeseburger at 5.75.
            Assert.Equal(5.75m, vm.CurrentOrder.OpenOrderItems.Single().ncStandardPrice);

            stores.Outlet = 3;
            vm.StoreLocatorCmd.Execute(null);
            // Moving to store 3 asks once and, with the yes answer, discards the order.
            Until(() => vm.CurrentSelectedOutlet == 3 && vm.CurrentOrder == null);
            Assert.Single(dialogs.Shown);              // asked before discarding

            // Store 3's menus load after the switch; there are four of them, the last having no
            // items.
            Until(() => vm.Menus.Count == 4 && vm.SelectedMenuCmd.CanExecute(null));
            vm.SelectedMenuCmd.Execute(vm.Menus.Last());                       // a menu with no items
            Assert.Equal("Airport Specials", vm.SelectedMenu.tMenuDescription);
        }

        [Fact]
        public void BrowseAMenuAndASubMenu()
        {
            var vm = Ordering(1);
            Assert.Equal("Burgers", vm.SelectedMenu.tMenuDescription);
            vm.SelectedMenuCmd.Execute(vm.Menus.First(m => m.tMenuDescription == "Drinks"));
            // Choosing the Drinks menu also selects its Soft Drink.
            Assert.Equal("Soft Drink", vm.SelectedSalesItem.tSalesDescription);

            // Menu commands are disabled while loading, so each one waits until it can run again.
            Until(() => vm.SelectedMenuCmd.CanExecute(null));
            vm.SelectedMenuCmd.Execute(vm.Menus.First());
            Until(() => vm.SelectedSalesItemCmd.CanExecute(null));
            vm.SelectedSalesItemCmd.Execute(Item(vm, "Burgers", "Sides"));
            Assert.Equal("Sides", vm.SelectedMenu.tMenuDescription);
            // Opening the Sides submenu records Burgers in MenuHistory; the breadcrumb command
            // returns to it and empties the history.
            Assert.Equal("Burgers", vm.MenuHistory.Single().tMenuDescription);

            vm.SelectedBreadCrumbMenuCmd.Execute(null);
            Assert.Equal("Burgers", vm.SelectedMenu.tMenuDescription);
            Assert.Empty(vm.MenuHistory);
        }

        [Fact]
        public void PickAnItemWithAModifierAndAddItTwice()
        {
            var vm = Ordering(1);
            vm.SelectedSalesItemCmd.Execute(Item(vm, "Drinks", "Soft Drink"));
            // Modifier 1 is preset once the item's modifying items have loaded.
            Until(() => vm.SelectedModifier == 1 && vm.SelectedModifyingItems != null);
            vm.SelectModifierCmd.Execute(2);                                   // Large
            vm.SelectedModifyingItems.Single(m => m.FullDescription == "No Ice").IsSelected = true;
            vm.Quantity = 2;
            vm.AddItemCmd.Execute(null);
            // Two lines are expected: the drink with quantity 2 and one child line for the
            // modifier.
            Until(() => vm.CurrentOrder != null && vm.CurrentOrder.OpenOrderItems.Count == 2 && !vm.IsBusy);

            var line = vm.CurrentOrder.OpenOrderItems.Single(l => l.nlParentOrderItemNumber == 0);
            Assert.Equal("Large Soft Drink", line.tCellDescription);
            Assert.Equal(2, (int)line.nsSalesQuantity.Value);
            // Choosing No Ice gives a child line described only as Ice.
            Assert.Equal("Ice", line.ChildItems().Single().tCellDescription);
        }

        [Fact]
        public void PickAProductGroupAndItsFirstItemOffersItsModifyingItems()
        {
            var vm = Ordering(1);
            vm.SelectedSalesItemCmd.Execute(Item(vm, "Drinks", "Coffees"));
            // A product group selects its first item and offers that item's modifying items.
            Until(() => vm.SelectedProductGroupItem != null && vm.SelectedModifyingItems != null && !ViewModelLocator.DataSource.IsBusy);
            Assert.Equal("Latte", vm.SelectedProductGroupItem.tDescription);
            Assert.Contains("Add Vanilla Syrup", vm.SelectedModifyingItems.Select(m => m.FullDescription));

            // The customer taps Mocha while the Latte is being added to the new order.
            var data = ViewModelLocator.DataSource;
            EventHandler<IsBusyEventArgs> tap = null;
            // The handler removes itself on the first busy event after the order exists, so Mocha
            // is tapped exactly once, while the Latte is still being added.
            tap = (sender, e) =>
            {
                if (e.IsBusy && vm.CurrentOrder != null)
                {
                    data.OnIsBusy -= tap;
                    // Posting to the dispatcher runs the tap as a separate step while the add is
                    // in progress, not inside the event.
                    Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => vm.ProductGroupItemSelectedCmd.Execute(vm.SelectedProductGroupItems.Last())));
                }
            };
            data.OnIsBusy += tap;
            vm.AddItemCmd.Execute(null);
            Until(() => vm.CurrentOrder != null && vm.CurrentOrder.OpenOrderItems.Count == 1 && !vm.IsBusy && !data.IsBusy);
            // The line still added is the Latte, while the selection moves on to Mocha.
            Assert.Equal("Regular Latte", vm.CurrentOrder.OpenOrderItems.Single().tCellDescription);
            Assert.Equal("Mocha", vm.SelectedProductGroupItem.tDescription);
        }

        [Fact]
        public void AddACombo()
        {
            var vm = Ordering(1);
            var hamburger = Item(vm, "Burgers", "Hamburger");
            vm.SelectedSalesItemCmd.Execute(hamburger);
            Until(() => vm.SelectedModifyingItems != null && vm.AddComboItemCmd.CanExecute(null));
            vm.AddComboItemCmd.Execute(hamburger.WebSalesMenuItemCombos.Single());
            // A combo adds four lines: the meal header and three children.
            Until(() => vm.CurrentOrder != null && vm.CurrentOrder.OpenOrderItems.Count == 4 && !vm.IsBusy);

            var meal = vm.CurrentOrder.OpenOrderItems.Single(l => l.nlParentOrderItemNumber == 0);
            Assert.Equal("Hamburger Meal", meal.tCellDescription);
            Assert.Equal(new[] { "Fries", "Hamburger", "Small Soft Drink" }, meal.ChildItems().Select(c => c.tCellDescription).OrderBy(d => d));
        }

        [Fact]
        public void CustomiseALine()
        {
            var vm = Ordering(1);
            var line = Add(vm, Item(vm, "Burgers", "Cheeseburger"), 1);
            vm.CustomizeItemCmd.Execute(null);
            Until(() => vm.ShowModifierScreen);
            // The customise screen offers three groups, in the order Extra, No and Add.
            Assert.Equal(new[] { "Extra", "No", "Add" }, vm.CurrentModifyingGroups.Select(g => g.Description));

            vm.AddModifyingItemCmd.Execute(vm.CurrentModifyingGroups[1].Items.Single());   // No Onion
            Until(() => vm.ItemToCustomizeChildItems.Count == 1 && !vm.IsBusy);
            // Adding No Onion gives one child line described as Onion.
            Assert.Equal("Onion", line.ChildItems().Single().tCellDescription);
            vm.CustomizeContinueCmd.Execute(null);
            Assert.False(vm.ShowModifierScreen);
        }

        [Fact]
        public void DeleteALineAndClearTheOrder()
        {
            var vm = Ordering(1);
            Add(vm, Item(vm, "Burgers", "Cheeseburger"), 1);
            var hamburger = Add(vm, Item(vm, "Burgers", "Hamburger"), 1);
            // The grid's selection is imitated: nothing removed and the hamburger line added.
            vm.GridSelectionChangedCmd.Execute(new SelectionChangedEventArgs(new object[0], new object[] { hamburger }));
            vm.DeleteSelectedItemCmd.Execute(null);
            Until(() => vm.CurrentOrder.OpenOrderItems.Count == 1 && !ViewModelLocator.DataSource.IsBusy);
            Assert.Equal("Cheeseburger", vm.CurrentOrder.OpenOrderItems.Single().tCellDescription);

            vm.ClearOrderCmd.Execute(null);
            Until(() => vm.CurrentOrder.OpenOrderItems.Count == 0 && !ViewModelLocator.DataSource.IsBusy);
            // Clearing the order also removes every open line on the server.
            Assert.Empty(ServerHost.Data.Rows<OpenOrderItem>());
        }

        [Fact]
        public void CheckOutSendsTheTotalledOrder()
        {
            CheckOutMessage message = null;
            AppMessages.ShowCheckOutMessage.Register(this, m => message = m);
            var vm = Ordering(1);
            LogIn(Jane, "password1");
            Until(() => vm.CurrentUser != null && vm.CurrentUser.IsAuthenticated);
            Add(vm, Item(vm, "Burgers", "Cheeseburger"), 2);

            vm.CheckOutCmd.Execute(null);
            Until(() => message != null);
            Assert.Equal(1, message.SelectedOutletCode);
            // Two cheeseburgers at 5.50 come to 11.00, and 0.88 is 8% of 11.00.
            Assert.Equal(11.00m, message.CurrentOrder.ncNetTotal);
            Assert.Equal(0.88m, message.CurrentOrder.ncTotalTaxValue);
            Assert.Equal(WebContext.Current.User.OnlineID, message.CurrentOrder.nlOnlineID);
        }

        [Fact]
        public void OrderStatusFollowsTheSteps()
        {
            var status = new OrderStatusViewModel();
            Assert.Equal(OrderStatus.Location, status.CurrentOrderStatus);
            Ordering(1);
            // The status moves from Location to Order once a store is chosen and its menus are
            // loaded.
            Assert.Equal(OrderStatus.Order, status.CurrentOrderStatus);
            status.Cleanup();
        }

        [Fact]
        public void ReorderAFavourite()
        {
            var vm = Ordering(1);
            Add(vm, Item(vm, "Burgers", "Cheeseburger"), 2);
            var jane = new Guid("6f1c2a3b-0000-4000-8000-000000000001");
            var data = ViewModelLocator.DataSource;
            OnlineFavorite favorite = null;
            // The favourites are loaded only inside the add callback, so the new favourite is sure
            // to be saved by then.
            data.AddOrderToFavorites(vm.CurrentOrder.nlOrderNumber, 1, vm.CurrentOrder.dTradingDate, jane, added =>
                data.LoadHistoryFavorites(jane, new PagingInformation() { StartIndex = 0, PageSize = 10 }, r => favorite = r.Results.Single()));
            Until(() => favorite != null);
            var current = vm.CurrentOrder;

            // ReOrderMessage is sent directly to the ordering window, as the order history would
            // send it.
            AppMessages.ReOrderMessage.Send(favorite);                         // as the order history does
            Until(() => vm.CurrentOrder != null && vm.CurrentOrder != current && !vm.IsReOrdering);
            Assert.Single(dialogs.Shown);                                      // the open order is dropped after asking
            // The open order is replaced, after one dialog, by one reordered line of quantity 2.
            Assert.Equal(2, (int)vm.CurrentOrder.OpenOrderItems.Single().nsSalesQuantity.Value);
        }

        [Fact]
        public void TheKioskStartsAnOrderAndOffersItsLoyaltyReward()
        {
            // In kiosk mode with a passed-in store, the window starts an order by itself, without
            // WindowLoadedCmd.
            ConfigurationSettings.AppSettings["IsKiosk"] = "true";
            OnlineOrderingInformation.PassedInStoreNumber = 1;
            ordering = new OrderingWindowViewModel();
            Until(() => ordering.CurrentOrder != null && ordering.Menus != null);
            Until(() => ordering.SelectedSalesItemCmd.CanExecute(null));

            ordering.SelectedSalesItemCmd.Execute(Item(ordering, "Burgers", "Hamburger"));
            // The wait covers the offers being processed, one line in the order and the window
            // going idle.
            Until(() => ordering.IsOffersProcessed && ordering.CurrentOrder.OpenOrderItems.Count == 1 && !ordering.IsBusy);
            Assert.Equal("Loyalty Offer", dialogs.Titles.Single());
            // The loyalty offer is asked about once, and the order's single line is the Free
            // Cookie.
            Assert.Equal("Free Cookie", ordering.CurrentOrder.OpenOrderItems.Single().tCellDescription);
        }

        private class Dialogs : IDialogService
        {
            public readonly List<string> Shown = new List<string>();
            public readonly List<string> Titles = new List<string>();
            public bool Answer = true;

            public void ShowDialog(string title, string message, bool allowCancel, Action<bool> response)
            {
                // Both lists are updated under one lock, so each title and its message are added
                // together.
                lock (Shown)
                {
                    Titles.Add(title);
                    Shown.Add(message);
                }
                // The answer is given synchronously, after recording, so callers carry on within
                // the same call.
                response(Answer);
            }

            public void ShowDialog(string title, string message, bool allowCancel, string okButtonText, string cancelButtonText, Action<bool> response)
            {
                // The button texts are ignored; this overload behaves exactly like the simpler
                // one.
                ShowDialog(title, message, allowCancel, response);
            }
        }

        private class StoreLocator : IStoreLocatorService
        {
            public int Outlet;

            public void ShowDialog(ShowStoreLocatorMessage message, Action<int> response)
            {
                // Answers at once with Outlet, where 0 means no store was chosen.
                response(Outlet);
            }
        }
    }
}
