/*
 * Bulk-loads a DataTable into a PostgreSQL table over Npgsql's binary COPY protocol. Insert opens
 * its own connection and reads the target columns' udt names from information_schema. It then
 * streams every row, and WriteValue picks each value's wire type from that udt name, or from the
 * DataColumn's CLR type when the name is unknown. If the copy throws, LogCopyFailure writes a
 * diagnostic report through AppLogs before the exception is rethrown: server error fields, a
 * guessed failing row, a schema comparison and that row's values. Both schema lookups search only
 * the public schema and match the table name case-insensitively.
 */
using LormeVan.BusinesLogic;
using Npgsql;
using NpgsqlTypes;
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace NortaDor
{
    public static class PostgresBulkCopy
    {
        /// <summary>
        /// Rows go out in DataTable order, and the COPY takes effect only through Complete. When an
        /// exception escapes first, disposing the importer without Complete cancels the import in
        /// Npgsql, so no part of the batch is kept. With excludeId set, any column named id in any
        /// letter case is left out of the COPY, so that column gets the table's default.
        /// </summary>
        public static void Insert(DataTable table, string tableName,
                                  string connectionString, bool excludeId = false)
        {
            if (table == null) throw new ArgumentNullException(nameof(table));
            // An empty table returns before any connection is opened, so no COPY statement is
            // sent.
            if (table.Rows.Count == 0) return;

            using (var conn = new NpgsqlConnection(connectionString))
            {
                conn.Open();

                // This filtered list drives both the COPY column list and the per-row loop, which
                // keeps the number of values written per row equal to the number of columns
                // declared.
                var cols = table.Columns.Cast<DataColumn>()
                    .Where(c => !excludeId || !c.ColumnName.Equals("id", StringComparison.OrdinalIgnoreCase))
                    .ToList();

                // Names are lower-cased and double-quoted, with embedded quotes doubled, so a
                // column named Price"X becomes "price""x". The table name below is inserted as
                // given, unquoted.
                string colList = string.Join(", ", cols.Select(c => $"\"{c.ColumnName.ToLower().Replace("\"", "\"\"")}\""));
                // In binary format each value must carry exactly the column's wire type, which is
                // why WriteValue passes an explicit NpgsqlDbType instead of letting Npgsql infer
                // one.
                string copySql = $"COPY {tableName} ({colList}) FROM STDIN (FORMAT BINARY)";

                // имя тип-колонки в Postgres для каждого столбца таблицы
                var pgUdt = LoadPgUdtMap(conn, tableName);

                using (var importer = conn.BeginBinaryImport(copySql))
                {
                    // These two counters feed LogCopyFailure. lastRowWritten counts fully written
                    // rows, and lastColIndex is the index in cols of the value in progress, or -1
                    // between rows. A failure on the second value of the third row leaves 2 and 1.
                    int lastRowWritten = 0;
                    int lastColIndex = -1;
                    try
                    {
                        for (int r = 0; r < table.Rows.Count; r++)
                        {
                            DataRow row = table.Rows[r];
                            importer.StartRow();
                            for (int c = 0; c < cols.Count; c++)
                            {
                                lastColIndex = c;
                                DataColumn col = cols[c];
                                object val = row[col];
                                // Nulls are written before any type lookup, so NULL is sent
                                // whatever the column's type.
                                if (val == DBNull.Value || val == null)
                                {
                                    importer.WriteNull();
                                    continue;
                                }

                                // A missing key leaves udt null, which sends WriteValue to its
                                // default branch.
                                pgUdt.TryGetValue(col.ColumnName.ToLowerInvariant(), out string udt);
                                WriteValue(importer, val, col.DataType, udt);
                            }

                            lastRowWritten = r + 1;
                            lastColIndex = -1;
                        }
                        // Complete ends the COPY, and server-side errors often surface here rather
                        // than during Write. In that case lastRowWritten equals the row count and
                        // lastColIndex is -1.
                        importer.Complete();
                    }
                    catch (Exception ex)
                    {
                        // Diagnostics run on the same connection while the importer is still
                        // undisposed. A failure of the schema query is caught inside
                        // LogCopyFailure, so this call does not replace the original exception.
                        LogCopyFailure(conn, table, tableName, cols, copySql,
                            lastRowWritten, lastColIndex, ex);
                        // A bare throw keeps the original stack trace for the caller.
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// The server's udt name takes precedence over the CLR type. Conversions use the invariant
        /// culture, so a string "1.5" parses with a dot separator under any current culture. A
        /// failed conversion throws straight into Insert's catch: the int 70000 bound for an int2
        /// column fails in Convert.ToInt16 with an OverflowException.
        /// </summary>
        private static void WriteValue(NpgsqlBinaryImporter importer, object val, Type clrType, string udt)
        {
            string u = (udt ?? "").ToLowerInvariant();
            switch (u)
            {
                case "int2":
                    importer.Write(Convert.ToInt16(val, CultureInfo.InvariantCulture), NpgsqlDbType.Smallint);
                    return;
                case "int4":
                    importer.Write(Convert.ToInt32(val, CultureInfo.InvariantCulture), NpgsqlDbType.Integer);
                    return;
                case "int8":
                    importer.Write(Convert.ToInt64(val, CultureInfo.InvariantCulture), NpgsqlDbType.Bigint);
                    return;
                case "bool":
                    importer.Write(ToBool(val), NpgsqlDbType.Boolean);
                    return;
                case "float4":
                    importer.Write(Convert.ToSingle(val, CultureInfo.InvariantCulture), NpgsqlDbType.Real);
                    return;
                case "float8":
                    importer.Write(Convert.ToDouble(val, CultureInfo.InvariantCulture), NpgsqlDbType.Double);
                    return;
                case "numeric":
                    importer.Write(Convert.ToDecimal(val, CultureInfo.InvariantCulture), NpgsqlDbType.Numeric);
                    return;
                case "date":
                    importer.Write(Convert.ToDateTime(val, CultureInfo.InvariantCulture), NpgsqlDbType.Date);
                    return;
                case "time":
                    // Accepts a TimeSpan or any string TimeSpan.Parse understands, such as
                    // "13:45:00".
                    importer.Write(val is TimeSpan ts ? ts : TimeSpan.Parse(val.ToString(), CultureInfo.InvariantCulture), NpgsqlDbType.Time);
                    return;
                // timestamp is written as Timestamp with any DateTime Kind handling left to Npgsql;
                // timestamptz is converted to UTC and written as TimestampTz.
                case "timestamp":
                    importer.Write(Convert.ToDateTime(val, CultureInfo.InvariantCulture), NpgsqlDbType.Timestamp);
                    return;
                case "timestamptz":
                    // ToUniversalTime treats a DateTime of Kind Unspecified as local time before
                    // converting.
                    importer.Write(Convert.ToDateTime(val, CultureInfo.InvariantCulture).ToUniversalTime(), NpgsqlDbType.TimestampTz);
                    return;
                case "bytea":
                    // Non-byte[] values are treated as Base64 text, so "AQID" is written as the
                    // three bytes 1, 2, 3.
                    if (val is byte[] ba)
                        importer.Write(ba, NpgsqlDbType.Bytea);
                    else
                        importer.Write(Convert.FromBase64String(val.ToString()), NpgsqlDbType.Bytea);
                    return;
                case "uuid":
                    importer.Write(val is Guid g ? g : Guid.Parse(val.ToString()), NpgsqlDbType.Uuid);
                    return;
                case "text":
                case "bpchar":
                case "citext":
                case "varchar":
                    // All four text-like udt names are sent as Text, and a null result from
                    // Convert.ToString becomes an empty string.
                    importer.Write(Convert.ToString(val, CultureInfo.InvariantCulture) ?? "", NpgsqlDbType.Text);
                    return;
                // Reached when the column is not in the map or has a udt not listed above. The
                // (byte[]) and (Guid) casts require the value to already have that exact type, a
                // byte column is widened to smallint, and DateTime goes out as Timestamp, not
                // TimestampTz.
                default:
                    if (clrType == typeof(byte[]))
                    {
                        importer.Write((byte[])val, NpgsqlDbType.Bytea);
                        return;
                    }
                    if (clrType == typeof(bool))
                    {
                        importer.Write(Convert.ToBoolean(val), NpgsqlDbType.Boolean);
                        return;
                    }
                    if (clrType == typeof(short) || clrType == typeof(byte))
                    {
                        importer.Write(Convert.ToInt16(val, CultureInfo.InvariantCulture), NpgsqlDbType.Smallint);
                        return;
                    }
                    if (clrType == typeof(int))
                    {
                        importer.Write(Convert.ToInt32(val, CultureInfo.InvariantCulture), NpgsqlDbType.Integer);
                        return;
                    }
                    if (clrType == typeof(long))
                    {
                        importer.Write(Convert.ToInt64(val, CultureInfo.InvariantCulture), NpgsqlDbType.Bigint);
                        return;
                    }
                    if (clrType == typeof(float))
                    {
                        importer.Write(Convert.ToSingle(val, CultureInfo.InvariantCulture), NpgsqlDbType.Real);
                        return;
                    }
                    if (clrType == typeof(double))
                    {
                        importer.Write(Convert.ToDouble(val, CultureInfo.InvariantCulture), NpgsqlDbType.Double);
                        return;
                    }
                    if (clrType == typeof(decimal))
                    {
                        importer.Write(Convert.ToDecimal(val, CultureInfo.InvariantCulture), NpgsqlDbType.Numeric);
                        return;
                    }
                    if (clrType == typeof(DateTime))
                    {
                        importer.Write(Convert.ToDateTime(val, CultureInfo.InvariantCulture), NpgsqlDbType.Timestamp);
                        return;
                    }
                    if (clrType == typeof(Guid))
                    {
                        importer.Write((Guid)val, NpgsqlDbType.Uuid);
                        return;
                    }
                    // Any other CLR type is sent as its ToString text.
                    importer.Write(val.ToString(), NpgsqlDbType.Text);
                    return;
            }
        }

        /// <summary>
        /// Integer types map non-zero to true. Strings count as true only for "1", "true" or "t",
        /// ignoring case, so both "yes" and "0" give false. Other values go through
        /// Convert.ToBoolean, for example decimal 0 gives false.
        /// </summary>
        private static bool ToBool(object val)
        {
            if (val is bool b) return b;
            if (val is byte || val is short || val is int || val is long)
                return Convert.ToInt64(val, CultureInfo.InvariantCulture) != 0;
            if (val is string s)
                return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) ||
                       s.Equals("t", StringComparison.OrdinalIgnoreCase);
            return Convert.ToBoolean(val, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns a column_name to udt_name map. If the table is not found, the map is empty and
        /// every column uses the CLR-type fallback. When several public tables differ only by case,
        /// later rows overwrite earlier ones.
        /// </summary>
        private static Dictionary<string, string> LoadPgUdtMap(NpgsqlConnection conn, string tableName)
        {
            var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            const string sql = @"
SELECT column_name, udt_name
FROM information_schema.columns
WHERE table_schema = 'public' AND lower(table_name) = lower(@t);";

            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("t", tableName);
                using (var rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                        map[rd.GetString(0)] = rd.GetString(1);
                }
            }
            return map;
        }

        /// <summary>
        /// Npgsql can deliver the server error wrapped in another exception, so one InnerException
        /// level is also checked. The row reported is the server's row number when one can be
        /// parsed from the message, otherwise the count of fully written rows.
        /// </summary>
        private static void LogCopyFailure(NpgsqlConnection conn, DataTable table, string tableName,
            List<DataColumn> cols, string copySql, int lastRowWritten, int lastColIndex, Exception ex)
        {
            var pg = ex as PostgresException ?? ex.InnerException as PostgresException;
            ExtractCopyPosition(pg, out int guessRow, out string guessCol);

            // Trace: with 10 rows and a parsed row 5, the result is 5. With nothing parsed and
            // lastRowWritten 3, it is 3, the last completed row, not the one in progress. With
            // lastRowWritten 0, it clamps to 1.
            int problemRow = guessRow > 0 ? guessRow : lastRowWritten;
            if (problemRow < 1 || problemRow > table.Rows.Count)
                problemRow = Math.Max(1, lastRowWritten);
            if (problemRow > table.Rows.Count)
                problemRow = table.Rows.Count;

            // Insert returns early on empty tables, so from that caller this always selects a row.
            DataRow badRow = (problemRow >= 1 && problemRow <= table.Rows.Count)
                ? table.Rows[problemRow - 1]
                : null;

            AppLogs.MessageLog("===== COPY ERROR DIAGNOSTICS =====");
            AppLogs.MessageLog($"Table: {tableName}");
            AppLogs.MessageLog($"Rows in batch: {table.Rows.Count}, columns sent: {cols.Count}");
            AppLogs.MessageLog($"COPY: {copySql}");
            AppLogs.MessageLog($"Exception: {ex.GetType().Name}: {ex.Message}");
            if (pg != null)
            {
                AppLogs.MessageLog($"PG SqlState: {pg.SqlState}");
                AppLogs.MessageLog($"PG Message: {pg.MessageText}");
                if (!string.IsNullOrWhiteSpace(pg.Detail)) AppLogs.MessageLog($"PG Detail: {pg.Detail}");
                if (!string.IsNullOrWhiteSpace(pg.Hint)) AppLogs.MessageLog($"PG Hint: {pg.Hint}");
                if (!string.IsNullOrWhiteSpace(pg.Where)) AppLogs.MessageLog($"PG Where: {pg.Where}");
                if (!string.IsNullOrWhiteSpace(pg.ColumnName)) AppLogs.MessageLog($"PG ColumnName: {pg.ColumnName}");
                if (!string.IsNullOrWhiteSpace(pg.DataTypeName)) AppLogs.MessageLog($"PG DataTypeName: {pg.DataTypeName}");
            }

            // lastColIndex is -1 when the failure came between rows or from Complete, and then no
            // column line is written.
            if (lastColIndex >= 0 && lastColIndex < cols.Count)
            {
                DataColumn lastCol = cols[lastColIndex];
                AppLogs.MessageLog($"Last column being written: {lastCol.ColumnName} ({lastCol.DataType.Name})");
            }

            try
            {
                // This runs another query on the failed connection. Its own failure is only
                // logged, so Insert still rethrows the COPY exception.
                LogSchemaCompare(conn, tableName, cols, badRow);
            }
            catch (Exception metaEx)
            {
                AppLogs.MessageLog($"Не удалось сравнить со схемой PG: {metaEx.Message}");
            }

            if (badRow != null)
            {
                AppLogs.MessageLog($"Problem row (1-based): {problemRow}");
                // A column name parsed from the message text is preferred over the
                // PostgresException ColumnName field.
                if (!string.IsNullOrWhiteSpace(guessCol))
                    AppLogs.MessageLog($"Problem column (from PG Where): {guessCol}");
                else if (!string.IsNullOrWhiteSpace(pg?.ColumnName))
                    AppLogs.MessageLog($"Problem column (from PG): {pg.ColumnName}");

                AppLogs.MessageLog("--- Values of problem row ---");
                foreach (DataColumn col in cols)
                {
                    object v = badRow[col];
                    // The column's declared type and the value's runtime type are both logged, to
                    // show mismatches against the PG udt.
                    string ct = v == null || v == DBNull.Value ? "NULL" : v.GetType().FullName;
                    string txt = v == null || v == DBNull.Value
                        ? "NULL"
                        : (v is byte[] ba ? $"byte[{ba.Length}]"
                            : Convert.ToString(v, CultureInfo.InvariantCulture));
                    // Long values are cut to 200 characters plus an ellipsis, and byte arrays are
                    // shown only by length.
                    if (txt != null && txt.Length > 200) txt = txt.Substring(0, 200) + "…";
                    AppLogs.MessageLog($"  {col.ColumnName} | DT:{col.DataType.Name} | CLR:{ct} | {txt}");
                }
            }

            AppLogs.MessageLog("==================================");
            // A fixed checklist mapping common SQLSTATE codes to likely causes, written on every
            // failure.
            AppLogs.MessageLog("Как проверить:");
            AppLogs.MessageLog(" - 22P03: binary тип ≠ столбец PG (часто Int32 в smallint/int2 или int в boolean).");
            AppLogs.MessageLog(" - 23502: NOT NULL + NULL в строке.");
            AppLogs.MessageLog(" - 22P02 / 22007: формат числа/даты.");
            AppLogs.MessageLog(" - Schema map выше: DT тип → PG udt.");
        }

        /// <summary>
        /// Logs one line per sent column with the PG udt, data_type, nullability and any flags,
        /// then lists sent columns PG lacks and PG columns not sent. A column dropped by excludeId
        /// shows up in the second list.
        /// </summary>
        private static void LogSchemaCompare(NpgsqlConnection conn, string tableName,
            List<DataColumn> cols, DataRow problemRow)
        {
            var pgCols = new List<(string Name, string DataType, string Udt, string Nullable)>();
            const string sql = @"
SELECT column_name, data_type, udt_name, is_nullable
FROM information_schema.columns
WHERE table_schema = 'public' AND lower(table_name) = lower(@t)
ORDER BY ordinal_position;";

            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("t", tableName);
                using (var rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                        pgCols.Add((rd.GetString(0), rd.GetString(1), rd.GetString(2), rd.GetString(3)));
                }
            }

            if (pgCols.Count == 0)
            {
                AppLogs.MessageLog($"Schema: таблица public.{tableName} не найдена в information_schema.");
                return;
            }

            // Both name sets are lower-cased and compared case-insensitively, so casing
            // differences never count as missing or extra.
            var dtNames = new HashSet<string>(cols.Select(c => c.ColumnName.ToLowerInvariant()), StringComparer.OrdinalIgnoreCase);
            var pgNames = new HashSet<string>(pgCols.Select(c => c.Name.ToLowerInvariant()), StringComparer.OrdinalIgnoreCase);

            var missing = cols.Where(c => !pgNames.Contains(c.ColumnName.ToLowerInvariant())).Select(c => c.ColumnName).ToList();
            var extra = pgCols.Where(c => !dtNames.Contains(c.Name)).Select(c => c.Name).ToList();

            AppLogs.MessageLog("--- Schema map (DataTable → PostgreSQL) ---");
            foreach (DataColumn c in cols)
            {
                var pg = pgCols.FirstOrDefault(p => p.Name.Equals(c.ColumnName, StringComparison.OrdinalIgnoreCase));
                // FirstOrDefault on a value tuple yields the default tuple with a null Name, which
                // is how a column absent from PG is detected.
                if (pg.Name == null)
                {
                    AppLogs.MessageLog($"  {c.ColumnName} ({c.DataType.Name}) → НЕТ В PG");
                    continue;
                }

                // The NOT NULL flag needs a problem row, a null value in it, and is_nullable equal
                // to "NO".
                bool nullProblem = problemRow != null
                    && (problemRow[c] == DBNull.Value || problemRow[c] == null);
                string flag = pg.Nullable == "NO" && nullProblem ? " !! NOT NULL + NULL в строке" : "";
                string mismatch = SuggestTypeMismatch(c.DataType, pg.Udt);

                AppLogs.MessageLog($"  {c.ColumnName} ({c.DataType.Name}) → {pg.Name} {pg.Udt}/{pg.DataType} null:{pg.Nullable}{flag}{mismatch}");
            }

            if (missing.Count > 0)
                AppLogs.MessageLog("Лишние в DataTable (нет в PG): " + string.Join(", ", missing));
            if (extra.Count > 0)
                AppLogs.MessageLog("Есть в PG, нет в DataTable (OK если DEFAULT/nullable): " + string.Join(", ", extra));
        }

        /// <summary>
        /// Returns a hint suffix for the schema line, or an empty string. It checks only three
        /// patterns: an int column into int2, any non-bool into bool, and a string or DateTime into
        /// a numeric udt.
        /// </summary>
        private static string SuggestTypeMismatch(Type clr, string udt)
        {
            string u = (udt ?? "").ToLowerInvariant();
            if (u == "int2" && clr == typeof(int))
                return " → писать как smallint (иначе 22P03)";
            if (u == "bool" && clr != typeof(bool))
                return " → писать как boolean";
            if ((u == "int2" || u == "int4" || u == "int8" || u == "numeric" ||
                 u == "float4" || u == "float8") &&
                (clr == typeof(string) || clr == typeof(DateTime)))
                return " ? PG число, DT строка/дата";
            return "";
        }

        /// <summary>
        /// Row 0 and a null column mean unknown. The Where, MessageText and Detail fields are
        /// searched together, first for the Russian wording and then for the English one. For
        /// example, "row 7, column qty" yields row 7 and column qty.
        /// </summary>
        private static void ExtractCopyPosition(PostgresException ex, out int row, out string column)
        {
            row = 0;
            column = null;
            if (ex == null) return;

            if (!string.IsNullOrWhiteSpace(ex.ColumnName))
                column = ex.ColumnName;

            string combined = $"{ex.Where} {ex.MessageText} {ex.Detail}";
            if (string.IsNullOrWhiteSpace(combined)) return;

            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(
                combined,
                @"строка\s+(\d+)(?:,\s*столбец\s+([A-Za-z0-9_""\-]+))?",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            if (m.Success)
            {
                // A number too large for int fails TryParse and leaves row at 0, which
                // LogCopyFailure treats as unknown.
                int.TryParse(m.Groups[1].Value, out row);
                // A column found in the text overrides the one taken from ColumnName above.
                if (m.Groups.Count > 2 && !string.IsNullOrWhiteSpace(m.Groups[2].Value))
                    column = TrimQuotes(m.Groups[2].Value);
                return;
            }

            m = System.Text.RegularExpressions.Regex.Match(
                combined,
                @"row\s+(\d+)(?:,\s*column\s+([A-Za-z0-9_""\-]+))?",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            if (m.Success)
            {
                int.TryParse(m.Groups[1].Value, out row);
                if (m.Groups.Count > 2 && !string.IsNullOrWhiteSpace(m.Groups[2].Value))
                    column = TrimQuotes(m.Groups[2].Value);
            }
        }

        private static string TrimQuotes(string s)
        {
            // Whitespace is trimmed before the double quotes, so " \"qty\" " becomes qty.
            return string.IsNullOrEmpty(s) ? s : s.Trim().Trim('"');
        }
    }
}
