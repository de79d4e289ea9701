/*
 * Captures SQL Server execution plans and reads showplan XML into tables. Both plan getters keep
 * only the text before the first GO line and open their own connection. They switch a session
 * option on in a separate command, run the query on that same connection, and switch the option
 * off in a finally block. Their XML feeds ExtractMissingIndexes and ExtractTopOperators, which
 * return fixed-column DataTables that stay empty for blank or unparsable XML.
 * BuildCreateIndexScript turns one ExtractMissingIndexes row into CREATE INDEX text and relies on
 * that table's column names.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Console
{
    /// <summary>
    /// Execution plan / missing index helpers.
    ///
    /// Goals:
    /// - Estimated plan: fetch SHOWPLAN_XML without executing the query.
    /// - Actual plan: execute the query with STATISTICS XML.
    /// - Parse missing indexes and build create-index SQL.
    /// - Provide a list of the most expensive plan operators.
    /// </summary>
    public static class SqlExecutionPlan
    {
        /// <summary>
        /// Cuts query text at the first line that is exactly "GO".
        /// ADO.NET doesn't understand the SSMS "GO" batch separator.
        /// </summary>
        private static string StripGoBatches(string query)
        {
            // Blank or null input gives an empty string, which both plan methods treat as nothing
            // to run.
            if (string.IsNullOrWhiteSpace(query))
                return string.Empty;

            // Keep first batch only.
            string[] lines = query.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
            // Keeps lines up to, but not including, the first line that is only GO, with optional
            // spaces and in any case. For example, 'select 1\nGO\nselect 2' keeps 'select 1', and
            // text that starts with GO keeps nothing.
            var take = lines.TakeWhile(l => !Regex.IsMatch(l ?? string.Empty, @"^\s*go\s*$", RegexOptions.IgnoreCase)).ToArray();
            return string.Join("\r\n", take).Trim();
        }

        /// <summary>
        /// Returns estimated execution plan XML (SHOWPLAN_XML) for a query.
        /// IMPORTANT: query is NOT executed (estimated only).
        /// </summary>
        public static string GetEstimatedPlanXml(string connectionString, string query)
        {
            string q = StripGoBatches(query);
            if (string.IsNullOrWhiteSpace(q))
                return string.Empty;

            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (var cmd = connection.CreateCommand())
                {
                    cmd.CommandTimeout = 0; // no timeout
                    // Estimated plan only
                    cmd.CommandText = "SET SHOWPLAN_XML ON;";
                    // SET SHOWPLAN_XML must be alone in its batch, so it runs as its own command.
                    // The option lives on the session, which is why the query below must use this
                    // same open connection.
                    cmd.ExecuteNonQuery();
                }

                // The finally block runs after the return value is taken, so OFF is sent on every
                // path, including when the query throws.
                try
                {
                    using (var cmd = connection.CreateCommand())
                    {
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = q;
                        using (var reader = cmd.ExecuteReader())
                        {
                            // In SHOWPLAN_XML mode SQL Server returns a single row/column with XML.
                            if (!reader.Read())
                                return string.Empty;

                            // Only the first column of the first row is read. A DBNull value
                            // prints as an empty string.
                            string xml = reader.GetValue(0)?.ToString() ?? string.Empty;
                            return xml;
                        }
                    }
                }
                finally
                {
                    // Always restore
                    try
                    {
                        using (var cmd = connection.CreateCommand())
                        {
                            cmd.CommandTimeout = 0;
                            cmd.CommandText = "SET SHOWPLAN_XML OFF;";
                            // A failure here is swallowed so it cannot replace the plan being
                            // returned or an exception already in flight.
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch
                    {
                        // ignore
                    }
                }
            }
        }

        /// <summary>
        /// Extracts missing index suggestions from a SHOWPLAN_XML string.
        /// </summary>
        public static DataTable ExtractMissingIndexes(string showPlanXml)
        {
            // Columns are created before any input check, so callers get the same seven text
            // columns even for blank or malformed XML.
            var dt = new DataTable();
            dt.Columns.Add("Impact");
            dt.Columns.Add("Database");
            dt.Columns.Add("Schema");
            dt.Columns.Add("Table");
            dt.Columns.Add("EqualityColumns");
            dt.Columns.Add("InequalityColumns");
            dt.Columns.Add("IncludeColumns");

            if (string.IsNullOrWhiteSpace(showPlanXml))
                return dt;

            XDocument doc;
            try
            {
                doc = XDocument.Parse(showPlanXml);
            }
            catch
            {
                return dt;
            }

            // Showplan elements live in this namespace; lookups without it would find nothing.
            var ns = XNamespace.Get("http://schemas.microsoft.com/sqlserver/2004/07/showplan");

            foreach (XElement group in doc.Descendants(ns + "MissingIndexGroup"))
            {
                // Impact is read once per group and repeated on every MissingIndex row inside it.
                // A group with two indexes yields two rows with the same impact.
                string impact = (string)group.Attribute("Impact") ?? string.Empty;

                foreach (XElement mi in group.Descendants(ns + "MissingIndex"))
                {
                    // Joins the Name of every Column under ColumnGroups whose Usage matches,
                    // ignoring case and skipping blank names. For example, EQUALITY columns A and
                    // B give 'A, B', and no matching group gives an empty string.
                    string Cols(string usage)
                    {
                        return string.Join(", ",
                            mi.Descendants(ns + "ColumnGroup")
                              .Where(cg => string.Equals((string)cg.Attribute("Usage"), usage, StringComparison.OrdinalIgnoreCase))
                              .Descendants(ns + "Column")
                              .Select(c => (string)c.Attribute("Name"))
                              .Where(v => !string.IsNullOrWhiteSpace(v)));
                    }

                    // Names are copied exactly as the plan gives them; BuildCreateIndexScript
                    // later trims surrounding brackets from these three.
                    string databaseName = (string)mi.Attribute("Database") ?? string.Empty;
                    string schemaName = (string)mi.Attribute("Schema") ?? string.Empty;
                    string tableName = (string)mi.Attribute("Table") ?? string.Empty;

                    string equality = Cols("EQUALITY");
                    string inequality = Cols("INEQUALITY");
                    string include = Cols("INCLUDE");

                    dt.Rows.Add(impact, databaseName, schemaName, tableName, equality, inequality, include);
                }
            }

            return dt;
        }

        /// <summary>
        /// Extracts the most expensive operators from the plan.
        /// Parses the SHOWPLAN_XML RelOps and takes the most expensive by EstimatedTotalSubtreeCost.
        /// </summary>
        public static DataTable ExtractTopOperators(string showPlanXml, int limit = 40)
        {
            // Numeric columns are typed so their values stay numbers. Rows.Add below fills columns
            // by position, so its argument order must match this list.
            var dt = new DataTable();
            dt.Columns.Add("NodeId", typeof(int));
            dt.Columns.Add("Физическая операция");
            dt.Columns.Add("Логическая операция");
            dt.Columns.Add("Объект");
            dt.Columns.Add("Оценка строк", typeof(double));
            dt.Columns.Add("Факт строк", typeof(double));
            dt.Columns.Add("Стоимость поддерева", typeof(double));
            dt.Columns.Add("Предупреждения");

            if (string.IsNullOrWhiteSpace(showPlanXml))
                return dt;

            XDocument doc;
            try
            {
                doc = XDocument.Parse(showPlanXml);
            }
            catch
            {
                return dt;
            }

            var ns = XNamespace.Get("http://schemas.microsoft.com/sqlserver/2004/07/showplan");

            // Takes the first Object element anywhere under the operator, including inside child
            // operators, and formats it as schema.table. When an index is named it appends '(kind
            // index)'. For example, Schema dbo, Table T, Index IX and IndexKind NonClustered give
            // 'dbo.T (NonClustered IX)'. Blank parts are left out of the dotted name, and any
            // error yields an empty string.
            string GetObject(XElement relOp)
            {
                try
                {
                    XElement obj = relOp.Descendants(ns + "Object").FirstOrDefault();
                    if (obj != null)
                    {
                        string schemaName = (string)obj.Attribute("Schema") ?? string.Empty;
                        string tableName = (string)obj.Attribute("Table") ?? string.Empty;
                        string indexName = (string)obj.Attribute("Index") ?? string.Empty;
                        string indexKind = (string)obj.Attribute("IndexKind") ?? string.Empty;

                        string objectName = string.Join(".", new[] { schemaName, tableName }.Where(x => !string.IsNullOrWhiteSpace(x)));
                        if (!string.IsNullOrWhiteSpace(indexName))
                            return (objectName + " (" + indexKind + " " + indexName + ")").Trim();

                        return objectName;
                    }
                }
                catch
                {
                    // ignore
                }

                return string.Empty;
            }

            // Lists the distinct child element names of the first Warnings element under the
            // operator. For example, two SpillToTempDb children and one ColumnsWithNoStatistics
            // child give 'SpillToTempDb, ColumnsWithNoStatistics'. A Warnings element with no
            // child elements gets the fixed label 'Warnings'.
            string GetWarnings(XElement relOp)
            {
                try
                {
                    XElement warnings = relOp.Descendants(ns + "Warnings").FirstOrDefault();
                    if (warnings == null)
                        return string.Empty;

                    var warnNames = warnings.Elements()
                                            .Select(x => x.Name.LocalName)
                                            .Distinct()
                                            .ToList();
                    if (warnNames.Count == 0)
                        return "Warnings";

                    return string.Join(", ", warnNames);
                }
                catch
                {
                    return string.Empty;
                }
            }

            // Estimated plans carry no RunTimeInformation, so the result there is 0. Zero, missing
            // or unparsable counts are dropped, so threads reporting 0, 500 and 480 give 980.
            double GetTotalActualRows(XElement relOp)
            {
                try
                {
                    // Actual rows are summed over every thread. Only this operator's own
                    // RunTimeInformation is read, so child operators' counters are not included.
                    var perThreads = relOp.Elements(ns + "RunTimeInformation")
                                          .Elements(ns + "RunTimeCountersPerThread")
                                          .Select(x => ParseDouble((string)x.Attribute("ActualRows")))
                                          .Where(x => x > 0)
                                          .ToList();
                    return perThreads.Count == 0 ? 0d : perThreads.Sum();
                }
                catch
                {
                    return 0d;
                }
            }

            // Every RelOp at any depth is ranked by estimated subtree cost, highest first. Because
            // a subtree cost includes everything beneath it, operators near the root tend to lead.
            // A missing NodeId shows as -1 and missing numbers as 0. Math.Max(1, limit) keeps at
            // least one row, so a limit of 0 or less still returns the top operator.
            var rows = doc.Descendants(ns + "RelOp")
                          .Select(ro => new
                          {
                              Element = ro,
                              NodeId = (int?)ro.Attribute("NodeId") ?? -1,
                              PhysicalOp = (string)ro.Attribute("PhysicalOp") ?? string.Empty,
                              LogicalOp = (string)ro.Attribute("LogicalOp") ?? string.Empty,
                              EstRows = ParseDouble((string)ro.Attribute("EstimateRows")),
                              EstCost = ParseDouble((string)ro.Attribute("EstimatedTotalSubtreeCost")),
                              ActRows = GetTotalActualRows(ro),
                              Object = GetObject(ro),
                              Warn = GetWarnings(ro)
                          })
                          .OrderByDescending(x => x.EstCost)
                          .Take(Math.Max(1, limit))
                          .ToList();

            foreach (var r in rows)
            {
                // Argument order follows the columns declared above, with actual rows before
                // subtree cost.
                dt.Rows.Add(
                    r.NodeId,
                    r.PhysicalOp,
                    r.LogicalOp,
                    r.Object,
                    r.EstRows,
                    r.ActRows,
                    r.EstCost,
                    r.Warn);
            }

            return dt;
        }

        /// <summary>
        /// Executes a query with STATISTICS XML enabled and returns the ACTUAL plan XML if present.
        /// WARNING: This will EXECUTE the query.
        /// </summary>
        public static string GetActualPlanXml(string connectionString, string query)
        {
            string q = StripGoBatches(query);
            if (string.IsNullOrWhiteSpace(q))
                return string.Empty;

            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (var cmd = connection.CreateCommand())
                {
                    cmd.CommandTimeout = 0;
                    // NOCOUNT suppresses row-count messages. STATISTICS XML makes the server
                    // return, after each statement's results, an extra one-column result set
                    // holding that statement's actual plan.
                    cmd.CommandText = "SET NOCOUNT ON; SET STATISTICS XML ON;";
                    cmd.ExecuteNonQuery();
                }

                try
                {
                    using (var cmd = connection.CreateCommand())
                    {
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = q;
                        using (var reader = cmd.ExecuteReader())
                        {
                            // Walks every result set but reads only the first row of single-column
                            // sets, skipping the query's own data. The first value containing
                            // <ShowPlanXML is returned, so with several statements only the
                            // earliest plan comes back.
                            do
                            {
                                if (reader.FieldCount == 1)
                                {
                                    if (reader.Read())
                                    {
                                        string xml = reader.GetValue(0)?.ToString() ?? string.Empty;
                                        if (xml.IndexOf("<ShowPlanXML", StringComparison.OrdinalIgnoreCase) >= 0)
                                        {
                                            return xml;
                                        }
                                    }
                                }
                            }
                            while (reader.NextResult());

                            return string.Empty;
                        }
                    }
                }
                finally
                {
                    try
                    {
                        using (var cmd = connection.CreateCommand())
                        {
                            cmd.CommandTimeout = 0;
                            cmd.CommandText = "SET STATISTICS XML OFF;";
                            // Errors while switching off are ignored so they cannot mask the
                            // returned plan or the query's own exception.
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch
                    {
                        // ignore
                    }
                }
            }
        }

        /// <summary>
        /// Builds a CREATE INDEX statement from a missing index row
        /// (comma-separated column lists).
        /// </summary>
        public static string BuildCreateIndexScript(DataRow row)
        {
            // Trims spaces and any leading or trailing brackets, so ' [dbo] ' becomes 'dbo';
            // brackets are added back when the script is built.
            string Clean(string s) => (s ?? string.Empty).Trim().Trim('[', ']').Trim();

            // Normalises a column list: ' [A] , ,[B]' becomes '[A], [B]', and empty input gives an
            // empty string.
            string Strip(string s0)
            {
                // normalize comma-separated list: trim items, drop empty ones
                return string.Join(", ",
                    (s0 ?? string.Empty)
                        .Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(x => x.Trim())
                        .Where(x => x.Length > 0));
            }

            if (row == null)
                return string.Empty;

            // The row needs the column names created by ExtractMissingIndexes, because DataRow
            // throws for an unknown column name. Convert.ToString turns DBNull into an empty
            // string.
            string db = Clean(Convert.ToString(row["Database"]));
            string schema = Clean(Convert.ToString(row["Schema"]));
            string table = Clean(Convert.ToString(row["Table"]));

            string equality = Convert.ToString(row["EqualityColumns"]) ?? string.Empty;
            string inequality = Convert.ToString(row["InequalityColumns"]) ?? string.Empty;
            string include = Convert.ToString(row["IncludeColumns"]) ?? string.Empty;

            // Normalize column lists
            equality = Strip(equality);
            inequality = Strip(inequality);
            include = Strip(include);

            // Key columns are the equality ones first, then the inequality ones. An empty list is
            // dropped so no stray comma appears.
            var keyCols = new[] { equality, inequality }.Where(x => !string.IsNullOrWhiteSpace(x)).ToArray();
            string keyList = string.Join(", ", keyCols);

            // Without key columns or a table name no index can be written, and the empty string
            // tells the caller there is nothing to run.
            if (string.IsNullOrWhiteSpace(keyList) || string.IsNullOrWhiteSpace(table))
                return string.Empty;

            // The name comes from the table only: table Orders gives IX_Missing_Orders. It is cut
            // to 120 characters to stay within the 128-character SQL Server identifier limit.
            string idxName = "IX_Missing_" + table.Replace(".", "_").Replace("[", "").Replace("]", "");
            if (idxName.Length > 120)
                idxName = idxName.Substring(0, 120);

            // Schema and table are re-bracketed: dbo and Orders give [dbo].[Orders], and with no
            // schema only [Orders] is used.
            string tableFull = (!string.IsNullOrWhiteSpace(schema))
                ? ("[" + schema + "].[" + table + "]")
                : ("[" + table + "]");

            var sb = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(db))
            {
                sb.AppendLine("USE [" + db + "];");
            }

            // Example: Database Shop, Schema dbo, Table Orders, equality [CustomerId], inequality
            // [OrderDate] and include [Total]. These produce USE [Shop]; then CREATE NONCLUSTERED
            // INDEX [IX_Missing_Orders] ON [dbo].[Orders] ([CustomerId], [OrderDate]), then
            // INCLUDE ([Total]), then WITH (ONLINE = OFF);.
            sb.AppendLine("CREATE NONCLUSTERED INDEX [" + idxName + "] ON " + tableFull + " (" + keyList + ")");
            if (!string.IsNullOrWhiteSpace(include))
                sb.AppendLine("INCLUDE (" + include + ")");
            sb.AppendLine("WITH (ONLINE = OFF);");
            return sb.ToString();
        }

        /// <summary>
        /// Showplan numbers use a dot as the decimal separator, so invariant culture is tried
        /// first; for example '1.5E+02' gives 150. The current culture is a second try, and blank
        /// or unparsable text gives 0 instead of an error.
        /// </summary>
        internal static double ParseDouble(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return 0d;

            double d;
            if (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                return d;

            if (double.TryParse(s, out d))
                return d;

            return 0d;
        }
    }
}
