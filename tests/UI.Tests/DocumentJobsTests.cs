/*
 * Exercises the sale, inventory, cutting, header-change, print, option-button and autosave paths
 * of the operations form against the database that ProgramDatabase provides, by showing forms and
 * calling their handlers by name through Dialogs. xUnit builds a new instance for each test, so
 * the constructor seeds a store, a buyer and a good with ten units bought before every test.
 * Answers registers replies by window name for the picker, batch and payment windows a document
 * opens. Fill types a document's header and first line, and Listed takes the store's single sale
 * from the documents list. Results are read back through GoodStore stock, Document.GetDocument and
 * direct SQL in Scalar.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using LormeVan.UI.Controllers;
using LormeVan.UI.DialogForms;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    /// <summary>
    /// The document jobs of FOperations beyond the purchase: drafts, inventory, the header change and
    /// printing, each on a database of its own, driven through the forms' own handlers.
    /// </summary>
    public sealed class DocumentJobsTests : IDisposable
    {
        /// <summary>
        /// Disposed in Dispose after each test; Scalar opens its Npgsql connection with this
        /// database's ConnectionString.
        /// </summary>
        private readonly ProgramDatabase database = new ProgramDatabase();
        /// <summary>
        /// Seed entities shared by every test in the instance: the constructor adds them, and Fill,
        /// Pick and Listed find them again by display name or ID.
        /// </summary>
        private readonly Object_v3 store = new Object_v3 { DisplayName = "Магазин на Лесной", Status = 1 };
        private readonly Partner_v3 buyer = new Partner_v3 { DisplayName = "ООО Покупатель", PrintName = "ООО Покупатель" };
        private readonly Good_v3 good = new Good_v3 { DisplayName = "Хлеб ржаной" };

        /// <summary>
        /// Runs once per test, because xUnit creates a fresh instance of the class for each test.
        /// </summary>
        public DocumentJobsTests()
        {
            // The && chain stops at the first Add that returns false, and the assertion fails the
            // test before any later code relies on an ID.
            Assert.True(store.Add() && buyer.Add() && good.Add());
            // A purchase of 10 at 30, dated one minute back, gives the store stock to sell. The
            // sale tests start from 10, so selling 3 leaves 7, and the inventory test replaces the
            // 10 with 6.
            var helper = new OperationHelper().Init(ECodeOperationType.Purchase, new OperationData { TypeOperation = (int)ECodeOperationType.Purchase, Object = store, CurrentDocDate = DateTime.Now.AddMinutes(-1) });
            helper.AddRow(new Operation { Good = good, Quantity = 10, PriceIn = 30 });
            Assert.True(helper.Save());
            // The lists are reloaded after the inserts and before any form opens, so the forms
            // built later see the new store, buyer and good.
            TeltaRexData.LoadGoods();
            Partner_v3.GetAll();
            Object_v3.GetObjects();
        }

        /// <summary>A sale saved as a draft leaves the stock; picked again in the documents list, reopened and paid in FPay it posts and the stock goes down.</summary>
        [Fact]
        public void SaleDraftReopenedAndPostedWithPayment()
        {
            using (var dialogs = Answers())
            using (var form = new FOperations((int)ECodeOperationType.Sale))
            {
                Fill(form, "3", "PriceOut", "55");
                // tsbSave stores the sale as a draft. The empty Messages list shows that no
                // message was recorded on the way.
                Dialogs.Invoke(form, "tsbSave_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
            }
            // Still 10: the draft has moved no stock.
            Assert.Equal(10m, GoodStore.Get(good.ID, 0, store.ID));

            // Listed requires exactly one sale for the store, so it finds the draft that was just
            // saved.
            Document draft = Listed();
            Assert.Equal(EDocStatusType.Draft, draft.StatusType);

            // Type 0 with Draft status and the draft's pay sum mirrors how the documents list
            // opens a draft, not how a new sale is started.
            using (var dialogs = Answers())
            using (var form = new FOperations(0) { DocStatus = (int)EDocStatusType.Draft, DraftDocPaySum = draft.PaySum })
            {
                // As a list opens a draft: its number, type and object.
                form.opData.CurrentDoc = draft.DocNumber;
                // These are set before Show, because the quantity check right after Show expects
                // the draft's line to be loaded already.
                form.opData.TypeOperation = (int)ECodeOperationType.Sale;
                form.opData.Object = new Object_v3 { ID = store.ID, DocPrefix = draft.DocPrefix };
                form.Show();
                Application.DoEvents();
                // 3 is the quantity typed into the draft, so this proves the line was reloaded and
                // not started empty.
                Assert.Equal(3m, ((Operation)Dialogs.Field<BindingSource>(form, "bsCurrentOperation")[0]).Quantity);
                // tsbSaveApply posts the document. The FPay answer from Answers confirms the
                // payment window.
                Dialogs.Invoke(form, "tsbSaveApply_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
            }
            // 10 − 3 = 7 once the draft is posted.
            Assert.Equal(7m, GoodStore.Get(good.ID, 0, store.ID));
            // 3 × 55 = 165 is recorded as paid against the draft's number and the store.
            Assert.Equal(165m, Scalar("SELECT SUM(paysum) FROM payments WHERE docnumber = @doc AND objectid = @store", draft.DocNumber));
        }

        /// <summary>A sale's header shows its total: 2 × 55 reads 110 after «ИтогоЗначение».</summary>
        [Fact]
        public void SaleHeaderShowsItsTotal()
        {
            using (var dialogs = Answers())
            using (var form = new FOperations((int)ECodeOperationType.Sale))
            {
                Fill(form, "2", "PriceOut", "55");
                // The label already shows 2 × 55 = 110 after its caption, without any save.
                Assert.StartsWith("ИтогоЗначение 110", Dialogs.Field<Label>(form, "lblTotal").Text);
            }
        }

        /// <summary>FOperations posts an inventory: the counted quantity typed for the good becomes its stock.</summary>
        [Fact]
        public void InventorySetsStockToCounted()
        {
            using (var dialogs = Answers())
            using (var form = new FOperations((int)ECodeOperationType.Inventory))
            {
                // A null price column means only the counted quantity is typed; an inventory line
                // carries no price here.
                Fill(form, "6", null, null);
                Dialogs.Invoke(form, "tsbSaveApply_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
            }
            // 6 replaces the 10 bought; it is not 10 + 6.
            Assert.Equal(6m, GoodStore.Get(good.ID, 0, store.ID));
        }

        /// <summary>With batch accounting, a good picked into a cutting's result table takes its oldest batch in that table's line.</summary>
        [Fact]
        public void CuttingResultTakesItsOldestBatch()
        {
            // The purchase below puts 5 units on this batch, which makes it the batch the cutting
            // is expected to take.
            var batch = new GoodAttribute_v3 { GoodID = good.ID, Value = "Партия 1", Grouping = "01.03.2024" };
            Assert.True(batch.Add());
            var helper = new OperationHelper().Init(ECodeOperationType.Purchase, new OperationData { TypeOperation = (int)ECodeOperationType.Purchase, Object = store, CurrentDocDate = DateTime.Now.AddMinutes(-1) });
            helper.AddRow(new Operation { Good = good, AttributeID = batch.ID, Quantity = 5, PriceIn = 30 });
            Assert.True(helper.Save());
            TeltaRexData.LoadGoods();
            // WorkMethod is a global setting. It is saved here and restored in finally, so later
            // tests see the original value.
            int workMethod = CurrentSettings_v2.WorkMethod;
            CurrentSettings_v2.WorkMethod = (int)WorkMethod.Партионный;
            try
            {
                using (var dialogs = Answers())
                using (var form = new FOperations((int)ECodeOperationType.Cutting))
                {
                    form.Show();
                    Application.DoEvents();
                    var objectBox = Dialogs.Field<Control>(form, "ktbObject");
                    objectBox.Text = store.DisplayName;
                    Dialogs.Invoke(form, "SelectedObject_KeyDown", objectBox, new KeyEventArgs(Keys.Enter));
                    var rows = Dialogs.Field<DataGridView>(form, "dgvSubOperation");
                    // Clicking the open cell of the result grid's first row raises the picker, and
                    // the FDictionary answer picks the good.
                    Dialogs.Invoke(form, "dgv_CellContentClick", rows, new DataGridViewCellEventArgs(rows.Columns["colSubOpen"].Index, 0));

                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    var line = (Operation)Dialogs.Field<BindingSource>(form, "bsSubOperation")[0];
                    // Both the good and the batch ID must match; a line that has the good but no
                    // batch fails here.
                    Assert.Equal((good.ID, batch.ID), (line.Good.ID, line.AttributeID));
                }
            }
            finally
            {
                CurrentSettings_v2.WorkMethod = workMethod;
            }
        }

        /// <summary>FChangeDataOperation changes a saved sale's partner (picked in the dictionary); the document keeps it.</summary>
        [Fact]
        public void HeaderChangeOfSavedDocumentIsStored()
        {
            var other = new Partner_v3 { DisplayName = "ИП Сидоров", PrintName = "ИП Сидоров" };
            Assert.True(other.Add());
            Partner_v3.GetAll();
            // A sale of 1 at 55 with buyer as partner is saved directly through OperationHelper,
            // so the form changes a partner that is already stored.
            var helper = new OperationHelper().Init(ECodeOperationType.Sale, new OperationData { TypeOperation = (int)ECodeOperationType.Sale, Object = store, Partner = buyer, CurrentDocDate = DateTime.Now });
            helper.AddRow(new Operation { Good = good, Quantity = 1, PriceOut = 55 });
            Assert.True(helper.Save());
            Document document = Listed();

            // Only the picker is answered, and it selects the second partner by its ID.
            using (var dialogs = new Dialogs().On("FDictionary", picker => PickPartner(picker, other.ID)))
            using (var form = new FChangeDataOperation(document))
            {
                form.Show();
                Application.DoEvents();
                // Select partner raises FDictionary, and OK then stores the change. A DialogResult
                // of OK shows the form accepted it.
                Dialogs.Invoke(form, "bsaSelectPartner_Click", null, EventArgs.Empty);
                Dialogs.Invoke(form, "btnOK_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The document is read back from the database by prefix, number, store and type, so
            // the check covers the stored row and not the form's copy.
            Document saved = Document.GetDocument(store.DocPrefix, helper.DocNumber, store.ID, (int)ECodeOperationType.Sale, Environment.MachineName);
            Assert.Equal(other.ID, saved.PartnerID);
        }

        /// <summary>FChangeDataOperation stores the outgoing waybill number typed for a saved sale.</summary>
        [Fact]
        public void HeaderChangeStoresTheWaybillNumber()
        {
            var helper = new OperationHelper().Init(ECodeOperationType.Sale, new OperationData { TypeOperation = (int)ECodeOperationType.Sale, Object = store, Partner = buyer, CurrentDocDate = DateTime.Now });
            helper.AddRow(new Operation { Good = good, Quantity = 1, PriceOut = 55 });
            Assert.True(helper.Save());
            Document document = Listed();

            using (var dialogs = new Dialogs())
            using (var form = new FChangeDataOperation(document))
            {
                form.Show();
                Application.DoEvents();
                // Only the note box is changed; the rest of the header stays as it was loaded.
                Dialogs.Field<Control>(form, "ktbDocInNote").Text = "ТТН-17";
                Dialogs.Invoke(form, "btnOK_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Document saved = Document.GetDocument(store.DocPrefix, helper.DocNumber, store.ID, (int)ECodeOperationType.Sale, Environment.MachineName);
            Assert.Equal("ТТН-17", saved.DocInNote);
        }

        /// <summary>A posted sale prints its form from PrintDocs: FPreviewFastReport opens with the document and its print writes the text to the printer's spool.</summary>
        [Fact]
        public void PostedSalePrintsThroughPreview()
        {
            // A uniquely named temp folder keeps runs apart; it is deleted with its contents in
            // finally.
            string folder = Path.Combine(Path.GetTempPath(), "uitest_print_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string template = Path.Combine(folder, "Sale.frx");
            // A minimal template whose report name matches the print manager entry, with an
            // Operations source that has name and quantity columns.
            File.WriteAllText(template, "<Report ReportInfo.Name=\"Расходная накладная\"><Dictionary><BusinessObjectDataSource Name=\"Operations\"><Column Name=\"DisplayName\"/><Column Name=\"Quantity\"/></BusinessObjectDataSource></Dictionary><ReportPage Name=\"Page1\"/></Report>");
            // XmlDocument.Load takes the file name as a URI: its backslashes become slashes.
            string printManager = (Paths.PathDataApp + "PrintManager_v2.xml").Replace('\\', '/');
            // The existing print manager file is kept, so finally can put it back, or delete the
            // test's file if there was none.
            string kept = File.Exists(printManager) ? File.ReadAllText(printManager) : null;
            // A single entry ties sale operations to the template by its path, so posting a sale
            // brings up that form for printing.
            File.WriteAllText(printManager, "<?xml version=\"1.0\"?><MiDays><PrintManager><GUID>sale</GUID><ActionType>1</ActionType><OperType>" + (int)ECodeOperationType.Sale
                + "</OperType><DocName>Расходная накладная</DocName><DocFilePath>" + template + "</DocFilePath><ID>0</ID></PrintManager></MiDays>");
            // The printed text is read from this spool file. Deleting it first means whatever is
            // read later comes from this print.
            string spool = Path.Combine(Path.GetTempPath(), "FastReport", "Default.txt");
            File.Delete(spool);
            Form preview = null;
            ShowPageHandler pages = CommonUI.pageHandler;
            // The page the form would show is captured here instead, so the preview can be driven
            // directly; the old handler is restored in finally.
            CommonUI.pageHandler = page => preview = page;
            try
            {
                // main is passed as owner. The captured preview outlives these disposals and is
                // disposed in finally.
                using (var main = new Form())
                using (var dialogs = Answers())
                using (var form = new FOperations((int)ECodeOperationType.Sale, null, main))
                {
                    Fill(form, "2", "PriceOut", "55");
                    Dialogs.Invoke(form, "tsbSaveApply_Click", null, EventArgs.Empty);
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    Assert.Empty(dialogs.Messages);
                }
                Assert.Equal("FPreviewFastReport", preview?.Name);
                // Single throws unless there is exactly one tool strip with exactly one Печать
                // item.
                Dialogs.All(preview).OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Печать").PerformClick();
                string printed = File.ReadAllText(spool);
                Assert.Contains("Расходная накладная", printed);
                Assert.Contains(good.DisplayName, printed);
                // The 2 × 55 total as it appears in the printed text.
                Assert.Contains("110.00", printed);
            }
            finally
            {
                preview?.Dispose();
                CommonUI.pageHandler = pages;
                // Restores the print manager file that was there before, or removes the one
                // written here.
                if (kept == null) File.Delete(printManager); else File.WriteAllText(printManager, kept);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>A purchase closed with «Печать документов» clicked on and «Автосохранение» clicked off shows them so in the next purchase.</summary>
        [Fact]
        public void PurchaseOptionButtonsKeepTheirStateAfterClose()
        {
            // One answer set spans both forms, so its Error also covers the first form's close.
            using (var dialogs = Answers())
            {
                using (var form = new FOperations((int)ECodeOperationType.Purchase))
                {
                    form.Show();
                    Application.DoEvents();
                    // Each click flips the button from its default. The asserts below expect print
                    // docs checked and autosave unchecked.
                    Dialogs.Field<Krypton.Toolkit.ButtonSpecHeaderGroup>(form, "bshgPrintDocs").PerformClick();
                    Dialogs.Field<Krypton.Toolkit.ButtonSpecHeaderGroup>(form, "bshgAutoSave").PerformClick();
                    // Close rather than only Dispose, so the form's closing path runs before the
                    // second form opens.
                    form.Close();
                }
                using (var form = new FOperations((int)ECodeOperationType.Purchase))
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    Assert.Equal(Krypton.Toolkit.ButtonCheckState.Checked, Dialogs.Field<Krypton.Toolkit.ButtonSpecHeaderGroup>(form, "bshgPrintDocs").Checked);
                    Assert.Equal(Krypton.Toolkit.ButtonCheckState.Unchecked, Dialogs.Field<Krypton.Toolkit.ButtonSpecHeaderGroup>(form, "bshgAutoSave").Checked);
                }
            }
        }

        /// <summary>The autosave of a filled sale is done when its timer tick has been handled: the title is marked saved and the draft is stored.</summary>
        [Fact]
        public void SaleAutosaveIsDoneWithinItsTick()
        {
            using (var dialogs = Answers())
            using (var form = new FOperations((int)ECodeOperationType.Sale))
            {
                Fill(form, "3", "PriceOut", "55");
                // The tick handler is called directly instead of waiting for the timer.
                Dialogs.Invoke(form, "tAutoSave_Tick", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                // A title that starts with an asterisk marks that the autosave ran.
                Assert.StartsWith("*", form.Text);
            }
            // The autosave left the sale stored as a draft, found as the store's only sale.
            Assert.Equal(EDocStatusType.Draft, Listed().StatusType);
        }

        /// <summary>The windows a document opens: the goods picker, the batch choice (closed: no batches) and the payment.</summary>
        private Dialogs Answers() => new Dialogs()
            .On("FDictionary", picker => Pick(picker, good.ID))
            .On("FAttributes", batches => Dialogs.Find<Button>(batches, "btnClose").PerformClick())
            .On("FPay", pay => Dialogs.Click(Dialogs.Field<Control>(pay, "btnOK")));

        /// <summary>Types the store and the buyer, picks the good in the first row and enters its quantity and price.</summary>
        private void Fill(FOperations form, string quantity, string priceColumn, string price)
        {
            // The form is shown and messages pumped once, so its load code runs before any field
            // is typed.
            form.Show();
            Application.DoEvents();
            var objectBox = Dialogs.Field<Control>(form, "ktbObject");
            objectBox.Text = store.DisplayName;
            // Pressing Enter in the object box commits the typed store name.
            Dialogs.Invoke(form, "SelectedObject_KeyDown", objectBox, new KeyEventArgs(Keys.Enter));
            var partnerBox = Dialogs.Field<Control>(form, "ktbPartner");
            // Some operation types leave the partner box disabled, so the buyer is typed only when
            // the box is enabled.
            if (partnerBox.Enabled)
            {
                partnerBox.Text = buyer.DisplayName;
                Dialogs.Invoke(form, "tbPartner_KeyDown", partnerBox, new KeyEventArgs(Keys.Enter));
            }
            var rows = Dialogs.Field<DataGridView>(form, "dgvOperation");
            // The open cell of row 0 raises FDictionary, answered with the good. This fills the
            // row before quantity and price are typed.
            Dialogs.Invoke(form, "dgv_CellContentClick", rows, new DataGridViewCellEventArgs(rows.Columns["colOpen"].Index, 0));
            Dialogs.Type(rows.Rows[0].Cells["Quantity"], quantity);
            if (priceColumn != null)
                Dialogs.Type(rows.Rows[0].Cells[priceColumn], price);
        }

        /// <summary>Picks the store's only sale in the documents list, as a double-click on its row does.</summary>
        private Document Listed()
        {
            // Opened for selection and filtered to the store's sales. The double-click below sets
            // DialogResult and selectedDocument.
            using (var list = new FDocuments(EDocOpen.OnlyForSelect) { objectId = store.ID, typeOperation = (int)ECodeOperationType.Sale })
            {
                list.Show();
                Application.DoEvents();
                var grid = Dialogs.Field<DataGridView>(list, "dgvDocuments");
                // Single throws unless the store has exactly one sale listed.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single();
                // A DataGridView cannot make a hidden cell current, so the first visible cell of
                // the row is chosen.
                grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Dialogs.Invoke(list, "dgvDocuments_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, row.Index));
                Assert.Equal(DialogResult.OK, list.DialogResult);
                return list.selectedDocument;
            }
        }

        /// <summary>
        /// Single throws if no row, or more than one, is bound to a good with this ID.
        /// </summary>
        private static void Pick(Form dictionary, int goodId)
        {
            var grid = Dialogs.Field<DataGridView>(dictionary, "dgwDictionary");
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((Good_v3)r.DataBoundItem).ID == goodId).Index;
            DoubleClick(dictionary, grid, row);
        }

        /// <summary>
        /// Works like Pick, for a dictionary whose rows are bound to partners.
        /// </summary>
        private static void PickPartner(Form dictionary, int partnerId)
        {
            var grid = Dialogs.Field<DataGridView>(dictionary, "dgwDictionary");
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((Partner_v3)r.DataBoundItem).ID == partnerId).Index;
            DoubleClick(dictionary, grid, row);
        }

        /// <summary>Double-clicks a row of the dictionary's grid.</summary>
        private static void DoubleClick(Form dictionary, DataGridView grid, int row)
        {
            // The first visible cell becomes current, and its column index goes into the event
            // args below.
            grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // A left-button event with a click count of 2 on that row.
            Dialogs.Invoke(dictionary, "dgwDictionary_CellMouseDoubleClick", grid,
                new DataGridViewCellMouseEventArgs(grid.CurrentCell.ColumnIndex, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        }

        private decimal Scalar(string sql, int docNumber)
        {
            using (var con = new Npgsql.NpgsqlConnection(database.ConnectionString))
            using (var cmd = new Npgsql.NpgsqlCommand(sql, con))
            {
                con.Open();
                cmd.Parameters.AddWithValue("doc", docNumber);
                cmd.Parameters.AddWithValue("store", store.ID);
                return Convert.ToDecimal(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Releases this test's database once the test ends.
        /// </summary>
        public void Dispose() => database.Dispose();
    }
}
