/*
 * Creates a fresh database through TestDatabase and checks that its version matches the supported
 * one. It then points DatabaseManager at the database and runs the start checks. Finally it reads
 * the seed rows back with plain SQL, which confirms that the creation script filled them.
 */
using LormeVan.BusinesLogic;
using LormeVan.Database;
using Npgsql;
using Xunit;

// The tests share the static settings of CurrentSettings_v2 and DatabaseManager, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Database.Tests
{
    public class CreateDatabaseTests
    {
        [Fact]
        public void CreatedDatabasePassesStartChecksAndHoldsSeed()
        {
            using (var db = new TestDatabase())
            {
                Assert.True(db.Created);
                Assert.True(db.Provider.GetVersionDatabase());
                Assert.Equal(DatabaseManager.SupportVersionDB, DatabaseManager.CurrentVersionDB);

                // Init has to come first, so that TestFirstStart and Verify work on the new
                // database's model.
                DatabaseManager.Init(db.Model);
                Assert.True(DatabaseManager.TestFirstStart());
                Assert.True(DatabaseManager.Verify());

                // A separate Npgsql connection reads the tables directly, so the seed checks do
                // not depend on the product's own loaders.
                using (var con = new NpgsqlConnection(db.Model.ConnectionString))
                {
                    con.Open();
                    Assert.Equal("1", Scalar(con, "SELECT roleid FROM users WHERE id = 1"));
                    Assert.Equal("5", Scalar(con, "SELECT COUNT(*) FROM rolesusers"));
                    Assert.Equal("19", Scalar(con, "SELECT COUNT(*) FROM goodsmeasure"));
                    Assert.Equal("Продажа", Scalar(con, "SELECT name FROM operationstypes WHERE id = " + (int)ECodeOperationType.Sale));
                    Assert.Equal("261201", Scalar(con, "SELECT keyvalue FROM configuration WHERE keyname = 'SupportVersionDB'"));
                }
            }
        }

        /// <summary>
        /// Returns the first column of the first row as text, or null when the query yields no row.
        /// </summary>
        private static string Scalar(NpgsqlConnection con, string sql)
        {
            using (var cmd = new NpgsqlCommand(sql, con))
                return cmd.ExecuteScalar()?.ToString();
        }
    }
}
