/*
 * Presents a menu's items in nlPosition order for a one-way binding. The value must be an
 * EntityCollection of WebSalesMenuItem, and ConvertBack throws.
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
    public class MenuItemsSortConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var menuItems = (EntityCollection<WebSalesMenuItem>)value;
            // OrderBy is deferred and stable, so the sort runs each time the result is enumerated,
            // and items with equal nlPosition keep their collection order.
            return menuItems.OrderBy(q => q.nlPosition);

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException("Not Yet Implemented");
        }

        #endregion
    }
}
