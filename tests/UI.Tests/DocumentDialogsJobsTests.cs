/*
 * Drives the dialogs that documents and dictionaries open (prepayment change, expense receipt,
 * database choice, the purchase's store and supplier pickers, the first supplier price with its
 * markup, and the purchase footer) on a ProgramDatabase made for each test instance. A Dialogs
 * object is given one handler per form name, which answers that window when a handler invoked by
 * name opens it, and it keeps any Error and Messages for the asserts that follow. Results are read
 * back through the business classes (Prepayment, GoodStore, CurrentSettings_v2, the OperationData
 * a form fills) or by SQL on the operations table. OpenPurchase, Pick and Press are shared steps,
 * and Pick and Press are internal static.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI;
using Npgsql;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    /// <summary>
    /// The dialogs the documents open: prepayment change, expense receipt and database choice,
    /// each on a database of its own, driven through the forms' own handlers.
    /// </summary>
    public sealed class DocumentDialogsJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own database,
        /// which Dispose releases.
        /// </summary>
        private readonly ProgramDatabase database = new ProgramDatabase();

        /// <summary>FChangePrepayment, opened from the partners dictionary's menu, credits the partner's prepayment balance.</summary>
        [Fact]
        public void PrepaymentChangeCreditsThePartner()
        {
            var partner = new Partner_v3 { DisplayName = "ООО Аванс", PrintName = "ООО Аванс" };
            Assert.True(partner.Add());
            // The partner list is reloaded after Add. The binding source below must hold the
            // partner, since FindIndex returns -1 and leaves no record selected otherwise.
            Partner_v3.GetAll();

            // This handler runs when the menu handler below opens FChangePrepayment. It types 1500
            // and a note and clicks save, and 1500 is the balance checked at the end.
            using (var dialogs = new Dialogs().On("FChangePrepayment", f =>
            {
                Dialogs.Find<TextBox>(f, "tbSum").Text = "1500";
                Dialogs.Find<TextBox>(f, "tbNote").Text = "Внесено в кассу";
                Dialogs.Click(Dialogs.Find<Control>(f, "kbSave"));
            }))
            using (var form = new FDictionary { TypeData = (int)ECodeDataType.Partners })
            {
                form.Show();
                Application.DoEvents();
                var partners = Dialogs.Field<BindingSource>(form, "bsDictionary");
                // Moving Position makes the new partner the current record, so the menu handler
                // acts on that partner.
                partners.Position = partners.Cast<Partner_v3>().ToList().FindIndex(p => p.ID == partner.ID);
                // The menu item's click handler is called by name with a null sender, as a menu
                // click would.
                Dialogs.Invoke(form, "tsmiPrepayment_Click", null, EventArgs.Empty);

                // A handler's exception is kept in Error rather than thrown, so its text is passed
                // as the message to show on failure.
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
            }

            // The 1500 typed as text in tbSum must come back as a decimal balance of 1500 for the
            // partner.
            Assert.Equal(1500m, Prepayment.GetSum(partner.ID, 0));
        }

        /// <summary>FReceiptExpense takes the sale picked in FDocuments as its basis and fills the front's receipt with one cash line.</summary>
        [Fact]
        public void ExpenseReceiptIsMadeFromThePickedSale()
        {
            // The buyer's ID is what the receipt form must take from the picked sale.
            var buyer = new Partner_v3 { DisplayName = "Иванов И.И.", PrintName = "Иванов И.И." };
            Assert.True(buyer.Add());
            Partner_v3.GetAll();
            var good = new Good_v3 { DisplayName = "Чайник", PrintName = "Чайник", PriceOut = 1200 };
            Assert.True(good.Add());
            // LoadGoods reloads the goods after Add, so the sale below and the forms see the new
            // good.
            TeltaRexData.LoadGoods();
            // Posts a sale of one unit at 1200, paid in cash, and keeps its number so the list
            // handler can find it.
            int docNumber = PostSale(good, buyer);
            // Eight hex digits of a new GUID give the device a name no other run uses. FakeDevice
            // is its driver.
            var printer = new PrinterDevice { Name = "KKT-" + Guid.NewGuid().ToString("N").Substring(0, 8), Driver = (int)EModelDevice.FakeDevice };
            DevicesRegistry.Upsert(printer);
            // Save writes the registry file. The finally block deletes that file and reloads, so
            // no later test sees the device.
            Assert.True(DevicesRegistry.Save());
            // The front's receipt, as the cash desk holds it.
            var opData = new OperationData { TypeOperation = (int)ECodeOperationType.Sale, Object = TeltaRexData.Objects.First(), Organization = TeltaRexData.Organizations.First() };
            // opData has no partner and no current document, so the form can only get them from
            // the sale picked in the list (checked at the end).
            try
            {
                // FDocuments opens from kbSelectDoc_Click. The handler moves to the row whose
                // DocNumber is the posted sale and confirms with btnOK_Click.
                using (var dialogs = new Dialogs().On("FDocuments", f =>
                {
                    var documents = Dialogs.Field<BindingSource>(f, "bsDocuments");
                    documents.Position = documents.Cast<Document>().ToList().FindIndex(d => d.DocNumber == docNumber);
                    Dialogs.Invoke(f, "btnOK_Click", f, EventArgs.Empty);
                }))
                using (var form = new FReceiptExpense(opData))
                {
                    form.Show();
                    Application.DoEvents();
                    Dialogs.Invoke(form, "kbSelectDoc_Click", null, EventArgs.Empty);
                    // The total typed is the sale's 1200, which both the receipt line and the
                    // payment must carry.
                    Dialogs.Find<Control>(form, "ktbTotal").Text = "1200";
                    // The combo's values are device GUIDs, so this selects the printer registered
                    // above.
                    Dialogs.Find<ComboBox>(form, "kcbPrintDevice").SelectedValue = printer.GUID;
                    // The cash-pay button is passed as the sender of kbSave_Click. The checks
                    // below expect exactly one payment of type Cash for 1200.
                    Control cash = Dialogs.Find<Control>(form, "kbCashPay");
                    Dialogs.Invoke(form, "kbSave_Click", cash, EventArgs.Empty);

                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                // The form wrote its results into the opData it was given, so they are read from
                // there after it closes.
                Assert.Equal(docNumber, opData.CurrentDoc);
                Assert.Equal(buyer.ID, opData.Partner.ID);
                ReceiptPrintItem line = Assert.Single(opData.PrintItems);
                // For sale number 12 the line's print name would begin «На основании документа №12
                // (».
                Assert.StartsWith($"На основании документа №{docNumber} (", line.PrintName);
                Assert.Equal(1200m, line.Total);
                Payment_v2 payment = Assert.Single(opData.Payments);
                Assert.Equal((int)ECodeTypePay.Cash, payment.PayType);
                Assert.Equal(1200m, payment.PaySum);
            }
            finally
            {
                // Deleting the registry file and loading again puts the device list back to what
                // it was before the test.
                System.IO.File.Delete(DevicesRegistry.FilePath);
                DevicesRegistry.Load();
            }
        }

        /// <summary>FSelectObject opened on the active database lists the server's databases and makes the picked one the program's database.</summary>
        [Fact]
        public void DatabaseChoiceSwitchesTheProgramsDatabase()
        {
            // The program's settings name its database, as the database wizard saves them.
            var connection = new NpgsqlConnectionStringBuilder(database.ConnectionString);
            // The settings are built from the test database's own connection string (host,
            // database, login, password), so the program starts on the active database.
            Assert.True(DatabaseManager.Save(new DatabaseManagerModel(2) { ServerName = connection.Host, DatabaseName = connection.Database, DatabaseLogin = connection.Username, DatabasePassword = connection.Password }));
            string active = connection.Database;
            // Eight hex digits of a new GUID give a database name that no other run uses.
            string other = "uitest_other_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The name is quoted as an identifier. Execute runs the statement on the server's
            // postgres database, not on the one being created or dropped.
            Execute($"CREATE DATABASE \"{other}\"");
            try
            {
                // The form is given the active database's name.
                using (var form = new FSelectObject(active))
                {
                    form.Show();
                    Application.DoEvents();
                    var databases = Dialogs.Find<ComboBox>(form, "cbData");
                    // cbData lists the server's databases, so the active one must be among them.
                    Assert.Contains(active, databases.Items.Cast<string>());
                    databases.SelectedItem = other;
                    // Setting SelectedItem from code does not raise SelectionChangeCommitted,
                    // which WinForms raises only for a user's choice, so the handler is called
                    // directly.
                    Dialogs.Invoke(form, "cbData_SelectionChangeCommitted", databases, EventArgs.Empty);
                    Dialogs.Click(Dialogs.Find<Control>(form, "kbSave"));
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                // The saved settings must now name the other database.
                Assert.Equal(other, CurrentSettings_v2.ToSetting("DatabaseName"));
            }
            finally
            {
                // WITH (FORCE) ends any sessions still open on the database, which would otherwise
                // stop the drop.
                Execute($"DROP DATABASE IF EXISTS \"{other}\" WITH (FORCE)");
            }
        }

        /// <summary>
        /// Документы → Поступление: the store is picked in its dictionary («...») with a double-click, the supplier (another
        /// partner listed first) by typing part of its name in the search box and Enter; the goods picker then lists the
        /// store's goods and the document posts with both.
        /// </summary>
        [Fact]
        public void PurchasePicksStoreAndPartnerInDictionaries()
        {
            var store = new Object_v3 { DisplayName = "Склад на Речной", GroupID = 1, Status = 1 };
            var supplier = new Partner_v3 { DisplayName = "ООО Хлебозавод", PrintName = "ООО Хлебозавод", GroupID = 1 };
            var other = new Partner_v3 { DisplayName = "АО Альфа", PrintName = "АО Альфа", GroupID = 1 };
            var good = new Good_v3 { DisplayName = "Батон", PrintName = "Батон" };
            // The && chain stops at the first Add that fails, so one assert covers all four
            // records.
            Assert.True(store.Add() && supplier.Add() && other.Add() && good.Add());
            Object_v3.GetObjects();
            Partner_v3.GetAll();
            TeltaRexData.LoadGoods();
            // First throws if no loaded user has ID 1.
            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == 1);

            using (var dialogs = new Dialogs()
                .On("FDictionary", picker =>
                {
                    // Every FDictionary opened goes through this handler. Partners are picked by
                    // typing «хлеб» and Enter, objects by double-clicking the store, and any other
                    // type (the goods picker) by double-clicking the good.
                    var type = (ECodeDataType)((FDictionary)picker).TypeData;
                    if (type == ECodeDataType.Partners)
                        Pick(picker, supplier.ID, true, "хлеб");
                    else
                        Pick(picker, type == ECodeDataType.Objects ? store.ID : good.ID, false);
                })
                // A double-click that opens the store's card instead of picking.
                .On("FObjectsEdit", card => card.Close())
                .On("FAttributes", batches => Dialogs.Find<Button>(batches, "btnClose").PerformClick())
                .On("FPay", pay => Dialogs.Click(Dialogs.Field<Control>(pay, "btnOK"))))
            using (var main = new FMain_v2())
            {
                main.Show();
                // OpenFromMenu clicks the two menu items in turn and returns the document form
                // they open.
                var form = Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiPurchase");
                Application.DoEvents();
                // The «...» button of the object box opens the objects dictionary answered above.
                Dialogs.Field<Krypton.Toolkit.ButtonSpecAny>(form, "bsaSelectObject").PerformClick();
                Assert.Equal(store.DisplayName, Dialogs.Field<Control>(form, "ktbObject").Text);
                // The partner search must pick the supplier even though the other partner is
                // listed first.
                Dialogs.Field<Krypton.Toolkit.ButtonSpecAny>(form, "bsaSelectPartner").PerformClick();
                Assert.Equal(supplier.DisplayName, Dialogs.Field<Control>(form, "ktbPartner").Text);

                var rows = Dialogs.Field<DataGridView>(form, "dgvOperation");
                // A click in the colOpen cell of row 0 opens the goods picker, which the handler
                // answers with the good.
                Dialogs.Invoke(form, "dgv_CellContentClick", rows, new DataGridViewCellEventArgs(rows.Columns["colOpen"].Index, 0));
                Dialogs.Type(rows.Rows[0].Cells["Quantity"], "6");
                Dialogs.Type(rows.Rows[0].Cells["PriceIn"], "35");
                // Saving and applying posts the purchase, which opens FAttributes and FPay, and
                // the handlers answer both.
                Dialogs.Invoke(form, "tsbSaveApply_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
                main.Close();
            }

            // The posted quantity of 6 becomes the good's stock in the picked store.
            Assert.Equal(6m, GoodStore.Get(good.ID, 0, store.ID));
            using (var con = new NpgsqlConnection(database.ConnectionString))
            using (var cmd = new NpgsqlCommand("SELECT partnerid FROM operations WHERE goodid = @id", con))
            {
                con.Open();
                cmd.Parameters.AddWithValue("id", good.ID);
                // The operation row for the good must carry the supplier chosen by the search, not
                // the other partner.
                Assert.Equal(supplier.ID, Convert.ToInt32(cmd.ExecuteScalar()));
            }
        }

        /// <summary>
        /// Беларусь: a purchase's first supplier price (ЦПП), shown from the column menu and typed in, opens FCalcPriceOutSpecial,
        /// whose 20% markup on the purchase price 50 makes the line's sale price 60.
        /// </summary>
        [Fact]
        public void FirstSupplierPriceOpensSalePriceByMarkup()
        {
            var store = new Object_v3 { DisplayName = "Склад в Гродно", Status = 1 };
            var supplier = new Partner_v3 { DisplayName = "ОАО Молоко", PrintName = "ОАО Молоко" };
            var good = new Good_v3 { DisplayName = "Сыр", PrintName = "Сыр" };
            Assert.True(store.Add() && supplier.Add() && good.Add());
            Object_v3.GetObjects();
            Partner_v3.GetAll();
            TeltaRexData.LoadGoods();
            // The current country is kept here and restored in the finally block, so later tests
            // run with their usual setting.
            int country = CurrentSettings_v2.Country;
            CurrentSettings_v2.Country = 1;
            try
            {
                using (var dialogs = new Dialogs()
                    .On("FDictionary", picker => DocumentMenuJobsTests.Pick(picker, good.ID))
                    .On("FAttributes", batches => Dialogs.Find<Button>(batches, "btnClose").PerformClick())
                    .On("FPay", pay => Dialogs.Click(Dialogs.Field<Control>(pay, "btnOK")))
                    .On("FCalcPriceOutSpecial", f =>
                    {
                        // A 20% markup on the purchase price 50 gives 50 × 1.20 = 60, the priceout
                        // checked at the end.
                        Dialogs.Find<NumericUpDown>(f, "nudMargin").Value = 20;
                        Dialogs.Click(Dialogs.Find<Button>(f, "btnOK"));
                    }))
                using (var form = new FOperations((int)ECodeOperationType.Purchase))
                {
                    var rows = OpenPurchase(form, store, supplier);
                    Dialogs.Type(rows.Rows[0].Cells["Quantity"], "4");
                    Dialogs.Type(rows.Rows[0].Cells["PriceIn"], "50");

                    // A right click on a column header opens the column menu.
                    Dialogs.Invoke(form, "dgvOperation_ColumnHeaderMouseClick", rows, new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                    var menu = Dialogs.Field<ContextMenuStrip>(form, "cmsVisibleColumnDataGridView");
                    // Items[...] looks the item up by its Name and gives null when there is none,
                    // which the next line rejects.
                    ToolStripItem firstSupplier = menu.Items["PriceFirstSupplier"];
                    Assert.NotNull(firstSupplier);
                    // The menu's ItemClicked handler for this item makes the PriceFirstSupplier
                    // column visible, so its cell can be typed below.
                    Dialogs.Invoke(form, "CmsVisibleColumnDataGridView_ItemClicked", menu, new ToolStripItemClickedEventArgs(firstSupplier));
                    menu.Close();
                    // Typing the first supplier price is what opens FCalcPriceOutSpecial, answered
                    // by the handler above.
                    Dialogs.Type(rows.Rows[0].Cells["PriceFirstSupplier"], "45");
                    Dialogs.Invoke(form, "tsbSaveApply_Click", null, EventArgs.Empty);
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    Assert.Empty(dialogs.Messages);
                }
            }
            finally
            {
                CurrentSettings_v2.Country = country;
            }

            using (var con = new NpgsqlConnection(database.ConnectionString))
            using (var cmd = new NpgsqlCommand("SELECT priceout FROM operations WHERE goodid = @id", con))
            {
                con.Open();
                cmd.Parameters.AddWithValue("id", good.ID);
                // The stored sale price must be the 60 that the markup gave.
                Assert.Equal(60m, Convert.ToDecimal(cmd.ExecuteScalar()));
            }
        }

        /// <summary>
        /// Документы → Поступление: the markup typed on a purchase line makes its sale price, and the footer's sale sum and
        /// margin are those of that sale price, not lessened by the markup as by a discount.
        /// </summary>
        [Fact]
        public void PurchaseFooterSumsTheSalePriceOfTheMarkup()
        {
            var store = new Object_v3 { DisplayName = "Склад на Озёрной", Status = 1 };
            var supplier = new Partner_v3 { DisplayName = "ООО Овощи", PrintName = "ООО Овощи" };
            var good = new Good_v3 { DisplayName = "Морковь", PrintName = "Морковь" };
            Assert.True(store.Add() && supplier.Add() && good.Add());
            Object_v3.GetObjects();
            Partner_v3.GetAll();
            TeltaRexData.LoadGoods();

            using (var dialogs = new Dialogs()
                .On("FDictionary", picker => DocumentMenuJobsTests.Pick(picker, good.ID))
                .On("FAttributes", batches => Dialogs.Find<Button>(batches, "btnClose").PerformClick()))
            using (var form = new FOperations((int)ECodeOperationType.Purchase))
            {
                var rows = OpenPurchase(form, store, supplier);
                Dialogs.Type(rows.Rows[0].Cells["Quantity"], "5");
                Dialogs.Type(rows.Rows[0].Cells["PriceIn"], "40");
                // On a purchase the Discount column holds a markup: 40 with 50% gives a sale price
                // of 40 × 1.5 = 60.
                Dialogs.Type(rows.Rows[0].Cells["Discount"], "50");
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());

                Assert.Equal(60m, ((Operation)rows.Rows[0].DataBoundItem).PriceOut);
                string saleSum = Dialogs.Field<Krypton.Toolkit.ButtonSpecHeaderGroup>(form, "bshgOpTotalPriceOut").Text;
                // The footer text ends with the sum after its last space: 5 × 60 = 300, not a sum
                // lessened by the 50%.
                Assert.Equal(300m, decimal.Parse(saleSum.Substring(saleSum.LastIndexOf(' ') + 1)));
                // The margin is 5 × (60 − 40) = 100.
                Assert.Equal("Маржа: 100.00", Dialogs.Field<Krypton.Toolkit.ButtonSpecHeaderGroup>(form, "bshgOpTotalMargin").Text);
            }
        }

        /// <summary>
        /// Shows a purchase, picks its store and supplier by typing their names and Enter, and opens the first line's goods
        /// dictionary; returns the lines' grid.
        /// </summary>
        private static DataGridView OpenPurchase(FOperations form, Object_v3 store, Partner_v3 supplier)
        {
            form.Show();
            Application.DoEvents();
            var objectBox = Dialogs.Field<Control>(form, "ktbObject");
            objectBox.Text = store.DisplayName;
            // Enter in the object box takes the store whose name was typed. The partner box below
            // works the same way.
            Dialogs.Invoke(form, "SelectedObject_KeyDown", objectBox, new KeyEventArgs(Keys.Enter));
            var partnerBox = Dialogs.Field<Control>(form, "ktbPartner");
            partnerBox.Text = supplier.DisplayName;
            Dialogs.Invoke(form, "tbPartner_KeyDown", partnerBox, new KeyEventArgs(Keys.Enter));
            var rows = Dialogs.Field<DataGridView>(form, "dgvOperation");
            // The click in colOpen of row 0 opens the goods dictionary, which the caller's
            // handlers answer.
            Dialogs.Invoke(form, "dgv_CellContentClick", rows, new DataGridViewCellEventArgs(rows.Columns["colOpen"].Index, 0));
            return rows;
        }

        /// <summary>
        /// Picks a record in a dictionary as a user does: a double-click on its row, Enter on its row, or the typed part
        /// of its name in the search box and Enter once the list is narrowed; a dictionary that did not pick is closed.
        /// </summary>
        internal static void Pick(Form dictionary, int id, bool enter, string typed = null)
        {
            // Without Enter the pick is the double-click done by DocumentMenuJobsTests.Pick.
            if (!enter)
                DocumentMenuJobsTests.Pick(dictionary, id);
            else if (typed == null)
            {
                var grid = Dialogs.Field<DataGridView>(dictionary, "dgwDictionary");
                // Single throws unless exactly one row is bound to the ID. CurrentCell must be a
                // visible cell, hence the first visible one.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((IDictionary_v2)r.DataBoundItem).ID == id).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Press(grid, "{ENTER}");
            }
            else
            {
                Dialogs.Field<Control>(dictionary, "ktbSearch").Text = typed;
                // The list is narrowed a second after the last key.
                for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end;)
                    Application.DoEvents();
                Press(Dialogs.Field<Control>(dictionary, "ktbSearch"), "{ENTER}");
            }
            // A dictionary that did not end with OK would stay open. Closing it lets the caller go
            // on with nothing picked.
            if (dictionary.DialogResult != DialogResult.OK)
                dictionary.Close();
        }

        /// <summary>Presses keys in a control, queued as the X server queues a user's keys for the window.</summary>
        internal static void Press(Control control, string keys)
        {
            // Focus makes the control the target of the keys sent below.
            control.Focus();
            const System.Reflection.BindingFlags any = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            // SendKeys' non-public static Parse turns the string, such as «{ENTER}», into key
            // events held in its non-public static keys field.
            typeof(SendKeys).GetMethod("Parse", any).Invoke(null, new object[] { keys });
            // The WinForms assembly's internal XplatUI.SendInput queues those events for the
            // control's window handle.
            typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("SendInput", any)
                .Invoke(null, new object[] { control.Handle, typeof(SendKeys).GetField("keys", any).GetValue(null) });
            // DoEvents processes the queued keys before Press returns.
            Application.DoEvents();
        }

        /// <summary>A posted sale of the first store to the buyer, paid in cash, as the document form saves it; returns its number.</summary>
        private static int PostSale(Good_v3 good, Partner_v3 buyer)
        {
            // A sale from the first object and organization to the buyer, dated now.
            var opData = new OperationData
            {
                TypeOperation = (int)ECodeOperationType.Sale,
                Object = TeltaRexData.Objects.First(),
                Partner = buyer,
                Organization = TeltaRexData.Organizations.First(),
                CurrentDocDate = DateTime.Now
            };
            var helper = new OperationHelper().Init(ECodeOperationType.Sale, opData);
            // AddRowSale takes round by reference and may change it. The value is not used here.
            decimal round = 0;
            // One unit at the good's PriceOut, so the sale sums to 1200.
            helper.AddRowSale(new Operation { Good = good, Quantity = 1, PriceOut = good.PriceOut, PriceOutNotEdit = good.PriceOut, Measure = "шт" }, ref round);
            Assert.True(helper.Save());
            // The cash payment covers the full price, and its number is the one returned below.
            Assert.True(Payments.Add(opData, helper.DocNumber, good.PriceOut, (int)ECodeTypePay.Cash));
            return helper.DocNumber;
        }

        private void Execute(string sql)
        {
            // Pooling is off, so the connection really closes on dispose and does not stay open in
            // a pool.
            using (var con = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(database.ConnectionString) { Database = "postgres", Pooling = false }.ConnectionString))
            using (var cmd = new NpgsqlCommand(sql, con))
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Releases the per-test database made by the field initializer.
        /// </summary>
        public void Dispose() => database.Dispose();
    }
}
