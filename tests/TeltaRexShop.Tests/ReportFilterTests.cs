using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Krypton.Toolkit;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using Xunit;

namespace TeltaRexShop.Tests
{
    [Collection(nameof(FirstStart))]
    public class ReportFilterTests
    {
        public ReportFilterTests(FirstStart start)
        {
        }

        /// <summary>M15: the shipped «Продажи за период» with a date range, a combo, a partner and a text filter gives the rows they select, charts them, heads its totals and exports them.</summary>
        [Fact]
        public void SalesReportFiltersReachTheQueryAndExport()
        {
            var user = new User_v3 { DisplayName = "Отчёт с фильтрами", RoleID = 1, Status = 1, PasswordDecrypt = "6151" };
            Assert.True(user.Add());
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            Partner_v3 buyer = NewPartner("Покупатель " + tag), other = NewPartner("Другой " + tag);
            Good_v3 tea = NewGood("Чай " + tag), coffee = NewGood("Кофе " + tag);
            Sell(tea, buyer, DateTime.Now);
            Sell(tea, other, DateTime.Now);
            Sell(coffee, buyer, DateTime.Now);
            Sell(tea, buyer, DateTime.Now.AddDays(-10));

            // The manager lists BaseDirectory + "Reports\\"; the test host's BaseDirectory has no closing separator,
            // so the shipped template is also put where the manager looks from here.
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Reports\\");
            string listed = AppDomain.CurrentDomain.BaseDirectory + "Reports\\Sales.json";
            File.Copy(Paths.ResolveReportFile("Sales.json"), listed, true);
            string export = Path.Combine(Path.GetTempPath(), "report_" + tag + ".csv");
            string[] goods = null, partners = null, bars = null, lines = null;
            string tab = null;
            FOperations sale = null;
            bool headed = false;
            using (var dialogs = new Dialogs()
                .On("FAuthorization", f =>
                {
                    Dialogs.Find<TextBox>(f, "tbPassword").Text = "6151";
                    Dialogs.Find<Button>(f, "btnOK").PerformClick();
                })
                .On("FDictionary", picker =>
                {
                    var grid = Dialogs.Field<DataGridView>(picker, "dgwDictionary");
                    int row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((Partner_v3)r.DataBoundItem).ID == buyer.ID).Index;
                    grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Dialogs.Invoke(picker, "dgwDictionary_CellMouseDoubleClick", grid,
                        new DataGridViewCellMouseEventArgs(grid.CurrentCell.ColumnIndex, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                })
                // The save dialog keeps the file name it was given; the user presses «Save».
                .On("", save => Dialogs.All(save).OfType<Button>().Single(b => b.Text == "Save").PerformClick())
                .On("FMain_v2", main =>
                {
                    Form manager = Dialogs.OpenFromMenu(main, "tsmiReports", "tsmiReportManager");
                    TreeView tree = Dialogs.Field<TreeView>(manager, "tvReport");
                    TreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Single(n => n.Text == "Продажи за период");
                    node.EnsureVisible();
                    Cursor.Position = tree.PointToScreen(new System.Drawing.Point(node.Bounds.X + 5, node.Bounds.Y + node.Bounds.Height / 2));
                    Dialogs.Invoke(manager, "tvReport_DoubleClick", tree, EventArgs.Empty);
                    Form preview = Dialogs.Field<Panel>(manager, "pnlReport").Controls.OfType<Form>().Single();

                    Dialogs.Find<DateTimePicker>(preview, "DateStart").Value = DateTime.Today.AddDays(-1);
                    Dialogs.Find<DateTimePicker>(preview, "DateEnd").Value = DateTime.Today;
                    Dialogs.Find<ComboBox>(preview, "DocType").SelectedIndex = 1;
                    Dialogs.Find<KryptonTextBox>(preview, "Partner").ButtonSpecs[0].PerformClick();
                    Dialogs.Find<KryptonTextBox>(preview, "Good").Text = "чай";
                    Dialogs.Click(Dialogs.Field<Control>(preview, "kbApply"));

                    var rows = Dialogs.Field<DataGridView>(preview, "dgvReport").Rows.Cast<DataGridViewRow>().ToList();
                    goods = rows.Select(r => r.Cells["good"].Value?.ToString()).ToArray();
                    partners = rows.Select(r => r.Cells["partner"].Value?.ToString()).ToArray();
                    bars = Dialogs.Field<Chart>(preview, "chart1").Series[0].Points.Select(p => p.AxisLabel).ToArray();
                    // The screen shows the rows' count with its heading («Строк») drawn after the number.
                    var count = Dialogs.Find<KryptonLabel>(preview, "lblRowCount");
                    int[] shown = Dialogs.OnScreen(count);
                    int after = TextRenderer.MeasureText(count.Text, count.Font).Width + 4;
                    headed = Enumerable.Range(0, shown.Length).Any(i => i % count.Width >= after && shown[i] != count.BackColor.ToArgb());
                    Dialogs.Field<SaveFileDialog>(preview, "sfdExport").FileName = export;
                    Dialogs.Invoke(preview, "tsmiExportCSV_Click", null, EventArgs.Empty);
                    // «Открыть документ» on the row opens the sale in FOperations with its line.
                    Dialogs.Invoke(preview, "tsmiOpenOperation_Click", null, EventArgs.Empty);
                    Application.DoEvents();
                    TabPage page = Dialogs.Field<TabControl>(main, "tcPages").SelectedTab;
                    tab = page.Text;
                    sale = page.Controls[0] as FOperations;
                    lines = Dialogs.Field<BindingSource>(sale, "bsCurrentOperation").List.Cast<Operation>().Where(o => o.Good?.ID > 0).Select(o => o.Good.DisplayName).ToArray();
                    main.Close();
                }))
            {
                Program.Run();

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Equal(new[] { "Отчет успешно экспортирован." }, dialogs.Messages);
            }

            File.Delete(listed);
            Assert.Equal(new[] { tea.DisplayName }, goods);
            Assert.Equal(new[] { buyer.DisplayName }, partners);
            Assert.Equal(new[] { tea.DisplayName }, bars);
            Assert.True(headed);
            Assert.Equal(ECodeOperationType.Sale, sale.opData.OperType);
            Assert.StartsWith("РедакцияДокумента " + sale.opData.CurrentDoc + " ", tab);
            Assert.Equal(new[] { tea.DisplayName }, lines);
            string csv = File.ReadAllText(export);
            File.Delete(export);
            Assert.Contains(tea.DisplayName, csv);
            Assert.DoesNotContain(coffee.DisplayName, csv);
        }

        private static Partner_v3 NewPartner(string name)
        {
            var partner = new Partner_v3 { DisplayName = name, TypeID = 1, Status = 1 };
            Assert.True(partner.Add());
            return partner;
        }

        private static Good_v3 NewGood(string name)
        {
            var good = new Good_v3 { DisplayName = name, PrintName = name, MeasureMain = "шт", GroupID = 1, Status = 1 };
            good.Prices.First(p => p.PriceGroupID == 2).Price = 100m;
            Assert.True(good.Add());
            return good;
        }

        private static void Sell(Good_v3 good, Partner_v3 buyer, DateTime date)
        {
            var opData = new OperationData
            {
                Object = TeltaRexData.Objects.First(o => o.ID == 1),
                Partner = buyer,
                CurrentDocDate = date
            };
            decimal roundSum = 0;
            var helper = new OperationHelper().Init(ECodeOperationType.Sale, opData, 0, EDocStatusType.NotDefined);
            helper.AddRowSale(new Operation { Good = good, Quantity = 1, PriceOut = 100m }, ref roundSum);
            Assert.True(helper.Save());
        }
    }
}
