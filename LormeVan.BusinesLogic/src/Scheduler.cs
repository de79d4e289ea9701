/*
 * Maps rows of the scheduler table to Scheduler objects and back, choosing a PostgreSQL or SQL
 * Server statement on each call from CurrentSettings_v2.DatabaseType. The static GetTasks
 * overloads build a throwaway instance whose properties carry the filter, run GetTasksBase and
 * return its list. AddTask, UpdateTask and the narrower update and remove methods each forward to
 * one private method that creates its own QueryProvider and command. Every database method catches
 * its exceptions, logs them through AppLogs and returns false instead of throwing. Dates pass
 * through the StartDate and EndDate properties on every read and write, so what reaches the
 * database is truncated to the minute and falls back to now when unset.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LormeVan.BusinesLogic
{
    #region Showing class for Scheduler

    /// <summary>
    /// Scheduled task row, for example a table booking, with its database access; each SQL comes in
    /// a PostgreSQL form (DatabaseType 2) and a SQL Server form.
    /// </summary>
    public class Scheduler
    {
        /// <summary>
        /// DateTime.MinValue, the default, marks a date as unset; the properties below treat it
        /// that way, so assigning MinValue clears the date and it reads back as now.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        public System.Windows.Forms.BindingSource bsDictionary;

        /// <summary>
        /// Leaves TypeID at 1 and Status at 2 from their initializers; GetTasksBase uses this
        /// constructor for each row it reads and then overwrites every column.
        /// </summary>
        public Scheduler()
        {

        }

        /// <summary>
        /// The enum's integer value goes straight into TypeID, so the typeid column holds ETypeTask
        /// values directly.
        /// </summary>
        public Scheduler(ETypeTask eTypeTask)
        {
            TypeID = (int)eTypeTask;
        }

        public int ID { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        /// <summary>
        /// Unset dates read as now; all values are truncated to the minute by formatting and
        /// re-parsing, so seconds are never stored or compared.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                if (startDate == DateTime.MinValue)
                {
                    // Each read of an unset date returns a fresh now, so two reads a minute apart
                    // can differ. Example: at 14:37:52 the formatted string ends in T14:37, and
                    // parsing it gives 14:37:00.
                    return DateTime.Parse(DateTime.Now.ToString("yyyy-MM-ddTHH:mm"));
                }
                else
                {
                    // Parsing a string with no zone information gives a DateTime of Unspecified
                    // kind, so a Local or Utc kind set by the caller is not kept.
                    return DateTime.Parse(startDate.ToString("yyyy-MM-ddTHH:mm"));
                }
            }

            set
            {
                // Truncation happens on write, so setting 09:15:40 and reading the value back
                // returns 09:15:00.
                startDate = DateTime.Parse(value.ToString("yyyy-MM-ddTHH:mm"));
            }
        }
        /// <summary>
        /// Unset end date reads as now plus 30 minutes, giving a default half-hour slot.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                if (endDate == DateTime.MinValue)
                {
                    // Example: at 14:37:52 this yields 15:07:00. After 23:30 the default end falls
                    // on the next day, which widens the day range that GetTasks filters on.
                    return DateTime.Parse(DateTime.Now.AddMinutes(30).ToString("yyyy-MM-ddTHH:mm"));
                }
                else
                {
                    return DateTime.Parse(endDate.ToString("yyyy-MM-ddTHH:mm"));
                }
            }

            set
            {
                endDate = DateTime.Parse(value.ToString("yyyy-MM-ddTHH:mm"));
            }
        }
        /// <summary>
        /// A value above 0 adds an objectid filter in GetTasksBase; 0 or less means no object
        /// filter.
        /// </summary>
        public int ObjectID { get; set; } = 0;
        /// <summary>
        /// Only the ID of this reference and the next two is stored in the scheduler row.
        /// </summary>
        public Partner_v3 Partner { get; set; }
        public User_v3 Employee { get; set; }
        public Table Table { get; set; }
        public int DocNumber { get; set; } = 0;
        /// <summary>
        /// Read back with GetByte, so the stored column is expected to hold one-byte values.
        /// </summary>
        public int Guests { get; set; }
        /// <summary>
        /// TypeID 0 means all types when querying; see GetTasks without a type.
        /// </summary>
        public int TypeID { get; set; } = 1;
        /// <summary>
        /// GetTasksBase keeps only rows with status &gt; 0, so this default of 2 makes a new task
        /// visible.
        /// </summary>
        public int Status { get; set; } = 2;

        /// <summary>
        /// Returns an empty list, never null, when nothing matches or the query fails.
        /// </summary>
        public static List<Scheduler> GetTasks(ETypeTask eTypeTask, DateTime startDate, DateTime endDate, int objectID = 0)
        {
            // The properties act as filter inputs. The setters truncate the dates to the minute,
            // and a default(DateTime) start reads as now, so the range then begins today.
            new Scheduler(eTypeTask)
            {
                StartDate = startDate,
                EndDate = endDate,
                ObjectID = objectID
            }.GetTasksBase(out List<Scheduler> schedulers);

            // The bool from GetTasksBase is dropped. On failure the list is empty, or it holds the
            // rows read before an exception.
            return schedulers;
        }

        /// <summary>
        /// TypeID 0 drops the type filter, returning tasks of every type.
        /// </summary>
        public static List<Scheduler> GetTasks(DateTime startDate, DateTime endDate, int objectID = 0)
        {
            // Example: passing the same day as start and end returns tasks that start and end on
            // that day. A task that runs past midnight into the next day is left out.
            new Scheduler
            {
                StartDate = startDate,
                EndDate = endDate,
                ObjectID = objectID,
                TypeID = 0
            }.GetTasksBase(out List<Scheduler> schedulers);

            return schedulers;
        }

        /// <summary>
        /// Thin public entry points. Each wraps one private method below and shares its
        /// false-on-failure contract.
        /// </summary>
        public bool AddTask()
        {
            // On success ID holds the new key, so the same instance can then be passed to the
            // update and remove methods.
            return InsertTaskBase();
        }

        public bool UpdateTask()
        {
            return UpdateTaskBase();
        }

        public bool UpdateTaskDate()
        {
            // Name, type, status and the other columns are left as stored.
            return UpdateTaskDateBase();
        }

        public bool UpdateTaskName()
        {
            return UpdateTaskNameBase();
        }

        public bool UpdateTaskStatusType()
        {
            return UpdateTaskStatusTypeBase();
        }

        public bool RemoveTask()
        {
            return RemoveTaskBase();
        }

        #region Methods DataBase

        /// <summary>
        /// Returns false both on failure and on an empty result; callers cannot tell these apart
        /// from the return value alone.
        /// </summary>
        private bool GetTasksBase(out List<Scheduler> schedulers)
        {
            // Assigned before the try so the out parameter is set on every path, including the
            // catch.
            schedulers = new List<Scheduler>();

            try
            {
                string sql = string.Empty;

                // Filters compare dates only, so a task counts when it starts on or after
                // startDate's day and ends on or before endDate's day; status 0 rows are excluded.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // This query returns lowercase column names, while the ordinals below ask for
                    // ID, Name and so on. That relies on the reader's GetOrdinal matching names
                    // regardless of case.
                    sql = "SELECT id, name, description, startdate, enddate, objectid, partnerid, employeeid, COALESCE(tableid, 0) AS tableid, docnumber, typeid, guests, status " +
                        "FROM scheduler " +
                        "WHERE status > 0 AND startdate::date >= :StartDate AND enddate::date <= :EndDate";
                    // The type and object filters are added only when set, and ORDER BY must come
                    // last, which is why it is appended together with the object filter.
                    sql += TypeID == 0 ? string.Empty : " AND typeid = :TypeID";
                    sql += ObjectID > 0 ? " AND objectid = :ObjectID ORDER BY startdate" : " ORDER BY startdate";
                }
                else
                {
                    // ISNULL does here what COALESCE does in the PostgreSQL branch.
                    sql = "SELECT [ID], [Name], [Description], [StartDate], [EndDate], [ObjectID], [PartnerID], [EmployeeID], ISNULL([TableID], 0) AS [TableID], [DocNumber], [TypeID], [Guests], [Status] " +
                        "FROM [Scheduler] " +
                        "WHERE [Status] > 0 AND CAST([StartDate] AS date) >= @StartDate AND CAST([EndDate] AS date) <= @EndDate";
                    sql += TypeID == 0 ? string.Empty : " AND [TypeID] = @TypeID";
                    sql += ObjectID > 0 ? " AND [ObjectID] = @ObjectID ORDER BY [StartDate]" : " ORDER BY [StartDate]";
                }

                // Each call creates and disposes its own QueryProvider and command, so nothing is
                // shared between calls.
                using (QueryProvider queryProvider = new QueryProvider())
                {
                    using (IDbCommand command = queryProvider.CreateCommand(sql))
                    {
                        // All four parameters are always added even when the SQL does not
                        // reference TypeID or ObjectID.
                        command.AddParameter("StartDate", StartDate.Date);
                        // EndDate keeps its time of day, unlike StartDate. The column side is cast
                        // to a date at midnight, so any time on the end day still lets a row
                        // ending that day pass the <= test.
                        command.AddParameter("EndDate", EndDate);
                        command.AddParameter("ObjectID", ObjectID);
                        command.AddParameter("TypeID", TypeID);


                        IDataReader reader = command.ExecuteReader();

                        // The first Read is done before looking up ordinals so an empty result
                        // exits early; the do-while then keeps that first row.
                        if (!reader.Read())
                        {
                            // Returning false here leaves the out list empty, and GetTasks passes
                            // it on unchanged.
                            return false;
                        }

                        // Ordinals are looked up once and reused for every row instead of
                        // resolving names for each field.
                        int orIDField = reader.GetOrdinal("ID");
                        int orNameField = reader.GetOrdinal("Name");
                        int orDescriptionField = reader.GetOrdinal("Description");
                        int orStartDateField = reader.GetOrdinal("StartDate");
                        int orEndDateField = reader.GetOrdinal("EndDate");
                        int orObjectIDField = reader.GetOrdinal("ObjectID");
                        int orPartnerIDField = reader.GetOrdinal("PartnerID");
                        int orEmployeeIDField = reader.GetOrdinal("EmployeeID");
                        // TableID is read with GetInt32, which relies on the COALESCE/ISNULL in
                        // the query to turn NULL into 0.
                        int orTableIDField = reader.GetOrdinal("TableID");
                        int orDocNumberField = reader.GetOrdinal("DocNumber");
                        int orTypeIDField = reader.GetOrdinal("TypeID");
                        int orGuestsField = reader.GetOrdinal("Guests");
                        int orStatusField = reader.GetOrdinal("Status");

                        do
                        {
                            // Partner, Employee and Table carry only their ID here; other fields
                            // stay unset.
                            Scheduler scheduler = new Scheduler()
                            {
                                ID = reader.GetInt32(orIDField),
                                Name = reader.GetString(orNameField),
                                Description = reader.GetString(orDescriptionField),
                                StartDate = reader.GetDateTime(orStartDateField),
                                EndDate = reader.GetDateTime(orEndDateField),
                                ObjectID = reader.GetInt32(orObjectIDField),
                                Partner = new Partner_v3
                                {
                                    ID = reader.GetInt32(orPartnerIDField)
                                },
                                Employee = new User_v3
                                {
                                    ID = reader.GetInt32(orEmployeeIDField)
                                },
                                Table = new Table
                                {
                                    ID = reader.GetInt32(orTableIDField)
                                },
                                DocNumber = reader.GetInt32(orDocNumberField),
                                TypeID = reader.GetByte(orTypeIDField),
                                Guests = reader.GetByte(orGuestsField),
                                Status = reader.GetInt16(orStatusField)
                            };
                            // If a later row throws while being read, the rows already added stay
                            // in the list, and the catch returns false with that partial list.
                            schedulers.Add(scheduler);
                        } while (reader.Read());

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; the caller sees only false and the list.
                AppLogs.MessageLog(ex, "Method [Scheduler.GetTasksBase]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Partner, Employee and Table must be non-null; a null one throws inside the try and the
        /// insert returns false.
        /// </summary>
        private bool InsertTaskBase()
        {
            try
            {
                string sql = string.Empty;

                // DatabaseType is read on every call, so a settings change takes effect on the
                // next statement.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = "INSERT INTO scheduler (name, description, startdate, enddate, objectid, partnerid, employeeid, tableid, docnumber, typeid, guests, status)" +
                               " VALUES (:Name, :Description, :StartDate, :EndDate, :ObjectID, :PartnerID, :EmployeeID, :TableID, :DocNumber, :TypeID, :Guests, :Status) RETURNING id";
                }
                else
                {
                    // SCOPE_IDENTITY and RETURNING both return the new key as the scalar, which
                    // becomes ID.
                    sql = "INSERT INTO [Scheduler] ([Name], [Description], [StartDate], [EndDate], [ObjectID], [PartnerID], [EmployeeID], [TableID], [DocNumber], [TypeID], [Guests], [Status])" +
                        " VALUES (@Name, @Description, @StartDate, @EndDate, @ObjectID, @PartnerID, @EmployeeID, @TableID, @DocNumber, @TypeID, @Guests, @Status) SELECT SCOPE_IDENTITY()";
                }


                using (QueryProvider queryProvider = new QueryProvider())
                {
                    using (IDbCommand command = queryProvider.CreateCommand(sql))
                    {
                        command.AddParameter("Name", Name);
                        command.AddParameter("Description", Description);
                        // Unset dates are inserted through the property getters as the current
                        // minute and the current minute plus 30.
                        command.AddParameter("StartDate", StartDate);
                        command.AddParameter("EndDate", EndDate);
                        command.AddParameter("ObjectID", ObjectID);
                        command.AddParameter("PartnerID", Partner.ID);
                        command.AddParameter("EmployeeID", Employee.ID);
                        command.AddParameter("TableID", Table.ID);
                        command.AddParameter("DocNumber", DocNumber);
                        command.AddParameter("TypeID", TypeID);
                        command.AddParameter("Guests", Guests);
                        command.AddParameter("Status", Status);

                        // ID is overwritten before the check, so whatever the scalar converts to
                        // stays in ID even when the method returns false.
                        ID = ConvertString.ToInt(command.ExecuteScalar());

                        // A non-numeric or missing scalar gives an ID of 0 or less and counts as
                        // failure.
                        return ID > 0;
                    }
                }
            }
            catch (Exception exp)
            {
                // If the exception comes before the scalar is converted, ID keeps its previous
                // value.
                AppLogs.MessageLog(exp, "Method [Scheduler.InsertTaskBase]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Overwrites every column of the row matching ID; the same non-null rules as insert apply.
        /// </summary>
        private bool UpdateTaskBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // ID must be the key of an existing row, as set by GetTasks or AddTask.
                    sql = "UPDATE scheduler SET name = :Name, description = :Description, startdate = :StartDate, enddate = :EndDate, objectid = :ObjectID, " +
                        "partnerid = :PartnerID, employeeid = :EmployeeID, tableid = :TableID, docnumber = :DocNumber, typeid = :TypeID, guests = :Guests, status = :Status " +
                        "WHERE id = :ID";
                }
                else
                {
                    sql = "UPDATE [Scheduler] SET [Name] = @Name, [Description] = @Description, [StartDate] = @StartDate, [EndDate] = @EndDate, [ObjectID] = @ObjectID, " +
                        "[PartnerID] = @PartnerID, [EmployeeID] = @EmployeeID, [TableID] = @TableID, [DocNumber] = @DocNumber, [TypeID] = @TypeID, [Guests] = @Guests, [Status] = @Status " +
                        "WHERE ID = @ID";
                }


                using (QueryProvider queryProvider = new QueryProvider())
                {
                    using (IDbCommand command = queryProvider.CreateCommand(sql))
                    {
                        command.AddParameter("ID", ID);
                        command.AddParameter("Name", Name);
                        command.AddParameter("Description", Description);
                        command.AddParameter("StartDate", StartDate);
                        command.AddParameter("EndDate", EndDate);
                        command.AddParameter("ObjectID", ObjectID);
                        command.AddParameter("PartnerID", Partner.ID);
                        command.AddParameter("EmployeeID", Employee.ID);
                        command.AddParameter("TableID", Table.ID);
                        command.AddParameter("DocNumber", DocNumber);
                        command.AddParameter("TypeID", TypeID);
                        command.AddParameter("Guests", Guests);
                        command.AddParameter("Status", Status);

                        // False when no row has this ID.
                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exp)
            {
                AppLogs.MessageLog(exp, "Method [Scheduler.UpdateTaskBase]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Only the minute-truncated dates are written, for moves or resizes of an existing task.
        /// </summary>
        private bool UpdateTaskDateBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Unset dates go through the getters here too, so calling this on an instance
                    // without dates moves the task to now for half an hour.
                    sql = "UPDATE scheduler SET startdate = :StartDate, enddate = :EndDate WHERE id = :ID";
                }
                else
                {
                    sql = "UPDATE [Scheduler] SET [StartDate] = @StartDate, [EndDate] = @EndDate WHERE [ID] = @ID";
                }


                using (QueryProvider queryProvider = new QueryProvider())
                {
                    using (IDbCommand command = queryProvider.CreateCommand(sql))
                    {
                        command.AddParameter("ID", ID);
                        command.AddParameter("StartDate", StartDate);
                        command.AddParameter("EndDate", EndDate);

                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exp)
            {
                AppLogs.MessageLog(exp, "Method [Scheduler.UpdateTaskDateBase]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// An instance built with the parameterless constructor and no Name set writes an empty
        /// string, since Name defaults to string.Empty.
        /// </summary>
        private bool UpdateTaskNameBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = "UPDATE scheduler SET name = :Name WHERE id = :ID";
                }
                else
                {
                    sql = "UPDATE [Scheduler] SET [Name] = @Name WHERE [ID] = @ID";
                }


                using (QueryProvider queryProvider = new QueryProvider())
                {
                    using (IDbCommand command = queryProvider.CreateCommand(sql))
                    {
                        command.AddParameter("ID", ID);
                        command.AddParameter("Name", Name);

                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exp)
            {
                AppLogs.MessageLog(exp, "Method [Scheduler.UpdateTaskNameBase]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Writes TypeID and Status together; a Status of 0 hides the task from GetTasks without
        /// deleting it.
        /// </summary>
        private bool UpdateTaskStatusTypeBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = "UPDATE scheduler SET typeid = :TypeID, status = :Status WHERE id = :ID";
                }
                else
                {
                    sql = "UPDATE [Scheduler] SET [TypeID] = @TypeID, [Status] = @Status WHERE [ID] = @ID";
                }


                using (QueryProvider queryProvider = new QueryProvider())
                {
                    using (IDbCommand command = queryProvider.CreateCommand(sql))
                    {
                        command.AddParameter("ID", ID);
                        command.AddParameter("TypeID", TypeID);
                        // Both values are written even if only one was changed, so the instance
                        // must hold the current value of the other. If neither was loaded, the
                        // defaults TypeID 1 and Status 2 are written.
                        command.AddParameter("Status", Status);

                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exp)
            {
                AppLogs.MessageLog(exp, "Method [Scheduler.UpdateTaskStatusTypeBase]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Permanent delete by ID, unlike setting Status to 0.
        /// </summary>
        private bool RemoveTaskBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = "DELETE FROM scheduler WHERE id = :ID";
                }
                else
                {
                    sql = "DELETE FROM [Scheduler] WHERE [ID] = @ID";
                }


                using (QueryProvider queryProvider = new QueryProvider())
                {
                    using (IDbCommand command = queryProvider.CreateCommand(sql))
                    {
                        // Once the row is deleted, GetTasks no longer returns it, and every update
                        // method returns false for this ID.
                        command.AddParameter("ID", ID);

                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exp)
            {
                AppLogs.MessageLog(exp, "Method [Scheduler.RemoveTaskBase]", ELogStatus.Information, false);
                return false;
            }
        }

        #endregion
    }

    #endregion
}
