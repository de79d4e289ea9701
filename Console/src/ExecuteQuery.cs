/*
 * Runs one SQL statement on a new connection from ConsoleOptions.ConnectionString. It returns
 * ExecuteNonQuery's count, boxed, or null if opening or executing fails.
 */
using System.Data.SqlClient;
using System;

namespace Console
{
    public class ExecuteQuery
    {
        public object QueryNoResult(string query)
        {
            SqlConnection connection = new SqlConnection( ConsoleOptions.ConnectionString );

            try
            {
                connection.Open();
                return new SqlCommand(query, connection).ExecuteNonQuery();
            }
            catch
            {
                return null;
            }
            finally
            {
                connection.Close();
            }
        }
    }
}
