using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceStandIns;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI;
using LormeVan.UI.Controllers;
using LormeVan.UI.Reports;
using Newtonsoft.Json;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    /// <summary>
    /// The front dialogs of the back office: fiscal receipt correction and front reports,
    /// each on a database of its own, driven through the forms' own handlers.
    /// </summary>
    public sealed class FrontDialogsJobsTests : IDisposable
    {
        private readonly ProgramDatabase database = new ProgramDatabase();

        /// <summary>FReceiptCorrection takes a posted sale through its steps and prints the correction receipt on the register.</summary>
        [Fact]
        public void ReceiptCorrectionPrintsOnTheRegister()
        {
            var good = new Good_v3 { DisplayName = "Кофе зерновой", PrintName = "Кофе зерновой", PriceOut = 450 };
            Assert.True(good.Add());
            TeltaRexData.LoadGoods();
            int docNumber = PostSale(good, 2, 450);
            var printer = new PrinterDevice { TaxSystem = (int)ETaxSystem.Patent, Name = "KKT-" + Guid.NewGuid().ToString("N").Substring(0, 8), Driver = (int)EModelDevice.FakeDevice };
            DevicesRegistry.Upsert(printer);
            Assert.True(DevicesRegistry.Save());
            try
            {
                // The documents journal lists the posted sale.
                Document.GetDocuments(out var documents, DateTime.Today, DateTime.Today.AddDays(1), TeltaRexData.Objects.First().ID, (int)ECodeOperationType.Sale);
                using (var dialogs = new Dialogs())
                using (var form = new FReceiptCorrection(documents.Single(d => d.DocNumber == docNumber)))
                {
                    form.Show();
                    Application.DoEvents();
                    // "Чек не печатался": data, then "Как будет", then payment, then print.
                    for (int step = 0; step < 3; step++)
                        Dialogs.Invoke(form, "kbCashPay_Click", null, EventArgs.Empty);

                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    Assert.Equal(new[] { "Чек коррекции напечатан." }, dialogs.Messages);

                    // «Назад», «Далее» and «Напечатать» once more send no second correction receipt.
                    var pay = Dialogs.Field<Button>(form, "kbPay");
                    Dialogs.Field<Button>(form, "kbBack").PerformClick();
                    pay.PerformClick();
                    pay.PerformClick();
                    Assert.Equal(new[] { "Чек коррекции напечатан." }, dialogs.Messages);
                }

                string printed = File.ReadAllText(StandInOutput.FileFor(printer.Name));
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(printed, "КОРРЕКЦИЯ САМОСТОЯТЕЛЬНО").Cast<System.Text.RegularExpressions.Match>());
                Assert.Contains("КАССОВЫЙ ЧЕК / ПРИХОД / КОРРЕКЦИЯ САМОСТОЯТЕЛЬНО", printed);
                Assert.Contains("Кофе зерновой", printed);
                Assert.Contains("ИТОГ: 900.00", printed);
            }
            finally
            {
                File.Delete(DevicesRegistry.FilePath);
                DevicesRegistry.Load();
            }
        }

        /// <summary>FReportFront first runs a front report for today, its filter FReportFrontFilter picks a date in the calendar and today, and the report is built again with today's sales.</summary>
        [Fact]
        public void FrontReportIsBuiltForThePickedPeriod()
        {
            var good = new Good_v3 { DisplayName = "Пирожок с капустой", PriceOut = 60 };
            Assert.True(good.Add());
            TeltaRexData.LoadGoods();
            PostSale(good, 3, 60);

            // A report folder beside the program, as FReports lists them.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory + "FrontReports\\", "uitest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "sales.json"), JsonConvert.SerializeObject(new
            {
                Name = "Продажи за период",
                Type = 1,
                Template = new[]
                {
                    new
                    {
                        Postgres = "SELECT g.displayname AS good, SUM(o.quantity) AS quantity FROM operations o JOIN goods g ON g.id = o.goodid WHERE o.opertype = 2 @DateStart @DateEnd GROUP BY g.displayname",
                        Filters = new[]
                        {
                            new { Name = "DateStart", Caption = "С", Type = (int)EFilterType.StartDateType, Value = "AND o.createddatetime >= '@DateStart'" },
                            new { Name = "DateEnd", Caption = "По", Type = (int)EFilterType.EndDateType, Value = "AND o.createddatetime <= '@DateEnd'" },
                        }
                    }
                }
            }));
            File.WriteAllText(Path.Combine(folder, "sales.frx"), "<Report Name=\"Продажи за период\"><ReportPage Name=\"Page1\"/></Report>");
            try
            {
                using (var dialogs = new Dialogs().On("FReportFrontFilter", filter =>
                {
                    Dialogs.Click(Dialogs.Find<Label>(filter, "lblDateStart"));
                    Dialogs.Find<CheckBox>(filter, "chbTodayStart").Checked = true;
                    Dialogs.Find<CheckBox>(filter, "chbTodayEnd").Checked = true;
                    Dialogs.Click(Dialogs.Find<Control>(filter, "btnPrint"));
                }).On("FCalendar", calendar => Dialogs.Invoke(Dialogs.Find<Control>(calendar, "mdcCalendar"), "btnApply_Click", null, EventArgs.Empty)))
                using (var form = new FReportFront(folder, 0))
                {
                    form.Show();
                    Application.DoEvents();
                    TextBox preview = Dialogs.All(Dialogs.Field<Control>(form, "pvcControl")).OfType<TextBox>().Single();

                    Dialogs.Click(Dialogs.All(Dialogs.Field<Control>(form, "flpReports")).OfType<Button>().Single(b => b.Text == "Продажи за период"));
                    Assert.Contains("Пирожок с капустой | 3", preview.Text);

                    Dialogs.Invoke(form, "btnOK_Click", null, EventArgs.Empty);

                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    Assert.Contains("Пирожок с капустой | 3", preview.Text);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>«Настройки» of the report preview opens FColumnProperties: the last column moved up there goes before the one above it in the report.</summary>
        [Fact]
        public void ColumnMovedUpInColumnPropertiesMovesInReport()
        {
            Assert.Equal(new[] { "id", "price", "displayname" }, ColumnsAfterSettings(properties =>
            {
                var visible = Dialogs.Find<ListBox>(properties, "lbVisibleColumn");
                // A click on «price», the last of the shown columns.
                Dialogs.MouseClick(visible, visible.GetItemRectangle(visible.FindStringExact("price")), MouseButtons.Left);
                Dialogs.Field<Krypton.Toolkit.ButtonSpecAny>(properties, "bsaOrderColumnUp").PerformClick();
                Dialogs.Click(Dialogs.Find<Control>(properties, "kbSave"));
            }));
        }

        /// <summary>In FColumnProperties opened by «Настройки» a click where the «вниз» button shows in the «Порядок» strip moves the first column down in the report.</summary>
        [Fact]
        public void ColumnMovedDownInColumnPropertiesStripMovesInReport()
        {
            Assert.Equal(new[] { "displayname", "id", "price" }, ColumnsAfterSettings(properties =>
            {
                // A click on «id», the first of the shown columns.
                var visible = Dialogs.Find<ListBox>(properties, "lbVisibleColumn");
                Dialogs.MouseClick(visible, visible.GetItemRectangle(visible.FindStringExact("id")), MouseButtons.Left);
                // A click at the middle of the «вниз» button, on whatever the strip shows there.
                var strip = Dialogs.Find<Control>(properties, "khVisibleColumn");
                var down = Dialogs.All(strip).OfType<Button>().Single(b => b.Tag == Dialogs.Field<object>(properties, "bsaOrderColumnDown"));
                var screen = down.PointToScreen(new System.Drawing.Point(down.Width / 2, down.Height / 2));
                Control hit = strip;
                for (Control child; (child = hit.GetChildAtPoint(hit.PointToClient(screen))) != null;)
                    hit = child;
                Dialogs.MouseClick(hit, new System.Drawing.Rectangle(hit.PointToClient(screen), System.Drawing.Size.Empty), MouseButtons.Left);
                Dialogs.Click(Dialogs.Find<Control>(properties, "kbSave"));
            }));
        }

        /// <summary>In FColumnProperties two columns are hidden, the second of the hidden list is shown again and moved up: it goes before the first column in the report.</summary>
        [Fact]
        public void ShownColumnMovedUpInColumnPropertiesMovesInReport()
        {
            Assert.Equal(new[] { "displayname", "id" }, ColumnsAfterSettings(properties =>
            {
                var visible = Dialogs.Find<ListBox>(properties, "lbVisibleColumn");
                var hidden = Dialogs.Find<ListBox>(properties, "lbUnVisibleColumn");
                foreach (string name in new[] { "displayname", "price" })
                {
                    Dialogs.MouseClick(visible, visible.GetItemRectangle(visible.FindStringExact(name)), MouseButtons.Left);
                    Dialogs.Field<Krypton.Toolkit.ButtonSpecAny>(properties, "bsaVisibleColumnRight").PerformClick();
                }
                // «displayname» is second in the hidden list, after «price».
                Dialogs.MouseClick(hidden, hidden.GetItemRectangle(hidden.FindStringExact("displayname")), MouseButtons.Left);
                Dialogs.Field<Krypton.Toolkit.ButtonSpecAny>(properties, "bsaVisibleColumnLeft").PerformClick();
                Dialogs.Field<Krypton.Toolkit.ButtonSpecAny>(properties, "bsaOrderColumnUp").PerformClick();
                Dialogs.Click(Dialogs.Find<Control>(properties, "kbSave"));
            }));
        }

        /// <summary>A column hidden in FColumnProperties, then «Закрыть»: the report built again still shows it.</summary>
        [Fact]
        public void ColumnHiddenThenClosedInColumnPropertiesStaysShown()
        {
            Assert.Equal(new[] { "id", "displayname", "price" }, ColumnsAfterSettings(properties =>
            {
                var visible = Dialogs.Find<ListBox>(properties, "lbVisibleColumn");
                Dialogs.MouseClick(visible, visible.GetItemRectangle(visible.FindStringExact("displayname")), MouseButtons.Left);
                Dialogs.Field<Krypton.Toolkit.ButtonSpecAny>(properties, "bsaVisibleColumnRight").PerformClick();
                Dialogs.Click(Dialogs.Find<Control>(properties, "kbClose"));
            }, buildAgain: true));
        }

        /// <summary>«Показать характеристику» in the report preview's menu on the row of a characteristic opens fGoodAttributeAdd for it.</summary>
        [Fact]
        public void OpenAttributeShowsRowCharacteristic()
        {
            var shoes = new Good_v3 { DisplayName = "Туфли", PrintName = "Туфли", TypeID = (int)EGoodType.GoodWithAttributes };
            Assert.True(shoes.Add());
            var small = new GoodAttribute_v3 { GoodID = shoes.ID, Value = "42" };
            var large = new GoodAttribute_v3 { GoodID = shoes.ID, Value = "44" };
            Assert.True(small.Add() && large.Add());
            WithReport("{ \"Name\": \"Размеры\", \"Template\": [ { \"QueryName\": \"Размеры\", \"Postgres\": \"SELECT goodid AS \\\"GoodID\\\", id AS \\\"AttributeID\\\", value FROM goodsattributes ORDER BY value\" } ] }", fileName =>
            {
                string opened = null;
                using (var dialogs = new Dialogs().On("fGoodAttributeAdd", attribute =>
                {
                    opened = Dialogs.Find<Control>(attribute, "tbValue").Text;
                    Dialogs.Find<Button>(attribute, "btnClose").PerformClick();
                }))
                using (var preview = new FReportPreview_v2(fileName, null))
                {
                    preview.Show();
                    Application.DoEvents();
                    Dialogs.Click(Dialogs.Field<Control>(preview, "kbApply"));
                    var grid = Dialogs.Field<DataGridView>(preview, "dgvReport");
                    grid.CurrentCell = grid.Rows[1].Cells["value"];
                    Dialogs.Invoke(preview, "cmsMain_Opening", null, new System.ComponentModel.CancelEventArgs());
                    Dialogs.Field<ToolStripMenuItem>(preview, "tsmiOpenAttribute").PerformClick();

                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    Assert.Equal("44", opened);
                }
            });
        }

        /// <summary>«Ценник» in the report preview's menu on the row of a good whose characteristic column is empty goes on to the good's price tag.</summary>
        [Fact]
        public void PriceTagOfRowWithoutCharacteristicGoesToPrint()
        {
            Assert.True(new Good_v3 { DisplayName = "Чай", PrintName = "Чай", PriceOut = 100 }.Add());
            WithReport("{ \"Name\": \"Товары\", \"Template\": [ { \"QueryName\": \"Товары\", \"Postgres\": \"SELECT id AS \\\"GoodID\\\", NULL::integer AS \\\"AttributeID\\\", displayname FROM goods\" } ] }", fileName =>
            {
                using (var dialogs = new Dialogs())
                using (var preview = new FReportPreview_v2(fileName, null))
                {
                    preview.Show();
                    Application.DoEvents();
                    Dialogs.Click(Dialogs.Field<Control>(preview, "kbApply"));
                    Dialogs.Field<ToolStripMenuItem>(preview, "tsmiLabelPricePrint").PerformClick();

                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    // No price tag template is set up here, so the print stops at the missing template.
                    Assert.StartsWith("Не найден шаблон для печати", Assert.Single(dialogs.Messages));
                }
            });
        }

        /// <summary>
        /// On a report row of a good whose characteristic column is empty, «Показать характеристику» opens nothing, and
        /// «Создать операцию» and «Создать на основании» each open the new document with that good.
        /// </summary>
        [Fact]
        public void DocumentFromRowWithoutCharacteristicHasTheGood()
        {
            var good = new Good_v3 { DisplayName = "Чай", PrintName = "Чай", PriceOut = 100 };
            Assert.True(good.Add());
            Form document = null;
            var main = new Form();
            main.Show();
            ShowPageHandler pages = CommonUI.pageHandler;
            CommonUI.pageHandler = page => main.Controls.Add(document = page);
            try
            {
                WithReport("{ \"Name\": \"Товары\", \"Template\": [ { \"QueryName\": \"Товары\", \"Postgres\": \"SELECT 1 AS \\\"OperType\\\", 1 AS \\\"DocNumber\\\", '' AS \\\"MachineName\\\", '' AS \\\"DocPrefix\\\", (SELECT min(id) FROM objects) AS \\\"ObjectID\\\", id AS \\\"GoodID\\\", NULL::integer AS \\\"AttributeID\\\" FROM goods WHERE displayname = 'Чай'\" } ] }", fileName =>
                {
                    // The type is the row's; no partner is picked in the dictionary.
                    using (var dialogs = new Dialogs()
                        .On("FSelectObject", type => Dialogs.Click(Dialogs.Field<Control>(type, "kbSave")))
                        .On("FDictionary", picker => picker.Close())
                        .On("FAttributes", batches => Dialogs.Find<Button>(batches, "btnClose").PerformClick()))
                    using (var preview = new FReportPreview_v2(fileName, main))
                    {
                        preview.Show();
                        Application.DoEvents();
                        Dialogs.Click(Dialogs.Field<Control>(preview, "kbApply"));
                        Func<string, int[]> create = item =>
                        {
                            Dialogs.Field<ToolStripMenuItem>(preview, item).PerformClick();
                            Application.DoEvents();
                            return Dialogs.Field<BindingSource>(document, "bsCurrentOperation").List.Cast<Operation>().Where(o => o.Good?.ID > 0).Select(o => o.Good.ID).ToArray();
                        };

                        Dialogs.Field<ToolStripMenuItem>(preview, "tsmiOpenAttribute").PerformClick();
                        Assert.Equal(new[] { good.ID }, create("tsmiCreateOperations"));
                        Assert.Equal(new[] { good.ID }, create("tsmiCreateDocCopy"));
                        Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    }
                });
            }
            finally
            {
                CommonUI.pageHandler = pages;
                main.Dispose();
            }
        }

        /// <summary>A text filter of the report preview takes a name with an apostrophe as it is typed: the report shows that good.</summary>
        [Fact]
        public void TextFilterWithApostropheFindsGood()
        {
            Assert.True(new Good_v3 { DisplayName = "Кофе O'Brien", PrintName = "Кофе O'Brien", PriceOut = 300 }.Add());
            Assert.True(new Good_v3 { DisplayName = "Чай", PrintName = "Чай", PriceOut = 100 }.Add());
            WithReport("{ \"Name\": \"Товары\", \"Template\": [ { \"QueryName\": \"Товары\", \"Filters\": [ { \"Name\": \"Good\", \"Caption\": \"Товар содержит\", \"Type\": 0, \"Value\": \"AND g.displayname ILIKE '%@Good%'\" } ], \"Postgres\": \"SELECT g.displayname FROM goods g WHERE TRUE @Good\" } ] }", fileName =>
            {
                using (var dialogs = new Dialogs())
                using (var preview = new FReportPreview_v2(fileName, null))
                {
                    preview.Show();
                    Application.DoEvents();
                    Dialogs.Find<Control>(preview, "Good").Text = "O'Brien";
                    Dialogs.Click(Dialogs.Field<Control>(preview, "kbApply"));

                    Assert.Empty(dialogs.Messages);
                    var grid = Dialogs.Field<DataGridView>(preview, "dgvReport");
                    Assert.Equal(new[] { "Кофе O'Brien" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["displayname"].Value));
                }
            });
        }

        /// <summary>After «Применить» is pressed twice, a right-click on a row of the report opens its menu once.</summary>
        [Fact]
        public void RowMenuOpensOnceAfterSecondApply()
        {
            WithReport(PricesReport, fileName =>
            {
                using (var preview = new FReportPreview_v2(fileName, null))
                {
                    preview.Show();
                    Application.DoEvents();
                    Dialogs.Click(Dialogs.Field<Control>(preview, "kbApply"));
                    Dialogs.Click(Dialogs.Field<Control>(preview, "kbApply"));
                    var menu = Dialogs.Field<ContextMenuStrip>(preview, "cmsMain");
                    int opened = 0;
                    menu.Opening += (s, e) => opened++;
                    var grid = Dialogs.Field<DataGridView>(preview, "dgvReport");
                    Dialogs.MouseClick(grid, grid.GetCellDisplayRectangle(grid.Columns["displayname"].Index, 0, false), MouseButtons.Right);
                    menu.Close();

                    Assert.Equal(1, opened);
                }
            });
        }

        /// <summary>A report of one row with the columns id, displayname and price.</summary>
        /// <summary>
        /// Builds the prices report in the preview, opens its «Настройки» (FColumnProperties), where settings acts as the
        /// user, and returns the columns the report then shows, in order; buildAgain presses «Применить» once more after.
        /// </summary>
        private static string[] ColumnsAfterSettings(Action<Form> settings, bool buildAgain = false)
        {
            string[] shown = null;
            WithReport(PricesReport, fileName =>
            {
                using (var dialogs = new Dialogs().On("FColumnProperties", settings))
                using (var preview = new FReportPreview_v2(fileName, null))
                {
                    preview.Show();
                    Application.DoEvents();
                    Dialogs.Click(Dialogs.Field<Control>(preview, "kbApply"));
                    Dialogs.Field<ToolStripMenuItem>(preview, "tsmiOptionsGrid").PerformClick();
                    if (buildAgain)
                        Dialogs.Click(Dialogs.Field<Control>(preview, "kbApply"));

                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    shown = Dialogs.Field<DataGridView>(preview, "dgvReport").Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.Name).ToArray();
                }
            });
            return shown;
        }

        private const string PricesReport = "{ \"Name\": \"Цены\", \"Template\": [ { \"QueryName\": \"Цены\", \"Postgres\": \"SELECT 1 AS id, 'Чай' AS displayname, 100 AS price\" } ] }";

        /// <summary>Writes a report template into the reports folder under a new name, runs the test with that name, then deletes it.</summary>
        private static void WithReport(string template, Action<string> run)
        {
            string fileName = "uitest_" + Guid.NewGuid().ToString("N") + ".json";
            string file = Paths.ResolveReportFile(fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, template);
            try
            {
                run(fileName);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>A posted sale of the first store paid in cash, as the document form saves it; returns its number.</summary>
        private static int PostSale(Good_v3 good, decimal quantity, decimal price)
        {
            var opData = new OperationData
            {
                TypeOperation = (int)ECodeOperationType.Sale,
                Object = TeltaRexData.Objects.First(),
                Partner = new Partner_v3(),
                Organization = TeltaRexData.Organizations.First(),
                CurrentDocDate = DateTime.Now
            };
            var helper = new OperationHelper().Init(ECodeOperationType.Sale, opData);
            decimal round = 0;
            helper.AddRowSale(new Operation { Good = good, Quantity = quantity, PriceOut = price, PriceOutNotEdit = price, Measure = "шт" }, ref round);
            Assert.True(helper.Save());
            Assert.True(Payments.Add(opData, helper.DocNumber, quantity * price, (int)ECodeTypePay.Cash));
            return helper.DocNumber;
        }

        public void Dispose() => database.Dispose();
    }
}
