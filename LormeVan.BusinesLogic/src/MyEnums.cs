using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
// ReSharper disable CommentTypo
// ReSharper disable InconsistentNaming

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Тип базы данных
    /// </summary>
    public enum EDatabaseType
    {
        /// <summary>
        /// Microsoft SQL Server
        /// </summary>
        MSSQL = 0,
        /// <summary>
        /// LocalDB (MS SQL Server Express)
        /// </summary>
        LocalDB = 1,
        /// <summary>
        /// PostgreSQL
        /// </summary>
        PostgreSQL = 2
    }

    /// <summary>
    /// Members have no explicit values, so None is 0 and WithLastMonth is 3. Adding a member
    /// anywhere except the end shifts any stored numbers.
    /// </summary>
    public enum EPeriodType
    {
        /// <summary>
        /// None is 0, so it is also the value of an uninitialized EPeriodType.
        /// </summary>
        None,
        OnlyCurrentMonth,
        OnlyLastMonth,
        WithLastMonth
    }

    /// <summary>
    /// The XmlEnum names are the numeric values written as text. XML serialization therefore writes
    /// "1" rather than "FiscalPrint", and renaming a member does not change stored XML. There is no
    /// member for 0 or 13, so default(EDeviceType) has no name.
    /// </summary>
    public enum EDeviceType
    {
        /// <summary>
        /// Фискальный регистратор
        /// </summary>
        [XmlEnum(Name = "1")] FiscalPrint = 1,

        /// <summary>
        /// Весы
        /// </summary>
        [XmlEnum(Name = "2")] Scale = 2,

        /// <summary>
        /// POS терминал
        /// </summary>
        [XmlEnum(Name = "3")] POS = 3,

        /// <summary>
        /// Принтер для печати этикеток
        /// </summary>
        [XmlEnum(Name = "4")] Printer = 4,

        /// <summary>
        /// Считыватель / сканер
        /// </summary>
        [XmlEnum(Name = "5")] ReaderScanner = 5,

        /// <summary>
        /// УТМ ЕГАИС
        /// </summary>
        [XmlEnum(Name = "6")] UTM = 6,

        /// <summary>
        /// Клиентский экран
        /// </summary>
        [XmlEnum(Name = "7")] DisplayClient = 7,

        /// <summary>
        /// ЭДО
        /// </summary>
        [XmlEnum(Name = "8")] EDO = 8,

        /// <summary>
        /// Контроллер
        /// </summary>
        [XmlEnum(Name = "9")] Controller = 9,

        /// <summary>
        /// ВЕТИС
        /// </summary>
        [XmlEnum(Name = "10")] VETIS = 10,

        /// <summary>
        /// Локальный модуль ЧЗ
        /// </summary>
        [XmlEnum(Name = "11")]
        LocalChz = 11,

        /// <summary>
        /// The XmlEnum name must stay equal to the numeric value, as it is for every other member.
        /// Otherwise XML written for this device will not read back as the same member.
        /// </summary>
        [XmlEnum(Name = "12")] DMDK = 12,

        /// <summary>
        /// Позволяет вывести значение выбранного реквизита на клиентский экран при работе с товарами.
        /// </summary>
        [XmlEnum(Name = "14")]
        Linked = 14, 

         /// <summary>
         /// ТСПИОТ
         /// </summary>
        [XmlEnum(Name = "15")]
        Tspiot = 15,

        /// <summary>
        /// Принтер для передачи электронной этикетки
        /// </summary>
        [XmlEnum(Name = "16")]
        EPD = 16,
    }

    /// <summary>
    /// Values are 0 through 4 in declaration order, because only Sale is given explicitly. Do not
    /// insert members in the middle if these numbers are stored.
    /// </summary>
    public enum ESettlementMode
    {
        Sale = 0,
        /// <summary>
        /// CreditTransfer is 1, CreditPayment is 2, Advance is 3 and Prepayment is 4.
        /// </summary>
        CreditTransfer,
        CreditPayment,
        Advance,
        Prepayment,
        GiveOut = 100, HandOver, // режимы окна расчётов (LormeVan.Modules.FrontOffice), в чек не передаются
    }

    /// <summary>
    /// Status values span negative, small and HTTP-like numbers. None is 0, so an unset status
    /// reads as None rather than Success or Error.
    /// </summary>
    public enum EStatusCode : int
    {
        /// <summary>
        /// Exception is the only negative value, so code can tell it apart with a "&lt; 0" check.
        /// </summary>
        Exception = -1,
        None = 0,
        Success = 1,
        Error = 2,
        Wait = 3,
        Message = 4,
        /// <summary>
        /// NotFound is 404, which matches the HTTP status code number. A cast from an int of 404
        /// yields NotFound.
        /// </summary>
        NotFound = 404,
    }

    /// <summary>
    /// Member names are Cyrillic identifiers. Because the first is set to 1, the rest are 2 through
    /// 5 in order, and 0 has no name.
    /// </summary>
    public enum ERoleName
    {
        /// <summary>
        /// Поддержка
        /// </summary>
        Поддержка = 1,
        /// <summary>
        /// Собственник
        /// </summary>
        Собственник,
        /// <summary>
        /// Администратор
        /// </summary>
        Администратор,
        /// <summary>
        /// Оператор
        /// </summary>
        Оператор,
        /// <summary>
        /// Консультант
        /// </summary>
        Консультант
    }

    public enum EPriceType
    {
        /// <summary>
        /// PriceIn is 0 and PriceOut is 1, so an uninitialized value means PriceIn.
        /// </summary>
        PriceIn,
        PriceOut
    }

    /// <summary>
    /// The Description text shows the expected layout of an input line, with ";" between fields.
    /// Barcode is 0, BarcodeQuantity is 1 and CodeQuantity is 2.
    /// </summary>
    public enum EDataType
    {
        /// <summary>
        /// Barcode is 0, so it is the default when nothing is chosen.
        /// </summary>
        [Description("Штрихкод")]
        Barcode,
        [Description("Штрихкод ; Количество")]
        BarcodeQuantity,
        [Description("Код товара ; Количество")]
        CodeQuantity
    }

    /// <summary>
    /// Действия с панелью быстрого доступа
    /// </summary>
    public enum EAdvPanelAction
    {
        /// <summary>
        /// Выход из учетного модуля 
        /// </summary>
        ExitFront,
        /// <summary>
        /// These members take their position as their number: ExitFront is 0, OpenEmployee is 1 and
        /// OpenDeviceManager is 2. Every member of this enum is implicit, so inserting or
        /// reordering shifts every later value.
        /// </summary>
        OpenEmployee,
        OpenDeviceManager,
        /// <summary>
        /// Обновление данных с сервера
        /// </summary>
        RefreshData,
        /// <summary>
        /// Открытие отложенных чеков
        /// </summary>
        OpenDeferReceipts,
        /// <summary>
        /// Открытие учета документов
        /// </summary>
        OpenDocuments,
        /// <summary>
        /// Очистка корзины от позиций
        /// </summary>
        ClearOperation,
        /// <summary>
        /// Открытие окна Карточка бутылки
        /// </summary>
        OpenBottle,
        /// <summary>
        /// Открытие окна Стоп-Лист
        /// </summary>
        OpenStopList,
        /// <summary>
        /// Открытие окна Списание/Начисление бонусов
        /// </summary>
        BonusesInOut,
        /// <summary>
        /// Открытие объекта "Записная книжка"
        /// </summary>
        OpenNote,
        /// <summary>
        /// Печать товарного чека
        /// </summary>
        PrintGoodReceipt,
        /// <summary>
        /// Удаление позиции
        /// </summary>
        DeleteRow,
        /// <summary>
        /// Сменить без выхода в меню
        /// </summary>
        ChangeUser,
        /// <summary>
        /// Возврат клиенту
        /// </summary>
        RefundClient,
        /// <summary>
        /// Видимость отчетов в фронте
        /// </summary>
        OpenReports,
        /// <summary>
        /// Окно бронирования
        /// </summary>
        OpenBooking,
        /// <summary>
        /// Приём заказов
        /// </summary>
        OpenOrderDone,
        /// <summary>
        /// ApplyLoyalitySystem is 18, OpenKeyboard is 19 and ShutdownPC is 20, counted from
        /// ExitFront as 0.
        /// </summary>
        ApplyLoyalitySystem,
        OpenKeyboard,
        ShutdownPC,
        /// <summary>
        /// Создать комплект
        /// </summary>
        CreateSet,
        /// <summary>
        /// открытие окна "Обработка заказов"
        /// </summary>
        OpenOrders,
        /// <summary>
        /// открытие окна информации "Об устройстве"
        /// </summary>
        OpenInformation,
        /// <summary>
        /// Устройства-краники
        /// </summary>
        OpenBeerTapControl,
        /// <summary>
        /// Банкет (обеды в офис)
        /// </summary>
        OpenBanquet,
        /// <summary>
        /// Перемещение
        /// </summary>
        Transfer,
        /// <summary>
        /// Переход в BackOffice
        /// </summary>
        ExitInBackOffice,
        /// <summary>
        /// Приемка от клиента
        /// </summary>
        ReceiptExpense,
        /// <summary>
        /// Открыть денежный ящик
        /// </summary>
        OpenDrawer,
        /// <summary>
        /// Расчет за день
        /// </summary>
        Settlement,
        FrontReport = 31, // отчёт фронта (FReports)
    }

    /// <summary>
    /// Сервис бонусной системы
    /// </summary>
    public enum EBonusesService
    {
        /// <summary>
        /// None is 0, so an unconfigured service reads as None. Value 2 is not defined, and a cast
        /// from 2 gives an unnamed value.
        /// </summary>
        None = 0,
        UDS = 1,
        /// <summary>
        /// Maxbonus is 3, not 2. The numbers are explicit and must not be renumbered in sequence.
        /// </summary>
        Maxbonus = 3,
        /// <summary>
        /// TelraTix
        /// </summary>
        TelraTix = 4,
        /// <summary>
        /// Самосейл Лайт
        /// </summary>
        SamoSale = 5,
        /// <summary>
        /// RxLoyalty is 6, the highest value here.
        /// </summary>
        RxLoyalty = 6
    }

    /// <summary>
    /// Действие при печати документа
    /// </summary>
    public enum EDocPrintActionType
    {
        /// <summary>
        /// По умолчанию
        /// </summary>
        Default = 1,

        /// <summary>
        /// Выборочно 
        /// </summary>
        Select = 2,

        /// <summary>
        /// Печать
        /// </summary>
        Print = 3
    }

    /// <summary>
    /// Признак обработки платежей
    /// </summary>
    public enum EPaymentTypeSign
    {
        /// <summary>
        /// 1 - полная предварительная оплата до момента передачи предмета расчета;
        /// </summary>
        FullPrepayment = 1,
        /// <summary>
        /// - частичная предварительная оплата до момента передачи предмета расчета;
        /// 
        /// </summary>
        PartialPrepayment = 2,
        /// <summary>
        /// - аванс;
        /// 
        /// </summary>
        Prepaid = 3,
        /// <summary>
        /// - полная оплата, в том числе с учетом аванса (предварительной оплаты) в момент передачи предмета расчета;
        /// 
        /// </summary>
        FullPay = 4,
        /// <summary>
        /// - частичная оплата предмета расчета в момент его передачи с последующей оплатой в кредит;
        /// 
        /// </summary>
        PartialPayCredit = 5,
        /// <summary>
        /// - передача расчета в кредит — передача предмета расчет без его оплаты в момент его передачи с последующей оплатой
        /// </summary>
        TransferOnCredit = 6,
        /// <summary>
        /// -оплата предмета расчета после его передачи с оплатой в кредит
        /// </summary>
        PayCredit = 7
    }

    /// <summary>
    /// Статусы документов
    /// </summary>
    public enum EDocStatusType
    {
        /// <summary>
        /// Не проведен и не сохранен в БД
        /// </summary>
        New = 0,

        /// <summary>
        /// Не определенный
        /// </summary>
        NotDefined = 1,

        /// <summary>
        /// Не проведен и сохранен в БД
        /// </summary>
        Draft = 2,

        /// <summary>
        /// Резерв
        /// </summary>
        Reserve = 3,

        /// <summary>
        /// Частично оплачен
        /// </summary>
        PartPay = 4,

        /// <summary>
        /// Полная оплата
        /// </summary>
        Pay = 5,

        /// <summary>
        /// Аннулирован
        /// </summary>
        Revoked = 6,

        /// <summary>
        /// Не оплачен
        /// </summary>
        NotPay = 7,

        /// <summary>
        /// Оплата не требуется
        /// </summary>
        NotNeedPay = 8,

        /// <summary>
        /// Оплата не требуется но есть потери
        /// </summary>
        PayLoss = 9,

        /// <summary>
        /// Проведен с переплатой
        /// </summary>
        Overpay = 10
    }

    /// <summary>
    /// Статус групп в Dictionary
    /// </summary>
    public enum EDictionaryStatus
    {
        /// <summary>
        /// Скрытые
        /// </summary>
        Hidden = 0,
        /// <summary>
        /// Доступные
        /// </summary>
        Available,
        /// <summary>
        /// Избранные
        /// </summary>
        Favourites,
        Draft = 3,
    }

    /// <summary>
    /// Действия с Чеками на отсрочку
    /// </summary>
    public enum EDeferReceiptPath
    {
        /// <summary>
        /// Сохранить текущие
        /// </summary>
        Backup,

        /// <summary>
        /// Очистить
        /// </summary>
        Clear,

        /// <summary>
        /// Создать новый
        /// </summary>
        New,
    }

    /// <summary>
    /// Показать/Скрыть/Согласовать доступ
    /// </summary>
    public enum EAccessType
    {
        /// <summary>
        /// AccessRequest is 0, so an uninitialized EAccessType asks for access rather than showing
        /// or hiding.
        /// </summary>
        AccessRequest = 0,

        /// <summary>
        /// Show is 1.
        /// </summary>
        Show = 1,

        /// <summary>
        /// Hide is 2.
        /// </summary>
        Hide = 2,
    }

    /// <summary>
    /// Изменение количества в позициях
    /// </summary>
    public enum EChangeQuantity
    {
        /// <summary>
        /// Изменение запрещено
        /// </summary>
        Forbidden,
        /// <summary>
        /// Изменение разрешено
        /// </summary>
        Allowed,
        /// <summary>
        /// Изменение разрешено кроме позиций по весу
        /// </summary>
        AllowedExceptWeight,
    }

    /// <summary>
    /// Добавление использованной марки
    /// </summary>
    public enum EAddUsedMark
    {
        /// <summary>
        /// Forbidden is 0, so the default is to forbid adding a used mark.
        /// </summary>
        Forbidden,
        /// <summary>
        /// Allowed is 1.
        /// </summary>
        Allowed,
        /// <summary>
        /// AllowedWithAccess is 2. The mark may be added only when access is granted.
        /// </summary>
        AllowedWithAccess,
    }

    /// <summary>
    /// Действия с чеками на отсрочку на предоплату и на заказ 
    /// </summary>
    public enum ECheckDeferReceipts
    {
        /// <summary>
        /// Disabled is 0. Cleanup of deferred receipts is off unless a value is set.
        /// </summary>
        Disabled = 0,
        /// <summary>
        /// Чеки на отсрочку, будут остаток дня находиться в БД
        /// </summary>
        OnlyClose = 1,
        /// <summary>
        /// Чеки на отсрочку будут при Z-отчёте удалятся из БД
        /// </summary>
        OnlyReportZ = 2,
        /// <summary>
        /// Чеки на отсрочку будут удалятся из БД при закрытии окна(в случае, если чек не на предоплату) и при Z-отчёте 
        /// </summary>
        CloseAndReportZ = 3,
    }

    /// <summary>
    /// Тип панели 
    /// </summary>
    public enum EPanelType
    {
        /// <summary>
        /// Info is 0 and is the default panel type.
        /// </summary>
        Info,
        /// <summary>
        /// OK is 1.
        /// </summary>
        OK,
        /// <summary>
        /// YesNo is 2.
        /// </summary>
        YesNo,
    }

    /// <summary>
    /// Типы сообщений 
    /// </summary>
    public enum EMessageType
    {
        /// <summary>
        /// None is 0, so a message with no type set is None.
        /// </summary>
        None,
        /// <summary>
        /// Close is 1.
        /// </summary>
        Close,//Закрытие фронта
        /// <summary>
        /// Marketing is 2.
        /// </summary>
        Marketing, //Маркетинговое сообщение
    }

    /// <summary>
     /// Контроллеры при работе с торг. оборудованием
     /// </summary>
    public enum EModelController
    {
        /// <summary>
        /// Microinvest
        /// </summary>
        [Description("Microinvest")]
        Microinvest = 1,
        /// <summary>
        /// фиктивный контроллер
        /// не реальный контроллер
        /// </summary>
        [Description("Фиктивный контроллер")]
        MiDaysController = 3,
        LogicBoy = 4,
        MetkaChecker = 5,
    }

    /// <summary>
    /// название модели решающего устройства 
    /// </summary>
    public enum EModelDevice
    {
        /// <summary>
        /// драйвер АТОЛ ДТО 5.8.14 и ниже (драйвер 5.8)
        /// </summary>
        ATOLDTO8 = 1,

        /// <summary>
        /// Штрих-М    
        /// </summary>
        ShtrihM = 2,

        /// <summary>
        /// Драйвер ПОРТ
        /// </summary>
        Port = 3,

        /// <summary>
        /// Драйвер Incotex-F (32 бит)
        /// </summary>
        Incotex119 = 4,

        /// <summary>
        /// Драйвер Титан-А (F) (32 бит)
        /// </summary>
        TitanA = 5,

        /// <summary>
        /// Драйвер ВикиПринт (А) (32 бит)
        /// </summary>
        VikiPrint = 6,

        /// <summary>
        /// драйвер АТОЛ ДТО 10 и выше (драйвер 10)
        /// </summary>
        ATOLDTO10 = 7,

        /// <summary>
        /// тестировочный
        /// </summary>
        StandartPrinter = 8,

        /// <summary>
        /// Драйвер Инкотекс Феникс (А,Ф,ФА)(32-бита)
        /// </summary>
        Incotex185 = 9,

        /// <summary>
        /// Драйвер Атол Alpha-F 1.6 и выше (32-бита)
        /// </summary>
        AlphaF = 10,

        /// <summary>
        /// Драйвер Феликс-РМФ/ПТК-707 (РМФ)(32-бита)
        /// </summary>
        FeliksRMF = 11,

        /// <summary>
        /// АТОЛ ВЕБ-Сервер (32-бита)
        /// </summary>
        ATOLWEBServer = 12,

        /// <summary>
        /// тестировочный на 80 мм.
        /// </summary>
        StandartPrinter80 = 13,

        /// <summary>
        /// EscPos протокол
        /// </summary>
        EpsonEscPos = 14,

        /// <summary>
        /// Драйвер для тестов (32-бита)
        /// </summary>
        FakeDevice = 15,

        /// <summary>
        /// Драйвер для Казахстана (32-бита)
        /// </summary>
        PortKZ = 16,

        /// <summary>
        /// iKassa (казахстан) Тсервер
        /// </summary>
        iKassa_Tsrv = 17,

        /// <summary>
        /// С выгрузкой в PDF (32-бита)
        /// </summary>
        MiDaysPDF = 18,

        /// <summary>
        /// Атол Alpha-F версии-ФФД 1.05 драйвер
        /// </summary>
        AlphaFfd105 = 19,

        /// <summary>
        /// Драйвер для Казахстана (32-бита)
        /// </summary>
        Kassatka = 20,

        /// <summary>
        /// НЕВА - Белоруссия
        /// </summary>
        NEVA = 21,

        /// <summary>
        /// iKassa (казахстан) версия SmartX
        /// </summary>
        iKassa_SmartX = 22,

        /// <summary>
        /// Daisy GE
        /// </summary>
        DaisyGE = 23,

        /// <summary>
        /// Онлайнкаса-4 (Белоруссия)
        /// </summary>
        OnlineKassa4ek = 24,

        /// <summary>
        /// Vikiprint-Driver ФФД 1.05
        /// </summary>
        VikiDriver = 25,

        /// <summary>
        /// Штрих -Обычный, смартпос
        /// </summary>
        ShtrihSmartposF = 26,

        /// <summary>
        /// kassa-cloud
        /// </summary>
        KassaCloud = 27,

        /// <summary>
        /// Онлайнкаса-4 (Белоруссия) версий 2
        /// </summary>
        OnlineKassa4ek_v2 = 28,

        /// <summary>
        /// iKassa (казахстан) Тсервер версии 2
        /// </summary>
        iKassa_Tsrv_v2 = 29,

        /// <summary>
        /// iKassa (казахстан) версия SmartX версии 2
        /// </summary>
        iKassa_SmartX_v2 = 30,

        /// <summary>
        /// R2 Electro (Белоруссия)
        /// </summary>
        R2Electro = 31,

        /// <summary>
        /// Драйвер Прим (32 бит)
        /// </summary>
        Prim = 32,

        /// <summary>
        /// ePOS
        /// </summary>
        EPOS = 33,
        ATOLClientDrv = 100,
        ATOLFPRINTAIR = 101,
        Alpha = 102,
        Astra10 = 103,
        DreamkasF = 104,
        DreamkasNotF = 105,
        FprnM45 = 106,
        IKassa2 = 107,
        IKassaOnline = 108,
        IKassaOnline2 = 109,
        INCOTEXM = 110,
        IncotexFireFox = 111,
        IncotexMarket = 112,
        POSNET = 113,
        PortLight = 114,
        PostIKassaHttpClient = 115,
        PostIKassaOnlineHttpClient = 116,
        PostOnline = 117,
        PostOnline10Inter = 118,
        SchetmashSignal = 119,
        ScriptRuby = 120,
        ShtrihSmartposPro = 121,
        SpriteServer = 122,
        TTk0144 = 123,
        TestEmulator = 124,
        TestEmulatorPlus = 125,
    }

    /// <summary>
    /// название модели решающего торгового устройства (весы)
    /// </summary>
    public enum EModelScale
    {
        /// <summary>
        /// фейк весы
        /// </summary>
        [Description("Фиктивные весы")]
        MiDaysScale = 0,
        /// <summary>
        /// "CAS AD"
        /// </summary>
        [Description("CAS AD")]
        CAS_AD = 1,
        /// <summary>
        /// "CAS LP 1.6"
        /// </summary>
        [Description("CAS LP 1.6")]
        CAS_LP16 = 7,
        /// <summary>
        /// "CAS CL5000"
        /// </summary>
        [Description("CAS CL5000")]
        CAS_CL5000 = 14,
        /// <summary>
        /// "CAS CL5000J Static Memory"
        /// </summary>
        [Description("CAS CL5000J Static Memory")]
        CAS_CL5000J_Static = 16,
        /// <summary>
        /// "CAS CL5000J Dynamic Memory"
        /// </summary>
        [Description("CAS CL5000J Dynamic Memory")]
        CAS_CL5000J_Dynamic = 17,
        /// <summary>
        /// "CAS CL3000/5000D"
        /// </summary>
        [Description("CAS CL3000/5000D")]
        CAS_CL3000_5000D = 18,
        /// <summary>
        /// Digi_CSV is 8 and has no Description attribute, unlike most of its neighbours.
        /// MertechErPrint is the same. Members are listed out of numeric order, so the position in
        /// the list means nothing, and the explicit numbers are what is stored.
        /// </summary>
        Digi_CSV = 8,
        /// <summary>
        /// "MAS MR1/MR1P"
        /// </summary>
        [Description("MAS MR1/MR1P")]
        MAS_MR1 = 19,
        /// <summary>
        /// "Mettler Toledo Tiger (однострочный)"
        /// </summary>
        [Description("Mettler Toledo Tiger (однострочные)")]
        Mettler_Toledo_Tiger_1line = 13,
        /// <summary>
        /// "Mettler Toledo Tiger (двухстрочные)"
        /// </summary>
        [Description("Mettler Toledo Tiger (двухстрочные)")]
        Mettler_Toledo_Tiger = 11,
        /// <summary>
        /// драйвер "МАССА-К Протокол #2"
        /// </summary>
        [Description("МАССА-К МК (протокол #2)")]
        MASSA_K_MK = 2,
        /// <summary>
        /// драйвер "МАССА-К Протокол 1С"
        /// </summary>
        [Description("МАССА-К МК (протокол 1С)")]
        MASSA_K_MK_1C = 12,
        /// <summary>
        /// Драйвер "Штрих-М НВ POS2"
        /// </summary>
        [Description("ШТРИХ (POS2)")]
        SHTRIH_POS2 = 3,
        /// <summary>
        /// Драйвер "Штрих-М НВ Печать формы"
        /// </summary>
        [Description("ШТРИХ ПРИНТ")]
        SHTRIH_PRINT = 9,
        /// <summary>
        /// Драйвер "Штрих-М ВЕС Печать формы"
        /// </summary>
        [Description("ШТРИХ ПРИНТ (ВЕС)")]
        SHTRIH_PRINT_WEIGHT = 15,
        /// <summary>
        /// "Штрих-М PC-200"
        /// </summary>
        [Description("ШТРИХ ПРИНТ (PC-200)")]
        SHTRIH_PRINT_PC200 = 20,
        /// <summary>
        /// драйвер "АТОЛ MARTA"
        /// </summary>
        [Description("АТОЛ MARTA")]
        ATOL_MARTA = 4,
        /// <summary>
        /// драйвер "МАССА-К ВПМ"
        /// </summary>
        [Description("МАССА-К ВПМ")]
        MASSA_K_VPM = 5,
        /// <summary>
        /// Драйвер "МАССА-K R Протокол #1+"
        /// </summary>
        [Description("МАССА-К R")]
        MASSA_K_R = 10,
        /// <summary>
        /// Меркурий 315
        /// </summary>
        [Description("Меркурий 315")]
        Mercury_315 = 6,
        /// <summary>
        /// IKC МАРКЕТ-МБ2
        /// </summary>
        [Description("IKC-МАРКЕТ")]
        IKC_MARKET = 21,

        /// <summary>
        /// Mertech Erprint
        /// </summary>
        MertechErPrint = 22,

        /// <summary>
        /// Rongta RLS1100
        /// </summary>
        [Description("Rongta RLS1100")]
        RongtaRls = 23,
        Acom = 100,
        AtolSmartShell2 = 101,
        CASType_II = 102,
        Cas_ER = 103,
        Dialog06 = 104,
        Gvai = 105,
        Hprt = 106,
        MassaKUSB = 107,
        MassaK_NT = 108,
        MassaK_PC = 109,
        MassaRWeight = 110,
        OFD_Product_Hub = 111,
        SMTP2 = 112,
        ScalesDriver = 113,
        ShtrihWeight = 114,
        ShtrihWeightCom = 115,
        SmartR = 116,
        SmartShell2 = 117,
        UniversalDriverExchange = 118,
        Virtual = 119,
    }

    /// <summary>
    /// название модели дисплея
    /// </summary>
    public enum EModelDisplayClient
    {
        /// <summary>
        /// АТОЛ PD2800 (EPSON)
        /// </summary>
        [Description("АТОЛ PD2800 (EPSON)")]
        ATOL_PD2800 = 1,
        /// <summary>
        /// Mertech QR-Pay
        /// </summary>
        [Description("MERTECH QR-PAY")]
        MertechQrPay = 2,
        /// <summary>
        /// Nixdorf BA63
        /// </summary>
        [Description("Nixdorf BA63")]
        Nixdorf_BA63 = 7,
        /// <summary>
        /// FlyTech FP73 (DSP800)
        /// </summary>
        [Description("Flytech FP73 (DSP800)")]
        Flytech_FP73 = 5,
        /// <summary>
        /// Posiflex PD-XX00 (Epson)
        /// </summary>
        [Description("Posiflex PD-XX00 (Epson)")]
        Posiflex_PDXX00 = 6,
        /// <summary>
        /// POS Center PCP220
        /// </summary>
        [Description("POS Center PCP220")]
        PosCenterPCP220 = 8,
        /// <summary>
        /// ШТРИХ-Т D3
        /// </summary>
        [Description("ШТРИХ-Т D3")]
        SHTRIH_T_D3 = 3,
        /// <summary>
        /// фейк дисплей
        /// </summary>
        [Description("Фиктивный дислей")]
        MiDaysDisplay = 4,
        CD5220 = 100,
        CD7220 = 101,
        FPrint_VFD220 = 102,
        MERTECH = 103,
        NT300 = 104,
        TeltarexQR = 105,
        VFD_Standart_199 = 106,
        ViTA_V200 = 107,
    }

    /// <summary>
    /// Протоколы ТСПИОТ 
    /// </summary>
    public enum EModelTspiot
    {
        /// <summary>
        /// ТСПИОТ Эквайринг Сбербанка
        /// </summary>
        ESP = 0,
    }

    /// <summary>
    /// Типы товаров для печати на торговых устройствах
    /// </summary>
    public enum EGoodPrintType
    {
        /// <summary>
        /// Фискальный принтер
        /// </summary>
        FiscalPrinter = 1,
        /// <summary>
        /// подразумевается, что обычный
        /// </summary>
        Printer = 2,

    }

    /// <summary>
    /// Режим быстрого поиска во фронте
    /// </summary>
    public enum EFastSearchFront
    {
        /// <summary>
        /// None is 0, SimpleFirstSymbol is 1, List is 2, Buttons is 3 and ListFirstSymbol is 4.
        /// They are implicit, so order matters.
        /// </summary>
        None,
        /// <summary>
        /// SimpleFirstSymbol is 1.
        /// </summary>
        SimpleFirstSymbol,
        /// <summary>
        /// List is 2.
        /// </summary>
        List,
        /// <summary>
        /// Buttons is 3.
        /// </summary>
        Buttons,
        /// <summary>
        /// ListFirstSymbol is 4. New modes belong after it to keep existing numbers.
        /// </summary>
        ListFirstSymbol,
    }

    /// <summary>
    /// Действие, если товар не найден
    /// </summary>
    public enum EOptionForNotFindGood
    {
        /// <summary>
        /// OpenDicitonary is 0, so it is the default action. Its misspelt name is the identifier
        /// other code uses.
        /// </summary>
        OpenDicitonary,
        /// <summary>
        /// ShowMessage is 1.
        /// </summary>
        ShowMessage,
        /// <summary>
        /// FastCreateGood is 2.
        /// </summary>
        FastCreateGood,
    }


    /// <summary>
    /// Тип формы 
    /// </summary>
    public enum EFormMethod
    {
        /// <summary>
        /// Values start at 1, so 0 has no name and default(EFormMethod) matches no member.
        /// </summary>
        OperType = 1,
        PayType = 2,
        TaxSystem = 3,
        /// <summary>
        /// MultiOperType is 4.
        /// </summary>
        MultiOperType = 4,
        OperTypeImport = 5,
        /// <summary>
        /// VatGroup is 6, the highest value.
        /// </summary>
        VatGroup = 6
    }

    /// <summary>
    /// Коды валют
    /// </summary>
    public enum ECurrencyCode
    {
        /// <summary>
        /// 643 and 981 are ISO 4217 numeric currency codes, so the value can be compared with such
        /// codes directly.
        /// </summary>
        Russia = 643,
        /// <summary>
        /// 981 is the ISO 4217 numeric code for the Georgian lari.
        /// </summary>
        Georgia = 981
    }

    /// <summary>
    /// Режим работы программы
    /// </summary>
    public enum EFrontMode
    {
        // Магазин - продажа товаров через фронт
        Shop = 1,
        // Доставка - продажа товаров через заказы, при которой есть клиенты, которым нужно выдавать товары с сопровождающей информацией
        OnDelivery = 2,
        /// <summary>
        /// Restaurant is 3. There is no 0, so an uninitialized EFrontMode matches no member.
        /// </summary>
        Restaurant = 3,
        /// <summary>
        /// AtGame is 4.
        /// </summary>
        AtGame = 4
    }

    /// <summary>
    /// Standart is 0 and the default. SecondHand is 1 and ServiceCenter is 2.
    /// </summary>
    public enum EGeneralMethodOfWork
    {
        /// <summary>
        /// The spelling "Standart" is the identifier other code uses.
        /// </summary>
        Standart = 0,
        /// <summary>
        /// SecondHand is 1.
        /// </summary>
        SecondHand,
        /// <summary>
        /// ServiceCenter is 2.
        /// </summary>
        ServiceCenter
    }

    /// <summary>
    /// Способ расчёта цены закупки
    /// </summary>
    public enum EOptionPriceInMethod
    {
        /// <summary>
        /// LastPriceIn is 0 and so the default method.
        /// </summary>
        LastPriceIn = 0,
        /// <summary>
        /// AveragePriceIn is 1.
        /// </summary>
        AveragePriceIn,
    }

    /// <summary>
    /// Standart is 0 and the default. WithoutAttachments is 1.
    /// </summary>
    public enum EProductionMethod
    {
        /// <summary>
        /// Standart is 0.
        /// </summary>
        Standart,
        /// <summary>
        /// WithoutAttachments is 1.
        /// </summary>
        WithoutAttachments
    }

    /// <summary>
    /// Открытие объекта на первом экране
    /// </summary>
    public enum EStartModule
    {
        /// <summary>
        /// Стартовый экран
        /// </summary>
        StartScreen = 0,
        /// <summary>
        /// Магазин
        /// </summary>
        Shop = 1,
        /// <summary>
        /// EGAIS
        /// </summary>
        EGAIS = 100,
        /// <summary>
        /// Кухонный монитор
        /// </summary>
		CookMonitor = 2,
        /// <summary>
        /// Мобильный самообслуживание
        /// </summary>
		SelfService = 3
    }

    /// <summary>
    /// Обновление цен
    /// </summary>
    public enum ERefreshPriceType
    {
        /// <summary>
        /// не обновлять цены
        /// </summary>
        Disabled = 0,
        /// <summary>
        /// После операции
        /// </summary>
        AfterOperation,
        /// <summary>
        /// При простое
        /// </summary>
        Idle,
        /// <summary>
        /// При смене пользователя
        /// </summary>
        ChangeUser
    }

    /// <summary>
    /// Действия с кнопкой[Z] Фиск.Отчёта в главном фронте
    /// </summary>
    public enum EFiscalReport
    {
        /// <summary>
        /// Disabled is 0, so the [Z] button is off unless set.
        /// </summary>
        Disabled = 0,
        /// <summary>
        /// EnabledWithPrint is 1.
        /// </summary>
        EnabledWithPrint = 1,
        /// <summary>
        /// EnabledWithQuestion is 2.
        /// </summary>
        EnabledWithQuestion = 2
    }

    /// <summary>
    /// Статус работы с бонусной системой в Front-Office 
    /// </summary>
    public enum ELoyaltyTypeStart
    {
        /// <summary>
        /// настройка для всей программы МиДэйс
        /// </summary>
        All = 0,
        /// <summary>
        /// FrontOffice
        /// </summary>
        FrontOffice,
        /// <summary>
        /// BackOffice
        /// </summary>
        BackOffice,
        Preview = 3,
    }

    /// <summary>
    /// Открываемый модуль
    /// </summary>
    public enum EDocOpen
    {
        /// <summary>
        /// Ничего не открывать из списка
        /// </summary>
        Default,
        /// <summary>
        /// ФРОНТ
        /// </summary>
        Shop,

        /// <summary>
        /// LabelManager - менеджер печати этикеток
        /// </summary>
        LabelManager,
        ReceiptReturn = 3,
        Selected = 4, OnlyForSelect = 5, // назначения списка документов в CylaRen (выбор документа)
    }

    /// <summary>
    /// Причина печати
    /// </summary>
    public enum EPrintingReason
    {
        /// <summary>
        /// None is 0 and is the reason for an uninitialized value.
        /// </summary>
        None = 0,
        /// <summary>
        /// DeletePosition is 1.
        /// </summary>
        DeletePosition = 1,
        /// <summary>
        /// RemoveOrder is 2.
        /// </summary>
        RemoveOrder = 2,
        /// <summary>
        /// FixingPosition is 3.
        /// </summary>
        FixingPosition = 3
    }

    /// <summary>
    /// Знак
    /// </summary>
    public enum ESign
    {
        /// <summary>
        /// Ноль - неизвестный тип
        /// </summary>
        Zero = 0,

        /// <summary>
        /// Плюс - положительные
        /// </summary>
        Plus = 1,

        //минус - Отрицательные
        Minus = -1,
    }

    /// <summary>
    /// Кнопки в окне сообщения
    /// </summary>
    public enum EDialogResult
    {
        /// <summary>
        /// These values equal System.Windows.Forms.DialogResult.OK, Cancel and Yes (1, 2 and 6), so
        /// a cast between the two enums keeps the meaning. No and the other buttons have no member
        /// here.
        /// </summary>
        OK = 1,
        /// <summary>
        /// Cancel is 2, the same as DialogResult.Cancel.
        /// </summary>
        Cancel = 2,
        /// <summary>
        /// Yes is 6, the same as DialogResult.Yes.
        /// </summary>
        Yes = 6,
    }

    /// <summary>
    /// Тип кода маркировки
    /// </summary>
    public enum EMarkCodeType : int
    {
        // 0 - неизвестный тип
        None = 0,
        // 1 - УКЗ
        UKZ = 1,
        // 29 - МИ
        Mark = 29,
        // 30 - МИ Молоко без GS
        MilkNotSymbol30 = 30,
        // 32 - МИ Молоко без GS
        MilkNotSymbol32 = 32,
        // 37 - МИ Вода без GS
        WaterWithoutSymbolGS = 37,
        // 52 - МИ упаковки без GS
        MarkBoxNotSymbol = 52,
        // 54 - МИ упаковки
        MarkBox = 54,
        // 127 - МИ Обувь штучная без GS
        MarkShoesNotSymbol = 127,
        // 129 - МИ Обувь штучная
        MarkShoes = 129,
        // 130 - МИ Обувь штучная (полный код)
        MarkShoesFull = 130,
        // 68 - Акцизная марка (устаревший формат)
        ExciseOld = 68,
        // 150 - Акцизная марка
        Excise = 150,
        // 60 - Шубы
        Fur = 60,
        // 16 - Ювелирные изделия
        Jewelry = 16,
        // 83 - Произвольный код
        Common = 83,
        EAN_8 = 200,
        EAN_13 = 201,
        EAN_14 = 202,
        EAN_128 = 203,
        GS1_DataMatrix_1_5 = 204,
        GS1_DataMatrix_2005_v21 = 205,
        GS1_DataMatrix_carton = 206,
        Meat_GS1_DataMatrix_1_5 = 207,
        SHZN_14_with_letters = 208,
        SHZN_20_XXXX_with_letters_or_digits = 209,
        SHZN_28 = 210,
        Tobac_GS1_DataMatrix_1_5 = 211,
        Water_GS1_DataMatrix_1_5 = 212,
    }

    /// <summary>
    /// Cancel is 0, so an uninitialized order status reads as Cancel, not New. The values are
    /// explicit and sequential from 0 to 13.
    /// </summary>
    public enum EOrderStatus
    {
        /// <summary>
        /// Being 0, Cancel is also what a failed or missing numeric read turns into.
        /// </summary>
        Cancel = 0,

        /// <summary>
        /// New is 1.
        /// </summary>
        New = 1,

        /// <summary>
        /// Preparing is 2. PreparingEnd is 8, not 3.
        /// </summary>
        Preparing = 2,

        /// <summary>
        /// Delivery is 3.
        /// </summary>
        Delivery = 3,

        /// <summary>
        /// DeliveryEnd is 4.
        /// </summary>
        DeliveryEnd = 4,

        /// <summary>
        /// Close is 5. EOrderItemStatus.Close has the same number.
        /// </summary>
        Close = 5,

        /// <summary>
        /// PreReceipt is 6, but 6 in EOrderItemStatus is Issued. Casting between the two enums by
        /// number changes meaning here.
        /// </summary>
        PreReceipt = 6,

        /// <summary>
        /// Splitting is 7.
        /// </summary>
        Splitting = 7,

        /// <summary>
        /// PreparingEnd is 8.
        /// </summary>
        PreparingEnd = 8,
        
        /// <summary>
        /// Reserved is 9.
        /// </summary>
        Reserved = 9,

        /// <summary>
        /// Cleaning is 10.
        /// </summary>
        Cleaning = 10,

        /// <summary>
        /// Used is 11.
        /// </summary>
        Used = 11,
        
        /// <summary>
        /// UsedPlay is 12.
        /// </summary>
        UsedPlay = 12,
        
        /// <summary>
        /// UsedPrepaidPlay is 13, the highest value.
        /// </summary>
        UsedPrepaidPlay = 13,
        Хутор = 14, Кухня = 15, // цвета карточки в CyviMex, таких статусов заказы не получают
    }

    /// <summary>
    /// Item statuses use only 0, 1, 5 and 6. Values 2 through 4 have no name.
    /// </summary>
    public enum EOrderItemStatus
    {
        /// <summary>
        /// Cancel is 0, so an uninitialized item status reads as Cancel.
        /// </summary>
        Cancel = 0,

        /// <summary>
        /// New is 1.
        /// </summary>
        New = 1,

        /// <summary>
        /// Close is 5, the same number as EOrderStatus.Close.
        /// </summary>
        Close = 5,

        /// <summary>
        /// Issued is 6, which is PreReceipt in EOrderStatus.
        /// </summary>
        Issued = 6,
    }

    /// <summary>
    /// Печать этикетки после выбора товара
    /// </summary>
    public enum EPrintLabelAfterSelectGood
    {
        /// <summary>
        /// Отключить печать этикетки
        /// </summary>
        Disabled = 0,

        /// <summary>
        /// Для Товаров по весу
        /// </summary>
        WeightOnly = 1,

        /// <summary>
        /// Для Товаров по штuке
        /// </summary>
        PieceOnly = 2,

        /// <summary>
        /// Для всех товаров
        /// </summary>
        All = 3,
    }

    /// <summary>
    /// Тип примечания
    /// </summary>
    public enum ENoteType
    {
        /// <summary>
        /// Default is 0, Discount is 1, DeletePosition is 2, PollClient is 3, Position is 4 and
        /// ChangeText is 5. All are implicit.
        /// </summary>
        Default,
        /// <summary>
        /// Discount is 1.
        /// </summary>
        Discount,
        /// <summary>
        /// DeletePosition is 2.
        /// </summary>
        DeletePosition,
        /// <summary>
        /// PollClient is 3.
        /// </summary>
        PollClient,
        /// <summary>
        /// Position is 4. New members belong after ChangeText to keep these numbers.
        /// </summary>
        Position,
        /// <summary>
        /// Удаляет старое примечание из чека и добавляет новое
        /// </summary>
        ChangeText,
    }

    /// <summary>
    /// Explicit values from 1 to 11 with no 0, so default(EPriceRule) has no name.
    /// </summary>
    public enum EPriceRule
    {
        /// <summary>
        /// ChangePrice is 1.
        /// </summary>
        ChangePrice = 1,
        /// <summary>
        /// QuantityRow is 2.
        /// </summary>
        QuantityRow = 2,
        /// <summary>
        /// ChangeDiscount is 3.
        /// </summary>
        ChangeDiscount = 3,
        /// <summary>
        /// NumberRange is 4.
        /// </summary>
        NumberRange = 4,
        /// <summary>
        /// DateRange is 5.
        /// </summary>
        DateRange = 5,
        /// <summary>
        /// TimeRange is 6.
        /// </summary>
        TimeRange = 6,
        /// <summary>
        /// ChangeBonuses is 7.
        /// </summary>
        ChangeBonuses = 7,
        /// <summary>
        /// TurnoverSum is 8.
        /// </summary>
        TurnoverSum = 8,
        /// <summary>
        /// StaticText is 9.
        /// </summary>
        StaticText = 9,
        /// <summary>
        /// DaysOfWeeks is 10.
        /// </summary>
        DaysOfWeeks = 10,
        /// <summary>
        /// SumDoc is 11, the highest value.
        /// </summary>
        SumDoc = 11,
    }

    /// <summary>
    /// Типы операций
    /// </summary>
    public enum ECodeOperationType
    {
        /// <summary>
        /// 0 - Тип не задан
        /// </summary>
        None = 0,
        /// <summary>
        /// 1 - Закупка
        /// </summary>
        Purchase = 1,
        /// <summary>
        /// 2 - Продажа
        /// </summary>
        Sale = 2,
        /// <summary>
        /// 3 - Списание
        /// </summary>
        Waste = 3,
        /// <summary>
        /// 4 - Инвентаризация
        /// </summary>
        Inventory = 4,
        /// <summary>
        /// 5 - Производство
        /// </summary>
        Production,
        /// <summary>
        /// 7 - Перемещение
        /// </summary>
        Transfer = 7,
        /// <summary>
        /// 8 - Поступление по перемещению
        /// </summary>
        TransferIn,
        /// <summary>
        /// 11 - Возврат на базу
        /// </summary>
        WriteOff = 11,
        /// <summary>
        /// 12 - Заявка поставщику
        /// </summary>
        RequestSupplier = 12,
        /// <summary>
        /// 13 - Счет
        /// </summary>
        Invoice = 13,
        /// <summary>
        /// 19 - Заявка покупателя
        /// </summary>
        OrderClient = 19,
        /// <summary>
        /// 22 - Резерв продажи
        /// </summary>
        ReserveSale = 22,
        /// <summary>
        /// 24 - Разделка
        /// </summary>
        Cutting = 24,
        /// <summary>
        /// 34 - Возврат покупателя
        /// </summary>
        RefundClient = 34,
        /// <summary>
        /// 39 - Возврат поставщику
        /// </summary>
        RefundSupplier = 39,
        /// <summary>
        /// 77 - ЕГАИС Транспортная накладная
        /// </summary>
        EgaisTransfer = 77,
        /// <summary>
        /// 88 - ЕГАИС Поступление
        /// </summary>
        EgaisTransferIn = 88,
        /// <summary>
        ///224 - Разделка Сборочный комплект
        /// </summary>
        CuttingPreparingSet = 224,
        /// <summary>
        /// 101 - Изменение цен
        /// </summary>
        PriceChange = 101,
        /// <summary>
        /// 102 - Приходной Кассовый ордер
        /// </summary>
        PKO,
        /// <summary>
        /// 103 - Расходный Кассовый ордер
        /// </summary>
        RKO,
        /// <summary>
        /// 104 - КУДИР
        /// </summary>
        KUDIR,
        /// <summary>
        /// 105 - Банкет
        /// </summary>
        Banquet,
        /// <summary>
        /// 106 - BeerTapOn
        /// </summary>
        BeerTapOn,

        /// <summary>
        /// 1000 - Прием пива у поставщика
        /// </summary>
        BeerTapOnDocChZ = 1000,
        /// <summary>
        /// 1001 - Списание комитента         
        /// </summary>
        WithDravalTurnover = 1001,
        /// <summary>
        /// 1002 - Возврат комитенту
        /// </summary>
        ReturnTurnover = 1002,
        /// <summary>
        /// 1003 - Выгрузить УПД
        /// </summary>
        OutUPD = 1003,
        /// <summary>
        /// 1004 - Запрос проверок
        /// </summary>
        QueryViolation = 1004,
        /// <summary>
        /// 1005 - Выгрузить ЭТрН
        /// </summary>
        OutEtrn = 1005,
        /// <summary>
        /// 1006 - Загрузить ЭТрН
        /// </summary>
        InEtrn = 1006,
        // 1007 - Снимок сроков годности
        ExpirationSnapshot = 1007,
        // Ввод исходных остатков
        IntroducedBalance = 1008,
        Поступление_по_ККМ = 2107,
        Expense = 2108,
        SaleForm = 2109,
        Accounting = 2000,
        CashPurchase = 2001,
        ChangeDayClosingDocs = 2002,
        ChangeDocuments = 2003,
        Combine = 2004,
        Commission = 2005,
        Consumption = 2006,
        DocumentBinding = 2009,
        GoodReports = 2010,
        InventoryCens = 2011,
        InventoryPrice = 2012,
        InventoryShipment = 2013,
        InvoiceReturn = 2014,
        Move = 2017,
        Payment = 2018,
        Preparation = 2019,
        Remains = 2021,
        SaleInvoice = 2023,
        SaleInvoiceFound = 2024,
        SaleRecDelivery = 2025,
        ServiceTO = 2026,
        SetCost = 2027,
        SimpleEntry = 2028,
        Translate = 2030,
        UsingInternal = 2033,
        cotKKPReturns = 2035,
        cotReservationMovement = 2036,
        cotReturnsTransfer = 2037,
        taActTranslate = 2038,
        taPostingGoods = 2039,
        Выемка_со_склада = 2041,
        ИнвентаризацияПошаговая = 2045,
        Пересчет = 2046,
        Переучет = 2047,
        Формированиерецепта = 2049,
        Оприходование = 2100,
        Сделка = 2101,
        Оплата = 2102,
        Отгрузка = 2103,
        ВОткрытыйПериод = 2104,
        ВЗакрытыйПериод = 2105,
        ВОбработку = 2106,
        SaleCash = 2110,
    }

    /// <summary>
    /// Типы оплат
    /// </summary>
    public enum ECodeTypePay
    {
        /// <summary>
        /// 0 - Смешанный
        /// </summary>
        Multi = 0,
        /// <summary>
        /// 1 - Наличными
        /// </summary>
        Cash,
        /// <summary>
        /// 2 - Перечислением на банковский счет
        /// </summary>
        Bank,
        /// <summary>
        /// 3 - Кредитной картой
        /// </summary>
        CreditCard,
        /// <summary>
        /// 4 - Предоплата
        /// </summary>
        Prepay,
        /// <summary>
        /// 5 - Бонус
        /// </summary>
        Bonus,
        /// <summary>
        /// 6 - Сертификат
        /// </summary>
        Cert,
        /// <summary>
        /// 7 - Аванс
        /// </summary>
        Avans,
        /// <summary>
        /// 8 - Кредит
        /// </summary>
        Credit,
        /// <summary>
        /// 9 - Оплата по QR
        /// </summary>
        PayQR,
        Cashless = 10,
        CashlessOut = 11,
        Услуги = 12,
        Услуга = 13,
    }

    /// <summary>
    /// Печатать ли документ автоматически
    /// </summary>
    public enum EAskPrint
    {
        /// <summary>
        /// Не спрашивать выбора документа
        /// </summary>
        NotAsk,
        /// <summary>
        /// Всегда спрашивать выбор документа
        /// </summary>
        Always,
        /// <summary>
        /// Спрашивать только если оплата нал
        /// </summary>
        PayCash,
        /// <summary>
        /// Спрашивать только если оплата безнал
        /// </summary>
        PayCard,
        /// <summary>
        /// увеломление о необходимости ручной печати счета
        /// </summary>
        Manual,
    }

    /// <summary>
    /// единая выгрузка данных в ТК
    /// </summary>
    public enum ECodeDataType
    {
        /// <summary>
        /// выгрузка данных пользователей в ТК
        /// </summary>
        Users = 1,
        /// <summary>
        /// выгрузка данных товаров в ТК
        /// </summary>
        Goods = 2,
        /// <summary>
        /// выгрузка данных партнёров в ТК
        /// </summary>
        Partners = 3,
        /// <summary>
        /// выгрузка данных объектов в ТК
        /// </summary>
        Objects = 4,
        /// <summary>
        /// выгрузка данных организаций в ТК
        /// </summary>
        Organizations = 5,
        /// <summary>
        /// выгрузка данных групп ставок в ТК
        /// </summary>
        VatsGroups = 6,
        /// <summary>
        /// выгрузка данных правил ценообразования в ТК
        /// </summary>
        PricesRules = 7,
        /// <summary>
        /// выгрузка данных валют в ТК
        /// </summary>
        Currencies = 8,
        /// <summary>
        /// выгрузка данных столиков в ТК
        /// </summary>
        Tables = 9,
        /// <summary>
        /// выгрузка данных доп. свойств в ТК
        /// </summary>
        PropertiesTypes = 10,
        /// <summary>
        /// выгрузка данных ценовых групп в ТК
        /// </summary>
        PricesGroups = 11,
        /// <summary>
        /// выгрузка данных способ платежей в ТК
        /// </summary>
        PaymentsTypes = 12,
        /// <summary>
        /// выгрузка меню-структуры в ТК
        /// </summary>
        Menu = 13,
        /// <summary>
        /// Выгрузка единиц измерения
        /// </summary>
        GoodsMeasures = 15,
        /// <summary>
        /// Выгрузка модификаторов
        /// </summary>
        Modifiers = 16,
        /// <summary>
        /// Выгрузка оборудования
        /// </summary>
        Equipment = 17,
        /// <summary>
        /// Краники пивные
        /// </summary>
        BeerTaps = 18,
        /// <summary>
        /// Выгрузка устройств
        /// </summary>
        Devices = 100,
        /// <summary>
        /// выгрузка стандартных выгрузок MiDaysExchanges в ТК
        /// </summary>
        Exchanges = 101,
        /// <summary>
        /// выгрузка состава комплекта
        /// </summary>
        Sets = 102,
        Group = 103,
        ExtraFieldTypes = 104,
        Field = 105,
        Invoice = 106,
        Report = 107,
        Шаблоны_Экранов = 108,
    }

    /// <summary>
    /// Тип устройства при выгрузке устройств
    /// </summary>
    public enum EExchangeDevice
    {
        /// <summary>
        /// для управления Cipherlab
        /// </summary>
        [Obsolete("Перенесено в плагин MiDaysCipherLab")]
        [Description("CipherLab (ScanCode)")]
        CipherLabSC = 12,
        /// <summary>
        /// для выгрузки в LoyversePOS
        /// </summary>
        [Description("LoyversePOS")]
        [Obsolete("Перенесено в плагин MiDaysLoyversePOS")]
        LoyversePOS = 1,
        /// <summary>
        /// для печати на ККМ через ККМ ПОРТ
        /// </summary>
        [Obsolete("Перенесено в плагин MiDaysPort")]
        [Description("ККМ ПОРТ")]
        KKM_PORT = 2,
        /// <summary>
        /// для выгрузки через Excel АТОЛ
        /// </summary>
        [Description("АТОЛ (ньюджеры)")]
        [Obsolete("Перенесено в плагин MiDaysAtolExcel")]
        ATOL_EXCEL = 3,
        /// <summary>
        /// для передачи в облако Эвотора РФ
        /// </summary>
        [Obsolete("Перенесено в плагин MiDaysEvotorCloud")]
        [Description("Эвотор ОБЛАКО")]
        EvotorCloud = 4,
        /// <summary>
        /// для быстрой передачи товаров в 1С Юнико Аптека
        /// </summary>
        [Obsolete("Перенесено в плагин MiDaysUnicoApteka")]
        [Description("Юнико Аптека")]
        UnicoApteka = 5,
        /// <summary>
        /// для Mobile SMARTS
        /// </summary>
        [Obsolete("Перенесено в плагин MiDaysMobileSMARTS")]
        [Description("Mobile SMARTS")]
        MobileSMARTS = 7,
        /// <summary>
        /// для выгрузки на сайт WIX
        /// </summary>
        [Obsolete("Перенесено в плагин MiDaysWIX")]
        [Description("Сайт на платформе WIX.com")]
        SiteWIX = 8,
        /// <summary>
        /// для выгрузки Штрих-Код Комбайна - ТСД
        /// </summary>
        [Obsolete("Перенесено в плагин MiDaysBarcodeHarvester")]
        [Description("Штрих-код Комбайн - ТСД")]
        BarcodeHarvesterTSD = 9,
        /// <summary>
        /// для выгрузки Штрих-Код Комбайна - ПЕРЕСЧЕТ
        /// </summary>
        [Obsolete("Перенесено в плагин MiDaysBarcodeHarvester")]
        [Description("Штрих-код Комбайн - Пересчет товаров")]
        BarcodeHarvester = 11,
        /// <summary>
        /// для выгрузки на сайт WooCommerce
        /// </summary>
        [Obsolete("Перенесено в плагин MiDaysWooCommerce")]
        [Description("Сайте на WooCommerce.com")]
        SiteWooCommerce = 10,
        /// <summary>
        /// Выгрузка в формате CommerceML
        /// </summary>
        [Obsolete("Перенесено в плагин LormeVanML")]
        [Description("Выгрузка CommerceML")]
        CommerceML = 13,
        /// <summary>
        /// для выгрузки в программу Максбонус 
        /// </summary>
        [Obsolete("Перенесено в плагин MiDaysMaxbonus")]
        [Description("Maxbonus")]
        Maxbonus = 14,
        /// <summary>
        /// выгрузка Tilda.ru
        /// </summary>
        [Obsolete("Перенесено в плагин MiDaysTilda")]
        [Description("Выгрузка Tilda.ru")]
        Tilda = 15,
    }

    /// <summary>
    /// Internet is 0. The rest follow implicitly: EGAIS_UTM is 1, ChZ_CDN is 2, Chz_LocalModule is
    /// 3 and TSPIOT is 4. Inserting a member shifts the later ones.
    /// </summary>
    public enum EServiceForCheck
    {
        /// <summary>
        /// Интернет
        /// </summary>
        Internet = 0, 
        /// <summary>
        /// УТМ ЕГАИС
        /// </summary>
        EGAIS_UTM, 
        /// <summary>
        /// ЧЗ ЦДН
        /// </summary>
        ChZ_CDN,
        /// <summary>
        /// Локальный модуль ЧЗ
        /// </summary>
        Chz_LocalModule, 
        /// <summary>
        /// ТСПИОТ
        /// </summary>
        TSPIOT, 

    }

    /// <summary>
    /// Тип оборудования
    /// </summary>
    public enum EEquipmentType
    {
        /// <summary>
        /// Other is 0, so an uninitialized equipment type reads as Other.
        /// </summary>
        Other = 0,
        
        /// <summary>
        /// KKT is 1.
        /// </summary>
        KKT = 1,
        
        /// <summary>
        /// FN is 2.
        /// </summary>
        FN = 2,
        
        /// <summary>
        /// Soft is 3.
        /// </summary>
        Soft = 3,
        
        /// <summary>
        /// eSignature is 4.
        /// </summary>
        eSignature = 4,

        /// <summary>
        /// EDI is 5.
        /// </summary>
        EDI = 5,

        /// <summary>
        /// Tap is 18, not 6. Values 6 through 17 have no name.
        /// </summary>
        Tap = 18,
    }

    /// <summary>
    /// Тип товара
    /// </summary>
    public enum EGoodType
    {
        /// <summary>
        /// товар для доступной для продажи
        /// </summary>
        GoodBase = 1,
        /// <summary>
        /// Товар с Атрибутами (товар состоящий из вариаций со вариативными характеристиками)
        /// </summary>
        GoodWithAttributes,
        /// <summary>
        /// Услуга (Не требует проверки остатков и считается бесконечной)
        /// </summary>
        Service,
        /// <summary>
        /// Рецепт (Состоит из "Товаров" и "Услуг")
        /// Проверяет все доступные остатки и при продаже списывает позиции
        /// </summary>
        Recipe,
        /// <summary>
        /// Комплект (Состоит только из "Товаров")
        /// Проверяет все доступные остатки и при продаже списывает позиции
        /// Гибкость: цена комплекта будет зависеть от позиций в комплекте
        /// </summary>
        Set,
        /// <summary>
        /// Тип товара Абонемент
        /// </summary>
        Subscription,
        /// <summary>
        /// Тариф | Бюджет
        /// </summary>
        Rate,
        /// <summary>
        /// Cертификат
        /// </summary>
        Certificate,
        Кросс = 9,
        Шаблон_1 = 10,
        Работа = 11,
    }

    /// <summary>
    /// AllExceptGroups is 0 and the default. OnlyGroups is 1 and AllGoods is 2.
    /// </summary>
    public enum EMaxBenefitGoodsMode
    {
        /// <summary>
        /// AllExceptGroups is 0.
        /// </summary>
        AllExceptGroups,
        /// <summary>
        /// OnlyGroups is 1.
        /// </summary>
        OnlyGroups,
        /// <summary>
        /// AllGoods is 2.
        /// </summary>
        AllGoods,
    }

    /// <summary>
    /// Starts at 1, so 0 has no name. Student is 2, LargeFamily is 3 and Disabled is 4.
    /// </summary>
    public enum EMaxBenefitStatus
    {
        /// <summary>
        /// Pensioner is 1.
        /// </summary>
        Pensioner = 1, // пенсион
        /// <summary>
        /// Student is 2.
        /// </summary>
        Student, // студ
        /// <summary>
        /// LargeFamily is 3.
        /// </summary>
        LargeFamily, // многод
        /// <summary>
        /// Disabled is 4.
        /// </summary>
        Disabled, // инвалид
    }

    /// <summary>
    /// "Поставщик"/"Клиент"/"Производитель" для типа партнера
    /// </summary>
    public enum EPartnerType
    {
        /// <summary>
        /// Клиент и Поставщик
        /// </summary>
        Universal = 0,
        /// <summary>
        /// Клиент
        /// </summary>
        Client = 1,
        /// <summary>
        /// Поставщик
        /// </summary>
        Supplier = 2,
        /// <summary>
        /// Производитель
        /// </summary>
        Producer = 3,
    }

    /// <summary>
    /// Отправка отчётов в мессенджер
    /// </summary>
    public enum EMessengerReportSend
    {
        /// <summary>
        /// Back is 0, so the default sends reports from the back office only.
        /// </summary>
        Back = 0,
        /// <summary>
        /// BackAndFront is 1.
        /// </summary>
        BackAndFront = 1,
        /// <summary>
        /// Disabled is 2, not 0. An uninitialized value does not turn sending off.
        /// </summary>
        Disabled = 2,
    }

    /// <summary>
    /// Поведение формы вызова окна оплаты
    /// </summary>
    public enum EPayFormAction
    {
        /// <summary>
        /// стандартное поведение
        /// </summary>
        Default  = 0,
        /// <summary>
        /// оплата списком
        /// </summary>
        Bulk = 1,
        /// <summary>
        /// Открыть подбор бонусов вместо окна оплаты оперативно
        /// </summary>
        Bonuses = 2, 
        /// <summary>
        /// Открыть подбор предоплат вместо окна оплаты
        /// </summary>
        Prepay = 3
        }

    /// <summary>
    /// Режимы работ маркетинга
    /// </summary>
    public enum ERuleTypes
    {
        /// <summary>
        /// Тип операции
        /// </summary>
        OperType,
        /// <summary>
        /// Тип оплаты
        /// </summary>
        PayType,
        //-------------------------------
        /// <summary>
        /// Объект
        /// </summary>
        Objects,
        /// <summary>
        /// Группы объектов
        /// </summary>
        ObjectsGroups,
        //-------------------------------
        /// <summary>
        /// Партнёр
        /// </summary>
        Partners,
        /// <summary>
        /// Группы партнёров
        /// </summary>
        PartnersGroups,
        /// <summary>
        /// Сумма оборота больше указанного
        /// </summary>
        PartnerTurnover,
        /// <summary>
        /// Диапозона дат
        /// </summary>
        DateRange,
        /// <summary>
        /// Дней недели
        /// </summary>
        DaysOfWeek,
        /// <summary>
        /// Диалазона времени суток
        /// </summary>
        TimeRange,
        /// <summary>
        /// День рождения партнёра (указанно число или +-n)
        /// </summary>
        PartnerBirthday,
        //-------------------------------
        /// <summary>
        /// Товары
        /// </summary>
        Goods,
        /// <summary>
        /// Группы товаров
        /// </summary>
        GoodsGroups,
        /// <summary>
        /// Позиции ровно n кол-ва.
        /// </summary>
        ItemQuanity,
        /// <summary>
        /// Группа в позициях ровно n кол-ва(налагает ограничения на колво позиций в группах в документе)
        /// </summary>
        GroupQuantity,
        //-------------------------------
        /// <summary>
        /// Позиции меняют(поля) долю НДС
        /// </summary>
        ChangeTaxSystem,
        /// <summary>
        /// Позиции меняют(документы) начисление бонусов
        /// </summary>
        ChangeBonuses,
        /// <summary>
        /// Позиции меняют(поля) цены товара
        /// </summary>
        ChangePrice,
        /// <summary>
        /// Позиции меняют цены модификаторов
        /// </summary>
        ChangePriceModifier,
        /// <summary>
        /// Позиции меняют(документы) применение скидки
        /// </summary>
        ChangeDiscount,
        /// <summary>
        /// Позиции меняют(поля) ставки НДС
        /// </summary>
        ChangeVatGroup,
        /// <summary>
        /// Отправка письма
        /// </summary>
        SendEmail,
        /// <summary>
        /// Добавляет товар(через коды) только при создании документа
        /// </summary>
        AddProduct,
        /// <summary>
        /// Проверка на модификаторы в позиции
        /// </summary>
        Modifiers,
        /// <summary>
        /// Блок - запуска звука 
        /// </summary>
        PlaySound,
    }

    /// <summary>
    /// Тип шаблонов чека
    /// </summary>
    public enum EReceiptTemplateType
    {
        /// <summary>
        /// None is 0 and Common through PreReceipt are 1 to 6. BankSlipReport jumps to 99. The
        /// members after Prepayment (104) are implicit, so ReportX is 105, ReportZ is 106 and Test
        /// is 107. Insert new members only at the end of a numbered run.
        /// </summary>
        None,
        /// <summary>
        /// обычный чек
        /// </summary>
        Common, 

        /// <summary>
        /// нефискальный чек
        /// </summary>
        NotFiscal,

        /// <summary>
        /// Сервисный чек
        /// </summary>
        Service,

        /// <summary>
        /// Чек фиксация
        /// </summary>
        Fixation,

        /// <summary>
        /// Товарный чек
        /// </summary>
        GoodReceipt,

        /// <summary>
        /// Предчек
        /// </summary>
        PreReceipt,

        /// <summary>
        /// ТХ-отчет
        /// </summary>
        BankSlipReport = 99,

        /// <summary>
        /// Чек ТХ-терминала
        /// </summary>
        BankSlip = 100,

        /// <summary>
        /// Внесение в кассу
        /// </summary>
        MoneyIn = 101,

        /// <summary>
        /// Снятие из кассы
        /// </summary>
        MoneyOut = 102,

        /// <summary>
        /// Чек УТМ ЕГАИС(Слипп УТМ)
        /// </summary>
        SlipUTM = 103,

        /// <summary>
        /// Чек предоплаты в ресторане (этот типа чек можно распечатать только если работает контроллер)
        /// </summary>
        Prepayment = 104,

        /// <summary>
        /// Х-отчет
        /// </summary>
        ReportX,

        /// <summary>
        /// Z-отчет
        /// </summary>
        ReportZ,

        /// <summary>
        /// Тестовая печать
        /// </summary>
        Test,
    }

    /// <summary>
    /// Какой это тип чека
    /// </summary>
    public enum EReceiptType
    {
        /// <summary>
        /// Фискальный чек
        /// </summary>
        Fiscal = 1,

        /// <summary>
        /// Служебный чек
        /// </summary>
        Service = 2,

        /// <summary>
        /// Внесение в кассу
        /// </summary>
        MoneyIn = 4,

        /// <summary>
        ///  Снятие из кассы
        /// </summary>
        MoneyOut = 5,

        /// <summary>
        ///  Z отчет
        /// </summary>
        ReportZ = 6,

        /// <summary>
        /// X - отчет
        /// </summary>
        ReportX = 7,

        /// <summary>
        /// Гашение в кассе
        /// </summary>
        ReportFront = 8,
        /// <summary>
        /// Расходный кассовый ордер
        /// </summary>
        FiscalExpense = 9,
        /// <summary>
        /// Расходный кассовый ордер корректировочный
        /// </summary>
        FiscalExpenseReturn = 10,
        /// <summary>
        /// Чек прихода корректировочный
        /// </summary>
        FiscalCorrectSale = 11,
        /// <summary>
        /// Чек возврата продажи корректировочный
        /// </summary>
        FiscalCorrectReturn = 12,
        /// <summary>
        /// Z-отчет POS-терминала
        /// </summary>
        POSReportZ = 77,
    }

    /// <summary>
    /// Small values from 0 to 7 plus 996, 998 and 999. None is 0, so an unset code reads as None.
    /// </summary>
    public enum EResponseCodeDevice
    {
        /// <summary>
        /// None is 0.
        /// </summary>
        None = 0,
        /// <summary>
        /// MessageClose is 1.
        /// </summary>
        MessageClose = 1,
        /// <summary>
        /// MessageInfo is 2.
        /// </summary>
        MessageInfo = 2,
        /// <summary>
        /// MessageQuestion is 3.
        /// </summary>
        MessageQuestion = 3,
        /// <summary>
        /// MessageWithImagePanel is 4.
        /// </summary>
        MessageWithImagePanel = 4,
        /// <summary>
        /// DisplayQR is 5.
        /// </summary>
        DisplayQR = 5,
        /// <summary>
        /// EnterTransactionNumber is 6.
        /// </summary>
        EnterTransactionNumber = 6,
        /// <summary>
        /// RequestAccess is 7.
        /// </summary>
        RequestAccess = 7,
        /// <summary>
        /// PosMethodRefund is 996.
        /// </summary>
        PosMethodRefund = 996,
        /// <summary>
        /// CloseForm is 998.
        /// </summary>
        CloseForm = 998,
        /// <summary>
        /// EnabledForm is 999, the highest value.
        /// </summary>
        EnabledForm = 999,
        DialogOpen = 8,
    }

    /// <summary>
    /// Признак прихода/расхода
    /// </summary>
    public enum EGoodTypeSign
    {
        /// <summary>
        /// 10 - При приходе
        /// </summary>
        Pay = 10,

        /// <summary>
        /// 12 - При уходе
        /// </summary>
        Payout = 12,
    }

    /// <summary>
    /// Тип характеристики
    /// </summary>
    public enum EPropertyType
    {
        /// <summary>
        /// 1 - Цвет
        /// </summary>
        Colors = 1,

        /// <summary>
        /// 2 - Материал
        /// </summary>
        Material = 2,

        /// <summary>
        /// 3 - Размер
        /// </summary>
        Size = 3,

        /// <summary>
        /// 4 - Страна
        /// </summary>
        Country = 4,

        /// <summary>
        /// 6 - Код уникальности
        /// </summary>
        CodeUnique = 6,

        /// <summary>
        /// 7 - Объем спиртного напитка
        /// </summary>
        AlcVolume = 7,

        /// <summary>
        /// 8 - Импортёр
        /// </summary>
        GoodImporter = 8,

        /// <summary>
        /// 9 - Производитель
        /// </summary>
        Producer = 9,

        /// <summary>
        /// 10 - Вид упаковки
        /// </summary>
        GoodType = 10,

        /// <summary>
        /// 11 - Ёмкость
        /// </summary>
        Capacity = 11,

        /// <summary>
        /// 12 - Код активации
        /// </summary>
        CodeAP = 12,

        /// <summary>
        /// 13 - Код товара во внешней программе
        /// </summary>
        GoodFPID = 13,

        /// <summary>
        /// 14 - Товар не печатать в печать этикеток
        /// </summary>
        NotPrintGood = 14,

        /// <summary>
        /// 15 - Обособленная Ставка Пользователя
        /// </summary>
        TaxSystem = 15,

        /// <summary>
        /// 16 - Срок годности
        /// </summary>
        ShelfLife = 16,

        /// <summary>
        /// 17 - Цвет кнопки
        /// </summary>
        ButtonColor = 17,

        /// <summary>
        /// 18 - Шрифт кнопки
        /// </summary>
        ButtonFont = 18,

        /// <summary>
        /// 19 - Цвет шрифта кнопки
        /// </summary>
        ButtonFontColor = 19,

        /// <summary>
        /// 20 - Организация
        /// </summary>
        Organization = 20,

        /// <summary>
        /// 21 - Прикрепленный файл (к документу)
        /// </summary>
        AttachFile = 21,

        /// <summary>
        /// 22 - GUID
        /// </summary>
        GUID = 22,

        /// <summary>
        /// 23 Обособленный Партнёр
        /// </summary>
        Partner = 23,

        /// <summary>
        /// 24 - Ставка предоплаты
        /// </summary>
        RatePrepayment = 24,

        /// <summary>
        /// 25 - Шаблон документа
        /// </summary>
       Template = 25,

       /// <summary>
       /// 26 - Запрашивать возраст
       /// </summary>
       AskAge = 26,


        /// <summary>
        /// 27 - Hot кнопка
        /// </summary>
        HotKey = 27,
        /// <summary>
        /// 28 - HPP
        /// </summary>
        HPP = 28,
        /// <summary>
        /// 29 - Тип маркированной продукции
        /// </summary>
        MarkProductionType = 29,
    }


    /// <summary>
    /// Тип фильтра
    /// </summary>
    public enum EFilterType
    {
        /// <summary>
        /// 0 - Тестовое поле
        /// </summary>
        [Description("Текстовое поле")]
        TextBoxType = 0,
        /// <summary>
        /// 1 - Тестовое поле только для цифр
        /// </summary>
        [Description("Текстовое поле, только для чисел")]
        TextBoxNumericType = 1,
        /// <summary>
        /// 2 - Поле только для числа
        /// </summary>
        [Description("Числовое поле")]
        NumericType = 2,
        /// <summary>
        /// 3 - Начальная дата время. Время всегда 00:00:00
        /// </summary>
        [Description("Начальная дата время. Время всегда 00:00:00")]
        StartDateType = 3,
        /// <summary>
        /// 4 - Конечный дата время. Время всегда 23:59:59
        /// </summary>
        [Description("Конечная дата время. Время всегда 23:59:59")]
        EndDateType = 4,
        /// <summary>
        /// 5 - Начальное время
        /// </summary>
        [Description("Начальное время")]
        StartTimeType = 5,
        /// <summary>
        /// 6 - Конечное время
        /// </summary>
        [Description("Конечное время")]
        EndTimeType = 6,
        /// <summary>
        /// 7 - Текстовое поле неравенство и равенство 
        /// </summary>
        [Description("Текстовое поле, только для чисел с выбором равенства")]
        TextBoxNumericEqualityType = 7,
        /// <summary>
        /// 8 - выпадающий список
        /// </summary>
        [Description("Выпадающий список")]
        ComboBoxType = 8,
        /// <summary>
        /// 9 - Выпадающий список по запросу
        /// </summary>
        [Description("Выпадающий список по запросу")]
        ComboBoxTypeQuery = 9,
        /// <summary>
        /// 10 - Включение/отключение части запроса
        /// </summary>
        [Description("Включение/отключение части запроса")]
        CheckBoxType = 10,
        /// <summary>
        /// 11 - Выпадающий список Ценовые группы
        /// </summary>
        [Description("Выпадающий список Ценовые группы")]
        ComboBoxTypePriceGroup = 11,
        /// <summary>
        /// 12 - Выпадающий список Типы операций
        /// </summary>
        [Description("Выпадающий список Типы операций")]
        ComboBoxTypeOperType = 12,
        /// <summary>
        /// 13 - Выпадающий список Типы оплат
        /// </summary>
        [Description("Выпадающий список Типы оплат")]
        ComboBoxTypePayType = 13,
        /// <summary>
        /// 14 - Период дат
        /// </summary>
        [Description("Период дат")]
        Period = 14,
        /// <summary>
        /// 15 - Год
        /// </summary>
        [Description("Год")]
        Year = 15,

        /// <summary>
        /// 100 - "Мульти" Партнёр
        /// </summary>
        [Description("Выбор партнёра (Мульти выбор)")]
        PartnerType = 100,
        /// <summary>
        /// 101 - Группы партнёров
        /// </summary>
        [Description("Группы партнеров")]
        PartnersGroupsType = 101,
        /// <summary>
        /// 102 - Партнёр
        /// </summary>
        [Description("Выбор партнёра")]
        PartnerTypeOne = 102,

        /// <summary>
        /// 200 - "Мульти" Товар
        /// </summary>
        [Description("Выбор товара (Мульти выбор)")]
        GoodType = 200,
        /// <summary>
        /// 201 - Группы товаров
        /// </summary>
        [Description("Группы товаров")]
        GoodsGroupsType = 201,
        /// <summary>
        /// 202 - Товар
        /// </summary>
        [Description("Выбор товара")]
        GoodTypeOne = 202,
        /// <summary>
        /// 203 - Ключевые слова
        /// </summary>
        [Description("Выбор тегов")]
        GoodTags = 203,

        /// <summary>
        /// 300 - "Мульти" Пользователь
        /// </summary>
        [Description("Выбор пользователя (Мульти выбор)")]
        UserType = 300,
        /// <summary>
        /// 301 - Группы пользователей
        /// </summary>
        [Description("Группы пользователей")]
        UsersGroupsType = 301,
        /// <summary>
        /// 302 - Пользователь
        /// </summary>
        [Description("Выбор пользователя ")]
        UserTypeOne = 302,

        /// <summary>
        /// 400 - "Мульти" Объект
        /// </summary>
        [Description("Выбор объекта (Мульти выбор)")]
        ObjectType = 400,
        /// <summary>
        /// 401 - Группы объектов
        /// </summary>
        [Description("Группы объектов")]
        ObjectsGroupsType = 401,
        /// <summary>
        /// 402 - Объект
        /// </summary>
        [Description("Выбор объекта")]
        ObjectTypeOne = 402,


        /// <summary>
        /// 500 - "Мульти" Организаций
        /// </summary>
        [Description("Выбор организации (Мульти выбор)")]
        OrganizationType = 500,
        /// <summary>
        /// 501 - Группы Организаций
        /// </summary>
        [Description("Группы организаций")]
        OrganizationsGroupsType = 501,
        /// <summary>
        /// 502 - Организация
        /// </summary>
        [Description("Выбор организации")]
        OrganizationTypeOne = 502,


        /// <summary>
        /// 600 - "Мульти" Столов
        /// </summary>
        [Description("Выбор стола (Мульти выбор)")]
        TableType = 600,
        /// <summary>
        /// 601 - Группы Столов
        /// </summary>
        [Description("Группы столов")]
        TablesGroupsType = 601,
        /// <summary>
        /// 602 - Стол
        /// </summary>
        [Description("Выбор стола")]
        TableTypeOne = 602,
        CatalogArea = 1003,
        CatalogCashbox = 1004,
        CatalogCashboxGroup = 1005,
        CatalogCashboxsGroup = 1006,
        CatalogDevice = 1007,
        CatalogDeviceGroup = 1008,
        CatalogGood = 1009,
        CatalogGoodGroup = 1010,
        CatalogGoodType = 1011,
        CatalogObjects = 1012,
        CatalogObjectsGroup = 1013,
        CatalogObjectssGroup = 1014,
        CatalogPartner = 1015,
        CatalogPeoples = 1016,
        CatalogPleyer = 1017,
        CatalogUsers = 1018,
        CatalogUsersGroup = 1019,
        CatalogUserssGroup = 1020,
        GoodGroup = 1040,
        Objects = 1045,
        ObjectsFilterByUserObject = 1046,
        Partners = 1054,
        User = 1076,
        UserObject = 1077,
    }

    // COUNTRY лежит в сборке LormeVan.Plugins (то же пространство имён), её использует контракт IPlugin.

    /// <summary>
    /// Статус бонусов
    /// </summary>
    public enum EBonuseStatus
    {
        /// <summary>
        /// NotActive is 0 and the default bonus status.
        /// </summary>
        NotActive = 0,
        /// <summary>
        /// Active is 1.
        /// </summary>
        Active = 1,
        /// <summary>
        /// NotSended is 2.
        /// </summary>
        NotSended = 2,
    }

    /// <summary>
    /// Проверка даты и времени фискального регистратора
    /// </summary>
    public enum ECheckDateTimeFP
    {
        /// <summary>
        /// Disabled is 0, so the date and time check is off unless set.
        /// </summary>
        Disabled = 0,
        /// <summary>
        /// BlockOperations is 1.
        /// </summary>
        BlockOperations = 1,
        /// <summary>
        /// Message is 2.
        /// </summary>
        Message = 2,
        /// <summary>
        /// MessageQuestion is 3.
        /// </summary>
        MessageQuestion = 3,
        /// <summary>
        /// AutoChange is 4.
        /// </summary>
        AutoChange = 4,
    }

    /// <summary>
    /// None is 0, so an unset result is neither Success nor Fail.
    /// </summary>
    public enum ECommonStatus
    {
        /// <summary>
        /// None is 0.
        /// </summary>
        None = 0,
        /// <summary>
        /// Success is 1.
        /// </summary>
        Success = 1,
        /// <summary>
        /// Fail is 2.
        /// </summary>
        Fail = 2,
    }

    /// <summary>
    /// Тип элемента управления
    /// </summary>
    public enum EControlType
    {
        /// <summary>
        /// None is 0 and the default control type.
        /// </summary>
        None = 0,
        /// <summary>
        /// Button is 1.
        /// </summary>
        Button = 1,
        /// <summary>
        /// MaskedTextBox is 2.
        /// </summary>
        MaskedTextBox = 2,
        /// <summary>
        /// RangeTime is 3.
        /// </summary>
        RangeTime = 3,
        /// <summary>
        /// TextboxWithButton is 4.
        /// </summary>
        TextboxWithButton = 4,
    }

    /// <summary>
    /// Смещение дня
    /// </summary>
    public enum EDayOffset
    {
        /// <summary>
        /// The value is a signed day offset, so (int)offset can be added to a date directly. For
        /// example, Yesterday gives AddDays(-1).
        /// </summary>
        Yesterday = -1,
        /// <summary>
        /// Today is 0, so the default offset adds no days.
        /// </summary>
        Today = 0,
        /// <summary>
        /// Tomorrow is 1.
        /// </summary>
        Tomorrow = 1,
    }

    /// <summary>
    /// Режим клиентского экрана
    /// </summary>
    public enum EDisplayClient
    {
        /// <summary>
        /// Standard is 0 and the default screen mode.
        /// </summary>
        Standard = 0,
        /// <summary>
        /// WithoutMarketing is 1.
        /// </summary>
        WithoutMarketing = 1,
        /// <summary>
        /// TwoColumns is 2.
        /// </summary>
        TwoColumns = 2,
        /// <summary>
        /// OrdersMonitoring is 3.
        /// </summary>
        OrdersMonitoring = 3,
    }

    /// <summary>
    /// Провайдер ЭДО
    /// </summary>
    public enum EEdoProvider
    {
        /// <summary>
        /// БезПровайдера is 0, so an unset provider means no provider. Member names are mixed
        /// Cyrillic and Latin identifiers.
        /// </summary>
        БезПровайдера = 0,
        /// <summary>
        /// Платформа is 1.
        /// </summary>
        Платформа = 1,
        /// <summary>
        /// CTT_By is 2.
        /// </summary>
        CTT_By = 2,
        /// <summary>
        /// Поток is 3.
        /// </summary>
        Поток = 3,
        /// <summary>
        /// Bidmart_By is 4.
        /// </summary>
        Bidmart_By = 4,
        /// <summary>
        /// ЭДОЛайт is 5.
        /// </summary>
        ЭДОЛайт = 5,
        Diadoc = 6,
        FourKontur = 7,
        Sberbox = 8,
        Taxcom = 9,
    }

    /// <summary>
    /// Провайдер электронной этикетки
    /// </summary>
    public enum EEpdProvider
    {
        /// <summary>
        /// The only member is 1. There is no 0, so default(EEpdProvider) is an unnamed value, not
        /// Платформа.
        /// </summary>
        Платформа = 1,
    }

    /// <summary>
    /// Подтип товара
    /// </summary>
    public enum EGoodSubType
    {
        /// <summary>
        /// Values are explicit and not in sequence (0, 1, 3, 5 to 9, 111, 112, 1520). The list
        /// order does not follow the numbers, and values 2 and 4 have no name.
        /// </summary>
        None = 0,
        /// <summary>
        /// Alсohol is 1. Its name contains a Cyrillic "с", so typing it with a Latin "c" will not
        /// find the member.
        /// </summary>
        Alсohol = 1,
        /// <summary>
        /// Beer is 111.
        /// </summary>
        Beer = 111,
        /// <summary>
        /// DraftBeer is 112.
        /// </summary>
        DraftBeer = 112,
        /// <summary>
        /// Common is 3.
        /// </summary>
        Common = 3,
        /// <summary>
        /// Tabacco is 5.
        /// </summary>
        Tabacco = 5,
        /// <summary>
        /// Veterinary is 7.
        /// </summary>
        Veterinary = 7,
        /// <summary>
        /// VeterinaryRecipe is 8.
        /// </summary>
        VeterinaryRecipe = 8,
        /// <summary>
        /// Jewelry is 6. It is listed after 8 but numbered 6.
        /// </summary>
        Jewelry = 6,
        /// <summary>
        /// DraftNonAlcohol is 9.
        /// </summary>
        DraftNonAlcohol = 9,
        /// <summary>
        /// Shoes is 1520, the highest value.
        /// </summary>
        Shoes = 1520,
        AlcoholATO = 20,
        AlcoholMarked = 21,
        EATABLE_WEIGHT = 23,
        EATABLE_FILLED_WEIGHT = 24,
        FurSkin = 25, ClFur = 26, TobaccoLine = 27, // подтипы маркировки меха и табака (LormeVan.Modules.FrontOffice)
        ExciseStampCacheBox = 28, ReturnLicensePack = 29, ОКРБ = 30, ОКРП = 31, // подтипы в CylaRen (коробка акцизных марок, возвратная тара, ОКРБ/ОКРП)
    }

    /// <summary>
    /// Уровень записи журнала
    /// </summary>
    public enum ELogStatus
    {
        /// <summary>
        /// Special is 0, so an uninitialized level is Special rather than Information. The levels
        /// rise with severity up to Critical at 3.
        /// </summary>
        Special = 0,
        /// <summary>
        /// Information is 1.
        /// </summary>
        Information = 1,
        /// <summary>
        /// Warning is 2.
        /// </summary>
        Warning = 2,
        /// <summary>
        /// Critical is 3.
        /// </summary>
        Critical = 3,
    }

    /// <summary>
    /// Тип значения настройки
    /// </summary>
    public enum ESettingType
    {
        /// <summary>
        /// None is 0 and is the type of an unset setting.
        /// </summary>
        None = 0,
        /// <summary>
        /// Boolean is 1.
        /// </summary>
        Boolean = 1,
        /// <summary>
        /// String is 2.
        /// </summary>
        String = 2,
        /// <summary>
        /// Integer is 3.
        /// </summary>
        Integer = 3,
    }
}
