namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Имена настроек, хранимых в таблице конфигурации
    /// </summary>
    public static class CurrentSettingNames_v2
    {
        /// <summary>
        /// Клиент по умолчанию (ID партнёра)
        /// </summary>
        public const string DefaultClient = "DefaultClient";
    }
}
