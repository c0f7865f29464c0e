/*
 * Exercises entity rules on the client with no server. Each test builds a RemoteData context, adds
 * or attaches entities to its sets, and checks what associations, removal, mask building, change
 * tracking and validation do. Order adds the order to the context's set, while Line adds each line
 * only through the order's association. A line therefore joins the context only because its order
 * already belongs to it.
 */
using System;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using Online.SolleVia.Data.Web;
using Xunit;

namespace OnlineOrdering.Tests
{
    /// <summary>
    /// 004's own rules (OrderFunctions, the generated associations and setters) on entities held in
    /// RemoteData's entity sets, through the RIA client runtime replacement. No server is needed.
    /// </summary>
    public class RiaClientTests
    {
        private static readonly DateTime Day = new DateTime(2024, 5, 1);

        private static OpenOrder Order(RemoteData context)
        {
            var order = new OpenOrder { dTradingDate = Day, nlOrderNumber = 7, nlOutletCode = 3, tCreatedTerminalNumber = "WEB" };
            context.OpenOrders.Add(order);
            return order;
        }

        private static OpenOrderItem Line(OpenOrder order, int number, int? parent)
        {
            var item = new OpenOrderItem { nlOrderItemNumber = number, nlParentOrderItemNumber = parent, nlSalesItem = number * 10 };
            order.OpenOrderItems.Add(item);
            return item;
        }

        [Fact]
        public void OrderLinesFollowTheOrderAndRemovingALineTakesItsChildLines()
        {
            var context = new RemoteData();
            var order = Order(context);
            var combo = Line(order, 1, null);
            var side = Line(order, 2, 1);
            Line(order, 3, 2);
            var drink = Line(order, 4, null);

            Assert.Equal(4, order.OpenOrderItems.Count());
            Assert.Same(order, side.OpenOrder);
            Assert.Equal(EntityState.New, side.EntityState);
            Assert.Equal(4, context.OpenOrderItems.Count);

            Assert.True(order.RemoveOpenOrderItem(combo));
            Assert.Equal(new[] { drink }, order.OpenOrderItems.ToArray());
            Assert.Null(side.OpenOrder);
        }

        [Fact]
        public void MaskBuildersReadTheAssociatedEntitiesOfTheContext()
        {
            var context = new RemoteData();
            var group = new OnlineBaseSalesItemGroup { nlBaseSalesItem = 5, nlBuildGroup = 1 };
            context.OnlineBaseSalesItemGroups.Attach(group);
            context.OnlineBaseSalesItemGroupItems.Attach(new OnlineBaseSalesItemGroupItem { nlBaseSalesItem = 5, nlBuildGroup = 1, nlBuildItem = 12, IsSelected = true });
            context.OnlineBaseSalesItemGroupItems.Attach(new OnlineBaseSalesItemGroupItem { nlBaseSalesItem = 5, nlBuildGroup = 1, nlBuildItem = 345, IsSelected = true });
            context.OnlineBaseSalesItemGroupItems.Attach(new OnlineBaseSalesItemGroupItem { nlBaseSalesItem = 5, nlBuildGroup = 1, nlPLUCode = 101, nlModifyingCode = 2, IsSelected = true, IsModifyingItem = true });
            context.OnlineBaseSalesItemGroupItems.Attach(new OnlineBaseSalesItemGroupItem { nlBaseSalesItem = 5, nlBuildGroup = 2, nlBuildItem = 99, IsSelected = true });

            // Only build items 12 and 345 of group 5/1 appear, each padded to four digits and
            // joined by a dash. The item in build group 2 and the modifying item are left out, and
            // the modifying item instead gives PLU 101 and code 2 to the modifiers mask.
            Assert.Equal("0012-0345", OrderFunctions.GenerateMask(new[] { group }));
            Assert.Equal("101.2", OrderFunctions.GenerateBaseItemModifiersMask(new[] { group }));

            var line = Line(Order(context), 1, null);
            line.nlAdverbNumber = 4;
            context.EntityContainer.GetEntitySet<OnlineSalesItemImage>().Attach(new OnlineSalesItemImage { nlSalesItem = 10, nlOutletCode = 3, nlPLUCode = 205 });
            // The line's sales item 10 and its order's outlet 3 match the image row, whose PLU 205
            // is joined with the line's adverb 4.
            Assert.Equal("205.4", OrderFunctions.GenerateModifiersMask(new[] { line }));
        }

        [Fact]
        public void AnEditMarksTheEntityModifiedAndKeepsItsOriginal()
        {
            var context = new RemoteData();
            var order = new OpenOrder { dTradingDate = Day, nlOrderNumber = 7, nlOutletCode = 3, tCreatedTerminalNumber = "WEB", tClosedTerminalNumber = "T1" };
            // Attach, unlike Add, registers the order as already stored, so the context starts
            // with no changes and a later edit is tracked against the original values.
            context.OpenOrders.Attach(order);
            Assert.False(context.HasChanges);

            order.tClosedTerminalNumber = "T2";

            Assert.Equal(EntityState.Modified, order.EntityState);
            Assert.Equal("T1", ((OpenOrder)order.GetOriginal()).tClosedTerminalNumber);
            Assert.True(context.HasChanges);
            // Changing the order number of the attached order throws, unlike the terminal number
            // edit above.
            Assert.Throws<InvalidOperationException>(() => order.nlOrderNumber = 8);
        }

        [Fact]
        public void FailedValidationAttributesShowInValidationErrors()
        {
            var order = Order(new RemoteData());

            order.tClosedTerminalNumber = new string('x', 16);
            Assert.Equal("tClosedTerminalNumber", order.ValidationErrors.Single().MemberNames.Single());

            // Validate replaces the errors with the object-level check: only [Required] members.
            var line = new OpenOrderItem();
            line.tOnlineInstructions = new string('x', 501);
            line.Validate();
            Assert.Equal("tCreatedTerminalNumber", line.ValidationErrors.Single().MemberNames.Single());
        }
    }
}
