/*
 * Opens the store locator from a ShowStoreLocatorMessage and returns the chosen outlet as an int.
 */
using System;

namespace OnlineOrdering
{
    public interface IStoreLocatorService
    {
        void ShowDialog(ShowStoreLocatorMessage message, Action<int> response);
    }
}
