namespace OnlineOrdering.Views
{
    using System;

    /// <summary>
    /// Wrapper class for showing a ChildWindow.
    /// </summary>
    public class PaymentStatusDialog : IPaymentDialogService
    {
        #region IPaymentDialogService Members

        /// <summary>
        /// Show a ChildWindow.
        /// </summary>
        /// <param name="title">The title to be displayed in the dialog.</param>
        /// <param name="message">The message to be displayed in the dialog.</param>
        /// <param name="extraInformation">Extra Information to be display in the dialog </param>
        /// <param name="allowCancel">Set to true to allow the user to Cancel the dialog, otherwise false.</param>
        /// <param name="response">An action to perform when the dialog result is set.</param>
        public void ShowDialog(string title, string message, string extraInformation, bool allowCancel, Action<bool> response)
        {
            // The response is stored on the view and invoked when it closes.
            var dialog = new PaymentStatusView(allowCancel)
            {
                Title = title,
                Message = message,
                CloseAction = response,
                ExtraInformation = extraInformation
            };

            // When the ChildWindow is to be closed, DialogClosed (below) is called.
            dialog.Closed += DialogClosed;

            // Show the ChildWindow.
            dialog.Show();
        }

        private static void DialogClosed(object sender, EventArgs e)
        {
            var childWindow = sender as PaymentStatusView;

            if (childWindow != null)
            {
                childWindow.Closed -= DialogClosed;
                // A null DialogResult, as when the window is closed without a button, is reported
                // to the caller as false.
                childWindow.CloseAction(childWindow.DialogResult ?? false);
            }
        }

        #endregion
    }
}
