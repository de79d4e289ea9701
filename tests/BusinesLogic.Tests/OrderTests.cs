/*
 * Tests Order on a fresh TestDatabase per case: billing a table game by tariffs when it ends, the
 * delivery reports, the list of the day's orders, saving the note, marked and draft-beer lines,
 * and merging a scanned bottle into a receipt line. EndGame and WithOrder build the database and
 * an order; Scalar reads one value of that order by an :OrderID parameter. Tests that change the
 * static CurrentSettings_v2 values or TeltaRexData.GoodsCache put them back in finally blocks,
 * because those statics outlive the test and the assembly runs its tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Database.Tests;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using Xunit;

namespace BusinesLogic.Tests
{
    public class OrderTests
    {
        /// <summary>
        /// Ends the game at table 3 that started at from, billed by the given tariffs of the table. Returns the prices
        /// of the order's stored lines and the order's lines in memory.
        /// </summary>
        private static (List<decimal> Stored, List<Operation> Lines) EndGame(DateTime from, params Rate[] rates)
        {
            // EndGame switches to at-game mode with tariff billing and must leave these statics as
            // it found them; the finally restores them even when an assertion throws.
            int frontMode = CurrentSettings_v2.FrontMode;
            bool rateMode = CurrentSettings_v2.AtGameRateMode;
            CurrentSettings_v2.FrontMode = (int)EFrontMode.AtGame;
            CurrentSettings_v2.AtGameRateMode = true;
            try
            {
                using (var db = new TestDatabase())
                {
                    Assert.True(db.Created);
                    DatabaseManager.Init(db.Model);
                    // Each tariff must be stored before Rate.GetAll runs, so the tariffs that call
                    // reads include them; a failed insert fails the test at once.
                    foreach (var rate in rates)
                        Assert.True(rate.Add());
                    Assert.True(Rate.GetAll());
                    // The order sits on table 3, the TableID every tariff in these tests carries,
                    // and starts in UsedPlay with FromDateTime as the game's start.
                    var order = new Order
                    {
                        Object = new Object_v3 { ID = 1 },
                        Table = new Table { ID = 3 },
                        Partner = new Partner_v3 { ID = 1 },
                        User = new User_v3 { ID = 1 },
                        FromDateTime = from,
                        Status = (int)EOrderStatus.UsedPlay
                    };
                    Assert.True(order.AddOrder());
                    // A good of type Rate stands for the game; the tests expect the stored prices
                    // to be the tariffs' prices (80, 120), not this 50.
                    var game = new Good_v3 { ID = 1, TypeID = (int)EGoodType.Rate, Property = new GoodProperty_v3() };
                    Assert.True(Order.AddUpdatePosition(order, new Operation { Good = game, Quantity = 1, PriceOut = 50m }));

                    // Moving the order to Used ends the game; the stored lines read next are what
                    // that change wrote.
                    Assert.True(order.UpdateStatusOrder((int)EOrderStatus.Used));

                    // Rows are read in id order, so the list follows the order in which the lines
                    // were stored and can be compared position by position.
                    var stored = new List<decimal>();
                    using (var q = new QueryProvider())
                    using (var command = q.CreateCommand("SELECT price FROM ordersdetails WHERE orderid = :OrderID ORDER BY id", CommandType.Text))
                    {
                        QueryProviderExtensions.AddParameter(command, "OrderID", (object)order.ID, true);
                        using (var reader = command.ExecuteReader())
                            while (reader.Read())
                                stored.Add(reader.GetDecimal(0));
                    }
                    // Returned inside the using, so the prices are read before the test database
                    // is disposed; Positions is the order's in-memory list, compared against the
                    // stored prices by the caller.
                    return (stored, order.Positions);
                }
            }
            finally
            {
                CurrentSettings_v2.FrontMode = frontMode;
                CurrentSettings_v2.AtGameRateMode = rateMode;
            }
        }

        /// <summary>
        /// Cuts a time to whole minutes for tariff bounds, for example 14:37:52 becomes 14:37:00.
        /// </summary>
        private static TimeSpan Minutes(DateTime time) => new TimeSpan(time.Hour, time.Minute, 0);

        /// <summary>Runs step on a fresh database with a new order of the first store delivered from from.</summary>
        private static void WithOrder(DateTime from, Action<Order> step)
        {
            // Each call gets its own database, so orders from one test never show up in another.
            using (var db = new TestDatabase())
            {
                Assert.True(db.Created);
                DatabaseManager.Init(db.Model);
                var order = new Order
                {
                    Object = new Object_v3 { ID = 1 },
                    Table = new Table(),
                    Partner = new Partner_v3 { ID = 1 },
                    User = new User_v3 { ID = 1 },
                    FromDateTime = from,
                    ToDateTime = from,
                    Status = (int)EOrderStatus.New
                };
                // The order is stored before step runs, so step can read its ID and add lines to
                // it.
                Assert.True(order.AddOrder());
                step(order);
            }
        }

        /// <summary>
        /// Binds orderId to :OrderID, so every query passed in must name that parameter.
        /// </summary>
        private static object Scalar(string query, int orderId)
        {
            using (var q = new QueryProvider())
            using (var command = q.CreateCommand(query, CommandType.Text))
            {
                QueryProviderExtensions.AddParameter(command, "OrderID", (object)orderId, true);
                return command.ExecuteScalar();
            }
        }

        /// <summary>An order taken at 10:00 for delivery today counts in both delivery reports of today.</summary>
        [Fact]
        public void DeliveryReportsCountOrderStartedDuringTheDay()
        {
            // FromDateTime and ToDateTime are both today at 10:00.
            WithOrder(DateTime.Today.AddHours(10), order =>
            {
                Assert.True(Order.AddUpdatePosition(order, new Operation { Good = new Good_v3 { ID = 1 }, Quantity = 2, PriceOut = 50m }));

                // Both reports get 1, the ID the order's object carries, and today; each must
                // return one row with the quantity 2 of the single position.
                Assert.Equal(new[] { 2m }, Order.GetOrderGoods(1, DateTime.Today).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["quantity"])));
                Assert.Equal(new[] { 2m }, Order.GetOrderQuantityGroupByDate(1, DateTime.Today, 1).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["quantity"])));
            });
        }

        /// <summary>The orders of today leave out an order that was due yesterday at 10:00, on the desktop and in the
        /// restaurant, and there also a table's order closed yesterday at 10:00.</summary>
        [Fact]
        public void OrdersOfTheDayLeaveOutOrdersOfTheDayBefore()
        {
            // The saved mode is restored in finally; Shop is the desktop case the summary speaks
            // of.
            int frontMode = CurrentSettings_v2.FrontMode;
            CurrentSettings_v2.FrontMode = (int)EFrontMode.Shop;
            try
            {
                // Today minus 14 hours is 10:00 yesterday, the date of the order WithOrder
                // creates.
                WithOrder(DateTime.Today.AddHours(-14), yesterday =>
                {
                    // This order gets no FromDateTime or CreatedDateTime, so nothing places it on
                    // an earlier day.
                    var today = new Order { Object = yesterday.Object, Table = new Table(), Partner = yesterday.Partner, User = yesterday.User, Status = (int)EOrderStatus.New };
                    Assert.True(today.AddOrder());

                    // CurrentDateOrders picks the day to list; BsTables is an empty BindingSource.
                    var opData = new OperationData { Object = yesterday.Object, CurrentDateOrders = DateTime.Today, BsTables = new BindingSource() };

                    // Only today's order may come back; yesterday's new order must be left out.
                    Assert.Equal(new[] { today.ID }, Order.GetOrders(opData).Select(o => o.ID));
                    // A closed order on table 3 created at 10:00 yesterday, added only for the
                    // restaurant check below.
                    var closed = new Order { Object = yesterday.Object, Table = new Table { ID = 3 }, Partner = yesterday.Partner, User = yesterday.User, CreatedDateTime = yesterday.FromDateTime, Status = (int)EOrderStatus.Close };
                    Assert.True(closed.AddOrder());
                    // In restaurant mode the list must still hold only today's order, leaving out
                    // both yesterday's new order and the closed table order.
                    CurrentSettings_v2.FrontMode = (int)EFrontMode.Restaurant;
                    Assert.Equal(new[] { today.ID }, Order.GetOrders(opData).Select(o => o.ID));
                });
            }
            finally
            {
                CurrentSettings_v2.FrontMode = frontMode;
            }
        }

        /// <summary>Update writes the changed note of the order, the partner staying the same.</summary>
        [Fact]
        public void UpdateSavesTheNote()
        {
            WithOrder(DateTime.Now, order =>
            {
                order.Note = "Позвонить за час";

                Assert.True(order.Update());
                Assert.Equal("Позвонить за час", Scalar("SELECT note FROM orders WHERE id = :OrderID", order.ID));
            });
        }

        /// <summary>A new position with two marks is one line of the order, stored as a row per mark.</summary>
        [Fact]
        public void NewPositionWithTwoMarksIsOneLine()
        {
            WithOrder(DateTime.Now, order =>
            {
                // One position of quantity 2 carries two marks of good 1.
                var op = new Operation { Good = new Good_v3 { ID = 1 }, Quantity = 2, PriceOut = 90m, Marks = new List<ItemMark> { new ItemMark(1, "0104600000000017215MARK0001"), new ItemMark(1, "0104600000000017215MARK0002") } };

                Assert.True(Order.AddUpdatePosition(order, op));
                // In memory the position stays a single line, while the table gets two rows, one
                // per mark.
                Assert.Single(order.Positions);
                Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ordersdetails WHERE orderid = :OrderID", order.ID)));
            });
        }

        /// <summary>Two rows of one draft beer poured at 0.5 each from two kegs load back as one line of 1.0.</summary>
        [Fact]
        public void DraftRowsOfOneGoodLoadAsTheirSum()
        {
            // The good is put into the shared cache so its draft-beer subtype is found by ID when
            // the order loads; finally removes it so later tests don't see good 900.
            var beer = new Good_v3 { ID = 900, Property = new GoodProperty_v3 { GoodType = ((int)EGoodSubType.DraftBeer).ToString() } };
            TeltaRexData.GoodsCache[beer.ID] = beer;
            try
            {
                WithOrder(DateTime.Now, order =>
                {
                    // The line's own Quantity is 0.5 but each mark carries 0.5, so two rows of 0.5
                    // are stored.
                    var op = new Operation { Good = beer, Quantity = 0.5m, PriceOut = 150m, Marks = new List<ItemMark> { new ItemMark(900, "KEG0001") { Quantity = 0.5m }, new ItemMark(900, "KEG0002") { Quantity = 0.5m } } };
                    Assert.True(Order.AddUpdatePosition(order, op));

                    // A fresh Order with only the ID makes GetOrder build Positions from the
                    // stored rows, not from the line added above; 0.5 + 0.5 must come back as a
                    // single line of 1.0.
                    var loaded = new Order { ID = order.ID };
                    Assert.True(loaded.GetOrder());
                    Assert.Equal(1.0m, Assert.Single(loaded.Positions).Quantity);
                });
            }
            finally
            {
                TeltaRexData.GoodsCache.Remove(beer.ID);
            }
        }

        [Fact]
        public void GameStartedAfterMidnightIsBilledByTheNightTariff()
        {
            // The game started at 01:00, inside the night tariff 22:00-02:00.
            DateTime from = DateTime.Today.AddHours(1);
            // If 01:00 today is later than five minutes ago, for example when the test runs at
            // 00:30 or 01:02, the start moves to 01:00 yesterday so the game has already run.
            if (from > DateTime.Now.AddMinutes(-5))
                from = from.AddDays(-1);

            // The night tariff wraps midnight: it starts at 22:00 and ends at 02:00, after its
            // start in the day, and 01:00 falls inside it.
            var game = EndGame(from, new Rate { Name = "Ночь", TableID = 3, TimeStart = new TimeSpan(22, 0, 0), TimeEnd = new TimeSpan(2, 0, 0), Price = 80m });

            Assert.Equal(80m, game.Stored[0]);
        }

        [Fact]
        public void GameRunningIntoTheNextTariffIsBilledByBoth()
        {
            // An hour and a half of play: the day tariff ends an hour after the start and the evening tariff follows.
            DateTime from = DateTime.Now.AddMinutes(-90);
            // For a run at 15:00: from is 13:30 and change 14:30, so the day tariff covers
            // 11:30–14:30 at 80 and the evening tariff 14:30–17:30 at 120.
            DateTime change = from.AddHours(1);

            var game = EndGame(from,
                new Rate { Name = "День", TableID = 3, TimeStart = Minutes(change.AddHours(-3)), TimeEnd = Minutes(change), Price = 80m },
                new Rate { Name = "Вечер", TableID = 3, TimeStart = Minutes(change), TimeEnd = Minutes(change.AddHours(3)), Price = 120m });

            // One stored line per tariff, day first, in storing order.
            Assert.Equal(new[] { 80m, 120m }, game.Stored);
            // The lines in memory carry the prices that were stored.
            Assert.Equal(game.Stored, game.Lines.Select(l => l.PriceOut));
        }

        [Fact]
        public void AlcoholScannedWithoutMarkIsNotMergedIntoMarkedLine()
        {
            // Grouping by display is switched on so FindGroupedOperation looks for a line to merge
            // into; finally restores the old value.
            int grouping = CurrentSettings_v2.RowGroupByDisplay;
            CurrentSettings_v2.RowGroupByDisplay = 1;
            try
            {
                var wine = new Good_v3 { ID = 5, Barcode = "4600000000017", Property = new GoodProperty_v3 { GoodType = ((int)EGoodSubType.Alсohol).ToString() } };
                // The receipt already holds the wine as a line with a mark.
                var marked = new Operation { Good = wine, Quantity = 1, PriceOut = 700m, Marks = new List<ItemMark> { new ItemMark { GoodID = 5, Value = "22N00001ABCD0000000000000000000000000000000000000000000000000000000" } } };
                var receipt = new BindingSource { DataSource = new List<Operation> { marked } };

                // Scanning the same wine with no mark must find no line to join, so it would
                // become a line of its own.
                Assert.Null(MethodsOperations.FindGroupedOperation(receipt, new Item(wine)));
            }
            finally
            {
                CurrentSettings_v2.RowGroupByDisplay = grouping;
            }
        }
    }
}
