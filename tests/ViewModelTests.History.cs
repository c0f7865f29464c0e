using System;
using System.Linq;
using Online.SolleVia.Data.Web;
using Online.SolleVia.Data.Web.Server;
using OnlineOrdering.ViewModels;
using Xunit;

namespace OnlineOrdering.Tests
{
    /// <summary>Receipt (job 11).</summary>
    public partial class ViewModelTests
    {
        /// <summary>
        /// Jane checks out two cheeseburgers and PayPal pays the order, which closes it on the
        /// server; the ordering window's next command finds it closed and shows its receipt.
        /// </summary>
        private OrderingWindowViewModel PaidOrder(out int orderNumber)
        {
            var vm = Ordering(1);
            LogIn(Jane, "password1");
            Until(() => vm.CurrentUser != null && vm.CurrentUser.IsAuthenticated);
            Add(vm, Item(vm, "Burgers", "Cheeseburger"), 2);
            vm.CheckOutCmd.Execute(null);
            Until(() => vm.CurrentOrder.nlOnlineID == WebContext.Current.User.OnlineID && !vm.IsBusy);
            var order = vm.CurrentOrder;
            orderNumber = order.nlOrderNumber;
            ServerHost.MarkPayPalPaid(order.nlOutletCode, order.nlOrderNumber, order.dTradingDate);
            Until(() => vm.CheckOutCmd.CanExecute(null));
            vm.CheckOutCmd.Execute(null);
            Until(() => vm.CurrentOrder == null);
            return vm;
        }

        [Fact]
        public void APaidOrderShowsItsReceipt()
        {
            ReceiptViewModel receipt = null;
            AppMessages.ShowReceipt.Register(this, r =>               // as 008's OrderingWindow
            {
                receipt = ViewModelLocator.ReceiptWindow;
                receipt.SetupScreen(r.OrderNumber, r.OutletCode, r.TradingDate, r.Info);
            });
            var status = new OrderStatusViewModel();
            int orderNumber;
            PaidOrder(out orderNumber);

            Until(() => receipt.ClosedOrder != null && receipt.ClosedPayment != null && receipt.ReceiptText != null);
            Assert.Equal(orderNumber, receipt.ClosedOrder.nlOrderNumber);
            Assert.Equal(2.0, receipt.ClosedOrder.ClosedOrderItems.Single().nsSalesQuantity);
            Assert.Equal(receipt.ClosedOrder.ncGrossTotal, receipt.ClosedPayment.ncPaymentAmount);
            Assert.Contains("2 Cheeseburger  11.00", receipt.ReceiptText);
            Assert.Equal(OrderStatus.Receipt, status.CurrentOrderStatus);
            status.Cleanup();

            bool closed = false;
            AppMessages.CloseReceiptMessage.Register(this, r => closed = true);
            receipt.CloseCmd.Execute(null);
            Assert.True(closed);
        }
    }
}
