/*
 * Starts a PayPal payment for the current order from the checkout screen. When the app runs in the
 * browser, the view model's PayPal command does the work. Out of browser, the handler first checks
 * coupons, item availability, sign-in and validation, stopping with a dialog at the first problem.
 * If all pass, it sets the pickup and delayed-order times and opens the payment page. It then
 * saves the order, pings the store and hands the order to the view model's payment helper to wait
 * for payment. IsBusy is reset on every path that ends in a dialog or a callback.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using OnlineOrdering.ViewModels;
using Online.SolleVia.Data;
using System.ServiceModel.DomainServices.Client;
using Online.SolleVia.Data.Web;
using System.Windows.Browser;

namespace OnlineOrdering.Views
{
    public partial class CheckOutView : UserControl
    {
        /// <summary>
        /// Taken from the DataContext set from ViewModelLocator.CheckOutWindow at construction; every
        /// access below assumes it is set.
        /// </summary>
        CheckOutViewModel vm = null;
        public CheckOutView()
        {
            InitializeComponent();
            this.DataContext = ViewModelLocator.CheckOutWindow;
            vm = this.DataContext as CheckOutViewModel;
        }



        private void Button_Click(object sender, RoutedEventArgs e)
        {
            System.Net.WebClient webClient = new System.Net.WebClient();
            string url = webClient.BaseAddress;
            int extensionpos = url.ToLower().IndexOf("clientbin/onlineordering.xap");
            url = url.Substring(0,  extensionpos) + "paypaloutofbrowser.aspx";

            // The trading date is sent in a sortable ISO-like format without a time zone. Only the
            // user name is URL-encoded; order number and outlet code go in as they format.
            url = String.Format("{0}?OrderNumber={1}&OutletCode={2}&TradingDate={3:yyyy-MM-ddTHH:mm:ss}&UserId={4}",
                url, vm.CurrentOrder.nlOrderNumber,
                vm.CurrentOrder.nlOutletCode, vm.CurrentOrder.dTradingDate,
                HttpUtility.UrlEncode(vm.CurrentUser.Name));


            if (!Application.Current.IsRunningOutOfBrowser)
            {
                vm.PayWithPaypalCmd.Execute(null);
            }
            else
            {


                // From here on, every exit path must set IsBusy back to false, either directly or
                // in a dialog callback.
                vm.IsBusy = true;
                if (vm._pphelper != null)
                    vm._pphelper.Dispose();

                string message = vm.GetAdjustmentsToBeRemoved(vm.ScheduleDateTime);
                // A non-empty message means some applied coupons no longer hold for the scheduled
                // time. If the user confirms, they are removed and the user is told to pick the
                // payment method again, so this branch never goes on to payment.
                if (!String.IsNullOrEmpty(message))
                {
                    ViewModelLocator.DialogService.ShowDialog("Coupons", message, true, (d) =>
                    {
                        vm.IsBusy = false;
                        if (d)
                        {
                            vm.CheckAdjustmentsAreStillValid((r) =>
                            {

                                ViewModelLocator.DialogService.ShowDialog("",
                                    "Coupons have been removed. Please review your check and then select the payment method again", false,
                                    (s) =>
                                    {
                                    });

                            }, vm.ScheduleDateTime);


                        }
                    });
                }
                else
                {


                    // The guards run in a fixed order: unavailable items, sign-in, validation
                    // errors. Only the first failure is reported.
                    if (vm.HasUnavailableItems)
                    {
                        vm.IsBusy = false;
                        ViewModelLocator.DialogService.ShowDialog(vm.language.Get("UnavailableItemsCaption"),
                            vm.language.Get("UnavailableItemsMessage"), false, (r) => { });

                        return;
                    }

                    if (!vm.CurrentUser.IsAuthenticated)
                    {
                        vm.IsBusy = false;
                        ViewModelLocator.DialogService.ShowDialog(vm.language.Get("AuthenticationCaption"),
                            vm.language.Get("AuthenticationPayMessage"), false, (r) => { });

                        return;
                    }

                    if (vm.HasErrors)
                    {
                        vm.IsBusy = false;
                        ViewModelLocator.DialogService.ShowDialog(vm.language.Get("ValidationErrorCaption"),
                            vm.GetErrorSummary(), false, (r) => { });

                        return;
                    }

                    // The stored times are the schedule in the store's time: UTC plus the order's
                    // offset.
                    DateTime pickupTime =  vm.GetLocalDateTime(vm.ScheduleDateTime, vm.CurrentUTCOffSet);
                    vm.CurrentOrder.dPickupDateTime = pickupTime;
                    // The order is released to the store PrepTimeMinutes before pickup. If that
                    // moment is already past in store time, release is set to now and pickup is
                    // pushed back. For example, with 20 prep minutes, a 12:00 schedule and 11:50
                    // now, release goes from 11:40 to 11:50 and pickup moves to 12:10.
                    vm.CurrentOrder.dDelayedOrderTime = pickupTime.Subtract(new TimeSpan(0, vm.PrepTimeMinutes, 0));

                    if (vm.CurrentOrder.dDelayedOrderTime < vm.GetLocalDateTime(DateTime.UtcNow, vm.CurrentUTCOffSet))
                    {
                        vm.CurrentOrder.dDelayedOrderTime = vm.GetLocalDateTime(DateTime.UtcNow, vm.CurrentUTCOffSet);
                        pickupTime = ((DateTime)vm.CurrentOrder.dDelayedOrderTime).AddMinutes(vm.PrepTimeMinutes);
                        vm.CurrentOrder.dPickupDateTime = pickupTime;
                    }


                    // The payment page is opened before the save below, so it opens even if the
                    // save later fails.
                    CommonHelper.OpenURL(url);


                    vm.DataService.SubmitChanges(lo =>
                    {
                        // An order the server did not save is not paid for.
                        if (lo.HasError)
                        {
                            vm.IsBusy = false;
                            ViewModelLocator.DialogService.ShowDialog(vm.language.Get("ErrorCaption"), lo.Error.Message, false, (r) => { });
                            return;
                        }

                        // Payment waiting starts only if the store answers the ping. On no answer,
                        // PaymentInProgress is cleared and the store address is shown, filled into
                        // the localized message.
                        vm.DataService.PingStore(vm.CurrentOrder.nlOutletCode, (pingCallBack) =>
                        {
                            vm.IsBusy = false;
                            if (!pingCallBack)
                            {
                                vm.PaymentInProgress = false;

                                message = String.Format(vm.language.Get("CommunicationErrorMessage"),
                                        vm.StoreAddressLine1,
                                        vm.StoreAddressLine2);

                                ViewModelLocator.DialogService.ShowDialog(
                                        vm.language.Get("CommunicationErrorCaption"),
                                        message, false, (pdr) => { });

                            }
                            else
                            {
                                // The wait screen can be dismissed by the user, and closing it
                                // clears PaymentInProgress.
                                vm.paymentDialog.ShowDialog("",
                                    vm.language.Get("PaypalWaitScreenHeader"),
                                    vm.language.Get("PaypalWaitScreenMessage"), true, r =>
                                    {
                                        vm.PaymentInProgress = false;
                                    });


                                // The helper is started only when it is not already running, so a
                                // repeated click does not start a second wait.
                                if (!vm._pphelper.IsRunning)
                                    vm._pphelper.WaitForPayment(vm.CurrentOrder, vm.DataService);



                            }
                        });
                    });

                }

            }

        }


    }
}
