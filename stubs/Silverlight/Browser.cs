// Stands in for Silverlight 5 System.Windows.Browser.HtmlPage: the hosting browser window that the
// kiosk checkout navigates (HtmlPage.Window.Navigate). There is no browser here, so navigating
// goes nowhere.
namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        public void Navigate(Uri navigateToUri)
        {
        }
    }
}
