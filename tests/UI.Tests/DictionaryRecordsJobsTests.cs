using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using Npgsql;
using TeltaRexShop.Tests;
using Xunit;
using static UI.Tests.DictionaryJobsTests;

namespace UI.Tests
{
    /// <summary>
    /// Dictionary jobs with more than one record (typed search, the last row hidden and deleted, VAT groups)
    /// and the first records edited from the database wizard, each on a database of its own.
    /// </summary>
    public sealed class DictionaryRecordsJobsTests : IDisposable
    {
        private readonly ProgramDatabase database = new ProgramDatabase();
        private Exception thrown;

        public DictionaryRecordsJobsTests()
        {
            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == 1);
            // What the message loop catches (painting, loading a window) would end the program.
            Application.ThreadException += Caught;
        }

        private void Caught(object sender, ThreadExceptionEventArgs e) => thrown = thrown ?? e.Exception;

        /// <summary>Text typed into the goods dictionary's search box narrows the list once typing pauses.</summary>
        [Fact]
        public void TypedSearchNarrowsGoodsList()
        {
            var tea = new Good_v3 { DisplayName = "Чай зелёный" };
            var coffee = new Good_v3 { DisplayName = "Кофе в зёрнах" };
            Assert.True(tea.Add() && coffee.Add());
            CurrentSettings_v2.AutoSearchDictionary = true;

            using (var form = Open(ECodeDataType.Goods))
            {
                Dialogs.Field<Control>(form, "ktbSearch").Text = "чай";
                for (DateTime end = DateTime.Now.AddSeconds(3); DateTime.Now < end && Listed(form).Length > 1;)
                    Application.DoEvents();
                Assert.Equal(new[] { tea.ID }, Listed(form));
            }
        }

        /// <summary>The goods dictionary hides its last good, then deletes the good that is last after it, and goes on drawing.</summary>
        [Fact]
        public void LastGoodsHiddenAndDeleted()
        {
            var tea = new Good_v3 { DisplayName = "Чай" };
            var coffee = new Good_v3 { DisplayName = "Кофе" };
            Assert.True(tea.Add() && coffee.Add());

            using (var dialogs = new Dialogs())
            using (var form = Open(ECodeDataType.Goods))
            {
                Select(form, coffee.ID);
                Dialogs.Invoke(form, "ChangeStatusVisible_Click", Dialogs.Field<ToolStripMenuItem>(form, "tsmiStatusInvisible"), EventArgs.Empty);
                Application.DoEvents();
                Select(form, tea.ID);
                Dialogs.Invoke(form, "tsbRemove_Click", null, EventArgs.Empty);
                Application.DoEvents();
                Assert.Empty(Listed(form).Intersect(new[] { tea.ID, coffee.ID }));
            }
            Assert.True(thrown == null, thrown?.ToString());
        }

        /// <summary>
        /// «Группы НДС» opens with its groups; FVatsGroupsEdit changes a group's name and rate, and «Создать» shows the
        /// new group once, with no empty row under it.
        /// </summary>
        [Fact]
        public void VatGroupEditedAndCreated()
        {
            var values = new Queue<string[]>(new[] { new[] { "НДС 18%", "18" }, new[] { "НДС 5%", "5" } });
            using (var dialogs = new Dialogs().On("FVatsGroupsEdit", card =>
            {
                string[] typed = values.Dequeue();
                Dialogs.Find<Control>(card, "tbDisplayName").Text = typed[0];
                Dialogs.Find<Control>(card, "tbVatValue").Text = typed[1];
                Dialogs.Invoke(card, "btnSave_Click", null, EventArgs.Empty);
            }))
            using (var form = new FDictionarySpecial { TypeData = ECodeDataType.VatsGroups })
            {
                form.Show();
                Application.DoEvents();
                var grid = Dialogs.Field<DataGridView>(form, "dgvDictionarySpecial");
                Assert.Equal(12, grid.Rows.Count);
                grid.CurrentCell = grid.Rows[1].Cells["Code"];
                Dialogs.Invoke(form, "Edit_Click", null, EventArgs.Empty);
                Dialogs.Invoke(form, "AddRecord_Click", null, EventArgs.Empty);
                Application.DoEvents();
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Equal(13, grid.Rows.Count);
                Assert.Equal("НДС 5%", grid.Rows[12].Cells["DisplayName"].Value);
            }
            Assert.True(thrown == null, thrown?.ToString());
            DataRow group = VATGood.GetVATGroups().Rows[1];
            Assert.Equal("НДС 18%", group["displayname"]);
            Assert.Equal(18m, group["vatvalue"]);
        }

        /// <summary>
        /// «Группы цен» of the goods dictionary: a name typed into the grid's new row, taken with Enter and saved with
        /// «Сохранить и закрыть», gives one new price group, active, and no blank one.
        /// </summary>
        [Fact]
        public void PriceGroupTypedIntoNewRowSaved()
        {
            int[] before = TeltaRexData.PriceGroups.Select(g => g.ID).ToArray();
            using (var dialogs = new Dialogs().On("FDataList", list =>
            {
                var grid = Dialogs.Field<DataGridView>(list, "dgvData");
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Оптовая";
                typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { Keys.Enter });
                Dialogs.Click(Dialogs.Field<Control>(list, "btnOK"));
            }))
            using (var form = Open(ECodeDataType.Goods))
            {
                Dialogs.Invoke(form, "tsmiPricesGroups_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
            Assert.True(thrown == null, thrown?.ToString());
            // A group with no name would fail the reload.
            Assert.True(PriceGroup.GetAll());
            PriceGroup added = Assert.Single(TeltaRexData.PriceGroups, g => !before.Contains(g.ID));
            Assert.Equal(("Оптовая", (byte)1), (added.Name, added.Status));
        }

        /// <summary>
        /// «Тарифы» of FMain_v2's «Справочники» adds a rate for the table picked in its row's list (not the first one
        /// listed); opened again, the rate shows that table's name and is stored with it.
        /// </summary>
        [Fact]
        public void RateTakesPickedTable()
        {
            Assert.True(new Table { Code = "1", DisplayName = "Стол у окна", PrintName = "Стол у окна", Status = 1 }.Add());
            Assert.True(new Table { Code = "2", DisplayName = "Барная стойка", PrintName = "Барная стойка", Status = 1 }.Add());
            Table.GetTables_v2();
            Table picked = null;
            string shown = null;
            using (var main = new FMain_v2())
            {
                main.Show();
                foreach (bool adding in new[] { true, false })
                    using (var dialogs = new Dialogs().On("FRates", rates =>
                    {
                        var grid = Dialogs.Field<DataGridView>(rates, "dgvRates");
                        if (adding)
                        {
                            Dialogs.Click(Dialogs.Field<Control>(rates, "btnAdd"));
                            Dialogs.Type(grid.Rows[0].Cells["colName"], "Вечер");
                            grid.CurrentCell = grid.Rows[0].Cells["colTable"];
                            grid.BeginEdit(true);
                            var tables = (ComboBox)grid.EditingControl;
                            tables.SelectedIndex = tables.Items.Count - 1;
                            picked = (Table)tables.SelectedItem;
                        }
                        shown = grid.Rows[0].Cells["colTable"].FormattedValue as string;
                        Dialogs.Click(Dialogs.Field<Control>(rates, "btnOK"));
                    }))
                    {
                        Dialogs.All(main).OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiDictionaries")
                            .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiRates").PerformClick();
                        Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    }
                main.Close();
            }
            Assert.Equal(picked.DisplayName, shown);
            Rate.GetAll();
            Assert.Equal(picked.ID, Assert.Single(TeltaRexData.Rates).TableID);
        }

        /// <summary>«Изменить» in the tables dictionary saves a table's new place in FTablesEdit and keeps its own print name.</summary>
        [Fact]
        public void TableEditKeepsPrintName()
        {
            var table = new Table { Code = "1", DisplayName = "Стол у окна", PrintName = "Окно", Status = 1 };
            Assert.True(table.Add());
            using (var dialogs = new Dialogs().On("FTablesEdit", card =>
            {
                Dialogs.Find<Control>(card, "tbLocation").Text = "Зал 2";
                Dialogs.Invoke(card, "btnSave_Click", null, EventArgs.Empty);
            }))
            using (var form = Open(ECodeDataType.Tables))
            {
                Select(form, table.ID);
                Dialogs.Invoke(form, "tsbEdit_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
            Table.GetTables_v2();
            Table saved = TeltaRexData.Tables.Single(t => t.ID == table.ID);
            Assert.Equal(("Стол у окна", "Окно", "Зал 2"), (saved.DisplayName, saved.PrintName, saved.Location));
        }

        /// <summary>
        /// «Свойства группы» of the goods dictionary's group tree opens FGoodsGroupEdit, which hides the group at the
        /// front and bars changing its price; the group then reads so.
        /// </summary>
        [Fact]
        public void GoodsGroupPropertiesSaved()
        {
            using (var dialogs = new Dialogs().On("FGoodsGroupEdit", card =>
            {
                Dialogs.Click(Dialogs.Find<CheckBox>(card, "chbGoodsGroupsVisible"));
                Dialogs.Click(Dialogs.Find<CheckBox>(card, "chbGoodsGroupsChangePrice"));
                Dialogs.Invoke(card, "btnSave_Click", null, EventArgs.Empty);
            }))
                OpenNewGoodsGroupProperties(dialogs);
            DictionaryGroups.GetAll(out List<DictionaryGroups> groups, 0, false);
            DictionaryGroups group = groups.Single(g => g.Name == "Напитки");
            Assert.Equal((false, true), (group.IsVisibleFront, group.IsNotAllowedChangePrice));
        }

        /// <summary>«Камера» of FGoodsGroupEdit, on a machine with no camera, leaves «Файл» to load the picture.</summary>
        [Fact]
        public void GoodsGroupCameraWithoutCameraKeepsFileButton()
        {
            bool fileEnabled = false;
            using (var dialogs = new Dialogs().On("FGoodsGroupEdit", card =>
            {
                Dialogs.Find<Button>(card, "kbPhoto").PerformClick();
                fileEnabled = Dialogs.Find<Button>(card, "kbOpenImage").Enabled;
                Dialogs.Invoke(card, "btnCancel_Click", null, EventArgs.Empty);
            }))
                OpenNewGoodsGroupProperties(dialogs);
            Assert.True(fileEnabled);
        }

        /// <summary>Creates the group «Напитки» in the goods dictionary's tree and opens its «Свойства группы» (FGoodsGroupEdit).</summary>
        private static void OpenNewGoodsGroupProperties(Dialogs dialogs)
        {
            using (var form = Open(ECodeDataType.Goods))
            {
                var tree = Dialogs.Field<TreeView>(form, "tvDictionary");
                Dialogs.Invoke(form, "tsmiCreateGroup_Click", null, EventArgs.Empty);
                Dialogs.Invoke(form, "tvDictionary_AfterLabelEdit", tree, new NodeLabelEditEventArgs(tree.SelectedNode, "Напитки"));
                Dialogs.Invoke(form, "tsmiProperiesGroup_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
        }

        /// <summary>
        /// The wizard creates a database, then its «Объект», «Организация», «Партнёр» and «Пользователь» buttons
        /// open the first records' cards, which save the new names that the buttons then show on screen.
        /// </summary>
        [Fact]
        public void WizardSavesFirstRecords()
        {
            string name = "uitest_wizard_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // As the program starts: nobody has signed in yet.
            CurrentSettings_v2.ActiveUser = new User_v3 { ID = 1 };
            var cards = new[] { ("krbObjects", "FObjectsEdit", "tbDisplayName", "Магазин на Садовой"), ("krbOrganization", "FOrganizationsEdit", "tbDisplayName", "ООО Садовая"),
                ("krbPartners", "FPartnersEdit", "ktbDisplayName", "Розничный покупатель"), ("krbUser", "FUsersEdit", "tbDisplayName", "Администратор Петров") };
            var dialogs = new Dialogs();
            foreach (var (_, card, box, text) in cards)
                dialogs.On(card, f =>
                {
                    Dialogs.Find<Control>(f, box).Text = text;
                    Dialogs.Invoke(f, "btnSave_Click", null, EventArgs.Empty);
                    if (f.DialogResult != DialogResult.OK) f.Close();
                });

            try
            {
                using (dialogs)
                using (var wizard = new FMasterDatabase())
                {
                    wizard.Show();
                    Dialogs.Click(Dialogs.Field<Control>(wizard, "kbCreateDatabase"));
                    var databaseType = Dialogs.Field<ComboBox>(wizard, "kcbDatabaseType");
                    databaseType.SelectedIndex = 2;
                    Dialogs.Invoke(wizard, "kcbDatabaseType_SelectionChangeCommitted", databaseType, EventArgs.Empty);
                    Dialogs.Field<Control>(wizard, "ktbServer").Text = "127.0.0.1";
                    Dialogs.Field<Control>(wizard, "ktbPassword").Text = "postgres";
                    Dialogs.Field<Control>(wizard, "ktbDatabaseName").Text = name;
                    Dialogs.Click(Dialogs.Field<Control>(wizard, "kbCreate"));

                    foreach (var (button, _, _, text) in cards)
                    {
                        var card = Dialogs.Field<KryptonButton>(wizard, button);
                        int[] before = Dialogs.OnScreen(card);
                        Dialogs.Click(card);
                        Assert.Equal(text, card.Values.ExtraText);
                        // The card shows the saved name in place of its former extra text.
                        Assert.NotEqual(before, Dialogs.OnScreen(card));
                    }
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                }
                Assert.True(thrown == null, thrown?.ToString());
                Object_v3.GetObjects();
                Organization_v3.GetOrganizations();
                Partner_v3.GetAll();
                User_v3.GetUsers();
                Assert.Equal(cards.Select(c => c.Item4), new[] { TeltaRexData.Objects.Single(o => o.ID == 1).DisplayName, TeltaRexData.Organizations.Single(o => o.ID == 1).DisplayName,
                    TeltaRexData.Partners.Single(p => p.ID == 1).DisplayName, TeltaRexData.Users.Single(u => u.ID == 1).DisplayName });
            }
            finally
            {
                NpgsqlConnection.ClearAllPools();
                using (var con = new NpgsqlConnection("Host=127.0.0.1;Username=postgres;Password=postgres;Database=postgres"))
                using (var cmd = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{name}\" WITH (FORCE)", con))
                {
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
            Application.ThreadException -= Caught;
            database.Dispose();
        }
    }
}
