/*
 * Reads and writes rows of the excise stamp table, choosing PostgreSQL or SQL Server SQL text from
 * CurrentSettings_v2.DatabaseType on every call. Each database method opens its own QueryProvider
 * and command and binds parameters by name. Any exception is logged through AppLogs and replaced
 * by a neutral value: 0, false, or the row count reached so far. Stamps enter the table through
 * AddExcise or UpdateExciseStatus, and UpdateStatusExcises or UpdateExciseStatus later move their
 * status. Both GetMarks overloads work out a stamp's remainder from its arrival row, minus
 * write-off rows and the quantities held in orders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Класс для работы с акцизом.
    /// </summary>
    public static class Excises
    {
        #region Получить код товра по акцизной марке.

        /// <summary>
        /// Получить код товра по акцизной марке.
        /// </summary>
        /// <returns>Код товра.</returns>
        public static int GetGoodIDByExcise(string excise)
        {
            // A failure of any kind, connection included, is logged at Information level and
            // returns 0, so callers get the same value for an error as for a stamp with no good.
            try
            {
                // Any DatabaseType other than PostgreSQL falls to the SQL Server text, which uses
                // @ placeholders and bracketed names where PostgreSQL uses : placeholders and
                // lowercase names.
                string sql = string.Empty;
                // PostgreSQL
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = "SELECT DISTINCT goodid FROM egaisexcise WHERE excise = :Excise";
                }
                // MS SQLServer
                else
                {
                    sql = "SELECT DISTINCT [GoodID] FROM [EGAISExcise] WHERE [Excise] = @Excise";
                }
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand com = db.CreateCommand(sql, CommandType.Text))
                    {
                        // The parameter name carries no prefix, and the same call serves the
                        // :Excise and @Excise forms of the query.
                        com.AddParameter("Excise", excise);
                        // ExecuteScalar takes the first column of the first row only. DISTINCT
                        // folds repeated rows for one good, but if the stamp is stored under
                        // several goods, only the one the server returns first is used.
                        return com.ExecuteScalar().ToInt();
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [Excises.GetGoodIDByExcise]", ELogStatus.Information);
                return 0;
            }
        }
        #endregion

        #region Получить данные использования доп знака.

        /// <summary>
        /// Получить данные использования доп знака.
        /// </summary>
        /// <returns>Данные использования доп знака.</returns>
        public static EAddUsedMark GetAddUsedMarkAccess()
        {
            // The setting is parsed as an int with a default of -1. A value of "1" gives
            // (EAddUsedMark)1, while "abc" or the default -1 give Allowed.
            int scan;
            if (!int.TryParse(Configuration_v2.Get("AddUsedMark", -1), out scan))
            {
                return EAddUsedMark.Allowed;
            }
            // Only 0, 1 and 2 are cast to the enum; any other parsed number, negative or above 2,
            // also falls back to Allowed.
            return scan >= 0 && scan <= 2 ? ((EAddUsedMark)scan) : EAddUsedMark.Allowed;
        }
        #endregion

        #region Проверка акциза.

        /// <summary>
        /// Проверка акциза.
        /// </summary>
        /// <param name="excise">Номер марки.</param>
        /// <returns>Результат проверки.</returns>
        public static bool CheckExcise(string excise)
        {
            try
            {
                // The five status codes are written into the SQL as plain integers from the enum,
                // and only the stamp itself is bound as a parameter.
                string statuses = string.Format("{0},{1},{2},{3},{4}", (int)EStatusExcise.EnterToMove, (int)EStatusExcise.EnterToMoveProduction, (int)EStatusExcise.OutSMTV, (int)EStatusExcise.EnterRollback, (int)EStatusExcise.OutRollback);
                string sql = string.Empty;
                // PostgreSQL
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = "SELECT COUNT(id) FROM egaisexcise WHERE excise = :Excise AND status IN (" + statuses + ")";
                }
                // MS SQLServer
                else
                {
                    sql = "SELECT COUNT([ID]) FROM [EGAISExcise] WHERE [Excise] = @Excise AND [Status] IN (" + statuses + ")";
                }
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand com = db.CreateCommand(sql, CommandType.Text))
                    {
                        com.AddParameter("Excise", excise);
                        // The result is true when at least one row for the stamp has any of the
                        // five statuses, on any object, because the query has no object filter.
                        return com.ExecuteScalar().ToInt() > 0;
                    }
                }
            }
            catch (Exception e)
            {
                // On a database error the result is false, the same as for a stamp that was not
                // found.
                AppLogs.MessageLog(e, "Method [Excises.CheckExcise]", ELogStatus.Information);
                return false;
            }
        }

        #endregion

        #region Обновляет статус акциза.
        /// <summary>
        /// Обновляет статус акциза.
        /// </summary>
        /// <param name="objectId">Код объекта учета.</param>
        /// <param name="newStatus">Новый статус акциза.</param>
        /// <param name="currentStatus">Текущий статус акциза.</param>
        /// <returns>Результат обновления статуса.</returns>
        public static bool UpdateStatusExcises(int objectId, int newStatus, int currentStatus)
        {
            try
            {
                string sql = string.Empty;
                // PostgreSQL
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // A single statement moves every row of the object that is in currentStatus to
                    // newStatus, whatever stamp or good the row holds.
                    sql = "UPDATE egaisexcise SET status = :NewStatus WHERE objectid = :ObjectID AND status = :CurrentStatus";
                }
                // MS SQLServer
                else
                {
                    sql = "UPDATE [EGAISExcise] SET [Status] = @NewStatus WHERE [ObjectID] = @ObjectID AND [Status] = @CurrentStatus";
                }
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand com = db.CreateCommand(sql, CommandType.Text))
                    {
                        com.AddParameter("ObjectID", objectId);
                        com.AddParameter("NewStatus", newStatus);
                        com.AddParameter("CurrentStatus", currentStatus);
                        com.ExecuteNonQuery();
                        // The method returns true as soon as the statement runs, including when no
                        // row matched currentStatus, because the affected count is not read.
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [Excises.UpdateStatusExcises]", ELogStatus.Information);
                return false;
            }
        }
        #endregion

        #region Обновляет значение остатка акциза.
        /// <summary>
        /// Обновляет значение остатка акциза.
        /// </summary>
        /// <param name="mark">Номер акциза.</param>
        /// <param name="statusExcise">Статус.</param>
        /// <param name="objectId">Код объекта учета.</param>
        /// <param name="goodId">Код товара.</param>
        /// <param name="quantity">Остаток марки.</param>
        /// <param name="Note">Примечание.</param>
        /// <param name="CodeAP">Код ответа подсистемы ЕГАИС.</param>
        /// <returns>Результат обновления статуса.</returns>
        public static int UpdateExciseStatus(string mark, EStatusExcise statusExcise, int objectId, int goodId = 0, decimal quantity = 0, int CodeAP = 0, string Note = "")
        {
            // result is declared outside the try so that the catch can return the row count
            // reached before the failure.
            int result = 0;
            try
            {
                string sql = string.Empty;
                // PostgreSQL
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The insert leaves FormA and FormB empty and TTNUTMID at 0, binds FsrarID to
                    // an empty string and takes the time from the server. GetWrittenOffQuantity
                    // only counts rows of this shape.
                    sql = "INSERT INTO egaisexcise (objectid, goodid, quantity, forma, formb, excise, editeddatetime, status, ttnutmid, note, fsrarid) " +
                          "VALUES(:ObjectID, :GoodID, :Quantity, '', '', :Excise, NOW(), :Status, 0, :Note, :FsrarID)";
                }
                // MS SQLServer
                else
                {
                    sql = "INSERT INTO [EGAISExcise] ([ObjectID], [GoodID], [Quantity], [FormA], [FormB], [Excise], [EditedDateTime], [Status], [TTNUTMID], [Note], [FsrarID]) " +
                          "VALUES(@ObjectID, @GoodID, @Quantity, '', '', @Excise, GETDATE(), @Status, 0, @Note, @FsrarID)";
                }
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand com = db.CreateCommand(sql, CommandType.Text))
                    {
                        // The insert command is fully bound before the switch, so both branches
                        // can run it, the default branch only as a fallback.
                        com.AddParameter("Excise", mark);
                        com.AddParameter("Status", (int)statusExcise);
                        com.AddParameter("ObjectID", objectId);
                        com.AddParameter("GoodID", goodId);
                        com.AddParameter("Quantity", quantity);
                        com.AddParameter("Note", Note);
                        com.AddParameter("FsrarID", String.Empty);
                        // CodeAP selects between always inserting and updating first. The default
                        // value 0 takes the update-first path.
                        switch (CodeAP)
                        {
                            // Добавление акциза.
                            case 261:
                            case 262:
                            case 263:
                            case 500:
                            case 510:
                            case 520:
                            case 530:
                            case 531:
                            case 532:
                            case 533:
                            case 534:
                            case 535:
                            case 536:
                            case 537:
                            case 2611:
                            case 2612:
                            case 2613:
                            case 2614:
                                // For the listed codes a new row is always inserted, even when the
                                // stamp already has rows for this object, and result is the
                                // insert's row count.
                                result = com.ExecuteNonQuery().ToInt();
                                break;
                            // Every other code first updates the stamp's existing rows on this
                            // object and inserts only when none was changed.
                            default:
                                // PostgreSQL
                                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                                {
                                    // The update is keyed on the stamp and the object. It
                                    // overwrites status, quantity and note on that object's
                                    // non-write-off rows with that stamp, and it leaves goodid
                                    // unchanged.
                                    sql = "UPDATE egaisexcise SET status = :Status, editeddatetime = NOW(), quantity = :Quantity, note = :Note WHERE excise = :Excise AND objectid = :ObjectID AND status <> :StatusWrite";
                                }
                                // MS SQLServer
                                else
                                {
                                    sql = "UPDATE [EGAISExcise] SET [Status] = @Status, [EditedDateTime] = GETDATE(), [Quantity] = @Quantity, [Note] = @Note WHERE [Excise] = @Excise AND [ObjectID] = @ObjectID AND [Status] <> @StatusWrite";
                                }
                                // The update runs on the same QueryProvider while the insert
                                // command is still open, so the fallback insert needs no new
                                // connection.
                                using (IDbCommand updateCom = db.CreateCommand(sql, CommandType.Text))
                                {
                                    updateCom.AddParameter("Excise", mark);
                                    updateCom.AddParameter("Status", (int)statusExcise);
                                    updateCom.AddParameter("Quantity", quantity);
                                    updateCom.AddParameter("Note", Note);
                                    updateCom.AddParameter("ObjectID", objectId);
                                    // Rows already in OutWriteOffExcise are excluded from the
                                    // update and keep their status, quantity and note.
                                    updateCom.AddParameter("StatusWrite", (int)EStatusExcise.OutWriteOffExcise);
                                    result = updateCom.ExecuteNonQuery().ToInt();
                                    // For example, on the first call for a stamp at an object, the
                                    // update changes 0 rows, the insert adds 1 and result is 1. On
                                    // a later call, the update changes n rows and result is n with
                                    // no insert.
                                    if (result == 0)
                                    {
                                        result = com.ExecuteNonQuery().ToInt();
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The count reached so far is returned. If the update changed 0 rows and the
                // insert then threw, the result is 0; if the update itself threw, it is also 0.
                AppLogs.MessageLog(e, "Method [Excises.UpdateExciseStatus]", ELogStatus.Information);
                return result;
            }
            return result;
        }
        #endregion

        #region Добавление акциза, сгенерированного при складском документе.
        /// <summary>
        /// Добавление акциза, сгенерированного при складском документе.
        /// </summary>
        /// <param name="mark">Номер марки.</param>
        /// <param name="statusExcise">Статус.</param>
        /// <param name="goodId">Код товара.</param>
        /// <param name="objectId">Код объекта учета.</param>
        /// <param name="quantity">Остаток.</param>
        /// <param name="note">Примечание.</param>
        /// <param name="formb">Форма B.</param>
        /// <param name="idDoc">ТТН по УТМ.</param>
        /// <returns>Число записей в таблице акцизов.</returns>
        public static bool AddExcise(string mark, EStatusExcise statusExcise, int objectId, int goodId, decimal quantity, string note = "", string formb = "", int idDoc = 0)
        {
            try
            {
                string sql = string.Empty;
                // PostgreSQL
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The row has the same shape as UpdateExciseStatus's insert, except that formb
                    // goes into FormB and idDoc into TTNUTMID. The non-default values keep the row
                    // out of GetWrittenOffQuantity's sum.
                    sql = "INSERT INTO egaisexcise (objectid, goodid, quantity, forma, formb, excise, editeddatetime, status, ttnutmid, note, fsrarid) " +
                        "VALUES (:ObjectID, :GoodID, :Quantity, '', :Formb, :Excise, CURRENT_TIMESTAMP, :Status, :IdDoc, :Note, :FsrarID)";
                }
                // MS SQLServer
                else
                {
                    sql = "INSERT INTO [dbo].[EGAISExcise] ([ObjectID], [GoodID], [Quantity], [FormA], [FormB], [Excise], [EditedDateTime], [Status], [TTNUTMID], [Note], [FsrarID]) " +
                        "VALUES (@ObjectID, @GoodID, @Quantity, '', @Formb, @Excise, GETDATE(), @Status, @IdDoc, @Note, @FsrarID)";
                }
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand com = db.CreateCommand(sql, CommandType.Text))
                    {
                        com.AddParameter("Excise", mark);
                        com.AddParameter("Status", (int)statusExcise);
                        com.AddParameter("ObjectID", objectId);
                        com.AddParameter("GoodID", goodId);
                        com.AddParameter("Quantity", quantity);
                        com.AddParameter("Note", note);
                        com.AddParameter("FsrarID", String.Empty);
                        com.AddParameter("Formb", formb);
                        com.AddParameter("IdDoc", idDoc);
                        // The method returns true when the insert reports at least one affected
                        // row; the count itself is not passed on.
                        return com.ExecuteNonQuery().ToInt() > 0;
                    }
                }
            }
            catch (Exception e)
            {
                // Any error, such as a failed connection or a rejected insert, is logged and gives
                // false.
                AppLogs.MessageLog(e, "Method [Excises.AddExcise]", ELogStatus.Information);
                return false;
            }
        }
        #endregion

        #region Получить списанный остаток акциза.
        /// <summary>
        /// Получить списанный остаток акциза.
        /// </summary>
        /// <param name="mark">Акциз.</param>
        /// <param name="goodId">Код товара.</param>
        /// <param name="objectId">Код объекта.</param>
        /// <returns>Списанный остаток.</returns>
        public static decimal GetWrittenOffQuantity(string mark, int goodId, int objectId)
        {
            try
            {
                string sql = string.Empty;
                // PostgreSQL
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Only rows with status WrittenOff, TTNUTMID 0 and an empty FormB for this
                    // stamp, good and object are summed. This status differs from the
                    // OutWriteOffExcise status that GetMarks subtracts.
                    sql = "SELECT COALESCE(SUM(quantity), 0) AS quantity FROM egaisexcise " +
                          "WHERE excise = :Excise AND goodid = :GoodID AND objectid = :ObjectID AND status = :Status AND ttnutmid = 0 AND formb = ''";
                }
                // MS SQLServer
                else
                {
                    // With no matching rows, PostgreSQL's outer COALESCE yields 0. SQL Server
                    // applies ISNULL row by row, so its SUM over no rows is NULL, and that is what
                    // ToDecimal receives.
                    sql = "SELECT SUM(ISNULL([Quantity], 0)) AS [Quantity] FROM [dbo].[EGAISExcise] WHERE [Excise] = @Excise AND [GoodID] = @GoodID AND [ObjectID] = @ObjectID" +
                        " AND [Status] = @Status and ttnutmid = 0 and formb = ''";
                }
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand com = db.CreateCommand(sql, CommandType.Text))
                    {
                        com.AddParameter("Excise", mark);
                        com.AddParameter("Status", (int)EStatusExcise.WrittenOff);
                        com.AddParameter("ObjectID", objectId);
                        com.AddParameter("GoodID", goodId);
                        // The sum is converted through the ToDecimal extension; a database error
                        // instead gives 0.
                        return com.ExecuteScalar().ToDecimal();
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [Excises.GetWrittenOffQuantity]", ELogStatus.Information);
                return 0;
            }
        }
        #endregion

        #region Получить данные акцизов.

        /// <summary>
        /// Получить данные акцизов.
        /// </summary>
        /// <param name="goodId">Код товара.</param>
        /// <param name="objectId">Код объекта учета.</param>
        /// <param name="marks">Акцизы.</param>
        /// <returns>Данные акцизов.</returns>
        public static bool GetMarks(int goodId, int objectId, out List<ItemMark> marks)
        {
            // marks is created before the try, so it is never null. After a failure partway
            // through reading, it can still hold the items added before the error, while the
            // method returns false.
            marks = new List<ItemMark>();
            try
            {
                string sql = string.Empty;
                // PostgreSQL
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The result is one row per EnterMove row of the good at the object. ord adds
                    // up order quantities per stamp and note over this object's orders whose
                    // status is not 0 or 5. write adds up OutWriteOffExcise quantities per good
                    // and stamp across all objects. forrecipe drops any stamp that has an
                    // OutForRecipe row for the same good.
                    sql = "SELECT e.excise, e.quantity AS capacity, COALESCE(write.quantity, 0) AS quantity, COALESCE(ord.quantity, 0) AS quantityorder, COALESCE(ord.note, '') AS quantitymarkorder " +
                          "FROM egaisexcise e " +
                          "LEFT JOIN (SELECT od.mark, SUM(od.quantity) AS quantity, od.note FROM orders o, ordersdetails od " +
                          "WHERE o.id = od.orderid AND o.status NOT IN (0, 5) AND o.objectid = :ObjectID GROUP BY od.mark, od.note) AS ord ON ord.mark = e.excise " +
                          "LEFT JOIN (SELECT ex.goodid, ex.excise, SUM(ex.quantity) AS quantity FROM egaisexcise ex " +
                          "WHERE ex.status = :StatusWrite GROUP BY ex.goodid, ex.excise) AS write ON write.goodid = e.goodid AND write.excise = e.excise " +
                          "LEFT JOIN (SELECT ex.status, ex.goodid, ex.excise FROM egaisexcise ex WHERE ex.status = :StatusForRecipe GROUP BY ex.goodid, ex.excise, ex.status) " +
                          "AS forrecipe ON forrecipe.goodid = e.goodid AND forrecipe.excise = e.excise " +
                          "WHERE e.goodid = :GoodID AND e.objectid = :ObjectID AND e.status = :Status AND COALESCE(forrecipe.status, 0) != :StatusForRecipe";
                }
                // MS SQLServer
                else
                {
                    // This is the same query in SQL Server syntax; keep the column order the same
                    // in both, because the reader takes columns by position.
                    sql = "SELECT E.[Excise], E.[Quantity] AS [Capacity], ISNULL(Write.[Quantity],0) AS [Quantity], ISNULL(Ord.[Quantity], 0) AS [QuantityOrder], " +
                        "ISNULL(Ord.[Note], '') AS [QuantityMarkOrder] FROM [EGAISExcise] E " +
                        "LEFT JOIN (SELECT OD.[Mark], SUM(OD.[Quantity]) AS [Quantity], OD.[Note] FROM [Orders] O, [OrdersDetails] OD " +
                        "WHERE O.[ID] = OD.OrderID AND O.[Status] NOT IN (0, 5) AND O.[ObjectID] = @ObjectID GROUP BY OD.[Mark], OD.[Note]) AS Ord ON Ord.[Mark] = E.[Excise] " +
                        "LEFT JOIN (SELECT Ex.[GoodID], Ex.[Excise], SUM(Ex.[Quantity]) AS [Quantity] FROM [EGAISExcise] Ex " +
                        "WHERE Ex.[Status] = @StatusWrite GROUP BY Ex.[GoodID], Ex.[Excise]) AS Write ON Write.GoodID = E.GoodID AND Write.[Excise] = E.[Excise] " +
                        "LEFT JOIN (SELECT Ex.[Status], Ex.[GoodID], Ex.[Excise] FROM [EGAISExcise] Ex " +
                        "WHERE Ex.[Status] = @StatusForRecipe GROUP BY Ex.[GoodID], Ex.[Excise], Ex.[Status]) AS ForRecipe ON ForRecipe.GoodID = E.GoodID AND ForRecipe.[Excise] = E.[Excise] " +
                        "WHERE E.[GoodID] = @GoodID AND E.[ObjectID] = @ObjectID AND E.[Status] = @Status AND ISNULL(ForRecipe.[Status], 0) != @StatusForRecipe";
                }
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand com = db.CreateCommand(sql, CommandType.Text))
                    {
                        // Status picks the arrival rows, StatusWrite the write-off rows to
                        // subtract, and StatusForRecipe the rows whose stamp is excluded.
                        com.AddParameter("Status", (int)EStatusExcise.EnterMove);
                        com.AddParameter("StatusWrite", (int)EStatusExcise.OutWriteOffExcise);
                        com.AddParameter("StatusForRecipe", (int)EStatusExcise.OutForRecipe);
                        com.AddParameter("ObjectID", objectId);
                        com.AddParameter("GoodID", goodId);
                        // The reader is read by position: stamp, capacity, write-off sum, order
                        // sum and order note.
                        IDataReader reader = com.ExecuteReader();
                        // With no rows the method returns false and marks stays empty.
                        if (!reader.Read())
                        {
                            return false;
                        }
                        do
                        {
                            string mark = reader.GetString(0);
                            // Capacity and the write-off sum are read with GetDouble and the order
                            // sum with GetDecimal. If a column comes back as another type, the
                            // read throws and the method returns false.
                            decimal capacity = Convert.ToDecimal(reader.GetDouble(1));
                            decimal quantity = Convert.ToDecimal(reader.GetDouble(2));
                            decimal qorder = reader.GetDecimal(3);
                            // The order note holds an ItemMark in JSON whose Quantity is the
                            // amount per ordered unit. When it gives null, that factor counts as
                            // 0.
                            ItemMark mo = reader.GetString(4).ToDeSerializeJson<ItemMark>();
                            decimal markOrderQuantity = mo == null ? 0 : mo.Quantity;
                            // Because ord groups by stamp and note, one stamp can come back in
                            // several rows, one for each distinct note, so rows are merged by
                            // stamp.
                            ItemMark im = marks.FirstOrDefault(m => m.Value.Equals(mark));
                            decimal p = default;
                            if (im == null)
                            {
                                // For example, with capacity 0.75, write-off 0.25, and order
                                // quantity 2 at a note quantity of 0.1, the remainder is 0.75 -
                                // 0.25 - 0.2 = 0.3. A second row with order 1 and note 0.05 then
                                // lowers it to 0.25.
                                p = capacity - quantity - qorder * markOrderQuantity;
                                im = new ItemMark { Value = mark, Quantity = p };
                                marks.Add(im);
                            }
                            else
                            {
                                // Later rows subtract only their order amount; the write-off was
                                // already taken once with the first row.
                                im.Quantity -= qorder * markOrderQuantity;
                            }
                        }
                        while (reader.Read());
                        // true means at least one row was read. The remainders can be zero or
                        // negative, because this overload does not filter them.
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [Excises.GetMarks]", ELogStatus.Information);
                return false;
            }
        }
        #endregion

        #region Получить данные акцизов для запроса формы Б.

        /// <summary>
        /// Получить данные акцизов для запроса формы Б.
        /// </summary>
        /// <param name="objectId">Код объекта учета.</param>
        /// <param name="marks">Акцизы.</param>
        /// <returns>Данные акцизов.</returns>
        public static bool GetMarks(int objectId, out List<ItemMark> marks)
        {
            marks = new List<ItemMark>();
            try
            {
                string sql = string.Empty;
                // PostgreSQL
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Here the order sum is subtracted as it stands, with no per-note factor, and
                    // the write-off sum is limited to this object and stamp. The outer WHERE keeps
                    // only positive remainders, oldest EditedDateTime first. For example, capacity
                    // 1.0, write-off 0.4 and orders 0.6 give 0, so that stamp is left out.
                    sql = "SELECT marks.goodid, marks.excise, marks.capacity - quantity - quantityorder AS quantity FROM (" +
                        "SELECT e.goodid, e.excise, e.quantity AS capacity, " +
                        "(SELECT COALESCE(SUM(es.quantity),0) FROM egaisexcise es WHERE es.excise = e.excise AND es.status = :StatusWrite AND es.objectid = :ObjectID) AS quantity, " +
                        "(SELECT COALESCE(SUM(od.quantity),0) FROM orders o, ordersdetails od WHERE o.id = od.orderid AND o.status NOT IN (0, 5) AND o.objectid = :ObjectID AND od.mark = e.excise) " +
                        "AS quantityorder, e.editeddatetime FROM egaisexcise e WHERE e.objectid = :ObjectID AND e.status = :Status) AS marks " +
                        "WHERE (marks.capacity - quantity - quantityorder) > 0 ORDER BY marks.editeddatetime";
                }
                // MS SQLServer
                else
                {
                    // This is the same query in SQL Server syntax; columns are read by position as
                    // good, stamp and remainder.
                    sql = "SELECT Marks.[GoodID], Marks.[Excise], Marks.[Capacity] - [Quantity] - [QuantityOrder] AS [Quantity] FROM (SELECT E.[GoodID], E.[Excise], E.[Quantity] AS [Capacity], " +
                        "(SELECT ISNULL(SUM(ES.[Quantity]),0) FROM [EGAISExcise] ES WHERE ES.[Excise] = E.[Excise] AND ES.[Status] = @StatusWrite AND ES.[ObjectID] = @ObjectID) AS [Quantity], " +
                        "(SELECT ISNULL(SUM(OD.[Quantity]),0) FROM [Orders] O, [OrdersDetails] OD WHERE O.[ID] = OD.OrderID AND O.[Status] NOT IN (0, 5) AND O.[ObjectID] = @ObjectID AND OD.[Mark] = E.[Excise]) " +
                        "AS [QuantityOrder], E.[EditedDateTime] FROM [dbo].[EGAISExcise] E WHERE E.[ObjectID] = @ObjectID AND E.[Status] = @Status) AS Marks WHERE (Marks.[Capacity] - [Quantity] - [QuantityOrder]) > 0 ORDER BY Marks.[EditedDateTime]";
                }
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand com = db.CreateCommand(sql, CommandType.Text))
                    {
                        // No good filter is bound, so the list covers the arrival rows of every
                        // good at the object.
                        com.AddParameter("Status", (int)EStatusExcise.EnterMove);
                        com.AddParameter("StatusWrite", (int)EStatusExcise.OutWriteOffExcise);
                        com.AddParameter("ObjectID", objectId);
                        IDataReader reader = com.ExecuteReader();
                        if (!reader.Read())
                        {
                            return false;
                        }
                        do
                        {
                            // Rows are not merged by stamp here, unlike the other overload, so
                            // each arrival row becomes its own item.
                            ItemMark im = new ItemMark { GoodID = reader.GetInt32(0), Value = reader.GetString(1), Quantity = Convert.ToDecimal(reader.GetDouble(2)) };
                            // The good's display name is looked up once per row and stored in
                            // ShortValue.
                            im.ShortValue = Good_v3.Get(im.GoodID).DisplayName;
                            marks.Add(im);
                        }
                        while (reader.Read());
                        // A return of true means at least one stamp has a positive remainder.
                        // false means none does, or the read failed.
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [Excises.GetMarks]", ELogStatus.Information);
                return false;
            }
        }
        #endregion
    }
}
