// Stands in for the Bing Maps route web service (RouteService.svc, operation CalculateRoute) and for
// the client runtime's hop to it: the endpoint address read from ServiceReferences.ClientConfig, the
// request and response crossing as data contract XML. A deployment starts the service with Start();
// it answers only at an address on this machine. A route is straight legs between the waypoints in
// the order given, distances along the great circle in the request's distance unit (kilometres
// unless miles are asked for, as the service does), and each leg's itinerary departs at its start
// and arrives at its end.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;

namespace RouteServiceReplacement
{
    public static class RouteServiceHost
    {
        internal const string Common = "http://dev.virtualearth.net/webservices/v1/common";
        internal const string Route = "http://dev.virtualearth.net/webservices/v1/route";

        private static bool started;

        public static void Start()
        {
            started = true;
        }

        /// <summary>The address of the client endpoint for the contract in ServiceReferences.ClientConfig.</summary>
        public static Uri GetEndpointAddress(string contract)
        {
            var config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceReferences.ClientConfig"));
            return new Uri(config.Descendants("endpoint").First(e => (string)e.Attribute("contract") == contract).Attribute("address").Value);
        }

        /// <summary>Sends the request to the service at the address and reads its response as responseType.</summary>
        public static object Invoke(Uri address, string action, object request, Type responseType)
        {
            bool thisMachine = address.IsLoopback || string.Equals(address.Host, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase);
            if (!started || !thisMachine || !address.AbsolutePath.EndsWith("/RouteService.svc", StringComparison.OrdinalIgnoreCase) || action != "CalculateRoute")
                throw new InvalidOperationException("There was no endpoint listening at " + address + " that could accept the message.");
            var response = CalculateRoute((RouteRequest)Read(Write(request), typeof(RouteRequest)));
            return Read(Write(response), responseType);
        }

        private static RouteResponse CalculateRoute(RouteRequest request)
        {
            var response = new RouteResponse { ResponseSummary = new ResponseSummary { StatusCode = "BadRequest" } };
            if (request.Waypoints == null || request.Waypoints.Count < 2)
                return response;

            // No route or leg summary with total distance and travel time is given here, whereas
            // the Bing Maps service returns one for the route and for each leg.
            var result = new RouteResult { Legs = new List<RouteLeg>() };
            for (int i = 1; i < request.Waypoints.Count; i++)
            {
                Waypoint from = request.Waypoints[i - 1], to = request.Waypoints[i];
                var leg = new RouteLeg { Itinerary = new List<ItineraryItem>() };
                double distance = Miles(from.Location, to.Location);
                bool miles = request.UserProfile != null && request.UserProfile.DistanceUnit == "Mile";
                leg.Itinerary.Add(Step("Depart", from, miles ? distance : distance * 1.609344));
                leg.Itinerary.Add(Step("Arrive at", to, 0));
                result.Legs.Add(leg);
            }
            if (request.Options != null && request.Options.RoutePathType == "Points")
                result.RoutePath = new RoutePath { Points = request.Waypoints.Select(w => w.Location).ToList() };

            response.ResponseSummary.StatusCode = "Success";
            response.Result = result;
            return response;
        }

        private static ItineraryItem Step(string action, Waypoint at, double distance)
        {
            return new ItineraryItem
            {
                Location = at.Location,
                Summary = new RouteSummary { Distance = distance },
                Text = ("<Action>" + action + "</Action> " + at.Description).TrimEnd()
            };
        }

        private static double Miles(Location a, Location b)
        {
            double rad = Math.PI / 180, dLat = (b.Latitude - a.Latitude) * rad, dLon = (b.Longitude - a.Longitude) * rad;
            double h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(a.Latitude * rad) * Math.Cos(b.Latitude * rad) * Math.Pow(Math.Sin(dLon / 2), 2);
            return 2 * 3958.8 * Math.Asin(Math.Sqrt(h));
        }

        private static string Write(object value)
        {
            var text = new StringWriter();
            using (var writer = XmlWriter.Create(text))
                new DataContractSerializer(value.GetType()).WriteObject(writer, value);
            return text.ToString();
        }

        private static object Read(string xml, Type type)
        {
            using (var reader = XmlReader.Create(new StringReader(xml)))
                return new DataContractSerializer(type).ReadObject(reader);
        }
    }

    // The service's own contracts: only the members it reads or answers with.

    [DataContract(Namespace = RouteServiceHost.Common)]
    internal class RequestBase
    {
        /// <summary>
        /// The request's credentials are not read, so any key or none still gets a route, whereas
        /// the Bing Maps service requires a valid application key.
        /// </summary>
        [DataMember] public UserProfile UserProfile { get; set; }
    }

    [DataContract(Namespace = RouteServiceHost.Common)]
    internal class UserProfile
    {
        [DataMember] public string DistanceUnit { get; set; }
    }

    [DataContract(Namespace = RouteServiceHost.Route)]
    internal class RouteRequest : RequestBase
    {
        [DataMember] public RouteOptions Options { get; set; }
        [DataMember] public List<Waypoint> Waypoints { get; set; }
    }

    [DataContract(Namespace = RouteServiceHost.Route)]
    internal class RouteOptions
    {
        [DataMember] public string RoutePathType { get; set; }
    }

    [DataContract(Namespace = RouteServiceHost.Route)]
    internal class Waypoint
    {
        [DataMember] public string Description { get; set; }
        [DataMember] public Location Location { get; set; }
    }

    [DataContract(Namespace = RouteServiceHost.Common)]
    internal class Location
    {
        [DataMember] public double Latitude { get; set; }
        [DataMember] public double Longitude { get; set; }
    }

    [DataContract(Namespace = RouteServiceHost.Common)]
    internal class ResponseBase
    {
        [DataMember] public ResponseSummary ResponseSummary { get; set; }
    }

    [DataContract(Namespace = RouteServiceHost.Common)]
    internal class ResponseSummary
    {
        [DataMember] public string StatusCode { get; set; }
    }

    [DataContract(Namespace = RouteServiceHost.Route)]
    internal class RouteResponse : ResponseBase
    {
        [DataMember] public RouteResult Result { get; set; }
    }

    [DataContract(Namespace = RouteServiceHost.Route)]
    internal class RouteResult
    {
        [DataMember] public List<RouteLeg> Legs { get; set; }
        [DataMember] public RoutePath RoutePath { get; set; }
    }

    [DataContract(Namespace = RouteServiceHost.Route)]
    internal class RoutePath
    {
        [DataMember] public List<Location> Points { get; set; }
    }

    [DataContract(Namespace = RouteServiceHost.Route)]
    internal class RouteLeg
    {
        [DataMember] public List<ItineraryItem> Itinerary { get; set; }
    }

    [DataContract(Namespace = RouteServiceHost.Route)]
    internal class ItineraryItem
    {
        [DataMember] public Location Location { get; set; }
        [DataMember] public RouteSummary Summary { get; set; }
        [DataMember] public string Text { get; set; }
    }

    [DataContract(Namespace = RouteServiceHost.Route)]
    internal class RouteSummary
    {
        [DataMember] public double Distance { get; set; }
    }
}
