/*
 * Drives the main window's marketing menu to build a loyalty rule that moves goods to the 10% VAT
 * group. It then runs that rule on a two-line sale and prints the receipt through a registered
 * fake fiscal printer, checking that every line carries that group's code. The Dialogs handlers
 * act for the user in each window the menu opens: the rule editor adds the VAT-group action and
 * saves, the group picker chooses the 10% row, and the nameless question window records its text.
 * Each test gets its own ProgramDatabase, disposed with the class.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceStandIns;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    /// <summary>
    /// Loyalty rules made from FMain_v2's "Маркетинг" menu and applied to a sale, on a database of its own.
    /// </summary>
    public sealed class MarketingMenuJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class object for every test, so each test gets a fresh database,
        /// which Dispose releases.
        /// </summary>
        private readonly ProgramDatabase database = new ProgramDatabase();

        /// <summary>A wizard rule "change VAT group to 10%" is saved (its script compiles) and the cash desk's receipt prints both goods of the sale with that group's code.</summary>
        [Fact]
        public void VatGroupRuleChangesTheReceiptsVatCode()
        {
            // The active user is set before FMain_v2 is built, taking the test user whose ID is 1.
            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == 1);
            // Single throws unless exactly one VAT is named 10%. Its ID picks the list row below,
            // and its Code is what the receipt assertions look for.
            VAT reduced = TeltaRexData.VATs.Single(v => v.DisplayName == "10%");
            string refusal = null;
            using (var dialogs = new Dialogs()
                .On("FLoyalityRuleEdit", rule =>
                {
                    Dialogs.Field<Control>(rule, "ktbName").Text = "НДС 10%";
                    var tree = Dialogs.Field<TreeView>(rule, "tvMain");
                    // The add-node handler is invoked with the action node selected, as when a
                    // user right-clicks that node.
                    tree.SelectedNode = tree.Nodes["tnItemAction"];
                    var menu = Dialogs.Field<ContextMenuStrip>(rule, "cmsAddNode");
                    // The menu entry is found by the rule type ID in its ItemSimple tag, not by
                    // its caption. Single fails if no entry or two entries match.
                    ToolStripItem vat = menu.Items.Cast<ToolStripItem>().Single(i => ((ItemSimple)i.Tag).ID == (int)ERuleTypes.ChangeVatGroup);
                    // Calling the private click handler opens the group picker, which the
                    // FSelectOperType handler answers.
                    Dialogs.Invoke(rule, "cmsAddNode_ItemClicked", menu, new ToolStripItemClickedEventArgs(vat));
                    Dialogs.Click(Dialogs.Field<Control>(rule, "kbSave"));
                    // Save may close the editor itself, so it is closed here only if it is still
                    // shown, letting the call that opened it return.
                    if (rule.Visible) rule.Close();
                })
                .On("FSelectOperType", groups =>
                {
                    var list = Dialogs.Field<ListBox>(groups, "lbValues");
                    // Selects the row whose ID matches the 10% VAT, then presses OK through its
                    // handler.
                    list.SelectedItem = list.Items.Cast<ItemSimple>().Single(i => i.ID == reduced.ID);
                    Dialogs.Invoke(groups, "btnOK_Click", null, EventArgs.Empty);
                })
                // The task dialog that offers to keep a rule whose script does not compile has no name.
                .On("", question =>
                {
                    // Keeps the first label's text, so a refusal to save the rule fails the test
                    // with a non-null value.
                    refusal = Dialogs.All(question).OfType<Label>().First().Text;
                    question.Close();
                }))
            using (var main = new FMain_v2())
            {
                main.Show();
                var menu = Dialogs.All(main).OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiMarketing");
                // When PerformClick returns, the registered handlers have answered every window it
                // opened, so the asserts below can read what they recorded.
                menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiLoyalityRule").PerformClick();
                // The handler exception, if any, is the assertion message, so it shows in the test
                // output.
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Null(refusal);
                Assert.Empty(dialogs.Messages);
                main.Close();
            }

            // The printer has a unique name and the FakeDevice driver, and StandInOutput names its
            // output file after it.
            var printer = new PrinterDevice { Name = "KKT-" + Guid.NewGuid().ToString("N").Substring(0, 8), Driver = (int)EModelDevice.FakeDevice };
            // The finally block deletes the registry file and reloads it, so later tests do not
            // see this printer.
            DevicesRegistry.Upsert(printer);
            try
            {
                var opData = new OperationData { TypeOperation = (int)ECodeOperationType.Sale, Object = TeltaRexData.Objects.First(), Organization = TeltaRexData.Organizations.First() };
                var rows = new BindingSource();
                // Two lines, 2 × 90 = 180 and 1 × 70 = 70, make 250 in all, which matches the cash
                // payment and the sum passed to ReceiptDataCollection.
                rows.Add(new Operation { Good = new Good_v3 { DisplayName = "Сок яблочный", PrintName = "Сок яблочный", MeasureMain = "шт" }, Quantity = 2, PriceOut = 90, PriceOutNotEdit = 90, PrintName = "Сок яблочный" });
                rows.Add(new Operation { Good = new Good_v3 { DisplayName = "Печенье", PrintName = "Печенье", MeasureMain = "шт" }, Quantity = 1, PriceOut = 70, PriceOutNotEdit = 70, PrintName = "Печенье" });
                // ActivateRules applies the saved rules to the rows for the front office and must
                // return true.
                Assert.True(LoyalityRule.ActivateRules(rows, opData, ELoyaltyTypeStart.FrontOffice));
                foreach (Operation row in rows)
                    ReceiptPrintItem.Add(opData, row, ref opData.IsNotPrintGood);
                opData.Payments.Add(new Payment_v2((int)ECodeTypePay.Cash) { PaySum = 250 });
                var data = new DataTemplate();
                PrinterService.ReceiptDataCollection(data, opData, 1, 250);
                // On failure, data.Response is the message.
                Assert.True(PrinterService.FiscalPrint(data, new DeviceResponseHost()), data.Response);

                // The receipt text is read back from the fake printer's file. Each line must show
                // its quantity, price and sum followed by the code of the 10% group.
                string printed = File.ReadAllText(StandInOutput.FileFor(printer.Name));
                Assert.Contains("2 x 90.00 = 180.00  НДС:" + reduced.Code + " ", printed);
                Assert.Contains("1 x 70.00 = 70.00  НДС:" + reduced.Code + " ", printed);
            }
            finally
            {
                // This runs even when an assertion fails, so the registry never keeps the added
                // printer.
                File.Delete(DevicesRegistry.FilePath);
                DevicesRegistry.Load();
            }
        }

        public void Dispose() => database.Dispose();
    }
}
