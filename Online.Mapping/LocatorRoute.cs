/*
 * Builds driving-route requests for the route service and turns the asynchronous reply into a
 * CalculateRouteArgs raised through OnRouteCalculationCompleted. Both public methods fill in
 * credentials, miles as the distance unit, the waypoints and routing options, then start the call
 * on a new client whose completion handler is service_CalculateRouteCompleted. That handler
 * converts the reply into one overall polyline, one coloured polyline and DirectionInfo per leg, a
 * bounding rectangle and plain-text directions. Exceptions while building the request or reading
 * the reply are reported through the same event with Error set, so subscribers should attach
 * before calling.
 */
namespace Online.Mapping
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel.Security;
    using System.Text.RegularExpressions;
    using System.Windows.Media;
    using Microsoft.Maps.MapControl;
    using Online.Mapping.RouteService;

    public class LocatorRoute
    {
        #region Constructors

        public LocatorRoute()
        {
        }

        #endregion

        #region Fields

        private string key = "YOUR_BING_MAPS_KEY";

        #endregion

        #region Delegates

        /// <summary>
        /// Handler shape for OnRouteCalculationCompleted; e carries either the route results or an
        /// Error.
        /// </summary>
        public delegate void RouteCalculationCompleted(object sender, CalculateRouteArgs e);

        #endregion

        #region Events

        /// <summary>
        /// A reply whose status code is not Success raises nothing, so a subscriber may never hear
        /// back for that request.
        /// </summary>
        public event RouteCalculationCompleted OnRouteCalculationCompleted;

        #endregion

        #region Public Methods

        /// <summary>
        /// Routes through the caller's waypoints in list order, sending sessionId as the
        /// credentials' application id; unlike GetDriections, this one asks the service to minimise
        /// distance rather than time.
        /// </summary>
        public void GetDirectionsByWaypoints(string sessionId, IList<Waypoint> points)
        {
            try
            {
                var request = new RouteRequest();

                request.Credentials = new RouteService.Credentials();
                request.Credentials.ApplicationId = sessionId;

                request.ExecutionOptions = new ExecutionOptions();
                // With faults suppressed, service errors come back in the response's status code
                // instead of as SOAP faults, which is why the completion handler checks
                // StatusCode.
                request.ExecutionOptions.SuppressFaults = true;
                // Distances come back in the unit asked for here; the service's default is kilometres.
                request.UserProfile = new UserProfile();
                request.UserProfile.DistanceUnit = DistanceUnit.Mile;

                request.Waypoints = new System.Collections.ObjectModel.ObservableCollection<Waypoint>();
                // A null points list throws here and is reported through the catch below.
                foreach (var point in points)
                {
                    request.Waypoints.Add(point);
                }

                request.Options = new RouteOptions();
                request.Options.RoutePathType = RoutePathType.Points;
                request.Options.Mode = TravelMode.Driving;
                request.Options.Optimization = RouteOptimization.MinimizeDistance;
                request.Options.TrafficUsage = TrafficUsage.None;

                // Each call creates its own client and subscription, so overlapping requests each
                // get their own completion callback.
                var client = new RouteServiceClient();
                client.CalculateRouteCompleted += new EventHandler<CalculateRouteCompletedEventArgs>(service_CalculateRouteCompleted);
                client.CalculateRouteAsync(request);
            }
            catch (Exception ex)
            {
                // Raised on the calling thread, before the method returns, when setting up or
                // starting the request fails.
                if (OnRouteCalculationCompleted != null)
                    OnRouteCalculationCompleted(this, new CalculateRouteArgs(ex));
            }
        }

        /// <summary>
        /// Routes between two coordinates labelled Start and End, optimising for travel time;
        /// otherwise builds the same request as GetDirectionsByWaypoints.
        /// </summary>
        public void GetDriections(string sessionId, double startLat, double startLong, double endLat, double endLong)
        {
            try
            {
                var request = new RouteRequest();

                request.Credentials = new RouteService.Credentials();                
                request.Credentials.ApplicationId = sessionId;
            
                request.ExecutionOptions = new ExecutionOptions();
                request.ExecutionOptions.SuppressFaults = true;
                // Distances come back in the unit asked for here; the service's default is kilometres.
                request.UserProfile = new UserProfile();
                request.UserProfile.DistanceUnit = DistanceUnit.Mile;
         
                var startWaypoint = new Waypoint();
                startWaypoint.Description = "Start";
                startWaypoint.Location = new RouteService.Location();
                startWaypoint.Location.Latitude = startLat;
                startWaypoint.Location.Longitude = startLong;

                var endWaypoint = new Waypoint();
                endWaypoint.Description = "End";
                endWaypoint.Location = new RouteService.Location();
                endWaypoint.Location.Latitude = endLat;
                endWaypoint.Location.Longitude = endLong;
                request.Waypoints = new System.Collections.ObjectModel.ObservableCollection<Waypoint>();
                request.Waypoints.Add(startWaypoint);
                request.Waypoints.Add(endWaypoint);

                request.Options = new RouteOptions();
                request.Options.RoutePathType = RoutePathType.Points;
                request.Options.Mode = TravelMode.Driving;
                request.Options.Optimization = RouteOptimization.MinimizeTime;
                request.Options.TrafficUsage = TrafficUsage.None;

                var client = new RouteServiceClient();
                client.CalculateRouteCompleted += new EventHandler<CalculateRouteCompletedEventArgs>(service_CalculateRouteCompleted);
                client.CalculateRouteAsync(request);                
            }
            catch (Exception ex)
            {
                if (OnRouteCalculationCompleted != null)
                    OnRouteCalculationCompleted(this, new CalculateRouteArgs(ex));
            }
        }

        /// <summary>
        /// Runs when the asynchronous call returns; if the call itself failed, reading e.Result
        /// throws and the catch below turns that into an error result.
        /// </summary>
        private void service_CalculateRouteCompleted(object sender, CalculateRouteCompletedEventArgs e)
        {
            CalculateRouteArgs args = null;

            try
            {
                // Created before any reply is read so the catch has an object to carry the error.
                args = new CalculateRouteArgs();
                args.MultipleRouteLines = new List<MapPolyline>();
                args.DirectionInfo = new List<DirectionInfo>();
                // Only a Success status produces results; any other status leaves the handler
                // without raising the event.
                if (e.Result.ResponseSummary.StatusCode == ResponseStatusCode.Success)
                {
                    // Palette for the per-leg lines, taken in order and wrapping around.
                    var brushes = new List<SolidColorBrush>();
                    brushes.Add(new SolidColorBrush(Colors.Red));
                    brushes.Add(new SolidColorBrush(Colors.Orange));
                    brushes.Add(new SolidColorBrush(Colors.Green));
                    brushes.Add(new SolidColorBrush(Colors.Magenta));
                    brushes.Add(new SolidColorBrush(Colors.Cyan));
                    brushes.Add(new SolidColorBrush(Colors.Brown));
                    brushes.Add(new SolidColorBrush(Colors.Blue));
                    brushes.Add(new SolidColorBrush(Colors.Black));

                    // The overall route is one semi-transparent blue line through every point of
                    // the returned path; RoutePathType.Points in the request is what asks the
                    // service for those points.
                    Color routeColor = Colors.Blue;
                    SolidColorBrush routeBrush = new SolidColorBrush(routeColor);
                    MapPolyline routeLine = new MapPolyline()
                    {
                        Locations = new LocationCollection(),
                        Stroke = routeBrush,
                        Opacity = .65,
                        StrokeThickness = 5
                    };

                    if (e.Result.Result.RoutePath != null)
                    {
                        foreach (Online.Mapping.RouteService.Location location in e.Result.Result.RoutePath.Points)
                            routeLine.Locations.Add(new Microsoft.Maps.MapControl.Location(location.Latitude, location.Longitude));
                    }

                    int i = 0;

                    // Per-leg output is built only when a path was returned; each leg's line joins
                    // its itinerary step locations rather than the detailed path points, so it is
                    // coarser than the overall line.
                    if (e.Result.Result.RoutePath != null)
                    {
                        foreach (var leg in e.Result.Result.Legs)
                        {
                            DirectionInfo info = new DirectionInfo();
                            info.Brush = brushes[i];
                            info.Leg = leg;
                           
                            MapPolyline route = new MapPolyline()
                            {
                                Locations = new LocationCollection(),
                                Stroke = brushes[i],
                                Opacity = .65,
                                StrokeThickness = 5
                            };

                            foreach (var itenary in leg.Itinerary)
                            {
                                route.Locations.Add(new Microsoft.Maps.MapControl.Location(itenary.Location.Latitude, itenary.Location.Longitude));
                                info.Instructions.Add(new DirectionInstructions { Description = Strip(itenary.Text ), Distance = itenary.Summary.Distance });
                            }

                            // Example: with eight brushes, legs one to eight get Red through Black
                            // and the ninth leg wraps back to Red.
                            i += 1;
                            if (i == brushes.Count)
                                i = 0;
                            args.MultipleRouteLines.Add(route);
                            args.DirectionInfo.Add(info);
                        }
                    }

                    // Spans only the first and last path points, so a route bending beyond its
                    // endpoints may fall outside it; an empty path makes this indexing throw,
                    // which the catch reports as an error.
                    LocationRect locationRect = new LocationRect(routeLine.Locations[0], routeLine.Locations[routeLine.Locations.Count - 1]);
                    List<string> directions = new List<string>();

                    // Flat text list across all legs, in leg then step order, kept apart from the
                    // per-leg DirectionInfo.
                    if (e.Result.Result.Legs != null)
                    {
                        foreach (var leg in e.Result.Result.Legs)
                        {
                            foreach (var itenary in leg.Itinerary)
                            {
                                // Example: a step of 1.234 reads "Turn left : 1.23 Miles"; the
                                // request asks the service for miles.
                                var text = Strip(itenary.Text) + " : " + itenary.Summary.Distance.ToString("0.00") + " Miles";
                                directions.Add(text);
                            }
                        }
                    }

                    args.RouteLine = routeLine;
                    args.LocationRectangle = locationRect;
                    args.Directions = directions;

                    if (OnRouteCalculationCompleted != null)
                        OnRouteCalculationCompleted(this, args);
                }
            }
            catch (Exception)
            {
                // args is null only if its construction threw, and then nothing is raised.
                if (args != null)
                {
                    // The caught exception is replaced by a generic message, so subscribers get no
                    // detail about the cause.
                    args.Error = new Exception("Failed to calculate route.");

                    if (OnRouteCalculationCompleted != null)
                        OnRouteCalculationCompleted(this, args);
                }
            }
        }

        /// <summary>
        /// Removes markup tags from itinerary text; the lazy pattern ends each match at the nearest
        /// closing bracket, so "Turn &lt;b&gt;left&lt;/b&gt;" becomes "Turn left", and a null text
        /// throws.
        /// </summary>
        private string Strip(string text)
        {
            return Regex.Replace(text, @"<(.|\n)*?>", string.Empty);
        }

        #endregion
    }
}
