using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.ViewModels
{
    /// <summary>
    /// The checkout screen: the store's address, the pickup time (as soon as possible or later),
    /// the sales areas and what is left to pay, and payment through PayPal. Times the user picks
    /// are the store's local time, UTC plus the order's offset; ScheduleDateTime is held in UTC.
    /// </summary>
    public class CheckOutViewModel : BaseViewModel
    {
        #region Private Fields

        private readonly IDialogService dialog;
        // The one payment option this screen offers.
        private readonly PaymentInformation paypal = new PaymentInformation { PaymentDescription = "PayPal" };
        private CheckOutMessage _checkOutDetails;
        private OpenOrder _currentOrder;
        private User _currentUser;
        private bool _isBusy;
        private bool _paymentInProgress;
        private bool _hasUnavailableItems;
        private string _storeAddressLine1;
        private string _storeAddressLine2;
        private int _prepTimeMinutes;
        private string _asapMessage;
        private bool _scheduleASAP;
        private bool _scheduleLater;
        private DateTime _scheduleDate;
        private DateTime _pickUpHourAsDateTime;
        private string _pickUpMinutes = "00";
        private bool _pickupPM;
        private ObservableCollection<PickUpTimeOption> _pickUpHourOptions;
        private string _pickupScreenDescription = "";
        private Visibility _pickupScreenDescriptionVisibility = Visibility.Collapsed;
        private ObservableCollection<SalesAreaPayment> _salesAreas;
        private string _remaining;
        private string _payPalErrorMessage = "";
        private List<SalesArea> salesAreas;
        // The sales area the order is picked up in: the first the store has (0, every area, when none).
        private int salesAreaCode;

        #endregion Private Fields

        /// <summary>
        /// Polls for the order's closed payment once the payment dialog is up.
        /// </summary>
        public PaypalPaymentHelper _pphelper;

        public readonly IPaymentDialogService paymentDialog;

        public CheckOutViewModel()
        {
            if (!DesignerProperties.IsInDesignTool)
            {
                dialog = ViewModelLocator.DialogService;
                paymentDialog = ViewModelLocator.PaymentDialogService;
                DataService = ViewModelLocator.DataSource;

                _pphelper = new PaypalPaymentHelper();
                _pphelper.OnPaymentCompleted += PaymentCompleted;
                _pphelper.OnPaymentError += PaymentError;

                PayWithPaypalCmd = new RelayCommand(PayWithPaypal, () => !PaymentInProgress);

                PickUpMinuteOptions = new ObservableCollection<PickUpTimeOption>(
                    Enumerable.Range(0, 12).Select(m => new PickUpTimeOption { Name = (m * 5).ToString("00") }));
            }
        }

        #region Commands

        public RelayCommand PayWithPaypalCmd { get; set; }

        #endregion Commands

        #region Properties

        /// <summary>
        /// Set by the ordering window when the checkout screen opens: the order moves to the payment
        /// step and the screen loads the store, prep time, sales areas and sales times.
        /// </summary>
        public CheckOutMessage CheckOutDetails
        {
            get { return _checkOutDetails; }
            set
            {
                _checkOutDetails = value;
                RaisePropertyChanged("CheckOutDetails");
                CurrentOrder = value.CurrentOrder;
                CurrentUser = value.CurrentUser;
                AppMessages.ChangeOrderStatus.Send(OrderStatus.Payment);
                SetupScreen();
            }
        }

        public OpenOrder CurrentOrder
        {
            get { return _currentOrder; }
            set
            {
                _currentOrder = value;
                RaisePropertyChanged("CurrentOrder");
            }
        }

        public User CurrentUser
        {
            get { return _currentUser; }
            set
            {
                _currentUser = value;
                RaisePropertyChanged("CurrentUser");
            }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                RaisePropertyChanged("IsBusy");
            }
        }

        /// <summary>
        /// True from a payment's start until the payment dialog closes or the payment ends; paying
        /// again waits for it.
        /// </summary>
        public bool PaymentInProgress
        {
            get { return _paymentInProgress; }
            set
            {
                _paymentInProgress = value;
                RaisePropertyChanged("PaymentInProgress");
                PayWithPaypalCmd.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// True when a line of the order is not sold at the chosen pickup time.
        /// </summary>
        public bool HasUnavailableItems
        {
            get { return _hasUnavailableItems; }
            set
            {
                _hasUnavailableItems = value;
                RaisePropertyChanged("HasUnavailableItems");
            }
        }

        public string StoreAddressLine1
        {
            get { return _storeAddressLine1; }
            set
            {
                _storeAddressLine1 = value;
                RaisePropertyChanged("StoreAddressLine1");
            }
        }

        public string StoreAddressLine2
        {
            get { return _storeAddressLine2; }
            set
            {
                _storeAddressLine2 = value;
                RaisePropertyChanged("StoreAddressLine2");
            }
        }

        /// <summary>
        /// The store's prep time for the order's gross value.
        /// </summary>
        public int PrepTimeMinutes
        {
            get { return _prepTimeMinutes; }
            set
            {
                _prepTimeMinutes = value;
                RaisePropertyChanged("PrepTimeMinutes");
            }
        }

        /// <summary>
        /// Hours from UTC of the order's store time.
        /// </summary>
        public int CurrentUTCOffSet
        {
            get { return CurrentOrder == null ? 0 : CurrentOrder.nlUtcOffset; }
        }

        /// <summary>
        /// The chosen pickup time in UTC: now plus the prep time for as soon as possible, otherwise
        /// the chosen date, hour and minutes of store time.
        /// </summary>
        public DateTime ScheduleDateTime
        {
            get
            {
                if (ScheduleASAP)
                    return DateTime.UtcNow.AddMinutes(PrepTimeMinutes);
                return PickUpHourAsDateTime.AddMinutes(int.Parse(PickUpMinutes)).AddHours(-CurrentUTCOffSet);
            }
        }

        public string ASAPMessage
        {
            get { return _asapMessage; }
            set
            {
                _asapMessage = value;
                RaisePropertyChanged("ASAPMessage");
            }
        }

        /// <summary>
        /// ScheduleASAP and ScheduleLater are the two choices of one radio group: setting one sets
        /// the other to its opposite, and choosing one checks the pickup time.
        /// </summary>
        public bool ScheduleASAP
        {
            get { return _scheduleASAP; }
            set
            {
                _scheduleASAP = value;
                _scheduleLater = !value;
                RaisePropertyChanged("ScheduleASAP");
                RaisePropertyChanged("ScheduleLater");
                if (value)
                    CheckSchedule();
            }
        }

        public bool ScheduleLater
        {
            get { return _scheduleLater; }
            set
            {
                _scheduleLater = value;
                _scheduleASAP = !value;
                RaisePropertyChanged("ScheduleLater");
                RaisePropertyChanged("ScheduleASAP");
                if (value)
                    CheckSchedule();
            }
        }

        /// <summary>
        /// The pickup date; the hour options move to it, keeping the chosen hour.
        /// </summary>
        public DateTime ScheduleDate
        {
            get { return _scheduleDate; }
            set
            {
                _scheduleDate = value.Date;
                RaisePropertyChanged("ScheduleDate");
                SetupHourOptions(_scheduleDate.AddHours(PickUpHourAsDateTime.Hour));
            }
        }

        public DateTime PickUpDateStart { get; set; }
        public DateTime PickUpDateEnd { get; set; }

        public bool IsPrimaryGlobalizationCultureUS
        {
            get { return CultureInfo.CurrentCulture.Name == "en-US"; }
        }

        /// <summary>
        /// The hours of ScheduleDate: 12 to 11 of the half day PickupPM chooses in the US culture,
        /// 00 to 23 elsewhere.
        /// </summary>
        public ObservableCollection<PickUpTimeOption> PickUpHourOptions
        {
            get { return _pickUpHourOptions; }
            set
            {
                _pickUpHourOptions = value;
                RaisePropertyChanged("PickUpHourOptions");
            }
        }

        /// <summary>
        /// The chosen hour option's DateTime: the pickup date and hour in store time.
        /// </summary>
        public DateTime PickUpHourAsDateTime
        {
            get { return _pickUpHourAsDateTime; }
            set
            {
                _pickUpHourAsDateTime = value;
                RaisePropertyChanged("PickUpHourAsDateTime");
                RaisePropertyChanged("PickUpHourTimeCycle");
                if (ScheduleLater)
                    CheckSchedule();
            }
        }

        public ObservableCollection<PickUpTimeOption> PickUpMinuteOptions { get; set; }

        /// <summary>
        /// The chosen minute option's Name, "00" to "55".
        /// </summary>
        public string PickUpMinutes
        {
            get { return _pickUpMinutes; }
            set
            {
                _pickUpMinutes = value;
                RaisePropertyChanged("PickUpMinutes");
                if (ScheduleLater)
                    CheckSchedule();
            }
        }

        /// <summary>
        /// The AM/PM toggle: the hour options move to the other half day, keeping the hour.
        /// </summary>
        public bool PickupPM
        {
            get { return _pickupPM; }
            set
            {
                if (_pickupPM == value)
                    return;
                _pickupPM = value;
                RaisePropertyChanged("PickupPM");
                SetupHourOptions(PickUpHourAsDateTime.AddHours(value ? 12 : -12));
            }
        }

        public string PickUpHourTimeCycle
        {
            get { return PickUpHourAsDateTime.GetAMPM(); }
        }

        /// <summary>
        /// Why the chosen pickup time is refused; empty when it is not.
        /// </summary>
        public string PickupScreenDescription
        {
            get { return _pickupScreenDescription; }
            set
            {
                _pickupScreenDescription = value;
                RaisePropertyChanged("PickupScreenDescription");
                PickupScreenDescriptionVisibility = String.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public Visibility PickupScreenDescriptionVisibility
        {
            get { return _pickupScreenDescriptionVisibility; }
            set
            {
                _pickupScreenDescriptionVisibility = value;
                RaisePropertyChanged("PickupScreenDescriptionVisibility");
            }
        }

        /// <summary>
        /// The store's sales areas, each with the part of the order added in it (lines with no
        /// sales area count in the first) and the user's limit for paying.
        /// </summary>
        public ObservableCollection<SalesAreaPayment> SalesAreas
        {
            get { return _salesAreas; }
            set
            {
                _salesAreas = value;
                RaisePropertyChanged("SalesAreas");
            }
        }

        /// <summary>
        /// What is left to pay: the order's gross less the payments already on it.
        /// </summary>
        public string Remaining
        {
            get { return _remaining; }
            set
            {
                _remaining = value;
                RaisePropertyChanged("Remaining");
            }
        }

        public string PayPalErrorMessage
        {
            get { return _payPalErrorMessage; }
            set
            {
                _payPalErrorMessage = value;
                RaisePropertyChanged("PayPalErrorMessage");
            }
        }

        #endregion Properties

        #region Setup

        /// <summary>
        /// Loads the store's address, then the prep time, the sales areas and the order with its
        /// sales times in turn; the pickup then starts as soon as possible, with the later choice
        /// set to the same time.
        /// </summary>
        private void SetupScreen()
        {
            DataService.LoadOutlets(CheckOutDetails.SelectedOutletCode, outletCallBack =>
            {
                var outlet = outletCallBack.Results.First();
                StoreAddressLine1 = outlet.tAddress1;
                StoreAddressLine2 = String.Join(", ", new[] { outlet.tAddress2, outlet.tAddress3, outlet.tAddress4, outlet.tAddress5, outlet.tPostCode }
                    .Where(s => !String.IsNullOrEmpty(s)));
            });

            DataService.LoadPrepTime(CurrentOrder.ncGrossTotal ?? 0, prepCallBack =>
            {
                var prepTime = prepCallBack.Results.FirstOrDefault();
                PrepTimeMinutes = prepTime == null ? 0 : prepTime.nlMinutes;
                ASAPMessage = String.Format("As soon as possible (about {0} minutes)", PrepTimeMinutes);

                DataService.LoadSalesAreas(salesAreaCallBack =>
                {
                    salesAreas = salesAreaCallBack.Results.ToList();
                    salesAreaCode = salesAreas.Select(a => a.nlSalesAreaCode).FirstOrDefault();
                    SetupSalesAreas();

                    DataService.LoadOpenOrdersWithSalesTimes(CurrentOrder.nlOutletCode, CurrentOrder.nlOrderNumber, CurrentOrder.dTradingDate, salesTimesCallBack =>
                    {
                        DateTime pickup = GetLocalDateTime(DateTime.UtcNow.AddMinutes(PrepTimeMinutes), CurrentUTCOffSet);
                        PickUpDateStart = GetLocalDateTime(DateTime.UtcNow, CurrentUTCOffSet).Date;
                        PickUpDateEnd = PickUpDateStart.AddDays(7);
                        _pickupPM = pickup.Hour >= 12;
                        _pickUpMinutes = (pickup.Minute / 5 * 5).ToString("00");
                        _scheduleDate = pickup.Date;
                        SetupHourOptions(pickup.Date.AddHours(pickup.Hour));
                        // The fields above are set without their setters' reloads; every binding re-reads.
                        RaisePropertyChanged(String.Empty);
                        ScheduleASAP = true;
                    });
                });
            });
        }

        /// <summary>
        /// Fills the hour options for the date of hour and selects hour.
        /// </summary>
        private void SetupHourOptions(DateTime hour)
        {
            if (IsPrimaryGlobalizationCultureUS)
            {
                DateTime halfDay = hour.Date.AddHours(PickupPM ? 12 : 0);
                PickUpHourOptions = new ObservableCollection<PickUpTimeOption>(Enumerable.Range(0, 12)
                    .Select(h => new PickUpTimeOption { Name = halfDay.AddHours(h).HourIn12Format().ToString(), DateTime = halfDay.AddHours(h) }));
            }
            else
                PickUpHourOptions = new ObservableCollection<PickUpTimeOption>(Enumerable.Range(0, 24)
                    .Select(h => new PickUpTimeOption { Name = h.ToString("00"), DateTime = hour.Date.AddHours(h) }));
            PickUpHourAsDateTime = hour;
        }

        /// <summary>
        /// Splits the order's gross over the sales areas and works out what is left to pay.
        /// </summary>
        private void SetupSalesAreas()
        {
            SalesAreas = new ObservableCollection<SalesAreaPayment>(salesAreas.Select(a => new SalesAreaPayment
            {
                SalesAreaTitle = a.tSalesAreaDescription,
                PaymentLimit = CurrentUser.PayAtSiteMaxAmount,
                ToBePaid = CurrentOrder.OpenOrderItems.Where(i => (i.nlAddedSalesArea ?? salesAreaCode) == a.nlSalesAreaCode).Sum(i => i.ncGrossTotal ?? 0)
            }));
            Remaining = String.Format("{0:C} left to pay. ", (CurrentOrder.ncGrossTotal ?? 0) - CurrentOrder.OpenPayments.Sum(p => p.ncPaymentAmount ?? 0));
        }

        #endregion Setup

        #region Pickup time

        /// <summary>
        /// The store time for a UTC time, e.g. 18:00 UTC with an offset of -6 gives 12:00.
        /// </summary>
        public DateTime GetLocalDateTime(DateTime dateTime, int utcOffSet)
        {
            return dateTime.AddHours(utcOffSet);
        }

        /// <summary>
        /// Marks the lines not sold at the chosen pickup time, then asks for the store's closed
        /// times on that day in the order's sales area: a pickup inside one is refused, with the
        /// reason in PickupScreenDescription and an error on ScheduleDateTime.
        /// </summary>
        private void CheckSchedule()
        {
            DateTime pickup = GetLocalDateTime(ScheduleDateTime, CurrentUTCOffSet);
            HasUnavailableItems = CurrentOrder.OpenOrderItems.Any(i => i.OnlineSalesItemTime != null && !IsSoldAt(i.OnlineSalesItemTime, pickup));

            DataService.LoadStoreClosedTimes(CurrentOrder.nlOutletCode, pickup, salesAreaCode, closedCallBack =>
            {
                var closed = closedCallBack.Results.FirstOrDefault(c => pickup >= c.dClosedStart && pickup < c.dClosedEnd);
                ClearErrorFromProperty("ScheduleDateTime");
                if (closed == null)
                    PickupScreenDescription = "";
                else
                {
                    PickupScreenDescription = String.Format("The store is closed from {0:t} to {1:t} on {0:dddd}. Please choose another pick up time.",
                        closed.dClosedStart, closed.dClosedEnd);
                    AddErrorForProperty("ScheduleDateTime", PickupScreenDescription);
                }
            });
        }

        /// <summary>
        /// An item is sold on the days of its day mask (0: every day), from its start time up to its
        /// end time, and within its dates when it has specific dates.
        /// </summary>
        private static bool IsSoldAt(OnlineSalesItemTime salesTime, DateTime at)
        {
            if (salesTime.lSpecficDates && ((salesTime.dStartDate != null && at.Date < salesTime.dStartDate.Value.Date) ||
                                            (salesTime.dEndDate != null && at.Date > salesTime.dEndDate.Value.Date)))
                return false;
            if (salesTime.nlDays != 0 && (salesTime.nlDays & DateFunctions.GetDayOfWeekCode(at.DayOfWeek)) == 0)
                return false;
            return at.TimeOfDay >= salesTime.dStartTime.TimeOfDay && at.TimeOfDay < salesTime.dEndTime.TimeOfDay;
        }

        #endregion Pickup time

        #region Coupons

        /// <summary>
        /// The coupons on the order whose promotion has not started or has ended at the pickup
        /// time; a coupon whose promotion was not loaded is kept.
        /// </summary>
        private List<OpenAdjustmentsTracking> AdjustmentsToBeRemoved(DateTime scheduleDateTime)
        {
            DateTime pickup = GetLocalDateTime(scheduleDateTime, CurrentUTCOffSet);
            return CurrentOrder.OpenAdjustmentsTrackings.Where(a => a.nlWebPromotionalCode != 0 && a.WebAdjustment != null &&
                ((a.WebAdjustment.dPromotionalStartDate != null && pickup < a.WebAdjustment.dPromotionalStartDate) ||
                 (a.WebAdjustment.dPromotionalEndDate != null && pickup > a.WebAdjustment.dPromotionalEndDate))).ToList();
        }

        /// <summary>
        /// Names the coupons that no longer apply at the pickup time; empty when none.
        /// </summary>
        public string GetAdjustmentsToBeRemoved(DateTime scheduleDateTime)
        {
            var adjustments = AdjustmentsToBeRemoved(scheduleDateTime);
            if (adjustments.Count == 0)
                return "";
            return "These coupons do not apply at the chosen pick up time and will be removed:\r\n" +
                   String.Join("\r\n", adjustments.Select(a => a.WebAdjustment.tDescription));
        }

        /// <summary>
        /// Takes the coupons that no longer apply at the pickup time off the order and retotals it;
        /// callback gets whether any were removed.
        /// </summary>
        public void CheckAdjustmentsAreStillValid(Action<bool> callback, DateTime scheduleDateTime)
        {
            var adjustments = AdjustmentsToBeRemoved(scheduleDateTime);
            if (adjustments.Count == 0)
            {
                callback(false);
                return;
            }
            DataService.DeleteCoupons(CurrentOrder.nlOutletCode, CurrentOrder.nlOrderNumber, CurrentOrder.dTradingDate,
                String.Join(",", adjustments.Select(a => a.nlAdjTrackingCode)), CurrentUser.Name, deleteCallBack =>
                {
                    // The server has dropped them; the client's copies go too (their delete finds nothing on the next submit).
                    adjustments.ForEach(a => DataService.RemoveOpenAdjustmentsTrackingItem(a));
                    DataService.TotalOrder(CurrentOrder.nlOutletCode, CurrentOrder.nlOrderNumber, CurrentOrder.dTradingDate, totalCallBack =>
                    {
                        SetupSalesAreas();
                        RaisePropertyChanged("CurrentOrder");
                        AppMessages.RefreshOrder.Send(true);
                        callback(true);
                    });
                });
        }

        #endregion Coupons

        #region Payment

        /// <summary>
        /// Checks the order as the out-of-browser payment does (coupons, unavailable items, login,
        /// errors), sets the pickup and kitchen start times, saves the order, pings the store,
        /// shows the payment dialog and waits for PayPal's payment.
        /// </summary>
        private void PayWithPaypal()
        {
            IsBusy = true;
            PayPalErrorMessage = "";
            _pphelper.Dispose();

            string message = GetAdjustmentsToBeRemoved(ScheduleDateTime);
            if (!String.IsNullOrEmpty(message))
            {
                dialog.ShowDialog("Coupons", message, true, d =>
                {
                    IsBusy = false;
                    if (d)
                        CheckAdjustmentsAreStillValid(r => dialog.ShowDialog("",
                            "Coupons have been removed. Please review your check and then select the payment method again", false, s => { }), ScheduleDateTime);
                });
                return;
            }

            if (HasUnavailableItems)
            {
                IsBusy = false;
                dialog.ShowDialog(language.Get("UnavailableItemsCaption"), language.Get("UnavailableItemsMessage"), false, r => { });
                return;
            }

            if (!CurrentUser.IsAuthenticated)
            {
                IsBusy = false;
                dialog.ShowDialog(language.Get("AuthenticationCaption"), language.Get("AuthenticationPayMessage"), false, r => { });
                return;
            }

            if (HasErrors)
            {
                IsBusy = false;
                dialog.ShowDialog(language.Get("ValidationErrorCaption"), GetErrorSummary(), false, r => { });
                return;
            }

            // The kitchen starts the prep time before pickup; a start already past moves to now and
            // the pickup with it.
            DateTime pickupTime = GetLocalDateTime(ScheduleDateTime, CurrentUTCOffSet);
            DateTime now = GetLocalDateTime(DateTime.UtcNow, CurrentUTCOffSet);
            CurrentOrder.dPickupDateTime = pickupTime;
            CurrentOrder.dDelayedOrderTime = pickupTime.AddMinutes(-PrepTimeMinutes);
            if (CurrentOrder.dDelayedOrderTime < now)
            {
                CurrentOrder.dDelayedOrderTime = now;
                CurrentOrder.dPickupDateTime = now.AddMinutes(PrepTimeMinutes);
            }

            PaymentInProgress = true;
            DataService.SubmitChanges(submitCallBack =>
            {
                // An order the server did not save is not paid for.
                if (submitCallBack.HasError)
                {
                    IsBusy = false;
                    PaymentInProgress = false;
                    dialog.ShowDialog(language.Get("ErrorCaption"), submitCallBack.Error.Message, false, r => { });
                    return;
                }
                DataService.PingStore(CurrentOrder.nlOutletCode, pingCallBack =>
                {
                    IsBusy = false;
                    if (!pingCallBack)
                    {
                        PaymentInProgress = false;
                        dialog.ShowDialog(language.Get("CommunicationErrorCaption"),
                            String.Format(language.Get("CommunicationErrorMessage"), StoreAddressLine1, StoreAddressLine2), false, r => { });
                        return;
                    }

                    // Cancel leaves the order open; OK asks PayPal whether the order is paid.
                    paymentDialog.ShowDialog("", language.Get("PaypalWaitScreenHeader"), language.Get("PaypalWaitScreenMessage"), true, r =>
                    {
                        PaymentInProgress = false;
                        if (r)
                            CheckPaypalTransaction();
                    });
                    _pphelper.WaitForPayment(CurrentOrder, DataService);
                });
            });
        }

        /// <summary>
        /// Shows in PayPalErrorMessage when PayPal has no completed transaction for the order.
        /// </summary>
        private void CheckPaypalTransaction()
        {
            DataService.LoadPaypalTransaction(CurrentOrder.nlOutletCode, CurrentOrder.nlOrderNumber, CurrentOrder.dTradingDate, transactionCallBack =>
            {
                if (transactionCallBack.HasError)
                    PayPalErrorMessage = transactionCallBack.Error.Message;
                else if (!transactionCallBack.Results.Any(t => t.PaymentStatus == "Completed"))
                    PayPalErrorMessage = "PayPal has not confirmed the payment for this order yet.";
            });
        }

        /// <summary>
        /// The server has closed the paid order with its payment: the payment dialog and the
        /// checkout close, telling the ordering window what was paid.
        /// </summary>
        private void PaymentCompleted(ClosedPayment payment)
        {
            PaymentInProgress = false;
            AppMessages.ClosePaymentStatusScreen.Send(true);
            AppMessages.CloseCheckOutScreen.Send(new CheckoutClosedMessage
            {
                CheckoutCompleted = true,
                PaymentInformation = String.Format("{0} payment of {1:C} received", paypal.PaymentDescription, payment.ncPaymentAmount)
            });
        }

        private void PaymentError(Exception ex)
        {
            PaymentInProgress = false;
            string message = ex.GetRiaException();
            PayPalErrorMessage = String.IsNullOrEmpty(message) ? ex.Message : message;
        }

        #endregion Payment

        /// <summary>
        /// Unregisters this instance's messages and stops waiting for a payment.
        /// </summary>
        public override void Cleanup()
        {
            Messenger.Default.Unregister(this);
            if (_pphelper != null)
                _pphelper.Dispose();
            base.Cleanup();
        }
    }

    /// <summary>
    /// A pickup hour or minute choice: its text, and for an hour the date and hour it stands for.
    /// </summary>
    public class PickUpTimeOption
    {
        public string Name { get; set; }
        public DateTime DateTime { get; set; }
    }

    /// <summary>
    /// One line of the checkout's sales areas list.
    /// </summary>
    public class SalesAreaPayment
    {
        public string SalesAreaTitle { get; set; }
        public decimal PaymentLimit { get; set; }
        public decimal ToBePaid { get; set; }
    }
}
