using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows;
using Infragistics.Controls.Maps;
using Online.SolleVia.Data.Web;
// The namespace GeoData (the route's JSON) hides the entity Online.SolleVia.Data.Web.GeoData here; the alias names the JSON.
using Route = GeoData.RootObject;

namespace OnlineOrdering.ViewModels
{
    /// <summary>
    /// The store locator window's map: the stores on the store layer, the client's position on the
    /// user layer and the route from there to the picked store on the paths layer. The layers are
    /// the map's first three, in the view's XAML order.
    /// </summary>
    public class StoreLocatorViewModel : BaseViewModel
    {
        private readonly IDialogService dialog;
        private readonly XamMap _map;
        private readonly Dictionary<MapElement, StoreLocation> _storeElements = new Dictionary<MapElement, StoreLocation>();
        private StoreLocation _selectedStore;
        private string _routeDistance;
        private string _routeDescription;

        /// <summary>
        /// A normal search shows every store; otherwise the stores of levelCode, nearest to the
        /// client's position first.
        /// </summary>
        public StoreLocatorViewModel(XamMap map, bool normal, int levelCode)
        {
            if (!DesignerProperties.IsInDesignTool)
            {
                dialog = ViewModelLocator.DialogService;
                DataService = ViewModelLocator.DataSource;
                _map = map;
                _map.ElementClick += Map_ElementClick;

                if (HasClientPosition)
                    UserLayer.Elements.Add(new SymbolElement() { SymbolOrigin = Project(OnlineOrderingInformation.ClientLongitude, OnlineOrderingInformation.ClientLatitude) });

                if (normal)
                    DataService.LoadAllStores(false, StoresLoaded);
                else
                    DataService.LoadStoresByLevelCode(OnlineOrderingInformation.ClientLatitude, OnlineOrderingInformation.ClientLongitude, levelCode, StoresLoaded);
            }
        }

        #region Public Properties

        public StoreLocation SelectedStore
        {
            get { return _selectedStore; }
            set
            {
                _selectedStore = value;
                RaisePropertyChanged("SelectedStore");
            }
        }

        /// <summary>
        /// The route's distance in miles, as the route service gave it.
        /// </summary>
        public string RouteDistance
        {
            get { return _routeDistance; }
            set
            {
                _routeDistance = value;
                RaisePropertyChanged("RouteDistance");
            }
        }

        public string RouteDescription
        {
            get { return _routeDescription; }
            set
            {
                _routeDescription = value;
                RaisePropertyChanged("RouteDescription");
            }
        }

        #endregion Public Properties

        private MapLayer StoreLayer { get { return _map.Layers[0]; } }
        private MapLayer UserLayer { get { return _map.Layers[1]; } }
        private MapLayer PathsLayer { get { return _map.Layers[2]; } }

        /// <summary>
        /// The host page gives no position unless it sets OnlineOrderingInformation's; 0, 0 means none.
        /// </summary>
        private static bool HasClientPosition
        {
            get { return OnlineOrderingInformation.ClientLatitude != 0 || OnlineOrderingInformation.ClientLongitude != 0; }
        }

        private Point Project(double longitude, double latitude)
        {
            return _map.MapProjection.ProjectToMap(new Point(longitude, latitude));
        }

        private void StoresLoaded(LoadResult<StoreLocation> lo)
        {
            if (lo.HasError)
            {
                dialog.ShowDialog("Error", lo.Error.Message, false, r => { });
                return;
            }
            foreach (var store in lo.Results)
            {
                var element = new SymbolElement() { SymbolOrigin = Project(store.Longitude, store.Latitude), Caption = store.OutletName };
                _storeElements.Add(element, store);
                StoreLayer.Elements.Add(element);
            }
        }

        /// <summary>
        /// A click on a store picks it and, where the client's position is known, shows the route
        /// to it. Clicks on other elements do nothing.
        /// </summary>
        private void Map_ElementClick(object sender, MapElementClickEventArgs e)
        {
            StoreLocation store;
            if (!_storeElements.TryGetValue(e.Element, out store))
                return;
            SelectedStore = store;
            if (HasClientPosition)
                DataService.GetOsmDirections(OnlineOrderingInformation.ClientLatitude, OnlineOrderingInformation.ClientLongitude, store.Latitude, store.Longitude, RouteLoaded);
        }

        /// <summary>
        /// The route's Points hold its JSON: coordinates as [longitude, latitude] pairs, and its
        /// distance and description.
        /// </summary>
        private void RouteLoaded(LoadResult<Online.SolleVia.Data.Web.GeoData> lo)
        {
            if (lo.HasError)
            {
                dialog.ShowDialog("Error", lo.Error.Message, false, r => { });
                return;
            }
            var json = new MemoryStream(Encoding.UTF8.GetBytes(lo.Results.First().Points));
            var route = (Route)new DataContractJsonSerializer(typeof(Route)).ReadObject(json);
            var lines = new MapPolylineCollection();
            lines.Add(_map.MapProjection.ProjectToMap(route.coordinates.Select(c => new Point(c[0], c[1])).ToList()));
            PathsLayer.Elements.Clear();
            PathsLayer.Elements.Add(new PathElement() { Polylines = lines });
            RouteDistance = route.properties.distance;
            RouteDescription = route.properties.description;
        }

        /// <summary>
        /// The view calls this when its window closes, after it has read SelectedStore.
        /// </summary>
        public override void Cleanup()
        {
            _map.ElementClick -= Map_ElementClick;
            DataService = null;
            base.Cleanup();
        }
    }
}
