/*
 * Tests receipt and report printing through PrinterService on a fake fiscal register, whose
 * printed text is read back from a file. DeviceFixture, shared by the class, sets up a settings
 * file name of its own, an active user and a database created through DatabaseManager. On dispose
 * it deletes the devices file, restores the settings name and drops the database. Each test
 * registers a new printer with AddPrinter, builds the same two-line sale with Sale and reads the
 * output with Printed.
 */
using System;
using System.IO;
using DeviceStandIns;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using Npgsql;
using Xunit;

// The device layer and the settings are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeviceManager.Tests
{
    /// <summary>
    /// A database of its own, created through the product's DatabaseManager, and a devices file of its own.
    /// </summary>
    public class DeviceFixture : IDisposable
    {
        /// <summary>
        /// Keeps the original settings file name, so that Dispose can put it back for the tests
        /// that run later.
        /// </summary>
        private readonly string configFile = AppSettings.configFile_v2;
        private readonly DatabaseManagerModel model;

        public DeviceFixture()
        {
            // The program's start configures the log; AppLogs needs a configuration to write to.
            NLog.LogManager.Configuration = new NLog.Config.LoggingConfiguration();
            // A GUID in the name keeps this run's settings, and so its devices file, apart from
            // any other run's.
            AppSettings.configFile_v2 = "app_dmtest_" + Guid.NewGuid().ToString("N") + ".json";
            Directory.CreateDirectory(Paths.PathDataApp);
            CurrentSettings_v2.ActiveUser = new User_v3 { ID = 1, PrintName = "Кассир Тестов", UniqueCode = "500100732259" };

            model = ServerModel();
            // Create points the model at the new database.
            Assert.True(DatabaseManager.Get(model).Create("dmtest_" + Guid.NewGuid().ToString("N").Substring(0, 12)));
            DatabaseManager.Init(model);
        }

        private static DatabaseManagerModel ServerModel()
        {
            // This model holds only the server and the login. It is used to create the test
            // database and, in Dispose, to drop it over a separate connection. The password comes
            // from PGPASSWORD or falls back to postgres.
            var server = new DatabaseManagerModel(2)
            {
                ServerName = "127.0.0.1",
                DatabaseLogin = "postgres",
                DatabasePassword = Environment.GetEnvironmentVariable("PGPASSWORD") ?? "postgres",
            };
            // The connection string must be prepared before the model is handed to
            // DatabaseManager.Get.
            server.PreparingConnectionString();
            return server;
        }

        public void Dispose()
        {
            // The devices file is deleted while configFile_v2 still names the test settings. The
            // registry is reloaded only after the original name is restored.
            File.Delete(DevicesRegistry.FilePath);
            AppSettings.configFile_v2 = configFile;
            DevicesRegistry.Load();
            // Pooled connections to the test database are cleared first, and WITH (FORCE) ends any
            // session still open, since PostgreSQL will not drop a database that is in use.
            NpgsqlConnection.ClearAllPools();
            using (var con = new NpgsqlConnection(ServerModel().ConnectionString))
            {
                con.Open();
                // The name is quoted because it is used as an identifier exactly as generated.
                using (var cmd = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{model.DatabaseName}\" WITH (FORCE)", con))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }

    public class PrinterServiceTests : IClassFixture<DeviceFixture>
    {
        private static PrinterDevice AddPrinter()
        {
            // The register of an earlier test is switched off, so the receipt goes to this one.
            foreach (var old in DevicesRegistry.OfType<PrinterDevice>()) { old.Status = false; }
            // A random name gives the printer an output file that no earlier test wrote to. The
            // FakeDevice driver prints to that file.
            var printer = new PrinterDevice { Name = "KKT-" + Guid.NewGuid().ToString("N").Substring(0, 8), Driver = (int)EModelDevice.FakeDevice };
            DevicesRegistry.Upsert(printer);
            // Saving and reloading makes the printer come from the devices file, as it would at
            // start. The reloaded instance is returned, found by GUID, rather than the one created
            // here.
            Assert.True(DevicesRegistry.Save());
            DevicesRegistry.Load();
            return DevicesRegistry.FindByGuid<PrinterDevice>(printer.GUID);
        }

        private static ReceiptPrintItem Line(string name, decimal quantity, decimal price)
        {
            var good = new Good_v3 { DisplayName = name, PrintName = name, MeasureMain = "шт" };
            var operation = new Operation { Good = good, Quantity = quantity, PriceOut = price, PriceOutNotEdit = price };
            // The operation and the print item carry the same quantity and price, so every price
            // field the printing might read agrees.
            return new ReceiptPrintItem(operation) { PrintName = name, Quantity = quantity, PriceOut = price, TaxSystem = 1 };
        }

        private static DataTemplate Sale(params Payment_v2[] payments)
        {
            var opData = new OperationData { TypeOperation = (int)ECodeOperationType.Sale };
            opData.PrintItems.Add(Line("Хлеб", 2, 45));
            opData.PrintItems.Add(Line("Молоко", 1, 50));
            opData.Payments.AddRange(payments);
            var data = new DataTemplate();
            // 140 is the total of the lines: 2 x 45 + 1 x 50 = 90 + 50.
            PrinterService.ReceiptDataCollection(data, opData, 17, 140);
            return data;
        }

        private static string Printed(PrinterDevice printer) => File.ReadAllText(StandInOutput.FileFor(printer.Name));

        [Fact]
        public void SaleReceiptComesOutWithLinesTotalsAndPaymentSplitAndIsRecorded()
        {
            var printer = AddPrinter();
            // Cash 100 plus card 50 comes to 150 against a total of 140, so the receipt is
            // expected to show 10 as change.
            var data = Sale(new Payment_v2((int)ECodeTypePay.Cash) { PaySum = 100 }, new Payment_v2((int)ECodeTypePay.CreditCard) { PaySum = 50 });

            Assert.True(PrinterService.FiscalPrint(data, new DeviceResponseHost()));

            string text = Printed(printer);
            Assert.Contains("Хлеб", text);
            Assert.Contains("2 x 45.00 = 90.00", text);
            Assert.Contains("1 x 50.00 = 50.00", text);
            Assert.Contains("ИТОГ: 140.00", text);
            Assert.Contains("НАЛИЧНЫМИ: 100.00", text);
            Assert.Contains("БЕЗНАЛИЧНЫМИ: 50.00", text);
            Assert.Contains("СДАЧА: 10.00", text);
            // A positive PositionDevice shows that the register accepted the receipt.
            Assert.True(data.PositionDevice > 0);
            // The receipt is in the receipts table: the next free number follows it.
            Assert.Equal(data.ReceiptNumber + 1, Receipts.GetMaxReceiptNumber(printer.Name));
        }

        [Fact]
        public void XReportKeepsTheShiftOpenAndZReportClosesIt()
        {
            var printer = AddPrinter();
            // One cash sale of 140 gives the X report a single sale and a cash sum of 140.
            Assert.True(PrinterService.FiscalPrint(Sale(new Payment_v2((int)ECodeTypePay.Cash) { PaySum = 140 }), new DeviceResponseHost()));

            var x = new DataTemplate { opData = new OperationData() };
            Assert.True(PrinterService.PrintReport(printer, x, EReceiptType.ReportX));
            Assert.Equal(1, x.Receipts.CountSales);
            Assert.Equal(140m, x.ReportCashSum);
            // The X report leaves the shift open. The Z report below closes it and reports the
            // same 140 as the day's sales.
            Assert.True(PrinterService.GetInfo(printer, x).IsShiftOpen);

            var z = new DataTemplate { opData = new OperationData() };
            Assert.True(PrinterService.PrintReport(printer, z, EReceiptType.ReportZ));
            Assert.Equal(140m, z.Receipts.TotalSale);
            Assert.False(PrinterService.GetInfo(printer, z).IsShiftOpen);

            // A closed shift cannot be closed again.
            Assert.False(PrinterService.PrintReport(printer, new DataTemplate { opData = new OperationData() }, EReceiptType.ReportZ));
        }

        [Fact]
        public void CardPaymentDeclinedByTheTerminalPrintsNothing()
        {
            var printer = AddPrinter();
            // The terminal is added to the registry but not saved before the payment.
            var terminal = new PosDevice { Name = "POS-" + Guid.NewGuid().ToString("N").Substring(0, 8), Driver = (int)EPosModel.SberbankRF };
            DevicesRegistry.Upsert(terminal);
            try
            {
                var data = Sale(new Payment_v2((int)ECodeTypePay.CreditCard) { PaySum = 140 });
                // DeclineNext makes the bank terminal refuse the next payment with this message.
                BankTerminalStandIn.DeclineNext("Недостаточно средств");

                Assert.False(PrinterService.FiscalPrint(data, new DeviceResponseHost()));

                Assert.Contains("Недостаточно средств", data.Response);
                Assert.Equal(0, data.PositionDevice);
                // The new printer's output file may not exist at all when nothing was printed, so
                // its existence is checked before it is read.
                Assert.False(File.Exists(StandInOutput.FileFor(printer.Name)) && Printed(printer).Contains("КАССОВЫЙ ЧЕК"));
            }
            finally
            {
                // The terminal is switched off and saved in finally, so it takes no card payments
                // in later tests.
                terminal.Status = false;
                DevicesRegistry.Save();
            }
        }
    }
}
