/*
 * Gives each test its own empty PostgreSQL database. The constructor builds connection settings,
 * gets a provider from DatabaseManager and creates a database under a random name, and Dispose
 * drops it. The static constructor installs a console NLog configuration for Warn through Fatal
 * only when none is loaded.
 */
using System;
using LormeVan.Database;
using Npgsql;

namespace Database.Tests
{
    /// <summary>
    /// A fresh database on the local PostgreSQL (127.0.0.1, user postgres), created through the
    /// product's own DatabaseManager and dropped again at the end.
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        public DatabaseManagerModel Model { get; }

        public string Name { get; }

        public IDatabaseManager Provider { get; }

        public bool Created { get; }

        static TestDatabase()
        {
            // The program loads its NLog.config at start; the product's log calls need a configuration.
            if (NLog.LogManager.Configuration == null)
            {
                var config = new NLog.Config.LoggingConfiguration();
                config.AddRule(NLog.LogLevel.Warn, NLog.LogLevel.Fatal, new NLog.Targets.ConsoleTarget("console"));
                NLog.LogManager.Configuration = config;
            }
        }

        public TestDatabase()
        {
            // The prefix plus the first 12 hex characters of a GUID, e.g.
            // lormevan_test_3f2a9c01b7de, keeps separate instances apart.
            Name = "lormevan_test_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Model = NewModel();
            Provider = DatabaseManager.Get(Model);
            // Only records Create's result; a false result does not stop construction.
            Created = Provider.Create(Name);
        }

        public static DatabaseManagerModel NewModel()
        {
            // The password comes from PGPASSWORD when set, otherwise "postgres".
            var model = new DatabaseManagerModel(2)
            {
                ServerName = "127.0.0.1",
                DatabaseLogin = "postgres",
                DatabasePassword = Environment.GetEnvironmentVariable("PGPASSWORD") ?? "postgres",
            };
            model.PreparingConnectionString();
            return model;
        }

        public void Dispose()
        {
            // Clearing the pools closes pooled connections to the test database; WITH (FORCE) also
            // ends any sessions still open on it, and the name is quoted as an identifier.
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
}
