/*
 * Converts a bound image name into an image source: in the designer a bare file name string, and
 * at run time a Uri built by joining the ImagesFolder setting with the value's text.
 */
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
            // The designer gets a string rather than a Uri, so the ImagesFolder setting is never
            // read there.
            if (DesignerProperties.IsInDesignTool)
                return "NoImage.png";
            else
            {
                var imagesFolder = ConfigurationSettings.AppSettings["ImagesFolder"];

                if (value == null || string.IsNullOrEmpty(value.ToString()))
                    return new Uri(imagesFolder + "NoImage.png", UriKind.RelativeOrAbsolute);
                else
                {
                    // Plain concatenation with no separator, so a folder "images/" and a value
                    // "a.png" give "images/a.png".
                    return new Uri(imagesFolder + value, UriKind.RelativeOrAbsolute);
                }
            }

        }



        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Supports one-way bindings only.
            throw new NotSupportedException();
        }
    }
}
