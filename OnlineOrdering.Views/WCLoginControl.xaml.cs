/*
 * Code-behind for the login panel. It shows a logo and, outside the design tool, subscribes to app
 * messages. These messages switch between the LoggedIn and LoggedOut visual states, flash a
 * highlight when a signed-out user must log in, and open the forgot-details dialog. Password edits
 * are pushed to the binding source on every change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Browser;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using GalaSoft.MvvmLight.Messaging;
using System.Threading;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.Views
{
    public partial class WCLoginControl : UserControl
    {
        public WCLoginControl()
        {
            InitializeComponent();
            imgLoginLogo.Source = new BitmapImage(new Uri("/images/loginlogo.png", UriKind.Relative));
            this.Loaded += new RoutedEventHandler(WCLoginControl_Loaded);

            if (!DesignerProperties.IsInDesignTool)
            {
                AppMessages.LoginChanged.Register(this, r => UpdateLoginState());
                AppMessages.HighlightLogin.Register(this, r => HightLightLoginControl());
                AppMessages.RetrieveLoginDetails.Register(this, r => ForgotDetails());
            }
        }

        private void HightLightLoginControl()
        {
            Storyboard storyBoard = LayoutRoot.FindStoryboard("VisualStateGroup", "Highlight");
            storyBoard.RepeatBehavior = new RepeatBehavior(3);
            // Removing the handler before adding it keeps a single subscription however often the
            // highlight is requested. The storyboard plays three times and then returns the
            // control to LoggedOut.
            storyBoard.Completed -= new EventHandler(highlightStoryBoard_Completed);
            storyBoard.Completed += new EventHandler(highlightStoryBoard_Completed);

            if (WebContext.Current.User != null && !WebContext.Current.User.IsAuthenticated)
                VisualStateManager.GoToState(this, "Highlight", true);
        }

        void highlightStoryBoard_Completed(object sender, EventArgs e)
        {
            VisualStateManager.GoToState(this, "LoggedOut", true);
        }

        private void WCLoginControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Focusing the user name and then the password leaves the password box focused.
            txtUserName.Focus();

            txtPassword.Focus();
        }

        void UpdateLoginState()
        {
            if (WebContext.Current.User.IsAuthenticated)
            {
                VisualStateManager.GoToState(this, "LoggedIn", true);
            }
            else
            {
                VisualStateManager.GoToState(this, "LoggedOut", true);

                txtUserName.Focus();
                // Each focus is followed by a 100 ms pause on the calling thread, and the login
                // button ends up focused.
                Thread.Sleep(100);

                txtPassword.Focus();
                Thread.Sleep(100);

                btnLogin.Focus();
            }
        }

        void ForgotDetails()
        {
            ForgotDetailsView dialog = new ForgotDetailsView();
            dialog.Show();
        }

        private void txtPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var pwb = sender as PasswordBox;
            // Pushes the new password to the bound source immediately on each change.
            var binding = pwb.GetBindingExpression(PasswordBox.PasswordProperty);
            binding.UpdateSource();
        }

    }
}
