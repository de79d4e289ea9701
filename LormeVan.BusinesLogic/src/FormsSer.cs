using ZalvaLio.Models;
using LormeVan.Resources;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Root object holding every saved per-form settings block. Each block is serialized only when
    /// set, so a form whose settings were never created adds nothing to the saved JSON and reads
    /// back as null; callers must check for null before use.
    /// </summary>
    public class SerializationData
    {
        /// <summary>
        /// Null blocks are skipped on write, and a missing key leaves the property null on read, so
        /// null and absent mean the same thing here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormAuthorization FormAuthorization { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormUniversal FormUniversal { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormMinQuantityChanged FormMinQuantityChanged { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormEdit FormEdit { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormDictionary FormDictionary { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormMain FormMain { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormDocuments FormDocuments { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormPay FormPay { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormOperations FormOperations { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormReportPreview_v2 FormReportPreview_v2 { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormServiceReport FormServiceReport { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormEgais FormEgais { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormReportFront FormReportFront { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public formActWriteCharge formActWriteCharge { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormTelraTix FormTelraTix { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormTelraTixAttribute FormTelraTixAttribute { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormNote FormNote { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormExchangeDevices FormExchangeDevices { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormLabelManager FormLabelManager { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormEDO FormEDO { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormOpenDocEDO FormOpenDocEDO { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormScheduler FormScheduler { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FixedTelraTixList FixedTelraTixList { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormDetailsTTN FormDetailsTTN { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormKUDiR FormKUDiR { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormShopStatic FormShopStatic { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormExport1CSofteam FormExport1CSofteam { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormExport1CKazakhstan FormExport1CKazakhstan { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormExport1CRussia FormExport1CRussia { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormCheckPrice FormCheckPrice { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormDisplayClient FormDisplayClient { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormStartScreen FormStartScreen { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormAttributes FormAttributes { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormPlanTables FormPlanTables { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormReports FormReports { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormVetis FormVetis { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormPayFront FormPayFront { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormExcel FormExcel { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormCalcPrice FormCalcPrice { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormAddCashRecord FormAddCashRecord { get; set; }
    }

    /// <summary>
    /// Shared window geometry for forms that inherit it. All fields default to zero, so a block
    /// read without these keys restores a zero-sized window at the origin unless the caller checks
    /// for zero first.
    /// </summary>
    public class GlobalForm
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public int LocationX { get; set; }
        public int LocationY { get; set; }
        /// <summary>
        /// Stored as a plain int rather than an enum, so any integer read back is accepted; the
        /// meaning of each value lies with the form that applies it.
        /// </summary>
        public int WindowMode { get; set; }
    }

    public class FormAuthorization
    {
        /// <summary>
        /// Zero when nothing was saved, which the caller must tell apart from a real user id.
        /// </summary>
        public int LastLoginUserId { get; set; }
    }

    public class FormPlanTables
    {
        public string LastLocation { get; set; }
    }

    public class FormReports
    {
        public bool IsPrint { get; set; }
    }

    public class FixedTelraTixList
    {
        /// <summary>
        /// May be null when the key is absent; an empty array and null are distinct after a round
        /// trip.
        /// </summary>
        public string[] Name { get; set; }
    }

    public class FormCheckPrice : GlobalForm
    {
        /// <summary>
        /// применять Процент или Сумму
        /// </summary>
        public bool IsPercentDiscount { get; set; }

        /// <summary>
        /// рассчитывать Сумму от введенного Количества
        /// </summary>
        public bool IsAmountToQuantity { get; set; }
    }

    /// <summary>
    /// Settings with initializers keep that value when the JSON lacks the key, because the
    /// deserializer only overwrites properties it finds.
    /// </summary>
    public class FormStartScreen
    {
        public bool IsVisibleNews { get; set; } = true;
        public int ObjectID { get; set; }
        /// <summary>
        /// Defaults to 2 for a fresh block or one saved before this key existed; an explicit 0 in
        /// the JSON is kept as 0.
        /// </summary>
        public int NumberOfDecimal { get; set; } = 2;
    }

    public class FormMain : GlobalForm
    {
        /// <summary>
        /// цвет оформления
        /// </summary>
        public int Theme { get; set; } = 31;

        /// <summary>
        /// показывать панель с быстрых документов
        /// </summary>
        public bool PanelFastButton { get; set; }

        /// <summary>
        /// список быстрых документов
        /// </summary>
        public List<ListValue> FastButtons { get; set; }

        public string LastTabName { get; set; }
        public bool IsNewsOpen { get; set; } = true;
      
    }

    public class FormEDO
    {
        /// <summary>
        /// организация по фильтру
        /// </summary>
        public int ObjectID { get; set; }

        /// <summary>
        /// скрыть подписанные входящие БелГИСС документы
        /// </summary>
        public bool hideSignedBelarusDocs { get; set; } = true;

        /// <summary>
        /// скрыть не отображаемые входящие УПД
        /// </summary>
        public bool isUnvisibleAcceptedDoc { get; set; }

        /// <summary>
        /// ответственный лицо исправленного счет-фактуры
        /// </summary>
        public string ShipToContact { get; set; }
    }

    public class FormOpenDocEDO
    {
        /// <summary>
        /// запрашивать штрих-код
        /// </summary>
        public bool isSelectGoodEAN { get; set; }

        /// <summary>
        /// игнорировать GTIN
        /// </summary>
        public bool isIgnoreGTIN { get; set; }

        public bool isVATSupplier { get; set; }

        /// <summary>
        /// склеивать строки по идентичным GTIN
        /// </summary>
        public bool isGroupGTIN { get; set; }

        public bool isSelectFromArticle { get; set; }
        public bool isSaveArticle { get; set; }

        /// <summary>
        /// Column layout for the grid; null means no saved layout, and the order of entries need
        /// not match DisplayIndex.
        /// </summary>
        public List<DictMenu> GridHeaderMenu { get; set; }
    }

    public class FormUniversal
    {
        /// <summary>
        /// В фильтре доп поля Проведена / Не проведена    
        /// </summary>
        public bool IsStatus { get; set; }
    }

    public class FormMinQuantityChanged
    {
        public List<DictMenu> GridHeaderMenu { get; set; }
    }

    public class FormScheduler
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    public class FormNote
    {
        public string LastNote { get; set; }
        public List<string> ListNotes { get; set; }
    }

    public class FormPay : GlobalForm
    {
        /// <summary>
        /// печатать фискальный чек (true) или чек продажи (false)
        /// </summary>
        public bool IsFiscalPrint { get; set; }
        /// <summary>
        /// использовать простую сумму (false) или нумпад для ввода сдачи (true)
        /// </summary>
        public bool IsNumPad { get; set; }
    }

    public class FormPayFront
    {
        /// <summary>
        /// Offline режим (частичное или полной отвал от интернета)
        /// </summary>
        public bool IsOfflinePOS { get; set; }
        /// <summary>
        /// False when missing from the saved JSON.
        /// </summary>
        public bool IsStateOrderAfterPayInShop { get; set; }
    }

    public class FormExcel
    {
        /// <summary>
        /// Настройки в в виде структуры generalreport
        /// </summary>
        public object Settings { get; set; }
    }

    /// <summary>
    /// One entry per report type. Only the sub-block that matches UseReportType is expected to be
    /// filled; the other is left null and not written.
    /// </summary>
    public class TypeReport
    {
        /// <summary>
        /// 0 - FormReportPreview, 1 - FormReportFilter
        /// </summary>
        public int UseReportType { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormReportPreview FormReportPreview { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public FormReportFilter FormReportFilter { get; set; }
    }

    public class FormReportPreview_v2
    {
        /// <summary>
        /// последний выбранный тип отчета
        /// </summary>
        public int LastUseReportType { get; set; }

        /// <summary>
        /// список типов отчетов
        /// </summary>
        public List<TypeReport> ListReportType { get; set; }
    }

    public class FormReportPreview
    {
        /// <summary>
        /// альбом
        /// </summary>
        public bool IsLandScape { get; set; } = true;
        public bool IsAlternativeStyle { get; set; } = true;
        /// <summary>
        /// Used together with UseGridColumnWidth; the saved widths apply only when that flag is
        /// set.
        /// </summary>
        public List<DictMenu> GridHeaderMenu { get; set; }
        public bool UseGridColumnWidth { get; set; }
    }

    public class FormReportFilter
    {
        /// <summary>
        /// список фильтров
        /// </summary>
        public List<ListValue> ListValues { get; set; }
        /// <summary>
        /// доступные фильтры
        /// </summary>
        public List<string> FilterFavorit { get; set; }
        /// <summary>
        /// Скрывать не нужные фильтры
        /// </summary>
        public bool IsHideOtherFilter { get; set; }
    }

    public class FormServiceReport
    {
        /// <summary>
        /// индекс выбранного типа фильтра
        /// </summary>
        public int LastUseReportType { get; set; }

        /// <summary>
        /// список фильтров
        /// </summary>
        public List<ListValue> ListValues { get; set; }
    }

    public class FormShopStatic : GlobalForm
    {
        /// <summary>
        /// False when missing; its meaning is not documented here.
        /// </summary>
        public bool IsClearOperation { get; set; }

        /// <summary>
        /// показывать на панели Документы
        /// </summary>
        public bool IsDocuments { get; set; }

        /// <summary>
        /// печать товарного чека
        /// </summary>
        public bool IsPrintGoodReceipt { get; set; }

        /// <summary>
        /// печать отложенного чека
        /// </summary>
        public bool IsDeferReceipt { get; set; }

        /// <summary>
        /// Кассир на главной клиента
        /// </summary>
        public bool IsEmployee { get; set; }

        /// <summary>
        /// Заметка на главной клиента
        /// </summary>
        public bool IsNote { get; set; }

        /// <summary>
        /// Отчеты на главной клиента
        /// </summary>
        public bool IsReports { get; set; }

        /// <summary>
        /// Система лояльности на главной клиента
        /// </summary>
        public bool IsLoyalitySystem { get; set; }

        /// <summary>
        /// Менеджер клавиатуры на главной клиента
        /// </summary>
        public bool IsKeyboard { get; set; }

        /// <summary>
        /// Находки на главной клиента
        /// </summary>
        public bool IsOpenSets { get; set; }

        /// <summary>
        /// Заказы на главной клиента
        /// </summary>
        public bool IsOpenOrders { get; set; }

        /// <summary>
        /// Информация на главной клиента
        /// </summary>
        public bool IsOpenInformation { get; set; }

        /// <summary>
        /// Открыть ящик клиента
        /// </summary>
        public bool IsOpenDrawer { get; set; }

        /// <summary>
        /// Расчет, сдача
        /// </summary>
        public bool IsSettlement { get; set; }

        /// <summary>
        /// список сортировки по группам
        /// </summary>
        public List<ListValue> GroupSort { get; set; }

        /// <summary>
        /// Настройки грида
        /// </summary>
        public List<DictMenu> GridHeaderMenu { get; set; }

        /// <summary>
        /// Настройки грида предзаказов
        /// </summary>
        public List<DictMenu> OrderGridHeaderMenu { get; set; }
        /// <summary>
        /// удаление товара, включено/выключено
        /// </summary>
        public bool IsDeleteRow { get; set; } = true;
        
        /// <summary>
        /// Смена пользователя на главной странице
        /// </summary>
        public bool IsChangeUser { get; set; } = true;
        /// <summary>
        /// Возврат товара на главной странице
        /// </summary>
        public bool IsRefundClient { get; set; } = true;
        /// <summary>
        /// список быстрых товаров на главной
        /// </summary>
        public List<int> FastGoods { get; set; }
        /// <summary>
        /// Доступные для отображения кнопки оплаты на главной
        /// </summary>
        public List<int> PayButtons { get; set; }

        /// <summary>
        /// список настроек кассы
        /// </summary>
        public List<Setting> Settings { get; set; } = new List<Setting>();

        /// <summary>
        /// режим просмотра заказов
        /// </summary>
        public bool IsOrdersView { get; set; }

    }

    public class FormDisplayClient
    {
        /// <summary>
        /// Настройки грида
        /// </summary>
        public List<DictMenu> GridHeaderMenu { get; set; }
    }

    /// <summary>
    /// Generic name/value pair used for filters and selected items. Value and ValueAdv are strings,
    /// so numeric ids must be parsed by the consumer.
    /// </summary>
    public class ListValue
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string ValueAdv { get; set; }
        public bool IsVisible { get; set; }
    }

    public class FormDocuments : GlobalForm
    {
        /// <summary>
        /// фильтр по начало даты
        /// </summary>
        public DateTime StartDateTime { get; set; }

        /// <summary>
        /// фильтр по конец даты
        /// </summary>
        public DateTime EndDateTime { get; set; }

        /// <summary>
        /// Тип документов
        /// </summary>
        public int OperType { get; set; }

        /// <summary>
        /// одноименный фильтр
        /// </summary>
        public int Object { get; set; }

        /// <summary>
        /// одноименный фильтр
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Настройки грида документов
        /// </summary>
        public List<DictMenu> GridHeaderMenu { get; set; }

        /// <summary>
        /// Настройки грида товаров
        /// </summary>
        public List<DictMenu> GridGoodsHeaderMenu { get; set; }

        /// <summary>
        /// Таблица товаров в документах
        /// </summary>
        public bool GoodsInOperations { get; set; }

        /// <summary>
        /// Отображать оплаты
        /// </summary>
        public bool IsPayments { get; set; }

        /// <summary>
        /// Шрифт грида строковый
        /// </summary>
        public string GridFont { get; set; }
    }

    public class FormKUDiR
    {
        /// <summary>
        /// Фильтр старт
        /// </summary>
        public DateTime StartDateTime { get; set; }

        /// <summary>
        /// Фильтр сенд
        /// </summary>
        public DateTime EndDateTime { get; set; }

        /// <summary>
        /// Фильтр пользователь
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// Фильтр организация
        /// </summary>
        public int ObjectID { get; set; }

        /// <summary>
        /// Фильтр тип оплаты
        /// </summary>
        public int PayType { get; set; }

        /// <summary>
        /// Фильтр тип операции
        /// </summary>
        public int TypeOperation { get; set; }

        /// <summary>
        /// Фильтр тип кассы
        /// </summary>
        public int CashType { get; set; }

        /// <summary>
        /// Настройки грида
        /// </summary>
        public List<DictMenu> GridHeaderMenu { get; set; }
    }

    public class FormOperations
    {
        /// <summary>
        /// показывать окно печати и печать подорванного документа при проведении
        /// </summary>
        public bool IsPrintDocs { get; set; }

        /// <summary>
        /// показывать окно в случае нажатия F2 
        /// </summary>
        public bool IsReceiptEmailSMS { get; set; }

        /// <summary>
        /// автосохранение документа при проведении
        /// </summary>
        public bool IsAutoSave { get; set; }
        /// <summary>
        /// Defaults to 1 rather than 0 when the key is missing.
        /// </summary>
        public int LastPayType { get; set; } = 1;

        /// <summary>
        /// переоценка предоплаты при отгрузке
        /// </summary>
        public bool IsChangePrepay { get; set; }

        public bool IsEnterQuantity { get; set; }

        public List<DictMenu> GridHeaderMenu { get; set; }
        public List<DictMenu> GridSubHeaderMenu { get; set; }
    }

    public class FormEdit : GlobalForm
    {
        /// <summary>
        /// маркировка в еге рф закрыта галкой
        /// </summary>
        public bool AutoCode { get; set; } = true;

        public int VatGroup { get; set; }
        public int TaxSystem { get; set; }
        /// <summary>
        /// Defaults to 1 when missing; VatGroup and TaxSystem default to 0.
        /// </summary>
        public int Status { get; set; } = 1;

        /// <summary>
        /// вкладка Общие
        /// </summary>
        public bool IsMainTab { get; set; }

        /// <summary>
        /// вкладка Цены
        /// </summary>
        public bool IsPricesTab { get; set; }

        /// <summary>
        /// вкладка Свойства
        /// </summary>
        public bool IsPropertiesTab { get; set; }

        /// <summary>
        /// вкладка Избранное
        /// </summary>
        public bool IsFavoriteTab { get; set; }

        /// <summary>
        /// вкладка Штрихкоды
        /// </summary>
        public bool IsBarcodesTab { get; set; }

        /// <summary>
        /// Основная единица измерения
        /// </summary>
        public int MeasureMain { get; set; }

        /// <summary>
        /// Доп. единица измерения
        /// </summary>
        public int MeasureAdv { get; set; }

        /// <summary>
        /// указывать в этикеторетке
        /// </summary>
        public bool IsSummaryTab { get; set; } = true;

        /// <summary>
        /// автоматическое сжатие картинок
        /// </summary>
        public bool IsCompressImage { get; set; } = true;

        /// <summary>
        /// Автоматическая печать ценников после создания карточки
        /// </summary>
        public bool LabelPrint { get; set; }

        /// <summary>
        ///  избранное
        /// </summary>
        public List<FavoriteComponent> FavoriteComponents { get; set; }

        public List<DictMenu> GridHeaderMenu { get; set; }
    }

    public class FormDictionary : GlobalForm
    {
        /// <summary>
        /// Сохранять и применять фильтр при закрытии справочника
        /// </summary>
        public bool IsResetFilter { get; set; }

        /// <summary>
        /// Признак, что помимо выбранной группы нужно выводить и все вложенные в нее
        /// </summary>
        public bool IsFindWithGroups { get; set; }

        /// <summary>
        /// Искать все подстроки при поиске в нескольких колонках строгими контентами
        /// </summary>
        public bool IsFindMultipleWords { get; set; }

        /// <summary>
        /// Сканирование в начале цифрового кода
        /// </summary>
        public bool IsBarcodesContains { get; set; }

        /// <summary>
        /// последний выбранный treeview
        /// </summary>
        public int LastSelectedTreeView { get; set; }

        public bool IsPreviewPrint { get; set; }

        /// <summary>
        /// Панель изображение скрыта
        /// </summary>
        public bool IsImagePanel { get; set; }

        /// <summary>
        /// Панель свойства скрыта
        /// </summary>
        public bool IsPropertiesPanel { get; set; }

        /// <summary>
        /// Панель данные скрыта
        /// </summary>
        public bool IsDataPanel { get; set; }

        /// <summary>
        /// Панель группы скрыта
        /// </summary>
        public bool IsGroupsPanel { get; set; }

        /// <summary>
        /// Ширина панели группы
        /// </summary>
        public int GroupsPanelWidht { get; set; }

        /// <summary>
        /// DictMenu
        /// </summary>
        public List<DictMenu> DictMenu { get; set; } = new List<DictMenu>();

        /// <summary>
        /// Настройки грида
        /// </summary>
        public List<DictMenu> GridHeaderMenu { get; set; } = new List<DictMenu>();

        /// <summary>
        /// Список видимых
        /// </summary>
        public List<int> DictTreeView { get; set; } = new List<int>();

        /// <summary>
        /// Количество загружаемых строк
        /// </summary>
        public int FindCount { get; set; } = 1000;

        /// <summary>
        /// Defaults to 2 when missing; its meaning is not documented here.
        /// </summary>
        public int ChangeQuantity { get; set; } = 2;

        /// <summary>
        /// колонки для фильтра
        /// </summary>
        public List<string> ColumnsForFilter { get; set; } = new List<string>();

        /// <summary>
        /// данные для сортировки при загрузке
        /// </summary>
        public string Sort { get; set; } = string.Empty;

        /// <summary>
        /// Увеличивать ширину пропорционально колонке с объединением описания. На вкладке Общее для конкретного элемента
        /// </summary>
        public bool IsAutoWidthColumn { get; set; } = true;

        /// <summary>
        /// Поиск среди баркодов включен
        /// </summary>
        public bool IsFindBarcodes { get; set; } = true;

        /// <summary>
        /// Поиск по атрибутам дополнительных баркодов включен
        /// </summary>
        public bool IsFindBarcodeAttributes { get; set; } = true;

        /// <summary>
        /// Поиск среди дополнительных баркодов включен
        /// </summary>
        public bool IsFindAdvBarcodes { get; set; } = true;
      
    }

    public class FormDetailsTTN : GlobalForm
    {
        /// <summary>
        /// так лучше, экран будет не чёрный, а с дизайном формы
        /// </summary>
        public System.Windows.Forms.FormWindowState windowState { get; set; }

        public List<DictMenu> GridHeaderMenu { get; set; }
    }

    public class FormExport1CSofteam
    {
        /// <summary>
        /// дата начала
        /// </summary>
        public DateTime DateStart { get; set; }

        /// <summary>
        /// дата окончания
        /// </summary>
        public DateTime DateEnd { get; set; }

        /// <summary>
        /// тип операции
        /// </summary>
        public ListValue ListOpertype { get; set; }

        /// <summary>
        /// контрагент
        /// </summary>
        public ListValue ListPartners { get; set; }

        /// <summary>
        /// организация
        /// </summary>
        public ListValue ListObjects { get; set; }

        /// <summary>
        /// опция Товары
        /// </summary>
        public bool isGoods { get; set; }

        /// <summary>
        /// опция Документы
        /// </summary>
        public bool isOperations { get; set; }

        /// <summary>
        /// опция Операции
        /// </summary>
        public bool isPayments { get; set; }

        /// <summary>
        /// опция Партнеры
        /// </summary>
        public bool isPartners { get; set; }

        /// <summary>
        /// опция Зафискализировано
        /// </summary>
        public bool isNotFiscal { get; set; }

        /// <summary>
        /// номера документов
        /// </summary>
        public string DocNumbers { get; set; }

        /// <summary>
        /// путь, не обязательно
        /// </summary>
        public string PathIn { get; set; }
        /// <summary>
        /// Like PathIn, these paths are optional and may be null or empty.
        /// </summary>
        public string PathOut { get; set; }
        public string PathNotFscal { get; set; }

        /// <summary>
        /// Настройки маппинга
        /// </summary>
        public int ImportSett { get; set; }

        /// <summary>
        /// Обновлять данные в карточках
        /// </summary>
        public bool isUpdateGoods { get; set; }

    }

    public class FormExport1CKazakhstan
    {
        /// <summary>
        /// дата начала
        /// </summary>
        public DateTime DateStart { get; set; }

        /// <summary>
        /// дата окончания
        /// </summary>
        public DateTime DateEnd { get; set; }

        /// <summary>
        /// организация
        /// </summary>
        public ListValue ListObjects { get; set; }

        /// <summary>
        /// путь, не обязательно
        /// </summary>
        public string PathOut { get; set; }
    }

    public class FormExport1CRussia
    {
        /// <summary>
        /// дата начала
        /// </summary>
        public DateTime DateStart { get; set; }

        /// <summary>
        /// дата окончания
        /// </summary>
        public DateTime DateEnd { get; set; }

        /// <summary>
        /// организация
        /// </summary>
        public ListValue ListObjects { get; set; }

        /// <summary>
        /// тип операции
        /// </summary>
        public ListValue ListOpertype { get; set; }

        /// <summary>
        /// путь, не обязательно
        /// </summary>
        public string PathOut { get; set; }

        /// <summary>
        /// Unset means 0.
        /// </summary>
        public int SettingsOrganizations { get; set; }

        /// <summary>
        /// формат ЭСЧФ или УПД
        /// </summary>
        public string ExportFormat { get; set; }

        public bool SplitDate { get; set; }

        /// <summary>
        /// Выгружать по контрагенту
        /// </summary>
        public bool SplitObject { get; set; }

        /// <summary>
        /// Фискализированные
        /// </summary>
        public bool IsFiscalSale { get; set; }
    }

    /// <summary>
    /// One grid column's saved state. Width and the colors are nullable, so null means the grid's
    /// own value while 0 means an explicit zero.
    /// </summary>
    public class DictMenu
    {
        public string Name { get; set; }
        public bool Checked { get; set; }
        public int DisplayIndex { get; set; }
        public int? Width { get; set; }
        /// <summary>
        /// Colors are stored as ints, for example Color.ToArgb values, and must be turned back into
        /// colors by the consumer.
        /// </summary>
        public int? BackColor { get; set; }
        public int? FontColor { get; set; }
        public bool IsSumColumn { get; set; }
    }

    public class FormVetis
    {
        public int CountLoadDocs { get; set; }
    }


    public class FormEgais
    {
        /// <summary>
        /// Выбранный индекс фильтра Дата
        /// </summary>
        public int SelectedIndexFiltrDate { get; set; }
        public int SelectedIndexSort { get; set; }

        /// <summary>
        /// Настройки грида закупки
        /// </summary>
        public List<DictMenu> GridHeaderMenuPurchase { get; set; }
    }

    public class FormReportFront
    {
        /// <summary>
        /// фильтр по начало даты
        /// </summary>
        public DateTime dtStart { get; set; } = DateTime.Now;

        /// <summary>
        /// фильтр по конец даты
        /// </summary>
        public DateTime dtEnd { get; set; } = DateTime.Now;
        /// <summary>
        /// Times are kept as strings in hour:minute form and combined with the dates by the
        /// consumer; the defaults cover the whole day from 00:00 to 23:59.
        /// </summary>
        public string dtEndTime { get; set; } = "23:59";
        public string dtStartTime { get; set; } = "00:00";
        public string goodGroupID { get; set; } = string.Empty;

        /// <summary>
        /// кассовая
        /// </summary>
        public EDayOffset? DayStart { get; set; } 

        /// <summary>
        /// кассовая
        /// </summary>
        public EDayOffset? DayEnd { get; set; }
    }

    public class formActWriteCharge : GlobalForm
    {
        /// <summary>
        /// так лучше, экран будет не чёрный, а с дизайном формы
        /// </summary>
        public System.Windows.Forms.FormWindowState windowState { get; set; }
        public int SelectRegistr { get; set; }
        public int SelectActType { get; set; }
    }

    public class FormTelraTix : GlobalForm
    {
        public List<int> DictTreeView { get; set; }
        public int LastSelectedTreeView { get; set; }
        public string AttributeGroup { get; set; }
        public int ObjectID { get; set; }

        public int PartnerID { get; set; }
    }

    public class FormAttributes : GlobalForm
    {
        public bool IsImage { get; set; }
    }

    public class FormTelraTixAttribute
    {
        /// <summary>
        /// номер камеры в системе, -1 камера выключена
        /// </summary>
        public int DeviceVideoIndex { get; set; }

        /// <summary>
        /// использовать нумпад для ввода диапазонов Z
        /// </summary>
        public bool IsNumPad { get; set; }
        public bool IsCompressImage { get; set; } = true;
        public bool IsTopPrices { get; set; }
        /// <summary>
        /// Defaults to the time of construction, so it applies when the saved JSON lacks the key.
        /// </summary>
        public DateTime PublicDate { get; set; } = DateTime.Now;

        /// <summary>
        /// может быть штуки, кг, метры, в зависимости от желания пользователя
        /// </summary>
        public string Measure { get; set; } = "шт.";
    }

    public class FormExchangeDevices
    {
        /// <summary>
        /// статический АПИ-ключ для всех терминалов
        /// </summary>
        public string APIKey { get; set; }

        /// <summary>
        /// указать терминал из текущего списке
        /// </summary>
        public int DeviceIndex { get; set; }

        /// <summary>
        /// папка сюда подгружаются файлы типа "ключ - имя"
        /// </summary>
        public string PathImportFolder { get; set; }

        /// <summary>
        /// организация по фильтру
        /// </summary>
        public int ObjectID { get; set; }
    }

    public class FormLabelManager
    {
        /// <summary>
        /// последний выбранный шаблон для этикеток
        /// </summary>
        public int LastLabel { get; set; }

        public int TypeQuantityPrint { get; set; }

        /// <summary>
        /// Both document bounds below default to 1, as does this field, so a fresh range covers one
        /// document.
        /// </summary>
        public int OperationType { get; set; } = 1;

        /// <summary>
        /// приход этикеток документы от №
        /// </summary>
        public int StartDocNumber { get; set; } = 1;

        /// <summary>
        /// приход этикеток документы до №
        /// </summary>
        public int EndDocNumber { get; set; } = 1;

        /// <summary>
        /// Организация для поиска
        /// </summary>
        public int OrganizationID { get; set; }
    }

    public class FormCalcPrice
    {
        /// <summary>
        /// группа цен
        /// </summary>
        public int PriceGroupId { get; set; }

        /// <summary>
        /// знак
        /// </summary>
        public int Sign { get; set; }

        /// <summary>
        /// значение
        /// </summary>
        public decimal Value { get; set; }

        /// <summary>
        /// округление
        /// </summary>
        public int Round { get; set; }

        /// <summary>
        /// группа цен для результата
        /// </summary>
        public int PriceGroupIdResult { get; set; }

        /// <summary>
        /// применить ко всем ценовым группам
        /// </summary>
        public bool IsForAllGroups { get; set; }
    }

    public class FormAddCashRecord
    {
        /// <summary>
        /// All ids default to 0, and DeviceGuid to null, when not saved.
        /// </summary>
        public int VatGroupId { get; set; }
        /// <summary>
        /// Тип операции
        /// </summary>
        public int OperationType { get; set; }
        /// <summary>
        /// Тип кассы
        /// </summary>
        public int CashType { get; set; }
        /// <summary>
        /// Устройство
        /// </summary>
        public string DeviceGuid { get; set; }
    }
}
