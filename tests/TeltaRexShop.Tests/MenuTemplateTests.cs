/*
 * Runs the whole program once to check the menu templates window on a fresh database. The test
 * adds a user and a priced good, and puts the «Menu» print layout where the program will look for
 * it. It deletes the print settings so the program writes new ones, and restores the old file
 * afterwards. Handlers keyed by form name then log in, open the menu window from the main menu,
 * create a template, a group and a good, and print. The test then checks the grid text and the
 * printed text those handlers recorded.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LormeVan;
using LormeVan.BusinesLogic;
using Xunit;

namespace TeltaRexShop.Tests
{
    /// <summary>
    /// Joining the FirstStart collection makes xUnit share that fixture and keeps these tests from
    /// running in parallel with the collection's other tests.
    /// </summary>
    [Collection(nameof(FirstStart))]
    public class MenuTemplateTests
    {
        /// <summary>
        /// Taking FirstStart only makes xUnit build the fixture before this test runs; nothing from
        /// it is kept.
        /// </summary>
        public MenuTemplateTests(FirstStart start)
        {
        }

        /// <summary>The first menu template of a fresh database is created, gets a group and a good, shows the good in its list and prints through the shipped «Menu» layout of the print settings the program creates.</summary>
        [Fact]
        public void FirstMenuTemplateIsFilledAndPrinted()
        {
            // The password here must match the one the FAuthorization handler types below, or the
            // login fails.
            var user = new User_v3 { DisplayName = "Шаблоны меню", RoleID = 1, Status = 1, PasswordDecrypt = "6152" };
            Assert.True(user.Add());
            var good = new Good_v3 { DisplayName = "Лимонад домашний", PrintName = "Лимонад домашний", MeasureMain = "шт", GroupID = 1, Status = 1 };
            // First throws if the new good has no price row for group 2; that price is set to 150.
            good.Prices.First(p => p.PriceGroupID == 2).Price = 150m;
            Assert.True(good.Add());

            // The settings name the layout .\Documents\Menu.frx beside the program; the test host's BaseDirectory has no
            // closing separator, so the shipped layout is also put where the program looks from here.
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Documents\\");
            // Overwrite is on so that a rerun with the layout already copied does not throw.
            File.Copy(Path.Combine(Paths.Program, "Documents", "Menu.frx"), AppDomain.CurrentDomain.BaseDirectory + "Documents\\Menu.frx", true);
            // The program writes its print settings when there are none.
            string settings = (Paths.PathDataApp + "PrintManager_v2.xml").Replace('\\', '/');
            // The old settings are kept so the finally block can put them back; with none, kept
            // stays null and the program's new file is left.
            string kept = File.Exists(settings) ? File.ReadAllText(settings) : null;
            File.Delete(settings);
            string printed = null, shown = null;
            try
            {
                using (var dialogs = new Dialogs()
                    .On("FAuthorization", f =>
                    {
                        Dialogs.Find<TextBox>(f, "tbPassword").Text = "6152";
                        Dialogs.Find<Button>(f, "btnOK").PerformClick();
                    })
                    .On("FMenuFront", menu =>
                    {
                        // Typing the name and then pressing the new-template button raises the
                        // single confirmation message checked after the run.
                        Dialogs.Field<ComboBox>(menu, "kcbTemplate").Text = "Летнее меню";
                        Dialogs.Click(Dialogs.Field<Control>(menu, "kbNewTempalte"));
                        Dialogs.Invoke(menu, "tsmiCreateGroup_Click", null, EventArgs.Empty);
                        TreeView tree = Dialogs.Field<TreeView>(menu, "tvDictionary");
                        // Node 0 is the group just created; the label edit names it «Напитки»,
                        // which the printout must contain.
                        Dialogs.Invoke(menu, "tvDictionary_AfterLabelEdit", tree, new NodeLabelEditEventArgs(tree.Nodes[0], "Напитки"));
                        Dialogs.Invoke(menu, "btnOpenDictionary_Click", null, EventArgs.Empty);
                        var rows = Dialogs.Field<DataGridView>(menu, "dgvDictionary").Rows;
                        // Joins the row count and the first name, e.g. "1 Лимонад домашний" when
                        // only the picked good is listed.
                        shown = rows.Count + " " + rows[0].Cells["colDisplayName"].FormattedValue;
                        Dialogs.Invoke(menu, "btnPrintMenu_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        menu.Close();
                    })
                    .On("FDictionary", picker =>
                    {
                        var grid = Dialogs.Field<DataGridView>(picker, "dgwDictionary");
                        // Single throws unless the good added above appears exactly once in the
                        // picker.
                        int row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((Good_v3)r.DataBoundItem).ID == good.ID).Index;
                        // The first visible cell is used because a DataGridView refuses a hidden
                        // cell as its current cell.
                        grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        Dialogs.Invoke(picker, "dgwDictionary_CellMouseDoubleClick", grid,
                            new DataGridViewCellMouseEventArgs(grid.CurrentCell.ColumnIndex, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                    })
                    // The preview window of the print.
                    .On("", preview =>
                    {
                        // The preview is expected to hold exactly one TextBox; its text is what
                        // the asserts search.
                        printed = Dialogs.All(preview).OfType<TextBox>().Single().Text;
                        preview.Close();
                    })
                    .On("FMain_v2", main =>
                    {
                        Dialogs.All(main).OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiService")
                            .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiMenuFront").PerformClick();
                        main.Close();
                    }))
                {
                    Program.Run();

                    // The error's text is passed as the message so a failure shows the exception.
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    Assert.Equal(new[] { LormeVan.Resources.Lang.ВыДействительноХотитеСоздатьНовыйШаблон }, dialogs.Messages);
                }
            }
            finally
            {
                // Put back only when a file was there before.
                if (kept != null)
                    File.WriteAllText(settings, kept);
            }

            Assert.Equal("1 Лимонад домашний", shown);
            Assert.Contains("Летнее меню", printed);
            Assert.Contains("Напитки", printed);
            Assert.Contains("Лимонад домашний", printed);
        }
    }
}
