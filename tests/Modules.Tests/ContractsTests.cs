using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Modules.ObleVia;
using LormeVan.UI;
using LormeVan.UI.Controllers;
using Xunit;
using Documents = LormeVan.Modules.ObleVia.Documents;
using TeltaRexShop.Tests;

namespace Modules.Tests
{
    /// <summary>
    /// Contracts with a partner (LormeVan.Modules.ObleVia) through the FContracts window.
    /// </summary>
    [Collection("Modules")]
    public class ContractsTests
    {
        [Fact]
        public void ContractIsCreatedListedForItsPartnerAndTurnedIntoSalesDocument()
        {
            Assert.True(MethodsContracts.AddDocTypes("Договор поставки"));
            int typeId = MethodsContracts.GetDocTypesList().Single(t => t.Name == "Договор поставки").ID;
            var partner = new Partner_v3 { DisplayName = "ООО Покупатель", TypeID = 1, PriceGroupID = 2, GroupID = 1, Birthday = new DateTime(1990, 1, 2) };
            Assert.True(partner.Add());
            Good_v3 good = ModulesDatabase.NewGood("Товар по договору", "4600000000031", 120m);
            Good_v3 second = ModulesDatabase.NewGood("Второй товар по договору", "4600000000048", 80m);

            using (var main = new Form { Size = new System.Drawing.Size(1200, 800) })
            // The plain good has no batches: the batch choice of the sales document is closed.
            using (var dialogs = new Dialogs()
                .On("FDictionary", PickOrganization)
                .On("FAttributes", f => ((IButtonControl)Dialogs.Field<Control>(f, "btnClose")).PerformClick()))
            {
                var pages = new TabControl { Dock = DockStyle.Fill, TabPages = { new TabPage() } };
                main.Controls.Add(pages);
                main.Show();
                Form sales = null;
                // As the main window shows a page: the form on a new tab beside the open one.
                CommonUI.pageHandler = f =>
                {
                    sales = f;
                    var page = new TabPage();
                    page.Controls.Add(f);
                    pages.TabPages.Add(page);
                    pages.SelectedTab = page;
                };

                // A new contract of the type, two goods found by their barcodes, an organization from the dictionary.
                using (var contracts = new FContracts(main, partner))
                {
                    contracts.Show();
                    Application.DoEvents();
                    var item = Dialogs.Field<KryptonContextMenuItems>(contracts, "kcmiCreateOptions").Items
                        .OfType<KryptonContextMenuItem>().Single(i => Convert.ToInt32(i.Tag) == typeId);
                    Dialogs.Invoke(contracts, "Tsmi_Click", item, EventArgs.Empty);
                    foreach (Good_v3 g in new[] { good, second })
                    {
                        Dialogs.Field<KryptonTextBox>(contracts, "ktbSearch").Text = g.Barcode;
                        Dialogs.Invoke(contracts, "btnSearch_Click", null, EventArgs.Empty);
                    }
                    Dialogs.Field<KryptonTextBox>(contracts, "ktbDocNumber").Text = "Д-17";
                    Dialogs.Invoke(contracts, "btnSave_Click", null, EventArgs.Empty);
                    contracts.Close();
                }

                // Opened again for the partner, the window lists the stored contract.
                using (var contracts = new FContracts(main, partner))
                {
                    contracts.Show();
                    Application.DoEvents();
                    Documents doc = Assert.Single(((IList)Dialogs.Field<BindingSource>(contracts, "bsDoc").List).Cast<Documents>());
                    Assert.Equal("Д-17", doc.DocNumber);
                    Assert.Equal(1, doc.OrganizationID);
                    Assert.Equal(new[] { good.ID, second.ID }, doc.DocumentsDetails.Select(d => d.GoodID).ToArray());
                    Assert.Equal(120m, doc.DocumentsDetails[0].PriceOut);

                    Dialogs.Invoke(contracts, "tsmiCreateOffer_Click", null, EventArgs.Empty);
                    Application.DoEvents();
                    contracts.Close();
                }

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                var operations = Assert.IsType<FOperations>(sales);
                Assert.Equal(ECodeOperationType.Sale, operations.opData.OperType);
                var lines = ((IList)Dialogs.Field<BindingSource>(operations, "bsCurrentOperation").List).Cast<Operation>().Where(o => o.Good != null && o.Good.ID != 0).ToList();
                // Both lines and the contract's partner.
                Assert.Equal(new[] { good.ID, second.ID }, lines.Select(o => o.Good.ID).ToArray());
                Assert.Equal(1m, lines[0].Quantity);
                Assert.Equal(120m, lines[0].PriceOut);
                Assert.Equal(partner.ID, operations.opData.Partner.ID);
                // The grid shows the goods' names, their quantities and prices wide enough to read.
                var grid = Dialogs.Field<DataGridView>(operations, "dgvOperation");
                Assert.All(new[] { "DisplayName", "Quantity", "PriceOut" }, c => Assert.True(grid.GetColumnDisplayRectangle(grid.Columns[c].Index, true).Width > 50, c));
                operations.Close();
            }
        }

        /// <summary>
        /// «Типы документов» of FContracts on a database with no type: a type typed into the grid's new row and taken
        /// with Enter, and a second one still being typed, are both saved by «Сохранить и закрыть», with no blank type,
        /// and the first is offered in the «Создать» menu.
        /// </summary>
        [Fact]
        public void TypeAddedInTypesWindowIsOfferedForNewContract()
        {
            foreach (DocumentsTypes type in MethodsContracts.GetDocTypesList())
                Assert.True(MethodsContracts.DeleteDocTypes(type.ID));
            using (var main = new Form())
            using (var dialogs = new Dialogs().On("fTypeDocs", types =>
            {
                var grid = Dialogs.Field<DataGridView>(types, "dgvData");
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["colName"].Index, grid.NewRowIndex, false);
                var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Договор хранения";
                typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { Keys.Enter });
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Договор аренды";
                Dialogs.Field<KryptonButton>(types, "kbSaveAndClose").PerformClick();
            }))
            using (var contracts = new FContracts(main))
            {
                main.Show();
                contracts.Show();
                Dialogs.Invoke(contracts, "tsmiDocTypes_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Contains("Договор хранения", Dialogs.Field<KryptonContextMenuItems>(contracts, "kcmiCreateOptions").Items.OfType<KryptonContextMenuItem>().Select(i => i.Text));
                Assert.Equal(new[] { "Договор хранения", "Договор аренды" }, MethodsContracts.GetDocTypesList().OrderBy(t => t.ID).Select(t => t.Name));
            }
        }

        /// <summary>
        /// «Типы документов» while a contract uses a type: a type typed into the grid's new row is taken back with Delete
        /// before it is saved, and «Сохранить и закрыть» saves no such type.
        /// </summary>
        [Fact]
        public void UnsavedTypeIsDeletedWhileAnotherTypeIsInUse()
        {
            Assert.True(MethodsContracts.AddDocTypes("Договор займа"));
            int used = MethodsContracts.GetDocTypesList().Single(t => t.Name == "Договор займа").ID;
            Assert.True(MethodsContracts.AddDoc(new Documents { DocType = used, DocNumber = "З-1", DocCreatedDate = DateTime.Now, DocStartDate = DateTime.Now, DocEndDate = DateTime.Now }));

            using (var types = new fTypeDocs())
            {
                types.Show();
                var grid = Dialogs.Field<DataGridView>(types, "dgvData");
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["colName"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Договор мены";
                typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { Keys.Enter });
                DataGridViewRow added = grid.Rows.Cast<DataGridViewRow>().Single(r => "Договор мены".Equals(r.Cells["colName"].Value));
                grid.CurrentCell = added.Cells["colName"];
                added.Selected = true;
                // Delete as the keyboard gives it to the grid.
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { Message.Create(grid.Handle, 0x100, (IntPtr)Keys.Delete, IntPtr.Zero) });
                Dialogs.Field<KryptonButton>(types, "kbSaveAndClose").PerformClick();
            }
            Assert.DoesNotContain("Договор мены", MethodsContracts.GetDocTypesList().Select(t => t.Name));
        }

        /// <summary>
        /// The user double-clicks the organization "1" in the dictionary.
        /// </summary>
        private static void PickOrganization(Form dictionary)
        {
            var grid = Dialogs.Field<DataGridView>(dictionary, "dgwDictionary");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["ID"].Value) == 1);
            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            row.Selected = true;
            dictionary.GetType().GetMethod("SelectedRecords", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dictionary, null);
        }
    }
}
