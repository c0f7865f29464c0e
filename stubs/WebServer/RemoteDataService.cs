// Stands in for the web server's RemoteData domain service (Online-SolleVia-Data-Web-RemoteData.svc):
// the operations RiaDataSource reaches and the submit methods the view models' changes reach, on
// the in-memory state of ServerData. PayPal answers unpaid until a test marks the order paid; the
// store's till, the geocoder and the route service are the plain stand-ins named on each operation.
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.Text;

namespace Online.SolleVia.Data.Web.Server
{
    public class RemoteDataService
    {
        private const string Terminal = "WEB";
        private const short Cancelled = 2;
        private readonly ServerData db;

        public RemoteDataService(ServerData db)
        {
            this.db = db;
        }

        #region Stores

        public IEnumerable<StoreLocation> GetAllStores(bool IsDemo)
        {
            return db.Rows<Outlet>().Where(o => !o.lDeleted).OrderBy(o => o.nlOutletCode).Select(o => Store(o, 0, 0));
        }

        public IEnumerable<StoreLocation> GetNearestStores(double latitude, double longitude, int numberOfStoresToReturn)
        {
            var stores = db.Rows<Outlet>().Where(o => !o.lDeleted).Select(o => Store(o, latitude, longitude)).OrderBy(s => s.Miles);
            return numberOfStoresToReturn > 0 ? stores.Take(numberOfStoresToReturn) : stores;
        }

        public IEnumerable<StoreLocation> GetStoresByLevelCode(double latitude, double longitude, int levelCode)
        {
            return db.Rows<Outlet>().Where(o => !o.lDeleted && (levelCode == 0 || o.nlOutletLevel2Code == levelCode))
                     .Select(o => Store(o, latitude, longitude)).OrderBy(s => s.Miles);
        }

        /// <summary>Geocoder stand-in: the address is looked up among the data file's addresses.</summary>
        public IEnumerable<StoreLocation> GetLongLatByAddress(string address)
        {
            string wanted = Normalize(address);
            return db.Rows<Address>().Where(a => wanted.Length > 0 && (Normalize(a.Text).Contains(wanted) || wanted.Contains(Normalize(a.Text))))
                     .Take(1).Select(a => new StoreLocation { Address1 = a.Text, Latitude = a.Latitude, Longitude = a.Longitude });
        }

        /// <summary>Route service stand-in: the straight line between the points, with its length in miles.</summary>
        public IEnumerable<GeoData> GetOsmDirections(double sourceLat, double sourceLng, double destLat, double destLng)
        {
            double miles = Miles(sourceLat, sourceLng, destLat, destLng);
            string directions = string.Format(CultureInfo.InvariantCulture, "Straight line, {0:0.00} miles", miles);
            string points = string.Format(CultureInfo.InvariantCulture,
                "{{\"type\":\"LineString\",\"crs\":{{\"type\":\"name\",\"properties\":{{\"name\":\"EPSG:4326\"}}}},\"coordinates\":[[{0},{1}],[{2},{3}]],\"properties\":{{\"distance\":\"{4:0.00}\",\"description\":\"{5}\",\"traveltime\":\"\"}}}}",
                sourceLng, sourceLat, destLng, destLat, miles, directions);
            yield return new GeoData { Directions = directions, Distance = miles, Points = points };
        }

        public IEnumerable<Outlet> GetOutlets(int outletCode)
        {
            return db.Rows<Outlet>().Where(o => outletCode == 0 || o.nlOutletCode == outletCode);
        }

        public bool PingStore(int outletCode)
        {
            return db.Rows<Outlet>().Any(o => o.nlOutletCode == outletCode && !o.lDeleted);
        }

        private static StoreLocation Store(Outlet o, double latitude, double longitude)
        {
            return new StoreLocation
            {
                OutletCode = o.nlOutletCode, OutletName = o.tOutletName, Address1 = o.tAddress1, Address2 = o.tAddress2,
                Address3 = o.tAddress3, Address4 = o.tAddress4, Address5 = o.tAddress5, Zipcode = o.tPostCode,
                PhoneNumber = o.tPhoneNumber, Latitude = o.ndLatitude, Longitude = o.ndLongitude,
                Miles = latitude == 0 && longitude == 0 ? 0 : Miles(latitude, longitude, o.ndLatitude, o.ndLongitude)
            };
        }

        private static double Miles(double lat1, double lng1, double lat2, double lng2)
        {
            double r = Math.PI / 180, dLat = (lat2 - lat1) * r, dLng = (lng2 - lng1) * r;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1 * r) * Math.Cos(lat2 * r) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return 3958.8 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static string Normalize(string text)
        {
            return new string((text ?? "").ToLowerInvariant().Where(char.IsLetterOrDigit).ToArray());
        }

        #endregion

        #region Menus and items

        public IEnumerable<WebSalesMenu> GetWebSalesMenus(int outletCode, int menuType)
        {
            var menus = db.Rows<WebSalesMenu>().Where(m => m.nlOutletCode == outletCode && !m.lDeleted && (menuType == 0 || m.nlMenuTypeCode == menuType)).ToList();
            return Include(menus, m => db.Rows<WebSalesMenuItem>().Where(i => i.nlOutletCode == outletCode && i.nlMenuCode == m.nlMenuCode),
                                  m => db.Rows<WebSalesMenuItemCombo>().Where(c => c.nlOutletCode == outletCode && c.nlMenuCode == m.nlMenuCode),
                                  m => db.Rows<OnlineWebSalesMenuTime>().Where(t => t.nlOutletCode == outletCode && t.nlMenuCode == m.nlMenuCode));
        }

        public IEnumerable<OnlineModifyingItem> GetOnlineModifyingItems(int SalesItemCode, int OutletCode)
        {
            return db.Rows<OnlineModifyingItem>().Where(m => m.nlSalesItem == SalesItemCode && m.nlOutletCode == OutletCode);
        }

        public IEnumerable<OnlineProductModifier> GetOnlineProductModifiers(int itemCode, int outletCode, bool onlyWebItems)
        {
            return db.Rows<OnlineProductModifier>().Where(m => m.nlWebProductCode == itemCode && m.nlOutletCode == outletCode && (!onlyWebItems || m.lWebMenuDisplay));
        }

        /// <summary>The caller passes the chosen group entry's web product code as productGroup.</summary>
        public IEnumerable<OnlineProductModifier> GetOnlineProductModifiersByProductGroup(int outletCode, int productGroup, bool onlyWebItems)
        {
            return GetOnlineProductModifiers(productGroup, outletCode, onlyWebItems);
        }

        public IEnumerable<OnlineWebProductGroup> GetOnlineWebProductGroup(int itemCode, int outletCode)
        {
            return db.Rows<OnlineWebProductGroup>().Where(g => g.nlWebProductGroupCode == itemCode && g.nlOutletCode == outletCode).OrderBy(g => g.nlPosition);
        }

        public IEnumerable<OnlineBaseSalesItemGroup> GetOnlineBaseSalesItemGroup(int baseSalesItem)
        {
            var groups = db.Rows<OnlineBaseSalesItemGroup>().Where(g => g.nlBaseSalesItem == baseSalesItem).OrderBy(g => g.nlOrder).ToList();
            return Include(groups, g => db.Rows<OnlineBaseSalesItemGroupItem>().Where(i => i.nlBaseSalesItem == g.nlBaseSalesItem && i.nlBuildGroup == g.nlBuildGroup));
        }

        public IEnumerable<OnlineWebSalesItemModifyingItem> GetOnlineWebSalesItemModifyingItems(int itemType, int itemCode, bool OnlyWebItems)
        {
            return db.Rows<OnlineWebSalesItemModifyingItem>().Where(m => m.nlItemType == itemType && m.nlItemCode == itemCode && (!OnlyWebItems || m.lWebMenuDisplay));
        }

        public IEnumerable<OnlinePackageGroup> GetOnlinePackageGroups(int salesItemCode, int associatedGroup, int storeNumber, string excludePackageGroups)
        {
            var exclude = (excludePackageGroups ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            var groups = PackageGroups(salesItemCode, storeNumber)
                .Where(g => (associatedGroup == 0 || g.nlAssociatedGroupCode == associatedGroup) && !exclude.Contains(g.nlAssociatedGroupCode)).ToList();
            return Include(groups, g => PackageItems(g),
                                   g => db.Rows<OnlinePackageGroupAssociatedItemAutoAdjust>().Where(a => a.nlSalesItem == g.nlSalesItem && a.nlAssociatedGroupCode == g.nlAssociatedGroupCode && a.nlOutletCode == g.nlOutletCode),
                                   g => db.Rows<OnlinePackageItemModifier>().Where(m => m.PackageGroupSalesItem == g.nlSalesItem && m.nlAssociatedGroupCode == g.nlAssociatedGroupCode && m.nlOutletCode == g.nlOutletCode),
                                   g => db.Rows<OnlineWebPackageProductModifier>().Where(m => m.PackageGroupSalesItem == g.nlSalesItem && m.nlAssociatedGroupCode == g.nlAssociatedGroupCode && m.nlOutletCode == g.nlOutletCode));
        }

        private IEnumerable<OnlinePackageGroup> PackageGroups(int packageSalesItem, int outletCode)
        {
            return db.Rows<OnlinePackageGroup>().Where(g => g.nlSalesItem == packageSalesItem && g.nlOutletCode == outletCode && g.lDeleted != true).OrderBy(g => g.niSequence);
        }

        private IEnumerable<OnlinePackageItem> PackageItems(OnlinePackageGroup g)
        {
            return db.Rows<OnlinePackageItem>().Where(i => i.PackageGroupSalesItem == g.nlSalesItem && i.nlAssociatedGroupCode == g.nlAssociatedGroupCode && i.nlOutletCode == g.nlOutletCode);
        }

        public IEnumerable<SalesArea> GetSalesArea()
        {
            return db.Rows<SalesArea>().Where(a => !a.lDeleted);
        }

        /// <summary>The prep time of the highest value band the order reaches.</summary>
        public IEnumerable<WebPrepTime> GetPrepTime(decimal OrderValue)
        {
            return db.Rows<WebPrepTime>().Where(p => p.ndValueAmount <= OrderValue).OrderByDescending(p => p.ndValueAmount).Take(1);
        }

        /// <summary>The store's closed periods on the weekday of OrderDateTime (niDay as DayOfWeek), dated on that day.</summary>
        public IEnumerable<StoreClosedTime> GetStoreClosedTimes(int OutletCode, DateTime OrderDateTime, int SalesAreaCode)
        {
            return db.Rows<StoreClosedTime>()
                .Where(c => c.nlOutletCode == OutletCode && (SalesAreaCode == 0 || c.nlSalesAreaCode == SalesAreaCode) && c.niDay == (int)OrderDateTime.DayOfWeek)
                .Select(c => new StoreClosedTime
                {
                    nlOutletCode = c.nlOutletCode, nlSalesAreaCode = c.nlSalesAreaCode, niDay = c.niDay, lOverride = c.lOverride,
                    dClosedStart = OrderDateTime.Date + c.dClosedStart.TimeOfDay, dClosedEnd = OrderDateTime.Date + c.dClosedEnd.TimeOfDay
                });
        }

        public IEnumerable<WebAdjustment> GetWebAdjustment(string couponCode)
        {
            return db.Rows<WebAdjustment>().Where(a => string.Equals(a.tWebPromotionalCode, (couponCode ?? "").Trim(), StringComparison.OrdinalIgnoreCase) && IsCurrent(a));
        }

        private static bool IsCurrent(WebAdjustment a)
        {
            return (a.dPromotionalStartDate == null || a.dPromotionalStartDate <= DateTime.Now) && (a.dPromotionalEndDate == null || a.dPromotionalEndDate >= DateTime.Now);
        }

        /// <summary>The loyalty offers not yet expired, made out to this order.</summary>
        public IEnumerable<LoyaltyOffer> GetLoyaltyOffers(int orderNumber, int outletCode, DateTime tradingDate)
        {
            var order = FindOrder(outletCode, orderNumber, tradingDate);
            return db.Rows<LoyaltyOffer>().Where(o => order != null && o.ExpirationDate >= DateTime.Now && (o.OutletCode == 0 || o.OutletCode == outletCode))
                .Select(o => new LoyaltyOffer
                {
                    OfferNumber = o.OfferNumber, OrderNumber = orderNumber, OutletCode = outletCode, TradingDate = order.dTradingDate,
                    AdjustmentReference = o.AdjustmentReference, CustomerID = Convert.ToString(order.nlOnlineID), Description = o.Description,
                    ExpirationDate = o.ExpirationDate, ItemReference = o.ItemReference, ShortDescription = o.ShortDescription
                });
        }

        #endregion

        #region Open orders

        public IEnumerable<OpenOrder> GetNewOrder(int OutletCode, int utcOffset)
        {
            if (!PingStore(OutletCode))
                throw new InvalidOperationException("Store " + OutletCode + " is not taking orders.");
            var now = DateTime.UtcNow.AddHours(utcOffset);
            var order = new OpenOrder
            {
                nlOutletCode = OutletCode, nlOrderNumber = NextOrderNumber(), dTradingDate = now.Date, tCreatedTerminalNumber = Terminal,
                nlUtcOffset = utcOffset, dCreatedSystemDate = now, tDeviceType = "web", nbStatusIndicator = 0,
                ncGrossTotal = 0, ncNetTotal = 0, ncTotalAdjustValue = 0, ncTotalTaxValue = 0
            };
            db.Rows<OpenOrder>().Add(order);
            return new[] { order };
        }

        private int NextOrderNumber()
        {
            return Math.Max(1000, db.Rows<OpenOrder>().Select(o => o.nlOrderNumber).Concat(db.Rows<ClosedOrder>().Select(o => o.nlOrderNumber)).DefaultIfEmpty().Max()) + 1;
        }

        /// <summary>
        /// Adds a line priced from the data file, and under it the build items of a base item's mask,
        /// the "PLU.adverb" entries of the modifier mask and a package's auto-ordered items. Returns
        /// the new line first, then the lines added under it; nothing when the item is not sold here.
        /// </summary>
        public IEnumerable<OpenOrderItem> GetNewOrderItem(int OrderNumber, int OutletCode, DateTime TradingDate, int ItemType, int ItemCode, int Quantity, int ParentItemCode,
            int ProductModifierCode, int AdverbCode, int AssociatedGroupCode, bool ContributePrice, string Instructions, int nlOrderItemNumber, string mask, string modifierMask, int adjustmentCode)
        {
            var order = OpenOrderOrFail(OutletCode, OrderNumber, TradingDate);
            var lines = new List<OpenOrderItem>();
            var line = AddLine(order, ItemType, ItemCode, ProductModifierCode, Quantity, ParentItemCode, AdverbCode, AssociatedGroupCode, ContributePrice, Instructions, nlOrderItemNumber);
            if (line == null)
                return lines;
            lines.Add(line);
            if (ItemType == 53)
                foreach (var build in Codes(mask).Select(c => db.Rows<OnlineBaseSalesItemGroupItem>().FirstOrDefault(b => b.nlBaseSalesItem == ItemCode && b.nlBuildItem == int.Parse(c))).Where(b => b != null))
                    lines.Add(AddLine(order, 50, build.nlPLUCode, 0, Quantity, line.nlOrderItemNumber, 0, 0, true, null, 0));
            foreach (var modifier in Codes(modifierMask).Select(c => c.Split('.')))
                lines.Add(AddLine(order, 50, int.Parse(modifier[0]), 0, Quantity, line.nlOrderItemNumber, modifier.Length > 1 ? int.Parse(modifier[1]) : 0, 0, true, null, 0));
            if (line.lPackageHeader == true)
                foreach (var group in PackageGroups(line.nlSalesItem.Value, OutletCode))
                    foreach (var auto in PackageItems(group).Where(i => i.lAutoOrder))
                        lines.Add(AddLine(order, 50, auto.nlPLUCode, 0, Quantity, line.nlOrderItemNumber, 0, group.nlAssociatedGroupCode, group.lContributePrice == true, null, 0));
            if (adjustmentCode != 0)
                AddAdjustment(order, adjustmentCode, 0, line.nlOrderItemNumber, null);
            Total(order);
            return Include(lines.Where(l => l != null).ToList(), l => new[] { Image(l) });
        }

        private static IEnumerable<string> Codes(string mask)
        {
            return (mask ?? "").Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private OpenOrderItem AddLine(OpenOrder order, int itemType, int itemCode, int productModifierCode, int quantity, int parentItemNumber, int adverbCode,
            int packageGroup, bool contributePrice, string instructions, int orderItemNumber)
        {
            int plu = itemCode;
            if (itemType == 51)
            {
                var modifiers = GetOnlineProductModifiers(itemCode, order.nlOutletCode, false).ToList();
                var chosen = modifiers.FirstOrDefault(m => productModifierCode == 0 ? m.lDefaultProduct : m.nlWebModifierCode == productModifierCode)
                             ?? (productModifierCode == 0 ? modifiers.FirstOrDefault() : null);
                if (chosen == null)
                    return null;
                plu = chosen.nlPLUCode;
            }
            var item = FindItem(plu, order.nlOutletCode);
            if (item == null)
                return null;
            var lines = Lines(order).ToList();
            var parent = lines.FirstOrDefault(l => l.nlOrderItemNumber == parentItemNumber);
            var adverb = db.Rows<Modifier>().FirstOrDefault(m => m.nlModifyingCode == adverbCode);
            // Lines inside a package only add to its price when their group contributes.
            decimal price = parent != null && parent.lPackageHeader == true && !contributePrice ? 0m : item.Price * (adverb == null ? 1m : adverb.ncMultiplier);
            var line = new OpenOrderItem
            {
                nlOutletCode = order.nlOutletCode, nlOrderNumber = order.nlOrderNumber, dTradingDate = order.dTradingDate, tCreatedTerminalNumber = Terminal,
                nlOrderItemNumber = orderItemNumber != 0 ? orderItemNumber : lines.Select(l => l.nlOrderItemNumber).DefaultIfEmpty().Max() + 1,
                nlParentOrderItemNumber = parentItemNumber, nlSalesItem = plu, tCellDescription = item.Description,
                nlAdverbNumber = adverbCode, tAdverbDescription = adverb == null ? null : adverb.tModifierDescription,
                nsSalesQuantity = quantity, ncStandardPrice = price, ncOriginalItemPrice = item.Price, ncOriginalPrice = item.Price, ncOriginalSellingPrice = price,
                lPackageHeader = item.Package, nlPackageGroup = packageGroup, lContributePrice = contributePrice, tOnlineInstructions = instructions,
                nlNumberOfPackageGroups = item.Package ? PackageGroups(plu, order.nlOutletCode).Count() : 0,
                IsAvailable = true, lClosed = false, nbItemStatus = 0, dAddedSystemDate = DateTime.Now, dPayrolldate = order.dTradingDate, tAddedTerminalNumber = Terminal
            };
            db.Rows<OpenOrderItem>().Remove(lines.FirstOrDefault(l => l.nlOrderItemNumber == line.nlOrderItemNumber));
            db.Rows<OpenOrderItem>().Add(line);
            if (order.dFirstItemEntered == null)
                order.dFirstItemEntered = DateTime.Now;
            return line;
        }

        private Item FindItem(int plu, int outletCode)
        {
            return db.Rows<Item>().FirstOrDefault(i => i.Plu == plu && i.Outlet == outletCode) ?? db.Rows<Item>().FirstOrDefault(i => i.Plu == plu && i.Outlet == 0);
        }

        private OnlineSalesItemImage Image(OpenOrderItem line)
        {
            var item = FindItem(line.nlSalesItem ?? 0, line.nlOutletCode);
            return new OnlineSalesItemImage { nlOutletCode = line.nlOutletCode, nlSalesItem = line.nlSalesItem ?? 0, nlPLUCode = line.nlSalesItem ?? 0, tImageName = item == null ? null : item.ImageName };
        }

        public IEnumerable<OpenOrder> GetOpenOrders(int ordernumber, int outletCode, DateTime tradingDate)
        {
            return WithLines(db.Rows<OpenOrder>().Where(o => o.nlOutletCode == outletCode && o.nlOrderNumber == ordernumber && o.dTradingDate == tradingDate.Date).ToList());
        }

        /// <summary>The order with each line marked available or not at the pickup time (now when none is set yet).</summary>
        public IEnumerable<OpenOrder> GetOpenOrdersWithSalesTimes(int ordernumber, int outletCode, DateTime tradingDate)
        {
            var order = OpenOrderOrFail(outletCode, ordernumber, tradingDate);
            DateTime at = order.dPickupDateTime ?? DateTime.UtcNow.AddHours(order.nlUtcOffset);
            foreach (var line in Lines(order))
                line.IsAvailable = IsAvailableAt(line, at);
            return Include(new List<OpenOrder> { order }, o => Lines(o), o => Lines(o).Select(Image), o => Adjustments(o),
                o => db.Rows<OnlineSalesItemTime>().Where(t => t.nlOutletCode == outletCode && Lines(o).Any(l => l.nlSalesItem == t.nlSalesItem)));
        }

        /// <summary>An item with sales times is sold only inside one of them; one without any is always sold.</summary>
        private bool IsAvailableAt(OpenOrderItem line, DateTime at)
        {
            var times = db.Rows<OnlineSalesItemTime>().Where(t => t.nlOutletCode == line.nlOutletCode && t.nlSalesItem == line.nlSalesItem).ToList();
            return times.Count == 0 || times.Any(t => IsSoldAt(t, at));
        }

        /// <summary>nlDays is a weekday bit mask (1 = Sunday ... 64 = Saturday), 0 meaning every day.</summary>
        private static bool IsSoldAt(OnlineSalesItemTime t, DateTime at)
        {
            if (t.lSpecficDates && ((t.dStartDate != null && at.Date < t.dStartDate.Value.Date) || (t.dEndDate != null && at.Date > t.dEndDate.Value.Date)))
                return false;
            if (t.nlDays != 0 && (t.nlDays & (1 << (int)at.DayOfWeek)) == 0)
                return false;
            return at.TimeOfDay >= t.dStartTime.TimeOfDay && at.TimeOfDay < t.dEndTime.TimeOfDay;
        }

        public IEnumerable<OpenOrderItem> GetOpenOrderItemsByParentItem(int ordernumber, int outletCode, DateTime tradingDate, int parentItem)
        {
            var order = OpenOrderOrFail(outletCode, ordernumber, tradingDate);
            return Include(Lines(order).Where(l => l.nlParentOrderItemNumber == parentItem).ToList(), l => new[] { Image(l) });
        }

        /// <summary>The user's latest open order from tradingDate on, at any store.</summary>
        public IEnumerable<OpenOrder> GetPreviousOrder(Guid userID, int outletCode, DateTime tradingDate)
        {
            return WithLines(db.Rows<OpenOrder>().Where(o => o.nlOnlineID == userID && o.dTradingDate >= tradingDate.Date && (outletCode == 0 || o.nlOutletCode == outletCode))
                                                 .OrderByDescending(o => o.dCreatedSystemDate).Take(1).ToList());
        }

        public bool IsOrderStillOpen(OpenOrder currentOrder)
        {
            return currentOrder == null || FindOrder(currentOrder.nlOutletCode, currentOrder.nlOrderNumber, currentOrder.dTradingDate) != null;
        }

        public void DeleteAllOpenOrdersByOnlineID(string onlineID)
        {
            foreach (var order in db.Rows<OpenOrder>().Where(o => o.nlOnlineID != null && o.nlOnlineID.ToString() == onlineID).ToList())
                RemoveOrder(order);
        }

        /// <summary>
        /// Totals the order from its lines: each line's net is price times quantity; the order's
        /// adjustments (a percentage or an amount, from Adjust) are shared over the lines they cover
        /// in proportion to their net; tax is the line's rate on its discounted net.
        /// </summary>
        public void TotalOrder(int OutletCode, int OrderNumber, DateTime TradingDate)
        {
            Total(OpenOrderOrFail(OutletCode, OrderNumber, TradingDate));
        }

        private void Total(OpenOrder order)
        {
            var lines = Lines(order).ToList();
            foreach (var line in lines)
            {
                line.ncSalesTotal = line.ncNetTotal = Math.Round(line.ncStandardPrice * (decimal)(line.nsSalesQuantity ?? 0), 2);
                line.ncTotalAdjustValue = 0;
            }
            foreach (var adjustment in Adjustments(order))
            {
                var adjust = db.Rows<Adjust>().FirstOrDefault(a => a.nlAdjustType == adjustment.nlAdjustType && a.nlOutletCode == order.nlOutletCode);
                var covered = lines.Where(l => (adjustment.nlPackageHeader ?? 0) == 0 || l.nlOrderItemNumber == adjustment.nlPackageHeader).Where(l => l.ncNetTotal > 0).ToList();
                decimal basis = covered.Sum(l => l.ncNetTotal.Value + l.ncTotalAdjustValue.Value);
                decimal value = adjust == null || basis <= 0 ? 0m
                    : Math.Min(basis, Math.Round(adjust.lPercent == true ? basis * (decimal)(adjust.nsValue ?? 0) / 100m : (decimal)(adjust.nsValue ?? 0), 2));
                adjustment.ncAdjustValue = -value;
                decimal left = value;
                for (int i = 0; i < covered.Count; i++)
                {
                    decimal share = i == covered.Count - 1 ? left : Math.Round(value * (covered[i].ncNetTotal.Value + covered[i].ncTotalAdjustValue.Value) / basis, 2);
                    covered[i].ncTotalAdjustValue -= share;
                    left -= share;
                }
            }
            foreach (var line in lines)
            {
                var item = FindItem(line.nlSalesItem ?? 0, line.nlOutletCode);
                line.ncTotalTaxValue = Math.Round((line.ncNetTotal.Value + line.ncTotalAdjustValue.Value) * (item == null ? 0m : item.TaxRate), 2);
                line.ncGrossTotal = line.ncNetTotal + line.ncTotalAdjustValue + line.ncTotalTaxValue;
            }
            order.ncNetTotal = lines.Sum(l => l.ncNetTotal);
            order.ncTotalAdjustValue = lines.Sum(l => l.ncTotalAdjustValue);
            order.ncTotalTaxValue = lines.Sum(l => l.ncTotalTaxValue);
            order.ncGrossTotal = lines.Sum(l => l.ncGrossTotal);
            order.dTotalled = DateTime.Now;
        }

        #endregion

        #region Coupons

        /// <summary>
        /// Puts the coupon on the order and retotals it. Returns the new adjustment's tracking
        /// code, or 0 when the coupon is unknown or expired, the order is below its minimum
        /// value, or it may not join the promotions already on the order.
        /// </summary>
        public int AddPromotion(int OutletCode, int OrderNumber, DateTime TradingDate, int AdjustmentReferenceNumber, int nlWebPromotionalCode, string userID)
        {
            var order = OpenOrderOrFail(OutletCode, OrderNumber, TradingDate);
            var coupon = db.Rows<WebAdjustment>().FirstOrDefault(a => a.nlWebPromotionalCode == nlWebPromotionalCode);
            Total(order);
            var others = Adjustments(order).Where(a => a.nlWebPromotionalCode != 0).ToList();
            if (coupon == null || !IsCurrent(coupon) || order.ncNetTotal < coupon.ndMinCheckValue
                || (!coupon.lAllowMultipleOnCheck && others.Any(a => a.nlWebPromotionalCode == nlWebPromotionalCode))
                || (!coupon.lAllowWithOtherPromotions && others.Any(a => a.nlWebPromotionalCode != nlWebPromotionalCode)))
                return 0;
            var added = AddAdjustment(order, AdjustmentReferenceNumber, nlWebPromotionalCode, 0, userID);
            Total(order);
            return added.nlAdjTrackingCode;
        }

        /// <summary>Takes the adjustments with the listed tracking codes off the order and returns it retotalled.</summary>
        public IEnumerable<OpenOrder> DeleteCoupons(int orderNumber, int outletCode, DateTime tradingDate, string adjustmentList, string userID)
        {
            var order = OpenOrderOrFail(outletCode, orderNumber, tradingDate);
            var codes = (adjustmentList ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(c => int.Parse(c.Trim())).ToList();
            db.Rows<OpenAdjustmentsTracking>().RemoveAll(a => Same(a.nlOutletCode, a.nlOrderNumber, a.dTradingDate, order) && codes.Contains(a.nlAdjTrackingCode));
            Total(order);
            return WithLines(new List<OpenOrder> { order });
        }

        private OpenAdjustmentsTracking AddAdjustment(OpenOrder order, int adjustType, int webPromotionalCode, int orderItemNumber, string userID)
        {
            var adjustment = new OpenAdjustmentsTracking
            {
                nlOutletCode = order.nlOutletCode, nlOrderNumber = order.nlOrderNumber, dTradingDate = order.dTradingDate, tCreatedTerminalNumber = Terminal,
                nlAdjTrackingCode = Adjustments(order).Select(a => a.nlAdjTrackingCode).DefaultIfEmpty().Max() + 1,
                nlAdjustType = adjustType, nlWebPromotionalCode = webPromotionalCode, nlPackageHeader = orderItemNumber,
                dAdjustDate = DateTime.Now, tAdjustUserID = userID, ncAdjustValue = 0, ncAdjustTaxValue = 0
            };
            db.Rows<OpenAdjustmentsTracking>().Add(adjustment);
            return adjustment;
        }

        #endregion

        #region Closing, payment and the till

        /// <summary>PayPal stand-in: a transaction exists only once a test has marked the order paid.</summary>
        public IEnumerable<PayPalTransaction> GetPayPalTransaction(int orderNumber, int outletCode, DateTime tradingDate)
        {
            return db.Rows<PayPalTransaction>().Where(t => t.nlOutletCode == outletCode && t.nlOrderNumber == orderNumber && t.dTradingDate == tradingDate.Date);
        }

        /// <summary>What PayPal's payment notice does: the transaction is recorded and the order closed with its payment.</summary>
        internal void MarkPaid(int outletCode, int orderNumber, DateTime tradingDate)
        {
            var order = OpenOrderOrFail(outletCode, orderNumber, tradingDate);
            Total(order);
            order.dPaymentCompleted = DateTime.Now;
            db.Rows<PayPalTransaction>().Add(new PayPalTransaction
            {
                nlOutletCode = outletCode, nlOrderNumber = orderNumber, dTradingDate = order.dTradingDate, TxnId = Guid.NewGuid().ToString("N"),
                PaymentStatus = "Completed", TxnType = "web_accept", PaymentType = "instant", PaymentDate = DateTime.Now.ToString("s"),
                McGross = order.ncGrossTotal.Value.ToString("0.00", CultureInfo.InvariantCulture), McFee = "0.00"
            });
            CloseOrder(outletCode, orderNumber, tradingDate);
        }

        /// <summary>
        /// Closes the open order: it becomes a closed order with its lines, and a payment when PayPal
        /// has paid it. Returns the order number, or 0 when no such open order exists.
        /// </summary>
        public int CloseOrder(int outletCode, int orderNumber, DateTime tradingDate)
        {
            var order = FindOrder(outletCode, orderNumber, tradingDate);
            if (order == null)
                return 0;
            Total(order);
            var closed = ServerData.Copy(order, new ClosedOrder());
            db.Rows<ClosedOrder>().Add(closed);
            foreach (var line in Lines(order))
            {
                var closedLine = ServerData.Copy(line, new ClosedOrderItem());
                closedLine.tSalesDescription = line.tCellDescription;
                closedLine.nlPLUCode = line.nlSalesItem ?? 0;
                closedLine.lPackageHeader = line.lPackageHeader == true;
                closedLine.lPackage = line.nlPackageGroup ?? 0;
                db.Rows<ClosedOrderItem>().Add(closedLine);
            }
            if (GetPayPalTransaction(orderNumber, outletCode, tradingDate).Any())
                db.Rows<ClosedPayment>().Add(new ClosedPayment
                {
                    nlOutletCode = outletCode, nlOrderNumber = orderNumber, dTradingDate = order.dTradingDate, tCreatedTerminalNumber = Terminal,
                    nlPaymentNumber = 1, niPaymentMethod = 1, ncPaymentAmount = order.ncGrossTotal, ncChange = 0, ncTipAmount = 0
                });
            RemoveOrder(order);
            return orderNumber;
        }

        /// <summary>
        /// Cancels an open order (it is deleted) or a closed one not yet picked up (it is marked
        /// cancelled). Returns the order number, or 0 when there is nothing to cancel.
        /// </summary>
        public int CancelOrder(int outletCode, int orderNumber, DateTime tradingDate)
        {
            var order = FindOrder(outletCode, orderNumber, tradingDate);
            if (order != null)
            {
                RemoveOrder(order);
                return orderNumber;
            }
            var closed = FindClosed(outletCode, orderNumber, tradingDate);
            if (closed == null || closed.nbStatusIndicator == Cancelled || (closed.dPickupDateTime ?? closed.dTradingDate.AddDays(1)) < DateTime.Now)
                return 0;
            closed.nbStatusIndicator = Cancelled;
            closed.nlCancelNotificationStatus = 1;
            return orderNumber;
        }

        /// <summary>Till stand-in: the order is recorded as sent to the store's till.</summary>
        public bool SendOrderToSolleVia(int orderNumber, int outletCode, DateTime tradingDate)
        {
            var order = OpenOrderOrFail(outletCode, orderNumber, tradingDate);
            Total(order);
            db.SentToTill.Add(new SentOrder
            {
                OutletCode = outletCode, OrderNumber = orderNumber, TradingDate = order.dTradingDate, Total = order.ncGrossTotal ?? 0,
                Lines = Lines(order).OrderBy(l => l.nlOrderItemNumber).Select(l => string.Format(CultureInfo.InvariantCulture, "{0} x {1}{2} {3:0.00}",
                    l.nsSalesQuantity, l.tAdverbDescription == null ? "" : l.tAdverbDescription + " ", l.tCellDescription, l.ncNetTotal)).ToList()
            });
            return true;
        }

        public IEnumerable<ClosedOrder> GetClosedOrder(int outletCode, int orderNumber, DateTime tradingDate)
        {
            return WithClosedLines(db.Rows<ClosedOrder>().Where(c => c.nlOutletCode == outletCode && c.nlOrderNumber == orderNumber && c.dTradingDate == tradingDate.Date).ToList());
        }

        public IEnumerable<ClosedPayment> GetClosedPayment(int orderNumber, int outletCode, DateTime tradingDate)
        {
            return db.Rows<ClosedPayment>().Where(p => p.nlOutletCode == outletCode && p.nlOrderNumber == orderNumber && p.dTradingDate == tradingDate.Date);
        }

        /// <summary>The receipt text of a closed order (or of the open order when not closed yet); null when there is neither.</summary>
        public string GetReceipt(int outletCode, int orderNumber, DateTime tradingDate)
        {
            var closed = FindClosed(outletCode, orderNumber, tradingDate);
            var open = FindOrder(outletCode, orderNumber, tradingDate);
            if (closed == null && open == null)
                return null;
            var outlet = db.Rows<Outlet>().FirstOrDefault(o => o.nlOutletCode == outletCode);
            var text = new StringBuilder();
            text.AppendLine(outlet == null ? "Store " + outletCode : outlet.tOutletName + ", " + outlet.FullAddressSingleLine);
            text.AppendLine(string.Format(CultureInfo.InvariantCulture, "Order {0}  {1:d}", orderNumber, tradingDate));
            var lines = closed != null
                ? ClosedLines(closed).Select(l => new { l.nlOrderItemNumber, l.nsSalesQuantity, l.tAdverbDescription, Description = l.tSalesDescription, l.ncNetTotal })
                : Lines(open).Select(l => new { l.nlOrderItemNumber, l.nsSalesQuantity, l.tAdverbDescription, Description = l.tCellDescription, l.ncNetTotal });
            foreach (var l in lines.OrderBy(l => l.nlOrderItemNumber))
                text.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} {1}{2}  {3:0.00}", l.nsSalesQuantity, l.tAdverbDescription == null ? "" : l.tAdverbDescription + " ", l.Description, l.ncNetTotal));
            decimal? net = closed != null ? closed.ncNetTotal : open.ncNetTotal, discount = closed != null ? closed.ncTotalAdjustValue : open.ncTotalAdjustValue;
            decimal? tax = closed != null ? closed.ncTotalTaxValue : open.ncTotalTaxValue, total = closed != null ? closed.ncGrossTotal : open.ncGrossTotal;
            text.AppendLine(string.Format(CultureInfo.InvariantCulture, "Subtotal {0:0.00}\r\nDiscount {1:0.00}\r\nTax {2:0.00}\r\nTotal {3:0.00}", net, discount, tax, total));
            return text.ToString();
        }

        #endregion

        #region History and favourites

        public IEnumerable<ClosedOrder> GetClosedOrdersByOnlineID(Guid userID)
        {
            return WithClosedLines(db.Rows<ClosedOrder>().Where(c => c.nlOnlineID == userID).OrderByDescending(c => c.dTradingDate).ThenByDescending(c => c.nlOrderNumber).ToList());
        }

        /// <summary>The user's closed orders still to be picked up (pickup time not passed, not cancelled).</summary>
        public IEnumerable<ClosedOrder> GetCurrentClosedOrdersByOnlineID(Guid userID)
        {
            return WithClosedLines(db.Rows<ClosedOrder>().Where(c => c.nlOnlineID == userID && c.nbStatusIndicator != Cancelled && (c.dPickupDateTime ?? c.dTradingDate.AddDays(1)) >= DateTime.Now)
                                                        .OrderBy(c => c.dPickupDateTime).ToList());
        }

        public IEnumerable<OnlineFavorite> GetOnlineFavoriteByUserID(Guid userID)
        {
            var favorites = db.Rows<OnlineFavorite>().Where(f => f.UserID == userID).OrderByDescending(f => f.nlFavoriteCode).ToList();
            return Include(favorites, f => db.Rows<OnlineFavoriteItem>().Where(i => i.nlFavoriteCode == f.nlFavoriteCode),
                                      f => db.Rows<Outlet>().Where(o => o.nlOutletCode == f.nlOutletCode));
        }

        /// <summary>Saves the lines of a closed (or still open) order as a favourite of the user.</summary>
        public bool AddOrderToFavorites(int orderNumber, int outletCode, DateTime tradingDate, Guid userID)
        {
            var closed = FindClosed(outletCode, orderNumber, tradingDate);
            var open = FindOrder(outletCode, orderNumber, tradingDate);
            if (closed == null && open == null)
                return false;
            var favorite = new OnlineFavorite { nlFavoriteCode = db.Rows<OnlineFavorite>().Select(f => f.nlFavoriteCode).DefaultIfEmpty().Max() + 1, nlOutletCode = outletCode, UserID = userID };
            db.Rows<OnlineFavorite>().Add(favorite);
            var lines = closed != null
                ? ClosedLines(closed).Select(l => new { l.nlOrderItemNumber, Parent = l.nlParentOrderItemNumber, Group = l.nlPackageGroup, Header = l.lPackageHeader, l.nlAdverbNumber, l.nsSalesQuantity, Plu = l.nlPLUCode, l.tAdverbDescription, Description = l.tSalesDescription, l.SortCode })
                : Lines(open).Select(l => new { l.nlOrderItemNumber, Parent = l.nlParentOrderItemNumber, Group = l.nlPackageGroup, Header = l.lPackageHeader == true, l.nlAdverbNumber, l.nsSalesQuantity, Plu = l.nlSalesItem ?? 0, l.tAdverbDescription, Description = l.tCellDescription, l.SortCode });
            foreach (var l in lines.ToList())
                db.Rows<OnlineFavoriteItem>().Add(new OnlineFavoriteItem
                {
                    nlFavoriteCode = favorite.nlFavoriteCode, nlOrderItemNumber = l.nlOrderItemNumber, nlParentOrderItemNumber = l.Parent ?? 0, nlPackageGroup = l.Group ?? 0,
                    lPackageHeader = l.Header, nlAdverbNumber = l.nlAdverbNumber ?? 0, nsSalesQuantity = (short)(l.nsSalesQuantity ?? 0), nlPLUCode = l.Plu,
                    tModifierDescription = l.tAdverbDescription, tSalesDescription = l.Description, SortCode = l.SortCode
                });
            return true;
        }

        public bool DeleteFavorite(int favoriteCode, Guid userID)
        {
            if (db.Rows<OnlineFavorite>().RemoveAll(f => f.nlFavoriteCode == favoriteCode && f.UserID == userID) == 0)
                return false;
            db.Rows<OnlineFavoriteItem>().RemoveAll(i => i.nlFavoriteCode == favoriteCode);
            return true;
        }

        public IEnumerable<OpenOrder> ReOrderFavorite(int favoriteCode, int currentOutletCode, int utcOffset)
        {
            var items = db.Rows<OnlineFavoriteItem>().Where(i => i.nlFavoriteCode == favoriteCode).ToList();
            if (items.Count == 0)
                throw new InvalidOperationException("The favourite order no longer exists.");
            return ReOrder(currentOutletCode, utcOffset, items.Select(i => new ReOrderLine(i.nlOrderItemNumber, i.nlParentOrderItemNumber, i.nlPLUCode, i.nsSalesQuantity, i.nlAdverbNumber, i.nlPackageGroup)));
        }

        public IEnumerable<OpenOrder> ReOrderClosedOrder(int orderNumber, int outletCode, DateTime tradingDate, int currentOutletCode, int utcOffset)
        {
            var closed = FindClosed(outletCode, orderNumber, tradingDate);
            if (closed == null)
                throw new InvalidOperationException("The order " + orderNumber + " is not in the order history.");
            return ReOrder(currentOutletCode, utcOffset, ClosedLines(closed).Select(l => new ReOrderLine(l.nlOrderItemNumber, l.nlParentOrderItemNumber ?? 0, l.nlPLUCode, l.nsSalesQuantity ?? 0, l.nlAdverbNumber ?? 0, l.nlPackageGroup ?? 0)));
        }

        private class ReOrderLine
        {
            public int Number, Parent, Plu, Adverb, Group;
            public double Quantity;
            public ReOrderLine(int number, int parent, int plu, double quantity, int adverb, int group)
            {
                Number = number; Parent = parent; Plu = plu; Quantity = quantity; Adverb = adverb; Group = group;
            }
        }

        /// <summary>A new order at the current store with the same lines, repriced there; a line the store does not sell is left out with its children.</summary>
        private IEnumerable<OpenOrder> ReOrder(int outletCode, int utcOffset, IEnumerable<ReOrderLine> lines)
        {
            var order = GetNewOrder(outletCode, utcOffset).First();
            var added = new HashSet<int> { 0 };
            foreach (var l in lines.OrderBy(l => l.Number))
                if (added.Contains(l.Parent) && AddLine(order, 50, l.Plu, 0, (int)l.Quantity, l.Parent, l.Adverb, l.Group, ContributesPrice(order, l.Parent, l.Group), null, l.Number) != null)
                    added.Add(l.Number);
            Total(order);
            return WithLines(new List<OpenOrder> { order });
        }

        /// <summary>A line in a package adds to the price only when its package group contributes.</summary>
        private bool ContributesPrice(OpenOrder order, int parentItemNumber, int packageGroup)
        {
            var parent = Lines(order).FirstOrDefault(l => l.nlOrderItemNumber == parentItemNumber);
            if (parent == null || parent.lPackageHeader != true)
                return true;
            var group = PackageGroups(parent.nlSalesItem ?? 0, order.nlOutletCode).FirstOrDefault(g => g.nlAssociatedGroupCode == packageGroup);
            return group != null && group.lContributePrice == true;
        }

        #endregion

        #region Submit

        /// <summary>An order added on the client that the server already holds is updated instead.</summary>
        public void InsertOpenOrder(OpenOrder order)
        {
            UpdateOpenOrder(order);
        }

        public void UpdateOpenOrder(OpenOrder order)
        {
            var rows = db.Rows<OpenOrder>();
            int at = rows.FindIndex(o => Same(o.nlOutletCode, o.nlOrderNumber, o.dTradingDate, order));
            if (at < 0)
                throw new InvalidOperationException("The order " + order.nlOrderNumber + " is no longer open.");
            rows[at] = order;
            Total(order);
        }

        public void DeleteOpenOrder(OpenOrder order)
        {
            var held = FindOrder(order.nlOutletCode, order.nlOrderNumber, order.dTradingDate);
            if (held != null)
                RemoveOrder(held);
        }

        public void UpdateOpenOrderItem(OpenOrderItem item)
        {
            var rows = db.Rows<OpenOrderItem>();
            int at = rows.FindIndex(l => Same(l.nlOutletCode, l.nlOrderNumber, l.dTradingDate, item) && l.nlOrderItemNumber == item.nlOrderItemNumber);
            if (at < 0)
                return;
            rows[at] = item;
            Total(FindOrder(item.nlOutletCode, item.nlOrderNumber, item.dTradingDate));
        }

        /// <summary>Removes the line and the lines under it, and retotals the order.</summary>
        public void DeleteOpenOrderItem(OpenOrderItem item)
        {
            var order = FindOrder(item.nlOutletCode, item.nlOrderNumber, item.dTradingDate);
            if (order == null)
                return;
            var doomed = new HashSet<int> { item.nlOrderItemNumber };
            for (int count = 0; count != doomed.Count;)
            {
                count = doomed.Count;
                foreach (var child in Lines(order).Where(l => doomed.Contains(l.nlParentOrderItemNumber ?? 0)).ToList())
                    doomed.Add(child.nlOrderItemNumber);
            }
            db.Rows<OpenOrderItem>().RemoveAll(l => Same(l.nlOutletCode, l.nlOrderNumber, l.dTradingDate, order) && doomed.Contains(l.nlOrderItemNumber));
            Total(order);
        }

        public void DeleteOpenAdjustmentsTracking(OpenAdjustmentsTracking adjustment)
        {
            var order = FindOrder(adjustment.nlOutletCode, adjustment.nlOrderNumber, adjustment.dTradingDate);
            if (order == null)
                return;
            db.Rows<OpenAdjustmentsTracking>().RemoveAll(a => Same(a.nlOutletCode, a.nlOrderNumber, a.dTradingDate, order) && a.nlAdjTrackingCode == adjustment.nlAdjTrackingCode);
            Total(order);
        }

        // Selection flags the views set on catalogue rows (IsSelected, the default modifier) are the
        // client's own state; the catalogue the server holds does not change.
        public void UpdateWebSalesMenu(WebSalesMenu menu) { }
        public void UpdateOnlineProductModifier(OnlineProductModifier modifier) { }
        public void UpdateOnlineWebProductGroup(OnlineWebProductGroup group) { }
        public void UpdateOnlineWebSalesItemModifyingItem(OnlineWebSalesItemModifyingItem item) { }
        public void UpdateOnlineBaseSalesItemGroupItem(OnlineBaseSalesItemGroupItem item) { }
        public void UpdateSalesArea(SalesArea area) { }

        #endregion

        #region Lookups

        private OpenOrder FindOrder(int outletCode, int orderNumber, DateTime tradingDate)
        {
            return db.Rows<OpenOrder>().FirstOrDefault(o => o.nlOutletCode == outletCode && o.nlOrderNumber == orderNumber && o.dTradingDate == tradingDate.Date);
        }

        private OpenOrder OpenOrderOrFail(int outletCode, int orderNumber, DateTime tradingDate)
        {
            var order = FindOrder(outletCode, orderNumber, tradingDate);
            if (order == null)
                throw new InvalidOperationException("The order " + orderNumber + " is no longer open.");
            return order;
        }

        private ClosedOrder FindClosed(int outletCode, int orderNumber, DateTime tradingDate)
        {
            return db.Rows<ClosedOrder>().FirstOrDefault(c => c.nlOutletCode == outletCode && c.nlOrderNumber == orderNumber && c.dTradingDate == tradingDate.Date);
        }

        private static bool Same(int outletCode, int orderNumber, DateTime tradingDate, OpenOrder order)
        {
            return outletCode == order.nlOutletCode && orderNumber == order.nlOrderNumber && tradingDate.Date == order.dTradingDate.Date;
        }

        private static bool Same(int outletCode, int orderNumber, DateTime tradingDate, OpenOrderItem item)
        {
            return outletCode == item.nlOutletCode && orderNumber == item.nlOrderNumber && tradingDate.Date == item.dTradingDate.Date;
        }

        private IEnumerable<OpenOrderItem> Lines(OpenOrder order)
        {
            return db.Rows<OpenOrderItem>().Where(l => Same(l.nlOutletCode, l.nlOrderNumber, l.dTradingDate, order));
        }

        private IEnumerable<OpenAdjustmentsTracking> Adjustments(OpenOrder order)
        {
            return db.Rows<OpenAdjustmentsTracking>().Where(a => Same(a.nlOutletCode, a.nlOrderNumber, a.dTradingDate, order));
        }

        private IEnumerable<ClosedOrderItem> ClosedLines(ClosedOrder order)
        {
            return db.Rows<ClosedOrderItem>().Where(l => l.nlOutletCode == order.nlOutletCode && l.nlOrderNumber == order.nlOrderNumber && l.dTradingDate == order.dTradingDate);
        }

        private void RemoveOrder(OpenOrder order)
        {
            db.Rows<OpenOrderItem>().RemoveAll(l => Same(l.nlOutletCode, l.nlOrderNumber, l.dTradingDate, order));
            db.Rows<OpenAdjustmentsTracking>().RemoveAll(a => Same(a.nlOutletCode, a.nlOrderNumber, a.dTradingDate, order));
            db.Rows<OpenOrder>().Remove(order);
        }

        private IEnumerable<OpenOrder> WithLines(List<OpenOrder> orders)
        {
            return Include(orders, o => Lines(o), o => Lines(o).Select(Image), o => Adjustments(o));
        }

        private IEnumerable<ClosedOrder> WithClosedLines(List<ClosedOrder> orders)
        {
            return Include(orders, c => ClosedLines(c),
                                   c => db.Rows<ClosedPayment>().Where(p => p.nlOutletCode == c.nlOutletCode && p.nlOrderNumber == c.nlOrderNumber && p.dTradingDate == c.dTradingDate),
                                   c => db.Rows<Outlet>().Where(o => o.nlOutletCode == c.nlOutletCode));
        }

        /// <summary>
        /// Roots go out with their associated rows (the service's includes): each root is a fresh
        /// copy, and a fresh copy of each related row is put on the association member it belongs
        /// to (by the association's keys) of the root or of a row already put under it.
        /// </summary>
        private static IEnumerable<T> Include<T>(List<T> roots, params Func<T, IEnumerable<Entity>>[] related) where T : Entity, new()
        {
            // WCF RIA Services returns included rows as a separate flat set, and the client's
            // entity container links them by their association keys. This stub links them itself
            // before returning, by nesting the copies on the association members.
            var copies = new List<T>();
            foreach (var root in roots)
            {
                var tree = new List<Entity> { ServerData.Copy(root, new T()) };
                foreach (var row in related.SelectMany(r => r(root)).ToList())
                {
                    var copy = ServerData.Copy(row, (Entity)Activator.CreateInstance(row.GetType()));
                    foreach (var parent in tree)
                        if (Link(parent, copy))
                            break;
                    tree.Add(copy);
                }
                copies.Add((T)tree[0]);
            }
            return copies;
        }

        private static bool Link(Entity parent, Entity child)
        {
            foreach (var member in parent.GetType().GetProperties())
            {
                var association = (AssociationAttribute)Attribute.GetCustomAttribute(member, typeof(AssociationAttribute));
                bool isCollection = member.PropertyType.IsGenericType && member.PropertyType.GetGenericArguments()[0] == child.GetType();
                if (association == null || (member.PropertyType != child.GetType() && !isCollection))
                    continue;
                var thisKey = association.ThisKey.Split(',');
                var otherKey = association.OtherKey.Split(',');
                if (!thisKey.Select((k, i) => Equals(parent.GetType().GetProperty(k.Trim()).GetValue(parent, null), child.GetType().GetProperty(otherKey[i].Trim()).GetValue(child, null))).All(b => b))
                    continue;
                if (isCollection)
                    member.PropertyType.GetMethod("Add").Invoke(member.GetValue(parent, null), new object[] { child });
                else
                    member.SetValue(parent, child, null);
                return true;
            }
            return false;
        }

        #endregion
    }
}
