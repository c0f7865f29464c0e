/*
 * Tests the checkout screen by the same path the ordering screen takes. CheckOut logs in, fills an
 * order at store 1, runs the checkout command and captures the checkout view model from the
 * message that command sends. PaymentDialogs answers the payment dialog by only storing its
 * callback, so each test decides when and how the dialog is answered. The tests then check the
 * server's order rows, the dialogs shown and the closing message that follow.
 */
using System;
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
        /// <summary>
        /// Shared by every test in the class; CheckOut reinstalls it on the locator and clears its
        /// stored callback, so a non-null Response means a dialog opened after that point.
        /// </summary>
        private static readonly PaymentDialogs payments = new PaymentDialogs();

        /// <summary>
        /// Jane checks out an order of the given items at store 1; the checkout screen is made as
        /// the ordering window makes it, and has loaded.
        /// </summary>
        private CheckOutViewModel CheckOut(params string[] items)
        {
            ViewModelLocator.PaymentDialogService = payments;
            payments.Response = null;
            CheckOutViewModel checkout = null;
            // Registered before the checkout command runs so the handler sees the message; it
            // takes the view model from the locator and hands it the message, as the ordering
            // window does.
            AppMessages.ShowCheckOutMessage.Register(this, m =>
            {
                checkout = ViewModelLocator.CheckOutWindow;
                checkout.CheckOutDetails = m;
            });
            var vm = Ordering(1);
            LogIn(Jane, "password1");
            Until(() => vm.CurrentUser != null && vm.CurrentUser.IsAuthenticated);
            foreach (string item in items)
                Add(vm, Item(vm, "Burgers", item), 1);
            vm.CheckOutCmd.Execute(null);
            // Waits for the pick-up options, the store address and an idle data source, since
            // these arrive after asynchronous loads.
            Until(() => checkout != null && checkout.PickUpHourOptions != null && checkout.StoreAddressLine1 != null && !ViewModelLocator.DataSource.IsBusy);
            return checkout;
        }

        [Fact]
        public void CheckOutShowsTheStoreThePrepTimeAndThePickupChoices()
        {
            var status = new OrderStatusViewModel();
            var checkout = CheckOut("Cheeseburger", "Hamburger");
            Assert.Equal(OrderStatus.Payment, status.CurrentOrderStatus);
            status.Cleanup();
            Assert.Equal("10 Market Square", checkout.StoreAddressLine1);
            Assert.Equal("Springfield, IL, 62701", checkout.StoreAddressLine2);
            Assert.Equal(10.80m, checkout.CurrentOrder.ncGrossTotal);
            Assert.Equal(15, checkout.PrepTimeMinutes);                      // the band from 0.00 up to 25.00
            Assert.True(checkout.ScheduleASAP);
            Assert.Equal("As soon as possible (about 15 minutes)", checkout.ASAPMessage);
            Assert.Equal(new[] { "Pick up", "Drive thru" }, checkout.SalesAreas.Select(a => a.SalesAreaTitle));
            Assert.Equal(new[] { 10.80m, 0m }, checkout.SalesAreas.Select(a => a.ToBePaid));
            Assert.Contains(checkout.PickUpHourOptions, o => o.DateTime == checkout.PickUpHourAsDateTime);
        }

        [Fact]
        public void APickupTimeTheStoreCannotServeIsRefused()
        {
            var checkout = CheckOut("Cheeseburger", "Breakfast Muffin");
            // Moves to the next Sunday: from a Wednesday (3) it adds (7 - 3) % 7 = 4 days, and on
            // a Sunday (0) it adds 0.
            var sunday = checkout.PickUpDateStart.AddDays((7 - (int)checkout.PickUpDateStart.DayOfWeek) % 7);
            checkout.ScheduleLater = true;
            checkout.ScheduleDate = sunday;
            checkout.PickUpHourAsDateTime = sunday.AddHours(9);            // store 1 opens at 10 on Sundays
            Until(() => checkout.PickupScreenDescription.Contains("closed"));
            Assert.Equal(Visibility.Visible, checkout.PickupScreenDescriptionVisibility);
            Assert.False(checkout.HasUnavailableItems);                     // muffins are sold from 6 to 11
            checkout.PayWithPaypalCmd.Execute(null);
            // With the pick-up time refused, paying shows the description as a dialog message with
            // a trailing line break.
            Assert.Equal(checkout.PickupScreenDescription + "\r\n", dialogs.Shown.Last());

            checkout.PickUpHourAsDateTime = sunday.AddHours(12);
            Until(() => checkout.PickupScreenDescription == "" && !checkout.HasErrors);
            // At noon the store is open and the time is valid, yet the muffin is no longer sold,
            // so paying shows the unavailable-items dialog and the payment dialog never opens.
            Assert.True(checkout.HasUnavailableItems);
            checkout.PayWithPaypalCmd.Execute(null);
            Assert.Equal("Unavailable Items", dialogs.Titles.Last());
            Assert.Null(payments.Response);
        }

        [Fact]
        public void PayWithPayPalAfterACancelledPayment()
        {
            CheckoutClosedMessage closed = null;
            AppMessages.CloseCheckOutScreen.Register(this, m => closed = m);
            var checkout = CheckOut("Cheeseburger", "Hamburger");
            var order = checkout.CurrentOrder;
            Func<bool> open = () => ServerHost.Data.Rows<OpenOrder>().Any(o => o.nlOrderNumber == order.nlOrderNumber);

            checkout.PayWithPaypalCmd.Execute(null);
            Until(() => payments.Response != null);
            // By the time the payment dialog opens, the server's order already has a pick-up time.
            Assert.NotNull(ServerHost.Data.Rows<OpenOrder>().Single(o => o.nlOrderNumber == order.nlOrderNumber).dPickupDateTime);
            payments.Response(false);                                       // cancelled
            // A cancelled dialog leaves the order open and lets the customer pay again.
            Assert.True(open() && checkout.PayWithPaypalCmd.CanExecute(null));

            payments.Response = null;
            checkout.PayWithPaypalCmd.Execute(null);
            Until(() => payments.Response != null);
            payments.Response(true);                                        // PayPal has not been paid yet
            // Confirming before the payment exists gives an error message and the order stays
            // open; MarkPayPalPaid then lets the next poll close it.
            Until(() => checkout.PayPalErrorMessage != "");
            Assert.True(open());

            ServerHost.MarkPayPalPaid(1, order.nlOrderNumber, order.dTradingDate);
            Until(() => closed != null, 20);                                // PaypalPaymentHelper polls every 10 s
            Assert.True(closed.CheckoutCompleted);
            Assert.Equal("PayPal payment of " + 10.80m.ToString("C") + " received", closed.PaymentInformation);
            Assert.False(open());
            Assert.Contains(ServerHost.Data.Rows<ClosedOrder>(), c => c.nlOrderNumber == order.nlOrderNumber);
        }

        [Fact]
        public void AnOrderTheServerNoLongerHoldsIsNotPaidFor()
        {
            var checkout = CheckOut("Cheeseburger");
            var order = checkout.CurrentOrder;
            ServerHost.Data.Rows<OpenOrder>().RemoveAll(o => o.nlOrderNumber == order.nlOrderNumber);   // the store dropped it

            checkout.PayWithPaypalCmd.Execute(null);
            Until(() => !checkout.IsBusy && !ViewModelLocator.DataSource.IsBusy);
            // The order is checked against the server before any payment dialog: the dropped order
            // yields a message, no dialog, and a command that can run again.
            Assert.Equal("The order " + order.nlOrderNumber + " is no longer open.", dialogs.Shown.Last());
            Assert.Null(payments.Response);
            Assert.True(checkout.PayWithPaypalCmd.CanExecute(null));
        }

        [Fact]
        public void ACheckoutReopenedWhileAPaymentPollIsOutStopsPolling()
        {
            var checkout = CheckOut("Cheeseburger");
            checkout.PayWithPaypalCmd.Execute(null);
            Until(() => payments.Response != null);

            // The poll goes out 10 s later; just then the customer opens the checkout again.
            var data = ViewModelLocator.DataSource;
            CheckOutViewModel reopened = null;
            EventHandler<IsBusyEventArgs> reopen = null;
            reopen = (sender, e) =>
            {
                // Fires once: on the first busy report seen while the helper is not running, it
                // detaches itself and reads a new checkout from the locator, which is how the
                // screen is reopened here.
                if (e.IsBusy && !checkout._pphelper.IsRunning)
                {
                    data.OnIsBusy -= reopen;
                    reopened = ViewModelLocator.CheckOutWindow;
                }
            };
            data.OnIsBusy += reopen;
            Until(() => reopened != null && !data.IsBusy, 20);
            Assert.False(checkout._pphelper.IsRunning);
        }

        [Fact]
        public void APayPalPaymentThatNeverArrivesTimesOut()
        {
            var checkout = CheckOut("Cheeseburger");
            checkout.PayWithPaypalCmd.Execute(null);
            Until(() => payments.Response != null);

            // PaypalPaymentHelper polls every 10 s and gives up after the 22nd poll.
            Until(() => checkout.PayPalErrorMessage != "", 270);
            // The wait above allows 270 s because 22 polls at 10 s each take about 220 s.
            Assert.Equal("The payment has timed out", checkout.PayPalErrorMessage);
            Assert.False(checkout._pphelper.IsRunning);
            Assert.True(checkout.PayWithPaypalCmd.CanExecute(null));
        }

        /// <summary>
        /// The payment status dialog: the test answers it when it likes.
        /// </summary>
        private class PaymentDialogs : IPaymentDialogService
        {
            /// <summary>
            /// Set by ShowDialog; invoking it with true or false answers the dialog as confirmed or
            /// cancelled.
            /// </summary>
            public Action<bool> Response;

            /// <summary>
            /// Shows nothing and returns at once; it only keeps the callback for the test.
            /// </summary>
            public void ShowDialog(string title, string message, string extraInformation, bool allowCancel, Action<bool> response)
            {
                Response = response;
            }
        }
    }
}
