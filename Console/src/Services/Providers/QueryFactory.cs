namespace Console.Services.Providers
{
    /// <summary>
    /// Выбор поставщика запросов по типу базы данных: 0 - MSSQL, 1 - MSSQL LocalDB, 2 - PostgreSQL.
    /// </summary>
    public static class QueryFactory
    {
        public static int dbType { get; set; }

        /// <summary>
        /// Поставщик создаётся с текущей строкой подключения ConsoleOptions.ConnectionString.
        /// </summary>
        public static ISystemQuery GetProvider()
        {
            if (dbType == 2)
                return new PgSystemQueryProvider();
            return new SqlSystemQueryProvider();
        }

        public static int DataBaseType() => dbType;
    }
}
