/*
 * Adapts the generated RemoteData domain context to callback-style calls. Each public member
 * builds the matching query or invoke, starts it on one shared context and hands back a result
 * object or a plain value through the supplied callback. Load and LoadPage wrap queries, Done
 * wraps completions, and Report and IntResult turn operation errors into result fields. Because
 * every call shares the context, entities from different loads sit in the same entity sets. The
 * Add, Remove and Clear members change those sets locally until SubmitChanges sends pending
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.ComponentModel.DataAnnotations;

namespace Online.SolleVia.Data.Web
{
    /// <summary>
    /// IDataSource over the RemoteData domain context: each member calls the RemoteData query or
    /// invoke of that name and reports through its callback. Errors are marked handled and come
    /// back as HasError results, never as throws.
    /// </summary>
    public class RiaDataSource : IDataSource
    {
        /// <summary>
        /// The one context behind every call; its entity sets keep whatever each load returns, so a
        /// later load of an entity with the same key merges into the cached one according to the
        /// load behavior used.
        /// </summary>
        private readonly RemoteData context = new RemoteData();
        private bool _isBusy;

        /// <summary>
        /// Raised each time IsBusy is assigned, whether or not the value changed.
        /// </summary>
        public event EventHandler<IsBusyEventArgs> OnIsBusy;

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                // No equality check, so assigning true twice raises the event twice.
                _isBusy = value;
                if (OnIsBusy != null)
                    OnIsBusy(this, new IsBusyEventArgs() { IsBusy = value });
            }
        }

        #region Helpers

        /// <summary>
        /// Sets busy for the call and gives the completion that clears it, marks any error handled
        /// and then runs the action.
        /// </summary>
        private Action<TOperation> Done<TOperation>(Action<TOperation> action) where TOperation : OperationBase
        {
            // Set when Done is evaluated, which is as an argument of the context call, so busy
            // turns on just before each operation starts.
            IsBusy = true;
            return op =>
                {
                    // Cleared before the caller's action runs. An action that starts another call,
                    // as TotalOrder does, sets it true again right away.
                    IsBusy = false;
                    // Marking the error handled stops the context from throwing it once the
                    // callback returns; the action still sees HasError and Error on the operation.
                    if (op.HasError)
                        op.MarkErrorAsHandled();
                    action(op);
                };
        }

        /// <summary>
        /// Works for any ErrorResult-derived result. On success the result is returned as built; on
        /// failure the error flag, the error and one message entry are added.
        /// </summary>
        private static TResult Report<TResult>(TResult result, OperationBase op) where TResult : ErrorResult
        {
            if (op.HasError)
            {
                result.HasError = true;
                result.Error = op.Error;
                // The view models show the first validation error's message.
                result.ValiationErrors = new List<ValidationResult> { new ValidationResult(op.Error.Message) };
            }
            return result;
        }

        private static LoadIntResult IntResult(InvokeOperation<int> op)
        {
            // On error the value is reported as 0 without reading op.Value, so a caller must check
            // HasError to tell a failure from a genuine 0.
            return new LoadIntResult() { HasError = op.HasError, Error = op.Error, Result = op.HasError ? 0 : op.Value };
        }

        private void Load<T>(EntityQuery<T> query, LoadBehavior loadBehavior, Action<LoadResult<T>> results) where T : Entity
        {
            // Both counts are the number of entities this single load returned, for example 12 and
            // 12. LoadPage later narrows RecordCount but leaves TotalRecordCount at the full
            // number.
            context.Load(query, loadBehavior, Done<LoadOperation<T>>(lo => results(Report(new LoadResult<T>()
                {
                    Results = lo.Entities,
                    RecordCount = lo.Entities.Count(),
                    TotalRecordCount = lo.Entities.Count()
                }, lo))), null);
        }

        private void Load<T>(EntityQuery<T> query, Action<LoadResult<T>> results) where T : Entity
        {
            // KeepCurrent: an entity already cached keeps its client-side values when the same key
            // is loaded again.
            Load(query, LoadBehavior.KeepCurrent, results);
        }

        /// <summary>
        /// The history operations return all of the user's rows; the page is cut here.
        /// </summary>
        private void LoadPage<T>(EntityQuery<T> query, PagingInformation paging, Action<LoadResult<T>> results) where T : Entity
        {
            // RefreshCurrent lets server values overwrite cached rows, so a history page reflects
            // the latest data.
            Load(query, LoadBehavior.RefreshCurrent, r =>
                {
                    // A null paging returns every row; a failed load is passed on unchanged.
                    if (!r.HasError && paging != null)
                    {
                        // Example: StartIndex 20 and PageSize 10 over 35 rows keep the 21st to
                        // 30th rows, so RecordCount becomes 10; over 25 rows only the last 5
                        // remain. TotalRecordCount stays at 35 or 25.
                        r.Results = r.Results.Skip(paging.StartIndex).Take(paging.PageSize).ToList();
                        r.RecordCount = r.Results.Count();
                    }
                    results(r);
                });
        }

        #endregion

        public void IsOrderStillOpen(OpenOrder currentOrder, Action<bool> result)
        {
            // A failed call reads as false, the same as the server answering false; PingStore,
            // DeleteFavorite and AddOrderToFavorites map their results the same way.
            context.IsOrderStillOpen(currentOrder, Done<InvokeOperation<bool>>(op => result(!op.HasError && op.Value)), null);
        }

        public void LoadMenus(int outletCode, Action<LoadResult<WebSalesMenu>> results)
        {
            // Menu type 0: every menu type.
            Load(context.GetWebSalesMenusQuery(outletCode, 0), results);
        }

        public void LoadOrder(int ordernumber, int outletCode, DateTime tradingDate, bool refreshOrder, Action<LoadResult<OpenOrder>> results)
        {
            // refreshOrder chooses RefreshCurrent, so server values overwrite a cached order with
            // the same key; otherwise cached values win.
            Load(context.GetOpenOrdersQuery(ordernumber, outletCode, tradingDate), refreshOrder ? LoadBehavior.RefreshCurrent : LoadBehavior.KeepCurrent, results);
        }

        public void NewOrder(int outletCode, int utcOffSet, Action<LoadResult<OpenOrder>> results)
        {
            Load(context.GetNewOrderQuery(outletCode, utcOffSet), results);
        }

        public void NewOrderItem(NewOrderItemInfo info, Action<LoadResult<OpenOrderItem>> results)
        {
            // RefreshCurrent, so the item returned overwrites any cached copy with the same key.
            Load(context.GetNewOrderItemQuery(info.OrderNumber, info.OutletCode, info.TradingDate, info.ItemType, info.ItemCode, info.Quantity,
                info.ParentItemCode, info.ProductModifierCode, info.AdverbCode, info.AssociatedGroupCode, info.ContributePrice, info.Instructions,
                info.OrderItemNumber, info.BaseItemMask, info.ModifierMask, info.AdjustmentToAdd), LoadBehavior.RefreshCurrent, results);
        }

        public void LoadModifyingItems(int salesItemCode, int outletCode, Action<LoadResult<OnlineModifyingItem>> results)
        {
            Load(context.GetOnlineModifyingItemsQuery(salesItemCode, outletCode), results);
        }

        public void LoadProductModifiers(int itemCode, int outletCode, Action<LoadResult<OnlineProductModifier>> results)
        {
            Load(context.GetOnlineProductModifiersQuery(itemCode, outletCode, true), results);
        }

        public void LoadProductModifiersByProductGroup(int outletCode, int productGroup, Action<LoadResult<OnlineProductModifier>> results)
        {
            Load(context.GetOnlineProductModifiersByProductGroupQuery(outletCode, productGroup, true), results);
        }

        public void LoadProductGroup(int itemCode, int outletCode, Action<LoadResult<OnlineWebProductGroup>> results)
        {
            Load(context.GetOnlineWebProductGroupQuery(itemCode, outletCode), results);
        }

        public void LoadBaseItemGroup(int itemCode, Action<LoadResult<OnlineBaseSalesItemGroup>> results)
        {
            Load(context.GetOnlineBaseSalesItemGroupQuery(itemCode), results);
        }

        public void LoadSalesItemModifyingItems(int itemCode, int itemType, bool onlyWebItems, Action<LoadResult<OnlineWebSalesItemModifyingItem>> results)
        {
            // The query takes the item type before the item code, the reverse of this method's
            // parameters.
            Load(context.GetOnlineWebSalesItemModifyingItemsQuery(itemType, itemCode, onlyWebItems), results);
        }

        /// <summary>
        /// The server totals the order; the order is then reloaded so the client sees the totals.
        /// </summary>
        public void TotalOrder(int outletCode, int orderNumber, DateTime tradingDate, Action<bool> results)
        {
            // On success a reload with RefreshCurrent follows, so results gets true only when both
            // the total and the reload succeed. IsBusy turns false and then true again between the
            // two calls.
            context.TotalOrder(outletCode, orderNumber, tradingDate, Done<InvokeOperation>(op =>
                {
                    if (op.HasError)
                        results(false);
                    else
                        LoadOrder(orderNumber, outletCode, tradingDate, true, lo => results(!lo.HasError));
                }), null);
        }

        public void SubmitChanges(Action<SubmitOperation> results)
        {
            // results may be null; the submit still runs, and its error is still marked handled.
            context.SubmitChanges(Done<SubmitOperation>(so => { if (results != null) results(so); }), null);
        }

        public void LoadOutlets(int outletCode, Action<LoadResult<Outlet>> results)
        {
            Load(context.GetOutletsQuery(outletCode), results);
        }

        public void GetReceipt(int outletCode, int orderNumber, DateTime tradingDate, Action<string> result)
        {
            // A failed call gives null instead of a receipt string.
            context.GetReceipt(outletCode, orderNumber, tradingDate, Done<InvokeOperation<string>>(op => result(op.HasError ? null : op.Value)), null);
        }

        public void LoadPreviousOrder(Guid userId, int outletCode, DateTime tradingDate, Action<LoadResult<OpenOrder>> results)
        {
            Load(context.GetPreviousOrderQuery(userId, outletCode, tradingDate), results);
        }

        public void LoadOpenOrdersWithSalesTimes(int outletCode, int orderNumber, DateTime tradingDate, Action<LoadResult<OpenOrder>> results)
        {
            Load(context.GetOpenOrdersWithSalesTimesQuery(orderNumber, outletCode, tradingDate), LoadBehavior.RefreshCurrent, results);
        }

        public void LoadStoreClosedTimes(int outletCode, DateTime scheduledDateTime, int salesAreaCode, Action<LoadResult<StoreClosedTime>> results)
        {
            Load(context.GetStoreClosedTimesQuery(outletCode, scheduledDateTime, salesAreaCode), results);
        }

        public void PingStore(int outletCode, Action<bool> result)
        {
            context.PingStore(outletCode, Done<InvokeOperation<bool>>(op => result(!op.HasError && op.Value)), null);
        }

        public void CloseOrder(int outletCode, int orderNumber, DateTime tradingDate, Action<LoadIntResult> result)
        {
            context.CloseOrder(outletCode, orderNumber, tradingDate, Done<InvokeOperation<int>>(op => result(IntResult(op))), null);
        }

        public void LoadClosedOrder(int outletCode, int orderNumber, DateTime tradingDate, Action<LoadResult<ClosedOrder>> results)
        {
            // Closed order, payment and payment transaction loads all use RefreshCurrent, so they
            // always show server values.
            Load(context.GetClosedOrderQuery(outletCode, orderNumber, tradingDate), LoadBehavior.RefreshCurrent, results);
        }

        public void LoadClosedPayment(int outletCode, int orderNumber, DateTime tradingDate, Action<LoadResult<ClosedPayment>> results)
        {
            // The query takes the order number first, unlike this method's outlet-first signature.
            Load(context.GetClosedPaymentQuery(orderNumber, outletCode, tradingDate), LoadBehavior.RefreshCurrent, results);
        }

        public void LoadPaypalTransaction(int outletCode, int orderNumber, DateTime tradingDate, Action<LoadResult<PayPalTransaction>> results)
        {
            Load(context.GetPayPalTransactionQuery(orderNumber, outletCode, tradingDate), LoadBehavior.RefreshCurrent, results);
        }

        public void LoadPrepTime(decimal grossValue, Action<LoadResult<WebPrepTime>> results)
        {
            Load(context.GetPrepTimeQuery(grossValue), results);
        }

        public void LoadSalesAreas(Action<LoadResult<SalesArea>> results)
        {
            Load(context.GetSalesAreaQuery(), results);
        }

        public void LoadWebAdjustment(string couponCode, Action<LoadResult<WebAdjustment>> results)
        {
            Load(context.GetWebAdjustmentQuery(couponCode), results);
        }

        public void AddPromotion(int outletCode, int orderNumber, DateTime tradingDate, int referenceNumber, int webPromotionCode, string userId, Action<LoadIntResult> result)
        {
            context.AddPromotion(outletCode, orderNumber, tradingDate, referenceNumber, webPromotionCode, userId, Done<InvokeOperation<int>>(op => result(IntResult(op))), null);
        }

        public void DeleteCoupons(int outletCode, int orderNumber, DateTime tradingDate, string adjustmentList, string userId, Action<LoadResult<OpenOrder>> results)
        {
            // Runs as a query with RefreshCurrent, so the orders it returns replace the cached
            // ones with the same key.
            Load(context.DeleteCouponsQuery(orderNumber, outletCode, tradingDate, adjustmentList, userId), LoadBehavior.RefreshCurrent, results);
        }

        public void LoadAllStores(bool isDemo, Action<LoadResult<StoreLocation>> results)
        {
            Load(context.GetAllStoresQuery(isDemo), results);
        }

        public void GetLongLatByAddress(string address, Action<LoadResult<StoreLocation>> result)
        {
            Load(context.GetLongLatByAddressQuery(address), result);
        }

        public void LoadStoresByLevelCode(double latitude, double longitude, int levelCode, Action<LoadResult<StoreLocation>> results)
        {
            Load(context.GetStoresByLevelCodeQuery(latitude, longitude, levelCode), results);
        }

        public void LoadNearestStores(double latitude, double longitude, int maxNumberOfStoresToReturn, Action<LoadResult<StoreLocation>> results)
        {
            Load(context.GetNearestStoresQuery(latitude, longitude, maxNumberOfStoresToReturn), results);
        }

        public void CancelOrder(int outletCode, int orderNumber, DateTime tradingDate, Action<LoadIntResult> result)
        {
            context.CancelOrder(outletCode, orderNumber, tradingDate, Done<InvokeOperation<int>>(op => result(IntResult(op))), null);
        }

        public void RemoveOpenOrderItem(OpenOrderItem item)
        {
            // Removes the item from the context's set only; the server sees it at the next
            // SubmitChanges.
            context.OpenOrderItems.Remove(item);
        }

        public void RemoveOpenAdjustmentsTrackingItem(OpenAdjustmentsTracking item)
        {
            context.OpenAdjustmentsTrackings.Remove(item);
        }

        public void DeleteOpenOrder(OpenOrder order, bool saveAfterDelete, Action<bool> result)
        {
            // A null order skips the removal; with saveAfterDelete the submit still sends any
            // other pending changes.
            if (order != null)
                context.OpenOrders.Remove(order);
            // Without saving, success is reported at once, and the removal waits in the context
            // for a later SubmitChanges.
            if (saveAfterDelete)
                SubmitChanges(so => result(!so.HasError));
            else
                result(true);
        }

        public void ReOrderFavorite(int favoriteCode, int outletCode, int utcOffSet, Action<LoadResult<OpenOrder>> results)
        {
            Load(context.ReOrderFavoriteQuery(favoriteCode, outletCode, utcOffSet), results);
        }

        public void ReOrderClosedOrder(int orderNumber, int outletCode, DateTime tradingDate, int currentOutlet, int utcOffSet, Action<LoadResult<OpenOrder>> results)
        {
            Load(context.ReOrderClosedOrderQuery(orderNumber, outletCode, tradingDate, currentOutlet, utcOffSet), results);
        }

        public void LoadOpenOrderItemPackageItem(int orderNumber, int outletCode, DateTime tradingDate, int orderItemNumber, int parentOrderItemNumber, Action<LoadResult<OpenOrderItem>> results)
        {
            // RefreshCurrent, so package items already cached take the server values.
            Load(context.GetOpenOrderItemsByParentItemQuery(orderNumber, outletCode, tradingDate, parentOrderItemNumber), LoadBehavior.RefreshCurrent, results);
        }

        public void DeleteAllOpenOrdersByUserId(Guid userId, Action<bool> result)
        {
            // The id is sent in its default string form, 32 hex digits grouped by hyphens.
            context.DeleteAllOpenOrdersByOnlineID(userId.ToString(), Done<InvokeOperation>(op => result(!op.HasError)), null);
        }

        public void AddOpenOrder(OpenOrder order)
        {
            // Added to the context only; it is inserted on the server by a later SubmitChanges.
            context.OpenOrders.Add(order);
        }

        public void ClearOrderDataObjects()
        {
            // The related item, tracking and tax sets are cleared before OpenOrders itself.
            // Clearing an entity set detaches its entities from the context; it does not delete
            // anything on the server.
            ClearOpenOrderItems();
            ClearAdjustmentTracking();
            ClearOpenOrderTaxItemizers();
            ClearOpenOrders();
        }

        public void ClearAdjustmentTracking()
        {
            context.OpenAdjustmentsTrackings.Clear();
        }

        public void ClearOpenOrderTaxItemizers()
        {
            context.OpenOrderTaxItemizers.Clear();
        }

        public void ClearOpenOrders()
        {
            context.OpenOrders.Clear();
        }

        public void ClearOpenOrderItems()
        {
            context.OpenOrderItems.Clear();
        }

        public void ClearPackageGroups()
        {
            context.OnlinePackageGroups.Clear();
        }

        public void LoadPackageGroups(int packageSalesItem, int associatedGroup, int outletCode, List<int> excludePackageGroups, Action<LoadResult<OnlinePackageGroup>> results)
        {
            // Example: a list of 3 and 7 becomes "3,7", and null or an empty list becomes an empty
            // string, which the query receives as is.
            var exclude = excludePackageGroups == null ? "" : string.Join(",", excludePackageGroups);
            Load(context.GetOnlinePackageGroupsQuery(packageSalesItem, associatedGroup, outletCode, exclude), results);
        }

        public void DeleteFavorite(int favoriteCode, Guid userId, Action<bool> result)
        {
            context.DeleteFavorite(favoriteCode, userId, Done<InvokeOperation<bool>>(op => result(!op.HasError && op.Value)), null);
        }

        public void AddOrderToFavorites(int orderNumber, int outletCode, DateTime tradingDate, Guid userId, Action<bool> result)
        {
            context.AddOrderToFavorites(orderNumber, outletCode, tradingDate, userId, Done<InvokeOperation<bool>>(op => result(!op.HasError && op.Value)), null);
        }

        public void LoadHistory(Guid userId, PagingInformation paging, Action<LoadResult<ClosedOrder>> results)
        {
            LoadPage(context.GetClosedOrdersByOnlineIDQuery(userId), paging, results);
        }

        public void LoadHistoryCurrentOrders(Guid userId, PagingInformation paging, Action<LoadResult<ClosedOrder>> results)
        {
            LoadPage(context.GetCurrentClosedOrdersByOnlineIDQuery(userId), paging, results);
        }

        public void LoadHistoryFavorites(Guid userId, PagingInformation paging, Action<LoadResult<OnlineFavorite>> results)
        {
            LoadPage(context.GetOnlineFavoriteByUserIDQuery(userId), paging, results);
        }

        public void SendOrderToSolleVia(int orderNumber, int outletCode, DateTime tradingDate, Action<BoolResult> results)
        {
            // Result is true only when the call succeeded and the server answered true; Report
            // then adds the error details when it failed.
            context.SendOrderToSolleVia(orderNumber, outletCode, tradingDate, Done<InvokeOperation<bool>>(op => results(Report(new BoolResult() { Result = !op.HasError && op.Value }, op))), null);
        }

        public void LoadLoyaltyOffers(int orderNumber, int outletCode, DateTime tradingDate, Action<LoadResult<LoyaltyOffer>> results)
        {
            Load(context.GetLoyaltyOffersQuery(orderNumber, outletCode, tradingDate), results);
        }

        public void GetOsmDirections(double sourceLat, double sourceLng, double destLat, double destLng, Action<LoadResult<GeoData>> results)
        {
            Load(context.GetOsmDirectionsQuery(sourceLat, sourceLng, destLat, destLng), results);
        }
    }
}
