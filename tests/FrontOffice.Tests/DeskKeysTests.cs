using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Modules.FrontOffice.Models;
using LormeVan.UI;
using TeltaRexShop.Tests;
using Xunit;

namespace FrontOffice.Tests
{
    /// <summary>
    /// The cash desk's keys as the start loads them: a good's own key and the desk's action keys, pressed at the desk.
    /// </summary>
    public sealed partial class CashDeskJobsTests
    {
        /// <summary>A good given Ctrl+G in the key box of its card is added to the receipt by Ctrl+G at the desk.</summary>
        [Fact]
        public void GoodsOwnKeyAddsTheGood()
        {
            Good_v3 juice = front.NewGood("Сок томатный", 95m);
            FGoodsEdit card = FGoodsEdit.Instance;
            try
            {
                card.Init(juice, TypesChanges.Change);
                card.Show();
                // The «Другие» page of the main page, as clicks on their tabs open them.
                Dialogs.Field<Krypton.Navigator.KryptonNavigator>(card, "knMain").SelectedPage = Dialogs.Field<Krypton.Navigator.KryptonPage>(card, "kpMain");
                Dialogs.Field<Krypton.Navigator.KryptonNavigator>(card, "knCommon").SelectedPage = Dialogs.Field<Krypton.Navigator.KryptonPage>(card, "kpAdvanced");
                Application.DoEvents();
                Press(Dialogs.Field<Control>(card, "ktbHotKey"), "^g");
                Assert.Equal("Ctrl+G", Dialogs.Field<Control>(card, "ktbHotKey").Text);
                Dialogs.Invoke(card, "tsbSaveApply_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, card.DialogResult);
            }
            finally
            {
                card.Close();
            }

            Press(Dialogs.Field<Control>(shop, "tbSearch"), "^g");

            Assert.Equal(juice.ID, Assert.Single(Receipt()).Good.ID);
        }

        /// <summary>F9 pays the receipt in cash.</summary>
        [Fact]
        public void F9PaysTheReceiptInCash()
        {
            Scan(front.NewGood("Мёд липовый", 420m).Barcode);

            Press(Dialogs.Field<Control>(shop, "tbSearch"), Keys.F9);

            Assert.Empty(Receipt());
            Payment_v2 payment = Assert.Single(Payments.Get((int)ECodeOperationType.Sale, ObjectId(), LastDoc(ECodeOperationType.Sale)));
            Assert.Equal((int)ECodeTypePay.Cash, payment.PayType);
            Assert.Equal(420m, payment.PaySum);
        }

        /// <summary>Ctrl+P opens the client picker; the client picked with its button becomes the receipt's partner.</summary>
        [Fact]
        public void CtrlPSetsThePickedClient()
        {
            var client = new Partner_v3 { DisplayName = "Соколова Анна", PrintName = "Соколова Анна" };
            Assert.True(client.Add());

            using (var dialogs = new Dialogs().On("FSelectButton", f =>
                Dialogs.Click(Dialogs.Find<Control>(f, "flpMain").Controls.Cast<Control>().Single(b => client.ID.Equals(b.Tag)))))
            {
                Press(Dialogs.Field<Control>(shop, "tbSearch"), "^p");
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            Assert.Equal(client.ID, Dialogs.Field<OperationData>(shop, "opData").Partner.ID);
        }

        /// <summary>F2's deferred receipts closed with «Отмена» leave the receipt on the screen its own deferred receipt: a good added
        /// later goes into it, and once paid no deferred receipt of its goods is left.</summary>
        [Fact]
        public void DeferredReceiptsCancelledKeepTheReceiptDeferredOnce()
        {
            Good_v3 bun = front.NewGood("Булка с маком", 35m);
            Good_v3 kefir = front.NewGood("Кефир", 70m);
            Control search = Dialogs.Field<Control>(shop, "tbSearch");
            Scan(bun.Barcode);
            string deferred = DeferReceipt.Current.GUID;

            using (var dialogs = new Dialogs().On("FSelectButton", f => Dialogs.Click(Dialogs.Find<Control>(f, "btnCancel"))))
            {
                Press(search, Keys.F2);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
            Scan(kefir.Barcode);
            Assert.Equal(deferred, DeferReceipt.Current.GUID);
            Press(search, Keys.F9);

            Assert.Empty(Receipt());
            DeferReceipt.LoadDeferReceipts();
            Assert.DoesNotContain(DeferReceipt.All, d => d.receiptDetails.Any(l => l.GoodID == bun.ID));
        }

        /// <summary>«Консультант» switched to «К товару» in the picker sets the picked consultant on the current line only,
        /// not on the whole receipt; the line keeps it when the receipt is put aside with F2 and taken back.</summary>
        [Fact]
        public void ConsultantPickedForTheGoodGoesOnTheCurrentLineOnly()
        {
            Good_v3 scarf = front.NewGood("Шарф вязаный", 800m);
            Good_v3 hat = front.NewGood("Шапка вязаная", 600m);
            User_v3 consultant = TeltaRexData.Users.First(u => u.Status == 1);
            Control search = Dialogs.Field<Control>(shop, "tbSearch");
            Scan(scarf.Barcode);
            Scan(hat.Barcode);

            using (var dialogs = new Dialogs()
                .On("FPanelAdv", f => Dialogs.Click(Dialogs.Find<Control>(f, "btnEmployee")))
                .On("FSelectButton", f =>
                {
                    Dialogs.Click(Dialogs.Find<Control>(f, "btnMultiAction"));
                    Dialogs.Click(Dialogs.Find<Control>(f, "flpMain").Controls.Cast<Control>().First(b => consultant.ID.Equals(b.Tag)));
                }))
            {
                Dialogs.Invoke(shop, "btnPanelAdv_Click", shop, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            Assert.Same(consultant, Receipt().Single(o => o.Good.ID == hat.ID).Employee);
            Assert.Null(Receipt().Single(o => o.Good.ID == scarf.ID).Employee);
            Assert.NotSame(consultant, Dialogs.Field<OperationData>(shop, "opData").Employee);

            using (var dialogs = new Dialogs().On("FSelectButton", picker => Dialogs.Click(Dialogs.Find<Control>(picker, "btnMultiAction"))))
            {
                Press(search, Keys.F2);
                Assert.Empty(Receipt());
                dialogs.On("FSelectButton", picker => Dialogs.Click(Dialogs.Find<FlowLayoutPanel>(picker, "flpMain").Controls.Cast<Control>()
                    .First(b => ((DeferReceipt)b.Tag).receiptDetails.Any(d => d.GoodID == hat.ID))));
                Press(search, Keys.F2);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
            Assert.Same(consultant, Receipt().Single(o => o.Good.ID == hat.ID).Employee);
        }

        /// <summary>A receipt put aside with the consultant picked for it, taken back after another consultant was picked for a new
        /// receipt, is sold under its own consultant.</summary>
        [Fact]
        public void DeferredReceiptTakenBackIsSoldUnderItsOwnConsultant()
        {
            Good_v3 mittens = front.NewGood("Варежки вязаные", 450m);
            var first = new User_v3 { DisplayName = "Старший кассир Петров", RoleID = 5, Status = 1 };
            var second = new User_v3 { DisplayName = "Кассир Иванова", RoleID = 5, Status = 1 };
            Assert.True(first.Add() && second.Add());
            Control search = Dialogs.Field<Control>(shop, "tbSearch");
            Scan(mittens.Barcode);
            Action<Form> Pick(Func<Control, bool> button) => f => Dialogs.Click(Dialogs.Find<Control>(f, "flpMain").Controls.Cast<Control>().First(button));

            using (var dialogs = new Dialogs().On("FPanelAdv", f => Dialogs.Click(Dialogs.Find<Control>(f, "btnEmployee"))))
            {
                dialogs.On("FSelectButton", Pick(b => first.ID.Equals(b.Tag)));
                Dialogs.Invoke(shop, "btnPanelAdv_Click", shop, EventArgs.Empty);
                dialogs.On("FSelectButton", f => Dialogs.Click(Dialogs.Find<Control>(f, "btnMultiAction")));
                Press(search, Keys.F2);
                dialogs.On("FSelectButton", Pick(b => second.ID.Equals(b.Tag)));
                Dialogs.Invoke(shop, "btnPanelAdv_Click", shop, EventArgs.Empty);
                dialogs.On("FSelectButton", Pick(b => ((DeferReceipt)b.Tag).receiptDetails.Any(d => d.GoodID == mittens.ID)));
                Press(search, Keys.F2);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
            Press(search, Keys.F9);

            Object_v3 place = Dialogs.Field<OperationData>(shop, "opData").Object;
            Assert.Equal(first.ID, Document.GetDocument(place.DocPrefix, LastDoc(ECodeOperationType.Sale), place.ID, (int)ECodeOperationType.Sale, Environment.MachineName).EmployeeID);
        }

        /// <summary>Presses keys in a control, queued as the X server queues a user's keys for the window.</summary>
        private static void Press(Control control, string keys)
        {
            control.Focus();
            const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Static;
            typeof(SendKeys).GetMethod("Parse", any).Invoke(null, new object[] { keys });
            typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("SendInput", any)
                .Invoke(null, new object[] { control.Handle, typeof(SendKeys).GetField("keys", any).GetValue(null) });
            Application.DoEvents();
        }

        /// <summary>Presses a key in a control as its key message; Mono's X11 keyboard takes the F keys SendKeys names for letters.</summary>
        private static void Press(Control control, Keys key)
        {
            control.Focus();
            Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, 0x0100), (IntPtr)(int)key, IntPtr.Zero });
            Application.DoEvents();
        }
    }
}
