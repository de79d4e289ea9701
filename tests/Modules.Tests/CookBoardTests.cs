/*
 * Tests the cook's board of open orders. Each test writes an order in preparing status with one
 * dish, points the notification address at a local HttpListener and opens the board. The order's
 * card is found by the order ID in its Tag and clicked, and the order window it opens is answered
 * either with its done button or with F9. The tests then read the order and its rows back from the
 * database and wait for the one request the listener takes, checking its path and the dish names
 * in its body. The listener is closed in every case.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using CyviMex;
using CyviMex.Controls;
using LormeVan.BusinesLogic;
using Xunit;
using TeltaRexShop.Tests;

namespace Modules.Tests
{
    /// <summary>
    /// The cook monitor (CyviMex).
    /// </summary>
    [Collection("Modules")]
    public class CookBoardTests
    {
        [Fact]
        public void OrderMarkedReadyOnTheBoardIsStoredAndWaitersAreNotified()
        {
            Good_v3 dish = ModulesDatabase.NewGood("Борщ", "4600000002011", 250m);
            TeltaRexData.LoadGoods();
            var order = new Order
            {
                Object = TeltaRexData.Objects.First(o => o.ID == 1),
                Table = new Table(),
                Partner = TeltaRexData.Partners.First(),
                User = CurrentSettings_v2.ActiveUser,
                Status = (int)EOrderStatus.Preparing
            };
            // The order must be stored first, so that it has the ID the position is added under.
            Assert.True(order.AddOrder());
            // One position of 2 × 250 gives the order a single dish name to appear in the
            // notification.
            Assert.True(Order.AddUpdatePosition(order, new Operation { Good = dish, Quantity = 2, PriceOut = 250m }));

            // The waiters' service (ZalmeTro) is stood in for by a listener on the notification address.
            var listener = new HttpListener();
            // Asks the system for a free loopback port rather than using a fixed one that may
            // already be taken.
            int port = FreePort();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // The address is given as host and port only; the request checked below arrives on
            // this host and port.
            CurrentSettings_v2.ListenMessageAddress = "127.0.0.1:" + port;
            // Runs on a pool thread because GetContext blocks until a request comes; the task
            // takes exactly one request, answers 200 and returns its path and body.
            Task<(string Url, string Body)> notice = Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                context.Response.StatusCode = 200;
                context.Response.Close();
                return (context.Request.Url.AbsolutePath, body);
            });

            try
            {
                using (var dialogs = new Dialogs().On("fViewOrder", f => Dialogs.Invoke(f, "btnOrderDone_Click", null, EventArgs.Empty)))
                using (var board = new fCookBoard())
                {
                    board.Show();
                    Application.DoEvents();
                    var orders = Dialogs.Field<FlowLayoutPanel>(board, "flpOrders");
                    // Single fails the test if the board shows no card, or more than one, for this
                    // order.
                    TeltaRexOrder card = orders.Controls.OfType<TeltaRexOrder>().Single(c => ((Order)c.Tag).ID == order.ID);
                    // The doc number label is passed as sender, as when the cook clicks that label
                    // on the card.
                    Dialogs.Invoke(card, "btnTeltaRex_Click", Dialogs.Field<Label>(card, "lblDocNumber"), EventArgs.Empty);

                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    // The order left the board.
                    Assert.DoesNotContain(orders.Controls.OfType<TeltaRexOrder>(), c => ((Order)c.Tag).ID == order.ID);
                    board.Close();
                }

                // Scalar returns text, so the expected enum value is compared as its string.
                Assert.Equal(((int)EOrderStatus.PreparingEnd).ToString(), Dbs.Scalar("SELECT status FROM orders WHERE id = @id", ("id", order.ID)));
                // MIN over the order's rows makes the check fail if any row of the order is still
                // below status 5.
                Assert.Equal("5", Dbs.Scalar("SELECT MIN(status) FROM ordersdetails WHERE orderid = @id", ("id", order.ID)));

                // Waits up to ten seconds for the notification, so a request that never comes
                // fails the test instead of hanging it.
                Assert.True(notice.Wait(TimeSpan.FromSeconds(10)));
                // Only the path is compared, so the host and port the listener got don't matter.
                Assert.Equal("/api/restaurant/kitchenready", notice.Result.Url);
                Assert.Contains($"\"OrderId\":{order.ID}", notice.Result.Body);
                Assert.Contains("\"DishNames\":[\"Борщ\"]", notice.Result.Body);
            }
            finally
            {
                // Closing the listener frees the port and ends a GetContext still waiting, so the
                // background task does not outlive the test.
                listener.Close();
            }
        }

        [Fact]
        public void OrderMarkedReadyWithF9MarksItsDishesAndNotifiesWaiters()
        {
            Good_v3 dish = ModulesDatabase.NewGood("Плов", "4600000002035", 300m);
            TeltaRexData.LoadGoods();
            // Same setup as the test above, with one dish of 1 × 300.
            var order = new Order { Object = TeltaRexData.Objects.First(o => o.ID == 1), Table = new Table(), Partner = TeltaRexData.Partners.First(), User = CurrentSettings_v2.ActiveUser, Status = (int)EOrderStatus.Preparing };
            Assert.True(order.AddOrder());
            Assert.True(Order.AddUpdatePosition(order, new Operation { Good = dish, Quantity = 1, PriceOut = 300m }));

            var listener = new HttpListener();
            int port = FreePort();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            CurrentSettings_v2.ListenMessageAddress = "127.0.0.1:" + port;
            // This listener returns only the body, and its response keeps the default status code.
            Task<string> notice = Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                context.Response.Close();
                return body;
            });

            try
            {
                // The cook opens the order on the board and presses F9 «Заказ готов».
                using (var dialogs = new Dialogs().On("fViewOrder", f => Dialogs.Invoke(f, "fViewOrder_KeyDown", f, new KeyEventArgs(Keys.F9))))
                using (var board = new fCookBoard())
                {
                    board.Show();
                    Application.DoEvents();
                    TeltaRexOrder card = Dialogs.Field<FlowLayoutPanel>(board, "flpOrders").Controls.OfType<TeltaRexOrder>().Single(c => ((Order)c.Tag).ID == order.ID);
                    // Clicking the card opens the order window; the handler answers it with F9,
                    // passed to its KeyDown handler with the form itself as sender.
                    Dialogs.Invoke(card, "btnTeltaRex_Click", Dialogs.Field<Label>(card, "lblDocNumber"), EventArgs.Empty);
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    board.Close();
                }

                Assert.Equal(((int)EOrderStatus.PreparingEnd).ToString(), Dbs.Scalar("SELECT status FROM orders WHERE id = @id", ("id", order.ID)));
                // The waiters' ready list (ZalmeTro) shows the order by its dishes in status 5.
                Assert.Equal("5", Dbs.Scalar("SELECT MIN(status) FROM ordersdetails WHERE orderid = @id", ("id", order.ID)));
                Assert.True(notice.Wait(TimeSpan.FromSeconds(10)));
                // The JSON array holds the one dish's name.
                Assert.Contains("\"DishNames\":[\"Плов\"]", notice.Result);
            }
            finally
            {
                listener.Close();
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once so that the
            // HttpListener can take that port.
            var socket = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        /// <summary>
        /// The shared test database, handed in by the Modules collection's fixture; Scalar runs one
        /// statement with named parameters and gives back a single value as text.
        /// </summary>
        private ModulesDatabase Dbs { get; }

        public CookBoardTests(ModulesDatabase database)
        {
            Dbs = database;
        }
    }
}
