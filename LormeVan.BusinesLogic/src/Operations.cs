/*
 * Reads and writes document rows in the operations table and a few related tables (documentsfiles,
 * payments, cashbook, orders, ordersdetails, applicationlog). The work covers bulk inserts, the
 * next document number, existence checks, draft and reserve cleanup, shipping and type updates,
 * closing a period, and stock and price queries. Each method picks its SQL text from
 * CurrentSettings_v2.DatabaseType: a PostgreSQL form with lowercase names and ':' parameters, or a
 * T-SQL form with bracketed names and '@' parameters; GetPurchacesGoodIds uses one text for both.
 * Each call creates and disposes its own QueryProvider and command, so the methods share no state
 * besides the settings they read and can be called in any order. Nearly every method catches all
 * exceptions, logs them with AppLogs.MessageLog and returns a fallback value (false, 0, null, an
 * empty path or a partly filled list), so callers must check results instead of expecting
 * exceptions.
 */
using LormeVan.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Static holder with no fields. Its only outside inputs are CurrentSettings_v2 and, in
    /// GetObjectTransfer, the TeltaRexData.Objects collection.
    /// </summary>
    public static class Operations
    {
        #region // Методы //

        /// <summary>
        /// Массовое создание документов.
        /// </summary>
        /// <param name="dt">Таблица, содержащая данные по документу</param>
        /// <returns>Возвращает false, в случае ошибки</returns>
        public static bool NewOperation(DataTable dt)
        {
            // A null table or a table with no rows counts as success and returns true without
            // opening a connection, so callers can pass an empty batch safely. Otherwise the table
            // is renamed, given a TaxSystem value on every live row and passed to
            // QueryProvider.Bulk together with the column mappings, and the result of that call is
            // returned as is.
            try
            {
                // Если таблица отсутствует, либо в ней нету строк для вставки, выходим
                if (dt == null || dt.Rows.Count == 0)
                    return true;

                // Определяем значение для таблицы
                dt.TableName = "operations";

                // Определяем маппинги
                List<(string, string)> lstMappings = new List<(string, string)>()
                {
                    ("OperType", "OperType"),
                    ("ParentDoc", "ParentDoc"),
                    ("DocPrefix", "DocPrefix"),
                    ("DocNumber", "DocNumber"),
                    ("PartnerID", "PartnerID"),
                    ("GoodID", "GoodID"),
                    ("ReferenceID", "ReferenceID"),
                    ("AttributeID", "AttributeID"),
                    ("ObjectID", "ObjectID"),
                    ("OrganizationID", "OrganizationID"),
                    ("Quantity", "Quantity"),
                    ("Sign", "Sign"),
                    ("PriceIn", "PriceIn"),
                    ("PriceInNotEdit", "PriceInNotEdit"),
                    ("PriceOut", "PriceOut"),
                    ("PriceOutNotEdit", "PriceOutNotEdit"),
                    ("Discount", "Discount"),
                    ("PriceFirstSupplier", "PriceFirstSupplier"),
                    ("VatInGroupID", "VatInGroupID"),
                    ("VatInRate", "VatInRate"),
                    ("VatIn", "VatIn"),
                    ("VatOutGroupID", "VatOutGroupID"),
                    ("VatOutRate", "VatOutRate"),
                    ("VatOut", "VatOut"),
                    ("RoundSum", "RoundSum"),
                    ("Total", "Total"),
                    ("CurrencyID", "CurrencyID"),
                    ("CurrencyValue", "CurrencyValue"),
                    ("CreatedUserID", "CreatedUserID"),
                    ("CreatedDateTime", "CreatedDateTime"),
                    ("EditedUserID", "EditedUserID"),
                    ("EditedDateTime", "EditedDateTime"),
                    ("EmployeeID", "EmployeeID"),
                    ("DocInNote", "DocInNote"),
                    ("DocInDate", "DocInDate"),
                    ("Note", "Note"),
                    ("GUID", "GUID"),
                    ("MachineName", "MachineName"),
                    ("Status", "Status"),
                    ("IsShipped", "IsShipped"),
                    ("TaxSystem", "TaxSystem"),
                };

                // TaxSystem is the last mapping, so the table must have that column even when the
                // caller did not build it. Rows that already exist get DBNull when the column is
                // added, because DefaultValue is set only after Add returns; the default of 0
                // affects only rows added later.
                if (!dt.Columns.Contains("TaxSystem"))
                    dt.Columns.Add("TaxSystem", typeof(int)).DefaultValue = 0;

                // Gives every existing row an explicit 0 where TaxSystem is null, which covers
                // both the newly added column and caller rows left empty. Deleted rows are skipped
                // because reading a field of a deleted DataRow throws.
                foreach (DataRow row in dt.Rows)
                    if (row.RowState != DataRowState.Deleted && row.IsNull("TaxSystem"))
                        row["TaxSystem"] = 0;

                using (QueryProvider qProvider = new QueryProvider())
                {
                    // Each pair maps a source column to the destination column of the same name,
                    // so the DataTable must use exactly these column names.
                    return qProvider.Bulk(dt, lstMappings);
                }
            }
            catch (Exception err)
            {
                // Failures are logged at Information level with the method tag and become a false
                // return. The DataTable may already have been renamed or given the TaxSystem
                // column at this point.
                AppLogs.MessageLog(err, "Method [Operation.NewOperation]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Удаление резервов по времени указанному в настройках
        /// </summary>
        public static void DeleteRevision()
        {
            // Uses the configured interval in hours; the count is the number of reserve rows
            // removed by the time-based overload, which returns 0 on error.
            int result = DeleteRevisionOperation(CurrentSettings_v2.IntervalRemoveReserved);
            // Writes to the application log only when at least one row was deleted, passing the
            // deleted count as the second argument, so runs that remove nothing leave no trace.
            if (result != 0)
                ApplicationLog.Add(String.Format("Выполнено автоматическое удаление документов [{0}] в статусе резерв.", 0), result);
        }

        /// <summary>
        /// Получает значение следующего номера для переданного типа операции.
        /// </summary>
        /// <param name="objectID">Идентификатор объекта</param>
        /// <param name="typeOperation">Тип операции</param>
        /// <returns>Значение следующего номера</returns>
        public static int MaxDocNumber(int objectID, int typeOperation)
        {
            // Stays 0 until ExecuteScalar succeeds, so any failure before that point makes the
            // method return 0. A successful call returns at least 1 when document numbers are not
            // negative, which lets callers tell the two apart.
            int nextNumber = 0;
            try
            {
                string query = string.Empty;
                string filterType = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Sale and ReserveSale share one number sequence per object: for either type
                    // the filter embeds both enum codes as literals. Any other type compares
                    // against the :OperType parameter. For example, if the highest Sale is 40 and
                    // the highest ReserveSale is 41 for the object, both types get 42 next.
                    filterType = typeOperation == (int)ECodeOperationType.ReserveSale
                        || typeOperation == (int)ECodeOperationType.Sale ? $"AND opertype IN ({(int)ECodeOperationType.ReserveSale},{(int)ECodeOperationType.Sale})" : "AND opertype = :OperType";
                    query = "SELECT COALESCE(MAX(docnumber), 0) FROM operations WHERE objectid = :ObjectID " + filterType;

                }
                else
                {
                    filterType = typeOperation == (int)ECodeOperationType.ReserveSale
                        || typeOperation == (int)ECodeOperationType.Sale ? $"AND [Opertype] IN ({(int)ECodeOperationType.ReserveSale},{(int)ECodeOperationType.Sale})" : "AND [Opertype] = @OperType";
                    // COALESCE/ISNULL turn the empty-set MAX into 0, so the first document of a
                    // type in an object gets number 1.
                    query = "SELECT ISNULL(MAX([DocNumber]), 0) FROM [Operations] WHERE [ObjectID] = @ObjectID " + filterType;
                }

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("ObjectID", objectID);
                    // OperType is always added, even when the filter uses literal codes and the
                    // query text has no such placeholder.
                    command.AddParameter("OperType", typeOperation);
                    // The cast assumes the scalar comes back as a boxed int. When it does not, the
                    // cast throws and the catch returns the 0 still held in nextNumber.
                    nextNumber = (int)command.ExecuteScalar();
                    return nextNumber + 1;
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.MaxDocNumber]", ELogStatus.Information, false);
                return nextNumber;
            }
        }

        /// <summary>
        /// Получает признак наличия документа с указанной примечанием
        /// </summary>
        /// <param name="Note">Примечание документа</param>
        /// <returns>Равен true, если документ с переданным примечанием обнаружен</returns>
        public static bool GetExistNote(string Note)
        {
            // Returns true when at least one Sale row already carries exactly this note text;
            // other operation types are not checked. On error it returns false, so a failed lookup
            // reads the same as "no such note".
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "SELECT COUNT(DISTINCT note) FROM operations WHERE opertype = :OperType AND note = :Note";
                else
                    query = "SELECT DISTINCT COUNT([Note]) FROM [Operations] WHERE [Opertype] = @OperType AND [Note] = @Note";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("OperType", (int)ECodeOperationType.Sale);
                    command.AddParameter("Note", Note);
                    // Convert.ToInt64 is used because the count arrives as a long on PostgreSQL
                    // and as an int on SQL Server, and both need to be compared with 0.
                    return Convert.ToInt64(command.ExecuteScalar()) > 0;
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.GetExistNote]", ELogStatus.Information, false);
                return false;
            }
        }


        /// <summary>
        /// Получить значение объекта из документа перемещения.
        /// </summary>
        /// <param name="operType">Тип перемещения</param>
        /// <param name="objectId">Идентификатор объекта</param>
        /// <param name="docNumber">Номер документа</param>
        /// <param name="docPrefix">Префикс документа</param>
        public static Object_v3 GetObjectTransfer(ECodeOperationType operType, int objectId, int docNumber, string docPrefix)
        {
            // Stays null unless a matching object is found, and the catch returns it unchanged, so
            // null means either "not found" or "query failed".
            Object_v3 result = null;
            try
            {
                // Flips the type to look at the other half of the transfer: a Transfer looks for
                // the matching TransferIn, and any other value, including TransferIn, looks for a
                // Transfer. Together with objectid <> :ObjectID in the query, this finds the
                // object on the other side of the same prefix and number.
                operType = operType == ECodeOperationType.Transfer ? ECodeOperationType.TransferIn : ECodeOperationType.Transfer;
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "SELECT DISTINCT objectid FROM operations WHERE opertype = :OperType AND docnumber = :DocNumber AND docprefix = :DocPrefix AND objectid <> :ObjectID";
                else
                    query = "SELECT DISTINCT [ObjectID] FROM [Operations] WHERE [Opertype] = @OperType AND [DocNumber] = @DocNumber AND [DocPrefix] = @DocPrefix AND [ObjectID] != @ObjectID";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    // The enum value itself is passed here, not its int cast as in the other
                    // methods.
                    command.AddParameter("OperType", operType);
                    command.AddParameter("DocNumber", docNumber);
                    command.AddParameter("DocPrefix", docPrefix);
                    command.AddParameter("ObjectID", objectId);

                    // ExecuteScalar returns only the first value, so if several other objects
                    // match, only one is used. With no match it returns null, the cast throws, and
                    // the catch logs and returns null.
                    int objectID = (int)command.ExecuteScalar();
                    // The ID is resolved against the in-memory TeltaRexData.Objects list, not the
                    // database. An ID missing from that list gives null without an error.
                    result = TeltaRexData.Objects.FirstOrDefault(o => o.ID == objectID);
                    return result;
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.GetObjectTransfer]", ELogStatus.Information, false);
                return result;
            }
        }


        /// <summary>
        /// Проверяет существует ли документ с таким GUID.
        /// </summary>
        /// <param name="guid">GUID документа</param>
        /// <returns>Возвращает true, если документ существует</returns>
        public static bool GetExistDoc(String guid)
        {
            // Checks for any operations row with this GUID regardless of type, status or object.
            // An error is logged and reported as false, the same as "not found".
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "SELECT COUNT(DISTINCT guid) FROM operations WHERE guid = :GUID";
                else
                    query = "SELECT DISTINCT COUNT([GUID]) FROM [Operations] WHERE [GUID] = @GUID";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("GUID", guid);
                    // The count is converted to Int64 so both providers' integer types compare
                    // against 0 the same way.
                    return Convert.ToInt64(command.ExecuteScalar()) > 0;
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.GetExistDoc]", ELogStatus.Information, false);
                return false;
            }
        }


        /// <summary>
        /// Shortcut that checks whether an Inventory document of the given document's object exists
        /// after that document's CreatedDateTime. The type is always Inventory here; callers who
        /// need another type must use the full overload. A null document or Object throws
        /// NullReferenceException outside any try block.
        /// </summary>
        public static bool IsExistDocument
            (Document document, bool isRevision = true)
        {
            return
                IsExistDocument(document.CreatedDateTime, document.Object.ID, isRevision, ECodeOperationType.Inventory);
        }

        /// <summary>
        /// Проверяет был ли добавлен документ определённого типа в определенную дату для определённого объекта 
        /// (Используется для проверки был ли введен документ списания/оприходования после инвентаризации)
        /// </summary>
        /// <param name="inventoryDate">Дата в которой искать</param>
        /// <param name="objectID">Идентификатор объекта</param>
        /// <param name="isRevision">Указывает проверять ли в статус резерва или исключить его</param>
        /// <returns>Возвращает true, если документ был введен после date</returns>
        public static bool IsExistDocument(DateTime inventoryDate, int objectID,
            bool isRevision = true, ECodeOperationType operTypeCheck = ECodeOperationType.Inventory)
        {
            // Counts rows of operTypeCheck for the object created in the window from one second
            // after inventoryDate up to the database's current time. Any count above zero means a
            // later document exists.
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "SELECT COUNT(id) FROM operations WHERE opertype = :OperType AND objectid = :ObjectID AND createddatetime >= :InventoryDate AND createddatetime <= CURRENT_TIMESTAMP";
                else
                    query = "SELECT COUNT([ID]) FROM [Operations] WHERE [OperType] = @OperType AND [ObjectID] = @ObjectID AND [CreatedDateTime] >= @InventoryDate AND [CreatedDateTime] <= GETDATE()";

                // The status filter is appended before the command is created, so with
                // isRevision set only rows with status 1 are counted.
                if (isRevision)
                    query += " AND status = 1";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("ObjectID", objectID);
                    command.AddParameter("OperType", (int)operTypeCheck);
                    // Adding one second makes the lower bound exclusive for a row stamped exactly
                    // at inventoryDate. For example, an inventory at 12:00:00 is itself not
                    // counted, and the window starts at 12:00:01. Rows created later in that same
                    // second are also skipped.
                    command.AddParameter("InventoryDate", inventoryDate.AddSeconds(1));
                    return Convert.ToInt64(command.ExecuteScalar()) > 0;
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.IsExistDocument]", ELogStatus.Information, false);
                // On failure the method reports true, so callers act as if a later document exists
                // instead of continuing on an unchecked state.
                return true;
            }
        }


        /// <summary>
        /// Получить путь до Pdf файла с документом.
        /// </summary>
        /// <param name="opData">Данные документа</param>
        public static void GetDocFilePath(OperationData opData)
        {
            // Looks up the stored file path for the document identified by opData.CurrentDoc,
            // TypeOperation and Object.ID, and writes it into opData.FilePath instead of returning
            // it. Every path through the method leaves FilePath set, either to the stored value or
            // to an empty string.
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "SELECT filepath FROM documentsfiles WHERE docnumber = :DocNumber AND opertype = :OperType AND objectid = :ObjectID";
                else
                    query = "SELECT [FilePath] FROM [DocumentsFiles] WHERE [DocNumber] = @DocNumber AND [OperType] = @OperType AND [ObjectID] = @ObjectID";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("DocNumber", opData.CurrentDoc);
                    command.AddParameter("OperType", opData.TypeOperation);
                    command.AddParameter("ObjectID", opData.Object.ID);
                    object value = command.ExecuteScalar();
                    // No row (null), DBNull and whitespace-only values all become String.Empty, so
                    // callers only need to check for an empty string.
                    opData.FilePath = string.IsNullOrWhiteSpace(Convert.ToString(value)) ? String.Empty : Convert.ToString(value);
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.GetDocFilePath]", ELogStatus.Information, false);
                // A failed lookup clears any path the caller had set before, so FilePath is empty
                // after an error.
                opData.FilePath = String.Empty;
            }
        }


        /// <summary>
        /// Добавляет/изменяет запись о файле документа.
        /// </summary>
        /// <param name="opData">Данные документа</param>
        /// <param name="DocNumber">Номер документа</param>
        /// <returns>Равен true, если данные успешно обновлены/добавлены</returns>
        public static bool InsertUpdateFile(OperationData opData, int DocNumber)
        {
            try
            {
                // Nothing is written when there is no path, and that counts as success. Callers
                // can therefore call this after every save, whether or not a file was produced.
                if (String.IsNullOrWhiteSpace(opData.FilePath))
                    return true;

                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "SELECT opertype FROM documentsfiles WHERE docnumber = :DocNumber AND opertype = :OperType AND objectid = :ObjectID";
                else
                    query = "SELECT [OperType] FROM [DocumentsFiles] WHERE [DocNumber] = @DocNumber AND [OperType] = @OperType AND [ObjectID] = @ObjectID";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("DocNumber", DocNumber);
                    command.AddParameter("OperType", opData.TypeOperation);
                    command.AddParameter("ObjectID", opData.Object.ID);
                    // Existence is probed with a SELECT on the same key (number, type, object). A
                    // non-null scalar chooses the UPDATE branch, and no row falls through to the
                    // INSERT. The key is the DocNumber argument, not opData.CurrentDoc, so the
                    // caller decides which number the file is attached to.
                    if (command.ExecuteScalar() != null)
                    {
                        if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                            query = "UPDATE documentsfiles SET filepath = :FilePath WHERE docnumber = :DocNumber AND opertype = :OperType AND objectid = :ObjectID";
                        else
                            query = "UPDATE [DocumentsFiles] SET [FilePath] = @FilePath WHERE [DocNumber] = @DocNumber AND [OperType] = @OperType AND [ObjectID] = @ObjectID";

                        using (IDbCommand iCommand = qProvider.CreateCommand(query, CommandType.Text))
                        {
                            iCommand.AddParameter("FilePath", opData.FilePath);
                            iCommand.AddParameter("DocNumber", DocNumber);
                            iCommand.AddParameter("OperType", opData.TypeOperation);
                            iCommand.AddParameter("ObjectID", opData.Object.ID);
                            // Returns true only if the update touched at least one row; the method
                            // returns here, so the insert below is never reached for an existing
                            // record.
                            return iCommand.ExecuteNonQuery() > 0;
                        }
                    }

                    // New records get an empty FileName; only the path is stored.
                    if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                        query = "INSERT INTO documentsfiles (opertype, docnumber, objectid, filename, filepath) VALUES (:OperType, :DocNumber, :ObjectID, '', :FilePath)";
                    else
                        query = "INSERT INTO [DocumentsFiles] ([OperType], [DocNumber], [ObjectID], [FileName], [FilePath]) VALUES (@OperType, @DocNumber, @ObjectID, '', @FilePath)";

                    using (IDbCommand iCommand = qProvider.CreateCommand(query, CommandType.Text))
                    {
                        iCommand.AddParameter("FilePath", opData.FilePath);
                        iCommand.AddParameter("DocNumber", DocNumber);
                        iCommand.AddParameter("OperType", opData.TypeOperation);
                        iCommand.AddParameter("ObjectID", opData.Object.ID);
                        return iCommand.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.InsertUpdateFile]", ELogStatus.Information, false);
                // Logs the error and returns false; the probe or the write may or may not have
                // happened before the failure.
                return false;
            }
        }

        /// <summary>
        /// Закрывает учетный период
        /// </summary>
        /// <param name="objectID">Идентификатор объекта</param>
        /// <param name="closeDate">Дата закрытия периода</param>
        /// <param name="isAppLog">Признак необходимости очищения журнала</param>
        /// <returns>Равен true, если период был успешно закрыт</returns>
        public static bool ClosePeriod(int objectID, DateTime closeDate, bool isAppLog = false)
        {
            // Deletes all history of one object up to the end of closeDate, in this order:
            // operations, payments, cash book, order details, orders, and optionally the
            // application log. The steps run as separate commands on one provider with no
            // transaction shown, so a failure partway leaves the earlier deletions in place and
            // returns false.
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "DELETE FROM operations WHERE objectid = :ObjectID AND createddatetime <= :CreatedDateTime";
                else
                    query = "DELETE FROM [Operations] WHERE [ObjectID] = @ObjectID AND [CreatedDateTime] <= @CreatedDateTime";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("ObjectID", objectID);
                    // The cutoff is the last second of closeDate, so a close on any time of a day
                    // removes everything stamped on that day through 23:59:59. Rows in the final
                    // fraction of that second are not included.
                    command.AddParameter("CreatedDateTime", new DateTime(closeDate.Year, closeDate.Month, closeDate.Day, 23, 59, 59));
                    // A CommandTimeout of 0 means no time limit under IDbCommand, because deleting
                    // a long history can take longer than the default.
                    command.CommandTimeout = 0;
                    command.ExecuteNonQuery();

                    // Payments are filtered on createddate, not createddatetime as in the other
                    // tables.
                    if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                        query = "DELETE FROM payments WHERE objectid = :ObjectID AND createddate <= :CreatedDateTime";
                    else
                        query = "DELETE FROM [Payments] WHERE [ObjectID] = @ObjectID AND [CreatedDate] <= @CreatedDateTime";

                    using (IDbCommand iCommand = qProvider.CreateCommand(query, CommandType.Text))
                    {
                        iCommand.AddParameter("ObjectID", objectID);
                        iCommand.AddParameter("CreatedDateTime", new DateTime(closeDate.Year, closeDate.Month, closeDate.Day, 23, 59, 59));
                        iCommand.CommandTimeout = 0;
                        iCommand.ExecuteNonQuery();

                        if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                            query = "DELETE FROM cashbook WHERE objectid = :ObjectID AND createddatetime <= :CreatedDateTime";
                        else
                            query = "DELETE FROM [CashBook] WHERE [ObjectID] = @ObjectID AND [CreatedDateTime] <= @CreatedDateTime";

                        using (IDbCommand accCommand = qProvider.CreateCommand(query, CommandType.Text))
                        {
                            accCommand.AddParameter("ObjectID", objectID);
                            accCommand.AddParameter("CreatedDateTime", new DateTime(closeDate.Year, closeDate.Month, closeDate.Day, 23, 59, 59));
                            accCommand.CommandTimeout = 0;
                            accCommand.ExecuteNonQuery();

                            // Only orders whose status is one of these two values are removed;
                            // orders in any other status survive the close, together with their
                            // details.
                            int statusNew = 0;
                            int statusClosed = 5;
                            // Details are deleted before their orders because this subquery finds
                            // them through the orders table. If orders were deleted first, the
                            // subquery would match nothing and the detail rows would be left
                            // behind.
                            if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                                query = $"DELETE FROM ordersdetails WHERE orderid IN (SELECT id FROM orders WHERE objectid = :ObjectID AND createddatetime <= :CreatedDateTime AND status IN ({statusNew}, {statusClosed}))";
                            else
                                query = $"DELETE FROM [OrdersDetails] WHERE [OrderID] IN (SELECT [ID] FROM [Orders] WHERE [ObjectID] = @ObjectID AND [CreatedDateTime] <= @CreatedDateTime AND [Status] IN ({statusNew}, {statusClosed}))";

                            using (IDbCommand commandDetails = qProvider.CreateCommand(query, CommandType.Text))
                            {
                                commandDetails.AddParameter("ObjectID", objectID);
                                commandDetails.AddParameter("CreatedDateTime", new DateTime(closeDate.Year, closeDate.Month, closeDate.Day, 23, 59, 59));
                                commandDetails.CommandTimeout = 0;
                                commandDetails.ExecuteNonQuery();

                                // Uses the same object, cutoff and status filter as the details
                                // step, so exactly the parents of the details just removed are
                                // deleted.
                                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                                    query = $"DELETE FROM orders WHERE objectid = :ObjectID AND createddatetime <= :CreatedDateTime AND status IN ({statusNew}, {statusClosed})";
                                else
                                    query = $"DELETE FROM [Orders] WHERE [ObjectID] = @ObjectID AND [CreatedDateTime] <= @CreatedDateTime AND [Status] IN ({statusNew}, {statusClosed})";

                                using (IDbCommand resCommand = qProvider.CreateCommand(query, CommandType.Text))
                                {
                                    resCommand.AddParameter("ObjectID", objectID);
                                    resCommand.AddParameter("CreatedDateTime", new DateTime(closeDate.Year, closeDate.Month, closeDate.Day, 23, 59, 59));
                                    resCommand.CommandTimeout = 0;
                                    resCommand.ExecuteNonQuery();

                                    // The application log is cleared only on request. It has no
                                    // object column, so this removes entries for every object up
                                    // to the cutoff, based on userrealtime.
                                    if (isAppLog)
                                    {
                                        if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                                            query = "DELETE FROM applicationlog WHERE userrealtime <= :CreatedDateTime";
                                        else
                                            query = "DELETE FROM [ApplicationLog] WHERE [UserRealTime] <= @CreatedDateTime";

                                        using (IDbCommand logCommand = qProvider.CreateCommand(query, CommandType.Text))
                                        {
                                            logCommand.AddParameter("CreatedDateTime", new DateTime(closeDate.Year, closeDate.Month, closeDate.Day, 23, 59, 59));
                                            logCommand.CommandTimeout = 0;
                                            logCommand.ExecuteNonQuery();
                                        }
                                    }
                                    // True means every command ran without throwing; affected row
                                    // counts are not checked, so closing a period with nothing to
                                    // delete also succeeds.
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.ClosePeriod]", ELogStatus.Information, false);
                // Any failing step is logged, the remaining steps are skipped, and the method
                // returns false.
                return false;
            }
        }


        /// <summary>
        /// Получает список черновиков по переданным данным
        /// </summary>
        /// <param name="opData">Данные документа</param>
        /// <param name="drafts">Список черновиков</param>
        /// <returns>Равен true, если черновик(и) были обнаружен(ы)</returns>
        public static bool GetDraftsID(OperationData opData, out List<int> drafts)
        {
            // The list is created before the try, so the out value is never null, even when the
            // query fails.
            drafts = new List<int>();
            try
            {
                string query = string.Empty;
                // For Transfer and TransferIn the filter takes both literal type codes 7 and 8, so
                // drafts on both sides of a transfer are collected together. Other types match
                // opData.TypeOperation exactly. Every match requires the object's DocPrefix, the
                // current document number and Draft status.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = opData.OperType == ECodeOperationType.Transfer ||
                    opData.OperType == ECodeOperationType.TransferIn ?
                    "SELECT id FROM operations WHERE docprefix = :DocPrefix AND docnumber = :DocNumber AND status = :Status AND opertype IN (7, 8)" :
                    "SELECT id FROM operations WHERE docprefix = :DocPrefix AND docnumber = :DocNumber AND status = :Status AND opertype = :OperType";
                else
                    query = opData.OperType == ECodeOperationType.Transfer ||
                    opData.OperType == ECodeOperationType.TransferIn ?
                    "SELECT [ID] FROM [Operations] WHERE [DocPrefix] = @DocPrefix AND [DocNumber] = @DocNumber AND [Status] = @Status AND [OperType] IN (7, 8)" :
                    "SELECT [ID] FROM [Operations] WHERE [DocPrefix] = @DocPrefix AND [DocNumber] = @DocNumber AND [Status] = @Status AND [OperType] = @OperType";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("DocPrefix", opData.Object.DocPrefix);
                    command.AddParameter("DocNumber", opData.CurrentDoc);
                    command.AddParameter("OperType", opData.TypeOperation);
                    command.AddParameter("Status", (int)EDocStatusType.Draft);
                    // The reader is read once before the loop so the empty case can return early;
                    // the do/while then adds the first row and all rows after it.
                    IDataReader reader = command.ExecuteReader();
                    if (!reader.Read())
                        return true;
                    do
                    {
                        drafts.Add(reader.GetInt32(0));
                    } while (reader.Read());
                    // True is returned whether or not drafts were found, so an empty list means
                    // "none found". False comes only from the catch after a failed query.
                    return true;
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.GetDraftsID]", ELogStatus.Information, false);
                return false;
            }
        }


        /// <summary>
        /// Удаляет черновики по выбранному списку ID
        /// </summary>
        /// <param name="opData">Данные документа</param>
        /// <param name="drafts">Список черновиков</param>
        /// <returns>Равен true, если данные были успешно удалены</returns>
        public static bool DeleteDrafts(OperationData opData, List<int> drafts = null)
        {
            // Uses the same prefix, number, Draft-status and type filter as GetDraftsID, so ids
            // collected there fall within this delete.
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = opData.OperType == ECodeOperationType.Transfer ||
                    opData.OperType == ECodeOperationType.TransferIn ?
                    "DELETE FROM operations WHERE docprefix = :DocPrefix AND docnumber = :DocNumber AND status = :Status AND opertype IN (7, 8)" :
                    "DELETE FROM operations WHERE docprefix = :DocPrefix AND docnumber = :DocNumber AND status = :Status AND opertype = :OperType";
                else
                    query = opData.OperType == ECodeOperationType.Transfer ||
                    opData.OperType == ECodeOperationType.TransferIn ?
                    "DELETE FROM [Operations] WHERE [DocPrefix] = @DocPrefix AND [DocNumber] = @DocNumber AND [Status] = @Status AND [OperType] IN (7, 8)" :
                    "DELETE FROM [Operations] WHERE [DocPrefix] = @DocPrefix AND [DocNumber] = @DocNumber AND [Status] = @Status AND [OperType] = @OperType";

                // A non-empty list narrows the delete to those ids, for example [5, 9] gives " AND
                // id IN (5, 9)". A null or empty list deletes every draft matching the filter.
                if (drafts != null && drafts.Count > 0)
                    query += $" AND id IN ({String.Join(", ", drafts)})";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("DocPrefix", opData.Object.DocPrefix);
                    command.AddParameter("DocNumber", opData.CurrentDoc);
                    command.AddParameter("OperType", opData.TypeOperation);
                    command.AddParameter("Status", (int)EDocStatusType.Draft);
                    // Returns true once the command runs, without checking how many rows were
                    // deleted.
                    command.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.DeleteDrafts]", ELogStatus.Information, false);
                // After logging the exception, writes a second Critical entry that lists the
                // requested ids so they can be removed by hand.
                AppLogs.MessageLog("Не удалось удалить черновики со следующими ID: " + String.Join(", ", drafts), ELogStatus.Critical, false);
                return false;
            }
        }


        /// <summary>
        /// Удаляет резерв по номеру, префиксу и объекту
        /// </summary>
        /// <param name="DocNumber">Номер документа</param>
        /// <param name="DocPrefix">Префикс документа</param>
        /// <param name="ObjectID">Идентификатор объекта</param>
        /// <returns>Количество удаленных записей</returns>
        public static int DeleteRevisionOperation(int DocNumber, string DocPrefix, int ObjectID)
        {
            // Deletes the Reserve-status rows of one document, identified by number, prefix and
            // object, with no type filter.
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "DELETE FROM operations WHERE docnumber = :DocNumber AND docprefix = :DocPrefix AND objectid = :ObjectID AND status = :Status";
                else
                    query = "DELETE FROM [Operations] WHERE [DocNumber] = @DocNumber AND [DocPrefix] = @DocPrefix AND [ObjectID] = @ObjectID AND [Status] = @Status";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("DocNumber", DocNumber);
                    command.AddParameter("DocPrefix", DocPrefix);
                    command.AddParameter("ObjectID", ObjectID);
                    command.AddParameter("Status", (int)EDocStatusType.Reserve);

                    // Returns the affected row count. Because the catch returns 0, a failure looks
                    // the same as a document that had no reserve rows.
                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.DeleteRevisionOperation]", ELogStatus.Information, false);
                return 0;
            }
        }


        /// <summary>
        /// Обновить признак выполнено.
        /// </summary>
        /// <param name="id">Идентификатор документа</param>
        /// <param name="objectId">Идентификатор объекта</param>
        /// <param name="isShipped">Отгружен ли документ полностью</param>
        /// <param name="isAllShipped">Выполнен ли документ полностью</param>
        /// <returns>Равен true, если данные были успешно обновлены</returns>
        public static bool UpdateShipped(int id, int objectId, bool isShipped, bool isAllShipped)
        {
            try
            {
                // When the document is not fully shipped, the row becomes ReserveSale; when it is
                // fully shipped, it becomes Sale. The same call can therefore turn a reservation
                // into a sale, or turn it back.
                int newOperType = isAllShipped == false ? (int)ECodeOperationType.ReserveSale : (int)ECodeOperationType.Sale;
                string query = string.Empty;
                // The final condition skips the row when both IsShipped and OperType already hold
                // the new values, so EditedDateTime changes only on a real change.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "UPDATE operations SET isshipped = :IsShipped, opertype = :OperType, editeddatetime = CURRENT_TIMESTAMP WHERE id = :ID AND objectid = :ObjectID AND (isshipped != :IsShipped OR opertype != :OperType)";
                else
                    query = "UPDATE [Operations] SET [IsShipped] = @IsShipped, [OperType] = @OperType, [EditedDateTime] = GETDATE() WHERE [ID] = @ID AND [ObjectID] = @ObjectID AND ([IsShipped] != @IsShipped OR [OperType] != @OperType)";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("ID", id);
                    command.AddParameter("IsShipped", isShipped);
                    command.AddParameter("ObjectID", objectId);
                    command.AddParameter("OperType", newOperType);
                    command.ExecuteNonQuery();
                    // Returns true whenever the command runs, including when the row was not found
                    // or nothing changed.
                    return true;
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.UpdateShipped]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Обновить признак изменения типа операции.
        /// </summary>
        /// <param name="docNumber">Идентификатор документа</param>
        /// <param name="objectId">Идентификатор объекта</param>
        /// <returns>Равен true, если данные были успешно обновлены</returns>
        public static bool UpdateStatus(int docNumber, int objectId, int operType)
        {
            // Sets the operation type and edit time on a single row chosen by id and object; the
            // docNumber argument is the value compared with the id column.
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "UPDATE operations SET opertype = :OperType, editeddatetime = CURRENT_TIMESTAMP WHERE id = :ID AND objectid = :ObjectID";
                else
                    query = "UPDATE [Operations] SET [OperType] = @OperType, [EditedDateTime] = GETDATE() WHERE [ID] = @ID AND [ObjectID] = @ObjectID";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    // The docNumber argument is bound to the ID parameter, so callers must pass
                    // the row id here.
                    command.AddParameter("ID", docNumber);
                    command.AddParameter("ObjectID", objectId);
                    command.AddParameter("OperType", operType);
                    command.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.UpdateShipped]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Удаляет документы в статусе резерв, которые прошли установленое пользоватлем время из настроек
        /// </summary>
        /// <param name="Interval">Интервал</param>
        /// <returns>Количество удаленных записей</returns>
        public static int DeleteRevisionOperation(int Interval)
        {
            // The cutoff is the local time now minus Interval hours. For example, Interval 24 at
            // 10:00 gives 10:00 the day before, and a negative Interval moves the cutoff into the
            // future.
            DateTime Limit = DateTime.Now;
            Limit = Limit.AddHours(-Interval);
            try
            {
                string query = string.Empty;
                // Status 3 is the id that StatusOperation pairs with Lang.ВРезерве. Every object's
                // rows in that status created at or before the cutoff are removed, whatever their
                // type.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "DELETE FROM operations WHERE createddatetime <= :Limit AND status = 3";
                else
                    query = "DELETE FROM [Operations] WHERE [CreatedDateTime] <= @Limit AND [Status] = 3";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text, 120))
                {
                    command.AddParameter("Limit", Limit);
                    // Returns the number of deleted rows; the catch turns any error into 0, which
                    // DeleteRevision treats as "nothing deleted".
                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.DeleteRevisionOperation]", ELogStatus.Information, false);
                return 0;
            }
        }


        /// <summary>
        /// Получить товары проведённых операций.
        /// </summary>
        /// <param name="docMin">Номер документа ОТ</param>
        /// <param name="docMax">Номер документа ДО</param>
        /// <param name="typeOperation">Тип операции</param>
        /// <param name="objectID">Идентификатор объекта</param>
        /// <returns>Таблица данных</returns>
        public static DataTable GetGoodsInOperations(int docMin, int docMax, int typeOperation, int objectID = 0)
        {
            try
            {
                StringBuilder query = new StringBuilder();
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Joins operations to goods for documents of one type within an inclusive
                    // number range. The sign condition keeps only the sign-1 rows of Transfer
                    // documents, and every row with sign 0, 1 or -1 of other types. For example,
                    // docMin 10 and docMax 12 return goods from documents 10, 11 and 12.
                    query.Append(@"SELECT g.id, g.printname, g.barcode, g.measuremain, op.priceout, op.quantity FROM operations op, goods g WHERE op.goodid = g.id " +
                        $"AND op.opertype = :TypeOperation AND op.docnumber >= :DocMin AND op.docnumber <= :DocMax AND ((opertype = {(int)ECodeOperationType.Transfer} AND sign = 1) OR (opertype <> {(int)ECodeOperationType.Transfer} AND sign IN (0,1,-1)))");

                    // Inventory also takes rows stored with objectid 0 next to the requested
                    // object. For other types the object filter is added only when objectID is not
                    // 0, so passing 0 searches all objects.
                    if (typeOperation == (int)ECodeOperationType.Inventory)
                        query.Append(String.Format(" AND (op.objectid = :ObjectID OR op.objectid = {0})", 0));
                    else if (objectID != 0)
                        query.Append(" AND op.objectid = :ObjectID");
                }
                else
                {
                    query.Append("SELECT G.[ID], G.[PrintName], G.[Barcode], G.[MeasureMain], Op.[PriceOut], Op.[Quantity] FROM [Operations] Op, [Goods] G WHERE Op.[GoodID] = G.[ID] " +
                        $"AND Op.[OperType] = @TypeOperation AND Op.[DocNumber] >= @DocMin AND Op.[DocNumber] <= @DocMax and ((opertype = {(int)ECodeOperationType.Transfer} and sign = 1) OR (opertype <> {(int)ECodeOperationType.Transfer} and sign in (0,1,-1)))");
                    if (typeOperation == (int)ECodeOperationType.Inventory)
                        query.Append(String.Format(" AND (Op.[ObjectID] = @ObjectID OR Op.[ObjectID] = {0})", 0));
                    else if (objectID != 0)
                        query.Append(" AND Op.[ObjectID] = @ObjectID");
                }

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query.ToString(), CommandType.Text))
                {
                    command.AddParameter("DocMin", docMin);
                    command.AddParameter("DocMax", docMax);
                    command.AddParameter("TypeOperation", typeOperation);
                    // ObjectID is always bound, even when the query text has no :ObjectID or
                    // @ObjectID placeholder.
                    command.AddParameter("ObjectID", objectID);
                    DataTable dt = new DataTable("Goods");
                    command.Fill(dt);
                    return dt;
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.GetGoodsInOperations]", ELogStatus.Information, false);
                // Returns null on failure, unlike the empty or partial results of the
                // list-returning methods, so callers must check for null.
                return null;
            }
        }


        /// <summary>
        /// Статус операции.
        /// </summary>
        public static DataTable StatusOperation
        {
            get
            {
                // Builds a new table on every get, so each caller receives its own copy that it
                // can change without affecting others.
                DataTable dtbl = new DataTable();
                dtbl.TableName = "StatusOperation";
                dtbl.Columns.Add("ID", Type.GetType("System.Int32"));
                dtbl.Columns.Add("Name");
                // 999 is a separate "all" entry, kept apart from the real status ids 0–9, so
                // filters can offer it without matching a real status.
                dtbl.Rows.Add(new object[] { 999, Lang.Все });
                dtbl.Rows.Add(new object[] { 0, Lang.Новый });
                dtbl.Rows.Add(new object[] { 1, Lang.НеОпределен });
                dtbl.Rows.Add(new object[] { 2, Lang.Черновик });
                dtbl.Rows.Add(new object[] { 3, Lang.ВРезерве });
                dtbl.Rows.Add(new object[] { 4, Lang.ЧастичнаяОплата });
                dtbl.Rows.Add(new object[] { 5, Lang.Оплачен });
                dtbl.Rows.Add(new object[] { 6, Lang.Аннулирован });
                dtbl.Rows.Add(new object[] { 7, Lang.НетОплат });
                dtbl.Rows.Add(new object[] { 8, Lang.Выполнено });
                dtbl.Rows.Add(new object[] { 9, Lang.Переплата });
                return dtbl;
            }
        }

        /// <summary>
        /// Получает список Good_v2 с кол-вом на дату.
        /// </summary>
        /// <param name="beforeDate">Дата</param>
        /// <param name="objectID">Идентификатор объекта</param>
        public static void GetQuantity(DateTime beforeDate, int objectID,
            out List<Operation> operations)
        {
            // The out list is always non-null; on an empty result or an error it stays empty or
            // holds the rows read before the failure.
            operations = new List<Operation>();
            try
            {
                string query = string.Empty;
                // Gives the stock balance per good and attribute, summing quantity × sign over
                // status-1 rows of the object up to the cutoff. Rows with sign 0 add nothing and
                // are excluded. For example, a purchase of 10 (sign 1) and a sale of 3 (sign -1)
                // give 7.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query =
                        @"SELECT goodid, attributeid, SUM(quantity * sign) AS quantity FROM operations op WHERE op.sign != 0 AND op.objectid = :ObjectID " +
                        @"AND op.createddatetime <= :Before AND op.status = 1 GROUP BY goodid, attributeid";
                else
                    query =
                    @"SELECT [GoodID], [AttributeID], SUM([Quantity] * [Sign]) [Quantity] FROM [Operations] Op " +
                    @"WHERE Op.[Sign] != 0 AND Op.[ObjectID] = @ObjectID AND Op.[CreatedDateTime] <= @Before AND Op.[Status] = 1 " +
                    @"GROUP BY [GoodID], [AttributeID]";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("ObjectID", objectID);
                    // The cutoff is the last second of beforeDate, so the balance includes all
                    // movements during that day.
                    command.AddParameter("Before", new DateTime(beforeDate.Year, beforeDate.Month, beforeDate.Day, 23, 59, 59));
                    IDataReader reader = command.ExecuteReader();
                    // Ordinals are looked up only after the first successful Read, so an empty
                    // result returns without touching them.
                    if (!reader.Read())
                        return;
                    int i_GoodId = reader.GetOrdinal("GoodID");
                    int i_AttributeId = reader.GetOrdinal("AttributeID");
                    int i_Quantity = reader.GetOrdinal("Quantity");

                    do
                    {
                        Operation operation = new Operation
                        {
                            AttributeID = reader.GetInt32(i_AttributeId),
                            Quantity = reader.GetDecimal(i_Quantity)
                        };
                        // Only the good's ID is filled; any other Good_v3 data must be loaded by
                        // the caller.
                        operation.Good = new Good_v3() { ID = reader.GetInt32(i_GoodId) };
                        operations.Add(operation);
                    } while (reader.Read());
                }
            }
            catch (Exception err)
            {
                // Errors are only logged; callers cannot tell a failure from a partial or empty
                // result except by the log.
                AppLogs.MessageLog(err, "Method [Operations.GetQuantity]", ELogStatus.Information, false);
            }
        }


        /// <summary>
        /// Получает PartnerId, ObjectId, DocNumber, CreatedDatime, SaleMade
        /// из резервированных операций.
        /// </summary>
        /// <param name="operations">Список Operation</param>
        /// <returns>Признак проведения</returns>
        public static bool GetReserveSales(out List<OperationData> operations)
        {
            // The out list is always non-null. A false result means either no open reservations or
            // a failed query.
            operations = new List<OperationData>();
            try
            {
                string query = string.Empty;
                // Selects type-22 rows with status 1 whose docindate has already passed. A
                // document number is dropped when any row with that number in the same object is
                // already shipped. GROUP BY reduces the rows to one entry per prefix, number,
                // object, type and machine.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query =
                        @"SELECT op.docprefix, op.docnumber, op.objectid, op.opertype, op.machinename FROM operations op WHERE op.opertype = 22 AND op.status = 1 AND op.docindate <= CURRENT_TIMESTAMP AND docnumber " +
                        @"NOT IN (SELECT docnumber FROM operations WHERE objectid = op.objectid AND isshipped = true) GROUP BY op.docprefix, op.docnumber, op.objectid, op.opertype, op.machinename";
                else
                    query =
                        @"SELECT Op.[DocPrefix], Op.[DocNumber], Op.[ObjectID], Op.[OperType], Op.[MachineName] FROM [Operations] Op " +
                        @"WHERE Op.[OperType] = 22 AND Op.[Status] = 1 AND Op.[DocInDate] <= GETDATE() AND DocNumber NOT IN (SELECT [DocNumber] FROM [Operations] WHERE [ObjectID] = op.[ObjectID] AND [IsShipped]=1) GROUP BY Op.[DocPrefix], Op.[DocNumber], Op.[ObjectID], Op.[OperType], Op.[MachineName]";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    IDataReader reader = command.ExecuteReader();
                    // Returns false when there are no rows, unlike GetDraftsID, which returns true
                    // on an empty result.
                    if (!reader.Read())
                        return false;
                    int i_DocNumber = reader.GetOrdinal("DocNumber");
                    int i_DocPrefix = reader.GetOrdinal("DocPrefix");
                    int i_ObjectId = reader.GetOrdinal("ObjectID");
                    int i_OperType = reader.GetOrdinal("OperType");
                    int i_MachineName = reader.GetOrdinal("MachineName");

                    do
                    {
                        // Only these five fields are set; the Object holds just its ID. GetString
                        // throws on a null prefix or machine name, and the catch then returns
                        // false with the rows read so far.
                        OperationData operationData = new OperationData
                        {
                            DocPrefix = reader.GetString(i_DocPrefix),
                            CurrentDoc = reader.GetInt32(i_DocNumber),
                            Object = new Object_v3() { ID = reader.GetInt32(i_ObjectId) },
                            TypeOperation = reader.GetInt32(i_OperType),
                            MachineName = reader.GetString(i_MachineName)
                        };
                        operations.Add(operationData);
                    } while (reader.Read());
                    return true;
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.GetReserveSales]", ELogStatus.Information, false);
                return false;
            }
        }


        /// <summary>
        /// Возвращает в базовых единицах количество с операций в статусе резерв
        /// </summary>
        /// <param name="goodId">ИД товара</param>
        /// <param name="objectId">ИД объекта</param>
        /// <returns>Количество в статусе резерв</returns>
        public static decimal GetReserveQuantityBase(int goodId, int objectId)
        {
            // Sums the quantities of unshipped ReserveSale rows with status 1 for one good in one
            // object; COALESCE/ISNULL gives 0 when there are none.
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = @"SELECT COALESCE(SUM(op.quantity), 0) FROM operations op WHERE op.goodid = :GoodID AND op.objectid = :ObjectID AND op.opertype = :OperType AND op.isshipped = :IsShipped AND op.status = 1";
                else
                    query = @"SELECT ISNULL(SUM(Op.Quantity), 0) FROM [Operations] Op WHERE Op.[GoodID] = @GoodID AND Op.[ObjectID] = @ObjectID AND Op.[OperType] = @OperType AND Op.[IsShipped] = @IsShipped AND Op.[Status] = 1";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("GoodID", goodId);
                    command.AddParameter("ObjectID", objectId);
                    command.AddParameter("OperType", (int)ECodeOperationType.ReserveSale);
                    command.AddParameter("IsShipped", false);

                    // A failed query also returns 0, so a zero result does not prove that there
                    // are no reservations.
                    return Convert.ToDecimal(command.ExecuteScalar());
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.GetReserveQuantityBase]", ELogStatus.Information, false);
                return 0;
            }
        }


        /// <summary>
        /// Получить закупочную цену из последних закупок.
        /// </summary>
        /// <param name="opData">Данные документа продажи</param>
        /// <param name="op">Данные операции продажи</param>
        /// <returns>Цена</returns>
        public static decimal GetPriceFirstSupplier(OperationData opData, Operation op)
        {
            // Takes the PriceFirstSupplier of the newest status-1 Purchase row for the same good,
            // attribute and object as the sale line. LIMIT 1 and TOP 1 pick that row by
            // createddatetime descending.
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query =
                        @"SELECT COALESCE(pricefirstsupplier, 0) FROM operations op WHERE goodid = :GoodID AND attributeid = :AttributeID AND objectid = :ObjectID AND opertype = :OperType AND status = 1 " +
                        @"ORDER BY createddatetime DESC LIMIT 1";
                else
                    query =
                        @"SELECT TOP 1 ISNULL([PriceFirstSupplier], 0) FROM [Operations] Op WHERE Op.[GoodID] = @GoodID AND Op.[AttributeID] = @AttributeID AND Op.[ObjectID] = @ObjectID " +
                        @"AND Op.[OperType] = @OperType AND Op.[Status] = 1 ORDER BY Op.[CreatedDateTime] DESC";

                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("GoodID", op.Good.ID);
                    command.AddParameter("AttributeID", op.AttributeID);
                    command.AddParameter("ObjectID", opData.Object.ID);
                    command.AddParameter("OperType", (int)ECodeOperationType.Purchase);
                    // With no purchase row, ExecuteScalar returns null and Convert.ToDecimal(null)
                    // gives 0. COALESCE/ISNULL give 0 for a stored null. All three cases therefore
                    // give 0, the same as an error.
                    return Convert.ToDecimal(command.ExecuteScalar());
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.GetPriceFirstSupplier]", ELogStatus.Information, false);
                return 0;
            }
        }


        /// <summary>
        /// Получить список товаров по закупкам.
        /// </summary>
        /// <param name="opData">Данные докуменита</param>
        /// <returns>List(int)</returns>
        public static List<int> GetPurchacesGoodIds(OperationData opData)
        {
            // The list is created before the try so that an error returns whatever ids were
            // collected, or an empty list, instead of null.
            List<int> goodIds = new List<int>();
            try
            {
                // One query text with '@' parameters and unbracketed lowercase names serves both
                // database types. GROUP BY goodid returns each good purchased from this partner
                // for this object once.
                using (QueryProvider qProvider = new QueryProvider())
                using (IDbCommand command = qProvider.CreateCommand(
                    @"SELECT goodid FROM operations WHERE partnerid = @PartnerId AND objectid = @ObjectId AND opertype = @OperType AND status = 1 GROUP BY goodid",
                    CommandType.Text))
                {
                    command.AddParameter("PartnerId", opData.Partner.ID);
                    command.AddParameter("ObjectId", opData.Object.ID);
                    command.AddParameter("OperType", (int)ECodeOperationType.Purchase);
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                            goodIds.Add(reader.GetInt32(0));
                        return goodIds;
                    }
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Operations.GetPriceFirstSupplier]", ELogStatus.Information, false);
                // An error is logged under the GetPriceFirstSupplier tag, and the ids read before
                // the failure are returned.
                return goodIds;
            }
        }
        #endregion
    }
}
