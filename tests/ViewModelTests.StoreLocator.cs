/*
 * Store locator tests against a real XamMap built with three layers: stores, the client's position
 * and route paths. MapStoreLocator plays the dialog's view. It builds the map and a
 * StoreLocatorViewModel when a store is asked for, and answers with the selected outlet when Close
 * is called. The client's coordinates are static, so the test that sets them puts them back to 0
 * in finally. The last test follows the location window as the selected store changes.
 */
using System;
using System.Linq;
using System.Windows;
using Infragistics.Controls.Maps;
using OnlineOrdering.ViewModels;
using Xunit;

namespace OnlineOrdering.Tests
{
    public partial class ViewModelTests
    {
        [Fact]
        public void PickAStoreOnTheMap()
        {
            var locator = new MapStoreLocator();
            // The map locator is installed only while the window is being built, and the shared
            // stub is put back at once. WindowLoadedCmd still opens the map, which shows that the
            // window keeps the service it was given when it was built.
            ViewModelLocator.StoreLocatorService = locator;
            ordering = new OrderingWindowViewModel();
            ViewModelLocator.StoreLocatorService = stores;
            ordering.WindowLoadedCmd.Execute(null);
            var map = locator.Map;
            // Store elements arrive asynchronously, so layer 0 has to be waited on.
            Until(() => map.Layers[0].Elements.Count > 0);
            Assert.Equal(new[] { "Downtown", "West Side", "Airport" }, map.Layers[0].Elements.Select(e => e.Caption));
            var westSide = map.Layers[0].Elements[1];
            // SymbolOrigin is (longitude, latitude): X is -89.7040 and Y is 39.7990.
            Assert.Equal(new Point(-89.7040, 39.7990), westSide.SymbolOrigin);

            map.ClickElement(westSide);
            Assert.Equal(2, locator.ViewModel.SelectedStore.OutletCode);
            // Close passes outlet 2 to the window's callback; the window then selects the store
            // and loads its menus.
            locator.Close();
            Until(() => ordering.CurrentSelectedOutlet == 2 && ordering.Menus != null && ordering.Menus.Count > 0);
            // No client position is set in this test, so layer 2 has no route.
            Assert.Empty(map.Layers[2].Elements);                  // no client position, no route
            Assert.Equal(new[] { "Burgers", "Drinks", "Pizza and Deals" }, ordering.Menus.Select(m => m.tMenuDescription));
        }

        [Fact]
        public void TheStoresOfALevelNearestTheClientAndTheRouteToOne()
        {
            // The client position is set before the view model is built.
            OnlineOrderingInformation.ClientLatitude = 39.8000;     // 250 Sample Avenue
            OnlineOrderingInformation.ClientLongitude = -89.7100;
            try
            {
                var map = MapOfTheView();
                // The arguments are the Normal flag and level code that ShowStoreLocatorMessage
                // otherwise carries. Only the two stores of level 1 are shown, with the nearest,
                // West Side, first.
                var vm = new StoreLocatorViewModel(map, false, 1);
                Until(() => map.Layers[0].Elements.Count > 0);
                Assert.Equal(new[] { "West Side", "Downtown" }, map.Layers[0].Elements.Select(e => e.Caption));
                // Layer 1 holds a single marker at the client's position.
                Assert.Equal(new Point(-89.7100, 39.8000), map.Layers[1].Elements.Single().SymbolOrigin);

                map.ClickElement(map.Layers[0].Elements[0]);
                Until(() => vm.RouteDistance != null);
                var path = (PathElement)map.Layers[2].Elements.Single();
                // The route is a single two-point line from the client to West Side, with no stops
                // between.
                Assert.Equal(new[] { new Point(-89.7100, 39.8000), new Point(-89.7040, 39.7990) }, path.Polylines.Single());
                // The points are 0.006° of longitude and 0.001° of latitude apart at about 39.8°N,
                // roughly 0.32 and 0.07 miles, which gives 0.33 miles in a straight line.
                Assert.Equal("0.33", vm.RouteDistance);
                Assert.Equal("Straight line, 0.33 miles", vm.RouteDescription);
                vm.Cleanup();
            }
            finally
            {
                OnlineOrderingInformation.ClientLatitude = 0;
                OnlineOrderingInformation.ClientLongitude = 0;
            }
        }

        [Fact]
        public void TheLocationShowsThePassedInStoreAndThenTheNewOne()
        {
            OnlineOrderingInformation.PassedInStoreNumber = 2;
            // The passed-in store is read while the window is built, so the location window knows
            // outlet 2 before that outlet's details have loaded.
            ordering = new OrderingWindowViewModel();
            var location = ViewModelLocator.LocationWindow;
            Assert.Equal(2, location.CurrentOutlet);
            Until(() => location.Outlet != null && location.Outlet.nlOutletCode == 2);
            Assert.Equal("West Side", location.Outlet.tOutletName);
            Assert.Equal("400 Prairie Road\r\nSpringfield, IL 62704", location.Outlet.FullAddress);

            // The stub now answers 3, and the location window moves to the new outlet.
            stores.Outlet = 3;
            ordering.StoreLocatorCmd.Execute(null);
            Until(() => location.Outlet.nlOutletCode == 3);
            Assert.Equal("1 Terminal Drive\r\nSpringfield, IL 62707", location.Outlet.FullAddress);

            AppMessages.StoreChangedMessage.Send(0);                // no store: every outlet comes back, none shown
            // With store 0 the outlet details are cleared.
            Until(() => location.Outlet == null);
        }

        // The view's XAML: StoreLayer, user and paths.
        private static XamMap MapOfTheView()
        {
            // The layers have to be added in this order, because the tests read stores from 0, the
            // client from 1 and routes from 2.
            var map = new XamMap();
            map.Layers.Add(new MapLayer());
            map.Layers.Add(new MapLayer());
            map.Layers.Add(new MapLayer());
            return map;
        }

        // As 008's StoreSelectorDialog and StoreLocatorView: the window shows the view model over its
        // map; when it closes it reports the selected store (0 for none) and cleans up.
        private class MapStoreLocator : IStoreLocatorService
        {
            public XamMap Map;
            public StoreLocatorViewModel ViewModel;
            private Action<int> response;

            /// <summary>
            /// The response is kept for Close, so the selection is reported only when the test
            /// closes the dialog.
            /// </summary>
            public void ShowDialog(ShowStoreLocatorMessage message, Action<int> response)
            {
                this.response = response;
                Map = MapOfTheView();
                ViewModel = new StoreLocatorViewModel(Map, message.Normal, message.LevelCode);
            }

            public void Close()
            {
                // 0 is reported when no store was selected; Cleanup runs after the response.
                response(ViewModel.SelectedStore == null ? 0 : ViewModel.SelectedStore.OutletCode);
                ViewModel.Cleanup();
            }
        }
    }
}
