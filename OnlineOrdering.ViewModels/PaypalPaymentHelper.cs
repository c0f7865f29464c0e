/*
 * Polls the data service for a closed payment on an open order, every 10 seconds, until a payment
 * is found, a load fails or the retry limit is reached. WaitForPayment stores the order and
 * service and starts a new timer. Each tick stops the timer and loads the closed payment by outlet
 * code, order number and trading date. It then raises OnPaymentCompleted or OnPaymentError, or
 * restarts the timer for another poll. Dispose stops and drops the timer and the order, and the
 * tick callback checks for a dropped timer before restarting.
 */
using System;
using System.Linq;
using System.Windows.Threading;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.ViewModels
{
    public class PaypalPaymentHelper
    {
        /// <summary>
        /// Number of the current poll, starting at 1. WaitForPayment resets it, and the tick
        /// callback compares it with 22.
        /// </summary>
        private int retryCounter = 1;

        public delegate void PaymentCompleted(ClosedPayment payment);
        /// <summary>
        /// Raised at most once per wait, with the first closed payment the load returns; polling
        /// stops after it.
        /// </summary>
        public event PaymentCompleted OnPaymentCompleted;

        public delegate void PaymentError(Exception ex);
        public event PaymentError OnPaymentError;

        private DispatcherTimer paymentTimer;
        private OpenOrder Order;
        private IDataSource DataService;

        /// <summary>
        /// Reads false while a poll's load is in flight, because the tick stops the timer before
        /// loading and restarts it only after an empty result.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                if(paymentTimer == null) return false;
                return paymentTimer.IsEnabled;
            }
        }
        
        public void Dispose()
        {
            // Setting to null will break the ref loop
            Order = null;

            if(paymentTimer != null)
                paymentTimer.Stop();
            paymentTimer = null;
        }
        
        /// <summary>
        /// Only halts the timer. A load already in flight can still restart it from its callback
        /// when no payment is found.
        /// </summary>
        public void Stop()
        {
            paymentTimer.Stop();
        }

        public void WaitForPayment(OpenOrder order, IDataSource dataService)
        {
            Order = order;
            DataService = dataService;
            // Resetting the counter gives each wait a full run of 22 polls.
            retryCounter = 1;

            // A fresh timer per call. The first poll happens 10 seconds after the start, not
            // immediately.
            paymentTimer = new DispatcherTimer();
            paymentTimer.Interval = TimeSpan.FromSeconds(10);
            paymentTimer.Tick += paymentTimer_Tick;
            paymentTimer.Start();
        }

        private void paymentTimer_Tick(object sender, EventArgs e)
        {
            // Stopping before the asynchronous load keeps ticks from overlapping, so at most one
            // load is outstanding at a time.
            paymentTimer.Stop();
            DataService.LoadClosedPayment(Order.nlOutletCode, Order.nlOrderNumber, Order.dTradingDate, loCB =>
                                                                                                           {
                                                                                                               if (loCB.HasError)
                                                                                                               {
                                                                                                                   // A load error ends polling, since the timer is not
                                                                                                                   // restarted on this path.
                                                                                                                   if (OnPaymentError != null) OnPaymentError(loCB.Error);
                                                                                                               }
                                                                                                               else
                                                                                                               {
                                                                                                                   var payment = loCB.Results.FirstOrDefault();
                                                                                                                   // A payment found while nothing subscribes to
                                                                                                                   // OnPaymentCompleted falls through to the retry
                                                                                                                   // branch, so polling continues.
                                                                                                                   if (payment != null && OnPaymentCompleted != null)
                                                                                                                   {
                                                                                                                       OnPaymentCompleted(payment);
                                                                                                                   }
                                                                                                                   else
                                                                                                                   {
                                                                                                                       // The 22nd poll without a payment times out. With no
                                                                                                                       // error subscriber the counter goes back to 1 instead.
                                                                                                                       if (retryCounter >= 22 && OnPaymentError != null)
                                                                                                                       {
                                                                                                                           // Counter trace: the first empty poll sees 1 and
                                                                                                                           // moves it to 2, and the poll that sees 22 raises
                                                                                                                           // this error. That puts the timeout about 220
                                                                                                                           // seconds after the start, plus the time the loads
                                                                                                                           // take.
                                                                                                                           OnPaymentError(new Exception("The payment has timed out"));
                                                                                                                       }
                                                                                                                       else
                                                                                                                       {
                                                                                                                           // try again
                                                                                                                           if (retryCounter == 22) retryCounter = 1;
                                                                                                                           retryCounter++;
                                                                                                                           // Restarting waits a further 10 seconds before the
                                                                                                                           // next poll, unless Dispose has dropped the timer.
                                                                                                                           if (paymentTimer != null)
                                                                                                                               paymentTimer.Start();
                                                                                                                       }
                                                                                                                   }
                                                                                                               }
                                                                                                           });
        }
    }
}
