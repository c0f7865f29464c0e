/*
 * Binds the Account settings page to the shared account view model and opens a new change-password
 * window each time that message arrives.
 */
using System.Windows.Controls;
using OnlineOrdering.ViewModels;

namespace OnlineOrdering.Views {
    /// <summary>
    /// The Account page in the Setting screen.
    /// </summary>
    public partial class AccountView : UserControl {
        public AccountView() {
            InitializeComponent();
            this.DataContext = ViewModelLocator.AccountWindow;

            AppMessages.ShowChangePasswordScreen.Register(this, (r) => {
                ChangePasswordWindow wnd = new ChangePasswordWindow();
                // Clears the local reference once the window closes.
                wnd.Closed += (s, e) => { wnd = null; };
                wnd.Show();
            });
        }
    }
}
