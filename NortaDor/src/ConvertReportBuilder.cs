/*
 * Collects row counts for a database conversion, compares source totals against target totals, and
 * renders the outcome as a self-contained HTML report written to disk. The static preview methods
 * query the source before a run and return a plain-text volume summary with a rough duration
 * estimate. An instance is used in order: a Capture method clears and refills Counts with source
 * totals, FillTargetCounts then adds target totals row by row, and LogCountComparison and
 * WriteReportFile read that shared list along with the run properties the caller sets. Every count
 * goes through ScalarCount, which returns -1 on any failure, and the formatting, logging and
 * status logic treat that -1 as not available.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using LormeVan.BusinesLogic;
using Npgsql;

namespace NortaDor
{
    /// <summary>
    /// Отчёт после конвертации: HTML в %ProgramData%\MiDays\LormeVan\ConvertReports.
    /// </summary>
    public class ConvertReportBuilder
    {
        /// <summary>
        /// Stylesheet embedded verbatim into the report's style tag so the HTML file needs no
        /// external assets. Doubled quotes are verbatim-string escapes for the font names. The
        /// badge ok/warn/bad, pill and tr.diff/tr.match classes here are the ones BuildHtmlReport
        /// emits, so renaming a class on either side breaks the styling.
        /// </summary>
        private const string HtmlStyles = @"
:root {
  --orange: #FF6A00;
  --bg: #0f1115;
  --panel: #181b22;
  --panel2: #1e222b;
  --text: #f2f3f5;
  --muted: #9aa3b2;
  --line: #2a303c;
  --ok: #3dba7a;
  --warn: #e8a317;
  --bad: #e85d5d;
  --radius: 14px;
}
* { box-sizing: border-box; }
body {
  margin: 0;
  font-family: ""Segoe UI"", system-ui, sans-serif;
  background:
    radial-gradient(1200px 600px at 10% -10%, rgba(255,106,0,.18), transparent 55%),
    radial-gradient(900px 500px at 100% 0%, rgba(255,106,0,.08), transparent 50%),
    var(--bg);
  color: var(--text);
  line-height: 1.45;
}
.page { max-width: 920px; margin: 0 auto; padding: 40px 24px 64px; }
.hero {
  padding: 28px 28px 32px;
  border-radius: var(--radius);
  background: linear-gradient(145deg, #22180f 0%, var(--panel) 55%, var(--panel2) 100%);
  border: 1px solid rgba(255,106,0,.28);
  box-shadow: 0 20px 50px rgba(0,0,0,.35);
  margin-bottom: 22px;
}
.brand {
  font-weight: 800;
  letter-spacing: .04em;
  font-size: 1.35rem;
  color: var(--orange);
}
.brand span { color: #fff; font-weight: 600; font-size: .85rem; letter-spacing: 0; margin-left: .35rem; }
.hero h1 { margin: 14px 0 6px; font-size: 1.75rem; font-weight: 700; }
.lead { margin: 0 0 16px; color: var(--muted); }
.badge {
  display: inline-block;
  padding: .35rem .75rem;
  border-radius: 999px;
  font-size: .85rem;
  font-weight: 650;
}
.badge.ok { background: rgba(61,186,122,.16); color: var(--ok); }
.badge.warn { background: rgba(232,163,23,.16); color: var(--warn); }
.badge.bad { background: rgba(232,93,93,.16); color: var(--bad); }
.grid.meta {
  display: grid;
  grid-template-columns: repeat(3, 1fr);
  gap: 14px;
  margin-bottom: 14px;
}
@media (max-width: 800px) { .grid.meta { grid-template-columns: 1fr; } }
.grid.meta article, .block {
  background: var(--panel);
  border: 1px solid var(--line);
  border-radius: var(--radius);
  padding: 18px 20px;
  margin-bottom: 14px;
}
.grid.meta article { margin-bottom: 0; }
.block.fail { border-color: rgba(232,93,93,.45); }
h2 { margin: 0 0 12px; font-size: 1rem; color: var(--orange); font-weight: 700; }
.section-head { display: flex; align-items: baseline; justify-content: space-between; gap: 12px; flex-wrap: wrap; }
.hint { color: var(--muted); font-size: .9rem; }
dl {
  margin: 0;
  display: grid;
  grid-template-columns: minmax(7.5rem, max-content) minmax(0, 1fr);
  gap: 8px 14px;
  align-items: start;
}
dt { color: var(--muted); white-space: nowrap; }
dd { margin: 0; font-weight: 600; word-break: break-word; overflow-wrap: anywhere; }
table { width: 100%; border-collapse: collapse; }
th, td { padding: 10px 12px; text-align: left; border-bottom: 1px solid var(--line); }
th { color: var(--muted); font-weight: 600; font-size: .85rem; }
td.num, th.num { text-align: right; font-variant-numeric: tabular-nums; }
tr.diff { background: rgba(232,93,93,.08); }
tr.match td:first-child { font-weight: 600; }
.pill {
  display: inline-block;
  padding: .15rem .55rem;
  border-radius: 999px;
  font-size: .78rem;
  font-weight: 700;
}
.pill.ok { background: rgba(61,186,122,.18); color: var(--ok); }
.pill.bad { background: rgba(232,93,93,.18); color: var(--bad); }
.pill.muted { background: rgba(154,163,178,.15); color: var(--muted); }
pre.plain {
  margin: 0;
  white-space: pre-wrap;
  font-family: ""Cascadia Mono"", Consolas, monospace;
  font-size: .88rem;
  color: #d7dbe3;
  background: var(--panel2);
  border-radius: 10px;
  padding: 12px 14px;
  border: 1px solid var(--line);
}
footer {
  margin-top: 28px;
  display: flex;
  justify-content: space-between;
  color: var(--muted);
  font-size: .8rem;
}
";

        /// <summary>
        /// Defaults to the moment the builder is constructed. It also names the report file and
        /// appears in the page title and footer, so it should be set before WriteReportFile is
        /// called.
        /// </summary>
        public DateTime Started { get; set; } = DateTime.Now;
        public DateTime? Finished { get; set; }
        /// <summary>
        /// Both the identity flag and its note default to success, so the report shows an OK
        /// identity check unless the caller explicitly records a problem.
        /// </summary>
        public bool IdentityCheckOk { get; set; } = true;
        public string IdentityCheckNote { get; set; } = "OK";
        /// <summary>
        /// Defaults to true, so a failed or aborted run is reported as successful unless the caller
        /// sets this to false, and FailureMessage is only rendered when this is false.
        /// </summary>
        public bool CompletedSuccessfully { get; set; } = true;
        public string Mode { get; set; }
        public string SourceServer { get; set; }
        public string SourceDatabase { get; set; }
        public string TargetServer { get; set; }
        public string TargetDatabase { get; set; }
        public string SourceDbType { get; set; }
        public string TargetDbType { get; set; }
        public string OptionsSummary { get; set; }
        public string PreviewText { get; set; }
        public bool IsMicroinvestSource { get; set; }
        public string FailureMessage { get; set; }
        /// <summary>
        /// Shared list of per-entity counts. Capture methods clear and refill it, FillTargetCounts
        /// fills in Target on the existing rows, and the log and report only read it. The property
        /// is get-only, so the same list instance is reused across captures.
        /// </summary>
        public List<CountRow> Counts { get; } = new List<CountRow>();

        /// <summary>
        /// One entity's comparison: Source is always set from a query (or -1 on failure), and
        /// Target stays null until FillTargetCounts runs or when no target query exists for Name.
        /// </summary>
        public class CountRow
        {
            public string Name { get; set; }
            public long Source { get; set; }
            public long? Target { get; set; }
            /// <summary>
            /// Match is false whenever Target is null, but two failed counts (-1 and -1) would
            /// compare equal, which is why every caller also checks that both values are
            /// non-negative before trusting Match.
            /// </summary>
            public bool Match => Target.HasValue && Source == Target.Value;
        }

        /// <summary>
        /// Builds the path under the machine-wide common application data folder and creates the
        /// directory on every access. Directory.CreateDirectory does nothing if it already exists,
        /// so callers can write into the returned folder directly.
        /// </summary>
        public static string ReportsFolder
        {
            get
            {
                string folder = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "TeltaRex", "LormeVan", "ConvertReports");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// Runs a single scalar query against SQL Server or PostgreSQL, chosen by the postgres
        /// flag, and returns the result as a long. Any exception (connection, SQL or conversion) is
        /// logged and turned into -1, so callers never see a throw and must treat a negative value
        /// as unknown.
        /// </summary>
        public static long ScalarCount(string connectionString, bool postgres, string sql)
        {
            try
            {
                // Each call opens and disposes its own connection, so a preview or capture issues
                // one separate round trip per count.
                if (postgres)
                {
                    using (NpgsqlConnection cn = new NpgsqlConnection(connectionString))
                    {
                        cn.Open();
                        using (NpgsqlCommand cmd = new NpgsqlCommand(sql, cn))
                        {
                            // A timeout of 0 means no command timeout in both ADO.NET providers,
                            // so COUNT(*) on a very large table waits until it finishes rather
                            // than failing after the default period.
                            cmd.CommandTimeout = 0;
                            object o = cmd.ExecuteScalar();
                            // ExecuteScalar returns null when the query yields no rows, which
                            // becomes 0 here. A DBNull result is not null, so Convert.ToInt64
                            // throws on it and the catch below turns that into -1.
                            return Convert.ToInt64(o ?? 0);
                        }
                    }
                }

                // Reached only when postgres is false, since the PostgreSQL branch always returns
                // or throws.
                using (SqlConnection cn = new SqlConnection(connectionString))
                {
                    cn.Open();
                    using (SqlCommand cmd = new SqlCommand(sql, cn))
                    {
                        cmd.CommandTimeout = 0;
                        object o = cmd.ExecuteScalar();
                        return Convert.ToInt64(o ?? 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // The failing SQL is included in the log to identify which count failed. It is
                // logged at Information level, so a failed count does not raise a warning by
                // itself.
                AppLogs.MessageLog("Не удалось получить COUNT (" + sql + "): " + ex.Message, ELogStatus.Information, false);
                return -1;
            }
        }

        /// <summary>Оценка объёма перед запуском (источник Microinvest).</summary>
        public static string BuildMicPreview(string miConnectionString, string operTypeFilter)
        {
            // Mic source queries always go through the SQL Server branch (postgres is false).
            long goods = ScalarCount(miConnectionString, false, "SELECT COUNT(*) FROM goods");
            // The id <> 1 condition leaves out the row with id 1 in partners, objects, users and
            // registration. FillTargetCounts applies the same exclusion on the target side so both
            // sides count the same rows.
            long partners = ScalarCount(miConnectionString, false, "SELECT COUNT(*) FROM partners WHERE id <> 1");
            long objects = ScalarCount(miConnectionString, false, "SELECT COUNT(*) FROM objects WHERE id <> 1");
            long users = ScalarCount(miConnectionString, false, "SELECT COUNT(*) FROM users WHERE id <> 1");
            long orgs = ScalarCount(miConnectionString, false, "SELECT COUNT(*) FROM registration WHERE id <> 1");

            // Operations are counted only when their good and partner still exist. The type filter
            // is appended as raw SQL after the WHERE clause, so it must be a valid continuation of
            // that clause.
            string opSql = "SELECT COUNT(*) FROM operations WHERE goodid IN (SELECT id FROM goods) AND partnerid IN (SELECT id FROM partners)";
            // Without a filter this counts operations unfiltered. That count is not printed, but
            // it still feeds the duration estimate below.
            if (!string.IsNullOrWhiteSpace(operTypeFilter))
                opSql += " " + operTypeFilter;
            long operations = ScalarCount(miConnectionString, false, opSql);

            // Payments and receipts stay at 0 when no operation types are chosen, so they are not
            // queried at all in that case.
            long payments = 0;
            long receipts = 0;
            // The same raw filter text is appended to the payments and receipts queries, so it has
            // to be valid against those tables' columns as well.
            if (!string.IsNullOrWhiteSpace(operTypeFilter))
            {
                payments = ScalarCount(miConnectionString, false, "SELECT COUNT(*) FROM payments WHERE mode = 1 " + operTypeFilter);
                receipts = ScalarCount(miConnectionString, false, "SELECT COUNT(*) FROM ecrreceipts WHERE receipttype <> 11 " + operTypeFilter);
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Оценка объёма (источник Microinvest):");
            sb.AppendLine("  Товары: " + Fmt(goods));
            sb.AppendLine("  Партнёры: " + Fmt(partners));
            sb.AppendLine("  Объекты: " + Fmt(objects));
            sb.AppendLine("  Пользователи: " + Fmt(users));
            sb.AppendLine("  Организации: " + Fmt(orgs));
            if (!string.IsNullOrWhiteSpace(operTypeFilter))
            {
                sb.AppendLine("  Операции (выбранные типы): " + Fmt(operations));
                sb.AppendLine("  Оплаты: " + Fmt(payments));
                sb.AppendLine("  Чеки: " + Fmt(receipts));
            }
            else
                sb.AppendLine("  Операции/оплаты/чеки: не выбраны");

            // The estimate is based on operations when there are any, otherwise on goods. For
            // example, operations=250000 selects the half-hour-and-longer line, while operations=0
            // and goods=5000 selects the few-minutes line. A failed operations count (-1) is not >
            // 0, so it also falls back to goods.
            sb.AppendLine(EstimateDuration(operations > 0 ? operations : goods));
            // TrimEnd drops the trailing newline that AppendLine left after the last line.
            return sb.ToString().TrimEnd();
        }

        /// <summary>Оценка объёма перед запуском (источник TeltaRex).</summary>
        public static string BuildMidPreview(string connectionString, bool postgres)
        {
            // Unlike the Mic preview, the TeltaRex source can be either provider and no row is
            // excluded by id.
            long goods = ScalarCount(connectionString, postgres, "SELECT COUNT(*) FROM goods");
            long partners = ScalarCount(connectionString, postgres, "SELECT COUNT(*) FROM partners");
            long objects = ScalarCount(connectionString, postgres, "SELECT COUNT(*) FROM objects");
            long operations = ScalarCount(connectionString, postgres, "SELECT COUNT(*) FROM operations");
            long payments = ScalarCount(connectionString, postgres, "SELECT COUNT(*) FROM payments");
            long users = ScalarCount(connectionString, postgres, "SELECT COUNT(*) FROM users");

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Оценка объёма (источник TeltaRex):");
            sb.AppendLine("  Товары: " + Fmt(goods));
            sb.AppendLine("  Партнёры: " + Fmt(partners));
            sb.AppendLine("  Объекты: " + Fmt(objects));
            sb.AppendLine("  Пользователи: " + Fmt(users));
            sb.AppendLine("  Операции: " + Fmt(operations));
            sb.AppendLine("  Оплаты: " + Fmt(payments));
            sb.AppendLine(EstimateDuration(operations > 0 ? operations : goods));
            return sb.ToString().TrimEnd();
        }

        /// <summary>
        /// Replaces Counts with Mic source totals under the same queries BuildMicPreview uses.
        /// Payments, receipts and operations rows are added only when a type filter is given, so
        /// without one the report has no row for them.
        /// </summary>
        public void CaptureMicSourceCounts(string miConnectionString, string operTypeFilter)
        {
            // Clearing first means a repeated capture replaces the earlier rows instead of
            // appending duplicates.
            Counts.Clear();
            AddSource("Goods", ScalarCount(miConnectionString, false, "SELECT COUNT(*) FROM goods"));
            AddSource("Partners", ScalarCount(miConnectionString, false, "SELECT COUNT(*) FROM partners WHERE id <> 1"));
            AddSource("Objects", ScalarCount(miConnectionString, false, "SELECT COUNT(*) FROM objects WHERE id <> 1"));
            AddSource("Users", ScalarCount(miConnectionString, false, "SELECT COUNT(*) FROM users WHERE id <> 1"));
            AddSource("Organizations", ScalarCount(miConnectionString, false, "SELECT COUNT(*) FROM registration WHERE id <> 1"));

            // Row names must match the keys in FillTargetCounts and DisplayName. A new name
            // without a case there ends up with a null Target and shows its raw key.
            if (!string.IsNullOrWhiteSpace(operTypeFilter))
            {
                string opWhere =
                    "SELECT COUNT(*) FROM operations WHERE goodid IN (SELECT id FROM goods) AND partnerid IN (SELECT id FROM partners) " + operTypeFilter;
                AddSource("Operations", ScalarCount(miConnectionString, false, opWhere));
                AddSource("Payments", ScalarCount(miConnectionString, false, "SELECT COUNT(*) FROM payments WHERE mode = 1 " + operTypeFilter));
                AddSource("Receipts", ScalarCount(miConnectionString, false, "SELECT COUNT(*) FROM ecrreceipts WHERE receipttype <> 11 " + operTypeFilter));
            }
        }

        /// <summary>
        /// Replaces Counts with the TeltaRex source counts for the chosen entities. isAllIn
        /// includes every entity, whatever the individual flags say.
        /// </summary>
        public void CaptureMidSourceCounts(string connectionString, bool postgres, bool isAllIn, bool goods, bool partners, bool objects, bool users, bool organizations, bool operations)
        {
            // Without this clear, rows from an earlier capture would remain and receive target
            // counts as well.
            Counts.Clear();

            // Local function capturing isAllIn, connectionString and postgres. It adds a row only
            // when everything is selected or the entity's own flag is set, so unselected entities
            // produce no row instead of a zero row.
            void Maybe(string name, string sql, bool include)
            {
                if (isAllIn || include)
                    AddSource(name, ScalarCount(connectionString, postgres, sql));
            }

            Maybe("Goods", "SELECT COUNT(*) FROM goods", goods);
            Maybe("Partners", "SELECT COUNT(*) FROM partners", partners);
            Maybe("Objects", "SELECT COUNT(*) FROM objects", objects);
            Maybe("Users", "SELECT COUNT(*) FROM users", users);
            Maybe("Organizations", "SELECT COUNT(*) FROM organizations", organizations);
            Maybe("Operations", "SELECT COUNT(*) FROM operations", operations);
            // Payments and receipts have no flags of their own and follow the operations flag. For
            // example, with isAllIn=false, goods=true and operations=true, Counts ends up with
            // Goods, Operations, Payments and Receipts.
            Maybe("Payments", "SELECT COUNT(*) FROM payments", operations);
            Maybe("Receipts", "SELECT COUNT(*) FROM receipts", operations);
        }

        /// <summary>
        /// Must run after a Capture method, since it only fills Target on rows that already exist
        /// and adds none. The connection string is the target's, and every query runs through
        /// ScalarCount, so a failed target count becomes -1.
        /// </summary>
        public void FillTargetCounts(string connectionString, bool postgres)
        {
            foreach (CountRow row in Counts)
            {
                string sql;
                // For a Mic source the target queries repeat the id <> 1 exclusion for partners
                // through organizations, matching the source-side counts. Operations, payments and
                // receipts are counted in full on the target, because their source-side filters
                // use tables and columns that exist only on the source.
                if (IsMicroinvestSource)
                {
                    switch (row.Name)
                    {
                        case "Goods": sql = "SELECT COUNT(*) FROM goods"; break;
                        case "Partners": sql = "SELECT COUNT(*) FROM partners WHERE id <> 1"; break;
                        case "Objects": sql = "SELECT COUNT(*) FROM objects WHERE id <> 1"; break;
                        case "Users": sql = "SELECT COUNT(*) FROM users WHERE id <> 1"; break;
                        case "Organizations": sql = "SELECT COUNT(*) FROM organizations WHERE id <> 1"; break;
                        case "Operations": sql = "SELECT COUNT(*) FROM operations"; break;
                        case "Payments": sql = "SELECT COUNT(*) FROM payments"; break;
                        case "Receipts": sql = "SELECT COUNT(*) FROM receipts"; break;
                        default: sql = null; break;
                    }
                }
                else
                {
                    switch (row.Name)
                    {
                        case "Goods": sql = "SELECT COUNT(*) FROM goods"; break;
                        case "Partners": sql = "SELECT COUNT(*) FROM partners"; break;
                        case "Objects": sql = "SELECT COUNT(*) FROM objects"; break;
                        case "Users": sql = "SELECT COUNT(*) FROM users"; break;
                        case "Organizations": sql = "SELECT COUNT(*) FROM organizations"; break;
                        case "Operations": sql = "SELECT COUNT(*) FROM operations"; break;
                        case "Payments": sql = "SELECT COUNT(*) FROM payments"; break;
                        case "Receipts": sql = "SELECT COUNT(*) FROM receipts"; break;
                        default: sql = null; break;
                    }
                }

                // A row whose name has no case gets a null Target, which the log and report show
                // as not available rather than as a mismatch.
                row.Target = sql == null ? (long?)null : ScalarCount(connectionString, postgres, sql);
            }
        }

        /// <summary>
        /// Writes one log line per row and then a summary. Rows without a usable pair of counts are
        /// listed but not counted as mismatches, and only a non-zero mismatch total is logged at
        /// Warning level.
        /// </summary>
        public void LogCountComparison()
        {
            AppLogs.MessageLog("----- Сверка количества строк (источник → приёмник) -----", ELogStatus.Information, false);
            int mismatch = 0;
            foreach (CountRow row in Counts)
            {
                // Skips comparison when either side is missing or failed (-1), so a -1 on both
                // sides is never reported as OK.
                if (!row.Target.HasValue || row.Source < 0 || row.Target.Value < 0)
                {
                    AppLogs.MessageLog("  " + row.Name + ": источник=" + Fmt(row.Source) + ", приёмник=н/д", ELogStatus.Information, false);
                    continue;
                }

                // The OK and mismatch markers are appended in brackets after the source and target
                // counts on the same line.
                string ok = row.Match ? "OK" : "РАСХОЖДЕНИЕ";
                if (!row.Match)
                    mismatch++;
                AppLogs.MessageLog("  " + row.Name + ": " + Fmt(row.Source) + " → " + Fmt(row.Target.Value) + " [" + ok + "]", ELogStatus.Information, false);
            }

            // A run whose every row was not comparable also reaches the OK summary, since only
            // compared rows can increment mismatch.
            if (mismatch == 0)
                AppLogs.MessageLog("Сверка количества: OK", ELogStatus.Information, false);
            else
                AppLogs.MessageLog(string.Format("Сверка количества: расхождений {0} (подробности выше)", mismatch), ELogStatus.Warning, false);
        }

        /// <summary>
        /// Stamps Finished if the caller has not, then writes the HTML with a UTF-8 byte order mark
        /// and returns the full path. File.WriteAllText replaces an existing file, so two reports
        /// whose Started falls in the same second share one file name and the later one replaces
        /// the earlier.
        /// </summary>
        public string WriteReportFile()
        {
            if (!Finished.HasValue)
                Finished = DateTime.Now;

            // The name uses Started, not the current time, formatted as year-month-day and
            // hour-minute-second, for example Convert_yyyyMMdd_HHmmss.html with the digits of the
            // start moment.
            string fileName = string.Format("Convert_{0:yyyyMMdd_HHmmss}.html", Started);
            string path = Path.Combine(ReportsFolder, fileName);
            // The byte order mark written by UTF8Encoding(true) sits alongside the meta charset
            // tag in the page head.
            File.WriteAllText(path, BuildHtmlReport(), new UTF8Encoding(true));
            AppLogs.MessageLog("Отчёт конвертации сохранён: " + path, ELogStatus.Information, false);
            return path;
        }

        /// <summary>
        /// Builds the full page as one string. It can be called on its own, but like
        /// WriteReportFile it sets Finished when missing, so calling it changes the builder's
        /// state.
        /// </summary>
        public string BuildHtmlReport()
        {
            // Setting Finished here guarantees Finished.Value below is safe and that the duration
            // is never null.
            if (!Finished.HasValue)
                Finished = DateTime.Now;

            var duration = Finished - Started;

            // Only rows with a target and both counts non-negative are tallied, so matches +
            // mismatches can be less than Counts.Count.
            int mismatches = 0;
            int matches = 0;
            foreach (CountRow row in Counts)
            {
                // This is the same comparability test the table rows use, so the header hint and
                // the row pills agree.
                if (row.Target.HasValue && row.Source >= 0 && row.Target.Value >= 0)
                {
                    if (row.Match)
                        matches++;
                    else
                        mismatches++;
                }
            }

            string statusText;
            string statusClass;
            // Status priority: a failed run is always red. For a successful run with no mismatches
            // and an OK identity check the status is green, mismatches give the warn badge with
            // the discrepancy text, and the remaining case (no mismatches but the identity check
            // failed) gives the warn badge with the warnings text.
            if (!CompletedSuccessfully)
            {
                statusText = "Ошибка / прервано";
                statusClass = "bad";
            }
            else if (mismatches == 0 && IdentityCheckOk)
            {
                statusText = "Успешно";
                statusClass = "ok";
            }
            else if (mismatches > 0)
            {
                statusText = "Есть расхождения";
                statusClass = "warn";
            }
            else
            {
                statusText = "С предупреждениями";
                statusClass = "warn";
            }

            var sb = new StringBuilder();
            sb.AppendLine("<!DOCTYPE html>");
            sb.AppendLine("<html lang=\"ru\">");
            sb.AppendLine("<head>");
            sb.AppendLine("<meta charset=\"utf-8\"/>");
            sb.AppendLine("<meta name=\"viewport\" content=\"width=device-width, initial-scale=1\"/>");
            sb.AppendLine(string.Format("<title>UNO — отчёт конвертации {0:yyyy-MM-dd HH:mm}</title>", Started));
            sb.AppendLine("<style>");
            sb.AppendLine(HtmlStyles);
            sb.AppendLine("</style>");
            sb.AppendLine("</head>");
            sb.AppendLine("<body>");
            sb.AppendLine("<div class=\"page\">");
            sb.AppendLine("  <header class=\"hero\">");
            sb.AppendLine("    <div class=\"brand\">UNO <span>by TeltaRex</span></div>");
            sb.AppendLine("    <h1>Отчёт о конвертации</h1>");
            sb.AppendLine("    <p class=\"lead\">" + H(Mode) + "</p>");
            sb.AppendLine("    <span class=\"badge " + statusClass + "\">" + statusText + "</span>");
            sb.AppendLine("  </header>");

            // The failure block is shown only for an unsuccessful run that also has a message, so
            // a failed run with an empty message shows the red badge without any reason section.
            if (!CompletedSuccessfully && !string.IsNullOrWhiteSpace(FailureMessage))
            {
                sb.AppendLine("  <section class=\"block fail\">");
                sb.AppendLine("    <h2>Причина остановки</h2>");
                sb.AppendLine("    <pre class=\"plain\">" + H(FailureMessage.Trim()) + "</pre>");
                sb.AppendLine("  </section>");
            }

            sb.AppendLine("  <section class=\"grid meta\">");
            sb.AppendLine("    <article>");
            sb.AppendLine("      <h2>Время</h2>");
            sb.AppendLine("      <dl>");
            sb.AppendLine(string.Format("        <dt>Начало</dt><dd>{0:dd.MM.yyyy HH:mm:ss}</dd>", Started));
            sb.AppendLine(string.Format("        <dt>Окончание</dt><dd>{0:dd.MM.yyyy HH:mm:ss}</dd>", Finished.Value));
            // duration is a nullable TimeSpan. Once boxed for formatting it is a plain TimeSpan,
            // and the backslashes escape the colons in the custom format.
            sb.AppendLine(string.Format("        <dt>Длительность</dt><dd>{0:hh\\:mm\\:ss}</dd>", duration));
            sb.AppendLine("      </dl>");
            sb.AppendLine("    </article>");
            sb.AppendLine("    <article>");
            sb.AppendLine("      <h2>Источник</h2>");
            sb.AppendLine("      <dl>");
            sb.AppendLine("        <dt>Тип</dt><dd>" + H(SourceDbType) + "</dd>");
            sb.AppendLine("        <dt>Сервер</dt><dd>" + H(SourceServer) + "</dd>");
            sb.AppendLine("        <dt>База</dt><dd>" + H(SourceDatabase) + "</dd>");
            sb.AppendLine("      </dl>");
            sb.AppendLine("    </article>");
            sb.AppendLine("    <article>");
            sb.AppendLine("      <h2>Приёмник</h2>");
            sb.AppendLine("      <dl>");
            sb.AppendLine("        <dt>Тип</dt><dd>" + H(TargetDbType) + "</dd>");
            sb.AppendLine("        <dt>Сервер</dt><dd>" + H(TargetServer) + "</dd>");
            sb.AppendLine("        <dt>База</dt><dd>" + H(TargetDatabase) + "</dd>");
            sb.AppendLine("      </dl>");
            sb.AppendLine("    </article>");
            sb.AppendLine("  </section>");

            // Optional sections are left out entirely when their text is null, empty or
            // whitespace.
            if (!string.IsNullOrWhiteSpace(OptionsSummary))
            {
                sb.AppendLine("  <section class=\"block\">");
                sb.AppendLine("    <h2>Выбранные данные</h2>");
                sb.AppendLine("    <pre class=\"plain\">" + H(OptionsSummary.TrimEnd()) + "</pre>");
                sb.AppendLine("  </section>");
            }

            if (!string.IsNullOrWhiteSpace(PreviewText))
            {
                sb.AppendLine("  <section class=\"block\">");
                sb.AppendLine("    <h2>Оценка объёма</h2>");
                sb.AppendLine("    <pre class=\"plain\">" + H(PreviewText) + "</pre>");
                sb.AppendLine("  </section>");
            }

            sb.AppendLine("  <section class=\"block\">");
            sb.AppendLine("    <div class=\"section-head\">");
            sb.AppendLine("      <h2>Сверка количества</h2>");
            sb.AppendLine(string.Format("      <span class=\"hint\">совпало {0}, расхождений {1}</span>", matches, mismatches));
            sb.AppendLine("    </div>");
            sb.AppendLine("    <table>");
            sb.AppendLine("      <thead><tr><th>Сущность</th><th class=\"num\">Источник</th><th class=\"num\">Приёмник</th><th>Статус</th></tr></thead>");
            sb.AppendLine("      <tbody>");
            // Rows are rendered in the order they were captured, using DisplayName for the label
            // and Fmt for both counts.
            foreach (CountRow row in Counts)
            {
                bool hasTarget = row.Target.HasValue;
                // Same rule as the tally above: a missing target or a -1 on either side makes the
                // row not comparable, and it gets the muted not-available pill.
                bool comparable = hasTarget && row.Source >= 0 && row.Target.Value >= 0;
                // The na class has no rule in HtmlStyles, so such rows use the default table
                // styling, while match and diff pick up the emphasis and red tint.
                string rowClass = !comparable ? "na" : (row.Match ? "match" : "diff");
                string statusPill;
                if (!comparable)
                    statusPill = "<span class=\"pill muted\">н/д</span>";
                else if (row.Match)
                    statusPill = "<span class=\"pill ok\">OK</span>";
                else
                    statusPill = "<span class=\"pill bad\">расхождение</span>";

                // A target of -1 still goes through Fmt, which prints the not-available marker, so
                // both a missing and a failed target read the same.
                string target = hasTarget ? Fmt(row.Target.Value) : "н/д";
                sb.AppendLine("        <tr class=\"" + rowClass + "\"><td>" + H(DisplayName(row.Name)) + "</td><td class=\"num\">" + Fmt(row.Source) + "</td><td class=\"num\">" + target + "</td><td>" + statusPill + "</td></tr>");
            }
            sb.AppendLine("      </tbody>");
            sb.AppendLine("    </table>");
            sb.AppendLine("  </section>");

            sb.AppendLine("  <section class=\"block identity\">");
            sb.AppendLine("    <h2>Счётчики identity / sequence</h2>");
            // The identity pill depends only on IdentityCheckOk, independent of the count
            // comparison.
            sb.AppendLine("    <p><span class=\"pill " + (IdentityCheckOk ? "ok" : "bad") + "\">" + (IdentityCheckOk ? "OK" : "Ошибка") + "</span></p>");
            if (!string.IsNullOrWhiteSpace(IdentityCheckNote))
                sb.AppendLine("    <pre class=\"plain\">" + H(IdentityCheckNote) + "</pre>");
            sb.AppendLine("  </section>");

            sb.AppendLine("  <footer>");
            sb.AppendLine("    <span>UNO Converter</span>");
            sb.AppendLine(string.Format("    <span>{0:yyyyMMdd_HHmmss}</span>", Started));
            sb.AppendLine("  </footer>");
            sb.AppendLine("</div>");
            sb.AppendLine("</body>");
            sb.AppendLine("</html>");
            return sb.ToString();
        }

        /// <summary>
        /// Maps the fixed row keys used by the Capture methods to display labels.
        /// </summary>
        private static string DisplayName(string key)
        {
            switch (key)
            {
                case "Goods": return "Товары";
                case "Partners": return "Партнёры";
                case "Objects": return "Объекты";
                case "Users": return "Пользователи";
                case "Organizations": return "Организации";
                case "Operations": return "Операции";
                case "Payments": return "Оплаты";
                case "Receipts": return "Чеки";
                // Unknown keys are shown as given. They still pass through H at the call site.
                default: return key;
            }
        }

        /// <summary>
        /// Escapes text placed in element content or double-quoted attributes. Null or empty input
        /// returns an empty string, so unset properties render as blank cells.
        /// </summary>
        private static string H(string value)
        {
            if (string.IsNullOrEmpty(value))
                return "";
            // The ampersand is replaced first. Otherwise the ampersands introduced by the later
            // replacements would be escaped a second time, turning a less-than sign into the
            // escaped form of its own entity.
            return value
                .Replace("&", "&amp;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;")
                .Replace("\"", "&quot;");
        }

        /// <summary>
        /// Adds a row with only the source count set. Target stays null until FillTargetCounts.
        /// </summary>
        private void AddSource(string name, long count)
        {
            Counts.Add(new CountRow { Name = name, Source = count });
        }

        /// <summary>
        /// Formats counts with thousands grouping from the current culture. For example, 1234567
        /// becomes 1,234,567 under a culture that groups with commas, while any negative value (the
        /// -1 from ScalarCount) becomes the not-available marker.
        /// </summary>
        private static string Fmt(long n)
        {
            return n < 0 ? "н/д" : n.ToString("N0");
        }

        /// <summary>
        /// Buckets a row count into a fixed estimate line. The bounds are exclusive upper limits,
        /// so 9999 is in the first bucket, 10000 is in the second, and 1000000 or more falls to the
        /// last.
        /// </summary>
        private static string EstimateDuration(long rows)
        {
            // -1 from a failed count gives the not-available estimate instead of the smallest
            // bucket.
            if (rows < 0)
                return "Оценка времени: н/д";
            if (rows < 10000)
                return "Оценка времени: обычно несколько минут";
            if (rows < 100000)
                return "Оценка времени: порядка 10–30 минут (зависит от сервера)";
            if (rows < 1000000)
                return "Оценка времени: может занять от получаса и дольше";
            return "Оценка времени: большой объём, процесс может быть длительным";
        }
    }
}
