/*
 * Builds a source database once per test class with the product's own DatabaseManager and business
 * classes, so the converter sees data shaped as the product writes it. The constructor creates and
 * verifies the database and loads VAT, price groups and prices. It then adds two goods, a partner
 * and a shipped sale of 3 units of the second good. Every database name goes into one list, both
 * the source and each target registered through Track, and Dispose drops them all. Rows is the
 * shared reader the tests compare with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using Npgsql;
using Xunit;

namespace NortaDor.Tests
{
    /// <summary>
    /// A source database created by the product's DatabaseManager on the local PostgreSQL and filled
    /// through the product's own classes: goods with barcodes and prices, a partner and a posted sale.
    /// Every database made by the tests (the source and the targets the wizard creates) is dropped at the end.
    /// </summary>
    public sealed class ConverterDatabases : IDisposable
    {
        public const string Server = "127.0.0.1";
        public const string Login = "postgres";
        /// <summary>
        /// Uses PGPASSWORD when it is set; otherwise the fixed default is used.
        /// </summary>
        public static string Password => Environment.GetEnvironmentVariable("PGPASSWORD") ?? "postgres";

        public string SourceName { get; } = NewName("src");
        public int SoldGoodID { get; }
        /// <summary>
        /// Names of the databases to drop in Dispose, in the order they were added.
        /// </summary>
        private readonly List<string> created = new List<string>();

        /// <summary>
        /// Runs once before the first instance and installs a console configuration only when none
        /// is loaded, so an existing NLog configuration is kept.
        /// </summary>
        static ConverterDatabases()
        {
            // The program loads its NLog.config at start; the product's log calls need a configuration.
            if (NLog.LogManager.Configuration == null)
            {
                var config = new NLog.Config.LoggingConfiguration();
                // The range Trace through Fatal covers every level, so all of the product's log
                // output reaches the console.
                config.AddRule(NLog.LogLevel.Trace, NLog.LogLevel.Fatal, new NLog.Targets.ConsoleTarget("console"));
                NLog.LogManager.Configuration = config;
            }
        }

        public ConverterDatabases()
        {
            // The model that creates the source is built with an empty database name; the new
            // database is named in the Create call.
            DatabaseManagerModel model = Model(string.Empty);
            Assert.True(DatabaseManager.Get(model).Create(SourceName), "source database created");
            // The source is recorded as soon as it exists, so Dispose drops it together with the
            // targets.
            created.Add(SourceName);
            DatabaseManager.Get(model).GetVersionDatabase();
            // Init switches the product's global DatabaseManager to the source; everything written
            // below goes there.
            DatabaseManager.Init(model);
            Assert.True(DatabaseManager.Verify(), "verify");
            Assert.True(VAT.GetAll(), "vat");
            Assert.True(PriceGroup.GetAll(), "price groups");
            // Reference data is loaded before NewGood runs, because NewGood expects a group 2
            // price entry on a fresh good.
            Price_v3.GetAll();

            NewGood("Молоко 1л", "4600000000017", 89.90m);
            Good_v3 sold = NewGood("Хлеб", "4600000000024", 45m);
            // The sold good's id is kept for the stock check and the id-sequence check in
            // ConvertTests.
            SoldGoodID = sold.ID;
            var partner = new Partner_v3 { DisplayName = "ООО Ромашка", Phone = "+70000000001", TypeID = 1, PriceGroupID = 2, GroupID = 1, Birthday = new DateTime(1990, 1, 2) };
            Assert.True(partner.Add(), "partner");

            var opData = new OperationData
            {
                Object = new Object_v3 { ID = 1, DocPrefix = "K01" },
                Partner = new Partner_v3 { ID = 1 },
                TypeOperation = (int)ECodeOperationType.Sale,
                CurrentDocDate = DateTime.Now,
                IsShipped = true,
            };
            var helper = new OperationHelper().Init(ECodeOperationType.Sale, opData, docStatus: EDocStatusType.NotDefined);
            decimal roundSum = 0;
            // AddRowSale updates a running rounding sum by reference, which starts at zero for
            // this single row.
            helper.AddRowSale(new Operation { Good = sold, Quantity = 3, PriceOut = 45m }, ref roundSum);
            // Posting 3 units of a good that was never received leaves its stock at -3 in the
            // source.
            Assert.True(helper.Save(), "sale posted");
        }

        private static Good_v3 NewGood(string name, string barcode, decimal price)
        {
            var good = new Good_v3 { DisplayName = name, Barcode = barcode, MeasureMain = "шт", GroupID = 1 };
            // First throws when the new good has no price for group 2, so the fixture fails here
            // if price groups were not loaded.
            good.Prices.First(p => p.PriceGroupID == 2).Price = price;
            Assert.True(good.Add(), "good " + name);
            return good;
        }

        /// <summary>
        /// NewName("src") gives "nortador_src_" followed by the first 10 hex digits of a new GUID,
        /// so each fixture and each run gets fresh names.
        /// </summary>
        public static string NewName(string kind) => "nortador_" + kind + "_" + Guid.NewGuid().ToString("N").Substring(0, 10);

        public static DatabaseManagerModel Model(string databaseName)
        {
            // PreparingConnectionString must run before ConnectionString is read, as Rows and
            // Dispose do.
            var model = new DatabaseManagerModel(2) { ServerName = Server, DatabaseLogin = Login, DatabasePassword = Password, DatabaseName = databaseName };
            model.PreparingConnectionString();
            return model;
        }

        /// <summary>The wizard creates the target; it is remembered here so that it is dropped at the end.</summary>
        public void Track(string databaseName) => created.Add(databaseName);

        public static List<string> Rows(string databaseName, string sql)
        {
            var rows = new List<string>();
            using (var con = new NpgsqlConnection(Model(databaseName).ConnectionString))
            {
                con.Open();
                using (var cmd = new NpgsqlCommand(sql, con))
                using (var rd = cmd.ExecuteReader())
                    while (rd.Read())
                        rows.Add(string.Join("|", Enumerable.Range(0, rd.FieldCount).Select(i => Convert.ToString(rd.GetValue(i)))));
            }
            return rows;
        }

        public void Dispose()
        {
            // Clearing the pools closes idle pooled connections that still point at the databases
            // about to be dropped.
            NpgsqlConnection.ClearAllPools();
            using (var con = new NpgsqlConnection(Model(string.Empty).ConnectionString))
            {
                con.Open();
                foreach (string name in created)
                    using (var cmd = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{name}\" WITH (FORCE)", con))
                        cmd.ExecuteNonQuery();
            }
        }
    }
}
