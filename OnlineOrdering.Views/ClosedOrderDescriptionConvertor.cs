/*
 * Builds the display text for a closed order item. Items with an adverb get the adverb description
 * in front of the sales description. Child items without an adverb get a "> " prefix, and any
 * online instructions follow on a new, tab-indented line.
 */
using System;
using System.Windows.Data;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.Views
{
    public class ClosedOrderDescriptionConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ClosedOrderItem item = (ClosedOrderItem)value;
            string strDescription = "";
            if (item.nlAdverbNumber > 0)
                strDescription = string.Format("{0} {1}", item.tAdverbDescription, item.tSalesDescription);
            else
                strDescription = item.tSalesDescription;
            // A child line with parent 12, adverb 0 and description "Fries" becomes "> Fries".
            if (item.nlParentOrderItemNumber != 0 && item.nlAdverbNumber == 0)
                strDescription = "> " + strDescription;
            if (!string.IsNullOrEmpty(item.tOnlineInstructions))
                strDescription += string.Format("{0}{1}", "\r\n\t", item.tOnlineInstructions);

            return strDescription;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Display-only binding; converting back is not supported.
            throw new NotSupportedException();
        }
    }
}
