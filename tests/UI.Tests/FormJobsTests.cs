/*
 * Tests the back-office forms by driving them as a user would, each on a fresh database. Each test
 * adds its rows through the business objects' Add methods and reloads the TeltaRexData caches the
 * forms read from. It then opens a form, sets control text and calls the form's private handlers
 * by name through Field and Invoke. Afterwards it checks the form's state, the reloaded caches or
 * the database itself through Npgsql. Modal windows that open during a handler are answered by the
 * callbacks registered on a Dialogs instance by form name, and its Error and Messages are checked
 * before the test ends.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using TeltaRexShop.Tests;
using Xunit;
using static TeltaRexShop.Tests.Dialogs;

namespace UI.Tests
{
    /// <summary>
    /// The back-office jobs of the dictionary, goods card, partner card and document forms, each on a
    /// database of its own, driven through the forms' own handlers.
    /// </summary>
    public sealed class FormJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own
        /// ProgramDatabase, which Dispose releases afterwards.
        /// </summary>
        private readonly ProgramDatabase database = new ProgramDatabase();

        /// <summary>FDictionary opened as a goods picker lists the database's goods and returns the picked one.</summary>
        [Fact]
        public void GoodsPickerListsGoodsAndReturnsPicked()
        {
            var first = new Good_v3 { DisplayName = "Чай чёрный" };
            var second = new Good_v3 { DisplayName = "Кофе молотый" };
            Assert.True(first.Add());
            Assert.True(second.Add());
            // The picker lists goods from the TeltaRexData cache, so the cache is reloaded after
            // the Adds; without this the two new goods would be missing from the grid.
            TeltaRexData.LoadGoods();

            // TypeData set to goods makes the grid hold Good_v3 rows, which the cast below and the
            // one in Pick both rely on.
            using (var form = new FDictionary("", "", true) { TypeData = (int)ECodeDataType.Goods, TypeChange = 5 })
            {
                form.Show();
                Application.DoEvents();

                var grid = Field<DataGridView>(form, "dgwDictionary");
                // A grid row bound to anything other than Good_v3 throws here instead of being
                // skipped.
                var listed = grid.Rows.Cast<DataGridViewRow>().Select(r => ((Good_v3)r.DataBoundItem).ID).ToList();
                Assert.Contains(first.ID, listed);
                Assert.Contains(second.ID, listed);

                // The double-click is the whole pick: the asserts then expect DialogResult.OK,
                // RecordID equal to the picked ID, and exactly one item in selectedItems.
                Pick(form, second.ID);

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(second.ID, form.RecordID);
                Assert.Equal(second.ID, Assert.Single(form.selectedItems).ID);
            }
        }

        /// <summary>FGoodsEdit creates a good with a barcode and a price; opening the saved good again shows both.</summary>
        [Fact]
        public void GoodsCardSavesBarcodeAndPrice()
        {
            var good = new Good_v3();
            // The same instance is initialised twice in this test, and the finally block closes it
            // even when an assert fails.
            FGoodsEdit form = FGoodsEdit.Instance;
            try
            {
                form.Init(good, TypesChanges.Создание);
                form.Show();
                Application.DoEvents();
                Field<Control>(form, "ktbDisplayName").Text = "Сок яблочный";
                Field<Control>(form, "ktbBarcodeMain").Text = "4600000000017";
                // The price grid sits on the kpPrices page, so that page is opened before its cell
                // is typed into.
                Open(form, "knCommon", "kpPrices");
                // ToString uses the current culture, so the typed text matches how the cell parses
                // it under that same culture, for example "125,50" where the comma is the decimal
                // separator.
                Dialogs.Type(PriceCell(form), 125.50m.ToString());
                Invoke(form, "tsbSaveApply_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Saving writes the new ID back into the same Good_v3 that was passed to Init.
                Assert.True(good.ID > 0);
                // The form is only hidden, not closed, so the same instance can be initialised and
                // shown again.
                form.Hide();

                // A second opening, as the dictionary does it: the goods reloaded and the saved one edited.
                TeltaRexData.LoadGoods();
                // Init takes the copy reloaded from the database, not the object just saved, so
                // the barcode and price shown must have been stored.
                form.Init(TeltaRexData.Goods.Single(g => g.ID == good.ID), TypesChanges.Change);
                form.Show();
                Application.DoEvents();
                Assert.Equal("4600000000017", Field<Control>(form, "ktbBarcodeMain").Text);
                // Convert.ToDecimal lets the check pass whatever numeric type the cell holds boxed
                // in Value.
                Assert.Equal(125.50m, Convert.ToDecimal(PriceCell(form).Value));
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// FGoodsEdit shows the whole code beside the code box's buttons, and its «Другие» page takes the supplier picked in the
        /// dictionary; the saved good shows it there again. Its «Аналоги» page takes the good picked with Enter.
        /// </summary>
        [Fact]
        public void GoodsCardShowsWholeCodeAndSavesPickedPartner()
        {
            var good = new Good_v3 { DisplayName = "Сок яблочный", Code = "104" };
            var supplier = new Partner_v3 { DisplayName = "ООО Садовод Подмосковья", PrintName = "ООО Садовод Подмосковья" };
            var analog = new Good_v3 { DisplayName = "Сок грушевый" };
            Assert.True(good.Add() && supplier.Add() && analog.Add());
            TeltaRexData.LoadGoods();
            FGoodsEdit form = FGoodsEdit.Instance;
            try
            {
                using (var dialogs = new Dialogs().On("FDictionary", picker =>
                {
                    // One callback serves two pickers: the analogs page opens the dictionary on
                    // goods, and the partner button opens it on partners, so TypeData decides how
                    // each is answered.
                    if (((FDictionary)picker).TypeData == (int)ECodeDataType.Goods)
                    {
                        DocumentDialogsJobsTests.Pick(picker, analog.ID, true);
                        return;
                    }
                    // The picker shows the partners' names in full.
                    var grid = Field<DataGridView>(picker, "dgwDictionary");
                    int width = grid.Columns["DisplayName"].Width;
                    // The name column must be strictly wider than the supplier's name measured in
                    // the grid's font.
                    Assert.True(width > TextRenderer.MeasureText(supplier.DisplayName, grid.Font).Width, "name column " + width);
                    // DocumentMenuJobsTests.Pick reads each row's ID through IDictionary_v2, so it
                    // also works on partner rows; this class's Pick casts rows to Good_v3 and
                    // would throw on them.
                    DocumentMenuJobsTests.Pick(picker, supplier.ID);
                }))
                {
                    form.Init(TeltaRexData.Goods.Single(g => g.ID == good.ID), TypesChanges.Change);
                    form.Show();
                    Open(form, "knMain", "kpMain");
                    var code = Field<TextBox>(form, "ktbCode");
                    // start is the x position of the first character, and end adds the pixel width
                    // of the whole text; for example, start 3 and a text 20 pixels wide give the
                    // span 3 to 23.
                    int start = code.GetPositionFromCharIndex(0).X, end = start + TextRenderer.MeasureText(code.Text, code.Font).Width;
                    Assert.Equal("104", code.Text);
                    // Every button inside the code box must lie wholly left or wholly right of
                    // that span; if one overlaps it, the failure message gives its bounds and the
                    // span.
                    Assert.All(code.Controls.OfType<Button>(), b => Assert.True(b.Right <= start || b.Left >= end, b.Bounds + " over " + start + ".." + end));
                    Open(form, "knCommon", "kpAdvanced");
                    Invoke(form, "BsaOpenPartner_Click", null, EventArgs.Empty);
                    Open(form, "knMain", "kpAnalogs");
                    var analogs = Field<DataGridView>(form, "dgvAnalogs");
                    // The current cell is put on the «...» column of the empty new row before its
                    // content-click handler is called, as a real click on it would do.
                    analogs.CurrentCell = analogs.Rows[analogs.NewRowIndex].Cells["colAnalogOpen"];
                    Invoke(form, "dgvAnalogs_CellContentClick", analogs, new DataGridViewCellEventArgs(analogs.Columns["colAnalogOpen"].Index, analogs.CurrentCell.RowIndex));
                    // The name is compared with Equals on the expected string, so a null cell
                    // value does not throw.
                    Assert.Contains(analogs.Rows.Cast<DataGridViewRow>(), r => analog.DisplayName.Equals(r.Cells["colAnalogName"].Value));
                    Invoke(form, "tsbSaveApply_Click", null, EventArgs.Empty);
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                }
                // The card is hidden only after the dialogs scope ends, so its callbacks no longer
                // answer the second opening.
                form.Hide();

                TeltaRexData.LoadGoods();
                form.Init(TeltaRexData.Goods.Single(g => g.ID == good.ID), TypesChanges.Change);
                form.Show();
                Open(form, "knMain", "kpMain");
                Open(form, "knCommon", "kpAdvanced");
                // The partner box is expected to show the supplier exactly as Partner_v3.ToString
                // formats it.
                Assert.Equal(supplier.ToString(), Field<Control>(form, "ktbPartner").Text);
                Assert.Contains(TeltaRexData.Analogs, a => a.GoodID == good.ID && a.AnalogID == analog.ID);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>FGoodsEdit: a click on the eye of a visible good hides it, and the status list shows it hidden too.</summary>
        [Fact]
        public void GoodsCardEyeClickHidesTheGood()
        {
            var good = new Good_v3 { DisplayName = "Сок яблочный", Status = (int)EDictionaryStatus.Available };
            Assert.True(good.Add());
            TeltaRexData.LoadGoods();
            FGoodsEdit form = FGoodsEdit.Instance;
            try
            {
                var edited = TeltaRexData.Goods.Single(g => g.ID == good.ID);
                form.Init(edited, TypesChanges.Change);
                form.Show();
                Open(form, "knMain", "kpMain");
                // After the click, both the status list and the edited Good_v3 object must read
                // Hidden, so the click changes the bound object and not only the screen.
                Dialogs.Click(Field<Control>(form, "kcbVisible"));
                Assert.Equal((int)EDictionaryStatus.Hidden, Field<ComboBox>(form, "kcbStatus").SelectedValue);
                Assert.Equal((int)EDictionaryStatus.Hidden, edited.Status);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// FGoodsEdit opened from the goods dictionary: its «Модификаторы» page shows the good picked through the row's «...» as one
        /// row with its name and unit, and «Сохранить и закрыть» closes the card with the modifier stored.
        /// </summary>
        [Fact]
        public void GoodsCardSavesPickedModifier()
        {
            var good = new Good_v3 { DisplayName = "Чай чёрный" };
            var modifier = new Good_v3 { DisplayName = "Лимон долька", MeasureMain = "шт" };
            Assert.True(good.Add() && modifier.Add());
            TeltaRexData.LoadGoods();
            // The card is captured by the callback so that, after the dictionary closes, the test
            // can check that save-and-close hid it.
            Form card = null;
            using (var dictionary = DictionaryJobsTests.Open(ECodeDataType.Goods))
            using (var dialogs = new Dialogs()
                .On("FDictionary", picker => { if (picker != dictionary) Pick(picker, modifier.ID); })
                .On("FGoodsEdit", form =>
                {
                    card = form;
                    Open(form, "knMain", "kpModifiers");
                    var grid = Field<DataGridView>(form, "dgvModifiers");
                    grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["colModifierOpen"];
                    Invoke(form, "dgvModifiers_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["colModifierOpen"].Index, grid.CurrentCell.RowIndex));
                    // Exactly one row may show the modifier's name, so a duplicate row from the
                    // pick fails here.
                    var row = Assert.Single(grid.Rows.Cast<DataGridViewRow>(), r => "Лимон долька".Equals(r.Cells["colModifierName"].FormattedValue));
                    Assert.Equal("шт", row.Cells["colModifierMeasure"].FormattedValue);
                    Invoke(form, "tsbSaveApply_Click", null, EventArgs.Empty);
                }))
            {
                DictionaryJobsTests.Select(dictionary, good.ID);
                // The edit handler opens the card, and the FGoodsEdit callback runs inside this
                // call, before the assert below.
                Invoke(dictionary, "tsbEdit_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            // The card is no longer visible because «Сохранить и закрыть» closed it.
            Assert.False(card.Visible);
            using (var con = new Npgsql.NpgsqlConnection(database.ConnectionString))
            using (var cmd = new Npgsql.NpgsqlCommand("SELECT modifierid FROM goodsmodifiers WHERE goodid = @good", con))
            {
                con.Open();
                cmd.Parameters.AddWithValue("good", good.ID);
                Assert.Equal(modifier.ID, cmd.ExecuteScalar());
            }
        }

        /// <summary>FPartnersEdit saves a new partner with the names and phone typed into its card.</summary>
        [Fact]
        public void PartnerCardSavesNewPartner()
        {
            var partner = new Partner_v3();
            // The constructor gets the partner object, and saving writes the new ID into it; the
            // cache lookup below relies on that ID.
            using (var form = new FPartnersEdit(partner, TypesChanges.Создание))
            {
                form.Show();
                Application.DoEvents();
                Field<Control>(form, "ktbDisplayName").Text = "ИП Петров";
                Field<Control>(form, "ktbPrintName").Text = "ИП Петров Пётр Петрович";
                Open(form, "knCommon", "kpContacts");
                // The phone box is on the contacts page, which is opened first.
                Field<Control>(form, "tbPhone").Text = "+79001234567";
                Invoke(form, "btnSave_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Partner_v3.GetAll();
            // The partner.ID > 0 condition makes the lookup fail if the save never assigned an ID,
            // instead of matching an unsaved row.
            var saved = TeltaRexData.Partners.Single(p => p.ID == partner.ID && partner.ID > 0);
            Assert.Equal("ИП Петров", saved.DisplayName);
            Assert.Equal("ИП Петров Пётр Петрович", saved.PrintName);
            Assert.Equal("+79001234567", saved.Phone);
        }

        /// <summary>FOperations creates and posts a purchase: store and supplier typed, the good picked in the
        /// dictionary, quantity and price entered, paid; done twice at new prices, the stock shows in the store view
        /// and each purchase's price change is numbered on.</summary>
        [Fact]
        public void PurchaseDocumentPostsStock()
        {
            var good = new Good_v3 { DisplayName = "Молоко 1 л" };
            var supplier = new Partner_v3 { DisplayName = "ООО Молокозавод", PrintName = "ООО Молокозавод" };
            var store = new Object_v3 { DisplayName = "Магазин на Садовой", Status = 1 };
            Assert.True(good.Add());
            Assert.True(supplier.Add());
            Assert.True(store.Add());
            TeltaRexData.LoadGoods();
            // The store and supplier boxes resolve typed names against the partner and object
            // caches, which are reloaded here.
            Partner_v3.GetAll();
            Object_v3.GetObjects();

            using (var dialogs = new Dialogs()
                .On("FDictionary", picker => Pick(picker, good.ID))
                // The good has no batches yet: the batch choice is closed and the row takes the good itself.
                .On("FAttributes", batches => Dialogs.Find<Button>(batches, "btnClose").PerformClick())
                .On("FPay", pay => Dialogs.Click(Dialogs.Field<Control>(pay, "btnOK"))))
            using (var form = new FOperations((int)ECodeOperationType.Purchase))
            {
                form.Show();
                Application.DoEvents();
                // Two purchases at new prices.
                foreach (var price in new[] { "40", "45" })
                {
                    var objectBox = Field<Control>(form, "ktbObject");
                    objectBox.Text = store.DisplayName;
                    Invoke(form, "SelectedObject_KeyDown", objectBox, new KeyEventArgs(Keys.Enter));
                    var partnerBox = Field<Control>(form, "ktbPartner");
                    partnerBox.Text = supplier.DisplayName;
                    Invoke(form, "tbPartner_KeyDown", partnerBox, new KeyEventArgs(Keys.Enter));

                    var rows = Field<DataGridView>(form, "dgvOperation");
                    // Clicking «...» on row 0 opens the goods dictionary, which the FDictionary
                    // callback answers with Pick.
                    Invoke(form, "dgv_CellContentClick", rows, new DataGridViewCellEventArgs(rows.Columns["colOpen"].Index, 0));
                    Dialogs.Type(rows.Rows[0].Cells["Quantity"], "12");
                    Dialogs.Type(rows.Rows[0].Cells["PriceIn"], price);
                    // Posting opens FPay, which the callback confirms with its OK button; the next
                    // pass of the loop types the header again.
                    Invoke(form, "tsbSaveApply_Click", null, EventArgs.Empty);
                }

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
            }

            using (var con = new Npgsql.NpgsqlConnection(database.ConnectionString))
            using (var cmd = new Npgsql.NpgsqlCommand("SELECT quantity FROM store WHERE goodid = @good AND objectid = @store", con))
            {
                con.Open();
                cmd.Parameters.AddWithValue("good", good.ID);
                cmd.Parameters.AddWithValue("store", store.ID);
                Assert.Equal(24m, Convert.ToDecimal(cmd.ExecuteScalar()));
                // Each purchase's price change is a document of its own.
                cmd.CommandText = "SELECT string_agg(DISTINCT docnumber::text, ',' ORDER BY docnumber::text) FROM operations WHERE opertype = 101 AND objectid = @store";
                Assert.Equal("1,2", cmd.ExecuteScalar());
            }
        }

        /// <summary>Double-clicks the row of a good in the dictionary's grid.</summary>
        private static void Pick(Form dictionary, int goodId)
        {
            var grid = Field<DataGridView>(dictionary, "dgwDictionary");
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((Good_v3)r.DataBoundItem).ID == goodId).Index;
            // The current cell is put on the row's first visible cell, because WinForms refuses a
            // hidden cell as the current cell.
            grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // The event arguments carry the row's column and index and a left-button event with a
            // click count of 2, as a real double-click would.
            Invoke(dictionary, "dgwDictionary_CellMouseDoubleClick", grid,
                new DataGridViewCellMouseEventArgs(grid.CurrentCell.ColumnIndex, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        }

        /// <summary>
        /// Single throws unless the price grid has exactly one row for the basic price group.
        /// </summary>
        private static DataGridViewCell PriceCell(FGoodsEdit form) =>
            Field<DataGridView>(form, "dgvPrices").Rows.Cast<DataGridViewRow>()
                .Single(r => ((Price_v3)r.DataBoundItem).PriceGroupID == (int)GroupPrice.BASIC).Cells["colPrice"];

        /// <summary>Opens a page of the form's navigator, as a click on its tab does.</summary>
        private static void Open(Form form, string navigator, string page)
        {
            // Setting SelectedPage switches pages as a tab click would, and DoEvents lets the
            // queued messages from the switch run before the caller continues.
            Field<Krypton.Navigator.KryptonNavigator>(form, navigator).SelectedPage = Field<Krypton.Navigator.KryptonPage>(form, page);
            Application.DoEvents();
        }

        public void Dispose() => database.Dispose();
    }
}
