/*
 * Tests that drive the back office's marketing forms (beer taps, loyalty rules, the
 * biggest-benefit table and the alcohol sale ban) by calling their private handlers, while a
 * Dialogs object answers each window the forms open, matched by form name. Each test first changes
 * the forms and then checks the result twice: in the form itself, and again after the data is
 * reloaded from the database through calls such as BeerTap.GetAll, LoyaltySystem.GetAll or
 * Settings.Load. The loyalty tests share two helpers. SaveDiscountRuleOnDates builds and saves a
 * rule through FLoyalityRuleEdit. DiscountOfSale runs every saved rule over a one-row sale and
 * returns that row's discount.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LormeVan;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    /// <summary>
    /// The beer taps, loyalty rules and promotions of the back office, each on a database of its own,
    /// driven through the forms' own handlers.
    /// </summary>
    public sealed class MarketingJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test gets a database of
        /// its own, and Dispose releases it when the test ends.
        /// </summary>
        private readonly ProgramDatabase database = new ProgramDatabase();

        /// <summary>
        /// «Пивные краны» → «Создать»: FBeerTapEdit refuses a bottled beer and saves a tap of a draught beer picked in the goods
        /// dictionary at the only store;
        /// the cash desk, started as the program starts, offers «Контроль кранов» in «Ещё», whose FBeerTapControl lists
        /// the tap and connects a scanned keg mark to it; the tap keeps the mark, and its tile shows the keg's 50 litres at once.
        /// </summary>
        [Fact]
        public void BeerTapConnectsScannedKeg()
        {
            // This must be set before any form opens, so that the dictionary and the cash desk run
            // as the user with ID 1. First throws if that user is not loaded.
            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == 1);
            var beer = new Good_v3 { DisplayName = "Пиво светлое разливное", Barcode = "4600000000017", MeasureMain = "л" };
            Assert.True(beer.Add());
            // The kind of a good is stored as a GoodType property whose value is the subtype
            // number as text. Draught beer is the kind the tap card must accept, and bottled beer
            // is the kind it must refuse.
            GoodProperty_v3.AddUpdate(beer.ID, ((int)EGoodSubType.DraftBeer).ToString(), (int)EPropertyType.GoodType);
            var bottled = new Good_v3 { DisplayName = "Пиво светлое бутылочное", Barcode = "4600000000024", MeasureMain = "л" };
            Assert.True(bottled.Add());
            GoodProperty_v3.AddUpdate(bottled.ID, ((int)EGoodSubType.Beer).ToString(), (int)EPropertyType.GoodType);
            // The FDictionary handler captures this variable and reads it only when the dictionary
            // opens. The first «Создать» therefore offers the bottled beer, and the change at 476
            // makes the second one pick the draught beer. The handler picks only when the
            // dictionary is modal, so the tap list itself is left alone.
            Good_v3 picked = bottled;
            // The card handler fills the name, opens the goods dictionary and saves, all in the
            // one modal pass that «Создать» starts.
            using (var dialogs = new Dialogs()
                .On("FBeerTapEdit", card =>
                {
                    Dialogs.Find<Control>(card, "ktbName").Text = "Кран 1";
                    Dialogs.Invoke(card, "bsaOpenGoods_Click", null, EventArgs.Empty);
                    Dialogs.Invoke(card, "tsbSaveApply_Click", null, EventArgs.Empty);
                    // When the save is refused, the card stays open without an OK result. It is
                    // closed here so that the modal card does not block the test.
                    if (card.DialogResult != DialogResult.OK) card.Close();
                })
                .On("FDictionary", goods => { if (goods.Modal) DocumentMenuJobsTests.Pick(goods, picked.ID); }))
            using (var taps = DictionaryJobsTests.Open(ECodeDataType.BeerTaps))
            {
                Dialogs.Click(Dialogs.Field<Control>(taps, "kdbAdd"));
                // Reloading from the database shows that the refused card wrote no tap at all.
                BeerTap.GetAll();
                Assert.Empty(TeltaRexData.BeerTaps);
                picked = beer;
                Dialogs.Click(Dialogs.Field<Control>(taps, "kdbAdd"));
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }
            // Single throws unless exactly one tap was saved, which is the draught one.
            BeerTap tap = TeltaRexData.BeerTaps.Single();
            // Objects.Single also asserts that the database has only one store, so the tap could
            // go to no other.
            Assert.Equal((beer.ID, TeltaRexData.Objects.Single().ID), (tap.GoodID, tap.ObjectID));
            // The test types the same mark at the cash desk and then compares it with what the
            // reloaded tap stores.
            string mark = "0104600000000017215Abc1De\u001d93XyZ1";

            // The cash desk is a program of its own: it starts with no taps in memory and stops at the licence check.
            TeltaRexData.BeerTaps.Clear();
            // Both the visible list and its OriginalList are emptied, so the cash desk cannot find
            // the tap left in memory by the back office.
            TeltaRexData.BeerTaps.OriginalList.Clear();
            // A Dialogs with no handlers still takes in any window that Start shows. The false
            // result is the expected outcome here, not a failure.
            using (new Dialogs())
                Assert.False(Program.Start(new[] { "/DravobexMode" }));
            // The tile text is read inside the handler, while FBeerTapControl is still open, and
            // asserted after every dialog has closed.
            string shown = null;
            using (var dialogs = new Dialogs()
                .On("FPanelAdv", panel =>
                {
                    var button = Dialogs.Find<Button>(panel, "btnBeerTapControl");
                    // The panel must show the button before it is clicked, because a hidden button
                    // would make the click prove nothing.
                    Assert.True(button.Visible, "«Контроль кранов» is not in the panel");
                    Dialogs.Click(button);
                })
                .On("FBeerTapControl", form =>
                {
                    // Each tile carries its BeerTap in Tag, so the ID list shows that the form
                    // lists exactly the saved tap.
                    Assert.Equal(new[] { tap.ID }, Dialogs.Field<FlowLayoutPanel>(form, "flpBeerTaps").Controls.Cast<Control>().Select(c => ((BeerTap)c.Tag).ID));
                    Dialogs.Field<Control>(form, "ktbSearch").Text = mark;
                    // The search handler takes the typed mark and opens FBeerTapOpenClose, which
                    // is answered by pressing «Применить».
                    Dialogs.Invoke(form, "btnSearch_Click", null, EventArgs.Empty);
                    shown = Dialogs.Field<Label>(Dialogs.Field<FlowLayoutPanel>(form, "flpBeerTaps").Controls[0], "lblInfo").Text;
                    // Closing the control form lets the modal chain unwind back to the panel and
                    // the shop.
                    form.Close();
                })
                .On("FBeerTapOpenClose", keg => Dialogs.Invoke(keg, "btnApply_Click", null, EventArgs.Empty)))
            using (var shop = new FShopStatic())
            {
                shop.Show();
                Application.DoEvents();
                // The shop is passed as sender, and this handler opens FPanelAdv, which starts the
                // whole chain of dialogs above.
                Dialogs.Invoke(shop, "btnPanelAdv_Click", shop, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            BeerTap.GetAll();
            Assert.Equal(mark, TeltaRexData.BeerTaps.Single(b => b.ID == tap.ID).Mark);
            // The tile's text was taken right after the scan, so "50 / 50" shows that the keg's
            // volume is displayed without a reload.
            Assert.Equal("50 / 50", shown);
        }

        /// <summary>FBeerTapControl laid over the cash desk with no outlet given lists the taps of every outlet, and a scanned
        /// keg mark connects to the tap of its beer.</summary>
        [Fact]
        public void BeerTapControlWithoutOutletConnectsScannedKeg()
        {
            var beer = new Good_v3 { DisplayName = "Пиво тёмное разливное", Barcode = "4600000000017", MeasureMain = "л" };
            Assert.True(beer.Add());
            GoodProperty_v3.AddUpdate(beer.ID, ((int)EGoodSubType.DraftBeer).ToString(), (int)EPropertyType.GoodType);
            // The beer is loaded into memory before the tap refers to it.
            TeltaRexData.LoadGoods();
            var tap = new BeerTap { DisplayName = "Кран 2", GoodID = beer.ID, ObjectID = TeltaRexData.Objects.Single().ID, Status = (int)EDictionaryStatus.Available };
            Assert.True(tap.Add());
            // GetAll puts the new tap into the in-memory list that FBeerTapControl lists.
            BeerTap.GetAll();
            string mark = "0104600000000017215Abc1De\u001d93XyZ1";

            using (var dialogs = new Dialogs().On("FBeerTapOpenClose", keg => Dialogs.Invoke(keg, "btnApply_Click", null, EventArgs.Empty)))
            using (var shop = new FShopStatic())
            {
                // The cash desk is shown first, so the control form opens over a live desk.
                shop.Show();
                using (var form = new FBeerTapControl(true))
                {
                    form.Show();
                    Application.DoEvents();
                    Dialogs.Field<Control>(form, "ktbSearch").Text = mark;
                    // The scan goes through the same search handler as at the cash desk, and the
                    // keg dialog is answered by «Применить».
                    Dialogs.Invoke(form, "btnSearch_Click", null, EventArgs.Empty);
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                }
            }

            BeerTap.GetAll();
            // The mark is read back from the database, not from the form.
            Assert.Equal(mark, TeltaRexData.BeerTaps.Single(b => b.ID == tap.ID).Mark);
        }

        /// <summary>FLoyalityRuleEdit saves a wizard rule "discount 15%"; with the rules on, FOperations' preview of a
        /// two-line sale shows the discount on both rows and the posted sale keeps it.</summary>
        [Fact]
        public void LoyaltyRuleDiscountAppliesToSaleDocument()
        {
            var good = new Good_v3 { DisplayName = "Шоколад" };
            Assert.True(good.Add());
            TeltaRexData.LoadGoods();

            // A new action asks for its value in FCheckPrice, and AnswerValue15 fills in 15 there.
            using (var dialogs = AnswerValue15())
            using (var form = new FLoyalityRuleEdit())
            {
                form.Show();
                Application.DoEvents();
                Dialogs.Field<Control>(form, "ktbName").Text = "Скидка 15%";
                var tree = Dialogs.Field<TreeView>(form, "tvMain");
                // Actions are added under the tnItemAction root, so the menu click below adds the
                // discount as an action of the rule.
                tree.SelectedNode = tree.Nodes["tnItemAction"];
                var menu = Dialogs.Field<ContextMenuStrip>(form, "cmsAddNode");
                // The menu item is found by the ID in its ItemSimple tag. Single throws if none or
                // several items match.
                ToolStripItem discount = menu.Items.Cast<ToolStripItem>().Single(i => ((ItemSimple)i.Tag).ID == (int)ERuleTypes.ChangeDiscount);
                Dialogs.Invoke(form, "cmsAddNode_ItemClicked", menu, new ToolStripItemClickedEventArgs(discount));
                // Saving must end with an OK result and no message, which would otherwise report a
                // refused rule.
                Dialogs.Click(Dialogs.Field<Control>(form, "kbSave"));
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // A sale of two goods with the rules on: the preview shows the discount on both rows, posting stores it.
            var biscuits = new Good_v3 { DisplayName = "Печенье" };
            Assert.True(biscuits.Add());
            var store = new Object_v3 { DisplayName = "Магазин", Status = 1 };
            var buyer = new Partner_v3 { DisplayName = "ООО Покупатель", PrintName = "ООО Покупатель" };
            Assert.True(store.Add() && buyer.Add());
            // The purchase is dated a minute earlier, so the sale made now comes after it and both
            // goods have five in stock.
            var purchase = new OperationHelper().Init(ECodeOperationType.Purchase, new OperationData { TypeOperation = (int)ECodeOperationType.Purchase, Object = store, CurrentDocDate = DateTime.Now.AddMinutes(-1) });
            purchase.AddRow(new Operation { Good = good, Quantity = 5, PriceIn = 100 });
            purchase.AddRow(new Operation { Good = biscuits, Quantity = 5, PriceIn = 50 });
            Assert.True(purchase.Save());
            // The caches are reloaded so that the forms know the new good, store and buyer.
            TeltaRexData.LoadGoods();
            Object_v3.GetObjects();
            Partner_v3.GetAll();
            // The flag that turns the price rules on for FOperations.
            CurrentSettings_v2.UsePricesRules = true;

            // The first dictionary pick is the chocolate and every later one is the biscuits, so
            // the two rows of the sale get different goods.
            int picked = 0;
            using (var dialogs = new Dialogs()
                .On("FDictionary", picker => DocumentMenuJobsTests.Pick(picker, picked++ == 0 ? good.ID : biscuits.ID))
                .On("FAttributes", batches => Dialogs.Find<Button>(batches, "btnClose").PerformClick())
                .On("FPay", pay => Dialogs.Click(Dialogs.Field<Control>(pay, "btnOK"))))
            using (var form = new FOperations((int)ECodeOperationType.Sale))
            {
                // The shared FillSale helper fills the store, the buyer and the rows, and the
                // handlers above answer the pickers it opens.
                DocumentCopyJobsTests.FillSale(form, store, buyer, "200");
                var grid = Dialogs.Field<DataGridView>(form, "dgvOperation");
                Dialogs.Invoke(form, "tsbViewPricesRules_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                // The blank entry row has an empty DisplayName and is skipped. "0" formatting
                // turns 15.00 into "15".
                Assert.Equal(new[] { "15", "15" }, grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["DisplayName"].Value?.ToString() != "").Select(r => Convert.ToDecimal(r.Cells["Discount"].Value).ToString("0")).ToArray());
                Dialogs.Invoke(form, "tsbViewPricesRules_Click", null, EventArgs.Empty);
                Dialogs.Invoke(form, "tsbSaveApply_Click", null, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
            }
            // Document number 1 is the first sale of the store created above, made on this
            // machine.
            Document sale = Document.GetDocument(store.DocPrefix, 1, store.ID, (int)ECodeOperationType.Sale, Environment.MachineName);
            // The posted items are reloaded from the database, so the discount outlives the form.
            Assert.Equal(new[] { 15m, 15m }, sale.Items.Select(i => i.Discount).ToArray());
        }

        /// <summary>A rule whose two conditions are set in FConditionOptions, dates from today on and only tomorrow's
        /// weekday, gives today's sale no discount.</summary>
        [Fact]
        public void LoyaltyRuleNeedsAllItsConditions()
        {
            // The weekday condition is set to tomorrow, so it never holds today. With both
            // conditions required, the result is 0.
            SaveDiscountRuleOnDates(false);
            Assert.Equal(0m, DiscountOfSale());
        }

        /// <summary>A rule whose condition "tomorrow's weekday" has the alternative "or dates from today on" gives today's
        /// sale its discount.</summary>
        [Fact]
        public void LoyaltyRuleTakesAnyOfItsAlternatives()
        {
            // Here the date range hangs under the weekday condition as its alternative. The range
            // holds today, so 15% applies.
            SaveDiscountRuleOnDates(true);
            Assert.Equal(15m, DiscountOfSale());
        }

        /// <summary>A rule with two groups of alternatives, "tomorrow's weekday or dates from today on" and "the given
        /// operation or the partner's turnover of 1", gives today's sale no discount when the operation is a purchase,
        /// and a second such rule of a sale gives it its discount.</summary>
        [Fact]
        public void LoyaltyRuleTakesOneAlternativeOfEachGroup()
        {
            // The weekday or date group holds, but the operation group names a purchase and the
            // sale does not match it, so the result is 0.
            SaveDiscountRuleOnDates(true, ECodeOperationType.Purchase);
            Assert.Equal(0m, DiscountOfSale());
            // The second rule is saved beside the first one and names a sale, so DiscountOfSale
            // now finds a rule that matches.
            SaveDiscountRuleOnDates(true, ECodeOperationType.Sale);
            Assert.Equal(15m, DiscountOfSale());
        }

        /// <summary>Where the comma separates decimals, a rule "discount 12,5" gives the sale 12.5%.</summary>
        [Fact]
        public void LoyaltyRuleTakesFractionalDiscountWithCommaSeparator()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // The culture is switched to one whose decimal separator is a comma, and the finally
            // block restores it so later tests do not inherit it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                // With only the discount action and no condition, the rule applies to any sale.
                // 12,5 must then be read as 12.5 under ru-RU.
                SaveDiscountRuleOnDates(false, types: new[] { ERuleTypes.ChangeDiscount }, discount: "12,5");
                Assert.Equal(12.5m, DiscountOfSale());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Builds and saves one discount rule through FLoyalityRuleEdit. The handlers answer each
        /// option window the added nodes open, and operation and types choose which nodes are
        /// added.
        /// </summary>
        private static void SaveDiscountRuleOnDates(bool datesAsAlternative, ECodeOperationType? operation = null, ERuleTypes[] types = null, string discount = "15")
        {
            using (var dialogs = new Dialogs()
                .On("FConditionOptions", options =>
                {
                    // Only tomorrow's weekday is checked, so for today this condition is always
                    // false. For example, on a Monday the box with ID 2, Tuesday, is checked.
                    if (options.Text == "Дни недели")
                    {
                        var days = Dialogs.Field<CheckedListBox>(options, "clbDays");
                        days.SetItemChecked(days.Items.Cast<ItemSimple>().ToList().FindIndex(d => d.ID == (int)DateTime.Today.AddDays(1).DayOfWeek), true);
                    }
                    if (options.Text == "Оборот партнёра")
                    {
                        // Both bounds are set to 1, the partner turnover that the test case names.
                        Dialogs.Field<NumericUpDown>(options, "nudFrom").Value = Dialogs.Field<NumericUpDown>(options, "nudTo").Value = 1;
                    }
                    Dialogs.Click(Dialogs.Field<Control>(options, "btnOK"));
                })
                .On("FSelectOperType", select =>
                {
                    // This only runs when OperType was added, which takes operation to be
                    // non-null, so the cast is reached only with a value.
                    var values = Dialogs.Field<ListBox>(select, "lbValues");
                    values.SelectedIndex = values.Items.Cast<ItemSimple>().ToList().FindIndex(o => o.ID == (int)operation);
                    Dialogs.Invoke(select, "btnOK_Click", null, EventArgs.Empty);
                })
                // The task dialog that offers to keep a rule whose script does not compile has no name.
                .On("", question => question.Close())
                .On("FCheckPrice", value =>
                {
                    // The text is typed as it is, so a comma reaches the form and is parsed in the
                    // current culture.
                    Dialogs.Field<Control>(value, "tbValue").Text = discount;
                    Dialogs.Invoke(value, "btnOK_Click", null, EventArgs.Empty);
                }))
            using (var form = new FLoyalityRuleEdit())
            {
                form.Show();
                Application.DoEvents();
                Dialogs.Field<Control>(form, "ktbName").Text = "Скидка по датам";
                var tree = Dialogs.Field<TreeView>(form, "tvMain");
                var menu = Dialogs.Field<ContextMenuStrip>(form, "cmsAddNode");
                // Without explicit types, the discount, weekday and date range are added, plus the
                // operation type and turnover when operation is given. Take(3) or Take(5) cuts the
                // list.
                foreach (var type in types ?? new[] { ERuleTypes.ChangeDiscount, ERuleTypes.DaysOfWeek, ERuleTypes.DateRange, ERuleTypes.OperType, ERuleTypes.PartnerTurnover }.Take(operation == null ? 3 : 5))
                {
                    // The discount goes under tnItemAction. As an alternative, the date range goes
                    // under the weekday node at Nodes[0]. The turnover goes under Nodes[1], which
                    // is the operation type node when the dates are alternatives, so each pair
                    // forms one group.
                    tree.SelectedNode = type == ERuleTypes.ChangeDiscount ? tree.Nodes["tnItemAction"] : type == ERuleTypes.DateRange && datesAsAlternative ? tree.Nodes["tnOperation"].Nodes[0] : type == ERuleTypes.PartnerTurnover ? tree.Nodes["tnOperation"].Nodes[1] : tree.Nodes["tnOperation"];
                    ToolStripItem item = menu.Items.Cast<ToolStripItem>().Single(i => ((ItemSimple)i.Tag).ID == (int)type);
                    Dialogs.Invoke(form, "cmsAddNode_ItemClicked", menu, new ToolStripItemClickedEventArgs(item));
                }
                // An OK result after saving shows that the rule was stored and not refused.
                Dialogs.Click(Dialogs.Field<Control>(form, "kbSave"));
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        /// <summary>FLoyalityRuleEdit: an item action added while another is selected goes in beside it, and the selected one keeps its type.</summary>
        [Fact]
        public void LoyaltyRuleActionAddedBesideSelectedAction()
        {
            using (var dialogs = AnswerValue15())
            using (var form = new FLoyalityRuleEdit())
            {
                form.Show();
                Application.DoEvents();
                var tree = Dialogs.Field<TreeView>(form, "tvMain");
                var menu = Dialogs.Field<ContextMenuStrip>(form, "cmsAddNode");
                // The first action is added with the action root selected.
                tree.SelectedNode = tree.Nodes["tnItemAction"];
                foreach (var type in new[] { ERuleTypes.ChangeDiscount, ERuleTypes.ChangePriceModifier })
                {
                    ToolStripItem item = menu.Items.Cast<ToolStripItem>().Single(i => ((ItemSimple)i.Tag).ID == (int)type);
                    Dialogs.Invoke(form, "cmsAddNode_ItemClicked", menu, new ToolStripItemClickedEventArgs(item));
                    // The action just added is selected.
                    tree.SelectedNode = tree.Nodes["tnItemAction"].LastNode;
                }
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                // Both actions must sit directly under the root, in the order they were added and
                // with their own types.
                Assert.Equal(new[] { (int)ERuleTypes.ChangeDiscount, (int)ERuleTypes.ChangePriceModifier },
                    tree.Nodes["tnItemAction"].Nodes.Cast<TreeNode>().Select(n => ((ConditionNode)n.Tag).TypeId).ToArray());
            }
        }

        /// <summary>Dialogs that answer the value window FCheckPrice of a new action with 15.</summary>
        private static Dialogs AnswerValue15() => new Dialogs().On("FCheckPrice", value =>
        {
            Dialogs.Field<Control>(value, "tbValue").Text = "15";
            Dialogs.Invoke(value, "btnOK_Click", null, EventArgs.Empty);
        });

        /// <summary>
        /// Runs every saved rule over one row of chocolate at 90, for the first store and partner,
        /// from the back office, and returns that row's discount.
        /// </summary>
        private static decimal DiscountOfSale()
        {
            // The rules are reloaded, so DiscountOfSale also sees every rule saved earlier in the
            // same test.
            LoyaltySystem.GetAll();
            var rows = new BindingSource();
            rows.Add(new Operation { Good = new Good_v3 { DisplayName = "Шоколад" }, Quantity = 1, PriceOut = 90, PriceOutNotEdit = 90 });
            var opData = new OperationData { TypeOperation = (int)ECodeOperationType.Sale, Object = TeltaRexData.Objects.First(), Partner = TeltaRexData.Partners.First() };
            // ActivateRules must succeed. It writes the discount into the row in place, and that
            // row is then read back.
            Assert.True(LoyalityRule.ActivateRules(rows, opData, ELoyaltyTypeStart.BackOffice));
            return ((Operation)rows[0]).Discount;
        }

        /// <summary>FMaxBenefit saves a row "pensioners 20% all day"; the saved rules give a confirmed pensioner 20%.</summary>
        [Fact]
        public void MaxBenefitRowIsSavedAndMatched()
        {
            using (var dialogs = new Dialogs().On("FMaxBenefitRow", row =>
            {
                // The dialog edits its private row field. The period from midnight to 23:59 covers
                // the whole day.
                var edited = Dialogs.Field<FMaxBenefit.BenefitGridRow>(row, "row");
                edited.Percent = 20m;
                edited.FromTime = DateTime.Today;
                edited.ToTime = DateTime.Today.AddHours(23).AddMinutes(59);
                // Setting the result closes the modal row dialog and keeps the edited row.
                row.DialogResult = DialogResult.OK;
            }))
            using (var form = new FMaxBenefit())
            {
                form.Show();
                Application.DoEvents();
                Dialogs.Click(Dialogs.Field<Control>(form, "kbAddRow"));
                Dialogs.Click(Dialogs.Field<Control>(form, "kbSave"));
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            MaxBenefitSettings saved = MaxBenefitSettings.Load(true);
            // Noon lies inside the row's period, so only the buyer's flags decide the result.
            var noon = DateTime.Today.AddHours(12);
            Assert.Equal(20m, saved.MatchPercent(noon, new MaxBenefitFlags { Pensioner = true }, 1));
            // A student gets 0, so the time alone does not make the row match.
            Assert.Equal(0m, saved.MatchPercent(noon, new MaxBenefitFlags { Student = true }, 1));
        }

        /// <summary>FAlcoholSaleBan saves a ban for today; the cash desk then refuses a scanned bottle of alcohol.</summary>
        [Fact]
        public void AlcoholSaleBanRefusesSaleAtCashDesk()
        {
            var wine = new Good_v3 { DisplayName = "Вино красное", Barcode = "4600000000024", GroupID = 1 };
            Assert.True(wine.Add());
            // The kind of good as the goods card stores it.
            GoodProperty_v3.AddUpdate(wine.ID, ((int)EGoodSubType.Alсohol).ToString(), (int)EPropertyType.GoodType);
            // The wine is loaded into memory, so the cash desk can find it by its barcode.
            TeltaRexData.LoadGoods();

            using (var form = new FAlcoholSaleBan())
            {
                form.Show();
                Application.DoEvents();
                Dialogs.Field<CheckBox>(form, "chbEnabled").Checked = true;
                // Both boxes must be checked for the ban to cover alcohol.
                Dialogs.Field<CheckBox>(form, "chbBlockAlcohol").Checked = true;
                Dialogs.Click(Dialogs.Field<Control>(form, "kbSave"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            string refusal = null;
            // The cash desk's message box has no name.
            using (var dialogs = new Dialogs().On("", box =>
            {
                // Other windows without a name are ignored, and only the cash desk's FMessageBox
                // is read and closed.
                if (!(box is FMessageBox message)) return;
                refusal = message.message;
                // The first button closes the message box, so the scan handler can return.
                Dialogs.All(box).OfType<Button>().First().PerformClick();
            }))
            using (var shop = new FShopStatic())
            {
                shop.Show();
                Application.DoEvents();
                var search = Dialogs.Field<TextBox>(shop, "tbSearch");
                search.Text = "0104600000000024215Abc1De\u001d93XyZ1";
                // The Enter handler is invoked directly with the scanned mark already in the
                // search box.
                Dialogs.Invoke(shop, "tbSearch_KeyDown", search, new KeyEventArgs(Keys.Enter));

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                // The refused bottle must not have become a row of the sale.
                Assert.Empty((BindingList<Operation>)Dialogs.Field<BindingSource>(shop, "bsCurrentOperation").DataSource);
                Assert.StartsWith("Запрещена продажа алкогольной продукции", refusal);
            }
        }

        /// <summary>FAlcoholSaleBan: a click into a period's «По», F2, a date picked in its calendar and Enter; the saved period ends on that date.</summary>
        [Fact]
        public void AlcoholSaleBanPeriodEndIsPickedInTheGrid()
        {
            // Both flags are needed, since the mouse and key methods used here are instance
            // methods that are not public.
            var any = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            using (var form = new FAlcoholSaleBan())
            {
                form.Show();
                Application.DoEvents();
                var grid = Dialogs.Field<DataGridView>(form, "dgvRanges");
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["colTo"].Index, 0, false);
                // A left click in the centre of the «По» cell of the first row.
                var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                foreach (string step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                    typeof(Control).GetMethod(step, any).Invoke(grid, new object[] { click });
                // F2 starts editing, so EditingControl then holds the cell's DateTimePicker.
                typeof(DataGridView).GetMethod("ProcessDataGridViewKey", any).Invoke(grid, new object[] { new KeyEventArgs(Keys.F2) });
                ((DateTimePicker)grid.EditingControl).Value = new DateTime(DateTime.Today.Year, 12, 31);
                // Enter passes through ProcessDialogKey and commits the picked date into the cell.
                typeof(DataGridView).GetMethod("ProcessDialogKey", any).Invoke(grid, new object[] { Keys.Enter });
                Dialogs.Click(Dialogs.Field<Control>(form, "kbSave"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // The period is saved as day.month text. Single also asserts that the table holds one
            // period.
            Assert.Equal("31.12", AlcoholSaleBanSettings.Load(true).Ranges.Single().To);
        }

        /// <summary>
        /// Disposing the database ends this test's own copy of it.
        /// </summary>
        public void Dispose() => database.Dispose();
    }
}
