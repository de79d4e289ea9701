using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyviMex;
using CyviMex.Controls;
using LormeVan;
using LormeVan.BusinesLogic;
using TeltaRexShop.Tests;
using Xunit;

namespace FrontOffice.Tests
{
    /// <summary>
    /// The restaurant's cash desk gives out the dishes the kitchen made ready.
    /// </summary>
    [Collection("Front")]
    public sealed class ReadyDishesTests : IDisposable
    {
        private readonly FrontFixture front;
        private FShopStatic shop;

        public ReadyDishesTests(FrontFixture front)
        {
            this.front = front;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public void Dispose()
        {
            shop?.Close();
            shop?.Dispose();
            CurrentSettings_v2.FrontMode = (int)EFrontMode.Shop;
        }

        /// <summary>
        /// A dish made ready on the cook board is listed under «Ещё» → «Готовые блюда» without its add-on;
        /// checked and confirmed, it is «Выдан» with its add-on.
        /// </summary>
        [Fact]
        public void ReadyDishCheckedUnderReadyDishesIsIssuedWithItsAddOn()
        {
            Good_v3 soup = front.NewGood("Солянка", 320m);
            Good_v3 cream = front.NewGood("Сметана", 40m);
            CurrentSettings_v2.FrontMode = (int)EFrontMode.Restaurant;
            shop = new FShopStatic();
            shop.Show();
            Application.DoEvents();
            Object_v3 place = Dialogs.Field<OperationData>(shop, "opData").Object;
            var order = new Order { Object = place, Table = new Table(), Partner = TeltaRexData.Partners.First(), User = CurrentSettings_v2.ActiveUser, Status = (int)EOrderStatus.Preparing };
            Assert.True(order.AddOrder());
            var dish = new Operation { Good = soup, Quantity = 1, PriceOut = 320m, Modifiers = { new Item { Good = cream, Quantity = 1 } } };
            Assert.True(Order.AddUpdatePosition(order, dish, true));

            // The cook opens the order on his board and marks it ready.
            CurrentSettings_v2.CookMonitorObject = place.ID;
            using (var dialogs = new Dialogs().On("fViewOrder", f => Dialogs.Click(Dialogs.Find<Button>(f, "btnOrderDone"))))
            using (var board = new fCookBoard())
            {
                board.Show();
                Application.DoEvents();
                TeltaRexOrder card = Dialogs.Field<FlowLayoutPanel>(board, "flpOrders").Controls.OfType<TeltaRexOrder>().Single(c => ((Order)c.Tag).ID == order.ID);
                Dialogs.Click(Dialogs.Field<Label>(card, "lblDocNumber"));
                board.Close();
                Assert.Null(dialogs.Error);
            }

            List<string> listed = null;
            using (var dialogs = new Dialogs()
                .On("FPanelAdv", f => Dialogs.Click(Dialogs.Find<Button>(f, "btnOrderDone")))
                .On("FSelectButton", f =>
                {
                    List<CheckBox> dishes = Dialogs.Field<FlowLayoutPanel>(f, "flpMain").Controls.OfType<CheckBox>().ToList();
                    listed = dishes.Select(c => c.Text).ToList();
                    Dialogs.Click(dishes.Single(c => ((OrderDetails)c.Tag).ID == dish.ID));
                    Dialogs.Click(Dialogs.Find<Button>(f, "btnOK"));
                }))
            {
                Dialogs.Invoke(shop, "btnPanelAdv_Click", shop, EventArgs.Empty);
                Assert.Null(dialogs.Error);
            }

            Assert.Equal(new[] { "Солянка" }, listed);
            Assert.True(order.GetCookDetails());
            Assert.Equal(2, order.CookDetails.Count);
            Assert.All(order.CookDetails, d => Assert.Equal((int)EOrderItemStatus.Issued, d.Status));
        }
    }
}
