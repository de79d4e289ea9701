/*
 * Checks on a fresh test database that Operations.UpdateStatus rewrites the type of a row in the
 * operations table: the row goes in by plain SQL as a reserve sale, is switched to a sale, and its
 * opertype is read back.
 */
using System;
using System.Data;
using Database.Tests;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using Xunit;

namespace BusinesLogic.Tests
{
    public class OperationsTests
    {
        /// <summary>
        /// Opens its own QueryProvider for each call and returns the first column of the first row,
        /// so it serves both the INSERT … RETURNING id and the read-back.
        /// </summary>
        private static object Scalar(string query)
        {
            using (QueryProvider q = new QueryProvider())
            using (IDbCommand command = q.CreateCommand(query, CommandType.Text))
                return command.ExecuteScalar();
        }

        [Fact]
        public void UpdateStatusChangesTheOperationType()
        {
            using (var db = new TestDatabase())
            {
                Assert.True(db.Created);
                DatabaseManager.Init(db.Model);
                int id = Convert.ToInt32(Scalar($"INSERT INTO operations (opertype, docnumber, objectid) VALUES ({(int)ECodeOperationType.ReserveSale}, 5, 1) RETURNING id"));

                Assert.True(Operations.UpdateStatus(id, 1, (int)ECodeOperationType.Sale));
                Assert.Equal((int)ECodeOperationType.Sale, Convert.ToInt32(Scalar($"SELECT opertype FROM operations WHERE id = {id}")));
            }
        }
    }
}
