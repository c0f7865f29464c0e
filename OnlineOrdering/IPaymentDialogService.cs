/*
 * Shows a payment message dialog with extra text and answers through a callback.
 */
using System;

namespace OnlineOrdering
{
    public interface IPaymentDialogService
    {
        void ShowDialog(String title, String message, string extraInformation, Boolean allowCancel, Action<bool> response);
    }
}
