/*
 * A child window for recovering forgotten account details, bound to the shared
 * ViewModelLocator.ForgotDetailsWindow view model. The submit button runs the view model's
 * SubmitCmd. The window closes either on its close button or when a
 * CloseForgotPasswordScreenMessage carrying true arrives.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using CloseForgotPasswordScreenMessage = OnlineOrdering.AppMessages.CloseForgotPasswordScreenMessage;
using OnlineOrdering.ViewModels;
using GalaSoft.MvvmLight.Messaging;


namespace OnlineOrdering.Views
{
    public partial class ForgotDetailsView : ChildWindow
    {
        public ForgotDetailsView()
        {
            InitializeComponent();
            this.DataContext = ViewModelLocator.ForgotDetailsWindow;
            this.Loaded += new RoutedEventHandler(ForgotDetailsView_Loaded);
        }

        void ForgotDetailsView_Loaded(object sender, RoutedEventArgs e)
        {
            // Registration waits for Loaded rather than the constructor. A message carrying false
            // leaves the window open.
            CloseForgotPasswordScreenMessage.Register(this, (r) =>
                { if (r) this.Close(); });
        }


        /// <summary>
        /// Closes without submitting anything.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The view model comes from ViewModelLocator.ForgotDetailsWindow, so the cast can yield null
        /// if the DataContext is replaced.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            ForgotDetailsViewModel vm = (ForgotDetailsViewModel)this.DataContext;
            if (vm != null)
                vm.SubmitCmd.Execute(null);
        }
    }
}
