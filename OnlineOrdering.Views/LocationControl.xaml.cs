/*
 * Code-behind for the location screen: it loads the relative logo image and binds the whole
 * control to the shared LocationWindow view model from ViewModelLocator.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using OnlineOrdering.ViewModels;

namespace OnlineOrdering.Views
{
    public partial class LocationControl : UserControl
    {
        public LocationControl()
        {
            InitializeComponent();
            imgLogo.Source = new BitmapImage(new Uri("/images/logo.png", UriKind.Relative));
            this.DataContext = ViewModelLocator.LocationWindow;
        }
    }
}
