/*
 * Static values for the client's coordinates, IP address and address text; all code in the process
 * reads and writes one shared copy.
 */
namespace Online.Mapping
{
    public class OnlineOrderingInformation
    {
        public static double ClientLongitude
        {
            get;
            set;
        }

        public static double ClientLatitude
        {
            get;
            set;
        }

        public static string ClientIpAddress
        {
            get;
            set;
        }

        public static string ClientAddress
        {
            get;
            set;
        }        
    }
}
