/*
 * A child dialog that displays payment status text through two string dependency properties. It
 * closes with DialogResult true on OK or on a ClosePaymentStatusScreen message, and with false on
 * Cancel. The parameterized constructor decides whether the Cancel button is visible.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OnlineOrdering.ViewModels;

namespace OnlineOrdering.Views
{
    public partial class PaymentStatusView : ChildWindow
    {
        public Action<bool> CloseAction { get; set; }

        public string Message
        {
            get { return GetValue(MessageProperty).ToString(); }
            set { SetValue(MessageProperty, value); }
        }
        
        public static readonly DependencyProperty MessageProperty = 
            DependencyProperty.Register("Message", typeof(string), typeof(PaymentStatusView), null);



        public string ExtraInformation
        {
            get { return GetValue(ExtraInformationProperty).ToString(); }
            set { SetValue(ExtraInformationProperty, value); }
        }

        public static readonly DependencyProperty ExtraInformationProperty =
            DependencyProperty.Register("ExtraInformation", typeof(string), typeof(PaymentStatusView), null);


        public PaymentStatusView()
        {
            InitializeComponent();

            // Setting the data context to itself lets the markup bind directly to Message and
            // ExtraInformation.
            DataContext = this;

            // Registers with the app messenger so another component can close the dialog as if OK
            // were pressed.
            AppMessages.ClosePaymentStatusScreen.Register(this, r => { DialogResult = true; });
        }

        public PaymentStatusView(bool allowCancel) : this() 
        {
            CancelButton.Visibility = allowCancel ? Visibility.Visible : Visibility.Collapsed;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
