namespace LormeVan.Resources
{
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Этот класс был автоматически создан пакетом StronglyTypedResourceBuilder.
    // класс с помощью таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    public partial class Lang
    {

        /// <summary>
        ///   Looks up a localized string similar to Откатывать транзакцию POS терминала.
        /// </summary>
        public static string IsPosTransactionRollback => ResourceManager.GetString("IsPosTransactionRollback", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Печатать чеки в АТОЛе на кухне.
        /// </summary>
        public static string IsPrintFP => ResourceManager.GetString("IsPrintFP", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Обновлять взвешиваемые позиции при добавлении в чек.
        /// </summary>
        public static string IsRefreshWeight => ResourceManager.GetString("IsRefreshWeight", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Отслеживать выполнение доставки через сервер Telegram (данные в чат Telegram всегда отправляются).
        /// </summary>
        public static string IsRemotePayDelivery => ResourceManager.GetString("IsRemotePayDelivery", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Печатать квитанцию на возврат.
        /// </summary>
        public static string IsReSaleCertificate => ResourceManager.GetString("IsReSaleCertificate", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Показывать выбор торговой точки (партнера) при открытии программы AWP LormeVan.
        /// </summary>
        public static string IsSelectPropertyPartner => ResourceManager.GetString("IsSelectPropertyPartner", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Отправлять сообщение о вскрытии пивного крана в ЧЗ.
        /// </summary>
        public static string IsSendCloseBeerTapChZ => ResourceManager.GetString("IsSendCloseBeerTapChZ", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Отправлять сообщение о сроке годности активированной марки пивного крана в ЧЗ.
        /// </summary>
        public static string IsSendExpirationDateBeerTapChZ => ResourceManager.GetString("IsSendExpirationDateBeerTapChZ", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Отображать сообщения из чатов с Telegram.
        /// </summary>
        public static string IsShowNewMessage => ResourceManager.GetString("IsShowNewMessage", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Проставлять статус &quot;В работе&quot; после оплаты.
        /// </summary>
        public static string IsStateOrderAfterPayInShop => ResourceManager.GetString("IsStateOrderAfterPayInShop", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Подставлять систему налога (ЕНВД, ОСНО) из контрольно - кассового аппарата.
        /// </summary>
        public static string IsTaxSystemFromDevice => ResourceManager.GetString("IsTaxSystemFromDevice", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Переопределять стандартный сплеш при открытии AWP.
        /// </summary>
        public static string IsUniversalSplashScreen => ResourceManager.GetString("IsUniversalSplashScreen", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Проверять состояние подключения сокета к пивному крану.
        /// </summary>
        public static string IsVisibleNotConnectedBeerTap => ResourceManager.GetString("IsVisibleNotConnectedBeerTap", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to ℹВ случае затруднений обратитесь к сотруднику технической поддержки:.
        /// </summary>
        public static string ℹВСлучаеЗатрудненийОбратитесьКСотруднику => ResourceManager.GetString("ℹВСлучаеЗатрудненийОбратитесьКСотруднику", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Ювелирка.
        /// </summary>
        public static string Jewelry => ResourceManager.GetString("Jewelry", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Шрифт.
        /// </summary>
        public static string KeyboardFont => ResourceManager.GetString("KeyboardFont", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Размер шрифта.
        /// </summary>
        public static string KeyboardSize => ResourceManager.GetString("KeyboardSize", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Контрольно-Кассовая Машинка.
        /// </summary>
        public static string KKT => ResourceManager.GetString("KKT", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Печать этикеток.
        /// </summary>
        public static string Labels => ResourceManager.GetString("Labels", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Выбор языка системы.
        /// </summary>
        public static string Language => ResourceManager.GetString("Language", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Добавление.
        /// </summary>
        public static string LangДобавление => ResourceManager.GetString("LangДобавление", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Связан.
        /// </summary>
        public static string Linked => ResourceManager.GetString("Linked", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Адрес получения сообщений.
        /// </summary>
        public static string ListenMessageAddress => ResourceManager.GetString("ListenMessageAddress", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Адрес передачи печати.
        /// </summary>
        public static string ListenPrintAddress => ResourceManager.GetString("ListenPrintAddress", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Загружать весы.
        /// </summary>
        public static string LoadScale => ResourceManager.GetString("LoadScale", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Локация.
        /// </summary>
        public static string Location => ResourceManager.GetString("Location", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to При удалении позиции делать обязательное примечание.
        /// </summary>
        public static string ManualEditNoteDeletePosition => ResourceManager.GetString("ManualEditNoteDeletePosition", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Ручное выделение модификаторов.
        /// </summary>
        public static string ManualSelectionModifiers => ResourceManager.GetString("ManualSelectionModifiers", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Отступ.
        /// </summary>
        public static string Margin => ResourceManager.GetString("Margin", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Массовое изменение справочников - Утвердить.
        /// </summary>
        public static string MassChangeDictionaries => ResourceManager.GetString("MassChangeDictionaries", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Чат ID 2.
        /// </summary>
        public static string MaxChatID => ResourceManager.GetString("MaxChatID", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Максимальное количество товаров в операции ввода вывода.
        /// </summary>
        public static string MaxCountItemsInOperation => ResourceManager.GetString("MaxCountItemsInOperation", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Максимальное количество марок в операции ввода вывода.
        /// </summary>
        public static string MaxCountMarksInOperation => ResourceManager.GetString("MaxCountMarksInOperation", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Группа чатов ID.
        /// </summary>
        public static string MaxGroupChatID => ResourceManager.GetString("MaxGroupChatID", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Допустимая сумма общей оплаты чека.
        /// </summary>
        public static string MaximumAllowedPaySum => ResourceManager.GetString("MaximumAllowedPaySum", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Допустимая цена за единицу товара.
        /// </summary>
        public static string MaximumAllowedPrice => ResourceManager.GetString("MaximumAllowedPrice", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Допустимое количество единиц товара.
        /// </summary>
        public static string MaximumAllowedQuantity => ResourceManager.GetString("MaximumAllowedQuantity", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Максимальное количество совпадений поиска.
        /// </summary>
        public static string MaximumNumberMatchesFound => ResourceManager.GetString("MaximumNumberMatchesFound", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Макс. вторых чисел.
        /// </summary>
        public static string MaxSecondNumber => ResourceManager.GetString("MaxSecondNumber", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to MAX токен.
        /// </summary>
        public static string MAXToken => ResourceManager.GetString("MAXToken", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Меню.
        /// </summary>
        public static string Menu => ResourceManager.GetString("Menu", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Гостевое меню.
        /// </summary>
        public static string MenuGuestMenu => ResourceManager.GetString("MenuGuestMenu", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Шаблоны меню.
        /// </summary>
        public static string MenuTemplate => ResourceManager.GetString("MenuTemplate", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Меню официанта.
        /// </summary>
        public static string MenuUWaiter => ResourceManager.GetString("MenuUWaiter", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Товар не найден! По данному ШК.
        /// </summary>
        public static string MessageNotFindGood => ResourceManager.GetString("MessageNotFindGood", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Метод.
        /// </summary>
        public static string Method => ResourceManager.GetString("Method", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Способ скидки в чеке.
        /// </summary>
        public static string MethodDiscountReceipt => ResourceManager.GetString("MethodDiscountReceipt", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Метод округления.
        /// </summary>
        public static string MethodRound => ResourceManager.GetString("MethodRound", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Метод выбора цены.
        /// </summary>
        public static string MethodSelectPrice => ResourceManager.GetString("MethodSelectPrice", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to LormeVan приветствует вас!.
        /// </summary>
        public static string LormeVanПриветствуетВас => ResourceManager.GetString("LormeVanПриветствуетВас", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Минимальное количество если меньше выдает сообщение.
        /// </summary>
        public static string MinQuantityChanged => ResourceManager.GetString("MinQuantityChanged", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Внесение.
        /// </summary>
        public static string MoneyIn => ResourceManager.GetString("MoneyIn", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Выплата.
        /// </summary>
        public static string MoneyOut => ResourceManager.GetString("MoneyOut", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Шрифт.
        /// </summary>
        public static string MonitorGridFont => ResourceManager.GetString("MonitorGridFont", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Размер.
        /// </summary>
        public static string MonitorGridSize => ResourceManager.GetString("MonitorGridSize", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Размер фотографии на мониторе.
        /// </summary>
        public static string MonitorImageSize => ResourceManager.GetString("MonitorImageSize", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Индекс.
        /// </summary>
        public static string MonitorIndex => ResourceManager.GetString("MonitorIndex", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Показ количества заказчиков в очереди на рабочем столе.
        /// </summary>
        public static string MonitorShowCountOrders => ResourceManager.GetString("MonitorShowCountOrders", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Тип.
        /// </summary>
        public static string MonitorType => ResourceManager.GetString("MonitorType", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Несколько карт оплаты.
        /// </summary>
        public static string MultiCardPay => ResourceManager.GetString("MultiCardPay", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Комбинированная  оплата.
        /// </summary>
        public static string MultiPay => ResourceManager.GetString("MultiPay", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Название.
        /// </summary>
        public static string Name => ResourceManager.GetString("Name", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Новые и готовящиеся.
        /// </summary>
        public static string NewAndPreparing => ResourceManager.GetString("NewAndPreparing", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Проверить обновление.
        /// </summary>
        public static string NEWПроверитьОбновление => ResourceManager.GetString("NEWПроверитьОбновление", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Не закрывать.
        /// </summary>
        public static string NotClose => ResourceManager.GetString("NotClose", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Примечание.
        /// </summary>
        public static string Note => ResourceManager.GetString("Note", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to При изменении цены делать примечание.
        /// </summary>
        public static string NoteAtChangePrice => ResourceManager.GetString("NoteAtChangePrice", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to При удалении позиции делать примечание.
        /// </summary>
        public static string NoteAtDeletePosition => ResourceManager.GetString("NoteAtDeletePosition", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Количество кнопок.
        /// </summary>
        public static string NoteCountButtons => ResourceManager.GetString("NoteCountButtons", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Маска.
        /// </summary>
        public static string NoteMask => ResourceManager.GetString("NoteMask", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Квитанция по операции.
        /// </summary>
        public static string NotFiscalPrint => ResourceManager.GetString("NotFiscalPrint", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Не оплачено.
        /// </summary>
        public static string NotPay => ResourceManager.GetString("NotPay", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Количество знаков после запятой.
        /// </summary>
        public static string NumberOfDecimal => ResourceManager.GetString("NumberOfDecimal", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Количество Кнопок.
        /// </summary>
        public static string NumPadButtons => ResourceManager.GetString("NumPadButtons", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Размер.
        /// </summary>
        public static string NumPadSize => ResourceManager.GetString("NumPadSize", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Объект.
        /// </summary>
        public static string Object => ResourceManager.GetString("Object", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Объект заказов Гостевого меню.
        /// </summary>
        public static string ObjectGuestMenu => ResourceManager.GetString("ObjectGuestMenu", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Объекты.
        /// </summary>
        public static string Objects => ResourceManager.GetString("Objects", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Оффер.
        /// </summary>
        public static string Offer => ResourceManager.GetString("Offer", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Режим оффлайн POS.
        /// </summary>
        public static string OfflinePOS => ResourceManager.GetString("OfflinePOS", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Олегон API.
        /// </summary>
        public static string OlegonAPI => ResourceManager.GetString("OlegonAPI", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to При доставке.
        /// </summary>
        public static string OnDelivery => ResourceManager.GetString("OnDelivery", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Открывать панель управления рекламой.
        /// </summary>
        public static string OpenAdvPanel => ResourceManager.GetString("OpenAdvPanel", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Открывать и новую отложенную квитанцию.
        /// </summary>
        public static string OpenAndNewDeferReceipt => ResourceManager.GetString("OpenAndNewDeferReceipt", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Вскрытие тары.
        /// </summary>
        public static string OpenBottle => ResourceManager.GetString("OpenBottle", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Открывать КСПД контактные данные клиента.
        /// </summary>
        public static string OpenClientEmailSMS => ResourceManager.GetString("OpenClientEmailSMS", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Открывать товары квитанции после оплаты.
        /// </summary>
        public static string OpenDeferReceipts => ResourceManager.GetString("OpenDeferReceipts", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Открывать менеджер устройств при открытии кассы.
        /// </summary>
        public static string OpenDeviceManager => ResourceManager.GetString("OpenDeviceManager", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Открывать панель выбора товаров РМК.
        /// </summary>
        public static string OpenDictionaryGoods => ResourceManager.GetString("OpenDictionaryGoods", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Открывать Документы.
        /// </summary>
        public static string OpenDocuments => ResourceManager.GetString("OpenDocuments", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Открывать денежный ящик при печати подтверждения оплаты.
        /// </summary>
        public static string OpenDrawer => ResourceManager.GetString("OpenDrawer", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Открывать панель Избранное.
        /// </summary>
        public static string OpenFavourites => ResourceManager.GetString("OpenFavourites", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Открывать изображение.
        /// </summary>
        public static string OpenImage => ResourceManager.GetString("OpenImage", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Открывать информацию.
        /// </summary>
        public static string OpenInformation => ResourceManager.GetString("OpenInformation", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Открывать примечания.
        /// </summary>
        public static string OpenNote => ResourceManager.GetString("OpenNote", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Заказ покупателя.
        /// </summary>
        public static string Order => ResourceManager.GetString("Order", resourceCulture);

        public static string OrderClient => ResourceManager.GetString("OrderClient", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Показывать товары в наличии.
        /// </summary>
        public static string OrderGoodsInFront => ResourceManager.GetString("OrderGoodsInFront", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Размер панели.
        /// </summary>
        public static string OrderPanelSizeInFront => ResourceManager.GetString("OrderPanelSizeInFront", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Вертикальный размер.
        /// </summary>
        public static string OrderPanelVerticalInFront => ResourceManager.GetString("OrderPanelVerticalInFront", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Заказ поставщику.
        /// </summary>
        public static string OrderSupplier => ResourceManager.GetString("OrderSupplier", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Заказывать товары до минимального количества.
        /// </summary>
        public static string OrderUpToMinQuantities => ResourceManager.GetString("OrderUpToMinQuantities", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Организация.
        /// </summary>
        public static string Organization => ResourceManager.GetString("Organization", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Организации.
        /// </summary>
        public static string Organizations => ResourceManager.GetString("Organizations", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Другое.
        /// </summary>
        public static string Other => ResourceManager.GetString("Other", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Контрагент.
        /// </summary>
        public static string Partner => ResourceManager.GetString("Partner", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Префикс номера карты партнера.
        /// </summary>
        public static string PartnerCardNumberPrefix => ResourceManager.GetString("PartnerCardNumberPrefix", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Контрагенты.
        /// </summary>
        public static string Partners => ResourceManager.GetString("Partners", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Панель выбора контрагента.
        /// </summary>
        public static string PartnerSelectionWindow => ResourceManager.GetString("PartnerSelectionWindow", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Паспорт.
        /// </summary>
        public static string Passport => ResourceManager.GetString("Passport", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Пароль.
        /// </summary>
        public static string Password => ResourceManager.GetString("Password", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Каталог изображений.
        /// </summary>
        public static string PathDirectoryImages => ResourceManager.GetString("PathDirectoryImages", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Каталог для загрузки документов в режиме оффлайн POS.
        /// </summary>
        public static string PathOffline => ResourceManager.GetString("PathOffline", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Предоплата.
        /// </summary>
        public static string PayAvans => ResourceManager.GetString("PayAvans", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Банк.
        /// </summary>
        public static string PayBank => ResourceManager.GetString("PayBank", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Карта.
        /// </summary>
        public static string PayCard => ResourceManager.GetString("PayCard", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Подарочный сертификат.
        /// </summary>
        public static string PayCert => ResourceManager.GetString("PayCert", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Кредит.
        /// </summary>
        public static string PayCredit => ResourceManager.GetString("PayCredit", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Индентификатор Client ID.
        /// </summary>
        public static string PayQrClientID => ResourceManager.GetString("PayQrClientID", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Защищенный ключ Client Secret.
        /// </summary>
        public static string PayQrClientSecret => ResourceManager.GetString("PayQrClientSecret", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Индентификатор устройства Device ID.
        /// </summary>
        public static string PayQrDeviceID => ResourceManager.GetString("PayQrDeviceID", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to URL для PayQR.
        /// </summary>
        public static string PayQrURL => ResourceManager.GetString("PayQrURL", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Оплачено клиентом.
        /// </summary>
        public static string PaySumClient => ResourceManager.GetString("PaySumClient", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Телефон.
        /// </summary>
        public static string Phone => ResourceManager.GetString("Phone", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Маска.
        /// </summary>
        public static string PhoneMask => ResourceManager.GetString("PhoneMask", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to План столов.
        /// </summary>
        public static string PlanTables => ResourceManager.GetString("PlanTables", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Опросник клиента.
        /// </summary>
        public static string PollClient => ResourceManager.GetString("PollClient", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to POS.
        /// </summary>
        public static string POS => ResourceManager.GetString("POS", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Должность.
        /// </summary>
        public static string Position => ResourceManager.GetString("Position", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to POS-терминалы.
        /// </summary>
        public static string POSТерминалы => ResourceManager.GetString("POSТерминалы", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Префикс ШК.
        /// </summary>
        public static string PrefixBarcode => ResourceManager.GetString("PrefixBarcode", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Префикс весового ШК.
        /// </summary>
        public static string PrefixWeight => ResourceManager.GetString("PrefixWeight", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Предоплата.
        /// </summary>
        public static string Prepay => ResourceManager.GetString("Prepay", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Предоплата 100%.
        /// </summary>
        public static string Prepayment100 => ResourceManager.GetString("Prepayment100", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Цена.
        /// </summary>
        public static string Price => ResourceManager.GetString("Price", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Изменение цен.
        /// </summary>
        public static string PriceChange => ResourceManager.GetString("PriceChange", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Операция изменения цен.
        /// </summary>
        public static string PriceChangeOperation => ResourceManager.GetString("PriceChangeOperation", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Размер фотографии в проверке цен.
        /// </summary>
        public static string PriceCheckerImageSize => ResourceManager.GetString("PriceCheckerImageSize", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Группа цен в проверке цен.
        /// </summary>
        public static string PriceCheckerPriceGroup => ResourceManager.GetString("PriceCheckerPriceGroup", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Обновление данных в проверке цен.
        /// </summary>
        public static string PriceCheckerRefreshData => ResourceManager.GetString("PriceCheckerRefreshData", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Наименование группы цен.
        /// </summary>
        public static string PriceGroupName => ResourceManager.GetString("PriceGroupName", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Группы цен.
        /// </summary>
        public static string PriceGroups => ResourceManager.GetString("PriceGroups", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Цена вносится.
        /// </summary>
        public static string PriceInMethod => ResourceManager.GetString("PriceInMethod", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Печатать чек после выбора товара.
        /// </summary>
        public static string PrintAfterSelectGood => ResourceManager.GetString("PrintAfterSelectGood", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Печатать этикетку после выбора товара.
        /// </summary>
        public static string PrintLabelAfterSelectGood => ResourceManager.GetString("PrintLabelAfterSelectGood", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Распечатать Черновик.
        /// </summary>
        public static string PrintDraft => ResourceManager.GetString("PrintDraft", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Принтер.
        /// </summary>
        public static string Printer => ResourceManager.GetString("Printer", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to ФП Атол.
        /// </summary>
        public static string PrintFP => ResourceManager.GetString("PrintFP", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Печатать наименование.
        /// </summary>
        public static string PrintName => ResourceManager.GetString("PrintName", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Печатать тип товара.
        /// </summary>
        public static string PrintProductNameType => ResourceManager.GetString("PrintProductNameType", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Производство.
        /// </summary>
        public static string Production => ResourceManager.GetString("Production", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Способ расчета производства.
        /// </summary>
        public static string ProductionMethod => ResourceManager.GetString("ProductionMethod", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Код плательщика.
        /// </summary>
        public static string PublicCode => ResourceManager.GetString("PublicCode", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Покупка.
        /// </summary>
        public static string Purchase => ResourceManager.GetString("Purchase", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Заданного размера.
        /// </summary>
        public static string QRКодЗаданногоРазмераQRX => ResourceManager.GetString("QRКодЗаданногоРазмераQRX", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Фиксированного размера.
        /// </summary>
        public static string QRКодФиксированногоРазмер => ResourceManager.GetString("QRКодФиксированногоРазмер", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Для количественных товаров отменять вес.
        /// </summary>
        public static string QuantityMinus => ResourceManager.GetString("QuantityMinus", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to ❓Вы действительно хотите сбросить цену выбранных групп.
        /// </summary>
        public static string QuestionDoYouReallyWantToResetTheSelectedGroups => ResourceManager.GetString("QuestionDoYouReallyWantToResetTheSelectedGroups", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Печатать Пречек.
        /// </summary>
        public static string ReceiptBeforePay => ResourceManager.GetString("ReceiptBeforePay", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Расходная.
        /// </summary>
        public static string ReceiptExpense => ResourceManager.GetString("ReceiptExpense", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Рецепты товара.
        /// </summary>
        public static string RecipesGood => ResourceManager.GetString("RecipesGood", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Код получателя.
        /// </summary>
        public static string RecipientCode => ResourceManager.GetString("RecipientCode", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Перекрасить строки.
        /// </summary>
        public static string RecolorGrid => ResourceManager.GetString("RecolorGrid", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Обновление данных в Форме редактирования групп товаров.
        /// </summary>
        public static string RefreshData => ResourceManager.GetString("RefreshData", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Время обновления для кухни.
        /// </summary>
        public static string RefreshOrdersTimeout => ResourceManager.GetString("RefreshOrdersTimeout", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Обновлять быстрые отчеты.
        /// </summary>
        public static string RefreshQuickReports => ResourceManager.GetString("RefreshQuickReports", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Возврат покупателя.
        /// </summary>
        public static string RefundClient => ResourceManager.GetString("RefundClient", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Возврат поставщику.
        /// </summary>
        public static string RefundSupplier => ResourceManager.GetString("RefundSupplier", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Рег. №.
        /// </summary>
        public static string RegistrationNumber => ResourceManager.GetString("RegistrationNumber", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Отчеты.
        /// </summary>
        public static string ReportsFront => ResourceManager.GetString("ReportsFront", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Операция Отчет X.
        /// </summary>
        public static string ReportX => ResourceManager.GetString("ReportX", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Операция  Отчет Z.
        /// </summary>
        public static string ReportZ => ResourceManager.GetString("ReportZ", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Если больше 3 сек - используется.
        /// </summary>
        public static string RequeryEnterGuests => ResourceManager.GetString("RequeryEnterGuests", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Заявки поставщику.
        /// </summary>
        public static string RequestSupplier => ResourceManager.GetString("RequestSupplier", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Резервная продажа.
        /// </summary>
        public static string ReserveSale => ResourceManager.GetString("ReserveSale", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Ответственное лицо.
        /// </summary>
        public static string ResponsiblePerson => ResourceManager.GetString("ResponsiblePerson", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Ресторан.
        /// </summary>
        public static string Restaurant => ResourceManager.GetString("Restaurant", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Ревизия.
        /// </summary>
        public static string Revision => ResourceManager.GetString("Revision", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Роли пользователя.
        /// </summary>
        public static string RoleName => ResourceManager.GetString("RoleName", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Округление.
        /// </summary>
        public static string Rounding => ResourceManager.GetString("Rounding", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Округление безналичного расчета.
        /// </summary>
        public static string RoundPayCard => ResourceManager.GetString("RoundPayCard", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Группирование строк Область перетаскивания.
        /// </summary>
        public static string RowGroupByDisplay => ResourceManager.GetString("RowGroupByDisplay", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Оформить продажу.
        /// </summary>
        public static string Sale => ResourceManager.GetString("Sale", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Сохранить.
        /// </summary>
        public static string Save => ResourceManager.GetString("Save", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Сохранять изменение цены в базу.
        /// </summary>
        public static string SaveChangePriceInBase => ResourceManager.GetString("SaveChangePriceInBase", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Сохранять Черновик Документа.
        /// </summary>
        public static string SaveDraftDocument => ResourceManager.GetString("SaveDraftDocument", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Весы.
        /// </summary>
        public static string Scale => ResourceManager.GetString("Scale", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Используется поиск по свойствам товаров.
        /// </summary>
        public static string SearchByProperties => ResourceManager.GetString("SearchByProperties", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Информация о продаже на второй монитор.
        /// </summary>
        public static string SecondMonitor => ResourceManager.GetString("SecondMonitor", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Выбор объекта.
        /// </summary>
        public static string SelectObject => ResourceManager.GetString("SelectObject", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Выбор контрагента.
        /// </summary>
        public static string SelectPartner => ResourceManager.GetString("SelectPartner", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Размер панели в выбора товаров  - Высота.
        /// </summary>
        public static string SelfServiceGoodPanelHeight => ResourceManager.GetString("SelfServiceGoodPanelHeight", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Выбор панели рекламы.
        /// </summary>
        public static string SelfServiceMarketingPanel => ResourceManager.GetString("SelfServiceMarketingPanel", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to ID подчиненной таблицы на форме самообслуживания - ID.
        /// </summary>
        public static string SelfServiceObjectID => ResourceManager.GetString("SelfServiceObjectID", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Стиль интерфейса - Style.
        /// </summary>
        public static string SelfServiceStyle => ResourceManager.GetString("SelfServiceStyle", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Фиксировать DataMatrix для весовых товаров в ФП.
        /// </summary>
        public static string SendMarkGoodWeightInFP => ResourceManager.GetString("SendMarkGoodWeightInFP", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Серьезный режим. Спец ПО 054-03-2010 - Приложение 2 РУКОВОДСТВО АДМИНУ И АУДИТОРУ.
        /// </summary>
        public static string SeriousMode => ResourceManager.GetString("SeriousMode", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Сервисные функции.
        /// </summary>
        public static string Service => ResourceManager.GetString("Service", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Сервис печати.
        /// </summary>
        public static string ServicePrintRestaurant => ResourceManager.GetString("ServicePrintRestaurant", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Наборы в работе.
        /// </summary>
        public static string SetsWork => ResourceManager.GetString("SetsWork", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Товар в работе.
        /// </summary>
        public static string ShippedWork => ResourceManager.GetString("ShippedWork", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Торговая точка.
        /// </summary>
        public static string Shop => ResourceManager.GetString("Shop", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Показывать фотографии групп и товаров при создании кнопок.
        /// </summary>
        public static string ShowImageButtonGoodsAndGroups => ResourceManager.GetString("ShowImageButtonGoodsAndGroups", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Выключить компьютер.
        /// </summary>
        public static string ShutdownPC => ResourceManager.GetString("ShutdownPC", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Упрощенный вход.
        /// </summary>
        public static string SimpleLogOn => ResourceManager.GetString("SimpleLogOn", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to СМС.
        /// </summary>
        public static string SMSЦентр => ResourceManager.GetString("SMSЦентр", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to SmtpEnableSSL.
        /// </summary>
        public static string SmtpEnableSSL => ResourceManager.GetString("SmtpEnableSSL", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to SmtpHost.
        /// </summary>
        public static string SmtpHost => ResourceManager.GetString("SmtpHost", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to SmtpLogin.
        /// </summary>
        public static string SmtpLogin => ResourceManager.GetString("SmtpLogin", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to SmtpPassword.
        /// </summary>
        public static string SmtpPassword => ResourceManager.GetString("SmtpPassword", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to SmtpPort.
        /// </summary>
        public static string SmtpPort => ResourceManager.GetString("SmtpPort", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Закупочная.
        /// </summary>
        public static string Soft => ResourceManager.GetString("Soft", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to При создании примечания требует заполнить поля.
        /// </summary>
        public static string SpecifyNote => ResourceManager.GetString("SpecifyNote", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Запуск модуля.
        /// </summary>
        public static string StartModule => ResourceManager.GetString("StartModule", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Состояние Нет-связи POS.
        /// </summary>
        public static string StateOfflinePOS => ResourceManager.GetString("StateOfflinePOS", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Статус.
        /// </summary>
        public static string Status => ResourceManager.GetString("Status", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Статус Отменить заказ.
        /// </summary>
        public static string StatusCancelOrder => ResourceManager.GetString("StatusCancelOrder", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Статус заказа после оплаты.
        /// </summary>
        public static string StatusOrderAfterPay => ResourceManager.GetString("StatusOrderAfterPay", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Статус отложенной квитанции.
        /// </summary>
        public static string StatusPreReceipt => ResourceManager.GetString("StatusPreReceipt", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Информация для службы поддержки.
        /// </summary>
        public static string SupportInfo => ResourceManager.GetString("SupportInfo", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Файл логотипа.
        /// </summary>
        public static string SupportLogoPath => ResourceManager.GetString("SupportLogoPath", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Чат ID.
        /// </summary>
        public static string SupportTelegramChatID => ResourceManager.GetString("SupportTelegramChatID", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Столы.
        /// </summary>
        public static string Tables => ResourceManager.GetString("Tables", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Группы столов.
        /// </summary>
        public static string TablesGroups => ResourceManager.GetString("TablesGroups", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Label.
        /// </summary>
        public static string Tags => ResourceManager.GetString("Tags", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Техническая поддержка.
        /// </summary>
        public static string TechnicalSupport => ResourceManager.GetString("TechnicalSupport", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Чат ID.
        /// </summary>
        public static string TelegramChatID => ResourceManager.GetString("TelegramChatID", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Группа чатов ID.
        /// </summary>
        public static string TelegramGroupChatID => ResourceManager.GetString("TelegramGroupChatID", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Интервал проверки (мс).
        /// </summary>
        public static string TelegramInterval => ResourceManager.GetString("TelegramInterval", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Интервал рабочей проверки сообщений.
        /// </summary>
        public static string TelegramSchedulerForSending => ResourceManager.GetString("TelegramSchedulerForSending", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Рабочий интервал проверки.
        /// </summary>
        public static string TelegramWorkAlways => ResourceManager.GetString("TelegramWorkAlways", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Операция закрытие дня.
        /// </summary>
        public static string TerminalReportZ => ResourceManager.GetString("TerminalReportZ", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Чек закрытия дня.
        /// </summary>
        public static string TerminalZPrint => ResourceManager.GetString("TerminalZPrint", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Если больше 3 сек - заказ не открывается.
        /// </summary>
        public static string TimeQueryOrderDone => ResourceManager.GetString("TimeQueryOrderDone", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Топ цен.
        /// </summary>
        public static string TopPrices => ResourceManager.GetString("TopPrices", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Итого в ФП.
        /// </summary>
        public static string TotalSumInFP => ResourceManager.GetString("TotalSumInFP", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Перемещение.
        /// </summary>
        public static string Transfer => ResourceManager.GetString("Transfer", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Перемещение внутреннее.
        /// </summary>
        public static string TransferIn => ResourceManager.GetString("TransferIn", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Тип проверки кода маркировки.
        /// </summary>
        public static string TypeCheckMarkChZ => ResourceManager.GetString("TypeCheckMarkChZ", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Тип клавиатуры для ввода чисел.
        /// </summary>
        public static string TypeKeyboard => ResourceManager.GetString("TypeKeyboard", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Тип проверки кода маркировки в офлайне.
        /// </summary>
        public static string TypeOfflineCheckMarkChZ => ResourceManager.GetString("TypeOfflineCheckMarkChZ", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Операция СБП.
        /// </summary>
        public static string TypeSBP => ResourceManager.GetString("TypeSBP", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Типы оплаты.
        /// </summary>
        public static string TypesOfPayments => ResourceManager.GetString("TypesOfPayments", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Уникальный код.
        /// </summary>
        public static string UniqueCode => ResourceManager.GetString("UniqueCode", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Использовать бонусы.
        /// </summary>
        public static string UseBonuses => ResourceManager.GetString("UseBonuses", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Использовать контрагента по умолчанию для BackOffice.
        /// </summary>
        public static string UseDefaultPartnerForBackOffice => ResourceManager.GetString("UseDefaultPartnerForBackOffice", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Проигрывать другие звуки в  CашАWP.
        /// </summary>
        public static string UseOtherSounds => ResourceManager.GetString("UseOtherSounds", resourceCulture);
    }
}
