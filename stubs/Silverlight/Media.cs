// Stands in for the Silverlight 5 System.Windows.Media types that 003 (LocatorRoute, DirectionInfo)
// and the Bing Maps stand-in name: Color, Colors, Brush and SolidColorBrush.
namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }

    /// <summary>
    /// Silverlight's Colors also has White, Yellow, Gray, Purple, Transparent and other colours;
    /// this stub has only these eight.
    /// </summary>
    public static class Colors
    {
        public static Color Black { get { return Color.FromArgb(0xFF, 0x00, 0x00, 0x00); } }

        public static Color Blue { get { return Color.FromArgb(0xFF, 0x00, 0x00, 0xFF); } }

        public static Color Brown { get { return Color.FromArgb(0xFF, 0xA5, 0x2A, 0x2A); } }

        public static Color Cyan { get { return Color.FromArgb(0xFF, 0x00, 0xFF, 0xFF); } }

        public static Color Green { get { return Color.FromArgb(0xFF, 0x00, 0x80, 0x00); } }

        public static Color Magenta { get { return Color.FromArgb(0xFF, 0xFF, 0x00, 0xFF); } }

        public static Color Orange { get { return Color.FromArgb(0xFF, 0xFF, 0xA5, 0x00); } }

        public static Color Red { get { return Color.FromArgb(0xFF, 0xFF, 0x00, 0x00); } }
    }

    public abstract class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            this.Color = color;
        }

        public Color Color { get; set; }
    }
}
