/*
 * Loads report definitions from JSON files into a cached static list and runs each report's SQL,
 * turning the first result row into text. It then assembles those texts into two chat summaries.
 * All fills the list once via AppendQuickReports. Either GetData overload substitutes the object
 * id and decimal count into QueryDefault, fills a DataTable and reads row 0. SendTelegram walks
 * All, calls the first GetData overload for each report without a Diagram, and formats the values
 * with AppendIndented into two builders, which are passed to Telegram_api and MAX_api.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.BusinesLogic
{
    public class QuickReport
    {
        /// <summary>
        /// DefaultValue("") with DefaultValueHandling.Ignore keeps empty strings, like nulls, out
        /// of written JSON; the next three properties follow the same pattern.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        public string Name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        public string DisplayName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        public string Query { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue("")]
        public string QueryPostgreSQL { get; set; }

        /// <summary>Запрос для работы с текущей БД.</summary>
        public string QueryDefault => CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL ? QueryPostgreSQL : Query;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Diagram Diagram { get; set; }
        /// <summary>
        /// Static cache shared by every caller; null until All is first read, after which the
        /// folder is not scanned again.
        /// </summary>
        private static List<QuickReport> all;
        public static List<QuickReport> All
        {
            get
            {
                if (all != null)
                {
                    // OrderBy on a bool key puts false first, so reports without a Diagram come
                    // before those with one. The sort is stable, so file order is kept within each
                    // group. Each read returns a new list, but the QuickReport objects in it are
                    // shared.
                    return all.OrderBy(d => d.Diagram != null).ToList();
                }

                // The list is assigned before loading, so a failure partway leaves the reports
                // read so far in the cache, and later reads return them without retrying.
                all = new List<QuickReport>();
                try
                { 
                    AppendQuickReports(Paths.GetPathQuickReports);
                }
                catch (Exception ex)
                {
                    AppLogs.MessageLog(ex, "Загрузка быстрых отчётов");
                }

                return all.OrderBy(d=>d.Diagram!=null).ToList();
            }
        }

        private static void AppendQuickReports(string folder)
        {
            // A missing folder leaves the cached list empty.
            if (!Directory.Exists(folder))
            {
                return;
            }
            string[] files = Directory.GetFiles(folder);
            foreach (string item in files)
            {
                // Only the .json extension, in any letter case, is read. Invalid JSON throws out
                // of the loop and stops the scan at that file; All catches and logs the exception.
                if (item.EndsWith(".json", StringComparison.OrdinalIgnoreCase))
                {
                    // A file that is empty or holds only "null" deserializes to null and is
                    // skipped.
                    QuickReport quickReport = Newtonsoft.Json.JsonConvert.DeserializeObject<QuickReport>(File.ReadAllText(item));
                    if (quickReport != null)
                    {
                        all.Add(quickReport);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the report's query for one object and returns the first four columns of the first
        /// row as text, plus an optional picture id. All outputs are reset first, so they stay
        /// empty or 0 when there are no rows or something throws; exceptions are logged, not
        /// rethrown.
        /// </summary>
        public void GetData(int objectId, int numberOfDecimal, out string CenterInfo, out string BottomInfo, out string BottomInfo2, out string BottomInfo3, out int idPictureInfo1)
        {
            CenterInfo = string.Empty;
            BottomInfo = string.Empty;
            BottomInfo2 = string.Empty;
            BottomInfo3 = string.Empty;
            idPictureInfo1 = 0;
            try
            {
                string query = string.Empty;
                DataTable dataTable = new DataTable("Quick");
                using (var trans = TransactionBuilder.TransactionSuppress())
                {
                    // Placeholders are replaced as plain text: with objectId 5 and numberOfDecimal
                    // 2, "WHERE id = [paramObject]" becomes "WHERE id = 5" and every
                    // [paramNumberOfDecimal] becomes 2. A null QueryDefault throws here, and the
                    // catch below logs it.
                    query = QueryDefault.Replace("[paramObject]", objectId.ToString());
                    query = query.Replace("[paramNumberOfDecimal]", numberOfDecimal.ToString());
                    using (QueryProvider queryProvider = new QueryProvider())
                    {
                        using (var cmd = queryProvider.CreateCommand(query, CommandType.Text))
                        {
                            cmd.Fill(out dataTable);
                        }
                    }

                    // Complete is reached only after the fill succeeds; an exception skips it and
                    // leaves the using block through Dispose.
                    trans.Complete();
                }

                if (dataTable.Rows.Count == 0)
                {
                    return;
                }
                DataRow dataRow = dataTable.Rows[0];
                // The query must return at least four columns. With fewer, an index throws after
                // the earlier outputs are set, so those keep their values and the rest stay empty.
                CenterInfo = dataRow.ItemArray[0].ToString();
                BottomInfo = dataRow.ItemArray[1].ToString();
                BottomInfo2 = dataRow.ItemArray[2].ToString();
                BottomInfo3 = dataRow.ItemArray[3].ToString();
                // The picture column is found by name, not position. A DBNull or non-numeric value
                // makes TryParse fail, which leaves idPictureInfo1 at 0.
                if (dataTable.Columns.Contains("Picture"))
                {
                    int ordinal = dataTable.Columns["Picture"].Ordinal;
                    int.TryParse(dataRow.ItemArray[ordinal].ToString(), out idPictureInfo1);
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Обновление данных в быстрых отчётах");
            }
        }

        /// <summary>
        /// Returns every column of the first row, in column order, as strings. The list stays empty
        /// on a blank query, on no rows or on an exception.
        /// </summary>
        public void GetData(int objectId, int numberOfDecimal, out List<string> data)
        {
            data = new List<string>();
            try
            {
                DataTable dataTable = new DataTable("Quick");
                // Unlike the first overload, a null or blank query returns here before any
                // database work.
                if (string.IsNullOrWhiteSpace(QueryDefault))
                {
                    return;
                }
                    
                using (var trans = TransactionBuilder.TransactionSuppress())
                {
                    string query = string.Empty;
                    using (QueryProvider queryProvider = new QueryProvider())
                    {
                        query = QueryDefault.Replace("[paramObject]", objectId.ToString());
                        query = query.Replace("[paramNumberOfDecimal]", numberOfDecimal.ToString());
                        using (var cmd = queryProvider.CreateCommand(query, CommandType.Text))
                        {
                            cmd.Fill(out dataTable);
                        }
                    }
                    trans.Complete();
                }

                if (dataTable.Rows.Count == 0)
                {
                    return;
                }
                
                foreach (var item in dataTable.Rows[0].ItemArray)
                {
                    data.Add(item.ToString());
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Обновление данных в быстрых отчётах");
            }
        }

        /// <summary>
        /// Writes text line by line with a two-space prefix, splitting on CRLF or LF: "a\n\nb"
        /// gives "  a", a blank line and "  b". Null or whitespace-only text writes nothing.
        /// </summary>
        private static void AppendIndented(System.Text.StringBuilder sb, string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            foreach (string line in text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                if (string.IsNullOrEmpty(line))
                {
                    sb.AppendLine();
                    continue;
                }

                sb.AppendLine("  " + line);
            }
        }

        public static void SendTelegram()
        {
            try
            {
                // Nothing is sent unless at least one of the four chat ids is set.
                if (string.IsNullOrWhiteSpace(CurrentSettings_v2.TelegramChatID) &&
                    string.IsNullOrWhiteSpace(CurrentSettings_v2.MaxChatID) &&
                    string.IsNullOrWhiteSpace(CurrentSettings_v2.TelegramGroupChatID) &&
                    string.IsNullOrWhiteSpace(CurrentSettings_v2.MaxGroupChatID))
                {
                    return;
                }

                // TelegramWorkAlways decides whether to send. A value of 2 stops here. A value of
                // 0 stops only while a form named FShopStatic is open. Any other value sends
                // regardless of open forms.
                if (CurrentSettings_v2.TelegramWorkAlways == 2)
                {
                    return;
                }
                    

                foreach (var item in Application.OpenForms)
                {
                    if (((System.Windows.Forms.Form)item).Name == "FShopStatic")
                    {
                        if (CurrentSettings_v2.TelegramWorkAlways == 0)
                        {
                            return;
                        }

                        break;
                    }
                }
                var sb = new System.Text.StringBuilder();
                var sbMax = new System.Text.StringBuilder();
                // These locals are reused across reports; GetData resets them at its start, so no
                // value carries over from the previous report.
                string centerInfo = string.Empty;
                string bottomInfo = string.Empty;
                string bottomInfo2 = string.Empty;
                string bottomInfo3 = string.Empty;
                int num = 0;
                // The two builders differ in markup: sb uses single asterisks and one fenced code
                // block per report, while sbMax uses double asterisks and wraps each value in
                // single backticks.
                sb.AppendLine($"🚀 *Сводка на {DateTime.Now:dd.MM.yyyy HH:mm}*");
                sbMax.AppendLine($"🚀 **Сводка на {DateTime.Now:dd.MM.yyyy HH:mm}**");
                sb.AppendLine();
                sbMax.AppendLine();

                foreach (QuickReport quickReport in QuickReport.All)
                {
                    // Reports with a Diagram are left out of the summary; the others are queried
                    // with object id 0 and 2 decimals.
                    if (quickReport.Diagram == null)
                    {
                        quickReport.GetData(0, 2, out centerInfo, out bottomInfo, out bottomInfo2, out bottomInfo3, out num);
                        sbMax.AppendLine($"✅ **{quickReport.DisplayName}**");
                        if (!string.IsNullOrWhiteSpace(centerInfo))
                        {
                            // Blank values are skipped for sbMax. sb passes all four values to
                            // AppendIndented, which drops the blank ones itself.
                            AppendIndented(sbMax, "`" + centerInfo + "`");
                        }

                        if (!string.IsNullOrWhiteSpace(bottomInfo))
                        {
                            AppendIndented(sbMax, "`" + bottomInfo + "`");
                        }

                        if (!string.IsNullOrWhiteSpace(bottomInfo2))
                        {
                            AppendIndented(sbMax, "`" + bottomInfo2 + "`");
                        }

                        if (!string.IsNullOrWhiteSpace(bottomInfo3))
                        {
                            AppendIndented(sbMax, "`" + bottomInfo3 + "`");
                        }

                        sb.AppendLine($"✅ *{quickReport.DisplayName}*");
                        sb.AppendLine("```");
                        AppendIndented(sb, centerInfo);
                        AppendIndented(sb, bottomInfo);
                        AppendIndented(sb, bottomInfo2);
                        // The closing fence is appended to the last value, so AppendIndented
                        // always writes it even though it skips blank text. With an empty
                        // bottomInfo3 the fence stands alone as an indented line; otherwise it
                        // ends that value's last line.
                        AppendIndented(sb, bottomInfo3 + "```");
                        sbMax.AppendLine();
                        sb.AppendLine();
                    }
                }
                
                // Each message is sent twice, the calls differing only in the final argument. An
                // exception from any send skips the remaining sends and is logged below.
                API.Telegram_api.SendMessage(sb.ToString(), string.Empty, true, false);
                API.MAX_api.SendMessage(sbMax.ToString(), string.Empty, true, false);
                API.Telegram_api.SendMessage(sb.ToString(), string.Empty, true, true);
                API.MAX_api.SendMessage(sbMax.ToString(), string.Empty, true, true);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Отправка данных в телеграм.");
            }
        }
    }
}
