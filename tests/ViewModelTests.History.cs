/*
 * Covers what happens after checkout: a paid order's receipt, the order history with paged
 * favourites, reordering, deleting and cancelling, and the forgot-details form. PaidOrder builds
 * the common starting point. It logs in, checks out, marks the order paid on the server host, then
 * checks out again so the ordering window finds the order closed and drops it. The tests then
 * drive the view models only through their commands. Because the data source answers
 * asynchronously, each effect is awaited with Until before anything is asserted.
 */
using System;
using System.Linq;
using Online.SolleVia.Data.Web;
using Online.SolleVia.Data.Web.Server;
using OnlineOrdering.ViewModels;
using Xunit;

namespace OnlineOrdering.Tests
{
    /// <summary>Receipt, order history and favourites, forgot details (jobs 11, 18, 15).</summary>
    public partial class ViewModelTests
    {
        /// <summary>
        /// Jane checks out two cheeseburgers and PayPal pays the order, which closes it on the
        /// server; the ordering window's next command finds it closed and shows its receipt.
        /// </summary>
        private OrderingWindowViewModel PaidOrder(out int orderNumber)
        {
            // Store 1 is selected and its menus are loaded, so Item can find the cheeseburger
            // straight away.
            var vm = Ordering(1);
            LogIn(Jane, "password1");
            // The order has to be saved under an authenticated user, because the wait after
            // checkout compares the order's online ID with the logged-in user's.
            Until(() => vm.CurrentUser != null && vm.CurrentUser.IsAuthenticated);
            Add(vm, Item(vm, "Burgers", "Cheeseburger"), 2);
            vm.CheckOutCmd.Execute(null);
            // A matching nlOnlineID with the window no longer busy is the sign that the first
            // checkout has saved the order under the user.
            Until(() => vm.CurrentOrder.nlOnlineID == WebContext.Current.User.OnlineID && !vm.IsBusy);
            var order = vm.CurrentOrder;
            orderNumber = order.nlOrderNumber;
            // The order is picked out on the server by three values: outlet code, order number and
            // trading date.
            ServerHost.MarkPayPalPaid(order.nlOutletCode, order.nlOrderNumber, order.dTradingDate);
            // The second checkout is only run once the command is enabled again after the first.
            Until(() => vm.CheckOutCmd.CanExecute(null));
            vm.CheckOutCmd.Execute(null);
            // A null CurrentOrder shows that the window found the order closed and let it go.
            Until(() => vm.CurrentOrder == null);
            return vm;
        }

        [Fact]
        public void APaidOrderShowsItsReceipt()
        {
            ReceiptViewModel receipt = null;
            // The handler plays the view's part: it takes the locator's shared receipt window and
            // sets it up from the message's order number, outlet, trading date and info.
            AppMessages.ShowReceipt.Register(this, r =>               // as 008's OrderingWindow
            {
                receipt = ViewModelLocator.ReceiptWindow;
                receipt.SetupScreen(r.OrderNumber, r.OutletCode, r.TradingDate, r.Info);
            });
            // The status view model is created before the order exists, so it sees every step up
            // to Receipt. Cleanup runs once the status is checked.
            var status = new OrderStatusViewModel();
            int orderNumber;
            PaidOrder(out orderNumber);

            Until(() => receipt.ClosedOrder != null && receipt.ClosedPayment != null && receipt.ReceiptText != null);
            Assert.Equal(orderNumber, receipt.ClosedOrder.nlOrderNumber);
            // Two cheeseburgers are one closed line with quantity 2.0, not two lines.
            Assert.Equal(2.0, receipt.ClosedOrder.ClosedOrderItems.Single().nsSalesQuantity);
            // The single payment covers the gross total exactly.
            Assert.Equal(receipt.ClosedOrder.ncGrossTotal, receipt.ClosedPayment.ncPaymentAmount);
            // At store 1 a cheeseburger is 5.50, so 2 × 5.50 gives the 11.00 on the receipt line.
            Assert.Contains("2 Cheeseburger  11.00", receipt.ReceiptText);
            Assert.Equal(OrderStatus.Receipt, status.CurrentOrderStatus);
            status.Cleanup();

            bool closed = false;
            // The close handler is registered only now, so it can only be set by CloseCmd.
            AppMessages.CloseReceiptMessage.Register(this, r => closed = true);
            receipt.CloseCmd.Execute(null);
            Assert.True(closed);
        }

        [Fact]
        public void HistoryFavouritesReorderAndCancel()
        {
            int orderNumber;
            var vm = PaidOrder(out orderNumber);
            // A page size of 2 splits three favourites into pages 0 and 1, with two rows and one
            // row.
            var history = new RecentOrdersViewModel() { PageSize = 2 };
            // The history view model has to exist before ShowHistoryCmd runs on a separate
            // authentication view model. The test then waits for all three of its lists.
            new AuthenticationViewModel().ShowHistoryCmd.Execute(null);
            Until(() => history.History != null && history.CurrentOrders != null && history.Favorites != null);
            // Only the paid order is in the history, and it has no favourites yet.
            Assert.Equal(orderNumber, history.History.Single().nlOrderNumber);
            Assert.Empty(history.Favorites);

            var closed = history.History.Single();
            // Adding the same closed order three times gives three separate favourites; the count
            // below waits for all of them.
            for (int i = 0; i < 3; i++)
                history.AddToFavoritesCmd.Execute(closed);
            Until(() => history.FavoritesCount == 3);
            var firstPage = history.Favorites.Select(f => f.nlFavoriteCode).ToList();
            Assert.Equal(2, firstPage.Count);                         // a page of two rows
            // Page indexes start at 0, so 1 is the second page, which holds the single leftover
            // favourite.
            history.FavoritesPageCmd.Execute(1);
            Until(() => history.FavoritesPage == 1);
            var favorite = history.Favorites.Single();
            Assert.DoesNotContain(favorite.nlFavoriteCode, firstPage);

            history.ReOrderCmd.Execute(favorite);
            Until(() => vm.CurrentOrder != null && !vm.IsReOrdering);
            Assert.NotEqual(orderNumber, vm.CurrentOrder.nlOrderNumber);
            // The reordered lines must match the favourite's items in the same order, compared as
            // description plus quantity.
            Assert.Equal(favorite.OnlineFavoriteItems.Select(i => i.tSalesDescription + " x" + i.nsSalesQuantity),
                         vm.CurrentOrder.OpenOrderItems.Select(l => l.tCellDescription + " x" + l.nsSalesQuantity));

            history.DeleteFavoriteCmd.Execute(favorite);
            Until(() => history.FavoritesCount == 2);
            // Deleting the favourite on page 1 leaves page 0's two rows as they were, in the same
            // order.
            Assert.Equal(firstPage, history.Favorites.Select(f => f.nlFavoriteCode));

            // The reordered open order is the only current order. Cancelling it must empty
            // CurrentOrders and leave the single history entry at status indicator 2, with no
            // dialog shown.
            history.CancelOrderCmd.Execute(history.CurrentOrders.Single());
            Until(() => history.CurrentOrdersCount == 0 && history.History.Single().nbStatusIndicator == 2);
            Assert.Empty(dialogs.Shown);
            // A second cancel of an order that is already cancelled is refused with exactly one
            // dialog.
            history.CancelOrderCmd.Execute(history.History.Single());  // cancelled already
            Until(() => dialogs.Shown.Count == 1);
            history.Cleanup();
        }

        [Fact]
        public void ForgotDetailsMailsOnlyAKnownAddressWithEveryFieldFilled()
        {
            bool closed = false;
            // closed takes the bool the message carries, not just the fact that a message arrived.
            AppMessages.CloseForgotPasswordScreenMessage.Register(this, r => closed = r);
            var forgot = new ForgotDetailsViewModel() { FirstName = "Jane", LastName = "Doe", EmailAddress = Jane };
            // The error is set on the BirthDate property with the exact required-field text, and
            // one dialog is shown as well.
            forgot.SubmitCmd.Execute(null);                            // no birth date
            Assert.Equal("The Birth Date field is required.", forgot.GetErrors("BirthDate").Cast<string>().Single());
            Assert.Single(dialogs.Shown);

            forgot.BirthDate = new DateTime(1980, 5, 1);
            // An unknown address passes validation but gets a second dialog, and the window stays
            // open.
            forgot.EmailAddress = "nobody@example.com";
            forgot.SubmitCmd.Execute(null);
            Until(() => dialogs.Shown.Count == 2);
            Assert.False(forgot.HasErrors);
            Assert.False(closed);

            forgot.EmailAddress = Jane;
            forgot.SubmitCmd.Execute(null);
            Until(() => closed);
            // Single also shows that the unknown address sent no mail.
            Assert.Equal(Jane, ServerHost.Mails.Single().To);
        }
    }
}
