/*
 * While a DataForm auto-generates its fields, a text box bound to a property whose name contains
 * "Password" in any letter case is swapped for a PasswordBox that keeps the same binding. Every
 * generated field is also stored by property name in the Fields dictionary.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace OnlineOrdering.Views
{
    public class CustomDataForm : DataForm
    {
        private Dictionary<string, DataField> fields = new Dictionary<string, DataField>();

        protected override void OnAutoGeneratingField(DataFormAutoGeneratingFieldEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException("e");

            PropertyInfo propertyInfo = this.CurrentItem.GetType().GetProperty(e.PropertyName);
            // This check only runs for text-box fields. If CurrentItem's type has no such
            // property, GetProperty returns null and IsPasswordProperty throws.
            if ((e.Field.Content is TextBox) && this.IsPasswordProperty(propertyInfo))
            {
                e.Field.ReplaceTextBox(new PasswordBox(),
                                       PasswordBox.PasswordProperty);
            }

            // Indexer assignment, so a repeated property name replaces the earlier field.
            fields[e.PropertyName] = e.Field;
            base.OnAutoGeneratingField(e);
        }

        protected virtual bool IsPasswordProperty(PropertyInfo propertyInfo)
        {
            if (propertyInfo == null)
                throw new ArgumentNullException("propertyInfo");

            return propertyInfo.Name.IndexOf("Password", StringComparison.OrdinalIgnoreCase) != -1;
        }

        public Dictionary<string, DataField> Fields
        {
            get { return this.fields; }
        }
    }
}
