using System;
using System.ComponentModel;
using System.Linq;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.ViewModels
{
    /// <summary>
    /// The receipt of a closed order. The ordering window calls SetupScreen when it shows the
    /// receipt; the order, its payment and the receipt text then arrive as their loads complete.
    /// </summary>
    public class ReceiptViewModel : BaseViewModel
    {
        private readonly IDialogService dialog;
        private ClosedOrder _closedOrder;
        private ClosedPayment _closedPayment;
        private string _receiptText;
        private string _paymentInformation;

        public ReceiptViewModel()
        {
            if (!DesignerProperties.IsInDesignTool)
            {
                dialog = ViewModelLocator.DialogService;
                DataService = ViewModelLocator.DataSource;
                CloseCmd = new RelayCommand(() => AppMessages.CloseReceiptMessage.Send(true));
            }
        }

        #region Commands

        public RelayCommand CloseCmd { get; set; }

        #endregion Commands

        #region Properties

        public ClosedOrder ClosedOrder
        {
            get { return _closedOrder; }
            set
            {
                _closedOrder = value;
                RaisePropertyChanged("ClosedOrder");
            }
        }

        /// <summary>
        /// Null while the order has no payment on record.
        /// </summary>
        public ClosedPayment ClosedPayment
        {
            get { return _closedPayment; }
            set
            {
                _closedPayment = value;
                RaisePropertyChanged("ClosedPayment");
            }
        }

        /// <summary>
        /// The receipt as the server words it; null when the server has no such order.
        /// </summary>
        public string ReceiptText
        {
            get { return _receiptText; }
            set
            {
                _receiptText = value;
                RaisePropertyChanged("ReceiptText");
            }
        }

        /// <summary>
        /// What the payment service reported at checkout; empty when the order was found closed.
        /// </summary>
        public string PaymentInformation
        {
            get { return _paymentInformation; }
            set
            {
                _paymentInformation = value;
                RaisePropertyChanged("PaymentInformation");
            }
        }

        #endregion Properties

        public void SetupScreen(int orderNumber, int outletCode, DateTime tradingDate, string info)
        {
            PaymentInformation = info;
            AppMessages.ChangeOrderStatus.Send(OrderStatus.Receipt);

            DataService.LoadClosedOrder(outletCode, orderNumber, tradingDate, lo =>
            {
                if (lo.HasError)
                    dialog.ShowDialog(language.Get("ErrorCaption"), lo.Error.Message, false, r => { });
                else
                    ClosedOrder = lo.Results.FirstOrDefault();
            });
            DataService.LoadClosedPayment(outletCode, orderNumber, tradingDate, lo =>
            {
                if (lo.HasError)
                    dialog.ShowDialog(language.Get("ErrorCaption"), lo.Error.Message, false, r => { });
                else
                    ClosedPayment = lo.Results.FirstOrDefault();
            });
            DataService.GetReceipt(outletCode, orderNumber, tradingDate, r => ReceiptText = r);
        }

        public override void Cleanup()
        {
            Messenger.Default.Unregister(this);
            DataService = null;
            base.Cleanup();
        }
    }
}
