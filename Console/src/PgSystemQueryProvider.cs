/*
 * Runs SQL against PostgreSQL through Npgsql and serves the catalog texts from PgSystemQuery. It
 * executes a query as a single table, a data set, a streamed data set with progress, a bound
 * source, a scalar string or a row count. Every method opens and disposes its own connection from
 * the string captured in the constructor, so calls share no connection state. When a query yields
 * no sets, and when ExecuteDataSet hits a server error, the result is a one-column table named
 * MessageInfoMiDaysQueries holding a text message, so the caller still gets a set to show.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Npgsql;

namespace Console
{
    /// <summary>
    /// Поставщик запросов PostgreSQL (Npgsql), двойник SqlSystemQueryProvider. Каждый вызов
    /// открывает своё соединение по строке, взятой при создании.
    /// </summary>
    public class PgSystemQueryProvider : ISystemQuery
    {
        private readonly string _connectionString;
        /// <summary>
        /// The connection string is read once here; a later change to
        /// ConsoleOptions.ConnectionString does not affect this instance.
        /// </summary>
        public PgSystemQueryProvider() => _connectionString = ConsoleOptions.ConnectionString;
        public string AllObjectsDB => PgSystemQuery.AllObjectsDB;
        public string VersionServer => PgSystemQuery.VersionServer;
        public string LanguageServer => PgSystemQuery.LanguageServer;
        public string AllDataBases => PgSystemQuery.AllDataBases;
        public string CheckMI => PgSystemQuery.CheckMI;
        public string GetSystemText(string value) => PgSystemQuery.GetSystemText(value);

        public DataTable ExecuteDataTable(string query)
        {
            using NpgsqlConnection conn = new(_connectionString);
            using NpgsqlDataAdapter adapter = new(query, conn);
            DataTable datatable = new();
            // Fill opens the closed connection itself and closes it afterwards; any error
            // propagates to the caller.
            adapter.Fill(datatable);
            return datatable;
        }

        /// <summary>
        /// Как и для MSSQL: запрос без наборов или ошибка сервера дают таблицу из одного столбца с текстом сообщения.
        /// </summary>
        public DataSet ExecuteDataSet(string query)
        {
            DataSet set = new();
            DataTable myDataTable = new();
            try
            {
                using NpgsqlConnection conn = new(_connectionString);
                using NpgsqlCommand selectCommand = new(query, conn) { CommandTimeout = 0 };
                using NpgsqlDataAdapter adapter = new(selectCommand);
                // The command timeout of 0 removes the time limit. Fill adds one table per result
                // set; statements without rows, such as an UPDATE, add none, which leads to the
                // message table below.
                adapter.Fill(set);
                if (set.Tables.Count > 0) return set;
                myDataTable.Columns.Add("MessageInfoMiDaysQueries");
                // The language of the message follows ConsoleOptions.isLanguageBg.
                string columnIsMessage = ConsoleOptions.isLanguageBg ? "Заявката е изпълнена успешно, но не връща данни" : "Запрос выполнен, но не возвращает никаких данных.";
                myDataTable.Rows.Add(new object[] { columnIsMessage });
                set.Tables.Add(myDataTable);
                return set;
            }
            catch (NpgsqlException ex)
            {
                // Only NpgsqlException is caught here; its full ToString text, including the stack
                // trace, becomes the single cell. Other exceptions propagate.
                myDataTable = new();
                myDataTable.Columns.Add("MessageInfoMiDaysQueries");
                myDataTable.Rows.Add(new object[] { ex.ToString() });
                set.Tables.Add(myDataTable);
                return set;
            }
        }

        /// <summary>
        /// Читает наборы по одному, сообщая ход чтения; NOTICE сервера уходят в messages. Ошибки
        /// сервера не перехватываются и доходят до вызывающего.
        /// </summary>
        public async Task<DataSet> ExecuteDataSetStreamingAsync(string query, CancellationToken cancellationToken, IProgress<QueryProgress>? progress, IProgress<string>? messages)
        {
            // Task.Run moves the blocking Npgsql calls off the caller's thread; if the token is
            // already cancelled, the work does not start at all.
            return await Task.Run(() =>
            {
                var sw = Stopwatch.StartNew();
                DataSet set = new();

                using NpgsqlConnection conn = new(_connectionString);
                using NpgsqlCommand command = new(query, conn) { CommandTimeout = 0 };

                using CancellationTokenRegistration _ = cancellationToken.Register(() =>
                {
                    // Cancellation asks the server to stop the running command; errors from that
                    // request are swallowed inside the callback.
                    try { command.Cancel(); } catch { }
                });

                // Notices raised while the command runs go to messages. Blank texts are skipped,
                // and an exception from the reporter is swallowed so it cannot break the read.
                conn.Notice += (s, e) =>
                {
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(e.Notice.MessageText))
                            messages?.Report(e.Notice.MessageText);
                    }
                    catch { }
                };

                conn.Open();
                int resultSetIndex = 0;
                // Stays -1 until a statement without columns is seen; after that it holds the
                // count from the last such statement.
                int affectedRecords = -1;
                using NpgsqlDataReader reader = command.ExecuteReader();
                long globalRows = 0;
                int globalTables = 0;
                do
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // A statement that returns no columns (INSERT, UPDATE, DDL) adds no table.
                    // Inside a do-while, continue jumps to the NextResult condition, so the loop
                    // still moves on.
                    if (reader.FieldCount == 0)
                    {
                        affectedRecords = reader.RecordsAffected;
                        continue;
                    }

                    resultSetIndex++;
                    DataTable dt = new($"Query{resultSetIndex}");

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // PostgreSQL names an unnamed expression "?column?"; it gets a positional name as for MSSQL,
                        // and so does a name already taken in this set (a.id, b.id of a join).
                        string name = reader.GetName(i);
                        // Example: "SELECT 1 + 1, a.id, b.id" gives the columns Column0, id and
                        // Column2.
                        if (string.IsNullOrWhiteSpace(name) || name == "?column?" || dt.Columns.Contains(name))
                            name = "Column" + i;
                        dt.Columns.Add(name, reader.GetFieldType(i));
                    }

                    long localRows = 0;
                    long lastReportedMs = 0;
                    while (reader.Read())
                    {
                        // Checked for every row too, so a cancel throws OperationCanceledException
                        // out of the task in the middle of a large set.
                        cancellationToken.ThrowIfCancellationRequested();
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        dt.Rows.Add(values);
                        localRows++;
                        globalRows++;

                        if (progress != null)
                        {
                            long ms = sw.ElapsedMilliseconds;
                            // Progress is throttled: a report comes every 1000 rows of the current
                            // set, or once 250 ms have passed since the last one. Example: 2,500
                            // rows read within 250 ms give reports at rows 1000 and 2000, then the
                            // final one below with RowsInTable 2500.
                            if (localRows % 1000 == 0 || (ms - lastReportedMs) >= 250)
                            {
                                lastReportedMs = ms;
                                progress.Report(new QueryProgress(
                                    TableIndex: globalTables,
                                    PartIndex: globalTables,
                                    TotalRows: globalRows,
                                    RowsInTable: localRows,
                                    Elapsed: sw.Elapsed));
                            }
                        }
                    }

                    set.Tables.Add(dt);
                    // TableIndex is zero-based while a set is being read; this final report gives
                    // TableIndex + 1, the number of finished sets.
                    progress?.Report(new QueryProgress(
                        TableIndex: globalTables + 1,
                        PartIndex: globalTables,
                        TotalRows: globalRows,
                        RowsInTable: localRows,
                        Elapsed: sw.Elapsed));
                    globalTables++;
                } while (reader.NextResult());

                // No table was produced, so the message table is added, with the affected-row
                // count when one was recorded. Example: a single UPDATE of 3 rows gives "Запрос
                // выполнен успешно. Затронуто строк: 3.".
                if (set.Tables.Count == 0)
                {
                    DataTable myDataTable = new();
                    myDataTable.Columns.Add("MessageInfoMiDaysQueries");
                    string columnIsMessage = ConsoleOptions.isLanguageBg
                        ? "Заявката е изпълнена успешно."
                        : "Запрос выполнен успешно.";
                    if (affectedRecords >= 0)
                        columnIsMessage += ConsoleOptions.isLanguageBg ? $" Засегнати редове: {affectedRecords}." : $" Затронуто строк: {affectedRecords}.";
                    myDataTable.Rows.Add(new object[] { columnIsMessage });
                    set.Tables.Add(myDataTable);
                }

                return set;
            }, cancellationToken);
        }

        public BindingSource ExecuteBindingSource(string query, out string AllRow, bool isStatusText = false)
        {
            AllRow = string.Empty;
            DataSet set = ExecuteDataSet(query);
            var sourse = new BindingSource { DataSource = set };
            if (isStatusText)
            {
                // Counts every row of every table, a message table included. Example: sets of 10
                // and 5 rows give "Всего таблиц 2. Всего строк: 15".
                int countTable = 0;
                foreach (DataTable dataTablet in set.Tables)
                    countTable += dataTablet.Rows.Count;
                AllRow = $"Всего таблиц {set.Tables.Count}. Всего строк: {countTable}";
            }
            return sourse;
        }

        /// <summary>
        /// Null и для пустого результата, и для ошибки сервера; ошибка показывается окном.
        /// </summary>
        public string ExecuteScalarString(string query)
        {
            try
            {
                using NpgsqlConnection myConnection = new(_connectionString);
                using NpgsqlCommand com = new(query, myConnection);
                myConnection.Open();
                // Returns the first column of the first row. No rows give null, while a database
                // NULL gives an empty string, because DBNull converts to one.
                return com.ExecuteScalar()?.ToString();
            }
            catch (NpgsqlException e)
            {
                // Only NpgsqlException is shown and turned into null; other exceptions propagate.
                MessageBox.Show(e.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        public int ExecuteNonQuery(string query)
        {
            using NpgsqlConnection myConnection = new(_connectionString);
            using NpgsqlCommand com = new(query, myConnection);
            myConnection.Open();
            // Returns Npgsql's affected-row count; errors propagate, and the command keeps its
            // default timeout.
            return com.ExecuteNonQuery();
        }

        public bool TestConnection()
        {
            try
            {
                using NpgsqlConnection conn = new(_connectionString);
                conn.Open();
                // Any failure, including a malformed connection string, gives false without any
                // detail.
                return true;
            }
            catch { return false; }
        }
    }
}
