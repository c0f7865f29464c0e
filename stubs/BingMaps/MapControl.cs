// Stands in for the Bing Maps Silverlight control types (Microsoft.Maps.MapControl) that 003's
// LocatorRoute and CalculateRouteArgs name: Location, LocationCollection, LocationRect, MapPolyline.
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace Microsoft.Maps.MapControl
{
    public class Location
    {
        public Location(double latitude, double longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public class LocationCollection : ObservableCollection<Location>
    {
    }

    /// <summary>The box two corner locations span.</summary>
    public class LocationRect
    {
        public LocationRect(Location corner1, Location corner2)
        {
            this.North = System.Math.Max(corner1.Latitude, corner2.Latitude);
            this.South = System.Math.Min(corner1.Latitude, corner2.Latitude);
            this.West = System.Math.Min(corner1.Longitude, corner2.Longitude);
            this.East = System.Math.Max(corner1.Longitude, corner2.Longitude);
        }

        public double North { get; private set; }

        public double South { get; private set; }

        public double West { get; private set; }

        public double East { get; private set; }
    }

    /// <summary>
    /// A plain data holder here that draws nothing, whereas the Bing Maps MapPolyline is an element
    /// rendered on the map.
    /// </summary>
    public class MapPolyline
    {
        public LocationCollection Locations { get; set; }

        public Brush Stroke { get; set; }

        public double Opacity { get; set; }

        public double StrokeThickness { get; set; }
    }
}
