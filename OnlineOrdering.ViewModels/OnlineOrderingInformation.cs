/*
 * Holds client and launch values in static properties, so every reader in the application shares
 * one copy. The setters store values without validation or change notification, so data-bound
 * views are not told when a value changes. Until set, the strings read null and the numbers read
 * 0.
 */
namespace OnlineOrdering.ViewModels
{
    public class OnlineOrderingInformation
    {
        private static string _clientIPAddress;
        private static string _clientAddress;
        private static double _clientLongitude;
        private static double _clientLatitude;
        private static int _passedInStoreNumber;
        private static int _passedInLevelNumber;

        public static int PassedInLevelNumber
        {
            get { return _passedInLevelNumber; }
            set { _passedInLevelNumber = value; }
        }

        public static int PassedInStoreNumber
        {
            get { return _passedInStoreNumber; }
            set { _passedInStoreNumber = value; }
        }

        public static double ClientLongitude
        {
            get { return _clientLongitude; }
            set { _clientLongitude = value; }
        }

        public static double ClientLatitude
        {
            get { return _clientLatitude; }
            set { _clientLatitude = value; }
        }

        public static string ClientIPAddress
        {
            get { return _clientIPAddress; }
            set { _clientIPAddress = value; }
        }
        public static string ClientAddress
        {
            get { return _clientAddress; }
            set { _clientAddress = value; }
        }
    }
}
