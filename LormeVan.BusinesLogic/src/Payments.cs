/*
 * Reads, writes and removes rows of the payments table, keyed by document number, object id and
 * operation type; some reads also match on partner and machine name. The Add and AddPayment
 * overloads take an OperationData and work out the operation type, sign, transaction text and
 * machine name from it. They then pass these to InsertPayment, which fills the audit columns and
 * returns the new row id, and they report success as that id being above zero. GetPayDoc and Get
 * return per-payment-type totals for a document, while GetPayments returns the single rows.
 * UpdatePayment, UpdateOperType and DeletePayment change existing rows, either by id or by
 * document key. Each method opens its own QueryProvider and command in using blocks and disposes
 * them before it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Static data access for payment rows of trade documents. Every method builds its SQL for
    /// either PostgreSQL or SQL Server, based on CurrentSettings_v2.DatabaseType. Failures are
    /// logged with the Information status and no message shown to the user. The caller then gets a
    /// neutral result instead of an exception, except from UpdatePayment and DeletePayment, which
    /// rethrow it.
    /// </summary>
    public class Payments
    {
        /// <summary>
        /// Получить список платежей по документу
        /// </summary>
        /// <param name="DocNumber">Номер документа</param>
        /// <param name="OperType">Тип операции</param>
        /// <param name="ObjectID">Id объекта</param>
        /// <param name="PartnerID">Id контрагента</param>
        /// <param name="machineName">Имя машины, с которой проводилась документ</param>
        public static DataTable GetPayments(int DocNumber, int ObjectID, int OperType, int PartnerID, string machineName)
        {
            try
            {
                DataTable dt = new DataTable("CurrentPayments");
                string sql = string.Empty;
                // Both SQL forms select the same five columns and filter on the same five keys.
                // They differ only in identifier quoting and in the parameter marker, a colon for
                // PostgreSQL and an at sign for SQL Server.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // A row must match the document number, object, operation type, partner and
                    // the machine name the document was posted from, so the same document number
                    // from another machine or partner gives no rows. Rows come back oldest first
                    // by created date, and the sign column is not selected.
                    sql = "SELECT id, paysum, createddate, paytype, note " +
                          "FROM payments " +
                          "WHERE docnumber = :DocNumber AND objectid = :ObjectID AND opertype = :OperType AND partnerid = :PartnerID " +
                          "AND machinename = :MachineName " +
                          "ORDER BY createddate";
                }
                else
                {
                    sql = "SELECT [ID], [PaySum], [CreatedDate], [PayType], [Note] " +
                          "FROM [Payments] " +
                          "WHERE DocNumber = @DocNumber AND ObjectID = @ObjectID AND OperType = @OperType AND PartnerID = @PartnerID " +
                          "AND [MachineName] = @MachineName " +
                          "ORDER BY [CreatedDate]";
                }

                using (QueryProvider qp = new QueryProvider())
                using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("DocNumber", DocNumber);
                    cmd.AddParameter("ObjectID", ObjectID);
                    cmd.AddParameter("OperType", OperType);
                    cmd.AddParameter("PartnerID", PartnerID);
                    cmd.AddParameter("MachineName", machineName);
                    cmd.Fill(out dt);

                    return dt;
                }
            }
            catch (Exception err)
            {
                // A failure returns null rather than an empty table, so callers must tell a null
                // result apart from a document that has no payments.
                AppLogs.MessageLog(err, "Method [Payments.GetPayments]", ELogStatus.Information, activeMessage: false);
                return null;
            }
        }

        /// <summary>
        /// Получить список платежей по документу
        /// </summary>
        /// <param name="document">Объект документа</param>
        public static DataTable GetPayDoc(Document document)
        {
            try
            {
                var dt = new DataTable("PayDoc");
                string sql = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Payments join to their payment type through the WHERE clause, so a payment
                    // whose paytype has no paymentstypes row is left out. The braces interpolate
                    // the integer literals, so the SQL text reads NOT IN (8, 7). Each result row
                    // is one payment type with the plain total of paysum. For example, two rows of
                    // type 1 with 100 and 50 give one row (1, name, 150), and the sign column
                    // plays no part in the total.
                    sql = $"SELECT pt.id, pt.name, SUM(pay.paysum) AS sum " +
                          "FROM payments pay, paymentstypes pt " +
                          "WHERE pay.paytype = pt.id AND pay.opertype = :OperType AND pay.objectid = :ObjectID AND pay.docnumber = :DocNumber " +
                          $"AND pay.machinename = :MachineName AND pay.paytype NOT IN ({8}, {7}) " +
                          "GROUP BY pt.id, pt.name " +
                          "ORDER BY pt.id";
                }
                else
                {
                    // The result columns are ID, Name and Sum, which match the PostgreSQL form
                    // except for case.
                    sql = $"SELECT PT.[ID], PT.[Name], SUM(Pay.[PaySum]) AS [Sum] " +
                          "FROM [Payments] Pay, [PaymentsTypes] PT " +
                          "WHERE Pay.[PayType] = PT.[ID] AND Pay.[OperType] = @OperType AND Pay.[ObjectID] = @ObjectID AND Pay.[DocNumber] = @DocNumber " +
                          $"AND Pay.[MachineName] = @MachineName AND Pay.[PayType] NOT IN ({8}, {7}) " +
                          "GROUP BY PT.[ID], PT.[Name] " +
                          "ORDER BY PT.[ID]";
                }

                using (QueryProvider qp = new QueryProvider())
                using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text, 300))
                {
                    // The document's OperType is cast to int to match the integer parameter.
                    // Partner is not filtered here, unlike in GetPayments, so rows of any partner
                    // on this document are summed.
                    cmd.AddParameter("OperType", (int)document.OperType);
                    cmd.AddParameter("ObjectID", document.ObjectID);
                    cmd.AddParameter("DocNumber", document.DocNumber);
                    cmd.AddParameter("MachineName", document.MachineName);
                    cmd.Fill(out dt);

                    return dt;
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Payments.GetPayDoc]", ELogStatus.Information, activeMessage: false);
                return null;
            }
        }

        /// <summary>
        /// Returns the same per-type totals as GetPayDoc, but it has no machine name filter, so
        /// rows from every machine are summed. Each row maps to a Payment_v2 that holds only the
        /// type id and the total. An empty result gives an empty list, and a failure gives null.
        /// </summary>
        public static List<Payment_v2> Get(int operType, int objectID, int docNumber)
        {
            try
            {
                var payments = new List<Payment_v2>();
                string sql;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The aliases are quoted so PostgreSQL keeps them as ID, Name and Sum, the
                    // exact names the reader looks up below.
                    sql = $"SELECT pt.id AS \"ID\", pt.name AS \"Name\", SUM(pay.paysum) AS \"Sum\" " +
                          "FROM payments pay, paymentstypes pt " +
                          "WHERE pay.paytype = pt.id AND pay.opertype = :OperType AND pay.objectid = :ObjectID AND pay.docnumber = :DocNumber " +
                          $"AND pay.paytype NOT IN ({8}, {7}) " +
                          "GROUP BY pt.id, pt.name " +
                          "ORDER BY pt.id";
                }
                else
                {
                    sql = $"SELECT PT.[ID], PT.[Name], SUM(Pay.[PaySum]) AS [Sum] " +
                          "FROM [Payments] Pay, [PaymentsTypes] PT " +
                          "WHERE Pay.[PayType] = PT.[ID] AND Pay.[OperType] = @OperType AND Pay.[ObjectID] = @ObjectID AND Pay.[DocNumber] = @DocNumber " +
                          $"AND Pay.[PayType] NOT IN ({8}, {7}) " +
                          "GROUP BY PT.[ID], PT.[Name] " +
                          "ORDER BY PT.[ID]";
                }

                using (QueryProvider qp = new QueryProvider())
                using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text, 300))
                {
                    cmd.AddParameter("OperType", operType);
                    cmd.AddParameter("ObjectID", objectID);
                    cmd.AddParameter("DocNumber", docNumber);
                    // The reader is disposed first, then the command, then the provider, in
                    // reverse order of the using blocks.
                    using (IDataReader dataReader = cmd.ExecuteReader())
                    {
                        // The first Read both tests for any row and positions the reader on it.
                        // The column ordinals are then looked up once, before the do-while loop
                        // reads that row and every row after it.
                        if (dataReader.Read())
                        {
                            int iD = dataReader.GetOrdinal("ID");
                            int sum = dataReader.GetOrdinal("Sum");
                            do
                            {
                                // Each grouped row becomes one Payment_v2, with the payment type
                                // id as PayType and that type's summed amount as PaySum.
                                var payment = new Payment_v2
                                {
                                    PayType = dataReader.GetInt32(iD),
                                    PaySum = dataReader.GetDecimal(sum)
                                };
                                payments.Add(payment);
                            } while (dataReader.Read());
                        }
                        return payments;
                    }
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Payments.Get]", ELogStatus.Information, activeMessage: false);
                return null;
            }
        }

        /// <summary>
        /// Добавить запись в таблицу и платежи документа
        /// </summary>
        /// <param name="opData">Данные операции</param>
        /// <param name="MaxDocNumber">Максимальный номер документа</param>
        /// <param name="paySum">Сумма операции</param>
        /// <param name="payType">Тип платежа</param>
        public static bool Add(OperationData opData, int MaxDocNumber, decimal paySum, int payType)
        {
            // For an offline POS operation, the transaction text is the resource string
            // Resources.Lang.АвтономныйТерминал. Otherwise it is the transaction number as text,
            // or empty when that number is 0; for example, TransactionNumber 1234 gives "1234".
            string nTran;
            if (opData.IsOfflinePOS)
            {
                nTran = Resources.Lang.АвтономныйТерминал;
            }
            else
            {
                nTran = opData.TransactionNumber == 0 ? string.Empty : opData.TransactionNumber.ToString();
            }



            // No machine name or date is passed, so InsertPayment writes Environment.MachineName
            // to both machine columns and the current time as the created date. The sign comes
            // from GetSign.SignPay for the operation type. True means InsertPayment returned an id
            // above zero; its failures return 0 and so give false.
            return InsertPayment(opData.TypeOperation, opData.Object.DocPrefix, MaxDocNumber, opData.Partner.ID,
                opData.Object.ID, paySum, payType, GetSign.SignPay(opData.TypeOperation), nTran) > 0;
        }

        /// <summary>
        /// Добавить запись в таблицу и платежи документа с указанием транзакции
        /// </summary>
        /// <param name="opData">Данные операции</param>
        /// <param name="MaxDocNumber">Максимальный номер документа</param>
        /// <param name="paySum">Сумма операции</param>
        /// <param name="payType">Тип платежа</param>
        /// <param name="transaction">Транзакция оплаты</param>
        public static bool Add(OperationData opData, int MaxDocNumber, decimal paySum, int payType, string transaction)
        {
            // Works like the overload above, except the caller's transaction text is stored as
            // given instead of being built from opData.
            return InsertPayment(opData.TypeOperation, opData.Object.DocPrefix, MaxDocNumber, opData.Partner.ID,
                opData.Object.ID, paySum, payType, GetSign.SignPay(opData.TypeOperation), transaction) > 0;
        }

        /// <summary>
        /// Добавить запись в таблицу и платежи документа
        /// </summary>
        /// <param name="opData">Данные операции</param>
        /// <param name="MaxDocNumber">Максимальный номер документа</param>
        /// <param name="paySum">Сумма операции</param>
        /// <param name="payType">Тип платежа</param>
        /// <param name="sign">Знак операции</param>
        public static bool Add(OperationData opData, int MaxDocNumber, decimal paySum, int payType, int sign)
        {
            // The caller's sign replaces GetSign.SignPay. No transaction is passed, so the stored
            // transaction text is empty.
            return InsertPayment(opData.TypeOperation, opData.Object.DocPrefix, MaxDocNumber, opData.Partner.ID,
                opData.Object.ID, paySum, payType, sign) > 0;
        }

        /// <summary>
        /// Добавить запись в таблицу и платежи документа
        /// </summary>
        /// <param name="opData">Данные операции</param>
        /// <param name="maxDocNumber">Максимальный номер документа</param>
        /// <param name="paySum">Сумма операции</param>
        /// <param name="payType">Тип платежа</param>
        /// <param name="note">Примечание</param>
        public static bool AddPayment(OperationData opData, int maxDocNumber, decimal paySum, int payType, string note = "", string editedMachineName = "")
        {
            // A shipped operation is recorded under its own operation type, and any other is
            // recorded as PKO. The sign below comes from this chosen type, not from
            // opData.TypeOperation, so an unshipped operation gets the PKO sign.
            var paymentType = opData.IsShipped ? opData.TypeOperation : (int)ECodeOperationType.PKO;
            string nTran;
            if (opData.IsOfflinePOS)
            {
                nTran = Resources.Lang.АвтономныйТерминал;
            }
            else
            {
                nTran = opData.TransactionNumber == 0 ? string.Empty : opData.TransactionNumber.ToString();
            }

            // Unlike Add, this passes opData.MachineName and opData.PayDate; the payment date
            // becomes the created date. A blank machine name or editedMachineName still falls back
            // to the local machine inside InsertPayment.
            return InsertPayment(paymentType, opData.Object.DocPrefix, maxDocNumber, opData.Partner.ID, opData.Object.ID,
                paySum, payType, GetSign.SignPay(paymentType), nTran, note, opData.MachineName, editedMachineName, opData.PayDate) > 0;
        }

        /// <summary>
        /// Добавить запись в таблицу и платежи документа
        /// </summary>
        /// <param name="opData">Данные операции</param>
        /// <param name="MaxDocNumber">Максимальный номер документа</param>
        /// <param name="paySum">Сумма операции</param>
        /// <param name="payType">Тип платежа</param>
        /// <param name="sign">Знак операции</param>
        /// <param name="note">Примечание</param>
        public static bool AddPayment(OperationData opData, int MaxDocNumber, decimal paySum, int payType, int sign, string note = "", string editedMachineName = "")
        {
            // Picks the operation type the same way as the overload above but keeps the caller's
            // sign. The named arguments skip payTransaction, so it stays at its empty default.
            return InsertPayment(opData.IsShipped ? opData.TypeOperation : (int)ECodeOperationType.PKO, opData.Object.DocPrefix,
                MaxDocNumber, opData.Partner.ID, opData.Object.ID, paySum, payType, sign, note: note,
                machineName: opData.MachineName, DatePay: opData.PayDate, editedMachineName: editedMachineName) > 0;
        }

        /// <summary>
        /// Добавление платежей документа
        /// </summary>
        /// <param name="OperType">Вид операции</param>
        /// <param name="DocPrefix">Префикс документа</param>
        /// <param name="DocNumber">Номер документа</param>
        /// <param name="PartnerID">Контрагент</param>
        /// <param name="ObjectID">Объект</param>
        /// <param name="PaySum">Сумма платежа</param>
        /// <param name="PayType">Тип платежа</param>
        /// <param name="Sign">Знак записи</param>
        /// <param name="DatePay">Дата платежа</param>
        /// <param name="payTransaction">Транзакция оплаты</param>
        /// <param name="machineName">Имя машины</param>
        /// <param name="editedMachineName">Имя машины, с которой было редактирование</param>
        /// <param name="note">Примечание</param>
        public static int InsertPayment(int OperType, string DocPrefix, int DocNumber, int PartnerID, int ObjectID,
                                decimal PaySum, int PayType, int Sign, string payTransaction = "",
                                string note = "", string machineName = "", string editedMachineName = "", DateTime? DatePay = null)
        {
            // A missing payment date becomes the current time and is stored as CreatedDate.
            // EditedDate below is always the moment of the insert, so a back-dated payment keeps
            // its own date as its created date.
            DatePay = DatePay == null ? DateTime.Now : DatePay;
            try
            {
                // Null, empty or whitespace-only machine names, including the empty defaults, are
                // replaced by the local machine name, so both machine columns are always filled.
                machineName = string.IsNullOrWhiteSpace(machineName) ? Environment.MachineName : machineName;
                editedMachineName = string.IsNullOrWhiteSpace(editedMachineName) ? Environment.MachineName : editedMachineName;

                var sql = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // RETURNING id makes the insert itself yield the new row id as a one-row
                    // result.
                    sql = "INSERT INTO payments (opertype, docprefix, docnumber, partnerid, objectid, paysum, paytype, sign, createddate, " +
                          "createduserid, editeddate, editeduserid, paytransaction, note, machinename, editedmachinename) " +
                          "VALUES (:OperType, :DocPrefix, :DocNumber, :PartnerID, :ObjectID, :PaySum, :PayType, :Sign, :CreatedDate, :CreatedUserID, " +
                          ":EditedDate, :EditedUserID, :PayTransaction, :Note, :MachineName, :EditedMachineName) RETURNING id";
                }
                else
                {
                    // SELECT SCOPE_IDENTITY() after the insert returns the identity value that
                    // this insert generated in the current scope, as the single value the scalar
                    // call reads.
                    sql = "INSERT INTO [dbo].[Payments]([OperType], [DocPrefix], [DocNumber], [PartnerID], [ObjectID], [PaySum], [PayType], [Sign], [CreatedDate], " +
                          "[CreatedUserID], [EditedDate], [EditedUserID], [PayTransaction], [Note], [MachineName], [EditedMachineName]) VALUES" +
                          "(@OperType, @DocPrefix, @DocNumber, @PartnerID, @ObjectID, @PaySum, @PayType, @Sign, @CreatedDate, @CreatedUserID, @EditedDate, " +
                          "@EditedUserID, @PayTransaction, @Note, @MachineName, @EditedMachineName) SELECT SCOPE_IDENTITY()";
                }

                using (QueryProvider qp = new QueryProvider())
                using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("OperType", OperType);
                    cmd.AddParameter("DocPrefix", DocPrefix);
                    cmd.AddParameter("DocNumber", DocNumber);
                    cmd.AddParameter("PartnerID", PartnerID);
                    cmd.AddParameter("ObjectID", ObjectID);
                    cmd.AddParameter("PaySum", PaySum);
                    cmd.AddParameter("PayType", PayType);
                    cmd.AddParameter("Sign", Sign);
                    cmd.AddParameter("CreatedDate", DatePay);
                    // Both the creating and the editing user are the active user, so
                    // CurrentSettings_v2.ActiveUser must be set before any insert.
                    cmd.AddParameter("CreatedUserID", CurrentSettings_v2.ActiveUser.ID);
                    cmd.AddParameter("EditedDate", DateTime.Now);
                    cmd.AddParameter("EditedUserID", CurrentSettings_v2.ActiveUser.ID);
                    cmd.AddParameter("PayTransaction", payTransaction);
                    cmd.AddParameter("Note", note);
                    cmd.AddParameter("MachineName", machineName);
                    cmd.AddParameter("EditedMachineName", editedMachineName);

                    // ExecuteScalar takes the first column of the first row, which is the new id
                    // from either SQL form, and ToInt turns it into the returned int.
                    return cmd.ExecuteScalar().ToInt();
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Payments.InsertPayment]", ELogStatus.Information, activeMessage: false);
                // Zero is the failure value the Add and AddPayment overloads test against, so
                // their callers get false instead of the exception.
                return 0;
            }
        }

        /// <summary>
        /// Обновление записи в таблице
        /// </summary>
        /// <param name="RecordID">Внутренний ID записи</param>
        /// <param name="PaySum">Сумма платежа</param>
        /// <param name="PayType">Тип платежа</param>
        /// <param name="CreatedDate">Дата создания записи</param>
        /// <param name="PayTransaction">Транзакция оплаты</param>
        /// <param name="Note">Примечание</param>
        /// <param name="MachineName">Имя машины, с которой проходило обновление документа</param>
        public static void UpdatePayment(int RecordID, decimal PaySum, int PayType, DateTime CreatedDate,
            string PayTransaction, string Note, string MachineName = "")
        {
            try
            {
                // A blank machine name falls back to the local machine and overwrites MachineName.
                // EditedMachineName, DocNumber, OperType, Sign and the creating user keep their
                // inserted values.
                MachineName = string.IsNullOrWhiteSpace(MachineName) ? Environment.MachineName : MachineName;
                var sql = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // CreatedDate is replaced by the caller's value, so the old date must be
                    // passed to keep it. EditedDate and EditedUserID record the time and the
                    // active user of this update.
                    sql = "UPDATE payments SET paysum = :PaySum, paytype = :PayType, createddate = :CreatedDate, editeddate = :EditedDate, " +
                          "editeduserid = :EditedUserID, paytransaction = :PayTransaction, note = :Note, machinename = :MachineName " +
                          "WHERE id = :ID";
                }
                else
                {
                    sql = "UPDATE [dbo].[Payments] SET [PaySum] = @PaySum, PayType = @PayType, CreatedDate = @CreatedDate, " +
                          "EditedDate = @EditedDate, EditedUserID = @EditedUserID, PayTransaction = @PayTransaction, Note = @Note, " +
                          "MachineName = @MachineName WHERE ID = @ID";
                }

                using (QueryProvider qp = new QueryProvider())
                using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("ID", RecordID);
                    cmd.AddParameter("PaySum", PaySum);
                    cmd.AddParameter("PayType", PayType);
                    cmd.AddParameter("CreatedDate", CreatedDate);
                    cmd.AddParameter("EditedDate", DateTime.Now);
                    cmd.AddParameter("EditedUserID", CurrentSettings_v2.ActiveUser.ID);
                    cmd.AddParameter("PayTransaction", PayTransaction);
                    cmd.AddParameter("Note", Note);
                    cmd.AddParameter("MachineName", MachineName);
                    // An id that matches no row changes nothing and raises no error. Errors are
                    // logged and rethrown to the caller.
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Payments.UpdatePayment]", ELogStatus.Information, activeMessage: false);
                throw;
            }
        }

        /// <summary>
        /// Обновление типа платежа
        /// </summary>
        public static bool UpdateOperType(int docNumber, int objectId, int operType, int newOperType)
        {
            try
            {
                var sql = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Moves every payment row of the document, matched by document number and
                    // object, from the old operation type to the new one, whatever its partner,
                    // machine or id.
                    sql = "UPDATE payments SET opertype = :NewOperType " +
                          "WHERE docnumber = :DocNumber AND objectid = :ObjectID AND opertype = :OperType";
                }
                else
                {
                    sql = "UPDATE [Payments] SET [OperType] = @NewOperType " +
                          "WHERE [DocNumber] = @DocNumber AND [ObjectID] = @ObjectID AND [OperType] = @OperType";
                }

                using (QueryProvider qp = new QueryProvider())
                using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("DocNumber", docNumber);
                    cmd.AddParameter("ObjectID", objectId);
                    cmd.AddParameter("OperType", operType);
                    cmd.AddParameter("NewOperType", newOperType);
                    cmd.ExecuteNonQuery();
                    // The affected row count is not checked, so true means only that the statement
                    // ran without error, even if no row matched. False comes only from an
                    // exception.
                    return true;
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Payments.UpdateOperType]", ELogStatus.Information, activeMessage: false);
                return false;
            }
        }

        /// <summary>
        /// Удалить запись
        /// </summary>
        /// <param name="RecordID">Внутренний ID записи</param>
        public static void DeletePayment(int RecordID)
        {
            try
            {
                var sql = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Removes the single row with this id; an id that matches no row deletes
                    // nothing and raises no error.
                    sql = "DELETE FROM payments WHERE id = :ID";
                }
                else
                {
                    sql = "DELETE FROM [Payments] WHERE ID=@ID";
                }

                using (QueryProvider qp = new QueryProvider())
                using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("ID", RecordID);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception err)
            {
                AppLogs.MessageLog(err, "Method [Payments.DeletePayment]", ELogStatus.Information, activeMessage: false);
                throw;
            }
        }
    }
}
