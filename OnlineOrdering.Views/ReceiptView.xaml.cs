/*
 * Shows a receipt screen bound to the receipt view model and loads the logo. It points an embedded
 * HTML control at a payment-completion page built from the current order's number, outlet, trading
 * date and total, and keeps the host's query parameters.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using System.IO.IsolatedStorage;
using OnlineOrdering.ViewModels;
using System.Windows.Media.Imaging;

namespace OnlineOrdering.Views
{
    public partial class ReceiptView : UserControl
    {
        public ReceiptView()
        {
            InitializeComponent();
            this.DataContext = ViewModelLocator.ReceiptWindow;
            imgLogo.Source = new BitmapImage(new Uri("/images/logo.png", UriKind.Relative));
            string PaymentComplete = string.Format("PaymentComplete.aspx?OrderNumber={0}&StoreNumber={1}&TradingDate={2:yyyy-MM-ddTHH:mm:ss}&Total={3}",
                        ViewModelLocator.OrderingWindow.CurrentOrder.nlOrderNumber, ViewModelLocator.OrderingWindow.CurrentOrder.nlOutletCode,
                        ViewModelLocator.OrderingWindow.CurrentOrder.dTradingDate,ViewModelLocator.OrderingWindow.CurrentOrder.ncGrossTotal);

            //host xap url includes query strings like AccessID, StoreNumber
            //host + html url with query strings url given to HtmlWindow.CurrentBrowserInformation.Navigate
            string hostUrl = Application.Current.Host.Source.ToString();
            // The host query's '?' becomes '&' before the page path is inserted, so
            // ClientBin/OnlineOrdering.xap?AccessID=5 ends up as
            // PaymentComplete.aspx?OrderNumber=...&Total=...&AccessID=5.
            hostUrl = hostUrl.Replace("?", "&");
            hostUrl = hostUrl.Replace("ClientBin/OnlineOrdering.xap", PaymentComplete);
            htmlCode.SourceUri = new Uri(hostUrl, UriKind.Absolute);

        }
    }
}
