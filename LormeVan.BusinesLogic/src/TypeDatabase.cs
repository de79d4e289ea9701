namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Тип базы данных для настройки DatabaseType по умолчанию
    /// </summary>
    public static class TypeDatabase
    {
        /// <summary>
        /// Встроенная база данных рабочего места: здесь это PostgreSQL.
        /// </summary>
        public const int SQLite = (int)EDatabaseType.PostgreSQL;
    }
}
