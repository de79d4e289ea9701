using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceStandIns;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    /// <summary>
    /// Document jobs opened from FMain_v2's "Документы" menu, each on a database of its own, driven
    /// through the forms' own handlers.
    /// </summary>
    public sealed class DocumentMenuJobsTests : IDisposable
    {
        private readonly ProgramDatabase database = new ProgramDatabase();
        private readonly Object_v3 store = new Object_v3 { DisplayName = "Склад Центральный", Status = 1 };
        private readonly Object_v3 shop = new Object_v3 { DisplayName = "Магазин Заречный", DocPrefix = "М", Status = 1 };
        private readonly Good_v3 bread = new Good_v3 { DisplayName = "Батон нарезной", PrintName = "Батон нарезной" };
        private readonly Good_v3 milk = new Good_v3 { DisplayName = "Молоко 3,2%", PrintName = "Молоко 3,2%" };

        public DocumentMenuJobsTests()
        {
            Assert.True(store.Add() && shop.Add() && bread.Add() && milk.Add());
            var helper = new OperationHelper().Init(ECodeOperationType.Purchase, new OperationData { TypeOperation = (int)ECodeOperationType.Purchase, Object = store, CurrentDocDate = DateTime.Now.AddMinutes(-1) });
            helper.AddRow(new Operation { Good = bread, Quantity = 10, PriceIn = 30 });
            helper.AddRow(new Operation { Good = milk, Quantity = 8, PriceIn = 60 });
            Assert.True(helper.Save());
            TeltaRexData.LoadGoods();
            Object_v3.GetObjects();
            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == 1);
        }

        /// <summary>Документы → Перемещение: the target store is picked in its box, no partner is asked, and posting moves both goods.</summary>
        [Fact]
        public void TransferAsksForTargetStoreAndMovesStock()
        {
            Good_v3 picking = null;
            using (var dialogs = new Dialogs()
                .On("FDictionary", picker => Pick(picker, picking.ID))
                .On("FAttributes", batches => Dialogs.Find<Button>(batches, "btnClose").PerformClick()))
            using (var main = new FMain_v2())
            {
                main.Show();
                var form = Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiTransfer");
                Assert.Equal("Перемещение", Dialogs.Field<TabControl>(main, "tcPages").SelectedTab.Text);
                Application.DoEvents();
                Type(form, "ktbObject", store.DisplayName);
                Assert.True(Dialogs.Field<Control>(form, "ktbTransferObject").Visible);
                Type(form, "ktbTransferObject", shop.DisplayName);
                var rows = Dialogs.Field<DataGridView>(form, "dgvOperation");
                foreach (var (good, quantity, row) in new[] { (bread, "4", 0), (milk, "3", 1) })
                {
                    picking = good;
                    if (row > 0)
                        Key(form, rows, Keys.Insert);
                    Dialogs.Invoke(form, "dgv_CellContentClick", rows, new DataGridViewCellEventArgs(rows.Columns["colOpen"].Index, row));
                    Dialogs.Type(rows.Rows[row].Cells["Quantity"], quantity);
                }
                Dialogs.Invoke(form, "tsbSaveApply_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
                main.Close();
            }

            Assert.Equal(6m, GoodStore.Get(bread.ID, 0, store.ID));
            Assert.Equal(4m, GoodStore.Get(bread.ID, 0, shop.ID));
            Assert.Equal(5m, GoodStore.Get(milk.ID, 0, store.ID));
            Assert.Equal(3m, GoodStore.Get(milk.ID, 0, shop.ID));
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM operations WHERE opertype = 7 AND objectid = @id", store.ID));
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM operations WHERE opertype = 8 AND objectid = @id", shop.ID));

            // The shop's own first transfer, back to the store, has the same number (and the shop's own prefix).
            var back = new OperationHelper().Init(ECodeOperationType.Transfer, new OperationData { Object = shop, CurrentDocDate = DateTime.Now });
            back.AddRowTransfer(new Operation { Good = bread, Quantity = 1 }, shop.ID, "", true);
            back.AddRowTransfer(new Operation { Good = bread, Quantity = 1 }, store.ID, "", false);
            Assert.True(back.Save());
            int number = Convert.ToInt32(Scalar("SELECT MAX(docnumber) FROM operations WHERE opertype = 7 AND objectid = @id", store.ID));
            Assert.Equal(number, back.DocNumber);

            // Reopened from either store's row as the report preview opens a saved document, the transfer shows both stores and its two lines once.
            foreach (var (type, row) in new[] { (ECodeOperationType.Transfer, store), (ECodeOperationType.TransferIn, shop) })
            using (var saved = new FOperations(0) { DocStatus = 1 })
            {
                saved.opData.CurrentDoc = number;
                saved.opData.TypeOperation = (int)type;
                saved.opData.Object = new Object_v3 { ID = row.ID, DocPrefix = store.DocPrefix };
                saved.opData.MachineName = Environment.MachineName;
                saved.Show();
                Assert.Equal(store.DisplayName, Dialogs.Field<Control>(saved, "ktbObject").Text);
                Assert.Equal(shop.DisplayName, Dialogs.Field<Control>(saved, "ktbTransferObject").Text);
                Assert.Equal(new[] { (bread.ID, 4m), (milk.ID, 3m) }, Dialogs.Field<BindingSource>(saved, "bsCurrentOperation").List.Cast<Operation>()
                    .Where(o => o.Good != null && o.Good.ID != 0).Select(o => (o.Good.ID, o.Quantity)).ToArray());
            }
        }

        /// <summary>Документы → Инвентаризация: the store typed, two goods typed into the grid with the counted quantities, and a search for one shows only its line; posted with F9 without a partner or payment, the stock is what was counted. With no lines posting is refused.</summary>
        [Fact]
        public void InventoryPostsCountedStock()
        {
            using (var dialogs = new Dialogs().On("FAttributes", batches => Dialogs.Find<Button>(batches, "btnClose").PerformClick()))
            using (var main = new FMain_v2())
            {
                main.Show();
                var form = Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiInventory");
                Application.DoEvents();
                Type(form, "ktbObject", store.DisplayName);
                // With no lines «Провести» stays off and tells why.
                Press(form, Keys.F9);
                Assert.Equal(LormeVan.Resources.Lang.НетДанныхВОперацииИлиКоличестваНулевыеНеВозможноПровестиДокумент, Dialogs.Field<Krypton.Toolkit.KryptonButton>(form, "kbSaveApply").ToolTipValues.Description);
                TypeLines(form, "Quantity", (bread, "7"), (milk, "9"));
                // With the first line clicked, a search for the second good leaves only its line shown; an empty one shows both.
                var rows = Dialogs.Field<DataGridView>(form, "dgvOperation");
                Dialogs.MouseClick(rows, rows.GetCellDisplayRectangle(rows.Columns["DisplayName"].Index, 0, false), MouseButtons.Left);
                Application.DoEvents();
                var search = Dialogs.Field<Control>(form, "ktbSearch");
                search.Text = "Молоко";
                Dialogs.Invoke(form, "KtbSearch_KeyDown", search, new KeyEventArgs(Keys.Enter));
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Equal(new object[] { milk.DisplayName }, rows.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Cells["DisplayName"].Value).ToArray());
                search.Text = "";
                Dialogs.Invoke(form, "KtbSearch_KeyDown", search, new KeyEventArgs(Keys.Enter));
                Press(form, Keys.F9);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
                main.Close();
            }

            Assert.Equal(7m, GoodStore.Get(bread.ID, 0, store.ID));
            Assert.Equal(9m, GoodStore.Get(milk.ID, 0, store.ID));
        }

        /// <summary>Документы → Изменение цен: the store typed, the goods typed into the grid with their new sale prices; posted with F9 without a partner or payment, the prices change, and the next price change takes the next number.</summary>
        [Fact]
        public void PriceChangeChangesSalePrices()
        {
            using (var dialogs = new Dialogs()
                .On("FAttributes", batches => Dialogs.Find<Button>(batches, "btnClose").PerformClick())
                // The payment window, should it open, is closed unpaid.
                .On("FPay", pay => pay.Close()))
            using (var main = new FMain_v2())
            {
                main.Show();
                var form = Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiPriceChange");
                Application.DoEvents();
                Type(form, "ktbObject", store.DisplayName);
                TypeLines(form, "PriceOut", (bread, "45"), (milk, "89"));
                Press(form, Keys.F9);
                // The next price change in the same window.
                Type(form, "ktbObject", store.DisplayName);
                TypeLines(form, "PriceOut", (bread, "50"));
                Press(form, Keys.F9);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
                main.Close();
            }

            Price_v3.GetAll();
            Assert.Equal(new[] { 50m, 89m }, new[] { bread, milk }.Select(g => TeltaRexData.Prices.Single(p => p.GoodID == g.ID && p.PriceGroupID == (int)GroupPrice.BASIC).Price));
            Assert.Equal("1,2", Scalar("SELECT string_agg(DISTINCT docnumber::text, ',' ORDER BY docnumber::text) FROM operations WHERE opertype = 101 AND objectid = @id", store.ID));
        }

        /// <summary>Документы → Изменение данных документа: the saved sale is picked in the documents list and its partner changed in FChangeDataOperation.</summary>
        [Fact]
        public void HeaderChangeOpensOnPickedDocument()
        {
            var buyer = new Partner_v3 { DisplayName = "ООО Покупатель", PrintName = "ООО Покупатель" };
            var other = new Partner_v3 { DisplayName = "ИП Сидоров", PrintName = "ИП Сидоров" };
            Assert.True(buyer.Add() && other.Add());
            Partner_v3.GetAll();
            int sale = PostSale(buyer);

            using (var dialogs = new Dialogs()
                .On("FDocuments", list => PickDocument(list, sale))
                .On("FChangeDataOperation", change =>
                {
                    Dialogs.Invoke(change, "bsaSelectPartner_Click", null, EventArgs.Empty);
                    Dialogs.Invoke(change, "btnOK_Click", null, EventArgs.Empty);
                })
                .On("FDictionary", picker => Pick(picker, other.ID)))
            using (var main = new FMain_v2())
            {
                main.Show();
                Click(main, "tsmiChangeDataOperation");
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
                main.Close();
            }

            Assert.Equal(other.ID, Document.GetDocument(store.DocPrefix, sale, store.ID, (int)ECodeOperationType.Sale, Environment.MachineName).PartnerID);
        }

        /// <summary>Документы → Чек коррекции: the posted sale is picked in the documents list, and FReceiptCorrection prints its correction receipt on the register.</summary>
        [Fact]
        public void ReceiptCorrectionOpensOnPickedDocument()
        {
            int sale = PostSale(new Partner_v3());
            var printer = new PrinterDevice { TaxSystem = (int)ETaxSystem.Patent, Name = "KKT-" + Guid.NewGuid().ToString("N").Substring(0, 8), Driver = (int)EModelDevice.FakeDevice };
            DevicesRegistry.Upsert(printer);
            Assert.True(DevicesRegistry.Save());
            try
            {
                using (var dialogs = new Dialogs()
                    .On("FDocuments", list => PickDocument(list, sale))
                    .On("FReceiptCorrection", correction =>
                    {
                        // "Чек не печатался": data, then "Как будет", then payment, then print.
                        for (int step = 0; step < 3; step++)
                            Dialogs.Invoke(correction, "kbCashPay_Click", null, EventArgs.Empty);
                        correction.Close();
                    }))
                using (var main = new FMain_v2())
                {
                    main.Show();
                    Click(main, "tsmiReceiptCorrection");
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    Assert.Equal(new[] { "Чек коррекции напечатан." }, dialogs.Messages);
                    main.Close();
                }

                string printed = File.ReadAllText(StandInOutput.FileFor(printer.Name));
                Assert.Contains("КАССОВЫЙ ЧЕК / ПРИХОД / КОРРЕКЦИЯ САМОСТОЯТЕЛЬНО", printed);
                Assert.Contains("Батон нарезной", printed);
                Assert.Contains("Молоко 3,2%", printed);
                Assert.Contains("ИТОГ: 310.00", printed);
            }
            finally
            {
                File.Delete(DevicesRegistry.FilePath);
                DevicesRegistry.Load();
            }
        }

        /// <summary>A posted sale of the store (2 loaves at 45, 2 milk at 110) paid in cash, as the document form saves it; returns its number.</summary>
        private int PostSale(Partner_v3 partner)
        {
            var opData = new OperationData
            {
                TypeOperation = (int)ECodeOperationType.Sale,
                Object = store,
                Partner = partner,
                Organization = TeltaRexData.Organizations.First(),
                CurrentDocDate = DateTime.Now
            };
            var helper = new OperationHelper().Init(ECodeOperationType.Sale, opData);
            decimal round = 0;
            helper.AddRowSale(new Operation { Good = bread, Quantity = 2, PriceOut = 45, PriceOutNotEdit = 45, Measure = "шт" }, ref round);
            helper.AddRowSale(new Operation { Good = milk, Quantity = 2, PriceOut = 110, PriceOutNotEdit = 110, Measure = "шт" }, ref round);
            Assert.True(helper.Save());
            Assert.True(Payments.Add(opData, helper.DocNumber, 310, (int)ECodeTypePay.Cash));
            return helper.DocNumber;
        }

        /// <summary>Clicks an entry of FMain_v2's "Документы" menu.</summary>
        private static void Click(Form main, string name)
        {
            var menu = Dialogs.All(main).OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiDocuments");
            menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == name).PerformClick();
        }

        /// <summary>Double-clicks the sale's row in the documents list, found by the date (without its time), operation, number and sums it shows.</summary>
        private static void PickDocument(Form list, int docNumber)
        {
            var grid = Dialogs.Field<DataGridView>(list, "dgvDocuments");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => $"{DateTime.Today:dd.MM.yyyy}|Оформить продажу|{docNumber}|{310m:N2}|{310m:N2}" ==
                string.Join("|", new[] { "colCreatedDateTime", "colOperTypeName", "colDocNumber", "colTotal", "colPaySum" }.Select(c => r.Cells[c].FormattedValue)).Remove(10, 6));
            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Dialogs.Invoke(list, "dgvDocuments_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, row.Index));
        }

        /// <summary>Presses a key in a grid of the document, as the form's key handling takes it.</summary>
        private static void Key(Form form, DataGridView grid, Keys key)
        {
            grid.Focus();
            Application.DoEvents();
            var msg = new Message();
            form.GetType().GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { msg, key });
        }

        /// <summary>Presses a key on the document, as the form's own key handling (KeyPreview) takes it.</summary>
        private static void Press(Form form, Keys key) =>
            form.GetType().GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { new KeyEventArgs(key) });

        /// <summary>Types goods into the grid by name (Enter finds each), and a value into the given column of each line.</summary>
        private static void TypeLines(Form form, string column, params (Good_v3 good, string value)[] lines)
        {
            var rows = Dialogs.Field<DataGridView>(form, "dgvOperation");
            foreach (var (good, value) in lines)
            {
                int row = rows.CurrentCell.RowIndex;
                rows.BeginEdit(true);
                rows.EditingControl.Text = good.DisplayName;
                Key(form, rows, Keys.Enter);
                Dialogs.Type(rows.Rows[row].Cells[column], value);
                Key(form, rows, Keys.Insert);
            }
        }

        /// <summary>Types a store into a box of the document and presses Enter.</summary>
        private static void Type(Form form, string box, string text)
        {
            var control = Dialogs.Field<Control>(form, box);
            control.Text = text;
            Dialogs.Invoke(form, "SelectedObject_KeyDown", control, new KeyEventArgs(Keys.Enter));
        }

        internal static void Pick(Form dictionary, int goodId)
        {
            var grid = Dialogs.Field<DataGridView>(dictionary, "dgwDictionary");
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((IDictionary_v2)r.DataBoundItem).ID == goodId).Index;
            grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Dialogs.Invoke(dictionary, "dgwDictionary_CellMouseDoubleClick", grid,
                new DataGridViewCellMouseEventArgs(grid.CurrentCell.ColumnIndex, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        }

        private object Scalar(string sql, int id)
        {
            using (var con = new Npgsql.NpgsqlConnection(database.ConnectionString))
            using (var cmd = new Npgsql.NpgsqlCommand(sql, con))
            {
                con.Open();
                cmd.Parameters.AddWithValue("id", id);
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose() => database.Dispose();
    }
}
