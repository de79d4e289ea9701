/*
 * Updates the operations rows that make up one document, found by number, prefix, operation type
 * and machine name. There are three status changes: reserve, status 2 with a zeroed sign, and
 * apply with status 1. Each method picks PostgreSQL or SQL Server syntax from
 * CurrentSettings_v2.DatabaseType, opens its own QueryProvider, binds parameters by name and runs
 * a single UPDATE. No method checks how many rows changed, so true only means the statement ran.
 * Any exception is logged at Information level and turned into false.
 */
using System;
using System.Data;
using Npgsql;
using System.Transactions;
using System.Data.SqlClient;

namespace LormeVan.BusinesLogic
{
    public class Documents
    {
        /// <summary>
        /// Sets the status of every operations row of the document to the numeric value of
        /// eDocStatusType, which is Reserve unless another value is given.
        /// </summary>
        public bool ChangeDocReserve(int DocNumber, string DocPrefix, int OperType, string MachineName, EDocStatusType eDocStatusType = EDocStatusType.Reserve)
        {
            try
            {
                // Only operation type 2 is handled. Any other type returns false before a
                // connection is opened, so the caller sees the same result as a failed update.
                if (OperType != 2)
                    return false;

                string sql = string.Empty;

                // PostgreSQL uses colon placeholders and SQL Server uses @. Both match the
                // unprefixed names bound below.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql = "UPDATE operations SET status = :Status WHERE docnumber = :DocNumber AND docprefix = :DocPrefix AND opertype = :OperType AND machinename = :MachineName";
                else
                    sql = "UPDATE [Operations] SET [Status] = @Status WHERE [DocNumber]=@DocNumber AND [DocPrefix]=@DocPrefix AND [OperType]=@OperType AND [MachineName]=@MachineName";

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("Status", (int)eDocStatusType);
                        cmd.AddParameter("DocNumber", DocNumber);
                        cmd.AddParameter("DocPrefix", DocPrefix);
                        cmd.AddParameter("OperType", OperType);
                        cmd.AddParameter("MachineName", MachineName);

                        // The affected row count is ignored, so a document that matches no rows
                        // still returns true.
                        cmd.ExecuteNonQuery();

                        return true;
                    }
                }
            }
            catch(Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Documents.ChangeDocReserve]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Marks the document's rows with status 2 and sign 0. Types 7 and 8 are handled as one
        /// pair: passing either updates rows of both types. For example, operType 8 gives IN (7,8),
        /// while operType 3 gives IN (3).
        /// </summary>
        public bool ChangeDocStatus(int docNumber, string docPrefix, int operType, string machineName)
        {
            try
            {
                // The type list is spliced into the SQL text instead of being bound, because it
                // can hold one or two values. It comes only from an int or the fixed string "7,8".
                var param = operType == 7 || operType == 8 ? "7,8" : operType.ToString();

                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql = "UPDATE operations SET sign = 0, status = :Status WHERE docnumber = :DocNumber AND docprefix = :DocPrefix AND opertype IN (" + param + ") AND machinename = :MachineName";
                else
                    sql = "UPDATE [Operations] SET [Sign] = 0, [Status] = @Status WHERE [DocNumber]=@DocNumber AND [DocPrefix]=@DocPrefix AND [OperType] IN (" + param + ") AND [MachineName]=@MachineName";

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("DocNumber", docNumber);
                        cmd.AddParameter("DocPrefix", docPrefix);
                        cmd.AddParameter("MachineName", machineName);
                        // No OperType parameter is bound, because the type filter is already
                        // written into the text.
                        cmd.AddParameter("Status", 2);

                        cmd.ExecuteNonQuery();

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Documents.ChangeDocStatus]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Applies a document: sets status 1, a sign computed from the operation type, the active
        /// user as editor, and the database server's current time as the edit time.
        /// </summary>
        public bool SaveApplyDocNotPayBase(int docNumber, string docPrefix, int objectID, int operType, string machineName)
        {
            int StatusOK = 1;
            // SignDoc is called before the try block. An exception thrown there reaches the caller
            // instead of being logged and turned into false.
            int SignDoc = GetSign.SignDoc(operType, 0, StatusOK);

            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql = "UPDATE operations SET status = :Status, sign = :SignDoc, editeduserid = :EditedUserID, editeddatetime = NOW() WHERE docnumber = :DocNumber AND docprefix = :DocPrefix AND opertype = :OperType AND machinename = :MachineName";
                else
                    sql = "UPDATE [Operations] SET [Status] = @Status, [Sign] = @SignDoc, [EditedUserID] = @EditedUserID, [EditedDateTime] = GetDate() WHERE [DocNumber] = @DocNumber AND [DocPrefix] = @DocPrefix AND [OperType] = @OperType AND [MachineName] = @MachineName";

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("DocNumber", docNumber);
                        cmd.AddParameter("DocPrefix", docPrefix);
                        cmd.AddParameter("ObjectID", objectID);
                        cmd.AddParameter("Status", StatusOK);
                        cmd.AddParameter("SignDoc", SignDoc);
                        // ActiveUser is read on each call. If it is null, the dereference throws
                        // and the method logs the error and returns false.
                        cmd.AddParameter("EditedUserID", CurrentSettings_v2.ActiveUser.ID);
                        cmd.AddParameter("OperType", operType);
                        cmd.AddParameter("MachineName", machineName);

                        cmd.ExecuteNonQuery();

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Documents.SaveApplyDocNotPayBase]", ELogStatus.Information, false);
                return false;
            }
        }
    }
}
