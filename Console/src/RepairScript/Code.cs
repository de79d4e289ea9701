/*
 * Assigns new values to the [Code] column of either [Goods] or [Partners], using one of three
 * numbering modes. The caller picks the table with IsPartners and the mode with typeRepair. Mode 1
 * copies each row's ID into Code in one UPDATE. Mode 2 continues upward from the highest numeric
 * code already stored. Mode 3 numbers rows from startCode with an optional CodePrefix. All modes
 * use the same row filter: ID above 1, optionally only empty codes, and optionally only groups
 * from a comma list cleaned by SafeIdList. Every SQL text goes to newTextScripts and progress text
 * to newTextCounter; any exception ends in a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Console.RepairScript
{
    public class Code : Events
    {
        /// <summary>
        /// startCode and CodePrefix are read only by mode 3; groupID is a comma-separated list of
        /// group IDs, and blank means every group.
        /// </summary>
        public void NewCode(bool isEmptyCode, int typeRepair, string groupID, int startCode = 1, string CodePrefix = "", bool IsPartners = false)
        {
            try
            {
                StringBuilder Scripts = new StringBuilder();
                DataTable RecordsTable = new DataTable();
                // The second value is only a display word used in the counter messages.
                var TableName = IsPartners ? "[Partners]" : "[Goods]";
                var TableNameString = IsPartners ? "партнеров" : "товаров";
                newTextResult("Выполняется");

                // A typeRepair outside 1..3 matches no case, so no SQL runs and only the initial
                // status is shown.
                switch (typeRepair)
                {
                    #region  С синхронизацией (типа Док)
                    case 1:

                        //формируем скрипт
                        Scripts.AppendFormat("UPDATE " + TableName + " SET [Code] = [ID] WHERE [ID] > 1");

                        if (isEmptyCode)
                        {
                            Scripts.Append(" AND [Code]=''");
                        }
                        if (!string.IsNullOrWhiteSpace(groupID))
                        {
                            // SafeIdList keeps only numeric parts, so "5, x,7" becomes "5,7";
                            // input with no numeric part leaves the IN list empty.
                            Scripts.AppendFormat(" AND [GroupID] in(" + SafeIdList(groupID) + ")");
                        }
                        


                        //выполняем исправление
                        int CountCode = ConsoleOptions.QueryProvider.ExecuteNonQuery(Scripts.ToString());
                        // The script is reported after it has run, and the returned row count
                        // drives the branch below.
                        newTextScripts(Scripts.ToString());

                        newTextResult("Готово");


                        //если что то попалось на исправление, то выводим в лог результат и скрипт
                        if (CountCode == 0)
                        {
                            // With nothing changed, only the zero count is shown and no log entry
                            // is written.
                            newTextCounter(string.Format("Выполнено обновление {0} {1}", CountCode, TableNameString), 0);
                        }
                        else
                        {
                            // Only when at least one row changed is an entry written to
                            // ApplicationLog under user 1 with the server time.
                            newTextCounter(string.Format("Выполнено обновление {0} {1}", CountCode, TableNameString), 0);

                            ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Выполнено назначение кодов для таблицы [" + TableName + "]', 1, GETDATE(), 'TeltaRex Console')");
                        }

                        break;
                    #endregion
                    #region Без синхронизации (с инкрементацией)

                    case 2:
                        //формируем скрипт
                        String Script = string.Empty;
                        Scripts.AppendFormat("SELECT [ID] FROM " + TableName + " WHERE [ID] > 1");

                        if (isEmptyCode)
                        {
                            Scripts.Append(" AND [Code]=''");
                        }
                        if (!String.IsNullOrWhiteSpace(groupID))
                        {
                            Scripts.AppendFormat(" AND [GroupID] in(" + SafeIdList(groupID) + ")");
                        }


                        //получили коды для обновления
                        RecordsTable = ConsoleOptions.QueryProvider.ExecuteDataTable(Scripts.ToString());
                        newTextScripts(Scripts.ToString());

                        // Non-numeric codes count as 1 and an empty result gives 0; for existing
                        // codes '12', 'abc' and '40' the maximum is 40, so numbering starts at 41.
                        Script = "SELECT ISNULL(MAX((CASE WHEN ISNUMERIC([Code]) = 1 THEN CAST([Code] AS bigint) ELSE 1 END)),0) FROM " + TableName + " WHERE [Code]<>'' AND [ID]>1";
                        // If the scalar text does not parse, LastCode stays 0 and the first
                        // assigned code is 1.
                        long.TryParse(ConsoleOptions.QueryProvider.ExecuteScalarString(Script), out long LastCode);
                        newTextScripts(Script);

                   
                        //исправляем данные
                        var i = 1;
                        foreach (DataRow row in RecordsTable.Rows)
                        {
                            // Incrementing before formatting makes the first code one above the
                            // stored maximum.
                            LastCode++;
                            // Each row gets its own UPDATE, in the order the SELECT returned the
                            // IDs.
                            Script = string.Format("UPDATE {0} SET [Code]='{1}' WHERE [ID] = {2}", TableName, LastCode, Convert.ToInt32(row["ID"]));
                            ConsoleOptions.QueryProvider.ExecuteNonQuery(Script);
                            newTextScripts(Script);
                            // The running count is 1-based, e.g. "3 of 10".
                            newTextCounter(string.Format("Обновлено {0} из {1} {2}", i, RecordsTable.Rows.Count, TableNameString), 0);
                            i++;
                        }


                        newTextCounter(string.Format("Обновлено {0} {1}", RecordsTable.Rows.Count, TableNameString), 0);
                        //фиксируем сообщение в журнале сообщений
                        ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Выполнено назначение кодов для таблицы [" + TableName + "]', 1, GETDATE(), 'TeltaRex Console')");
                        newTextResult("Готово");
                        break;
                    #endregion
                    #region Без синронизации (без инкрементации)
                    // Existing codes are ignored here; numbering comes only from startCode and
                    // CodePrefix.
                    case 3:
                        //формируем скрипт
                        Scripts.AppendFormat("SELECT [ID] FROM {0} WHERE [ID]>1", TableName);

                        if(isEmptyCode) {
                            Scripts.Append(" AND [Code]=''");
                        }
                        if (!string.IsNullOrWhiteSpace(groupID)) {
                            Scripts.AppendFormat(" AND [GroupID] in (" + SafeIdList(groupID) + ")");
                        }

                        //получили коды для обновления
                        RecordsTable = ConsoleOptions.QueryProvider.ExecuteDataTable(Scripts.ToString());
                        newTextScripts(Scripts.ToString());

                        //исправляем данные
                        var j = 1;
                        foreach (DataRow row in RecordsTable.Rows) {
                            // With CodePrefix "A-" and startCode 7, successive rows get 'A-7',
                            // 'A-8' and so on. Single quotes in the prefix are doubled so they
                            // stay inside the literal, and a null prefix formats as nothing.
                            Script = string.Format("UPDATE {0} SET [Code]='{1}{2}' WHERE [ID] = {3}", TableName, CodePrefix?.Replace("'", "''"), startCode, Convert.ToInt32(row["ID"]));
                            ConsoleOptions.QueryProvider.ExecuteNonQuery(Script);
                            // startCode is a value parameter, so counting up here does not affect
                            // the caller's variable.
                            startCode++;
                            newTextScripts(Script);
                            newTextCounter(string.Format("Обновлено {0} из {1} {2}", j, RecordsTable.Rows.Count, TableNameString), 0);
                            j++;
                        }


                        // As in mode 2, the log entry follows regardless of how many rows were
                        // updated.
                        newTextCounter(string.Format("Обновлено {0} {1}", RecordsTable.Rows.Count, TableNameString), 0);
                        //фиксируем сообщение в журнале сообщений
                        ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Выполнено назначение кодов для таблицы [" + TableName + "]', 1, GETDATE(), 'TeltaRex Console')");

                        break;
                        #endregion
                }
            }
            catch (Exception ex) {
                // Statements that ran before the exception are not undone here; the remaining rows
                // are left as they were.
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //оставляем в списке групп только числовые идентификаторы
        private static string SafeIdList(string ids)
        {
            // Builds the filter list from numbers only, so nothing but digits and commas reaches
            // the IN clause.
            var list = new List<string>();
            foreach (var part in ids.Split(','))
            {
                // Each part is trimmed and must parse as a long; empty or non-numeric parts are
                // dropped.
                if (long.TryParse(part.Trim(), out long id))
                {
                    // Re-emitting the parsed value normalises it, so " 007" becomes "7".
                    list.Add(id.ToString());
                }
            }
            // An input with no numeric part returns an empty string.
            return string.Join(",", list);
        }
    }
}
