namespace LormeVan.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан при помощи StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Для добавления или удаления члена измените файл .ResX, а затем перезапустите ResGen
    // с параметром /str или заново постройте свой VS-проект.
    public partial class Lang {
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось получить идентификатор.
        /// </summary>
        public static string НеУдалосьПолучитьИдентификатор {
            get {
                return ResourceManager.GetString("НеУдалосьПолучитьИдентификатор", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось получить количество товара по партии из-за непредвиденной ошибки:NN{0}N(&lt;v8:code&gt;{1}&lt;/v8:code&gt;).
        /// </summary>
        public static string НеУдалосьПолучитьКоличествоТовараПоПартии {
            get {
                return ResourceManager.GetString("НеУдалосьПолучитьКоличествоТовараПоПартии", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось получить номер документа:NN{0}NВозможно проблема доступа к базе данных.
        /// </summary>
        public static string НеУдалосьПолучитьНомерДокументаВозможнаПроблемаДоступаКБазеДанных {
            get {
                return ResourceManager.GetString("НеУдалосьПолучитьНомерДокументаВозможнаПроблемаДоступаКБазеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось получить номер документа для сохранения операции!.
        /// </summary>
        public static string НеУдалосьПолучитьНомерДокументаДляСохраненияОперации {
            get {
                return ResourceManager.GetString("НеУдалосьПолучитьНомерДокументаДляСохраненияОперации", resourceCulture);
            }
        }
        
        public static string НеУдалосьПолучитьОтветПоКартеОтСервиса {
            get {
                return ResourceManager.GetString("НеУдалосьПолучитьОтветПоКартеОтСервиса", resourceCulture);
            }
        }
        
        public static string НеУдалосьПолучитьОтветПоНомеруОтСервисаЯгода {
            get {
                return ResourceManager.GetString("НеУдалосьПолучитьОтветПоНомеруОтСервисаЯгода", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось получить состояние NN{0}.
        /// </summary>
        public static string НеУдалосьПолучитьСостояние {
            get {
                return ResourceManager.GetString("НеУдалосьПолучитьСостояние", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось получить статус текущего заказа.
        /// </summary>
        public static string НеУдалосьПолучитьСтатусТекущегоЗаказа {
            get {
                return ResourceManager.GetString("НеУдалосьПолучитьСтатусТекущегоЗаказа", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось провести чек.
        /// </summary>
        public static string НеУдалосьПровестиЧек {
            get {
                return ResourceManager.GetString("НеУдалосьПровестиЧек", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось создать абонемент.
        /// </summary>
        public static string НеУдалосьСоздатьАбонемент {
            get {
                return ResourceManager.GetString("НеУдалосьСоздатьАбонемент", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось создать заказ.
        ///Возможно проблема доступа к базе данных.
        ///.
        /// </summary>
        public static string НеУдалосьСоздатьЗаказВозможноПроблемаДоступаКБазеДанных {
            get {
                return ResourceManager.GetString("НеУдалосьСоздатьЗаказВозможноПроблемаДоступаКБазеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось создать запись в справочнике.
        /// </summary>
        public static string НеУдалосьСоздатьЗаписьВСправочнике {
            get {
                return ResourceManager.GetString("НеУдалосьСоздатьЗаписьВСправочнике", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось создать или обновить тариф для места.
        /// </summary>
        public static string НеУдалосьСоздатьИлиОбновитьТарифДляМеста {
            get {
                return ResourceManager.GetString("НеУдалосьСоздатьИлиОбновитьТарифДляМеста", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось создать несколько столов.
        /// </summary>
        public static string НеУдалосьСоздатьНесколькоСтолов {
            get {
                return ResourceManager.GetString("НеУдалосьСоздатьНесколькоСтолов", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось создать операцию в СБП.
        /// </summary>
        public static string НеУдалосьСоздатьОперациюВСБП {
            get {
                return ResourceManager.GetString("НеУдалосьСоздатьОперациюВСБП", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось создать товар со штрихкодом операция прекращена.
        /// </summary>
        public static string НеУдалосьСоздатьТоварСоШтрихкодомОперацияПрекращена {
            get {
                return ResourceManager.GetString("НеУдалосьСоздатьТоварСоШтрихкодомОперацияПрекращена", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось создать товар со штрихкодом,тк имя не было указано.
        /// </summary>
        public static string НеУдалосьСоздатьТоварСоШтрихкодомТакКакИмяНеБылоУказано {
            get {
                return ResourceManager.GetString("НеУдалосьСоздатьТоварСоШтрихкодомТакКакИмяНеБылоУказано", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось создать характеристику для товара.
        /// </summary>
        public static string НеУдалосьСоздатьХарактеристикуДляТовара {
            get {
                return ResourceManager.GetString("НеУдалосьСоздатьХарактеристикуДляТовара", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось создать шаблон.
        /// </summary>
        public static string НеУдалосьСоздатьШаблон {
            get {
                return ResourceManager.GetString("НеУдалосьСоздатьШаблон", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось удалить единицу измерения.
        /// </summary>
        public static string НеУдалосьУдалитьЕдиницуИзмерения {
            get {
                return ResourceManager.GetString("НеУдалосьУдалитьЕдиницуИзмерения", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на NN Не удалось удалить запись из справочника&lt;b&gt;&lt;/b&gt;NN{0}&lt;/b&gt;.
        /// </summary>
        public static string НеУдалосьУдалитьЗаписьИзСправочника {
            get {
                return ResourceManager.GetString("НеУдалосьУдалитьЗаписьИзСправочника", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось удалить стол.
        ///Возможно, он участвует в заказах.
        ///Удаление – невозможно.
        ///.
        /// </summary>
        public static string НеУдалосьУдалитьСтолВозможноОнУчаствуетВЗаказахУдалениеНеВозможно {
            get {
                return ResourceManager.GetString("НеУдалосьУдалитьСтолВозможноОнУчаствуетВЗаказахУдалениеНеВозможно", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось удалить тариф.
        ///Возможно проблема с доступом к базе данных.
        ///.
        /// </summary>
        public static string НеУдалосьУдалитьТарифВозможноПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("НеУдалосьУдалитьТарифВозможноПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось удалить текущую валюту.
        /// </summary>
        public static string НеудалосьУдалитьТекущуюВалюту {
            get {
                return ResourceManager.GetString("НеудалосьУдалитьТекущуюВалюту", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось удалить товар/группу из меню.
        /// </summary>
        public static string НеУдалосьУдалитьТоварИзМеню {
            get {
                return ResourceManager.GetString("НеУдалосьУдалитьТоварИзМеню", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось удалить уведомление.
        /// </summary>
        public static string НеУдалосьУдалитьУведомление {
            get {
                return ResourceManager.GetString("НеУдалосьУдалитьУведомление", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось удалить шаблон.
        /// </summary>
        public static string НеУдалосьУдалитьШаблон {
            get {
                return ResourceManager.GetString("НеУдалосьУдалитьШаблон", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось экспортировать товары и группы товаров.
        /// </summary>
        public static string НеУдалосьЭкспортироватьТоварыИГруппы {
            get {
                return ResourceManager.GetString("НеУдалосьЭкспортироватьТоварыИГруппы", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не указан.
        /// </summary>
        public static string НеУказан {
            get {
                return ResourceManager.GetString("НеУказан", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не указана.
        /// </summary>
        public static string НеУказана {
            get {
                return ResourceManager.GetString("НеУказана", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не указан номер телефона.
        /// </summary>
        public static string НеУказанНомерТелефона {
            get {
                return ResourceManager.GetString("НеУказанНомерТелефона", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не указано имя клиента.
        /// </summary>
        public static string НеУказаноИмяКлиента {
            get {
                return ResourceManager.GetString("НеУказаноИмяКлиента", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неуспешная загрузка настроек пользователя! Дальнейшая корректная работа невозможна, рекомендуется закрыть приложение!.
        /// </summary>
        public static string НеуспешнаяЗагрузкаНастроекПользователяДальнейшаяКорректнаяРаботаНевозможнаРекомендуетсяЗакрытьПриложение {
            get {
                return ResourceManager.GetString("НеуспешнаяЗагрузкаНастроекПользователяДальнейшаяКорректнаяРаботаНевозможнаРекомендуетсяЗ" +
                        "акрытьПриложение", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неуспешное внесение-списание бонусов на счет партнера для Мегахенд: N  статус:NN{0}.
        /// </summary>
        public static string НеуспешноеВнесениеСписаниеБонусовНаСчетПартнераДляМегаХенд {
            get {
                return ResourceManager.GetString("НеуспешноеВнесениеСписаниеБонусовНаСчетПартнераДляМегаХенд", resourceCulture);
            }
        }
        
        public static string НеУспешноеСозданиеБазыДанныхОбратитесьКТехническомуСпециалисту {
            get {
                return ResourceManager.GetString("НеУспешноеСозданиеБазыДанныхОбратитесьКТехническомуСпециалисту", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неуспешно с символами .
        /// </summary>
        public static string НеУспешноССимволами {
            get {
                return ResourceManager.GetString("НеУспешноССимволами", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нефискальный чек.
        /// </summary>
        public static string НефискальныйЧек {
            get {
                return ResourceManager.GetString("НефискальныйЧек", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нефиск. чек.
        /// </summary>
        public static string НефискЧек {
            get {
                return ResourceManager.GetString("НефискЧек", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ниже.
        /// </summary>
        public static string Ниже {
            get {
                return ResourceManager.GetString("Ниже", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на нижний регистр.
        /// </summary>
        public static string НижнийРегистр {
            get {
                return ResourceManager.GetString("НижнийРегистр", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нижняя часть (footer).
        /// </summary>
        public static string НижняяЧастьFooter {
            get {
                return ResourceManager.GetString("НижняяЧастьFooter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нижняя часть footer (ТС0ДС1С2).
        /// </summary>
        public static string НижняяЧастьFooterТС0ДС1С2 {
            get {
                return ResourceManager.GetString("НижняяЧастьFooterТС0ДС1С2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Никогда.
        /// </summary>
        public static string Никогда {
            get {
                return ResourceManager.GetString("Никогда", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новая_группа.
        /// </summary>
        public static string НоваяГруппа {
            get {
                return ResourceManager.GetString("НоваяГруппа", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новая_задача.
        /// </summary>
        public static string НоваяЗадача {
            get {
                return ResourceManager.GetString("НоваяЗадача", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новое меню.
        /// </summary>
        public static string НовоеМеню {
            get {
                return ResourceManager.GetString("НовоеМеню", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новые.
        /// </summary>
        public static string Новые {
            get {
                return ResourceManager.GetString("Новые", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый.
        /// </summary>
        public static string Новый {
            get {
                return ResourceManager.GetString("Новый", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый завоз.
        /// </summary>
        public static string НовыйЗавоз {
            get {
                return ResourceManager.GetString("НовыйЗавоз", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый заказ.
        /// </summary>
        public static string НовыйЗаказ {
            get {
                return ResourceManager.GetString("НовыйЗаказ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый клиент.
        /// </summary>
        public static string НовыйКлиент {
            get {
                return ResourceManager.GetString("НовыйКлиент", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый чек.
        /// </summary>
        public static string НовыйЧек {
            get {
                return ResourceManager.GetString("НовыйЧек", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номенклатуры.
        /// </summary>
        public static string Номенклатуры {
            get {
                return ResourceManager.GetString("Номенклатуры", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер COM порта не должен быть больше 16 для данного типа устройства.
        /// </summary>
        public static string НомерCOMПортаНеДолженБытьБольшеДляДанногоТипаУстройства {
            get {
                return ResourceManager.GetString("НомерCOMПортаНеДолженБытьБольшеДляДанногоТипаУстройства", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на N докN.
        /// </summary>
        public static string НомерДокумента {
            get {
                return ResourceManager.GetString("НомерДокумента", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер документа без префикса.
        /// </summary>
        public static string НомерДокументаБезПрефикса {
            get {
                return ResourceManager.GetString("НомерДокументаБезПрефикса", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер заказа.
        /// </summary>
        public static string НомерЗаказа {
            get {
                return ResourceManager.GetString("НомерЗаказа", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на № карты.
        /// </summary>
        public static string НомерКарты {
            get {
                return ResourceManager.GetString("НомерКарты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на № карты дублируется.
        /// </summary>
        public static string НомерКартыДублируется {
            get {
                return ResourceManager.GetString("НомерКартыДублируется", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер карты (часть).
        /// </summary>
        public static string НомерКартыЧастичный {
            get {
                return ResourceManager.GetString("НомерКартыЧастичный", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на №ЛУ.
        /// </summary>
        public static string НомерЛУ {
            get {
                return ResourceManager.GetString("НомерЛУ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер отдела для передачи в банковский терминал.
        /// </summary>
        public static string НомерОтделаДляПередачиВБанковскийТерминал {
            get {
                return ResourceManager.GetString("НомерОтделаДляПередачиВБанковскийТерминал", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на №телефона клиента.
        /// </summary>
        public static string НомерТелефонаКлиента {
            get {
                return ResourceManager.GetString("НомерТелефонаКлиента", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на № ТТН входящий.
        /// </summary>
        public static string НомерТТНВходящий {
            get {
                return ResourceManager.GetString("НомерТТНВходящий", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер чека.
        /// </summary>
        public static string НомерЧека {
            get {
                return ResourceManager.GetString("НомерЧека", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нулевые количества в операции! Сохранение невозможно!.
        /// </summary>
        public static string НулевыеКоличестваВОперацииСохранениеНеВозможно {
            get {
                return ResourceManager.GetString("НулевыеКоличестваВОперацииСохранениеНеВозможно", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нумерация.
        /// </summary>
        public static string Нумерация {
            get {
                return ResourceManager.GetString("Нумерация", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обзор.
        /// </summary>
        public static string Обзор {
            get {
                return ResourceManager.GetString("Обзор", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на о последней синхронизации.
        /// </summary>
        public static string ОбменПоследнийСинх {
            get {
                return ResourceManager.GetString("ОбменПоследнийСинх", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обмен с устройствами и сервисами.
        /// </summary>
        public static string ОбменСУстройствамиИСервисами {
            get {
                return ResourceManager.GetString("ОбменСУстройствамиИСервисами", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на (обмен удалён).
        /// </summary>
        public static string ОбменУдалён {
            get {
                return ResourceManager.GetString("ОбменУдалён", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обмены.
        /// </summary>
        public static string Обмены {
            get {
                return ResourceManager.GetString("Обмены", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновить.
        /// </summary>
        public static string Обновить {
            get {
                return ResourceManager.GetString("Обновить", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проверить обновления заказов.
        /// </summary>
        public static string ОбновитьЗаказы {
            get {
                return ResourceManager.GetString("ОбновитьЗаказы", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновить значение максимальных кодов для товара.
        /// </summary>
        public static string ОбновитьЗначениеМаксимальныхКодовДляТовара {
            get {
                return ResourceManager.GetString("ОбновитьЗначениеМаксимальныхКодовДляТовара", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление.
        /// </summary>
        public static string Обновление {
            get {
                return ResourceManager.GetString("Обновление", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление RN данных.
        /// </summary>
        public static string ОбновлениеRNданных {
            get {
                return ResourceManager.GetString("ОбновлениеRNданных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление данных.
        /// </summary>
        public static string ОбновлениеДанных {
            get {
                return ResourceManager.GetString("ОбновлениеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление данных валюты завершилось неуспешно!
        ///Возможна проблема с доступом к базе данных!.
        /// </summary>
        public static string ОбновлениеДанныхВалютыЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("ОбновлениеДанныхВалютыЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление данных единицы измерения завершилось неуспешно!
        ///Возможна проблема с доступом к базе данных!.
        /// </summary>
        public static string ОбновлениеДанныхЕдиницыИзмеренияЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("ОбновлениеДанныхЕдиницыИзмеренияЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление данных пользователя завершилось неуспешно!
        ///Возможна проблема с доступом к базе данных!.
        /// </summary>
        public static string ОбновлениеДанныхПользователяЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("ОбновлениеДанныхПользователяЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление данных по объекту завершилось неуспешно!
        ///Возможна проблема с доступом к базе данных!.
        /// </summary>
        public static string ОбновлениеДанныхПоОбъектуЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("ОбновлениеДанныхПоОбъектуЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление данных по организации завершилось неуспешно!.
        /// </summary>
        public static string ОбновлениеДанныхПоОрганизацииЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("ОбновлениеДанныхПоОрганизацииЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление данных по партнёру завершилось неуспешно!
        ///Возможно проблема с доступом к базе данных!.
        /// </summary>
        public static string ОбновлениеДанныхПоПартнёруЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("ОбновлениеДанныхПоПартнёруЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление данных по товару завершилось неуспешно!
        ///Возможна проблема с доступом к базе данных!.
        /// </summary>
        public static string ОбновлениеДанныхПоТоваруЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("ОбновлениеДанныхПоТоваруЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление данных стола завершилось неуспешно!
        ///Возможна проблема с доступом к базе данных!.
        /// </summary>
        public static string ОбновлениеДанныхСтолаЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("ОбновлениеДанныхСтолаЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление заказов.
        /// </summary>
        public static string ОбновлениеЗаказов {
            get {
                return ResourceManager.GetString("ОбновлениеЗаказов", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление реальных количеств.
        /// </summary>
        public static string ОбновлениеРеальныхКоличеств {
            get {
                return ResourceManager.GetString("ОбновлениеРеальныхКоличеств", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление структуры.
        /// </summary>
        public static string ОбновлениеСтруктуры {
            get {
                return ResourceManager.GetString("ОбновлениеСтруктуры", resourceCulture);
            }
        }
        
        public static string ОбновлениеСтруктурыТребуетсяВыполнитьНаСервереИздетеле {
            get {
                return ResourceManager.GetString("ОбновлениеСтруктурыТребуетсяВыполнитьНаСервереИздетеле", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на NN Обновления.
        /// </summary>
        public static string Обновления {
            get {
                return ResourceManager.GetString("Обновления", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновлено! Добавлено изображение для товара ID {0}.
        /// </summary>
        public static string ОбновленоДобавленоИзображениеДляТовараID {
            get {
                return ResourceManager.GetString("ОбновленоДобавленоИзображениеДляТовараID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оборот партнёра.
        /// </summary>
        public static string ОборотПартнёра {
            get {
                return ResourceManager.GetString("ОборотПартнёра", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оборудование.
        /// </summary>
        public static string Оборудование {
            get {
                return ResourceManager.GetString("Оборудование", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратитесь к Nсотруднику.
        /// </summary>
        public static string ОбратитесьКNсотруднику {
            get {
                return ResourceManager.GetString("ОбратитесьКNсотруднику", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обувь.
        /// </summary>
        public static string Обувь {
            get {
                return ResourceManager.GetString("Обувь", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Общее минимальное количество, если нет привязки к объекту.
        /// </summary>
        public static string ОбщееМинимальноеКоличествоЕслиНетПривязкиКОбъекту {
            get {
                return ResourceManager.GetString("ОбщееМинимальноеКоличествоЕслиНетПривязкиКОбъекту", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Общие.
        /// </summary>
        public static string Общие {
            get {
                return ResourceManager.GetString("Общие", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Общий.
        /// </summary>
        public static string Общий {
            get {
                return ResourceManager.GetString("Общий", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Общий (Одежда, лекарства).
        /// </summary>
        public static string ОбщийОдеждаЛекарства {
            get {
                return ResourceManager.GetString("ОбщийОдеждаЛекарства", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Общий (Одежда, лекарства, итд).
        /// </summary>
        public static string ОбщийОдеждаЛекарстваИТД {
            get {
                return ResourceManager.GetString("ОбщийОдеждаЛекарстваИТД", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объединение заказа.
        /// </summary>
        public static string ОбъединениеЗаказа {
            get {
                return ResourceManager.GetString("ОбъединениеЗаказа", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объединение с заказом.
        /// </summary>
        public static string ОбъединениеСЗаказом {
            get {
                return ResourceManager.GetString("ОбъединениеСЗаказом", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект.
        /// </summary>
        public static string Объект {
            get {
                return ResourceManager.GetString("Объект", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект не выбран!.
        /// </summary>
        public static string ОбъектНеВыбран {
            get {
                return ResourceManager.GetString("ОбъектНеВыбран", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект удален.
        /// </summary>
        public static string ОбъектУдален {
            get {
                return ResourceManager.GetString("ОбъектУдален", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объём.
        /// </summary>
        public static string Объём {
            get {
                return ResourceManager.GetString("Объём", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на обычный (EAN13).
        /// </summary>
        public static string ОбычныйEAN13 {
            get {
                return ResourceManager.GetString("ОбычныйEAN13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на обычный принтер.
        /// </summary>
        public static string ОбычныйПринтер {
            get {
                return ResourceManager.GetString("ОбычныйПринтер", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на одна тег = одна строка.
        /// </summary>
        public static string ОдинТегОднаСтрока {
            get {
                return ResourceManager.GetString("ОдинТегОднаСтрока", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Одобрены права для выполнения операции пользователю.
        /// </summary>
        public static string ОдобреныПраваДляВыполненияОперацииПользователю {
            get {
                return ResourceManager.GetString("ОдобреныПраваДляВыполненияОперацииПользователю", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Одобрены права на доступ к специальным функциям выполнения операции пользователю.
        /// </summary>
        public static string ОдобреныПраваНаДоступКСпециальнымФункциямВыполненияОперацииПользователю {
            get {
                return ResourceManager.GetString("ОдобреныПраваНаДоступКСпециальнымФункциямВыполненияОперацииПользователю", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ожидание оплаты.
        /// </summary>
        public static string ОжиданиеОплаты {
            get {
                return ResourceManager.GetString("ОжиданиеОплаты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ой, что то пошло не так ;(.
        /// </summary>
        public static string ОйЧтоТоПошлоНеТак {
            get {
                return ResourceManager.GetString("ОйЧтоТоПошлоНеТак", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оператор.
        /// </summary>
        public static string Оператор {
            get {
                return ResourceManager.GetString("Оператор", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Операции.
        /// </summary>
        public static string Операции {
            get {
                return ResourceManager.GetString("Операции", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на операцию.
        /// </summary>
        public static string Операцию {
            get {
                return ResourceManager.GetString("Операцию", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Операция.
        /// </summary>
        public static string Операция {
            get {
                return ResourceManager.GetString("Операция", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Операция 0_x0031_ сохранена успешно. Желаете создать операцию на основании текущей?.
        /// </summary>
        public static string Операция01СохраненаУспешноЖелаетеСоздатьОперациюНаОснованииТекущей {
            get {
                return ResourceManager.GetString("Операция01СохраненаУспешноЖелаетеСоздатьОперациюНаОснованииТекущей", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Операция будет сохранена как черновик и не будет участвовать в расчётах (количеств, если тип операции это подразумевал!).
        /// </summary>
        public static string ОперацияБудетСохраненаКакЧерновикИНеБудетУчаствоватьВРасчётахКоличествЕслиТипОперацииЭтоПодразумевал {
            get {
                return ResourceManager.GetString("ОперацияБудетСохраненаКакЧерновикИНеБудетУчаствоватьВРасчётахКоличествЕслиТипОперацииЭтоПод" +
                        "разумевал", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Операция завершена успешно.
        /// </summary>
        public static string ОперацияЗавершенаУспешно {
            get {
                return ResourceManager.GetString("ОперацияЗавершенаУспешно", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Операция закрыта без сохранения данных!.
        /// </summary>
        public static string ОперацияЗакрытаБезСохраненияДанных {
            get {
                return ResourceManager.GetString("ОперацияЗакрытаБезСохраненияДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание не указано.
        /// </summary>
        public static string ОписаниеНеУказано {
            get {
                return ResourceManager.GetString("ОписаниеНеУказано", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на описание рецепта.
        /// </summary>
        public static string ОписаниеРецепта {
            get {
                return ResourceManager.GetString("ОписаниеРецепта", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на оплат.
        /// </summary>
        public static string Оплат {
            get {
                return ResourceManager.GetString("Оплат", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оплата.
        /// </summary>
        public static string Оплата {
            get {
                return ResourceManager.GetString("Оплата", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оплата по QR.
        /// </summary>
        public static string ОплатаПоQR {
            get {
                return ResourceManager.GetString("ОплатаПоQR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оплата предоплатой в базовых операциях.
        /// </summary>
        public static string ОплатаПредоплатойВБазовыхОперациях {
            get {
                return ResourceManager.GetString("ОплатаПредоплатойВБазовыхОперациях", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оплата предоплатой во фронте.
        /// </summary>
        public static string ОплатаПредоплатойВФронте {
            get {
                return ResourceManager.GetString("ОплатаПредоплатойВФронте", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оплатить.
        /// </summary>
        public static string Оплатить {
            get {
                return ResourceManager.GetString("Оплатить", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на оплату.
        /// </summary>
        public static string Оплату {
            get {
                return ResourceManager.GetString("Оплату", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оплаты.
        /// </summary>
        public static string Оплаты {
            get {
                return ResourceManager.GetString("Оплаты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оплаты с суммами по документу.
        /// </summary>
        public static string ОплатыССуммамиПоДокументу {
            get {
                return ResourceManager.GetString("ОплатыССуммамиПоДокументу", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оплаты с суммами по чеку.
        /// </summary>
        public static string ОплатыССуммамиПоЧеку {
            get {
                return ResourceManager.GetString("ОплатыССуммамиПоЧеку", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оплачен.
        /// </summary>
        public static string Оплачен {
            get {
                return ResourceManager.GetString("Оплачен", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оплачен документ на сумму.
        /// </summary>
        public static string ОплаченДокументНаСумму {
            get {
                return ResourceManager.GetString("ОплаченДокументНаСумму", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оплачено.
        /// </summary>
        public static string Оплачено {
            get {
                return ResourceManager.GetString("Оплачено", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оплачено бонусами.
        /// </summary>
        public static string ОплаченоБонусами {
            get {
                return ResourceManager.GetString("ОплаченоБонусами", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на О программе.
        /// </summary>
        public static string ОПрограмме {
            get {
                return ResourceManager.GetString("ОПрограмме", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Опрос клиента и его ответ: 0{0}.
        /// </summary>
        public static string ОпросКлиентаИЕгоОтвет0 {
            get {
                return ResourceManager.GetString("ОпросКлиентаИЕгоОтвет0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оптовая продажа.
        /// </summary>
        public static string ОптоваяПродажа {
            get {
                return ResourceManager.GetString("ОптоваяПродажа", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Опции.
        /// </summary>
        public static string Опции {
            get {
                return ResourceManager.GetString("Опции", resourceCulture);
            }
        }
        
        public static string ОпцияПозволяетПрикрепиитьКакойЛибоДокументКОперацииОбратитеВниманиеЧтоХранитсяТолькоПутьДоФайлаСамФайлНеСохраняетсяВБазеДанных {
            get {
                return ResourceManager.GetString("ОпцияПозволяетПрикрепиитьКакойЛибоДокументКОперацииОбратитеВниманиеЧтоХранитсяТолькоПутьДоФ" +
                        "айлаСамФайлНеСохраняетсяВБазеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Опция полный переучет.
        /// </summary>
        public static string ОпцияПолныйПереучет {
            get {
                return ResourceManager.GetString("ОпцияПолныйПереучет", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Организации.
        /// </summary>
        public static string Организации {
            get {
                return ResourceManager.GetString("Организации", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Организация для отчётов.
        /// </summary>
        public static string ОрганизацияДляОтчётов {
            get {
                return ResourceManager.GetString("ОрганизацияДляОтчётов", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Организация для печати не найдена.
        /// </summary>
        public static string ОрганизацияДляПечатиНеНайдена {
            get {
                return ResourceManager.GetString("ОрганизацияДляПечатиНеНайдена", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Организация документа не найдена в справочнике.
        /// </summary>
        public static string ОрганизацияДокументаНеНайденаВСправочнике {
            get {
                return ResourceManager.GetString("ОрганизацияДокументаНеНайденаВСправочнике", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Организация закрепленная за текущим объектом не найдена!
        ///Дальнейшая стабильная работа не возможна!
        ///Рекоммендую обратиться к специалисту!.
        /// </summary>
        public static string ОрганизацияЗакрепленнаяЗаТекущимОбъектомНеНайденаДальнейшаяСтабильнаяРаботаНеВозможнаNРекомендуемОбратитьсяКСпециалисту {
            get {
                return ResourceManager.GetString("ОрганизацияЗакрепленнаяЗаТекущимОбъектомНеНайденаДальнейшаяСтабильнаяРаботаНеВозможнаNРеко" +
                        "мендуемОбратитьсяКСпециалисту", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Организация не выбрана!.
        /// </summary>
        public static string ОрганизацияНеВыбрана {
            get {
                return ResourceManager.GetString("ОрганизацияНеВыбрана", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на организация не выбрана. Печать не возможна!.
        /// </summary>
        public static string ОрганизацияНеВыбранаПечатьНевозможна {
            get {
                return ResourceManager.GetString("ОрганизацияНеВыбранаПечатьНевозможна", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Организация не выбрана. Создание документа невозможно!.
        /// </summary>
        public static string ОрганизацияНеВыбранаСозданиеДокументаНевозможно {
            get {
                return ResourceManager.GetString("ОрганизацияНеВыбранаСозданиеДокументаНевозможно", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Организация удалена.
        /// </summary>
        public static string ОрганизацияУдалена {
            get {
                return ResourceManager.GetString("ОрганизацияУдалена", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основная.
        /// </summary>
        public static string Основная {
            get {
                return ResourceManager.GetString("Основная", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основная группа НДС.
        /// </summary>
        public static string ОсновнаяГруппаНДС {
            get {
                return ResourceManager.GetString("ОсновнаяГруппаНДС", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основной штрихкод.
        /// </summary>
        public static string ОсновнойШтрихкод {
            get {
                return ResourceManager.GetString("ОсновнойШтрихкод", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основные.
        /// </summary>
        public static string Основные {
            get {
                return ResourceManager.GetString("Основные", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основной штрихкод дублируется!.
        /// </summary>
        public static string ОсновныйШтрихкодДублируется {
            get {
                return ResourceManager.GetString("ОсновныйШтрихкодДублируется", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основной штрихкод дублируется! Желаете продолжить?.
        /// </summary>
        public static string ОсновныйШтрихкодДублируетсяЖелаетеПродолжить {
            get {
                return ResourceManager.GetString("ОсновныйШтрихкодДублируетсяЖелаетеПродолжить", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Остановить игру.
        /// </summary>
        public static string ОстановитьИгру {
            get {
                return ResourceManager.GetString("ОстановитьИгру", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Остатки.
        /// </summary>
        public static string Остатки {
            get {
                return ResourceManager.GetString("Остатки", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Остатки будут сформированы до указанной даты! После – все операции до указанной даты будут удалены!.
        /// </summary>
        public static string ОстаткиБудутСформированыДоУказаннойДатыПослеВсеОперацииДоУказаннойДатыБудутУдалены {
            get {
                return ResourceManager.GetString("ОстаткиБудутСформированыДоУказаннойДатыПослеВсеОперацииДоУказаннойДатыБудутУдалены", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Остаток.
        /// </summary>
        public static string Остаток {
            get {
                return ResourceManager.GetString("Остаток", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ответ.
        /// </summary>
        public static string Ответ {
            get {
                return ResourceManager.GetString("Ответ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отгрузить до.
        /// </summary>
        public static string ОтгрузитьДо {
            get {
                return ResourceManager.GetString("ОтгрузитьДо", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отгрузка товара.
        /// </summary>
        public static string ОтгрузкаТовара {
            get {
                return ResourceManager.GetString("ОтгрузкаТовара", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отдел POS.
        /// </summary>
        public static string ОтделPOS {
            get {
                return ResourceManager.GetString("ОтделPOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на От-До.
        /// </summary>
        public static string ОтДо {
            get {
                return ResourceManager.GetString("ОтДо", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Откат транзакции по терминалу не выполнен! Настройка отключена в программе.
        /// </summary>
        public static string ОткатТранзакцииПоТерминалуНеВыполненНастройкаОтключенаВПрограмме {
            get {
                return ResourceManager.GetString("ОткатТранзакцииПоТерминалуНеВыполненНастройкаОтключенаВПрограмме", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на От клиента.
        /// </summary>
        public static string ОтКлиента {
            get {
                return ResourceManager.GetString("ОтКлиента", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен.
        /// </summary>
        public static string Отключен {
            get {
                return ResourceManager.GetString("Отключен", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключена.
        /// </summary>
        public static string Отключена {
            get {
                return ResourceManager.GetString("Отключена", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключена опция &quot;Переучёта по акцизным маркам&quot;.
        /// </summary>
        public static string ОтключенаОпцияПереучётаПоАкцизнымМаркам {
            get {
                return ResourceManager.GetString("ОтключенаОпцияПереучётаПоАкцизнымМаркам", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключено.
        /// </summary>
        public static string Отключено {
            get {
                return ResourceManager.GetString("Отключено", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключены.
        /// </summary>
        public static string Отключены {
            get {
                return ResourceManager.GetString("Отключены", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключить столы тест.
        /// </summary>
        public static string ОтключитьСтолыТест {
            get {
                return ResourceManager.GetString("ОтключитьСтолыТест", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Открывается подбор.
        /// </summary>
        public static string ОткрываетсяПодбор {
            get {
                return ResourceManager.GetString("ОткрываетсяПодбор", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Открывать справочник.
        /// </summary>
        public static string ОткрыватьСправочник {
            get {
                return ResourceManager.GetString("ОткрыватьСправочник", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Открыта форма изменения цен из операции.
        /// </summary>
        public static string ОткрытаФормаИзмененияЦенИзОперации {
            get {
                return ResourceManager.GetString("ОткрытаФормаИзмененияЦенИзОперации", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Открыта форма изменения цен из справочника товаров.
        /// </summary>
        public static string ОткрытаФормаИзмененияЦенИзСправочникаТоваров {
            get {
                return ResourceManager.GetString("ОткрытаФормаИзмененияЦенИзСправочникаТоваров", resourceCulture);
            }
        }
    }
}
