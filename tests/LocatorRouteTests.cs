/*
 * Checks route results from LocatorRoute against the route service that the constructor starts.
 * Each test calls Calculate, which hands a fresh LocatorRoute to a lambda making one directions
 * request and returns the arguments of the completion event. The assertions then read the whole
 * route line, the per-leg lines and their colours, the text directions and the bounding rectangle.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Online.Mapping;
using Online.Mapping.RouteService;
using RouteServiceReplacement;
using Xunit;

public class LocatorRouteTests
{
    public LocatorRouteTests()
    {
        // As a deployment starts the route service the client config points at.
        RouteServiceHost.Start();
    }

    /// <summary>
    /// Reads the result through the completion event, so it relies on that event being raised
    /// before ask returns; otherwise result stays null and the first assertion on it throws.
    /// </summary>
    private static CalculateRouteArgs Calculate(System.Action<LocatorRoute> ask)
    {
        CalculateRouteArgs result = null;
        var locator = new LocatorRoute();
        locator.OnRouteCalculationCompleted += (sender, e) => result = e;
        ask(locator);
        return result;
    }

    private static Waypoint Point(string description, double latitude, double longitude)
    {
        return new Waypoint { Description = description, Location = new Location { Latitude = latitude, Longitude = longitude } };
    }

    [Fact]
    public void DirectionsBetweenTwoPointsGiveOneLegFromStartToEnd()
    {
        // One degree of latitude along a meridian is 69.09 miles.
        var e = Calculate(l => l.GetDriections("session", 40, -75, 41, -75));

        Assert.Null(e.Error);
        Assert.Equal(new[] { 40.0, 41.0 }, e.RouteLine.Locations.Select(p => p.Latitude));
        var leg = Assert.Single(e.MultipleRouteLines);
        Assert.Equal(2, leg.Locations.Count);
        Assert.Equal(Colors.Red, ((SolidColorBrush)Assert.Single(e.DirectionInfo).Brush).Color);
        Assert.Equal(new[] { "Depart Start : 69.09 Miles", "Arrive at End : 0.00 Miles" }, e.Directions);
        Assert.Equal(41, e.LocationRectangle.North);
        Assert.Equal(40, e.LocationRectangle.South);
    }

    [Fact]
    public void DirectionsThroughThreeWaypointsGiveTwoLegsInTheirColours()
    {
        // Three points give two legs: A to B runs one degree east along the equator and B to C one
        // degree north, so each departure line shows 69.09 miles and the rectangle's east edge is
        // longitude 1.
        var points = new List<Waypoint> { Point("A", 0, 0), Point("B", 0, 1), Point("C", 1, 1) };

        var e = Calculate(l => l.GetDirectionsByWaypoints("session", points));

        Assert.Null(e.Error);
        Assert.Equal(new[] { 0.0, 1.0, 1.0 }, e.RouteLine.Locations.Select(p => p.Longitude));
        Assert.Equal(new[] { 1.0, 1.0 }, e.MultipleRouteLines.Select(r => r.Locations[1].Longitude));
        Assert.Equal(new[] { Colors.Red, Colors.Orange }, e.DirectionInfo.Select(d => d.Brush.Color));
        Assert.Equal(new[] { "Depart B", "Arrive at C" }, e.DirectionInfo[1].Instructions.Select(i => i.Description));
        Assert.Equal(new[] { "Depart A : 69.09 Miles", "Arrive at B : 0.00 Miles", "Depart B : 69.09 Miles", "Arrive at C : 0.00 Miles" }, e.Directions);
        Assert.Equal(1, e.LocationRectangle.East);
    }
}
