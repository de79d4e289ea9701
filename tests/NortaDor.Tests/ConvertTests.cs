/*
 * Runs the converter wizard on one PostgreSQL server, copying the fixture's source database into a
 * new target that the wizard itself creates, and then checks the target. OpenOptions is the shared
 * first half of every test: it picks the scenario, fills the connection fields, creates and tracks
 * the target, and moves to the options step. It also sets an answer hook that confirms the start
 * prompt. Each test then presses start again and does one of three things: waits for the run to
 * finish, unticks groups first, or cancels mid-run. Results are compared row by row as text
 * through ConverterDatabases.Rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using Xunit;

namespace NortaDor.Tests
{
    /// <summary>
    /// The MiDays → MiDays scenario on PostgreSQL, run through the wizard: the target is created with
    /// the wizard's create button, then the product-made source is converted into it.
    /// </summary>
    public class ConvertTests : IClassFixture<ConverterDatabases>
    {
        /// <summary>
        /// The xUnit class fixture is shared by all tests of this class: the source is built once,
        /// and every tracked target is dropped when the class is done.
        /// </summary>
        private readonly ConverterDatabases databases;

        public ConvertTests(ConverterDatabases databases)
        {
            this.databases = databases;
        }

        /// <summary>Steps 1 and 2: MiDays → MiDays, one PostgreSQL server, a new target, then the options step.</summary>
        private string OpenOptions(Wizard wizard)
        {
            Wizard.Click(wizard.Field<ScenarioCard>("cardMidMid"));
            wizard.Field<ComboBox>("cbTypeDBOut").SelectedIndex = 2;
            wizard.Field<TextBox>("tbServerOut").Text = ConverterDatabases.Server;
            wizard.Field<TextBox>("tbUserOut").Text = ConverterDatabases.Login;
            wizard.Field<TextBox>("tbPasswordOut").Text = ConverterDatabases.Password;
            // The "Out" fields describe the source, which is the fixture's database; the "In"
            // fields below name the target.
            wizard.PickDatabase("cbDBNameOut", databases.SourceName);

            string target = ConverterDatabases.NewName("dst");
            // The target is tracked before it is created, so the fixture drops it at the end.
            databases.Track(target);
            wizard.Field<ComboBox>("cbDBNameIn").Text = target;
            wizard.Click("btnCreateDatabase");
            // A success dialog that names this exact target shows that the create button made the
            // database.
            Assert.Contains(wizard.Dialogs, d => d.Contains("База данных [" + target + "] успешно создана"));

            // This first start press only moves to the options page, as the assertion checks; each
            // test presses start again to run the conversion.
            wizard.Click("btnStart");
            Assert.Same(wizard.Field<TabPage>("tpOptionsMid"), wizard.Field<TabControl>("tcMain").SelectedTab);
            // A dialog whose text mentions starting the conversion is answered with "Начать";
            // every other prompt gets null.
            wizard.Answer = text => text.Contains("Начать процесс конвертирования") ? "Начать" : null;
            return target;
        }

        [Fact]
        public void ConvertsGoodsPartnersAndSaleWithTheSameStock()
        {
            string target;
            using (var wizard = new Wizard())
            {
                target = OpenOptions(wizard);
                wizard.Click("btnStart");
                // The conversion runs while the wizard stays responsive. Waiting for both the busy
                // flag to clear and "Готово" to be the last progress line keeps the queries below
                // from reading a half-written target.
                wizard.WaitFor(() => !wizard.ConvertBusy && wizard.Progress.LastOrDefault() == "Готово");

                // The progress must include a step 1 that reports clearing the receiving table.
                Assert.Contains(wizard.Progress, p => p.StartsWith("Шаг 1 из ") && p.EndsWith("Очистка данных в таблице-приемнике"));
                string success = wizard.Dialogs.Single(d => d.Contains("Конвертация завершена"));
                Assert.Contains("[Открыть отчёт", success);
                Assert.DoesNotContain(wizard.Dialogs, d => d.Contains("Ошибка") || d.Contains("Проверка ID"));
            }

            // Each query orders its rows, so equal lists mean the same rows in the same order,
            // with every row compared as its values joined by '|'.
            foreach (string sql in new[]
                     {
                         "SELECT id, code, displayname, barcode FROM goods ORDER BY id",
                         "SELECT goodid, pricegroupid, price FROM goodsprices ORDER BY goodid, pricegroupid",
                         "SELECT id, displayname, phone FROM partners ORDER BY id",
                         "SELECT opertype, docnumber, goodid, quantity, sign, priceout FROM operations ORDER BY id",
                     })
                Assert.Equal(ConverterDatabases.Rows(databases.SourceName, sql), ConverterDatabases.Rows(target, sql));

            // Points the product's DatabaseManager at the target, so GoodStore and Good_v3 below
            // work against the converted database.
            DatabaseManager.Init(ConverterDatabases.Model(target));
            // The fixture posted a sale of 3 units of this good and received none, so the stock
            // must read -3 after conversion as well.
            Assert.Equal(-3m, GoodStore.Get(databases.SoldGoodID, 0, 1));
            // The sequences follow the copied ids, so the product adds new rows after them.
            var good = new Good_v3 { DisplayName = "Новый товар", Barcode = "4600000000031", MeasureMain = "шт", GroupID = 1 };
            Assert.True(good.Add());
            // A new id above the last copied one shows that the id sequence was advanced past the
            // copied rows.
            Assert.True(good.ID > databases.SoldGoodID);
        }

        [Fact]
        public void SelectedGroupsAreConvertedAndAnUntickedGroupKeepsTheTargetRows()
        {
            string target;
            List<string> targetPartners;
            using (var wizard = new Wizard())
            {
                target = OpenOptions(wizard);
                // The target's partners are read before the run, so the same rows can be compared
                // afterwards.
                targetPartners = ConverterDatabases.Rows(target, "SELECT id, displayname FROM partners ORDER BY id");
                // These clicks toggle the boxes. The assertions below expect goods to be converted
                // and partners to keep the target's rows.
                wizard.Click("chbAllInMid");
                wizard.Click("chbNomenclMid");
                wizard.Click("chbPartners");
                wizard.Click("btnStart");
                // The wait ends on either success or an error dialog, so a failed run is caught by
                // the next assertion and does not hang the wait.
                wizard.WaitFor(() => !wizard.ConvertBusy && wizard.Dialogs.Any(d => d.Contains("Конвертация завершена") || d.Contains("Ошибка")));

                Assert.DoesNotContain(wizard.Dialogs, d => d.Contains("Ошибка"));
            }

            string goods = "SELECT id, code, displayname, barcode FROM goods ORDER BY id";
            Assert.Equal(ConverterDatabases.Rows(databases.SourceName, goods), ConverterDatabases.Rows(target, goods));
            Assert.Equal(targetPartners, ConverterDatabases.Rows(target, "SELECT id, displayname FROM partners ORDER BY id"));
        }

        [Fact]
        public void CancelledConversionWritesTheFailureReport()
        {
            using (var wizard = new Wizard())
            {
                OpenOptions(wizard);
                wizard.Click("btnStart");
                // The run must still be busy at this point, so the cancel click lands
                // mid-conversion.
                Assert.True(wizard.ConvertBusy);
                wizard.Click("btnCancel");
                wizard.WaitFor(() => !wizard.ConvertBusy && wizard.Progress.LastOrDefault() == "Конвертация отменена"
                                     && wizard.Dialogs.Any(d => d.Contains("Открыть отчёт о незавершённой конвертации")));

                Assert.Contains("Отмена запрошена...", wizard.Progress);
                Assert.Contains(wizard.Dialogs, d => d.Contains("Конвертация прервана."));
                Assert.DoesNotContain(wizard.Dialogs, d => d.Contains("Конвертация завершена"));
                // The report path is read from the wizard's private field, and the file must
                // record that the user cancelled.
                string report = wizard.Field<string>("lastConvertReportPath");
                Assert.Contains("Конвертация отменена пользователем.", File.ReadAllText(report));
            }
        }
    }
}
