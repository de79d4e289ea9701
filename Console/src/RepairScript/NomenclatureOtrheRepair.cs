/*
 * Runs one-off repairs on the goods catalogue and related tables through
 * ConsoleOptions.QueryProvider, with each method issuing one or more literal SQL statements. Every
 * method reports "Выполняется" through newTextResult, runs its statements, echoes each one through
 * newTextScripts after it runs, and then reports "Готово". When the rows it counts are nonzero, it
 * inserts one ApplicationLog row. Caller text is passed through SqlText and group lists through
 * SafeIdList before being spliced into SQL. Each public method catches any exception, including
 * one from the log insert, and shows it in a message box instead of rethrowing.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Console.RepairScript
{
    /// <summary>
    /// Callers get no return value or exception from these methods. Success shows only as the
    /// "Готово" text and failure only as the error box. A statement that throws is never echoed to
    /// newTextScripts, because the echo follows execution.
    /// </summary>
    public class NomenclatureOtrheRepair : Events
    {
        /// <summary>
        /// Установка значения имени товара
        /// </summary>
        public void UpdateEmptyName()
        {
            try
            {
                // The status text is shown before any SQL runs, so a failure leaves "Выполняется"
                // on screen next to the error box.
                newTextResult("Выполняется");
                // Only rows whose Name is exactly the empty string match, and on those rows Name2
                // is overwritten whatever it held. A NULL Name is not matched, since comparing
                // NULL with '' is not true.
                var resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery("UPDATE [Goods] SET [Name]='Не указано имя товара', [Name2]='Не указано имя товара' WHERE [Name]=''");
                newTextScripts("UPDATE [Goods] SET [Name]='Не указано имя товара', [Name2]='Не указано имя товара' WHERE [Name]=''");
                newTextResult("Готово");
                // The log row depends on the update count, so a rerun that finds no empty names
                // writes no second entry.
                if (resultRowCount != 0)
                {
                    // UserID 1 and the source name are fixed, and GETDATE() stamps the server's
                    // current time.
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Исправлены пустые имена товаров', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Установка значения для единиц измерения
        /// </summary>
        public void UpdateEmptyMeasure(string DefaultMeasure = "шт.")
        {
            try
            {
                newTextResult("Выполняется");
                // SqlText doubles single quotes so the value stays one literal; a default of к'г
                // is written as 'к''г'. A null DefaultMeasure makes SqlText return null, which
                // interpolates as nothing, so the empty columns are set to '' again.
                var resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery($"UPDATE [Goods] SET [Measure1]='{SqlText(DefaultMeasure)}' WHERE [Measure1]=''");
                // Measure1's count is kept here because resultRowCount is reused for the Measure2
                // update.
                var resultRowCount1 = resultRowCount;
                newTextScripts($"UPDATE [Goods] SET [Measure1]='{SqlText(DefaultMeasure)}' WHERE [Measure1]=''");
                // The two updates are separate statements. If this one throws, the Measure1 change
                // stays in place, no log row is written and the error box is shown.
                resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery($"UPDATE [Goods] SET  [Measure2]='{SqlText(DefaultMeasure)}' WHERE [Measure2]=''");
                newTextScripts($"UPDATE [Goods] SET  [Measure2]='{SqlText(DefaultMeasure)}' WHERE [Measure2]=''");
                // Both counts are added for the log check, so a good with both columns empty
                // counts twice.
                var resultRowCount2 = resultRowCount1 + resultRowCount;
                newTextResult("Готово");
                if (resultRowCount2 != 0)
                {
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Исправлены пустые единицы измерения', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Обновление имени товара от спец-символов
        /// </summary>
        public void UpdateSymbolsName()
        {
            try
            {
                newTextResult("Выполняется");
                var resultRowCount = 0;
                // Each entry gets its own UPDATE, run in array order. Example: a Name of "Box #5
                // <big>" loses '#' to the default case, then has '<' and '>' turned into '(' and
                // ')', ending as "Box 5 (big)".
                var itemForReplase = new char[] { '?', '%', '/', '*', '?', '\'', '#', '№', '`', '~', '|', '{', '}', '[', ']', '<', '>' };
                object resultCount = null;
                foreach (char item in itemForReplase)
                {
                    var strReplace = string.Empty;
                    var sqlQueryStr = string.Empty;
                    // Chooses the substitute. '/' becomes a backslash, '*' becomes x and '№'
                    // becomes N. Opening brackets of any kind become '(' and closing ones become
                    // ')'. Every other character falls to the default and is removed.
                    switch (item)
                    {
                        case '/': strReplace = "\\"; break;
                        case '*': strReplace = "x"; break;
                        case '№': strReplace = "N"; break;
                        case '<': strReplace = "("; break;
                        case '[': strReplace = "("; break;
                        case '{': strReplace = "("; break;
                        case '>': strReplace = ")"; break;
                        case ']': strReplace = ")"; break;
                        case '}': strReplace = ")"; break;
                        case '\'':
                            // The apostrophe gets its own statement because placing it in the
                            // shared template would end the SQL literal early. Here it is written
                            // doubled as '''' in REPLACE and as [''] inside the LIKE class.
                            // strReplace is still empty at this point, so apostrophes are removed
                            // from both Name and Name2.
                            resultCount = ConsoleOptions.QueryProvider.ExecuteNonQuery($"UPDATE [Goods] SET [Name]=REPLACE([Name], '''', '{strReplace}'), [Name2]=REPLACE([Name2], '''', '{string.Empty}') WHERE [Name] LIKE '%['']%' OR [Name2] LIKE '%['']%'");
                            newTextScripts($"UPDATE [Goods] SET [Name]=REPLACE([Name], '''', '{strReplace}'), [Name2]=REPLACE([Name2], '''', '{string.Empty}') WHERE [Name] LIKE '%['']%' OR [Name2] LIKE '%['']%'");
                            resultRowCount += resultCount == null ? 0 : (int)resultCount;
                            // continue skips the shared template below, so the apostrophe is
                            // handled only by the statement above.
                            continue;
                        default: strReplace = string.Empty; break;
                    }

                    // The WHERE wraps the character in a LIKE bracket class, so LIKE wildcards
                    // such as '%' are matched literally: for '%' the filter reads LIKE '%[%]%'.
                    // Both columns are rewritten on any row where either one contains the
                    // character.
                    sqlQueryStr = string.Format("UPDATE [Goods] SET [Name]=REPLACE([Name], '{0}', '{1}'), [Name2]=REPLACE([Name2], '{2}', '{3}') WHERE [Name] LIKE '%[{4}]%' OR [Name2] LIKE '%[{5}]%'", item, strReplace, item, strReplace, item, item);
                    resultCount = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                    newTextScripts(sqlQueryStr);
                    // Counts from all passes are summed, so a row changed by several characters
                    // adds one for each pass. Only whether the total is zero matters below.
                    resultRowCount += resultCount == null ? 0 : (int)resultCount;
                }
                newTextResult("Готово");
                if (resultRowCount != 0)
                {
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Исправлены символы в имени товаров', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Обновление кода товара от спец-символов
        /// </summary>
        public void UpdateSymbolsCode()
        {
            try
            {
                newTextResult("Выполняется");
                var resultRowCount = 0;
                // Same list as the name repair plus '.' and ','. Those two have no case of their
                // own, so they are removed from codes.
                var itemForReplase = new char[] { '?', '%', '/', '*', '?', '\'', '#', '№', '`', '~', '|', '{', '}', '[', ']', '<', '>', '.', ',' };
                object resultCount = null;
                foreach (char item in itemForReplase)
                {
                    var strReplace = string.Empty;
                    var sqlQueryStr = string.Empty;
                    switch (item)
                    {
                        case '/': strReplace = "\\"; break;
                        case '*': strReplace = "x"; break;
                        case '№': strReplace = "N"; break;
                        case '<': strReplace = "("; break;
                        case '[': strReplace = "("; break;
                        case '{': strReplace = "("; break;
                        case '>': strReplace = ")"; break;
                        case ']': strReplace = ")"; break;
                        case '}': strReplace = ")"; break;
                        case '\'':
                            // Only Code is rewritten here. Apostrophes are dropped from it, using
                            // the same doubled-quote and bracket form as the name repair.
                            resultCount = ConsoleOptions.QueryProvider.ExecuteNonQuery($"UPDATE [Goods] SET [Code]=REPLACE([Code], '''', '{string.Empty}') WHERE [Code] LIKE '%['']%'");
                            newTextScripts($"UPDATE [Goods] SET [Code]=REPLACE([Code], '''', '{string.Empty}') WHERE [Code] LIKE '%['']%'");
                            resultRowCount += resultCount == null ? 0 : (int)resultCount;
                            continue;
                        default: strReplace = string.Empty; break;
                    }
                    // With a single column, the template takes the character twice: for '*' it
                    // becomes REPLACE([Code], '*', 'x') with LIKE '%[*]%'.
                    sqlQueryStr = string.Format("UPDATE [Goods] SET [Code]=REPLACE([Code], '{0}', '{1}') WHERE [Code] LIKE '%[{2}]%'", item, strReplace, item);
                    resultCount = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                    newTextScripts(sqlQueryStr);
                    resultRowCount += resultCount == null ? 0 : (int)resultCount;
                }
                newTextResult("Готово");
                if (resultRowCount != 0)
                {
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Исправлены символы в кодах товаров', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Обновление коэффициенат трансформации
        /// </summary>
        public void UpdateRatio()
        {
            try
            {
                newTextResult("Выполняется");
                // A Ratio of 0 is replaced with 1. NULL and any nonzero value, including
                // negatives, are left as they are.
                var sqlQueryStr = "UPDATE [Goods] SET [Ratio] = 1 WHERE [Ratio] = 0";
                var resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                newTextScripts(sqlQueryStr);
                newTextResult("Готово");
                if (resultRowCount != 0)
                {
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Исправлен коэфф. трансформации = 0', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Обновление группы товара для товара, не имеющих группу
        /// </summary>
        public void UpdateGoodWithoutGroup()
        {
            try
            {
                newTextResult("Выполняется");
                // The group check uses ABS([GroupID]), so a good with GroupID -5 is kept when a
                // group with ID 5 exists. Orphans are moved to -1. Since ABS(-1) is 1, a later run
                // leaves them alone only if group 1 exists; otherwise it matches and counts them
                // again.
                var sqlQueryStr = "UPDATE [Goods] SET [GroupID] = -1 WHERE ABS([GroupID]) NOT IN (SELECT [ID] FROM [GoodsGroups])";
                var resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                newTextScripts(sqlQueryStr);
                newTextResult("Готово");
                if (resultRowCount != 0)
                {
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Исправлены товары с несуществующими группами', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Удаление дублей рецептов
        /// </summary>
        public void DeleteDuplicateRecipes()
        {
            try
            {
                newTextResult("Выполняется");
                // One recipe row (OperType 21) survives for each good that has duplicates: the
                // row with the lowest ID for that good.
                var sqlQueryStr = "DELETE FROM [Operations] WHERE [ID] IN (SELECT [ID] FROM [Operations] WHERE [OperType] = 21 AND [GoodID] IN  (SELECT [GoodID] FROM [Operations] WHERE [OperType] = 21 GROUP BY [GoodID] HAVING COUNT([GoodID]) > 1)) AND [ID] NOT IN (SELECT MIN([ID]) FROM [Operations] WHERE [OperType] = 21 GROUP BY [GoodID])";
                // Example: if good 7 has OperType 21 rows with IDs 10, 12 and 15, rows 12 and 15
                // are deleted and 10 stays. A good with a single such row fails the HAVING clause
                // and is untouched.
                int resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                newTextScripts(sqlQueryStr);
                newTextResult("Готово");
                if (resultRowCount != 0)
                {
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Удалены дубли рецептов', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("К сожалению возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Ой, ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Обновление товаров с рецептом с отсутствующим ингридиентами
        /// </summary>
        public void UpdateRecipesWithoutIngredients()
        {
            try
            {
                newTextResult("Выполняется");
                // Clears IsRecipe on goods above ID 1 that are flagged -1 but have no OperType 21
                // row in Operations. Goods with IDs of 1 or less are never touched. IsRecipe is
                // compared with the text '-1', which SQL Server converts implicitly.
                var sqlQueryStr = "UPDATE [Goods] SET [IsRecipe] = 0 WHERE [ID] > 1 AND [ID] IN (SELECT [ID] FROM [Goods] WHERE [ID] > 1 AND [ID] NOT IN (SELECT [GoodID] FROM [Operations] WHERE [OperType] = 21) AND [IsRecipe]='-1')";
                var resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                newTextScripts(sqlQueryStr);
                newTextResult("Готово");
                if (resultRowCount != 0)
                {
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Исправлены рецептурные товары без ингредиентов', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Удаление товаров без операций в выбранных группах
        /// </summary>
        public void DeleteGoodWithoutOperations(string groupID)
        {
            try
            {
                newTextResult("Выполняется");
                var sqlQueryStrBuilder = new StringBuilder();
                // A good is deleted only when its ID appears in no Operations row of any type; IDs
                // of 1 or less are kept.
                sqlQueryStrBuilder.Append("DELETE FROM [Goods] WHERE [ID]>1 AND [ID] NOT IN (SELECT DISTINCT [GoodID] FROM [Operations])");
                // A null, empty or whitespace groupID drops the group filter, so such goods are
                // deleted from every group.
                if (!string.IsNullOrWhiteSpace(groupID))
                {
                    // The cleaned list goes inside IN(...) unquoted; groupID "3, 8" gives AND
                    // [GroupID] in (3, 8).
                    sqlQueryStrBuilder.AppendFormat(" AND [GroupID] in (" + SafeIdList(groupID) + ")");
                }
                int resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStrBuilder.ToString());
                newTextScripts(sqlQueryStrBuilder.ToString());
                newTextResult("Готово");
                if (resultRowCount != 0)
                {
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Удалены товары, не участвовавшие в операциях', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Обновление статусов в выбранных группах товаров
        /// </summary>
        public void UpdateGoodStatus(int GoodStatus, string groupID)
        {
            try
            {
                newTextResult("Выполняется");
                var sqlQueryStrBuilder = new StringBuilder();
                // Status codes map to the two flags. 1 sets IsVeryUsed -1 and Deleted 0. 2, and
                // any value below 1, clears both. 3 and above set Deleted -1 and IsVeryUsed 0.
                var IsVeryUsed = GoodStatus == 1 ? -1 : 0;
                var Deleted = GoodStatus > 2 ? -1 : 0;
                sqlQueryStrBuilder.AppendFormat(string.Format("UPDATE [Goods] SET [IsVeryUsed]={0}, [Deleted]={1} WHERE [ID]>1", IsVeryUsed, Deleted));
                // Status 4 adds a stock condition: the good must have Store rows, and none of them
                // may hold a nonzero Qtty. A good with rows of 5 and -5 sums to 0 but is excluded
                // by the second test. A good with no Store rows at all fails the first test.
                if (GoodStatus == 4)
                {
                    sqlQueryStrBuilder.Append(" AND ID IN (SELECT GoodID FROM Store GROUP BY GoodID HAVING SUM(Qtty)=0) AND ID NOT IN (SELECT DISTINCT GoodID FROM Store WHERE Qtty <> 0)");
                }
                // As in the other group-scoped methods, an empty groupID applies the change to
                // every good above ID 1.
                if (!string.IsNullOrWhiteSpace(groupID))
                {
                    sqlQueryStrBuilder.AppendFormat(" AND GroupID in (" + SafeIdList(groupID) + ")");
                }
                int resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStrBuilder.ToString());
                newTextScripts(sqlQueryStrBuilder.ToString());
                newTextResult("Готово");
                if (resultRowCount != 0)
                {
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Изменены статусы товаров', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Обновление группы НДС
        /// </summary>
        public void UpdateTaxGroup(int TaxGroup, string groupID)
        {
            try
            {
                newTextResult("Выполняется");
                var sqlQueryStrBuilder = new StringBuilder();
                // TaxGroup is formatted as a plain integer into the SET clause, so it needs no
                // quoting or escaping.
                sqlQueryStrBuilder.AppendFormat(string.Format("UPDATE [Goods] SET [TaxGroup]={0} WHERE [ID]>1", TaxGroup));
                if (!string.IsNullOrWhiteSpace(groupID))
                {
                    sqlQueryStrBuilder.AppendFormat(" AND GroupID in (" + SafeIdList(groupID) + ")");
                }
                int resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStrBuilder.ToString());
                newTextScripts(sqlQueryStrBuilder.ToString());
                newTextResult("Готово");
                if (resultRowCount != 0)
                {
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Изменены группы НДС', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Обновление единиц измерения в выбранныйх группах
        /// </summary>
        public void UpdateMeasure(string Measure, bool isMeasureAdv, string groupID)
        {
            try
            {
                newTextResult("Выполняется");
                var sqlQueryStrBuilder = new StringBuilder();
                // isMeasureAdv chooses the column: true writes Measure2 and false writes Measure1.
                // The other column is not changed.
                var measureField = isMeasureAdv ? "[Measure2]" : "[Measure1]";
                // Measure goes through SqlText, so a quote inside it is doubled. Unlike
                // UpdateEmptyMeasure, every matched good is overwritten, not only those with an
                // empty value.
                sqlQueryStrBuilder.AppendFormat("UPDATE [Goods] SET " + measureField + "='" + SqlText(Measure) + "' WHERE [ID]>1");
                if (!string.IsNullOrWhiteSpace(groupID))
                {
                    sqlQueryStrBuilder.AppendFormat(" AND GroupID in (" + SafeIdList(groupID) + ")");
                }
                int resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStrBuilder.ToString());
                newTextScripts(sqlQueryStrBuilder.ToString());
                newTextResult("Готово");
                if (resultRowCount != 0)
                {
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Изменены единицы измерения', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Merges VAT groups that share Code, Name and VATValue. Goods pointing at a duplicate are
        /// first moved to the lowest-ID group of that set, then duplicates no longer referenced are
        /// deleted. Example: if groups 3 and 8 match, goods with TaxGroup 8 are set to 3 and group
        /// 8 is removed.
        /// </summary>
        public void DeleteDuplicateVAT()
        {
            try
            {
                newTextResult("Выполняется");
                object resultValue = null;
                // Lists every group that is not the lowest ID of its Code, Name and VATValue set.
                // GROUP BY treats NULLs in these columns as equal.
                var sqlQueryStr = "SELECT [ID], [Name] FROM [VATGroups] WHERE [ID] NOT IN (SELECT MIN([ID]) FROM [VATGroups] GROUP BY [Code], [Name], [VATValue])";
                var resultCount = ConsoleOptions.QueryProvider.ExecuteDataTable(sqlQueryStr);
                newTextScripts(sqlQueryStr);
                var i = 1;
                foreach (System.Data.DataRow item in resultCount.Rows)
                {
                    // The kept group is the lowest ID with the same Code, Name and VATValue as
                    // the duplicate.
                    sqlQueryStr = $"SELECT MIN(k.[ID]) FROM [VATGroups] k WHERE EXISTS (SELECT k.[Code], k.[Name], k.[VATValue] INTERSECT SELECT d.[Code], d.[Name], d.[VATValue] FROM [VATGroups] d WHERE d.[ID] = {item["ID"]})";
                    // The INTERSECT test also treats NULLs as equal, so each duplicate is paired
                    // with the same set the GROUP BY above formed.
                    resultValue = ConsoleOptions.QueryProvider.ExecuteScalarString(sqlQueryStr);
                    // A null or empty scalar result becomes 0; otherwise the text is converted to
                    // int.
                    var taxGroupID = resultValue == null || resultValue.ToString().Length == 0 ? 0 : Convert.ToInt32(resultValue);
                    newTextScripts(sqlQueryStr);
                    // Only goods with ID above 1 are repointed. A good at ID 1 or below that still
                    // uses the duplicate keeps it referenced, so the final DELETE leaves that
                    // group in place.
                    sqlQueryStr = $"UPDATE [Goods] SET [TaxGroup] = {taxGroupID} WHERE [ID] > 1 AND [TaxGroup] = {item["ID"]}";
                    resultValue = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                    newTextScripts(sqlQueryStr);
                    // Progress shows the position among the duplicates, e.g. "2 из 5" after the
                    // second of five.
                    newTextCounter($"Выполнено изменение группы НДС {i} из {resultCount.Rows.Count}");
                    i++;
                }
                // A duplicate is deleted only when no good still references it. The log check
                // counts only this delete, not the repointing updates.
                sqlQueryStr = "DELETE FROM [VATGroups] WHERE [ID] NOT IN (SELECT MIN([ID]) FROM [VATGroups] GROUP BY [Code], [Name], [VATValue]) AND [ID] NOT IN (SELECT DISTINCT [TaxGroup] FROM [Goods])";
                resultValue = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                newTextScripts(sqlQueryStr);
                var resultRowCount = resultValue == null ? 0 : (int)resultValue;
                newTextResult("Готово");
                if (resultRowCount != 0)
                {
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Удалены дубли групп НДС', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Doubles each single quote for use inside a '...' literal, so к'г becomes к''г. Null
        /// input returns null.
        /// </summary>
        private static string SqlText(string value) => value?.Replace("'", "''");

        /// <summary>
        /// Keeps only digits, commas, minus signs and spaces: "4, 9)" becomes "4, 9", and null
        /// gives an empty string. The result is not checked for form, so input with no digits
        /// yields an empty IN () list, which SQL Server rejects and the caller's catch reports.
        /// </summary>
        private static string SafeIdList(string ids)
        {
            var result = new StringBuilder();
            foreach (var ch in ids ?? string.Empty)
            {
                if ((ch >= '0' && ch <= '9') || ch == ',' || ch == '-' || ch == ' ')
                    result.Append(ch);
            }
            return result.ToString();
        }
    }
}
