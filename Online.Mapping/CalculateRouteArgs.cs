/*
 * Carries the result of one route calculation to event subscribers: either an Error, or the
 * overall route line, per-leg lines and direction details, a bounding rectangle and text
 * directions.
 */
namespace Online.Mapping
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Maps.MapControl;

    public class CalculateRouteArgs : EventArgs
    {
        public CalculateRouteArgs()
        {
            this.Directions = new List<string>();
            this.DirectionInfo = new List<DirectionInfo>();
            this.MultipleRouteLines = new List<MapPolyline>();
        }

        /// <summary>
        /// Used when building a request throws; the lists are still created so handlers can loop
        /// over them, while RouteLine and LocationRectangle stay null.
        /// </summary>
        public CalculateRouteArgs(Exception error)
        {
            this.Error = error;
            this.Directions = new List<string>();
            this.DirectionInfo = new List<DirectionInfo>();
            this.MultipleRouteLines = new List<MapPolyline>();
        }

        public Exception Error { get; set; }

        public MapPolyline RouteLine { get; set; }

        public List<DirectionInfo> DirectionInfo { get; set; }

        public List<MapPolyline> MultipleRouteLines { get; set; }

        public LocationRect LocationRectangle { get; set; }

        public List<string> Directions { get; set; } 
    }
}
