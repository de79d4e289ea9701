using System;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    /// <summary>
    /// The dictionary jobs of FDictionary (search, group tree, copy, hide and delete) and of the cards it
    /// opens (users, stores, equipment, fast goods creation), each on a database of its own, driven through the forms'
    /// own handlers as FMain_v2's dictionary menu opens them.
    /// </summary>
    public sealed class DictionaryJobsTests : IDisposable
    {
        private readonly ProgramDatabase database = new ProgramDatabase();

        public DictionaryJobsTests()
        {
            // The owner signed in, as the login leaves it.
            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == 1);
        }

        /// <summary>The search box of the goods dictionary narrows the list to the goods whose name matches.</summary>
        [Fact]
        public void SearchNarrowsGoodsList()
        {
            var tea = new Good_v3 { DisplayName = "Чай зелёный" };
            var coffee = new Good_v3 { DisplayName = "Кофе в зёрнах" };
            Assert.True(tea.Add() && coffee.Add());

            using (var form = Open(ECodeDataType.Goods))
            {
                Assert.Contains(coffee.ID, Listed(form));
                Dialogs.Field<Control>(form, "ktbSearch").Text = "чай";
                Dialogs.Invoke(form, "btnSearch_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { tea.ID }, Listed(form));
            }
        }

        /// <summary>The group tree of the goods dictionary creates a group, renames it and deletes it again.</summary>
        [Fact]
        public void GroupTreeCreatesRenamesAndDeletesGroup()
        {
            // The removal question is answered with its first button, Yes.
            using (var dialogs = new Dialogs())
            using (var form = Open(ECodeDataType.Goods))
            {
                var tree = Dialogs.Field<TreeView>(form, "tvDictionary");
                Dialogs.Invoke(form, "tsmiCreateGroup_Click", null, EventArgs.Empty);
                TreeNode node = tree.SelectedNode;
                EndEdit(form, node, "Напитки");
                int id = (int)node.Tag;
                Assert.Equal("Напитки", Group(id)?.Name);

                Dialogs.Invoke(form, "tsmiRenameGroup_Click", null, EventArgs.Empty);
                EndEdit(form, node, "Соки");
                Assert.Equal("Соки", Group(id)?.Name);

                Dialogs.Invoke(form, "tsmiRemoveGroup_Click", null, EventArgs.Empty);
                Assert.Null(Group(id));
                Assert.DoesNotContain(node, tree.Nodes.Cast<TreeNode>());
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
        }

        /// <summary>FDictionary's record menu copies a store through FObjectsEdit, hides the copy and deletes it.</summary>
        [Fact]
        public void StoreCopiedHiddenAndDeletedFromMenu()
        {
            var store = new Object_v3 { DisplayName = "Магазин на Лесной", PrintName = "Магазин на Лесной", GroupID = 1, Status = 1 };
            Assert.True(store.Add());
            Object_v3 copy;

            using (var dialogs = new Dialogs().On("FObjectsEdit", card =>
            {
                Dialogs.Find<Control>(card, "tbDisplayName").Text = "Магазин на Полевой";
                Dialogs.Find<Control>(card, "tbPrintName").Text = "Магазин на Полевой";
                Dialogs.Find<Control>(card, "tbDocPrefix").Text = "МП";
                Dialogs.Invoke(card, "btnSave_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, card.DialogResult);
            }))
            using (var form = Open(ECodeDataType.Objects))
            {
                Select(form, store.ID);
                Dialogs.Invoke(form, "tsmiCopyRecord_cms_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                copy = TeltaRexData.Objects.Single(o => o.DisplayName == "Магазин на Полевой");

                Select(form, copy.ID);
                Dialogs.Invoke(form, "ChangeStatusVisible_Click", Dialogs.Field<ToolStripMenuItem>(form, "tsmiStatusInvisible"), EventArgs.Empty);
                Assert.DoesNotContain(copy.ID, Listed(form));

                Select(form, store.ID);
                Dialogs.Invoke(form, "tsbRemove_Click", null, EventArgs.Empty);
                Assert.DoesNotContain(store.ID, Listed(form));
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            Object_v3.GetObjects();
            Assert.Equal(0, TeltaRexData.Objects.Single(o => o.ID == copy.ID).Status);
            Assert.DoesNotContain(TeltaRexData.Objects, o => o.ID == store.ID);
        }

        /// <summary>
        /// «Оборудование» → «Создать»: in the empty dictionary FEquipmentEdit saves a ФН, and «Изменить», enabled once it
        /// is listed, opens its card. Then the card saves a cash register (type, serial number, model, warranty date,
        /// status «Скрытый», owner and that ФН); the dictionary lists it, and «Изменить» opens the card with those values and
        /// saves a new model as a receipt printer, whose layout the card then shows.
        /// </summary>
        [Fact]
        public void EquipmentCreatedAndReopened()
        {
            string shown = null, layout = null, fnShown = null;
            using (var dialogs = new Dialogs().On("FEquipmentEdit", card =>
            {
                var model = Dialogs.Find<Control>(card, "tbModel");
                if (model.Text.Length > 0)
                {
                    fnShown = model.Text;
                    card.Close();
                    return;
                }
                var type = Dialogs.Find<ComboBox>(card, "cbType");
                type.SelectedIndex = (int)EEquipmentType.FN;
                Dialogs.Invoke(card, "cbType_SelectionChangeCommitted", type, EventArgs.Empty);
                Dialogs.Find<Control>(card, "tbSerialNumber").Text = "7380440700012345";
                model.Text = "ФН-1.1М";
                Dialogs.Invoke(card, "tsbSaveApply_Click", null, EventArgs.Empty);
            }))
            using (var form = Open(ECodeDataType.Equipment))
            {
                var edit = Dialogs.Field<Control>(form, "kbEdit");
                Assert.Equal((0, false), (Listed(form).Length, edit.Enabled));
                Dialogs.Click(Dialogs.Field<Control>(form, "kdbAdd"));
                Assert.True(edit.Enabled);
                Dialogs.Click(edit);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
            Assert.Equal("ФН-1.1М", fnShown);
            Equipment fn = TeltaRexData.Equipment.Single();

            // The owner and the linked ФН are picked in their dictionaries with Enter (the equipment dictionary itself is not modal).
            var owner = new Partner_v3 { DisplayName = "ООО Сервис ККТ", PrintName = "ООО Сервис ККТ", GroupID = 1 };
            Assert.True(owner.Add());
            Partner_v3.GetAll();
            using (var dialogs = new Dialogs().On("FDictionary", picker => { if (picker.Modal)
                DocumentDialogsJobsTests.Pick(picker, ((FDictionary)picker).TypeData == (int)ECodeDataType.Partners ? owner.ID : fn.ID, true); }).On("FEquipmentEdit", card =>
            {
                var type = Dialogs.Find<ComboBox>(card, "cbType");
                var status = Dialogs.Find<ComboBox>(card, "cbStatus");
                var model = Dialogs.Find<Control>(card, "tbModel");
                var warranty = Dialogs.Find<DateTimePicker>(card, "dtpWarrantyDate");
                if (model.Text.Length == 0)
                {
                    type.SelectedIndex = (int)EEquipmentType.KKT;
                    Dialogs.Invoke(card, "cbType_SelectionChangeCommitted", type, EventArgs.Empty);
                    Dialogs.Find<Control>(card, "tbSerialNumber").Text = "0001234567";
                    model.Text = "АТОЛ 30Ф";
                    warranty.Value = new DateTime(2027, 5, 1);
                    status.SelectedIndex = 0;
                    Dialogs.Field<ButtonSpecAny>(card, "bsaOpenOwners").PerformClick();
                    Dialogs.Field<ButtonSpecAny>(card, "bsaOpenEquipment").PerformClick();
                    Assert.Equal((owner.DisplayName, fn.Model), (Dialogs.Find<Control>(card, "tbOwner").Text, Dialogs.Find<Control>(card, "ktbEquipment").Text));
                }
                else
                {
                    shown = $"{type.SelectedIndex}|{Dialogs.Find<Control>(card, "tbSerialNumber").Text}|{model.Text}|{warranty.Value:dd.MM.yyyy}|{status.SelectedIndex}";
                    model.Text = "АТОЛ 55Ф";
                    type.SelectedIndex = (int)EEquipmentType.Soft;
                    Dialogs.Invoke(card, "cbType_SelectionChangeCommitted", type, EventArgs.Empty);
                    layout = Dialogs.Find<Control>(card, "lblWarrantyDate").Text;
                }
                Dialogs.Invoke(card, "tsbSaveApply_Click", null, EventArgs.Empty);
                if (card.DialogResult != DialogResult.OK) card.Close();
            }))
            using (var form = Open(ECodeDataType.Equipment))
            {
                Dialogs.Click(Dialogs.Field<Control>(form, "kdbAdd"));
                var grid = Dialogs.Field<DataGridView>(form, "dgwDictionary");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((Equipment)r.DataBoundItem).ID != fn.ID);
                Assert.Equal("АТОЛ 30Ф", row.Cells["Model"].Value);
                grid.CurrentCell = row.Cells["Model"];
                Dialogs.Click(Dialogs.Field<Control>(form, "kbEdit"));
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
            }

            Assert.Equal(("1|0001234567|АТОЛ 30Ф|01.05.2027|0", "Действует до"), (shown, layout));
            Equipment.GetAll();
            Equipment stored = TeltaRexData.Equipment.Single(e => e.ID != fn.ID);
            Assert.Equal(("АТОЛ 55Ф", 3, EDictionaryStatus.Hidden, new DateTime(2027, 5, 1), owner.ID, fn.ID), (stored.Model, stored.TypeID, stored.Status, stored.WarrantyDate, stored.OwnerID, stored.EquipmentID));
        }

        /// <summary>FUsersEdit, opened by the users dictionary's add button, saves a cashier whose password then signs in.</summary>
        [Fact]
        public void NewUserSignsInWithPassword()
        {
            using (var dialogs = new Dialogs().On("FUsersEdit", card =>
            {
                Dialogs.Find<Control>(card, "tbDisplayName").Text = "Кассир Смирнова";
                Dialogs.Find<Control>(card, "tbPrintName").Text = "Смирнова А.";
                Dialogs.Find<Control>(card, "mtbPassword").Text = "7351";
                Dialogs.Find<ComboBox>(card, "cbRoles").SelectedValue = (int)ERoleName.Оператор;
                Dialogs.Invoke(card, "btnSave_Click", null, EventArgs.Empty);
            }))
            using (var form = Open(ECodeDataType.Users))
            {
                Dialogs.Invoke(form, "tsbAdd_ButtonClick", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            User_v3.GetUsers();
            using (var login = new FAuthorization(false))
            {
                login.Show();
                Dialogs.Field<Control>(login, "tbPassword").Text = "7351";
                Dialogs.Invoke(login, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, login.DialogResult);
                User_v3 user = TeltaRexData.Users.Single(u => u.ID == login.AccessUserID);
                Assert.Equal("Кассир Смирнова", user.DisplayName);
                Assert.Equal((int)ERoleName.Оператор, login.AccessRoleID);
            }
        }

        /// <summary>FFastCreateGoods, opened from the goods dictionary, creates a good from a scanned barcode in the selected group.</summary>
        [Fact]
        public void FastCreateMakesGoodFromBarcode()
        {
            // The barcode catalogues the form asks stay on this machine.
            CurrentSettings_v2.HostOlegon = CurrentSettings_v2.HostNct = "http://127.0.0.1:9";

            using (var dialogs = new Dialogs().On("FFastCreateGoods", fast =>
            {
                Dialogs.Find<Control>(fast, "ktbSearch").Text = "4601234567893";
                Dialogs.Invoke(fast, "btnSearch_Click", null, EventArgs.Empty);
                // The row comes once the catalogue lookup has failed.
                for (DateTime end = DateTime.Now.AddSeconds(20); Dialogs.Find<DataGridView>(fast, "dgvDictionary").Rows.Count == 0 && DateTime.Now < end;)
                    Application.DoEvents();
                Dialogs.Invoke(fast, "btnCreate_Click", null, EventArgs.Empty);
            }))
            using (var form = Open(ECodeDataType.Goods))
            {
                Dialogs.Invoke(form, "tsmiFastCreateGoods_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            TeltaRexData.LoadGoods();
            Good_v3 good = TeltaRexData.Goods.Single(g => g.Barcode == "4601234567893");
            Assert.Equal(1, good.GroupID);
            Assert.False(string.IsNullOrWhiteSpace(good.DisplayName));
        }

        /// <summary>Opens the dictionary as FMain_v2's menu does and shows it.</summary>
        internal static FDictionary Open(ECodeDataType type)
        {
            var form = new FDictionary { TypeData = (int)type };
            form.Show();
            Application.DoEvents();
            return form;
        }

        internal static int[] Listed(FDictionary form) =>
            Dialogs.Field<DataGridView>(form, "dgwDictionary").Rows.Cast<DataGridViewRow>()
                .Select(r => ((IDictionary_v2)r.DataBoundItem).ID).ToArray();

        /// <summary>Clicks the row of a record in the dictionary's grid.</summary>
        internal static void Select(FDictionary form, int id)
        {
            var grid = Dialogs.Field<DataGridView>(form, "dgwDictionary");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((IDictionary_v2)r.DataBoundItem).ID == id);
            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            grid.ClearSelection();
            row.Selected = true;
        }

        /// <summary>Ends the label edit of a tree node with the typed name, as Enter in the node's edit box does.</summary>
        private static void EndEdit(FDictionary form, TreeNode node, string name) =>
            Dialogs.Invoke(form, "tvDictionary_AfterLabelEdit", node.TreeView, new NodeLabelEditEventArgs(node, name));

        private static DictionaryGroups Group(int id) =>
            DictionaryGroups.GetGroupsList(ECodeDataType.Goods).SingleOrDefault(g => g.ID == id);

        public void Dispose() => database.Dispose();
    }
}
