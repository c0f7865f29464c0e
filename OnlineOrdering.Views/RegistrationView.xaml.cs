/*
 * Code-behind that only loads the control's XAML layout and sets no DataContext of its own.
 */
using System.Windows.Controls;

namespace OnlineOrdering.Views
{
    public partial class RegistrationView : UserControl
    {
        public RegistrationView()
        {
            InitializeComponent();
        }
    }
}
