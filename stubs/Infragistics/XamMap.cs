// Stands in for Infragistics' XamMap control (Infragistics.Controls.Maps), which is not available
// here: only what 007's StoreLocatorViewModel and 008's StoreLocatorView.xaml.cs call. It draws
// nothing; it holds the layers, elements, rectangles and centre it is given. Its projection keeps
// a geodetic point as it is (map x = longitude, map y = latitude). ClickElement stands for the
// user's click on an element, which the real control raises as ElementClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace Infragistics.Controls.Maps
{
    public class XamMap
    {
        public XamMap()
        {
            this.Layers = new Collection<MapLayer>();
            this.MapProjection = new Projection();
        }

        public Collection<MapLayer> Layers { get; private set; }

        public Rect WindowRect { get; set; }

        public Rect WorldRect { get; set; }

        public Point WindowCenter { get; set; }

        public Projection MapProjection { get; private set; }

        public event EventHandler<MapElementClickEventArgs> ElementClick;

        public void ClickElement(MapElement element)
        {
            if (this.ElementClick != null)
                this.ElementClick(this, new MapElementClickEventArgs(element));
        }
    }

    public class Projection
    {
        public Point ProjectToMap(Point geodetic)
        {
            return geodetic;
        }

        public MapPolyline ProjectToMap(IList<Point> geodetic)
        {
            var polyline = new MapPolyline();
            foreach (Point point in geodetic)
                polyline.Add(this.ProjectToMap(point));
            return polyline;
        }

        public Point UnprojectFromMap(Point cartesian)
        {
            return cartesian;
        }
    }

    public class MapLayer
    {
        public MapLayer()
        {
            this.Elements = new Collection<MapElement>();
        }

        public Rect WorldRect { get; set; }

        public Collection<MapElement> Elements { get; private set; }
    }

    public class MapElement
    {
        public string Caption { get; set; }

        public Point SymbolOrigin { get; set; }
    }

    public class SymbolElement : MapElement
    {
    }

    public class PathElement : MapElement
    {
        public MapPolylineCollection Polylines { get; set; }
    }

    public class MapPolyline : Collection<Point>
    {
    }

    public class MapPolylineCollection : Collection<MapPolyline>
    {
    }

    public class MapElementClickEventArgs : EventArgs
    {
        public MapElementClickEventArgs(MapElement element)
        {
            this.Element = element;
        }

        public MapElement Element { get; private set; }
    }
}
