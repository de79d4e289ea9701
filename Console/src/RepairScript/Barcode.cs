/*
 * Rewrites product codes and barcodes in the Goods table through ConsoleOptions.QueryProvider,
 * building T-SQL text from a 14-character mask. NewBarcode takes one of two paths. With
 * isNewCodeBarcode set, it selects the matching rows and updates them one at a time with
 * consecutive codes starting at StartCode. Otherwise it issues a single UPDATE that derives each
 * barcode from the row's existing Code. Both paths apply the same optional filters, pass their SQL
 * text to newTextScripts and add an ApplicationLog row, the second path only when at least one row
 * changed. SafeIdList turns the group list into numeric text before it is spliced into the IN
 * clause.
 */
#region

using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

#endregion

namespace Console.RepairScript
{
    /// <summary>
    /// Класс для генерации новых кодов и штрихкодов
    /// </summary>
    public class Barcode : Events
    {
        /// <summary>
        /// Метод присвоения новых штрихкодов
        /// </summary>
        /// <param name="isEmptyBarcode">Флаг является ли штрихкод пустым</param>
        /// <param name="barcodeMask">Маска штрихкода</param>
        /// <param name="groupID">Содержит список ID групп или пустой</param>
        /// <param name="StartCode">Начальная генерация кода</param>
        /// <param name="isNewCodeBarcode">Содержит признак необходимости обновить коды и штрихкоды</param>
        public void  NewBarcode(bool isEmptyBarcode, string barcodeMask, string groupID, int StartCode = 1, bool isNewCodeBarcode = false)
        {
            // Any exception ends the run here and is shown in a message box, whether it comes from
            // a mask shorter than 14 characters, a non-numeric mask prefix or a bad group ID.
            try
            {
                var sbCommand = new StringBuilder();

                newTextResult("Выполняется");

                //Изменение кода и штрихкода товаров
                if (isNewCodeBarcode)
                {
                    // ID > 1 keeps rows with ID 1 and below out of both paths; every later
                    // condition is appended to this base with AND.
                    sbCommand.Append("SELECT [ID] FROM [Goods] WHERE [ID]>1");

                    if (isEmptyBarcode)
                        sbCommand.Append(" AND [Barcode1]=''");

                    if (!string.IsNullOrWhiteSpace(groupID))
                        sbCommand.AppendFormat(" AND [GroupID] in(" + SafeIdList(groupID) + ")");

                    DataTable dtData = ConsoleOptions.QueryProvider.ExecuteDataTable(sbCommand.ToString());
                    newTextScripts(sbCommand.ToString());

                    var n = 1;

                    foreach (DataRow dr in dtData.Rows)
                    {
                        // The first 7 mask characters are parsed as a number and added to the
                        // running code on the server, and the next 7 are appended as text with
                        // single quotes doubled. For example, prefix 2000000, StartCode 5 and
                        // suffix ABCDEFG give Code '5' and Barcode1 '2000005ABCDEFG'.
                        string query = string.Format("UPDATE [Goods] SET [Code]='{0}', [Barcode1]=CAST({1} + {2} AS NVARCHAR) + '{3}' WHERE [ID] = {4}",
                            StartCode, long.Parse(barcodeMask.Substring(0, 7), CultureInfo.InvariantCulture), StartCode, barcodeMask.Substring(7, 7).Replace("'", "''"), Convert.ToInt32(dr["ID"]));

                        ConsoleOptions.QueryProvider.ExecuteNonQuery(query);
                        // Codes advance by one per selected row in the order the rows come back,
                        // which the SELECT does not fix with ORDER BY; in the example above the
                        // next row gets 6.
                        StartCode += 1;

                        newTextScripts(query);
                        newTextCounter(string.Format("Изменение шторихкода {0} из {1}",n, dtData.Rows.Count), n);
                        n += 1;
                    }

                    // Progress is reset with 0 after the loop. An empty selection still reaches
                    // this point and writes the log entry.
                    newTextCounter(string.Format("Выполнено обновление {0} товаров", dtData.Rows.Count), 0);
                    newTextResult("Готово");

                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Выполнена смена кодов и штрихкодов для товаров', 1, GETDATE(), 'TeltaRex Console')");

                    return ;
                }

                //Изменение штрихкодов
                sbCommand.AppendFormat("UPDATE [Goods] SET [Barcode1]=CAST({0} + Code AS NVARCHAR) + '{1}' WHERE [ID]>1", long.Parse(barcodeMask.Substring(0, 7), CultureInfo.InvariantCulture), barcodeMask.Substring(7, 7).Replace("'", "''"));

                if (isEmptyBarcode)
                    sbCommand.Append(" AND [Barcode1]=''");

                if(!string.IsNullOrWhiteSpace(groupID)) 
                    sbCommand.AppendFormat(" AND [GroupID] in(" + SafeIdList(groupID) +")");

                int result = ConsoleOptions.QueryProvider.ExecuteNonQuery(sbCommand.ToString());
                newTextScripts(sbCommand.ToString());
                newTextResult("Готово");

                // When nothing matched, the ApplicationLog insert below is skipped.
                if (result == 0)
                {
                    newTextCounter(string.Format("Выполнено обновление {0} товаров", result), 0);
                    return ;
                }

                newTextCounter(string.Format("Выполнено обновление {0} товаров", result), 0);

                ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Выполнена смена штрихкодов для товаров', 1, GETDATE(), 'TeltaRex Console')");
            }

            catch (Exception err)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + err.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Приводит список ID групп к списку чисел через запятую
        /// </summary>
        private static string SafeIdList(string ids)
        {
            // Each comma-separated entry is trimmed and parsed as a long, so '3, 7 ,12' becomes
            // '3,7,12'. An empty or non-numeric entry, such as the one after a trailing comma,
            // throws and reaches the catch in NewBarcode.
            return string.Join(",", ids.Split(',').Select(id => long.Parse(id.Trim(), CultureInfo.InvariantCulture)));
        }
    }
}
