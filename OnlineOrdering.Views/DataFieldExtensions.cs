/*
 * Swaps a DataField's TextBox for another control while keeping its data binding. The binding on
 * the TextBox's Text property is copied, optionally adjusted by a caller-supplied action, and set
 * on the chosen property of the new control, which then becomes the field's content.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace OnlineOrdering.Views
{
    public static class DataFieldExtensions
    {
        public static void ReplaceTextBox(this DataField field,
                                          FrameworkElement newControl,
                                          DependencyProperty dataBindingProperty)
        {
            // Passes an action that does nothing, so the copied binding is used unchanged.
            field.ReplaceTextBox(newControl, dataBindingProperty, binding => { });
        }

        public static void ReplaceTextBox(this DataField field,
                                          FrameworkElement newControl,
                                          DependencyProperty dataBindingProperty,
                                          Action<System.Windows.Data.Binding> bindingSetupFunction)
        {
            if (field == null)
                throw new ArgumentNullException("field");

            if (newControl == null)
                throw new ArgumentNullException("newControl");

            // The field content must have a binding on TextProperty. The original binding is left
            // on the old TextBox and only the copy is changed.
            System.Windows.Data.Binding passwordBindings = field.Content.GetBindingExpression(TextBox.TextProperty).ParentBinding.CreateCopy();

            if (bindingSetupFunction != null)
            {
                bindingSetupFunction(passwordBindings);
            }

            newControl.SetBinding(dataBindingProperty, passwordBindings);

            field.Content = newControl;
        }
    }
}
