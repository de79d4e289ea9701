/*
 * Runs database work against PostgreSQL or SQL Server, picked by CurrentSettings_v2.DatabaseType,
 * through ADO.NET interfaces. QueryProvider keeps one lazily opened connection shared by every
 * command from CreateCommand until Dispose closes it, while Bulk opens its own connection per
 * call. The extension methods act on those commands: AddParameter chains parameters, Fill loads
 * results through the matching provider's adapter, and GetStreamSafe reads binary columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Npgsql;
using System.Linq;
using System.Globalization;
using System.Text;
using System.IO;

namespace LormeVan.BusinesLogic
{
    public static class QueryProviderExtensions
    {
        public static IDbCommand AddParameter(this IDbCommand command, string name, object value, bool ensureAtSign = true)
        {
            if (ensureAtSign && !name.StartsWith("@"))
                name = "@" + name;

            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);

            return command;
        }

        public static Stream GetStreamSafe(this IDataReader reader, int ordinal)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            if (ordinal < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(ordinal));
            }

            // DbDataReader can stream the column directly; other readers fall through to copying
            // the whole field into memory.
            if (reader is DbDataReader dbReader)
            {
                return dbReader.GetStream(ordinal);
            }

            // The field is read in 8192-byte chunks until GetBytes returns 0; a 20000-byte value
            // arrives as 8192, 8192 and 3616 bytes, then a call returning 0 ends the loop.
            long bytesRead;
            long fieldOffset = 0;
            MemoryStream ms = new MemoryStream();
            byte[] buffer = new byte[8192];

            while ((bytesRead = reader.GetBytes(ordinal, fieldOffset, buffer, 0, buffer.Length)) > 0)
            {
                ms.Write(buffer, 0, (int)bytesRead);
                fieldOffset += bytesRead;
            }

            // Rewound so the caller reads from the first byte, not from the end of what was
            // written.
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// Always hands back a new table; only Npgsql and Sql commands are filled, so any other
        /// command type leaves it empty. Errors are logged and rethrown with their original stack
        /// trace.
        /// </summary>
        public static void Fill(this IDbCommand command, out DataTable dt)
        {
            dt = new DataTable();

            try
            {
                if (command is NpgsqlCommand npgsqlCommand)
                {
                    var adapter = new NpgsqlDataAdapter(npgsqlCommand);
                    adapter.Fill(dt);
                }
                else if (command is SqlCommand sqlCommand)
                {
                    var adapter = new SqlDataAdapter(sqlCommand);
                    adapter.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [QueryProviderExtensions.Fill]", ELogStatus.Information, false, true);
                throw;
            }
        }

        /// <summary>
        /// Fills a table the caller owns, so rows are added to what it already holds.
        /// </summary>
        public static void Fill(this IDbCommand command, DataTable dt)
        {
            try
            {
                if (command is NpgsqlCommand npgsqlCommand)
                {
                    var adapter = new NpgsqlDataAdapter(npgsqlCommand);
                    adapter.Fill(dt);
                }
                else if (command is SqlCommand sqlCommand)
                {
                    var adapter = new SqlDataAdapter(sqlCommand);
                    adapter.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [QueryProviderExtensions.Fill]", ELogStatus.Information, false, true);
                throw;
            }
        }
    }

    public class QueryProvider : IDisposable
    {
        private IDbConnection connection;

        /// <summary>
        /// Created on first use and reopened whenever its state is not Open, so callers never open
        /// it themselves.
        /// </summary>
        public IDbConnection Connection
        {
            get
            {
                if (connection == null)
                {
                    connection = CreateConnection();
                    connection.Open();
                }
                else if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                return connection;
            }
        }

        private IDbConnection CreateConnection()
        {
            string connectionString = CurrentSettings_v2.ConnectionString;

            if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
            {
                return new NpgsqlConnection(connectionString);
            }
            else
            {
                return new SqlConnection(connectionString);
            }
        }

        /// <summary>
        /// Commands are bound to the shared connection; a timeout of 0 means no limit.
        /// </summary>
        public IDbCommand CreateCommand(string commandText, CommandType commandType = CommandType.Text, int timeout = 0)
        {
            var command = Connection.CreateCommand();
            command.CommandText = commandText;
            command.CommandType = commandType;
            command.CommandTimeout = timeout;
            return command;
        }

        /// <summary>
        /// Each tuple maps a DataTable column (Item1) to a destination column (Item2), and
        /// dt.TableName names the destination table. Returns false, without touching the database,
        /// for a null or empty table, and also when the copy fails.
        /// </summary>
        public bool Bulk(DataTable dt, List<(string, string)> columnMappings, int timeout = 0)
        {
            if (dt == null || dt.Rows.Count == 0)
                return false;

            if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
            {
                return BulkPostgreSQL(dt, columnMappings, timeout);
            }
            else
            {
                return BulkMSSQL(dt, columnMappings, timeout);
            }
        }

        private bool BulkPostgreSQL(DataTable dt, List<(string, string)> columnMappings, int timeout = 0)
        {
            try
            {
                // A separate connection, so the copy does not run on the shared connection or any
                // transaction begun on it.
                using (var connection = new NpgsqlConnection(CurrentSettings_v2.ConnectionString))
                {
                    connection.Open();

                    // Names are lowercased and quoted with embedded quotes doubled, so column Name
                    // is written as "name".
                    var columns = string.Join(", ", columnMappings.Select(m => $"\"{m.Item2.ToLower().Replace("\"", "\"\"")}\""));
                    var copyCommand = $"COPY \"{dt.TableName.ToLower().Replace("\"", "\"\"")}\" ({columns}) FROM STDIN";

                    using (var writer = connection.BeginTextImport(copyCommand))
                    {
                        // Each row becomes one COPY text line with values in mapping order,
                        // tab-separated and newline-terminated. The import completes when the
                        // writer is disposed at the end of the using block.
                        foreach (DataRow row in dt.Rows)
                        {
                            var sb = new System.Text.StringBuilder();
                            for (int i = 0; i < columnMappings.Count; i++)
                            {
                                if (i > 0) sb.Append('\t');
                                var value = row[columnMappings[i].Item1.ToLower()];
                                sb.Append(GetCopyValue(value));
                            }
                            sb.Append('\n');
                            writer.Write(sb.ToString());
                        }
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [QueryProvider.BulkPostgreSQL]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// NULL becomes \N, and numbers and dates use the invariant culture so no comma decimal
        /// separator appears.
        /// </summary>
        private string GetCopyValue(object value)
        {
            if (value == DBNull.Value)
                return "\\N";

            if (value is decimal d)
                return d.ToString(CultureInfo.InvariantCulture);

            if (value is double dd)
                return dd.ToString(CultureInfo.InvariantCulture);

            if (value is float f)
                return f.ToString(CultureInfo.InvariantCulture);

            if (value is DateTime dtm)
                return dtm.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture);

            if (value is DateTimeOffset dto)
                return dto.ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", CultureInfo.InvariantCulture);

            // Backslashes are escaped first so the ones added for tabs and line breaks are not
            // doubled; a tab inside a value is sent as a backslash and t.
            return value.ToString().Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private bool BulkMSSQL(DataTable dt, List<(string, string)> columnMappings, int timeout = 0)
        {
            try
            {
                // FireTriggers makes insert triggers on the destination table run for the copied
                // rows.
                using (var bulkCopy = new SqlBulkCopy(CurrentSettings_v2.ConnectionString, SqlBulkCopyOptions.FireTriggers))
                {
                    bulkCopy.DestinationTableName = dt.TableName;
                    bulkCopy.BulkCopyTimeout = timeout;

                    foreach (var mapping in columnMappings)
                    {
                        bulkCopy.ColumnMappings.Add(mapping.Item1, mapping.Item2);
                    }

                    bulkCopy.WriteToServer(dt);
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [QueryProvider.BulkMSSQL]", ELogStatus.Information, false, true);
                return false;
            }
        }

        public void Dispose()
        {
            // Clearing the field lets a later use of Connection create and open a fresh
            // connection.
            if (connection != null)
            {
                if (connection.State == ConnectionState.Open)
                    connection.Close();
                connection.Dispose();
                connection = null;
            }
        }
    }
}
