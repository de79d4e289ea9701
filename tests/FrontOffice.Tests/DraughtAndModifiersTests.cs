using System;
using System.Linq;
using System.Windows.Forms;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.Modules.FrontOffice.Models;
using TeltaRexShop.Tests;
using Xunit;

namespace FrontOffice.Tests
{
    /// <summary>
    /// The cash desk pours a draught good from a tap the cashier picks and writes the keg's mark off on the sale;
    /// a good's modifiers are offered and the checked ones are sold with it.
    /// </summary>
    public sealed partial class CashDeskJobsTests
    {
        /// <summary>A draught good scanned opens the picker of its taps; the chosen tap's keg mark goes on the line once, however often
        /// it is poured, and the cash sale writes the line's quantity off the keg.</summary>
        [Fact]
        public void DraughtGoodIsPouredFromTheChosenTapAndItsKegWrittenOff()
        {
            Good_v3 beer = front.NewGood("Пиво разливное Жигулёвское", 120m);
            GoodProperty_v3.AddUpdate(beer.ID, ((int)EGoodSubType.DraftBeer).ToString(), (int)EPropertyType.GoodType);
            TeltaRexData.LoadGoods();
            int objectId = ObjectId();
            string mark = "010" + beer.Barcode + "215" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var empty = new BeerTap { DisplayName = "Кран 1", GoodID = beer.ID, ObjectID = objectId };
            var keg = new BeerTap { DisplayName = "Кран 2", GoodID = beer.ID, ObjectID = objectId, Mark = mark, Capacity = 50m };
            Assert.True(empty.Add() && keg.Add());

            int[] listed = null;
            using (var dialogs = new Dialogs().On("FSelectButton", picker =>
            {
                Control[] tiles = Dialogs.Find<FlowLayoutPanel>(picker, "flpMain").Controls.Cast<Control>().ToArray();
                listed = tiles.Select(t => ((BeerTap)t.Tag).ID).OrderBy(id => id).ToArray();
                Dialogs.Click(tiles.Single(t => ((BeerTap)t.Tag).ID == keg.ID));
            }).On("FRequiredMarkMessage", request => request.Close()))
            {
                Scan(beer.Barcode);
                Scan(beer.Barcode);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            Assert.Equal(new[] { empty.ID, keg.ID }, listed);
            Operation line = Receipt().Single();
            Assert.Equal(2m, line.Quantity);
            Assert.Equal(mark, line.Marks.Single().Value);
            Assert.Same(keg, line.BeerTap);
            Dialogs.Invoke(shop, "btnPay_Click", shop, EventArgs.Empty);

            Assert.Empty(Receipt());
            Assert.Equal(50m - line.Quantity, keg.TotalQuantity);
        }

        /// <summary>A good with two modifiers opens the modifiers' picker; the one checked goes into the receipt's total and is saved
        /// as a sold row of its own.</summary>
        [Fact]
        public void CheckedModifierIsSoldWithTheGood()
        {
            Good_v3 latte = front.NewGood("Кофе латте", 200m);
            Good_v3 caramel = front.NewGood("Сироп карамельный", 50m);
            Good_v3 vanilla = front.NewGood("Сироп ванильный", 40m);
            Assert.True(new GoodModifier(latte.ID, caramel.ID, 1m).Add() && new GoodModifier(latte.ID, vanilla.ID, 1m).Add());
            Assert.True(GoodModifier.GetAll());
            int objectId = ObjectId();

            string[] offered = null;
            using (var dialogs = new Dialogs().On("FSelectButton", picker =>
            {
                CheckBox[] boxes = Dialogs.Find<FlowLayoutPanel>(picker, "flpMain").Controls.OfType<CheckBox>().ToArray();
                offered = boxes.Select(b => b.Text).OrderBy(t => t).ToArray();
                Dialogs.Click(boxes.Single(b => b.Text == caramel.DisplayName));
                Dialogs.Click(Dialogs.Find<Control>(picker, "btnMultiAction"));
            }))
            {
                Scan(latte.Barcode);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            Assert.Equal(new[] { vanilla.DisplayName, caramel.DisplayName }, offered);
            Assert.Equal("250.00", Dialogs.Field<Label>(shop, "lblTotal").Text);
            Dialogs.Invoke(shop, "btnPay_Click", shop, EventArgs.Empty);

            string printed = front.Printed();
            Assert.Contains("ИТОГ: 250.00", printed.Substring(printed.LastIndexOf("КАССОВЫЙ ЧЕК", StringComparison.Ordinal)));
            Assert.Equal(-1m, GoodStore.Get(latte.ID, 0, objectId));
            Assert.Equal(-1m, GoodStore.Get(caramel.ID, 0, objectId));
            Assert.Equal(0m, GoodStore.Get(vanilla.ID, 0, objectId));
        }

        /// <summary>A good with a checked modifier put aside as a new receipt in the deferred receipts' picker, then taken back
        /// with the receipt's button, comes back with its modifier and its total with it.</summary>
        [Fact]
        public void DeferredReceiptComesBackWithTheCheckedModifier()
        {
            Good_v3 coffee = front.NewGood("Кофе", 150m);
            Good_v3 syrup = front.NewGood("Сироп", 30m);
            Assert.True(new GoodModifier(coffee.ID, syrup.ID, 1m).Add());
            Assert.True(GoodModifier.GetAll());
            Control search = Dialogs.Field<Control>(shop, "tbSearch");
            Operation before;
            using (var dialogs = new Dialogs().On("FSelectButton", picker =>
            {
                Dialogs.Click(Dialogs.Find<FlowLayoutPanel>(picker, "flpMain").Controls.OfType<CheckBox>().Single());
                Dialogs.Click(Dialogs.Find<Control>(picker, "btnMultiAction"));
            }))
            {
                Scan(coffee.Barcode);
                before = Receipt().Single();

                dialogs.On("FSelectButton", picker => Dialogs.Click(Dialogs.Find<Control>(picker, "btnMultiAction")));
                Press(search, Keys.F2);
                Assert.Empty(Receipt());

                dialogs.On("FSelectButton", picker => Dialogs.Click(Dialogs.Find<FlowLayoutPanel>(picker, "flpMain").Controls.Cast<Control>()
                    .First(b => ((DeferReceipt)b.Tag).receiptDetails.Any(d => d.GoodID == coffee.ID))));
                Press(search, Keys.F2);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            Operation line = Receipt().Single();
            Assert.Equal(180m, before.GoodTotal);
            Assert.Equal(before.GoodTotal, line.GoodTotal);
            Assert.Equal(before.Modifiers.Select(m => (m.Good.ID, m.Quantity)), line.Modifiers.Select(m => (m.Good.ID, m.Quantity)));
            Assert.Equal(syrup.ID, line.Modifiers.Single().Good.ID);
            Assert.Equal("180.00", Dialogs.Field<Label>(shop, "lblTotal").Text);
        }
    }
}
