/*
 * Creates, finds and updates one subscription row per instance, and mirrors some status changes
 * into SubscriptionHistory. Add numbers a new subscription as the highest DocNumber for its object
 * plus one, inserts it, and logs a Created entry. Find reads a document number out of a code
 * string and loads the matching row into this instance. Quantity updates are keyed by ID, whereas
 * status updates are keyed by object, document number and partner. Those three fields therefore
 * need loaded or assigned values before UpdateStatus is called.
 */
using System;
using System.Data;

namespace LormeVan.BusinesLogic
{
    public class Subscription
    {
        public int ID { get; set; }
        public int DocNumber { get; set; }
        public int ObjectID { get; set; }
        public int GoodID { get; set; }
        public int PartnerID { get; set; }
        public int EmployeeID { get; set; }
        public int RoomID { get; set; }
        /// <summary>
        /// Defaults to one unit, starting today at midnight and ending at midnight seven days
        /// later.
        /// </summary>
        public int Quantity { get; set; } = 1;
        public DateTime StartDate { get; set; } = DateTime.Today;
        public DateTime EndDate { get; set; } = DateTime.Today.AddDays(7);
        public string Note { get; set; } = string.Empty;
        /// <summary>
        /// Stored as a byte; UpdateStatus reads it as an ESubscriptionStatus.
        /// </summary>
        public byte Status { get; set; }

        /// <summary>
        /// Needs at least 13 characters and parses the 7 characters starting at index 5 as the
        /// document number. For example, when characters 5 to 11 are 0000042, docNumber is 42. When
        /// they are not a number, TryParse leaves docNumber at 0 and the lookup still runs. Shorter
        /// text returns false without any query.
        /// </summary>
        public bool Find(string textSearch, int objectId)
        {
            if (textSearch.Length < 13) { return false; }

            int.TryParse(textSearch.Substring(5, 7), out int docNumber);
            return GetBase(docNumber, objectId);
        }

        /// <summary>
        /// ObjectID must be set first, because GetDocNumber filters on it, and a DocNumber of 0
        /// means numbering failed. The Created history entry is written only after the insert
        /// yields a positive ID, and the history insert's own result is not checked.
        /// </summary>
        public bool Add()
        {
            DocNumber = GetDocNumber();
            if (DocNumber == 0) { return false; }
            if (!InsertBase()) { return false; }
            SubscriptionHistory.Add(ID, ESubscriptionHistoryStatus.Created);
            return true;
        }

        public bool UpdateQuantity()
        {
            return UpdateQuantityBase();
        }

        /// <summary>
        /// Persists Status first, and writes history only if that update matched a row. Available
        /// logs Activated; Revoked and Lost both log Revoked; any other status logs nothing. Once
        /// the status is saved the method returns true, whatever the history insert returns.
        /// </summary>
        public bool UpdateStatus()
        {
            if (!UpdateStatusBase()) { return false; }
            switch ((ESubscriptionStatus)Status)
            {
                case ESubscriptionStatus.Available:
                    SubscriptionHistory.Add(ID, ESubscriptionHistoryStatus.Activated);
                    break;
                case ESubscriptionStatus.Revoked:
                case ESubscriptionStatus.Lost:
                    SubscriptionHistory.Add(ID, ESubscriptionHistoryStatus.Revoked);
                    break;
                default: break;
            }
            return true;
        }

        #region MSSQL

        /// <summary>
        /// Loads the matching row into this instance's properties and returns true. Returns false
        /// when no row matches or when reading throws. The query limits the result to one row, so
        /// the do/while body runs once.
        /// </summary>
        private bool GetBase(int docNumber, int objectId)
        {
            try
            {
                var query = string.Empty;
                if(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "SELECT id, docnumber, objectid, goodid, partnerid, employeeid, roomid, quantity, startdate, enddate, note, status " +
                        "FROM subscriptions " +
                        "WHERE objectid = :ObjectID AND docnumber = :DocNumber LIMIT 1";
                }
                else
                {
                    query = "SELECT TOP 1 " +
                        "[ID], [DocNumber], [ObjectID], [GoodID], [PartnerID], [EmployeeID], " +
                        "[RoomID], [Quantity], [StartDate], [EndDate], [Note], [Status] " +
                        "FROM [dbo].[Subscriptions] " +
                        "WHERE [ObjectID] = @ObjectID AND [DocNumber] = @DocNumber";
                }

                using (var qProvider = new QueryProvider())
                using (var cmd = qProvider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("ObjectID", objectId);
                    cmd.AddParameter("DocNumber", docNumber);

                    var reader = cmd.ExecuteReader();
                    if (!reader.Read()) { return false; }
                    var ordID = reader.GetOrdinal("ID");
                    var ordDocNumber = reader.GetOrdinal("DocNumber");
                    var ordObjectID = reader.GetOrdinal("ObjectID");
                    var ordGoodID = reader.GetOrdinal("GoodID");
                    var ordPartnerID = reader.GetOrdinal("PartnerID");
                    var ordEmployeeID = reader.GetOrdinal("EmployeeID");
                    var ordRoomID = reader.GetOrdinal("RoomID");
                    var ordQuantity = reader.GetOrdinal("Quantity");
                    var ordStartDate = reader.GetOrdinal("StartDate");
                    var ordEndDate = reader.GetOrdinal("EndDate");
                    var ordNote = reader.GetOrdinal("Note");
                    var ordStatus = reader.GetOrdinal("Status");
                    do
                    {
                        ID = reader.GetInt32(ordID);
                        DocNumber = reader.GetInt32(ordDocNumber);
                        ObjectID = reader.GetInt32(ordObjectID);
                        GoodID = reader.GetInt32(ordGoodID);
                        PartnerID = reader.GetInt32(ordPartnerID);
                        EmployeeID = reader.GetInt32(ordEmployeeID);
                        RoomID = reader.GetInt32(ordRoomID);
                        Quantity = reader.GetInt32(ordQuantity);
                        StartDate = reader.GetDateTime(ordStartDate);
                        EndDate = reader.GetDateTime(ordEndDate);
                        Note = reader.GetString(ordNote);
                        Status = reader.GetByte(ordStatus);
                    }
                    while (reader.Read());
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Subscription.GetBase]");
                return false;
            }
        }

        /// <summary>
        /// Returns the next document number for ObjectID: the current maximum plus one, or 1 when
        /// the object has none, because the query maps an empty MAX to 0. For example, a highest
        /// DocNumber of 41 gives 42. On any exception it logs and returns 0, which Add treats as
        /// failure.
        /// </summary>
        public int GetDocNumber()
        {
            var result = 0;
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "SELECT COALESCE(MAX(docnumber), 0) FROM subscriptions WHERE objectid = :ObjectID";
                }
                else
                {
                    query = "SELECT ISNULL(MAX([DocNumber]), 0) FROM [dbo].[Subscriptions] WHERE [ObjectID] = @ObjectID";
                }

                using (var qProvider = new QueryProvider())
                using (var cmd = qProvider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("ObjectID", ObjectID);
                    // The unboxing cast succeeds only when the provider returns a boxed int; any
                    // other type throws and is handled by the catch.
                    result = (int)cmd.ExecuteScalar();
                    return result + 1;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Subscription.GetDocNumber]");
                return result;
            }
        }

        /// <summary>
        /// Inserts every field and reads back the generated key in the same command: RETURNING id
        /// on PostgreSQL, SCOPE_IDENTITY() on SQL Server. ID &gt; 0 signals success.
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "INSERT INTO subscriptions " +
                        "(docnumber, objectid, goodid, partnerid, employeeid, " +
                        "roomid, quantity, startdate, enddate, note, status) " +
                        "VALUES " +
                        "(:DocNumber, :ObjectID, :GoodID, :PartnerID, :EmployeeID, " +
                        ":RoomID, :Quantity, :StartDate, :EndDate, :Note, :Status) RETURNING id";
                }
                else
                {
                    query = "INSERT INTO [Subscriptions] " +
                        "([DocNumber], [ObjectID], [GoodID], [PartnerID], [EmployeeID], " +
                        "[RoomID], [Quantity], [StartDate], [EndDate], [Note], [Status]) VALUES " +
                        "(@DocNumber, @ObjectID, @GoodID, @PartnerID, @EmployeeID, " +
                        "@RoomID, @Quantity, @StartDate, @EndDate, @Note, @Status) " +
                        "SELECT SCOPE_IDENTITY()";
                }

                using (var qProvider = new QueryProvider())
                using (var cmd = qProvider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("DocNumber", DocNumber);
                    cmd.AddParameter("ObjectID", ObjectID);
                    cmd.AddParameter("GoodID", GoodID);
                    cmd.AddParameter("PartnerID", PartnerID);
                    cmd.AddParameter("EmployeeID", EmployeeID);
                    cmd.AddParameter("RoomID", RoomID);
                    cmd.AddParameter("Quantity", Quantity);
                    cmd.AddParameter("StartDate", StartDate);
                    cmd.AddParameter("EndDate", EndDate);
                    cmd.AddParameter("Note", Note);
                    cmd.AddParameter("Status", Status);

                    ID = ConvertString.ToInt(cmd.ExecuteScalar());
                    return ID > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Subscription.InsertBase]");
                return false;
            }
        }

        /// <summary>
        /// Keyed by ID only, so the instance must have been loaded or inserted first. Returns true
        /// only if a row was changed.
        /// </summary>
        private bool UpdateQuantityBase()
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "UPDATE subscriptions SET quantity = :Quantity WHERE id = :ID";
                }
                else
                {
                    query = "UPDATE [Subscriptions] SET [Quantity] = @Quantity WHERE [ID] = @ID";
                }

                using (var qProvider = new QueryProvider())
                using (var cmd = qProvider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("ID", ID);
                    cmd.AddParameter("Quantity", Quantity);
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Subscription.UpdateQuantityBase]");
                return false;
            }
        }

        /// <summary>
        /// Keyed by ObjectID, DocNumber and PartnerID rather than by ID. Every row matching all
        /// three gets the new status, and the result is true when at least one row does.
        /// </summary>
        private bool UpdateStatusBase()
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "UPDATE subscriptions SET status = :Status WHERE objectid = :ObjectID AND docnumber = :DocNumber AND partnerid = :PartnerID";
                }
                else
                {
                    query = "UPDATE [Subscriptions] SET [Status] = @Status WHERE [ObjectID] = @ObjectID AND DocNumber = @DocNumber AND PartnerID = @PartnerID";
                }

                using (var qProvider = new QueryProvider())
                using (var cmd = qProvider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("DocNumber", DocNumber);
                    cmd.AddParameter("ObjectID", ObjectID);
                    cmd.AddParameter("PartnerID", PartnerID);
                    cmd.AddParameter("Status", Status);
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Subscription.UpdateStatusBase]");
                return false;
            }
        }

        #endregion
    }
}
