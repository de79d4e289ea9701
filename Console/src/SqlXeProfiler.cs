/*
 * Captures SQL Server activity through a server-scoped Extended Events session whose name is fixed
 * at construction. Start drops any leftover session of that name, creates one with three events
 * and a ring_buffer target, then starts it. ReadEvents can then be called repeatedly to pull the
 * buffer's XML and flatten it into ProfilerEvent objects, newest first. StopAndDrop or Dispose
 * removes the session. Each public call opens its own connection from the stored connection
 * string, so the session name is the only state tying the calls together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Console
{
    /// <summary>
    /// Профилировщик запросов на базе SQL Server Extended Events (SQLXE).
    ///
    /// Создаёт временную XE-сессию на сервере, слушает события sql_batch_completed / rpc_completed /
    /// error_reported, по окончании очищает сессию. Требует прав VIEW SERVER STATE +
    /// ALTER ANY EVENT SESSION (sysadmin или ручное назначение permission'ов).
    ///
    /// Фильтр по базе задаётся через predicate по database_id (необязательно).
    /// ring_buffer ограничен памятью (4 МБ); при интенсивной нагрузке старые события будут вытесняться.
    /// </summary>
    public sealed class SqlXeProfiler : IDisposable
    {
        private readonly string _connectionString;
        private readonly string _sessionName;

        /// <summary>
        /// A null connection string throws at once. A blank session name is replaced with a fixed
        /// prefix plus a Guid in N format (32 hex digits without hyphens), giving each instance a
        /// distinct name.
        /// </summary>
        public SqlXeProfiler(string connectionString, string sessionName = null)
        {
            _connectionString = connectionString ?? throw new ArgumentNullException(nameof(connectionString));
            _sessionName = string.IsNullOrWhiteSpace(sessionName)
                ? "TeltaRexConsoleProfiler_" + Guid.NewGuid().ToString("N")
                : sessionName;
        }

        public string SessionName => _sessionName;

        /// <summary>
        /// Used inside N'...' string literals: single quotes are doubled, so O'Brien is written as
        /// O''Brien.
        /// </summary>
        private string SessionLiteral => _sessionName.Replace("'", "''");

        /// <summary>
        /// Used inside [...] identifiers: a closing bracket is doubled, so a]b is written as
        /// [a]]b].
        /// </summary>
        private string SessionIdentifier => _sessionName.Replace("]", "]]");

        /// <summary>Стартует XE-сессию и включает захват событий.</summary>
        /// <param name="databaseIdFilter">Если задан — фильтрует только события этой базы.</param>
        public void Start(int? databaseIdFilter)
        {
            using (var conn = new SqlConnection(_connectionString))
            {
                // The cleanup below has to run before CREATE EVENT SESSION, which fails when a
                // definition with the same name exists. A defined session is stopped only if it
                // appears in sys.dm_xe_sessions, the view that lists running sessions.
                conn.Open();

                // Если сессия уже существует (после неожиданного креша прошлого запуска) — удаляем.
                ExecNonQuery(conn, $@"
IF EXISTS(SELECT 1 FROM sys.server_event_sessions WHERE name = N'{SessionLiteral}')
BEGIN
    IF EXISTS(SELECT 1 FROM sys.dm_xe_sessions WHERE name = N'{SessionLiteral}')
        ALTER EVENT SESSION [{SessionIdentifier}] ON SERVER STATE = STOP;
    DROP EVENT SESSION [{SessionIdentifier}] ON SERVER;
END");

                // The same predicate is attached to all three events; a value of 5 becomes WHERE
                // ([sqlserver].[database_id]=(5)), and with no value the events are unfiltered.
                // The number is formatted with the invariant culture so the SQL text does not
                // depend on the machine's locale.
                var filter = databaseIdFilter.HasValue
                    ? $"WHERE ([sqlserver].[database_id]=({databaseIdFilter.Value.ToString(CultureInfo.InvariantCulture)}))"
                    : string.Empty;

                // Захватываем три события:
                // - sql_batch_completed: обычные T-SQL запросы (SELECT/INSERT/UPDATE/DELETE/EXEC).
                // - rpc_completed: хранимые процедуры через RPC (sp_executesql, sp_prepexec, прямые пакетные вызовы).
                // - error_reported: ошибки.
                string ddl = $@"
CREATE EVENT SESSION [{SessionIdentifier}] ON SERVER
ADD EVENT sqlserver.sql_batch_completed(
    ACTION(sqlserver.client_app_name, sqlserver.client_hostname, sqlserver.database_id, sqlserver.server_principal_name, sqlserver.session_id, sqlserver.sql_text)
    {filter}
),
ADD EVENT sqlserver.rpc_completed(
    ACTION(sqlserver.client_app_name, sqlserver.client_hostname, sqlserver.database_id, sqlserver.server_principal_name, sqlserver.session_id, sqlserver.sql_text)
    {filter}
),
ADD EVENT sqlserver.error_reported(
    ACTION(sqlserver.client_app_name, sqlserver.client_hostname, sqlserver.database_id, sqlserver.server_principal_name, sqlserver.session_id)
    {filter}
)
ADD TARGET package0.ring_buffer(SET max_memory=(4096))
WITH (MAX_DISPATCH_LATENCY=1 SECONDS, TRACK_CAUSALITY=OFF, STARTUP_STATE=OFF);";

                // The session is created stopped. STARTUP_STATE=OFF keeps it from starting with
                // the server, and a MAX_DISPATCH_LATENCY of one second bounds how long captured
                // events wait before reaching the ring buffer. error_reported collects no
                // sql_text, so error events come back with an empty SqlText.
                ExecNonQuery(conn, ddl);
                // Capture begins only with this separate START.
                ExecNonQuery(conn, $"ALTER EVENT SESSION [{SessionIdentifier}] ON SERVER STATE = START;");
            }
        }

        /// <summary>
        /// Every step is guarded by IF EXISTS, so the call succeeds without work when the session
        /// is already stopped, already dropped or never created. This lets Dispose call it again
        /// after an explicit StopAndDrop.
        /// </summary>
        public void StopAndDrop()
        {
            using (var conn = new SqlConnection(_connectionString))
            {
                conn.Open();

                ExecNonQuery(conn, $@"
IF EXISTS(SELECT 1 FROM sys.dm_xe_sessions WHERE name = N'{SessionLiteral}')
    ALTER EVENT SESSION [{SessionIdentifier}] ON SERVER STATE = STOP;
IF EXISTS(SELECT 1 FROM sys.server_event_sessions WHERE name = N'{SessionLiteral}')
    DROP EVENT SESSION [{SessionIdentifier}] ON SERVER;");
            }
        }

        /// <summary>Считывает накопленные события из ring_buffer и возвращает их как плоские ProfilerEvent'ы (без дедупликации — всё).</summary>
        public List<ProfilerEvent> ReadEvents()
        {
            using (var conn = new SqlConnection(_connectionString))
            {
                conn.Open();

                // The join on sys.dm_xe_sessions returns a row only while the session is running;
                // otherwise the query yields no data and the blank check below returns an empty
                // list.
                var xml = ExecScalarString(conn, $@"
SELECT CAST(t.target_data AS xml)
FROM sys.dm_xe_session_targets t
JOIN sys.dm_xe_sessions s ON s.address = t.event_session_address
WHERE s.name = N'{SessionLiteral}'
  AND t.target_name = N'ring_buffer';");

                if (string.IsNullOrWhiteSpace(xml))
                    return new List<ProfilerEvent>();

                XDocument doc;
                // Unparseable XML is swallowed and also yields an empty list.
                try { doc = XDocument.Parse(xml); }
                catch { return new List<ProfilerEvent>(); }

                var list = new List<ProfilerEvent>();

                foreach (var ev in doc.Descendants("event"))
                {
                    // Missing names and values become empty strings, so no field of the resulting
                    // event is null.
                    var name = (string)ev.Attribute("name") ?? "";
                    var ts = ParseDateTime((string)ev.Attribute("timestamp"));

                    // data — события (duration, cpu_time, reads, writes, row_count, error_number, message)
                    var data = ev.Elements("data").ToDictionary(
                        x => (string)x.Attribute("name") ?? "",
                        x => (string)x.Element("value") ?? "");

                    // action — атрибуты (sql_text, session_id, database_id, login, host, app)
                    var action = ev.Elements("action").ToDictionary(
                        x => (string)x.Attribute("name") ?? "",
                        x => (string)x.Element("value") ?? "");

                    // These local helpers return 0 when a key is missing or its text does not
                    // parse; NumberStyles.Any also accepts signs, separators and surrounding
                    // spaces.
                    long TryLong(string key) => data.TryGetValue(key, out var v) && long.TryParse(v, NumberStyles.Any, CultureInfo.InvariantCulture, out var n) ? n : 0L;
                    int TryIntAction(string key) => action.TryGetValue(key, out var v) && int.TryParse(v, NumberStyles.Any, CultureInfo.InvariantCulture, out var n) ? n : 0;

                    string sqlText = action.TryGetValue("sql_text", out var s) ? s : "";
                    string login = action.TryGetValue("server_principal_name", out var l) ? l : "";
                    string host = action.TryGetValue("client_hostname", out var h) ? h : "";
                    string app = action.TryGetValue("client_app_name", out var a) ? a : "";

                    int dbId = TryIntAction("database_id");
                    int sid = TryIntAction("session_id");

                    long dur = TryLong("duration");
                    long cpu = TryLong("cpu_time");
                    long reads = TryLong("logical_reads");
                    long writes = TryLong("writes");
                    long rows = TryLong("row_count");

                    string errNo = data.TryGetValue("error_number", out var en) ? en : "";
                    string errMsg = data.TryGetValue("message", out var em) ? em : "";

                    // Duration and CPU are read as microseconds and divided by 1000, so 2500
                    // becomes 2.5 ms. Any zero, missing or unparsable counter becomes null, so a
                    // real zero row count is stored the same way as an absent one.
                    list.Add(new ProfilerEvent
                    {
                        Timestamp = ts,
                        EventName = name,
                        SessionId = sid,
                        DatabaseId = dbId,
                        Login = login,
                        Host = host,
                        App = app,
                        DurationMs = dur > 0 ? dur / 1000.0 : (double?)null,
                        CpuMs = cpu > 0 ? cpu / 1000.0 : (double?)null,
                        LogicalReads = reads > 0 ? (long?)reads : null,
                        Writes = writes > 0 ? (long?)writes : null,
                        RowCount = rows > 0 ? (long?)rows : null,
                        SqlText = sqlText,
                        ErrorNumber = errNo,
                        ErrorMessage = errMsg,
                    });
                }

                // Сортируем: новые события сверху.
                return list.OrderByDescending(e => e.Timestamp).ToList();
            }
        }

        private static DateTime ParseDateTime(string s)
        {
            // Blank or unparseable timestamps become DateTime.MinValue, which places those events
            // last after the descending sort. A parsed value is treated as UTC and converted to
            // the machine's local time.
            if (string.IsNullOrWhiteSpace(s)) return DateTime.MinValue;
            // SQLXE пишет UTC с суффиксом 'Z'.
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var dt))
                return dt.ToLocalTime();
            return DateTime.MinValue;
        }

        private static void ExecNonQuery(SqlConnection conn, string sql)
        {
            using (var cmd = conn.CreateCommand())
            {
                // A timeout of 0 removes the client-side limit, so DDL or reads that wait on the
                // server are never cut off by ADO.NET.
                cmd.CommandTimeout = 0;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        private static string ExecScalarString(SqlConnection conn, string sql)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandTimeout = 0;
                cmd.CommandText = sql;
                // A NULL column arrives as DBNull, whose ToString is empty, and an empty result
                // arrives as null; ReadEvents treats both as no data.
                return cmd.ExecuteScalar()?.ToString();
            }
        }

        /// <summary>Best-effort cleanup: если приложение закрывается до StopAndDrop — удаляем сессию.</summary>
        public void Dispose()
        {
            // Exceptions from StopAndDrop, such as an unreachable server or missing permissions,
            // are discarded, so Dispose never throws. The session can then remain on the server
            // until a later Start with the same name removes it.
            try { StopAndDrop(); } catch { /* best-effort */ }
        }
    }

    /// <summary>Одиночное событие из XE ring buffer'а.</summary>
    public sealed class ProfilerEvent
    {
        /// <summary>
        /// Timestamp is local time or DateTime.MinValue. The numeric counters are null when the
        /// event reported zero or nothing, and the string fields hold empty strings rather than
        /// null when a value is absent.
        /// </summary>
        public DateTime Timestamp { get; set; }
        public string EventName { get; set; }
        public int SessionId { get; set; }
        public int DatabaseId { get; set; }
        public string Login { get; set; }
        public string Host { get; set; }
        public string App { get; set; }
        public double? DurationMs { get; set; }
        public double? CpuMs { get; set; }
        public long? LogicalReads { get; set; }
        public long? Writes { get; set; }
        public long? RowCount { get; set; }
        public string SqlText { get; set; }
        public string ErrorNumber { get; set; }
        public string ErrorMessage { get; set; }
    }
}
