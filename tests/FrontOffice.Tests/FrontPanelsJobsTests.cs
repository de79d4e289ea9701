/*
 * These tests drive the cash desk's extra windows through their private handlers and check the
 * results on the receipt, on files and in the database. Each test opens FShopStatic with OpenShop,
 * or builds FMain_v2, FMaketEditor, FSelectButton or fCookBoard itself. Dialogs answers modal
 * windows with actions registered by form name, then reports any Error and Messages it caught.
 * Tests switch static CurrentSettings_v2 flags and restore them in finally blocks, because the
 * whole "Front" collection shares them. Dispose closes the shop and puts FrontMode back to Shop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyviMex;
using CyviMex.Controls;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.Modules.FrontOffice;
using LormeVan.Modules.FrontOffice.Models;
using Newtonsoft.Json;
using TeltaRexShop.Tests;
using Xunit;

namespace FrontOffice.Tests
{
    /// <summary>
    /// The cash desk's panels: extra actions, customer display, hall layout, notes and front reports,
    /// driven through the front window FShopStatic and the main window's menu.
    /// </summary>
    [Collection("Front")]
    public sealed class FrontPanelsJobsTests : IDisposable
    {
        /// <summary>
        /// Shared fixture for the "Front" collection; its NewGood creates the goods each test scans
        /// or orders.
        /// </summary>
        private readonly FrontFixture front;
        /// <summary>
        /// Set by OpenShop or directly by the restaurant test; it stays null in tests that never
        /// open the cash desk.
        /// </summary>
        private FShopStatic shop;

        public FrontPanelsJobsTests(FrontFixture front)
        {
            this.front = front;
            // A WinForms synchronization context on the test thread lets awaited continuations
            // inside the forms resume on this same thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public void Dispose()
        {
            // The null-conditional calls matter because the layout and picker tests never assign
            // shop.
            shop?.Close();
            shop?.Dispose();
            // The ready-dish test switches to Restaurant mode, and this static setting would
            // otherwise carry into later tests.
            CurrentSettings_v2.FrontMode = (int)EFrontMode.Shop;
        }

        /// <summary>«Очистка операции» chosen in FPanelAdv empties the receipt and moves its deferred file to the removed ones.</summary>
        [Fact]
        public void PanelClearOperationEmptiesTheReceipt()
        {
            Good_v3 juice = front.NewGood("Сок яблочный", 90m);
            OpenShop();
            Scan(juice.Barcode);
            // The scan has already written a deferred receipt file; its path is kept so the test
            // can see later that the file moved.
            string deferred = DeferReceipt.Current.Path;
            Assert.True(File.Exists(deferred));

            // When FPanelAdv appears, its handler presses btnClearOperation; disposing Dialogs
            // ends the registration.
            using (var dialogs = new Dialogs().On("FPanelAdv", f => Dialogs.Click(Dialogs.Find<Button>(f, "btnClearOperation"))))
            {
                Dialogs.Invoke(shop, "btnPanelAdv_Click", shop, EventArgs.Empty);
                Assert.Null(dialogs.Error);
            }

            Assert.Empty(Receipt());
            Assert.Equal("0.00", Dialogs.Field<Label>(shop, "lblTotal").Text);
            Assert.False(File.Exists(deferred));
            // Only the file name is compared, since the removed copy sits in another folder. For
            // example, "C:\d\r1.txt" gives "r1.txt".
            string name = deferred.Substring(deferred.LastIndexOf('\\') + 1);
            Assert.Contains(Directory.GetFiles(Paths.GetPathRemovedDeferReceipt), f => f.EndsWith(name));
        }

        /// <summary>With a second monitor the cash desk opens FDisplayClient, which shows the receipt's lines and total.</summary>
        [Fact]
        public void CustomerDisplayShowsTheReceipt()
        {
            Good_v3 cake = front.NewGood("Торт медовый", 350m);
            // SecondMonitor only needs to be set while the shop is being built, because the
            // display form is created then; finally keeps a failed opening from leaking the flag.
            CurrentSettings_v2.SecondMonitor = true;
            try
            {
                OpenShop();
            }
            finally
            {
                CurrentSettings_v2.SecondMonitor = false;
            }
            var display = Dialogs.Field<FDisplayClient>(shop, "fDisplayClient");
            Scan(cake.Barcode);
            // The two scans of one good are expected to merge into a single row of quantity 2, so
            // 2 × 350 gives the "700.00" total.
            Scan(cake.Barcode);
            // Runs queued window messages so the display's visibility, grid and total are up to
            // date before the asserts.
            Application.DoEvents();

            Assert.True(display.Visible);
            var row = (Operation)Dialogs.Field<DataGridView>(display, "dgvCurrentOperation").Rows.Cast<DataGridViewRow>().Single().DataBoundItem;
            Assert.Equal("Торт медовый", row.DisplayName);
            Assert.Equal(2m, row.Quantity);
            Assert.Equal("700.00", Dialogs.Field<Label>(display, "lblTotal").Text);
        }

        /// <summary>With a picture advert in its hours, the customer display in orders mode opens with the cash desk.</summary>
        [Fact]
        public void OrdersDisplayWithAPictureAdvertOpens()
        {
            var advert = new Advertising { Name = "Реклама на табло", Status = true };
            Assert.True(advert.Add());
            // An 8×8 bitmap encoded as PNG supplies the bytes for the advert's image item.
            using (var picture = new Bitmap(8, 8))
            using (var png = new MemoryStream())
            {
                picture.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                Assert.True(new AdvertisingItem(advert.ID) { TypeData = (byte)EAdData.Image, Data = png.ToArray() }.Add());
            }
            // The previous monitor type is kept so finally can restore it.
            int monitorType = CurrentSettings_v2.MonitorType;
            CurrentSettings_v2.SecondMonitor = true;
            CurrentSettings_v2.MonitorType = (int)EDisplayClient.OrdersMonitoring;
            try
            {
                OpenShop();
            }
            finally
            {
                CurrentSettings_v2.SecondMonitor = false;
                CurrentSettings_v2.MonitorType = monitorType;
                // The advert is removed as soon as the shop has opened; the display is already
                // built and is checked afterwards.
                advert.Remove();
            }
            Assert.True(Dialogs.Field<FDisplayClient>(shop, "fDisplayClient").Visible);
        }

        /// <summary>Each refresh of the orders board disposes the order tiles it takes down.</summary>
        [Fact]
        public void OrdersBoardRefreshDisposesTheTilesItTakesDown()
        {
            int monitorType = CurrentSettings_v2.MonitorType;
            CurrentSettings_v2.SecondMonitor = true;
            CurrentSettings_v2.MonitorType = (int)EDisplayClient.OrdersMonitoring;
            try
            {
                OpenShop();
                var display = Dialogs.Field<FDisplayClient>(shop, "fDisplayClient");
                // A Preparing order for the shop's object, with an empty Table, gives the orders
                // board a tile in flpOrderWait.
                var order = new Order { Object = Dialogs.Field<OperationData>(shop, "opData").Object, Table = new Table(), Partner = TeltaRexData.Partners.First(), User = CurrentSettings_v2.ActiveUser, Status = (int)EOrderStatus.Preparing };
                Assert.True(order.AddOrder());
                // The timer's tick handler is called directly, so the refresh happens at once
                // rather than on the timer's schedule.
                Dialogs.Invoke(display, "tMain_Tick", null, EventArgs.Empty);
                // ToList copies the current tiles, so they can still be checked after the next
                // refresh replaces the panel's controls.
                List<Control> tiles = Dialogs.Field<FlowLayoutPanel>(display, "flpOrderWait").Controls.Cast<Control>().ToList();
                Assert.NotEmpty(tiles);

                // The second refresh must dispose every tile captured from the first one.
                Dialogs.Invoke(display, "tMain_Tick", null, EventArgs.Empty);
                Assert.All(tiles, tile => Assert.True(tile.IsDisposed));
            }
            finally
            {
                CurrentSettings_v2.SecondMonitor = false;
                CurrentSettings_v2.MonitorType = monitorType;
            }
        }

        /// <summary>A table placed in the hall layout editor opened from FMain_v2's menu and saved is there when the editor opens again.</summary>
        [Fact]
        public void HallLayoutKeepsAPlacedTable()
        {
            // Falls back to "Зал" when GetTableLocations returns null or an empty list.
            var table = new Table { DisplayName = "Стол у окна", Location = Table.GetTableLocations()?.FirstOrDefault() ?? "Зал" };
            Assert.True(table.Add());
            Point placed = Point.Empty;

            using (var main = new FMain_v2())
            using (var dialogs = new Dialogs())
            {
                // First opening: btnTables_Click brings up the FDictionary picker, where PickTable
                // chooses the new table. The editor then has a btnTable{ID} button, which is moved
                // to (120, 80) and saved.
                dialogs.On("FDictionary", picker => PickTable(picker, table.ID)).On("FMaketEditor", editor =>
                {
                    Dialogs.Invoke(editor, "btnTables_Click", editor, EventArgs.Empty);
                    Dialogs.Find<Button>(editor, "btnTable" + table.ID).Location = new Point(120, 80);
                    Dialogs.Invoke(editor, "btnSave_Click", editor, EventArgs.Empty);
                });
                // The menu item opens the editor, and the registered actions run while it is
                // shown.
                MenuItem(main, "tsmiMaketEditor").PerformClick();

                // A second action for FMaketEditor reads the table's location into placed and
                // closes the editor.
                dialogs.On("FMaketEditor", editor =>
                {
                    placed = Dialogs.Find<Button>(editor, "btnTable" + table.ID).Location;
                    editor.Close();
                });
                MenuItem(main, "tsmiMaketEditor").PerformClick();
                Assert.Null(dialogs.Error);
            }

            Assert.Equal(new Point(120, 80), placed);
        }

        /// <summary>The layout editor enlarged by hand and then taken back to its location without saving shows the saved layout's size again.</summary>
        [Fact]
        public void HallLayoutReloadedWithoutSavingTakesItsSavedSize()
        {
            var table = new Table { DisplayName = "Стол у двери", Location = Table.GetTableLocations()?.FirstOrDefault() ?? "Зал" };
            Assert.True(table.Add());
            // Null means no layout file existed, and finally then deletes the one this test
            // writes.
            string saved = File.Exists(Paths.GetMaket()) ? File.ReadAllText(Paths.GetMaket()) : null;
            // The saved layout makes the first location 700×500, the size expected back after the
            // unsaved change.
            File.WriteAllText(Paths.GetMaket(), JsonConvert.SerializeObject(new[] { new Maket(Table.GetTableLocations().First()) { Width = 700, Height = 500 } }));
            try
            {
                using (var editor = new FMaketEditor())
                using (var no = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    editor.Show();
                    // Enlarging the editor by 100×100 makes its size differ from the saved
                    // 700×500.
                    editor.Size += new Size(100, 100);
                    // «Сохранить план текущего расположения?» is answered «Нет».
                    no.Tick += (s, e) => Application.OpenForms.Cast<Form>().SelectMany(Dialogs.All).OfType<Button>().FirstOrDefault(b => b.Text == "No")?.PerformClick();
                    no.Start();
                    // Choosing the location again triggers the save prompt; after "No" the panel
                    // should take its size from the file.
                    Dialogs.Invoke(editor, "cbLocation_SelectionChangeCommitted", editor, EventArgs.Empty);

                    Panel panel = Dialogs.Field<Panel>(editor, "pCenter");
                    Assert.Equal(new Size(700, 500), panel.Size);
                }
            }
            finally
            {
                // Puts back the earlier layout, or removes the file this test created.
                if (saved == null) File.Delete(Paths.GetMaket()); else File.WriteAllText(Paths.GetMaket(), saved);
            }
        }

        /// <summary>When the layout file cannot be written, «Сохранить» tells the user and leaves the editor open with its edits.</summary>
        [Fact]
        public void HallLayoutSaveThatFailsKeepsTheEditorOpen()
        {
            string saved = File.Exists(Paths.GetMaket()) ? File.ReadAllText(Paths.GetMaket()) : null;
            // A directory at the layout file's path makes any write to that path fail.
            File.Delete(Paths.GetMaket());
            Directory.CreateDirectory(Paths.GetMaket());
            try
            {
                bool open = false;
                using (var editor = new FMaketEditor())
                using (var dialogs = new Dialogs().On("FMaketEditor", f =>
                {
                    Dialogs.Click(Dialogs.Find<Button>(f, "btnSave"));
                    // Read before Close: after a failed save the editor must still be visible and
                    // must not carry DialogResult.OK.
                    open = f.Visible && f.DialogResult != DialogResult.OK;
                    f.Close();
                }))
                {
                    // ShowDialog blocks until the registered action closes the editor.
                    editor.ShowDialog();
                    Assert.Null(dialogs.Error);
                    Assert.True(open);
                    Assert.NotEmpty(dialogs.Messages);
                }
            }
            finally
            {
                // The directory has to go before the file can be written back at the same path.
                Directory.Delete(Paths.GetMaket());
                if (saved != null) File.WriteAllText(Paths.GetMaket(), saved);
            }
        }

        /// <summary>The picker built from a list of tables, in its default table mode, shows the tables and picks the one clicked.</summary>
        [Fact]
        public void TablePickerFromATablesListPicksTheClickedTable()
        {
            var table = new Table { DisplayName = "Стол на веранде", Location = Table.GetTableLocations()?.FirstOrDefault() ?? "Зал" };
            Assert.True(table.Add());

            // The picker gets the first object's tables through a BindingSource and stays in its
            // default table mode.
            using (var picker = new FSelectButton(new BindingSource { DataSource = Table.GetTables(TeltaRexData.Objects.First().ID) }))
            {
                picker.Show();
                // The table's button is found by the Table in its Tag; Single fails if there is
                // none or more than one.
                Dialogs.Click(Dialogs.Find<FlowLayoutPanel>(picker, "flpMain").Controls.Cast<Control>().Single(b => ((Table)b.Tag).ID == table.ID));
                Assert.Equal(table.ID, picker.selectedTable.ID);
            }
        }

        /// <summary>A note typed in FNote, opened from the panel's «Примечание», is saved with the paid sale.</summary>
        [Fact]
        public void NoteFromThePanelIsSavedWithTheSale()
        {
            Good_v3 pie = front.NewGood("Пирог", 150m);
            // A random six-character suffix keeps the note unique to this run.
            string note = "Самовывоз " + Guid.NewGuid().ToString("N").Substring(0, 6);
            OpenShop();
            Scan(pie.Barcode);

            using (var dialogs = new Dialogs()
                .On("FPanelAdv", f => Dialogs.Click(Dialogs.Find<Button>(f, "btnNote")))
                .On("FNote", f =>
                {
                    Dialogs.Field<TextBox>(f, "tbNote").Text = note;
                    Dialogs.Invoke(f, "btnOK_Click", f, EventArgs.Empty);
                }))
            {
                Dialogs.Invoke(shop, "btnPanelAdv_Click", shop, EventArgs.Empty);
                // Pay runs only after FNote has confirmed, so the note is on the operation being
                // paid.
                Assert.True(shop.Pay());
                Assert.Null(dialogs.Error);
            }

            OperationData sale = Dialogs.Field<OperationData>(shop, "opData");
            // The paid sale's number is taken as one below the value MaxDocNumber returns; for
            // example, 42 gives 41.
            int docNumber = Operations.MaxDocNumber(sale.Object.ID, (int)ECodeOperationType.Sale) - 1;
            Assert.Equal(note, Document.GetDocument(sale.Object.DocPrefix, docNumber, sale.Object.ID, (int)ECodeOperationType.Sale, Environment.MachineName).Note);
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
            // Restaurant mode must be set before FShopStatic is built; Dispose restores Shop mode.
            CurrentSettings_v2.FrontMode = (int)EFrontMode.Restaurant;
            shop = new FShopStatic();
            shop.Show();
            Application.DoEvents();
            Object_v3 place = Dialogs.Field<OperationData>(shop, "opData").Object;
            var order = new Order { Object = place, Table = new Table(), Partner = TeltaRexData.Partners.First(), User = CurrentSettings_v2.ActiveUser, Status = (int)EOrderStatus.Preparing };
            Assert.True(order.AddOrder());
            // The dish carries one add-on (cream), which later gives the order two cook details.
            var dish = new Operation { Good = soup, Quantity = 1, PriceOut = 320m, Modifiers = { new Item { Good = cream, Quantity = 1 } } };
            Assert.True(Order.AddUpdatePosition(order, dish, true));

            // The cook opens the order on his board and marks it ready.
            CurrentSettings_v2.CookMonitorObject = place.ID;
            using (var dialogs = new Dialogs().On("fViewOrder", f => Dialogs.Click(Dialogs.Find<Button>(f, "btnOrderDone"))))
            using (var board = new fCookBoard())
            {
                board.Show();
                Application.DoEvents();
                // The order's card is found by the Order in its Tag.
                TeltaRexOrder card = Dialogs.Field<FlowLayoutPanel>(board, "flpOrders").Controls.OfType<TeltaRexOrder>().Single(c => ((Order)c.Tag).ID == order.ID);
                // Clicking the doc number opens fViewOrder, and its registered action presses
                // btnOrderDone.
                Dialogs.Click(Dialogs.Field<Label>(card, "lblDocNumber"));
                board.Close();
                Assert.Null(dialogs.Error);
            }

            List<string> listed = null;
            using (var dialogs = new Dialogs()
                .On("FPanelAdv", f => Dialogs.Click(Dialogs.Find<Button>(f, "btnOrderDone")))
                .On("FSelectButton", f =>
                {
                    // One checkbox per ready dish; their texts are kept to check that the add-on
                    // is not listed.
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
            // Two details, the soup and its cream, both of which must end up Issued.
            Assert.Equal(2, order.CookDetails.Count);
            Assert.All(order.CookDetails, d => Assert.Equal((int)EOrderItemStatus.Issued, d.Status));
        }

        private void OpenShop()
        {
            // DoEvents after Show lets the window finish loading before tests scan or look at
            // fields.
            shop = new FShopStatic();
            shop.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Delegates to FrontOfficeTests.Scan for the open shop.
        /// </summary>
        private void Scan(string barcode) => FrontOfficeTests.Scan(shop, barcode);

        private BindingList<Operation> Receipt() => FrontOfficeTests.Receipt(shop);

        /// <summary>
        /// Finds the named item under tsmiService in the window's single MenuStrip; Single throws
        /// if either is missing or duplicated.
        /// </summary>
        private static ToolStripMenuItem MenuItem(Form main, string name) =>
            Dialogs.All(main).OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiService")
                .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == name);

        /// <summary>The table's row double-clicked in the tables picker.</summary>
        private static void PickTable(Form picker, int tableId)
        {
            var grid = Dialogs.Field<DataGridView>(picker, "dgwDictionary");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((Table)r.DataBoundItem).ID == tableId);
            // The current cell goes on the first visible cell of the table's row, since a hidden
            // column cannot take it.
            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            row.Selected = true;
            // Simulates a left double-click (two clicks) on that row by calling the picker's own
            // handler.
            Dialogs.Invoke(picker, "dgwDictionary_CellMouseDoubleClick", grid,
                new DataGridViewCellMouseEventArgs(grid.CurrentCell.ColumnIndex, row.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        }
    }
}
