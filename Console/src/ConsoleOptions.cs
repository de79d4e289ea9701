/*
 * Holds process-wide settings in static properties that any part of the program can read or
 * change. These include the connection string, the database name and flags about the connected
 * server, which are empty until something assigns them. The query provider is created from
 * QueryFactory when the class is first touched. The SQL keyword list can be replaced at run time
 * and put back to its default with ResetKeywords.
 */
using Console.Services.Providers;
using System;

namespace Console
{
    public static class ConsoleOptions
    {
        public static bool isLanguageBg { get; set; } = false;

        public static string AppName { get; set; } = "App.json";

        public static bool isNoConfig { get; set; } = false;

        /// <summary>
        /// Null until assigned. ExecuteQuery opens a new connection with this value on every call,
        /// so it must be set before any query runs.
        /// </summary>
        public static string ConnectionString { get; set; }

        public static string DataBaseName { get; set; }

        /// <summary>
        /// Подключенная база - база MI (есть таблица ECRReceipts); ставится при подключении.
        /// </summary>
        public static bool isServiceMi { get; set; }

        public static string serverDbVersion { get; set; }

        public static string serverDbLanguage { get; set; }

        /// <summary>
        /// Created once by the static initializer when ConsoleOptions is first used. An exception
        /// there surfaces as a TypeInitializationException on that first use.
        /// </summary>
        public static ISystemQuery QueryProvider { get; set; } = QueryFactory.GetProvider();

        /// <summary>
        /// Replaceable as a whole. Code holding a reference to an earlier array keeps seeing that
        /// array's contents after a swap.
        /// </summary>
        public static string[] keywords { get; set; } = { "PROCEDURE", "ALL", "ALTER", "AND", "FOR", "AS", "ASC", "FROM", "BEGIN", "BETWEEN", "FUNCTION", "BULK",
                                                                        "GROUP", "RIGHT", "BY", "HAVING", "CASE", "IDENTITY", "CHECK", "CLOSE", "IF", "IN", "SELECT", "INNER", "INSERT", "INTO", "IS", "SET",
                                                                        "CONTAINS", "JOIN", "KEY", "CONVERT", "LEFT", "STATISTICS", "CREATE", "LIKE", "CROSS", "TABLE",
                                                                        "CURRENT", "MERGE", "NATIONAL", "THEN", "TO", "CURSOR", "NOT", "DATABASE", "NULL", "TRANSACTION",
                                                                        "DBCC", "TRIGGER", "DEALLOCATE", "OF", "TRUNCATE", "DECLARE", "OFF", "DELETE", "ON", "UNION","OPEN", "UNIQUE",
                                                                        "DESC", "UNPIVOT", "DISK", "UPDATE", "DISTINCT", "USE", "DROP", "OR", "VALUES", "DUMP", "ORDER", "ELSE", "OUTER", "VIEW",
                                                                        "END", "WHEN", "ESCAPE", "PIVOT", "WHERE", "EXCEPT", "WHILE", "EXEC", "WITH", "EXECUTE", "PRIMARY", "EXISTS", "PRINT", "WRITETEXT", "EXIT", "PROC"
                                                                    };

        /// <summary>
        /// Assigns a new array instead of changing the current one, so earlier references are
        /// unaffected. This list has to be kept identical to the initializer above by hand, because
        /// nothing shares the two copies.
        /// </summary>
        public static void ResetKeywords()
        {
            keywords = new string[] { "PROCEDURE", "ALL", "ALTER", "AND", "FOR", "AS", "ASC", "FROM", "BEGIN", "BETWEEN", "FUNCTION", "BULK",
                                                                        "GROUP", "RIGHT", "BY", "HAVING", "CASE", "IDENTITY", "CHECK", "CLOSE", "IF", "IN", "SELECT", "INNER", "INSERT", "INTO", "IS", "SET",
                                                                        "CONTAINS", "JOIN", "KEY", "CONVERT", "LEFT", "STATISTICS", "CREATE", "LIKE", "CROSS", "TABLE",
                                                                        "CURRENT", "MERGE", "NATIONAL", "THEN", "TO", "CURSOR", "NOT", "DATABASE", "NULL", "TRANSACTION",
                                                                        "DBCC", "TRIGGER", "DEALLOCATE", "OF", "TRUNCATE", "DECLARE", "OFF", "DELETE", "ON", "UNION","OPEN", "UNIQUE",
                                                                        "DESC", "UNPIVOT", "DISK", "UPDATE", "DISTINCT", "USE", "DROP", "OR", "VALUES", "DUMP", "ORDER", "ELSE", "OUTER", "VIEW",
                                                                        "END", "WHEN", "ESCAPE", "PIVOT", "WHERE", "EXCEPT", "WHILE", "EXEC", "WITH", "EXECUTE", "PRIMARY", "EXISTS", "PRINT", "WRITETEXT", "EXIT", "PROC"
                                                                    };
        }
    }
}
