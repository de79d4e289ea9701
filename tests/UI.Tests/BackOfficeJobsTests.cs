/*
 * Drives the access rights, minimum quantity, supplier auto-order and global production forms
 * directly, without starting the program. Each test creates its form, calls the form's handlers by
 * name through Dialogs.Invoke, and checks what reached the database. Every test instance has its
 * own ProgramDatabase, created with the instance and disposed in Dispose, and builds its stores,
 * partners and goods there. Book posts stock movements through OperationHelper, TypeMinimum fills
 * the minimum grid, UserRight selects a user's check box, and Ordered sums supplier orders in SQL.
 * Each expected number therefore follows from the quantities booked in the test itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using LormeVan.UI.DialogForms;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    /// <summary>
    /// The back-office jobs of the access rights, supplier orders and global production forms, each on a
    /// database of its own, driven through the forms' own handlers.
    /// </summary>
    public sealed class BackOfficeJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a fresh ProgramDatabase,
        /// which Dispose disposes again.
        /// </summary>
        private readonly ProgramDatabase database = new ProgramDatabase();

        /// <summary>FUserAccess saves a right taken from a user; the saved right holds for that user and shows again on reopening.</summary>
        [Fact]
        public void UserAccessSavesRightAndShowsItAgain()
        {
            var user = new User_v3 { DisplayName = "Кассир Иванова", RoleID = 1, Status = 1, PasswordDecrypt = "2468" };
            Assert.True(user.Add());

            using (var form = new FUserAccess())
            {
                // The helper shows the form and selects the user; a new user starts with the right
                // granted.
                CheckBox right = UserRight(form, user, "MinQuantityChanged");
                Assert.True(right.Checked);
                Dialogs.Click(right);
                // btnSave_Click is called directly, as a click would call it, and must leave the
                // form with DialogResult.OK.
                Dialogs.Invoke(form, "btnSave_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Assert.False(Configuration_v2.GetBool("MinQuantityChanged", true, user.ID));
            // A second form reads the rights afresh, so the unchecked box shows they were saved
            // and not just kept on the first form.
            using (var form = new FUserAccess())
                Assert.False(UserRight(form, user, "MinQuantityChanged").Checked);
        }

        /// <summary>FUserAccess applies a copied user's rules to another user with the menu items taken from the copied one.</summary>
        [Fact]
        public void UserAccessCopiesMenuRightToAnotherUser()
        {
            var source = new User_v3 { DisplayName = "Кассир Иванова", RoleID = 1, Status = 1, PasswordDecrypt = "2468" };
            var target = new User_v3 { DisplayName = "Кассир Петрова", RoleID = 1, Status = 1, PasswordDecrypt = "2469" };
            Assert.True(source.Add() && target.Add());
            // The source's rule is written straight into the configuration, bypassing the form, so
            // only the copy path is under test.
            Configuration_v2.AddUpdate("tsmiNotes", false.ToString(), source.ID);

            // This Dialogs object has no form handlers; its Error is checked after the handlers
            // run.
            using (var dialogs = new Dialogs())
            using (var form = new FUserAccess())
            {
                form.Show();
                Application.DoEvents();
                var users = Dialogs.Field<TreeView>(form, "tvUsers");
                foreach (var (user, handler) in new[] { (source, "tsmiCopyRules_Click"), (target, "tsmiApplyRules_Click") })
                {
                    TreeNode node = Nodes(users.Nodes).Single(n => (n.Tag as User_v3)?.ID == user.ID);
                    // A right-button click on the node comes before each menu handler, the way the
                    // context menu is reached. The source is copied from first, then the rules are
                    // applied to the target.
                    Dialogs.Invoke(form, "tvUsers_NodeMouseClick", users, new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, 0, 0));
                    Dialogs.Invoke(form, handler, null, EventArgs.Empty);
                }
                Dialogs.Invoke(form, "btnSave_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            // The target now holds the source's false for tsmiNotes, although nothing was set for
            // the target directly.
            Assert.False(Configuration_v2.GetBool("tsmiNotes", true, target.ID));
        }

        /// <summary>FMinQuantityChanged sets a store's minimum for a good; FAutoRequest then orders the shortfall from the supplier.</summary>
        [Fact]
        public void MinimumQuantitySetAndAutoRequestOrdersUpToIt()
        {
            var store = new Object_v3 { DisplayName = "Склад на Луговой", Status = 1 };
            var supplier = new Partner_v3 { DisplayName = "ООО Молочник", PrintName = "ООО Молочник" };
            var good = new Good_v3 { DisplayName = "Кефир 1 л" };
            Assert.True(store.Add() && supplier.Add() && good.Add());
            // Three units are bought from the supplier, so the store holds 3 against the minimum
            // of 10 typed below.
            Book(ECodeOperationType.Purchase, store, supplier, good, 3m);

            // The task dialogs (the save question, then its report) have no name: each is answered with its first button.
            using (var dialogs = new Dialogs().On("", task => Dialogs.All(task).OfType<Button>().First().PerformClick()))
            using (var form = new FMinQuantityChanged())
            {
                TypeMinimum(form, store, good, "10");
                Dialogs.Invoke(form, "btnOK_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The minimum typed in the grid must be stored as 10 for the good.
            ControlQuantity.GetAllQuantityControl(store.ID, out List<ControlQuantity> minimums);
            Assert.Equal(10m, minimums.Single(m => m.GoodID == good.ID).Quantity);

            using (var dialogs = new Dialogs())
            using (var form = new FAutoRequest())
            {
                form.Show();
                Application.DoEvents();
                Dialogs.Field<ComboBox>(form, "cbObjects").SelectedValue = store.ID;
                var partnerBox = Dialogs.Field<Control>(form, "ktbPartner");
                partnerBox.Text = supplier.DisplayName;
                // Enter is sent through the partner box's KeyDown handler, as when a user confirms
                // the typed name, before OK is pressed.
                Dialogs.Invoke(form, "tbPartner_KeyDown", partnerBox, new KeyEventArgs(Keys.Enter));
                Dialogs.Invoke(form, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Contains(dialogs.Messages, m => m.Contains("Создан автоматический заказ поставщику"));
            }
            using (var con = new Npgsql.NpgsqlConnection(database.ConnectionString))
            using (var cmd = new Npgsql.NpgsqlCommand("SELECT SUM(quantity) FROM operations WHERE opertype = @type AND objectid = @store AND partnerid = @partner AND goodid = @good", con))
            {
                con.Open();
                cmd.Parameters.AddWithValue("type", (int)ECodeOperationType.RequestSupplier);
                cmd.Parameters.AddWithValue("store", store.ID);
                cmd.Parameters.AddWithValue("partner", supplier.ID);
                cmd.Parameters.AddWithValue("good", good.ID);
                // The order is the shortfall: minimum 10 minus stock 3 gives 7.
                Assert.Equal(7m, Convert.ToDecimal(cmd.ExecuteScalar()));
            }
        }

        /// <summary>FMinQuantityChanged: a minimum typed, then «Показать» again; the save question is answered «Сохранить» and the minimum is kept.</summary>
        [Fact]
        public void MinimumQuantityTypedKeptWhenShownAgain()
        {
            var store = new Object_v3 { DisplayName = "Склад на Луговой", Status = 1 };
            var good = new Good_v3 { DisplayName = "Кефир 1 л" };
            Assert.True(store.Add() && good.Add());

            using (var dialogs = new Dialogs().On("", task => Dialogs.All(task).OfType<Button>().First().PerformClick()))
            using (var form = new FMinQuantityChanged())
            {
                TypeMinimum(form, store, good, "10");
                // Pressing «Показать» again with a typed but unsaved minimum brings up the save
                // question, which the handler for nameless dialogs answers with its first button.
                Dialogs.Invoke(form, "btnApply_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
            ControlQuantity.GetAllQuantityControl(store.ID, out List<ControlQuantity> minimums);
            // SingleOrDefault with ?. turns a missing minimum into null, so the assert reports
            // null instead of throwing.
            Assert.Equal(10m, minimums.SingleOrDefault(m => m.GoodID == good.ID)?.Quantity);
        }

        /// <summary>F9 in FAutoRequest orders by the method chosen in its box: by supplier, only the goods bought from that supplier.</summary>
        [Fact]
        public void AutoRequestF9OrdersByChosenMethod()
        {
            var store = new Object_v3 { DisplayName = "Склад на Луговой", Status = 1 };
            var supplier = new Partner_v3 { DisplayName = "ООО Молочник", PrintName = "ООО Молочник" };
            var baker = new Partner_v3 { DisplayName = "ООО Пекарь", PrintName = "ООО Пекарь" };
            var kefir = new Good_v3 { DisplayName = "Кефир 1 л" };
            var bread = new Good_v3 { DisplayName = "Хлеб ржаной" };
            Assert.True(store.Add() && supplier.Add() && baker.Add() && kefir.Add() && bread.Add());
            Book(ECodeOperationType.Purchase, store, supplier, kefir, 3m);
            Book(ECodeOperationType.Purchase, store, baker, bread, 1m);
            // Minimums: kefir 10 against stock 3, bread 5 against stock 1.
            Assert.True(new MinQuantity { GoodID = kefir.ID, Object = store, Quantity = 10m }.AddUpdate() && new MinQuantity { GoodID = bread.ID, Object = store, Quantity = 5m }.AddUpdate());

            using (var dialogs = new Dialogs())
            using (var form = new FAutoRequest())
            {
                form.Show();
                Application.DoEvents();
                Dialogs.Field<ComboBox>(form, "cbObjects").SelectedValue = store.ID;
                Dialogs.Field<ComboBox>(form, "cbMethod").SelectedValue = (int)EAutoOrderMethod.RequestMinimalQuantityPartner;
                var partnerBox = Dialogs.Field<Control>(form, "ktbPartner");
                partnerBox.Text = supplier.DisplayName;
                Dialogs.Invoke(form, "tbPartner_KeyDown", partnerBox, new KeyEventArgs(Keys.Enter));
                // OnKeyDown is protected, so F9 is sent by reflection. It must place the order and
                // close the form with OK on its own, without btnOK_Click.
                form.GetType().GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { new KeyEventArgs(Keys.F9) });
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(7m, Ordered(store, kefir));
            // Ordering by supplier covers only the kefir bought from that supplier: 10 − 3 = 7.
            // Bread lacks 5 − 1 = 4 but came from the baker, so nothing is ordered and Ordered's
            // COALESCE returns 0.
            Assert.Equal(0m, Ordered(store, bread));
        }

        /// <summary>FAutoRequest weighs a good's minimum against its stock of all its characteristics together.</summary>
        [Fact]
        public void AutoRequestCountsStockOfEveryCharacteristic()
        {
            var store = new Object_v3 { DisplayName = "Склад на Луговой", Status = 1 };
            var supplier = new Partner_v3 { DisplayName = "ООО Обувь", PrintName = "ООО Обувь" };
            var boots = new Good_v3 { DisplayName = "Сапоги зимние" };
            Assert.True(store.Add() && supplier.Add() && boots.Add());
            var small = new GoodAttribute_v3 { GoodID = boots.ID, Value = "40" };
            var large = new GoodAttribute_v3 { GoodID = boots.ID, Value = "41" };
            Assert.True(small.Add() && large.Add());
            var helper = new OperationHelper().Init(ECodeOperationType.Purchase, new OperationData { TypeOperation = (int)ECodeOperationType.Purchase, Object = store, Partner = supplier, CurrentDocDate = DateTime.Now.AddMinutes(-1) });
            // Two characteristics of the same good are bought in one document: 1 of the first and
            // 6 of the second.
            helper.AddRow(new Operation { Good = boots, AttributeID = small.ID, Quantity = 1m, PriceIn = 40 });
            helper.AddRow(new Operation { Good = boots, AttributeID = large.ID, Quantity = 6m, PriceIn = 40 });
            Assert.True(helper.Save());
            Assert.True(new MinQuantity { GoodID = boots.ID, Object = store, Quantity = 10m }.AddUpdate());

            using (var dialogs = new Dialogs())
            using (var form = new FAutoRequest())
            {
                form.Show();
                Application.DoEvents();
                Dialogs.Field<ComboBox>(form, "cbObjects").SelectedValue = store.ID;
                var partnerBox = Dialogs.Field<Control>(form, "ktbPartner");
                partnerBox.Text = supplier.DisplayName;
                Dialogs.Invoke(form, "tbPartner_KeyDown", partnerBox, new KeyEventArgs(Keys.Enter));
                Dialogs.Invoke(form, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The minimum is weighed against the total stock, 1 + 6 = 7, so 10 − 7 = 3 is ordered.
            // Counted per characteristic it would be 9 + 4 = 13.
            Assert.Equal(3m, Ordered(store, boots));
        }

        /// <summary>FGlobalProduction produces a recipe sold below zero: its stock comes back to zero and its component is written off.</summary>
        [Fact]
        public void GlobalProductionCoversNegativeRecipeStock()
        {
            var store = new Object_v3 { DisplayName = "Пекарня", Status = 1 };
            var flour = new Good_v3 { DisplayName = "Мука" };
            Assert.True(store.Add() && flour.Add());
            // The pie is a recipe that takes 0.5 of flour per unit.
            var pie = new Good_v3 { DisplayName = "Пирог", TypeID = (int)EGoodType.Recipe, Components = new List<Recipe> { new Recipe { ComponentID = flour.ID, Quantity = 0.5m } } };
            Assert.True(pie.Add());
            Book(ECodeOperationType.Purchase, store, null, flour, 5m);
            // Selling 2 pies that were never made leaves the pie's stock at −2, while flour stands
            // at 5.
            Book(ECodeOperationType.Sale, store, null, pie, 2m);

            using (var dialogs = new Dialogs())
            using (var form = new FGlobalProduction())
            {
                form.Show();
                Application.DoEvents();
                Dialogs.Field<ComboBox>(form, "cbData").SelectedValue = store.ID;
                Dialogs.Invoke(form, "btnOK_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Assert.Equal(0m, GoodStore.Get(pie.ID, 0, store.ID));
            // Producing the 2 missing pies writes off 2 × 0.5 = 1 flour, so flour goes from 5 to 4
            // and the pie returns to 0.
            Assert.Equal(4m, GoodStore.Get(flour.ID, 0, store.ID));
        }

        /// <summary>Selects the user in the access form's tree and returns the check box of the right on the settings page.</summary>
        private static CheckBox UserRight(FUserAccess form, User_v3 user, string key)
        {
            // Showing the form and pumping messages lets it fill the users tree before the tree is
            // searched.
            form.Show();
            Application.DoEvents();
            var users = Dialogs.Field<TreeView>(form, "tvUsers");
            users.SelectedNode = Nodes(users.Nodes).Single(n => (n.Tag as User_v3)?.ID == user.ID);
            // A second DoEvents lets the form react to the new selection, so the check box found
            // belongs to this user.
            Application.DoEvents();
            return Dialogs.Find<CheckBox>(form, key);
        }

        /// <summary>
        /// The same depth-first flattening as in UserRightsTests: each node, then all of its
        /// descendants.
        /// </summary>
        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        /// <summary>Posts a one-line document on the store, as the documents form saves it.</summary>
        /// <summary>Shows FMinQuantityChanged's minimums of the store with «Показать» and types one for the good.</summary>
        private static void TypeMinimum(FMinQuantityChanged form, Object_v3 store, Good_v3 good, string minimum)
        {
            form.Show();
            Application.DoEvents();
            Dialogs.Field<ComboBox>(form, "cbObjects").SelectedValue = store.ID;
            // «Показать» must run first so the grid holds the store's rows, each bound to one
            // MinQuantity through DataBoundItem.
            Dialogs.Invoke(form, "btnApply_Click", null, EventArgs.Empty);
            var grid = Dialogs.Field<DataGridView>(form, "dgvMain");
            // Single throws unless exactly one row is bound to the good; the minimum is typed into
            // that row's colMinQuantity cell through Dialogs.Type.
            Dialogs.Type(grid.Rows.Cast<DataGridViewRow>().Single(r => ((MinQuantity)r.DataBoundItem).GoodID == good.ID).Cells["colMinQuantity"], minimum);
        }

        /// <summary>
        /// Posts one row at a purchase price of 40, dated a minute before now. The partner may be
        /// null, as it is for the production test's purchase and sale. If Save fails, the test
        /// fails here.
        /// </summary>
        private static void Book(ECodeOperationType type, Object_v3 store, Partner_v3 partner, Good_v3 good, decimal quantity)
        {
            var helper = new OperationHelper().Init(type, new OperationData { TypeOperation = (int)type, Object = store, Partner = partner, CurrentDocDate = DateTime.Now.AddMinutes(-1) });
            helper.AddRow(new Operation { Good = good, Quantity = quantity, PriceIn = 40 });
            Assert.True(helper.Save());
        }

        /// <summary>The quantity of the good in the store's supplier orders.</summary>
        private decimal Ordered(Object_v3 store, Good_v3 good)
        {
            // COALESCE makes a good with no supplier order count as 0 instead of a database NULL.
            using (var con = new Npgsql.NpgsqlConnection(database.ConnectionString))
            using (var cmd = new Npgsql.NpgsqlCommand("SELECT COALESCE(SUM(quantity), 0) FROM operations WHERE opertype = @type AND objectid = @store AND goodid = @good", con))
            {
                con.Open();
                cmd.Parameters.AddWithValue("type", (int)ECodeOperationType.RequestSupplier);
                cmd.Parameters.AddWithValue("store", store.ID);
                cmd.Parameters.AddWithValue("good", good.ID);
                return Convert.ToDecimal(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Disposes this test's own database once the test is done.
        /// </summary>
        public void Dispose() => database.Dispose();
    }
}
