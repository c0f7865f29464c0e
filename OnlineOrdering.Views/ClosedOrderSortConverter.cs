/*
 * Orders closed order items as a tree walk for display. Each top-level item (parent 0) comes in
 * item-number order, followed by its children in number order, and each child is followed by its
 * own children. Each item's position is written into its SortCode, and the collection is returned
 * sorted by that code. The walk covers three levels.
 */
using System;
using System.Linq;
using System.Windows.Data;
using Online.SolleVia.Data.Web;
using System.ServiceModel.DomainServices.Client;
using System.Collections.Generic;
namespace OnlineOrdering.Views
{
    public class ClosedOrderSortConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {


            var resultset = (EntityCollection<ClosedOrderItem>)value;
            List<ClosedOrderItem> result = new List<ClosedOrderItem>();
            // Top-level items are those whose parent number is 0; all other items go into the
            // child pool.
            List<ClosedOrderItem> level0Items = resultset.Where(q => q.nlParentOrderItemNumber == 0).OrderBy(q => q.nlOrderItemNumber).ToList();
            List<ClosedOrderItem> level1Items = resultset.Where(q => q.nlParentOrderItemNumber != 0).OrderBy(q => q.nlOrderItemNumber).ToList();
            while (level0Items != null && level0Items.Count > 0)
            {
                var level0Item = level0Items.FirstOrDefault();
                result.Add(level0Item);
                // Removing the item that was just placed makes the loop end once every top-level
                // item has been placed.
                level0Items.Remove(level0Item);
                List<ClosedOrderItem> level1Itemsfiltered = level1Items.Where(q => q.nlParentOrderItemNumber == level0Item.nlOrderItemNumber).OrderBy(q => q.nlOrderItemNumber).ToList();
                foreach (var level1Item in level1Itemsfiltered)
                {
                    result.Add(level1Item);
                    // Placed items are taken out of the pool so they are not matched again for a
                    // later parent.
                    level1Items.Remove(level1Item);
                    List<ClosedOrderItem> level2 = level1Items.Where(q => q.nlParentOrderItemNumber == level1Item.nlOrderItemNumber).OrderBy(q => q.nlOrderItemNumber).ToList();
                    foreach (var item in level2)
                    {
                        result.Add(item);
                        level1Items.Remove(item);
                    }
                }
            }

            // Example: items 1 (parent 0), 2 (parent 1), 4 (parent 2) and 3 (parent 0) end up in
            // the order 1, 2, 4, 3 and get SortCode values 0 to 3.
            for (int i = 0; i < result.Count; i++)
            {
                var item = (resultset.Where(q => q.nlOrderItemNumber == result[i].nlOrderItemNumber)).FirstOrDefault();
                // This writes to the entity itself, so the order also shows in SortCode wherever
                // else these items are bound.
                item.SortCode = i;
            }
            return resultset.OrderBy(q => q.SortCode);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
