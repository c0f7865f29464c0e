/*
 * Flattens a bound collection of package browsing objects into one display list. Back buttons come
 * first, then product groups and package items merged by a shared order key. Objects of other
 * types are dropped. Any failure returns null instead of a list, including a value that is not a
 * sequence of objects. Converting back is not supported.
 */
using System;
using System.Windows.Data;
using OnlineOrdering.ViewModels;
using Online.SolleVia.Data.Web;
using System.Collections.Generic;
using System.Linq;

namespace OnlineOrdering.Views
{
    public class PackageSortItem
    {
        /// <summary>
        /// Sort key: -1 for back buttons, nlOrder for groups, nlGroupSequence for items.
        /// </summary>
        public int Order { get; set; }
        public object Item { get; set; }
    }

    public class PackageObjectsSortConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value == null) return value;

                var collection = (IEnumerable<object>)value;
                var backButtons = collection.OfType<PackageGroupBackButton>();
                var items = collection.OfType<OnlinePackageItem>();
                var groups = collection.OfType<PackageProductGroup>();

                List<PackageSortItem> ps = new List<PackageSortItem>();

                if (backButtons != null) foreach (var backButton in backButtons) ps.Add(new PackageSortItem { Order = -1, Item = backButton });
                if (groups != null) foreach (var group in groups.OrderBy(q => q.nlOrder)) ps.Add(new PackageSortItem { Order = group.nlOrder, Item = group });
                if (items != null) foreach (var item in items.OrderBy(q => q.nlOrder)) ps.Add(new PackageSortItem { Order = item.nlGroupSequence, Item = item });

                var rt = new List<object>();

                // OrderBy is stable, so equal keys keep insertion order; e.g. a group with order 2
                // comes before an item with sequence 2.
                foreach (var item in ps.OrderBy(q => q.Order)) rt.Add(item.Item);

                return rt;
            }
            catch { return null; }

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
