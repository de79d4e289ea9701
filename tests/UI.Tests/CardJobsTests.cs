using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Krypton.Navigator;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using TeltaRexShop.Tests;
using Xunit;
using static UI.Tests.DictionaryJobsTests;

namespace UI.Tests
{
    /// <summary>
    /// The partner and goods cards opened from FDictionary with more than one record, each on a database of its own.
    /// </summary>
    public sealed class CardJobsTests : IDisposable
    {
        private readonly ProgramDatabase database = new ProgramDatabase();

        public CardJobsTests()
        {
            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == 1);
        }

        /// <summary>A partner edited twice from the partners dictionary keeps its code while its name and note change.</summary>
        [Fact]
        public void PartnerEditKeepsCode()
        {
            var supplier = new Partner_v3 { Code = "00042", DisplayName = "ООО Молочник", PrintName = "ООО Молочник" };
            var buyer = new Partner_v3 { Code = "00043", DisplayName = "ИП Сидоров", PrintName = "ИП Сидоров" };
            Assert.True(supplier.Add() && buyer.Add());

            foreach (string name in new[] { "ООО Молочник и Ко", "ООО Молочная ферма" })
                using (var dialogs = new Dialogs().On("FPartnersEdit", card =>
                {
                    Dialogs.Find<Control>(card, "ktbDisplayName").Text = name;
                    Dialogs.Find<Control>(card, "ktbNote").Text = "Поставка по вторникам";
                    Dialogs.Invoke(card, "btnSave_Click", null, EventArgs.Empty);
                }))
                using (var form = Open(ECodeDataType.Partners))
                {
                    Select(form, supplier.ID);
                    Dialogs.Invoke(form, "tsbEdit_Click", null, EventArgs.Empty);
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                }

            Partner_v3.GetAll();
            Partner_v3 saved = TeltaRexData.Partners.Single(p => p.ID == supplier.ID);
            Assert.Equal(("00042", "ООО Молочная ферма", "Поставка по вторникам"), (saved.Code, saved.DisplayName, saved.Note));
        }

        /// <summary>
        /// FGoodsEdit copies a good as a new good with the typed name and code, also after another good was
        /// edited in it, and the goods copied from keep their names and codes.
        /// </summary>
        [Fact]
        public void GoodsCopiedWithTypedNameAndCode()
        {
            var tea = new Good_v3 { Code = "00011", DisplayName = "Чай зелёный", PrintName = "Чай зелёный" };
            var coffee = new Good_v3 { Code = "00012", DisplayName = "Кофе в зёрнах", PrintName = "Кофе в зёрнах" };
            Assert.True(tea.Add() && coffee.Add());

            using (var form = Open(ECodeDataType.Goods))
                foreach (var (id, copy, name, code) in new[] { (tea.ID, true, "Чай чёрный", "00021"), (coffee.ID, false, "Кофе молотый", "00012"), (coffee.ID, true, "Кофе растворимый", "00022") })
                    // The copy question is answered «Стандартный»; the card (one window for every opening) is turned to
                    // its main page, takes the typed values and «Сохранить и закрыть».
                    using (var dialogs = new Dialogs()
                        .On("", question => Dialogs.All(question).OfType<Button>().First().PerformClick())
                        .On("FGoodsEdit", card =>
                        {
                            Dialogs.Field<KryptonNavigator>(card, "knMain").SelectedPage = Dialogs.Field<KryptonPage>(card, "kpMain");
                            Application.DoEvents();
                            Dialogs.Find<Control>(card, "ktbDisplayName").Text = name;
                            Dialogs.Find<Control>(card, "ktbCode").Text = code;
                            Dialogs.Invoke(card, "tsbSaveApply_Click", null, EventArgs.Empty);
                            if (card.DialogResult != DialogResult.OK) card.Close();
                        }))
                    {
                        Select(form, id);
                        Dialogs.Invoke(form, copy ? "tsmiCopyRecord_cms_Click" : "tsbEdit_Click", null, EventArgs.Empty);
                        Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    }

            TeltaRexData.LoadGoods();
            Assert.Equal(new[] { ("00011", "Чай зелёный"), ("00012", "Кофе молотый"), ("00021", "Чай чёрный"), ("00022", "Кофе растворимый") },
                TeltaRexData.Goods.OrderBy(g => g.Code).Select(g => (g.Code, g.DisplayName)).ToArray());
        }

        /// <summary>
        /// The goods card's «Штрихкоды» page opens the good's extra barcode in FBarcodeEdit with the row's button, and the
        /// barcode changed there is saved with the card beside the main barcode.
        /// </summary>
        [Fact]
        public void GoodsExtraBarcodeChangedInCard()
        {
            var good = new Good_v3 { Code = "00011", DisplayName = "Чай зелёный", PrintName = "Чай зелёный", Barcode = "4600000000017",
                Barcodes = new List<GoodBarcode> { new GoodBarcode { Barcode = "4600000000024" } } };
            Assert.True(good.Add());
            TeltaRexData.LoadGoods();
            string shown = null;

            using (var form = Open(ECodeDataType.Goods))
            using (var dialogs = new Dialogs()
                .On("FBarcodeEdit", edit =>
                {
                    var box = Dialogs.Find<Control>(edit, "ktbBarcode");
                    shown = box.Text;
                    box.Text = "4600000000031";
                    Dialogs.Invoke(edit, "btnSave_Click", null, EventArgs.Empty);
                })
                .On("FGoodsEdit", card =>
                {
                    Dialogs.Field<KryptonNavigator>(card, "knMain").SelectedPage = Dialogs.Field<KryptonPage>(card, "kpMain");
                    Dialogs.Field<KryptonNavigator>(card, "knCommon").SelectedPage = Dialogs.Field<KryptonPage>(card, "kpBarcodes");
                    Application.DoEvents();
                    // A click on the row's edit button.
                    var grid = Dialogs.Field<DataGridView>(card, "dgvBarcodeList");
                    Rectangle button = grid.GetCellDisplayRectangle(grid.Columns["colBarcodeEdit"].Index, 0, false);
                    foreach (string step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                        typeof(Control).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid,
                            new object[] { new MouseEventArgs(MouseButtons.Left, 1, button.X + button.Width / 2, button.Y + button.Height / 2, 0) });
                    Dialogs.Invoke(card, "tsbSaveApply_Click", null, EventArgs.Empty);
                }))
            {
                Select(form, good.ID);
                Dialogs.Invoke(form, "tsbEdit_Click", null, EventArgs.Empty);
                Assert.Equal("4600000000024", shown);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            TeltaRexData.LoadGoods();
            Assert.Equal("4600000000017", TeltaRexData.Goods.Single(g => g.ID == good.ID).Barcode);
            Assert.Equal(new[] { "4600000000031" }, TeltaRexData.Barcodes.Where(b => b.GoodID == good.ID).Select(b => b.Barcode).ToArray());
        }

        /// <summary>
        /// A barcode typed into the new row of the goods card's «Штрихкоды» page and taken with Enter is saved with the card, once.
        /// </summary>
        [Fact]
        public void GoodsBarcodeTypedIntoNewRowSaved()
        {
            var good = new Good_v3 { Code = "00011", DisplayName = "Чай зелёный", PrintName = "Чай зелёный", Barcode = "4600000000017" };
            Assert.True(good.Add());
            TeltaRexData.LoadGoods();
            var any = BindingFlags.Instance | BindingFlags.NonPublic;

            using (var form = Open(ECodeDataType.Goods))
            using (var dialogs = new Dialogs().On("FGoodsEdit", card =>
            {
                Dialogs.Field<KryptonNavigator>(card, "knMain").SelectedPage = Dialogs.Field<KryptonPage>(card, "kpMain");
                Dialogs.Field<KryptonNavigator>(card, "knCommon").SelectedPage = Dialogs.Field<KryptonPage>(card, "kpBarcodes");
                Application.DoEvents();
                // A click into the new row's barcode cell, the barcode typed and Enter.
                var grid = Dialogs.Field<DataGridView>(card, "dgvBarcodeList");
                Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["colBarcode"].Index, grid.NewRowIndex, false);
                var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                foreach (string step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                    typeof(Control).GetMethod(step, any).Invoke(grid, new object[] { click });
                grid.EditingControl.Text = "4600000000024";
                typeof(DataGridView).GetMethod("ProcessDialogKey", any).Invoke(grid, new object[] { Keys.Enter });
                Dialogs.Invoke(card, "tsbSaveApply_Click", null, EventArgs.Empty);
            }))
            {
                Select(form, good.ID);
                Dialogs.Invoke(form, "tsbEdit_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            TeltaRexData.LoadGoods();
            Assert.Equal(new[] { "4600000000024" }, TeltaRexData.Barcodes.Where(b => b.GoodID == good.ID).Select(b => b.Barcode).ToArray());
        }

        /// <summary>
        /// «Коэффициент» on the goods card's «Другие» page emptied with Backspace leaves the card open, and a ratio typed
        /// next with «.» is saved as a decimal number.
        /// </summary>
        [Fact]
        public void GoodsRatioEmptiedAndRetypedWithSeparatorSaved()
        {
            var good = new Good_v3 { Code = "00012", DisplayName = "Чай чёрный", PrintName = "Чай чёрный" };
            Assert.True(good.Add());
            TeltaRexData.LoadGoods();

            using (var form = Open(ECodeDataType.Goods))
            using (var dialogs = new Dialogs().On("FGoodsEdit", card =>
            {
                Dialogs.Field<KryptonNavigator>(card, "knMain").SelectedPage = Dialogs.Field<KryptonPage>(card, "kpMain");
                Dialogs.Field<KryptonNavigator>(card, "knCommon").SelectedPage = Dialogs.Field<KryptonPage>(card, "kpAdvanced");
                Application.DoEvents();
                DocumentDialogsJobsTests.Press(Dialogs.Field<TextBox>(card, "ktbRatio"), "{END}{BACKSPACE}1.5");
                Assert.True(card.Visible, "the card closed before it was saved");
                Dialogs.Invoke(card, "tsbSaveApply_Click", null, EventArgs.Empty);
            }))
            {
                Select(form, good.ID);
                Dialogs.Invoke(form, "tsbEdit_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            TeltaRexData.LoadGoods();
            Assert.Equal(1.5m, TeltaRexData.Goods.Single(g => g.ID == good.ID).Ratio);
        }

        /// <summary>
        /// A goods card closed on the side tab «Другие» leaves the next card's «Цены» showing its own page, the tabs
        /// clicked as a user does.
        /// </summary>
        [Fact]
        public void NextGoodsCardShowsThePricesTabClicked()
        {
            var tea = new Good_v3 { Code = "00013", DisplayName = "Чай белый", PrintName = "Чай белый" };
            var coffee = new Good_v3 { Code = "00014", DisplayName = "Кофе", PrintName = "Кофе" };
            Assert.True(tea.Add() && coffee.Add());
            TeltaRexData.LoadGoods();
            bool[] shown = null;

            using (var form = Open(ECodeDataType.Goods))
            {
                foreach (var (good, side) in new[] { (tea, "kpAdvanced"), (coffee, "kpPrices") })
                    using (var dialogs = new Dialogs().On("FGoodsEdit", card =>
                    {
                        ClickTab(card, "knMain", "kpMain");
                        ClickTab(card, "knCommon", side);
                        shown = new[] { "kpAdvanced", "kpPrices" }.Select(p => ((Control)Dialogs.Field<KryptonPage>(card, p)).Visible).ToArray();
                        Dialogs.Invoke(card, "tsbSaveApply_Click", null, EventArgs.Empty);
                    }))
                    {
                        Select(form, good.ID);
                        Dialogs.Invoke(form, "tsbEdit_Click", null, EventArgs.Empty);
                        Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    }
            }

            Assert.Equal(new[] { false, true }, shown);
        }

        /// <summary>
        /// A new good's barcode typed into «Штрихкоды» with Enter, then «Цены» clicked and a price typed into its first
        /// cell: the price lands there, the hidden barcode grid is left editing no row, «Штрихкоды» clicked again shows the
        /// barcode and the new row only, also after the new row is clicked twice and left for the barcode's row, and the
        /// card saves the typed price and the one barcode.
        /// </summary>
        [Fact]
        public void NewGoodsPriceTypedAfterBarcodeSaved()
        {
            bool barcodesEditing = true;
            string barcodesShown = null;
            using (var form = Open(ECodeDataType.Goods))
            using (var dialogs = new Dialogs().On("FGoodsEdit", card =>
            {
                void Click(string grid, string column, Func<DataGridView, int> row)
                {
                    var view = Dialogs.Field<DataGridView>(card, grid);
                    Dialogs.MouseClick(view, view.GetCellDisplayRectangle(view.Columns[column].Index, row(view), false), MouseButtons.Left);
                }
                // After a user's pause, in which the card handles what it has queued, keys go to the control that has the
                // keyboard, as a user's do; with none, they are lost.
                void Type(string keys)
                {
                    for (DateTime until = DateTime.Now.AddSeconds(0.5); DateTime.Now < until;)
                        Application.DoEvents();
                    Control focused = Dialogs.All(card).FirstOrDefault(c => c.Focused);
                    if (focused != null)
                        DocumentDialogsJobsTests.Press(focused, keys);
                }
                ClickTab(card, "knMain", "kpMain");
                DocumentDialogsJobsTests.Press(Dialogs.Find<Control>(card, "ktbCode"), "00015");
                DocumentDialogsJobsTests.Press(Dialogs.Find<Control>(card, "ktbDisplayName"), "Tea");
                ClickTab(card, "knCommon", "kpBarcodes");
                Click("dgvBarcodeList", "colBarcode", grid => grid.NewRowIndex);
                Type("4600000001803{ENTER}");
                ClickTab(card, "knCommon", "kpPrices");
                Click("dgvPrices", "colPrice", grid => 0);
                Type("7.25{ENTER}");
                var barcodes = Dialogs.Field<DataGridView>(card, "dgvBarcodeList");
                barcodesEditing = barcodes.IsCurrentCellInEditMode;
                ClickTab(card, "knCommon", "kpBarcodes");
                Click("dgvBarcodeList", "colBarcode", grid => grid.NewRowIndex);
                Click("dgvBarcodeList", "colBarcode", grid => grid.NewRowIndex);
                Click("dgvBarcodeList", "colBarcode", grid => 0);
                Click("dgvBarcodeList", "colBarcode", grid => grid.NewRowIndex);
                barcodesShown = string.Join("|", barcodes.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colBarcode"].FormattedValue));
                Dialogs.Invoke(card, "tsbSaveApply_Click", null, EventArgs.Empty);
            }))
            {
                Dialogs.Invoke(form, "tsbAdd_ButtonClick", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            TeltaRexData.LoadGoods();
            Good_v3 saved = TeltaRexData.Goods.Single(g => g.Code == "00015");
            Assert.Equal(((decimal?)7.25m, "4600000001803", false, "4600000001803|"), (TeltaRexData.Prices.FirstOrDefault(p => p.GoodID == saved.ID && p.PriceGroupID == 1)?.Price,
                string.Join(" ", TeltaRexData.Barcodes.Where(b => b.GoodID == saved.ID).Select(b => b.Barcode)), barcodesEditing, barcodesShown));
        }

        /// <summary>
        /// A new good's «Штрихкоды» new row clicked and left empty for «Цены» throws nothing and keeps the new row: a
        /// barcode typed into it next and left for «Цены» is shown with no blank row and saved with the card.
        /// </summary>
        [Fact]
        public void NewGoodsEmptyBarcodeRowLeftThenBarcodeSaved()
        {
            Assert.Equal(("4600000001810", "4600000001810|"), NewGoodsBarcodes("00016", (card, barcodes) =>
            {
                ClickRow(barcodes, barcodes.NewRowIndex);
                ClickTab(card, "knCommon", "kpPrices");
                ClickTab(card, "knCommon", "kpBarcodes");
                ClickRow(barcodes, barcodes.NewRowIndex);
                DocumentDialogsJobsTests.Press(Dialogs.All(card).First(c => c.Focused), "4600000001810");
            }));
        }

        /// <summary>
        /// A new good's «Штрихкоды» new row left empty for a barcode above it, or for «Цены» after a barcode left by Tab,
        /// shows no blank row and goes on taking barcodes: each typed into it next is shown and saved with the card.
        /// </summary>
        [Fact]
        public void NewGoodsBarcodeRowLeftEmptyAboveOrAfterTabThenBarcodesSaved()
        {
            Assert.Equal(("4600000001810 4600000001827 4600000001834", "4600000001810|4600000001827|4600000001834|"), NewGoodsBarcodes("00017", (card, barcodes) =>
            {
                void Type(string barcode)
                {
                    ClickRow(barcodes, barcodes.NewRowIndex);
                    DocumentDialogsJobsTests.Press(Dialogs.All(card).First(c => c.Focused), barcode);
                }
                Type("4600000001810");
                ClickTab(card, "knCommon", "kpPrices");
                ClickTab(card, "knCommon", "kpBarcodes");
                ClickRow(barcodes, barcodes.NewRowIndex);
                ClickRow(barcodes, 0);
                Type("4600000001827");
                // Tab in the barcode's editor, as the grid takes it.
                typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(barcodes, new object[] { Keys.Tab });
                ClickRow(barcodes, barcodes.NewRowIndex);
                ClickTab(card, "knCommon", "kpPrices");
                ClickTab(card, "knCommon", "kpBarcodes");
                Type("4600000001834");
            }));
        }

        /// <summary>
        /// Types a new good's code and name into the goods card FDictionary's «Создать» opens, takes the steps on its
        /// «Штрихкоды» and saves the card as «Сохранить и закрыть» does, after «Цены» and «Штрихкоды» are clicked; gives
        /// the good's saved barcodes and the rows the grid showed.
        /// </summary>
        private static (string saved, string shown) NewGoodsBarcodes(string code, Action<Form, DataGridView> steps)
        {
            string shown = null;
            using (var form = Open(ECodeDataType.Goods))
            using (var dialogs = new Dialogs().On("FGoodsEdit", card =>
            {
                var barcodes = Dialogs.Field<DataGridView>(card, "dgvBarcodeList");
                ClickTab(card, "knMain", "kpMain");
                DocumentDialogsJobsTests.Press(Dialogs.Find<Control>(card, "ktbCode"), code);
                DocumentDialogsJobsTests.Press(Dialogs.Find<Control>(card, "ktbDisplayName"), "Tea");
                ClickTab(card, "knCommon", "kpBarcodes");
                steps(card, barcodes);
                ClickTab(card, "knCommon", "kpPrices");
                ClickTab(card, "knCommon", "kpBarcodes");
                shown = string.Join("|", barcodes.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colBarcode"].FormattedValue));
                Dialogs.Invoke(card, "tsbSaveApply_Click", null, EventArgs.Empty);
            }))
            {
                Dialogs.Invoke(form, "tsbAdd_ButtonClick", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            TeltaRexData.LoadGoods();
            Good_v3 saved = TeltaRexData.Goods.Single(g => g.Code == code);
            return (string.Join(" ", TeltaRexData.Barcodes.Where(b => b.GoodID == saved.ID).Select(b => b.Barcode)), shown);
        }

        /// <summary>Clicks the barcode cell of a grid's row, then a user's pause, in which the card handles what it has queued.</summary>
        private static void ClickRow(DataGridView barcodes, int row)
        {
            Dialogs.MouseClick(barcodes, barcodes.GetCellDisplayRectangle(barcodes.Columns["colBarcode"].Index, row, false), MouseButtons.Left);
            for (DateTime until = DateTime.Now.AddSeconds(0.5); DateTime.Now < until;)
                Application.DoEvents();
        }

        /// <summary>
        /// A size added on the goods card's «Характеристики» page with «Добавить» → «Размер» and a sale price typed in
        /// fGoodAttributeAdd keeps that price, in its own price column and in price group 2, once the card is saved.
        /// </summary>
        [Fact]
        public void CharacteristicSalePriceSavedWithCard()
        {
            var sneakers = new Good_v3 { Code = "00031", DisplayName = "Кеды", PrintName = "Кеды", TypeID = (int)EGoodType.GoodWithAttributes };
            Assert.True(sneakers.Add());
            TeltaRexData.LoadGoods();

            using (var form = Open(ECodeDataType.Goods))
            using (var dialogs = new Dialogs()
                .On("fGoodAttributeAdd", size =>
                {
                    Dialogs.Find<Control>(size, "tbValue").Text = "42";
                    Dialogs.Find<Control>(size, "tbBarcode").Text = "4607000003042";
                    Dialogs.Find<NumericUpDown>(size, "nudPriceOut").Text = "1200";
                    Dialogs.Find<Button>(size, "btnOK").PerformClick();
                })
                .On("FGoodsEdit", card =>
                {
                    Dialogs.Field<KryptonNavigator>(card, "knMain").SelectedPage = Dialogs.Field<KryptonPage>(card, "kpAttributes");
                    Application.DoEvents();
                    // A click on «Добавить» opens its menu, and «Размер» is picked there.
                    var add = Dialogs.Field<Control>(card, "kdbAddAtribute");
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(add, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                    Dialogs.Click(add);
                    var menu = Dialogs.Field<ContextMenuStrip>(Dialogs.Field<object>(card, "kcmAttrubutes"), "strip");
                    menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Размер").PerformClick();
                    Dialogs.Invoke(card, "tsbSaveApply_Click", null, EventArgs.Empty);
                }))
            {
                Select(form, sneakers.ID);
                Dialogs.Invoke(form, "tsbEdit_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            TeltaRexData.LoadGoods();
            GoodAttribute_v3 saved = TeltaRexData.Attributes.Single(a => a.GoodID == sneakers.ID);
            Assert.Equal((1200m, (decimal?)1200m), (saved.PriceOut, TeltaRexData.Prices.FirstOrDefault(p => p.AttributeID == saved.ID && p.PriceGroupID == 2)?.Price));
        }

        /// <summary>Clicks the tab of a page of one of the card's navigators, as a user clicks it.</summary>
        private static void ClickTab(Form card, string tabs, string page)
        {
            var navigator = Dialogs.Field<KryptonNavigator>(card, tabs);
            int index = navigator.TabPages.Cast<TabPage>().ToList().FindIndex(t => t.Tag == Dialogs.Field<KryptonPage>(card, page));
            Dialogs.MouseClick(navigator, navigator.GetTabRect(index), MouseButtons.Left);
        }

        public void Dispose() => database.Dispose();
    }
}
