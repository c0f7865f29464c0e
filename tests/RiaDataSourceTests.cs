/*
 * Drives RiaDataSource and the generated domain contexts end to end against a server host that the
 * constructor starts before every test. Asynchronous calls go through Call, which pumps the
 * dispatcher until the callback reports, so the tests read like sequential code. The order tests
 * build orders and lines with NewOrder and AddLine and follow them through totals, closing,
 * receipts and failures. The user tests register, log in, save details, change passwords and query
 * users through the membership contexts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Threading;
using Online.SolleVia.Data.Web;
using Online.SolleVia.Data.Web.Security;
using Online.SolleVia.Data.Web.Server;
using Xunit;

namespace OnlineOrdering.Tests
{
    /// <summary>
    /// RiaDataSource and the generated contexts against the started web server replacement, on
    /// orders and users each test makes itself.
    /// </summary>
    [Collection("Server")]
    public class RiaDataSourceTests
    {
        private readonly RiaDataSource data;

        /// <summary>
        /// xUnit makes a new instance for every test, so the host start and a fresh data source
        /// precede each one; the shared collection keeps these tests from running in parallel with
        /// others in it.
        /// </summary>
        public RiaDataSourceTests()
        {
            ServerHost.Start();
            data = new RiaDataSource();
        }

        /// <summary>Runs an asynchronous call and gives what it reported to its callback.</summary>
        private static T Call<T>(Action<Action<T>> call)
        {
            T result = default(T);
            bool done = false;
            // The callback records the result and raises the flag; Pump.Until then runs posted
            // work, where completions arrive, until the flag is set or ten seconds pass and its
            // assertion fails.
            call(r => { result = r; done = true; });
            Pump.Until(() => done);
            return result;
        }

        private OpenOrder NewOrder(int store)
        {
            var result = Call<LoadResult<OpenOrder>>(r => data.NewOrder(store, 0, r));
            Assert.False(result.HasError);
            return result.Results.Single();
        }

        private LoadResult<OpenOrderItem> AddLine(OpenOrder order, int plu, int quantity)
        {
            return Call<LoadResult<OpenOrderItem>>(r => data.NewOrderItem(new NewOrderItemInfo
            {
                OrderNumber = order.nlOrderNumber, OutletCode = order.nlOutletCode, TradingDate = order.dTradingDate,
                ItemType = 50, ItemCode = plu, Quantity = quantity
            }, r));
        }

        [Fact]
        public void AnOrderIsBuiltTotalledTrimmedClosedAndHasAReceipt()
        {
            var busy = new List<bool>();
            // Records every busy report so the test can check that the first request reported true
            // and then false.
            data.OnIsBusy += (s, e) => busy.Add(e.IsBusy);
            var order = NewOrder(1);
            AddLine(order, 101, 2);
            var fries = AddLine(order, 201, 1).Results.Single();

            Assert.True(Call<bool>(r => data.TotalOrder(1, order.nlOrderNumber, order.dTradingDate, r)));
            Assert.Equal(2, order.OpenOrderItems.Count);
            Assert.Equal(13.00m, order.ncNetTotal);
            Assert.Equal(14.04m, order.ncGrossTotal);

            // The removal stays local until SubmitChanges sends it, which is why totalling waits
            // for the submit; the gross then drops from 14.04 to 11.88, the removed line's 2.16.
            data.RemoveOpenOrderItem(fries);
            Assert.False(Call<SubmitOperation>(data.SubmitChanges).HasError);
            Assert.True(Call<bool>(r => data.TotalOrder(1, order.nlOrderNumber, order.dTradingDate, r)));
            Assert.Equal(11.88m, order.ncGrossTotal);

            // Closing reports the order number back; the closed copy keeps the reduced total, and
            // the receipt lists only the remaining line.
            Assert.Equal(order.nlOrderNumber, Call<LoadIntResult>(r => data.CloseOrder(1, order.nlOrderNumber, order.dTradingDate, r)).Result);
            var closed = Call<LoadResult<ClosedOrder>>(r => data.LoadClosedOrder(1, order.nlOrderNumber, order.dTradingDate, r)).Results.Single();
            Assert.Equal(11.88m, closed.ncGrossTotal);
            string receipt = Call<string>(r => data.GetReceipt(1, order.nlOrderNumber, order.dTradingDate, r));
            Assert.Contains("Cheeseburger", receipt);
            Assert.DoesNotContain("Fries", receipt);
            Assert.Contains("Total 11.88", receipt);
            Assert.False(Call<bool>(r => data.IsOrderStillOpen(order, r)));

            Assert.Equal(new[] { true, false }, busy.Take(2));
            Assert.False(data.IsBusy);
        }

        [Fact]
        public void TheNearestStoresComeInDistanceOrder()
        {
            // 100 Example Street: Downtown is closest, then West Side, then the Airport.
            var stores = Call<LoadResult<StoreLocation>>(r => data.LoadNearestStores(39.79, -89.644, 2, r)).Results.ToList();

            // The count argument of 2 limits the result to the two nearest outlets.
            Assert.Equal(new[] { 1, 2 }, stores.Select(s => s.OutletCode));
            Assert.True(stores[0].Miles < stores[1].Miles);
        }

        [Fact]
        public void AUserRegistersLogsInChangesDetailsAndPassword()
        {
            const string name = "sam@example.com";
            var registration = new RegistrationData { UserName = name, Email = name, FirstName = "Sam", LastName = "Test", DefaultOutletStore = 2 };
            Assert.Equal(CreateUserStatus.Success, Call<InvokeOperation<CreateUserStatus>>(r => new UserRegistrationContext().CreateUser(registration, "secret123", r, null)).Value);

            var auth = new FormsAuthentication { DomainContext = new AuthenticationDomainContext() };
            Assert.True(Call<LoginOperation>(r => auth.Login(new LoginParameters(name, "secret123", false, null), r, null)).LoginSuccess);
            var user = (User)auth.User;
            Assert.Equal(2, user.DefaultOutletStore);
            user.PhoneNumber = "555-0142";
            // SaveUser returns an operation rather than taking a callback, so the test pumps until
            // it completes.
            var save = auth.SaveUser(true);
            Pump.Until(() => save.IsComplete);
            Assert.False(save.HasError);

            var membership = new UserMembership();
            Assert.False(Call<InvokeOperation<bool>>(r => membership.UserChangePassword(name, "wrong-password", "newsecret9", r, null)).Value);
            Assert.True(Call<InvokeOperation<bool>>(r => membership.UserChangePassword(name, "secret123", "newsecret9", r, null)).Value);

            // A fresh authentication context keeps the earlier login from carrying over. The old
            // password then fails as a plain unsuccessful login, not an error, and the phone
            // number saved before is read back.
            var again = new FormsAuthentication { DomainContext = new AuthenticationDomainContext() };
            var wrong = Call<LoginOperation>(r => again.Login(new LoginParameters(name, "secret123", false, null), r, null));
            Assert.False(wrong.LoginSuccess);
            Assert.False(wrong.HasError);
            Assert.True(Call<LoginOperation>(r => again.Login(new LoginParameters(name, "newsecret9", false, null), r, null)).LoginSuccess);
            Assert.Equal("555-0142", ((User)again.User).PhoneNumber);
        }

        [Fact]
        public void AnAdministratorCreatesListsAndFindsUsers()
        {
            var membership = new MembershipContext();
            Assert.False(Call<InvokeOperation>(r => membership.CreateUser(new MembershipServiceUser { UserName = "clerk@example.com" }, "clerkpass1", r, null)).HasError);
            Assert.True(Call<InvokeOperation>(r => membership.CreateUser(new MembershipServiceUser { UserName = "clerk@example.com" }, "clerkpass1", r, null)).HasError);

            var all = Call<LoadOperation<MembershipServiceUser>>(r => membership.Load(membership.GetUsersQuery(), LoadBehavior.RefreshCurrent, r, null)).Entities;
            Assert.Contains("clerk@example.com", all.Select(u => u.UserName));
            Assert.Single(Call<LoadOperation<MembershipServiceUser>>(r => membership.Load(membership.GetUsersByNameQuery("clerk@example.com"), LoadBehavior.RefreshCurrent, r, null)).Entities);
            // The email query matches regardless of case: the upper-cased address finds a user
            // this test did not create.
            Assert.Equal("jane@example.com", Call<LoadOperation<MembershipServiceUser>>(r => membership.Load(membership.GetUsersByEmailQuery("JANE@example.com"), LoadBehavior.RefreshCurrent, r, null)).Entities.Single().UserName);
        }

        [Fact]
        public void AnUnknownCouponAndAGoneOrderComeBackAsResultsNotThrows()
        {
            var order = NewOrder(1);
            AddLine(order, 101, 2);
            Assert.Empty(Call<LoadResult<WebAdjustment>>(r => data.LoadWebAdjustment("NOSUCHCODE", r)).Results);
            // With the order still open, this AddPromotion call returns 0 and no error.
            var coupon = Call<LoadIntResult>(r => data.AddPromotion(1, order.nlOrderNumber, order.dTradingDate, 10, 99, null, r));
            Assert.False(coupon.HasError);
            Assert.Equal(0, coupon.Result);

            // After cancelling, the same requests fail through HasError and validation messages
            // rather than exceptions, and the busy flag still ends false.
            Assert.Equal(order.nlOrderNumber, Call<LoadIntResult>(r => data.CancelOrder(1, order.nlOrderNumber, order.dTradingDate, r)).Result);
            var line = AddLine(order, 201, 1);
            Assert.True(line.HasError);
            Assert.Empty(line.Results);
            Assert.Contains("no longer open", line.ValiationErrors.First().ErrorMessage);
            var promotion = Call<LoadIntResult>(r => data.AddPromotion(1, order.nlOrderNumber, order.dTradingDate, 10, 1, null, r));
            Assert.True(promotion.HasError);
            Assert.False(data.IsBusy);
        }
    }
}
