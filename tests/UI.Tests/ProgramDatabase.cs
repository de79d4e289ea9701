using System;
using System.IO;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using Npgsql;

// The forms work on the program's static settings and data, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace UI.Tests
{
    /// <summary>
    /// A database of its own (made through the product's DatabaseManager) with the program's settings and
    /// reference data loaded in the order of the program's start; dropped again at the end.
    /// </summary>
    public sealed class ProgramDatabase : IDisposable
    {
        private readonly string configFile = AppSettings.configFile_v2;
        private readonly DatabaseManagerModel model = ServerModel();

        public ProgramDatabase()
        {
            // The program loads its NLog.config at start; the product's log calls need a configuration.
            if (NLog.LogManager.Configuration == null)
            {
                var config = new NLog.Config.LoggingConfiguration();
                config.AddRule(NLog.LogLevel.Warn, NLog.LogLevel.Fatal, new NLog.Targets.ConsoleTarget("console"));
                NLog.LogManager.Configuration = config;
            }

            AppSettings.configFile_v2 = "app_uitest_" + Guid.NewGuid().ToString("N") + ".json";
            Directory.CreateDirectory(Paths.PathDataApp);
            AppSettings.IsConfigExists();
            // The goods card shares new barcodes with the barcode catalogue: keep that call on this machine.
            CurrentSettings_v2.HostTeltaRexServices = "http://127.0.0.1:9";

            if (!DatabaseManager.Get(model).Create("uitest_" + Guid.NewGuid().ToString("N").Substring(0, 12)))
                throw new InvalidOperationException("The test database was not created.");
            DatabaseManager.Init(model);
            // The settings name the database as the database wizard saves them, so the program's own start finds it.
            DatabaseManager.Save(model);

            Configuration_v2.GetAll();
            Setting.PreparingGlobalOptions();
            User_v3.GetUsers();
            Object_v3.GetObjects();
            Organization_v3.GetOrganizations();
            Partner_v3.GetAll();
            Table.GetTables_v2();
            TeltaRexData.LoadConfiguration();
            TeltaRexData.LoadGoods();
            // A new database has no loyalty rules, analogs or modifiers; the lists of an earlier test's database are not reloaded when empty.
            TeltaRexData.LoyaltyRules.Clear();
            TeltaRexData.LoyaltyRules.OriginalList.Clear();
            TeltaRexData.Analogs.Clear();
            TeltaRexData.Modifiers.Clear();
        }

        public string ConnectionString => model.ConnectionString;

        private static DatabaseManagerModel ServerModel()
        {
            var server = new DatabaseManagerModel(2)
            {
                ServerName = "127.0.0.1",
                DatabaseLogin = "postgres",
                DatabasePassword = Environment.GetEnvironmentVariable("PGPASSWORD") ?? "postgres",
            };
            server.PreparingConnectionString();
            return server;
        }

        public void Dispose()
        {
            File.Delete(Paths.PathDataApp + AppSettings.configFile_v2);
            // The forms keep their layouts per database.
            if (Directory.Exists(Paths.PathDataApp + "Serialization\\" + model.DatabaseName))
                Directory.Delete(Paths.PathDataApp + "Serialization\\" + model.DatabaseName, true);
            AppSettings.configFile_v2 = configFile;
            NpgsqlConnection.ClearAllPools();
            using (var con = new NpgsqlConnection(ServerModel().ConnectionString))
            {
                con.Open();
                using (var cmd = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{model.DatabaseName}\" WITH (FORCE)", con))
                    cmd.ExecuteNonQuery();
            }
        }
    }
}
