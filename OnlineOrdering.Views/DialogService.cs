namespace OnlineOrdering.Views
{
    using System;

    /// <summary>
    /// Wrapper class for showing a ChildWindow.
    /// </summary>
    public class DialogService : IDialogService
    {
        #region IDialogService Members

        /// <summary>
        /// Show a ChildWindow.
        /// </summary>
        /// <param name="title">The title to be displayed in the dialog.</param>
        /// <param name="message">The message to be displayed in the dialog.</param>
        /// <param name="allowCancel">Set to true to allow the user to Cancel the dialog, otherwise false.</param>
        /// <param name="okButtonText">The OK button text.</param>
        /// <param name="cancelButtonText">The cancel button text.</param>
        /// <param name="response">An action to perform when the dialog result is set.</param>
        public void ShowDialog(string title, string message, bool allowCancel, string okButtonText, string cancelButtonText, Action<bool> response)
        {
            // The caller's response is stored on the dialog and invoked once it closes.
            var dialog = new ConfirmationDialog(allowCancel)
                {
                    Title = title,
                    Message = message,
                    OKButtonText = okButtonText,
                    CancelButtonText = cancelButtonText,
                    CloseAction = response
                };

            // When the ChildWindow is to be closed, DialogClosed (below) is called.
            dialog.Closed += DialogClosed;

            // Show the ChildWindow.
            dialog.Show();
        }

        /// <summary>
        /// Show a ChildWindow.
        /// </summary>
        /// <param name="title">The title to be displayed in the dialog.</param>
        /// <param name="message">The message to be displayed in the dialog.</param>
        /// <param name="allowCancel">Set to true to allow the user to Cancel the dialog, otherwise false.</param>
        /// <param name="response">An action to perform when the dialog result is set.</param>
        public void ShowDialog(string title, string message, bool allowCancel, Action<bool> response)
        {
            // Same as the overload above, but with the buttons labelled "OK" and "Cancel".
            var dialog = new ConfirmationDialog(allowCancel)
                {
                    Title = title,
                    Message = message,
                    OKButtonText = "OK",
                    CancelButtonText = "Cancel",
                    CloseAction = response
                };

            // When the ChildWindow is to be closed, DialogClosed (below) is called.
            dialog.Closed += DialogClosed;

            // Show the ChildWindow.
            dialog.Show();
        }

        /// <summary>
        /// Unhooking first keeps the static handler from holding the closed window alive.
        /// </summary>
        private static void DialogClosed(object sender, EventArgs e)
        {
            var childWindow = sender as ConfirmationDialog;

            if (childWindow != null)
            {
                childWindow.Closed -= DialogClosed;
                // A window closed without a result, such as via its close button, reports false to
                // the caller.
                childWindow.CloseAction(childWindow.DialogResult ?? false);
            }
        }

        #endregion
    }
}
