namespace LormeVan.BusinesLogic.API
{
    /// <summary>
    /// Бонусный сервис (UDS, SamoSale, RxLoyalty, Maxbonus)
    /// </summary>
    public interface IBonusService
    {
        /// <summary>
        /// Поиск клиента по коду, телефону или карте
        /// </summary>
        UniversalResponse GetPartner(string text, out ClientCommon clientCommon);
        /// <summary>
        /// Регистрация клиента
        /// </summary>
        UniversalResponse Registration(ClientCommon clientCommon);
        /// <summary>
        /// Изменение бонусов при оплате бонусами
        /// </summary>
        bool ChangeBonuses(decimal paySum);
    }
}
