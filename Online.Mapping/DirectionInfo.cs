/*
 * Pairs one route leg returned by the route service with the brush its line is drawn in and the
 * tag-stripped instructions of that leg's itinerary steps.
 */
namespace Online.Mapping
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;
    using Microsoft.Maps.MapControl;
    using Online.Mapping.RouteService;

    public class DirectionInfo
    {
        public DirectionInfo()
        {
            Instructions = new List<DirectionInstructions>();
        }
        public RouteLeg Leg { get; set; }
        public SolidColorBrush Brush { get; set; }
        public List<DirectionInstructions> Instructions { get; set; }
    }
}
