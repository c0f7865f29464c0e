/*
 * Drives the package window through a multi-group deal and a combo. AddPackage picks a deal from
 * "Pizza and Deals", adds it, and waits until the package view model offers its first group's
 * options. Pick adds one offered item and waits until the next pick is possible or the package is
 * complete. Offered looks an item up by description across every product group in the layout. The
 * package view model lives in the locator for the whole process, so each test points it at that
 * test's own data source first.
 */
using System.Linq;
using System.Windows;
using Online.SolleVia.Data.Web;
using Online.SolleVia.Data.Web.Server;
using OnlineOrdering.ViewModels;
using Xunit;

namespace OnlineOrdering.Tests
{
    public partial class ViewModelTests
    {
        // The locator keeps one package view model for the life of the process, while each test is
        // a fresh start of the app with its own data source: the shared one is pointed at it.
        private static PackageViewModel PackageWindow()
        {
            var package = ViewModelLocator.PackageWindow;
            package.DataService = ViewModelLocator.DataSource;
            return package;
        }

        private static void AddPackage(OrderingWindowViewModel vm, PackageViewModel package, string description)
        {
            vm.SelectedSalesItemCmd.Execute(Item(vm, "Pizza and Deals", description));
            // The add command only becomes usable once the selected item has been loaded.
            Until(() => vm.AddItemCmd.CanExecute(null));
            vm.AddItemCmd.Execute(null);
            // Options loaded and an enabled AddCmd together show that the package window is ready
            // for its first pick.
            Until(() => package.OptionItems != null && package.AddCmd.CanExecute(null));
        }

        private static void Pick(PackageViewModel package, OnlinePackageItem item)
        {
            package.AddCmd.Execute(item);
            // The last pick of a package finishes it instead of re-enabling AddCmd, so the wait
            // also accepts the option-complete panel.
            Until(() => package.AddCmd.CanExecute(null) || package.ShowOptionCompletePanel == Visibility.Visible);
        }

        private static OnlinePackageItem Offered(PackageViewModel package, string description)
        {
            // First throws if no group offers an item with that description, which fails the test
            // at once.
            return package.Layout.OfType<PackageProductGroup>().SelectMany(g => g.Items).First(i => i.tSalesDescription == description);
        }

        [Fact]
        public void BuildTheFamilyDeal()
        {
            var package = PackageWindow();
            PackageWindowClosedMessage closed = null;
            AppMessages.PackageWindowClosed.Register(this, m => closed = m);
            var vm = Ordering(1);
            AddPackage(vm, package, "Family Deal");
            var order = vm.CurrentOrder;
            // The first group's prompt is shown, and only the two burgers are its options.
            Assert.Equal("Choose two burgers", package.optionDescription);
            Assert.Equal(new[] { "Cheeseburger", "Hamburger" }, package.OptionItems.Select(i => i.tSalesDescription));

            Pick(package, Offered(package, "Cheeseburger"));
            package.ItemSelectedCmd.Execute(package.Layout.OfType<PackageProductGroup>().ElementAt(1));
            // The second group is selected, but picking Fries from it is ignored while the burger
            // group is still incomplete.
            Pick(package, Offered(package, "Fries"));
            Assert.Equal("Choose two burgers", package.optionDescription);      // the side may not start yet
            Pick(package, Offered(package, "Hamburger"));
            Assert.Equal("Choose a side", package.optionDescription);
            // The burger group already has two picks, so a third burger adds no line: two lines
            // stay in package group 1.
            Pick(package, Offered(package, "Cheeseburger"));                      // a third burger
            Assert.Equal(2, order.OpenOrderItems.Count(l => l.nlPackageGroup == 1));

            Pick(package, Offered(package, "Fries"));
            Assert.Equal("Add drinks", package.optionDescription);
            package.BackCmd.Execute(null);
            Until(() => package.BackCmd.CanExecute(null));
            Assert.Equal("Choose a side", package.optionDescription);
            // Stepping back from the drinks group removes the side already picked, from the
            // server's rows as well.
            Assert.DoesNotContain(ServerHost.Data.Rows<OpenOrderItem>(), l => l.tCellDescription == "Fries");

            Pick(package, Offered(package, "Onion Rings"));
            Pick(package, Offered(package, "Small Soft Drink"));
            // The second drink completes the deal, and the package window closes with a true
            // DialogResult.
            Pick(package, Offered(package, "Large Soft Drink"));
            Until(() => closed != null && !vm.IsBusy);
            Assert.True(closed.DialogResult);
            var header = order.OpenOrderItems.Single(l => l.nlParentOrderItemNumber == 0);
            // The deal is priced on its header at 20.00. Burgers, the side and the Cookie, which
            // was never picked, are 0.00, and only the drinks add 1.50 and 2.00. The lines are
            // sorted so the comparison ignores their order.
            Assert.Equal(20.00m, header.ncStandardPrice);
            Assert.Equal(new[] { "Cheeseburger 0.00", "Cookie 0.00", "Hamburger 0.00", "Large Soft Drink 2.00", "Onion Rings 0.00", "Small Soft Drink 1.50" },
                header.ChildItems().Select(l => l.tCellDescription + " " + l.ncStandardPrice.ToString("0.00")).OrderBy(d => d));
        }

        [Fact]
        public void TheMealComboNeedsNoPickAndADealCanBeCancelled()
        {
            var package = PackageWindow();
            // Both kinds of message add to the same counter, so the combo must raise neither a
            // package window nor an auto-added item.
            int windows = 0;
            AppMessages.ShowPackageWindow.Register(this, m => windows++);
            AppMessages.PackageAutoItemAddedMessage.Register(this, m => windows++);
            var vm = Ordering(1);
            var hamburger = Item(vm, "Burgers", "Hamburger");
            vm.SelectedSalesItemCmd.Execute(hamburger);
            Until(() => vm.AddComboItemCmd.CanExecute(null));
            vm.AddComboItemCmd.Execute(hamburger.WebSalesMenuItemCombos.Single());
            // A combo adds four lines, the meal header and three children, whose prices sum to
            // 7.50.
            Until(() => vm.CurrentOrder != null && vm.CurrentOrder.OpenOrderItems.Count == 4 && !vm.IsBusy);
            Assert.Equal(0, windows);
            Assert.Equal(7.50m, vm.CurrentOrder.OpenOrderItems.Sum(l => l.ncStandardPrice));

            AddPackage(vm, package, "Family Deal");
            // Only the Family Deal opened a package window.
            Assert.Equal(1, windows);
            package.BackCmd.Execute(null);                                         // back before the first group
            // Going back before the first group cancels the whole deal; the test waits for both
            // the window and the data source to go idle.
            Until(() => !vm.IsBusy && !ViewModelLocator.DataSource.IsBusy);
            Assert.Equal(4, vm.CurrentOrder.OpenOrderItems.Count);
            // The deal's header and its Cookie are both gone from the server, while the four combo
            // lines are kept.
            Assert.DoesNotContain(ServerHost.Data.Rows<OpenOrderItem>(), l => l.tCellDescription == "Family Deal" || l.tCellDescription == "Cookie");
        }
    }
}
