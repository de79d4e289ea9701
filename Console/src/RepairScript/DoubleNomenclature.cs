/*
 * Merges duplicate goods or partners. For each group of rows that share a compare value, the
 * lowest ID is kept. Referencing rows in [Operations] are repointed to that survivor, along with
 * [Payments] for partners, and then the other rows in the group are deleted. Both methods run the
 * same sequence: build and run a selection query, loop over the surviving IDs issuing UPDATE then
 * DELETE, and write a log entry only if something changed. Goods merging also runs the script from
 * RebuildScript.RebuildStore().
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Console.RepairScript
{
    public class DoubleNomenclature : Events
    {
        /// <summary>
        /// TypeCompare 1 compares [Catalog2], 2 compares [Barcode1], and any other value compares
        /// [Name].
        /// </summary>
        public void UpdateDoubleGoods(int TypeCompare, bool isNotAlcohol = false)
        {
            try
            {
                newTextResult("Выполняется");

                String ScriptForTable = String.Empty;
                // This filter is appended to the outer WHERE only. The subquery still counts every
                // row, and the merge statements below match on the compare value alone.
                String ScriptNotAlcohole = isNotAlcohol ? " AND LEN([Catalog2]) < 16" : String.Empty;
                String CompareField = "[Catalog2]";
                int CountCode = 0;

                if (TypeCompare == 1)
                {
                    CompareField = "[Catalog2]";
                }
                else if (TypeCompare == 2)
                {
                    CompareField = "[Barcode1]"; 
                }
                else
                {
                    CompareField = "[Name]";
                }
                
                // Example: IDs 4, 9 and 15 share Catalog2 'X', so the subquery yields 'X' and the
                // outer query returns 4. Empty values and IDs of 1 or less are excluded only in
                // the subquery, so a row with ID 1 sharing a duplicated value can become the
                // survivor.
                ScriptForTable = "SELECT MIN([ID]) AS [GoodID] FROM [Goods] WHERE " + CompareField + " IN " +
                        "(SELECT " + CompareField + " FROM [Goods] WHERE " + CompareField + " <> '' " +
                        "AND [ID] > 1 GROUP BY " + CompareField + " HAVING COUNT(" + CompareField + ") > 1) " + ScriptNotAlcohole +
                        " GROUP BY " + CompareField;

                newTextScripts(ScriptForTable);
                
                DataTable RecordsTable = ConsoleOptions.QueryProvider.ExecuteDataTable(ScriptForTable);

                // A null result stops the method before any change has been made.
                if (RecordsTable == null)
                {
                    MessageBox.Show("Возникла неопознанная ошибка. Продолжение невозможно", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                String Script = String.Empty;
                var i = 1;
                foreach (var xRow in RecordsTable.Rows)
                {
                    // The survivor of one duplicate group; each loop pass handles a whole group.
                    int GoodID = Convert.ToInt32(((DataRow)xRow)["GoodID"]);
                    //перемещение операций у дублей в запись дублей
                    Script = String.Format(
                        "UPDATE Op SET [GoodID] = {0} FROM [Operations] Op, [Goods] G WHERE G.[ID]=Op.[GoodID] "
                        + "AND G.{1} = (SELECT {2} FROM [Goods] WHERE [ID] = {3}) "
                        + "AND Op.[GoodID] <> {4}",
                        GoodID, CompareField, CompareField, GoodID, GoodID);
                    // The UPDATE runs before the DELETE so operations stop pointing at goods that
                    // are about to be removed. CountCode sums the affected rows of both
                    // statements.
                    CountCode += ConsoleOptions.QueryProvider.ExecuteNonQuery(Script);
                    newTextScripts(Script);

                    //удаляем записи дубли
                    Script = string.Format("DELETE FROM [Goods] WHERE [ID] IN (SELECT [ID] FROM [Goods] "
                        + "WHERE {0} = (SELECT {1} FROM Goods WHERE [ID] = {2}) AND [ID] <> {3})", CompareField, CompareField, GoodID, GoodID);
                    // Deletes every other good whose compare value equals the survivor's.
                    CountCode += ConsoleOptions.QueryProvider.ExecuteNonQuery(Script);
                    newTextScripts(Script);

                    // The counter counts groups processed, not individual rows deleted.
                    newTextCounter(string.Format("Удалено товаров {0} из {1}", i, RecordsTable.Rows.Count), 0);
                    i++;
                }



                newTextResult("Готово");

                // If no statement changed anything, neither the rebuild script nor the log entry
                // runs.
                if (CountCode == 0)
                    return;
                

                // Runs the script returned by RebuildScript.RebuildStore(); its scalar result is
                // discarded.
                ConsoleOptions.QueryProvider.ExecuteScalarString(RebuildScript.RebuildStore());
                ConsoleOptions.QueryProvider.ExecuteScalarString("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Выполнено исправление дублирующихся товаров', 1, GETDATE(), 'TeltaRex Console')");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// TypeCompare 1 compares Bulstat and TaxNo together, 2 compares eMail, and any other value
        /// compares Company.
        /// </summary>
        public void UpdateDoublePartners(int TypeCompare)
        {
            try
            {
                newTextResult($"Выполняется");

                String ScriptForTable = String.Empty;
                // The composite key joins both columns with a dash, e.g. Bulstat '123' and TaxNo
                // '45' give '123-45'. Only Bulstat is tested for emptiness, and grouping uses both
                // columns.
                String CompareField = "(P.[Bulstat] + '-' + P.[TaxNo])";
                String CompareFieldCheckEmpty = "P.[Bulstat]";
                String CompareFieldGroupBy = "P.[Bulstat], P.[TaxNo]";
                int CountCode = 0;

                if (TypeCompare == 1) {
                    CompareField = "(P.[Bulstat] + '-' + P.[TaxNo])";
                    CompareFieldCheckEmpty = "P.[Bulstat]";
                    CompareFieldGroupBy = "P.[Bulstat], P.[TaxNo]";
                }
                else if (TypeCompare == 2) {
                    CompareField = "P.[eMail]";
                    CompareFieldCheckEmpty = CompareField;
                    CompareFieldGroupBy = CompareField;
                }
                else {
                    CompareField = "P.[Company]";
                    CompareFieldCheckEmpty = CompareField;
                    CompareFieldGroupBy = CompareField;
                }



                // Built in the same way as the goods query: the lowest ID per duplicated key, with
                // the emptiness and ID > 1 tests applied only inside the subquery.
                ScriptForTable = "SELECT MIN(P.[ID]) AS [PartnerID] FROM [Partners] P WHERE " + CompareField
                    + " IN (SELECT " + CompareField + " FROM [Partners] P WHERE "
                    + CompareFieldCheckEmpty + " <> '' AND P.[ID] > 1 GROUP BY " + CompareFieldGroupBy
                    + " HAVING COUNT(" + CompareField + ") > 1) GROUP BY " + CompareFieldGroupBy;
                DataTable RecordsTable = ConsoleOptions.QueryProvider.ExecuteDataTable(ScriptForTable);
                newTextScripts(ScriptForTable);

                // A null table ends the method before any partner data is touched.
                if (RecordsTable == null) {
                    MessageBox.Show("Возникла неопознанная ошибка. Продолжение невозможно", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                String Script = String.Empty;
                var i=1;
                foreach (var xRow in RecordsTable.Rows) {
                    // The survivor ID for one duplicate group.
                    int PartnerID = Convert.ToInt32(((DataRow)xRow)["PartnerID"]);
                    //перемещение операций у дублей в запись дублей
                    Script = String.Format(
                        "UPDATE Op SET [PartnerID] = {0} FROM [Operations] Op, [Partners] P WHERE " +
                        "P.[ID] = Op.[PartnerID] AND {1} = (SELECT {2} FROM [Partners] P WHERE P.[ID] = {3}) AND Op.[PartnerID] <> {4}",
                         PartnerID, CompareField, CompareField, PartnerID, PartnerID);
                    CountCode += ConsoleOptions.QueryProvider.ExecuteNonQuery(Script);
                    newTextScripts(Script);

                    // Payments are repointed as well, so neither operations nor payments keep
                    // referring to partners deleted in the next step.
                    Script = String.Format(
                        "UPDATE Pay SET [PartnerID] = {0} FROM [Payments] Pay, [Partners] P WHERE " +
                        "P.[ID] = Pay.[PartnerID] AND {1} = (SELECT {2} FROM [Partners] P WHERE P.[ID] = {3}) AND Pay.[PartnerID] <> {4}",
                        PartnerID, CompareField, CompareField, PartnerID, PartnerID);
                    CountCode += ConsoleOptions.QueryProvider.ExecuteNonQuery(Script);
                    newTextScripts(Script);

                    //удаляем записи дубли
                    Script = String.Format("DELETE P FROM [Partners] P WHERE P.[ID] IN (SELECT P.[ID] " +
                        "FROM [Partners] P WHERE {0} = (SELECT {1} FROM [Partners] P WHERE P.[ID] = {2}) AND P.[ID] <> {3})",
                        CompareField, CompareField, PartnerID, PartnerID);
                    CountCode += ConsoleOptions.QueryProvider.ExecuteNonQuery(Script);
                    newTextScripts(Script);

                    newTextCounter(string.Format("Удалено партнеров {0} из {1}", i, RecordsTable.Rows.Count), 0);
                    i++;
                }

                newTextResult("Готово");
                // Zero affected rows across all statements skips the log entry.
                if (CountCode == 0)
                    return;


                ConsoleOptions.QueryProvider.ExecuteScalarString("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Выполнено исправление дублирующихся партнеров', 1, GETDATE(), 'TeltaRex Console')");
            }
            catch (Exception ex)
            {
                // Changes from groups already processed stay in place when a later statement
                // throws.
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
