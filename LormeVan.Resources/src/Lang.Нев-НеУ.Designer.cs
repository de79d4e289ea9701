namespace LormeVan.Resources {
    public partial class Lang {
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно назначить примечание для не выбранного товара.
        /// </summary>
        public static string НевозможноНазначитьПримечаниеДляНевыбранногоТовара {
            get {
                return ResourceManager.GetString("НевозможноНазначитьПримечаниеДляНевыбранногоТовара", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно найти утилиту atol.exe.
        /// </summary>
        public static string НевозможноНайтиУтилитуAtol {
            get {
                return ResourceManager.GetString("НевозможноНайтиУтилитуAtol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно перевести документ в черновик, между датой документа и текущей датой имеются сформированные переучеты.
        /// </summary>
        public static string НеВозможноПеревестиДокументВЧерновикМеждуДатойДокументаИТекущейДатойИмеютсяСформированныеПереучеты {
            get {
                return ResourceManager.GetString("НеВозможноПеревестиДокументВЧерновикМеждуДатойДокументаИТекущейДатойИмеютсяСформиров" +
                        "анныеПереучеты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно переместить группу к служебным группам.
        /// </summary>
        public static string НеВозможноПереместитьСлужебнуюГруппу {
            get {
                return ResourceManager.GetString("НеВозможноПереместитьСлужебнуюГруппу", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно получить номер документа, проверьте связь с базой и повторите попытку выбора товара.
        /// </summary>
        public static string НеВозможноПолучитьНомерДокументаПроверьтеСвязьСБазойИПовторитеПопыткуВыбораТовара {
            get {
                return ResourceManager.GetString("НеВозможноПолучитьНомерДокументаПроверьтеСвязьСБазойИПовторитеПопыткуВыбораТовара", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на При текущем состоянии заказа невозможно его {0}.
        /// </summary>
        public static string НеВозможноПриТекущемСостоянииЗаказа {
            get {
                return ResourceManager.GetString("НеВозможноПриТекущемСостоянииЗаказа", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно проверить марку в Честном знаке, токен соответствующий СНО товара не найден.
        /// </summary>
        public static string НевозможноПроверитьМаркуВЧестномЗнакеТокенСоответствующийСНОТовараНеНайден {
            get {
                return ResourceManager.GetString("НевозможноПроверитьМаркуВЧестномЗнакеТокенСоответствующийСНОТовараНеНайден", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно проверить марку, токен соответствующий СНО товара не найден.
        /// </summary>
        public static string НевозможноПроверитьМаркуТокенСоответствующийСНОТовараНеНайден {
            get {
                return ResourceManager.GetString("НевозможноПроверитьМаркуТокенСоответствующийСНОТовараНеНайден", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно провести операцию задним числом, между плнируемой датой операции и текущей датой имеются сформированные переучеты.
        /// </summary>
        public static string НеВозможноПровестиОперациюЗаднимЧисломМеждуПланируемойДатойОперацииИТекущейДатойИмеютсяСформированныеПереучеты {
            get {
                return ResourceManager.GetString("НеВозможноПровестиОперациюЗаднимЧисломМеждуПланируемойДатойОперацииИТекущейДатойИмеют" +
                        "ся" +
                        "СформированныеПереучеты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно продолжить работу в фронте, не найден клиент по умолчанию.
        /// </summary>
        public static string НеВозможноПродолжитьРаботуВФронтеНеНайденКлиентПоУмолчанию {
            get {
                return ResourceManager.GetString("НеВозможноПродолжитьРаботуВФронтеНеНайденКлиентПоУмолчанию", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно сделать внесение нулевой суммы.
        /// </summary>
        public static string НеВозможноСделатьВнесениеНулевойСуммы {
            get {
                return ResourceManager.GetString("НеВозможноСделатьВнесениеНулевойСуммы", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно создать шаблон с пустым именем.
        /// </summary>
        public static string НевозможноСоздатьШаблонСПустымИменем {
            get {
                return ResourceManager.GetString("НевозможноСоздатьШаблонСПустымИменем", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно удалить служебную группу.
        /// </summary>
        public static string НевозможноУдалитьСлужебнуюГруппу {
            get {
                return ResourceManager.GetString("НевозможноУдалитьСлужебнуюГруппу", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно удалить текущую группу, если в ней есть вложенные группы.
        /// </summary>
        public static string НевозможноУдалитьТекущуюГруппуЕслиВНейЕстьВложенныеГруппы {
            get {
                return ResourceManager.GetString("НевозможноУдалитьТекущуюГруппуЕслиВНейЕстьВложенныеГруппы", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно удалить текущую группу, если в ней есть записи.
        /// </summary>
        public static string НевозможноУдалитьТекущуюГруппуЕслиВНейЕстьЗаписи {
            get {
                return ResourceManager.GetString("НевозможноУдалитьТекущуюГруппуЕслиВНейЕстьЗаписи", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не все товары из отложенного чека были найдены в базе, возможно товары были удалены.
        /// </summary>
        public static string НеВсеТоварыИзОтложенногоЧекаБылиНайденыВБазеВозможноТоварыБылиУдалены {
            get {
                return ResourceManager.GetString("НеВсеТоварыИзОтложенногоЧекаБылиНайденыВБазеВозможноТоварыБылиУдалены", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбрана характеристика товара.
        /// </summary>
        public static string НеВыбранаХарактеристикаТовара {
            get {
                return ResourceManager.GetString("НеВыбранаХарактеристикаТовара", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбран документ в списке.
        /// </summary>
        public static string НеВыбранДокументВСписке {
            get {
                return ResourceManager.GetString("НеВыбранДокументВСписке", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбран заказ или в заказе отстуствуют позиции.
        /// </summary>
        public static string НеВыбранЗаказИлиВЗаказеОтстуствуютПозиции {
            get {
                return ResourceManager.GetString("НеВыбранЗаказИлиВЗаказеОтстуствуютПозиции", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбран клиент и не указаны данные для резервации.
        /// </summary>
        public static string НеВыбранКлиентИНеУказаныДанныеДляРезервации {
            get {
                return ResourceManager.GetString("НеВыбранКлиентИНеУказаныДанныеДляРезервации", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбран объект для перемещения.
        /// </summary>
        public static string НеВыбранОбъектДляПеремещения {
            get {
                return ResourceManager.GetString("НеВыбранОбъектДляПеремещения", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбран объект для перемещения, автосохранение невозможно.
        /// </summary>
        public static string НеВыбранОбъектДляПеремещенияАвтосохранениеНевозможно {
            get {
                return ResourceManager.GetString("НеВыбранОбъектДляПеремещенияАвтосохранениеНевозможно", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбран объект, продолжение невозможно.
        /// </summary>
        public static string НеВыбранОбъектПродолжениеНевозможно {
            get {
                return ResourceManager.GetString("НеВыбранОбъектПродолжениеНевозможно", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбран партнёр в операции.
        /// </summary>
        public static string НеВыбранПартнёрВОперации {
            get {
                return ResourceManager.GetString("НеВыбранПартнёрВОперации", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбран стол для резервации.
        /// </summary>
        public static string НеВыбранСтолДляРезервации {
            get {
                return ResourceManager.GetString("НеВыбранСтолДляРезервации", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбран тип характеристики.
        /// </summary>
        public static string НеВыбранТипХарактеристики {
            get {
                return ResourceManager.GetString("НеВыбранТипХарактеристики", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбраны группы товаров, будет закрыто &quot;Все товары&quot;.
        /// </summary>
        public static string НеВыбраныГруппыТоваровБудетЗакрыто {
            get {
                return ResourceManager.GetString("НеВыбраныГруппыТоваровБудетЗакрыто", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбраны ценовые группы товаров. Будет закрыто &quot;Все товары&quot;.
        /// </summary>
        public static string НеВыбраныЦеновыеГруппыТоваровБудетЗакрыто {
            get {
                return ResourceManager.GetString("НеВыбраныЦеновыеГруппыТоваровБудетЗакрыто", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не добавлены товары в корзину.
        /// </summary>
        public static string НеДобавленыТоварыВКорзину {
            get {
                return ResourceManager.GetString("НеДобавленыТоварыВКорзину", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Недостаточно доступных бонусов для оплаты.
        /// </summary>
        public static string НедостаточноДоступныхБонусовДляОплаты {
            get {
                return ResourceManager.GetString("НедостаточноДоступныхБонусовДляОплаты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Недостаточно количества товара по партиям, доступно в партиях {0}.
        /// </summary>
        public static string НеДостаточноКоличестваТовараПоПартиямДоступноВПартиях {
            get {
                return ResourceManager.GetString("НеДостаточноКоличестваТовараПоПартиямДоступноВПартиях", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Недостаточно наличных в кассе для выплаты.
        /// </summary>
        public static string НеДостаточноНаличныхВКассеДляВыплаты {
            get {
                return ResourceManager.GetString("НеДостаточноНаличныхВКассеДляВыплаты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Недостаточно прав для выполнения данной операции.
        /// </summary>
        public static string НеДостаточноПравДляВыполненияДаннойОперации {
            get {
                return ResourceManager.GetString("НеДостаточноПравДляВыполненияДаннойОперации", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Недостаточно прав для выполнения данной операции. Попытка запроса расширения прав доступа.
        /// </summary>
        public static string НеДостаточноПравДляВыполненияДаннойОперацииПопыткаЗапросРасширенияПравДоступа {
            get {
                return ResourceManager.GetString("НеДостаточноПравДляВыполненияДаннойОперацииПопыткаЗапросРасширенияПравДоступа", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Недостаточно прав для доступа к специальным функциям. Попытка запроса расширения прав доступа.
        /// </summary>
        public static string НеДостаточноПравДляДоступаКСпециальнымФункциямПопыткаЗапросРасширенияПравДоступа {
            get {
                return ResourceManager.GetString("НеДостаточноПравДляДоступаКСпециальнымФункциямПопыткаЗапросРасширенияПравДоступа", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Недостаточно прав для запуска со спец. символами.
        /// </summary>
        public static string НеДостаточноПравДляЗапускаССимволами {
            get {
                return ResourceManager.GetString("НеДостаточноПравДляЗапускаССимволами", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Недостаточно прав доступа для выполнения данной операции.
        /// </summary>
        public static string НеДостаточноПравДоступаДляВыполненияДаннойОперации {
            get {
                return ResourceManager.GetString("НеДостаточноПравДоступаДляВыполненияДаннойОперации", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не задана программа удаленного доступа.
        /// </summary>
        public static string НеЗаданаПрограммаУдалённогоДоступа {
            get {
                return ResourceManager.GetString("НеЗаданаПрограммаУдалённогоДоступа", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неизвестно.
        /// </summary>
        public static string Неизвестно {
            get {
                return ResourceManager.GetString("Неизвестно", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не используется.
        /// </summary>
        public static string НеИспользуется {
            get {
                return ResourceManager.GetString("НеИспользуется", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Некорректный Email.
        /// </summary>
        public static string НеКорректныйEmail {
            get {
                return ResourceManager.GetString("НеКорректныйEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Некорректный SWIFT, длина должна быть 8 или 11 символов.
        /// </summary>
        public static string НеКорректныйSWIFTДлинаДолжнаБыть8Или11Символов {
            get {
                return ResourceManager.GetString("НеКорректныйSWIFTДлинаДолжнаБыть8Или11Символов", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Некорректный БИК, длина должна быть 8 символов.
        /// </summary>
        public static string НеКорректныйБИКДлинаДолжнаБыть8Символов {
            get {
                return ResourceManager.GetString("НеКорректныйБИКДлинаДолжнаБыть8Символов", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Некорректный БИК, длина должна быть 9 символов.
        /// </summary>
        public static string НеКорректныйБИКДлинаДолжнаБыть9Символов {
            get {
                return ResourceManager.GetString("НеКорректныйБИКДлинаДолжнаБыть9Символов", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Некорректный КПП, длина должна быть 9 символов.
        /// </summary>
        public static string НеКорректныйКППДлинаДолжнаБыть9Символов {
            get {
                return ResourceManager.GetString("НеКорректныйКППДлинаДолжнаБыть9Символов", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя добавить в подбор маркируемый товар.
        /// </summary>
        public static string НельзяДобавитьВПодборМаркируемыйТовар {
            get {
                return ResourceManager.GetString("НельзяДобавитьВПодборМаркируемыйТовар", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя добавить в подбор товар, так как он не является товаром или услугой.
        /// </summary>
        public static string НельзяДобавитьВПодборТоварТакКакОнНеЯвляетсяТоваромИлиУслугой {
            get {
                return ResourceManager.GetString("НельзяДобавитьВПодборТоварТакКакОнНеЯвляетсяТоваромИлиУслугой", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя изменить минимальные количества для товара еще не создан.
        /// </summary>
        public static string НельзяИзменитьМинимальныеКоличестваТоварЕщёНеСоздан {
            get {
                return ResourceManager.GetString("НельзяИзменитьМинимальныеКоличестваТоварЕщёНеСоздан", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя изменить оплату, действует правило лояльности на вид оплаты.
        /// </summary>
        public static string НельзяИзменитьОплатуДействуетПравилоЛояльностиНаВидОплаты {
            get {
                return ResourceManager.GetString("НельзяИзменитьОплатуДействуетПравилоЛояльностиНаВидОплаты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя изменить ценовую группу, если добавлены товары.
        /// </summary>
        public static string НельзяИзменитьЦеновуюГруппуЕслиДобавленыТовары {
            get {
                return ResourceManager.GetString("НельзяИзменитьЦеновуюГруппуЕслиДобавленыТовары", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя очищать позиции заказа.
        /// </summary>
        public static string НельзяОчищатьПозицииЗаказа {
            get {
                return ResourceManager.GetString("НельзяОчищатьПозицииЗаказа", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя редактировать более, 1 ценовой группы одновременно. Будут выбраны первые из списка.
        /// </summary>
        public static string НельзяРедактироватьБолееЦеновыхГруппОдновременноБудутВыбраныПервыеИзСписка {
            get {
                return ResourceManager.GetString("НельзяРедактироватьБолееЦеновыхГруппОдновременноБудутВыбраныПервыеИзСписка", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя удалить активного пользователя.
        /// </summary>
        public static string НельзяУдалитьАктивногоПользователя {
            get {
                return ResourceManager.GetString("НельзяУдалитьАктивногоПользователя", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя удалить единственную строку в операции.
        /// </summary>
        public static string НельзяУдалитьЕдинственнуюСтрокуВОперации {
            get {
                return ResourceManager.GetString("НельзяУдалитьЕдинственнуюСтрокуВОперации", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя удалить кран с закреплённой маркой за ним.
        /// </summary>
        public static string НельзяУдалитьКранСЗакреплённойМаркойЗаНим {
            get {
                return ResourceManager.GetString("НельзяУдалитьКранСЗакреплённойМаркойЗаНим", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя удалить объект, так как он привязан к пользователю или по нему есть операции.
        /// </summary>
        public static string НельзяУдалитьОбъектТакКакОнПривязанКПользователюИлиПоНемуЕстьОперации {
            get {
                return ResourceManager.GetString("НельзяУдалитьОбъектТакКакОнПривязанКПользователюИлиПоНемуЕстьОперации", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя удалить оплату, действует правило лояльности на вид оплаты.
        /// </summary>
        public static string НельзяУдалитьОплатуДействуетПравилоЛояльностиНаВидОплаты {
            get {
                return ResourceManager.GetString("НельзяУдалитьОплатуДействуетПравилоЛояльностиНаВидОплаты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя удалить основную валюту.
        /// </summary>
        public static string НельзяУдалитьОсновнуюВалюту {
            get {
                return ResourceManager.GetString("НельзяУдалитьОсновнуюВалюту", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя удалить партнёра отмеченного как &quot;Клиент по умолчанию&quot;.
        /// </summary>
        public static string НельзяУдалитьПартнёраОтмеченногоКакКлиентПоУмолчанию {
            get {
                return ResourceManager.GetString("НельзяУдалитьПартнёраОтмеченногоКакКлиентПоУмолчанию", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя удалить служебного партнёра.
        /// </summary>
        public static string НельзяУдалитьСлужебногоПартнёра {
            get {
                return ResourceManager.GetString("НельзяУдалитьСлужебногоПартнёра", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя удалить служебного пользователя.
        /// </summary>
        public static string НельзяУдалитьСлужебногоПользователя {
            get {
                return ResourceManager.GetString("НельзяУдалитьСлужебногоПользователя", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя удалить служебную организацию.
        /// </summary>
        public static string НельзяУдалитьСлужебнуюОрганизацию {
            get {
                return ResourceManager.GetString("НельзяУдалитьСлужебнуюОрганизацию", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя удалить служебный объект.
        /// </summary>
        public static string НельзяУдалитьСлужебныйОбъект {
            get {
                return ResourceManager.GetString("НельзяУдалитьСлужебныйОбъект", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя удалить текущего пользователя так как она привязан к организации или участвует в операциях.
        /// </summary>
        public static string НельзяУдалитьТекущегоПользователяТакКакОнаПривязанКОрганизацииИлиУчаствуетВОперациях {
            get {
                return ResourceManager.GetString("НельзяУдалитьТекущегоПользователяТакКакОнаПривязанКОрганизацииИлиУчаствуетВОперациях" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нельзя удалить текущую огранизацию, так как она привязана к объекту для удаления, измените привязку в объектах.
        /// </summary>
        public static string НельзяУдалитьТекущуюОгранизациюТакКакОнаПривязанаКОбъектуДляУдаленияИзменитеПривязкуВОбъектах {
            get {
                return ResourceManager.GetString("НельзяУдалитьТекущуюОгранизациюТакКакОнаПривязанаКОбъектуДляУдаленияИзменитеПривязкуВО" +
                        "бъектах", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не найден шаблон для печати документа.
        /// </summary>
        public static string НеНайденШаблонДляПечатиДокумента {
            get {
                return ResourceManager.GetString("НеНайденШаблонДляПечатиДокумента", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не найден шаблон для печати по следующему пути, возможно шаблон был удалён.
        /// </summary>
        public static string НеНайденШаблонДляПечатиПоСледующемуПутиВозможноШаблонБылУдалён {
            get {
                return ResourceManager.GetString("НеНайденШаблонДляПечатиПоСледующемуПутиВозможноШаблонБылУдалён", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не определен.
        /// </summary>
        public static string НеОпределен {
            get {
                return ResourceManager.GetString("НеОпределен", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не отмечены следующие таблицы в репликации: {0}. Дальнейшая корректная работа не гарантируется, оратитесь к специалисту..
        /// </summary>
        public static string НеОтмеченыСледующиеТаблицыВРепликации0ДальнейшаяКорректнаяРаботаНеГарантируетсяОратитесьКСпециалисту {
            get {
                return ResourceManager.GetString("НеОтмеченыСледующиеТаблицыВРепликации0ДальнейшаяКорректнаяРаботаНеГарантируетсяОратит" +
                        "есьКСпециалисту", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Непечатаемый товар.
        /// </summary>
        public static string НепечатаемыйТовар {
            get {
                return ResourceManager.GetString("НепечатаемыйТовар", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Непредвиденная ошибка! Не удаётся создать объект компоненты..
        /// </summary>
        public static string НепредвиденнаяОшибкаНеУдаетсяСоздатьОбъектКомпоненты {
            get {
                return ResourceManager.GetString("НепредвиденнаяОшибкаНеУдаетсяСоздатьОбъектКомпоненты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не привязан.
        /// </summary>
        public static string НеПривязан {
            get {
                return ResourceManager.GetString("НеПривязан", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не равно.
        /// </summary>
        public static string НеРавно {
            get {
                return ResourceManager.GetString("НеРавно", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не сохранять.
        /// </summary>
        public static string НеСохранять {
            get {
                return ResourceManager.GetString("НеСохранять", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не спрашивать.
        /// </summary>
        public static string НеСпрашивать {
            get {
                return ResourceManager.GetString("НеСпрашивать", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет.
        /// </summary>
        public static string Нет {
            get {
                return ResourceManager.GetString("Нет", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет активных правил лояльности.
        /// </summary>
        public static string НетАктивныхПравилЛояльности {
            get {
                return ResourceManager.GetString("НетАктивныхПравилЛояльности", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет выбранного документа в менеджере документов.
        /// </summary>
        public static string НетВыбранногоДокументаВМенеджереДокументов {
            get {
                return ResourceManager.GetString("НетВыбранногоДокументаВМенеджереДокументов", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет выбранных данных для печати.
        /// </summary>
        public static string НетВыбранныхДанныхДляПечати {
            get {
                return ResourceManager.GetString("НетВыбранныхДанныхДляПечати", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет выбранных данных для печати этикетки ценника.
        /// </summary>
        public static string НетВыбранныхДанныхДляПечатиЭтикеткиЦенника {
            get {
                return ResourceManager.GetString("НетВыбранныхДанныхДляПечатиЭтикеткиЦенника", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет выбранных товаров или услуг для оформления возврата.
        /// </summary>
        public static string НетВыбранныхТоваровИлиУслугДляОформленияВозврата {
            get {
                return ResourceManager.GetString("НетВыбранныхТоваровИлиУслугДляОформленияВозврата", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет данных.
        /// </summary>
        public static string НетДанных {
            get {
                return ResourceManager.GetString("НетДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет данных в операции или количество нулевые, не возможно провести документ.
        /// </summary>
        public static string НетДанныхВОперацииИлиКоличестваНулевыеНеВозможноПровестиДокумент {
            get {
                return ResourceManager.GetString("НетДанныхВОперацииИлиКоличестваНулевыеНеВозможноПровестиДокумент", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет данных для выбранного справочника.
        /// </summary>
        public static string НетДанныхДляВыбранногоСправочника {
            get {
                return ResourceManager.GetString("НетДанныхДляВыбранногоСправочника", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет данных для отображения.
        /// </summary>
        public static string НетДанныхДляОтображения {
            get {
                return ResourceManager.GetString("НетДанныхДляОтображения", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет данных для печати, проверьте добавленные данные и фильтры к ним.
        /// </summary>
        public static string НетДанныхДляПечатиПроверьтеДобавленныеДанныеИФильтрыКНим {
            get {
                return ResourceManager.GetString("НетДанныхДляПечатиПроверьтеДобавленныеДанныеИФильтрыКНим", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет данных для печати товарного чека.
        /// </summary>
        public static string НетДанныхДляПечатиТоварногоЧека {
            get {
                return ResourceManager.GetString("НетДанныхДляПечатиТоварногоЧека", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет данных для сохранения, выполните загрузку.
        /// </summary>
        public static string НетДанныхДляСохраненияВыполнитеЗагрузку {
            get {
                return ResourceManager.GetString("НетДанныхДляСохраненияВыполнитеЗагрузку", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет данных о последнем созданном товаре для повторной печати этикетки.
        /// </summary>
        public static string НетДанныхОПоследнемСозданномТовареДляПовторнойПечатиЭтикетки {
            get {
                return ResourceManager.GetString("НетДанныхОПоследнемСозданномТовареДляПовторнойПечатиЭтикетки", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет данных по операциям за выбранный период.
        /// </summary>
        public static string НетДанныхПоОперациямЗаВыбранныйПериод {
            get {
                return ResourceManager.GetString("НетДанныхПоОперациямЗаВыбранныйПериод", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет данных по указанному клиенту.
        /// </summary>
        public static string НетДанныхПоУказанномуКлиенту {
            get {
                return ResourceManager.GetString("НетДанныхПоУказанномуКлиенту", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет добавленных валют в справочнике валют или валюта только одна.
        /// </summary>
        public static string НетДобавленныхВалютВСправочникеВалютИлиВалютаТолькоОдна {
            get {
                return ResourceManager.GetString("НетДобавленныхВалютВСправочникеВалютИлиВалютаТолькоОдна", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет доступных принтеров для печати.
        /// </summary>
        public static string НетДоступныхПринтеровДляПечати {
            get {
                return ResourceManager.GetString("НетДоступныхПринтеровДляПечати", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет доступных устройств для снятия краткого отчета по терминалу.
        /// </summary>
        public static string НетДоступныхУстройствДляСнятияКраткогоОтчетаПоТерминалу {
            get {
                return ResourceManager.GetString("НетДоступныхУстройствДляСнятияКраткогоОтчетаПоТерминалу", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет информации по бонусам для данного партнёра.
        /// </summary>
        public static string НетИнформацииПоБонусамДляДанногоПартнёра {
            get {
                return ResourceManager.GetString("НетИнформацииПоБонусамДляДанногоПартнёра", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет настроенных весов.
        /// </summary>
        public static string НетНастроенныхВесов {
            get {
                return ResourceManager.GetString("НетНастроенныхВесов", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет ни одного товара в операции, сохранение не возможно.
        /// </summary>
        public static string НетНиОдногоТовараВОперациСохранениеНеВозможно {
            get {
                return ResourceManager.GetString("НетНиОдногоТовараВОперациСохранениеНеВозможно", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет оплат.
        /// </summary>
        public static string НетОплат {
            get {
                return ResourceManager.GetString("НетОплат", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет, оставить открытым.
        /// </summary>
        public static string НетОставитьОткрытым {
            get {
                return ResourceManager.GetString("НетОставитьОткрытым", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет партнёров для начисления по выбранному условию.
        /// </summary>
        public static string НетПартнёровДляНачисленияПоВыбранномуУсловию {
            get {
                return ResourceManager.GetString("НетПартнёровДляНачисленияПоВыбранномуУсловию", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет подходящих устройств для печати, устройство должно быть указано как &quot;фискальных принтер&quot; и отмечено включенным.
        /// </summary>
        public static string НетПодходящихУстройствДляПечатиУстройствоДолжноБытьУказаноКакФискальныйПринтерИОтмеченоВключенным {
            get {
                return ResourceManager.GetString("НетПодходящихУстройствДляПечатиУстройствоДолжноБытьУказаноКакФискальныйПринтерИОтмече" +
                        "ноВключенным", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет прав на удаление документа.
        /// </summary>
        public static string НетПравНаУдалениеДокумента {
            get {
                return ResourceManager.GetString("НетПравНаУдалениеДокумента", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не требуется.
        /// </summary>
        public static string НеТребуется {
            get {
                return ResourceManager.GetString("НеТребуется", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет связи с устройством.
        /// </summary>
        public static string НетСвязиСУстройством {
            get {
                return ResourceManager.GetString("НетСвязиСУстройством", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет связи с фискальным регистратором.
        /// </summary>
        public static string НетСвязиСФискальнымРегистратором {
            get {
                return ResourceManager.GetString("НетСвязиСФискальнымРегистратором", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет соединения с базой данных.
        /// </summary>
        public static string НетСоединенияСБазойДанных {
            get {
                return ResourceManager.GetString("НетСоединенияСБазойДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет соединения с сервером MS SQL.
        /// </summary>
        public static string НетСоединенияССерверомMSSQL {
            get {
                return ResourceManager.GetString("НетСоединенияССерверомMSSQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет созданного шаблона, не удалось создать шаблон автоматически.
        /// </summary>
        public static string НетСозданногоШаблонаНеУдалосьСоздатьШаблонАвтоматически {
            get {
                return ResourceManager.GetString("НетСозданногоШаблонаНеУдалосьСоздатьШаблонАвтоматически", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет товаров для заполнения.
        /// </summary>
        public static string НетТоваровДляЗаполнения {
            get {
                return ResourceManager.GetString("НетТоваровДляЗаполнения", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет товаров удовлетворяющих условию групп для печати, печать чека не требуется.
        /// </summary>
        public static string НетТоваровУдовлетворяющихУсловиюГруппДляПечатиПечатьЧекаНеТребуется {
            get {
                return ResourceManager.GetString("НетТоваровУдовлетворяющихУсловиюГруппДляПечатиПечатьЧекаНеТребуется", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет фонового изображения для удаления.
        /// </summary>
        public static string НетФоновогоИзображенияДляУдаления {
            get {
                return ResourceManager.GetString("НетФоновогоИзображенияДляУдаления", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удаётся загрузить данные, проверьте соединение с базой данных.
        /// </summary>
        public static string НеУдаётсяЗагрузитьДанныеПроверьтеСоединениеСБазойДанных {
            get {
                return ResourceManager.GetString("НеУдаётсяЗагрузитьДанныеПроверьтеСоединениеСБазойДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удается получить информация от веб-сервиса.
        /// </summary>
        public static string НеУдаетсяПолучитьИнформацияОтВебСервиса {
            get {
                return ResourceManager.GetString("НеУдаетсяПолучитьИнформацияОтВебСервиса", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удается создать объект компоненты..
        /// </summary>
        public static string НеУдаетсяСоздатьОбъектКомпоненты {
            get {
                return ResourceManager.GetString("НеУдаетсяСоздатьОбъектКомпоненты", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удаётся сохранить характеристику, пожалуйста обратитесь к специалисту.
        /// </summary>
        public static string НеУдаётсяСохранитьХарактеристикуПожалуйстаОбратитесьКСпециалисту {
            get {
                return ResourceManager.GetString("НеУдаётсяСохранитьХарактеристикуПожалуйстаОбратитесьКСпециалисту", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удается сформировать отчёт, пожалуйста обратитесь к специалисту.
        /// </summary>
        public static string НеУдаетсяСформироватьОтчётПожалуйстаОбратитесьКСпециалисту {
            get {
                return ResourceManager.GetString("НеУдаетсяСформироватьОтчётПожалуйстаОбратитесьКСпециалисту", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удаётся установить соединение с SQL-сервером. Указан неверный логин или пароль или учетная запись пользователя заблокирована.
        /// </summary>
        public static string НеУдаётсяУстановитьСоединениеСSQLServerУказанНеВерныйЛогинИлиПарольИлиУчетнаяЗаписьПользователяЗаблокирована {
            get {
                return ResourceManager.GetString("НеУдаётсяУстановитьСоединениеСSQLServerУказанНеВерныйЛогинИлиПарольИлиУчетнаяЗаписьП" +
                        "ользователяЗаблокирована", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось выполнить внесение/списание бонусов на сумму.
        /// </summary>
        public static string НеУдалосьВыполнитьВнесениеСписаниеБонусовНаСумму {
            get {
                return ResourceManager.GetString("НеУдалосьВыполнитьВнесениеСписаниеБонусовНаСумму", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось выполнить глобальное производство.
        /// </summary>
        public static string НеУдалосьВыполнитьГлобальноеПроизводство {
            get {
                return ResourceManager.GetString("НеУдалосьВыполнитьГлобальноеПроизводство", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось выполнить операцию внесения.
        /// </summary>
        public static string НеУдалосьВыполнитьОперациюВнесения {
            get {
                return ResourceManager.GetString("НеУдалосьВыполнитьОперациюВнесения", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось выполнить операцию изъятия, проверьте достаточно ли наличных в кассе.
        /// </summary>
        public static string НеУдалосьВыполнитьОперациюИзъятияПроверьтеДостаточноЛиНаличныхВКассе {
            get {
                return ResourceManager.GetString("НеУдалосьВыполнитьОперациюИзъятияПроверьтеДостаточноЛиНаличныхВКассе", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось выполнить печать отчёта из фронта.
        /// </summary>
        public static string НеУдалосьВыполнитьПечатьОтчётаИзФронта {
            get {
                return ResourceManager.GetString("НеУдалосьВыполнитьПечатьОтчётаИзФронта", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось выполнить печать чека.
        /// </summary>
        public static string НеУдалосьВыполнитьПечатьЧека {
            get {
                return ResourceManager.GetString("НеУдалосьВыполнитьПечатьЧека", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось выполнить регистрацию.
        /// </summary>
        public static string НеУдалосьВыполнитьРегистрацию {
            get {
                return ResourceManager.GetString("НеУдалосьВыполнитьРегистрацию", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось выполнить сохранение настроек.
        /// </summary>
        public static string НеУдалосьВыполнитьСохранениеНастроек {
            get {
                return ResourceManager.GetString("НеУдалосьВыполнитьСохранениеНастроек", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось добавить запись о рекламе в базу данных.
        /// </summary>
        public static string НеУдалосьДобавитьЗаписьОРекламеВБазуДанных {
            get {
                return ResourceManager.GetString("НеУдалосьДобавитьЗаписьОРекламеВБазуДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось добавить слайд для рекламной компании в базу.
        /// </summary>
        public static string НеУдалосьДобавитьСлайдДляРекламнойКомпанииВБазу {
            get {
                return ResourceManager.GetString("НеУдалосьДобавитьСлайдДляРекламнойКомпанииВБазу", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось завершить выгрузку.
        /// </summary>
        public static string НеУдалосьЗавершитьВыгрузку {
            get {
                return ResourceManager.GetString("НеУдалосьЗавершитьВыгрузку", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось закрыть или допечатать документ.
        /// </summary>
        public static string НеУдалосьЗакрытьИлиДопечататьДокумент {
            get {
                return ResourceManager.GetString("НеУдалосьЗакрытьИлиДопечататьДокумент", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось записать вскрытие в базу.
        /// </summary>
        public static string НеУдалосьЗаписатьВскрытиеВБазу {
            get {
                return ResourceManager.GetString("НеУдалосьЗаписатьВскрытиеВБазу", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось изменить данные операции.
        /// </summary>
        public static string НеУдалосьИзменитьДанныеОперации {
            get {
                return ResourceManager.GetString("НеУдалосьИзменитьДанныеОперации", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось изменить данные шаблона.
        /// </summary>
        public static string НеУдалосьИзменитьДанныеШаблона {
            get {
                return ResourceManager.GetString("НеУдалосьИзменитьДанныеШаблона", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось изменить тип товара.
        /// </summary>
        public static string НеУдалосьИзменитьТипТовара {
            get {
                return ResourceManager.GetString("НеУдалосьИзменитьТипТовара", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось корректно завершить выгрузку товаров в весы.
        /// </summary>
        public static string НеУдалосьКорректноЗавершитьВыгрузкуТоваровВВесы {
            get {
                return ResourceManager.GetString("НеУдалосьКорректноЗавершитьВыгрузкуТоваровВВесы", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось обновить данные записи в справочнике.
        /// </summary>
        public static string НеУдалосьОбновитьДанныеЗаписиВСправочнике {
            get {
                return ResourceManager.GetString("НеУдалосьОбновитьДанныеЗаписиВСправочнике", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось обновить данные о рекламе в базе данных.
        /// </summary>
        public static string НеУдалосьОбновитьДанныеОРекламеВБазеДанных {
            get {
                return ResourceManager.GetString("НеУдалосьОбновитьДанныеОРекламеВБазеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось обновить данные слайда в базе данных.
        /// </summary>
        public static string НеУдалосьОбновитьДанныеСлайдаВБазеДанных {
            get {
                return ResourceManager.GetString("НеУдалосьОбновитьДанныеСлайдаВБазеДанных", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось обновить состояние.
        /// </summary>
        public static string НеУдалосьОбновитьСостояние {
            get {
                return ResourceManager.GetString("НеУдалосьОбновитьСостояние", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось отметить посещение для выбранного абонемента.
        /// </summary>
        public static string НеУдалосьОтметитьПосещениеДляВыбранногоАбонемента {
            get {
                return ResourceManager.GetString("НеУдалосьОтметитьПосещениеДляВыбранногоАбонемента", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось отправить сообщение.
        /// </summary>
        public static string НеУдалосьОтправитьСообщение {
            get {
                return ResourceManager.GetString("НеУдалосьОтправитьСообщение", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось отправить сообщение. Ответ сервиса: {0}.
        /// </summary>
        public static string НеУдалосьОтправитьСообщениеОтветСервиса {
            get {
                return ResourceManager.GetString("НеУдалосьОтправитьСообщениеОтветСервиса", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось передать текст на дисплей покупателя.
        /// </summary>
        public static string НеУдалосьПередатьТекстНаДисплейПокупателя {
            get {
                return ResourceManager.GetString("НеУдалосьПередатьТекстНаДисплейПокупателя", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось подключить сканер штрихкодов по WiFi - {0}.
        /// </summary>
        public static string НеУдалосьПодключитьСканерШтрихкодовПо {
            get {
                return ResourceManager.GetString("НеУдалосьПодключитьСканерШтрихкодовПо", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось получить баланс партнёра по номеру от сервиса Ягода..
        /// </summary>
        public static string НеУдалосьПолучитьБалансПартнёраПоНомеруОтСервисаЯгода {
            get {
                return ResourceManager.GetString("НеУдалосьПолучитьБалансПартнёраПоНомеруОтСервисаЯгода", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось получить данные от весов.
        /// </summary>
        public static string НеУдалосьПолучитьДанныеОтВесов {
            get {
                return ResourceManager.GetString("НеУдалосьПолучитьДанныеОтВесов", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось получить данные от сканнера штрихкодов по WiFi - {0}.
        /// </summary>
        public static string НеУдалосьПолучитьДанныеОтСканнераШтрихкодовПо {
            get {
                return ResourceManager.GetString("НеУдалосьПолучитьДанныеОтСканнераШтрихкодовПо", resourceCulture);
            }
        }
    }
}
