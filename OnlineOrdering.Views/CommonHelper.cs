/*
 * Opens an absolute URL in a new browser window. A private HyperlinkButton subclass sets its
 * target to "_blank" and calls the protected OnClick, which only a subclass can reach, so the
 * button does the navigation without ever being shown.
 */
using System;
using System.Windows.Controls;

namespace OnlineOrdering.Views
{
    public static class CommonHelper
    {
        public static void OpenURL(string navigateUri)
        {
            HyperlinkButtonWrapper hbw = new HyperlinkButtonWrapper();
            hbw.OpenURL(navigateUri);

        }
        private class HyperlinkButtonWrapper : HyperlinkButton
        {
            public void OpenURL(string navigateUri)
            {
                // A relative or malformed string makes the Uri constructor throw
                // UriFormatException.
                OpenURL(new Uri(navigateUri, UriKind.Absolute));
            }
            public void OpenURL(Uri navigateUri)
            {
                this.NavigateUri = navigateUri;
                this.TargetName = "_blank";
                base.OnClick();
            }
        }


    }
}
