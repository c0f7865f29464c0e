/*
 * Adds up the adjustment values of an order's lines and returns the sum as a two-decimal display
 * string. Any value that is not an OpenOrder with a line collection gives "0.00". When the
 * IsSolleVia setting is present and passes IsBool, package header lines are skipped. Converting
 * back throws.
 */
using System;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using OnlineOrdering;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.Views
{
    public class OrderDiscountConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Starting at zero means a null value, a non-order value and a null line collection
            // all format as "0.00".
            decimal? total = new decimal();

            if (value != null)
            {
                if (value is OpenOrder)
                {
                    OpenOrder openOrder = (OpenOrder)value;

                    if (openOrder != null)
                    {
                        if (openOrder.OpenOrderItems != null)
                        {
                            // When IsSolleVia is present and passes IsBool, package header
                            // lines are left out so their adjustments are not counted.
                            if (ConfigurationSettings.AppSettings.ContainsKey("IsSolleVia") && ConfigurationSettings.AppSettings["IsSolleVia"].IsBool())
                            {
                                total = openOrder.OpenOrderItems.Where(q => q.lPackageHeader == false).Select(q => q.ncTotalAdjustValue).Sum();
                            }
                            else
                            {
                                // Sum over nullable decimals skips nulls and returns 0 for no
                                // lines, so total is never null; e.g. adjustments -1.50, null and
                                // -0.25 give "-1.75".
                                total = openOrder.OpenOrderItems.Select(q => q.ncTotalAdjustValue).Sum();
                            }
                        }
                    }
                }
            }

            // ToString with a format string uses the current thread culture, not the culture
            // argument passed in.
            return total.Value.ToString("0.00");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

    }
}
