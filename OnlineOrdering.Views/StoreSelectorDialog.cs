namespace OnlineOrdering.Views
{
    using System;

    /// <summary>
    /// Wrapper class for showing a ChildWindow.
    /// </summary>
    public class StoreSelectorDialog : IStoreLocatorService
    {
        #region IStoreLocatorService Members

        /// <summary>
        /// Show a ChildWindow.
        /// </summary>
        /// <param name="message">The MVVM Light framework message that contains dialog settings.</param>
        /// <param name="response">An action to perform when the dialog result is set.</param>
        public void ShowDialog(ShowStoreLocatorMessage message, Action<int> response)
        {
            // The callback is handed to the view, which invokes it with the chosen store number.
            var dialog = new StoreLocatorView(message)
            {
                CloseAction = response
            };

            // When the ChildWindow is to be closed, DialogClosed (below) is called.
            dialog.Closed += DialogClosed;

            // Show the ChildWindow.
            dialog.Show();
        }

        /// <summary>
        /// The handler only detaches itself; any response is left to the view's CloseAction.
        /// </summary>
        private static void DialogClosed(object sender, EventArgs e)
        {
            var childWindow = sender as StoreLocatorView;

            if (childWindow != null)
            {
                childWindow.Closed -= DialogClosed;
            }
        }

        #endregion
    }
}
