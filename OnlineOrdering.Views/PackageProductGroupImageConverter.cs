/*
 * Picks the image URI for a package item or a product group by joining the ImagesFolder app
 * setting with the image file name. A group uses the image of its item with the lowest
 * nlGroupSequence. A missing name falls back to NoImage.png. In the design tool it returns a plain
 * file name string rather than a Uri.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Online.SolleVia.Data.Web;
using System.ComponentModel;

namespace OnlineOrdering.Views
{
    public class PackageProductGroupImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (DesignerProperties.IsInDesignTool)
                return "NoImage.png";
            else
            {
                // The folder is joined to the file name with no separator added, so "images/" plus
                // "a.png" gives "images/a.png".
                var imagesFolder = ConfigurationSettings.AppSettings["ImagesFolder"];
                string filename = "";

                if (value is OnlinePackageItem)
                {
                    filename = (value as OnlinePackageItem).tImageName;
                }

                if (value is PackageProductGroup)
                {
                    var group = (PackageProductGroup)value;
                    // A group with no items keeps the empty name and so gets NoImage.png.
                    if (group.Items.Count > 0) filename = group.Items.OrderBy(q => q.nlGroupSequence).FirstOrDefault().tImageName;
                }

                // A value with no image name, or no value, falls back to NoImage.png.
                if (string.IsNullOrEmpty(filename))
                    return new Uri(imagesFolder + "NoImage.png", UriKind.RelativeOrAbsolute);
                else
                {
                    return new Uri(imagesFolder + filename, UriKind.RelativeOrAbsolute);
                }

            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
