/*
 * Checks that a JSON report template placed in the reports folder appears in the report manager,
 * and that running it lists a partner added just before. The test adds a user and a partner,
 * writes the template, then starts the program with handlers that log in, open the manager from
 * the menu, open the report, apply it and read its grid. The template files are deleted in a
 * finally block whatever happens. The test belongs to the FirstStart collection, so the database
 * and settings from the shared first start are already in place.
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
    [Collection(nameof(FirstStart))]
    public class ReportTests
    {
        private readonly FirstStart start;

        public ReportTests(FirstStart start)
        {
            this.start = start;
        }

        [Fact]
        public void ReportFromTemplateShowsPartnerInPreviewGrid()
        {
            // The user must exist so that the FAuthorization handler below can log in with the
            // same password; if Add returns false the test fails before the program runs.
            var user = new User_v3 { DisplayName = "Проверка отчётов", RoleID = 1, Status = 1, PasswordDecrypt = "6150" };
            Assert.True(user.Add());
            string partnerName = "Партнёр " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Assert.True(new Partner_v3 { DisplayName = partnerName, TypeID = 1, Status = 1 }.Add());

            string reportName = "Отчёт " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string fileName = "test_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".json";
            // The template has one query, and the grid check reads its displayname column by name.
            // The report and group names contain only Cyrillic letters and hex digits, so plain
            // concatenation still gives valid JSON.
            string json = "{ \"Name\": \"" + reportName + "\", \"Group\": \"Проверка\", \"Template\": [ { \"QueryName\": \"Партнёры\", \"Postgres\": \"SELECT id, displayname FROM partners ORDER BY id\" } ] }";
            // The manager lists BaseDirectory + "Reports\\" and the preview reads Path.Combine(BaseDirectory, "Reports", file):
            // one folder on Windows, two under Mono, so the template goes to both.
            string[] files = { Path.Combine(AppDomain.CurrentDomain.BaseDirectory + "Reports\\", fileName), Paths.ResolveReportFile(fileName) };
            foreach (string file in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, json);
            }

            string[] shown = null;
            try
            {
                using (var dialogs = new Dialogs()
                    .On("FAuthorization", f =>
                    {
                        Dialogs.Find<TextBox>(f, "tbPassword").Text = "6150";
                        Dialogs.Find<Button>(f, "btnOK").PerformClick();
                    })
                    .On("FMain_v2", main =>
                    {
                        Form manager = Dialogs.OpenFromMenu(main, "tsmiReports", "tsmiReportManager");
                        TreeView tree = Dialogs.Field<TreeView>(manager, "tvReport");
                        // Report nodes sit one level below group nodes. Single throws if the new
                        // report is missing or is listed twice.
                        TreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Single(n => n.Text == reportName);

                        // The user double-clicks the report: the manager opens the node under the mouse.
                        node.EnsureVisible();
                        Cursor.Position = tree.PointToScreen(new System.Drawing.Point(node.Bounds.X + 5, node.Bounds.Y + node.Bounds.Height / 2));
                        Dialogs.Invoke(manager, "tvReport_DoubleClick", tree, EventArgs.Empty);

                        // The opened report is a Form hosted inside the pnlReport panel, so it is
                        // looked up among the panel's controls.
                        Form preview = Dialogs.Field<Panel>(manager, "pnlReport").Controls.OfType<Form>().Single();
                        Dialogs.Click(Dialogs.Field<Control>(preview, "kbApply"));
                        shown = Dialogs.Field<DataGridView>(preview, "dgvReport").Rows.Cast<DataGridViewRow>()
                            .Select(r => r.Cells["displayname"].Value?.ToString()).ToArray();
                        // Closing the main form lets Program.Run return to the asserts below.
                        main.Close();
                    }))
                {
                    Program.Run();

                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    Assert.Empty(dialogs.Messages);
                }
            }
            finally
            {
                // When both paths name the same file, the second delete finds nothing, and
                // File.Delete allows that without throwing.
                foreach (string file in files)
                    File.Delete(file);
            }

            // This assert runs after the finally block, so the template files are gone even if it
            // fails.
            Assert.Contains(partnerName, shown);
        }
    }
}
