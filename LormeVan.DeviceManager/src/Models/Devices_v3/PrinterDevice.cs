using LormeVan.BusinesLogic;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Фискальный регистратор (ККТ) или принтер чеков
    /// </summary>
    public class PrinterDevice : DeviceBase
    {
        public PrinterDevice()
        {
            GroupID = EDeviceType.FiscalPrint;
        }

        /// <summary>
        /// Организация, от имени которой печатаются чеки (0 - любая)
        /// </summary>
        public int OrganizationID { get; set; }

        /// <summary>
        /// Серийный номер ФР или ФН
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Система налогообложения (0 - любая)
        /// </summary>
        public int TaxSystem { get; set; }

        /// <summary>
        /// Тип оплаты, для которого используется устройство (0 - без привязки)
        /// </summary>
        public int PayType { get; set; }

        /// <summary>
        /// Тип чека: 0 - фискальный, 1 - служебный
        /// </summary>
        public int PrintType { get; set; }

        /// <summary>
        /// Шаблоны печати
        /// </summary>
        public string Template { get; set; }
        public string TemplateFixation { get; set; }
        public string TemplateGoodReceipt { get; set; }
        public string TemplateNotFiscal { get; set; }
        public string TemplatePrecheque { get; set; }
        public string TemplateService { get; set; }

        /// <summary>
        /// Имя системного принтера (для принтеров чеков)
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Кодовая страница
        /// </summary>
        public int CodePage { get; set; } = DeviceUiCatalog.DefaultCodePage;

        /// <summary>
        /// Ширина ленты (символов) и поля
        /// </summary>
        public int WidthPaper { get; set; } = 42;
        public int LeftMargin { get; set; }
        public int RightMargin { get; set; }

        /// <summary>
        /// Отрезать чек
        /// </summary>
        public bool IsCut { get; set; }

        /// <summary>
        /// Использовать только для нефискальной печати
        /// </summary>
        public bool IsNotFiscalPrint { get; set; }

        /// <summary>
        /// Печатать отчёты
        /// </summary>
        public bool IsPrintReport { get; set; }

        /// <summary>
        /// Только электронный чек при наличии email или телефона
        /// </summary>
        public bool IsElectronicReceipt { get; set; }

        /// <summary>
        /// Выгружать драйвер после операции
        /// </summary>
        public bool IsUnloadDriver { get; set; }

        /// <summary>
        /// Запрос на печать чека: 0 - не спрашивать, 1 - всегда, 2 - наличные, 3 - карта, 4 - ручной выбор
        /// </summary>
        public int AskPrint { get; set; }

        /// <summary>
        /// Кассир (если пусто - из карточки пользователя)
        /// </summary>
        public string CashierName { get; set; }
        public string CashierInn { get; set; }

        /// <summary>
        /// Отдел для передачи в банковский терминал
        /// </summary>
        public int DepartmentPOS { get; set; }

        /// <summary>
        /// ID POS терминала
        /// </summary>
        public string PosTerminalID { get; set; }

        /// <summary>
        /// Версия ФФД
        /// </summary>
        public string VersionFFD { get; set; }

        /// <summary>
        /// Связанное устройство
        /// </summary>
        public string LinkedGUID { get; set; }

        /// <summary>
        /// Группы товаров, передаваемые на печать (через запятую, пусто - все)
        /// </summary>
        public string GoodGroups { get; set; }
    }
}
