/*
 * Loads, inserts and deletes notification rows in a Notifications table. Each query is written
 * twice, in PostgreSQL and SQL Server syntax, and CurrentSettings_v2.DatabaseType picks which one
 * runs. The public static readers create a throwaway instance only to reach GetAllBase. Add and
 * Remove wrap the private insert and delete helpers and write a localized entry to AppLogs on
 * failure or to ApplicationLog on success. Database exceptions are caught, logged and turned into
 * a false result rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
    public class Notification
    {
        public int ID { get; set; }
        public int ObjectID { get; set; }
        public byte TypeID { get; set; }
        public string Message { get; set; } = string.Empty;
        public DateTime StartDate { get; set; } = DateTime.Now;
        public DateTime EndDate { get; set; } = DateTime.Now;
        /// <summary>
        /// Looks up the first entry in TeltaRexData.Objects whose ID equals ObjectID; returns an
        /// empty string when that collection is null or nothing matches.
        /// </summary>
        public string ObjectName
        {
            get
            {
                if (TeltaRexData.Objects == null)
                    return string.Empty;
                var obj = TeltaRexData.Objects.FirstOrDefault(o => o.ID == ObjectID);
                if (obj == null)
                    return string.Empty;
                return obj.DisplayName;
            }
        }


        #region Public Methods

        public static List<Notification> GetAll()
        {
            // The success flag is discarded, so callers get an empty list both when the table has
            // no rows and when the query fails; a failure during reading can leave a partially
            // filled list.
            new Notification().GetAllBase(out var der);
            return der;
        }

        public static List<Notification> GetAllActive()
        {
            // Active means StartDate <= now <= EndDate, with "now" taken from the database
            // server's clock, not the application's.
            new Notification().GetAllBase(out var der, true);
            return der;
        }

        /// <summary>
        /// On success InsertBase has already stored the generated key in ID, so the same instance
        /// can later be passed to Remove.
        /// </summary>
        public bool Add()
        {
            if (!InsertBase())
            {
                AppLogs.MessageLog(Lang.СозданиеУведомленияЗавершилосьНеУспешно);
                return false;
            }

            ApplicationLog.Add(Lang.СозданоУведомление, Message);
            return true;
        }

        /// <summary>
        /// Deletes by ID only; returns false when no row has this ID, for example on an instance
        /// never inserted.
        /// </summary>
        public bool Remove()
        {
            if (!RemoveBase())
            {
                AppLogs.MessageLog(Lang.НеУдалосьУдалитьУведомление);
                return false;
            }
            ApplicationLog.Add(Lang.УведомлениеУдалено, Message);
            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns true only when at least one row was read; the out list is created first so it is
        /// never null.
        /// </summary>
        private bool GetAllBase(out List<Notification> notifications, bool isActive = false)
        {
            notifications = new List<Notification>();
            try
            {
                string sql_script_text = string.Empty;
                // Any database type other than PostgreSQL falls through to the SQL Server dialect.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql_script_text = isActive ? @"SELECT id, objectid, typeid, message, startdate, enddate FROM notifications WHERE startdate <= CURRENT_TIMESTAMP AND enddate >= CURRENT_TIMESTAMP" : @"SELECT id, objectid, typeid, message, startdate, enddate FROM notifications";
                else
                    sql_script_text = isActive ? @"SELECT [ID], [ObjectID], [TypeID], [Message], [StartDate], [EndDate] FROM [Notifications] WHERE [StartDate] <= GETDATE() AND [EndDate] >= GETDATE()" : @"SELECT [ID], [ObjectID], [TypeID], [Message], [StartDate], [EndDate] FROM [Notifications]";

                using (var provider = new QueryProvider())
                {
                    using (var command = provider.CreateCommand(sql_script_text, CommandType.Text))
                    {
                        var reader = command.ExecuteReader();
                        // An empty result returns false with the empty list already assigned.
                        if (!reader.Read())
                        {
                            return false;
                        }
                        // Column ordinals are resolved once here and reused for every row in the
                        // loop.
                        var columnID = reader.GetOrdinal("ID");
                        var columnObjectID = reader.GetOrdinal("ObjectID");
                        var columnTypeID = reader.GetOrdinal("TypeID");
                        var columnMessage = reader.GetOrdinal("Message");
                        var columnStartDate = reader.GetOrdinal("StartDate");
                        var columnEndDate = reader.GetOrdinal("EndDate");

                        // A do-while is needed because the first row was already consumed by the
                        // Read call above.
                        do
                        {
                            // A NULL or mismatched type in any column makes its typed getter
                            // throw, which ends the read through the catch block below.
                            var notification = new Notification
                            {
                                ID = reader.GetInt32(columnID),
                                ObjectID = reader.GetInt32(columnObjectID),
                                TypeID = reader.GetByte(columnTypeID),
                                Message = reader.GetString(columnMessage),
                                StartDate = reader.GetDateTime(columnStartDate),
                                EndDate = reader.GetDateTime(columnEndDate)
                            };
                            notifications.Add(notification);
                        } while (reader.Read());

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The method name is logged with the exception so the caller only sees false.
                AppLogs.MessageLog(ex, @"Method [Notification.GetAllBase]");
                return false;
            }
        }

        private bool InsertBase()
        {
            try
            {
                string sql_script_text = string.Empty;
                // Both dialects return the new key as a single scalar, PostgreSQL through
                // RETURNING id and SQL Server through SCOPE_IDENTITY().
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql_script_text = @"INSERT INTO notifications (objectid, typeid, message, startdate, enddate) VALUES (:ObjectID, :TypeId, :Message, :StartDate, :EndDate) RETURNING id";
                else
                    sql_script_text = @"INSERT INTO [Notifications] ([ObjectID], [TypeID], [Message], [StartDate], [EndDate]) VALUES (@ObjectID, @TypeId, @Message, @StartDate, @EndDate) SELECT SCOPE_IDENTITY()";
                using (var provider = new QueryProvider())
                {
                    using (var command = provider.CreateCommand(sql_script_text, CommandType.Text))
                    {
                        command.AddParameter("ObjectID", ObjectID);
                        command.AddParameter("TypeID", TypeID);
                        command.AddParameter("Message", Message);
                        command.AddParameter("StartDate", StartDate);
                        command.AddParameter("EndDate", EndDate);
                        // The scalar is converted with ConvertString.ToInt; success requires a
                        // positive key, so a result converted to 0 reports failure even though ID
                        // is overwritten.
                        ID = ConvertString.ToInt(command.ExecuteScalar());
                        return ID > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, @"Method [Notification.InsertBase]");
                return false;
            }
        }

        private bool RemoveBase()
        {
            try
            {
                string sql_script_text = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql_script_text = /*lang=postgresql*/ @"DELETE FROM notifications WHERE id = :ID";
                else
                    sql_script_text = /*lang=mssql*/ @"DELETE FROM [Notifications] WHERE [ID] = @ID";
                using (var provider = new QueryProvider())
                {
                    using (var command = provider.CreateCommand(sql_script_text, CommandType.Text))
                    {
                        command.AddParameter("ID", ID);
                        // True only when the delete affected at least one row.
                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged under this method's name; the caller sees only false.
                AppLogs.MessageLog(ex, @"Method [Notification.RemoveBase]");
                return false;
            }
        }
        #endregion
    }
}
