/*
 * Prepares a PostgreSQL database for the console tests through Npgsql. The constructor seeds a
 * three-row table, Scalar lets a test read values back, and Dispose removes only what the
 * constructor made.
 */
using System;
using Npgsql;

namespace Console.Tests
{
    /// <summary>
    /// The database the console connects to. CONSOLE_TEST_SERVER, CONSOLE_TEST_USER and CONSOLE_TEST_PASSWORD
    /// name the server (default 127.0.0.1, postgres/postgres); CONSOLE_TEST_DATABASE names an existing
    /// database to use, otherwise a scratch database is created and dropped. The tests work on their own
    /// table in it.
    /// </summary>
    public sealed class ConsoleDatabase : IDisposable
    {
        public const string Table = "console_test_goods";

        /// <summary>
        /// True only when the constructor created the scratch database. Dispose then drops the
        /// whole database; for a database named by CONSOLE_TEST_DATABASE it drops only the test
        /// table.
        /// </summary>
        private readonly bool created;

        public ConsoleDatabase()
        {
            Server = Environment.GetEnvironmentVariable("CONSOLE_TEST_SERVER") ?? "127.0.0.1";
            User = Environment.GetEnvironmentVariable("CONSOLE_TEST_USER") ?? "postgres";
            Password = Environment.GetEnvironmentVariable("CONSOLE_TEST_PASSWORD") ?? "postgres";
            Name = Environment.GetEnvironmentVariable("CONSOLE_TEST_DATABASE");
            if (string.IsNullOrEmpty(Name))
            {
                // Eight lower-case hex digits of a GUID keep the name a valid unquoted identifier
                // that differs between runs.
                Name = "console_tests_" + Guid.NewGuid().ToString("N").Substring(0, 8);
                // CREATE DATABASE is sent while connected to the postgres maintenance database,
                // because the new database does not exist yet.
                Execute("postgres", $"CREATE DATABASE {Name}");
                created = true;
            }
            // Dropping first replaces any table left by an earlier run. The seeded rows and prices
            // (40, 85.5, 600) are the values the window tests assert on.
            Execute(Name, $"DROP TABLE IF EXISTS {Table}; CREATE TABLE {Table} (id int PRIMARY KEY, name text NOT NULL, price numeric(10,2) NOT NULL);" +
                          $"INSERT INTO {Table} VALUES (1, 'Хлеб', 40), (2, 'Молоко', 85.5), (3, 'Сыр', 600)");
        }

        public string Server { get; }
        public string User { get; }
        public string Password { get; }
        public string Name { get; }

        /// <summary>
        /// Pooling is off so each connection really closes, leaving no idle session to hold the
        /// database when it is dropped.
        /// </summary>
        private string ConnectionString(string database) =>
            new NpgsqlConnectionStringBuilder { Host = Server, Username = User, Password = Password, Database = database, Pooling = false }.ToString();

        private void Execute(string database, string sql)
        {
            using var conn = new NpgsqlConnection(ConnectionString(database));
            conn.Open();
            using var cmd = new NpgsqlCommand(sql, conn);
            cmd.ExecuteNonQuery();
        }

        public object Scalar(string sql)
        {
            using var conn = new NpgsqlConnection(ConnectionString(Name));
            conn.Open();
            using var cmd = new NpgsqlCommand(sql, conn);
            return cmd.ExecuteScalar();
        }

        public void Dispose()
        {
            // Pooled connections of the console itself are cleared first. WITH (FORCE) ends any
            // session that is still connected, so the drop does not fail.
            NpgsqlConnection.ClearAllPools();
            if (created)
                Execute("postgres", $"DROP DATABASE IF EXISTS {Name} WITH (FORCE)");
            else
                Execute(Name, $"DROP TABLE IF EXISTS {Table}");
        }
    }
}
