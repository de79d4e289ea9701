/*
 * Keeps an object's stop list: the goods listed for it, when each was added, by which user and
 * with what note. Reading joins goodsstoplist with goods, users and objects and fills light
 * Good_v3, Object_v3 and User_v3 instances that carry only an ID and a display name. Saving
 * replaces the whole list: inside one transaction scope it deletes every row for the object and
 * then inserts the given entries one by one. SQL text is chosen for PostgreSQL or SQL Server, and
 * failures are logged and returned as false. The GoodID, ObjectID and UserID properties return
 * null when the related object is missing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Класс Стоп-Листа
    /// </summary>
    public class GoodStopList
    {
        /// <summary>
        /// Товар
        /// </summary>
        public Good_v3 Good { get; set; }
        /// <summary>
        /// Идентификатор товара
        /// </summary>
        public int? GoodID => Good?.ID;
        /// <summary>
        /// Название товара
        /// </summary>
        public string GoodName => Good?.DisplayName;
        /// <summary>
        /// Объект
        /// </summary>
        public Object_v3 Object { get; set; }
        /// <summary>
        /// Идентификатор объекта
        /// </summary>
        public int? ObjectID => Object?.ID;
        /// <summary>
        /// Название объекта
        /// </summary>
        public string ObjectName => Object?.DisplayName;
        /// <summary>
        /// Дата/время создания
        /// </summary>
        public DateTime CreatedDateTime { get; set; } = DateTime.Now;
        /// <summary>
        /// Пользователь
        /// </summary>
        public User_v3 User { get; set; }
        /// <summary>
        /// Идентификатор польщователя
        /// </summary>
        public int? UserID => User?.ID;
        /// <summary>
        /// Имя пользователя
        /// </summary>
        public string UserName => User?.DisplayName;
        /// <summary>
        /// Примечания
        /// </summary>
        public string Note { get; set; } = string.Empty;
        
        #region Методы поиска

        /// <summary>
        /// stopList is always a new list, so callers never receive null, even on failure. The
        /// result is also false when the object has no entries at all.
        /// </summary>
        public static bool GetStopList(out List<GoodStopList> stopList, int objectID)
        {
            stopList = new List<GoodStopList>();

            return new GoodStopList().GetStopListBase(stopList, objectID);
        }

        #endregion

        #region Методы сохранения

        /// <summary>
        /// Each entry is inserted with its own ObjectID, not with the objectID argument. Every
        /// entry's Object should therefore be the same object, or the new rows land under a
        /// different object than the one cleared.
        /// </summary>
        public static bool SaveStopList(List<GoodStopList> stopList, int objectID)
        {
            try
            {
                // The delete and all inserts share this scope, and Complete is reached only when
                // every step succeeds. Any early return or exception disposes the scope without
                // committing.
                using (var ts = TransactionBuilder.CreateReadUncommitted())
                {
                    // Existing rows are removed first, so the inserts below make up the complete
                    // new list; an empty stopList simply clears the object's list.
                    if (!new GoodStopList().RemoveStopListBase(objectID)) return false;

                    foreach (var s in stopList)
                    {
                        if (!new GoodStopList().InsertStopListBase(s)) return false;
                    }

                    ts.Complete();

                    return true;
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [GoodStopList.SaveStopList]");

                return false;
            }
        }

        #endregion

        #region Работа с Базой данных

        /// <summary>
        /// Adds one row from the entry's related objects; a missing Good, Object or User passes a
        /// null ID. Returns true only if a row was inserted.
        /// </summary>
        private bool InsertStopListBase(GoodStopList goodStop)
        {
            try
            {
                string queryString = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    queryString = "INSERT INTO goodsstoplist (goodid, objectid, createddatetime, userid, note) " +
                                                     "VALUES (:GoodID, :ObjectID, :CreatedDateTime, :UserID, :Note)";
                }
                else
                {
                    queryString = "INSERT INTO [GoodsStopList] ([GoodID], [ObjectID], [CreatedDateTime], [UserID], [Note]) " +
                                                     "VALUES (@GoodID, @ObjectID, @CreatedDateTime, @UserID, @Note)";
                }

                using (var provider = new QueryProvider())
                {
                    using (var command = provider.CreateCommand(queryString, CommandType.Text, 0))
                    {
                        command.AddParameter("GoodID", goodStop.GoodID);
                        command.AddParameter("ObjectID", goodStop.ObjectID);
                        command.AddParameter("CreatedDateTime", goodStop.CreatedDateTime);
                        command.AddParameter("UserID", goodStop.UserID);
                        command.AddParameter("Note", goodStop.Note);

                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [GoodStopList.InsertStopListBase]");

                return false;
            }
        }

        /// <summary>
        /// Removes every row of the object. The affected-row count is ignored, so an object with
        /// nothing to delete still counts as success.
        /// </summary>
        private bool RemoveStopListBase(int objectID)
        {
            try
            {
                string queryString = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    queryString = "DELETE FROM goodsstoplist " +
                                                     "WHERE objectid = :ObjectID";
                }
                else
                {
                    queryString = "DELETE FROM [GoodsStopList] " +
                                                     "WHERE [ObjectID] = @ObjectID";
                }

                using (var provider = new QueryProvider())
                {
                    using (var command = provider.CreateCommand(queryString, CommandType.Text, 0))
                    {
                        command.AddParameter("ObjectID", objectID);

                        command.ExecuteNonQuery();

                        return true;
                    }
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [GoodStopList.RemoveStopListBase]");

                return false;
            }
        }

        /// <summary>
        /// Fills the caller's list with the given object's rows joined to goods, users and objects.
        /// The inner joins leave out rows whose good, user or object record is missing.
        /// </summary>
        private bool GetStopListBase(List<GoodStopList> stopList, int objectID)
        {
            try
            {
                string queryString = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    queryString = "SELECT gsl.goodid, g.displayname AS goodname, gsl.objectid, ob.displayname AS objectname, gsl.createddatetime, " +
                                                     "gsl.userid, u.displayname AS username, gsl.note " +
                                                     "FROM goodsstoplist gsl " +
                                                     "JOIN goods g ON gsl.goodid = g.id " +
                                                     "JOIN users u ON gsl.userid = u.id " +
                                                     "JOIN objects ob ON gsl.objectid = ob.id " +
                                                     "WHERE gsl.objectid = :ObjectID";
                }
                else
                {
                    // The SQL Server form writes the same inner joins as conditions in WHERE; the
                    // column aliases match the names read by GetOrdinal below.
                    queryString = "SELECT GSL.[GoodID], G.[DisplayName] AS [GoodName], GSL.[ObjectID], Ob.[DisplayName] AS [ObjectName], GSL.[CreatedDateTime], " +
                                                     "GSL.[UserID], U.[DisplayName] AS [UserName], GSL.[Note] " +
                                                     "FROM [GoodsStopList] GSL, [Goods] G, [Objects] Ob, [Users] U " +
                                                     "WHERE GSL.[GoodID] = G.[ID] AND GSL.[UserID] = U.[ID] AND GSL.[ObjectID] = Ob.[ID] AND GSL.[ObjectID] = @ObjectID";
                }

                using (var provider = new QueryProvider())
                {
                    using (var command = provider.CreateCommand(queryString, CommandType.Text, 0))
                    {
                        command.AddParameter("ObjectID", objectID);

                        var reader = command.ExecuteReader();
                        // No rows gives false even though the query succeeded, so the return value
                        // alone cannot tell an empty stop list from an error.
                        if (!reader.Read()) return false;

                        // Column positions are looked up once, after the first Read, and reused
                        // for every row.
                        int goodID = reader.GetOrdinal("GoodID");
                        int goodName = reader.GetOrdinal("GoodName");
                        int objID = reader.GetOrdinal("ObjectID");
                        int objName = reader.GetOrdinal("ObjectName");
                        int createdDateTime = reader.GetOrdinal("CreatedDateTime");
                        int userID = reader.GetOrdinal("UserID");
                        int userName = reader.GetOrdinal("UserName");
                        int note = reader.GetOrdinal("Note");

                        // A do-while is used because the check above has already read the first
                        // row.
                        do
                        {
                            // GetInt32, GetString and GetDateTime throw on a database NULL, for
                            // example a row without a note. The exception is logged, false is
                            // returned, and the rows read so far stay in stopList.
                            GoodStopList gsl = new GoodStopList()
                            {
                                Good = new Good_v3()
                                {
                                    ID = reader.GetInt32(goodID),
                                    DisplayName = reader.GetString(goodName),
                                },
                                Object = new Object_v3()
                                {
                                    ID = reader.GetInt32(objID),
                                    DisplayName = reader.GetString(objName),
                                },
                                CreatedDateTime = reader.GetDateTime(createdDateTime),
                                User = new User_v3()
                                {
                                    ID = reader.GetInt32(userID),
                                    DisplayName = reader.GetString(userName),
                                },
                                Note = reader.GetString(note)
                            };

                            stopList.Add(gsl);
                        }
                        while (reader.Read());

                        return true;
                    }
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [GoodStopList.GetStopListBase]");

                return false;
            }
        }
        #endregion
    }
}
