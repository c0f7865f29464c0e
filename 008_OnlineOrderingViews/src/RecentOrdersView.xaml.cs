using System.Windows.Controls;

namespace OnlineOrdering.Views
{
    public partial class RecentOrdersView : UserControl
    {
        public RecentOrdersView()
        {
            // Loads the XAML markup; named elements stay null until this returns.
            InitializeComponent();
        }
    }
}
