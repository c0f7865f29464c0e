/*
 * Declares the callback-based contract that the application uses for order, menu, store, payment,
 * history and favourites data, along with the status codes for account creation. Most queries and
 * commands take their inputs as parameters and pass their outcome to an Action delegate instead of
 * returning it, so a caller continues its work inside that callback. IsBusy and the OnIsBusy event
 * expose the busy state through IsBusyEventArgs. A small group of void methods with no callback
 * add, remove or clear items. SubmitChanges hands its callback the RIA Services SubmitOperation.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Online.SolleVia.Data.Web;
using System.ServiceModel.DomainServices.Client;
using Online.SolleVia.Data.Web.Security;

namespace Online.SolleVia.Data.Web
{
    /// <summary>
    /// Data layer for Data in the entire application. 
    /// Allows the User to load, edit, change, and persist 
    /// data transactions. 
    /// </summary>
    public interface IDataSource
    {

        event EventHandler<IsBusyEventArgs> OnIsBusy;
        /// <summary>
        /// The setter is part of the contract, so callers as well as implementations can change
        /// this value.
        /// </summary>
        bool IsBusy { get; set; }

        /// <summary>
        /// The answer arrives as a bool in the callback and not as a return value, so any code that
        /// depends on it must run inside result.
        /// </summary>
        void IsOrderStillOpen(OpenOrder currentOrder, Action<bool> result);
        void LoadMenus(int outletCode, Action<LoadResult<WebSalesMenu>> results);
        /// <summary>
        /// Orders are keyed by order number, outlet code and trading date together. The totals,
        /// receipt, close, cancel and promotion methods take the same three values. refreshOrder is
        /// a flag that only this load takes.
        /// </summary>
        void LoadOrder(int ordernumber, int outletCode, DateTime tradingDate, bool refreshOrder, Action<LoadResult<OpenOrder>> results);
        void NewOrder(int outletCode, int utcOffSet, Action<LoadResult<OpenOrder>> results);
        void NewOrderItem(NewOrderItemInfo info, Action<LoadResult<OpenOrderItem>> results);
        void LoadModifyingItems(int salesItemCode, int outletCode, Action<LoadResult<OnlineModifyingItem>> results);
        void LoadProductModifiers(int itemCode, int outletCode, Action<LoadResult<OnlineProductModifier>> results);
        void LoadProductModifiersByProductGroup(int outletCode, int productGroup, Action<LoadResult<OnlineProductModifier>> results);
        void LoadProductGroup(int itemCode, int outletCode, Action<LoadResult<OnlineWebProductGroup>> results);
        void LoadBaseItemGroup(int itemCode, Action<LoadResult<OnlineBaseSalesItemGroup>> results);
        void LoadSalesItemModifyingItems(int itemCode, int itemType, bool onlyWebItems, Action<LoadResult<OnlineWebSalesItemModifyingItem>> results);
        void TotalOrder(int outletCode, int orderNumber, DateTime tradingDate, Action<bool> results);
        /// <summary>
        /// The callback receives the SubmitOperation itself instead of a plain success flag, so
        /// callers must check its HasError and Error members to learn whether the save worked.
        /// </summary>
        void SubmitChanges(Action<SubmitOperation> results);
        void LoadOutlets(int outletCode, Action<LoadResult<Outlet>> results);
        void GetReceipt(int outletCode, int orderNumber, DateTime tradingDate, Action<String> result);
        void LoadPreviousOrder(Guid userId, int outletCode, DateTime tradingDate, Action<LoadResult<OpenOrder>> results);
        void LoadOpenOrdersWithSalesTimes(int outletCode, int orderNumber, DateTime tradingDate, Action<LoadResult<OpenOrder>> results);
        void LoadStoreClosedTimes(int outletCode, DateTime scheduledDateTime, int salesAreaCode, Action<LoadResult<StoreClosedTime>> results);
        void PingStore(int outletCode, Action<bool> result);
        /// <summary>
        /// Close, cancel and AddPromotion report through LoadIntResult, while other commands here
        /// use bool, BoolResult or LoadResult callbacks.
        /// </summary>
        void CloseOrder(int outletCode, int orderNumber, DateTime tradingDate, Action<LoadIntResult> result);
        void LoadClosedOrder(int outletCode, int orderNumber, DateTime tradingDate, Action<LoadResult<ClosedOrder>> results);
        void LoadClosedPayment(int outletCode, int orderNumber, DateTime tradingDate, Action<LoadResult<ClosedPayment>> results);
        void LoadPaypalTransaction(int outletCode, int orderNumber, DateTime tradingDate, Action<LoadResult<PayPalTransaction>> results);
        void LoadPrepTime(decimal grossValue, Action<LoadResult<WebPrepTime>> results);
        void LoadSalesAreas(Action<LoadResult<SalesArea>> results);
        void LoadWebAdjustment(string couponCode, Action<LoadResult<WebAdjustment>> results);
        void AddPromotion(int outletCode, int orderNumber, DateTime tradingDate, int referenceNumber, int webPromotionCode, string userId, Action<LoadIntResult> result);
        /// <summary>
        /// The adjustments to delete travel as one string, not as a list. The callback receives an
        /// OpenOrder load result rather than a bool. userId is a string here, whereas the history
        /// and favourite methods take a Guid.
        /// </summary>
        void DeleteCoupons(int outletCode, int orderNumber, DateTime tradingDate, string adjustmentList, string userId, Action<LoadResult<OpenOrder>> results);
        void LoadAllStores(bool isDemo, Action<LoadResult<StoreLocation>> results);
        void GetLongLatByAddress(string address, Action<LoadResult<StoreLocation>> result);
        void LoadStoresByLevelCode(Double latitude, Double longitude, int levelCode, Action<LoadResult<StoreLocation>> results);
        /// <summary>
        /// maxNumberOfStoresToReturn limits how many stores are returned. LoadStoresByLevelCode
        /// filters by levelCode and has no such limit.
        /// </summary>
        void LoadNearestStores(Double latitude, Double longitude, int maxNumberOfStoresToReturn, Action<LoadResult<StoreLocation>> results);
        void CancelOrder(int outletCode, int orderNumber, DateTime tradingDate, Action<LoadIntResult> result);
        /// <summary>
        /// This method and the Add and Clear methods below take no callback, so their signatures
        /// give the caller no way to learn the outcome.
        /// </summary>
        void RemoveOpenOrderItem(OpenOrderItem item);
        void RemoveOpenAdjustmentsTrackingItem(OpenAdjustmentsTracking item);
        void DeleteOpenOrder(OpenOrder order, bool saveAfterDelete, Action<bool> result);
        void ReOrderFavorite(int favoriteCode, int outletCode, int utcOffSet, Action<LoadResult<OpenOrder>> results);
        void ReOrderClosedOrder(int orderNumber, int outletCode, DateTime tradingDate, int currentOutlet, int utcOffSet, Action<LoadResult<OpenOrder>> results);
        void LoadOpenOrderItemPackageItem(int orderNumber, int outletCode, DateTime tradingDate, int orderItemNumber, int parentOrderItemNumber, Action<LoadResult<OpenOrderItem>> results);
        void DeleteAllOpenOrdersByUserId(Guid userId, Action<bool> result);
        void AddOpenOrder(OpenOrder order);
        void ClearOrderDataObjects();
        void ClearAdjustmentTracking();
        void ClearOpenOrderTaxItemizers();
        void ClearOpenOrders();
        void ClearOpenOrderItems();
        void ClearPackageGroups();
        void LoadPackageGroups(int packageSalesItem, int associatedGroup, int outletCode, List<int> excludePackageGroups, Action<LoadResult<OnlinePackageGroup>> results);
        void DeleteFavorite(int favoriteCode, Guid userId, Action<bool> result);
        void AddOrderToFavorites(int orderNumber, int outletCode, DateTime tradingDate, Guid userId, Action<bool> result);
        /// <summary>
        /// The history queries take PagingInformation and key their results by the user's Guid, so
        /// callers request history page by page.
        /// </summary>
        void LoadHistory(Guid userId, PagingInformation paging, Action<LoadResult<ClosedOrder>> results);
        void LoadHistoryCurrentOrders(Guid userId, PagingInformation paging, Action<LoadResult<ClosedOrder>> results);
        void LoadHistoryFavorites(Guid userId, PagingInformation paging, Action<LoadResult<OnlineFavorite>> results);
        void SendOrderToSolleVia(int orderNumber, int outletCode, DateTime tradingDate, Action<BoolResult> results);
        void LoadLoyaltyOffers(int orderNumber, int outletCode, DateTime tradingDate, Action<LoadResult<LoyaltyOffer>> results);
        void GetOsmDirections(Double sourceLat, Double sourceLng, Double destLat, Double destLng, Action<LoadResult<GeoData>> results);
    }

    /// <summary>
    /// Outcomes of an attempt to create an account: one success value, five per-field validation
    /// failures, two duplicate cases and a general Failure.
    /// </summary>
    public enum CreateUserStatus
    {
        Success,
        InvalidUserName,
        InvalidPassword,
        InvalidQuestion,
        InvalidAnswer,
        InvalidEmail,
        DuplicateUserName,
        DuplicateEmail,
        Failure
    }
}
