using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace OnlineOrdering
{
    public partial class BlankPage : Page
    {
        public BlankPage()
        {
            // Loads the XAML markup; without it LayoutRoot stays null.
            InitializeComponent();
        }

        // Executes when the user navigates to this page
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }
    }
}
