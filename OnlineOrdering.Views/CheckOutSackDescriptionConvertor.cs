/*
 * Turns an open order line into its checkout display text. An adverb description goes before the
 * cell description when an adverb number is set, and child lines without an adverb are marked. Any
 * online instructions follow on a new indented line. The conversion is one-way, so converting back
 * throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using OnlineOrdering;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.Views
{
    public class CheckOutSackDescriptionConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var openOrderItem = (OpenOrderItem)value;

            string description = "";

            if ((openOrderItem.nlAdverbNumber ?? 0) > 0)
            {
                // With adverb "Extra" and cell "Cheese" this gives "Extra Cheese"; a null adverb
                // number counts as zero, so no adverb is used.
                description = string.Format("{0} {1}", openOrderItem.tAdverbDescription, openOrderItem.tCellDescription);
            }
            else
            {
                description = openOrderItem.tCellDescription;
            }

            // Child lines without an adverb get "> ", e.g. "> Cheese". A null adverb counts as
            // zero here too.
            if (openOrderItem.nlParentOrderItemNumber != 0 && (openOrderItem.nlAdverbNumber ?? 0) == 0)
                description = "> " + description;

            if (!string.IsNullOrEmpty(openOrderItem.tOnlineInstructions))
                description += string.Format("\r\n\t{0}", openOrderItem.tOnlineInstructions);

            return description;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
