/*
 * Drives the cash desk's Windows Forms screens end to end against a new PostgreSQL database. A
 * shared fixture creates that database, loads the reference caches, sets the cash-desk settings
 * and registers a printer whose output goes to a file, then drops the database when the collection
 * ends. Each test class instance runs a timer that answers modal dialogs, so a call that opens a
 * modal form returns instead of blocking. The test's own onDialog answer is tried first. Private
 * handlers are reached by reflection, and the window's private fields are read to check the
 * receipt, totals, stock, payments and the printed text.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIns;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.Modules.FrontOffice;
using LormeVan.Modules.FrontOffice.Models;
using LormeVan.UI;
using Npgsql;
using Xunit;
using static TeltaRexShop.Tests.Dialogs;

// The settings, the caches and the device layer are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FrontOffice.Tests
{
    /// <summary>
    /// A database of its own made by the product's DatabaseManager, the start's reference data, a
    /// fiscal register stand-in in a devices file of its own.
    /// </summary>
    public class FrontFixture : IDisposable
    {
        /// <summary>
        /// The config file name in force before the fixture; it is saved because the constructor
        /// overwrites the static and Dispose puts it back.
        /// </summary>
        private readonly string configFile = AppSettings.configFile_v2;
        /// <summary>
        /// Kept because Dispose needs the created database's name to drop it.
        /// </summary>
        private readonly DatabaseManagerModel model;

        /// <summary>
        /// The printer as reloaded from the devices file; Printed reads the output kept under its
        /// Name.
        /// </summary>
        public PrinterDevice Printer { get; }

        public FrontFixture()
        {
            // An empty NLog configuration has no targets, so nothing is logged during the tests.
            NLog.LogManager.Configuration = new NLog.Config.LoggingConfiguration();
            // Each run gets its own config file name, so the settings the tests write never reach
            // another run's file.
            AppSettings.configFile_v2 = "app_fronttest_" + Guid.NewGuid().ToString("N") + ".json";
            Directory.CreateDirectory(Paths.PathDataApp);
            AppSettings.IsConfigExists();

            // The order matters: the database must exist and pass Verify before the caches below
            // read from it.
            model = ServerModel();
            Assert.True(DatabaseManager.Get(model).Create("fronttest_" + Guid.NewGuid().ToString("N").Substring(0, 12)));
            DatabaseManager.Init(model);
            Assert.True(DatabaseManager.Verify());

            // ActiveUser below takes the first loaded user, so the users must be loaded before
            // that line.
            Configuration_v2.GetAll();
            Setting.PreparingGlobalOptions();
            User_v3.GetUsers();
            Object_v3.GetObjects();
            Organization_v3.GetOrganizations();
            Partner_v3.GetAll();
            TeltaRexData.LoadConfiguration();
            Assert.True(VAT.GetAll());
            Assert.True(PriceGroup.GetAll());
            // The first user is the cashier in every test; the settings below switch off the
            // second monitor and the age question, and only CustomerDisplayShowsTheReceipt turns
            // the monitor back on.
            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First();
            CurrentSettings_v2.ActiveUser.PrintName = "Кассир Тестов";
            CurrentSettings_v2.Country = 0;
            CurrentSettings_v2.FrontMode = 1;
            CurrentSettings_v2.SecondMonitor = false;
            CurrentSettings_v2.IsAskAge = false;
            CurrentSettings_v2.FiscalReportShow = 1;
            Directory.CreateDirectory(Paths.GetPathDeferReceipt);
            // Deferred receipts left by an earlier run are deleted, so a deferred receipt found
            // later can only come from this run.
            foreach (string file in Directory.GetFiles(Paths.GetPathDeferReceipt)) { File.Delete(file); }
            Directory.CreateDirectory(Paths.GetPathBackupDeferReceipt);
            Directory.CreateDirectory(Paths.GetPathRemovedDeferReceipt);

            // Printers already in the registry get Status false, so the new one is the only
            // printer with its status on.
            foreach (var old in DevicesRegistry.OfType<PrinterDevice>()) { old.Status = false; }
            // A random name gives the printer an output file of its own, so Printed never sees an
            // earlier run's text.
            var printer = new PrinterDevice { Name = "KKT-" + Guid.NewGuid().ToString("N").Substring(0, 8), Driver = (int)EModelDevice.FakeDevice };
            DevicesRegistry.Upsert(printer);
            // The registry is saved and read back, and the printer is taken from the loaded list
            // by GUID, so the tests hold the object the device layer loaded.
            Assert.True(DevicesRegistry.Save());
            DevicesRegistry.Load();
            Printer = DevicesRegistry.FindByGuid<PrinterDevice>(printer.GUID);
        }

        private static DatabaseManagerModel ServerModel()
        {
            // A server-level model with no database name; Dispose connects with it to drop the
            // test database. PGPASSWORD overrides the password when it is set.
            var server = new DatabaseManagerModel(2)
            {
                ServerName = "127.0.0.1",
                DatabaseLogin = "postgres",
                DatabasePassword = Environment.GetEnvironmentVariable("PGPASSWORD") ?? "postgres",
            };
            server.PreparingConnectionString();
            return server;
        }

        /// <summary>
        /// A good in the database, then the goods cache as the start loads it
        /// </summary>
        public Good_v3 NewGood(string name, decimal price)
        {
            // The barcode is 46 followed by the tick count from its eighth digit on, so each good
            // made in a run gets a different one. For example, ticks 638400000012345678 give
            // 4600012345678.
            string barcode = "46" + DateTime.Now.Ticks.ToString().Substring(7);
            var good = new Good_v3 { DisplayName = name, PrintName = name, Barcode = barcode, MeasureMain = "шт", GroupID = 1 };
            // Only the row of price group 2 is set; First throws if the new good has no row for
            // that group.
            good.Prices.First(p => p.PriceGroupID == 2).Price = price;
            Assert.True(good.Add());
            TeltaRexData.LoadGoods();
            // The good is returned from the reloaded cache, not the local object, so the test
            // holds the cached instance with the ID the insert gave it.
            return TeltaRexData.Goods.Single(g => g.ID == good.ID);
        }

        /// <summary>
        /// Returns an empty string while nothing has been printed, so Contains and DoesNotContain
        /// work even in the first test.
        /// </summary>
        public string Printed() => File.Exists(StandInOutput.FileFor(Printer.Name)) ? File.ReadAllText(StandInOutput.FileFor(Printer.Name)) : string.Empty;

        /// <summary>
        /// The devices file is deleted and the settings name restored before the registry reloads.
        /// Pooled connections are cleared before the drop, and WITH (FORCE) ends any session still
        /// open on the test database.
        /// </summary>
        public void Dispose()
        {
            File.Delete(DevicesRegistry.FilePath);
            AppSettings.configFile_v2 = configFile;
            DevicesRegistry.Load();
            NpgsqlConnection.ClearAllPools();
            using (var con = new NpgsqlConnection(ServerModel().ConnectionString))
            {
                con.Open();
                using (var cmd = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{model.DatabaseName}\" WITH (FORCE)", con))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }

    /// <summary>
    /// The test classes of the cash desk share one front fixture.
    /// </summary>
    [CollectionDefinition("Front")]
    public class FrontCollection : ICollectionFixture<FrontFixture>
    {
    }

    /// <summary>
    /// Cash-desk scenarios on FShopStatic and FFrontSelfService. Each instance gets its own dialog
    /// timer and answer, and Dispose closes the window that the test opened.
    /// </summary>
    [Collection("Front")]
    public class FrontOfficeTests : IDisposable
    {
        private readonly FrontFixture front;
        /// <summary>
        /// A WinForms timer ticks in the UI thread's message loop, which keeps running inside a
        /// modal ShowDialog. Its handler can therefore answer a dialog that the test's call is
        /// still blocked on.
        /// </summary>
        private readonly System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// The test's answer: returning true means the form was handled and the tick ends. The
        /// default handles nothing, so only message boxes are answered.
        /// </summary>
        private Func<Form, bool> onDialog = f => false;
        private FShopStatic shop;

        public FrontOfficeTests(FrontFixture front)
        {
            this.front = front;
            // Set on the test thread so that work the forms post through the synchronization
            // context runs in this thread's message loop.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Modal dialogs are answered from a timer: the test's own answer first, else message
            // boxes get their last (positive) button.
            dialogs.Tick += (s, e) =>
            {
                // ToList snapshots the open forms, because a click closes a form and would
                // otherwise change OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    if (onDialog(f)) return;
                    if (f is FMessageBox)
                    {
                        // Single throws inside the tick if a message box ever has more or fewer
                        // than one button panel.
                        f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Last().PerformClick();
                        return;
                    }
                }
            };
            dialogs.Start();
        }

        public void Dispose()
        {
            // The timer stops before the window closes, so no tick answers a dialog raised while
            // it closes.
            dialogs.Stop();
            shop?.Close();
            shop?.Dispose();
        }

        /// <summary>
        /// Runs the message loop in 10 ms steps until done is true or timeoutMs passes. It returns
        /// silently on timeout, so the caller's assertions report the failure.
        /// </summary>
        private static void Pump(Func<bool> done, int timeoutMs = 20000)
        {
            var until = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Looks up the method on the form's own type with NonPublic|Instance. A private method of
        /// a base class is not found and Invoke then fails on null, and an overloaded name throws
        /// AmbiguousMatchException.
        /// </summary>
        private static object Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        private FShopStatic OpenShop()
        {
            shop = new FShopStatic();
            shop.Show();
            // DoEvents lets the window's load and show handlers run before the test scans
            // anything.
            Application.DoEvents();
            return shop;
        }

        internal static void Scan(FShopStatic form, string barcode)
        {
            // The barcode goes through the same Enter handler that a key press in the search box
            // runs.
            var tbSearch = Field<TextBox>(form, "tbSearch");
            tbSearch.Text = barcode;
            Call(form, "tbSearch_KeyDown", tbSearch, new KeyEventArgs(Keys.Enter));
        }

        /// <summary>
        /// The cast fails if the receipt's binding source is bound to anything other than a
        /// BindingList of operations.
        /// </summary>
        internal static BindingList<Operation> Receipt(FShopStatic form) =>
            (BindingList<Operation>)Field<BindingSource>(form, "bsCurrentOperation").DataSource;

        [Fact]
        public void SaleOfTwoGoodsByBarcodePaidInCashIsPostedPrintedAndLowersStock()
        {
            Good_v3 bread = front.NewGood("Хлеб белый", 45m);
            Good_v3 milk = front.NewGood("Молоко 3.2%", 80m);
            OpenShop();
            int objectId = CurrentObject();

            // Scanning the bread twice raises its row's quantity instead of adding a row, so three
            // scans give two rows. The total is 2 × 45 + 80 = 170.
            Scan(shop, bread.Barcode);
            Scan(shop, bread.Barcode);
            Scan(shop, milk.Barcode);
            Assert.Equal(2, Receipt(shop).Count);
            Assert.Equal("170.00", Field<Label>(shop, "lblTotal").Text);

            // 200 is paid in cash for 170, so the printed change must be 200 − 170 = 30.
            Field<TextBox>(shop, "tbCash").Text = "200";
            Call(shop, "btnPay_Click", shop, EventArgs.Empty);

            // An empty receipt after the call shows that the payment went through and the window
            // is ready for the next sale.
            Assert.Empty(Receipt(shop));
            string printed = front.Printed();
            Assert.Contains("Хлеб белый", printed);
            Assert.Contains("2 x 45.00 = 90.00", printed);
            Assert.Contains("ИТОГ: 170.00", printed);
            Assert.Contains("СДАЧА: 30.00", printed);
            // A new good starts with no stock, so selling two breads brings it to −2 and one milk
            // to −1.
            Assert.Equal(-2m, GoodStore.Get(bread.ID, 0, objectId));
            Assert.Equal(-1m, GoodStore.Get(milk.ID, 0, objectId));
            // MaxDocNumber is read as the next free number, so the sale just posted has that
            // number minus one.
            int docNumber = Operations.MaxDocNumber(objectId, (int)ECodeOperationType.Sale) - 1;
            Assert.Equal(170m, Payments.Get((int)ECodeOperationType.Sale, objectId, docNumber).Single().PaySum);
        }

        /// <summary>
        /// The store object the window sells from, read from its private opData.
        /// </summary>
        private int CurrentObject() => Field<OperationData>(shop, "opData").Object.ID;

        [Fact]
        public void TooLittleCashIsRefusedAndNothingIsPosted()
        {
            Good_v3 cheese = front.NewGood("Сыр", 300m);
            OpenShop();
            int objectId = CurrentObject();
            Scan(shop, cheese.Barcode);
            // 100 in cash does not cover the 300 cheese.
            Field<TextBox>(shop, "tbCash").Text = "100";

            string shown = null;
            onDialog = f =>
            {
                // The answer returns false while kbCancel is hidden, so later ticks wait for the
                // refusal to show. It then records the header texts and cancels.
                if (!(f is FClientPay)) return false;
                var cancel = f.Controls.Find("kbCancel", true).Single();
                if (!cancel.Visible) return false;
                shown = string.Join("|", f.Controls.Find("lblHeaderForm", true).Select(c => c.Text));
                ((Button)cancel).PerformClick();
                return true;
            };
            // After the cancel, Pay returns false, and the receipt keeps its one row with stock
            // and printed output unchanged.
            Assert.False(shop.Pay());

            Assert.NotNull(shown);
            Assert.Single(Receipt(shop));
            Assert.Equal(0m, GoodStore.Get(cheese.ID, 0, objectId));
            Assert.DoesNotContain("Сыр", front.Printed());
        }

        [Fact]
        public void XAndZReportsFromTheDevicePanelShowTheShiftAndAreRecorded()
        {
            OpenShop();
            // Both report buttons need the user's access options on.
            Configuration_v2.AddUpdate("AccessReportX", "1", CurrentSettings_v2.ActiveUser.ID);
            Configuration_v2.AddUpdate("AccessReportZ", "1", CurrentSettings_v2.ActiveUser.ID);
            // The shift of the earlier tests' sales is closed first, so the new shift holds this sale only.
            PrinterService.PrintReport(front.Printer, new DataTemplate { opData = new OperationData() }, EReceiptType.ReportZ);
            Good_v3 tea = front.NewGood("Чай", 120m);
            Scan(shop, tea.Barcode);
            Assert.True(shop.Pay());

            var shifts = new System.Collections.Generic.List<string>();
            onDialog = f =>
            {
                if (!(f is FShiftInfo)) return false;
                // Each shift window's list is flattened to name=value pairs from its first two
                // columns, so an assertion can look for «Продажи (1)=120.00».
                shifts.Add(string.Join(";", f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text)));
                // Setting DialogResult closes the modal window and returns control to the report
                // handler.
                f.DialogResult = DialogResult.OK;
                return true;
            };
            using (var panel = new FDeviceManager(Field<OperationData>(shop, "opData")))
            {
                panel.Show();
                // The device list is moved to the test printer's index, so the report buttons act
                // on that printer.
                Field<BindingSource>(panel, "bsDeviceTemp").Position =
                    ((System.Collections.IList)Field<BindingSource>(panel, "bsDeviceTemp").List).Cast<DeviceBase>().ToList().FindIndex(d => d.GUID == front.Printer.GUID);

                Call(panel, "btnReportX_Click", panel, EventArgs.Empty);
                // Pump waits up to 20 s for the shift window to be answered; if it never opens,
                // the count assertion below fails.
                Pump(() => shifts.Count == 1);
                Call(panel, "btnReportZ_Click", panel, EventArgs.Empty);
                Pump(() => shifts.Count == 2);
            }

            Assert.Equal(2, shifts.Count);
            // Both reports show only the one 120 sale, because the Z report above closed the shift
            // with the earlier sales.
            Assert.Contains("Продажи (1)=120.00", shifts[0]);
            Assert.Contains("Продажи (1)=120.00", shifts[1]);
            Assert.Contains("X-ОТЧЁТ", front.Printed());
            Assert.Contains("ОТЧЁТ О ЗАКРЫТИИ СМЕНЫ (Z)", front.Printed());
        }

        [Fact]
        public void DeferredReceiptIsSavedAndRestored()
        {
            Good_v3 coffee = front.NewGood("Кофе", 250m);
            OpenShop();
            Scan(shop, coffee.Barcode);
            Scan(shop, coffee.Barcode);

            // "Новый чек": the current receipt stays deferred and the screen is emptied.
            onDialog = f =>
            {
                if (!(f is FSelectButton)) return false;
                Call(f, "btnMultiAction_Click", f.Controls.Find("btnMultiAction", true).Single(), EventArgs.Empty);
                return true;
            };
            Call(shop, "DoAction", EAdvPanelAction.OpenDeferReceipts);
            Assert.Empty(Receipt(shop));

            // The deferred receipt is chosen and comes back.
            onDialog = f =>
            {
                if (!(f is FSelectButton)) return false;
                // The button is picked by the coffee in its Tag's DeferReceipt, because other
                // tests may leave deferred receipts of their own.
                var button = f.Controls.Find("flpMain", true).Single().Controls.OfType<Button>()
                    .First(b => ((DeferReceipt)b.Tag).receiptDetails.Any(d => d.GoodID == coffee.ID));
                Call(f, "BtnAction_Click", button, EventArgs.Empty);
                return true;
            };
            Call(shop, "DoAction", EAdvPanelAction.OpenDeferReceipts);

            // The two scans come back as one row of quantity 2, and the total is recomputed as 2 ×
            // 250 = 500.
            Operation restored = Receipt(shop).Single();
            Assert.Equal(coffee.ID, restored.Good.ID);
            Assert.Equal(2m, restored.Quantity);
            Assert.Equal("500.00", Field<Label>(shop, "lblTotal").Text);
        }

        [Fact]
        public void CreditDocumentIsPaidOffInSettlement()
        {
            OpenShop();
            OperationData shopData = Field<OperationData>(shop, "opData");
            // The first organization is used when the window's data has none, so the tax system
            // can be set on it.
            shopData.Organization = shopData.Organization ?? TeltaRexData.Organizations.First();
            shopData.Organization.TaxSystemID = 1;
            // The user's PayCredit option is switched on before the settlement window opens.
            Configuration_v2.AddUpdate("PayCredit", "1", CurrentSettings_v2.ActiveUser.ID);
            Good_v3 sofa = front.NewGood("Диван", 1000m);

            // A sale on credit: posted, shipped, its fiscal receipt with the credit sign 6.
            var helper = new OperationHelper().Init(ECodeOperationType.Sale, shopData, docStatus: EDocStatusType.NotDefined);
            decimal roundSum = 0;
            helper.AddRowSale(new Operation { Good = sofa, Quantity = 1, PriceOut = 1000m }, ref roundSum);
            Assert.True(helper.Save());
            new Receipt(ECodeOperationType.Sale, helper.DocNumber, shopData.Object.ID, 1000m, front.Printer.Name) { PaymentTypeSign = 6 }
                .Add((int)EReceiptType.Fiscal, 1);

            // The panel's «Расчёт» opens the window as the cashier does; what its message loop catches would end it.
            Exception thrown = null;
            string offered = null;
            // Only the first exception is kept, so a later one does not hide the cause.
            ThreadExceptionEventHandler caught = (s, e) => thrown = thrown ?? e.Exception;
            // The handler is removed in finally, so it never outlives this test even when the call
            // throws.
            Application.ThreadException += caught;
            onDialog = f =>
            {
                if (!(f is FSettlement)) return false;
                // Commas become points, so a culture with a comma decimal separator still compares
                // equal to «1000.00».
                offered = Field<TextBox>(f, "sumBox").Text.Replace(',', '.');
                // 400 of the 1000 is paid in cash and applied, which leaves 600 owed.
                Field<TextBox>(f, "sumBox").Text = "400";
                Call(f, "btnCash_Click", f, EventArgs.Empty);
                Call(f, "Apply_Click", f, EventArgs.Empty);
                return true;
            };
            try { Call(shop, "DoAction", EAdvPanelAction.Settlement); }
            finally { Application.ThreadException -= caught; }
            Assert.Null(thrown);
            Assert.Equal("1000.00", offered);

            // Single picks this document among the partner's credits at this object; its rest is
            // 1000 − 400 = 600.
            SettlementDoc rest = SettlementDocs.Credit(shopData.Partner.ID, shopData.Object.ID).Single(d => d.DocNumber == helper.DocNumber);
            Assert.Equal(600m, rest.Rest);
            Assert.Contains("Оплата кредита", front.Printed());
        }

        [Fact]
        public void SelfServiceSellsOneGood()
        {
            Good_v3 water = front.NewGood("Вода", 60m);
            using (var kiosk = new FFrontSelfService())
            {
                kiosk.Show();
                Application.DoEvents();
                // The store is read from the kiosk's selfService field when that field is a
                // SelfServiceBase; otherwise 0 is used.
                int objectId = Field<object>(kiosk, "selfService") is SelfServiceBase sale ? sale.opData.Object.ID : 0;

                Assert.True(kiosk.Scan(water.Barcode));
                Call(kiosk, "btnPay_Click", kiosk, EventArgs.Empty);

                // A total back at 0.00 shows that the payment closed the basket.
                Assert.Equal("0.00", Field<Label>(kiosk, "lblTotal").Text);
                Assert.Equal(-1m, GoodStore.Get(water.ID, 0, objectId));
            }
            Assert.Contains("Вода", front.Printed());
        }

        [Fact]
        public void SelfServiceBasketShowsTheChangedQuantity()
        {
            Good_v3 juice = front.NewGood("Сок яблочный", 90m);
            // A staff user with a known password is added, because changing a position asks for a
            // login.
            var staff = new User_v3 { DisplayName = "Администратор зала", RoleID = 1, Status = 1, PasswordDecrypt = "7105" };
            Assert.True(staff.Add());
            using (var kiosk = new FFrontSelfService())
            {
                kiosk.Show();
                // Without a window manager nothing maximizes the window: it takes the screen as maximized.
                kiosk.Bounds = Screen.PrimaryScreen.Bounds;
                Application.DoEvents();
                Assert.True(kiosk.Scan(juice.Barcode));

                // «Изменить позицию»: the staff logs in and picks «Изменить кол-во», then types 2.
                onDialog = f =>
                {
                    // FAuthorization gets the staff password, a message box with more than one
                    // button gets «Изменить кол-во», and FCheckPrice gets 2. Any other form
                    // returns false and is left to the timer's default.
                    if (f is FAuthorization)
                    {
                        Field<TextBox>(f, "tbPassword").Text = "7105";
                        Call(f, "btnOK_Click", f, EventArgs.Empty);
                    }
                    else if (f is FMessageBox && f.Controls.OfType<FlowLayoutPanel>().Single().Controls.Count > 1)
                        f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "Изменить кол-во").PerformClick();
                    else if (f is FCheckPrice)
                    {
                        Field<TextBox>(f, "tbValue").Text = "2";
                        Call(f, "btnOK_Click", f, EventArgs.Empty);
                    }
                    else return false;
                    return true;
                };
                Call(kiosk, "btnChangePosition_Click", kiosk, EventArgs.Empty);

                // The screen shows the row as the grid draws it afresh from its line.
                var basket = Field<DataGridView>(kiosk, "dgvBasket");
                // OnScreen is taken before and after a forced Refresh; equal results show the grid
                // already showed the updated line.
                int[] shown = OnScreen(basket);
                basket.Refresh();
                Assert.True(shown.SequenceEqual(OnScreen(basket)), "the basket shows an old row");
                // The row and the total both show the new quantity: 2 × 90 = 180.
                Assert.Equal("2 | 180.00", $"{basket.Rows[0].Cells[1].Value} | {basket.Rows[0].Cells[2].Value:0.00}");
                Assert.Equal("180.00", Field<Label>(kiosk, "lblTotal").Text);
            }
        }
    }
}
