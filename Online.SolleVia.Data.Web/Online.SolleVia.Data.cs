/*
 * Gives a client typed access to one remote domain service. RemoteData builds query and invoke
 * requests, keeps loaded records in one entity set per type, and sends every call through a domain
 * client bound to IRemoteDataContract. A query method only describes a request: the caller passes
 * the returned EntityQuery to the base Load, and the records that come back merge into the sets
 * that RemoteDataEntityContainer registered. The flags given there decide which sets accept local
 * adds, edits and removes for a later SubmitChanges. An invoke method sends at once and returns an
 * operation object, whose callback or Completed event reports the result. The entity classes hold
 * one record each: their setters route every change through the entity base, and their EntityRef
 * and EntityCollection members link records by comparing key fields, so keys must hold the right
 * values before links resolve.
 */
namespace Online.SolleVia.Data.Web {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    
    
    /// <summary>
    /// The RemoteData DomainContext.
    /// </summary>
    public sealed partial class RemoteData : DomainContext {
        
        #region Extensibility Method Definitions
        
        /// <summary>
        /// Declared as a partial hook so construction can run extra setup without changing the
        /// constructors. The implementation below supplies it.
        /// </summary>
        partial void OnCreated();
        
        #endregion
        
        /// <summary>
        /// Every constructor reaches this through the DomainClient overload, so the timeout is set
        /// however the context is built.
        /// </summary>
        partial void OnCreated() {
            // Outbound calls may run up to ten minutes before WCF gives up. Long server operations
            // such as pricing, payment or sending an order to the store can exceed the default
            // send timeout.
            System.TimeSpan sendTimeout = new System.TimeSpan(0, 10, 0);
            // The timeout is applied to this context's channel as soon as it is created, so it is
            // in force before the first query or invoke.
            Timeout.ChangeWcfSendTimeout(this, sendTimeout);
        }
        
        
        /// <summary>
        /// Initializes a new instance of the RemoteData class.
        /// </summary>
        public RemoteData() : 
                this(new WebDomainClient<IRemoteDataContract>(new System.Uri("Online-SolleVia-Data-Web-RemoteData.svc", System.UriKind.Relative))) {
        }
        
        /// <summary>
        /// Initializes a new instance of the RemoteData class.
        /// </summary>
        public RemoteData(System.Uri serviceUri) : 
                this(new WebDomainClient<IRemoteDataContract>(serviceUri)) {
        }
        
        /// <summary>
        /// Initializes a new instance of the RemoteData class.
        /// </summary>
        public RemoteData(DomainClient domainClient) : 
                base(domainClient) {
            // Runs after the base constructor, which must already hold the domain client that the
            // timeout is applied to.
            this.OnCreated();
        }
        
        /// <summary>
        /// Gets the OpenOrders EntitySet.
        /// </summary>
        public EntitySet<OpenOrder> OpenOrders {
            // The getter keeps no field of its own. Each read asks the container for the one
            // OpenOrder set it made when the context was built, so every read returns the same
            // set. Eight queries in this class yield OpenOrder, among them GetNewOrder,
            // GetOpenOrders, GetPreviousOrder and ReOrderFavorite, and all of them load into this
            // one set.
            get {
                // Entity set lookups succeed only for types registered in
                // RemoteDataEntityContainer. A property for an unregistered type would fail when
                // it is read, not when it is compiled.
                return base.EntityContainer.GetEntitySet<OpenOrder>();
            }
        }
        
        /// <summary>
        /// Gets the Adjusts EntitySet.
        /// </summary>
        public EntitySet<Adjust> Adjusts {
            get {
                // Adjust rows come only from GetAdjustQuery, which takes no arguments. The set is
                // open for Add, Edit and Remove, so a change to one of these rows is held locally
                // and goes to the server on the next SubmitChanges, not when a property is set.
                return base.EntityContainer.GetEntitySet<Adjust>();
            }
        }
        
        /// <summary>
        /// Gets the StoreLocations EntitySet.
        /// </summary>
        public EntitySet<StoreLocation> StoreLocations {
            get {
                // The set is registered read-only and is fed by four queries: GetAllStores,
                // GetLongLatByAddress, GetNearestStores and GetStoresByLevelCode. Loads add to the
                // set rather than replace it, so rows from different lookups sit side by side
                // until the caller clears the set with Clear.
                return base.EntityContainer.GetEntitySet<StoreLocation>();
            }
        }
        
        /// <summary>
        /// Gets the aspnetMembershipExtras EntitySet.
        /// </summary>
        public EntitySet<aspnetMembershipExtra> aspnetMembershipExtras {
            get {
                // Loaded by GetAspnet_Membership_ExtraQuery. Rows can be added, edited and removed
                // locally. Pending changes in every editable set of this context go out together
                // in one SubmitChanges, not one set at a time.
                return base.EntityContainer.GetEntitySet<aspnetMembershipExtra>();
            }
        }
        
        /// <summary>
        /// Gets the ClosedOrders EntitySet.
        /// </summary>
        public EntitySet<ClosedOrder> ClosedOrders {
            get {
                // Four queries feed this set: GetClosedOrder, GetClosedOrderAll,
                // GetClosedOrdersByOnlineID and GetCurrentClosedOrdersByOnlineID. A record
                // returned by more than one of them is kept once, matched by identity, so the set
                // holds the union of all loads rather than only the latest one.
                return base.EntityContainer.GetEntitySet<ClosedOrder>();
            }
        }
        
        /// <summary>
        /// Gets the ClosedOrderItems EntitySet.
        /// </summary>
        public EntitySet<ClosedOrderItem> ClosedOrderItems {
            get {
                // Only the parameterless GetClosedOrderItemQuery fills this set. Narrowing it to
                // one order has to be done by composing a Where clause onto that query before
                // Load.
                return base.EntityContainer.GetEntitySet<ClosedOrderItem>();
            }
        }
        
        /// <summary>
        /// Gets the ClosedPayments EntitySet.
        /// </summary>
        public EntitySet<ClosedPayment> ClosedPayments {
            get {
                // Filled by GetClosedPaymentQuery. That query takes order number, outlet and
                // trading date, in that order.
                return base.EntityContainer.GetEntitySet<ClosedPayment>();
            }
        }
        
        /// <summary>
        /// Gets the ImageInformations EntitySet.
        /// </summary>
        public EntitySet<ImageInformation> ImageInformations {
            get {
                // Registered with no operations, so these rows are for reading only.
                // GetImagesQuery is the only query in this class that returns them.
                return base.EntityContainer.GetEntitySet<ImageInformation>();
            }
        }
        
        /// <summary>
        /// Gets the OnlineItemsByItemCodes EntitySet.
        /// </summary>
        public EntitySet<OnlineItemsByItemCode> OnlineItemsByItemCodes {
            get {
                // Read-only, filled by GetItemsByItemCodeQuery. The set keeps one entry per
                // ItemType value, so a load returning rows with ItemType 1, 1 and 2 ends with two
                // entries here, not three.
                return base.EntityContainer.GetEntitySet<OnlineItemsByItemCode>();
            }
        }
        
        /// <summary>
        /// Gets the LoyaltyOffers EntitySet.
        /// </summary>
        public EntitySet<LoyaltyOffer> LoyaltyOffers {
            get {
                // Read-only, filled by GetLoyaltyOffersQuery for one order at a time. Each load
                // adds to what is already here rather than replacing it, so offers loaded earlier
                // remain in the set.
                return base.EntityContainer.GetEntitySet<LoyaltyOffer>();
            }
        }
        
        /// <summary>
        /// Gets the WebSalesMenuItems EntitySet.
        /// </summary>
        public EntitySet<WebSalesMenuItem> WebSalesMenuItems {
            get {
                // Read-only and shared by two queries: GetMenuItemsByMenuCodeQuery for one outlet
                // and menu, and GetWebSalesMenuItemsQuery with no filter. Its contents are
                // whatever all earlier loads from both have gathered.
                return base.EntityContainer.GetEntitySet<WebSalesMenuItem>();
            }
        }
        
        /// <summary>
        /// Gets the Modifiers EntitySet.
        /// </summary>
        public EntitySet<Modifier> Modifiers {
            get {
                // Loaded by GetModifierQuery. The set is open for Add, Edit and Remove, so local
                // changes queue for SubmitChanges.
                return base.EntityContainer.GetEntitySet<Modifier>();
            }
        }
        
        /// <summary>
        /// Gets the OpenOrderItems EntitySet.
        /// </summary>
        public EntitySet<OpenOrderItem> OpenOrderItems {
            get {
                // Four queries fill this editable set: GetNewOrderItem, GetOpenOrderItems,
                // GetOpenOrderItemsByOrder and GetOpenOrderItemsByParentItem. A line created on
                // the server by GetNewOrderItem arrives here just like any other loaded line.
                return base.EntityContainer.GetEntitySet<OpenOrderItem>();
            }
        }
        
        /// <summary>
        /// Gets the OnlineAdverbs EntitySet.
        /// </summary>
        public EntitySet<OnlineAdverb> OnlineAdverbs {
            get {
                // Read-only list loaded by GetOnlineAdverbsQuery. No parameters narrow it, so
                // every row the server returns is loaded.
                return base.EntityContainer.GetEntitySet<OnlineAdverb>();
            }
        }
        
        /// <summary>
        /// Gets the OnlineBaseSalesItemGroups EntitySet.
        /// </summary>
        public EntitySet<OnlineBaseSalesItemGroup> OnlineBaseSalesItemGroups {
            get {
                // Editable, loaded by GetOnlineBaseSalesItemGroupQuery for one base sales item.
                // Items find their group in this set by matching nlBaseSalesItem and nlBuildGroup,
                // so the group must be loaded here before an item's OnlineBaseSalesItemGroup can
                // return it.
                return base.EntityContainer.GetEntitySet<OnlineBaseSalesItemGroup>();
            }
        }
        
        /// <summary>
        /// Gets the OnlineBaseSalesItemGroupItems EntitySet.
        /// </summary>
        public EntitySet<OnlineBaseSalesItemGroupItem> OnlineBaseSalesItemGroupItems {
            get {
                // Editable, loaded only by the parameterless GetOnlineBaseSalesItemGroupItemQuery.
                // Each row's identity is its three key fields, and each row reaches its group
                // through two of them.
                return base.EntityContainer.GetEntitySet<OnlineBaseSalesItemGroupItem>();
            }
        }
        
        /// <summary>
        /// Gets the OnlineFavorites EntitySet.
        /// </summary>
        public EntitySet<OnlineFavorite> OnlineFavorites {
            get {
                // Filled by GetOnlineFavoriteQuery, which has no filter, and by
                // GetOnlineFavoriteByUserIDQuery for one user's Guid. Loads from both gather in
                // this one set, and a favourite returned by both is kept once by its
                // nlFavoriteCode.
                return base.EntityContainer.GetEntitySet<OnlineFavorite>();
            }
        }
        
        /// <summary>
        /// Gets the OnlineFavoriteItems EntitySet.
        /// </summary>
        public EntitySet<OnlineFavoriteItem> OnlineFavoriteItems {
            get {
                // Filled by the parameterless GetOnlineFavoriteItemQuery. A favourite's
                // OnlineFavoriteItems collection shows the rows of this set whose nlFavoriteCode
                // equals its own, so loading lines here is what fills those collections.
                return base.EntityContainer.GetEntitySet<OnlineFavoriteItem>();
            }
        }
        
        /// <summary>
        /// Gets the OnlineModifyingItems EntitySet.
        /// </summary>
        public EntitySet<OnlineModifyingItem> OnlineModifyingItems {
            get {
                // Read-only, filled by GetOnlineModifyingItemsQuery for one sales item and outlet.
                // Rows are identified by six key fields together, so two rows differing in any one
                // of them are separate entries.
                return base.EntityContainer.GetEntitySet<OnlineModifyingItem>();
            }
        }
        
        /// <summary>
        /// Gets the OnlinePackageGroups EntitySet.
        /// </summary>
        public EntitySet<OnlinePackageGroup> OnlinePackageGroups {
            get {
                // Read-only, filled by GetOnlinePackageGroupsQuery.
                return base.EntityContainer.GetEntitySet<OnlinePackageGroup>();
            }
        }
        
        /// <summary>
        /// Gets the OnlinePackageItems EntitySet.
        /// </summary>
        public EntitySet<OnlinePackageItem> OnlinePackageItems {
            get {
                // Read-only, filled by the parameterless GetOnlinePackageItemsQuery.
                return base.EntityContainer.GetEntitySet<OnlinePackageItem>();
            }
        }
        
        /// <summary>
        /// Gets the OnlineProductModifiers EntitySet.
        /// </summary>
        public EntitySet<OnlineProductModifier> OnlineProductModifiers {
            get {
                // Editable, and fed by two queries: GetOnlineProductModifiersQuery by item, and
                // GetOnlineProductModifiersByProductGroupQuery by product group. Rows from both
                // land here together.
                return base.EntityContainer.GetEntitySet<OnlineProductModifier>();
            }
        }
        
        /// <summary>
        /// Gets the OnlineSalesItemLookups EntitySet.
        /// </summary>
        public EntitySet<OnlineSalesItemLookup> OnlineSalesItemLookups {
            get {
                // Editable lookup rows, loaded by the parameterless GetOnlineSalesItemLookupQuery.
                return base.EntityContainer.GetEntitySet<OnlineSalesItemLookup>();
            }
        }
        
        /// <summary>
        /// Gets the OnlineSalesItemTimes EntitySet.
        /// </summary>
        public EntitySet<OnlineSalesItemTime> OnlineSalesItemTimes {
            get {
                // Editable, loaded by GetOnlineSalesItemTimeQuery with no arguments.
                return base.EntityContainer.GetEntitySet<OnlineSalesItemTime>();
            }
        }
        
        /// <summary>
        /// Gets the OnlineWebPackageProductModifiers EntitySet.
        /// </summary>
        public EntitySet<OnlineWebPackageProductModifier> OnlineWebPackageProductModifiers {
            get {
                // Editable, loaded by GetOnlineWebPackageProductModifierQuery with no arguments.
                return base.EntityContainer.GetEntitySet<OnlineWebPackageProductModifier>();
            }
        }
        
        /// <summary>
        /// Gets the OnlineWebProductGroups EntitySet.
        /// </summary>
        public EntitySet<OnlineWebProductGroup> OnlineWebProductGroups {
            get {
                // Editable, loaded by GetOnlineWebProductGroupQuery for one item code and outlet.
                return base.EntityContainer.GetEntitySet<OnlineWebProductGroup>();
            }
        }
        
        /// <summary>
        /// Gets the OnlineWebSalesItemModifyingItems EntitySet.
        /// </summary>
        public EntitySet<OnlineWebSalesItemModifyingItem> OnlineWebSalesItemModifyingItems {
            get {
                // Editable, loaded by GetOnlineWebSalesItemModifyingItemsQuery for one item type
                // and item code.
                return base.EntityContainer.GetEntitySet<OnlineWebSalesItemModifyingItem>();
            }
        }
        
        /// <summary>
        /// Gets the OpenAdjustmentsTrackings EntitySet.
        /// </summary>
        public EntitySet<OpenAdjustmentsTracking> OpenAdjustmentsTrackings {
            get {
                // Editable tracking rows, loaded by GetOpenAdjustmentsTrackingQuery. Their item
                // rows live in a separate read-only set that has no property here and is reached
                // through EntityContainer.GetEntitySet.
                return base.EntityContainer.GetEntitySet<OpenAdjustmentsTracking>();
            }
        }
        
        /// <summary>
        /// Gets the OpenOrderTaxItemizers EntitySet.
        /// </summary>
        public EntitySet<OpenOrderTaxItemizer> OpenOrderTaxItemizers {
            get {
                // Editable, loaded by GetOpenOrderTaxItemizersQuery. The closed-order counterpart
                // type is registered read-only and has no property.
                return base.EntityContainer.GetEntitySet<OpenOrderTaxItemizer>();
            }
        }
        
        /// <summary>
        /// Gets the GeoDatas EntitySet.
        /// </summary>
        public EntitySet<GeoData> GeoDatas {
            get {
                // Read-only, holding the results of GetOsmDirectionsQuery. Each call adds its rows
                // to what earlier calls left here.
                return base.EntityContainer.GetEntitySet<GeoData>();
            }
        }
        
        /// <summary>
        /// Gets the Outlets EntitySet.
        /// </summary>
        public EntitySet<Outlet> Outlets {
            get {
                // Editable outlet rows from GetOutletsQuery. OnlineFavorite.Outlet resolves
                // against this set by nlOutletCode, so a favourite shows no outlet until the
                // matching Outlet row has been loaded here.
                return base.EntityContainer.GetEntitySet<Outlet>();
            }
        }
        
        /// <summary>
        /// Gets the PayPalTransactions EntitySet.
        /// </summary>
        public EntitySet<PayPalTransaction> PayPalTransactions {
            get {
                // Editable transaction rows, loaded by the query of the same name, which is keyed
                // by order number, outlet and trading date.
                return base.EntityContainer.GetEntitySet<PayPalTransaction>();
            }
        }
        
        /// <summary>
        /// Gets the WebPrepTimes EntitySet.
        /// </summary>
        public EntitySet<WebPrepTime> WebPrepTimes {
            get {
                // Read-only preparation-time rows from GetPrepTimeQuery, which takes a decimal
                // order value.
                return base.EntityContainer.GetEntitySet<WebPrepTime>();
            }
        }
        
        /// <summary>
        /// Gets the SalesAreas EntitySet.
        /// </summary>
        public EntitySet<SalesArea> SalesAreas {
            get {
                // Editable, loaded by GetSalesAreaQuery with no arguments.
                return base.EntityContainer.GetEntitySet<SalesArea>();
            }
        }
        
        /// <summary>
        /// Gets the SalesItemImages EntitySet.
        /// </summary>
        public EntitySet<SalesItemImage> SalesItemImages {
            get {
                // Editable and fed by two queries: GetSalesItemImageQuery with no filter, and
                // GetSalesItemPopupInfoQuery for one item, outlet and product modifier. Popup
                // results are stored as SalesItemImage rows in this same set.
                return base.EntityContainer.GetEntitySet<SalesItemImage>();
            }
        }
        
        /// <summary>
        /// Gets the SalesMenus EntitySet.
        /// </summary>
        public EntitySet<SalesMenu> SalesMenus {
            get {
                // Editable menus, loaded by the parameterless GetSalesMenuQuery.
                return base.EntityContainer.GetEntitySet<SalesMenu>();
            }
        }
        
        /// <summary>
        /// Gets the SalesMenuItems EntitySet.
        /// </summary>
        public EntitySet<SalesMenuItem> SalesMenuItems {
            get {
                // Editable menu items, loaded by the parameterless GetSalesMenuItemQuery.
                return base.EntityContainer.GetEntitySet<SalesMenuItem>();
            }
        }
        
        /// <summary>
        /// Gets the ServerErrorLogs EntitySet.
        /// </summary>
        public EntitySet<ServerErrorLog> ServerErrorLogs {
            get {
                // Editable error-log rows, loaded by GetServerErrorLogQuery. A row added here is
                // queued like any other insert and reaches the server only on SubmitChanges. The
                // LogError method of this class instead calls the entity's own method.
                return base.EntityContainer.GetEntitySet<ServerErrorLog>();
            }
        }
        
        /// <summary>
        /// Gets the StoreClosedTimes EntitySet.
        /// </summary>
        public EntitySet<StoreClosedTime> StoreClosedTimes {
            get {
                // Read-only closed-time rows from GetStoreClosedTimesQuery, which takes one
                // outlet, order time and sales area.
                return base.EntityContainer.GetEntitySet<StoreClosedTime>();
            }
        }
        
        /// <summary>
        /// Gets the WebAdjustments EntitySet.
        /// </summary>
        public EntitySet<WebAdjustment> WebAdjustments {
            get {
                // Editable, loaded by GetWebAdjustmentQuery from a coupon code string.
                return base.EntityContainer.GetEntitySet<WebAdjustment>();
            }
        }
        
        /// <summary>
        /// Gets the WebModifyingItems EntitySet.
        /// </summary>
        public EntitySet<WebModifyingItem> WebModifyingItems {
            get {
                // Editable, loaded by the parameterless GetWebModifyingItemQuery.
                return base.EntityContainer.GetEntitySet<WebModifyingItem>();
            }
        }
        
        /// <summary>
        /// Gets the WebProductGroups EntitySet.
        /// </summary>
        public EntitySet<WebProductGroup> WebProductGroups {
            get {
                // Editable, loaded by the parameterless GetWebProductGroupQuery.
                return base.EntityContainer.GetEntitySet<WebProductGroup>();
            }
        }
        
        /// <summary>
        /// Gets the WebProductGroupHeaders EntitySet.
        /// </summary>
        public EntitySet<WebProductGroupHeader> WebProductGroupHeaders {
            get {
                // Editable, loaded by the parameterless GetWebProductGroupHeaderQuery.
                return base.EntityContainer.GetEntitySet<WebProductGroupHeader>();
            }
        }
        
        /// <summary>
        /// Gets the WebProductHeaders EntitySet.
        /// </summary>
        public EntitySet<WebProductHeader> WebProductHeaders {
            get {
                // Editable, loaded by the parameterless GetWebProductHeadersQuery.
                return base.EntityContainer.GetEntitySet<WebProductHeader>();
            }
        }
        
        /// <summary>
        /// Gets the WebProductMappings EntitySet.
        /// </summary>
        public EntitySet<WebProductMapping> WebProductMappings {
            get {
                // Editable, loaded by the parameterless GetWebProductMappingsQuery.
                return base.EntityContainer.GetEntitySet<WebProductMapping>();
            }
        }
        
        /// <summary>
        /// Gets the WebSalesMenus EntitySet.
        /// </summary>
        public EntitySet<WebSalesMenu> WebSalesMenus {
            get {
                // Editable, fed by two queries: GetWebSalesMenusQuery for one outlet and menu
                // type, and GetWebSalesMenusAllQuery for a menu type alone. Rows from both share
                // this set.
                return base.EntityContainer.GetEntitySet<WebSalesMenu>();
            }
        }
        
        /// <summary>
        /// Gets the WebStockModifiers EntitySet.
        /// </summary>
        public EntitySet<WebStockModifier> WebStockModifiers {
            get {
                // Editable, loaded by the parameterless GetWebStockModifierQuery.
                return base.EntityContainer.GetEntitySet<WebStockModifier>();
            }
        }
        
        /// <summary>
        /// Gets the WebUserFavorites EntitySet.
        /// </summary>
        public EntitySet<WebUserFavorite> WebUserFavorites {
            get {
                // Editable, loaded by GetWebUserFavoriteQuery with no filter.
                return base.EntityContainer.GetEntitySet<WebUserFavorite>();
            }
        }
        
        /// <summary>
        /// Gets the WebUserFavoriteItems EntitySet.
        /// </summary>
        public EntitySet<WebUserFavoriteItem> WebUserFavoriteItems {
            get {
                // Editable, loaded by the parameterless GetWebUserFavoriteItemQuery.
                return base.EntityContainer.GetEntitySet<WebUserFavoriteItem>();
            }
        }
        
        /// <summary>
        /// Gets the OpenPayments EntitySet.
        /// </summary>
        public EntitySet<OpenPayment> OpenPayments {
            get {
                // Rows returned by MakePaymentQuery land here. Because the set is registered
                // read-only, the client can read these rows but cannot queue changes to them.
                return base.EntityContainer.GetEntitySet<OpenPayment>();
            }
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke DeleteCoupons.
        /// </summary>
        public EntityQuery<OpenOrder> DeleteCouponsQuery(int orderNumber, int outletCode, System.DateTime tradingDate, string adjustmentList, string userID) {
            // Each key must match the server operation's parameter name exactly, including case. A
            // mismatched key is not bound on the server.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Each call builds a fresh dictionary, so every returned query keeps its own parameter
            // values. A second Add with the same key would throw ArgumentException, which is why
            // each name appears once.
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("outletCode", outletCode);
            // Order number, outlet code and trading date are sent together in many operations of
            // this class, such as CloseOrder, GetReceipt and CancelOrder, but their positions
            // differ from method to method.
            parameters.Add("tradingDate", tradingDate);
            // adjustmentList is one string. How several adjustments are packed into it is left to
            // the caller and the server, and a null value is accepted by the dictionary.
            parameters.Add("adjustmentList", adjustmentList);
            parameters.Add("userID", userID);
            // Checks the arguments against the validation rules declared for this operation before
            // anything is sent. The name passed must be the method's own name.
            this.ValidateMethod("DeleteCouponsQuery", parameters);
            // The two flags mean no side effects and composable. No side effects lets the query go
            // as an HTTP GET, matching WebGet on the contract. Composable lets callers add Where
            // and OrderBy clauses that run on the server.
            return base.CreateQuery<OpenOrder>("DeleteCoupons", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetAdjust.
        /// </summary>
        public EntityQuery<Adjust> GetAdjustQuery() {
            // Parameterless queries pass null rather than an empty dictionary, and validation
            // accepts that.
            this.ValidateMethod("GetAdjustQuery", null);
            // No filter is applied here. Append Where, OrderBy, Skip or Take before calling Load
            // to narrow the result; for example, GetAdjustQuery().Take(10) asks the server for at
            // most ten rows.
            return base.CreateQuery<Adjust>("GetAdjust", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetAllStores.
        /// </summary>
        public EntityQuery<StoreLocation> GetAllStoresQuery(bool IsDemo) {
            // A new dictionary per call, even for a single flag, so two queries built one after
            // the other never share parameter state.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The key keeps the server's capitalised parameter name "IsDemo", which differs from
            // the lowercase style used elsewhere.
            parameters.Add("IsDemo", IsDemo);
            // ValidateMethod checks the values against the validation attributes on this method's
            // parameters. This signature carries none, so either bool value passes, and a failure
            // would surface here as an exception before any request is built.
            this.ValidateMethod("GetAllStoresQuery", parameters);
            // Results load into the read-only StoreLocations set, which also receives rows from
            // the nearest-store, level-code and address lookups.
            return base.CreateQuery<StoreLocation>("GetAllStores", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetAspnet_Membership_Extra.
        /// </summary>
        public EntityQuery<aspnetMembershipExtra> GetAspnet_Membership_ExtraQuery() {
            // With null parameters, ValidateMethod still runs for the method name but has no
            // argument values to check.
            this.ValidateMethod("GetAspnet_Membership_ExtraQuery", null);
            // No arguments, so every row the server returns comes back unless the caller composes
            // the query further before Load.
            return base.CreateQuery<aspnetMembershipExtra>("GetAspnet_Membership_Extra", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetClosedOrder.
        /// </summary>
        public EntityQuery<ClosedOrder> GetClosedOrderQuery(int outletCode, int orderNumber, System.DateTime tradingDate) {
            // Here the outlet code comes before the order number, the reverse of some other
            // operations. Callers must follow each signature's own order, because both arguments
            // are int and a swap still compiles.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("outletCode", outletCode);
            parameters.Add("orderNumber", orderNumber);
            // The trading date completes the three values that this operation takes.
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("GetClosedOrderQuery", parameters);
            // Loads into ClosedOrders and merges by identity with rows already there from the
            // other closed-order queries.
            return base.CreateQuery<ClosedOrder>("GetClosedOrder", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetClosedOrderAll.
        /// </summary>
        public EntityQuery<ClosedOrder> GetClosedOrderAllQuery() {
            // No arguments: the whole result the server returns is loaded at once unless the
            // caller composes Take or Where onto the query.
            this.ValidateMethod("GetClosedOrderAllQuery", null);
            // Shares the ClosedOrders set with three other queries, so rows from this full load
            // and from per-user loads end up together.
            return base.CreateQuery<ClosedOrder>("GetClosedOrderAll", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetClosedOrderItem.
        /// </summary>
        public EntityQuery<ClosedOrderItem> GetClosedOrderItemQuery() {
            // Parameterless, like GetClosedOrderAllQuery.
            this.ValidateMethod("GetClosedOrderItemQuery", null);
            // Loads every closed order item the server returns. Compose a Where clause to narrow
            // it to one order before Load.
            return base.CreateQuery<ClosedOrderItem>("GetClosedOrderItem", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetClosedOrdersByOnlineID.
        /// </summary>
        public EntityQuery<ClosedOrder> GetClosedOrdersByOnlineIDQuery(System.Guid userID) {
            // The user is passed as a Guid here, while DeleteCoupons and AddPromotion take userID
            // as a string.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // A Guid user key. Guid is a value type, so this query can never be built with a null
            // user.
            parameters.Add("userID", userID);
            this.ValidateMethod("GetClosedOrdersByOnlineIDQuery", parameters);
            // Results merge into ClosedOrders alongside those of
            // GetCurrentClosedOrdersByOnlineIDQuery, which takes the same single argument.
            return base.CreateQuery<ClosedOrder>("GetClosedOrdersByOnlineID", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetClosedPayment.
        /// </summary>
        public EntityQuery<ClosedPayment> GetClosedPaymentQuery(int orderNumber, int outletCode, System.DateTime tradingDate) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Order number comes first here, the reverse of GetClosedOrderQuery just above. Keep
            // to this method's own order, because both are int.
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("outletCode", outletCode);
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("GetClosedPaymentQuery", parameters);
            // Loads into the editable ClosedPayments set.
            return base.CreateQuery<ClosedPayment>("GetClosedPayment", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetCurrentClosedOrdersByOnlineID.
        /// </summary>
        public EntityQuery<ClosedOrder> GetCurrentClosedOrdersByOnlineIDQuery(System.Guid userID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Same key name and type as GetClosedOrdersByOnlineIDQuery. The two differ only in
            // which server operation runs.
            parameters.Add("userID", userID);
            this.ValidateMethod("GetCurrentClosedOrdersByOnlineIDQuery", parameters);
            // Rows from this query and the earlier by-user query share ClosedOrders, so the set
            // alone does not tell which query returned a row.
            return base.CreateQuery<ClosedOrder>("GetCurrentClosedOrdersByOnlineID", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetImages.
        /// </summary>
        public EntityQuery<ImageInformation> GetImagesQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetImagesQuery", null);
            // Loads into the read-only ImageInformations set.
            return base.CreateQuery<ImageInformation>("GetImages", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetItemsByItemCode.
        /// </summary>
        public EntityQuery<OnlineItemsByItemCode> GetItemsByItemCodeQuery(int itemCode) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // itemCode is the only filter. The returned rows are OnlineItemsByItemCode, which are
            // keyed by ItemType alone once loaded.
            parameters.Add("itemCode", itemCode);
            this.ValidateMethod("GetItemsByItemCodeQuery", parameters);
            // Two returned rows with the same ItemType fold into one set entry, so the set can end
            // up with fewer entries than the server sent rows.
            return base.CreateQuery<OnlineItemsByItemCode>("GetItemsByItemCode", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetLongLatByAddress.
        /// </summary>
        public EntityQuery<StoreLocation> GetLongLatByAddressQuery(string address) {
            // Only ValidateMethod checks the address; this method adds no check of its own, and
            // the dictionary accepts null.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The address text is sent as a GET query value. Results come back as StoreLocation
            // rows carrying the coordinates.
            parameters.Add("address", address);
            this.ValidateMethod("GetLongLatByAddressQuery", parameters);
            // The coordinates come back as StoreLocation rows in the shared read-only set, mixed
            // with any store rows loaded earlier.
            return base.CreateQuery<StoreLocation>("GetLongLatByAddress", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetLoyaltyOffers.
        /// </summary>
        public EntityQuery<LoyaltyOffer> GetLoyaltyOffersQuery(int orderNumber, int outletCode, System.DateTime tradingDate) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Order number first, then outlet, then trading date, the same order as
            // GetClosedPaymentQuery.
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("outletCode", outletCode);
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("GetLoyaltyOffersQuery", parameters);
            // Offers load into the read-only LoyaltyOffers set.
            return base.CreateQuery<LoyaltyOffer>("GetLoyaltyOffers", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetMenuItemsByMenuCode.
        /// </summary>
        public EntityQuery<WebSalesMenuItem> GetMenuItemsByMenuCodeQuery(int outletCode, int menuCode) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // outletCode comes before menuCode. Both are int, so a swap compiles and sends each
            // number under the other key.
            parameters.Add("outletCode", outletCode);
            parameters.Add("menuCode", menuCode);
            this.ValidateMethod("GetMenuItemsByMenuCodeQuery", parameters);
            // Results go to WebSalesMenuItems, the same read-only set that
            // GetWebSalesMenuItemsQuery fills.
            return base.CreateQuery<WebSalesMenuItem>("GetMenuItemsByMenuCode", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetModifier.
        /// </summary>
        public EntityQuery<Modifier> GetModifierQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetModifierQuery", null);
            // Loads into the editable Modifiers set.
            return base.CreateQuery<Modifier>("GetModifier", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetNearestStores.
        /// </summary>
        public EntityQuery<StoreLocation> GetNearestStoresQuery(double latitude, double longitude, int numberOfStoresToReturn) {
            // The count is passed through unchanged. The client applies no limit for zero or
            // negative values.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Latitude comes before longitude, and both are double, so swapping them still
            // compiles and asks about a different point. For example, 51.5 and -0.1 passed the
            // other way round give latitude -0.1, a point near the equator.
            parameters.Add("latitude", latitude);
            parameters.Add("longitude", longitude);
            parameters.Add("numberOfStoresToReturn", numberOfStoresToReturn);
            this.ValidateMethod("GetNearestStoresQuery", parameters);
            // Nearest stores load into StoreLocations next to rows from the other store lookups. A
            // caller that shows only this result has to filter the set or clear it first.
            return base.CreateQuery<StoreLocation>("GetNearestStores", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetNewOrder.
        /// </summary>
        public EntityQuery<OpenOrder> GetNewOrderQuery(int OutletCode, int utcOffset) {
            // The utcOffset is forwarded so the server can work out the order's local time. It is
            // an int with no unit fixed in this code, so callers must use the same unit the server
            // expects.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The key is the capitalised "OutletCode" for this operation, while most queries here
            // use "outletCode".
            parameters.Add("OutletCode", OutletCode);
            // utcOffset travels as a plain int under its own key, next to the outlet.
            parameters.Add("utcOffset", utcOffset);
            this.ValidateMethod("GetNewOrderQuery", parameters);
            // The new order arrives as an OpenOrder row in OpenOrders. Nothing here returns its
            // number directly, so callers read it from the loaded entity.
            return base.CreateQuery<OpenOrder>("GetNewOrder", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetNewOrderItem.
        /// </summary>
        public EntityQuery<OpenOrderItem> GetNewOrderItemQuery(int OrderNumber, int OutletCode, System.DateTime TradingDate, int ItemType, int ItemCode, int Quantity, int ParentItemCode, int ProductModifierCode, int AdverbCode, int AssociatedGroupCode, bool ContributePrice, string Instructions, int nlOrderItemNumber, string mask, string modifierMask, int adjustmentCode) {
            // Sixteen positional parameters, most of them int. Keys and argument order must stay
            // in step with the server, because swapped ints still compile and pass validation.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Most keys in this operation start with a capital letter, but nlOrderItemNumber,
            // mask, modifierMask and adjustmentCode do not. Each key has to keep exactly the
            // spelling it has here.
            parameters.Add("OrderNumber", OrderNumber);
            parameters.Add("OutletCode", OutletCode);
            // OrderNumber, OutletCode and TradingDate are sent together, as the first three keys.
            parameters.Add("TradingDate", TradingDate);
            parameters.Add("ItemType", ItemType);
            parameters.Add("ItemCode", ItemCode);
            // Quantity is an int here, while favourite lines store their quantity as a short.
            parameters.Add("Quantity", Quantity);
            parameters.Add("ParentItemCode", ParentItemCode);
            parameters.Add("ProductModifierCode", ProductModifierCode);
            parameters.Add("AdverbCode", AdverbCode);
            parameters.Add("AssociatedGroupCode", AssociatedGroupCode);
            // ContributePrice is the only bool among these sixteen parameters.
            parameters.Add("ContributePrice", ContributePrice);
            // Instructions is free text and may be null. It travels in the GET request like the
            // other values.
            parameters.Add("Instructions", Instructions);
            parameters.Add("nlOrderItemNumber", nlOrderItemNumber);
            // mask and modifierMask are sent as raw strings. Their format is defined by the
            // server.
            parameters.Add("mask", mask);
            parameters.Add("modifierMask", modifierMask);
            // adjustmentCode is the sixteenth and last key added.
            parameters.Add("adjustmentCode", adjustmentCode);
            this.ValidateMethod("GetNewOrderItemQuery", parameters);
            // The created line arrives as an OpenOrderItem row and merges into OpenOrderItems.
            return base.CreateQuery<OpenOrderItem>("GetNewOrderItem", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlineAdverbs.
        /// </summary>
        public EntityQuery<OnlineAdverb> GetOnlineAdverbsQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetOnlineAdverbsQuery", null);
            // Loads into the read-only OnlineAdverbs set.
            return base.CreateQuery<OnlineAdverb>("GetOnlineAdverbs", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlineBaseSalesItemGroup.
        /// </summary>
        public EntityQuery<OnlineBaseSalesItemGroup> GetOnlineBaseSalesItemGroupQuery(int baseSalesItem) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // baseSalesItem is the only filter. Each returned group carries the nlBaseSalesItem
            // and nlBuildGroup that item rows compare in FilterOnlineBaseSalesItemGroup.
            parameters.Add("baseSalesItem", baseSalesItem);
            this.ValidateMethod("GetOnlineBaseSalesItemGroupQuery", parameters);
            // Groups load into the editable OnlineBaseSalesItemGroups set.
            return base.CreateQuery<OnlineBaseSalesItemGroup>("GetOnlineBaseSalesItemGroup", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlineBaseSalesItemGroupItem.
        /// </summary>
        public EntityQuery<OnlineBaseSalesItemGroupItem> GetOnlineBaseSalesItemGroupItemQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetOnlineBaseSalesItemGroupItemQuery", null);
            // Loads every group item the server returns. Each item links to its group only if that
            // group is also in the context.
            return base.CreateQuery<OnlineBaseSalesItemGroupItem>("GetOnlineBaseSalesItemGroupItem", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlineFavorite.
        /// </summary>
        public EntityQuery<OnlineFavorite> GetOnlineFavoriteQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetOnlineFavoriteQuery", null);
            // No user filter: this loads every favourite the server returns, next to those from
            // GetOnlineFavoriteByUserIDQuery.
            return base.CreateQuery<OnlineFavorite>("GetOnlineFavorite", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlineFavoriteByUserID.
        /// </summary>
        public EntityQuery<OnlineFavorite> GetOnlineFavoriteByUserIDQuery(System.Guid userID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The user is a Guid here, the same type as the UserID stored on each OnlineFavorite.
            parameters.Add("userID", userID);
            this.ValidateMethod("GetOnlineFavoriteByUserIDQuery", parameters);
            // Loaded favourites merge into OnlineFavorites by nlFavoriteCode, their single-field
            // identity.
            return base.CreateQuery<OnlineFavorite>("GetOnlineFavoriteByUserID", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlineFavoriteItem.
        /// </summary>
        public EntityQuery<OnlineFavoriteItem> GetOnlineFavoriteItemQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetOnlineFavoriteItemQuery", null);
            // Loads favourite lines. Each line shows up in its favourite's collection through
            // nlFavoriteCode once both are in the context.
            return base.CreateQuery<OnlineFavoriteItem>("GetOnlineFavoriteItem", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlineModifyingItems.
        /// </summary>
        public EntityQuery<OnlineModifyingItem> GetOnlineModifyingItemsQuery(int SalesItemCode, int OutletCode) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Both keys here are capitalised, "SalesItemCode" and "OutletCode", unlike the
            // lowercase names of most other operations.
            parameters.Add("SalesItemCode", SalesItemCode);
            parameters.Add("OutletCode", OutletCode);
            this.ValidateMethod("GetOnlineModifyingItemsQuery", parameters);
            // Loads into the read-only OnlineModifyingItems set.
            return base.CreateQuery<OnlineModifyingItem>("GetOnlineModifyingItems", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlinePackageGroups.
        /// </summary>
        public EntityQuery<OnlinePackageGroup> GetOnlinePackageGroupsQuery(int salesItemCode, int associatedGroup, int storeNumber, string excludePackageGroups) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("salesItemCode", salesItemCode);
            parameters.Add("associatedGroup", associatedGroup);
            // This operation takes the outlet as storeNumber rather than outletCode. It is still
            // an int, sent under its own key.
            parameters.Add("storeNumber", storeNumber);
            // excludePackageGroups is a single string, not a list. Any encoding of several groups
            // is left to the caller and the server.
            parameters.Add("excludePackageGroups", excludePackageGroups);
            this.ValidateMethod("GetOnlinePackageGroupsQuery", parameters);
            // Package groups load into the read-only OnlinePackageGroups set.
            return base.CreateQuery<OnlinePackageGroup>("GetOnlinePackageGroups", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlinePackageItems.
        /// </summary>
        public EntityQuery<OnlinePackageItem> GetOnlinePackageItemsQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetOnlinePackageItemsQuery", null);
            // Loads into the read-only OnlinePackageItems set.
            return base.CreateQuery<OnlinePackageItem>("GetOnlinePackageItems", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlineProductModifiers.
        /// </summary>
        public EntityQuery<OnlineProductModifier> GetOnlineProductModifiersQuery(int itemCode, int outletCode, bool onlyWebItems) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Item code comes first, then the outlet. The by-product-group variant below takes the
            // outlet first.
            parameters.Add("itemCode", itemCode);
            parameters.Add("outletCode", outletCode);
            // onlyWebItems is sent as a bool under a lowercase key.
            parameters.Add("onlyWebItems", onlyWebItems);
            this.ValidateMethod("GetOnlineProductModifiersQuery", parameters);
            // Results load into OnlineProductModifiers, a set shared with the by-product-group
            // query.
            return base.CreateQuery<OnlineProductModifier>("GetOnlineProductModifiers", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlineProductModifiersByProductGroup.
        /// </summary>
        public EntityQuery<OnlineProductModifier> GetOnlineProductModifiersByProductGroupQuery(int outletCode, int productGroup, bool onlyWebItems) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Outlet first here, then productGroup, the reverse of the outlet's position in the
            // by-item query above.
            parameters.Add("outletCode", outletCode);
            parameters.Add("productGroup", productGroup);
            parameters.Add("onlyWebItems", onlyWebItems);
            this.ValidateMethod("GetOnlineProductModifiersByProductGroupQuery", parameters);
            // Rows join those from GetOnlineProductModifiersQuery in one set.
            return base.CreateQuery<OnlineProductModifier>("GetOnlineProductModifiersByProductGroup", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlineSalesItemLookup.
        /// </summary>
        public EntityQuery<OnlineSalesItemLookup> GetOnlineSalesItemLookupQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetOnlineSalesItemLookupQuery", null);
            // Loads into the editable OnlineSalesItemLookups set.
            return base.CreateQuery<OnlineSalesItemLookup>("GetOnlineSalesItemLookup", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlineSalesItemTime.
        /// </summary>
        public EntityQuery<OnlineSalesItemTime> GetOnlineSalesItemTimeQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetOnlineSalesItemTimeQuery", null);
            // Loads into the editable OnlineSalesItemTimes set.
            return base.CreateQuery<OnlineSalesItemTime>("GetOnlineSalesItemTime", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlineWebPackageProductModifier.
        /// </summary>
        public EntityQuery<OnlineWebPackageProductModifier> GetOnlineWebPackageProductModifierQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetOnlineWebPackageProductModifierQuery", null);
            // Loads into the editable OnlineWebPackageProductModifiers set.
            return base.CreateQuery<OnlineWebPackageProductModifier>("GetOnlineWebPackageProductModifier", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlineWebProductGroup.
        /// </summary>
        public EntityQuery<OnlineWebProductGroup> GetOnlineWebProductGroupQuery(int itemCode, int outletCode) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // itemCode then outletCode, both int, so a swap compiles.
            parameters.Add("itemCode", itemCode);
            parameters.Add("outletCode", outletCode);
            this.ValidateMethod("GetOnlineWebProductGroupQuery", parameters);
            // Loads into the editable OnlineWebProductGroups set.
            return base.CreateQuery<OnlineWebProductGroup>("GetOnlineWebProductGroup", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOnlineWebSalesItemModifyingItems.
        /// </summary>
        public EntityQuery<OnlineWebSalesItemModifyingItem> GetOnlineWebSalesItemModifyingItemsQuery(int itemType, int itemCode, bool OnlyWebItems) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // itemType comes before itemCode. The same pair opens GetSalesItemPopupInfoQuery.
            parameters.Add("itemType", itemType);
            parameters.Add("itemCode", itemCode);
            // This key is "OnlyWebItems" with a capital O, while the two product-modifier queries
            // use "onlyWebItems".
            parameters.Add("OnlyWebItems", OnlyWebItems);
            this.ValidateMethod("GetOnlineWebSalesItemModifyingItemsQuery", parameters);
            // Loads into the editable OnlineWebSalesItemModifyingItems set.
            return base.CreateQuery<OnlineWebSalesItemModifyingItem>("GetOnlineWebSalesItemModifyingItems", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOpenAdjustmentsTracking.
        /// </summary>
        public EntityQuery<OpenAdjustmentsTracking> GetOpenAdjustmentsTrackingQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetOpenAdjustmentsTrackingQuery", null);
            // Loads every tracking row the server returns into the editable
            // OpenAdjustmentsTrackings set.
            return base.CreateQuery<OpenAdjustmentsTracking>("GetOpenAdjustmentsTracking", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOpenOrderHeader.
        /// </summary>
        public EntityQuery<OpenOrder> GetOpenOrderHeaderQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetOpenOrderHeaderQuery", null);
            // Header rows are OpenOrder entities, so they merge into the same OpenOrders set as
            // new, reordered and looked-up orders.
            return base.CreateQuery<OpenOrder>("GetOpenOrderHeader", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOpenOrderItems.
        /// </summary>
        public EntityQuery<OpenOrderItem> GetOpenOrderItemsQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetOpenOrderItemsQuery", null);
            // Loads every open order line the server returns. The by-order and by-parent-item
            // queries below narrow this on the server.
            return base.CreateQuery<OpenOrderItem>("GetOpenOrderItems", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOpenOrderItemsByOrder.
        /// </summary>
        public EntityQuery<OpenOrderItem> GetOpenOrderItemsByOrderQuery(int ordernumber, int outletCode, System.DateTime tradingDate) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // This key is lowercase "ordernumber", unlike "orderNumber" in other operations. It
            // must match this server operation's spelling.
            parameters.Add("ordernumber", ordernumber);
            // outletCode keeps the usual camel case, even though the order number key beside it is
            // all lowercase.
            parameters.Add("outletCode", outletCode);
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("GetOpenOrderItemsByOrderQuery", parameters);
            // Lines for one order merge into OpenOrderItems with any lines loaded earlier.
            return base.CreateQuery<OpenOrderItem>("GetOpenOrderItemsByOrder", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOpenOrderItemsByParentItem.
        /// </summary>
        public EntityQuery<OpenOrderItem> GetOpenOrderItemsByParentItemQuery(int ordernumber, int outletCode, System.DateTime tradingDate, int parentItem) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Same lowercase "ordernumber" key as GetOpenOrderItemsByOrderQuery.
            parameters.Add("ordernumber", ordernumber);
            parameters.Add("outletCode", outletCode);
            parameters.Add("tradingDate", tradingDate);
            // parentItem adds a fourth filter on top of the order's three values.
            parameters.Add("parentItem", parentItem);
            this.ValidateMethod("GetOpenOrderItemsByParentItemQuery", parameters);
            // Child lines load into the same OpenOrderItems set as all other order lines.
            return base.CreateQuery<OpenOrderItem>("GetOpenOrderItemsByParentItem", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOpenOrders.
        /// </summary>
        public EntityQuery<OpenOrder> GetOpenOrdersQuery(int ordernumber, int outletCode, System.DateTime tradingDate) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Lowercase key, as in the two order-item queries above.
            parameters.Add("ordernumber", ordernumber);
            parameters.Add("outletCode", outletCode);
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("GetOpenOrdersQuery", parameters);
            // With the default load behaviour, Load keeps the current values of rows already in
            // the set. To see new server values for an order already loaded, call Load with
            // LoadBehavior.RefreshCurrent or MergeIntoCurrent.
            return base.CreateQuery<OpenOrder>("GetOpenOrders", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOpenOrdersWithSalesTimes.
        /// </summary>
        public EntityQuery<OpenOrder> GetOpenOrdersWithSalesTimesQuery(int ordernumber, int outletCode, System.DateTime tradingDate) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Same three arguments and key spellings as GetOpenOrdersQuery. Only the server
            // operation differs.
            parameters.Add("ordernumber", ordernumber);
            parameters.Add("outletCode", outletCode);
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("GetOpenOrdersWithSalesTimesQuery", parameters);
            // Results share the OpenOrders set with GetOpenOrdersQuery.
            return base.CreateQuery<OpenOrder>("GetOpenOrdersWithSalesTimes", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOpenOrderTaxItemizers.
        /// </summary>
        public EntityQuery<OpenOrderTaxItemizer> GetOpenOrderTaxItemizersQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetOpenOrderTaxItemizersQuery", null);
            // Loads into the editable OpenOrderTaxItemizers set.
            return base.CreateQuery<OpenOrderTaxItemizer>("GetOpenOrderTaxItemizers", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOsmDirections.
        /// </summary>
        public EntityQuery<GeoData> GetOsmDirectionsQuery(double sourceLat, double sourceLng, double destLat, double destLng) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Source latitude and longitude come first, then the destination pair. All four are
            // double, so any swap compiles.
            parameters.Add("sourceLat", sourceLat);
            parameters.Add("sourceLng", sourceLng);
            parameters.Add("destLat", destLat);
            parameters.Add("destLng", destLng);
            this.ValidateMethod("GetOsmDirectionsQuery", parameters);
            // Route data loads into the read-only GeoDatas set.
            return base.CreateQuery<GeoData>("GetOsmDirections", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetOutlets.
        /// </summary>
        public EntityQuery<Outlet> GetOutletsQuery(int outletCode) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // A single outlet code is the only filter.
            parameters.Add("outletCode", outletCode);
            this.ValidateMethod("GetOutletsQuery", parameters);
            // Loads into the editable Outlets set, which OnlineFavorite.Outlet searches by
            // nlOutletCode.
            return base.CreateQuery<Outlet>("GetOutlets", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetPayPalTransaction.
        /// </summary>
        public EntityQuery<PayPalTransaction> GetPayPalTransactionQuery(int orderNumber, int outletCode, System.DateTime tradingDate) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Order number, outlet and trading date, in the same order as GetClosedPaymentQuery.
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("outletCode", outletCode);
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("GetPayPalTransactionQuery", parameters);
            // Loads into the editable transaction set of the same name.
            return base.CreateQuery<PayPalTransaction>("GetPayPalTransaction", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetPrepTime.
        /// </summary>
        public EntityQuery<WebPrepTime> GetPrepTimeQuery(decimal OrderValue) {
            // A decimal money value is sent as a query value. Decimal keeps exact cents where
            // double would not.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The key is the capitalised "OrderValue". A value such as 24.50m is sent exactly as
            // 24.50.
            parameters.Add("OrderValue", OrderValue);
            this.ValidateMethod("GetPrepTimeQuery", parameters);
            // Results load into the read-only WebPrepTimes set.
            return base.CreateQuery<WebPrepTime>("GetPrepTime", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetPreviousOrder.
        /// </summary>
        public EntityQuery<OpenOrder> GetPreviousOrderQuery(System.Guid userID, int outletCode, System.DateTime tradingDate) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Here the user is a Guid, placed before the outlet and trading date.
            parameters.Add("userID", userID);
            parameters.Add("outletCode", outletCode);
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("GetPreviousOrderQuery", parameters);
            // The previous order comes back as an OpenOrder row in the shared OpenOrders set.
            return base.CreateQuery<OpenOrder>("GetPreviousOrder", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetSalesArea.
        /// </summary>
        public EntityQuery<SalesArea> GetSalesAreaQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetSalesAreaQuery", null);
            // Loads into the editable SalesAreas set.
            return base.CreateQuery<SalesArea>("GetSalesArea", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetSalesItemImage.
        /// </summary>
        public EntityQuery<SalesItemImage> GetSalesItemImageQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetSalesItemImageQuery", null);
            // Loads every image row the server returns into SalesItemImages.
            return base.CreateQuery<SalesItemImage>("GetSalesItemImage", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetSalesItemPopupInfo.
        /// </summary>
        public EntityQuery<SalesItemImage> GetSalesItemPopupInfoQuery(int itemType, int itemCode, int outletCode, int productModifier) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // itemType, itemCode, outletCode and productModifier are all int and are sent under
            // four separate keys, so their order in the call is the only guard against a mix-up.
            parameters.Add("itemType", itemType);
            parameters.Add("itemCode", itemCode);
            parameters.Add("outletCode", outletCode);
            parameters.Add("productModifier", productModifier);
            this.ValidateMethod("GetSalesItemPopupInfoQuery", parameters);
            // The result type is SalesItemImage, so popup rows land in SalesItemImages together
            // with rows from GetSalesItemImageQuery.
            return base.CreateQuery<SalesItemImage>("GetSalesItemPopupInfo", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetSalesMenu.
        /// </summary>
        public EntityQuery<SalesMenu> GetSalesMenuQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetSalesMenuQuery", null);
            // Loads into the editable SalesMenus set.
            return base.CreateQuery<SalesMenu>("GetSalesMenu", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetSalesMenuItem.
        /// </summary>
        public EntityQuery<SalesMenuItem> GetSalesMenuItemQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetSalesMenuItemQuery", null);
            // Loads into the editable SalesMenuItems set.
            return base.CreateQuery<SalesMenuItem>("GetSalesMenuItem", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetServerErrorLog.
        /// </summary>
        public EntityQuery<ServerErrorLog> GetServerErrorLogQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetServerErrorLogQuery", null);
            // Loads every error-log row the server returns into ServerErrorLogs.
            return base.CreateQuery<ServerErrorLog>("GetServerErrorLog", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetStoreClosedTimes.
        /// </summary>
        public EntityQuery<StoreClosedTime> GetStoreClosedTimesQuery(int OutletCode, System.DateTime OrderDateTime, int SalesAreaCode) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The outlet key is capitalised here, as are OrderDateTime and SalesAreaCode.
            parameters.Add("OutletCode", OutletCode);
            // The order date-time is sent as given. Whether it is local or UTC is left to the
            // caller.
            parameters.Add("OrderDateTime", OrderDateTime);
            parameters.Add("SalesAreaCode", SalesAreaCode);
            this.ValidateMethod("GetStoreClosedTimesQuery", parameters);
            // Closed-time rows load into the read-only StoreClosedTimes set.
            return base.CreateQuery<StoreClosedTime>("GetStoreClosedTimes", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetStoresByLevelCode.
        /// </summary>
        public EntityQuery<StoreLocation> GetStoresByLevelCodeQuery(double latitude, double longitude, int levelCode) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Latitude then longitude, as in GetNearestStoresQuery, followed by levelCode where
            // that query takes a count.
            parameters.Add("latitude", latitude);
            parameters.Add("longitude", longitude);
            parameters.Add("levelCode", levelCode);
            this.ValidateMethod("GetStoresByLevelCodeQuery", parameters);
            // Rows load into the shared StoreLocations set.
            return base.CreateQuery<StoreLocation>("GetStoresByLevelCode", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetWebAdjustment.
        /// </summary>
        public EntityQuery<WebAdjustment> GetWebAdjustmentQuery(string couponCode) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The coupon code string goes straight into the GET request.
            parameters.Add("couponCode", couponCode);
            this.ValidateMethod("GetWebAdjustmentQuery", parameters);
            // Matching adjustments load into the editable WebAdjustments set.
            return base.CreateQuery<WebAdjustment>("GetWebAdjustment", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetWebModifyingItem.
        /// </summary>
        public EntityQuery<WebModifyingItem> GetWebModifyingItemQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetWebModifyingItemQuery", null);
            // Loads into the editable WebModifyingItems set.
            return base.CreateQuery<WebModifyingItem>("GetWebModifyingItem", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetWebProductGroup.
        /// </summary>
        public EntityQuery<WebProductGroup> GetWebProductGroupQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetWebProductGroupQuery", null);
            // Loads into the editable WebProductGroups set.
            return base.CreateQuery<WebProductGroup>("GetWebProductGroup", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetWebProductGroupHeader.
        /// </summary>
        public EntityQuery<WebProductGroupHeader> GetWebProductGroupHeaderQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetWebProductGroupHeaderQuery", null);
            // Loads into the editable WebProductGroupHeaders set.
            return base.CreateQuery<WebProductGroupHeader>("GetWebProductGroupHeader", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetWebProductHeaders.
        /// </summary>
        public EntityQuery<WebProductHeader> GetWebProductHeadersQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetWebProductHeadersQuery", null);
            // Loads into the editable WebProductHeaders set.
            return base.CreateQuery<WebProductHeader>("GetWebProductHeaders", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetWebProductMappings.
        /// </summary>
        public EntityQuery<WebProductMapping> GetWebProductMappingsQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetWebProductMappingsQuery", null);
            // Loads into the editable WebProductMappings set.
            return base.CreateQuery<WebProductMapping>("GetWebProductMappings", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetWebSalesMenuItems.
        /// </summary>
        public EntityQuery<WebSalesMenuItem> GetWebSalesMenuItemsQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetWebSalesMenuItemsQuery", null);
            // Loads every menu item into the read-only WebSalesMenuItems set.
            return base.CreateQuery<WebSalesMenuItem>("GetWebSalesMenuItems", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetWebSalesMenus.
        /// </summary>
        public EntityQuery<WebSalesMenu> GetWebSalesMenusQuery(int outletCode, int menuType) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // outletCode then menuType, both int.
            parameters.Add("outletCode", outletCode);
            parameters.Add("menuType", menuType);
            this.ValidateMethod("GetWebSalesMenusQuery", parameters);
            return base.CreateQuery<WebSalesMenu>("GetWebSalesMenus", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetWebSalesMenusAll.
        /// </summary>
        public EntityQuery<WebSalesMenu> GetWebSalesMenusAllQuery(int menuType) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Only menuType here. GetWebSalesMenusQuery also takes an outlet.
            parameters.Add("menuType", menuType);
            this.ValidateMethod("GetWebSalesMenusAllQuery", parameters);
            // Both menu queries load into WebSalesMenus.
            return base.CreateQuery<WebSalesMenu>("GetWebSalesMenusAll", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetWebStockModifier.
        /// </summary>
        public EntityQuery<WebStockModifier> GetWebStockModifierQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetWebStockModifierQuery", null);
            // Loads into the editable WebStockModifiers set.
            return base.CreateQuery<WebStockModifier>("GetWebStockModifier", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetWebUserFavorite.
        /// </summary>
        public EntityQuery<WebUserFavorite> GetWebUserFavoriteQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetWebUserFavoriteQuery", null);
            // Loads into the editable WebUserFavorites set.
            return base.CreateQuery<WebUserFavorite>("GetWebUserFavorite", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke GetWebUserFavoriteItem.
        /// </summary>
        public EntityQuery<WebUserFavoriteItem> GetWebUserFavoriteItemQuery() {
            // Parameterless, so only the method name is checked.
            this.ValidateMethod("GetWebUserFavoriteItemQuery", null);
            // Loads into the editable WebUserFavoriteItems set.
            return base.CreateQuery<WebUserFavoriteItem>("GetWebUserFavoriteItem", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke MakePayment.
        /// </summary>
        public EntityQuery<OpenPayment> MakePaymentQuery(int outletCode, int orderNumber, System.DateTime tradingDate, decimal amount, int paymentMethod) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The outlet comes first here, before the order number, unlike GetClosedPaymentQuery.
            parameters.Add("outletCode", outletCode);
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("tradingDate", tradingDate);
            // The amount is a decimal so the sum charged is not rounded in transit.
            parameters.Add("amount", amount);
            // paymentMethod is an int code whose meaning is set by the server.
            parameters.Add("paymentMethod", paymentMethod);
            // Validation runs on all five values before the query object exists. A rejected
            // argument throws here, and nothing is sent.
            this.ValidateMethod("MakePaymentQuery", parameters);
            // Built like the read queries, with no side effects and composable, so it runs only
            // when passed to Load. The payment rows it returns land in the read-only OpenPayments
            // set.
            return base.CreateQuery<OpenPayment>("MakePayment", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke ReOrderClosedOrder.
        /// </summary>
        public EntityQuery<OpenOrder> ReOrderClosedOrderQuery(int orderNumber, int outletCode, System.DateTime tradingDate, int currentOutletCode, int utcOffset) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The closed order's number, outlet and trading date come first.
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("outletCode", outletCode);
            parameters.Add("tradingDate", tradingDate);
            // A second outlet value travels under its own key. For example, a call with (10, 4,
            // date, 7, 60) sends outletCode 4 and currentOutletCode 7.
            parameters.Add("currentOutletCode", currentOutletCode);
            // utcOffset is the last of five parameters, as in GetNewOrderQuery.
            parameters.Add("utcOffset", utcOffset);
            this.ValidateMethod("ReOrderClosedOrderQuery", parameters);
            // The new order comes back as an OpenOrder row in OpenOrders.
            return base.CreateQuery<OpenOrder>("ReOrderClosedOrder", parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> to invoke ReOrderFavorite.
        /// </summary>
        public EntityQuery<OpenOrder> ReOrderFavoriteQuery(int favoriteCode, int currentOutletCode, int utcOffset) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // favoriteCode is an int, the same type as OnlineFavorite.nlFavoriteCode.
            parameters.Add("favoriteCode", favoriteCode);
            parameters.Add("currentOutletCode", currentOutletCode);
            parameters.Add("utcOffset", utcOffset);
            this.ValidateMethod("ReOrderFavoriteQuery", parameters);
            // As with ReOrderClosedOrderQuery, the result is an OpenOrder row loaded into
            // OpenOrders.
            return base.CreateQuery<OpenOrder>("ReOrderFavorite", parameters, false, true);
        }
        
        /// <summary>
        /// Invokes the LogError operation.
        /// </summary>
        public void LogError(ServerErrorLog error) {
            // Calls the method defined on the error entity itself. The error row must be one that
            // method can act on, which usually means it is tracked by a context.
            error.LogError();
        }
        
        /// <summary>
        /// Invokes the AddOrderToFavorites operation.
        /// </summary>
        /// <param name="callback">Callback method to invoke on operation completion.</param>
        /// <param name="userState">State to pass to the InvokeOperation.</param>
        public InvokeOperation<bool> AddOrderToFavorites(int orderNumber, int outletCode, System.DateTime tradingDate, System.Guid userID, Action<InvokeOperation<bool>> callback, object userState) {
            // The dictionary is filled exactly as in the overload below, so both overloads reach
            // the same server operation with the same keys.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("outletCode", outletCode);
            parameters.Add("tradingDate", tradingDate);
            // userID is a Guid here, the type the favourite queries also use.
            parameters.Add("userID", userID);
            // Validation runs before anything is sent, so an invalid argument throws from this
            // call instead of reaching the callback.
            this.ValidateMethod("AddOrderToFavorites", parameters);
            // Invoke operations pass true for side effects, so they are sent as POST and never
            // served from a cache. The callback runs when the call completes, whether it succeeds
            // or fails.
            return this.InvokeOperation<bool>("AddOrderToFavorites", typeof(bool), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the AddOrderToFavorites operation.
        /// </summary>
        public InvokeOperation<bool> AddOrderToFavorites(int orderNumber, int outletCode, System.DateTime tradingDate, System.Guid userID) {
            // This overload passes no callback or user state. The caller reads the bool from the
            // returned operation, for example in its Completed event.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("outletCode", outletCode);
            parameters.Add("tradingDate", tradingDate);
            parameters.Add("userID", userID);
            // Same validation as the callback overload, so both fail the same way on bad input.
            this.ValidateMethod("AddOrderToFavorites", parameters);
            // The untyped invoke returns the base type. The cast holds because the return type is
            // given as typeof(bool).
            return ((InvokeOperation<bool>)(this.InvokeOperation("AddOrderToFavorites", typeof(bool), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the AddPromotion operation.
        /// </summary>
        /// <param name="callback">Callback method to invoke on operation completion.</param>
        /// <param name="userState">State to pass to the InvokeOperation.</param>
        public InvokeOperation<int> AddPromotion(int OutletCode, int OrderNumber, System.DateTime TradingDate, int AdjustmentReferenceNumber, int nlWebPromotionalCode, string userID, Action<InvokeOperation<int>> callback, object userState) {
            // Keys here are capitalised except for nlWebPromotionalCode and userID.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("OutletCode", OutletCode);
            parameters.Add("OrderNumber", OrderNumber);
            parameters.Add("TradingDate", TradingDate);
            parameters.Add("AdjustmentReferenceNumber", AdjustmentReferenceNumber);
            // nlWebPromotionalCode keeps its exact spelling as the key.
            parameters.Add("nlWebPromotionalCode", nlWebPromotionalCode);
            parameters.Add("userID", userID);
            // Validation happens before the POST, so a rejected argument throws here.
            this.ValidateMethod("AddPromotion", parameters);
            // Returns an int result from the server. Its meaning is defined there.
            return this.InvokeOperation<int>("AddPromotion", typeof(int), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the AddPromotion operation.
        /// </summary>
        public InvokeOperation<int> AddPromotion(int OutletCode, int OrderNumber, System.DateTime TradingDate, int AdjustmentReferenceNumber, int nlWebPromotionalCode, string userID) {
            // Same six keys as the callback overload above.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("OutletCode", OutletCode);
            parameters.Add("OrderNumber", OrderNumber);
            parameters.Add("TradingDate", TradingDate);
            parameters.Add("AdjustmentReferenceNumber", AdjustmentReferenceNumber);
            parameters.Add("nlWebPromotionalCode", nlWebPromotionalCode);
            parameters.Add("userID", userID);
            this.ValidateMethod("AddPromotion", parameters);
            // If the call fails and no handler marks the error as handled, the operation throws
            // when it completes. With no callback here, a Completed handler is the place to do
            // that.
            return ((InvokeOperation<int>)(this.InvokeOperation("AddPromotion", typeof(int), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the CancelOrder operation.
        /// </summary>
        /// <param name="callback">Callback method to invoke on operation completion.</param>
        /// <param name="userState">State to pass to the InvokeOperation.</param>
        public InvokeOperation<int> CancelOrder(int outletCode, int orderNumber, System.DateTime tradingDate, Action<InvokeOperation<int>> callback, object userState) {
            // Outlet first, then order number and trading date; CloseOrder and GetReceipt use the
            // same order.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("outletCode", outletCode);
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("tradingDate", tradingDate);
            // Validation runs before the POST is sent.
            this.ValidateMethod("CancelOrder", parameters);
            // Cancelling is an invoke with side effects, unlike DeleteCoupons, which goes through
            // the query path.
            return this.InvokeOperation<int>("CancelOrder", typeof(int), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the CancelOrder operation.
        /// </summary>
        public InvokeOperation<int> CancelOrder(int outletCode, int orderNumber, System.DateTime tradingDate) {
            // Same keys and order as the callback overload.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("outletCode", outletCode);
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("CancelOrder", parameters);
            // The int result is read from Value after completion.
            return ((InvokeOperation<int>)(this.InvokeOperation("CancelOrder", typeof(int), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the CloseOrder operation.
        /// </summary>
        /// <param name="callback">Callback method to invoke on operation completion.</param>
        /// <param name="userState">State to pass to the InvokeOperation.</param>
        public InvokeOperation<int> CloseOrder(int outletCode, int orderNumber, System.DateTime tradingDate, Action<InvokeOperation<int>> callback, object userState) {
            // Same three keys, in the same order as CancelOrder.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("outletCode", outletCode);
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("CloseOrder", parameters);
            // Returns an int whose meaning is defined on the server.
            return this.InvokeOperation<int>("CloseOrder", typeof(int), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the CloseOrder operation.
        /// </summary>
        public InvokeOperation<int> CloseOrder(int outletCode, int orderNumber, System.DateTime tradingDate) {
            // Same keys as the callback overload.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("outletCode", outletCode);
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("CloseOrder", parameters);
            // Without a callback, the caller watches the returned operation for completion and
            // errors.
            return ((InvokeOperation<int>)(this.InvokeOperation("CloseOrder", typeof(int), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the DeleteAllOpenOrdersByOnlineID operation.
        /// </summary>
        /// <param name="callback">Callback method to invoke on operation completion.</param>
        /// <param name="userState">State to pass to the InvokeOperation.</param>
        public InvokeOperation DeleteAllOpenOrdersByOnlineID(string onlineID, Action<InvokeOperation> callback, object userState) {
            // onlineID is a string key, while the per-user queries take a Guid userID.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("onlineID", onlineID);
            // Validation runs before the POST is sent.
            this.ValidateMethod("DeleteAllOpenOrdersByOnlineID", parameters);
            // The void return type yields a plain InvokeOperation with no value. Callers learn
            // success only through HasError on completion.
            return this.InvokeOperation("DeleteAllOpenOrdersByOnlineID", typeof(void), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the DeleteAllOpenOrdersByOnlineID operation.
        /// </summary>
        public InvokeOperation DeleteAllOpenOrdersByOnlineID(string onlineID) {
            // Same single key as the callback overload.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("onlineID", onlineID);
            this.ValidateMethod("DeleteAllOpenOrdersByOnlineID", parameters);
            // Without a callback, the returned InvokeOperation is the only way to learn whether
            // the deletion succeeded.
            return this.InvokeOperation("DeleteAllOpenOrdersByOnlineID", typeof(void), parameters, true, null, null);
        }
        
        /// <summary>
        /// Invokes the DeleteFavorite operation.
        /// </summary>
        /// <param name="callback">Callback method to invoke on operation completion.</param>
        /// <param name="userState">State to pass to the InvokeOperation.</param>
        public InvokeOperation<bool> DeleteFavorite(int favoriteCode, System.Guid userID, Action<InvokeOperation<bool>> callback, object userState) {
            // favoriteCode and a Guid userID travel together.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("favoriteCode", favoriteCode);
            parameters.Add("userID", userID);
            this.ValidateMethod("DeleteFavorite", parameters);
            // The bool result is read from Value once the operation completes.
            return this.InvokeOperation<bool>("DeleteFavorite", typeof(bool), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the DeleteFavorite operation.
        /// </summary>
        public InvokeOperation<bool> DeleteFavorite(int favoriteCode, System.Guid userID) {
            // Same two keys as the callback overload.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("favoriteCode", favoriteCode);
            parameters.Add("userID", userID);
            this.ValidateMethod("DeleteFavorite", parameters);
            // The cast gives callers a typed Value without a callback.
            return ((InvokeOperation<bool>)(this.InvokeOperation("DeleteFavorite", typeof(bool), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the EraseOpenOrder operation.
        /// </summary>
        /// <param name="callback">Callback method to invoke on operation completion.</param>
        /// <param name="userState">State to pass to the InvokeOperation.</param>
        public InvokeOperation EraseOpenOrder(OpenOrder order, Action<InvokeOperation> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The whole entity is serialized as the argument. The server receives a copy of its
            // current client-side values.
            parameters.Add("order", order);
            // Validation runs on the entity argument before anything is sent.
            this.ValidateMethod("EraseOpenOrder", parameters);
            // Returns no value, and this call leaves the local OpenOrders set as it is, so the
            // erased order stays there until the caller removes or detaches it.
            return this.InvokeOperation("EraseOpenOrder", typeof(void), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the EraseOpenOrder operation.
        /// </summary>
        public InvokeOperation EraseOpenOrder(OpenOrder order) {
            // Same single key as the callback overload.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("order", order);
            this.ValidateMethod("EraseOpenOrder", parameters);
            // Without a callback, completion and errors are observed on the returned operation.
            return this.InvokeOperation("EraseOpenOrder", typeof(void), parameters, true, null, null);
        }
        
        /// <summary>
        /// Invokes the GetReceipt operation.
        /// </summary>
        /// <param name="callback">Callback method to invoke on operation completion.</param>
        /// <param name="userState">State to pass to the InvokeOperation.</param>
        public InvokeOperation<string> GetReceipt(int outletCode, int orderNumber, System.DateTime tradingDate, Action<InvokeOperation<string>> callback, object userState) {
            // Outlet first, then order number and trading date.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("outletCode", outletCode);
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("GetReceipt", parameters);
            // The receipt comes back as a single string in Value.
            return this.InvokeOperation<string>("GetReceipt", typeof(string), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the GetReceipt operation.
        /// </summary>
        public InvokeOperation<string> GetReceipt(int outletCode, int orderNumber, System.DateTime tradingDate) {
            // Same keys as the callback overload.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("outletCode", outletCode);
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("GetReceipt", parameters);
            // The string is available in Value only after completion.
            return ((InvokeOperation<string>)(this.InvokeOperation("GetReceipt", typeof(string), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the IsOrderStillOpen operation.
        /// </summary>
        /// <param name="callback">Callback method to invoke on operation completion.</param>
        /// <param name="userState">State to pass to the InvokeOperation.</param>
        public InvokeOperation<bool> IsOrderStillOpen(OpenOrder currentOrder, Action<InvokeOperation<bool>> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The whole order entity is sent. The server decides on its own data whether the order
            // is still open.
            parameters.Add("currentOrder", currentOrder);
            // Validation runs before the entity is sent.
            this.ValidateMethod("IsOrderStillOpen", parameters);
            // Value holds the server's bool answer once the operation completes.
            return this.InvokeOperation<bool>("IsOrderStillOpen", typeof(bool), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the IsOrderStillOpen operation.
        /// </summary>
        public InvokeOperation<bool> IsOrderStillOpen(OpenOrder currentOrder) {
            // Same single key as the callback overload.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("currentOrder", currentOrder);
            this.ValidateMethod("IsOrderStillOpen", parameters);
            // Without a callback, Value is read after the returned operation completes.
            return ((InvokeOperation<bool>)(this.InvokeOperation("IsOrderStillOpen", typeof(bool), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the MoveOrderAndRepriceItems operation.
        /// </summary>
        /// <param name="callback">Callback method to invoke on operation completion.</param>
        /// <param name="userState">State to pass to the InvokeOperation.</param>
        public InvokeOperation<int> MoveOrderAndRepriceItems(int orderNumber, System.DateTime tradingdate, int currentOutletCode, int newOutletCode, Action<InvokeOperation<int>> callback, object userState) {
            // orderNumber comes first here, then the trading date, with the two outlet codes last.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("orderNumber", orderNumber);
            // The key is spelled "tradingdate" in lowercase to match this operation's server
            // parameter.
            parameters.Add("tradingdate", tradingdate);
            parameters.Add("currentOutletCode", currentOutletCode);
            // The two outlet codes are separate int keys, so swapping them compiles.
            parameters.Add("newOutletCode", newOutletCode);
            this.ValidateMethod("MoveOrderAndRepriceItems", parameters);
            // Returns an int whose meaning is defined on the server.
            return this.InvokeOperation<int>("MoveOrderAndRepriceItems", typeof(int), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the MoveOrderAndRepriceItems operation.
        /// </summary>
        public InvokeOperation<int> MoveOrderAndRepriceItems(int orderNumber, System.DateTime tradingdate, int currentOutletCode, int newOutletCode) {
            // Same keys as the callback overload, including the lowercase "tradingdate".
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("tradingdate", tradingdate);
            parameters.Add("currentOutletCode", currentOutletCode);
            parameters.Add("newOutletCode", newOutletCode);
            this.ValidateMethod("MoveOrderAndRepriceItems", parameters);
            // The int result is read from Value after completion.
            return ((InvokeOperation<int>)(this.InvokeOperation("MoveOrderAndRepriceItems", typeof(int), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the PingStore operation.
        /// </summary>
        /// <param name="callback">Callback method to invoke on operation completion.</param>
        /// <param name="userState">State to pass to the InvokeOperation.</param>
        public InvokeOperation<bool> PingStore(int outletCode, Action<InvokeOperation<bool>> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Takes only the outlet. It reports whether that store answers before an order is sent
            // to it.
            parameters.Add("outletCode", outletCode);
            // Validation runs before the POST is sent.
            this.ValidateMethod("PingStore", parameters);
            // The answer arrives in Value.
            return this.InvokeOperation<bool>("PingStore", typeof(bool), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the PingStore operation.
        /// </summary>
        public InvokeOperation<bool> PingStore(int outletCode) {
            // Same single key as the callback overload.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("outletCode", outletCode);
            this.ValidateMethod("PingStore", parameters);
            // Without a callback, the caller watches the returned operation.
            return ((InvokeOperation<bool>)(this.InvokeOperation("PingStore", typeof(bool), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the SendOrderToSolleVia operation.
        /// </summary>
        /// <param name="callback">Callback method to invoke on operation completion.</param>
        /// <param name="userState">State to pass to the InvokeOperation.</param>
        public InvokeOperation<bool> SendOrderToSolleVia(int orderNumber, int outletCode, System.DateTime tradingDate, Action<InvokeOperation<bool>> callback, object userState) {
            // Pass the same order, outlet and trading date used when the order was built. A
            // mismatch sends a different order or none.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Order number first, then outlet, then trading date.
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("outletCode", outletCode);
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("SendOrderToSolleVia", parameters);
            // The bool result comes back in Value. This call runs under the ten-minute send
            // timeout set in OnCreated.
            return this.InvokeOperation<bool>("SendOrderToSolleVia", typeof(bool), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the SendOrderToSolleVia operation.
        /// </summary>
        public InvokeOperation<bool> SendOrderToSolleVia(int orderNumber, int outletCode, System.DateTime tradingDate) {
            // Same keys and order as the callback overload.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("orderNumber", orderNumber);
            parameters.Add("outletCode", outletCode);
            parameters.Add("tradingDate", tradingDate);
            this.ValidateMethod("SendOrderToSolleVia", parameters);
            // The cast gives a typed Value without a callback.
            return ((InvokeOperation<bool>)(this.InvokeOperation("SendOrderToSolleVia", typeof(bool), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the TotalOrder operation.
        /// </summary>
        /// <param name="callback">Callback method to invoke on operation completion.</param>
        /// <param name="userState">State to pass to the InvokeOperation.</param>
        public InvokeOperation TotalOrder(int OutletCode, int OrderNumber, System.DateTime TradingDate, Action<InvokeOperation> callback, object userState) {
            // All three keys are capitalised for this operation: OutletCode, OrderNumber,
            // TradingDate.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("OutletCode", OutletCode);
            parameters.Add("OrderNumber", OrderNumber);
            parameters.Add("TradingDate", TradingDate);
            // Validation runs before the POST is sent.
            this.ValidateMethod("TotalOrder", parameters);
            // Returns no value. Updated totals must be re-queried afterwards, for example with
            // GetOpenOrders.
            return this.InvokeOperation("TotalOrder", typeof(void), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the TotalOrder operation.
        /// </summary>
        public InvokeOperation TotalOrder(int OutletCode, int OrderNumber, System.DateTime TradingDate) {
            // Same keys as the callback overload.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("OutletCode", OutletCode);
            parameters.Add("OrderNumber", OrderNumber);
            parameters.Add("TradingDate", TradingDate);
            this.ValidateMethod("TotalOrder", parameters);
            // Load keeps existing rows unchanged by default, so a reload after totalling needs
            // LoadBehavior.RefreshCurrent before new totals show on orders already in OpenOrders.
            return this.InvokeOperation("TotalOrder", typeof(void), parameters, true, null, null);
        }
        
        /// <summary>
        /// Invokes the UploadFile operation.
        /// </summary>
        /// <param name="callback">Callback method to invoke on operation completion.</param>
        /// <param name="userState">State to pass to the InvokeOperation.</param>
        public InvokeOperation UploadFile(byte[] file, string Name, Action<InvokeOperation> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The whole file travels in one message as a byte array. Large files are bound by the
            // service's message size limits and by the ten-minute send timeout.
            parameters.Add("file", file);
            // Name is capitalised as a key and is sent next to the bytes.
            parameters.Add("Name", Name);
            this.ValidateMethod("UploadFile", parameters);
            // A null file array is accepted by the dictionary; this method does not check it.
            return this.InvokeOperation("UploadFile", typeof(void), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the UploadFile operation.
        /// </summary>
        public InvokeOperation UploadFile(byte[] file, string Name) {
            // Same two keys as the callback overload.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("file", file);
            parameters.Add("Name", Name);
            this.ValidateMethod("UploadFile", parameters);
            // Without a callback, success shows only through the returned operation.
            return this.InvokeOperation("UploadFile", typeof(void), parameters, true, null, null);
        }
        
        /// <summary>
        /// Creates a new instance of the entity container for this DomainContext.
        /// </summary>
        /// <returns>The new entity container instance.</returns>
        protected override EntityContainer CreateEntityContainer() {
            // Called by the base class once per context. Every entity set in use must be
            // registered here.
            return new RemoteDataEntityContainer();
        }
        
        /// <summary>
        /// EntityContainer for the Online.SolleVia.Data.Web.RemoteData DomainService.
        /// </summary>
        internal sealed class RemoteDataEntityContainer : EntityContainer {
            
            /// <summary>
            /// Every entity type the service can return must be registered. A query that returns an
            /// unregistered type cannot load its results.
            /// </summary>
            public RemoteDataEntityContainer() {
                // Add, Edit and Remove let the client queue changes for this type, which
                // SubmitChanges then sends. The server must expose the matching insert, update and
                // delete methods, or the submit fails.
                this.CreateEntitySet<Adjust>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // Editable, so these rows can be queued for insert, update and delete.
                this.CreateEntitySet<aspnetMembershipExtra>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // ClosedOrder accepts all three kinds of change, while the closed-order tax
                // itemizer type below does not.
                this.CreateEntitySet<ClosedOrder>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // ClosedOrderItem is editable like ClosedOrder.
                this.CreateEntitySet<ClosedOrderItem>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // Registered with no operations, so these rows are read-only on the client.
                // Adding, editing or removing one throws instead of queuing a change. This set is
                // reached only through the entity container and has no public property.
                this.CreateEntitySet<ClosedOrderTaxItemizer>(EntitySetOperations.None);
                // ClosedPayment is editable, unlike OpenPayment further down.
                this.CreateEntitySet<ClosedPayment>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // Read-only. Directions results come back from GetOsmDirections and are never
                // submitted.
                this.CreateEntitySet<GeoData>(EntitySetOperations.None);
                // ImageInformation is read-only.
                this.CreateEntitySet<ImageInformation>(EntitySetOperations.None);
                // LoyaltyOffer is read-only.
                this.CreateEntitySet<LoyaltyOffer>(EntitySetOperations.None);
                // Modifier is editable.
                this.CreateEntitySet<Modifier>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // OnlineAdverb is read-only.
                this.CreateEntitySet<OnlineAdverb>(EntitySetOperations.None);
                // The group type is editable, and its items on the next line are editable too.
                this.CreateEntitySet<OnlineBaseSalesItemGroup>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // Items are editable, so setting their group link can be queued as an update.
                this.CreateEntitySet<OnlineBaseSalesItemGroupItem>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // Favourites are editable, so new favourites can be queued for insert while their
                // nlFavoriteCode is still 0.
                this.CreateEntitySet<OnlineFavorite>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // Favourite lines are editable alongside their favourites.
                this.CreateEntitySet<OnlineFavoriteItem>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // The type keyed by ItemType alone is read-only.
                this.CreateEntitySet<OnlineItemsByItemCode>(EntitySetOperations.None);
                // OnlineModifyingItem is read-only.
                this.CreateEntitySet<OnlineModifyingItem>(EntitySetOperations.None);
                // OnlinePackageGroup is read-only.
                this.CreateEntitySet<OnlinePackageGroup>(EntitySetOperations.None);
                // Read-only, and exposed only through the container because no property wraps it.
                // It arrives with other query results and is never submitted.
                this.CreateEntitySet<OnlinePackageGroupAssociatedItemAutoAdjust>(EntitySetOperations.None);
                // OnlinePackageItem is read-only.
                this.CreateEntitySet<OnlinePackageItem>(EntitySetOperations.None);
                // Read-only with no property, reached only through EntityContainer.GetEntitySet.
                this.CreateEntitySet<OnlinePackageItemModifier>(EntitySetOperations.None);
                // OnlineProductModifier is editable.
                this.CreateEntitySet<OnlineProductModifier>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // Read-only with no property.
                this.CreateEntitySet<OnlineSalesItemImage>(EntitySetOperations.None);
                // OnlineSalesItemLookup is editable.
                this.CreateEntitySet<OnlineSalesItemLookup>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // OnlineSalesItemTime is editable.
                this.CreateEntitySet<OnlineSalesItemTime>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // OnlineWebPackageProductModifier is editable.
                this.CreateEntitySet<OnlineWebPackageProductModifier>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // OnlineWebProductGroup is editable.
                this.CreateEntitySet<OnlineWebProductGroup>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // OnlineWebSalesItemModifyingItem is editable.
                this.CreateEntitySet<OnlineWebSalesItemModifyingItem>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // Read-only with no property.
                this.CreateEntitySet<OnlineWebSalesMenuTime>(EntitySetOperations.None);
                // The tracking header type is editable.
                this.CreateEntitySet<OpenAdjustmentsTracking>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // The tracking item type is read-only and has no property, though its header type
                // is editable.
                this.CreateEntitySet<OpenAdjustmentsTrackingItem>(EntitySetOperations.None);
                // OpenOrder is editable, so loaded orders can be changed locally and submitted.
                this.CreateEntitySet<OpenOrder>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // OpenOrderItem is editable.
                this.CreateEntitySet<OpenOrderItem>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // OpenOrderTaxItemizer is editable, unlike its closed-order counterpart.
                this.CreateEntitySet<OpenOrderTaxItemizer>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // Read-only even though MakePayment returns these rows. A payment changes only
                // through server operations, never through SubmitChanges.
                this.CreateEntitySet<OpenPayment>(EntitySetOperations.None);
                // Outlet is editable.
                this.CreateEntitySet<Outlet>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // The transaction type is editable.
                this.CreateEntitySet<PayPalTransaction>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // SalesArea is editable.
                this.CreateEntitySet<SalesArea>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // Read-only, with no public property. It is kept only so related rows can resolve
                // against it.
                this.CreateEntitySet<SalesItem>(EntitySetOperations.None);
                // SalesItemImage is editable, including rows that came from the popup-info query.
                this.CreateEntitySet<SalesItemImage>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // SalesMenu is editable.
                this.CreateEntitySet<SalesMenu>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // SalesMenuItem is editable.
                this.CreateEntitySet<SalesMenuItem>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // ServerErrorLog is editable, so error rows can be queued as inserts.
                this.CreateEntitySet<ServerErrorLog>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // StoreClosedTime is read-only.
                this.CreateEntitySet<StoreClosedTime>(EntitySetOperations.None);
                // Read-only. Store locations come from lookup queries and cannot be changed
                // through SubmitChanges.
                this.CreateEntitySet<StoreLocation>(EntitySetOperations.None);
                // WebAdjustment is editable.
                this.CreateEntitySet<WebAdjustment>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // WebModifyingItem is editable.
                this.CreateEntitySet<WebModifyingItem>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // Read-only with no property.
                this.CreateEntitySet<WebOutletParameter>(EntitySetOperations.None);
                // WebPrepTime is read-only.
                this.CreateEntitySet<WebPrepTime>(EntitySetOperations.None);
                // WebProductGroup is editable.
                this.CreateEntitySet<WebProductGroup>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // WebProductGroupHeader is editable.
                this.CreateEntitySet<WebProductGroupHeader>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // WebProductHeader is editable.
                this.CreateEntitySet<WebProductHeader>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // WebProductMapping is editable.
                this.CreateEntitySet<WebProductMapping>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // WebSalesMenu is editable.
                this.CreateEntitySet<WebSalesMenu>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // WebSalesMenuItem is read-only, though WebSalesMenu above is editable.
                this.CreateEntitySet<WebSalesMenuItem>(EntitySetOperations.None);
                // Read-only with no property.
                this.CreateEntitySet<WebSalesMenuItemCombo>(EntitySetOperations.None);
                // WebStockModifier is editable.
                this.CreateEntitySet<WebStockModifier>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // WebUserFavorite is editable.
                this.CreateEntitySet<WebUserFavorite>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // WebUserFavoriteItem is editable.
                this.CreateEntitySet<WebUserFavoriteItem>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
            }
        }
        
        /// <summary>
        /// Contract for the Online.SolleVia.Data.Web.RemoteData DomainService.
        /// </summary>
        [System.ServiceModel.ServiceContractAttribute()]
        public interface IRemoteDataContract {
            
            /// <summary>
            /// Action strings tie each Begin method to the server operation. Changing one breaks
            /// the call even though it still compiles.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/AddOrderToFavorites", ReplyAction="http://tempuri.org/RemoteData/AddOrderToFavoritesResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/AddOrderToFavoritesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginAddOrderToFavorites(int orderNumber, int outletCode, System.DateTime tradingDate, System.Guid userID, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Every Begin must have a matching End with the operation's return type. WCF pairs
            /// them by name for the async pattern.
            /// </summary>
            bool EndAddOrderToFavorites(System.IAsyncResult result);
            
            /// <summary>
            /// No WebGet, so AddPromotion travels as POST. Its parameter names match the
            /// capitalised keys used in RemoteData.AddPromotion.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/AddPromotion", ReplyAction="http://tempuri.org/RemoteData/AddPromotionResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/AddPromotionDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginAddPromotion(int OutletCode, int OrderNumber, System.DateTime TradingDate, int AdjustmentReferenceNumber, int nlWebPromotionalCode, string userID, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// The int returned here is what the InvokeOperation&lt;int&gt; exposes as Value.
            /// </summary>
            int EndAddPromotion(System.IAsyncResult result);
            
            /// <summary>
            /// CancelOrder has no WebGet and goes as POST, with the outlet first as in the context
            /// method.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/CancelOrder", ReplyAction="http://tempuri.org/RemoteData/CancelOrderResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/CancelOrderDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginCancelOrder(int outletCode, int orderNumber, System.DateTime tradingDate, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// The int from the server becomes Value on the CancelOrder operation.
            /// </summary>
            int EndCancelOrder(System.IAsyncResult result);
            
            /// <summary>
            /// CloseOrder is a POST operation with the same parameters as CancelOrder.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/CloseOrder", ReplyAction="http://tempuri.org/RemoteData/CloseOrderResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/CloseOrderDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginCloseOrder(int outletCode, int orderNumber, System.DateTime tradingDate, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// The int result of CloseOrder.
            /// </summary>
            int EndCloseOrder(System.IAsyncResult result);
            
            /// <summary>
            /// A POST operation taking one string.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/DeleteAllOpenOrdersByOnlineID", ReplyAction="http://tempuri.org/RemoteData/DeleteAllOpenOrdersByOnlineIDResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/DeleteAllOpenOrdersByOnlineIDDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginDeleteAllOpenOrdersByOnlineID(string onlineID, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// A void End: the reply carries no value, only success or a DomainServiceFault.
            /// </summary>
            void EndDeleteAllOpenOrdersByOnlineID(System.IAsyncResult result);
            
            /// <summary>
            /// DeleteCoupons is declared with WebGet and a QueryResult, so it is shaped as a query
            /// and runs as GET.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/DeleteCoupons", ReplyAction="http://tempuri.org/RemoteData/DeleteCouponsResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/DeleteCouponsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginDeleteCoupons(int orderNumber, int outletCode, System.DateTime tradingDate, string adjustmentList, string userID, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Query operations return QueryResult wrappers. The context then loads these into the
            /// entity sets.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenOrder> EndDeleteCoupons(System.IAsyncResult result);
            
            /// <summary>
            /// DeleteFavorite is a POST operation taking an int and a Guid.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/DeleteFavorite", ReplyAction="http://tempuri.org/RemoteData/DeleteFavoriteResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/DeleteFavoriteDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginDeleteFavorite(int favoriteCode, System.Guid userID, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// The bool result of DeleteFavorite.
            /// </summary>
            bool EndDeleteFavorite(System.IAsyncResult result);
            
            /// <summary>
            /// EraseOpenOrder takes an entity, so the POST body carries the serialized OpenOrder.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/EraseOpenOrder", ReplyAction="http://tempuri.org/RemoteData/EraseOpenOrderResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/EraseOpenOrderDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginEraseOpenOrder(OpenOrder order, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Void result for EraseOpenOrder.
            /// </summary>
            void EndEraseOpenOrder(System.IAsyncResult result);
            
            /// <summary>
            /// A parameterless Begin takes only the callback and the state.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetAdjust", ReplyAction="http://tempuri.org/RemoteData/GetAdjustResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetAdjustDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetAdjust(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// QueryResult of Adjust rows.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<Adjust> EndGetAdjust(System.IAsyncResult result);
            
            /// <summary>
            /// The parameter name IsDemo matches the dictionary key in GetAllStoresQuery exactly.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetAllStores", ReplyAction="http://tempuri.org/RemoteData/GetAllStoresResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetAllStoresDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetAllStores(bool IsDemo, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// StoreLocation results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<StoreLocation> EndGetAllStores(System.IAsyncResult result);
            
            /// <summary>
            /// The operation name keeps its underscores in both the Action and the method name.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetAspnet_Membership_Extra", ReplyAction="http://tempuri.org/RemoteData/GetAspnet_Membership_ExtraResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetAspnet_Membership_ExtraDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetAspnet_Membership_Extra(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// aspnetMembershipExtra results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<aspnetMembershipExtra> EndGetAspnet_Membership_Extra(System.IAsyncResult result);
            
            /// <summary>
            /// outletCode comes first here, matching GetClosedOrderQuery.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetClosedOrder", ReplyAction="http://tempuri.org/RemoteData/GetClosedOrderResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetClosedOrderDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetClosedOrder(int outletCode, int orderNumber, System.DateTime tradingDate, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// ClosedOrder results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<ClosedOrder> EndGetClosedOrder(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetClosedOrderAll", ReplyAction="http://tempuri.org/RemoteData/GetClosedOrderAllResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetClosedOrderAllDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetClosedOrderAll(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// ClosedOrder results, like GetClosedOrder.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<ClosedOrder> EndGetClosedOrderAll(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetClosedOrderItem", ReplyAction="http://tempuri.org/RemoteData/GetClosedOrderItemResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetClosedOrderItemDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetClosedOrderItem(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// ClosedOrderItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<ClosedOrderItem> EndGetClosedOrderItem(System.IAsyncResult result);
            
            /// <summary>
            /// A Guid userID, as in the context method.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetClosedOrdersByOnlineID", ReplyAction="http://tempuri.org/RemoteData/GetClosedOrdersByOnlineIDResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetClosedOrdersByOnlineIDDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetClosedOrdersByOnlineID(System.Guid userID, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// ClosedOrder results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<ClosedOrder> EndGetClosedOrdersByOnlineID(System.IAsyncResult result);
            
            /// <summary>
            /// orderNumber first, matching GetClosedPaymentQuery.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetClosedPayment", ReplyAction="http://tempuri.org/RemoteData/GetClosedPaymentResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetClosedPaymentDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetClosedPayment(int orderNumber, int outletCode, System.DateTime tradingDate, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// ClosedPayment results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<ClosedPayment> EndGetClosedPayment(System.IAsyncResult result);
            
            /// <summary>
            /// Same single Guid parameter as GetClosedOrdersByOnlineID.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetCurrentClosedOrdersByOnlineID", ReplyAction="http://tempuri.org/RemoteData/GetCurrentClosedOrdersByOnlineIDResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetCurrentClosedOrdersByOnlineIDDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetCurrentClosedOrdersByOnlineID(System.Guid userID, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// ClosedOrder results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<ClosedOrder> EndGetCurrentClosedOrdersByOnlineID(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetImages", ReplyAction="http://tempuri.org/RemoteData/GetImagesResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetImagesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetImages(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// ImageInformation results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<ImageInformation> EndGetImages(System.IAsyncResult result);
            
            /// <summary>
            /// A single int itemCode.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetItemsByItemCode", ReplyAction="http://tempuri.org/RemoteData/GetItemsByItemCodeResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetItemsByItemCodeDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetItemsByItemCode(int itemCode, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineItemsByItemCode results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineItemsByItemCode> EndGetItemsByItemCode(System.IAsyncResult result);
            
            /// <summary>
            /// A string address sent as a GET parameter.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetLongLatByAddress", ReplyAction="http://tempuri.org/RemoteData/GetLongLatByAddressResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetLongLatByAddressDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetLongLatByAddress(string address, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// StoreLocation results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<StoreLocation> EndGetLongLatByAddress(System.IAsyncResult result);
            
            /// <summary>
            /// The same three order values as GetClosedPayment.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetLoyaltyOffers", ReplyAction="http://tempuri.org/RemoteData/GetLoyaltyOffersResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetLoyaltyOffersDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetLoyaltyOffers(int orderNumber, int outletCode, System.DateTime tradingDate, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// LoyaltyOffer results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<LoyaltyOffer> EndGetLoyaltyOffers(System.IAsyncResult result);
            
            /// <summary>
            /// outletCode before menuCode.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetMenuItemsByMenuCode", ReplyAction="http://tempuri.org/RemoteData/GetMenuItemsByMenuCodeResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetMenuItemsByMenuCodeDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetMenuItemsByMenuCode(int outletCode, int menuCode, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// WebSalesMenuItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<WebSalesMenuItem> EndGetMenuItemsByMenuCode(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetModifier", ReplyAction="http://tempuri.org/RemoteData/GetModifierResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetModifierDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetModifier(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Modifier results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<Modifier> EndGetModifier(System.IAsyncResult result);
            
            /// <summary>
            /// Two doubles and an int count.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetNearestStores", ReplyAction="http://tempuri.org/RemoteData/GetNearestStoresResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetNearestStoresDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetNearestStores(double latitude, double longitude, int numberOfStoresToReturn, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// StoreLocation results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<StoreLocation> EndGetNearestStores(System.IAsyncResult result);
            
            /// <summary>
            /// Capitalised OutletCode, matching the dictionary key.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetNewOrder", ReplyAction="http://tempuri.org/RemoteData/GetNewOrderResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetNewOrderDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetNewOrder(int OutletCode, int utcOffset, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OpenOrder results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenOrder> EndGetNewOrder(System.IAsyncResult result);
            
            /// <summary>
            /// Sixteen parameters plus callback and state, in the same order and spelling as the
            /// dictionary keys.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetNewOrderItem", ReplyAction="http://tempuri.org/RemoteData/GetNewOrderItemResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetNewOrderItemDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetNewOrderItem(int OrderNumber, int OutletCode, System.DateTime TradingDate, int ItemType, int ItemCode, int Quantity, int ParentItemCode, int ProductModifierCode, int AdverbCode, int AssociatedGroupCode, bool ContributePrice, string Instructions, int nlOrderItemNumber, string mask, string modifierMask, int adjustmentCode, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OpenOrderItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenOrderItem> EndGetNewOrderItem(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlineAdverbs", ReplyAction="http://tempuri.org/RemoteData/GetOnlineAdverbsResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlineAdverbsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlineAdverbs(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineAdverb results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineAdverb> EndGetOnlineAdverbs(System.IAsyncResult result);
            
            /// <summary>
            /// A single int baseSalesItem.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlineBaseSalesItemGroup", ReplyAction="http://tempuri.org/RemoteData/GetOnlineBaseSalesItemGroupResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlineBaseSalesItemGroupDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlineBaseSalesItemGroup(int baseSalesItem, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineBaseSalesItemGroup results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineBaseSalesItemGroup> EndGetOnlineBaseSalesItemGroup(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlineBaseSalesItemGroupItem", ReplyAction="http://tempuri.org/RemoteData/GetOnlineBaseSalesItemGroupItemResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlineBaseSalesItemGroupItemDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlineBaseSalesItemGroupItem(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineBaseSalesItemGroupItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineBaseSalesItemGroupItem> EndGetOnlineBaseSalesItemGroupItem(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlineFavorite", ReplyAction="http://tempuri.org/RemoteData/GetOnlineFavoriteResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlineFavoriteDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlineFavorite(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineFavorite results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineFavorite> EndGetOnlineFavorite(System.IAsyncResult result);
            
            /// <summary>
            /// A single Guid userID.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlineFavoriteByUserID", ReplyAction="http://tempuri.org/RemoteData/GetOnlineFavoriteByUserIDResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlineFavoriteByUserIDDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlineFavoriteByUserID(System.Guid userID, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineFavorite results, like GetOnlineFavorite.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineFavorite> EndGetOnlineFavoriteByUserID(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlineFavoriteItem", ReplyAction="http://tempuri.org/RemoteData/GetOnlineFavoriteItemResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlineFavoriteItemDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlineFavoriteItem(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineFavoriteItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineFavoriteItem> EndGetOnlineFavoriteItem(System.IAsyncResult result);
            
            /// <summary>
            /// Capitalised SalesItemCode and OutletCode, matching the dictionary keys.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlineModifyingItems", ReplyAction="http://tempuri.org/RemoteData/GetOnlineModifyingItemsResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlineModifyingItemsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlineModifyingItems(int SalesItemCode, int OutletCode, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineModifyingItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineModifyingItem> EndGetOnlineModifyingItems(System.IAsyncResult result);
            
            /// <summary>
            /// storeNumber and a string excludePackageGroups, as in the context method.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlinePackageGroups", ReplyAction="http://tempuri.org/RemoteData/GetOnlinePackageGroupsResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlinePackageGroupsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlinePackageGroups(int salesItemCode, int associatedGroup, int storeNumber, string excludePackageGroups, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlinePackageGroup results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlinePackageGroup> EndGetOnlinePackageGroups(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlinePackageItems", ReplyAction="http://tempuri.org/RemoteData/GetOnlinePackageItemsResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlinePackageItemsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlinePackageItems(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlinePackageItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlinePackageItem> EndGetOnlinePackageItems(System.IAsyncResult result);
            
            /// <summary>
            /// itemCode, outletCode, then a bool.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlineProductModifiers", ReplyAction="http://tempuri.org/RemoteData/GetOnlineProductModifiersResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlineProductModifiersDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlineProductModifiers(int itemCode, int outletCode, bool onlyWebItems, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineProductModifier results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineProductModifier> EndGetOnlineProductModifiers(System.IAsyncResult result);
            
            /// <summary>
            /// outletCode first, then productGroup and the bool.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlineProductModifiersByProductGroup", ReplyAction="http://tempuri.org/RemoteData/GetOnlineProductModifiersByProductGroupResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlineProductModifiersByProductGroupDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlineProductModifiersByProductGroup(int outletCode, int productGroup, bool onlyWebItems, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineProductModifier results, shared with the by-item operation.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineProductModifier> EndGetOnlineProductModifiersByProductGroup(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlineSalesItemLookup", ReplyAction="http://tempuri.org/RemoteData/GetOnlineSalesItemLookupResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlineSalesItemLookupDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlineSalesItemLookup(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineSalesItemLookup results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineSalesItemLookup> EndGetOnlineSalesItemLookup(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlineSalesItemTime", ReplyAction="http://tempuri.org/RemoteData/GetOnlineSalesItemTimeResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlineSalesItemTimeDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlineSalesItemTime(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineSalesItemTime results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineSalesItemTime> EndGetOnlineSalesItemTime(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlineWebPackageProductModifier", ReplyAction="http://tempuri.org/RemoteData/GetOnlineWebPackageProductModifierResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlineWebPackageProductModifierDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlineWebPackageProductModifier(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineWebPackageProductModifier results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineWebPackageProductModifier> EndGetOnlineWebPackageProductModifier(System.IAsyncResult result);
            
            /// <summary>
            /// itemCode then outletCode.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlineWebProductGroup", ReplyAction="http://tempuri.org/RemoteData/GetOnlineWebProductGroupResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlineWebProductGroupDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlineWebProductGroup(int itemCode, int outletCode, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineWebProductGroup results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineWebProductGroup> EndGetOnlineWebProductGroup(System.IAsyncResult result);
            
            /// <summary>
            /// Capital O in OnlyWebItems, matching this operation's dictionary key.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOnlineWebSalesItemModifyingItems", ReplyAction="http://tempuri.org/RemoteData/GetOnlineWebSalesItemModifyingItemsResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOnlineWebSalesItemModifyingItemsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOnlineWebSalesItemModifyingItems(int itemType, int itemCode, bool OnlyWebItems, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OnlineWebSalesItemModifyingItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OnlineWebSalesItemModifyingItem> EndGetOnlineWebSalesItemModifyingItems(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOpenAdjustmentsTracking", ReplyAction="http://tempuri.org/RemoteData/GetOpenAdjustmentsTrackingResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOpenAdjustmentsTrackingDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOpenAdjustmentsTracking(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OpenAdjustmentsTracking results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenAdjustmentsTracking> EndGetOpenAdjustmentsTracking(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOpenOrderHeader", ReplyAction="http://tempuri.org/RemoteData/GetOpenOrderHeaderResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOpenOrderHeaderDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOpenOrderHeader(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OpenOrder results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenOrder> EndGetOpenOrderHeader(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOpenOrderItems", ReplyAction="http://tempuri.org/RemoteData/GetOpenOrderItemsResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOpenOrderItemsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOpenOrderItems(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OpenOrderItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenOrderItem> EndGetOpenOrderItems(System.IAsyncResult result);
            
            /// <summary>
            /// Lowercase ordernumber, matching the dictionary key.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOpenOrderItemsByOrder", ReplyAction="http://tempuri.org/RemoteData/GetOpenOrderItemsByOrderResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOpenOrderItemsByOrderDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOpenOrderItemsByOrder(int ordernumber, int outletCode, System.DateTime tradingDate, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OpenOrderItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenOrderItem> EndGetOpenOrderItemsByOrder(System.IAsyncResult result);
            
            /// <summary>
            /// Lowercase ordernumber plus parentItem.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOpenOrderItemsByParentItem", ReplyAction="http://tempuri.org/RemoteData/GetOpenOrderItemsByParentItemResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOpenOrderItemsByParentItemDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOpenOrderItemsByParentItem(int ordernumber, int outletCode, System.DateTime tradingDate, int parentItem, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OpenOrderItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenOrderItem> EndGetOpenOrderItemsByParentItem(System.IAsyncResult result);
            
            /// <summary>
            /// Lowercase ordernumber.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOpenOrders", ReplyAction="http://tempuri.org/RemoteData/GetOpenOrdersResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOpenOrdersDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOpenOrders(int ordernumber, int outletCode, System.DateTime tradingDate, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OpenOrder results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenOrder> EndGetOpenOrders(System.IAsyncResult result);
            
            /// <summary>
            /// Same three parameters as GetOpenOrders.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOpenOrdersWithSalesTimes", ReplyAction="http://tempuri.org/RemoteData/GetOpenOrdersWithSalesTimesResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOpenOrdersWithSalesTimesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOpenOrdersWithSalesTimes(int ordernumber, int outletCode, System.DateTime tradingDate, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OpenOrder results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenOrder> EndGetOpenOrdersWithSalesTimes(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOpenOrderTaxItemizers", ReplyAction="http://tempuri.org/RemoteData/GetOpenOrderTaxItemizersResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOpenOrderTaxItemizersDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOpenOrderTaxItemizers(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OpenOrderTaxItemizer results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenOrderTaxItemizer> EndGetOpenOrderTaxItemizers(System.IAsyncResult result);
            
            /// <summary>
            /// Four doubles, source pair first.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOsmDirections", ReplyAction="http://tempuri.org/RemoteData/GetOsmDirectionsResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOsmDirectionsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOsmDirections(double sourceLat, double sourceLng, double destLat, double destLng, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// GeoData results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<GeoData> EndGetOsmDirections(System.IAsyncResult result);
            
            /// <summary>
            /// A single int outletCode.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetOutlets", ReplyAction="http://tempuri.org/RemoteData/GetOutletsResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetOutletsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetOutlets(int outletCode, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Outlet results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<Outlet> EndGetOutlets(System.IAsyncResult result);
            
            /// <summary>
            /// orderNumber, outletCode, tradingDate.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetPayPalTransaction", ReplyAction="http://tempuri.org/RemoteData/GetPayPalTransactionResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetPayPalTransactionDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetPayPalTransaction(int orderNumber, int outletCode, System.DateTime tradingDate, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Transaction results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<PayPalTransaction> EndGetPayPalTransaction(System.IAsyncResult result);
            
            /// <summary>
            /// A single decimal OrderValue.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetPrepTime", ReplyAction="http://tempuri.org/RemoteData/GetPrepTimeResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetPrepTimeDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetPrepTime(decimal OrderValue, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// WebPrepTime results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<WebPrepTime> EndGetPrepTime(System.IAsyncResult result);
            
            /// <summary>
            /// A Guid userID first, then outlet and trading date.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetPreviousOrder", ReplyAction="http://tempuri.org/RemoteData/GetPreviousOrderResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetPreviousOrderDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetPreviousOrder(System.Guid userID, int outletCode, System.DateTime tradingDate, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OpenOrder results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenOrder> EndGetPreviousOrder(System.IAsyncResult result);
            
            /// <summary>
            /// No WebGet, so this invoke travels as POST. Its string result is returned directly
            /// rather than loaded as entities.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetReceipt", ReplyAction="http://tempuri.org/RemoteData/GetReceiptResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetReceiptDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetReceipt(int outletCode, int orderNumber, System.DateTime tradingDate, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// A plain string End, not a QueryResult.
            /// </summary>
            string EndGetReceipt(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetSalesArea", ReplyAction="http://tempuri.org/RemoteData/GetSalesAreaResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetSalesAreaDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetSalesArea(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// SalesArea results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<SalesArea> EndGetSalesArea(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetSalesItemImage", ReplyAction="http://tempuri.org/RemoteData/GetSalesItemImageResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetSalesItemImageDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetSalesItemImage(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// SalesItemImage results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<SalesItemImage> EndGetSalesItemImage(System.IAsyncResult result);
            
            /// <summary>
            /// Four int parameters.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetSalesItemPopupInfo", ReplyAction="http://tempuri.org/RemoteData/GetSalesItemPopupInfoResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetSalesItemPopupInfoDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetSalesItemPopupInfo(int itemType, int itemCode, int outletCode, int productModifier, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// SalesItemImage results, the same type as GetSalesItemImage.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<SalesItemImage> EndGetSalesItemPopupInfo(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetSalesMenu", ReplyAction="http://tempuri.org/RemoteData/GetSalesMenuResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetSalesMenuDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetSalesMenu(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// SalesMenu results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<SalesMenu> EndGetSalesMenu(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetSalesMenuItem", ReplyAction="http://tempuri.org/RemoteData/GetSalesMenuItemResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetSalesMenuItemDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetSalesMenuItem(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// SalesMenuItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<SalesMenuItem> EndGetSalesMenuItem(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetServerErrorLog", ReplyAction="http://tempuri.org/RemoteData/GetServerErrorLogResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetServerErrorLogDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetServerErrorLog(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// ServerErrorLog results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<ServerErrorLog> EndGetServerErrorLog(System.IAsyncResult result);
            
            /// <summary>
            /// OutletCode, OrderDateTime, SalesAreaCode, all capitalised.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetStoreClosedTimes", ReplyAction="http://tempuri.org/RemoteData/GetStoreClosedTimesResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetStoreClosedTimesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetStoreClosedTimes(int OutletCode, System.DateTime OrderDateTime, int SalesAreaCode, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// StoreClosedTime results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<StoreClosedTime> EndGetStoreClosedTimes(System.IAsyncResult result);
            
            /// <summary>
            /// Two doubles and an int levelCode.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetStoresByLevelCode", ReplyAction="http://tempuri.org/RemoteData/GetStoresByLevelCodeResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetStoresByLevelCodeDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetStoresByLevelCode(double latitude, double longitude, int levelCode, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// StoreLocation results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<StoreLocation> EndGetStoresByLevelCode(System.IAsyncResult result);
            
            /// <summary>
            /// A single string couponCode.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetWebAdjustment", ReplyAction="http://tempuri.org/RemoteData/GetWebAdjustmentResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetWebAdjustmentDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetWebAdjustment(string couponCode, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// WebAdjustment results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<WebAdjustment> EndGetWebAdjustment(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetWebModifyingItem", ReplyAction="http://tempuri.org/RemoteData/GetWebModifyingItemResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetWebModifyingItemDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetWebModifyingItem(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// WebModifyingItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<WebModifyingItem> EndGetWebModifyingItem(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetWebProductGroup", ReplyAction="http://tempuri.org/RemoteData/GetWebProductGroupResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetWebProductGroupDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetWebProductGroup(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// WebProductGroup results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<WebProductGroup> EndGetWebProductGroup(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetWebProductGroupHeader", ReplyAction="http://tempuri.org/RemoteData/GetWebProductGroupHeaderResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetWebProductGroupHeaderDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetWebProductGroupHeader(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// WebProductGroupHeader results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<WebProductGroupHeader> EndGetWebProductGroupHeader(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetWebProductHeaders", ReplyAction="http://tempuri.org/RemoteData/GetWebProductHeadersResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetWebProductHeadersDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetWebProductHeaders(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// WebProductHeader results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<WebProductHeader> EndGetWebProductHeaders(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetWebProductMappings", ReplyAction="http://tempuri.org/RemoteData/GetWebProductMappingsResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetWebProductMappingsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetWebProductMappings(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// WebProductMapping results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<WebProductMapping> EndGetWebProductMappings(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetWebSalesMenuItems", ReplyAction="http://tempuri.org/RemoteData/GetWebSalesMenuItemsResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetWebSalesMenuItemsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetWebSalesMenuItems(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// WebSalesMenuItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<WebSalesMenuItem> EndGetWebSalesMenuItems(System.IAsyncResult result);
            
            /// <summary>
            /// outletCode and menuType.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetWebSalesMenus", ReplyAction="http://tempuri.org/RemoteData/GetWebSalesMenusResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetWebSalesMenusDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetWebSalesMenus(int outletCode, int menuType, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// WebSalesMenu results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<WebSalesMenu> EndGetWebSalesMenus(System.IAsyncResult result);
            
            /// <summary>
            /// menuType only.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetWebSalesMenusAll", ReplyAction="http://tempuri.org/RemoteData/GetWebSalesMenusAllResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetWebSalesMenusAllDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetWebSalesMenusAll(int menuType, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// WebSalesMenu results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<WebSalesMenu> EndGetWebSalesMenusAll(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetWebStockModifier", ReplyAction="http://tempuri.org/RemoteData/GetWebStockModifierResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetWebStockModifierDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetWebStockModifier(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// WebStockModifier results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<WebStockModifier> EndGetWebStockModifier(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetWebUserFavorite", ReplyAction="http://tempuri.org/RemoteData/GetWebUserFavoriteResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetWebUserFavoriteDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetWebUserFavorite(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// WebUserFavorite results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<WebUserFavorite> EndGetWebUserFavorite(System.IAsyncResult result);
            
            /// <summary>
            /// Parameterless query operation.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/GetWebUserFavoriteItem", ReplyAction="http://tempuri.org/RemoteData/GetWebUserFavoriteItemResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/GetWebUserFavoriteItemDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginGetWebUserFavoriteItem(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// WebUserFavoriteItem results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<WebUserFavoriteItem> EndGetWebUserFavoriteItem(System.IAsyncResult result);
            
            /// <summary>
            /// No WebGet, so the whole OpenOrder entity goes in a POST body.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/IsOrderStillOpen", ReplyAction="http://tempuri.org/RemoteData/IsOrderStillOpenResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/IsOrderStillOpenDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginIsOrderStillOpen(OpenOrder currentOrder, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// The bool answer of IsOrderStillOpen.
            /// </summary>
            bool EndIsOrderStillOpen(System.IAsyncResult result);
            
            /// <summary>
            /// MakePayment carries WebGet like the other queries, so the amount and method travel
            /// in the request URL.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/MakePayment", ReplyAction="http://tempuri.org/RemoteData/MakePaymentResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/MakePaymentDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginMakePayment(int outletCode, int orderNumber, System.DateTime tradingDate, decimal amount, int paymentMethod, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OpenPayment results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenPayment> EndMakePayment(System.IAsyncResult result);
            
            /// <summary>
            /// Lowercase tradingdate, matching the dictionary key.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/MoveOrderAndRepriceItems", ReplyAction="http://tempuri.org/RemoteData/MoveOrderAndRepriceItemsResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/MoveOrderAndRepriceItemsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginMoveOrderAndRepriceItems(int orderNumber, System.DateTime tradingdate, int currentOutletCode, int newOutletCode, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// The int result of MoveOrderAndRepriceItems.
            /// </summary>
            int EndMoveOrderAndRepriceItems(System.IAsyncResult result);
            
            /// <summary>
            /// A POST operation taking one int.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/PingStore", ReplyAction="http://tempuri.org/RemoteData/PingStoreResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/PingStoreDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginPingStore(int outletCode, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// The bool answer of PingStore.
            /// </summary>
            bool EndPingStore(System.IAsyncResult result);
            
            /// <summary>
            /// Five parameters, two of them outlet codes.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/ReOrderClosedOrder", ReplyAction="http://tempuri.org/RemoteData/ReOrderClosedOrderResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/ReOrderClosedOrderDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginReOrderClosedOrder(int orderNumber, int outletCode, System.DateTime tradingDate, int currentOutletCode, int utcOffset, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OpenOrder results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenOrder> EndReOrderClosedOrder(System.IAsyncResult result);
            
            /// <summary>
            /// favoriteCode, currentOutletCode, utcOffset.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/ReOrderFavorite", ReplyAction="http://tempuri.org/RemoteData/ReOrderFavoriteResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/ReOrderFavoriteDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [System.ServiceModel.Web.WebGetAttribute()]
            System.IAsyncResult BeginReOrderFavorite(int favoriteCode, int currentOutletCode, int utcOffset, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// OpenOrder results.
            /// </summary>
            System.ServiceModel.DomainServices.Client.QueryResult<OpenOrder> EndReOrderFavorite(System.IAsyncResult result);
            
            /// <summary>
            /// A POST operation taking the order's three values.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/SendOrderToSolleVia", ReplyAction="http://tempuri.org/RemoteData/SendOrderToSolleViaResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/SendOrderToSolleViaDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginSendOrderToSolleVia(int orderNumber, int outletCode, System.DateTime tradingDate, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// The bool result of the send.
            /// </summary>
            bool EndSendOrderToSolleVia(System.IAsyncResult result);
            
            /// <summary>
            /// Capitalised parameter names, matching the TotalOrder keys.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/TotalOrder", ReplyAction="http://tempuri.org/RemoteData/TotalOrderResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/TotalOrderDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginTotalOrder(int OutletCode, int OrderNumber, System.DateTime TradingDate, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Void result for TotalOrder.
            /// </summary>
            void EndTotalOrder(System.IAsyncResult result);
            
            /// <summary>
            /// The byte array and Name go in one POST body.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/UploadFile", ReplyAction="http://tempuri.org/RemoteData/UploadFileResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/UploadFileDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginUploadFile(byte[] file, string Name, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Void result for UploadFile.
            /// </summary>
            void EndUploadFile(System.IAsyncResult result);
            
            /// <summary>
            /// SubmitChanges carries every queued Add, Edit and Remove for the sets opened for
            /// change. It returns the entries with any server-side updates.
            /// </summary>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RemoteData/SubmitChanges", ReplyAction="http://tempuri.org/RemoteData/SubmitChangesResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/RemoteData/SubmitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginSubmitChanges(System.Collections.Generic.IEnumerable<System.ServiceModel.DomainServices.Client.ChangeSetEntry> changeSet, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// The returned entries are what the context applies back to its tracked entities after
            /// a submit.
            /// </summary>
            System.Collections.Generic.IEnumerable<System.ServiceModel.DomainServices.Client.ChangeSetEntry> EndSubmitChanges(System.IAsyncResult result);
        }
    }
}

namespace Online.SolleVia.Data.Web
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The 'OnlineBaseSalesItemGroupItem' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineBaseSalesItemGroupItem : Entity
    {
        /// <summary>
        /// Backing fields are written only through the property setters below, which keep
        /// validation and change tracking in step. Writing a field directly would skip both.
        /// </summary>
        private bool _isModifyingItem;
        private bool _isSelected;
        /// <summary>
        /// Part of the three-field identity; see GetIdentity.
        /// </summary>
        private int _nlBaseSalesItem;
        private int _nlBuildGroup;
        private int _nlBuildItem;
        private int _nlModifyingCode;
        private int _nlOrder;
        private int _nlPLUCode;
        /// <summary>
        /// Created by the OnlineBaseSalesItemGroup getter, so it is null until that property is
        /// first read or set.
        /// </summary>
        private EntityRef<OnlineBaseSalesItemGroup> _onlineBaseSalesItemGroup;
        /// <summary>
        /// Holds the required description, checked against a limit of 200 characters.
        /// </summary>
        private string _tDescription;
        /// <summary>
        /// Holds the optional image name, checked against a limit of 300 characters.
        /// </summary>
        private string _tImageName;
        
        /// <summary>
        /// Key and RoundtripOriginal together: the field is part of identity, and its original
        /// value is sent back with updates.
        /// </summary>
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int nlBaseSalesItem
        {
            get
            {
                return this._nlBaseSalesItem;
            }
            // Example: setting 5 when the field already holds 5 returns at once; setting 6 runs
            // the changing notice, validation, the write and the changed notice, in that order.
            set
            {
                // Every setter skips identical values, so writing back the same key raises no
                // events and triggers no validation.
                if ((this._nlBaseSalesItem != value))
                {
                    // RaiseDataMemberChanging lets the entity base do its change tracking while
                    // the old value is still in the field.
                    this.RaiseDataMemberChanging("nlBaseSalesItem");
                    // Validation runs before the field is written. A value that fails
                    // DataAnnotations rules is reported while the old value is still in place.
                    this.ValidateProperty("nlBaseSalesItem", value);
                    // The write happens only after validation has run.
                    this._nlBaseSalesItem = value;
                    // RaiseDataMemberChanged finishes the tracking step and raises PropertyChanged
                    // for bindings.
                    this.RaiseDataMemberChanged("nlBaseSalesItem");
                }
            }
        }
        
        /// <summary>
        /// Second key part, and also the second foreign-key field that links the item to its group.
        /// </summary>
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int nlBuildGroup
        {
            get
            {
                return this._nlBuildGroup;
            }
            set
            {
                // Same skip-if-equal rule as the other setters.
                if ((this._nlBuildGroup != value))
                {
                    this.RaiseDataMemberChanging("nlBuildGroup");
                    this.ValidateProperty("nlBuildGroup", value);
                    this._nlBuildGroup = value;
                    this.RaiseDataMemberChanged("nlBuildGroup");
                }
            }
        }
        
        /// <summary>
        /// Third key part, and the only one not copied from a group by the association setter.
        /// </summary>
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int nlBuildItem
        {
            get
            {
                return this._nlBuildItem;
            }
            set
            {
                if ((this._nlBuildItem != value))
                {
                    this.RaiseDataMemberChanging("nlBuildItem");
                    this.ValidateProperty("nlBuildItem", value);
                    this._nlBuildItem = value;
                    this.RaiseDataMemberChanged("nlBuildItem");
                }
            }
        }
        
        /// <summary>
        /// A plain data member outside the key, so changing it alters neither identity nor the
        /// group link.
        /// </summary>
        [DataMember()]
        public int nlModifyingCode
        {
            get
            {
                return this._nlModifyingCode;
            }
            set
            {
                if ((this._nlModifyingCode != value))
                {
                    this.RaiseDataMemberChanging("nlModifyingCode");
                    this.ValidateProperty("nlModifyingCode", value);
                    this._nlModifyingCode = value;
                    this.RaiseDataMemberChanged("nlModifyingCode");
                }
            }
        }
        
        /// <summary>
        /// An ordinary int field; changing it leaves identity and the group link as they are.
        /// </summary>
        [DataMember()]
        public int nlOrder
        {
            get
            {
                return this._nlOrder;
            }
            set
            {
                if ((this._nlOrder != value))
                {
                    this.RaiseDataMemberChanging("nlOrder");
                    this.ValidateProperty("nlOrder", value);
                    this._nlOrder = value;
                    this.RaiseDataMemberChanged("nlOrder");
                }
            }
        }
        
        /// <summary>
        /// An ordinary int field outside the key.
        /// </summary>
        [DataMember()]
        public int nlPLUCode
        {
            get
            {
                return this._nlPLUCode;
            }
            set
            {
                if ((this._nlPLUCode != value))
                {
                    this.RaiseDataMemberChanging("nlPLUCode");
                    this.ValidateProperty("nlPLUCode", value);
                    this._nlPLUCode = value;
                    this.RaiseDataMemberChanged("nlPLUCode");
                }
            }
        }
        
        /// <summary>
        /// Both key pairs are listed in the same order, so nlBaseSalesItem maps to nlBaseSalesItem
        /// and nlBuildGroup to nlBuildGroup on the parent.
        /// </summary>
        [System.ComponentModel.DataAnnotations.AssociationAttribute("OnlineBaseSalesItemGroup_OnlineBaseSalesItemGroupItem", "nlBaseSalesItem,nlBuildGroup", "nlBaseSalesItem,nlBuildGroup", IsForeignKey=true)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public OnlineBaseSalesItemGroup OnlineBaseSalesItemGroup
        {
            // Returns null when no matching group is loaded in the context, for example when only
            // items were loaded.
            get
            {
                // The EntityRef is built lazily. Its filter compares key fields, so the referenced
                // group is resolved from whatever nlBaseSalesItem and nlBuildGroup hold when it is
                // read.
                if ((this._onlineBaseSalesItemGroup == null))
                {
                    // The filter delegate is bound to this instance, so it always reads this row's
                    // current key fields.
                    this._onlineBaseSalesItemGroup = new EntityRef<OnlineBaseSalesItemGroup>(this, "OnlineBaseSalesItemGroup", this.FilterOnlineBaseSalesItemGroup);
                }
                // Entity searches the loaded groups with the filter.
                return this._onlineBaseSalesItemGroup.Entity;
            }
            set
            {
                // Reading the property here, rather than the field, creates the EntityRef on first
                // use. Line 173 can then dereference _onlineBaseSalesItemGroup without a null
                // check.
                OnlineBaseSalesItemGroup previous = this.OnlineBaseSalesItemGroup;
                // A reference comparison: assigning the same group instance again does nothing,
                // not even validation.
                if ((previous != value))
                {
                    // Validation runs before any field or link changes.
                    this.ValidateProperty("OnlineBaseSalesItemGroup", value);
                    if ((previous != null))
                    {
                        // Clearing the reference before Remove means the detach callback on the
                        // old group's collection finds this side already unlinked. Without this,
                        // the two sides could keep re-entering each other's setters.
                        this._onlineBaseSalesItemGroup.Entity = null;
                        // Removing this row from the old group's collection keeps that list from
                        // still showing it.
                        previous.OnlineBaseSalesItemGroupItems.Remove(this);
                    }
                    if ((value != null))
                    {
                        // The foreign-key fields are copied from the new group before the
                        // reference is stored. FilterOnlineBaseSalesItemGroup then matches value
                        // once the EntityRef is assigned.
                        this.nlBaseSalesItem = value.nlBaseSalesItem;
                        // Example: a group with keys 5 and 2 sets nlBaseSalesItem to 5 and
                        // nlBuildGroup to 2, so the identity becomes (5, 2, nlBuildItem).
                        this.nlBuildGroup = value.nlBuildGroup;
                    }
                    else
                    {
                        // With no group, both foreign-key fields go to 0. Because these fields are
                        // also part of this record's key, detaching changes its identity fields
                        // too.
                        this.nlBaseSalesItem = default(int);
                        // Both key setters run their own tracking and validation, exactly as if a
                        // caller had set them.
                        this.nlBuildGroup = default(int);
                    }
                    // The reference is stored only after the keys match, so the filter agrees with
                    // it.
                    this._onlineBaseSalesItemGroup.Entity = value;
                    if ((value != null))
                    {
                        // Adding to the group's collection last keeps the parent's item list in
                        // step with this reference. Both sides point at each other only after the
                        // keys already agree.
                        value.OnlineBaseSalesItemGroupItems.Add(this);
                    }
                    // Only PropertyChanged is raised for the link itself; the key changes above
                    // already went through data-member tracking.
                    this.RaisePropertyChanged("OnlineBaseSalesItemGroup");
                }
            }
        }
        
        /// <summary>
        /// Required with a maximum of 200 characters. A null or empty description fails validation
        /// when this property is set.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(200)]
        public string tDescription
        {
            get
            {
                return this._tDescription;
            }
            set
            {
                // A null compared with a null is equal, so setting null twice runs nothing.
                if ((this._tDescription != value))
                {
                    this.RaiseDataMemberChanging("tDescription");
                    // Example: a 201-character string fails the length rule and a 200-character
                    // one passes; an empty string fails Required.
                    this.ValidateProperty("tDescription", value);
                    this._tDescription = value;
                    this.RaiseDataMemberChanged("tDescription");
                }
            }
        }
        
        /// <summary>
        /// Optional, with a maximum of 300 characters. A null image name passes validation.
        /// </summary>
        [DataMember()]
        [StringLength(300)]
        public string tImageName
        {
            get
            {
                return this._tImageName;
            }
            set
            {
                // Same skip-if-equal rule as the other setters.
                if ((this._tImageName != value))
                {
                    this.RaiseDataMemberChanging("tImageName");
                    // Example: a 301-character name fails and a 300-character name passes.
                    this.ValidateProperty("tImageName", value);
                    this._tImageName = value;
                    this.RaiseDataMemberChanged("tImageName");
                }
            }
        }
        
        /// <summary>
        /// A serialized bool flag outside the key.
        /// </summary>
        [DataMember()]
        public bool IsModifyingItem
        {
            get
            {
                return this._isModifyingItem;
            }
            set
            {
                if ((this._isModifyingItem != value))
                {
                    this.RaiseDataMemberChanging("IsModifyingItem");
                    this.ValidateProperty("IsModifyingItem", value);
                    this._isModifyingItem = value;
                    this.RaiseDataMemberChanged("IsModifyingItem");
                }
            }
        }
        
        /// <summary>
        /// A data member like the others, so toggling it on a tracked row goes through the same
        /// change tracking as any field edit.
        /// </summary>
        [DataMember()]
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                if ((this._isSelected != value))
                {
                    this.RaiseDataMemberChanging("IsSelected");
                    this.ValidateProperty("IsSelected", value);
                    this._isSelected = value;
                    this.RaiseDataMemberChanged("IsSelected");
                }
            }
        }
        
        /// <summary>
        /// The parent group is found by the composite key nlBaseSalesItem plus nlBuildGroup.
        /// nlBuildItem is not part of the match.
        /// </summary>
        private bool FilterOnlineBaseSalesItemGroup(OnlineBaseSalesItemGroup entity)
        {
            // Example: an item with keys (5, 2, 7) matches a group with nlBaseSalesItem 5 and
            // nlBuildGroup 2, and not one with 5 and 3.
            return ((entity.nlBaseSalesItem == this.nlBaseSalesItem) 
                        && (entity.nlBuildGroup == this.nlBuildGroup));
        }
        
        /// <summary>
        /// Gets the value of the entity's identity key.
        /// </summary>
        /// <returns>The value of the entity's identity key.</returns>
        public override object GetIdentity()
        {
            // Identity is the three key columns together. Two records that share an item and group
            // but differ in nlBuildItem are separate entries in the entity set.
            return EntityKey.Create(this._nlBaseSalesItem, this._nlBuildGroup, this._nlBuildItem);
        }
    }
    
    /// <summary>
    /// The 'OnlineFavorite' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineFavorite : Entity
    {
        /// <summary>
        /// The single-field identity, filled in when the record is saved.
        /// </summary>
        private int _nlFavoriteCode;
        /// <summary>
        /// The foreign key read by FilterOutlet.
        /// </summary>
        private int _nlOutletCode;
        /// <summary>
        /// Created on the first read of OnlineFavoriteItems and reused after that.
        /// </summary>
        private EntityCollection<OnlineFavoriteItem> _onlineFavoriteItems;
        /// <summary>
        /// Created on the first read or write of Outlet.
        /// </summary>
        private EntityRef<Outlet> _outlet;
        /// <summary>
        /// The owning user as a Guid.
        /// </summary>
        private System.Guid _userID;
        
        /// <summary>
        /// The database generates this key. Until the record is saved, new favourites share the
        /// default of 0, so every new line linked to such a favourite also carries 0.
        /// </summary>
        [DataMember()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlFavoriteCode
        {
            get
            {
                return this._nlFavoriteCode;
            }
            set
            {
                // Because this key is not editable after creation, only PropertyChanged is raised
                // here, not the data-member change tracking that other fields use.
                if ((this._nlFavoriteCode != value))
                {
                    // Only ValidateProperty runs before the write.
                    this.ValidateProperty("nlFavoriteCode", value);
                    this._nlFavoriteCode = value;
                    this.RaisePropertyChanged("nlFavoriteCode");
                }
            }
        }
        
        /// <summary>
        /// RoundtripOriginal without Key: the original outlet code goes back with updates, and this
        /// field is the foreign key that FilterOutlet reads.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public int nlOutletCode
        {
            get
            {
                return this._nlOutletCode;
            }
            set
            {
                if ((this._nlOutletCode != value))
                {
                    // Changing the outlet code directly is tracked like any other data member.
                    this.RaiseDataMemberChanging("nlOutletCode");
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaiseDataMemberChanged("nlOutletCode");
                }
            }
        }
        
        /// <summary>
        /// Association by nlFavoriteCode on both sides, without IsForeignKey, so OnlineFavoriteItem
        /// is the side holding the foreign key.
        /// </summary>
        [System.ComponentModel.DataAnnotations.AssociationAttribute("OnlineFavorite_OnlineFavoriteItem", "nlFavoriteCode", "nlFavoriteCode")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EntityCollection<OnlineFavoriteItem> OnlineFavoriteItems
        {
            get
            {
                if ((this._onlineFavoriteItems == null))
                {
                    // Add on this collection calls AttachOnlineFavoriteItems, and Remove calls
                    // DetachOnlineFavoriteItems.
                    this._onlineFavoriteItems = new EntityCollection<OnlineFavoriteItem>(this, "OnlineFavoriteItems", this.FilterOnlineFavoriteItems, this.AttachOnlineFavoriteItems, this.DetachOnlineFavoriteItems);
                }
                // The same collection instance is returned on every read.
                return this._onlineFavoriteItems;
            }
        }
        
        /// <summary>
        /// IsForeignKey marks nlOutletCode on this record as the reference to Outlet.nlOutletCode.
        /// </summary>
        [System.ComponentModel.DataAnnotations.AssociationAttribute("Outlet_OnlineFavorite", "nlOutletCode", "nlOutletCode", IsForeignKey=true)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Outlet Outlet
        {
            get
            {
                if ((this._outlet == null))
                {
                    this._outlet = new EntityRef<Outlet>(this, "Outlet", this.FilterOutlet);
                }
                // Null when no loaded outlet matches nlOutletCode.
                return this._outlet.Entity;
            }
            set
            {
                // Reading the property first creates _outlet, so it is not null at line 385.
                Outlet previous = this.Outlet;
                if ((previous != value))
                {
                    this.ValidateProperty("Outlet", value);
                    // Only the foreign key and this reference are updated. No Outlet collection is
                    // touched from this side.
                    if ((value != null))
                    {
                        // Example: assigning an outlet whose nlOutletCode is 9 sets this
                        // favourite's nlOutletCode to 9 before the reference is stored, so
                        // FilterOutlet then accepts that outlet.
                        this.nlOutletCode = value.nlOutletCode;
                    }
                    else
                    {
                        // Without an outlet, nlOutletCode falls back to 0.
                        this.nlOutletCode = default(int);
                    }
                    // The reference is stored after the key is set.
                    this._outlet.Entity = value;
                    // PropertyChanged for the link; the key change above was tracked separately.
                    this.RaisePropertyChanged("Outlet");
                }
            }
        }
        
        /// <summary>
        /// The owning user as a Guid, the type taken by GetOnlineFavoriteByUserIDQuery and
        /// DeleteFavorite.
        /// </summary>
        [DataMember()]
        public System.Guid UserID
        {
            get
            {
                return this._userID;
            }
            set
            {
                if ((this._userID != value))
                {
                    // Tracked like other data members.
                    this.RaiseDataMemberChanging("UserID");
                    this.ValidateProperty("UserID", value);
                    this._userID = value;
                    this.RaiseDataMemberChanged("UserID");
                }
            }
        }
        
        /// <summary>
        /// This runs when a line is added to OnlineFavoriteItems. Setting the line's reference
        /// copies this favourite's code into the line's key.
        /// </summary>
        private void AttachOnlineFavoriteItems(OnlineFavoriteItem entity)
        {
            // Assigning the property, rather than the field, routes through the line's setter, so
            // the line's key and its reference change together.
            entity.OnlineFavorite = this;
        }
        
        /// <summary>
        /// This runs when a line is removed from the collection. Clearing the reference sets the
        /// line's nlFavoriteCode to 0.
        /// </summary>
        private void DetachOnlineFavoriteItems(OnlineFavoriteItem entity)
        {
            // The line's setter compares with its current favourite; once both sides agree, the
            // equality check there ends the calls between them.
            entity.OnlineFavorite = null;
        }
        
        /// <summary>
        /// Collection membership is decided by matching nlFavoriteCode. A loaded line whose code
        /// equals this favourite's code appears here even if it was never added explicitly.
        /// </summary>
        private bool FilterOnlineFavoriteItems(OnlineFavoriteItem entity)
        {
            // Example: favourite 12 lists every loaded line whose nlFavoriteCode is 12, while a
            // new favourite still holding 0 lists any loaded lines whose code is 0.
            return (entity.nlFavoriteCode == this.nlFavoriteCode);
        }
        
        /// <summary>
        /// The outlet is resolved by matching nlOutletCode against loaded Outlet records. Changing
        /// nlOutletCode directly therefore changes which outlet this property returns.
        /// </summary>
        private bool FilterOutlet(Outlet entity)
        {
            // Example: nlOutletCode 9 selects the loaded Outlet whose nlOutletCode is 9; with no
            // such outlet loaded, Outlet is null.
            return (entity.nlOutletCode == this.nlOutletCode);
        }
        
        /// <summary>
        /// Gets the value of the entity's identity key.
        /// </summary>
        /// <returns>The value of the entity's identity key.</returns>
        public override object GetIdentity()
        {
            // A single-column identity, so the generated nlFavoriteCode alone distinguishes
            // favourites once they are saved.
            return this._nlFavoriteCode;
        }
    }
    
    /// <summary>
    /// The 'OnlineFavoriteItem' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineFavoriteItem : Entity
    {
        /// <summary>
        /// A bool flag backing lPackageHeader.
        /// </summary>
        private bool _lPackageHeader;
        private int _nlAdverbNumber;
        /// <summary>
        /// The first key part, and also the foreign key to OnlineFavorite.
        /// </summary>
        private int _nlFavoriteCode;
        /// <summary>
        /// The second key part.
        /// </summary>
        private int _nlOrderItemNumber;
        private int _nlPackageGroup;
        private int _nlParentOrderItemNumber;
        private int _nlPLUCode;
        /// <summary>
        /// A short, unlike the int quantity taken by GetNewOrderItemQuery.
        /// </summary>
        private short _nsSalesQuantity;
        /// <summary>
        /// Created on the first read or write of OnlineFavorite.
        /// </summary>
        private EntityRef<OnlineFavorite> _onlineFavorite;
        /// <summary>
        /// A long sort value.
        /// </summary>
        private long _sortCode;
        private string _tModifierDescription;
        private string _tSalesDescription;
        
        /// <summary>
        /// This is a flag for the package header line; the group it belongs to is given by
        /// nlPackageGroup.
        /// </summary>
        [DataMember()]
        public bool lPackageHeader
        {
            get
            {
                return this._lPackageHeader;
            }
            set
            {
                // Same skip-if-equal rule as the other setters.
                if ((this._lPackageHeader != value))
                {
                    this.RaiseDataMemberChanging("lPackageHeader");
                    this.ValidateProperty("lPackageHeader", value);
                    this._lPackageHeader = value;
                    this.RaiseDataMemberChanged("lPackageHeader");
                }
            }
        }
        
        /// <summary>
        /// An ordinary int data member.
        /// </summary>
        [DataMember()]
        public int nlAdverbNumber
        {
            get
            {
                return this._nlAdverbNumber;
            }
            set
            {
                if ((this._nlAdverbNumber != value))
                {
                    this.RaiseDataMemberChanging("nlAdverbNumber");
                    this.ValidateProperty("nlAdverbNumber", value);
                    this._nlAdverbNumber = value;
                    this.RaiseDataMemberChanged("nlAdverbNumber");
                }
            }
        }
        
        /// <summary>
        /// The first key part and the foreign key to OnlineFavorite. It changes through the
        /// OnlineFavorite setter as well as by direct assignment.
        /// </summary>
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int nlFavoriteCode
        {
            get
            {
                return this._nlFavoriteCode;
            }
            set
            {
                if ((this._nlFavoriteCode != value))
                {
                    // Tracked like any other data member, unlike the parent's nlFavoriteCode
                    // setter.
                    this.RaiseDataMemberChanging("nlFavoriteCode");
                    this.ValidateProperty("nlFavoriteCode", value);
                    this._nlFavoriteCode = value;
                    this.RaiseDataMemberChanged("nlFavoriteCode");
                }
            }
        }
        
        /// <summary>
        /// The second key part. The favourite setter never touches it, so it survives moving a line
        /// between favourites.
        /// </summary>
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int nlOrderItemNumber
        {
            get
            {
                return this._nlOrderItemNumber;
            }
            set
            {
                if ((this._nlOrderItemNumber != value))
                {
                    this.RaiseDataMemberChanging("nlOrderItemNumber");
                    this.ValidateProperty("nlOrderItemNumber", value);
                    this._nlOrderItemNumber = value;
                    this.RaiseDataMemberChanged("nlOrderItemNumber");
                }
            }
        }
        
        /// <summary>
        /// An ordinary int data member.
        /// </summary>
        [DataMember()]
        public int nlPackageGroup
        {
            get
            {
                return this._nlPackageGroup;
            }
            set
            {
                if ((this._nlPackageGroup != value))
                {
                    this.RaiseDataMemberChanging("nlPackageGroup");
                    this.ValidateProperty("nlPackageGroup", value);
                    this._nlPackageGroup = value;
                    this.RaiseDataMemberChanged("nlPackageGroup");
                }
            }
        }
        
        /// <summary>
        /// Refers to another line by number only. There is no EntityRef for it, so nothing here
        /// keeps it in step with the nlOrderItemNumber of other lines.
        /// </summary>
        [DataMember()]
        public int nlParentOrderItemNumber
        {
            get
            {
                return this._nlParentOrderItemNumber;
            }
            set
            {
                if ((this._nlParentOrderItemNumber != value))
                {
                    this.RaiseDataMemberChanging("nlParentOrderItemNumber");
                    this.ValidateProperty("nlParentOrderItemNumber", value);
                    this._nlParentOrderItemNumber = value;
                    this.RaiseDataMemberChanged("nlParentOrderItemNumber");
                }
            }
        }
        
        /// <summary>
        /// An ordinary int data member.
        /// </summary>
        [DataMember()]
        public int nlPLUCode
        {
            get
            {
                return this._nlPLUCode;
            }
            set
            {
                if ((this._nlPLUCode != value))
                {
                    this.RaiseDataMemberChanging("nlPLUCode");
                    this.ValidateProperty("nlPLUCode", value);
                    this._nlPLUCode = value;
                    this.RaiseDataMemberChanged("nlPLUCode");
                }
            }
        }
        
        /// <summary>
        /// The quantity is a short, so values beyond 32767 cannot be held.
        /// </summary>
        [DataMember()]
        public short nsSalesQuantity
        {
            get
            {
                return this._nsSalesQuantity;
            }
            set
            {
                // Same skip-if-equal rule as the other setters.
                if ((this._nsSalesQuantity != value))
                {
                    this.RaiseDataMemberChanging("nsSalesQuantity");
                    this.ValidateProperty("nsSalesQuantity", value);
                    this._nsSalesQuantity = value;
                    this.RaiseDataMemberChanged("nsSalesQuantity");
                }
            }
        }
        
        /// <summary>
        /// IsForeignKey is true on this side: nlFavoriteCode here points to
        /// OnlineFavorite.nlFavoriteCode.
        /// </summary>
        [System.ComponentModel.DataAnnotations.AssociationAttribute("OnlineFavorite_OnlineFavoriteItem", "nlFavoriteCode", "nlFavoriteCode", IsForeignKey=true)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public OnlineFavorite OnlineFavorite
        {
            get
            {
                if ((this._onlineFavorite == null))
                {
                    // The filter delegate reads this line's current nlFavoriteCode each time.
                    this._onlineFavorite = new EntityRef<OnlineFavorite>(this, "OnlineFavorite", this.FilterOnlineFavorite);
                }
                // Null when no loaded favourite has the same code.
                return this._onlineFavorite.Entity;
            }
            set
            {
                // Reading the property first makes sure _onlineFavorite exists before it is
                // cleared or reassigned below.
                OnlineFavorite previous = this.OnlineFavorite;
                if ((previous != value))
                {
                    // Validation runs before any key or link changes.
                    this.ValidateProperty("OnlineFavorite", value);
                    if ((previous != null))
                    {
                        // Clearing this side before removing from the old favorite's collection
                        // stops DetachOnlineFavoriteItems from setting this property again
                        // mid-update.
                        this._onlineFavorite.Entity = null;
                        // Removing this line from the old favourite's collection keeps that list
                        // from still showing it.
                        previous.OnlineFavoriteItems.Remove(this);
                    }
                    if ((value != null))
                    {
                        // Copying nlFavoriteCode before storing the reference lets
                        // FilterOnlineFavorite accept value. It also moves this line under the new
                        // favorite's key.
                        this.nlFavoriteCode = value.nlFavoriteCode;
                    }
                    else
                    {
                        // Detaching sets nlFavoriteCode to 0, which is half of this line's
                        // identity key.
                        this.nlFavoriteCode = default(int);
                    }
                    // The reference is stored after the key is copied.
                    this._onlineFavorite.Entity = value;
                    if ((value != null))
                    {
                        // Add calls AttachOnlineFavoriteItems, which sets this property back to
                        // the same favorite. Because previous now equals value, that nested call
                        // does nothing.
                        value.OnlineFavoriteItems.Add(this);
                    }
                    // PropertyChanged for the link itself.
                    this.RaisePropertyChanged("OnlineFavorite");
                }
            }
        }
        
        /// <summary>
        /// SortCode is a long, unlike the int codes around it, so it can hold larger ordering
        /// values.
        /// </summary>
        [DataMember()]
        public long SortCode
        {
            get
            {
                return this._sortCode;
            }
            set
            {
                // Same skip-if-equal rule as the other setters.
                if ((this._sortCode != value))
                {
                    this.RaiseDataMemberChanging("SortCode");
                    this.ValidateProperty("SortCode", value);
                    this._sortCode = value;
                    this.RaiseDataMemberChanged("SortCode");
                }
            }
        }
        
        /// <summary>
        /// Optional, limited to 50 characters.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
        public string tModifierDescription
        {
            get
            {
                return this._tModifierDescription;
            }
            set
            {
                // Example: a 51-character modifier description fails the length rule, while null
                // passes.
                if ((this._tModifierDescription != value))
                {
                    this.RaiseDataMemberChanging("tModifierDescription");
                    this.ValidateProperty("tModifierDescription", value);
                    this._tModifierDescription = value;
                    this.RaiseDataMemberChanged("tModifierDescription");
                }
            }
        }
        
        [DataMember()]
        [StringLength(50)]
        public string tSalesDescription
        {
            get
            {
                return this._tSalesDescription;
            }
            set
            {
                if ((this._tSalesDescription != value))
                {
                    this.RaiseDataMemberChanging("tSalesDescription");
                    // Example: a 51-character sales description fails and a 50-character one
                    // passes.
                    this.ValidateProperty("tSalesDescription", value);
                    this._tSalesDescription = value;
                    this.RaiseDataMemberChanged("tSalesDescription");
                }
            }
        }
        
        /// <summary>
        /// This matches on nlFavoriteCode only, so it mirrors FilterOnlineFavoriteItems on the
        /// parent side.
        /// </summary>
        private bool FilterOnlineFavorite(OnlineFavorite entity)
        {
            // Example: a line with nlFavoriteCode 12 resolves to the loaded favourite whose code
            // is 12, or to null if none is loaded.
            return (entity.nlFavoriteCode == this.nlFavoriteCode);
        }
        
        /// <summary>
        /// Gets the value of the entity's identity key.
        /// </summary>
        /// <returns>The value of the entity's identity key.</returns>
        public override object GetIdentity()
        {
            // A favourite line is identified by its favourite plus its order item number. For
            // example, favourite 12 with line 3 is a different identity from favourite 12 with
            // line 4.
            return EntityKey.Create(this._nlFavoriteCode, this._nlOrderItemNumber);
        }
    }
    
    /// <summary>
    /// The 'OnlineItemsByItemCode' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineItemsByItemCode : Entity
    {
        /// <summary>
        /// Backs Code, which is outside the identity.
        /// </summary>
        private int _code;
        private string _description;
        /// <summary>
        /// Backs ItemType, the sole identity value.
        /// </summary>
        private int _itemType;
        
        /// <summary>
        /// Code is a plain data member outside identity.
        /// </summary>
        [DataMember()]
        public int Code
        {
            get
            {
                return this._code;
            }
            set
            {
                // Same skip-if-equal rule as the other setters.
                if ((this._code != value))
                {
                    this.RaiseDataMemberChanging("Code");
                    this.ValidateProperty("Code", value);
                    this._code = value;
                    this.RaiseDataMemberChanged("Code");
                }
            }
        }
        
        /// <summary>
        /// Optional, with a maximum of 300 characters.
        /// </summary>
        [DataMember()]
        [StringLength(300)]
        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                // Example: a 301-character description fails the length rule.
                if ((this._description != value))
                {
                    this.RaiseDataMemberChanging("Description");
                    this.ValidateProperty("Description", value);
                    this._description = value;
                    this.RaiseDataMemberChanged("Description");
                }
            }
        }
        
        /// <summary>
        /// The sole key. Editable(false, AllowInitialValue=true) lets it be set when the row is
        /// created.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int ItemType
        {
            get
            {
                return this._itemType;
            }
            set
            {
                if ((this._itemType != value))
                {
                    // No RaiseDataMemberChanging before this key write, only validation.
                    this.ValidateProperty("ItemType", value);
                    this._itemType = value;
                    this.RaisePropertyChanged("ItemType");
                }
            }
        }
        
        /// <summary>
        /// Gets the value of the entity's identity key.
        /// </summary>
        /// <returns>The value of the entity's identity key.</returns>
        public override object GetIdentity()
        {
            
            // Identity is ItemType alone, even though Code and Description are also loaded. Two
            // loaded records with the same ItemType map to one identity in the entity set.
            return _itemType;
        }
    }

    
    /// <summary>
    /// The 'OnlineModifyingItem' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Online.SolleVia.Data.Web")]
    public sealed class OnlineModifyingItem : Entity
    {
        /// <summary>
        /// Backs the required ImageName.
        /// </summary>
        private string _imageName;
        private bool _lWebMenuDisplay;
        /// <summary>
        /// One of the six key fields in GetIdentity.
        /// </summary>
        private int _nlModifyingCode;
        private int _nlModifyingItemCode;
        private int _nlModifyingItemType;
        private int _nlOrder;
        private int _nlOutletCode;
        private int _nlPLUCode;
        private int _nlSalesItem;
        private string _tModifierDescription;
        private string _tSalesDescription;
        
        /// <summary>
        /// Required with a maximum of 300 characters. A missing image name fails validation on this
        /// record, unlike the optional tImageName on group items.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(300)]
        public string ImageName
        {
            // Null when no value has been loaded or set.
            get
            {
                return this._imageName;
            }
            set
            {
                if ((this._imageName != value))
                {
                    this.RaiseDataMemberChanging("ImageName");
                    // Example: a 301-character name fails, and null or an empty string fails
                    // Required.
                    this.ValidateProperty("ImageName", value);
                    this._imageName = value;
                    this.RaiseDataMemberChanged("ImageName");
                }
            }
        }
        
        /// <summary>
        /// A serialized bool outside the key.
        /// </summary>
        [DataMember()]
        public bool lWebMenuDisplay
        {
            get
            {
                return this._lWebMenuDisplay;
            }
            set
            {
                if ((this._lWebMenuDisplay != value))
                {
                    // Tracked like other non-key members.
                    this.RaiseDataMemberChanging("lWebMenuDisplay");
                    this.ValidateProperty("lWebMenuDisplay", value);
                    this._lWebMenuDisplay = value;
                    this.RaiseDataMemberChanged("lWebMenuDisplay");
                }
            }
        }
        
        /// <summary>
        /// One of six key fields, settable as an initial value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlModifyingCode
        {
            get
            {
                return this._nlModifyingCode;
            }
            set
            {
                if ((this._nlModifyingCode != value))
                {
                    // Key columns here raise only PropertyChanged and skip
                    // RaiseDataMemberChanging. Editable(false) restricts them to their initial
                    // value, so they are not treated as tracked edits.
                    this.ValidateProperty("nlModifyingCode", value);
                    this._nlModifyingCode = value;
                    this.RaisePropertyChanged("nlModifyingCode");
                }
            }
        }
        
        /// <summary>
        /// A key field with the same pattern as nlModifyingCode.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlModifyingItemCode
        {
            get
            {
                return this._nlModifyingItemCode;
            }
            set
            {
                if ((this._nlModifyingItemCode != value))
                {
                    this.ValidateProperty("nlModifyingItemCode", value);
                    this._nlModifyingItemCode = value;
                    this.RaisePropertyChanged("nlModifyingItemCode");
                }
            }
        }
        
        /// <summary>
        /// A key field with the same pattern.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlModifyingItemType
        {
            get
            {
                return this._nlModifyingItemType;
            }
            set
            {
                if ((this._nlModifyingItemType != value))
                {
                    this.ValidateProperty("nlModifyingItemType", value);
                    this._nlModifyingItemType = value;
                    this.RaisePropertyChanged("nlModifyingItemType");
                }
            }
        }
        
        /// <summary>
        /// A non-key int, tracked like other data members.
        /// </summary>
        [DataMember()]
        public int nlOrder
        {
            get
            {
                return this._nlOrder;
            }
            set
            {
                if ((this._nlOrder != value))
                {
                    this.RaiseDataMemberChanging("nlOrder");
                    this.ValidateProperty("nlOrder", value);
                    this._nlOrder = value;
                    this.RaiseDataMemberChanged("nlOrder");
                }
            }
        }
        
        /// <summary>
        /// A key field; the outlet is part of identity here, unlike on favourites.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlOutletCode
        {
            get
            {
                return this._nlOutletCode;
            }
            set
            {
                if ((this._nlOutletCode != value))
                {
                    this.ValidateProperty("nlOutletCode", value);
                    this._nlOutletCode = value;
                    this.RaisePropertyChanged("nlOutletCode");
                }
            }
        }
        
        /// <summary>
        /// A key field with the same pattern.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlPLUCode
        {
            get
            {
                return this._nlPLUCode;
            }
            set
            {
                if ((this._nlPLUCode != value))
                {
                    this.ValidateProperty("nlPLUCode", value);
                    this._nlPLUCode = value;
                    this.RaisePropertyChanged("nlPLUCode");
                }
            }
        }
        
        /// <summary>
        /// A key field with the same pattern.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int nlSalesItem
        {
            get
            {
                return this._nlSalesItem;
            }
            set
            {
                if ((this._nlSalesItem != value))
                {
                    this.ValidateProperty("nlSalesItem", value);
                    this._nlSalesItem = value;
                    this.RaisePropertyChanged("nlSalesItem");
                }
            }
        }
        
        /// <summary>
        /// Required with a maximum of 50 characters.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(50)]
        public string tModifierDescription
        {
            get
            {
                return this._tModifierDescription;
            }
            set
            {
                if ((this._tModifierDescription != value))
                {
                    this.RaiseDataMemberChanging("tModifierDescription");
                    // Example: a 51-character modifier description fails, and null fails Required.
                    this.ValidateProperty("tModifierDescription", value);
                    this._tModifierDescription = value;
                    this.RaiseDataMemberChanged("tModifierDescription");
                }
            }
        }
        
        /// <summary>
        /// Required with a maximum of 200 characters. The same-named field on favourite lines
        /// allows only 50.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(200)]
        public string tSalesDescription
        {
            get
            {
                return this._tSalesDescription;
            }
            set
            {
                if ((this._tSalesDescription != value))
                {
                    this.RaiseDataMemberChanging("tSalesDescription");
                    // Example: a 200-character description passes and a 201-character one fails;
                    // null fails Required.
                    this.ValidateProperty("tSalesDescription", value);
                    this._tSalesDescription = value;
                    this.RaiseDataMemberChanged("tSalesDescription");
                }
            }
        }
        
        /// <summary>
        /// Gets the value of the entity's identity key.
        /// </summary>
        /// <returns>The value of the entity's identity key.</returns>
        public override object GetIdentity()
        {
            // Identity is all six key columns together. Changing any of them after the record is
            // attached would change its identity, and Editable(false, AllowInitialValue=true)
            // allows them to be set only at creation.
            return EntityKey.Create(this._nlModifyingCode, this._nlModifyingItemCode, this._nlModifyingItemType, this._nlOutletCode, this._nlPLUCode, this._nlSalesItem);
        }
    }
}
