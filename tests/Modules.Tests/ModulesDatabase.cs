using System;
using System.IO;
using System.Linq;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using Npgsql;
using Xunit;

// The modules work on the program's static settings and caches, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Modules.Tests
{
    /// <summary>
    /// A fresh database on the local PostgreSQL (127.0.0.1, user postgres), created through the
    /// product's DatabaseManager, with the settings, reference data and user the start loads before
    /// a module window opens. Dropped again at the end.
    /// </summary>
    public sealed class ModulesDatabase : IDisposable
    {
        private readonly string configFile;

        public DatabaseManagerModel Model { get; }

        public string Name { get; }

        static ModulesDatabase()
        {
            // The program loads its NLog.config at start; the product's log calls need a configuration.
            if (NLog.LogManager.Configuration == null)
            {
                var config = new NLog.Config.LoggingConfiguration();
                config.AddRule(NLog.LogLevel.Warn, NLog.LogLevel.Fatal, new NLog.Targets.ConsoleTarget("console"));
                NLog.LogManager.Configuration = config;
            }
        }

        public ModulesDatabase()
        {
            string id = Guid.NewGuid().ToString("N").Substring(0, 12);

            // A settings file of its own: the defaults of every setting.
            configFile = AppSettings.configFile_v2;
            AppSettings.configFile_v2 = "App_modules_test_" + id + ".json";
            Directory.CreateDirectory(Paths.PathDataApp);
            AppSettings.IsConfigExists();

            Name = "lormevan_modules_" + id;
            Model = NewModel();
            IDatabaseManager provider = DatabaseManager.Get(Model);
            Assert.True(provider.Create(Name));

            try
            {
                provider.GetVersionDatabase();
                DatabaseManager.Init(Model);
                Assert.True(DatabaseManager.Verify());

                // What the start loads before the windows open.
                Configuration_v2.GetAll();
                Setting.PreparingGlobalOptions();
                Paths.CheckFilePrintManager();
                User_v3.GetUsers();
                Object_v3.GetObjects();
                Organization_v3.GetOrganizations();
                Partner_v3.GetAll();
                TeltaRexData.LoadConfiguration();
                TeltaRexData.LoadGoods();
                CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == 1);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private static DatabaseManagerModel NewModel()
        {
            var model = new DatabaseManagerModel(2)
            {
                ServerName = "127.0.0.1",
                DatabaseLogin = "postgres",
                DatabasePassword = Environment.GetEnvironmentVariable("PGPASSWORD") ?? "postgres",
            };
            model.PreparingConnectionString();
            return model;
        }

        /// <summary>
        /// A good in the root goods group with its own barcode and retail price (price group 2).
        /// </summary>
        public static Good_v3 NewGood(string name, string barcode, decimal price)
        {
            var good = new Good_v3 { DisplayName = name, PrintName = name, Barcode = barcode, MeasureMain = "шт", GroupID = 1, Status = 1 };
            good.Prices.First(p => p.PriceGroupID == 2).Price = price;
            Assert.True(good.Add());
            return good;
        }

        public string Scalar(string sql, params (string, object)[] parameters)
        {
            using (var con = new NpgsqlConnection(CurrentSettings_v2.ConnectionString))
            {
                con.Open();
                using (var cmd = new NpgsqlCommand(sql, con))
                {
                    foreach (var (name, value) in parameters)
                        cmd.Parameters.AddWithValue(name, value);
                    return cmd.ExecuteScalar()?.ToString();
                }
            }
        }

        public void Dispose()
        {
            File.Delete(Paths.PathDataApp + AppSettings.configFile_v2);
            AppSettings.configFile_v2 = configFile;
            NpgsqlConnection.ClearAllPools();
            using (var con = new NpgsqlConnection(NewModel().ConnectionString))
            {
                con.Open();
                using (var cmd = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{Name}\" WITH (FORCE)", con))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }

    [CollectionDefinition("Modules")]
    public class ModulesCollection : ICollectionFixture<ModulesDatabase>
    {
    }
}
