/*
 * Turns a closed order item into its quantity text. The item's quantity is divided by its parent's
 * quantity when the parent has more than one, and the result is shown as a whole number.
 */
using System;
using System.Linq;
using System.Windows.Data;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.Views
{
    public class ClosedOrderQtyConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            decimal number = 0;
            ClosedOrderItem item = (ClosedOrderItem)value;
            ClosedOrderItem l1Item = null;
            // Adverb items show no quantity.
            if (item.nlAdverbNumber > 0)
                return "";
            if( item != null)
            l1Item = item.ClosedOrder.ClosedOrderItems.Where(q => q.nlOrderItemNumber == item.nlParentOrderItemNumber).FirstOrDefault();
            if (l1Item != null && (l1Item.nsSalesQuantity) > 1)
            {
                // Shows the quantity for a single parent unit: a child with 6 under a parent with
                // 2 shows 3.
                number = decimal.Parse(((item.nsSalesQuantity.Value) / (l1Item.nsSalesQuantity.Value)).ToString());
            }
            else
            {
                number = decimal.Parse(item.nsSalesQuantity.ToString());
            }

            // Under a package header parent the number is right-aligned to three characters, so 3
            // becomes "  3". The "0" format rounds to a whole number.
            if (l1Item != null && l1Item.lPackageHeader)
                return number.ToString("0").PadLeft(3, ' ');
            else
                return number.ToString("0");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
