/*
 * Drives the cash desk window FShopStatic as a cashier would, by scanning barcodes and calling its
 * private click handlers. It then checks what reached the printer, the bank terminal, the database
 * and the receipt grid. FrontFixture supplies the shared database, the goods and the printer, and
 * StandInServer answers the HTTP calls of the bonus and mark services. Dialogs runs a handler,
 * registered by window name, whenever that window opens. Static settings changed on
 * CurrentSettings_v2 are reset in finally blocks, because later tests share them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIns;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI;
using StandIns.Tests;
using TeltaRexShop.Tests;
using Xunit;

namespace FrontOffice.Tests
{
    /// <summary>
    /// The cash desk as the cashier works it: card payment, the actions of the extra-actions panel handed on
    /// to their windows and devices, the online mark check.
    /// </summary>
    [Collection("Front")]
    public sealed partial class CashDeskJobsTests : IClassFixture<StandInServer>, IDisposable
    {
        /// <summary>
        /// The fixture is shared by the whole Front collection, so goods and documents from other
        /// test classes stay in its database.
        /// </summary>
        private readonly FrontFixture front;
        private readonly StandInServer server;
        /// <summary>
        /// A new cash desk window is built for every test and closed in Dispose.
        /// </summary>
        private FShopStatic shop;

        public CashDeskJobsTests(FrontFixture front, StandInServer server)
        {
            this.front = front;
            this.server = server;
            // A Windows Forms synchronization context is set before the window is created, so its
            // async continuations come back to this thread. DoEvents then lets the window finish
            // loading before the first scan.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            shop = new FShopStatic();
            shop.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            shop.Close();
            shop.Dispose();
        }

        /// <summary>«Оплата картой» pays at the bank terminal, prints the receipt as paid by card and stores the card payment.</summary>
        [Fact]
        public void CardSaleIsPaidAtTheTerminalAndStoredAsCard()
        {
            Good_v3 kettle = front.NewGood("Чайник электрический", 990m);
            var terminal = new PosDevice { Name = "POS-" + Guid.NewGuid().ToString("N").Substring(0, 8) };
            DevicesRegistry.Upsert(terminal);
            // The terminal is saved, so that the payment finds it among the registered devices.
            Assert.True(DevicesRegistry.Save());
            try
            {
                Scan(kettle.Barcode);
                Dialogs.Invoke(shop, "btnPayCard_Click", shop, EventArgs.Empty);
            }
            finally
            {
                // The terminal is switched off through the registry's instance, so it takes no
                // payments in later tests.
                DevicesRegistry.FindByGuid<PosDevice>(terminal.GUID).Status = false;
                DevicesRegistry.Save();
            }

            // An empty receipt grid shows that the sale was completed and the receipt cleared.
            Assert.Empty(Receipt());
            Assert.Contains("БЕЗНАЛИЧНЫМИ: 990.00", front.Printed());
            string slip = File.ReadAllText(StandInOutput.FileFor(terminal.Name));
            Assert.Contains("СУММА: 990.00", slip);
            Assert.Contains("ОДОБРЕНО", slip);
            // LastDoc is the sale just saved. Single requires exactly one payment under it.
            Payment_v2 payment = Assert.Single(Payments.Get((int)ECodeOperationType.Sale, ObjectId(), LastDoc(ECodeOperationType.Sale)));
            Assert.Equal((int)ECodeTypePay.CreditCard, payment.PayType);
            Assert.Equal(990m, payment.PaySum);
        }

        /// <summary>«Возврат» picks a sold receipt in FDocuments; its rows come back as a refund receipt, the goods return to stock.</summary>
        [Fact]
        public void RefundFromThePanelReturnsTheSoldReceipt()
        {
            Good_v3 lamp = front.NewGood("Лампа настольная", 1350m);
            Scan(lamp.Barcode);
            Scan(lamp.Barcode);
            // Two scans of the same barcode sell 2 lamps, 2700 in all, which is the amount the
            // refund must return.
            Assert.True(shop.Pay());
            int sold = LastDoc(ECodeOperationType.Sale);

            using (var dialogs = new Dialogs()
                .On("FPanelAdv", f => Dialogs.Click(Dialogs.Find<Button>(f, "btnRefundClient")))
                .On("FDocuments", f =>
                {
                    var documents = Dialogs.Field<BindingSource>(f, "bsDocuments");
                    // The sold document is selected by moving the binding source to its index in
                    // the list the window shows.
                    documents.Position = documents.Cast<Document>().ToList().FindIndex(d => d.DocNumber == sold);
                    Dialogs.Invoke(f, "btnOK_Click", f, EventArgs.Empty);
                }))
            {
                Dialogs.Invoke(shop, "btnPanelAdv_Click", shop, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            // Only the text after the last receipt heading is checked, so earlier receipts in the
            // same output are ignored.
            string refund = front.Printed().Substring(front.Printed().LastIndexOf("КАССОВЫЙ ЧЕК", StringComparison.Ordinal));
            Assert.StartsWith("КАССОВЫЙ ЧЕК / ВОЗВРАТ ПРИХОДА", refund);
            Assert.Contains("2 x 1350.00 = 2700.00", refund);
            // 2 sold and then 2 refunded leave a stock of 0.
            Assert.Equal(0m, GoodStore.Get(lamp.ID, 0, ObjectId()));
            Assert.Equal(2700m, Payments.Get((int)ECodeOperationType.RefundClient, ObjectId(), LastDoc(ECodeOperationType.RefundClient)).Single().PaySum);
            Assert.Empty(Receipt());
        }

        /// <summary>The goods receipt, the cash drawer and the register's information of the panel go through the device layer.</summary>
        [Fact]
        public void PanelDeviceActionsGoThroughTheRegister()
        {
            Good_v3 vase = front.NewGood("Ваза стеклянная", 640m);
            string guid = Guid.NewGuid().ToString();
            // Writes a goods-receipt template file named by a GUID, with one header line and one
            // detail line. Its GUID is then set on the fixture's printer, so that btnGoodReceipt
            // prints with this template.
            File.WriteAllText(Paths.GetPathTemplateReceipt + guid + ".json", new TemplateReceipt(guid, EReceiptTemplateType.GoodReceipt)
            {
                Name = "Товарный чек",
                Header = new[] { new TemplateRow { Number = 1, Line = "ТОВАРНЫЙ ЧЕК" } }.ToList(),
                Detail = new[] { new TemplateRow { Number = 1, Line = "[GoodName] = [GoodSum]" } }.ToList(),
            }.ToSerializeJson());
            DevicesRegistry.FindByGuid<PrinterDevice>(front.Printer.GUID).TemplateGoodReceipt = guid;
            Scan(vase.Barcode);

            using (var dialogs = new Dialogs())
            {
                // The panel opens three times. Before each opening, a handler that clicks that
                // pass's button is registered, and each lambda captures its own loop variable.
                foreach (string button in new[] { "btnGoodReceipt", "btnOpenDrawer", "btnInformation" })
                {
                    dialogs.On("FPanelAdv", f => Dialogs.Click(Dialogs.Find<Button>(f, button)));
                    Dialogs.Invoke(shop, "btnPanelAdv_Click", shop, EventArgs.Empty);
                }
                File.Delete(Paths.GetPathTemplateReceipt + guid + ".json");
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                // Of the three actions, only the register's information shows a message, and that
                // message carries the text Заводской номер.
                Assert.Contains("Заводской номер", Assert.Single(dialogs.Messages));
            }

            string printed = front.Printed();
            Assert.Contains("ТОВАРНЫЙ ЧЕК", printed);
            Assert.Contains("Ваза стеклянная", printed.Substring(printed.LastIndexOf("ТОВАРНЫЙ ЧЕК", StringComparison.Ordinal)));
            // The drawer is opened after the goods receipt, so the output ends with the drawer
            // marker.
            Assert.EndsWith("[ДЕНЕЖНЫЙ ЯЩИК ОТКРЫТ]", printed.TrimEnd());
            // None of the three actions completes the sale, so the scanned vase is still the one
            // line on the receipt.
            Assert.Single(Receipt());
        }

        /// <summary>«Бонусы» opens FBonusesService on the cash desk's receipt; «Чек расхода» prints the receipt FReceiptExpense fills.</summary>
        [Fact]
        public void PanelOpensBonusesAndPrintsTheExpenseReceipt()
        {
            // Holds the OperationData that FBonusesService received, so the test can compare it
            // later with the cash desk's own.
            OperationData bonusReceipt = null;
            using (var dialogs = new Dialogs()
                .On("FPanelAdv", f => Dialogs.Click(Dialogs.Find<Button>(f, "btnBonusesInOut")))
                .On("FBonusesService", f =>
                {
                    bonusReceipt = Dialogs.Field<OperationData>(f, "opData");
                    f.DialogResult = DialogResult.Cancel;
                }))
            {
                Dialogs.Invoke(shop, "btnPanelAdv_Click", shop, EventArgs.Empty);
                // The same Dialogs gets handlers for a second opening of the panel, this time for
                // the expense receipt.
                dialogs.On("FPanelAdv", f => Dialogs.Click(Dialogs.Find<Button>(f, "btnReceiptExpense"))).On("FReceiptExpense", f =>
                {
                    Dialogs.Find<Control>(f, "ktbNote").Text = "Возврат залога за тару";
                    Dialogs.Find<Control>(f, "ktbTotal").Text = "300";
                    Dialogs.Find<ComboBox>(f, "kcbPrintDevice").SelectedValue = front.Printer.GUID;
                    // kbSave_Click is called with the kbCashPay button as its sender, as a click
                    // on that button would pass it.
                    Dialogs.Invoke(f, "kbSave_Click", Dialogs.Find<Control>(f, "kbCashPay"), EventArgs.Empty);
                });
                Dialogs.Invoke(shop, "btnPanelAdv_Click", shop, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            // Assert.Same shows that the bonus window received the cash desk's own OperationData
            // object.
            Assert.Same(Dialogs.Field<OperationData>(shop, "opData"), bonusReceipt);
            string expense = front.Printed().Substring(front.Printed().LastIndexOf("КАССОВЫЙ ЧЕК", StringComparison.Ordinal));
            Assert.Contains("Возврат залога за тару", expense);
            Assert.Contains("ИТОГ: 300.00", expense);
        }

        /// <summary>With Maxbonus, «Бонусы» finds the customer by card and shows the bonuses the receipt's goods allow.</summary>
        [Fact]
        public void PanelBonusesFindsMaxbonusCustomerOnTheReceipt()
        {
            // The server is given the key's settings and a customer found by card 770077 with a
            // balance of 500. Thirty percent of the 1000 receipt is 300, below that balance, so
            // the percentage limit decides the available amount.
            server.Put("/maxbonus/keys/mb-front", "{\"name\":\"Касса\",\"accrualPercent\":5,\"maxPayPercent\":30}");
            server.Put("/maxbonus/keys/mb-front/customers/9161110077", "{\"card_code\":\"770077\",\"first_name\":\"Павел\",\"last_name\":\"Орлов\",\"bonus\":500}");
            CurrentSettings_v2.HostMaxbonus = server.BaseUrl + "/maxbonus";
            CurrentSettings_v2.BonusesService = (int)EBonusesService.Maxbonus;
            CurrentSettings_v2.BonusesServiceAPIKey = "mb-front";
            Scan(front.NewGood("Плед шерстяной", 1000m).Barcode);
            string shown = null;
            using (var dialogs = new Dialogs()
                .On("FPanelAdv", f => Dialogs.Click(Dialogs.Find<Button>(f, "btnBonusesInOut")))
                .On("FBonusesService", f =>
                {
                    Dialogs.Find<TextBox>(f, "tbCodePayPhone").Text = "770077";
                    Dialogs.Invoke(f, "mdNumPad_ClickOK", null, EventArgs.Empty);
                    shown = Dialogs.Find<Label>(f, "lblClientInfo").Text;
                    f.DialogResult = DialogResult.Cancel;
                }))
            {
                try
                {
                    Dialogs.Invoke(shop, "btnPanelAdv_Click", shop, EventArgs.Empty);
                }
                finally
                {
                    // The bonus service is switched off again even if the window throws.
                    CurrentSettings_v2.BonusesService = 0;
                }
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            // 30% of the receipt's 1000.
            Assert.Contains("Орлов", shown);
            // The expected text is formatted with the current culture's currency format.
            Assert.Contains("Бонусов доступно: " + 300m.ToString("C2"), shown);
        }

        /// <summary>A mark the Chestny Znak check refuses opens FCheckMarkRR with the code's answer; with the sale of unchecked marks
        /// barred it offers only «Закрыть» and the good stays out, in permissive mode the cashier adds the good anyway.</summary>
        [Fact]
        public void RefusedMarkShowsTheCheckWindowAndMayBeAdded()
        {
            // A mark carries the good's GTIN, so the good has a barcode with its check digit.
            string ean = "46" + DateTime.Now.Ticks.ToString().Substring(8);
            // Adds the EAN-13 check digit. Digits are weighted 1, 3, 1, 3 from the left, and the
            // digit is 10 minus the sum mod 10, taken mod 10 once more. For example, a sum of 97
            // gives 10 - 7 = 3, and a sum of 90 gives 0.
            ean += (10 - ean.Select((c, i) => (c - '0') * (i % 2 == 0 ? 1 : 3)).Sum() % 10) % 10;
            var boots = new Good_v3 { DisplayName = "Ботинки зимние", PrintName = "Ботинки зимние", Barcode = ean, MeasureMain = "шт", GroupID = 1 };
            boots.Prices.First(p => p.PriceGroupID == 2).Price = 4500m;
            Assert.True(boots.Add());
            // Marks the good as shoes. LoadGoods then refreshes the cached goods, so the scan sees
            // the new barcode and type.
            GoodProperty_v3.AddUpdate(boots.ID, ((int)EGoodSubType.Shoes).ToString(), (int)EPropertyType.GoodType);
            TeltaRexData.LoadGoods();
            // Builds a GS1 code: AI 01 with the GTIN (a leading 0 pads the EAN to 14 digits), then
            // AI 21 with a serial made unique by part of a GUID, then a group separator and AI 93.
            string mark = "010" + ean + "215" + Guid.NewGuid().ToString("N").Substring(0, 6) + "\u001d93XyZ1";
            CurrentSettings_v2.HostCdnChz = server.BaseUrl + "/chz";
            CurrentSettings_v2.ActiveCdnChz = string.Empty;
            CurrentSettings_v2.ChZ_AuthKey = "chz-key";
            server.Post("/chz/keys", "{\"key\":\"chz-key\",\"inn\":\"7700000001\"}");
            // The code is registered with the status RETIRED, which the check refuses. The group
            // separator is escaped for JSON.
            server.Post("/chz/codes", "[{\"cis\":\"" + mark.Replace("\u001d", "\\u001d") + "\",\"productGroup\":\"shoes\",\"status\":\"RETIRED\",\"ownerInn\":\"7700000001\"}]");
            CurrentSettings_v2.TypeCheckMarkChZ = 2;
            string sold = null, buttons = null;
            try
            {
                CurrentSettings_v2.IsBlockNotCheckMarkChz = true;
                using (var dialogs = new Dialogs().On("FCheckMarkRR", f =>
                {
                    // Collects the texts of the visible buttons, so the assertion can show that
                    // Закрыть is the only one offered.
                    buttons = string.Join(",", Dialogs.All(f).OfType<Button>().Where(b => b.Visible).Select(b => b.Text));
                    Dialogs.Click(Dialogs.Find<Control>(f, "btnCancel"));
                }))
                {
                    Scan(mark);
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                }
                Assert.Equal(LormeVan.Resources.Lang.Закрыть, buttons);
                // With unchecked marks barred, closing the window leaves the good off the receipt.
                Assert.Empty(Receipt());

                CurrentSettings_v2.IsBlockNotCheckMarkChz = false;
                using (var dialogs = new Dialogs().On("FCheckMarkRR", f =>
                {
                    sold = Dialogs.Find<Label>(f, "lblSold").Text;
                    Dialogs.Click(Dialogs.Find<Control>(f, "btnApply"));
                }))
                {
                    Scan(mark);
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                }
            }
            finally
            {
                CurrentSettings_v2.TypeCheckMarkChZ = -1;
            }

            // For the RETIRED status, the window's sold label reads ВЫВЕДЕН.
            Assert.Equal("ВЫВЕДЕН", sold);
            Assert.Equal(mark, Receipt().Single().Marks.Single().Value);
        }

        /// <summary>A good with sizes: each size's barcode goes on its own line at the size's price, a second scan raises that line,
        /// and the paid sale is saved with each size, its quantity and its price.</summary>
        [Fact]
        public void SizesScannedByTheirBarcodesAreSoldAsTheirSizesAtTheirPrices()
        {
            // Each size's barcode is the good's barcode with the size appended. The longer Ticks
            // suffix keeps the barcode apart from the other tests' barcodes.
            var sneakers = new Good_v3 { DisplayName = "Кеды", PrintName = "Кеды", Barcode = "46" + DateTime.Now.Ticks.ToString().Substring(7), MeasureMain = "шт", GroupID = 1, TypeID = (int)EGoodType.GoodWithAttributes };
            sneakers.Prices.First(p => p.PriceGroupID == 2).Price = 1000m;
            Assert.True(sneakers.Add());
            var size42 = new GoodAttribute_v3 { GoodID = sneakers.ID, Value = "42", Barcode = sneakers.Barcode + "42" };
            var size44 = new GoodAttribute_v3 { GoodID = sneakers.ID, Value = "44", Barcode = sneakers.Barcode + "44" };
            Assert.True(size42.Add() && size44.Add());
            // Each size gets its own price in price group 2, tied to its attribute ID: 1200 for
            // size 42 and 1500 for size 44.
            Price_v3.ChangePrice(sneakers.ID, 1200m, 2, -1, "Продажная цена", size42.ID);
            Price_v3.ChangePrice(sneakers.ID, 1500m, 2, -1, "Продажная цена", size44.ID);
            TeltaRexData.LoadGoods();

            Scan(size44.Barcode);
            Scan(size44.Barcode);
            Scan(size42.Barcode);
            // Two scans of size 44 and one of size 42 should give two lines, with quantities 2 and
            // 1.
            Dialogs.Invoke(shop, "btnPay_Click", shop, EventArgs.Empty);

            Object_v3 place = Dialogs.Field<OperationData>(shop, "opData").Object;
            var sold = Document.GetDocument(place.DocPrefix, LastDoc(ECodeOperationType.Sale), place.ID, (int)ECodeOperationType.Sale, Environment.MachineName).Items
                .Select(o => $"{o.AttributeID} x{o.Quantity:0} {o.PriceOut:0}").OrderBy(s => s);
            Assert.Equal(new[] { $"{size42.ID} x1 1200", $"{size44.ID} x2 1500" }, sold);
        }

        private void Scan(string barcode) => FrontOfficeTests.Scan(shop, barcode);

        private BindingList<Operation> Receipt() => FrontOfficeTests.Receipt(shop);

        private int ObjectId() => Dialogs.Field<OperationData>(shop, "opData").Object.ID;

        /// <summary>
        /// MaxDocNumber gives the next free number, so one less is the last document of that type
        /// saved on this object.
        /// </summary>
        private int LastDoc(ECodeOperationType type) => Operations.MaxDocNumber(ObjectId(), (int)type) - 1;
    }
}
