/*
 * Reads and deletes rows of the receipts journal and reads the payments table. Each query comes in
 * two forms: PostgreSQL with lowercase names and :name parameters, and MSSQL with bracketed names
 * and @name parameters. Every method opens its own QueryProvider, catches any exception, logs it
 * and returns a failure value of 0, false or null. For shift totals, GetShiftInfo first finds the
 * device's last Z-report time on this machine. GetShiftInfoBase then sums the receipts and groups
 * the payments created after that time, filling this instance's four totals and two payment lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Shift counters and totals for one device. The open and close times default to the moment the
    /// object is created.
    /// </summary>
    public class Receipts
    {
        public int CountSales { get; set; }
        public int CountRefunds { get; set; }
        public int CountMoneyIn { get; set; }
        public int CountMoneyOut { get; set; }
        public int FirstReceiptNumber { get; set; }
        public int LastReceiptNumber { get; set; }
        public decimal TotalSale { get; set; }
        public decimal TotalRefund { get; set; }
        public decimal TotalMoneyIn { get; set; }
        public decimal TotalMoneyOut { get; set; }
        public DateTime ShiftOpen { get; set; } = DateTime.Now;
        public DateTime ShiftClose { get; set; } = DateTime.Now;
        /// <summary>
        /// Both lists start empty and are only appended to by GetShiftInfoBase, never cleared. A
        /// second GetShiftInfo call on the same instance therefore adds its payment rows to those
        /// left by the first.
        /// </summary>
        public List<Payment_v2> TotalSalePayments { get; set; } = new List<Payment_v2>();
        public List<Payment_v2> TotalRefundPayments { get; set; } = new List<Payment_v2>();
        /// <summary>
        /// Counts sale and refund receipts that share a number, across all devices. Any error is
        /// logged and returns 0, so 0 does not mean there were no receipts.
        /// </summary>
        public static int GetCountReceipts(int receiptNumber)
        {
            try
            {
                string SQLScript = string.Empty;
                // Any database type other than PostgreSQL takes the MSSQL branch, here and in
                // every method below.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    SQLScript = string.Format("SELECT COUNT(id) FROM receipts WHERE receiptnumber = :ReceiptNumber AND receipttype IN ({0}, {1})", (int)EReceiptType.Fiscal,
                        (int)EReceiptType.Fiscal);
                }
                else // CurrentSettings_v2.DatabaseType == EDatabaseType.MSSQL
                {
                    SQLScript = string.Format("SELECT Count([ID]) FROM [Receipts] WHERE [ReceiptNumber] = @ReceiptNumber AND [ReceiptType] IN ({0}, {1})", (int)EReceiptType.Fiscal,
                        (int)EReceiptType.Fiscal);
                }
                using (QueryProvider query = new QueryProvider())
                using (IDbCommand command = query.CreateCommand(SQLScript, CommandType.Text))
                {
                    command.AddParameter("ReceiptNumber", receiptNumber, true);
                    // The query has no device or machine filter, so receipts with this number are
                    // counted over the whole table.
                    return ConvertString.ToInt(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Receipts.GetCountReceipts]", ELogStatus.Information, false);
                // This 0 is indistinguishable from a real count of zero, so callers cannot use it
                // to detect a failed query.
                return 0;
            }
        }
        /// <summary>
        /// Returns the next free receipt number, which is the maximum plus 1, or 1 when the device
        /// has none. It returns 0 only when the query fails.
        /// </summary>
        public static int GetMaxReceiptNumber(string deviceName)
        {
            // The instance exists only because the base method is an instance method. That method
            // reads none of the instance's state, so a fresh object is enough.
            var rn = new Receipts();
            if (!rn.GetMaxReceiptNumberBase(deviceName, out int number))
            {
                // A failed query returns 0 rather than a number, so 0 can be read as the failure
                // signal, since a successful query yields at least 1.
                return 0;
            }
            return number;
        }
        /// <summary>
        /// Totals cover only receipts created after the device's last Z-report on this machine.
        /// </summary>
        public bool GetShiftInfo(string deviceName, int objectId)
        {
            // If the Z-report lookup fails, no totals are queried and the instance keeps its
            // default values.
            if (!GetLastDateReportZBase(deviceName, out DateTime lastReportZ))
            {
                return false;
            }
            return GetShiftInfoBase(deviceName, lastReportZ, objectId);
        }
        /// <summary>
        /// The four totals are assigned before the payments query runs. If that second query then
        /// throws, the totals stay on the object while the method returns false.
        /// </summary>
        private bool GetShiftInfoBase(string deviceName, DateTime lastReportZ, int objectId)
        {
            try
            {
                // The filter uses a strict greater-than against the Z-report time, so the Z-report
                // receipt itself, created at that moment, falls outside the shift.
                string SQLScript = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Sales are operation type 2 and refunds type 34, both with receipt type 1.
                    // Cash in and cash out are operation type 0 with receipt types 4 and 5. A
                    // missing sum becomes 0.
                    SQLScript =
                        "WITH shift (opertype, receipttype, totalsum) " +
                        "AS (SELECT opertype, receipttype, totalsum FROM receipts WHERE ecr = :DeviceName AND machinename = :MachineName AND createddatetime > :CreatedDateTime) " +
                        "SELECT " +
                                "COALESCE((SELECT SUM(totalsum) FROM shift WHERE opertype = 2 AND receipttype = 1), 0) AS sale, " +
                                "COALESCE((SELECT SUM(totalsum) FROM shift WHERE opertype = 34 AND receipttype = 1), 0) AS refund, " +
                                "COALESCE((SELECT SUM(totalsum) FROM shift WHERE opertype = 0 AND receipttype = 4), 0) AS moneyin, " +
                                "COALESCE((SELECT SUM(totalsum) FROM shift WHERE opertype = 0 AND receipttype = 5), 0) AS moneyout";
                }
                else // CurrentSettings_v2.DatabaseType == EDatabaseType.MSSQL
                {
                    SQLScript =
                        "WITH Shift ([OperType], [ReceiptType], [TotalSum]) " +
                        "AS (SELECT [OperType], [ReceiptType], [TotalSum] FROM [Receipts] WHERE [ECR] = @DeviceName AND [MachineName] = @MachineName AND [CreatedDateTime] > @CreatedDateTime) " +
                        "SELECT " +
                            "(SELECT ISNULL(SUM([TotalSum]), 0) FROM [Shift] WHERE [OperType] = 2 AND [ReceiptType] = 1) AS [Sale], " +
                            "(SELECT ISNULL(SUM([TotalSum]), 0) FROM [Shift] WHERE [OperType] = 34 AND [ReceiptType] = 1) AS [Refund], " +
                            "(SELECT ISNULL(SUM([TotalSum]), 0) FROM [Shift] WHERE [OperType] = 0 AND [ReceiptType] = 4) AS [MoneyIn], " +
                            "(SELECT ISNULL(SUM([TotalSum]), 0) FROM [Shift] WHERE [OperType] = 0 AND [ReceiptType] = 5) AS [MoneyOut]";
                }
                using (QueryProvider query = new QueryProvider())
                using (IDbCommand command = query.CreateCommand(SQLScript, CommandType.Text))
                {
                    command.AddParameter("DeviceName", deviceName, true);
                    // This parameter has no placeholder in either receipts query, so it does not
                    // narrow the rows.
                    command.AddParameter("ReceiptType", (int)EReceiptType.ReportZ, true);
                    command.AddParameter("MachineName", Environment.MachineName, true);
                    command.AddParameter("CreatedDateTime", lastReportZ, true);
                    // The outer SELECT consists only of scalar subqueries, each wrapped in
                    // COALESCE or ISNULL. A successful read therefore gives numbers, not nulls,
                    // for all four columns.
                    IDataReader reader = command.ExecuteReader();
                    // With no row, the totals stay at zero and the call still succeeds.
                    if (reader.Read() == false)
                    {
                        return true;
                    }
                    int ordSale = reader.GetOrdinal("Sale");
                    int ordRefund = reader.GetOrdinal("Refund");
                    int ordMoneyIn = reader.GetOrdinal("MoneyIn");
                    int ordMoneyOut = reader.GetOrdinal("MoneyOut");
                    // Sums are read as double and then converted, so they pass through floating
                    // point before becoming decimal.
                    TotalSale = Convert.ToDecimal(reader.GetDouble(ordSale));
                    TotalRefund = Convert.ToDecimal(reader.GetDouble(ordRefund));
                    TotalMoneyIn = Convert.ToDecimal(reader.GetDouble(ordMoneyIn));
                    TotalMoneyOut = Convert.ToDecimal(reader.GetDouble(ordMoneyOut));
                    // The first reader is closed before the payments command runs on the same
                    // query provider. Many ADO.NET providers allow only one open reader per
                    // connection.
                    reader.Close();
                    if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    {
                        // Grouping by pay type and operation type gives one row per pay type
                        // within sales and within refunds. Payments are filtered by machine and
                        // date only, not by device, so the payment lists can cover more than the
                        // one device whose receipts were summed above.
                        SQLScript = "SELECT SUM(paysum) AS \"PaySum\", paytype AS \"PayType\", opertype AS \"OperType\" FROM payments WHERE opertype IN (2,34) AND machinename = :MachineName AND createddate > :CreatedDateTime";
                        // The object filter is added only for a positive objectId. The parameter
                        // is bound either way.
                        if (objectId > 0)
                        {
                            SQLScript += " AND objectid = :ObjectID"; // Костыль. В Offline режиме ломается расчет И-тогов, если нет фильтра по ObjectID
                        }
                        SQLScript += " GROUP BY paytype, opertype";
                    }
                    else // CurrentSettings_v2.DatabaseType == EDatabaseType.MSSQL
                    {
                        SQLScript = "SELECT SUM([PaySum]) AS [PaySum], [PayType], [OperType] FROM [Payments] WHERE [OperType] IN (2,34) AND [MachineName] = @MachineName AND [CreatedDate] > @CreatedDateTime";
                        if (objectId > 0)
                        {
                            SQLScript += " AND [ObjectID] = @ObjectID"; // Костыль. В Offline режиме ломается расчет И-тогов, если нет фильтра по ObjectID
                        }
                        SQLScript += " GROUP BY [PayType], [OperType]";
                    }
                    using (IDbCommand commandP = query.CreateCommand(SQLScript, CommandType.Text))
                    {
                        commandP.AddParameter("ObjectID", objectId, true);
                        commandP.AddParameter("MachineName", Environment.MachineName, true);
                        commandP.AddParameter("CreatedDateTime", lastReportZ, true);
                        IDataReader readerP = commandP.ExecuteReader();
                        // Having no payments is a success that leaves both payment lists empty.
                        if (readerP.Read() == false)
                        {
                            return true;
                        }
                        // Ordinals are looked up once, outside the loop, and reused for every row.
                        int ordP_sum = readerP.GetOrdinal("PaySum");
                        int ordP_type = readerP.GetOrdinal("PayType");
                        int ordP_operType = readerP.GetOrdinal("OperType");
                        // A do-while loop is used because the Read at the check above has already
                        // moved to the first row. A plain while loop would skip that row.
                        do
                        {
                            // Unlike the receipt totals, payment sums are read directly as
                            // decimal. For example, rows of sale cash 500 and refund cash 50
                            // become two entries, one in each list.
                            var pay = new Payment_v2
                            {
                                PaySum = readerP.GetDecimal(ordP_sum),
                                PayType = readerP.GetInt32(ordP_type)
                            };
                            // Operation type 2 goes to sales. Every other row, which this query
                            // limits to 34, goes to refunds.
                            if (readerP.GetInt32(ordP_operType) == 2)
                            {
                                TotalSalePayments.Add(pay);
                            }
                            else
                            {
                                TotalRefundPayments.Add(pay);
                            }
                        }
                        while (readerP.Read() == true);
                        // True here means both queries completed, whatever number of payment rows
                        // was added.
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Receipts.GetShiftInfoBase]", ELogStatus.Information, false);
                return false;
            }
        }
        /// <summary>
        /// When no Z-report exists, the result stays at 1900-01-01, so the shift covers every
        /// receipt on record.
        /// </summary>
        private bool GetLastDateReportZBase(string deviceName, out DateTime result)
        {
            // The default is set before the try block, so it is also the out value when the method
            // fails and returns false.
            result = Convert.ToDateTime("1900-01-01T00:00:00");
            try
            {
                string SQLScript = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The query sorts by creation time descending and keeps one row, which gives
                    // the newest Z-report for this device and machine.
                    SQLScript = "SELECT createddatetime FROM receipts WHERE ecr = :DeviceName AND receipttype = :ReceiptType AND machinename = :MachineName ORDER BY createddatetime DESC LIMIT 1";
                }
                else // CurrentSettings_v2.DatabaseType == EDatabaseType.MSSQL
                {
                    SQLScript = "SELECT TOP 1 [CreatedDateTime] FROM [Receipts] WHERE [ECR] = @DeviceName AND [ReceiptType] = @ReceiptType AND [MachineName] = @MachineName ORDER BY [CreatedDateTime] DESC";
                }
                using (QueryProvider query = new QueryProvider())
                using (IDbCommand command = query.CreateCommand(SQLScript, CommandType.Text))
                {
                    command.AddParameter("DeviceName", deviceName, true);
                    command.AddParameter("ReceiptType", (int)EReceiptType.ReportZ, true);
                    command.AddParameter("MachineName", Environment.MachineName, true);
                    // A null scalar means no Z-report rows and keeps the default date.
                    object value = command.ExecuteScalar();
                    if (value == null)
                    {
                        return true;
                    }
                    // The scalar is converted directly, so the stored value must be convertible to
                    // DateTime.
                    result = Convert.ToDateTime(value);
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Receipts.GetLastDateReportZBase]", ELogStatus.Information, false);
                return false;
            }
        }
        private bool GetMaxReceiptNumberBase(string deviceName, out int receiptNumber)
        {
            // The out value is 0 whenever the query throws, which is how GetMaxReceiptNumber tells
            // failure apart from a real result.
            receiptNumber = 0;
            try
            {
                string SQLScript = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // For example, a stored maximum of 57 gives 58. With no rows, MAX is null, so
                    // COALESCE gives 0 and the result is 1. There is no machine filter, so numbers
                    // are shared by every machine that uses this device name.
                    SQLScript = "SELECT COALESCE(MAX(receiptnumber), 0) + 1 FROM receipts WHERE ecr = :DeviceName";
                }
                else // CurrentSettings_v2.DatabaseType == EDatabaseType.MSSQL
                {
                    SQLScript = "SELECT ISNULL(MAX([ReceiptNumber]), 0) + 1 FROM [Receipts] WHERE [ECR] = @DeviceName";
                }
                using (QueryProvider query = new QueryProvider())
                using (IDbCommand command = query.CreateCommand(SQLScript, CommandType.Text))
                {
                    command.AddParameter("DeviceName", deviceName, true);
                    receiptNumber = ConvertString.ToInt(command.ExecuteScalar());
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Receipts.GetMaxReceiptNumberBase]", ELogStatus.Information, false);
                return false;
            }
        }
        /// <summary>
        /// Lists fiscal receipts, with receipt type 1, for a document's operations on the
        /// document's machine. Returns null on error, which is different from an empty table.
        /// </summary>
        public static DataTable GetDocReceipts(Document document)
        {
            try
            {
                DataTable result = new DataTable("DocReceipts");
                string SQLScript = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The inner SELECT DISTINCT collapses the document's many operation rows to
                    // one per object, machine, number and type. Without it, each receipt would be
                    // repeated once per operation row. Because the WHERE clause tests columns from
                    // r, operations with no matching receipt drop out despite the LEFT JOIN.
                    SQLScript = "SELECT COALESCE(r.ecr, '') AS name, COALESCE(r.receiptnumber, 0) AS receiptnumber, COALESCE(r.totalsum, 0) AS totalsum " +
                    "FROM (SELECT DISTINCT objectid, machinename, docnumber, opertype FROM operations) op " +
                    "LEFT JOIN " +
                        "(SELECT opertype, docnumber, receiptnumber, ecr, totalsum, machinename FROM receipts WHERE receipttype = 1) AS r " +
                    "ON r.opertype = op.opertype AND r.docnumber = op.docnumber AND r.machinename = op.machinename " +
                    "WHERE op.opertype = :OperType AND op.objectid = :ObjectID AND op.docnumber = :DocNumber AND r.machinename = :MachineName AND r.ecr IS NOT NULL";
                }
                else // CurrentSettings_v2.DatabaseType == EDatabaseType.MSSQL
                {
                    SQLScript = "SELECT ISNULL(R.[ECR],'') AS [Name], ISNULL(R.[ReceiptNumber], 0) AS [ReceiptNumber], ISNULL(R.[TotalSum], 0) AS [TotalSum] " +
                    " FROM (Select distinct ObjectID, machinename, docnumber, opertype from Operations) Op LEFT JOIN" +
                        "(SELECT[OperType], [DocNumber], [ReceiptNumber], [ECR], [TotalSum], [MachineName] " +
                        "FROM [Receipts] WHERE [ReceiptType] = 1) AS R " +
                    "ON R.[OperType] = Op.[OperType] AND R.[DocNumber] = Op.[DocNumber] AND R.[MachineName] = Op.[MachineName] " +
                    "WHERE Op.[OperType] = @OperType AND Op.[ObjectID] = @ObjectID AND Op.[DocNumber] = @DocNumber AND R.[MachineName] = @MachineName AND NOT R.[ECR] IS NULL";
                }
                using (QueryProvider query = new QueryProvider())
                using (IDbCommand command = query.CreateCommand(SQLScript, CommandType.Text, 300))
                {
                    // The document's own machine name filters the receipts, so receipts printed
                    // for the same document number on other machines are excluded.
                    command.AddParameter("OperType", (int)document.OperType, true);
                    command.AddParameter("ObjectID", document.ObjectID, true);
                    command.AddParameter("DocNumber", document.DocNumber, true);
                    command.AddParameter("MachineName", document.MachineName, true);
                    // Fill takes the table as an out parameter, so the table built above is
                    // replaced by whatever Fill assigns.
                    command.Fill(out result);
                    return result;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Receipts.GetDocReceipts]", ELogStatus.Information, false);
                // A null result signals failure, while a successful query with no receipts returns
                // an empty table.
                return null;
            }
        }
        /// <summary>
        /// Возвращает комментарий чека
        /// </summary>
        /// <param name="receiptNumber">Номер чека для просмотра комментария</param>
        /// <param name="operType">Доп. отб. Тип операции</param>
        /// <param name="receiptType">Доп. отб. Тип чека</param>
        /// <param name="objectId">Доп. отб. Номер точки</param>
        public static string GetNote(int objectId, long receiptNumber, EReceiptType receiptType = EReceiptType.Fiscal, int operType = (int)ECodeOperationType.Sale)
        {
            try
            {
                string SQLScript = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Only the first matching row's note is taken if several receipts share these
                    // filter values.
                    SQLScript = "SELECT note FROM receipts WHERE receiptnumber = :ReceiptNumber AND objectid = :ObjectId AND receipttype = :ReceiptType AND opertype = :OperType LIMIT 1";
                }
                else // CurrentSettings_v2.DatabaseType == EDatabaseType.MSSQL
                {
                    SQLScript = "SELECT TOP 1 [Note] FROM [Receipts] WHERE [ReceiptNumber] = @ReceiptNumber AND [ObjectID] = @ObjectId AND [ReceiptType] = @ReceiptType AND [OperType] = @OperType";
                }
                using (QueryProvider query = new QueryProvider())
                using (IDbCommand command = query.CreateCommand(SQLScript, CommandType.Text))
                {
                    command.AddParameter("ReceiptNumber", receiptNumber, true);
                    command.AddParameter("ObjectId", objectId, true);
                    command.AddParameter("ReceiptType", (int)receiptType, true);
                    command.AddParameter("OperType", operType, true);
                    // A missing row gives a null scalar, and so a null result. A row whose note
                    // column is null gives DBNull, whose ToString is an empty string.
                    return command.ExecuteScalar()?.ToString();
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Receipts.GetNote]", ELogStatus.Information, false);
                return null;
            }
        }
        /// <summary>
        /// Удаляет журнал чеков с начала до указанной даты
        /// </summary>
        /// <param name="period">До указанной даты</param>
        public static bool RemovePeriod(DateTime period)
        {
            try
            {
                string SQLScript = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The delete has no device, machine or object filter, so it clears matching
                    // receipts for every device in the table.
                    SQLScript = "DELETE FROM receipts WHERE createddatetime <= :CreatedDateTime";
                }
                else // CurrentSettings_v2.DatabaseType == EDatabaseType.MSSQL
                {
                    SQLScript = "DELETE FROM [Receipts] WHERE [CreatedDateTime] <= @CreatedDateTime";
                }
                using (QueryProvider query = new QueryProvider())
                using (IDbCommand command = query.CreateCommand(SQLScript, CommandType.Text))
                {
                    // Any time on the given day is widened to 23:59:59 of that day, so the whole
                    // day is deleted.
                    command.AddParameter("CreatedDateTime", new DateTime(period.Year, period.Month, period.Day, 23, 59, 59), true);
                    // The affected row count is ignored, so the method returns true even when
                    // nothing was deleted.
                    command.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Receipts.RemovePeriod]", ELogStatus.Information, false);
                return false;
            }
        }
    }
}
