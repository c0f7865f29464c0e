/*
 * Turns a favourite-order line into its display text for one-way binding. ConvertBack is not
 * supported.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Data;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.Views
{
    public class FavoriteOrderDescriptionConvertor: IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This is a direct cast, so value must be an OnlineFavoriteItem; a null fails on the
            // first property read.
            var item = (OnlineFavoriteItem)value;
          
                string description = "";
                // Modifier lines, with nlAdverbNumber above 0, put the modifier text before the
                // sales text, so "Extra" and "Cheese" give "Extra Cheese".
                if (item.nlAdverbNumber > 0)
                {
                    description = string.Format("{0} {1}", item.tModifierDescription, item.tSalesDescription);                       
                }
                else description = item.tSalesDescription;

                // Only child lines that are not modifiers get the "> " prefix, as in "> Fries". A
                // negative nlAdverbNumber gets neither the modifier text nor the prefix.
                if (item.nlParentOrderItemNumber != 0 && item.nlAdverbNumber == 0) //if product is a child order line
                    description = "> " + description;
                return description;
       
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
