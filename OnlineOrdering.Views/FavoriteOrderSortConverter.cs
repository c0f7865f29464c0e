/*
 * Orders favorite items as a tree flattened depth-first. Each top-level item (parent number 0)
 * comes in item-number order, followed by its children and each child's children. The position is
 * written into each item's SortCode, and the collection is returned sorted by it. ConvertBack
 * always throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using Online.SolleVia.Data.Web;

namespace OnlineOrdering.Views {
    public class FavoriteOrderSortConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The value must be an EntityCollection of favorite items, or the cast throws.
            var items = (System.ServiceModel.DomainServices.Client.EntityCollection<OnlineFavoriteItem>)value;
            var result = new List<OnlineFavoriteItem>();
            var level0Items = items.Where(p => p.nlParentOrderItemNumber == 0).OrderBy(p => p.nlOrderItemNumber).ToList();
            var otherItems = items.Where(p => p.nlParentOrderItemNumber != 0).OrderBy(p => p.nlOrderItemNumber).ToList();
            while (level0Items != null && level0Items.Count > 0) {
                var level0Item = level0Items.FirstOrDefault();
                result.Add(level0Item);
                level0Items.Remove(level0Item);
                // For example, top items 1 and 5, item 2 under 1 and item 3 under 2 give the order
                // 1, 2, 3, 5.
                var level1Items = otherItems.Where(p => p.nlParentOrderItemNumber == level0Item.nlOrderItemNumber).OrderBy(p => p.nlOrderItemNumber).ToList();
                foreach (var level1Item in level1Items) {
                    result.Add(level1Item);
                    otherItems.Remove(level1Item);
                    var level2Items = otherItems.Where(p => p.nlParentOrderItemNumber == level1Item.nlOrderItemNumber).OrderBy(p => p.nlOrderItemNumber).ToList();
                    foreach (var level2Item in level2Items) {
                        result.Add(level2Item);
                        otherItems.Remove(level2Item);
                    }
                }
            }

            for (int i = 0; i < result.Count; i++) {
                // Writes the position onto the matching bound entity itself, so SortCode changes
                // on the source items.
                var favItem = items.Where(p => p.nlOrderItemNumber == result[i].nlOrderItemNumber).FirstOrDefault();
                favItem.SortCode = i;
            }
            return items.OrderBy(p => p.SortCode);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotImplementedException("Not Yet Implemented");
        }
    }
}
