/*
 * Drives the program's own UI end to end through Program.Run. Each test first adds a user, seeds
 * partners, goods and sales through the business classes, and copies the sales report template
 * where the report manager lists it. It then registers Dialogs steps by form name: FAuthorization
 * types the user's password, and FMain_v2 performs the test's clicks, stores what it sees in
 * locals and closes the main window. Program.Run returns only after that close, so all assertions
 * on those locals come after it. Each test uses its own password, 6151 to 6154, so each logs in as
 * the user it just added.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Krypton.Toolkit;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using Xunit;

namespace TeltaRexShop.Tests
{
    /// <summary>
    /// Puts the class in the collection whose fixture is FirstStart, so it shares that fixture and
    /// never runs alongside the other classes of the collection.
    /// </summary>
    [Collection(nameof(FirstStart))]
    public class ReportFilterTests
    {
        public ReportFilterTests(FirstStart start)
        {
        }

        /// <summary>The shipped «Продажи за период» with a date range, a combo, a partner and a text filter gives the rows they select, charts them, heads its totals and exports them.</summary>
        [Fact]
        public void SalesReportFiltersReachTheQueryAndExport()
        {
            var user = new User_v3 { DisplayName = "Отчёт с фильтрами", RoleID = 1, Status = 1, PasswordDecrypt = "6151" };
            Assert.True(user.Add());
            // The first six hex digits of a new GUID, for example "3f9a1c", keep this run's
            // partners and goods apart from those left by earlier runs.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            Partner_v3 buyer = NewPartner("Покупатель " + tag), other = NewPartner("Другой " + tag);
            Good_v3 tea = NewGood("Чай " + tag), coffee = NewGood("Кофе " + tag);
            // Four sales, of which the filters below must keep exactly one. The sale 10 days old
            // falls outside yesterday–today, the one to other fails the partner filter, and coffee
            // fails the "чай" text. Only tea sold to buyer today remains, which is what the
            // assertions on goods, partners and bars expect.
            Sell(tea, buyer, DateTime.Now);
            Sell(tea, other, DateTime.Now);
            Sell(coffee, buyer, DateTime.Now);
            Sell(tea, buyer, DateTime.Now.AddDays(-10));

            string listed = ListSalesReport();
            string export = Path.Combine(Path.GetTempPath(), "report_" + tag + ".csv");
            // These are filled by the FMain_v2 step on the UI thread inside Program.Run and read
            // only after it returns.
            string[] goods = null, partners = null, bars = null, lines = null;
            string tab = null;
            FOperations sale = null;
            bool headed = false;
            using (var dialogs = new Dialogs()
                .On("FAuthorization", f =>
                {
                    Dialogs.Find<TextBox>(f, "tbPassword").Text = "6151";
                    Dialogs.Find<Button>(f, "btnOK").PerformClick();
                })
                .On("FDictionary", picker => Pick(picker, buyer))
                // The save dialog keeps the file name it was given; the user presses «Save».
                .On("", save => Dialogs.All(save).OfType<Button>().Single(b => b.Text == "Save").PerformClick())
                .On("FMain_v2", main =>
                {
                    Form preview = OpenSalesReport(main);

                    Dialogs.Find<DateTimePicker>(preview, "DateStart").Value = DateTime.Today.AddDays(-1);
                    Dialogs.Find<DateTimePicker>(preview, "DateEnd").Value = DateTime.Today;
                    Dialogs.Find<ComboBox>(preview, "DocType").SelectedIndex = 1;
                    // The Partner box's first button spec opens the FDictionary picker, and the
                    // step above answers it by double-clicking buyer.
                    Dialogs.Find<KryptonTextBox>(preview, "Partner").ButtonSpecs[0].PerformClick();
                    Dialogs.Find<KryptonTextBox>(preview, "Good").Text = "чай";
                    // Dialogs.Click calls the protected OnClick by reflection, so the apply
                    // handler runs as for a real click.
                    Dialogs.Click(Dialogs.Field<Control>(preview, "kbApply"));

                    var rows = Dialogs.Field<DataGridView>(preview, "dgvReport").Rows.Cast<DataGridViewRow>().ToList();
                    goods = rows.Select(r => r.Cells["good"].Value?.ToString()).ToArray();
                    partners = rows.Select(r => r.Cells["partner"].Value?.ToString()).ToArray();
                    bars = Dialogs.Field<Chart>(preview, "chart1").Series[0].Points.Select(p => p.AxisLabel).ToArray();
                    // The screen shows the rows' count with its heading («Строк») drawn after the number.
                    var count = Dialogs.Find<KryptonLabel>(preview, "lblRowCount");
                    // shown holds ARGB values row by row, so i % count.Width is a pixel's x. after
                    // is the width of the label's text plus 4. For example, a 120-wide label with
                    // 30-pixel text gives after = 34, and pixel 275 (x = 35, second row) counts if
                    // its colour differs from the background.
                    int[] shown = Dialogs.OnScreen(count);
                    int after = TextRenderer.MeasureText(count.Text, count.Font).Width + 4;
                    headed = Enumerable.Range(0, shown.Length).Any(i => i % count.Width >= after && shown[i] != count.BackColor.ToArgb());
                    // The file name is set before export, so the save dialog opens with it and the
                    // "" step only has to press Save.
                    Dialogs.Field<SaveFileDialog>(preview, "sfdExport").FileName = export;
                    Dialogs.Invoke(preview, "tsmiExportCSV_Click", null, EventArgs.Empty);
                    // «Открыть документ» on the row opens the sale in FOperations with its line.
                    Dialogs.Invoke(preview, "tsmiOpenOperation_Click", null, EventArgs.Empty);
                    // Lets the new FOperations page become the selected tab before it is read.
                    Application.DoEvents();
                    TabPage page = Dialogs.Field<TabControl>(main, "tcPages").SelectedTab;
                    tab = page.Text;
                    sale = page.Controls[0] as FOperations;
                    // Only lines with a saved good (ID > 0) are kept, which leaves out empty
                    // lines.
                    lines = Dialogs.Field<BindingSource>(sale, "bsCurrentOperation").List.Cast<Operation>().Where(o => o.Good?.ID > 0).Select(o => o.Good.DisplayName).ToArray();
                    main.Close();
                }))
            {
                // Runs the message loop until main.Close in the step. The Dialogs timer answers
                // FAuthorization first and FMain_v2 once the main window is shown.
                Program.Run();

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                // The export's confirmation must be the only message box shown during the run.
                Assert.Equal(new[] { "Отчет успешно экспортирован." }, dialogs.Messages);
            }

            // The copied template is removed before the assertions, so a failing assertion still
            // leaves no file behind.
            File.Delete(listed);
            Assert.Equal(new[] { tea.DisplayName }, goods);
            Assert.Equal(new[] { buyer.DisplayName }, partners);
            Assert.Equal(new[] { tea.DisplayName }, bars);
            Assert.True(headed);
            Assert.Equal(ECodeOperationType.Sale, sale.opData.OperType);
            Assert.StartsWith("РедакцияДокумента " + sale.opData.CurrentDoc + " ", tab);
            Assert.Equal(new[] { tea.DisplayName }, lines);
            string csv = File.ReadAllText(export);
            File.Delete(export);
            Assert.Contains(tea.DisplayName, csv);
            Assert.DoesNotContain(coffee.DisplayName, csv);
        }

        /// <summary>
        /// A row of «Продажи за период» opens its good's card; a right-click on one of the rows selected, the current one
        /// or another, keeps them, so «Создать операцию» makes a document of their goods with the report's quantities; a
        /// right-click on a column's header opens the column's menu, whose colour goes to that column.
        /// </summary>
        [Fact]
        public void SalesReportRowsOpenGoodAndMakeOperation()
        {
            var user = new User_v3 { DisplayName = "Отчёт по товарам", RoleID = 1, Status = 1, PasswordDecrypt = "6152" };
            Assert.True(user.Add());
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            Partner_v3 buyer = NewPartner("Покупатель " + tag);
            Good_v3[] goods = { NewGood("Чай " + tag), NewGood("Кофе " + tag) };
            // The quantities 3 and 2 return as " x3" and " x2" on the new document's lines,
            // ordered by good ID.
            Sell(goods[0], buyer, DateTime.Now, 3);
            Sell(goods[1], buyer, DateTime.Now, 2);
            string listed = ListSalesReport();
            string[] lines = null, linesOffCurrent = null;
            string card = null;
            // These start at different values, so the assertion at 707 fails if the column menu
            // never opened and menuColumn stayed -2.
            int column = -1, menuColumn = -2;
            System.Drawing.Color colour = System.Drawing.Color.Empty;
            using (var dialogs = new Dialogs()
                .On("FAuthorization", f =>
                {
                    Dialogs.Find<TextBox>(f, "tbPassword").Text = "6152";
                    Dialogs.Find<Button>(f, "btnOK").PerformClick();
                })
                // «Перенести количества?» is answered with its first button, the new document's type is the row's.
                .On("", question => Dialogs.All(question).OfType<Button>().First().PerformClick())
                .On("FSelectObject", type => Dialogs.Click(Dialogs.Field<Control>(type, "kbSave")))
                .On("FDictionary", picker => Pick(picker, buyer))
                .On("FAttributes", batches => Dialogs.Find<Button>(batches, "btnClose").PerformClick())
                .On("FGoodsEdit", good =>
                {
                    card = Dialogs.Find<Control>(good, "ktbDisplayName").Text;
                    good.Close();
                })
                .On("FMain_v2", main =>
                {
                    Form preview = OpenSalesReport(main);
                    // The tag is in both goods' names, so this filter keeps exactly their two
                    // rows.
                    Dialogs.Find<KryptonTextBox>(preview, "Good").Text = tag;
                    Dialogs.Click(Dialogs.Field<Control>(preview, "kbApply"));
                    var grid = Dialogs.Field<DataGridView>(preview, "dgvReport");

                    // Ctrl+A selects both rows (each a sale of its own), and the menu of a right mouse button pressed and let go
                    // on one makes the new document: on the current row, and on the first row when Down has made the second current.
                    var key = typeof(DataGridView).GetMethod("ProcessDataGridViewKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    // make right-clicks row 0 and picks «Создать операцию». The FSelectObject,
                    // FDictionary and FAttributes steps answer the forms that follow. It then
                    // reads the new document's lines as "ID xQuantity", sorted by good ID.
                    Func<string[]> make = () =>
                    {
                        Choose(preview, grid, 0, "tsmiCreateOperations");
                        Application.DoEvents();
                        var document = (FOperations)Dialogs.Field<TabControl>(main, "tcPages").SelectedTab.Controls[0];
                        return Dialogs.Field<BindingSource>(document, "bsCurrentOperation").List.Cast<Operation>().Where(o => o.Good?.ID > 0)
                            .OrderBy(o => o.Good.ID).Select(o => o.Good.ID + " x" + o.Quantity.ToString("0.###")).ToArray();
                    };
                    key.Invoke(grid, new object[] { new KeyEventArgs(Keys.A | Keys.Control) });
                    lines = make();
                    // Down makes row 1 current, and Ctrl+A selects both rows again. The
                    // right-click in make then lands on a selected row that is not current, and
                    // both rows must still be kept.
                    key.Invoke(grid, new object[] { new KeyEventArgs(Keys.Down) });
                    key.Invoke(grid, new object[] { new KeyEventArgs(Keys.A | Keys.Control) });
                    linesOffCurrent = make();

                    // The FGoodsEdit step records the card's name and closes it. The assertion
                    // expects row 0 to be the first good.
                    Choose(preview, grid, 0, "tsmiOpenGood");

                    // A right-click on the partner's header opens the column menu, whose red under «ЦветСтолбца» paints that column.
                    column = grid.Columns["partner"].Index;
                    // Row index -1 gives the column header's rectangle, so this right-click lands
                    // on the partner header.
                    Dialogs.MouseClick(grid, grid.GetCellDisplayRectangle(column, -1, false), MouseButtons.Right);
                    // The Krypton menu's ContextMenuStrip is read from its "strip" field to check
                    // whether it is showing.
                    var menu = Dialogs.Field<ContextMenuStrip>(Dialogs.Field<KryptonContextMenu>(preview, "kcmColumnProp"), "strip");
                    if (menu?.Visible == true)
                    {
                        // Records the current cell's column after the header click. The assertion
                        // expects it to be the clicked column, so the colour goes there.
                        menuColumn = grid.CurrentCell.ColumnIndex;
                        menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "Red").PerformClick();
                        colour = grid.Columns[column].DefaultCellStyle.BackColor;
                    }
                    main.Close();
                }))
            {
                Program.Run();

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            File.Delete(listed);
            Assert.Equal(new[] { goods[0].ID + " x3", goods[1].ID + " x2" }, lines);
            Assert.Equal(new[] { goods[0].ID + " x3", goods[1].ID + " x2" }, linesOffCurrent);
            Assert.Equal(goods[0].DisplayName, card);
            Assert.Equal(column, menuColumn);
            Assert.Equal(System.Drawing.Color.Red, colour);
        }

        /// <summary>
        /// A right-click on a report row opens the row's menu alone; one on a tab's header opens «Закрыть вкладку», whose click
        /// closes that tab, and the tab selected then shows its form.
        /// </summary>
        [Fact]
        public void TabMenuOpensOnTabHeaderOnly()
        {
            var user = new User_v3 { DisplayName = "Меню вкладок", RoleID = 1, Status = 1, PasswordDecrypt = "6153" };
            Assert.True(user.Add());
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            Sell(NewGood("Чай " + tag), NewPartner("Покупатель " + tag), DateTime.Now);
            string listed = ListSalesReport();
            bool[] overRow = null, overHeader = null;
            bool closed = false, kept = false, shown = false;
            using (var dialogs = new Dialogs()
                .On("FAuthorization", f =>
                {
                    Dialogs.Find<TextBox>(f, "tbPassword").Text = "6153";
                    Dialogs.Find<Button>(f, "btnOK").PerformClick();
                })
                .On("FMain_v2", main =>
                {
                    Form preview = OpenSalesReport(main);
                    Dialogs.Click(Dialogs.Field<Control>(preview, "kbApply"));
                    var grid = Dialogs.Field<DataGridView>(preview, "dgvReport");
                    var pages = Dialogs.Field<TabControl>(main, "tcPages");
                    // rowMenu belongs to the report preview and tabMenu to the main window. Each
                    // click's result is the pair of their Visible flags.
                    var rowMenu = Dialogs.Field<ContextMenuStrip>(preview, "cmsMain");
                    var tabMenu = Dialogs.Field<ContextMenuStrip>(main, "cmsPages");
                    TabPage page = pages.SelectedTab;

                    Dialogs.MouseClick(grid, grid.GetCellDisplayRectangle(grid.Columns["date"].Index, 0, false), MouseButtons.Right);
                    overRow = new[] { rowMenu.Visible, tabMenu.Visible };
                    // Both menus are closed so that the visibility read after the next click comes
                    // from that click alone.
                    rowMenu.Close();
                    tabMenu.Close();

                    // The report's header is right-clicked while the scheduler's page is selected.
                    Dialogs.OpenFromMenu(main, "tsmiService", "tsmiScheduler");
                    TabPage scheduler = pages.SelectedTab;
                    // Tab 0 is the report manager's page while the scheduler's page is selected.
                    // Closing must remove the clicked page and keep the scheduler.
                    Dialogs.MouseClick(pages, pages.GetTabRect(0), MouseButtons.Right);
                    overHeader = new[] { rowMenu.Visible, tabMenu.Visible };
                    Dialogs.Field<ToolStripMenuItem>(main, "tsmiClosePage").PerformClick();
                    Application.DoEvents();
                    closed = !pages.TabPages.Contains(page);
                    kept = pages.TabPages.Contains(scheduler);

                    // The first of two tabs, selected by a click on its header, is closed: the other one shows its form.
                    Form goods = Dialogs.OpenFromMenu(main, "tsmiDictionaries", "tsmiGoods");
                    // With the scheduler at 0 and goods at 1, the left click selects the scheduler
                    // and the right click opens the menu over it. Its closing must leave the goods
                    // form visible.
                    Dialogs.MouseClick(pages, pages.GetTabRect(0), MouseButtons.Left);
                    Dialogs.MouseClick(pages, pages.GetTabRect(0), MouseButtons.Right);
                    Dialogs.Field<ToolStripMenuItem>(main, "tsmiClosePage").PerformClick();
                    Application.DoEvents();
                    shown = !pages.TabPages.Contains(scheduler) && goods.Visible;
                    main.Close();
                }))
            {
                Program.Run();

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            File.Delete(listed);
            Assert.Equal(new[] { true, false }, overRow);
            Assert.Equal(new[] { false, true }, overHeader);
            Assert.True(closed);
            Assert.True(kept);
            Assert.True(shown);
        }

        /// <summary>
        /// A new inventory's page, last and selected, is closed by its tab's «Закрыть вкладку» while a quantity is being typed
        /// into its grid's cell: the program goes on, and the partners' page before it is selected and shows its form.
        /// </summary>
        [Fact]
        public void ClosingEditedLastPageKeepsProgram()
        {
            var user = new User_v3 { DisplayName = "Закрытие вкладки", RoleID = 1, Status = 1, PasswordDecrypt = "6154" };
            Assert.True(user.Add());
            bool open = false, shown = false;
            Exception thrown = null;
            // Keeps the first exception the UI thread reports. Such an exception would not reach
            // dialogs.Error, which records only exceptions thrown by a step.
            System.Threading.ThreadExceptionEventHandler caught = (s, e) => thrown = thrown ?? e.Exception;
            using (var dialogs = new Dialogs()
                .On("FAuthorization", f =>
                {
                    Dialogs.Find<TextBox>(f, "tbPassword").Text = "6154";
                    Dialogs.Find<Button>(f, "btnOK").PerformClick();
                })
                .On("FMain_v2", main =>
                {
                    var pages = Dialogs.Field<TabControl>(main, "tcPages");
                    Form partners = Dialogs.OpenFromMenu(main, "tsmiDictionaries", "tsmiPartners");
                    Form inventory = Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiInventory");
                    var store = Dialogs.Field<Control>(inventory, "ktbObject");
                    // Typing store 1's name and pressing Enter in the store box picks the store
                    // for the inventory.
                    store.Text = TeltaRexData.Objects.First(o => o.ID == 1).DisplayName;
                    Dialogs.Invoke(inventory, "SelectedObject_KeyDown", store, new KeyEventArgs(Keys.Enter));
                    var grid = Dialogs.Field<DataGridView>(inventory, "dgvOperation");
                    // The left click starts editing row 0's Quantity cell, and "4" is typed
                    // without being committed. The page is then closed while the edit is still
                    // open.
                    Dialogs.MouseClick(grid, grid.GetCellDisplayRectangle(grid.Columns["Quantity"].Index, 0, false), MouseButtons.Left);
                    grid.EditingControl.Text = "4";

                    // Partners is tab 0 and the inventory tab 1, so this right-clicks the last,
                    // selected page.
                    Dialogs.MouseClick(pages, pages.GetTabRect(1), MouseButtons.Right);
                    Dialogs.Field<ToolStripMenuItem>(main, "tsmiClosePage").PerformClick();
                    Application.DoEvents();
                    open = main.Visible && !main.IsDisposed;
                    shown = pages.TabCount == 1 && pages.SelectedTab.Controls[0] == partners && partners.Visible;
                    main.Close();
                }))
            {
                // Attached only for this run and removed in finally, so the handler does not
                // outlive the test.
                Application.ThreadException += caught;
                try { Program.Run(); }
                finally { Application.ThreadException -= caught; }

                Assert.True(thrown == null, thrown?.ToString());
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            Assert.True(open);
            Assert.True(shown);
        }

        /// <summary>A double-click on the partner in the partners' picker.</summary>
        private static void Pick(Form picker, Partner_v3 partner)
        {
            var grid = Dialogs.Field<DataGridView>(picker, "dgwDictionary");
            // Single throws unless exactly one row is bound to a partner with this ID.
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((Partner_v3)r.DataBoundItem).ID == partner.ID).Index;
            // The first visible cell is used because hidden columns cannot hold the current cell.
            grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // Calls the picker's handler with a left button and two clicks, as a real double-click
            // on that row would.
            Dialogs.Invoke(picker, "dgwDictionary_CellMouseDoubleClick", grid,
                new DataGridViewCellMouseEventArgs(grid.CurrentCell.ColumnIndex, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        }

        /// <summary>A right-click on a row's date shows the report's menu, whose item is clicked.</summary>
        private static void Choose(Form preview, DataGridView grid, int row, string item)
        {
            Dialogs.MouseClick(grid, grid.GetCellDisplayRectangle(grid.Columns["date"].Index, row, false), MouseButtons.Right);
            Application.DoEvents();
            var menuItem = Dialogs.Field<ToolStripMenuItem>(preview, item);
            // Fails with the item's name if the menu does not offer it for this row.
            Assert.True(menuItem.Available, item + " is not in the menu");
            menuItem.PerformClick();
        }

        /// <summary>
        /// The manager lists BaseDirectory + "Reports\\"; the test host's BaseDirectory has no closing separator,
        /// so the shipped template is also put where the manager looks from here.
        /// </summary>
        private static string ListSalesReport()
        {
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Reports\\");
            string listed = AppDomain.CurrentDomain.BaseDirectory + "Reports\\Sales.json";
            // Overwriting lets repeated runs reuse the same path. The returned path is what each
            // test deletes afterwards.
            File.Copy(Paths.ResolveReportFile("Sales.json"), listed, true);
            return listed;
        }

        /// <summary>Отчёты → «Менеджер отчётов», a double-click on «Продажи за период»: the report's preview.</summary>
        private static Form OpenSalesReport(Form main)
        {
            Form manager = Dialogs.OpenFromMenu(main, "tsmiReports", "tsmiReportManager");
            TreeView tree = Dialogs.Field<TreeView>(manager, "tvReport");
            // Report nodes sit one level under group nodes. Single throws unless exactly one is
            // named «Продажи за период».
            TreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Single(n => n.Text == "Продажи за период");
            node.EnsureVisible();
            // The pointer is placed over the node before the handler is called, as a real
            // double-click would leave it.
            Cursor.Position = tree.PointToScreen(new System.Drawing.Point(node.Bounds.X + 5, node.Bounds.Y + node.Bounds.Height / 2));
            Dialogs.Invoke(manager, "tvReport_DoubleClick", tree, EventArgs.Empty);
            // The preview is the one form the manager has placed in its report panel.
            return Dialogs.Field<Panel>(manager, "pnlReport").Controls.OfType<Form>().Single();
        }

        private static Partner_v3 NewPartner(string name)
        {
            var partner = new Partner_v3 { DisplayName = name, TypeID = 1, Status = 1 };
            Assert.True(partner.Add());
            return partner;
        }

        private static Good_v3 NewGood(string name)
        {
            var good = new Good_v3 { DisplayName = name, PrintName = name, MeasureMain = "шт", GroupID = 1, Status = 1 };
            // First throws if the new good has no price for group 2. That price is set to 100,
            // matching PriceOut in Sell.
            good.Prices.First(p => p.PriceGroupID == 2).Price = 100m;
            Assert.True(good.Add());
            return good;
        }

        private static void Sell(Good_v3 good, Partner_v3 buyer, DateTime date, decimal quantity = 1)
        {
            var opData = new OperationData
            {
                Object = TeltaRexData.Objects.First(o => o.ID == 1),
                Partner = buyer,
                CurrentDocDate = date
            };
            // AddRowSale takes the rounding sum by reference. It starts at zero because each sale
            // holds a single line.
            decimal roundSum = 0;
            // Each sale is a new document, dated by opData.CurrentDocDate and made out from store
            // 1 to the buyer.
            var helper = new OperationHelper().Init(ECodeOperationType.Sale, opData, 0, EDocStatusType.NotDefined);
            helper.AddRowSale(new Operation { Good = good, Quantity = quantity, PriceOut = 100m }, ref roundSum);
            Assert.True(helper.Save());
        }
    }
}
