/*
 * Runs SQL text against SQL Server for the console and turns the results into DataSet, DataTable,
 * BindingSource, scalar or row-count values, while the query texts themselves come from
 * SqlSystemQuery. Every call opens its own connection from the connection string read at
 * construction. Instead of returning no tables, most paths add a one-column table named
 * MessageInfoMiDaysQueries holding a Bulgarian or Russian notice chosen by
 * ConsoleOptions.isLanguageBg. ExecuteDataSet and ExecuteDataSetAsync also put SqlException text
 * into that table. The async methods run the blocking ADO.NET calls on the thread pool and cancel
 * the server command through the token.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;

namespace Console
{
    public class SqlSystemQueryProvider : ISystemQuery
    {
        private readonly string _connectionString;
        /// <summary>
        /// The string is copied once, so changing ConsoleOptions.ConnectionString later does not
        /// affect an existing instance.
        /// </summary>
        public SqlSystemQueryProvider() => _connectionString = ConsoleOptions.ConnectionString;
        public string AllObjectsDB => SqlSystemQuery.AllObjectsDB;
        public string VersionServer => SqlSystemQuery.VersionServer;
        public string LanguageServer => SqlSystemQuery.LanguageServer;
        public string AllDataBases => SqlSystemQuery.AllDataBases;
        public string CheckMI => SqlSystemQuery.CheckMI;
        public string GetSystemText(string value) => SqlSystemQuery.GetSystemText(value);

        /// <summary>
        /// Fill opens and closes the connection itself and loads only the first result set;
        /// exceptions reach the caller.
        /// </summary>
        public DataTable ExecuteDataTable(string query)
        {
            using (SqlConnection conn = new(_connectionString))
            {
                using SqlDataAdapter adapter = new(query, conn);
                DataTable datatable = new();
                adapter.Fill(datatable);
                return datatable;
            }
        }

        /// <summary>
        /// CommandTimeout 0 means no time limit. Fill adds one table per result set, named Table,
        /// Table1 and so on.
        /// </summary>
        public DataSet ExecuteDataSet(string query)
        {
            DataSet set = new();
            DataTable myDataTable = new();

            try
            {
                using (SqlConnection conn = new(_connectionString))
                {
                    using SqlCommand selectCommand = new(query, conn) { CommandTimeout = 0 };
                    using SqlDataAdapter adapter = new(selectCommand);
                    adapter.Fill(set);
                    if (set.Tables.Count > 0) return set;
                    else
                    {
                        myDataTable.Clear();
                        myDataTable.Columns.Add("MessageInfoMiDaysQueries");
                        string columnIsMessage = ConsoleOptions.isLanguageBg ? "Заявката е изпълнена успешно, но не връща данни" : "Запрос выполнен, но не возвращает никаких данных.";
                        myDataTable.Rows.Add(new object[] { columnIsMessage });
                        set.Tables.Add(myDataTable);
                        return set;
                    }
                }
            }
            catch (SqlException ex)
            {
                // A fresh table is used, and the error table is appended after any tables Fill may
                // already have added to the set.
                myDataTable = new();
                myDataTable.Clear();
                myDataTable.Columns.Add("MessageInfoMiDaysQueries");
                myDataTable.Rows.Add(new object[] { ex.ToString() });
                set.Tables.Add(myDataTable);
                return set;
            }
        }

        /// <summary>
        /// Same shape as ExecuteDataSet, but off the calling thread and cancellable. Only
        /// SqlException is turned into an error table; other exceptions propagate.
        /// </summary>
        public async Task<DataSet> ExecuteDataSetAsync(string query, CancellationToken cancellationToken)
        {
            return await Task.Run(() =>
            {
                DataSet set = new();
                DataTable myDataTable = new();

                using SqlConnection conn = new(_connectionString);
                using SqlCommand command = new(query, conn) { CommandTimeout = 0 };

                try
                {
                    using SqlDataAdapter adapter = new(command);
                    using CancellationTokenRegistration _ = cancellationToken.Register(() =>
                    {
                        try { command.Cancel(); } catch { }
                    });

                    adapter.Fill(set);

                    if (set.Tables.Count > 0)
                        return set;

                    myDataTable.Columns.Add("MessageInfoMiDaysQueries");
                    string columnIsMessage = ConsoleOptions.isLanguageBg
                        ? "Заявката е изпълнена успешно, но не връща данни"
                        : "Запрос выполнен, но не возвращает никаких данных.";
                    myDataTable.Rows.Add(new object[] { columnIsMessage });
                    set.Tables.Add(myDataTable);
                    return set;
                }
                catch (SqlException ex)
                {
                    // A cancelled command surfaces as SqlException; rethrowing it as cancellation
                    // stops the caller from seeing it as a query error.
                    if (cancellationToken.IsCancellationRequested)
                        throw new OperationCanceledException(cancellationToken);

                    myDataTable.Columns.Add("MessageInfoMiDaysQueries");
                    myDataTable.Rows.Add(new object[] { ex.ToString() });
                    set.Tables.Add(myDataTable);
                    return set;
                }
            }, cancellationToken);
        }

        /// <summary>
        /// Reads result sets one by one with a data reader so progress and server messages arrive
        /// while the query runs. Unlike the other DataSet methods, SQL errors are not caught and
        /// cancellation throws OperationCanceledException.
        /// </summary>
        public async Task<DataSet> ExecuteDataSetStreamingAsync(string query, CancellationToken cancellationToken, IProgress<QueryProgress>? progress, IProgress<string>? messages)
        {
            return await Task.Run(() =>
            {
                var sw = Stopwatch.StartNew();
                DataSet set = new();

                using SqlConnection conn = new(_connectionString);
                using SqlCommand command = new(query, conn) { CommandTimeout = 0 };

                command.StatementCompleted += (s, e) =>
                {
                };

                using CancellationTokenRegistration _ = cancellationToken.Register(() =>
                {
                    try { command.Cancel(); } catch { }
                });

                conn.InfoMessage += (s, e) =>
                {
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(e.Message))
                            messages?.Report(e.Message);
                    }
                    catch { }
                };
                // Errors up to severity 16 then raise InfoMessage and reach messages instead of
                // throwing, so the batch keeps running past them.
                conn.FireInfoMessageEventOnUserErrors = true;

                conn.Open();
                int resultSetIndex = 0;
                int affectedRecords = -1;
                using SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess);
                long globalRows = 0;
                int globalTables = 0;
                do
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // A statement without columns, such as UPDATE, adds no table; continue in a
                    // do-while jumps to NextResult, so it still advances.
                    if (reader.FieldCount == 0)
                    {
                        affectedRecords = reader.RecordsAffected;
                        continue;
                    }

                    // Counts only sets with columns, so tables are named Query1, Query2 with no
                    // gaps.
                    resultSetIndex++;
                    DataTable dt = new($"Query{resultSetIndex}");

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        // Unnamed expressions like SELECT 1 return an empty name; DataTable would
                        // rename duplicates, but a positional name keeps them readable.
                        // Joins can return the same name twice; the second one gets a positional
                        // name too, as in the PostgreSQL provider.
                        if (string.IsNullOrWhiteSpace(name) || dt.Columns.Contains(name))
                            name = "Column" + i;
                        dt.Columns.Add(name, reader.GetFieldType(i));
                    }

                    long localRows = 0;
                    long lastReportedMs = 0;
                    while (reader.Read())
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        dt.Rows.Add(values);
                        localRows++;
                        globalRows++;

                        if (progress != null)
                        {
                            long ms = sw.ElapsedMilliseconds;
                            // Reports on every 1000th row or after 250 ms since the last report:
                            // 1000 fast rows give one report, while a row every 300 ms reports
                            // each row.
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
                    if (progress != null)
                    {
                        // TableIndex here is the count of finished tables, one more than during
                        // the row loop.
                        progress.Report(new QueryProgress(
                            TableIndex: globalTables + 1,
                            PartIndex: globalTables,
                            TotalRows: globalRows,
                            RowsInTable: localRows,
                            Elapsed: sw.Elapsed));
                    }
                    globalTables++;
                } while (reader.NextResult());

                // Reached only when no statement returned columns; for an UPDATE touching 3 rows
                // the text ends with the affected count 3.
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

        /// <summary>
        /// Delegates to ExecuteDataSet and binds the whole DataSet. With isStatusText, AllRow
        /// totals rows over all tables: tables of 5 and 7 rows give 2 tables and 12 rows, and a
        /// notice table counts as one table with one row. Otherwise AllRow stays empty.
        /// </summary>
        public BindingSource ExecuteBindingSource(string query, out string AllRow, bool isStatusText = false)
        {
            AllRow = string.Empty;
            DataTable myDataTable = new();
            DataSet set = new();

            set = ExecuteDataSet(query);
            var sourse = new BindingSource();
            try
            {
                if (set.Tables.Count > 0)
                {
                    sourse.DataSource = set;//  BindingSource > DataSource : DataSet > myDataSet : DataTable > myDataTable : DataRow
                    if (isStatusText)
                    {
                        int countTable = 0;
                        foreach (DataTable dataTablet in set.Tables)
                        {
                            countTable += dataTablet.Rows.Count;
                        }
                        AllRow = $"Всего таблиц {set.Tables.Count}. Всего строк: {countTable}";
                    }
                }
                else if (set.Tables.Count == 0)
                {
                    myDataTable.Columns.Add("MessageInfoMiDaysQueries");
                    string columnIsMessage = ConsoleOptions.isLanguageBg ? "Заявката е изпълнена успешно, но не връща данни" : "Запрос выполнен, но не возвращает никаких данных.";
                    myDataTable.Rows.Add(new object[] { columnIsMessage });
                    set.Tables.Add(myDataTable);
                    sourse.DataSource = set;
                }
            }
            catch (SqlException ex)
            {
                myDataTable.Columns.Add("MessageInfoMiDaysQueries");
                myDataTable.Rows.Add(new object[] { ex.ToString() });
                set.Tables.Add(myDataTable);
                sourse.DataSource = set;
            }

            return sourse;
        }

        /// <summary>
        /// Cancellation propagates as OperationCanceledException rather than a notice table.
        /// </summary>
        public async Task<BindingSource> ExecuteBindingSourceAsync(string query, CancellationToken cancellationToken, bool isStatusText = false)
        {
            DataSet set = await ExecuteDataSetAsync(query, cancellationToken);
            return new BindingSource { DataSource = set };
        }

        public string ExecuteScalarString(string query)
        {
            try
            {
                using (SqlConnection myConnection = new(_connectionString))
                using (SqlCommand com = new(query, myConnection))
                {
                    myConnection.Open();
                    // Returns the first column of the first row, null when there are no rows, and
                    // an empty string for a database NULL.
                    return com.ExecuteScalar()?.ToString();
                }
            }
            catch (SqlException e)
            {
                // The caller gets null for an error as well as for no rows, after the user sees
                // the message box.
                System.Windows.Forms.MessageBox.Show(e.Message, "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
        }

        public int ExecuteNonQuery(string query)
        {
            using SqlConnection myConnection = new(_connectionString);
            using SqlCommand com = new(query, myConnection);
            myConnection.Open();
            // Returns the affected row count, which SqlCommand reports as -1 for statements such
            // as SELECT; errors propagate.
            return com.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns true only if the connection opens; any exception gives false, and finally always
        /// closes the connection.
        /// </summary>
        public bool TestConnection()
        {
            var sqlConnection = new SqlConnection(_connectionString);
            try
            {
                sqlConnection.Open();
                sqlConnection.InfoMessage += new SqlInfoMessageEventHandler(InfoMessage);
                return true;
            }
            catch { return false; }
            finally { sqlConnection.Close(); }
        }

        /// <summary>
        /// Matches SqlInfoMessageEventHandler, so it can be attached to a connection's InfoMessage
        /// event.
        /// </summary>
        public void InfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(e.Message.ToString(), "Внимание", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// Shows the same warning box for plain text.
        /// </summary>
        public void InfoMessage(string text)
        {
            System.Windows.Forms.MessageBox.Show(text, "Внимание", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }
    }
}
