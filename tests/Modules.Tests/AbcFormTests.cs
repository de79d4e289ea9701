/*
 * Checks the ABC analysis window against a sales history written just for it: a bread sold ten at
 * 100 on the Tuesday of each of four weeks, and a candle sold once at 10. The form's date pickers
 * are set to those four weeks, the analysis is started, and both charts are checked in their
 * series and in the pixels actually drawn. Closing the form leads, through a save dialog answered
 * by a handler, to an Excel file. That file is then opened and searched for the bread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ClosedXML.Excel;
using IxvaTo.ABCAnaliz;
using LormeVan.BusinesLogic;
using TeltaRexShop.Tests;
using Xunit;

namespace Modules.Tests
{
    [Collection("Modules")]
    public class AbcFormTests
    {
        /// <summary>fABC opens, computes the classes of a sales history, shows its two charts at once and exports the table to Excel.</summary>
        [Fact]
        public void AbcFormChartsAndExportsTheAnalysis()
        {
            // Four whole weeks from Monday 3 March 2025, apart from the other analysis test's weeks.
            var monday = new DateTime(2025, 3, 3);
            Good_v3 bread = ModulesDatabase.NewGood("Хлеб ржаной", "4600000002011", 100m);
            Good_v3 candle = ModulesDatabase.NewGood("Свеча", "4600000002028", 10m);
            // Reloads the goods cache so the two goods just written are known when the sales are
            // saved.
            TeltaRexData.LoadGoods();
            for (int week = 0; week < 4; week++)
                Sell(bread, 10, 100m, monday.AddDays(week * 7 + 1));
            Sell(candle, 1, 10m, monday.AddDays(2));

            string file = Path.Combine(Path.GetTempPath(), "abc_" + Guid.NewGuid().ToString("N") + ".xlsx");
            // The handler types the temporary path into the save dialog's file name box and
            // presses its save button, both reached through non-public FileDialog fields.
            using (var dialogs = new Dialogs().On("", save =>
            {
                // The save dialog: the user types the file name and presses «Save».
                var dialog = Dialogs.Field<FileDialog>(save, "owner");
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
            }))
            using (var form = new fABC())
            {
                form.Show();
                Application.DoEvents();
                var start = Dialogs.Field<DateTimePicker>(form, "dtpDateStart");
                var end = Dialogs.Field<DateTimePicker>(form, "dtpDateEnd");
                start.Value = monday;
                // Monday plus 27 days is the Sunday that ends the fourth week, so the range spans
                // all 28 days and every sale.
                end.Value = monday.AddDays(27);
                // Ticks both pickers as well as setting their values, as a user filling in both
                // bounds would.
                start.Checked = end.Checked = true;
                Dialogs.Click(Dialogs.Field<Control>(form, "kbPreparing"));

                var total = Dialogs.Field<Chart>(form, "chartTotal");
                var quantity = Dialogs.Field<Chart>(form, "chartQuantity");
                Assert.Equal("По сумме выручки", total.Titles[0].Text);
                // With 4000 against 10, the candle falls in class C and the bread in class A, in
                // that point order.
                Assert.Equal(new[] { "C", "A" }, total.Series["ABC Analysis"].Points.Select(p => p.AxisLabel));
                Assert.Equal(SeriesChartType.Doughnut, quantity.Series["ABC Analysis"].ChartType);
                // What the screen shows once the click is handled: both charts draw their class A slice.
                foreach (Chart chart in new[] { total, quantity })
                    Assert.Contains(Color.FromArgb(255, 154, 60).ToArgb(), Dialogs.OnScreen(chart));

                // The success message is checked right after this click, so the export and its
                // save dialog must run as part of closing.
                Dialogs.Click(Dialogs.Field<Control>(form, "kbClose"));
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Contains(dialogs.Messages, m => m.StartsWith("Файл отчёта успешно сохранён."));
            }

            using (var workbook = new XLWorkbook(file))
            {
                // Looks for a cell anywhere on the first sheet that holds exactly the bread's
                // display name.
                Assert.Contains(workbook.Worksheet(1).CellsUsed(), c => c.GetString() == bread.DisplayName);
            }
            // The temporary file is removed only once every check has passed.
            File.Delete(file);
        }

        private static void Sell(Good_v3 good, decimal quantity, decimal price, DateTime date)
        {
            // Every sale is saved on object 1 and dated with the given day, which is what places
            // it inside or outside the analysed range.
            var opData = new OperationData { Object = TeltaRexData.Objects.First(o => o.ID == 1), CurrentDocDate = date };
            decimal roundSum = 0;
            var helper = new OperationHelper().Init(ECodeOperationType.Sale, opData, 0, EDocStatusType.NotDefined);
            helper.AddRowSale(new Operation { Good = good, Quantity = quantity, PriceOut = price }, ref roundSum);
            Assert.True(helper.Save());
        }
    }
}
