// Stands in for Silverlight 5 System.Windows.Browser.HtmlPage: the hosting browser window that the
// kiosk checkout navigates (HtmlPage.Window.Navigate). There is no browser here; the window keeps
// the address it was sent to.
namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        public Uri CurrentUri { get; private set; }

        public void Navigate(Uri navigateToUri)
        {
            CurrentUri = navigateToUri;
        }
    }
}
