/*
 * Holds a latitude and longitude found for an address, with Error set when the lookup fails; the
 * parameterless constructor leaves both coordinates at zero.
 */
namespace Online.Mapping
{
    using System;

    public class FindLatitudeLongitudeByAddressResult
    {
        public FindLatitudeLongitudeByAddressResult()
        {
        }

        public FindLatitudeLongitudeByAddressResult(double latitude, double longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public Exception Error { get; set; }
    }
}
