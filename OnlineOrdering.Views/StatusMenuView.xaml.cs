/*
 * Loads the control's markup and gives each instance a new OrderStatusViewModel of its own as the
 * data context for bindings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using OnlineOrdering.ViewModels;

namespace OnlineOrdering.Views
{
    public partial class StatusMenuView : UserControl
    {
        public StatusMenuView()
        {
            InitializeComponent();
            DataContext = new OrderStatusViewModel(); 
        }
    }
}
