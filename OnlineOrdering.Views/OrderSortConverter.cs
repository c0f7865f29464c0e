/*
 * Orders open-order lines so each main line is followed by its children, and each child by its own
 * children. It then returns the collection sorted by the SortCode it assigns. Main lines have
 * nlParentOrderItemNumber 0. Both working lists are kept in nlOrderItemNumber order, and placed
 * children are removed from the pending list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Data;
using Online.SolleVia.Data.Web;
using System.ServiceModel.DomainServices.Client;

namespace OnlineOrdering.Views
{
    public class OrderSortConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var openOrderItems = (EntityCollection<OpenOrderItem>)value;  //group child items under their main order item, ordered by nlOrderItemNumber

            var result = new List<OpenOrderItem>();

            var tempItems = openOrderItems.Where(q => q.nlParentOrderItemNumber == 0).OrderBy(q => q.nlOrderItemNumber).ToList();
            var tempChilds = openOrderItems.Where(q => q.nlParentOrderItemNumber != 0).OrderBy(q => q.nlOrderItemNumber).ToList();

            // Each pass takes the lowest-numbered remaining main line. For example, main 1 with
            // children 3 and 2, and grandchild 4 under 2, yields 1, 2, 4, 3.
            while (tempItems != null && tempItems.Count > 0)
            {
                var mainItem = tempItems.FirstOrDefault();
                result.Add(mainItem); //insert main open order ítem
                tempItems.Remove(mainItem); 
                var parentLevel1Items = tempChilds.Where(q => q.nlParentOrderItemNumber == mainItem.nlOrderItemNumber).OrderBy(q => q.nlOrderItemNumber).ToList();
                // Only two levels below a main line are placed. Deeper lines and lines whose
                // parent number matches no placed line stay out of result.
                foreach (var level1Item in parentLevel1Items)
                {
                    result.Add(level1Item); //insert level 1 under main open order ítem
                    tempChilds.Remove(level1Item);
                    var itemLevel2 = tempChilds.Where(q => q.nlParentOrderItemNumber == level1Item.nlOrderItemNumber).OrderBy(q => q.nlOrderItemNumber).ToList();
                    foreach(var level2Item in itemLevel2)
                    {
                        result.Add(level2Item); //insert level 2 under level 1 open order ítem
                        tempChilds.Remove(level2Item);
                    }
                    
                }

            }

            //set the sortcode of each open order item to its position in the sorted result
            for (int i = 0; i < result.Count; i++)
            {
                // Looks the line up again by nlOrderItemNumber and writes SortCode on the entity
                // itself. Lines not in result keep whatever SortCode they had before.
                var orderItem = openOrderItems.Where(q => q.nlOrderItemNumber == result[i].nlOrderItemNumber).FirstOrDefault();
                orderItem.SortCode = i;
            }

            return openOrderItems.OrderBy(q => q.SortCode);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException("Not Yet Implemented");
        }

        #endregion
    }
}
