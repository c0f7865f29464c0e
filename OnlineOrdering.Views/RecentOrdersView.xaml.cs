/*
 * Code-behind for a user control that loads its XAML layout, then takes
 * ViewModelLocator.RecentOrdersWindow as the source for its bindings.
 */
using System.Windows.Controls;
using OnlineOrdering.ViewModels;

namespace OnlineOrdering.Views
{
    public partial class RecentOrdersView : UserControl
    {
        public RecentOrdersView()
        {
            InitializeComponent();
            this.DataContext = ViewModelLocator.RecentOrdersWindow;
        }
    }
}
