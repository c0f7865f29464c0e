/*
 * Login scenarios across ordering windows. Logging out with no order returns the window to the
 * anonymous user and hides order history. A user's order saved under a store comes back, with that
 * store selected, when the next window starts without a store and the user logs in again. Both
 * tests use the shared helpers Ordering, LogIn and Until and the static dialog stub.
 */
using System.Linq;
using Online.SolleVia.Data.Web;
using Online.SolleVia.Resources;
using OnlineOrdering.ViewModels;
using Xunit;

namespace OnlineOrdering.Tests
{
    public partial class ViewModelTests
    {
        [Fact]
        public void LoggingOutWithTheWindowOpenAndNoOrderShowsTheAnonymousUser()
        {
            var vm = Ordering(1);
            var auth = LogIn(Jane, "password1");
            // ShowOrderHistory becomes true only for the authenticated user; the logout below must
            // turn it off again.
            Until(() => vm.CurrentUser != null && vm.CurrentUser.IsAuthenticated && vm.ShowOrderHistory);
            Assert.Null(vm.CurrentOrder);

            auth.LogoutCmd.Execute(null);
            Until(() => !vm.CurrentUser.IsAuthenticated);
            Assert.False(vm.ShowOrderHistory);
        }

        [Fact]
        public void ASavedOrderRestoredWithNoStoreSelectedKeepsItsLinesAndSelectsItsStore()
        {
            const string name = "max@example.com";
            // DefaultOutletStore is 0, so only the restored order can tell the window which store
            // to select.
            var registration = new RegistrationData { UserName = name, Email = name, FirstName = "Max", LastName = "Test", DefaultOutletStore = 0 };
            bool created = false;
            // CreateUser reports through the callback, which sets created; the wait below depends
            // on it.
            new UserRegistrationContext().CreateUser(registration, "secret123", r => created = true, null);
            Until(() => created);
            var first = Ordering(2);
            var auth = LogIn(name, "secret123");
            Until(() => first.CurrentUser != null && first.CurrentUser.IsAuthenticated);
            Add(first, Item(first, "Burgers", "Cheeseburger"), 1);
            first.CheckOutCmd.Execute(null);          // saves the order under the user
            Until(() => first.CurrentOrder.nlOnlineID == WebContext.Current.User.OnlineID && !first.IsBusy);
            // The first window is cleaned up before logout, so only the second window reacts to
            // the next login.
            first.Cleanup();
            auth.LogoutCmd.Execute(null);
            Until(() => !WebContext.Current.User.IsAuthenticated);
            // Titles are cleared so the final check only sees dialogs raised by the second login.
            dialogs.Titles.Clear();

            var second = Ordering(0);                 // the store locator was closed without a store
            LogIn(name, "secret123");
            // The wait also needs the data source idle, so no store-change dialog can still be on
            // its way when Titles is checked.
            Until(() => second.CurrentOrder != null && second.CurrentSelectedOutlet == 2 && !ViewModelLocator.DataSource.IsBusy);
            Assert.Equal("Cheeseburger", second.CurrentOrder.OpenOrderItems.Single().tCellDescription);
            // Selecting the saved order's store must not count as a store change that asks the
            // user.
            Assert.DoesNotContain(new ApplicationResourses().Get("SelectedStoreChangedCaption"), dialogs.Titles);
        }
    }
}
