/*
 * Plain property classes shaped like a GeoJSON geometry: a type, a named coordinate reference
 * system, a list of coordinate positions, and a properties object carrying distance, description
 * and travel time as strings.
 */
using System.Collections.Generic;

namespace GeoData
{
    public class Properties
    {
        public string name { get; set; }
    }

    public class Crs
    {
        public string type { get; set; }
        public Properties properties { get; set; }
    }

    public class Properties2
    {
        public string distance { get; set; }
        public string description { get; set; }
        public string traveltime { get; set; }
    }

    public class RootObject
    {
        public string type { get; set; }
        public Crs crs { get; set; }
        public List<List<double>> coordinates { get; set; }
        public Properties2 properties { get; set; }
    }
}
