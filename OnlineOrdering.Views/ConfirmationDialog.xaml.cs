/*
 * A modal ChildWindow that asks a yes/no question and reports the choice through DialogResult.
 * Message and the two button captions are dependency properties bound from the XAML against the
 * dialog itself. The bool constructor decides whether the cancel button is shown at all.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace OnlineOrdering.Views
{
    public partial class ConfirmationDialog : ChildWindow
    {
        public Action<Boolean> CloseAction { get; set; }


        public String Message
        {
            get { return (String)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public String OKButtonText
        {
            get { return (String)GetValue(OKButtonTextProperty); }
            set { SetValue(OKButtonTextProperty, value); }
        }

        public String CancelButtonText
        {
            get { return (String)GetValue(CancelButtonTextProperty); }
            set { SetValue(CancelButtonTextProperty, value); }
        }

        /// <summary>
        /// Registered with no metadata, so the default is null and there is no change callback;
        /// unset captions show whatever the XAML binding does with null.
        /// </summary>
        public static readonly DependencyProperty MessageProperty =
         DependencyProperty.Register("Message",
         typeof(String), typeof(ConfirmationDialog), null);

        public static readonly DependencyProperty OKButtonTextProperty =
         DependencyProperty.Register("OKButtonText",
         typeof(String), typeof(ConfirmationDialog), null);

        public static readonly DependencyProperty CancelButtonTextProperty =
         DependencyProperty.Register("CancelButtonText",
         typeof(String), typeof(ConfirmationDialog), null);



        public ConfirmationDialog()
        {
            InitializeComponent();

            // Binding the dialog to itself lets the XAML bind directly to Message, OKButtonText
            // and CancelButtonText.
            this.DataContext = this;
        }

        /// <summary>
        /// Chains to the default constructor so InitializeComponent has created CancelButton before
        /// its visibility is set.
        /// </summary>
        public ConfirmationDialog(bool allowCancel)
            : this()
        {

            //show / hide cancel button
            CancelButton.Visibility = allowCancel ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;


        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a ChildWindow closes it; true means OK and false means
            // cancel.
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
