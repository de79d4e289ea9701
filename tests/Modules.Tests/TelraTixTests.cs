/*
 * Tests of the second-hand shop module that drive its windows and the kiosk sale against the
 * shared fixture database, then read the resulting rows back through Dbs.Scalar. The module reads
 * static settings and caches, so each test first sets what it needs: the active user's shop, the
 * method of work, reloaded configuration and the TelraTix discount fields. Modal dialogs the
 * windows open are answered by callbacks given to Dialogs.On for a form name. Afterwards the tests
 * check dialogs.Error and dialogs.Messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Modules.FrontOffice.Models;
using LormeVan.Modules.TelraTix;
using Npgsql;
using Xunit;
using ZalvaLio.Models;
using TeltaRexShop.Tests;

namespace Modules.Tests
{
    /// <summary>
    /// The second-hand shop module (LormeVan.Modules.TelraTix): markdown schedule and item intake.
    /// </summary>
    [Collection("Modules")]
    public class TelraTixTests
    {
        /// <summary>
        /// The default ladder gives day 6 40 %, and a day past the ladder gets 0 %; only day 5 is
        /// edited.
        /// </summary>
        [Fact]
        public void GoodGetsTheDiscountOfItsCycleDayFromTheSavedSchedule()
        {
            // The schedule is saved through its window: the default ladder, day 5 changed to 35%.
            using (var form = new FDiscountEdit())
            {
                // Editing the bound DayDiscount item changes what btnOK_Click saves, without
                // typing into the grid; the form is never shown.
                var days = (System.ComponentModel.BindingList<DayDiscount>)Dialogs.Field<DataGridView>(form, "dgvDays").DataSource;
                days.Single(d => d.Day == 5).Discount = 35;
                Dialogs.Invoke(form, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // Reloads the configuration cache from the database so Get sees the value the window
            // just saved.
            Configuration_v2.GetAll();
            // The saved schedule is JSON text, matched here with the serializer's space after the
            // colon.
            Assert.Contains("\"Discount\": 35", Configuration_v2.Get("TelraTixMethodDiscount", 0));

            // GetDiscountModel must run first: it loads the saved schedule that GetGoodDiscount
            // then maps from an item's intake date to a percent.
            var schedule = new DisountItem();
            schedule.GetDiscountModel();
            // An item taken in 5 days ago is on cycle day 5, so it gets the edited 35 %.
            Assert.Equal(35m, schedule.GetGoodDiscount(DateTime.Now.AddDays(-5)));
            Assert.Equal(40m, schedule.GetGoodDiscount(DateTime.Now.AddDays(-6)));
            Assert.Equal(0m, schedule.GetGoodDiscount(DateTime.Now.AddDays(-40)));
        }

        [Fact]
        public void ItemIntakeCreatesDraftIncomingRowAndPrintsLabel()
        {
            // A price of 0 on the good, because the intake price is typed into FAttributeAdd and
            // stored on the item.
            Good_v3 good = ModulesDatabase.NewGood("Платье жен", "4600000000048", 0m);
            // The intake window builds its good buttons from this cache, so the new good must be
            // loaded first.
            TeltaRexData.LoadGoods();
            // A set shop. The tests that set 0 instead must answer the FSelectObject dialog.
            CurrentSettings_v2.ActiveUser.ObjectID = 1;
            // With no label in the data folder the shipped one prints; the data folder is shared, so a label found there
            // is put aside and put back afterwards.
            string label = Paths.GetPathTemplateLabel + "TelraTixLabelDefault.frx";
            // A random suffix, so that the put-aside name cannot clash with an existing file.
            string aside = label + "." + Guid.NewGuid().ToString("N");
            if (File.Exists(label))
                File.Move(label, aside);
            // The text the label print leaves here is checked below; it is deleted first so that
            // its presence proves this test printed.
            string spool = Path.Combine(Path.GetTempPath(), "FastReport", "Default.txt");
            File.Delete(spool);

            try
            {
                // The intake opens FAttributeAdd for the item. The value uses a decimal comma, and
                // the price is 450.
                using (var dialogs = new Dialogs().On("FAttributeAdd", f =>
                {
                    Dialogs.Field<TextBox>(f, "tbValue").Text = "0,350";
                    Dialogs.Field<TextBox>(f, "tbPrice").Text = "450";
                    Dialogs.Field<Button>(f, "btnOK").PerformClick();
                }))
                using (var intake = new FTelraTix())
                {
                    intake.Show();
                    Application.DoEvents();
                    // The typed cycle number becomes the item's grouping, which the query below
                    // looks up.
                    Dialogs.Field<TextBox>(intake, "tbAttributeGroup").Text = "Цикл 12";
                    // Good buttons are named "GoodID" plus the good's ID; Single fails on none or
                    // on duplicates.
                    Button goodButton = Dialogs.All(intake).OfType<Button>().Single(b => b.Name == "GoodID" + good.ID);
                    Assert.True(goodButton.Visible);
                    Dialogs.Click(goodButton);
                    // Error carries an exception raised while a dialog was handled, and its text
                    // becomes the failure message.
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    // A message shown during intake would mean a warning or error, so none is
                    // expected.
                    Assert.Empty(dialogs.Messages);
                    intake.Close();
                }
            }
            finally
            {
                // The print may leave a copy of the label here; that copy is removed, and a label
                // set aside earlier is moved back.
                File.Delete(label);
                if (File.Exists(aside))
                    File.Move(aside, label);
            }

            // The item, its price and the draft incoming row.
            string attributeId = Dbs.Scalar("SELECT id FROM goodsattributes WHERE goodid = @g AND grouping = 'Цикл 12' AND value = '0,350'", ("g", good.ID));
            // The item is found by its good, cycle and value as typed in FAttributeAdd.
            Assert.NotNull(attributeId);
            // The typed price of 450 must be stored in price group 2 for this item.
            Assert.Equal(450m, decimal.Parse(Dbs.Scalar("SELECT price FROM goodsprices WHERE attributeid = @a AND pricegroupid = 2", ("a", int.Parse(attributeId))), System.Globalization.CultureInfo.InvariantCulture));
            // Exactly one operations row of type 1 with status 2, the draft incoming row, points
            // at the item.
            Assert.Equal("1", Dbs.Scalar("SELECT COUNT(*) FROM operations WHERE opertype = 1 AND status = 2 AND attributeid = @a", ("a", int.Parse(attributeId))));

            // The label went to the printer.
            Assert.True(File.Exists(spool));
            // The label printed for this good carries its name.
            Assert.Contains("Платье жен", File.ReadAllText(spool));
        }

        [Fact]
        public void ReprintAfterACancelledIntakePrintsTheLastRegisteredItem()
        {
            // One good will be registered and the other cancelled in FAttributeAdd.
            Good_v3 taken = ModulesDatabase.NewGood("Кофта жен", "4600000000994", 0m);
            Good_v3 cancelled = ModulesDatabase.NewGood("Шарф жен", "4600000001007", 0m);
            TeltaRexData.LoadGoods();
            CurrentSettings_v2.ActiveUser.ObjectID = 1;
            string label = Paths.GetPathTemplateLabel + "TelraTixLabelDefault.frx";
            // Remembered so that the finally block removes only a label the print itself created.
            bool hadLabel = File.Exists(label);
            string spool = Path.Combine(Path.GetTempPath(), "FastReport", "Default.txt");
            File.Delete(spool);
            // The handler reads this flag each time FAttributeAdd opens; it is set before the
            // second click, so that intake is cancelled.
            bool cancel = false;

            try
            {
                using (var dialogs = new Dialogs().On("FAttributeAdd", f =>
                {
                    Dialogs.Field<TextBox>(f, "tbValue").Text = "0,250";
                    Dialogs.Field<TextBox>(f, "tbPrice").Text = "200";
                    Dialogs.Field<Button>(f, cancel ? "btnCancel" : "btnOK").PerformClick();
                }))
                using (var intake = new FTelraTix())
                {
                    intake.Show();
                    Application.DoEvents();
                    Dialogs.Field<TextBox>(intake, "tbAttributeGroup").Text = "Цикл 15";
                    Dialogs.Click(Dialogs.All(intake).OfType<Button>().Single(b => b.Name == "GoodID" + taken.ID));
                    // The spool text after the first print; the later check looks only at what
                    // follows it.
                    string printed = File.ReadAllText(spool);
                    cancel = true;
                    Dialogs.Click(Dialogs.All(intake).OfType<Button>().Single(b => b.Name == "GoodID" + cancelled.ID));
                    // Reprints the last label; the cancelled intake must not have replaced the
                    // registered item as the last one.
                    Dialogs.Click(Dialogs.Field<Button>(intake, "btnPrintLastLabel"));
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    intake.Close();

                    // The label of the registered item once more, none of the cancelled one.
                    Assert.DoesNotContain("Шарф жен", File.ReadAllText(spool));
                    // Expects the spool to grow, with the reprint after the first print's text
                    // naming the registered good.
                    Assert.Contains("Кофта жен", File.ReadAllText(spool).Substring(printed.Length));
                }
            }
            finally
            {
                if (!hadLabel)
                    File.Delete(label);
            }
        }

        [Fact]
        public void DiscountCycleStartsFromTheIntakeWindowOfAShopThatNeverStartedOne()
        {
            // Scalar also runs statements with no result; removing the key makes the shop one that
            // never started a cycle.
            Dbs.Scalar("DELETE FROM configuration WHERE keyname = 'TelraTixDiscount'");
            Configuration_v2.GetAll();
            // The module keeps its own copy of the setting, so clearing the database alone would
            // not suffice.
            TelraTix.TelraTixDiscount = null;
            CurrentSettings_v2.ActiveUser.ObjectID = 1;

            using (var dialogs = new Dialogs())
            using (var intake = new FTelraTix())
            {
                intake.Show();
                Application.DoEvents();
                // Starts the cycle; exactly one message must appear.
                Dialogs.Field<Button>(intake, "btnTelraTixDiscount").PerformClick();
                Assert.Single(dialogs.Messages);
                intake.Close();
            }
            // A started cycle is stored as today's short date, the same form the price checker
            // tests use for a cycle started today.
            Assert.Equal(DateTime.Now.ToShortDateString(), Dbs.Scalar("SELECT keyvalue FROM configuration WHERE keyname = 'TelraTixDiscount'"));
        }

        [Fact]
        public void ItemIntakeForAShopPickedInTheWindowSavesThatShopsOrganization()
        {
            Good_v3 good = ModulesDatabase.NewGood("Туника жен", "4600000000147", 0m);
            // RETURNING id makes the insert yield the new key through Scalar.
            int organization = int.Parse(Dbs.Scalar("INSERT INTO organizations (displayname, printname) VALUES ('ИП Второй', 'ИП Второй') RETURNING id"));
            int shop = int.Parse(Dbs.Scalar("INSERT INTO objects (displayname, printname, organizationid) VALUES ('Магазин 2', 'Магазин 2', @o) RETURNING id", ("o", organization)));
            // The window reads shops and organizations from these caches, so they are reloaded
            // after the inserts.
            Object_v3.GetObjects();
            Organization_v3.GetOrganizations();
            TeltaRexData.LoadGoods();
            // No shop set, so the window asks for one through FSelectObject.
            CurrentSettings_v2.ActiveUser.ObjectID = 0;
            // While false, the FSelectObject handler keeps the preselected shop; after it is set,
            // the handler picks the new shop.
            bool change = false;

            using (var dialogs = new Dialogs().On("FSelectObject", f =>
            {
                if (change)
                    Dialogs.Field<ComboBox>(f, "cbData").SelectedValue = shop;
                Dialogs.Click(Dialogs.Field<Control>(f, "kbSave"));
            }).On("FAttributeAdd", f =>
            {
                Dialogs.Field<TextBox>(f, "tbValue").Text = "0,300";
                Dialogs.Field<TextBox>(f, "tbPrice").Text = "300";
                Dialogs.Field<Button>(f, "btnOK").PerformClick();
            }))
            using (var intake = new FTelraTix())
            {
                intake.Show();
                Application.DoEvents();
                change = true;
                // Reopens the shop choice, now picking shop 2.
                Dialogs.Invoke(intake, "LblObject_Click", null, EventArgs.Empty);
                Dialogs.Field<TextBox>(intake, "tbAttributeGroup").Text = "Цикл 14";
                Dialogs.Click(Dialogs.All(intake).OfType<Button>().Single(b => b.Name == "GoodID" + good.ID));
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                intake.Close();
            }
            // The incoming row must carry both the picked shop and that shop's organization, for
            // example "7 3".
            Assert.Equal(shop + " " + organization, Dbs.Scalar("SELECT objectid || ' ' || organizationid FROM operations WHERE opertype = 1 AND goodid = @g", ("g", good.ID)));
        }

        [Fact]
        public void GoodsTakeThePriceGroupOfAShopPickedInTheWindow()
        {
            Good_v3 good = ModulesDatabase.NewGood("Берет жен", "4600000001014", 100m);
            // A new price group, used only by the new shop 3.
            int group = int.Parse(Dbs.Scalar("INSERT INTO pricesgroups (name) VALUES ('Цена магазина 3') RETURNING id"));
            int shop = int.Parse(Dbs.Scalar("INSERT INTO objects (displayname, printname, organizationid, pricegroupid) VALUES ('Магазин 3', 'Магазин 3', 1, @p) RETURNING id", ("p", group)));
            Object_v3.GetObjects();
            // Gives the good 80 in the new group, against 100 retail.
            Price_v3.ChangePrice(good.ID, 80m, group, -1, "Цена магазина 3");
            TeltaRexData.LoadGoods();
            CurrentSettings_v2.ActiveUser.ObjectID = 0;
            // Read by the FSelectObject handler each time it opens, so one handler serves both
            // picks.
            int pick = 1;

            try
            {
                using (var dialogs = new Dialogs().On("FSelectObject", f =>
                {
                    Dialogs.Field<ComboBox>(f, "cbData").SelectedValue = pick;
                    Dialogs.Click(Dialogs.Field<Control>(f, "kbSave"));
                }))
                using (var intake = new FTelraTix())
                {
                    intake.Show();
                    Application.DoEvents();
                    Button goodButton = Dialogs.All(intake).OfType<Button>().Single(b => b.Name == "GoodID" + good.ID);
                    // Whatever shop the window restored, the first pick is shop 1 with the retail prices.
                    Dialogs.Click(Dialogs.Field<Label>(intake, "lblObject"));
                    // The button's Tag is the Good_v3 it shows, and its PriceOut follows the
                    // picked shop's price group.
                    Assert.Equal(100m, ((Good_v3)goodButton.Tag).PriceOut);
                    pick = shop;
                    Dialogs.Click(Dialogs.Field<Label>(intake, "lblObject"));
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    // Shop 3 uses the new group, so the same good now shows 80.
                    Assert.Equal(80m, ((Good_v3)goodButton.Tag).PriceOut);
                    intake.Close();
                }
            }
            finally
            {
                // The cached goods had their prices changed by the pick, so they are reloaded for
                // later tests.
                TeltaRexData.LoadGoods();
            }
        }

        [Fact]
        public void ItemEditShowsTheItemsPriceAndStoresTheNewOne()
        {
            // An item priced 450 as the intake window writes it: the price goes to price group 2.
            Good_v3 good = ModulesDatabase.NewGood("Юбка жен", "4600000000055", 0m);
            // An item of the good with a generated barcode; the edit window finds it by that
            // barcode.
            var item = new GoodAttribute_v3 { GoodID = good.ID, Value = "0,200", Barcode = GeneratedBarcode.GetBarcodeAttributePrefix(), ExpirationDate = DateTime.Today };
            Assert.True(item.Add("МегаХенд"));
            // Stores 450 in price group 2 for this item, as the intake window does.
            Price_v3.ChangePrice(good.ID, 450m, 2, -1, "Продажная цена", item.ID);

            // Starts with an empty item; the barcode lookup below loads the real one.
            using (var edit = new FAttributeEdit(new Item(new Good_v3())))
            {
                TextBox price = Dialogs.Field<TextBox>(edit, "tbPrice");
                Dialogs.Field<TextBox>(edit, "tbBarcode").Text = item.Barcode;
                // Enter in the barcode box triggers the lookup that fills the price.
                Dialogs.Invoke(edit, "tbBarcode_KeyDown", null, new KeyEventArgs(Keys.Enter));
                // The price is shown with two decimals in the current culture.
                Assert.Equal(450m.ToString("0.00"), price.Text);
                price.Text = "380";
                Dialogs.Invoke(edit, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, edit.DialogResult);
            }
            // The new price replaces the old one in group 2 for the item.
            Assert.Equal(380m, decimal.Parse(Dbs.Scalar("SELECT price FROM goodsprices WHERE attributeid = @a AND pricegroupid = 2", ("a", item.ID)), System.Globalization.CultureInfo.InvariantCulture));
        }

        [Fact]
        public void ReceivedTransferFindsOrCreatesItsGroupPathOnPostgreSQL()
        {
            // The receiving window resolves "Одежда\Женская" one segment at a time.
            using (var transfer = new FMHTransfer(true))
            {
                // GetGroupID is private, so it is called through reflection with a name and a
                // parent group ID.
                var getGroupId = typeof(FMHTransfer).GetMethod("GetGroupID", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                // Parent 0 is the top level; the returned ID becomes the parent of the next
                // segment.
                int clothes = (int)getGroupId.Invoke(transfer, new object[] { "Одежда", 0 });
                int women = (int)getGroupId.Invoke(transfer, new object[] { "Женская", clothes });

                Assert.True(clothes > 0);
                // The second segment must be created under the first.
                Assert.Equal(clothes, Convert.ToInt32(Dbs.Scalar("SELECT parentid FROM goodsgroups WHERE id = @id", ("id", women))));
                // The same path again finds the groups instead of creating new ones.
                Assert.Equal(clothes, (int)getGroupId.Invoke(transfer, new object[] { "Одежда", 0 }));
                // The same name under the same parent must return the existing ID.
                Assert.Equal(women, (int)getGroupId.Invoke(transfer, new object[] { "Женская", clothes }));
                // The database is shared by the collection, so this count relies on no other test
                // creating a group of this name.
                Assert.Equal("1", Dbs.Scalar("SELECT COUNT(*) FROM goodsgroups WHERE name = 'Женская'"));
            }
        }

        [Fact]
        public void NewGroupButtonShowsInItsStripAndItsClickOpensTheNewGroupDialog()
        {
            CurrentSettings_v2.ActiveUser.ObjectID = 1;
            bool opened = false;

            using (var dialogs = new Dialogs().On("FCreateGoodAndGroup", f =>
            {
                opened = true;
                Dialogs.Field<Button>(f, "btnCancel").PerformClick();
            }))
            using (var intake = new FTelraTix())
            {
                intake.Show();
                Application.DoEvents();
                // A button outside its strip's client area would be clipped and not clickable.
                Control strip = Dialogs.Field<Control>(intake, "flowLayoutPanel1");
                Button group = Dialogs.Field<Button>(intake, "btnCreateGroup");
                Assert.True(strip.ClientRectangle.Contains(group.Bounds), group.Bounds + " in " + strip.ClientRectangle);

                // A click at the middle of «Новая группа», on whatever the window shows there.
                var screen = group.PointToScreen(new System.Drawing.Point(group.Width / 2, group.Height / 2));
                // Walks down through GetChildAtPoint to the deepest control at that screen point,
                // so the click reaches whatever covers the button.
                Control hit = intake;
                for (Control child; (child = hit.GetChildAtPoint(hit.PointToClient(screen))) != null;)
                    hit = child;
                // WndProc is protected, so reflection delivers the mouse messages directly to the
                // hit control.
                var wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                var at = hit.PointToClient(screen);
                // Left button down (with the button flag set in wParam), then up. lParam packs Y
                // into the high word and X into the low, so a point (40, 12) becomes (12 << 16) |
                // 40 = 786472.
                foreach (int message in new[] { 0x201, 0x202 })
                    wndProc.Invoke(hit, new object[] { Message.Create(hit.Handle, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)((at.Y << 16) | at.X)) });

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                // Set only by the FCreateGoodAndGroup handler, so it proves the click opened that
                // dialog.
                Assert.True(opened);
                intake.Close();
            }
        }

        /// <summary>
        /// One ModulesDatabase, shared by every test of the "Modules" collection, reaches this
        /// class through its constructor.
        /// </summary>
        private ModulesDatabase Dbs { get; }

        public TelraTixTests(ModulesDatabase database)
        {
            Dbs = database;
        }

        [Fact]
        public void KioskOfAnotherUserSellsAnItemAtTheDayDiscountOfTheCycleStartedInTheBackOffice()
        {
            Good_v3 good = ModulesDatabase.NewGood("Пальто жен", "4600000000963", 0m);
            TeltaRexData.LoadGoods();
            // Removes both cycle settings so the back office starts from a shop with no cycle.
            Dbs.Scalar("DELETE FROM configuration WHERE keyname IN ('TelraTixDiscount', 'TelraTixMethodDiscount')");
            Configuration_v2.GetAll();
            // The module's static copies are cleared as well, since it reads them rather than the
            // database.
            TelraTix.TelraTixDiscount = TelraTix.TelraTixMethodDiscount = null;
            User_v3 backOffice = CurrentSettings_v2.ActiveUser;
            backOffice.ObjectID = 1;
            // The second-hand shop mode, the same one ScanInSecondHandShop sets.
            CurrentSettings_v2.GeneralMethodOfWork = 1;
            try
            {
                // The back office starts the cycle, gives its day 0 30 % and takes an item in at 650.
                using (var dialogs = new Dialogs().On("FDiscountEdit", f =>
                {
                    // Dialogs.Type enters 30 into the Discount cell of row 0, cycle day 0.
                    Dialogs.Type(Dialogs.Field<DataGridView>(f, "dgvDays").Rows[0].Cells["Discount"], "30");
                    Dialogs.Field<Button>(f, "btnOK").PerformClick();
                }).On("FAttributeAdd", f =>
                {
                    Dialogs.Field<TextBox>(f, "tbValue").Text = "0,650";
                    Dialogs.Field<TextBox>(f, "tbPrice").Text = "650";
                    Dialogs.Field<Button>(f, "btnOK").PerformClick();
                }))
                using (var intake = new FTelraTix())
                {
                    intake.Show();
                    Application.DoEvents();
                    // Starts the cycle today and then opens FDiscountEdit for the schedule.
                    Dialogs.Field<Button>(intake, "btnTelraTixDiscount").PerformClick();
                    Dialogs.Field<Button>(intake, "btnEditDiscount").PerformClick();
                    Dialogs.Field<TextBox>(intake, "tbAttributeGroup").Text = "Цикл 96";
                    Dialogs.Click(Dialogs.All(intake).OfType<Button>().Single(b => b.Name == "GoodID" + good.ID));
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    intake.Close();
                }
                // The item's generated barcode, which the kiosk scans.
                string label = Dbs.Scalar("SELECT barcode FROM goodsattributes WHERE goodid = @g", ("g", good.ID));

                // The kiosk starts afresh for a cashier and scans the item's label as its window does.
                int cashier = int.Parse(Dbs.Scalar("INSERT INTO users (displayname, password, roleid, status) VALUES ('Кассир', '', 4, 1) RETURNING id"));
                User_v3.GetUsers();
                CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == cashier);
                // Cleared and reloaded so the kiosk reads the cycle from the database as a fresh
                // start would.
                TelraTix.TelraTixDiscount = TelraTix.TelraTixMethodDiscount = null;
                Configuration_v2.GetAll();
                var sale = new SelfServiceBase(new KioskScreen());
                decimal total = 0m;
                // CalcTotal reports the sum through TotalChanged, which stores it here.
                sale.TotalChanged += t => total = t;
                Assert.True(sale.SearchGood(label, out Item item));
                Operation line = sale.SelectGood(item, out bool isAddRow);
                // The line must be added to the bound current operation before CalcTotal counts
                // it.
                sale.bsCurrentOperation.Add(line);
                sale.CalcTotal();

                Assert.Equal(30m, line.Discount);
                // The item was taken in today, on cycle day 0: 650 × (1 − 30 / 100) = 455.00.
                Assert.Equal(455.00m, total);

                // A quantity changed by the staff keeps the line's price and discount.
                using (new Dialogs().On("FCheckPrice", f =>
                {
                    Dialogs.Field<TextBox>(f, "tbValue").Text = "2";
                    Dialogs.Field<Button>(f, "btnOK").PerformClick();
                }))
                    sale.ChangeQuantity();
                // Two units at the same discounted price: 2 × 455.00 = 910.00.
                Assert.Equal(910.00m, total);
            }
            finally
            {
                // Restores the back office user and the default mode for the tests that follow.
                CurrentSettings_v2.ActiveUser = backOffice;
                CurrentSettings_v2.GeneralMethodOfWork = 0;
            }
        }

        [Fact]
        public void CycleNumbersOfADocumentChangedTogetherAllBecomeTheNewNumber()
        {
            // An incoming document holds an item of cycle 1 and one of cycle 12; both move to cycle 21.
            Good_v3 good = ModulesDatabase.NewGood("Блузка жен", "4600000000970", 0m);
            // A document number one above any in use, so the document holds only the rows inserted
            // here.
            int doc = int.Parse(Dbs.Scalar("SELECT COALESCE(MAX(docnumber), 0) + 1 FROM operations"));
            // Each pass inserts an item with that cycle number and an incoming row of this
            // document pointing at it.
            foreach (string cycle in new[] { "1", "12" })
                Dbs.Scalar("WITH a AS (INSERT INTO goodsattributes (goodid, grouping, value) VALUES (@g, @c, '0,300') RETURNING id) INSERT INTO operations (opertype, docnumber, goodid, attributeid) SELECT 1, @d, @g, id FROM a", ("g", good.ID), ("c", cycle), ("d", doc));

            using (var dialogs = new Dialogs())
            using (var edit = new FDocumentEdit())
            {
                edit.Show();
                Dialogs.Field<TextBox>(edit, "tbDokList").Text = doc.ToString();
                Dialogs.Click(Dialogs.Field<Button>(edit, "btnLoadDok"));
                Dialogs.Field<TextBox>(edit, "tbNewGrouping").Text = "21";
                Dialogs.Click(Dialogs.Field<Button>(edit, "btnGo"));
                // The completion message must be the last one shown.
                Assert.Equal("Изменение номера цикла завершено", dialogs.Messages.Last());
            }
            // Both items, whatever their old cycle, now carry 21.
            Assert.Equal("21,21", Dbs.Scalar("SELECT string_agg(grouping, ',') FROM goodsattributes WHERE goodid = @g", ("g", good.ID)));
        }

        [Fact]
        public void CycleNumbersOfADocumentStayWhenTheChangeFailsPartway()
        {
            // Cycle 2 and cycle 13 in one incoming document; the item of the second number listed is held by another
            // till, so its update waits past the lock timeout and fails.
            Good_v3 good = ModulesDatabase.NewGood("Жилет жен", "4600000000987", 0m);
            // A fresh document number, as in the test above.
            int doc = int.Parse(Dbs.Scalar("SELECT COALESCE(MAX(docnumber), 0) + 1 FROM operations"));
            foreach (string cycle in new[] { "2", "13" })
                Dbs.Scalar("WITH a AS (INSERT INTO goodsattributes (goodid, grouping, value) VALUES (@g, @c, '0,300') RETURNING id) INSERT INTO operations (opertype, docnumber, goodid, attributeid) SELECT 1, @d, @g, id FROM a", ("g", good.ID), ("c", cycle), ("d", doc));
            // Kept so that the changed connection string can be restored.
            string connection = CurrentSettings_v2.ConnectionString;

            using (var dialogs = new Dialogs())
            using (var edit = new FDocumentEdit())
            using (var till = new NpgsqlConnection(connection))
            {
                edit.Show();
                Dialogs.Field<TextBox>(edit, "tbDokList").Text = doc.ToString();
                Dialogs.Click(Dialogs.Field<Button>(edit, "btnLoadDok"));
                Dialogs.Field<TextBox>(edit, "tbNewGrouping").Text = "22";
                // A second connection acts as the other till: its open transaction holds a row
                // lock that the window's update must wait for.
                till.Open();
                using (till.BeginTransaction())
                using (var hold = new NpgsqlCommand("SELECT id FROM goodsattributes WHERE goodid = @g AND grouping = @c FOR UPDATE", till))
                {
                    hold.Parameters.AddWithValue("g", good.ID);
                    // Lines[1] is the second cycle number the loaded document lists, so the second
                    // update is the one that blocks.
                    hold.Parameters.AddWithValue("c", Dialogs.Field<TextBox>(edit, "tbGroupingList").Lines[1]);
                    hold.ExecuteScalar();
                    // The window is expected to open its connections from this setting. A
                    // lock_timeout of 1000 ms makes its blocked update fail after one second
                    // instead of waiting for the held lock.
                    CurrentSettings_v2.ConnectionString = connection + ";Options=-c lock_timeout=1000";
                    try
                    {
                        Dialogs.Click(Dialogs.Field<Button>(edit, "btnGo"));
                    }
                    finally
                    {
                        // Restored in finally so that later tests do not run with the short
                        // timeout.
                        CurrentSettings_v2.ConnectionString = connection;
                    }
                }
                Assert.DoesNotContain("Изменение номера цикла завершено", dialogs.Messages);
            }
            // Ordered as text, '13' sorts before '2'. Expects both old numbers to remain, so the
            // first update is not kept when the second fails.
            Assert.Equal("13,2", Dbs.Scalar("SELECT string_agg(grouping, ',' ORDER BY grouping) FROM goodsattributes WHERE goodid = @g", ("g", good.ID)));
        }

        /// <summary>
        /// Shows each form modally, so the Dialogs callbacks can answer what the kiosk opens.
        /// </summary>
        private sealed class KioskScreen : IUiService
        {
            public DialogResult ShowDialog(Form form) => form.ShowDialog();
        }
    }
}
