/*
 * Lets callers show a titled message dialog and get the user's choice through a callback.
 */
using System;

namespace OnlineOrdering {
    public interface IDialogService {
        void ShowDialog(String title, String message, Boolean allowCancel, Action<bool> response);
        void ShowDialog(String title, String message, Boolean allowCancel, String okButtonText, String cancelButtonText, Action<bool> response);
    }
}
