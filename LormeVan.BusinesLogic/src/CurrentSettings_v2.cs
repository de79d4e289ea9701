using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LormeVan.Resources;
using LormeVan.BusinesLogic.Models;
using LormeVan.BusinesLogic.Components;
using System.Configuration;
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Process-wide settings holder. Most members are plain static properties filled from outside;
    /// the members with logic are the lookups over All, the computed URLs, and getters that
    /// substitute defaults or depend on Country.
    /// </summary>
    public static class CurrentSettings_v2
    {
        #region Dadata.ru
        private const string apiTokenDadataMD = "<DADATA_API_TOKEN>";
        private static string apiTokenDadata;
        public static string ApiTokenDadata
        {
            // A blank, whitespace-only or null stored token falls back to the built-in constant,
            // so callers always get a non-empty token.
            get { return string.IsNullOrWhiteSpace(apiTokenDadata) ? apiTokenDadataMD : apiTokenDadata; }
            set { apiTokenDadata = value; }
        }
        public static string ApiUrlDadata { get; set; } = "https://suggestions.dadata.ru/suggestions/api/4_1/rs";

        #endregion Dadata.ru

        public const string TelraTixLabelDefault = "TelraTixLabelDefault.frx";
        public static string LabelDefault { get; set; } = "LabelDefault.frx";
        public static string PriceTagDefault { get; set; } = "LabelDefault.frx";
        public static string AttributeLabelDefault { get; set; } = "AttributeLabelDefault.frx";
        public static string AttributePriceTagDefault { get; set; } = "AttributeLabelDefault.frx";

        public const string ApiKeyTeltaRex = @"<API_KEY>";
        public const string ApiKeyTeltaRexMetrics = @"<METRICS_API_KEY>";

        public static object activePalette;

        public delegate void CommonHandler(object sender, OperationEventArgs e);
        public static event CommonHandler Action;
        public delegate void CommonEventHandler(object sender, EventArgs e);
        public static event CommonEventHandler ApplySettings;
        public static object ActionData { get; private set; }
        public static void StartAction(object actionData)
        {
            // Raising the event with no subscribers is a no-op. The payload travels as the sender
            // argument, and the event args are always new and empty.
            if (Action != null)
                Action(actionData, new OperationEventArgs());
        }

        public static void OnChangeSettings()
        {
            // Subscribers receive a null sender and empty args, so they must re-read the static
            // properties themselves.
            if (ApplySettings != null)
                ApplySettings(null, new EventArgs());
        }

        /// <summary>
        /// Shared backing list for ToSetting and SetSetting. It must be assigned before either is
        /// called, or the lookup throws on a null list.
        /// </summary>
        public static List<Setting> All { get; set; }

        /// <summary>
        /// Looks up a setting by name, ignoring case. When several entries share a name, the first
        /// one wins. The return type follows the stored Type: bool for Boolean, int for Integer,
        /// and the raw string otherwise.
        /// </summary>
        public static dynamic ToSetting(this string key, object defaultValue = null)
        {
            var setting = All.FirstOrDefault(r => r.Name.Equals(key, StringComparison.OrdinalIgnoreCase));
            // An unknown key returns defaultValue, which is null unless one is given. It is
            // returned unconverted even when the key's type would be bool or int.
            if (setting == null)
                return defaultValue;

            switch (setting.Type)
            {
                case ESettingType.Boolean: return ConvertString.ToBool(setting.Value);
                case ESettingType.Integer: return ConvertString.ToInt(setting.Value, false);
                default: return setting.Value;
            }
        }

        /// <summary>
        /// Changes the in-memory value first and persists only when isSave is true. Without saving,
        /// the method always returns true and the change lives only in All.
        /// </summary>
        public static bool SetSetting(this string key, string value, bool isSave = false)
        {
            var setting = All.FirstOrDefault(r => r.Name.Equals(key, StringComparison.OrdinalIgnoreCase));
            // An unknown key leaves setting null, so this line throws; the key must already exist
            // in All.
            var alastValue = setting.Value;
            setting.Value = value;
            if (!isSave)
                return true;
            // Setting.Save is called with no arguments, so it writes the whole collection, not
            // just this key.
            if (!Setting.Save())
            {
                // Restores the previous value on a failed save, so memory does not drift from what
                // is stored.
                setting.Value = alastValue;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Booleans are stored as "1" or "0", the same form ToSetting converts back through
        /// ConvertString.ToBool.
        /// </summary>
        public static bool SetSetting(this string key, bool value, bool isSave = false)
        {
            var setting = All.FirstOrDefault(r => r.Name.Equals(key, StringComparison.OrdinalIgnoreCase));
            var alastValue = setting.Value;
            setting.Value = Convert.ToInt32(value).ToString();
            if (!isSave)
                return true;
            if (!Setting.Save())
            {
                setting.Value = alastValue;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same contract as the string overload. The int is stored via ToString using the current
        /// culture.
        /// </summary>
        public static bool SetSetting(this string key, int value, bool isSave = false)
        {
            var setting = All.FirstOrDefault(r => r.Name.Equals(key, StringComparison.OrdinalIgnoreCase));
            var alastValue = setting.Value;
            setting.Value = value.ToString();
            if (!isSave)
                return true;
            if (!Setting.Save())
            {
                setting.Value = alastValue;
                return false;
            }
            return true;
        }

        public static List<ZalvaLio.Models.MenuGUI> MenuGUI { get; set; }
        public static string Separator { get; set; } = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        public static int Theme { get; set; }
        public static int Country { get; set; }
        public static int Language { get; set; }
        public static int DemoLicense { get; set; } = 0;
        public static string UserText { get; set; }
        /// <summary>
        /// Starts as a placeholder user with ID 1, so code running before login sees a non-null
        /// user.
        /// </summary>
        public static User_v3 ActiveUser { get; set; } = new User_v3 { ID = 1 };
        public static string ProgramHash { get; set; } = string.Empty;

        public static bool IsDeviceInfo { get; set; } = false;
        public static string DeviceInfo { get; set; } = string.Empty;

        public static bool IsStartRDP = false;
        public static bool IsPriceChecker = false;
        public static bool Curl_HttpDump = false;

        public static string SoftwareVersion { get; set; }
        public static string UrlUpdateSoftwareFixVersion
        {
            get 
            {
                // SoftwareVersion must be set and contain at least three dot-separated parts;
                // otherwise this throws.
                var path = SoftwareVersion.Split('.');
                return HostUpdates + "/teltarex-app-archive/UNO/Archive/" + path[0] + "." + path[1] + "." + path[2] + ".X/Info.xml";
            }
        }
        public static string UrlUpdateSoftwareLastVersion
        {
            get { return HostUpdates + "/teltarex-app-archive/UNO/LastVersion/Info.xml"; }
        }
        public static string UrlPluginsCatalog
        {
            get { return HostUpdates + "/teltarex-app-archive/UNO/Plugins/catalog.json"; }
        }
        public static string AppConfigName { get; set; } = String.Empty;
        public static string ConnectionString { get; set; }
        public static string DatabaseName { get; set; }
        public static bool SimpleLogOn { get; set; }
        public static string LevelLogging { get; set; }
        public static int GroupColumnsCount { get; set; }
        public static int GoodsGroupsColumnsCount { get; set; }
        public static string ClientEmail { get; set; } = String.Empty;
        public static string Banknotes { get; set; }
        public static string NumPadButtons { get; set; }
        public static int NumPadSize { get; set; }
        public static bool QuantityMinus { get; set; }
        public static bool AlcoholMinus { get; set; }
        public static bool AlcoholeSaleNotUTM { get; set; }
        public static bool WindowStateShop { get; set; }
        public static string GoodsGroupsVisible { get; set; }
        public static string GoodsGroupsSearch { get; set; }
        public static string GoodsGroupsChangePrice { get; set; }
        public static string GoodsGroupsNotQuantity { get; set; }
        public static string GoodsGroupsPriceNotZero { get; set; }
        public static bool FirstSelectGood { get; set; }

        public static string PathOffline { get; set; }

        public static string UsedUTM { get; set; }
        public static string UsedEDO { get; set; }
        public static string UsedEPD { get; set; }

        /// <summary>
        /// Префиксы для весов. 
        /// Пример для одного: 28;29
        /// Пример для нескольких: 28,29;21,23
        /// </summary>
        public static string PrefixWeight { get; set; }
        /// <summary>
        /// Returns the first prefix of PrefixWeight. It returns "28" when the first prefix is
        /// shorter than two characters or is not an integer.
        /// </summary>
        public static string PrefixWeightMain
        {
            get
            {
                // PrefixWeight must be set, or this throws. Split never returns an empty
                // array, so the length check below never fires. An input like "28,29;21" makes the
                // first part "28,29", which fails TryParse and yields "28".
                string[] listPrefix = PrefixWeight.Split(';');
                if (listPrefix.Length == 0)
                    return "28";
                if (listPrefix[0].Length < 2)
                    return "28";
                int i;
                if (!Int32.TryParse(listPrefix[0], out i))
                    return "28";
                return listPrefix[0];
            }
        }
        public static int PrefixBarcode { get; set; }
        public static int RowGroupByDisplay { get; set; }

        public static int DefaultQuantity { get; set; }
        public static bool SecondMonitor { get; set; }
        public static int MonitorIndex { get; set; }
        public static int MonitorType { get; set; }
        public static int MonitorShowCountOrders { get; set; }
        public static string MonitorGridFont { get; set; }
        public static int MonitorGridSize { get; set; }
        public static int MonitorImageSize { get; set; }
        public static int ShowImageButtonGoodsAndGroups { get; set; }


        public static bool HideGoodsZeroInObject { get; set; }

        public static int PaySumClient { get; set; }
        public static int SendMailErrorLog { get; set; }
        public static int MethodRound { get; set; }
        public static bool RoundPayCard { get; set; }

        public static string TopPrices { get; set; }

        public static bool NoteAtChangePrice { get; set; }

        public static bool UseOtherSounds { get; set; }
        public static string SoundGoodPath { get; set; }
        public static string SoundErrorPath { get; set; }
        public static string SoundFinishPath { get; set; }

        public static int InventoryPrice { get; set; }

        public static int RefreshQuickReports { get; set; }
        public static int IntervalRemoveReserved { get; set; }

        public static bool NoteAtDeletePosition { get; set; }

        #region Печать
        public static int GoodPrint { get; set; }
        public static int MethodSelectPrice { get; set; }
        #endregion Печать

        #region Telegram
        public static string TelegramChatID { get; set; }
        public static string TelegramGroupChatID { get; set; }
        public static string MaxChatID { get; set; }
        public static string MaxGroupChatID { get; set; }
        public static bool IsAskAgeMAX { get; set; }
        public static bool IsAskBenefitMAX { get; set; }
        public static string MAXToken { get; set; }
        public static string SupportTelegramChatID { get; set; }
        public static int TelegramWorkAlways { get; set; }
        public static string TelegramSchedulerForSending { get; set; }
        #endregion

        #region Mail
        /// <summary>
        /// Хост
        /// </summary>
        public static string SmtpHost { get; set; }
        /// <summary>
        /// Порт
        /// </summary>
        public static int SmtpPort { get; set; }
        /// <summary>
        /// Логин
        /// </summary>
        public static string SmtpLogin { get; set; }
        /// <summary>
        /// Пароль
        /// </summary>
        public static string SmtpPassword { get; set; }
        /// <summary>
        /// Включить SSL
        /// </summary>
        public static bool SmtpEnableSSL { get; set; }
        #endregion Mail

        public static bool TerminalZPrint { get; set; }

        public static int CheckDeferReceipts { get; set; }

        public static int DatabaseType { get; set; } = 0;

        public static bool IsOfflineMode { get; set; } = false;

        #region ЭДО

        /// <summary>
        /// Оператор ЭДО
        /// </summary>
        public static int EDOProvider { get; set; }

        /// <summary>
        /// Группа меток ЭДО
        /// </summary>
        public static int EDOMarkGoodGroup { get; set; }
        public static int EDOGoodGroup { get; set; }
        /// <summary>
        /// Сертификат оператора ЭДО
        /// </summary>
        public static string EDOCertificate { get; set; }

        public static string EDOGuid { get; set; }

        public static string INN_Org { get; set; }

        public static bool IsMCHD { get; set; } 

        public static int EDOCPriceGroupID { get; set; }
        public static string EDOLogin { get; set; }
        public static string EDOPassword { get; set; }
        public static bool EDOIsTestContur { get; set; }
        #endregion ЭДО

        public static int IntervalAutoSave { get; set; }
        public static bool SeriousMode { get; set; } = true;
        public static bool PollClient { get; set; }

        public static int EDOVatGroup { get; set; }
        public static int EDOTaxSystem { get; set; }

        public static int EDOMarkProductionType { get; set; }

        public static bool EDODefinitionGoodGTIN { get; set; }

        public static Object_v3 EDOObject { get; set; }

        public static int WorkMethod { get; set; }
        public static int PriceInMethod { get; set; }
        public static int ProductionMethod { get; set; }
        public static bool AddFirstRow { get; set; }

        public static string HelpMePath { get; set; }

        public static bool AuthClient { get; set; }
        public static string DefaultLabelPrinter { get; set; }
        public static bool UsePricesRules { get; set; }
        
        /// <summary>
        /// Сколько минут можно сдвинуть дату и время контрольной ленты при запуске
        /// </summary>
        public static int CheckDateTimeFP { get; set; }

        /// <summary>
        /// Always false when Country is not 0; the stored value applies only when Country is 0.
        /// </summary>
        public static bool CheckFP
        {
            get 
            {
                if (Country != (int)COUNTRY.Россия)
                    return false;
                return checkFP; 
            }
            set { checkFP = value; }
        }
        private static bool checkFP;

        /// <summary>
        /// Когда не находит товар в Select 1 = [Добавить по цене прайса, Добавить без цены], 2 = [Открыть поиск через panelSearch (Старый код)]
        /// </summary>
        public static int MessageNotFindGood { get; set; }
        /// <summary>
        /// Глобальная группа цен, определяется но не не используется
        /// </summary>
        public static int PriceGroupID { get; set; }
        
        public static string AlcoholeSaleTime { get; set; }

        public static int SelfServiceObjectID { get; set; }
        /// <summary>
        /// Стиль оформления Самообслуживания (EColorStyle)
        /// </summary>
        public static int SelfServiceStyle { get; set; }

        /// <summary>
        /// Включить маркетинговую панель под товарами в Самообслуживании
        /// </summary>
        public static bool SelfServiceMarketingPanel { get; set; }

        /// <summary>
        /// Высота кадра товаров в Самообслуживании
        /// </summary>
        public static int SelfServiceGoodPanelHeight { get; set; } = 162;

        #region Быстрый поиск
        public static bool FastSearchGood { get; set; }
        public static int FastSearchGoodFront { get; set; }
        public static bool FastSearchGoodActiveRow { get; set; }
        #endregion Быстрый поиск
        /// <summary>
        /// Максимальное количество совпадений поиска
        /// </summary>
        public static int MaximumNumberMatchesFound { get; set; }

        /// <summary>
        /// Максимальное разрешенное количество
        /// </summary>
        public static int MaximumAllowedQuantity { get; set; }
        /// <summary>
        /// Максимальная разрешенная цена
        /// </summary>
        public static int MaximumAllowedPrice { get; set; }
        /// <summary>
        /// Максимальная разрешенная сумма оплаты
        /// </summary>
        public static int MaximumAllowedPaySum { get; set; }

        public static bool StateOfflinePOS { get; set; }

        /// <summary>
        /// Метод определения стоимости одного товара со скидкой - 0промежуточными расчетами, 1 вычитая из сумм
        /// </summary>
        public static int MethodDiscountReceipt { get; set; }

        public static bool Foolproof { get; set; } = false;

        public static bool AutoProduction { get; set; } = false;
        public static string OlegonAPI { get; set; }
        /// <summary>
        /// Адрес сервисов ВЕТИС (Меркурий)
        /// </summary>
        public static string HostVetis { get; set; } = "https://api.vetrf.ru";
        /// <summary>
        /// Адреса Платформы ОФД для ЭПД (бой и тестовый контур)
        /// </summary>
        public static string HostEpdApi { get; set; } = "https://api.platformaofd.ru";
        public static string HostEpdApiTest { get; set; } = "https://api-test.platformaofd.ru";
        public static string HostEpdEdo { get; set; } = "https://edo.platformaofd.ru";
        public static string HostEpdEdoTest { get; set; } = "https://edo-test.platformaofd.ru";
        /// <summary>
        /// Сервис точного времени для подписи ЭПД
        /// </summary>
        public static string HostWorldTime { get; set; } = "http://worldtimeapi.org";
        /// <summary>
        /// Адрес сервиса курсов валют ЦБ
        /// </summary>
        public static string HostCbr { get; set; } = "https://www.cbr-xml-daily.ru";
        /// <summary>
        /// Адрес сервиса db.vin (автомобиль по VIN)
        /// </summary>
        public static string HostDbVin { get; set; } = "https://db.vin";
        /// <summary>
        /// Адрес сервиса штрихкодов TeltaRex
        /// </summary>
        public static string HostTeltaRexServices { get; set; } = "https://services.teltarex.ru";
        /// <summary>
        /// Адрес сервиса штрихкодов Олегон
        /// </summary>
        public static string HostOlegon { get; set; } = "https://barcodes.olegon.ru";
        /// <summary>
        /// Адрес сервиса баланса запросов Олегон
        /// </summary>
        public static string HostOlegonBilling { get; set; } = "http://barcodes.olegon.ru";
        /// <summary>
        /// Адрес национального каталога товаров (Казахстан)
        /// </summary>
        public static string HostNct { get; set; } = "https://nct.gov.kz";
        /// <summary>
        /// Адрес бонусного сервиса UDS
        /// </summary>
        public static string HostUDS { get; set; } = "https://api.uds.app";
        /// <summary>
        /// Адрес бонусного сервиса SamoSale
        /// </summary>
        public static string HostSamoSale { get; set; } = "https://app.samosale.ru";
        /// <summary>
        /// Адрес бонусного сервиса RX Loyalty
        /// </summary>
        public static string HostRxLoyalty { get; set; } = "https://integration.rx-loyalty.ru";
        /// <summary>
        /// Адрес бонусного сервиса Maxbonus
        /// </summary>
        public static string HostMaxbonus { get; set; } = "https://api.maxbonus.ru:38200";
        /// <summary>
        /// Адрес API ботов Telegram
        /// </summary>
        public static string HostTelegram { get; set; } = "https://api.telegram.org";
        /// <summary>
        /// Адрес API ботов MAX
        /// </summary>
        public static string HostMax { get; set; } = "https://platform-api.max.ru";
        /// <summary>
        /// Адрес сервиса проверки возраста MAX
        /// </summary>
        public static string HostMaxAge { get; set; } = "https://ext-api2.max.ru";
        /// <summary>
        /// Адрес SMS-шлюза TargetSMS
        /// </summary>
        public static string HostTargetSms { get; set; } = "https://sms.targetsms.ru";
        /// <summary>
        /// Адрес хранилища обновлений программы
        /// </summary>
        public static string HostUpdates { get; set; } = "https://storage.yandexcloud.net";
        /// <summary>
        /// Адреса операторов ЭДО Поток и Бидмарт (задаются в настройках)
        /// </summary>
        public static string HostEdoPotok { get; set; } = string.Empty;
        public static string HostEdoBidmart { get; set; } = string.Empty;
        /// <summary>
        /// Адрес API ГИС МТ (Честный знак) и ЭДО Лайт, рабочий и тестовый контур
        /// </summary>
        public static string HostChz { get; set; } = "https://markirovka.crpt.ru";
        public static string HostChzTest { get; set; } = "https://markirovka.sandbox.crptech.ru";
        /// <summary>
        /// Адрес ЭДО Платформа ОФД, рабочий и тестовый контур
        /// </summary>
        public static string HostEdoPlatforma { get; set; } = "https://edo.platformaofd.ru";
        public static string HostEdoPlatformaTest { get; set; } = "https://edo-v2.platformaofd.ru";
        /// <summary>
        /// Адрес оператора ЭДО СТТ, рабочий и тестовый контур
        /// </summary>
        public static string HostCtt { get; set; } = "https://edi.ctt.by";
        public static string HostCttTest { get; set; } = "https://edi-pub.ctt.by";
        /// <summary>
        /// Адрес службы подписи SCCrypto на этом компьютере
        /// </summary>
        public static string HostSCCrypto { get; set; } = "http://localhost:9999";
        public static bool SpecifyNote { get; set; }

        public static bool AdvancedInfoReceipt { get; set; }
        public static bool AutoSearchDictionary { get; set; }
        public static bool RecolorGrid { get; set; }

        public static int AutoLogOff { get; set; }

        public static bool TotalSumInFP { get; set; }
        /// <summary>
        /// 0 - по цене товара; 1 - по другой цене; 2 - по цвету
        /// </summary>
        public static int VisualStyleFront { get; set; } = 0;
        public static int OrderGoodsInFront { get; set; } = 0;
        public static int AdvancedNumPad { get; set; } = 0;
        public static int FrontMode { get; set; } = 0;
        public static bool IsReplication { get; set; } = false;
        public static int ReplicationRetentionDays { get; set; }
        /// <summary>
        /// Размер шрифта номера ордера и количества
        /// </summary>
        public static string FontGridsFront { get; set; }

        public static string KeyboardFont { get; set; }

        public static bool PriceChangeOperation { get; set; } = false;

        public static int PriceCheckerPriceGroup { get; set; }
        public static int PriceCheckerRefreshData { get; set; }
        public static int PriceCheckerImageSize { get; set; }

        public static bool AutoUpdateFixVersion { get; set; }

        /// <summary>
        /// Идентификаторы групп столов
        /// </summary>
        public static string TablesGroups { get; set; }

        #region Show Buttons Goods
        /// <summary>
        /// Высота кнопок с товарами
        /// </summary>
        public static int GoodButtonHeight { get; set; }
        /// <summary>
        /// Выссота кнопок кранов до обновления отображения
        /// </summary>
        public static int BeerTapButtonHeight { get; set; }
        /// <summary>
        /// Стиль отображения кнопок кранов до обновления отображения
        /// "Extra_Large",
        /// "Large",
        /// "Medium",
        /// "Small",
        /// "Naked"
        /// </summary>
        public static int BeerTapButtonStyle { get; set; } = 0;
        public static bool IsVisibleNotConnectedBeerTap { get; set; }
        /// <summary>
        /// Размер шрифта кнопок с товарами
        /// </summary>
        public static string GoodButtonFont { get; set; }
        /// <summary>
        /// Цвет надписи цены
        /// </summary>
        public static int GoodButtonPriceForeColor { get; set; }
        public static int GoodCountButtons { get; set; } = 100;
        #endregion

        #region Show Buttons Goods Groups
        /// <summary>
        /// Высота кнопок групп товаров
        /// </summary>
        public static int GroupGoodButtonHeight { get; set; }
        /// <summary>
        /// Размер шрифта кнопок с группами
        /// Можно задавать только целое
        /// </summary>
        public static string GroupGoodButtonFont { get; set; }
        #endregion

        #region Show Buttons Employees
        /// <summary>
        /// Идентификаторы групп сотрудников
        /// </summary>
        public static string EmployeesGroups { get; set; }
        #endregion

        public static string NoteMask { get; set; } = string.Empty;
        public static int NoteCountButtons { get; set; } = -1;

        /// <summary>
        /// Обновлять цены во фронте каждые сколько секунд (0 - никогда)
        /// </summary>
        public static int AutoRefreshPrices { get; set; }
        public static int AutoRefreshPricesInterval { get; set; } = 60;
        /// <summary>
        /// Выводить на кнопках цены товаров
        /// </summary>
        public static bool GoodButtonPrice { get; set; }
        /// <summary>
        /// Стиль отображения кнопок товаров
        /// "Extra_Large",
        /// "Large",
        /// "Medium",
        /// "Small",
        /// "Naked"
        /// </summary>
        public static int GoodButtonStyle { get; set; } = 0;
        /// <summary>
        /// Печатать ли чек после выбора товара
        /// </summary>
        public static int PrintAfterSelectGood { get; set; } = 0;
        /// <summary>
        /// Печатать ли еткикетку после выбора товара
        /// </summary>
        public static int PrintLabelAfterSelectGood { get; set; } = 0;
        /// <summary>
        /// Количество знаков после запятой в количестве операции
        /// </summary>
        public static int NumberOfDecimal { get; set; }
        /// <summary>
        /// Шаблон меню, сейчас там всего 2: 0 - по умолчанию (как раньше), 1 - Самоха, 2 - Кафе
        /// </summary>
        public static int MenuTemplate { get; set; } = 0;
        /// <summary>
        /// Префикс карт партнера для его идентификации по скану (общий).
        /// </summary>
        public static string PartnerCardNumberPrefix { get; set; }
        public static List<TemplateReport> FrontReports { get; set; }
        /// <summary>
        /// Перевести статус ордера после оплаты в 2 - Оплаченный
        /// </summary>
        public static int StatusOrderAfterPay { get; set; }

        /// <summary>
        /// Выгружать ли операции продажи в /api/v1/OrderStatuses/GetChanges
        /// </summary>
        public static bool IsRemotePayDelivery { get; set; } = false;

        public static bool AllowUncheckedMarks { get; set; } = false;

        /// <summary>
        /// Время после которого ордер считается сделанным
        /// </summary>
        public static int TimeQueryOrderDone { get; set; }

        #region DevicesSetting
        public static string GoodsGroupsCookMonitor { get; set; }
        public static int CookMonitorShowStatusOrder { get; set; }
        public static int CookMonitorShowCountOrders { get; set; }
        /// <summary>
        /// Идентификаторы торговых точек
        /// </summary>
        public static int CookMonitorObject { get; set; } = 0;

        public static bool IsOpenMasterDatabase { get; set; } = false;

        public static bool SearchByProperties { get; set; } = false;

        /// <summary>
        /// Показывать ли Z отчет на фронтах
        /// </summary>
        public static int FiscalReportShow { get; set; } = 0;

        public static bool IsFiscalReportPrintResult { get; set; } = true;

        /// <summary>
        /// Запрашивать количество персон при включении "1 заказа - 1 стола"
        /// </summary>
        public static bool RequeryEnterGuests { get; set; }
        /// <summary>
        /// Использовать бонусную систему
        /// </summary>
        public static bool UseBonuses { get; set; }
        #endregion

        public static string BonusesServiceAPIKey { get; set; } = string.Empty;

        public static string BonusesServiceCompanyID { get; set; } = string.Empty;
        /// <summary>
        /// Сервис бонусов, 0 - IIKO, 1 - Loymax
        /// </summary>
        public static int BonusesService { get; set; } = 0;
        /// <summary>
        /// Сканированием считывания со сканера
        /// 0 - нет
        /// 1 - Enter, CarriageReturn
        /// 2 - Tab
        /// 3 - Alt + Tab
        /// 4 - CtrlK
        /// </summary>
        public static int BarcodeScannereSuffix { get; set; } = 0;
        /// <summary>
        /// Как обрабатывается обработка числа для операции:
        /// NumberOfDecimal - общее
        /// NumberOfDecimal_NCP - Не контрольная лента
        /// NumberOfDecimal_CP - Контрольная лента продажи
        /// NumberOfDecimal_CPReturn - Контрольная лента возврата
        /// </summary>
        public static int EnterQuantity { get; set; } = 0;

        public static bool EnterQuantityBack { get; set; } = false;
        /// <summary>
        /// количество веса на цену при сканировании EAN13
        /// </summary>
        public static bool AmountToQuantity { get; set; } = false;
        public static string BarcodeScannerPort { get; set; } = string.Empty;
        public static int ShippedWork { get; set; } = 0;
        /// <summary>
        /// Передавать ли вес ШТРИХ-кода при оформлении чека
        /// </summary>
        public static bool SendMarkGoodWeightInFP { get; set; } = true;

        /// <summary>
        /// Регистровая маска ввода телефона
        /// </summary>
        public static string PhoneMask { get; set; } = string.Empty;

        public static string ChangePricesGuid = "ab32e08c-1339-4752-8dc8-f07376d9ba9e";

        public static bool AtGameRateMode { get; set; } = false;

        public static int RefreshOrdersTimeout { get; set; }

        /// <summary>
        /// Создавать ордер при расчете при передаче в оплату на кухню
        /// </summary>
        public static bool IsCreateOrderAfterPayInShop { get; set; } = false;

        /// <summary>
        /// Изменять статус ордера при оплате ордера в торговой точке
        /// </summary>
        public static bool IsStateOrderAfterPayInShop { get; set; } = false;

        /// <summary>
        /// Местоположение доставки
        /// </summary>
        public static string DeliveryLocation { get; set; }
        /// <summary>
        /// 0 - Название товара, 1 - Наименование, 2 - ПервоеУниверсальное название
        /// </summary>
        public static int PrintProductNameType { get; set; } = 1;

        public static bool IsAskAge { get; set; } = true;

        /// <summary>
        /// Спрашивать категорию покупателя
        /// </summary>
        public static bool IsSelectPropertyPartner { get; set; } = true;

        public static bool IsRefreshWeight { get; set; }

        /// <summary>
        /// Менять серийный номер по дате
        /// </summary>
        public static bool IsNewSecondNumberByDate { get; set; }

        /// <summary>
        /// Мегахенд-апи: новый цикл на 2.0
        /// </summary>
        public static bool IsTelraTixNewCycle { get; set; } = false;

        public static int MaxSecondNumber { get; set; }
        /// <summary>
        /// 0 - Старт, 1 - Рандомные фоны, 2 - Как на сайте
        /// </summary>
        public static int IsUniversalSplashScreen { get; set; }
        public static bool IsEgaisSlipPrint { get; set; }
        /// <summary>
        /// Работа с ЕГАИС на Mega2 без ФС
        /// </summary>
        public static bool IsEgaisWorkR2 { get; set; }

        public static bool IsTaxSystemFromDevice { get; set; } = false;

        public static bool IsCheckServices { get; set; }

        public static bool IsCommonGoodsGroupSettings { get; set; }

        public static bool IsCheckQuantityAlwaysBase { get; set; }

        /// <summary>
        /// Удалить операцию если после фискализации она провалилась
        /// </summary>
        public static bool IsPartialSaveOperation { get; set; }

        public static bool IsPosTransactionRollback { get; set; }

        /// <summary>
        /// На хабфайр отдавать обороты ЕГАИС
        /// </summary>
        public static bool IsHangfire
        {
            get
            {
                //Телеграм, Наш сервери чеки отправлять на него
                if (!string.IsNullOrWhiteSpace(TelegramChatID))
                    return true;
                if (!string.IsNullOrWhiteSpace(MaxChatID))
                    return true;
                return isHangfire;
            }
            set { isHangfire = value; }
        }
        static bool isHangfire;
        /// <summary>
        /// Когда запрашивать открытие чека 0 - Не запрашивать, 1 - При подключении товара в операции, 2 - В момент вызова
        /// </summary>
        public static int ReceiptBeforePay { get; set; }

        /// <summary>
        /// Формировать документы с сертификатом ЕГАИС
        /// </summary>
        public static bool IsReSaleCertificate { get; set; }
        public static int StartModule { get; set; } = -1;

        /// <summary>
        /// Для бэк-офиса использовать корпоративного партнера по умолчанию
        /// </summary>
        public static bool UseDefaultPartnerForBackOffice { get; set; }

        public static bool CheckLastStart { get; set; } = true;

        public static int GeneralMethodOfWork { get; set; }
        public static bool IsSecondHand
        {
            get => GeneralMethodOfWork == 1;
        }

        #region Передача на обработку на удаленный компонент
        public static int MaxCountMarksInOperation { get; set; }
        public static int MaxCountItemsInOperation { get; set; }
        #endregion

        /// <summary>
        /// Открывать ящик при печати чека
        /// </summary>
        public static bool IsCheckDrawerOpen { get; set; }

        /// <summary>
        ///Ожидать таймаут запросов, при невозможности выполнить запросы
        /// </summary>
        public static bool IsDelayedRequestPos { get; set; }

        /// <summary>
        /// Read once from configuration with a default of true, then cached for the life of the
        /// process. Later config changes are not picked up.
        /// </summary>
        public static bool TelraTixDelayedSending
        {
            get
            {
                if (telraTixDelayedSending.HasValue)
                    return telraTixDelayedSending.Value;
                var res = Configuration_v2.GetBool("TelraTixDelayedSending", true, 0);
                telraTixDelayedSending = res;
                return telraTixDelayedSending.Value;
            }
        }
        static bool? telraTixDelayedSending = null;

        /// <summary>
        /// Получить новое сообщение
        /// </summary>
        public static List<object> NewMessages { get; set; }

        /// <summary>
        /// Слушать ли новые сообщения в Ордерах и оповещать диалоговым окном. Пока заточен только под Q2
        /// </summary>
        public static bool IsListenNewMessage { get; set; }

        /// <summary>
        /// IP адрес для метода получения нового сообщения
        /// </summary>
        public static string ListenMessageAddress { get; set; }

        /// <summary>
        /// Показывать окно с новым сообщением
        /// </summary>
        public static bool IsShowNewMessage { get; set; }

        /// <summary>
        /// Слушать ли новые сообщения печати чеков
        /// </summary>
        public static bool IsListenNewPrint { get; set; }

        public static string Egais_FsrarID { get; set; }

        public static int Egais_ObjectID {  get; set; }
        public static string Egais_UTM { get; set; }

        /// <summary>
        /// Использовать ли демо схему
        /// </summary>
        public static bool Egais_Demo { get; set; }

        /// <summary>
        /// Префикс для тех. документов
        /// </summary>
        public static string Egais_DocPrefix { get; set; }

        /// <summary>
        /// Система налогообложения
        /// </summary>
        public static int Egais_SNO { get; set; }

        /// <summary>
        /// Группа товаров новых созданных карточек
        /// </summary>
        public static int Egais_NewGoodGroup { get; set; }

        /// <summary>
        /// Ставка НДС для новых созданных карточек
        /// </summary>
        public static int Egais_VAT { get; set; }

        /// <summary>
        /// Группа цен новых созданных карточек
        /// </summary>
        public static int Egais_PriceGroup { get; set; }

        private static decimal lw = 0;

        public static decimal Egais_VatValue
        {
            get { return lw; }
            set { lw = value; }
        }

        public static Organization_v3 Egais_CurrentOrganization { get; set; }

        public static bool IsCommonDesignFront { get; set; } = false;

        /// <summary>
        /// A blank stored key falls back to the built-in key.
        /// </summary>
        public static string TelraTixApiKey
        {
            get 
            {
                if (string.IsNullOrWhiteSpace(telraTixApiKey))
                    return "<TELRATIX_API_KEY>";
                return telraTixApiKey; 
            }
            set { telraTixApiKey = value; }
        }
        private static string telraTixApiKey = string.Empty;
        /// <summary>
        /// A blank stored URL falls back to the built-in service address.
        /// </summary>
        public static string TelraTixApiUrl
        {
            get
            {
                if (string.IsNullOrWhiteSpace(telraTixApiUrl))
                    return "https://card.mhand.ru/cardpr";
                return telraTixApiUrl;
            }
            set { telraTixApiUrl = value; }
        }
        private static string telraTixApiUrl = string.Empty;

        public static bool IsCashServices { get; set; }

        #region Mark ChZ
        public static string ChZ_AuthKey { get; set; }
        /// <summary>
        /// ИНН участника из ключа (YA.ключ_*)
        /// </summary>
        public static string ChZ_INN { get; set; }

        /// <summary>
        /// Выбор режима ChZ
        /// 0 - Старый,
        /// 1 - Новый
        /// </summary>
        public static int TypeCheckMarkChZ
        {
            get 
            {
                if (Country != (int)COUNTRY.Россия)
                    return 0;
                return typeCheckMarkChZ;
            }
            set { typeCheckMarkChZ = value; }
        }
        private static int typeCheckMarkChZ = -1;
        /// <summary>
        /// Проверять ли ввод маркированного товара в операцию и всегда открывать диалоговое окно проверки списка марок
        /// </summary>
        public static bool IsBlockNotCheckMarkChz { get; set; }
        public static int TypeOfflineCheckMarkChZ { get; set; }

        public static bool IsCheckEmptyMark { get; set; }

        /// <summary>
        /// Сертификат для Mark
        /// </summary>
        public static string ChZ_Certificate { get; set; }
        public static bool IsSendCloseBeerTapChZ { get; set; }
        public static bool IsSendExpirationDateBeerTapChZ { get; set; }
        public static bool IsCheckMarkData { get; set; }
        /// <summary>
        /// За сколько дней до наступления срока годности начать уведомлять
        /// </summary>
        public static int DaysBeforeExpirationDate { get; set; }
        public static bool IsCheckOwnerChz { get; set; }
        /// <summary>
        /// Время ожидания ответа от Mark API
        /// </summary>
        public static int ChZTimeout { get; set; } = -1;
        /// <summary>
        /// Время ожидания ответа от Mark CDN
        /// </summary>
        public static int ChZTimeoutCDN { get; set; } = -1;
        public static string HostCdnChz { get; set; }

        public static string ActiveCdnChz { get; set; }

        #endregion Mark ChZ

        public static string MenuUWaiter { get; set; }

        public static int ObjectGuestMenu { get; set; }
        public static string MenuGuestMenu { get; set; }
        public static string GuestMenuPage { get; set; }
    }
}
