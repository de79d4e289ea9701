using System;
using System.ComponentModel;
// ReSharper disable CommentTypo
// ReSharper disable InconsistentNaming

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Стиль кнопок товаров (настройка GoodButtonStyle)
    /// </summary>
    public enum ButtonStyleEnum
    {
        Standard = 0,
        StandardFilledBackground = 1,
        Big = 2,
        BigFilledBackground = 3,
    }

    /// <summary>
    /// Проверка марок ЧЗ без связи (настройка TypeOfflineCheckMarkChZ: 0 - разрешена, 1 - запрещена, 2 - разрешена с вопросом)
    /// </summary>
    public enum ComboBoxTypeOfflineCheckMarkChZ
    {
        Allowed = 0,
    }

    /// <summary>
    /// Режим проверки марок ЧЗ (настройка TypeCheckMarkChZ: 0 - выключена, 1 - перед оплатой, 2 - перед оплатой и при добавлении товара)
    /// </summary>
    public enum ComboBoxTypeProductChekingChZ
    {
        /// <summary>
        /// Не настроено (начальное значение настройки)
        /// </summary>
        NotConfigured = -1,
    }

    /// <summary>
    /// Вид цифровой клавиатуры во фронте (настройка AdvancedNumPad)
    /// </summary>
    public enum EAdvancedNumPad
    {
        Extended = 0,
    }

    /// <summary>
    /// Способ скидки на чек (настройка MethodDiscountReceipt)
    /// </summary>
    public enum EMethodDiscountReceipt
    {
        /// <summary>
        /// Изменение цены товара
        /// </summary>
        PriceControl = 1,
    }

    /// <summary>
    /// Способ округления (настройка MethodRound)
    /// </summary>
    public enum EMethodRound
    {
        NoRound = 0,
    }

    /// <summary>
    /// Способ выбора цены (настройка MethodSelectPrice)
    /// </summary>
    public enum EMethodSelectPrice
    {
        /// <summary>
        /// По выбору
        /// </summary>
        Select = 1,
    }

    /// <summary>
    /// Порядок товаров во фронте (настройка OrderGoodsInFront)
    /// </summary>
    public enum EOrderGoodsInFront
    {
        ByCode = 0,
    }

    /// <summary>
    /// Чек перед оплатой (настройка ReceiptBeforePay, 0 - не запрашивать)
    /// </summary>
    public enum EReceiptBeforePay
    {
        NonFiscal = 1,
        FiscalDoot = 2,
    }

    /// <summary>
    /// Стиль кассы самообслуживания (настройка SelfServiceStyle)
    /// </summary>
    public enum ESelfServiceStyle
    {
        Horizontal = 0,
        Vertical = 1,
    }

    /// <summary>
    /// Кнопки товаров и групп (настройка ShowImageButtonGoodsAndGroups)
    /// </summary>
    public enum EShowImageButtonGoodsAndGroups
    {
        TextAndImage = 1,
    }

    /// <summary>
    /// Какие заказы показывать на мониторах (MonitorShowCountOrders, CookMonitorShowCountOrders).
    /// Положительное значение настройки - число заказов, отрицательное - период, 0 - все.
    /// </summary>
    public enum EShowTimerOrders
    {
        ShowAll = 0,
        ShowTodayOnly = -1,
        ShowLast2Days = -2,
    }

    /// <summary>
    /// Размер изображения (значения PictureBoxSizeMode)
    /// </summary>
    public enum ESizeType
    {
        CenterImage = 3,
    }

    /// <summary>
    /// Суффикс сканера штрихкода (настройка BarcodeScannereSuffix)
    /// </summary>
    public enum ESuffixBarcodeScanner
    {
        CR_LF = 0,
        CR = 1,
        LF = 2,
    }

    /// <summary>
    /// Какие заказы показывать на мониторе повара (настройка CookMonitorShowStatusOrder)
    /// </summary>
    public enum ETypeCookMonitor_StatusOrder
    {
        All = 0,
        Preparing = 1,
        NewAndPreparing = 2,
    }

    /// <summary>
    /// Визуальный стиль фронта (настройка VisualStyleFront)
    /// </summary>
    public enum EVisualStyleFront
    {
        Standard = 0,
    }

    /// <summary>
    /// Ввод количества во фронте (настройка EnterQuantity)
    /// </summary>
    public enum EnterQuantity
    {
        Disabled = 0,
        EnabledAllProducts = 1,
        EnabledOnlyWeighed = 2,
    }

    /// <summary>
    /// Отправка журнала ошибок по почте (настройка SendMailErrorLog)
    /// </summary>
    public enum ErrorMailSendent
    {
        SendSelf = 1,
    }

    /// <summary>
    /// Язык программы (0 RU, 1 BG, 2 EN, 3 GE)
    /// </summary>
    public enum LANGUAGE
    {
        Русский = 0,
        Български = 1,
        English = 2,
        ქართული = 3,
        Azərbaycan = 4,
        Белорусский = 5,
        Казахский = 6,
    }

    /// <summary>
    /// Автоматический выход пользователя (настройка AutoLogOff)
    /// </summary>
    public enum LogInSettings
    {
        Disabled = 0,
        Enabled = 1,
    }

    /// <summary>
    /// Объект монитора повара (настройка CookMonitorObject)
    /// </summary>
    public enum ModuleCookMonitor
    {
        NotConfigured = 0,
    }

    /// <summary>
    /// Объект фронта по умолчанию (настройка ObjectFrontDefault)
    /// </summary>
    public enum ObjectFrontDefault
    {
        NotConfigured = 0,
    }

    /// <summary>
    /// Объект гостевого меню (настройка ObjectGuestMenu)
    /// </summary>
    public enum ObjectGuestMenu
    {
        NotConfigured = 0,
    }

    /// <summary>
    /// Печать после выбора товара (настройка PrintAfterSelectGood)
    /// </summary>
    public enum PrintAfterSelectGood
    {
        Disabled = 0,
    }

    /// <summary>
    /// Название товара при печати (настройка PrintProductNameType)
    /// </summary>
    public enum PropertiesEnum
    {
        Name = 0,
        PrintName = 1,
    }

    /// <summary>
    /// Код и название товара при печати (настройка PrintProductNameType)
    /// </summary>
    public enum PropertiesPrintEnum
    {
        CodeNamePolek = 2,
        CodeNamePrint = 3,
    }

    /// <summary>
    /// Работа с отгрузкой (настройка ShippedWork)
    /// </summary>
    public enum ShippedWorkEnum
    {
        NotConfigured = 0,
        EnabledAlwaysShipped = 1,
        EnabledNeverShipped = 2,
    }

    /// <summary>
    /// Заставка на загрузочном экране (настройка IsUniversalSplashScreen)
    /// </summary>
    public enum SplashScreen
    {
        AtWork = 0,
        InShop = 1,
        OnDelivery = 2,
        InRestaurant = 3,
        AtGame = 4,
        InSportsGoodsShop = 5,
        InAutoShop = 6,
        InАРharmacy = 7,
        InZoomagasin = 8,
        InBakery = 9,
        InToyPrompt = 10,
        BoutiqueShop = 11,
        Universal = 12,
    }

    /// <summary>
    /// Тема оформления (настройка Theme)
    /// </summary>
    public enum ThemeEnum
    {
        OliveGreen = 0,
    }

    /// <summary>
    /// Вид экранной клавиатуры (настройка TypeKeyboard)
    /// </summary>
    public enum TypeKeyboard
    {
        Full = 0,
        WithoutF1_F12_ESC = 1,
        WithoutF1_F12_ESC_Digits = 2,
        MinimalLetters = 3,
    }

    /// <summary>
    /// Метод работы (настройка WorkMethod: 0 - стандартный, 1 - FIFO для характеристик)
    /// </summary>
    public enum WorkMethod
    {
        Standard = 0,
        /// <summary>
        /// Партионный учёт (FIFO для характеристик)
        /// </summary>
        Партионный = 1,
    }

    /// <summary>
    /// Тип данных рекламы (AdvertisingItem.TypeData)
    /// </summary>
    public enum EAdData : byte
    {
        Image = 1,
    }

    /// <summary>
    /// Тип характеристики товара
    /// </summary>
    public enum EAttributeType
    {
        Size = 1,
        Weight = 2,
        Gift = 3,
        CCD = 4,
        Common = 5,
        ShelfLife = 6,
    }

    /// <summary>
    /// Страны вне списка COUNTRY
    /// </summary>
    public enum ECountryTypes
    {
        Romania = 7,
    }

    /// <summary>
    /// Статус строк операции (operations.status) для расчёта долга
    /// </summary>
    public enum EDocStatus
    {
        Posted = 1,
        InProcess = 2,
        Scheduled = 3,
    }

    /// <summary>
    /// Признак предмета расчёта (тег 1212 ФФД)
    /// </summary>
    public enum EFiscalPrintTypeID
    {
        Good = 1,
        ExcisableGood = 2,
        Work = 3,
        Service = 4,
        StakeOfGambling = 5,
        WinningGame = 6,
        LotteryTicket = 7,
        LotteryWinning = 8,
        RID = 9,
        Payment = 10,
        AgentFee = 11,
        Payout = 12,
        OtherPiece = 13,
        PropertyRight = 14,
        NonOperatingIncome = 15,
        OtherPayments = 16,
        TradingFee = 17,
        HealthResortFee = 18,
        Deposit = 19,
        Consumption = 20,
        ContributionPS_IP = 21,
        ContributionPS = 22,
        ContributionMS_IP = 23,
        ContributionMS = 24,
        ContributionSS = 25,
        CasinoPayment = 26,
        DC = 27,
        ExciseWithoutMarkingCode = 30,
        ExciseWithMarkingCode = 31,
        MarkedWithoutMarkingCode = 32,
        MarkedWithMarkingCode = 33,
    }

    /// <summary>
    /// Статус правила лояльности (pricesrules.status)
    /// </summary>
    public enum ELoyaltyRuleStatus
    {
        Active = 1,
    }

    /// <summary>
    /// Состояние обработки документа ЧЗ (DocumentChZ.DateWithStatus)
    /// </summary>
    public enum EProcessing
    {
        Меняется = 0,
        Обработан = 1,
    }

    /// <summary>
    /// Служебные ценовые группы
    /// </summary>
    public enum ESpecialPriceGroup
    {
        /// <summary>
        /// Закупочная цена
        /// </summary>
        InPrice = 1,
        /// <summary>
        /// Розничная цена
        /// </summary>
        OutPrice = 2,
    }

    /// <summary>
    /// Ценовая группа по умолчанию
    /// </summary>
    public enum GroupPrice
    {
        /// <summary>
        /// Группа не задана (считается основной)
        /// </summary>
        WITHOUT_GENERATE = 0,
        /// <summary>
        /// Основная (розничная) ценовая группа
        /// </summary>
        BASIC = 2,
    }

    /// <summary>
    /// Статус записи (0 - удалена)
    /// </summary>
    public enum EStatus : byte
    {
        Removed = 0,
    }

    /// <summary>
    /// Статус марки (egaisexcise.status)
    /// </summary>
    public enum EStatusExcise
    {
        New = 0,
        EnterToMove = 1,
        EnterToMoveProduction = 2,
        EnterMove = 3,
        EnterRollback = 4,
        OutSMTV = 5,
        OutRollback = 6,
        OutWriteOffExcise = 7,
        WrittenOff = 8,
        Opened = 9,
        OpenedForRecipe = 10,
        /// <summary>
        /// На кране, отправлено в ЧЗ
        /// </summary>
        ConnectTap = 11,
        Google = 12,
        /// <summary>
        /// Списано с крана, отправлено в ЧЗ
        /// </summary>
        WriteBeerTap = 13,
        OutForRecipe = 14,
        CloseBeerTap = 15,
        Estimated = 16,
    }

    /// <summary>
    /// Статус оплаты при оплате несколькими картами
    /// </summary>
    public enum EStatusMultiCardPay
    {
        Pay = 1,
        Error = 2,
    }

    /// <summary>
    /// Статус строки печати чека
    /// </summary>
    public enum EStatusPrintItem
    {
        FailUTM = 2,
    }

    /// <summary>
    /// Статус записи истории абонемента
    /// </summary>
    public enum ESubscriptionHistoryStatus : byte
    {
        Created = 0,
        Activated = 1,
        Revoked = 2,
    }

    /// <summary>
    /// Статус абонемента
    /// </summary>
    public enum ESubscriptionStatus
    {
        Available = 1,
        Revoked = 2,
        Lost = 3,
    }

    /// <summary>
    /// Система налогообложения (тег 1055 ФФД)
    /// </summary>
    public enum ETaxSystem
    {
        GeneralTaxation = 1,
        SimplifiedTaxation = 2,
        SimplifiedTaxation2 = 4,
        Imputation = 8,
        FixedAgriculturalTax = 16,
        Patent = 32,
    }

    /// <summary>
    /// Виды данных для проверки прав - коды справочников ECodeDataType, которые FDictionary передаёт в CheckAccess
    /// (Товара и четыре следующих: товары, партнёры, объекты, организации, столы; ПроведениеДокументов и Операции:
    /// оборудование и пивные краны; 1 обрабатывается отдельно)
    /// </summary>
    public enum ETypeData
    {
        Товара = 2,
        ФормаДляНальчика = 3,
        ПоПравамЦен = 4,
        БелГИСС = 5,
        МинЦифры = 9,
        ПроведениеДокументов = 17,
        Операции = 18,
    }

    /// <summary>
    /// Тип задачи планировщика
    /// </summary>
    public enum ETypeTask
    {
        [Description("Задача")]
        Task = 1,
        [Description("Звонок")]
        Call = 2,
        [Description("Встреча")]
        Meeting = 3,
        [Description("Email")]
        Email = 4,
        [Description("Сделка")]
        Deal = 5,
        [Description("Другое")]
        Other = 6,
    }

    /// <summary>
    /// Статус документа ЧЗ
    /// </summary>
    public enum EnumStatusChZ
    {
        New = 0,
        Accepted = 1,
        Decline = 2,
        ReplyQuery = 3,
        ReplyFile = 4,
        SendQuery = 5,
        Deleted = 6,
    }

    /// <summary>
    /// Модификаторы горячих клавиш
    /// </summary>
    [Flags]
    public enum HotKeyModifiers
    {
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
    }

    /// <summary>
    /// Виды изменений для проверки прав
    /// </summary>
    public enum TypesChanges
    {
        Создание = 0,
        Копирование = 1,
        Remove = 2,
        Select = 3,
        Change = 4,
        multiply = 5,
        ReadyOnly = 6,
        Special = 7,
        GenerateFromCash = 9,
        Pars = 10,
        AddForNew = 11,
        Clone = 12,
    }

    /// <summary>
    /// Группа НДС по умолчанию для нового товара
    /// </summary>
    public enum VATCODE
    {
        TAX18 = 1,
        TAX12 = 2,
        NONTAX = 3,
    }

    /// <summary>
    /// Служебные значения справочника объектов
    /// </summary>
    public enum СодержимоеСправочника
    {
        СтатусВключен = 0,
        ОбъектСервис = 1,
    }

    /// <summary>
    /// Что вводится в окне ввода значения (FCheckPrice)
    /// </summary>
    public enum ETypeEnterValue
    {
        /// <summary>
        /// Количество
        /// </summary>
        Quantity = 0,
        /// <summary>
        /// Цена
        /// </summary>
        Цена = 1,
        /// <summary>
        /// Десятичное значение
        /// </summary>
        Decimal = 2,
        /// <summary>
        /// Процент
        /// </summary>
        Percentage = 3,
    }

    /// <summary>
    /// Способ автоматического заказа поставщику
    /// </summary>
    public enum EAutoOrderMethod
    {
        /// <summary>
        /// До минимальных количеств
        /// </summary>
        RequestMinimalQuantity = 0,
        /// <summary>
        /// До минимальных количеств по поставщику
        /// </summary>
        RequestMinimalQuantityPartner = 1,
    }

    /// <summary>
    /// Строка (поле) операции для знака движения (GetSign.SignDoc)
    /// </summary>
    public enum EFieldsInOperations
    {
        Quantity = 0,
    }

    /// <summary>
    /// Значения полей старых таблиц документа (тип товара для GetSign.SignDoc)
    /// </summary>
    public enum EFieldsValueFromOldTablesDocument
    {
        IsShipment = 1,
    }

    /// <summary>
    /// Вид печатной формы товаров (PrintDocument.OtherTypeInt)
    /// </summary>
    public enum EOtherTypeInt
    {
        PriceList = 1,
    }

    /// <summary>
    /// Тип свойства товара (GoodProperty_v3.TypeID)
    /// </summary>
    public enum GoodPropertyType
    {
        /// <summary>
        /// Вид алкогольной продукции
        /// </summary>
        AlcoholKind = 1,
    }

    /// <summary>
    /// Вид алкогольной продукции (значение свойства AlcoholKind)
    /// </summary>
    public enum AlcoholKindType
    {
        Den = 1,
    }
}
