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

        /// <summary>
        /// Изменение цены в операции
        /// </summary>
        public const string ChangePrice = "ChangePrice";

        /// <summary>
        /// Полная инвентаризация
        /// </summary>
        public const string FullInventory = "FullInventory";

        /// <summary>
        /// Скрывать закупочную цену
        /// </summary>
        public const string HideGoodPriceIn = "HideGoodPriceIn";

        /// <summary>
        /// Скрывать остатки
        /// </summary>
        public const string HideRealQuantity = "HideRealQuantity";

        /// <summary>
        /// Оплата по приходам (предоплата)
        /// </summary>
        public const string Prepay = "Prepay";

        /// <summary>
        /// Работа с отгрузкой
        /// </summary>
        public const string ShippedWork = "ShippedWork";

        /// <summary>
        /// Массовое изменение справочников
        /// </summary>
        public const string MassChangeDictionaries = "MassChangeDictionaries";
    }
}
