/*
 * Declares a parameterless delegate and an IMultiValueConverter interface: Convert merges several
 * bound source values into one, and ConvertBack splits one value back into an array.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls.Primitives;

namespace OnlineOrdering.Views
{
    internal delegate void BindingCollectionChangedCallback();
}

namespace System.Windows.Data
{
    public interface IMultiValueConverter
    {
        object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture);

        object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture);
    }
}
