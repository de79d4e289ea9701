/*
 * Drives the query console form fConsole_v2 through its UI against a PostgreSQL database from the
 * ConsoleDatabase fixture: connecting, listing databases, running queries, export, history, grid
 * styling, the repair page and server errors. Each test gets a newly shown form; private fields
 * and handlers are reached by reflection. Pump runs the Windows message loop until a condition
 * holds or a timeout passes, which lets the form's async work finish on this thread. Tests that
 * query first call Connect, then Run, and read the results back through the named controls of the
 * tab's Krypton workspace.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClosedXML.Excel;
using ConsoleQueryEditor.Controls;
using Krypton.Navigator;
using Krypton.Toolkit;
using Krypton.Workspace;
using Xunit;

namespace Console.Tests
{
    /// <summary>
    /// xUnit creates one ConsoleDatabase for the whole class but a new instance, and so a new form,
    /// for every test; Dispose closes that form afterwards.
    /// </summary>
    public class ConsoleWindowTests : IClassFixture<ConsoleDatabase>, IDisposable
    {
        private readonly ConsoleDatabase db;
        private readonly fConsole_v2 form;

        public ConsoleWindowTests(ConsoleDatabase db)
        {
            this.db = db;
            // The console names its saved query files after the current time; the program runs with the
            // Russian culture, whose dates hold no '/'.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            // With a Windows Forms synchronization context, the form's awaits resume through the
            // message queue of this thread, which Pump empties with DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            form = new fConsole_v2(new string[0]);
            form.Show();
            // The condition is never true, so this pumps for the full 500 ms to let the new form
            // handle its startup messages.
            Pump(() => false, 500);
        }

        public void Dispose()
        {
            typeof(fConsole_v2).GetField("isClose", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// Returns on success or timeout alike and does not fail by itself; callers assert on the
        /// state afterwards. Sleeping 10 ms between passes keeps the loop from spinning.
        /// </summary>
        private static void Pump(Func<bool> done, int timeoutMs = 30000)
        {
            var until = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private T Field<T>(string name) =>
            (T)typeof(fConsole_v2).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Static is included so static helpers such as DataTableToDelimited are found too; for
        /// those, Invoke ignores the form passed as target.
        /// </summary>
        private object Call(string method, params object[] args) =>
            typeof(fConsole_v2).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(form, args);

        /// Fills the connection page for PostgreSQL and presses "Сохранить/тест подключения".
        private void Connect()
        {
            Field<ComboBox>("cbDataBaseType").SelectedIndex = 2;
            Field<TextBox>("tbSrv").Text = db.Server;
            Field<TextBox>("tbUsr").Text = db.User;
            Field<TextBox>("tbPass").Text = db.Password;
            Field<ComboBox>("cbDatabaseName").Text = db.Name;
            // Cleared first, so the wait below ends only when this connect sets the version anew,
            // and the assert then checks it came from PostgreSQL.
            ConsoleOptions.serverDbVersion = null;
            Call("bSave_Click", Field<Button>("bSave"), EventArgs.Empty);
            Pump(() => ConsoleOptions.serverDbVersion != null);
            Assert.StartsWith("PostgreSQL", ConsoleOptions.serverDbVersion);
        }

        /// Types the query into the active tab and runs it as F5 does.
        private fQuery Run(string sql)
        {
            form.GetFctb(true).Text = sql;
            var task = (Task)Call("RunQueryAsync", false);
            Pump(() => task.IsCompleted);
            Assert.True(task.IsCompleted, "query did not finish");
            // The result lives on the fQuery control of the workspace's active page, the tab the
            // query ran in.
            return (fQuery)form.Controls.OfType<KryptonWorkspace>().First().ActivePage.Controls[0];
        }

        /// <summary>
        /// Result controls are found by their designer names; a renamed control breaks these
        /// helpers.
        /// </summary>
        private static KryptonWorkspaceCell ResultCell(fQuery tab) =>
            (KryptonWorkspaceCell)tab.Controls["kryptonWorkspace1"].Controls["kryptonWorkspaceCell2"];

        private static string MessageText(fQuery tab) =>
            ResultCell(tab).Pages["kpMessage"].Controls["krtbMessage"].Text;

        private static DataGridView[] Grids(fQuery tab)
        {
            var grids = (KryptonWorkspace)ResultCell(tab).Pages["kpGrid"].Controls["tlpGrid"].Controls["kryptonWorkspace2"];
            // Gathers every DataGridView from all pages of all cells of the nested workspace, so
            // an empty array means the query produced no grid.
            return grids.Root.Children.OfType<KryptonWorkspaceCell>().SelectMany(c => c.Pages.Cast<KryptonPage>()).SelectMany(p => p.Controls.OfType<DataGridView>()).ToArray();
        }

        [Fact]
        public void ConnectsAndListsDatabases()
        {
            Connect();

            var databases = Field<ComboBox>("cbDatabaseName");
            Call("cbDatabaseName_DropDown", databases, EventArgs.Empty);

            // The list must hold the test database and leave out the template0 system database.
            Assert.Contains(db.Name, databases.Items.Cast<string>());
            Assert.DoesNotContain("template0", databases.Items.Cast<string>());
        }

        [Fact]
        public void RunsSelectAndUpdateInQueryTab()
        {
            Connect();

            var tab = Run($"SELECT id, name, price FROM {ConsoleDatabase.Table} ORDER BY id");
            var grid = Assert.Single(Grids(tab));
            var table = (DataTable)grid.DataSource;
            Assert.Equal(new[] { "id", "name", "price" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { 1, 2, 3 }, table.Rows.Cast<DataRow>().Select(r => r["id"]));
            Assert.Equal("Молоко", grid.Rows[1].Cells["name"].Value);

            tab = Run($"UPDATE {ConsoleDatabase.Table} SET price = price + 1 WHERE id <= 2");
            Assert.Empty(Grids(tab));
            // Two rows match id <= 2, so the message reports 2.
            Assert.Equal("Запрос выполнен успешно. Затронуто строк: 2.", MessageText(tab));
            // Read straight from the database, so it shows the UPDATE was committed and not only
            // shown.
            Assert.Equal(86.5m, db.Scalar($"SELECT price FROM {ConsoleDatabase.Table} WHERE id = 2"));
        }

        [Fact]
        public void ExportsGridToCsvAndXlsx()
        {
            Connect();
            var grid = Grids(Run($"SELECT id, name FROM {ConsoleDatabase.Table} WHERE id IN (1, 3) ORDER BY id")).Single();
            var table = (DataTable)grid.DataSource;

            // What "Экспорт CSV…" and "Экспорт Excel (.xlsx)…" write to the chosen file.
            var csv = (string)Call("DataTableToDelimited", table, ",", true, true);
            // Replacing the platform newline makes the comparison hold whatever line ending the
            // export uses.
            Assert.Equal("id,name\r\n1,Хлеб\r\n3,Сыр\r\n", csv.Replace(Environment.NewLine, "\r\n"));

            var xlsx = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                // The header takes row 1, so the second data row, id 3, lands in row 3.
                XlsxExporter.WriteXlsx(table, xlsx);
                using var book = new XLWorkbook(xlsx);
                var sheet = book.Worksheets.First();
                Assert.Equal("name", sheet.Cell(1, 2).GetString());
                Assert.Equal(3, sheet.Cell(3, 1).GetValue<int>());
                Assert.Equal("Сыр", sheet.Cell(3, 2).GetString());
            }
            finally
            {
                File.Delete(xlsx);
            }
        }

        [Fact]
        public void QueryShowsInHistoryAndGoesBackToEditor()
        {
            Connect();
            string sql = $"SELECT count(*) FROM {ConsoleDatabase.Table}";
            Run(sql);
            // After Addtab the active editor is a new tab, so the final check reads text that the
            // history's button put there, not the query typed by Run.
            form.Addtab();

            // "История запросов": the last query is listed and "В редактор" puts it into the editor.
            string listed = null;
            // ShowHistory is called on this thread, so the history form is read and its button
            // pressed from timer ticks the message loop handles while the call runs; the tick
            // stops the timer once the form is found.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var history = Application.OpenForms.OfType<HistoryForm>().FirstOrDefault();
                if (history == null)
                    return;
                timer.Stop();
                var grid = history.Controls.OfType<DataGridView>().Single();
                // The first row is expected to be the last query run.
                listed = (string)grid.Rows[0].Cells["QueryPreview"].Value;
                history.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single(b => b.Text == "В редактор").PerformClick();
            };
            timer.Start();
            Call("ShowHistory");
            timer.Stop();

            Assert.Equal(sql, listed);
            Assert.Equal(sql, form.GetFctb(true).Text);
        }

        [Fact]
        public void JoinWithRepeatedColumnNameShowsGrid()
        {
            Connect();
            string box = null;
            // Every 200 ms any other top-level form, such as an error box, is closed and its type
            // recorded; box stays null if none appeared during the join.
            using var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var other in Application.OpenForms.Cast<Form>().Where(f => f != form && f.TopLevel).ToList())
                {
                    box = other.GetType().Name;
                    other.Close();
                }
            };
            timer.Start();

            var tab = Run($"SELECT a.id, b.id, b.name FROM {ConsoleDatabase.Table} a JOIN {ConsoleDatabase.Table} b ON b.id = a.id ORDER BY a.id");

            Assert.Null(box);
            var table = (DataTable)Assert.Single(Grids(tab)).DataSource;
            // Both id columns are kept, giving three columns, and b.id is read by position because
            // its name repeats.
            Assert.Equal(3, table.Columns.Count);
            Assert.Equal(new object[] { 1, 2, 3 }, table.Rows.Cast<DataRow>().Select(r => r[1]));
            Assert.Equal("Сыр", table.Rows[2]["name"]);
        }

        [Fact]
        public void DateLikeCellsKeepTheGridsTextColour()
        {
            Connect();
            var grid = Grids(Run("SELECT timestamp '2024-03-01 10:15:00' AS sold, 2.5 AS quantity, NULL AS note")).Single();
            var styles = new DataGridViewCellStyle[3];
            // Reading FormattedValue raises CellFormatting, so each cell's final style is captured
            // by column.
            grid.CellFormatting += (s, e) => styles[e.ColumnIndex] = e.CellStyle;

            // «01.03.2024 10:15:00» and «2,5» both read as dates: the console gives them its wheat style,
            // and the NULL its orange one. The first cell is the selected one after the query.
            Assert.Equal(new object[] { "01.03.2024 10:15:00", "2,5", "NULL" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue));
            Assert.True(grid.Rows[0].Cells[0].Selected);
            // Both non-NULL values get wheat and the NULL gets dark orange.
            Assert.Equal(new[] { Color.Wheat, Color.Wheat, Color.DarkOrange }, styles.Select(st => st.BackColor));
            // Only the back colour changes: the fore and selection fore colours stay the grid's
            // defaults and fully opaque, the selected first cell included.
            Assert.All(styles, st =>
            {
                Assert.Equal(grid.DefaultCellStyle.ForeColor, st.ForeColor);
                Assert.Equal(255, st.ForeColor.A);
                Assert.Equal(grid.DefaultCellStyle.SelectionForeColor, st.SelectionForeColor);
                Assert.Equal(255, st.SelectionForeColor.A);
            });
        }

        [Fact]
        public void GoodStatusRepairPassesTheZeroQuantityStatusAsItsOwn()
        {
            // «Состояние товара» from the repair menu, with its last status «Не доступен, если количество <= 0» picked.
            Call("cmsRepairFixDB_Click", Field<KryptonContextMenuItem>("cmsGoodStatus"), EventArgs.Empty);
            // The repair opens as the selected page of the active cell in kwMain; no database
            // connection is made first.
            var repair = (fRepairDatabase)Field<KryptonWorkspace>("kwMain").ActiveCell.SelectedPage.Controls[0];
            var status = (ComboBox)repair.Controls.Find("cbRepairType", true).Single();
            // The fourth entry, index 3, must carry the value 4.
            status.SelectedIndex = 3;

            // The status the repair hands to UpdateGoodStatus, which limits status 4 to goods with no quantity.
            Assert.Equal(4, status.SelectedValue);
        }

        [Fact]
        public void FailedQueryShowsServerErrorOnMessagePage()
        {
            Connect();

            var tab = Run("SELECT * FROM no_such_table");

            Assert.Empty(Grids(tab));
            // 42P01 is PostgreSQL's SQLSTATE for an undefined table; the message must also name
            // the table.
            Assert.Contains("42P01", MessageText(tab));
            Assert.Contains("no_such_table", MessageText(tab));
            // The message page is brought to the front so the error is what the user sees.
            Assert.Same(ResultCell(tab).Pages["kpMessage"], ResultCell(tab).SelectedPage);
        }
    }
}
