/*
 * A store-locator dialog around an Infragistics XamMap. The constructor hooks Closed, then creates
 * the view model from the map and the message's Normal and LevelCode values. On close, the
 * selected store's outlet code, or 0 with no selection, goes to CloseAction before the view model
 * is cleaned up. On load the map spans the whole globe and centers on 0,0.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OnlineOrdering.ViewModels;
using Infragistics.Controls.Maps;

namespace OnlineOrdering.Views
{
    public partial class StoreLocatorView : ChildWindow
    {
        public Action<int> CloseAction { get; set; }

        public StoreLocatorView(ShowStoreLocatorMessage message)
        {
            InitializeComponent();

            // The handler reads DataContext when the window closes, so it sees the view model
            // assigned at the end of the constructor.
            Closed += (s, e) =>
            {
                var viewModel = DataContext as StoreLocatorViewModel;
                if (viewModel != null && viewModel.SelectedStore == null)
                    CloseAction(0);
                else if (viewModel != null)
                    CloseAction(viewModel.SelectedStore.OutletCode);

                var dataContext = DataContext as BaseViewModel;
                if (dataContext != null)
                {
                    dataContext.Cleanup();
                }
            };

            DataContext = new StoreLocatorViewModel(xamMap, message.Normal, message.LevelCode);
        }

        private void xamMap_Loaded(object sender, RoutedEventArgs e)
        {
            // Update the map position to the center of the world
            Point point1 = xamMap.MapProjection.ProjectToMap(new Point(-180, 90));
            // Projecting the corners (-180,90) and (180,-90) gives opposite map corners; Min and
            // Abs build a valid rect whichever axis the projection flips.
            Point point2 = xamMap.MapProjection.ProjectToMap(new Point(180, -90));
            Rect rect = new Rect();
            rect.X = Math.Min(point1.X, point2.X);
            rect.Y = Math.Min(point1.Y, point2.Y);
            rect.Width = Math.Abs(point1.X - point2.X);
            rect.Height = Math.Abs(point1.Y - point2.Y);
            xamMap.WindowRect = xamMap.WorldRect = rect;
            xamMap.Layers[0].WorldRect = xamMap.WorldRect;
            xamMap.Layers[1].WorldRect = xamMap.WorldRect;
            xamMap.Layers[2].WorldRect = xamMap.WorldRect;
            // 0,0 is the equator at the prime meridian.
            MoveMapToLocation(0, 0);
        }

        private void MoveMapToLocation(double longitude, double latitude)
        {
            // Move the map to new location
            Point geographicoCoordinate = new Point(longitude, latitude);
            Point mapCoordinate = xamMap.MapProjection.ProjectToMap(geographicoCoordinate);
            xamMap.WindowCenter = mapCoordinate;

        }

        private void xamMap_WindowRectChanged(object sender, MapWindowRectChangedEventArgs e)
        {
            Point mapCoordinate = xamMap.WindowCenter;
            Point geographicoCoordinate = xamMap.MapProjection.UnprojectFromMap(mapCoordinate);
        }
    }
}
