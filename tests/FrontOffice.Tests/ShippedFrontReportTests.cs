/*
 * Drives the cash desk end to end. A sale of two jars is saved for today, the shipped sales report
 * group is copied to where the reports window lists it, and the shop window is opened. A chain of
 * handlers keyed by form name then walks the panel, reports list, report group and filter windows.
 * The text of the report preview is captured and checked for the goods row. The copied folder is
 * removed and the shop window disposed even when the walk fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.Modules.FrontOffice;
using TeltaRexShop.Tests;
using Xunit;

namespace FrontOffice.Tests
{
    [Collection("Front")]
    public sealed class ShippedFrontReportTests
    {
        private readonly FrontFixture front;

        public ShippedFrontReportTests(FrontFixture front)
        {
            this.front = front;
            // Gives the test thread a Windows Forms synchronization context, so work the forms
            // post to the current context has somewhere to go and runs when messages are pumped,
            // as Application.DoEvents does.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>The shipped «Продажи» / «Продажи по товарам», opened from the cash desk's reports and filtered to today, lists today's sales by goods.</summary>
        [Fact]
        public void ShippedFrontReportListsTodaysSalesByGoods()
        {
            Good_v3 jam = front.NewGood("Варенье вишнёвое", 200m);
            var opData = new OperationData { Object = TeltaRexData.Objects.First(o => o.ID == 1), Partner = new Partner_v3(), CurrentDocDate = DateTime.Now };
            var helper = new OperationHelper().Init(ECodeOperationType.Sale, opData, 0, EDocStatusType.NotDefined);
            decimal round = 0;
            // One row of 2 × 200; round starts at 0 and is passed by reference, so the helper may
            // update it.
            helper.AddRowSale(new Operation { Good = jam, Quantity = 2, PriceOut = 200m }, ref round);
            Assert.True(helper.Save());

            // FReports lists BaseDirectory + "FrontReports\\"; the test host's BaseDirectory has no closing separator,
            // so the shipped group is also put where FReports looks from here.
            string listed = AppDomain.CurrentDomain.BaseDirectory + "FrontReports\\Продажи\\";
            Directory.CreateDirectory(listed);
            // Files already present are overwritten, so a copy left by an earlier run does no
            // harm.
            foreach (string file in Directory.GetFiles(Path.Combine(Paths.Program, "FrontReports", "Продажи")))
                File.Copy(file, listed + Path.GetFileName(file), true);
            string preview = null;
            var shop = new FShopStatic();
            try
            {
                shop.Show();
                // Lets the newly shown window handle its pending messages before its handlers are
                // called directly.
                Application.DoEvents();
                using (var dialogs = new Dialogs()
                    .On("FPanelAdv", f => Dialogs.Click(Dialogs.Find<Button>(f, "btnReports")))
                    .On("FReports", f =>
                    {
                        // Picks the report group by its button text; Single fails the test if that
                        // button is missing or repeated.
                        Dialogs.Click(Dialogs.Field<FlowLayoutPanel>(f, "flpReports").Controls.OfType<Button>().Single(b => b.Text == "Продажи"));
                        f.Close();
                    })
                    .On("FReportFront", f =>
                    {
                        Dialogs.Click(Dialogs.Field<FlowLayoutPanel>(f, "flpReports").Controls.OfType<Button>().Single(b => b.Text == "Продажи по товарам"));
                        // The preview is read right after this call returns, so the filter window
                        // it leads to must already have been answered by the FReportFrontFilter
                        // handler.
                        Dialogs.Invoke(f, "btnOK_Click", null, EventArgs.Empty);
                        preview = Dialogs.Field<TextBox>(Dialogs.Field<Control>(f, "pvcControl"), "textBox").Text;
                        f.Close();
                    })
                    .On("FReportFrontFilter", filter =>
                    {
                        // Both today boxes limit the report to today, the date the sale above was
                        // saved with.
                        Dialogs.Find<CheckBox>(filter, "chbTodayStart").Checked = true;
                        Dialogs.Find<CheckBox>(filter, "chbTodayEnd").Checked = true;
                        Dialogs.Click(Dialogs.Find<Control>(filter, "btnPrint"));
                    }))
                {
                    Dialogs.Invoke(shop, "btnPanelAdv_Click", shop, EventArgs.Empty);
                    // Any error recorded by the handlers fails the test here, with its text as the
                    // message.
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                }
            }
            finally
            {
                shop.Close();
                shop.Dispose();
                // Removes the copied group so the next run starts again from the shipped files.
                Directory.Delete(listed, true);
            }

            Assert.Contains("Продажи по товарам", preview);
            // The goods row shows the name and the sold quantity of 2.
            Assert.Contains("Варенье вишнёвое | 2", preview);
        }
    }
}
