/*
 * One itinerary step: its instruction text with tags removed and its reported distance.
 */
namespace Online.Mapping
{
    using System.Windows;
    using Microsoft.Maps.MapControl;

    public class DirectionInstructions
    {
        public string Description { get; set; }

        public double Distance { get; set; }
    }
}
