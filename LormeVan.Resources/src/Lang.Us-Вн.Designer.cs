namespace LormeVan.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    public partial class Lang {
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Правила цен.
        /// </summary>
        public static string UsePricesRules {
            get {
                return ResourceManager.GetString("UsePricesRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пользователь.
        /// </summary>
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Максимальная скидка пользователя.
        /// </summary>
        public static string UserMaxDiscount {
            get {
                return ResourceManager.GetString("UserMaxDiscount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пользователи.
        /// </summary>
        public static string Users {
            get {
                return ResourceManager.GetString("Users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Использовать СБП.
        /// </summary>
        public static string UseSBP {
            get {
                return ResourceManager.GetString("UseSBP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на UTM.
        /// </summary>
        public static string UTM {
            get {
                return ResourceManager.GetString("UTM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Допустимая временная разница токена авторизации {0} мин..
        /// </summary>
        public static string ValidTimeDifference {
            get {
                return ResourceManager.GetString("ValidTimeDifference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ВЕТИС.
        /// </summary>
        public static string VETIS {
            get {
                return ResourceManager.GetString("VETIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Просмотр ПВП.
        /// </summary>
        public static string ViewPriceRules {
            get {
                return ResourceManager.GetString("ViewPriceRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Визуальный стиль (ФРОНТ).
        /// </summary>
        public static string VisualStyleFront {
            get {
                return ResourceManager.GetString("VisualStyleFront", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение;Evolution!;R.png;По данным условиям создание заказа не требуется..
        /// </summary>
        public static string WarningAccordingToTheseConditionsCreationOfAnOrderIsNotRequired {
            get {
                return ResourceManager.GetString("WarningAccordingToTheseConditionsCreationOfAnOrderIsNotRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение;LormeVan;R.png;Не удалось загрузить настройки пользователя. Работа системы невозможна..
        /// </summary>
        public static string WarningFailedLoadUserSettings {
            get {
                return ResourceManager.GetString("WarningFailedLoadUserSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение;LormeVan;R.png;Запрещён выход из программы во фронт-режиме.
        ///Чтобы отключить фронт-режим перейдите в настройки пользователя и в разделе &apos;Интерфейс &amp;Доступ&apos; снимите настройку &apos;На время работы использовать фронт&apos;..
        /// </summary>
        public static string WarningForbiddenExitProgramFrontMode {
            get {
                return ResourceManager.GetString("WarningForbiddenExitProgramFrontMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение;LormeVan;R.png;Не выбран партнер для заказа..
        /// </summary>
        public static string WarningNoPartnerHasBeenSelectedForTheOrder {
            get {
                return ResourceManager.GetString("WarningNoPartnerHasBeenSelectedForTheOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение;Оболочка Evolution№7;R.png;У пользователя нет доступа к текущему устройству.Обратитесь к вашему администратору для расширения прав доступа..
        /// </summary>
        public static string WarningNotAccessUserForCurrentDevice {
            get {
                return ResourceManager.GetString("WarningNotAccessUserForCurrentDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение;Evolution!;R.png;Номер карточки должен содержать только цифры!;120;.
        /// </summary>
        public static string WarningNotCorrectSymbolCardNumber {
            get {
                return ResourceManager.GetString("WarningNotCorrectSymbolCardNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Прайс-лист не выбран!.
        /// </summary>
        public static string WarningNotSelectedPriceGroupForChangePrices {
            get {
                return ResourceManager.GetString("WarningNotSelectedPriceGroupForChangePrices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение;Оболочка Evolution№7;R.png;Пароль введён неверно..
        /// </summary>
        public static string WarningPasswordIncorrect {
            get {
                return ResourceManager.GetString("WarningPasswordIncorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение;LormeVan;R.png;Вид оплаты &apos;{0}&apos; сейчас установлен как основной.
        ///Чтобы удалить данный вид оплаты, нужно выбрать какой-либо другой вид в качестве основного..
        /// </summary>
        public static string WarningRemoveMainTypePayment {
            get {
                return ResourceManager.GetString("WarningRemoveMainTypePayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение;LormeVan;DialogIconWarning;Прайс-лист &apos;{0}&apos; используется в правилах лояльности! Удаление невозможно..
        /// </summary>
        public static string WarningRemovePriceGroupUsedGood {
            get {
                return ResourceManager.GetString("WarningRemovePriceGroupUsedGood", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение;LormeVan;DialogIconWarning;Свойство &apos;{0}&apos; используется в правилах лояльности! Удаление невозможно..
        /// </summary>
        public static string WarningRemovePropertyUsedGood {
            get {
                return ResourceManager.GetString("WarningRemovePropertyUsedGood", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение;Evolution!;R.png;Прайс-листы {0} используются в фиксированных услугах! Удаление невозможно..
        /// </summary>
        public static string WarningRemoveServicePriceGroups {
            get {
                return ResourceManager.GetString("WarningRemoveServicePriceGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение;Evolution!;R.png;Тип параметра {0} используется в фиксированных услугах! Удаление невозможно..
        /// </summary>
        public static string WarningRemoveServicePropertyType {
            get {
                return ResourceManager.GetString("WarningRemoveServicePropertyType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение;LormeVan;R.png;Пользователю запрещено изменение розничных цен на кассе.
        ///Спросите администратора программы о способах решения данной проблемы..
        /// </summary>
        public static string WarningUserIsProhibitedFromChangingRetailPrices {
            get {
                return ResourceManager.GetString("WarningUserIsProhibitedFromChangingRetailPrices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Списание.
        /// </summary>
        public static string Waste {
            get {
                return ResourceManager.GetString("Waste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на WEB-камера.
        /// </summary>
        public static string WebКамера {
            get {
                return ResourceManager.GetString("WebКамера", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Позиция окна на экране при входе в режим преднабора.
        /// </summary>
        public static string WindowStateShop {
            get {
                return ResourceManager.GetString("WindowStateShop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Режим работы:.
        /// </summary>
        public static string WorkMethod {
            get {
                return ResourceManager.GetString("WorkMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Списание.
        /// </summary>
        public static string WriteOff {
            get {
                return ResourceManager.GetString("WriteOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Списание по сертификата.
        /// </summary>
        public static string WriteOffCertificateBalance {
            get {
                return ResourceManager.GetString("WriteOffCertificateBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на X-отчет снят успешно.
        /// </summary>
        public static string XОтчетСнятУспешно {
            get {
                return ResourceManager.GetString("XОтчетСнятУспешно", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Z-отчет снят успешно.
        /// </summary>
        public static string ZОтчетСнятУспешно {
            get {
                return ResourceManager.GetString("ZОтчетСнятУспешно", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Абонемент.
        /// </summary>
        public static string Абонемент {
            get {
                return ResourceManager.GetString("Абонемент", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данный абонемент был аннулирован.
        /// </summary>
        public static string АбонементБылАннулирован {
            get {
                return ResourceManager.GetString("АбонементБылАннулирован", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данный абонемент был утерян.
        /// </summary>
        public static string АбонементБылУтерян {
            get {
                return ResourceManager.GetString("АбонементБылУтерян", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данный абонемент действителен с {0} до {1}.
        /// </summary>
        public static string АбонементДействителенСДо {
            get {
                return ResourceManager.GetString("АбонементДействителенСДо", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Абонемент не найден.
        /// </summary>
        public static string АбонементНеНайден {
            get {
                return ResourceManager.GetString("АбонементНеНайден", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Аванс.
        /// </summary>
        public static string Аванс {
            get {
                return ResourceManager.GetString("Аванс", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автоматическая смена времени, даты.
        /// </summary>
        public static string АвтоматическаяСменаВремениДаты {
            get {
                return ResourceManager.GetString("АвтоматическаяСменаВремениДаты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автоматический ввод.
        /// </summary>
        public static string АвтоматическийВвод {
            get {
                return ResourceManager.GetString("АвтоматическийВвод", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автоматический выход пользователя при бездействии.
        /// </summary>
        public static string АвтоматическийВыходПользователяПриБездействии {
            get {
                return ResourceManager.GetString("АвтоматическийВыходПользователяПриБездействии", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автоматически после изменения.
        /// </summary>
        public static string АвтоматическиПослеИзменения {
            get {
                return ResourceManager.GetString("АвтоматическиПослеИзменения", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автоматическое изменение бонусов.
        /// </summary>
        public static string АвтоматическоеИзменениеБонусов {
            get {
                return ResourceManager.GetString("АвтоматическоеИзменениеБонусов", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автоматическое сохранение.
        /// </summary>
        public static string АвтоматическоеСохранение {
            get {
                return ResourceManager.GetString("АвтоматическоеСохранение", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автомобиль.
        /// </summary>
        public static string Автомобиль {
            get {
                return ResourceManager.GetString("Автомобиль", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автономный терминал.
        /// </summary>
        public static string АвтономныйТерминал {
            get {
                return ResourceManager.GetString("АвтономныйТерминал", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автономный терминал.
        /// </summary>
        public static string АвтономТерминал {
            get {
                return ResourceManager.GetString("АвтономТерминал", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автосохранение.
        /// </summary>
        public static string Автосохранение {
            get {
                return ResourceManager.GetString("Автосохранение", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автосохранение с датой.
        /// </summary>
        public static string АвтосохранениеСДатой {
            get {
                return ResourceManager.GetString("АвтосохранениеСДатой", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Администратор.
        /// </summary>
        public static string Администратор {
            get {
                return ResourceManager.GetString("Администратор", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Адрес URL.
        /// </summary>
        public static string АдресURL {
            get {
                return ResourceManager.GetString("АдресURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Адрес доставки.
        /// </summary>
        public static string АдресДоставки {
            get {
                return ResourceManager.GetString("АдресДоставки", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Адрес заказа.
        /// </summary>
        public static string АдресЗаказа {
            get {
                return ResourceManager.GetString("АдресЗаказа", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Аккаунт Windows.
        /// </summary>
        public static string АккаунтWindows {
            get {
                return ResourceManager.GetString("АккаунтWindows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Активирован режим настройки интерфейса. 
        ///Для выхода из программы в обычном режиме и применения изменений нажмите кнопку &quot;Настройка &apos;Интерфейс и Доступ&apos;&quot;, отключите режим и затем закройте Оболочку Evolution!..
        /// </summary>
        public static string АктивированРежимНастройкиИнтерфейса {
            get {
                return ResourceManager.GetString("АктивированРежимНастройкиИнтерфейса", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Активная база данных совпадает с выбранной.
        /// </summary>
        public static string АктивнаяБазаСовпадаетСВыбранной {
            get {
                return ResourceManager.GetString("АктивнаяБазаСовпадаетСВыбранной", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Активные.
        /// </summary>
        public static string Активные {
            get {
                return ResourceManager.GetString("Активные", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Активные правила лояльности.
        /// </summary>
        public static string АктивныеПравилаЛояльности {
            get {
                return ResourceManager.GetString("АктивныеПравилаЛояльности", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Акт проработки.
        /// </summary>
        public static string АктПроработки {
            get {
                return ResourceManager.GetString("АктПроработки", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Алкоголь.
        /// </summary>
        public static string Алкоголь {
            get {
                return ResourceManager.GetString("Алкоголь", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Алкогольные.
        /// </summary>
        public static string Алкогольные {
            get {
                return ResourceManager.GetString("Алкогольные", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Алкокод.
        /// </summary>
        public static string Алкокод {
            get {
                return ResourceManager.GetString("Алкокод", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данный алкокод уже привязан к другому товару.
        ///Выберите другой товар из ассортимента..
        /// </summary>
        public static string АлкокодУжеПривязанКДругомуТовару {
            get {
                return ResourceManager.GetString("АлкокодУжеПривязанКДругомуТовару", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данный алкокод уже привязан к текущему товару.
        ///Для предотвращения продажи нужно привязать уже другой алкокод..
        /// </summary>
        public static string АлкокодУжеПривязанКТекущемуТовару {
            get {
                return ResourceManager.GetString("АлкокодУжеПривязанКТекущемуТовару", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Аналоги.
        /// </summary>
        public static string Аналоги {
            get {
                return ResourceManager.GetString("Аналоги", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Аналогом не может быть текущий товар!.
        /// </summary>
        public static string АналогомНеМожетБытьТекущийТовар {
            get {
                return ResourceManager.GetString("АналогомНеМожетБытьТекущийТовар", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Аннулирован.
        /// </summary>
        public static string Аннулирован {
            get {
                return ResourceManager.GetString("Аннулирован", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Аннулирован документ.
        /// </summary>
        public static string АннулированДокумент {
            get {
                return ResourceManager.GetString("АннулированДокумент", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Аннулировано бронирование на.
        /// </summary>
        public static string АннулированоБронированиеНа {
            get {
                return ResourceManager.GetString("АннулированоБронированиеНа", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Аннулировать.
        /// </summary>
        public static string Аннулировать {
            get {
                return ResourceManager.GetString("Аннулировать", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Аннулировать заказ.
        /// </summary>
        public static string АннулироватьЗаказ {
            get {
                return ResourceManager.GetString("АннулироватьЗаказ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Аннулированные заказы.
        /// </summary>
        public static string АнулированныеЗаказы {
            get {
                return ResourceManager.GetString("АнулированныеЗаказы", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Артикул.
        /// </summary>
        public static string Артикул {
            get {
                return ResourceManager.GetString("Артикул", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на База данных.
        /// </summary>
        public static string БазаДанных {
            get {
                return ResourceManager.GetString("БазаДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на База данных с названием.
        /// </summary>
        public static string БазаДанныхСНазванием {
            get {
                return ResourceManager.GetString("БазаДанныхСНазванием", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на База данных уже существует. Укажите другое имя..
        /// </summary>
        public static string БазаДанныхУжеСуществуетУкажитеДругоеИмя {
            get {
                return ResourceManager.GetString("БазаДанныхУжеСуществуетУкажитеДругоеИмя", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на База данных успешно создана..
        /// </summary>
        public static string БазаДанныхУспешноСоздана {
            get {
                return ResourceManager.GetString("БазаДанныхУспешноСоздана", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на База находится в репликации. Обновление структуры базы на подписчике невозможно!.
        /// </summary>
        public static string БазаНаходитсяВРепликацииОбновлениеСтруктурыБазыНаПодписчикеНеВозможно {
            get {
                return ResourceManager.GetString("БазаНаходитсяВРепликацииОбновлениеСтруктурыБазыНаПодписчикеНеВозможно", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Базовая цена.
        /// </summary>
        public static string БазоваяЦена {
            get {
                return ResourceManager.GetString("БазоваяЦена", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данный партнёр не имеет начислений бонусов.
        ///Баланс для этого партнёра равен нулю..
        /// </summary>
        public static string БалансДляДанногоПартнёраНулевой {
            get {
                return ResourceManager.GetString("БалансДляДанногоПартнёраНулевой", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Банкет закрыт без сохранения! Количество позиций:.
        /// </summary>
        public static string БанкетЗакрытБезСохраненияКоличествоПозиций {
            get {
                return ResourceManager.GetString("БанкетЗакрытБезСохраненияКоличествоПозиций", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Банкет успешно создан.
        ///Нажмите F8 для печати чека сохранения..
        /// </summary>
        public static string БанкетУспешноСоздан {
            get {
                return ResourceManager.GetString("БанкетУспешноСоздан", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на без F1 F12 ESC.
        /// </summary>
        public static string БезF1F12ESC {
            get {
                return ResourceManager.GetString("БезF1F12ESC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на без F1 F12 ESC(0-5F1).
        /// </summary>
        public static string БезF1F12ESCЦифр {
            get {
                return ResourceManager.GetString("БезF1F12ESCЦифр", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Безналичная пробить как наличную.
        /// </summary>
        public static string БезналичнаяNоплата {
            get {
                return ResourceManager.GetString("БезналичнаяNоплата", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Безналичная пробить как безналичную.
        /// </summary>
        public static string БезналичнаяRNоплата {
            get {
                return ResourceManager.GetString("БезналичнаяRNоплата", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Без НДС (приходная).
        /// </summary>
        public static string БезНДСПриходная {
            get {
                return ResourceManager.GetString("БезНДСПриходная", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Без НДС (продаж).
        /// </summary>
        public static string БезНДСПродажная {
            get {
                return ResourceManager.GetString("БезНДСПродажная", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Без округления.
        /// </summary>
        public static string БезОкругления {
            get {
                return ResourceManager.GetString("БезОкругления", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на БЕЗ ОПЛАТЫ.
        /// </summary>
        public static string БЕЗОПЛАТЫ {
            get {
                return ResourceManager.GetString("БЕЗОПЛАТЫ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Без панели с товарами.
        /// </summary>
        public static string БезПанелиСТоварами {
            get {
                return ResourceManager.GetString("БезПанелиСТоварами", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Без передачи имени товара.
        /// </summary>
        public static string БезПередачиИмениТовара {
            get {
                return ResourceManager.GetString("БезПередачиИмениТовара", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Без печати чека, только электронный при наличии Email или номера телефона.
        /// </summary>
        public static string БезПечатиЧекаТолькоЭлектронныйЧекПриНаличииEmailИлиНомераТелефона {
            get {
                return ResourceManager.GetString("БезПечатиЧекаТолькоЭлектронныйЧекПриНаличииEmailИлиНомераТелефона", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Без привязки.
        /// </summary>
        public static string БезПривязки {
            get {
                return ResourceManager.GetString("БезПривязки", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Без рекламы.
        /// </summary>
        public static string БезРекламы {
            get {
                return ResourceManager.GetString("БезРекламы", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Без учета количеств.
        /// </summary>
        public static string БезУчетаКоличеств {
            get {
                return ResourceManager.GetString("БезУчетаКоличеств", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Без учёта количеств.
        /// </summary>
        public static string БезУчётаКоличеств {
            get {
                return ResourceManager.GetString("БезУчётаКоличеств", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Беларусь.
        /// </summary>
        public static string Беларусь {
            get {
                return ResourceManager.GetString("Беларусь", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Белки.
        /// </summary>
        public static string Белки {
            get {
                return ResourceManager.GetString("Белки", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болгария.
        /// </summary>
        public static string Болгария {
            get {
                return ResourceManager.GetString("Болгария", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Большая.
        /// </summary>
        public static string Большая {
            get {
                return ResourceManager.GetString("Большая", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Большая с фоном текста.
        /// </summary>
        public static string БольшаяСФономТекста {
            get {
                return ResourceManager.GetString("БольшаяСФономТекста", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Больше.
        /// </summary>
        public static string Больше {
            get {
                return ResourceManager.GetString("Больше", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Бонусами.
        /// </summary>
        public static string Бонусами {
            get {
                return ResourceManager.GetString("Бонусами", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Бонусов до оплаты.
        /// </summary>
        public static string БонусовДоОплаты {
            get {
                return ResourceManager.GetString("БонусовДоОплаты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Бонусов доступно.
        /// </summary>
        public static string БонусовДоступно {
            get {
                return ResourceManager.GetString("БонусовДоступно", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Бонусов получено.
        /// </summary>
        public static string БонусовПолучено {
            get {
                return ResourceManager.GetString("БонусовПолучено", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Бонусов после оплаты.
        /// </summary>
        public static string БонусовПослеОплаты {
            get {
                return ResourceManager.GetString("БонусовПослеОплаты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Бонусы.
        /// </summary>
        public static string Бонусы {
            get {
                return ResourceManager.GetString("Бонусы", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Бонусы на счету.
        /// </summary>
        public static string БонусыНаСчету {
            get {
                return ResourceManager.GetString("БонусыНаСчету", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Бонусы не будут начислены, сумма документа меньше.
        /// </summary>
        public static string БонусыНеБудутНачисленыСуммаДокументаМеньше {
            get {
                return ResourceManager.GetString("БонусыНеБудутНачисленыСуммаДокументаМеньше", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Брак.
        /// </summary>
        public static string Брак {
            get {
                return ResourceManager.GetString("Брак", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Бронирование.
        /// </summary>
        public static string Бронирование {
            get {
                return ResourceManager.GetString("Бронирование", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Бронь.
        /// </summary>
        public static string Бронь {
            get {
                return ResourceManager.GetString("Бронь", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Будет выполнено закрытие смены по кассовому аппаратуру. Желаете продолжить?.
        /// </summary>
        public static string БудетВыполненоЗакрытиеСменыПоКассовомуАппаратуЖелаетеПродолжить {
            get {
                return ResourceManager.GetString("БудетВыполненоЗакрытиеСменыПоКассовомуАппаратуЖелаетеПродолжить", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Была выполнена отмена чека. Повторите операцию..
        /// </summary>
        public static string БылаВыполненаОтменаЧекаПовторитеОперацию {
            get {
                return ResourceManager.GetString("БылаВыполненаОтменаЧекаПовторитеОперацию", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Было выполнено перемещение из группы в группу для справочника &apos;Партнëры&apos;..
        /// </summary>
        public static string БылоВыполненоПеремещениеИзГруппыВГруппуДляСправочника {
            get {
                return ResourceManager.GetString("БылоВыполненоПеремещениеИзГруппыВГруппуДляСправочника", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Быстрое создание.
        /// </summary>
        public static string БыстроеСоздание {
            get {
                return ResourceManager.GetString("БыстроеСоздание", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Быстрое создание товара.
        /// </summary>
        public static string БыстроеСозданиеТовара {
            get {
                return ResourceManager.GetString("БыстроеСозданиеТовара", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Быстрое создание товаров.
        /// </summary>
        public static string БыстроеСозданиеТоваров {
            get {
                return ResourceManager.GetString("БыстроеСозданиеТоваров", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Быстрое создание товаров в переучёте.
        /// </summary>
        public static string БыстроеСозданиеТоваровВПереучёте {
            get {
                return ResourceManager.GetString("БыстроеСозданиеТоваровВПереучёте", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Бэк и Фронт.
        /// </summary>
        public static string БэкИФронт {
            get {
                return ResourceManager.GetString("БэкИФронт", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вагон бежит, качатся.
        /// </summary>
        public static string ВагонБежитКачается {
            get {
                return ResourceManager.GetString("ВагонБежитКачается", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Валюта.
        /// </summary>
        public static string Валюта {
            get {
                return ResourceManager.GetString("Валюта", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Валюта удалена или к ней нет доступа для текущего кассира.
        ///Выберите другую валюту, если это возможно..
        /// </summary>
        public static string ВалютаУдалёна {
            get {
                return ResourceManager.GetString("ВалютаУдалёна", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Валюты.
        /// </summary>
        public static string Валюты {
            get {
                return ResourceManager.GetString("Валюты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вашему пользователю запрещено изменение состояния отгрузки. Обратитесь к Администратору.
        /// </summary>
        public static string ВашемуПользователюЗапрещеноИзмененеСостоянияОтгрузки {
            get {
                return ResourceManager.GetString("ВашемуПользователюЗапрещеноИзмененеСостоянияОтгрузки", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ваш раб. готов приступить к своим обязанностям по отправке отчётов о работе вашей компании.
        /// </summary>
        public static string ВашРабГотовПриступитьКСвоимОбязаностямПоОтправкеОтчетовОРаботеВашейКомпании {
            get {
                return ResourceManager.GetString("ВашРабГотовПриступитьКСвоимОбязаностямПоОтправкеОтчетовОРаботеВашейКомпании", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В бутике.
        /// </summary>
        public static string ВБутике {
            get {
                return ResourceManager.GetString("ВБутике", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введённая скидка будет применена на весь чек после сканирования следующего товара..
        /// </summary>
        public static string ВведённаяСкидкаБудетПримененаНаВесьЧек {
            get {
                return ResourceManager.GetString("ВведённаяСкидкаБудетПримененаНаВесьЧек", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введённая скидка будет указана в операции после сканирования следующего товара..
        /// </summary>
        public static string ВведённаяСкидкаБудетУказанаВОперации {
            get {
                return ResourceManager.GetString("ВведённаяСкидкаБудетУказанаВОперации", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введённая цена будет указана в операции после сканирования следующего товара..
        /// </summary>
        public static string ВведённаяЦенаБудетУказанаВОперации {
            get {
                return ResourceManager.GetString("ВведённаяЦенаБудетУказанаВОперации", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введённое количество будет указано в операции после сканирования следующего товара..
        /// </summary>
        public static string ВведённоеКоличествоБудетУказаноВОперации {
            get {
                return ResourceManager.GetString("ВведённоеКоличествоБудетУказаноВОперации", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введено большое значение для количества, оно правильное?.
        /// </summary>
        public static string ВведеноБольшоеЗначениеДляКоличестваОноПравильное {
            get {
                return ResourceManager.GetString("ВведеноБольшоеЗначениеДляКоличестваОноПравильное", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введено большое значение для оплаты или в поле оплаты просканирован штрихкод, который не является кодом карточки.
        ///Очистить данные из окна ввода?.
        /// </summary>
        public static string ВведеноБольшоеЗначениеДляОплатыИлиВПолеОплатыПросканированШтрихкод {
            get {
                return ResourceManager.GetString("ВведеноБольшоеЗначениеДляОплатыИлиВПолеОплатыПросканированШтрихкод", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введено большое значение для цены товара, оно правильное?.
        /// </summary>
        public static string ВведеноБольшоеЗначениеДляЦеныТовараОноПравильное {
            get {
                return ResourceManager.GetString("ВведеноБольшоеЗначениеДляЦеныТовараОноПравильное", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введено количество больше или равно максимально допустимому количеству, оно правильное?.
        /// </summary>
        public static string ВведеноКоличествоБольшеИлиРавноМаксимальноДопустимомуКоличествуОноПравильное {
            get {
                return ResourceManager.GetString("ВведеноКоличествоБольшеИлиРавноМаксимальноДопустимомуКоличествуОноПравильное", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введите имя базы данных и нажмите кнопку &apos;Создать&apos;.
        /// </summary>
        public static string ВведитеИмяБазыДанныхИНажмитеКнопкуСоздать {
            get {
                return ResourceManager.GetString("ВведитеИмяБазыДанныхИНажмитеКнопкуСоздать", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введите количество гостей.
        /// </summary>
        public static string ВведитеКоличествоГостей {
            get {
                return ResourceManager.GetString("ВведитеКоличествоГостей", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введите пароль.
        /// </summary>
        public static string ВведитеПароль {
            get {
                return ResourceManager.GetString("ВведитеПароль", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введите пароль или сканируйте карту.
        /// </summary>
        public static string ВведитеПарольИлиСканируйтеКарту {
            get {
                return ResourceManager.GetString("ВведитеПарольИлиСканируйтеКарту", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В.гостей.
        /// </summary>
        public static string ВводКолВаГостей {
            get {
                return ResourceManager.GetString("ВводКолВаГостей", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ввод колв.
        /// </summary>
        public static string ВводКоличеств {
            get {
                return ResourceManager.GetString("ВводКоличеств", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество.
        /// </summary>
        public static string ВводКоличества {
            get {
                return ResourceManager.GetString("ВводКоличества", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество гостей.
        /// </summary>
        public static string ВводКоличестваГостей {
            get {
                return ResourceManager.GetString("ВводКоличестваГостей", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество.
        /// </summary>
        public static string ВводКоличестваПослеШтрихкода {
            get {
                return ResourceManager.GetString("ВводКоличестваПослеШтрихкода", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ввод скидки.
        /// </summary>
        public static string ВводСкидки {
            get {
                return ResourceManager.GetString("ВводСкидки", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ввод скидки на чек.
        /// </summary>
        public static string ВводСкидкиНаЧек {
            get {
                return ResourceManager.GetString("ВводСкидкиНаЧек", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ввод цены.
        /// </summary>
        public static string ВводЦены {
            get {
                return ResourceManager.GetString("ВводЦены", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В групповой оплате могут участвовать документы только одного типа операции.
        ///Будут перенесены документы операции: {0}.
        ///Игнорируется документов: {1}..
        /// </summary>
        public static string ВГрупповойОплатеМогутУчаствоватьДокументыТолькоОдногоТипаОперации {
            get {
                return ResourceManager.GetString("ВГрупповойОплатеМогутУчаствоватьДокументыТолькоОдногоТипаОперации", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В данной группе нет доступных пользователей для настройки прав доступа..
        /// </summary>
        public static string ВДаннойГруппеНетДоступныхПользователейДляНастройкиПравДоступа {
            get {
                return ResourceManager.GetString("ВДаннойГруппеНетДоступныхПользователейДляНастройкиПравДоступа", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В документах партнёра есть позиции с удалённым товаром {0}..
        /// </summary>
        public static string ВДокументахПартнёраЕстьПозицииСУдалённымТоваром0 {
            get {
                return ResourceManager.GetString("ВДокументахПартнёраЕстьПозицииСУдалённымТоваром0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В документ не были добавлены товары. Продолжение невозможно!.
        /// </summary>
        public static string ВДокументНеБылиДобавленыТоварыПродолжениеНевозможно {
            get {
                return ResourceManager.GetString("ВДокументНеБылиДобавленыТоварыПродолжениеНевозможно", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вернуть в работу.
        /// </summary>
        public static string ВернутьВРаботу {
            get {
                return ResourceManager.GetString("ВернутьВРаботу", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вернуться к основным группам.
        /// </summary>
        public static string ВернутьсяКОсновнымГруппам {
            get {
                return ResourceManager.GetString("ВернутьсяКОсновнымГруппам", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вернуться к прошлой группе.
        /// </summary>
        public static string ВернутьсяКПрошлойГруппе {
            get {
                return ResourceManager.GetString("ВернутьсяКПрошлойГруппе", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия ФФД.
        /// </summary>
        public static string ВерсияФФД {
            get {
                return ResourceManager.GetString("ВерсияФФД", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вертикальный.
        /// </summary>
        public static string Вертикальный {
            get {
                return ResourceManager.GetString("Вертикальный", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Верхний регистр.
        /// </summary>
        public static string ВерхнийРегистр {
            get {
                return ResourceManager.GetString("ВерхнийРегистр", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Верхняя часть чека Header.
        /// </summary>
        public static string ВерхняяЧастьЧекаHeader {
            get {
                return ResourceManager.GetString("ВерхняяЧастьЧекаHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Верхняя часть чека Header(Т 0, Д 1, С,2).
        /// </summary>
        public static string ВерхняяЧастьЧекаHeaderТС0ДС1С2 {
            get {
                return ResourceManager.GetString("ВерхняяЧастьЧекаHeaderТС0ДС1С2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вес.
        /// </summary>
        public static string ВЕС {
            get {
                return ResourceManager.GetString("ВЕС", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вес брутто.
        /// </summary>
        public static string ВесБрутто {
            get {
                return ResourceManager.GetString("ВесБрутто", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Весовой.
        /// </summary>
        public static string Весовой {
            get {
                return ResourceManager.GetString("Весовой", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Весовой (WwWwwc).
        /// </summary>
        public static string ВесовойWwWwwc {
            get {
                return ResourceManager.GetString("ВесовойWwWwwc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Весовой терминал.
        /// </summary>
        public static string ВесовойТерминал {
            get {
                return ResourceManager.GetString("ВесовойТерминал", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Весовой штрихкод для всех товаров.
        /// </summary>
        public static string ВесовойШКДляВсехТоваров {
            get {
                return ResourceManager.GetString("ВесовойШКДляВсехТоваров", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Весовой штрихкод для товаров из группы.
        /// </summary>
        public static string ВесовойШКДляТоваровИзГруппы {
            get {
                return ResourceManager.GetString("ВесовойШКДляТоваровИзГруппы", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вес с учётом потерь.
        /// </summary>
        public static string ВесСУчётомПотерь {
            get {
                return ResourceManager.GetString("ВесСУчётомПотерь", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Весы.
        /// </summary>
        public static string Весы {
            get {
                return ResourceManager.GetString("Весы", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В зависимости от режима работы.
        /// </summary>
        public static string ВЗависимостиОтРежимаРаботы {
            get {
                return ResourceManager.GetString("ВЗависимостиОтРежимаРаботы", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вид.
        /// </summary>
        public static string Вид {
            get {
                return ResourceManager.GetString("Вид", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Видеоуроки.
        /// </summary>
        public static string Видеоуроки {
            get {
                return ResourceManager.GetString("Видеоуроки", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Видимые столбцы.
        /// </summary>
        public static string ВидимыеСтолбцы {
            get {
                return ResourceManager.GetString("ВидимыеСтолбцы", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вид маркированной продукции.
        /// </summary>
        public static string ВидМаркированнойПродукции {
            get {
                return ResourceManager.GetString("ВидМаркированнойПродукции", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вид продукции указывается только для маркируемых товаров!.
        /// </summary>
        public static string ВидПродукцииУказываетсяТолькоДляМаркируемыхТоваров {
            get {
                return ResourceManager.GetString("ВидПродукцииУказываетсяТолькоДляМаркируемыхТоваров", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Виды.
        /// </summary>
        public static string Виды {
            get {
                return ResourceManager.GetString("Виды", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В избранное.
        /// </summary>
        public static string ВИзбранное {
            get {
                return ResourceManager.GetString("ВИзбранное", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В избранном.
        /// </summary>
        public static string ВИзбранном {
            get {
                return ResourceManager.GetString("ВИзбранном", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Визуальные.
        /// </summary>
        public static string Визуальные {
            get {
                return ResourceManager.GetString("Визуальные", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Виртуальная клавиатура.
        /// </summary>
        public static string ВиртуальнаяКлавиатура {
            get {
                return ResourceManager.GetString("ВиртуальнаяКлавиатура", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включен.
        /// </summary>
        public static string Включен {
            get {
                return ResourceManager.GetString("Включен", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включена.
        /// </summary>
        public static string Включена {
            get {
                return ResourceManager.GetString("Включена", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включена авторизация клиента по СМС. Невозможно выбрать партнера с незаполненным номером телефона..
        /// </summary>
        public static string ВключенаАвторизацияКлиентаПоСМСНевозможноВыбратьПартнераСНезаполненнымНомеромТелефона {
            get {
                return ResourceManager.GetString("ВключенаАвторизацияКлиентаПоСМСНевозможноВыбратьПартнераСНезаполненнымНомеромТелефона", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включена всегда не отгружено.
        /// </summary>
        public static string ВключенаВсегдаНеОтгружено {
            get {
                return ResourceManager.GetString("ВключенаВсегдаНеОтгружено", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включена всегда отгружено.
        /// </summary>
        public static string ВключенаВсегдаОтгружено {
            get {
                return ResourceManager.GetString("ВключенаВсегдаОтгружено", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включена кроме весовых.
        /// </summary>
        public static string ВключенаКромеВесовых {
            get {
                return ResourceManager.GetString("ВключенаКромеВесовых", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включена опция переучёта по акцизным маркам.
        /// </summary>
        public static string ВключенаОпцияПереучётаПоАкцизнымМаркам {
            get {
                return ResourceManager.GetString("ВключенаОпцияПереучётаПоАкцизнымМаркам", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включена с вопросом.
        /// </summary>
        public static string ВключенаСВопросом {
            get {
                return ResourceManager.GetString("ВключенаСВопросом", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включено.
        /// </summary>
        public static string Включено {
            get {
                return ResourceManager.GetString("Включено", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включено: все товары.
        /// </summary>
        public static string ВключеноВсеТовары {
            get {
                return ResourceManager.GetString("ВключеноВсеТовары", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включено: только весовые.
        /// </summary>
        public static string ВключеноТолькоВесовые {
            get {
                return ResourceManager.GetString("ВключеноТолькоВесовые", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включено: только штучные.
        /// </summary>
        public static string ВключеноТолькоШтучные {
            get {
                return ResourceManager.GetString("ВключеноТолькоШтучные", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включен с вопросом.
        /// </summary>
        public static string ВключенСВопросом {
            get {
                return ResourceManager.GetString("ВключенСВопросом", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включен с печатью чека.
        /// </summary>
        public static string ВключенСПечатьюЧека {
            get {
                return ResourceManager.GetString("ВключенСПечатьюЧека", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включены.
        /// </summary>
        public static string Включены {
            get {
                return ResourceManager.GetString("Включены", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включить.
        /// </summary>
        public static string Включить {
            get {
                return ResourceManager.GetString("Включить", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включить столы(тест).
        /// </summary>
        public static string ВключитьСтолыТест {
            get {
                return ResourceManager.GetString("ВключитьСтолыТест", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В корзину.
        /// </summary>
        public static string ВКорзину {
            get {
                return ResourceManager.GetString("ВКорзину", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Владелец.
        /// </summary>
        public static string Владелец {
            get {
                return ResourceManager.GetString("Владелец", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В магазине.
        /// </summary>
        public static string ВМагазине {
            get {
                return ResourceManager.GetString("ВМагазине", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внесение выплата.
        /// </summary>
        public static string ВнесениеВыплата {
            get {
                return ResourceManager.GetString("ВнесениеВыплата", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внесено.
        /// </summary>
        public static string Внесено {
            get {
                return ResourceManager.GetString("Внесено", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внешний вид кнопки во фронте.
        /// </summary>
        public static string ВнешнийВидКнопкиВФронте {
            get {
                return ResourceManager.GetString("ВнешнийВидКнопкиВФронте", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внешн. вид кнопки группы.
        /// </summary>
        public static string ВнешнийВидКнопкиГруппы {
            get {
                return ResourceManager.GetString("ВнешнийВидКнопкиГруппы", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внимание.
        /// </summary>
        public static string Внимание {
            get {
                return ResourceManager.GetString("Внимание", resourceCulture);
            }
        }
    }
}
