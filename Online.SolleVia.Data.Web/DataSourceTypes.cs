/*
 * Holds shared data carriers for the order client and extension helpers over open orders. The
 * carriers hold paging input, new order item data, and outcome objects with an error flag, the
 * exception and a result. OrderFunctions builds dash-joined mask strings from selected items or
 * modifiers and follows parent links between open order items to find parents and descendants. It
 * also removes an item together with its descendants, trims a menu trail, and offers small
 * collection and validation utilities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.ComponentModel.DataAnnotations;

namespace Online.SolleVia.Data.Web
{
    public class PagingInformation
    {
        public int StartIndex { get; set; }
        public int PageSize { get; set; }
    }

    public class NewOrderItemInfo
    {
        public int OrderNumber { get; set; }
        public int OutletCode { get; set; }
        public DateTime TradingDate { get; set; }
        public int ItemType { get; set; }
        public int ItemCode { get; set; }
        public int Quantity { get; set; }
        public int ParentItemCode { get; set; }
        public int ProductModifierCode { get; set; }
        public int AdverbCode { get; set; }
        public int AssociatedGroupCode { get; set; }
        public bool ContributePrice { get; set; }
        public string Instructions { get; set; }
        
        public int OrderItemNumber { get; set; }
        public string BaseItemMask { get; set; }
        public string ModifierMask { get; set; }

        
        public int AdjustmentToAdd { get; set; }

    }

    public class IsBusyEventArgs : EventArgs
      {
          public bool IsBusy { get; set; }
      }

    /// <summary>
    /// SubmitResult and LoadIntResult repeat the error fields but do not derive from ErrorResult.
    /// </summary>
    public class SubmitResult
      {
          public bool HasError { get; set; }
          public Exception Error { get; set; }
          public bool IsSuccessfull { get; set; }
      }

    public class LoadIntResult
      {
          public bool HasError { get; set; }
          public Exception Error { get; set; }
          public int Result { get; set; }
      }

    public class LoadResult<T> : ErrorResult
    {
        public IEnumerable<T> Results { get; set; }

        public int RecordCount { get; set; }
    }



    public class BoolResult : ErrorResult
    {
        public bool Result = false;
    }


    public class ErrorResult
    {
        public bool HasError { get; set; }
        public Exception Error { get; set; }

        public int TotalRecordCount { get; set; }

        public IEnumerable<ValidationResult> ValiationErrors { get; set; }
        
    }


    public static class OrderFunctions
    {

        /// <summary>
        /// Returns false for a null order or when any step throws, for example on a null item.
        /// Descendants are gathered into a list before any removal, so the collection is not
        /// changed while it is being queried, and the item itself is removed last.
        /// </summary>
        public static bool RemoveOpenOrderItem(this OpenOrder order, OpenOrderItem item)
        {
            try
            {
                if (order == null)
                    return false;                

                var childItems = item.ChildItems();

                foreach (var childItem in childItems)
                {
                    order.OpenOrderItems.Remove(childItem);
                }

                order.OpenOrderItems.Remove(item);

                return true;

            }
            catch
            {
                return false;
                
            }
        }

        /// <summary>
        /// Joins the build numbers of selected base items that are not modifying items, each padded
        /// to four digits: build items 12 and 345 give "0012-0345". A null or empty input, or
        /// nothing selected, gives an empty string.
        /// </summary>
        public static string GenerateMask(IEnumerable<OnlineBaseSalesItemGroup> groups)
        {
            var mask = "";

            if (groups == null)
                return mask;

            foreach (var group in groups)
            {
                foreach (var baseItem in group.OnlineBaseSalesItemGroupItems)
                {
                    if (baseItem.IsSelected && !baseItem.IsModifyingItem)
                        mask += string.Format("{0}-", baseItem.nlBuildItem.ToString("0000"));
                }
            }

            mask = mask.TrimEnd(new[] { '-' });

            return mask;



        }

        /// <summary>
        /// Pairs each item's PLU code with its adverb number: PLU 101 with adverb 2 and PLU 205
        /// with adverb 0 give "101.2-205.0". A null input gives an empty string.
        /// </summary>
        public static string GenerateModifiersMask(IEnumerable<OpenOrderItem> items)
        {
            var mask = "";

            if (items == null)
                return "";

            foreach (var item in items)
            {   
                mask += string.Format("{0}.{1}-", item.OnlineSalesItemImage.nlPLUCode, item.nlAdverbNumber);
            }

            mask = mask.TrimEnd(new[] { '-' });

            return mask;

        }

        /// <summary>
        /// Builds the same dotted-pair format from modifying item code and modifying code. Unlike
        /// the other overload it has no null check, so a null input throws.
        /// </summary>
        public static string GenerateModifiersMask(IEnumerable<OnlineWebSalesItemModifyingItem> items)
        {
            var mask = "";

            foreach (var item in items)
            {
                mask += string.Format("{0}.{1}-", item.nlModifyingItemCode,item.nlModifyingCode);
            }

            mask = mask.TrimEnd(new[] { '-' });

            return mask;

        }

        /// <summary>
        /// Counterpart of GenerateMask: takes the selected base items that are modifying items and
        /// writes PLU code and modifying code pairs, such as "310.4". Groups must not be null.
        /// </summary>
        public static string GenerateBaseItemModifiersMask(IEnumerable<OnlineBaseSalesItemGroup> groups)
        {
            var mask = "";

            foreach (var group in groups)
            {
                foreach (var baseItem in group.OnlineBaseSalesItemGroupItems)
                {
                    if(baseItem.IsSelected && baseItem.IsModifyingItem)
                        mask += string.Format("{0}.{1}-",baseItem.nlPLUCode,baseItem.nlModifyingCode);
                }
            }

            
            mask = mask.TrimEnd(new[] {'-'});

            return mask;

        }

        /// <summary>
        /// Removes entries from the end up to and including item, compared with !=: with A, B, C, D
        /// and item B, only A remains. If item is absent, the whole collection is emptied.
        /// </summary>
        public static void RemoveAllItemsAfter(this System.Collections.ObjectModel.ObservableCollection<WebSalesMenu> source, WebSalesMenu item)
        {
            while (true)
            {
                var last = source.LastOrDefault();

                if (last == null)
                    return;

                if (last != item)
                {
                    source.Remove(last);
                }
                else
                {
                    source.Remove(last);
                    return;
                }
            }
        }

        /// <summary>
        /// Only the whole-hour part of the local minus UTC difference is returned, so a +5:30
        /// offset gives 5. A value whose Kind is already Utc is not shifted by ToUniversalTime and
        /// gives 0.
        /// </summary>
        public static int GetUtcOffSet(DateTime localDateTime)
        {
            var local = localDateTime;
            var univer = localDateTime.ToUniversalTime();

            return local.Subtract(univer).Hours;
        }

        /// <summary>
        /// This TryValidateObject overload checks only Required attributes on properties, not the
        /// other property attributes. The results replace whatever ValidationErrors held before.
        /// </summary>
        public static void Validate(this Entity entity)
        {
            var results = new List<ValidationResult>();
            var context = new ValidationContext(entity, null, null);
            Validator.TryValidateObject(entity, context, results);

            entity.ValidationErrors.Clear();
            foreach (var item in results)
                entity.ValidationErrors.Add(item);
        }

        /// <summary>
        /// Runs action on every item at once, unlike lazy LINQ operators. It returns the list it
        /// iterated, which is the same instance when source is already an IList, so the source is
        /// enumerated only once. A null action throws before anything runs.
        /// </summary>
        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            if (action == null)
                throw new ArgumentNullException("action");

            var list = source as IList<T> ?? source.ToList();

            foreach (var item in list)
                action(item);

            return list;
        }


        /// <summary>
        /// A null input returns null, not an empty collection.
        /// </summary>
        public static System.Collections.ObjectModel.ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> enumerableList)
        {
            if (enumerableList != null)
            {
                var observableCollection = new System.Collections.ObjectModel.ObservableCollection<T>();
                foreach (var item in enumerableList)
                    observableCollection.Add(item);
                return observableCollection;

            }
            return null;
        }

        public static bool IsPackageItem(this OpenOrderItem openOrderItem)
        {
            if(openOrderItem.lPackageHeader.HasValue)
                return openOrderItem.lPackageHeader.Value;

            return false;
        }

        /// <summary>
        /// Returns the item in the same order whose order item number equals this item's parent
        /// number, or null when there is no parent number or no match.
        /// </summary>
        public static OpenOrderItem ParentItem(this OpenOrderItem openOrderItem)
        {
            if (openOrderItem.nlParentOrderItemNumber != null)
                return openOrderItem.OpenOrder.OpenOrderItems.FirstOrDefault(q => q.nlOrderItemNumber == openOrderItem.nlParentOrderItemNumber);

            return null;

        }

        /// <summary>
        /// Collects all descendants, not only direct children, depth first with each child before
        /// its own children: if A has children B and C and B has child D, A gives B, D, C. The item
        /// itself is excluded, and an item without an order gives an empty list. Parent links must
        /// form a tree, since a cycle would recurse without end.
        /// </summary>
        public static List<OpenOrderItem> ChildItems(this OpenOrderItem openOrderItem)
        {
            var childItems = new List<OpenOrderItem>();
            if (openOrderItem.OpenOrder != null)
            {
                var childs = openOrderItem.OpenOrder.OpenOrderItems.Where(q => q.nlParentOrderItemNumber == openOrderItem.nlOrderItemNumber);

                foreach (var child in childs)
                    GetChildItems(child, childItems);
            }

            return childItems;

        }

        /// <summary>
        /// Adds the item, then recurses into the items of its order whose parent number matches its
        /// own number.
        /// </summary>
        static void GetChildItems(OpenOrderItem openOrderItem, List<OpenOrderItem> items)
        {
            items.Add(openOrderItem);
            var childs = openOrderItem.OpenOrder.OpenOrderItems.Where(q => q.nlParentOrderItemNumber == openOrderItem.nlOrderItemNumber);

            foreach (var child in childs)
                GetChildItems(child, items);
        }
    }
}
