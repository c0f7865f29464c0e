using System;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.Views
{
    /// <summary>
    /// Order total as a two-decimal string, e.g. a net of 10.00 with an adjustment of -1.50 shows
    /// "8.50" when IsSolleVia is off.
    /// </summary>
    public class OrderTotalConvertor : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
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

                            // IsSolleVia sums net totals only, skipping header lines; otherwise
                            // adjustments are added per line.
                            if (ConfigurationSettings.AppSettings.ContainsKey("IsSolleVia") && ConfigurationSettings.AppSettings["IsSolleVia"].IsBool())
                            {
                                total = openOrder.OpenOrderItems.Where(q => q.lPackageHeader == false).Select(q => q.ncNetTotal).Sum();
                            }
                            else
                            {
                                // A null adjustment counts as zero; a line whose net is null adds
                                // null, which Sum skips.
                                total = openOrder.OpenOrderItems.Select(q => q.ncNetTotal + (q.ncTotalAdjustValue ?? 0)).Sum();
                            }
                        }
                    }
                }
            }

            return total.Value.ToString("0.00");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

    }
}
