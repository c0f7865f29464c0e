/*
 * Holds two multi-value converters. The first shows order history when saving history is on or the
 * user is signed in, and always shows it in the design tool. The second shifts a time by a whole
 * number of hours and marks the result as UTC.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Data;
using Online.SolleVia.Data.Web;
using System.ComponentModel;

namespace OnlineOrdering.Views
{
    public class OrderHistoryVisibilityConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (System.ComponentModel.DesignerProperties.IsInDesignTool)
                return Visibility.Visible;

            if (values == null)
                return Visibility.Collapsed;

            // values[0] must be a User or null and values[1] a bool. A null or non-bool second
            // value makes the unboxing cast throw.
            var user = (User)values[0];
            bool saveHistory = (bool)values[1];

            if (saveHistory)
                return Visibility.Visible;
            else
                if (user != null && user.IsAuthenticated)
                    return Visibility.Visible;
            // This is reached when saveHistory is false and there is no authenticated user.
            return Visibility.Collapsed;
        }

        public object[] ConvertBack(object values, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

    public class UTCOffSetConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values == null)
                return null;

            DateTime dateNow = (DateTime)values[0];
            int offsetValue = (int)values[1];
            dateNow = dateNow.AddHours(offsetValue);
            // Rebuilding the date from its parts sets Kind to Utc and drops the fraction of a
            // second, so 10:30:15.500 with an offset of -2 gives 08:30:15 UTC.
            return new DateTime(dateNow.Year, dateNow.Month,dateNow.Day,
                                dateNow.Hour, dateNow.Minute,dateNow.Second, DateTimeKind.Utc);
        }

        public object[] ConvertBack(object values, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
