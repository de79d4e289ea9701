/*
 * Appends one status entry for a subscription to the history table. The static Add builds an
 * instance and inserts it in a single call, and Subscription uses it after creating a subscription
 * or changing its status.
 */
using System;
using System.Data;

namespace LormeVan.BusinesLogic
{
    public class SubscriptionHistory
    {
        #region Properties

        public int ID { get; set; }
        public int SubscriptionID { get; set; }
        /// <summary>
        /// Taken from the local clock when the instance is built, and written as the entry's
        /// timestamp.
        /// </summary>
        public DateTime CreatedDateTime { get; set; } = DateTime.Now;
        public byte Status { get; set; }

        #endregion

        public SubscriptionHistory(int subscriptionID, ESubscriptionHistoryStatus eSubscriptionHistoryStatus)
        {
            SubscriptionID = subscriptionID;
            // The enum value is narrowed to a byte for the Status column.
            Status = (byte)eSubscriptionHistoryStatus;
        }

        /// <summary>
        /// Returns the insert's result; Subscription's call sites do not check it.
        /// </summary>
        public static bool Add(int subscriptionID, ESubscriptionHistoryStatus eSubscriptionHistoryStatus)
        {
            return new SubscriptionHistory(subscriptionID, eSubscriptionHistoryStatus).InsertBase();
        }

        #region MSSQL

        /// <summary>
        /// ID is never filled from the database, because this insert returns no key. Success means
        /// at least one row was affected; exceptions are logged and reported as false.
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                var query = string.Empty;
                if(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "INSERT INTO subscriptionhistory (subscriptionid, createddatetime, status) " +
                        "VALUES (:SubscriptionID, :CreatedDateTime, :Status)";
                }
                else
                {
                    query = "INSERT INTO [dbo].[SubscriptionHistory] ([SubscriptionID], [CreatedDateTime], [Status]) " +
                        "VALUES (@SubscriptionID, @CreatedDateTime, @Status)";
                }

                using (var qProvider = new QueryProvider())
                using (var cmd = qProvider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("SubscriptionID", SubscriptionID);
                    cmd.AddParameter("CreatedDateTime", CreatedDateTime);
                    cmd.AddParameter("Status", Status);
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [SubscriptionHistory.InsertBase]");
                return false;
            }
        }

        #endregion
    }
}
