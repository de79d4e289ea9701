namespace LormeVan.Modules.ObleVia
{
    /// <summary>
    /// Типы баз данных, для которых в модуле есть свой текст запросов
    /// </summary>
    public static class ConnectionProvider
    {
        /// <summary>
        /// PostgreSQL (значение CurrentSettings_v2.DatabaseType = 2): запросы в нижнем регистре с параметрами ":"
        /// </summary>
        public const int Fb = 2;
    }
}
