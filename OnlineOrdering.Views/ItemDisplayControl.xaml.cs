/*
 * Code-behind for an item display: outside the designer it hooks Loaded and Unloaded, whose
 * handlers are empty. It filters keystrokes in the quantity box so that only digits and Backspace
 * get through. A combo button click sends that button's bound combo to the ordering window view
 * model's AddComboItemCmd. A converter in the same file hides a product group's description when
 * the group says to suppress it on the web.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Online.SolleVia.Data.Web;
using System.ComponentModel;
using OnlineOrdering.ViewModels;

namespace OnlineOrdering.Views
{
    public partial class ItemDisplayControl : UserControl
    {
        private OrderingWindowViewModel vm = null;
        public ItemDisplayControl()
        {
            InitializeComponent();
            // The handlers are attached only at run time, never while the control is open in the
            // designer tool.
            if (!DesignerProperties.IsInDesignTool)
            {
                this.Loaded += new RoutedEventHandler(ItemDisplayControl_Loaded);
                this.Unloaded += new RoutedEventHandler(ItemDisplayControl_Unloaded);
            }
        }

        private void ItemDisplayControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void ItemDisplayControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void vm_SetFocusBackToQuantity(object sender, EventArgs e)
        {
        }

        private void txtQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            // Only an exact Shift modifier is rejected here, which blocks Shift+digit symbols;
            // Shift combined with Ctrl is not equal to ModifierKeys.Shift and goes on to the range
            // checks below.
            if (Keyboard.Modifiers == ModifierKeys.Shift)
            {
                e.Handled = true;
            }
            if (!e.Handled)
            {
                // A key survives only if it is inside D0–D9, inside NumPad0–NumPad9, or is Back.
                // For example, D5 passes the first range test. A, Tab, arrow keys and Delete fail
                // all three tests and are marked handled, so the box ignores them.
                if (e.Key < Key.D0 || e.Key > Key.D9)
                {
                    if (e.Key < Key.NumPad0 || e.Key > Key.NumPad9)
                    {
                        if (e.Key != Key.Back)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        private void txtQuantity_LostFocus(object sender, RoutedEventArgs e)
        {
        }
        
        private void btnCombo_Click(object sender, RoutedEventArgs e)
        {
            // The combo comes from the button's DataContext, which is the row it is bound to. A
            // null DataContext passes the cast and is skipped by the check below.
            WebSalesMenuItemCombo comboToAdd = (WebSalesMenuItemCombo)(sender as Button).DataContext;
            if (comboToAdd != null)
                ViewModels.ViewModelLocator.OrderingWindow.AddComboItemCmd.Execute(comboToAdd);
        }

    }

    public class ProductGroupDescriptionConvertor : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType,
                               object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns null for a null group or a suppressed one, so the bound text shows nothing
            // in both cases; otherwise it returns tDescription.
            OnlineWebProductGroup group = (OnlineWebProductGroup)value;
            if (group == null)
                return null;
            else if (group.lSuppressDescriptionOnWeb)
                return null;
            else
                return group.tDescription;
        }

        public object ConvertBack(object value, System.Type targetType,
                                 object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way converter: values shown are never written back to the group.
            throw new NotSupportedException();
        }
    }
}
