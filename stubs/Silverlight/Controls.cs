// Stands in for the Silverlight 5 / Silverlight Toolkit controls that 007 names in
// System.Windows.Controls: ComboBox (ComboFunctions), DataForm (ValidateItem on the account and
// registration forms) and SelectionChangedEventArgs (the order grid's selection).
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace System.Windows.Controls
{
    public class ComboBox : FrameworkElement
    {
        public double MaxDropDownHeight { get; set; }

        public IEnumerable ItemsSource { get; set; }
    }

    public class DataForm : FrameworkElement
    {
        public object CurrentItem { get; set; }

        /// <summary>
        /// Validates every property of CurrentItem against its data annotations; true when none fails.
        /// </summary>
        public bool ValidateItem()
        {
            if (CurrentItem == null)
                return true;
            return Validator.TryValidateObject(CurrentItem, new ValidationContext(CurrentItem, null, null), new List<ValidationResult>(), true);
        }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(IList removedItems, IList addedItems)
        {
            RemovedItems = removedItems;
            AddedItems = addedItems;
        }

        public IList AddedItems { get; private set; }

        public IList RemovedItems { get; private set; }
    }
}
