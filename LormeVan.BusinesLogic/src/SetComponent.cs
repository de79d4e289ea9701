/*
 * Holds one component line of a set and writes it to setcomponents. Only SetID, the good's ID and
 * Quantity are stored, so DisplayName and PriceOut are not persisted by this code.
 */
using System;
using System.Data;

namespace LormeVan.BusinesLogic
{
    public class SetComponent
    {
        /// <summary>
        /// Must hold the parent set's generated ID before Add is called; Set.Add assigns it right
        /// after inserting the set.
        /// </summary>
        public int SetID { get; set; }
        public Good_v3 Good { get; set; }
        public string DisplayName { get; set; }
        public decimal Quantity { get; set; }
        public decimal PriceOut { get; set; }

        /// <summary>
        /// Returns true when the insert reports at least one affected row. Returns false on zero
        /// rows or on any exception, which is logged.
        /// </summary>
        public bool Add()
        {
            return InsertBase();
        }

        private bool InsertBase()
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "INSERT INTO setcomponents (setid, goodid, quantity) VALUES (:SetID, :GoodID, :Quantity)";
                }
                else
                {
                    query = "INSERT INTO [SetComponents] ([SetID], [GoodID], [Quantity]) VALUES (@SetID, @GoodID, @Quantity)";
                }

                using (var qProvider = new QueryProvider())
                using (var cmd = qProvider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("SetID", SetID);
                    cmd.AddParameter("GoodID", Good.ID);
                    cmd.AddParameter("Quantity", Quantity);
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [SetComponent.InsertBase]");
                return false;
            }
        }
    }
}
