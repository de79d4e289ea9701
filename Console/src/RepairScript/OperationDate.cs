/*
 * Rewrites the date columns of Operations, Payments and Cashbook so that Date and UserRealTime
 * agree, in the direction chosen by repairDate. UpdateDate builds one SET expression and one
 * filter and applies them to the three tables in that order. It then shows the per-table counts
 * through newTextCounter and writes an ApplicationLog row. Any exception goes to a message box.
 */
using System;
using System.Windows.Forms;

namespace Console.RepairScript
{
    public class OperationDate : Events
    {
        /// <summary>
        /// Восстановление даты операций
        /// </summary>
        public void UpdateDate(int repairDate, int objectID = 0, DateTime? dtStart = null, DateTime? dtEnd = null)
        {
            try
            {
                newTextResult("Выполняется");
                // repairDate 1 sets Date to the calendar day of UserRealTime at 00:00:00, so a row
                // stamped at 14:30 gets that same day at midnight. Any other value keeps the time
                // of UserRealTime but moves it onto the day held in Date.
                var updateField = repairDate == 1 ? "[Date] = CAST(CONVERT(DATE, [UserRealTime], 20) as NVARCHAR) + ' 00:00:00'" : "[UserRealTime] = CAST(CONVERT(DATE, [Date], 20) as NVARCHAR) + ' ' + CAST(CONVERT(Time, [UserRealTime], 20) AS NVARCHAR(12))";
                var updateFieldName = repairDate == 1 ? "[Date] = [UserRealTime]" : "[UserRealTime] = [Date]";
                string wherePeriod = string.Empty;
                // The period always filters on UserRealTime, even when UserRealTime is the column
                // being rewritten. A start is widened to 00:00:00 and an end to 23:59:59 of the
                // given day; with neither, every row qualifies.
                if (dtStart != null && dtEnd == null)
                    wherePeriod = "AND [UserRealTime] >= '" + dtStart.Value.ToString("yyyy-MM-dd") + " 00:00:00'";
                if (dtStart == null && dtEnd != null)
                    wherePeriod = "AND [UserRealTime] <= '" + dtEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59'";
                if (dtStart != null && dtEnd != null)
                    wherePeriod = "AND [UserRealTime] >= '" + dtStart.Value.ToString("yyyy-MM-dd") + " 00:00:00' AND [UserRealTime] <= '" + dtEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59'";
                // An objectID of 0 or below leaves out the object filter.
                wherePeriod = objectID > 0 ? $"{wherePeriod} AND [objectID] = {objectID}" : wherePeriod;
                var resultRowCountView = string.Empty;
                int resultRowCount = 0;
                // WHERE 1 = 1 lets wherePeriod start with AND or be empty.
                var sqlQueryStr = "UPDATE [Operations] SET " + updateField + " WHERE 1 = 1 " + wherePeriod;
                // Each table is updated by its own statement. If a later one throws, the earlier
                // tables stay changed and no log row is written.
                var resultRowCountEx = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                newTextScripts(sqlQueryStr);
                resultRowCount = resultRowCountEx;
                resultRowCountView = string.Format("Обновлено {0} записей в Operations", resultRowCount) + Environment.NewLine;
                sqlQueryStr = "UPDATE [Payments] SET " + updateField + " WHERE 1 = 1 " + wherePeriod;
                var resultRowCountPayment = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                newTextScripts(sqlQueryStr);
                resultRowCount = resultRowCountPayment;
                resultRowCountView = resultRowCountView + string.Format("Обновлено {0} записей в Payments", resultRowCount) + Environment.NewLine;
                sqlQueryStr = "UPDATE [Cashbook] SET " + updateField + " WHERE 1 = 1 " + wherePeriod;
                var resultRowCountCashbook = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                newTextScripts(sqlQueryStr);
                resultRowCount = resultRowCountCashbook;
                resultRowCountView = resultRowCountView + string.Format("Обновлено {0} записей в CashBook", resultRowCount);
                newTextCounter(resultRowCountView);
                // Unlike the goods repairs, the log row is written even when all three counts are
                // zero.
                ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Выполнено изменение даты в операциях [" + updateFieldName + "] для таблиц Operations, Payments, CashBook', 1, GETDATE(), 'TeltaRex Console')");
                newTextResult("Готово");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
