/*
 * Shows the open order's items in grdItems and keeps the latest change in view. On Loaded it
 * subscribes to the view model's ScrollToBottom event. The event passes an order item as sender.
 * The handler moves an adverb row up to its parent, selects that row, and scrolls so that the
 * item's newest child, or the item itself, is visible. The itemToDisplay field carries that target
 * from the event handler to SelectionChanged and is cleared after one scroll, so selections the
 * user makes do not scroll the grid. Four converters format each row's quantity, customize
 * visibility, description and price.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Online.SolleVia.Data.Web;
using OnlineOrdering.ViewModels;

namespace OnlineOrdering.Views
{
    public partial class SackOrderControl : UserControl
    {
        /// <summary>
        /// Pending scroll target; it is non-null only between vm_ScrollToBottom and the
        /// SelectionChanged call that consumes it.
        /// </summary>
        OpenOrderItem itemToDisplay = null;
        public SackOrderControl()
        {
            InitializeComponent();
            if (!System.ComponentModel.DesignerProperties.IsInDesignTool)
                this.Loaded += new RoutedEventHandler(SackOrderControl_Loaded);
        }

        void SackOrderControl_Loaded(object sender, RoutedEventArgs e)
        {
            // DataContext must already be the ordering view model when Loaded fires; if it is
            // null, no subscription is made and this control never scrolls on its own.
            var vm = (OrderingWindowViewModel)this.DataContext;
            if (vm != null)
                vm.ScrollToBottom += new System.EventHandler(vm_ScrollToBottom);
        }

        void vm_ScrollToBottom(object sender, System.EventArgs e)
        {
            if (sender != null)
            {
                itemToDisplay = (OpenOrderItem)sender;
                // An adverb row (nonzero nlAdverbNumber) is replaced by its parent, so the grid
                // scrolls to the item the adverb modifies. If ParentItem() returns null, the check
                // below skips scrolling.
                if (itemToDisplay.nlAdverbNumber != 0)
                    itemToDisplay = itemToDisplay.ParentItem();
                // Setting SelectedItem raises SelectionChanged, which does the scrolling; a row
                // already selected raises none, so it is scrolled to here.
                grdItems.SelectedItem = itemToDisplay;
                if (itemToDisplay != null)
                    grdItems_SelectionChanged(grdItems, null);
            }
        }

        private void grdItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (itemToDisplay != null)
            {
                // The child with the highest nlOrderItemNumber is taken as the last one added. For
                // example, children numbered 12 and 15 make row 15 the target, which brings the
                // parent's whole block into view. Columns[0] requires the grid to have at least
                // one column.
                var lastAddedToOrderItem = itemToDisplay.OpenOrder.OpenOrderItems.Where(q => q.nlParentOrderItemNumber == itemToDisplay.nlOrderItemNumber).OrderByDescending(q => q.nlOrderItemNumber).FirstOrDefault();
                if (lastAddedToOrderItem != null)
                {
                    grdItems.ScrollIntoView(lastAddedToOrderItem, grdItems.Columns[0]);
                    // Cleared so that later selection changes, including ones the user makes, do
                    // not scroll.
                    itemToDisplay = null;
                }
                else
                {
                    grdItems.ScrollIntoView(itemToDisplay, grdItems.Columns[0]);
                    itemToDisplay = null;
                }
            }
        }


    }

    public class SackQtyConvertor : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType,
                                object parameter, System.Globalization.CultureInfo culture)
        {
            decimal val;
            var item = (OpenOrderItem)value;

            OpenOrderItem parentItem = null;
            // Null items and adverb rows show no quantity.
            if (item == null || item.nlAdverbNumber > 0)
                return "";
            if (item != null)
                parentItem = item.OpenOrder.OpenOrderItems
                    .Where(q => q.nlOrderItemNumber == item.nlParentOrderItemNumber)
                    .FirstOrDefault();

            if (parentItem != null && parentItem.nsSalesQuantity > 1)
            {
                // A child's quantity is shown per parent unit. For example, a child quantity of 6
                // under a parent quantity of 3 gives 6 / 3 = 2.
                val = decimal.Parse((item.nsSalesQuantity.Value / parentItem.nsSalesQuantity.Value).ToString());
            }
            else
            {
                val = decimal.Parse(item.nsSalesQuantity.ToString());
            }
            // Children of a package header are padded to three characters, so "2" becomes "  2",
            // which indents them under the header. Quantities are shown with no decimal places.
            if (parentItem != null && parentItem.lPackageHeader.Value == true)
                return val.ToString("0").PadLeft(3, ' ');
            else
                return val.ToString("0");
        }

        public object ConvertBack(object value, System.Type targetType,
                                 object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    public class DisplayCustomizeConvertor : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType,
                               object parameter, System.Globalization.CultureInfo culture)
        {
            var item = (OpenOrderItem)value;
            // A null nlAdverbNumber is not equal to 0, so such a row is collapsed, the same as
            // adverb rows.
            if (item.nlAdverbNumber == 0)
                return Visibility.Visible;
            else
                return Visibility.Collapsed;
        }

        public object ConvertBack(object value, System.Type targetType,
                                 object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    public class SackDescriptionConvertor : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType,
                               object parameter, System.Globalization.CultureInfo culture)
        {
            var item = (OpenOrderItem)value;
            string val = "";
            // An adverb row combines its two descriptions, for example adverb "Extra" and cell
            // "Cheese" give "Extra Cheese".
            if (item.nlAdverbNumber > 0)
            {
                { val = string.Format("{0} {1}", item.tAdverbDescription, item.tCellDescription); }
            }
            else
                val = item.tCellDescription;
            // Child rows that are not adverbs get a "> " prefix; here a null adverb number counts
            // as 0.
            if (item.nlParentOrderItemNumber != 0 && (item.nlAdverbNumber ?? 0) == 0)
                val = "> " + val;
            // Online instructions go on a new, tab-indented line under the description.
            if (!string.IsNullOrEmpty(item.tOnlineInstructions))
                val += string.Format("\r\n\t{0}", item.tOnlineInstructions);
            return val;
        }

        public object ConvertBack(object value, System.Type targetType,
                                 object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    public class SackPriceConvertor : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType,
                               object parameter, System.Globalization.CultureInfo culture)
        {
            OpenOrderItem item = null;
            OpenOrderItem parentItem = null;
            // A null value gives null rather than an empty string.
            if (value != null)
            {
                item = (OpenOrderItem)value;
                parentItem = item.ParentItem();
                

                // With IsSolleVia present and passing IsBool(), the sales total is shown, blank
                // when zero. Otherwise net totals are used.
                if (ConfigurationSettings.AppSettings.ContainsKey("IsSolleVia") && ConfigurationSettings.AppSettings["IsSolleVia"].IsBool())
                {
                    if (item.ncSalesTotal == 0M)
                        return "";
                    else
                    {
                        var amount = decimal.Parse(item.ncSalesTotal.ToString());
                        return amount.ToString("0.00");
                    }

                }
                else
                {
                    if (item.lPackageHeader.Value)
                    {
                        // A package header shows the sum of its children's net totals, for example
                        // 3.50 + 2.25 gives "5.75"; the header's own ncNetTotal is not used.
                        return item.OpenOrder.OpenOrderItems.Where(q => q.nlParentOrderItemNumber == item.nlOrderItemNumber).Select(q => q.ncNetTotal.Value).Sum().ToString("0.00");
                    }
                    else
                    {
                        // An adverb with no net charge shows blank instead of "0.00".
                        if (item.nlAdverbNumber > 0 && item.ncNetTotal == 0)
                            return "";
                        else
                        {
                            if (parentItem != null)
                            {
                                // Children of a package header stay blank because the header
                                // already shows their total. Zero-priced children of other parents
                                // are blank too, while a top-level item with a zero total still
                                // shows "0.00".
                                if (parentItem.lPackageHeader.Value)
                                    return "";
                                if (item.ncNetTotal == 0M)
                                    return "";
                            }
                            var amount = decimal.Parse(item.ncNetTotal.ToString());
                            return amount.ToString("0.00");
                        }
                    }
                }
            }
            else
                return null;
        }

        /// <summary>
        /// One-way converter; edited prices are never converted back.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType,
                                 object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
