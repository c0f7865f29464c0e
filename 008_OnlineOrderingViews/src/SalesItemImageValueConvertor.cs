using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.Views
{
    /// <summary>
    /// Maps an image file name to a Uri under the ImagesFolder setting, falling back to NoImage.png
    /// for null or empty input.
    /// </summary>
    public class SalesItemImageValueConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (DesignerProperties.IsInDesignTool)
                return "NoImage.png";
            else
            {
                var imagesFolder = ConfigurationSettings.AppSettings["ImagesFolder"];

                Uri uri = null;
                if (value == null || string.IsNullOrEmpty(value.ToString()))
                    return uri = new Uri(imagesFolder + "NoImage.png", UriKind.RelativeOrAbsolute);
                else
                {
                    // Format has no arguments, so braces in the folder or file name make it throw
                    // a FormatException.
                    uri = new Uri(string.Format(imagesFolder + value, new object[0]), UriKind.RelativeOrAbsolute);

                    return uri;
                }
            }

        }



        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
