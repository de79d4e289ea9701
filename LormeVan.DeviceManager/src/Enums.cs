namespace LormeVan.DeviceManager
{
    /// <summary>
    /// Тип подключения устройства (значение ConnectType - индекс в списке типов подключения на формах)
    /// </summary>
    public static class e_ConnectType
    {
        /// <summary>
        /// COM-порт
        /// </summary>
        public const int Serial = 0;

        /// <summary>
        /// Сеть (HTTP/TCP)
        /// </summary>
        public const int Http = 1;
    }

    /// <summary>
    /// Способ передачи позиций чека в фискальный регистратор (индекс в списке способов печати)
    /// </summary>
    public enum EPrintType
    {
        PerItem = 0
    }

    /// <summary>
    /// Модели банковских терминалов
    /// </summary>
    public enum EPosModel
    {
        SberbankRF = 1,
        UCS = 2,
        POS_ATOL = 3,
        PBF = 4,
        EMV_SberbankRF = 5,
        SberBankOnline = 6,
        MERCHANT_TRANSACTIONS_2_0 = 7,
        POS_MEILG = 8,
        POS_NFC = 9,
        POS_OPLATI_BY = 10,
        VendronEndpoint = 11,
    }

    /// <summary>
    /// Драйверы устройств без собственного списка моделей
    /// </summary>
    public static class DriverEnum
    {
        /// <summary>
        /// Локальный модуль Честного знака
        /// </summary>
        public const int LMChz = 1;
    }

    /// <summary>
    /// Справочники, из которых выбираются данные для устройств (значения совпадают с ECodeDataType)
    /// </summary>
    public enum TypeOfData
    {
        Organization_v3 = 5,
    }

    /// <summary>
    /// Группы макросов шаблона чека (номер группы - номер пункта меню макросов)
    /// </summary>
    public enum GroupMacros
    {
        special = 0,
        partner = 1,
        user = 2,
        organization = 3,
        goods = 4,
        totals = 5,
        design = 6,
        other = 7,
        table = 8,

        /// <summary>
        /// Готовые макеты шаблона (в меню макросов не выводятся)
        /// </summary>
        clicheLayout = 9,
    }

    /// <summary>
    /// Элемент списка моделей/значений для форм
    /// </summary>
    public class DeviceItem
    {
        public int ID { get; set; }
        public string Name { get; set; }

        public DeviceItem(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
