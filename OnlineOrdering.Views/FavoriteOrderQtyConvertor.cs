/*
 * Builds the quantity text for a favourite-order line. For a line that is not a modifier, it finds
 * the parent line in the same favourite. When the parent's quantity exceeds 1, the line's quantity
 * is divided by it to show the per-package amount. The result is formatted with no decimals and
 * padded to three characters under a package header.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Data;
using Online.SolleVia.Data.Web;
using System.ServiceModel.DomainServices.Client;

namespace OnlineOrdering.Views
{
    public class FavoriteOrderQtyConvertor : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var item = (OnlineFavoriteItem)value;
            decimal qty;
            OnlineFavoriteItem mainItem = null;
            // Modifier lines, with nlAdverbNumber above 0, and a null value show an empty quantity.
            if (item != null && item.nlAdverbNumber <= 0)
            {
               
                if (item != null)
                {
                    // The parent is the line whose nlOrderItemNumber equals this line's
                    // nlParentOrderItemNumber. A main line with no match leaves mainItem null.
                    mainItem = item.OnlineFavorite.OnlineFavoriteItems
                    .Where(q => q.nlOrderItemNumber == item.nlParentOrderItemNumber).FirstOrDefault();
                }
                //Show package quantities
                if (mainItem != null && mainItem.nsSalesQuantity > 1)
                {
                    // For example, a line quantity of 6 under a parent quantity of 2 shows 3.
                    double result = item.nsSalesQuantity / mainItem.nsSalesQuantity;
                    qty = decimal.Parse(result.ToString());
                }
                else
                {
                    qty = decimal.Parse(item.nsSalesQuantity.ToString());
                }
                if (mainItem != null && mainItem.lPackageHeader)
                {
                    // Format "0" rounds to a whole number, and PadLeft turns 3 into "  3".
                    return qty.ToString("0").PadLeft(3, ' ');
                }
                else
                  
                    return qty.ToString("0");

                

            }
            else
                return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
