/*
 * Describes a named setting as Name and Value text, with sort, type and group kept only in memory,
 * and derives from the Name what an editor needs: the control, a choice list, on and off labels,
 * numeric limits and the special and per-user flags. A lazily built catalogue holds the defaults.
 * PreparingGlobalOptions builds three global options from a configuration store and copies them
 * into static variables, and SaveGlobal writes those back and reloads, so preparation must come
 * first. Save writes CurrentSettings_v2.All to the JSON config, and GetSort refills from the
 * defaults the Sort values that loading leaves at -1.
 */
using LormeVan.Resources;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Every value is held as text whatever its Type, so readers must parse it. Integers are stored
    /// as decimal digits and booleans as "1" or "0", which is how the typed constructors below
    /// write them.
    /// </summary>
    public class Setting
    {
        /// <summary>
        /// These group names are kept as constants, while the other groups in the catalogue are
        /// written as string literals. A group is identified only by its exact text, so an entry
        /// spelled with a different group string lands in a separate group.
        /// </summary>
        private const string FRONT_QUERY = "FrontQuery";
        private const string FRONT = "Front";
        private const string MAIN = "Main";
        private const string CHESTNY_ZNAK = "ChestnyZnak";
        #region ПОЛЯ И СВОЙСТВА
        /// <summary>
        /// Stays null until the DefaultSettings getter first runs, then holds that one list for the
        /// life of the process. Nothing in this class sets it back to null, so the defaults are not
        /// rebuilt.
        /// </summary>
        private static List<Setting> defaultSettings;
        /// <summary>
        /// Перевод
        /// </summary>
        [JsonIgnore]
        public string TranslateName => Translate_v2.Get(Name);
        /// <summary>
        /// Специальная настройка
        /// </summary>
        [JsonIgnore]
        public bool IsSpecial
        {
            get
            {
                // A special setting depends on the current mode or country rather than on the
                // value alone. TopPrices is special only outside second-hand mode. The listed
                // alcohol, receipt, tax and MAX prompts are special in every country except
                // Russia.
                switch (Name)
                {
                    case "TopPrices":
                        // CurrentSettings_v2.IsSecondHand is read on every access, so switching
                        // second-hand mode changes the answer at once without rebuilding any list.
                        return !CurrentSettings_v2.IsSecondHand;
                    case "AdvancedInfoReceipt":
                    case "AlcoholMinus":
                    case "AlcoholeSaleNotUTM":
                    case "AlcoholeSaleTime":
                    case "ReceiptBeforePay":
                    case "IsTaxSystemFromDevice":
                    case "IsAskAgeMAX":
                    case "IsAskBenefitMAX":
                        // Country is compared as an int, so any country code other than the one
                        // cast from COUNTRY.Россия makes these eight settings special, including a
                        // code that matches no enum member.
                        return CurrentSettings_v2.Country != (int)COUNTRY.Россия;
                    default:
                        // Matching is exact and case-sensitive on Name, so any other name, an
                        // empty Name or a name differing only in case is not special.
                        return false;
                }
            }
        }
        /// <summary>
        /// Установка, которую можно сохранить в настройки по пользователям
        /// </summary>
        [JsonIgnore]
        public bool IsFavorite
        {
            get
            {
                // Only these five settings may be saved per user. Every other setting is shared.
                switch (Name)
                {
                    case "WindowStateShop":
                    case "FrontMode":
                    case "RowGroupByDisplay":
                    case "SecondMonitor":
                    case "StartModule":
                        // Of these five, WindowStateShop and SecondMonitor are bool settings in
                        // the defaults catalogue. FrontMode, RowGroupByDisplay and StartModule are
                        // int settings whose choice lists come from GetValues.
                        return true;
                    default:
                        // Matching is exact and case-sensitive, so a name that differs only in
                        // letter case is treated as shared, not per user.
                        return false;
                }
            }
        }
        /// <summary>
        /// Тип контрола для FormSettings
        /// </summary>
        [JsonIgnore]
        public EControlType ControlType
        {
            get
            {
                // Every name not listed here is edited as plain text. Adding a setting that needs
                // a button, a masked field or a time range means adding its name here as well.
                switch (Name)
                {
                    // Кнопки
                    case "GoodButtonFont":
                    case "GoodButtonPriceForeColor":
                    // Font settings in this group keep their value as text in a family, size and
                    // style form, for example "Verdana; 8,25pt; style=Regular", with a comma as
                    // the decimal separator in the defaults.
                    case "GroupGoodButtonFont":
                    case "FontGridsFront":
                    // TablesGroups, EmployeesGroups and the two menu settings default to empty
                    // text, and GoodsGroupsCookMonitor defaults to 0. The button editor therefore
                    // starts from an empty or zero value for them.
                    case "TablesGroups":
                    case "EmployeesGroups":
                    case "KeyboardFont":
                    case "MonitorGridFont":
                    case "GoodsGroupsCookMonitor":
                    case "MenuUWaiter":
                    case "MenuGuestMenu":
                        return EControlType.Button;
                    // Настройки с разными звездочками
                    case "SmtpPassword":// Пароль SMTP
                    case "MAXToken":// Свойство данных для данных мессенджеров
                        // Only the editor masks these two. Their values are still held as plain
                        // text in Value, which is a serialised property, so they are written to
                        // the JSON file like other entries.
                        return EControlType.MaskedTextBox;
                    // Свойство с поиском
                    case "ChZ_Certificate":
                    case "ActiveCdnChz":
                    case "PathOffline":
                    case "PathDirectoryImages":
                    case "SmtpLogin":
                    case "SelfServiceObjectID":
                    case "CookMonitorObject":
                    case "TelegramGroupChatID":
                    case "TelegramChatID":
                    case "MaxGroupChatID":
                    case "MaxChatID":
                    case "TelegramSchedulerForSending":
                    case "HelpMePath":
                    case "OlegonAPI":
                    case "SupportInfo":
                    case "SupportTelegramChatID":
                    case "SupportLogoPath":
                    case "SoundGoodPath":
                    case "SoundErrorPath":
                    case "SoundFinishPath":
                    case "ObjectGuestMenu":
                    case "PayQrClientSecret":
                        // SelfServiceObjectID, CookMonitorObject and ObjectGuestMenu have int
                        // defaults in the catalogue, yet they get a text box with a button here,
                        // because the choice depends on the name alone.
                        return EControlType.TextboxWithButton;
                    // Свойство с промежутком времени
                    case "AlcoholeSaleTime":
                        // The value is a time range in the "HH:mm-HH:mm" form of its default,
                        // "00:00-00:00".
                        return EControlType.RangeTime;
                    // Остальное типа текст по умолчанию
                    default:
                        // None is also returned for int and bool settings not named above, since
                        // Type plays no part in this choice.
                        return EControlType.None;
                }
            }
        }
        /// <summary>
        /// Сортировка 
        /// </summary>
        [JsonIgnore]
        public int Sort { get; set; } = -1;
        /// <summary>
        /// Ключ
        /// </summary>
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// Значение
        /// </summary>
        public string Value { get; set; } = string.Empty;
        /// <summary>
        /// Тип
        /// </summary>
        [JsonIgnore]
        public ESettingType Type { get; set; } = ESettingType.String;
        /// <summary>
        /// Группа
        /// </summary>
        [JsonIgnore]
        public string Group { get; set; } = string.Empty;
        #endregion
        #region ИНТЕРФЕЙС
        /// <summary>
        /// Leaves Sort at -1, Name and Value empty and Type String. An entry created this way, such
        /// as one read back from JSON with only Name and Value filled in, keeps Sort -1 until
        /// GetSort assigns it.
        /// </summary>
        public Setting()
        {
            
        }
        /// <summary>
        /// Without an explicit type the value is treated as a string setting, and the group is
        /// empty when not given.
        /// </summary>
        public Setting(int sort, string name, string value, string group = "")
        {
            Sort = sort;
            Name = name;
            Value = value;
            // The group defaults to an empty string. The export variables and the barcode scanner
            // entries at the end of the catalogue are created without one, so they all share the
            // empty group.
            Group = group;
        }
        public Setting(int sort, string name, int value, string group = "")
        {
            Sort = sort;
            Name = name;
            // An int is stored as its decimal text in the current culture, for example 60 becomes
            // "60".
            Value = value.ToString();
            // Enum defaults in the catalogue are cast to int before reaching this overload. They
            // are therefore stored as number text and typed Integer; for example,
            // (int)EStartModule.StartScreen is stored as its number, not as the member name.
            Type = ESettingType.Integer;
            Group = group;
        }
        public Setting(int sort, string name, bool value, string group = "")
        {
            Sort = sort;
            Name = name;
            // A bool is stored as "1" or "0", so true becomes "1" and false becomes "0", not
            // "True" or "False".
            Value = Convert.ToInt32(value).ToString();
            // Parsing back must accept "1" and "0". A reader that compared the value with "True"
            // would see every stored boolean as false.
            Type = ESettingType.Boolean;
            Group = group;
        }
        /// <summary>
        /// This overload lets the caller set the type while keeping the value as raw text.
        /// </summary>
        public Setting(int sort, string name, string value, ESettingType eType, string group = "")
        {
            // No conversion happens here. With eType Boolean the caller must already pass "1" or
            // "0" to match what the bool overload writes, and with Integer it must pass a decimal
            // number.
            Sort = sort;
            Name = name;
            Value = value;
            Type = eType;
            Group = group;
        }
        #endregion
        #region НАСТРОЙКИ
        /// <summary>
        /// Глобальные настройки, используемые в работе, чтобы быстро обращаться и не обращаться к базам данных
        /// </summary>
        public static List<Setting> GlobalOptions { get; private set; }
        /// <summary>
        /// Настройки по умолчанию
        /// </summary>
        public static List<Setting> DefaultSettings
        {
            // Defaults computed at first access stay fixed afterwards. PathOffline takes
            // Paths.GetPathOffline. DefaultLabelPrinter takes the Lang text for the language
            // current at that moment. RknLastCheck takes a DateTime turned into text in the
            // current culture. Later changes of language or culture do not alter these defaults.
            // List-like values such as TopPrices, Banknotes and NumPadButtons are kept as one
            // semicolon-separated string.
            get
            {
                // The catalogue is built on first access and cached; later calls return the same
                // list, so changes to its items are visible to every later caller.
                if (defaultSettings != null)
                    return defaultSettings;

                // Sort orders settings only within a group, so each group restarts at 0. Several
                // entries share a number, such as the three Maximum* limits at 13; with a stable
                // sort they keep the order they have here.
                defaultSettings = new List<Setting>
                {
                    // Основные
                    new Setting(0, "GeneralMethodOfWork", (int)EGeneralMethodOfWork.Standart, MAIN)
                    , new Setting(1, "PriceChangeOperation", true, MAIN)
                    , new Setting(2, "MethodRound", (int)EMethodRound.NoRound, MAIN)
                    , new Setting(3, "RoundPayCard", false, MAIN)
                    , new Setting(4, "NumberOfDecimal", 2, MAIN)
                    , new Setting(5, "QuantityMinus", true, MAIN)
                    , new Setting(6, "DefaultQuantity", 1, MAIN)
                    , new Setting(7, "PrefixBarcode", 20, MAIN)
                    , new Setting(8, "RowGroupByDisplay", 1, MAIN)
                    , new Setting(9, "TopPrices", "700;650;600;550;500;450;400;350;300;250;200;100", MAIN)
                    , new Setting(10, "InventoryPrice", 0, MAIN)
                    , new Setting(11, "UseBonuses", false, MAIN)
                    , new Setting(12, "UsePricesRules", false, MAIN)
                    , new Setting(13, "MessageNotFindGood", 0, MAIN)
                    , new Setting(14, "AutoProduction", true, MAIN)
                    , new Setting(15, "AutoSearchDictionary", true, MAIN)
                    , new Setting(16, "RecolorGrid", true, MAIN)
                    , new Setting(17, "PartnerCardNumberPrefix", "969", MAIN)
                    , new Setting(18, "SearchByProperties", false, MAIN)
                    , new Setting(19, "FastSearchGood", false, MAIN)
                    , new Setting(20, "HideSymbolCardNumber", string.Empty, MAIN)
                    , new Setting(21, "CutSymbol", "~S", MAIN)
                    , new Setting(22, "PrefixWeight", "28", MAIN)
                    , new Setting(23, "DublicationGoodByBarcode", true, MAIN)
                    , new Setting(24, "ShippedWork", (int)ShippedWorkEnum.NotConfigured, MAIN)
                    , new Setting(25, "IsReSaleCertificate", false, MAIN)
                    , new Setting(26, "UseDefaultPartnerForBackOffice", false, MAIN)
                    , new Setting(27, "EnterQuantityBack", false, MAIN)
                    , new Setting(28, "IsSelectPropertyPartner", false, MAIN)
                    // Таймеры
                    , new Setting(0, "RefreshQuickReports", 60, "MainSchedule")
                    , new Setting(1, "IntervalRemoveReserved", 0, "MainSchedule")
                    , new Setting(2, "IntervalAutoSave", 5, "MainSchedule")
                    // Основные настройки прайс чекера
                    , new Setting(0, "PriceCheckerPriceGroup", 2, "MainPriceChecker")
                    , new Setting(1, "PriceCheckerRefreshData", 360, "MainPriceChecker")
                    , new Setting(2, "PriceCheckerImageSize", (int)ESizeType.CenterImage, "MainPriceChecker")
                    // Фронт офис
                    , new Setting(0, "FrontMode", (int)EFrontMode.Shop, FRONT)
                    , new Setting(1, "FastSearchGoodFront", (int)EFastSearchFront.Buttons, FRONT)
                    , new Setting(2, "FastSearchGoodActiveRow", false, FRONT)
                    , new Setting(2, "MaximumNumberMatchesFound", 100, FRONT)
                    , new Setting(3, "AtGameRateMode", false, FRONT)
                    , new Setting(4, "Banknotes", "5000;2000;1000;500;200;100;50", FRONT)
                    , new Setting(5, "PaySumClient", 1, FRONT)
                    , new Setting(6, "HideGoodsZeroInObject", false, FRONT)
                    , new Setting(7, "FirstSelectGood", true, FRONT)
                    , new Setting(8, "GoodPrint", (int)EGoodPrintType.FiscalPrinter, FRONT)
                    , new Setting(9, "MethodSelectPrice", (int)EMethodSelectPrice.Select, FRONT)
                    , new Setting(10, "AllowUncheckedMarks", false, FRONT)
                    , new Setting(11, "TerminalZPrint", true, FRONT)
                    , new Setting(12, "AuthClient", false, FRONT)
                    , new Setting(13, "MaximumAllowedQuantity", 100, FRONT)
                    , new Setting(13, "MaximumAllowedPrice", 10000000, FRONT)
                    , new Setting(13, "MaximumAllowedPaySum", 10000000, FRONT)
                    , new Setting(14, "StateOfflinePOS", true, FRONT)
                    , new Setting(15, "IsStateOrderAfterPayInShop", false, FRONT)
                    , new Setting(16, "MethodDiscountReceipt", (int)EMethodDiscountReceipt.PriceControl, FRONT)
                    , new Setting(17, "MenuTemplate", 0, FRONT)
                    , new Setting(18, "Foolproof", true, FRONT)
                    , new Setting(19, "CheckDateTimeFP", (int)ECheckDateTimeFP.BlockOperations, FRONT)
                    , new Setting(19, "CheckLastStart", true, FRONT)
                    , new Setting(19, "CheckFP", false, FRONT)
                    , new Setting(20, "ValidTimeDifference", 1, FRONT)
                    , new Setting(21, "ManualSelectionModifiers", false, FRONT)
                    , new Setting(22, "EnterQuantity", (int)EnterQuantity.Disabled, FRONT)
                    , new Setting(23, "AmountToQuantity", false, FRONT)
                    , new Setting(24, "AdvancedInfoReceipt", false, FRONT)
                    , new Setting(25, "AutoRefreshPrices", 0, FRONT)
                    , new Setting(26, "AutoRefreshPricesInterval", 60, FRONT)
                    , new Setting(27, "PrintAfterSelectGood", (int)PrintAfterSelectGood.Disabled, FRONT)
                    , new Setting(27, "PrintLabelAfterSelectGood", (int)EPrintLabelAfterSelectGood.Disabled, FRONT)
                    , new Setting(28, "StatusOrderAfterPay", (int)EOrderStatus.Close, FRONT)
                    , new Setting(29, "IsRemotePayDelivery", false, FRONT)
                    , new Setting(30, "IsNewSecondNumberByDate", false, FRONT)
                    , new Setting(31, "MaxSecondNumber", 99, FRONT)
                    , new Setting(32, "RefreshOrdersTimeout", 0, FRONT)
                    , new Setting(33, "FiscalReportShow", (int)EFiscalReport.EnabledWithPrint, FRONT)
                    , new Setting(34, "SendMarkGoodWeightInFP", true, FRONT)
                    , new Setting(35, "TablesGroups", string.Empty, FRONT)
                    , new Setting(36, "EmployeesGroups", string.Empty, FRONT)
                    , new Setting(37, "IsCreateOrderAfterPayInShop", false, FRONT)
                    , new Setting(38, "DeliveryLocation", string.Empty, FRONT)
                    , new Setting(39, "IsRefreshWeight", false, FRONT)
                    , new Setting(40, "IsCommonGoodsGroupSettings", false, FRONT)
                    , new Setting(41, "IsCheckQuantityAlwaysBase", false, FRONT)
                    , new Setting(42, "IsPartialSaveOperation", false, FRONT)
                    , new Setting(43, "AutoLogOff", 0, FRONT)
                    , new Setting(44, "IsPosTransactionRollback", true, FRONT)
                    , new Setting(45, "PhoneMask", "+9(999)99 99 999", FRONT)
                    , new Setting(46, "ReceiptBeforePay", (int)EReceiptBeforePay.NonFiscal, FRONT)
                    , new Setting(47, "MaxCountMarksInOperation", 100, FRONT)
                    , new Setting(48, "MaxCountItemsInOperation", 1000, FRONT)
                    , new Setting(49, "IsCheckDrawerOpen", false, FRONT)
                    , new Setting(50, "IsDelayedRequestPos", false, FRONT)
                    , new Setting(51, "IsVisibleNotConnectedBeerTap", true, FRONT)
                    , new Setting(52, "CheckDeferReceipts", (int)ECheckDeferReceipts.CloseAndReportZ, FRONT)
                    // Визуальные на фронте
                    , new Setting(0, "WindowStateShop", true, "FrontVisual")
                    , new Setting(1, "AddFirstRow", false, "FrontVisual")
                    , new Setting(2, "GroupColumnsCount", 2, "FrontVisual")
                    , new Setting(3, "GoodsGroupsColumnsCount", 1, "FrontVisual")
                    , new Setting(4, "ShowImageButtonGoodsAndGroups", (int)EShowImageButtonGoodsAndGroups.TextAndImage, "FrontVisual")
                    , new Setting(5, "TotalSumInFP", false, "FrontVisual")
                    , new Setting(6, "VisualStyleFront", (int)EVisualStyleFront.Standard, "FrontVisual")
                    , new Setting(7, "OrderGoodsInFront", (int)EOrderGoodsInFront.ByCode, "FrontVisual")
                    , new Setting(8, "AdvancedNumPad", (int)EAdvancedNumPad.Extended, "FrontVisual")
                    , new Setting(9, "GoodButtonHeight", 56, "FrontVisual")
                    , new Setting(10, "GroupGoodButtonHeight", 56, "FrontVisual")
                    , new Setting(11, "BeerTapButtonHeight", 56, "FrontVisual")
                    , new Setting(11, "BeerTapButtonStyle", 0, "FrontVisual")
                    , new Setting(12, "GoodButtonPrice", false, "FrontVisual")
                    , new Setting(13, "GoodButtonStyle", (int)ButtonStyleEnum.Standard, "FrontVisual")
                    , new Setting(14, "GoodCountButtons", 100, "FrontVisual")
                    , new Setting(15, "NumPadButtons", "0.25;0.75;0.33;1.25;0.4;1.5;0.5;1.75", "FrontVisual")
                    , new Setting(16, "NumPadSize", 56, "FrontVisual")
                    , new Setting(17, "GoodButtonPriceForeColor", 16777215, "FrontVisual")
                    , new Setting(18, "FontGridsFront", "Century Gothic; 12pt; style=Regular", "FrontVisual")
                    , new Setting(19, "PlanTables", false, "FrontVisual")
                    , new Setting(20, "TypeKeyboard", (int)TypeKeyboard.Full, "FrontVisual")
                    , new Setting(21, "KeyboardSize", 30, "FrontVisual")
                    , new Setting(22, "KeyboardFont", "Century Gothic; 9,75pt; style=Regular", "FrontVisual")
                    , new Setting(23, "GoodButtonFont", "Verdana; 8,25pt; style=Regular", "FrontVisual")
                    , new Setting(24, "GroupGoodButtonFont", "Verdana; 8,25pt; style=Regular", "FrontVisual")
                    , new Setting(25, "ExternalKeyboard", false, "FrontVisual")
                    , new Setting(26, "PartnerSelectionWindow", false, "FrontVisual")
                    // Фронт запросы
                    , new Setting(0, "NoteAtChangePrice", false, FRONT_QUERY)
                    , new Setting(1, "NoteAtDeletePosition", false, FRONT_QUERY)
                    , new Setting(2, "PollClient", false, FRONT_QUERY)
                    , new Setting(3, "SpecifyNote", false, FRONT_QUERY)
                    , new Setting(4, "NoteMask", string.Empty, FRONT_QUERY)
                    , new Setting(5, "NoteCountButtons", -1, FRONT_QUERY)
                    , new Setting(6, "RequeryEnterGuests", false, FRONT_QUERY)
                    , new Setting(7, "IsAskAge", true, FRONT_QUERY)
                    , new Setting(8, "IsAskAgeMAX", false, FRONT_QUERY)
                    , new Setting(9, "IsAskBenefitMAX", false, FRONT_QUERY)
                    // Монитор покупателя
                    , new Setting(0, "SecondMonitor", false, "Display")
                    , new Setting(1, "MonitorIndex", 1, "Display")
                    , new Setting(2, "MonitorType", (int)EDisplayClient.Standard, "Display")
                    , new Setting(3, "MonitorGridFont", "Century Gothic; 10pt; style=Regular", "Display")
                    , new Setting(4, "MonitorGridSize", 35, "Display")
                    , new Setting(5, "MonitorImageSize", (int)ESizeType.CenterImage, "Display")
                    , new Setting(6, "MonitorShowCountOrders", (int)EShowTimerOrders.ShowAll, "Display")
                    // Настройки касса самообслуживания
                    , new Setting(0, "SelfServiceObjectID", 1, "SelfService")
                    , new Setting(1, "SelfServiceStyle", (int)ESelfServiceStyle.Horizontal, "SelfService")
                    , new Setting(2, "SelfServiceGoodPanelHeight", 162, "SelfService")
                    , new Setting(3, "SelfServiceMarketingPanel", false, "SelfService")
                    // Настройки СМТП
                    , new Setting(0, "SmtpHost", string.Empty, "SMTP")
                    , new Setting(1, "SmtpPort", 25, "SMTP")
                    , new Setting(2, "SmtpLogin", string.Empty, "SMTP")
                    , new Setting(3, "SmtpPassword", string.Empty, "SMTP")
                    , new Setting(4, "SmtpEnableSSL", true, "SMTP")
                    // Настройки ЕГАИС
                    , new Setting(0, "AlcoholMinus", false, "EGAIS")
                    , new Setting(1, "AlcoholeSaleNotUTM", false, "EGAIS")
                    , new Setting(2, "AlcoholeSaleTime", "00:00-00:00", "EGAIS")
                    , new Setting(3, "IsEgaisSlipPrint", true, "EGAIS")
                    , new Setting(4, "IsEgaisWorkR2", true, "EGAIS")
                    // Настройки интегрировонных мессенджеров для уведомлений
                    , new Setting(0, "TelegramChatID", string.Empty, "Messengers")
                    , new Setting(1, "TelegramGroupChatID", string.Empty, "Messengers")
                    , new Setting(2, "TelegramWorkAlways", (int)EMessengerReportSend.Disabled, "Messengers")
                    , new Setting(3, "TelegramSchedulerForSending", "* */1 * * *", "Messengers")
                    , new Setting(4, "MAXToken", string.Empty, "Messengers")
                    , new Setting(5, "MaxChatID", string.Empty, "Messengers")
                    , new Setting(6, "MaxGroupChatID", string.Empty, "Messengers")
                    // Настройки юWaiter-а и гостевого меню
                    , new Setting(0, "MenuUWaiter", string.Empty, "Apps")
                    , new Setting(1, "ObjectGuestMenu", (int)ObjectGuestMenu.NotConfigured, "Apps")
                    , new Setting(2, "MenuGuestMenu", string.Empty, "Apps")
                    , new Setting(3, "GuestMenuPage", "guestmenu.html", "Apps")
                    // Остальные
                    , new Setting(0, "Language", (int)LANGUAGE.Русский, "Other")
                    , new Setting(1, "Country", (int)COUNTRY.Россия, "Other")
                    , new Setting(2, "PathOffline", Paths.GetPathOffline, "Other")
                    , new Setting(3, "PathDirectoryImages", string.Empty, "Other")
                    , new Setting(4, "StartModule", (int)EStartModule.StartScreen, "Other")
                    , new Setting(5, "SimpleLogOn", true, "Other")
                    , new Setting(7, "HelpMePath", ".\\AnyDesk.exe", "Other")
                    , new Setting(8, "AutoUpdateFixVersion", true, "Other")
                    , new Setting(9, "IsOpenMasterDatabase", true, "Other")
                    , new Setting(10, "SeriousMode", true, "Other")
                    // Базовый принтер для печати этикеток
                    , new Setting(16, "DefaultLabelPrinter", Lang.ПринтерВWindowsПоУмолчанию, "Other")
                    // Название программы на загрузочном экране
                    , new Setting(19, "AppNameSplashScreen", string.Empty, "Other")
                    // Cash Services
                    , new Setting(20, "IsCashServices", false, "Other")
                    , new Setting(21, "IsUniversalSplashScreen", (int)SplashScreen.AtWork, "Other")
                    , new Setting(22, "IsCheckServices", false, "Other")
                    , new Setting(23, "IsCommonDesignFront", true, "Other")
                    , new Setting(24, "IsHangfire", false, "Other")
                    , new Setting(25, "IsTaxSystemFromDevice", false, "Other")
                    , new Setting(26, "PrintProductNameType", (int)PropertiesEnum.PrintName, "Other")
                    // Сервисы
                    , new Setting(1, "OlegonAPI", string.Empty, "Services")
                    , new Setting(2, "ApiTokenDadata", string.Empty, "Services")
                    , new Setting(3, "HostVetis", "https://api.vetrf.ru", "Services")
                    , new Setting(4, "HostEpdApi", "https://api.platformaofd.ru", "Services")
                    , new Setting(5, "HostEpdApiTest", "https://api-test.platformaofd.ru", "Services")
                    , new Setting(6, "HostEpdEdo", "https://edo.platformaofd.ru", "Services")
                    , new Setting(7, "HostEpdEdoTest", "https://edo-test.platformaofd.ru", "Services")
                    , new Setting(8, "HostWorldTime", "http://worldtimeapi.org", "Services")
                    , new Setting(9, "ApiUrlDadata", "https://suggestions.dadata.ru/suggestions/api/4_1/rs", "Services")
                    , new Setting(10, "HostCbr", "https://www.cbr-xml-daily.ru", "Services")
                    , new Setting(11, "HostDbVin", "https://db.vin", "Services")
                    , new Setting(12, "HostTeltaRexServices", "https://services.teltarex.ru", "Services")
                    , new Setting(13, "HostOlegon", "https://barcodes.olegon.ru", "Services")
                    , new Setting(14, "HostOlegonBilling", "http://barcodes.olegon.ru", "Services")
                    , new Setting(15, "HostNct", "https://nct.gov.kz", "Services")
                    , new Setting(16, "HostUDS", "https://api.uds.app", "Services")
                    , new Setting(17, "HostSamoSale", "https://app.samosale.ru", "Services")
                    , new Setting(18, "HostRxLoyalty", "https://integration.rx-loyalty.ru", "Services")
                    , new Setting(19, "HostMaxbonus", "https://api.maxbonus.ru:38200", "Services")
                    , new Setting(20, "HostTelegram", "https://api.telegram.org", "Services")
                    , new Setting(21, "HostMax", "https://platform-api.max.ru", "Services")
                    , new Setting(22, "HostMaxAge", "https://ext-api2.max.ru", "Services")
                    , new Setting(23, "HostTargetSms", "https://sms.targetsms.ru", "Services")
                    , new Setting(24, "HostUpdates", "https://storage.yandexcloud.net", "Services")
                    , new Setting(25, "HostEdoPotok", string.Empty, "Services")
                    , new Setting(26, "HostEdoBidmart", string.Empty, "Services")
                    , new Setting(27, "HostChz", "https://markirovka.crpt.ru", "Services")
                    , new Setting(28, "HostChzTest", "https://markirovka.sandbox.crptech.ru", "Services")
                    , new Setting(29, "HostEdoPlatforma", "https://edo.platformaofd.ru", "Services")
                    , new Setting(30, "HostEdoPlatformaTest", "https://edo-v2.platformaofd.ru", "Services")
                    , new Setting(31, "HostCtt", "https://edi.ctt.by", "Services")
                    , new Setting(32, "HostCttTest", "https://edi-pub.ctt.by", "Services")
                    , new Setting(33, "HostSCCrypto", "http://localhost:9999", "Services")
                    //Звуковые оповещения
                    , new Setting(0, "UseOtherSounds", true, "Sounds")
                    , new Setting(1, "SoundGoodPath", ".\\Sounds\\Good.mp3", "Sounds")
                    , new Setting(2, "SoundErrorPath", ".\\Sounds\\Error.mp3", "Sounds")
                    , new Setting(3, "SoundFinishPath", ".\\Sounds\\Finish.mp3", "Sounds")
                    // Преобретение лицензии по телефону
                    , new Setting(1, "SupportInfo", string.Empty, "Support")
                    , new Setting(2, "SupportLogoPath", string.Empty, "Support")
                    , new Setting(3, "SupportTelegramChatID", string.Empty, "Support")
                    // Монитор Повара
                    , new Setting(0, "TimeQueryOrderDone", 0, "CookMonitor")
                    , new Setting(1, "CookMonitorShowStatusOrder", (int)ETypeCookMonitor_StatusOrder.All, "CookMonitor")
                    , new Setting(2, "CookMonitorShowCountOrders", (int)EShowTimerOrders.ShowAll, "CookMonitor")
                    , new Setting(3, "GoodsGroupsCookMonitor", 0, "CookMonitor")
                    , new Setting(4, "CookMonitorObject", (int)ModuleCookMonitor.NotConfigured, "CookMonitor")
                    // Честный Знак - основное
                    , new Setting(0, "ChZ_AuthKey", string.Empty, CHESTNY_ZNAK)
                    , new Setting(1, "ChZ_INN", string.Empty, CHESTNY_ZNAK)
                    , new Setting(2, "ChZTimeout", 1500, CHESTNY_ZNAK)
                    , new Setting(3, "ChZTimeoutCDN", -1, CHESTNY_ZNAK)
                    , new Setting(4, "TypeCheckMarkChZ", (int)ComboBoxTypeProductChekingChZ.NotConfigured, CHESTNY_ZNAK)
                    , new Setting(5, "IsBlockNotCheckMarkChz", true, CHESTNY_ZNAK)
                    , new Setting(6, "IsCheckMarkData", true, CHESTNY_ZNAK)
                    , new Setting(7, "DaysBeforeExpirationDate", 0, CHESTNY_ZNAK)
                    , new Setting(8, "IsCheckOwnerChz", false, CHESTNY_ZNAK)
                    , new Setting(9, "IsSendCloseBeerTapChZ", false, CHESTNY_ZNAK)
                    , new Setting(10, "IsSendExpirationDateBeerTapChZ", true, CHESTNY_ZNAK)
                    , new Setting(11, "IsCheckEmptyMark", false, CHESTNY_ZNAK)
                    , new Setting(12, "HostCdnChz", "https://cdn.crpt.ru", CHESTNY_ZNAK)
                    , new Setting(13, "ActiveCdnChz", string.Empty, CHESTNY_ZNAK)
                    , new Setting(14, "ChZ_Certificate", string.Empty, CHESTNY_ZNAK)
                    , new Setting(15, "TypeOfflineCheckMarkChZ", (int)ComboBoxTypeOfflineCheckMarkChZ.Allowed, CHESTNY_ZNAK)
                    // Переменные на экспорт
                    , new Setting(0, "ActiveUserID", 1)
                    , new Setting(0, "MainGUI", "1")
                    , new Setting(0, "ServerName", "localhost")
                    , new Setting(0, "DatabaseType", (int)TypeDatabase.SQLite)
                    , new Setting(0, "DatabaseName", "TeltaRexShop")
                    , new Setting(0, "DataBaseLogin", "sa")
                    , new Setting(0, "DataBasePassword", "<database-password>")
                    , new Setting(0, "UseLocalDB", false)
                    , new Setting(0, "IsAuthWindowUser", false)
                    , new Setting(0, "Theme", (int)ThemeEnum.OliveGreen)
                    , new Setting(0, "SendMailErrorLog", (int)ErrorMailSendent.SendSelf)
                    , new Setting(0, "EDODefinitionGoodGTIN", true)
                    , new Setting(0, "ObjectFrontDefault", (int)ObjectFrontDefault.NotConfigured)
                    , new Setting(0, "GoodsGroupsVisible", "0")
                    , new Setting(0, "GoodsGroupsSearch", "0")
                    , new Setting(0, "GoodsGroupsChangePrice", "0")
                    , new Setting(0, "GoodsGroupsNotQuantity", "0")
                    , new Setting(0, "GoodsGroupsPriceNotZero", "0")
                    , new Setting(0, "UsedUTM", string.Empty)
                    , new Setting(0, "UsedEDO", string.Empty)
                    , new Setting(0, "UsedEPD", string.Empty)
                    , new Setting(0, "EDOGuid", string.Empty)
                    , new Setting(0, "LevelLogging", "1,1,1,1")
                    , new Setting(0, "LabelDefault", "LabelDefault.frx")
                    , new Setting(0, "PriceTagDefault", "LabelDefault.frx")
                    , new Setting(0, "AttributePriceTagDefault", "AttributeLabelDefault.frx")
                    , new Setting(0, "AttributeLabelDefault", "AttributeLabelDefault.frx")
                    , new Setting(0, "EDOCertificate", string.Empty)
                    , new Setting(0, "TelraTixApiKey", string.Empty)
                    , new Setting(0, "TelraTixApiUrl", string.Empty)
                    , new Setting(0, "ConfigName", "UNO")
                    , new Setting(0, "IsCheckingMarkBeforeAdding", true)
                    , new Setting(0, "IsCheckMarkForChZ", false),
                    new Setting(0, "RknLastCheck", new DateTime(1900, 01, 01).Date.ToString()),
                    new Setting(0, "RknIsActive", true),
                    // Сканер штрафкода общее
                    new Setting(17, "BarcodeScannerPort", string.Empty),
                    new Setting(18, "BarcodeScannereSuffix", (int)ESuffixBarcodeScanner.CR_LF),
                    new Setting(0, "ListenMessageAddress", "localhost:5003", "Notifications"),
                    new Setting(1, "IsListenNewMessage", false, "Notifications"),
                    new Setting(2, "IsShowNewMessage", true, "Notifications"),
                    new Setting(3, "IsListenNewPrint", false, "Notifications"),
                };

                // Sort numbers in a group need not be contiguous; the Other group skips 6, 11 to
                // 15 and 17 to 18, for example. Because Sort only orders entries, a gap changes
                // nothing beyond position.
                return defaultSettings;
            }
        }
        /// <summary>
        /// Подготовка глобальных настроек для использования
        /// </summary>
        public static void PreparingGlobalOptions(bool isRefresh = false)
        {
            // Without isRefresh the list is built once and later calls return at once. With
            // isRefresh it is rebuilt from the defaults and read again from the configuration
            // store.
            if (GlobalOptions != null && !isRefresh)
                return;

            // These three options live in the configuration store, not in the JSON settings file,
            // and are kept separately from DefaultSettings.
            GlobalOptions = new List<Setting>
            {
                new Setting(0, "WorkMethod", (int)WorkMethod.Standard, MAIN)
                , new Setting(1, "PriceInMethod", 0, MAIN)
                , new Setting(2, "ProductionMethod", (int)EProductionMethod.Standart, MAIN)
            };

            // A refresh assigns a new list before this loop runs. Code that kept a reference to
            // the earlier GlobalOptions list keeps seeing its old values, so the property must be
            // read again after a refresh.
            foreach (Setting setting in GlobalOptions)
            {
                // Each option is looked up by its Name, one call per option, in list order. For
                // example, if PriceInMethod was saved as "1", its Value becomes "1"; if the store
                // answers "NotConf", it stays "0".
                string value = Configuration_v2.Get(setting.Name, 0);

                // "NotConf" from the configuration store means the key was never saved, so the
                // hard-coded default from the list above is kept. Any other returned string,
                // including an empty one, replaces it.
                setting.Value = value == "NotConf" ? setting.Value : value;

                // The value is pushed to the static variable on every call, including a refresh,
                // so readers of those variables see the same value as GlobalOptions.
                GlobalCommon.SetStaticVariable(setting.Name, setting.Value);
            }
        }
        #endregion
        #region МЕТОДЫ
        /// <summary>
        /// Получить список из значений
        /// </summary>
        public List<ItemSimple> GetValues()
        {
            // A name with no case returns an empty list, not null; callers use this to tell that
            // the setting has no choice list.
            List<ItemSimple> items = new List<ItemSimple>();

            switch (Name)
            {
                case "TypeCheckMarkChZ":
                    // Some labels in this method are literal Russian text and others come from
                    // Lang. Only the Lang labels change with the chosen language.
                    items.Add(new ItemSimple(0, "Выключена"));
                    items.Add(new ItemSimple(1, "Перед оплатой"));
                    items.Add(new ItemSimple(2, "Перед оплатой и при добавлении товара"));
                    break;
                case "TypeOfflineCheckMarkChZ":
                    items.Add(new ItemSimple(0, Lang.Разрешена));
                    items.Add(new ItemSimple(1, Lang.Запрещена));
                    items.Add(new ItemSimple(2, "Разрешена с вопросом"));
                    break;
                case "GeneralMethodOfWork":
                    items.Add(new ItemSimple(0, Lang.Стандартный));
                    items.Add(new ItemSimple(1, "Секонд Хенд"));
                    break;
                // WorkMethod, PriceInMethod and ProductionMethod are the global options rather
                // than catalogue entries, yet they get their choice lists here in the same way, by
                // name.
                case "WorkMethod":
                    items.Add(new ItemSimple(0, Lang.Стандартный));
                    items.Add(new ItemSimple(1, "FIFO для характеристик"));
                    break;
                case "PriceInMethod":
                    items.Add(new ItemSimple(0, "Последняя приходная цена"));
                    items.Add(new ItemSimple(1, "Средняя приходная цена"));
                    break;
                case "ProductionMethod":
                    items.Add(new ItemSimple(0, "Стандартный"));
                    items.Add(new ItemSimple(1, "Без вложенных рецептов"));
                    break;
                // The catalogue default of 0 for AutoRefreshPrices selects the first entry, the
                // disabled label.
                case "AutoRefreshPrices":
                    items.Add(new ItemSimple(0, Lang.Отключено));
                    items.Add(new ItemSimple(1, Lang.ПослеОперации));
                    items.Add(new ItemSimple(2, Lang.ПереодичноВМоментПростоя));
                    items.Add(new ItemSimple(3, Lang.ПриВходеПользователя));
                    break;
                // The catalogue default of 1 for RowGroupByDisplay selects the second entry, the
                // enabled label.
                case "RowGroupByDisplay":
                    items.Add(new ItemSimple(0, Lang.Выключена));
                    items.Add(new ItemSimple(1, Lang.Включена));
                    items.Add(new ItemSimple(2, Lang.ВключенаКромеВесовых));
                    break;
                // The catalogue default of 0 for InventoryPrice selects the first entry, the
                // purchase price label.
                case "InventoryPrice":
                    items.Add(new ItemSimple(0, Lang.ПриходнаяЦена));
                    items.Add(new ItemSimple(1, Lang.ПродажнаяЦена));
                    break;
                case "MethodRound":
                    items.Add(new ItemSimple(0, Lang.БезОкругления));
                    items.Add(new ItemSimple(1, "1.00"));
                    items.Add(new ItemSimple(2, "0.5"));
                    items.Add(new ItemSimple(3, "0.1"));
                    break;
                // The catalogue default of 0 for MessageNotFindGood selects the first entry, which
                // opens the catalogue of goods.
                case "MessageNotFindGood":
                    items.Add(new ItemSimple(0, Lang.ОткрыватьСправочник));
                    items.Add(new ItemSimple(1, Lang.ВывестиСообщение));
                    items.Add(new ItemSimple(2, Lang.БыстроеСозданиеТовара));
                    break;
                // Each ID equals the number of digits after the point in its label, so the
                // catalogue default of 2 selects "0.00".
                case "NumberOfDecimal":
                    items.Add(new ItemSimple(0, "0"));
                    items.Add(new ItemSimple(1, "0.0"));
                    items.Add(new ItemSimple(2, "0.00"));
                    items.Add(new ItemSimple(3, "0.000"));
                    items.Add(new ItemSimple(4, "0.0000"));
                    break;
                case "PriceCheckerPriceGroup":
                    // Price groups are loaded before the loop reads them, so the list follows the
                    // current data and not a cached copy.
                    PriceGroup.GetAll();

                    // IDs come from the price groups themselves. The PriceCheckerPriceGroup
                    // default of 2 matches an entry only when a price group with ID 2 is loaded.
                    foreach (PriceGroup priceGroup in TeltaRexData.PriceGroups)
                    {
                        items.Add(new ItemSimple(priceGroup.ID, priceGroup.Name));
                    }
                    break;
                // MonitorImageSize and PriceCheckerImageSize share one list whose IDs are 0, 1, 3
                // and 4. No entry carries ID 2, so a stored 2 matches nothing here.
                case "MonitorImageSize":
                case "PriceCheckerImageSize":
                    items.Add(new ItemSimple(0, Lang.Стандартное));
                    items.Add(new ItemSimple(1, Lang.РастянутьИзображение));
                    items.Add(new ItemSimple(3, Lang.ПоЦентру));
                    items.Add(new ItemSimple(4, Lang.ПоПропорциям));
                    break;
                // This list starts at ID 1 and has no entry for 0. The catalogue default of 1
                // selects automatic entry.
                case "PaySumClient":
                    items.Add(new ItemSimple(1, Lang.АвтоматическийВвод));
                    items.Add(new ItemSimple(2, Lang.РучнойВвод));
                    break;
                case "GoodPrint":
                    items.Add(new ItemSimple(1, Lang.ПечатьНаФР));
                    items.Add(new ItemSimple(2, Lang.ОбычныйПринтер));
                    break;
                // MethodSelectPrice IDs run from 1 to 3, with no entry for 0.
                case "MethodSelectPrice":
                    items.Add(new ItemSimple(1, Lang.ПоВыбору));
                    items.Add(new ItemSimple(2, Lang.ЦенаВсегдаИзМРЦ));
                    items.Add(new ItemSimple(3, Lang.ЦенаВсегдаИзТовара));
                    break;
                // MethodDiscountReceipt IDs also run from 1 to 3, so a stored 0 has no label in
                // this list.
                case "MethodDiscountReceipt":
                    items.Add(new ItemSimple(1, Lang.ИзменениеЦеныТовара));
                    items.Add(new ItemSimple(2, Lang.ИзменениеПроцентаСкидки));
                    items.Add(new ItemSimple(3, Lang.ИзменениеЦеныНаПроцентСкидкиОтСуммы));
                    break;
                // CheckDateTimeFP offers IDs 0 to 4, where 0 turns the check off.
                case "CheckDateTimeFP":
                    items.Add(new ItemSimple(0, Lang.ПроверкаВыключена));
                    items.Add(new ItemSimple(1, Lang.ЗапрещеныОперации));
                    items.Add(new ItemSimple(2, Lang.ТолькоУведомление));
                    items.Add(new ItemSimple(3, Lang.УведомлениеСВопросом));
                    items.Add(new ItemSimple(4, Lang.АвтоматическаяСменаВремениДаты));
                    break;
                // FrontMode IDs run from 1 to 4 with no entry for 0, so a stored 0 has no matching
                // label.
                case "FrontMode":
                    items.Add(new ItemSimple(1, Lang.Shop));
                    items.Add(new ItemSimple(2, Lang.OnDelivery));
                    items.Add(new ItemSimple(3, Lang.Restaurant));
                    items.Add(new ItemSimple(4, Lang.AtGame));
                    break;
                // PrintAfterSelectGood and the label variant below both use ID 0 for the disabled
                // state. Their catalogue defaults are the Disabled members of their enums.
                case "PrintAfterSelectGood":
                    items.Add(new ItemSimple(0, Lang.Отключена));
                    items.Add(new ItemSimple(1, Lang.АвтоматическиПослеИзменения));
                    items.Add(new ItemSimple(2, Lang.ПослеПромежуточногоОкончания));
                    break;
                case "PrintLabelAfterSelectGood":
                    items.Add(new ItemSimple(0, Lang.Отключена));
                    items.Add(new ItemSimple(1, Lang.ВключеноТолькоВесовые));
                    items.Add(new ItemSimple(2, Lang.ВключеноТолькоШтучные));
                    items.Add(new ItemSimple(3, Lang.ВключеноВсеТовары));
                    break;
                case "StatusOrderAfterPay":
                    // These IDs are cast from EOrderStatus, so they stay in step with the enum if
                    // its numbers change, unlike the lists above that use literal numbers.
                    items.Add(new ItemSimple((int)EOrderStatus.Close, Lang.Завершён));
                    items.Add(new ItemSimple((int)EOrderStatus.Preparing, Lang.Готовится));
                    break;
                // FiscalReportShow offers IDs 0 to 2, with 0 meaning disabled.
                case "FiscalReportShow":
                    items.Add(new ItemSimple(0, Lang.Отключен));
                    items.Add(new ItemSimple(1, Lang.ВключенСПечатьюЧека));
                    items.Add(new ItemSimple(2, Lang.ВключенСВопросом));
                    break;
                // CheckDeferReceipts offers IDs 0 to 3, with 0 meaning disabled.
                case "CheckDeferReceipts":
                    items.Add(new ItemSimple(0, Lang.Выключена));
                    items.Add(new ItemSimple(1, Lang.ТолькоПриВыходе));
                    items.Add(new ItemSimple(2, Lang.ТолькоПриСнятииZОтчёта));
                    items.Add(new ItemSimple(3, Lang.ПриВыходеИСнятииZОтчёта));
                    break;
                // This list starts at ID 1; the catalogue default is
                // EShowImageButtonGoodsAndGroups.TextAndImage.
                case "ShowImageButtonGoodsAndGroups":
                    items.Add(new ItemSimple(1, Lang.ИзображениеИТекст));
                    items.Add(new ItemSimple(2, Lang.ТолькоТекст));
                    items.Add(new ItemSimple(3, Lang.ТолькоИзображение));
                    break;
                case "VisualStyleFront":
                    items.Add(new ItemSimple(0, Lang.Стандартный));
                    // The IDs are not in numeric order: value 4 is listed second so that it
                    // appears next to the standard style.
                    items.Add(new ItemSimple(4, Lang.СтандартныйСИзбраннымиТоварами));
                    items.Add(new ItemSimple(1, Lang.БезПанелиСТоварами));
                    items.Add(new ItemSimple(2, Lang.Минимальный));
                    items.Add(new ItemSimple(3, Lang.МинимальныйБезДопКнопок));
                    break;
                // OrderGoodsInFront offers ordering by code as ID 0 and by name as ID 1.
                case "OrderGoodsInFront":
                    items.Add(new ItemSimple(0, Lang.ПоКоду));
                    items.Add(new ItemSimple(1, Lang.ПоИмени));
                    break;
                // IDs 0, 1, 2 and 8 are offered; nothing between 3 and 7 appears in this list.
                case "AdvancedNumPad":
                    items.Add(new ItemSimple(0, Lang.Расширенный));
                    items.Add(new ItemSimple(1, Lang.СПоиском));
                    items.Add(new ItemSimple(2, Lang.Минимальный));
                    items.Add(new ItemSimple(8, Lang.Тонкий));
                    break;
                // IDs are cast from ButtonStyleEnum. The catalogue default
                // ButtonStyleEnum.Standard selects the first entry.
                case "GoodButtonStyle":
                    items.Add(new ItemSimple((int)ButtonStyleEnum.Standard, Lang.Стандартная));
                    items.Add(new ItemSimple((int)ButtonStyleEnum.StandardFilledBackground, Lang.СтандартнаяСФономТекста));
                    items.Add(new ItemSimple((int)ButtonStyleEnum.Big, Lang.Большая));
                    items.Add(new ItemSimple((int)ButtonStyleEnum.BigFilledBackground, Lang.БольшаяСФономТекста));
                    break;
                // Both labels are literal text. The catalogue default of 0 selects the first one.
                case "BeerTapButtonStyle":
                    items.Add(new ItemSimple(0, "Стандартный"));
                    items.Add(new ItemSimple(1, "Простой"));
                    break;
                case "MenuGuestMenu":
                case "MenuUWaiter":
                case "MenuTemplate":
                    // One list serves three settings: the two menu settings and MenuTemplate all
                    // get the same active templates. The MenuTemplate default of 0 selects the
                    // empty first entry.
                    MenuTemplate.GetTemplates(out List<MenuTemplate> templates);

                    // An entry with ID 0, empty name and active status is added first, so "no
                    // template" can be chosen; it passes the Status filter below.
                    templates.Insert(0, new MenuTemplate { ID = 0, Name = string.Empty, Status = true });

                    // Only templates whose Status is true are listed. A template that was stored
                    // earlier and has since become inactive has no matching entry and cannot be
                    // chosen again here.
                    foreach (MenuTemplate menuTemplate in templates.Where(s => s.Status))
                    {
                        items.Add(new ItemSimple(menuTemplate.ID, menuTemplate.Name));
                    }
                    break;
                // IDs are cast from EDisplayClient. The catalogue default EDisplayClient.Standard
                // selects the first entry.
                case "MonitorType":
                    items.Add(new ItemSimple((int)EDisplayClient.Standard, Lang.Стандартный));
                    items.Add(new ItemSimple((int)EDisplayClient.WithoutMarketing, Lang.БезРекламы));
                    items.Add(new ItemSimple((int)EDisplayClient.TwoColumns, Lang.ДвеКолонки));
                    items.Add(new ItemSimple((int)EDisplayClient.OrdersMonitoring, Lang.ЗаказыВРесторане));
                    break;
                case "SmtpHost":
                    // All three hosts share the same ID 999, so they act as text suggestions, and
                    // the chosen entry is told apart by its text, not its ID.
                    items.Add(new ItemSimple(999, "smtp.yandex.ru"));
                    items.Add(new ItemSimple(999, "smtp.gmail.com"));
                    items.Add(new ItemSimple(999, "smtp.mail.ru"));
                    break;
                // The catalogue default TypeKeyboard.Full selects the first entry.
                case "TypeKeyboard":
                    items.Add(new ItemSimple((int)TypeKeyboard.Full, Lang.Полная));
                    items.Add(new ItemSimple((int)TypeKeyboard.WithoutF1_F12_ESC, Lang.БезF1F12ESC));
                    items.Add(new ItemSimple((int)TypeKeyboard.WithoutF1_F12_ESC_Digits, Lang.БезF1F12ESCЦифр));
                    items.Add(new ItemSimple((int)TypeKeyboard.MinimalLetters, Lang.МинимальныйБуквы));
                    break;
                case "Language":
                    // Labels are built from the enum member names. Each entry except Русский gets
                    // an extra suffix after the name.
                    items.Add(new ItemSimple((int)LANGUAGE.Azərbaycan, LANGUAGE.Azərbaycan.ToString() + " (AI Translated)"));
                    items.Add(new ItemSimple((int)LANGUAGE.Български, LANGUAGE.Български.ToString() + " (AI Translated)"));
                    items.Add(new ItemSimple((int)LANGUAGE.ქართული, LANGUAGE.ქართული.ToString() + " (AI Translated)"));
                    items.Add(new ItemSimple((int)LANGUAGE.Русский, LANGUAGE.Русский.ToString()));
                    items.Add(new ItemSimple((int)LANGUAGE.English, LANGUAGE.English.ToString()+" (AI Translated)"));
                    break;
                case "Country":
                    // Country IDs are cast from COUNTRY, the same enum that IsSpecial compares
                    // with.
                    items.Add(new ItemSimple((int)COUNTRY.Беларусь, Lang.Беларусь));
                    items.Add(new ItemSimple((int)COUNTRY.Болгария, Lang.Болгария));
                    items.Add(new ItemSimple((int)COUNTRY.Грузия, Lang.Грузия));
                    items.Add(new ItemSimple((int)COUNTRY.Казахстан, Lang.Казахстан));
                    items.Add(new ItemSimple((int)COUNTRY.Россия, Lang.Россия));
                    items.Add(new ItemSimple((int)COUNTRY.Узбекистан, Lang.Узбекистан));
                    break;
                // The catalogue default EStartModule.StartScreen selects the first entry.
                // StartModule is also one of the settings IsFavorite allows per user.
                case "StartModule":
                    items.Add(new ItemSimple((int)EStartModule.StartScreen, Lang.НачальныйЭкран));
                    items.Add(new ItemSimple((int)EStartModule.Shop, Lang.Фронт));
                    items.Add(new ItemSimple((int)EStartModule.CookMonitor, Lang.МониторПовара));
                    items.Add(new ItemSimple((int)EStartModule.SelfService, Lang.КассаСамообслуживания));
                    items.Add(new ItemSimple((int)EStartModule.EGAIS, Lang.МодульЕГАИС));
                    break;
                case "DefaultLabelPrinter":
                    items.Add(new ItemSimple(998, Lang.ПринтерВWindowsПоУмолчанию));
                    // All printer entries share ID 998, including the Windows default entry, so
                    // the selection is read by name. The list reflects the printers installed when
                    // this is called.
                    foreach (string str in PrinterSettings.InstalledPrinters) items.Add(new ItemSimple(998, str));
                    break;
                case "BarcodeScannerPort":
                    items.Add(new ItemSimple(998, string.Empty));
                    // The empty entry allows no port to be chosen. Ports are read from the machine
                    // each time this is called.
                    foreach (string str in SerialPort.GetPortNames()) items.Add(new ItemSimple(998, str));
                    break;
                // The catalogue default ShippedWorkEnum.NotConfigured selects the first entry,
                // labelled as disabled.
                case "ShippedWork":
                    items.Add(new ItemSimple((int)ShippedWorkEnum.NotConfigured, Lang.Отключена));
                    items.Add(new ItemSimple((int)ShippedWorkEnum.EnabledAlwaysShipped, Lang.ВключенаВсегдаОтгружено));
                    items.Add(new ItemSimple((int)ShippedWorkEnum.EnabledNeverShipped, Lang.ВключенаВсегдаНеОтгружено));
                    break;
                // The catalogue default EnterQuantity.Disabled selects the first entry.
                case "EnterQuantity":
                    items.Add(new ItemSimple((int)EnterQuantity.Disabled, Lang.Отключена));
                    items.Add(new ItemSimple((int)EnterQuantity.EnabledAllProducts, Lang.ВключеноВсеТовары));
                    items.Add(new ItemSimple((int)EnterQuantity.EnabledOnlyWeighed, Lang.ВключеноТолькоВесовые));
                    break;
                // The catalogue default EFastSearchFront.Buttons selects the last entry, the goods
                // buttons matched by text.
                case "FastSearchGoodFront":
                    items.Add(new ItemSimple((int)EFastSearchFront.None, Lang.Отключен));
                    items.Add(new ItemSimple((int)EFastSearchFront.SimpleFirstSymbol, Lang.СписокПоПервымСимволам));
                    items.Add(new ItemSimple((int)EFastSearchFront.List, Lang.СписокСЦенойКолВомПоСовпадению));
                    items.Add(new ItemSimple((int)EFastSearchFront.ListFirstSymbol, Lang.СписокСЦенойКолВомПоПервымСимволам));
                    items.Add(new ItemSimple((int)EFastSearchFront.Buttons, Lang.КнопкиТоваровПоСовпадению));
                    break;
                // The catalogue default ETypeCookMonitor_StatusOrder.All selects the first entry.
                case "CookMonitorShowStatusOrder":
                    items.Add(new ItemSimple((int)ETypeCookMonitor_StatusOrder.All, Lang.Все));
                    items.Add(new ItemSimple((int)ETypeCookMonitor_StatusOrder.Preparing, Lang.Готовится));
                    items.Add(new ItemSimple((int)ETypeCookMonitor_StatusOrder.NewAndPreparing, Lang.NewAndPreparing));
                    break;
                case "MonitorShowCountOrders":
                case "CookMonitorShowCountOrders":
                    // The three named filters come from EShowTimerOrders. This list is shared by
                    // the display and cook monitor settings, whose catalogue defaults are both
                    // ShowAll.
                    items.Add(new ItemSimple((int)EShowTimerOrders.ShowLast2Days, Lang.Последние2дня));
                    items.Add(new ItemSimple((int)EShowTimerOrders.ShowTodayOnly, Lang.ТолькоСегодня));
                    items.Add(new ItemSimple((int)EShowTimerOrders.ShowAll, Lang.Все));
                    // Besides the named filters, the numbers 10, 100 and 200 are offered as raw
                    // values, shown with their own number as the label.
                    items.Add(new ItemSimple(10, "10"));
                    items.Add(new ItemSimple(100, "100"));
                    items.Add(new ItemSimple(200, "200"));
                    break;
                // The catalogue default SplashScreen.AtWork selects the first entry, the one that
                // follows the working mode.
                case "IsUniversalSplashScreen":
                    items.Add(new ItemSimple((int)SplashScreen.AtWork, Lang.ВЗависимостиОтРежимаРаботы));
                    items.Add(new ItemSimple((int)SplashScreen.InShop, Lang.ВМагазине));
                    items.Add(new ItemSimple((int)SplashScreen.OnDelivery, Lang.НаДоставке));
                    items.Add(new ItemSimple((int)SplashScreen.InRestaurant, Lang.ВРесторане));
                    items.Add(new ItemSimple((int)SplashScreen.AtGame, Lang.НаИгре));
                    items.Add(new ItemSimple((int)SplashScreen.InSportsGoodsShop, "в Спорттоварах"));
                    items.Add(new ItemSimple((int)SplashScreen.InAutoShop, "в Автомагазине"));
                    items.Add(new ItemSimple((int)SplashScreen.InАРharmacy, "в Аптеке"));
                    items.Add(new ItemSimple((int)SplashScreen.InZoomagasin, "в Зоомагазине"));
                    items.Add(new ItemSimple((int)SplashScreen.InBakery, "в Пекарне"));
                    items.Add(new ItemSimple((int)SplashScreen.InToyPrompt, "в Игрушках"));
                    items.Add(new ItemSimple((int)SplashScreen.BoutiqueShop, Lang.ВБутике));
                    items.Add(new ItemSimple((int)SplashScreen.Universal, Lang.Универсальная));
                    break;
                // IDs are cast from LogInSettings, while the catalogue stores a literal 0 for
                // AutoLogOff. That 0 is shown as selected only if one of these two members has the
                // value 0.
                case "AutoLogOff":
                    items.Add(new ItemSimple((int)LogInSettings.Disabled, Lang.Отключен));
                    items.Add(new ItemSimple((int)LogInSettings.Enabled, Lang.Включен));
                    break;
                // The catalogue default ESuffixBarcodeScanner.CR_LF selects the first entry.
                case "BarcodeScannereSuffix":
                    items.Add(new ItemSimple((int)ESuffixBarcodeScanner.CR_LF, "CR+LF"));
                    items.Add(new ItemSimple((int)ESuffixBarcodeScanner.CR, "CR"));
                    items.Add(new ItemSimple((int)ESuffixBarcodeScanner.LF, "LF"));
                    break;
                // The catalogue default EReceiptBeforePay.NonFiscal selects the first entry.
                // ReceiptBeforePay is also among the settings IsSpecial marks outside Russia.
                case "ReceiptBeforePay":
                    items.Add(new ItemSimple((int)EReceiptBeforePay.NonFiscal, "Нефискальный"));
                    items.Add(new ItemSimple((int)EReceiptBeforePay.FiscalDoot, "Фискальный чек (Кредит)"));
                    break;
                case "PrintProductNameType":
                    items.Add(new ItemSimple((int)PropertiesEnum.Name, Lang.Name));
                    items.Add(new ItemSimple((int)PropertiesEnum.PrintName, Lang.PrintName));
                    // IDs here come from two enums: PropertiesEnum for the first two entries and
                    // PropertiesPrintEnum for the last two, all cast to int into one list. The
                    // catalogue default is PropertiesEnum.PrintName.
                    items.Add(new ItemSimple((int)PropertiesPrintEnum.CodeNamePolek, "Код + Наименование"));
                    items.Add(new ItemSimple((int)PropertiesPrintEnum.CodeNamePrint, "Код + Наименование для печати"));
                    break;
                // The catalogue default ESelfServiceStyle.Horizontal selects the first entry.
                case "SelfServiceStyle":
                    items.Add(new ItemSimple((int)ESelfServiceStyle.Horizontal, Lang.Горизонтальный));
                    items.Add(new ItemSimple((int)ESelfServiceStyle.Vertical, Lang.Вертикальный));
                    break;
                // The catalogue default EMessengerReportSend.Disabled selects the last entry.
                case "TelegramWorkAlways":
                    items.Add(new ItemSimple((int)EMessengerReportSend.Back, Lang.ТолькоВБэке));
                    items.Add(new ItemSimple((int)EMessengerReportSend.BackAndFront, Lang.БэкИФронт));
                    items.Add(new ItemSimple((int)EMessengerReportSend.Disabled, Lang.Выключена));
                    break;
            }

            // A new list is built on each call, so one caller can change it without affecting
            // another. The lists backed by price groups, templates, printers or ports are read
            // fresh on each call.
            return items;
        }
        /// <summary>
        /// Получить настройку в текстовом виде
        /// </summary>
        public string GetBoolText(bool isStatus)
        {
            // Gives the labels for the on and off states of a boolean setting. Any name not listed
            // falls back to the allowed/forbidden wording.
            switch (Name)
            {
                // Запрещена - разрешена
                case "AlcoholeSaleNotUTM":
                case "AlcoholMinus":
                case "IsReSaleCertificate":
                    // This first group yields the same allowed and forbidden wording as the
                    // default branch at the end.
                    return isStatus ? Lang.Разрешена : Lang.Запрещена;
                // Запрещено - разрешено
                case "DublicationGoodByBarcode":
                    return isStatus ? Lang.Разрешено : Lang.Запрещено;
                // Включены - отключены
                case "UseOtherSounds":
                    return isStatus ? Lang.Включены : Lang.Отключены;
                // Включен - отключен
                case "IsCashServices":
                case "SearchByProperties":
                case "WindowStateShop":
                case "IsAskBenefitMAX":
                case "SecondMonitor":
                case "SimpleLogOn":
                case "SeriousMode":
                case "IsAskAgeMAX":
                case "IsNewSecondNumberByDate":
                case "IsSelectPropertyPartner":
                case "ManualSelectionModifiers":
                case "IsPosTransactionRollback":
                case "PartnerSelectionWindow":
                case "IsBlockNotCheckMarkChz":
                case "IsHangfire":
                case "EnterQuantityBack":
                case "IsAskAge":
                case "SelfServiceMarketingPanel":
                    // Matching is by exact name. A boolean setting missing from every case falls
                    // to the default at the end, not to one of these on and off groups.
                    return isStatus ? Lang.Включен : Lang.Отключен;
                // Включена - отключена
                case "UsePricesRules":
                case "TerminalZPrint":
                case "AtGameRateMode":
                case "CheckLastStart":
                case "IsCheckMarkData":
                case "IsCheckServices":
                case "IsCheckOwnerChz":
                case "IsCheckDrawerOpen":
                case "IsCheckQuantityAlwaysBase":
                case "AutoSearchDictionary":
                case "AutoUpdateFixVersion":
                case "AllowUncheckedMarks":
                case "IsRemotePayDelivery":
                case "Foolproof":
                case "IsSendCloseBeerTapChZ":
                case "IsSendExpirationDateBeerTapChZ":
                case "IsEgaisSlipPrint":
                case "IsCheckEmptyMark":
                case "ExternalKeyboard":
                case "CheckFP":
                    return isStatus ? Lang.Включена : Lang.Отключена;
                // Включено - выключено
                case "RoundPayCard":
                case "TotalSumInFP":
                case "AutoProduction":
                case "IsListenNewMessage":
                case "RequeryEnterGuests":
                case "RecolorGrid":
                case "IsRefreshWeight":
                case "AddFirstRow":
                case "SpecifyNote":
                case "FastSearchGoodActiveRow":
                case "IsPartialSaveOperation":
                case "AuthClient":
                case "PlanTables":
                case "PriceChangeOperation":
                case "AdvancedInfoReceipt":
                case "IsDelayedRequestPos":
                case "EDODefinitionGoodGTIN":
                case "IsListenNewPrint":
                case "IsShowNewMessage":
                case "IsOpenMasterDatabase":
                case "IsCreateOrderAfterPayInShop":
                case "IsCommonGoodsGroupSettings":
                    return isStatus ? Lang.Включено : Lang.Отключено;
                // Скрывать - показывать
                case "HideGoodsZeroInObject":
                    // For HideGoodsZeroInObject, true means the goods are hidden.
                    return isStatus ? Lang.Скрывать : Lang.Показывать;
                // Скрывать в кнопках цену - Показывать в кнопках цену
                case "GoodButtonPrice":
                case "IsVisibleNotConnectedBeerTap":
                    // These two are reversed compared with HideGoodsZeroInObject: true means the
                    // item is shown.
                    return isStatus ? Lang.Показывать : Lang.Скрывать;
                // Запрещён - Разрешён
                case "FastSearchGood":
                    return isStatus ? Lang.Разрешен : Lang.Запрещен;
                // Открывается подбор - Выбирается первый
                case "FirstSelectGood":
                    // True selects the first found good and false opens the selection, so the
                    // catalogue default of true shows the first wording.
                    return isStatus ? Lang.ВыбираетсяПервый : Lang.ОткрываетсяПодбор;
                // Сбрасывать при выключении  - Запоминать при выключении
                case "StateOfflinePOS":
                case "IsStateOrderAfterPayInShop":
                    // For these two, true means the option is remembered and false means it is
                    // reset.
                    return isStatus ? Lang.ЗапоминатьОпцию : Lang.СбрасыватьОпцию;
                // Пропускать - Указывать
                case "NoteAtChangePrice":
                case "NoteAtDeletePosition":
                    // True means a note is asked for and false means the step is skipped.
                    return isStatus ? Lang.Указывать : Lang.Пропускать;
                // Скрыт - Доступен
                case "PollClient":
                    // For PollClient, true means the poll is available and false means it is
                    // hidden.
                    return isStatus ? Lang.Доступен : Lang.Скрыт;
                // Нет - Да
                case "SmtpEnableSSL":
                    // SmtpEnableSSL gets a plain yes or no, with true giving yes; its catalogue
                    // default is true.
                    return isStatus ? Lang.Да : Lang.Нет;
                case "UseDefaultPartnerForBackOffice":
                    // These two labels are literal text, not Lang entries, so they do not change
                    // with the chosen language.
                    return isStatus ? "Использовать" : "Не использовать";
                default:
                    // Boolean settings with no case above, such as QuantityMinus, UseBonuses and
                    // IsEgaisWorkR2, get the allowed and forbidden wording from here.
                    return isStatus ? Lang.Разрешена : Lang.Запрещена;
            }
        }
        /// <summary>
        /// Получить минимальное или максимальное значение
        /// </summary>
        public int GetMinMax(bool isMinValue)
        {
            // Gives the limits for a numeric editor. Any name not listed gets the range 0 to 100,
            // so a new setting whose default lies outside that range needs its own case here.
            switch (Name)
            {
                // The flag reads inverted in every case below: isMinValue true returns the second
                // number, the minimum, and false returns the first, the maximum.
                case "GoodCountButtons":
                case "NoteCountButtons":
                    // A minimum of -1 matches the NoteCountButtons default of -1, so that value
                    // can be kept in the editor.
                    return !isMinValue ? 1000 : -1;
                case "DefaultQuantity":
                    // DefaultQuantity is limited to 0 or 1, and its default of 1 is the upper
                    // limit.
                    return !isMinValue ? 1 : 0;
                case "GroupColumnsCount":
                    // GroupColumnsCount allows 0 here, while Save raises a stored 0 to 1.
                    return !isMinValue ? 5 : 0;
                case "IntervalRemoveReserved":
                    // The catalogue default of 0 for IntervalRemoveReserved sits at the minimum.
                    return !isMinValue ? 168 : 0;
                case "TimeQueryOrderDone":
                    // The catalogue default of 0 for TimeQueryOrderDone sits at the minimum.
                    return !isMinValue ? 300 : 0;
                case "GoodsGroupsColumnsCount":
                case "ValidTimeDifference":
                    // Both settings default to 1, which is the lowest value allowed here.
                    return !isMinValue ? 5 : 1;
                case "IntervalAutoSave":
                    // The catalogue default of 5 for IntervalAutoSave lies inside 1 to 10080.
                    return !isMinValue ? 10080 : 1;
                case "SmtpPort":
                    // 65535 is the highest TCP port number, and the default of 25 lies inside the
                    // range 1 to 65535.
                    return !isMinValue ? 65535 : 1;
                case "PriceCheckerRefreshData":
                    // The catalogue default of 360 for PriceCheckerRefreshData lies inside 1 to
                    // 525600.
                    return !isMinValue ? 525600 : 1;
                case "MaximumAllowedQuantity":
                case "MaximumAllowedPrice":
                case "MaximumAllowedPaySum":
                    // The three limits share one range, 1 to 99999999. This range holds their
                    // defaults of 100 for quantity and 10000000 for price and pay sum.
                    return !isMinValue ? 99999999 : 1;
                case "RefreshQuickReports":
                case "AutoRefreshPricesInterval":
                    // Both defaults of 60 lie inside 5 to 525600, so the minimum of 5 only stops
                    // smaller values from being entered.
                    return !isMinValue ? 525600 : 5;
                case "PrefixBarcode":
                    // PrefixBarcode is limited to 20 through 29, which contains its default of 20.
                    return !isMinValue ? 29 : 20;
                case "KeyboardSize":
                    // The catalogue default of 30 for KeyboardSize lies inside 20 to 60.
                    return !isMinValue ? 60 : 20;
                case "GoodButtonHeight":
                case "GroupGoodButtonHeight":
                case "BeerTapButtonHeight":
                case "NumPadSize":
                    // The four defaults of 56 sit at the minimum, so these sizes can only grow
                    // from their defaults.
                    return !isMinValue ? 224 : 56;
                case "ChZTimeout":
                case "ChZTimeoutCDN":
                    // A minimum of -1 matches the ChZTimeoutCDN default of -1.
                    return !isMinValue ? 99999999 : -1;
                case "MaxSecondNumber":
                    // The catalogue default of 99 for MaxSecondNumber lies inside 9 to 999.
                    return !isMinValue ? 999 : 9;
                case "MaximumNumberMatchesFound":
                case "MaxCountMarksInOperation":
                case "MaxCountItemsInOperation":
                case "SelfServiceGoodPanelHeight":
                    // The defaults here are 100, 100, 1000 and 162, so MaxCountItemsInOperation
                    // starts at its maximum of 1000.
                    return !isMinValue ? 1000 : 1;
                default:
                    // For example, DaysBeforeExpirationDate and MonitorGridSize fall here and are
                    // held to 0 through 100; their defaults of 0 and 35 fit.
                    return !isMinValue ? 100 : 0;
            }
        }
        /// <summary>
        /// Changes made to the items in GlobalOptions reach the configuration store only when this
        /// runs.
        /// </summary>
        public static void SaveGlobal()
        {
            // GlobalOptions must have been prepared first; if PreparingGlobalOptions was never
            // called the list is null and the loop throws.
            foreach (Setting setting in GlobalOptions)
            {
                // Each option goes to the store under its Name with its text Value, the same key
                // PreparingGlobalOptions reads back.
                Configuration_v2.AddUpdate(setting.Name, setting.Value);
            }

            // Reloading straight after writing rebuilds GlobalOptions from the store and pushes
            // the stored values to the static variables.
            PreparingGlobalOptions(true);
        }
        /// <summary>
        /// Сохранить в базу
        /// </summary>
        public static bool Save()
        {
            // The method reports failure through its return value instead of throwing, so callers
            // decide from the result whether the settings reached the disk.
            try
            {
                #region АВТОМАТИЧЕСКОЕ ИСПРАВЛЕНИЕ ВЕРСИЙ 0.20.25.1
                // This runs before serialising, so the corrected values are part of the JSON
                // written below. A stored GroupColumnsCount of 0 is raised to 1, and a
                // VisualStyleFront of 0 is moved to 1 at the same time; any other VisualStyleFront
                // is written back unchanged.
                if (CurrentSettings_v2.ToSetting("GroupColumnsCount", null) == 0)
                {
                    CurrentSettings_v2.SetSetting("GroupColumnsCount", 1, false);

                    // ToSetting returns an int here, so VisualStyleFront is compared as a number.
                    // With GroupColumnsCount 0 and VisualStyleFront 0, both end up as 1; with
                    // VisualStyleFront 3, it stays 3.
                    int visualStyleFront = CurrentSettings_v2.ToSetting("VisualStyleFront", null);

                    // This only runs on a save where GroupColumnsCount was 0. Later saves see 1
                    // and skip the block, so a VisualStyleFront of 0 chosen afterwards is kept.
                    CurrentSettings_v2.SetSetting("VisualStyleFront", visualStyleFront == 0 ? 1 : visualStyleFront, false);
                }
                #endregion
                // Only properties without JsonIgnore are written, so each entry in the file
                // carries just Name and Value. Sort, Type and Group are not stored and come back
                // from the defaults catalogue after loading.
                string json = JsonConvert.SerializeObject(CurrentSettings_v2.All, Formatting.Indented);

                // The folder and file name are joined by plain concatenation, so the separator
                // between them must come from one of the two parts.
                string pathConfig = Paths.PathDataApp + AppSettings.configFile_v2;

                // The temporary path is the config path with ".tmp" added, in the same folder. It
                // is later swapped in with no backup name, so no copy of the previous config is
                // kept once the swap succeeds.
                string tempPath = pathConfig + ".tmp";
                // File.WriteAllText creates or overwrites its target, so a temporary file left by
                // an earlier failed save is replaced rather than causing an error.
                File.WriteAllText(tempPath, json);

                // The new JSON is first written to a temporary file beside the config and then
                // swapped in, so a crash or failed write leaves the previous config intact instead
                // of a half-written one. File.Replace needs the target to exist, so a first save
                // with no config yet moves the temporary file into place instead.
                if (File.Exists(pathConfig)) File.Replace(tempPath, pathConfig, null);
                else File.Move(tempPath, pathConfig);

                // True means the config file now holds the full current list.
                return true;
            }
            catch (Exception ex)
            {
                // Any failure from the correction, serialising or file steps lands here, is logged
                // as critical, and is reported to the caller as false instead of being thrown.
                AppLogs.MessageLog(ex, Lang.НеУдалосьВыполнитьСохранениеНастроек, ELogStatus.Critical, true, true);
                // If the failure came after the temporary file was written, that file stays on
                // disk until the next save overwrites it.
                return false;
            }
        }
        /// <summary>
        /// Проставить сортировку, которой нет
        /// </summary>        
        public static void GetSort()
        {
            // Loaded entries arrive here with Sort -1 from the parameterless constructor, because
            // Sort is not stored in the JSON. The final ordering uses Sort alone, not Group, so
            // entries of different groups with equal Sort numbers end up next to each other;
            // per-group order appears only once a reader groups them.
            foreach (var item in CurrentSettings_v2.All)
            {
                // Only entries still at the -1 default get a sort value; entries that already have
                // one keep it.
                if (item.Sort == -1)
                {
                    // The lookup is by Name against the defaults catalogue. A name not found there
                    // gets sort 0 and is placed among the first entries of its group.
                    Setting value = DefaultSettings.FirstOrDefault(s => s.Name == item.Name);

                    // For example, FrontMode gets 0, MaximumAllowedPrice gets 13 and PhoneMask
                    // gets 45. A name absent from the catalogue, such as WorkMethod, gets 0.
                    item.Sort = value?.Sort ?? 0;
                }
            }

            // OrderBy is a stable sort, so settings with equal Sort keep their current relative
            // order. The list is replaced with a new, ordered list.
            CurrentSettings_v2.All = CurrentSettings_v2.All.OrderBy(s => s.Sort).ToList();
        }
        #endregion
    }
}
