namespace LormeVan.Resources {
    public partial class Lang {

        public static string СМССервисДляОтправки {
            get {
                return ResourceManager.GetString("СМССервисДляОтправки", resourceCulture);
            }
        }
        
        public static string СнимокСКамеры {
            get {
                return ResourceManager.GetString("СнимокСКамеры", resourceCulture);
            }
        }
        
        public static string СНО {
            get {
                return ResourceManager.GetString("СНО", resourceCulture);
            }
        }
        
        public static string Снятие {
            get {
                return ResourceManager.GetString("Снятие", resourceCulture);
            }
        }
        
        public static string Снять {
            get {
                return ResourceManager.GetString("Снять", resourceCulture);
            }
        }
        
        public static string СнятьМарку {
            get {
                return ResourceManager.GetString("СнятьМарку", resourceCulture);
            }
        }
        
        public static string СнятьОтметкиСоВсехГрупп {
            get {
                return ResourceManager.GetString("СнятьОтметкиСоВсехГрупп", resourceCulture);
            }
        }
        
        public static string Собственник {
            get {
                return ResourceManager.GetString("Собственник", resourceCulture);
            }
        }
        
        public static string СовпаденийНеНайдено {
            get {
                return ResourceManager.GetString("СовпаденийНеНайдено", resourceCulture);
            }
        }
        
        public static string Соединение {
            get {
                return ResourceManager.GetString("Соединение", resourceCulture);
            }
        }
        
        public static string СоединениеСMSSQLServerУстановлено {
            get {
                return ResourceManager.GetString("СоединениеСMSSQLServerУстановлено", resourceCulture);
            }
        }
        
        public static string СоединениеСБазойДанныхУспешноУстановлено {
            get {
                return ResourceManager.GetString("СоединениеСБазойДанныхУспешноУстановлено", resourceCulture);
            }
        }
        
        public static string СозданаВалюта {
            get {
                return ResourceManager.GetString("СозданаВалюта", resourceCulture);
            }
        }
        
        public static string СозданаЕдиницаИзмерения {
            get {
                return ResourceManager.GetString("СозданаЕдиницаИзмерения", resourceCulture);
            }
        }
        
        public static string СозданаНоваяЗадача0 {
            get {
                return ResourceManager.GetString("СозданаНоваяЗадача0", resourceCulture);
            }
        }
        
        public static string СозданаНоваяРеклама {
            get {
                return ResourceManager.GetString("СозданаНоваяРеклама", resourceCulture);
            }
        }
        
        public static string СозданаНоваяХарактеристикаКТоваруС {
            get {
                return ResourceManager.GetString("СозданаНоваяХарактеристикаКТоваруС", resourceCulture);
            }
        }
        
        public static string СозданаОперацияБанкетНаПартнёра {
            get {
                return ResourceManager.GetString("СозданаОперацияБанкетНаПартнёра", resourceCulture);
            }
        }
        
        public static string СозданаОрганизация {
            get {
                return ResourceManager.GetString("СозданаОрганизация", resourceCulture);
            }
        }
        
        public static string Создание {
            get {
                return ResourceManager.GetString("Создание", resourceCulture);
            }
        }
        
        public static string СозданиеВалютыЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("СозданиеВалютыЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        public static string СозданиеЕдиницыИзмеренияЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("СозданиеЕдиницыИзмеренияЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        public static string СозданиеНовойБазыДанных {
            get {
                return ResourceManager.GetString("СозданиеНовойБазыДанных", resourceCulture);
            }
        }
        
        public static string СозданиеНовойБазыДанныхИПервичнаяНастройка {
            get {
                return ResourceManager.GetString("СозданиеНовойБазыДанныхИПервичнаяНастройка", resourceCulture);
            }
        }
        
        public static string СозданиеОбъектаЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("СозданиеОбъектаЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        public static string СозданиеОрганизацииЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("СозданиеОрганизацииЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        public static string СозданиеПартнёра {
            get {
                return ResourceManager.GetString("СозданиеПартнёра", resourceCulture);
            }
        }
        
        public static string СозданиеПартнёраЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("СозданиеПартнёраЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        public static string СозданиеПользователяЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("СозданиеПользователяЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        public static string СозданиеСтолаЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("СозданиеСтолаЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        public static string СозданиеТовараЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных {
            get {
                return ResourceManager.GetString("СозданиеТовараЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных", resourceCulture);
            }
        }
        
        public static string СозданиеУведомленияЗавершилосьНеУспешно {
            get {
                return ResourceManager.GetString("СозданиеУведомленияЗавершилосьНеУспешно", resourceCulture);
            }
        }
        
        public static string СозданиеХарактеристикВозможноТолькоИзМодуляПриемки {
            get {
                return ResourceManager.GetString("СозданиеХарактеристикВозможноТолькоИзМодуляПриемки", resourceCulture);
            }
        }
        
        public static string СозданиеШаблона {
            get {
                return ResourceManager.GetString("СозданиеШаблона", resourceCulture);
            }
        }
        
        public static string СозданКран {
            get {
                return ResourceManager.GetString("СозданКран", resourceCulture);
            }
        }
        
        public static string СозданНовыйЗаказ {
            get {
                return ResourceManager.GetString("СозданНовыйЗаказ", resourceCulture);
            }
        }
        
        public static string СозданОбъект {
            get {
                return ResourceManager.GetString("СозданОбъект", resourceCulture);
            }
        }
        
        public static string СозданоОборудование {
            get {
                return ResourceManager.GetString("СозданоОборудование", resourceCulture);
            }
        }
        
        public static string СозданоУведомление {
            get {
                return ResourceManager.GetString("СозданоУведомление", resourceCulture);
            }
        }
        
        public static string СозданПартнёр {
            get {
                return ResourceManager.GetString("СозданПартнёр", resourceCulture);
            }
        }
        
        public static string СозданПользователь {
            get {
                return ResourceManager.GetString("СозданПользователь", resourceCulture);
            }
        }
        
        public static string СозданСлайдДляРекламнойКомпании {
            get {
                return ResourceManager.GetString("СозданСлайдДляРекламнойКомпании", resourceCulture);
            }
        }
        
        public static string СозданСтол {
            get {
                return ResourceManager.GetString("СозданСтол", resourceCulture);
            }
        }
        
        public static string СозданТоварCIDКодИмя {
            get {
                return ResourceManager.GetString("СозданТоварCIDКодИмя", resourceCulture);
            }
        }
        
        public static string СозданШаблонМеню {
            get {
                return ResourceManager.GetString("СозданШаблонМеню", resourceCulture);
            }
        }
        
        public static string Создать10Столов {
            get {
                return ResourceManager.GetString("Создать10Столов", resourceCulture);
            }
        }
        
        public static string СоздатьБазуДанных {
            get {
                return ResourceManager.GetString("СоздатьБазуДанных", resourceCulture);
            }
        }
        
        public static string СоздатьГруппу {
            get {
                return ResourceManager.GetString("СоздатьГруппу", resourceCulture);
            }
        }
        
        public static string СоздатьНаОсновании {
            get {
                return ResourceManager.GetString("СоздатьНаОсновании", resourceCulture);
            }
        }
        
        public static string СоздатьНовыйШаблонСУказаннымИменем {
            get {
                return ResourceManager.GetString("СоздатьНовыйШаблонСУказаннымИменем", resourceCulture);
            }
        }
        
        public static string СоздатьОперацию {
            get {
                return ResourceManager.GetString("СоздатьОперацию", resourceCulture);
            }
        }
        
        public static string СоздатьПартнераИВыбрать {
            get {
                return ResourceManager.GetString("СоздатьПартнераИВыбрать", resourceCulture);
            }
        }
        
        public static string СоздатьПодгруппу {
            get {
                return ResourceManager.GetString("СоздатьПодгруппу", resourceCulture);
            }
        }
        
        public static string СоздатьХарактеристику {
            get {
                return ResourceManager.GetString("СоздатьХарактеристику", resourceCulture);
            }
        }
        
        public static string Сокращённое {
            get {
                return ResourceManager.GetString("Сокращённое", resourceCulture);
            }
        }
        
        public static string СокращённоеНаименованиеДублируется {
            get {
                return ResourceManager.GetString("СокращённоеНаименованиеДублируется", resourceCulture);
            }
        }
        
        public static string СокращённоеНаименованиеНеУказано {
            get {
                return ResourceManager.GetString("СокращённоеНаименованиеНеУказано", resourceCulture);
            }
        }
        
        public static string СолнцеПустыни {
            get {
                return ResourceManager.GetString("СолнцеПустыни", resourceCulture);
            }
        }
        
        public static string Сообщение {
            get {
                return ResourceManager.GetString("Сообщение", resourceCulture);
            }
        }
        
        public static string СообщениеВТехподдержку {
            get {
                return ResourceManager.GetString("СообщениеВТехподдержку", resourceCulture);
            }
        }
        
        public static string СообщениеОтправленоУспешно {
            get {
                return ResourceManager.GetString("СообщениеОтправленоУспешно", resourceCulture);
            }
        }
        
        public static string СообщениеСлишкомМногоКнопокТоваровДляЗапускаФронта {
            get {
                return ResourceManager.GetString("СообщениеСлишкомМногоКнопокТоваровДляЗапускаФронта", resourceCulture);
            }
        }
        
        public static string Составляющие {
            get {
                return ResourceManager.GetString("Составляющие", resourceCulture);
            }
        }
        
        public static string СоставляющиеИлиРецепты {
            get {
                return ResourceManager.GetString("СоставляющиеИлиРецепты", resourceCulture);
            }
        }
        
        public static string СостоянияRNОжиданиеДействийПользователя {
            get {
                return ResourceManager.GetString("СостоянияRNОжиданиеДействийПользователя", resourceCulture);
            }
        }
        
        public static string Сохранение {
            get {
                return ResourceManager.GetString("Сохранение", resourceCulture);
            }
        }
        
        public static string СохранениеНевозможноВесНеМожетБытьНулевым {
            get {
                return ResourceManager.GetString("СохранениеНевозможноВесНеМожетБытьНулевым", resourceCulture);
            }
        }
        
        public static string СохранениеНеВозможноДанноеУстройствоНеПоддерживаетПодключениеПоUSB {
            get {
                return ResourceManager.GetString("СохранениеНеВозможноДанноеУстройствоНеПоддерживаетПодключениеПоUSB", resourceCulture);
            }
        }
        
        public static string СохранениеНеВозможноДанноеУстройствоНеПоддерживаетСоединениеПоUSB {
            get {
                return ResourceManager.GetString("СохранениеНеВозможноДанноеУстройствоНеПоддерживаетСоединениеПоUSB", resourceCulture);
            }
        }
        
        public static string СохранениеНеВозможноДляРедактированияДокументаПереведитеЕгоВЧерновик {
            get {
                return ResourceManager.GetString("СохранениеНеВозможноДляРедактированияДокументаПереведитеЕгоВЧерновик", resourceCulture);
            }
        }
        
        public static string СохранениеНеВозможноДокументПереоценкиДоступенТолькоДляПросмотра {
            get {
                return ResourceManager.GetString("СохранениеНеВозможноДокументПереоценкиДоступенТолькоДляПросмотра", resourceCulture);
            }
        }
        
        public static string СохранениеНевозможноНеВыполненПоискТовараИлиТоварНеНайден {
            get {
                return ResourceManager.GetString("СохранениеНевозможноНеВыполненПоискТовараИлиТоварНеНайден", resourceCulture);
            }
        }
        
        public static string СохранениеНеВозможноНетДоступныхCOMПортов {
            get {
                return ResourceManager.GetString("СохранениеНеВозможноНетДоступныхCOMПортов", resourceCulture);
            }
        }
        
        public static string СохранениеНевозможноШтрихкодПустойИлиИмеетНедопустимуюДлину {
            get {
                return ResourceManager.GetString("СохранениеНевозможноШтрихкодПустойИлиИмеетНедопустимуюДлину", resourceCulture);
            }
        }
        
        public static string СохранениеОперации {
            get {
                return ResourceManager.GetString("СохранениеОперации", resourceCulture);
            }
        }
        
        public static string СохраненИПроведёнДокументДляОбъекта {
            get {
                return ResourceManager.GetString("СохраненИПроведёнДокументДляОбъекта", resourceCulture);
            }
        }
        
        public static string СохраненыНастройкиДляГорячихКлавиш {
            get {
                return ResourceManager.GetString("СохраненыНастройкиДляГорячихКлавиш", resourceCulture);
            }
        }
        
        public static string СохранитьВЧерновик {
            get {
                return ResourceManager.GetString("СохранитьВЧерновик", resourceCulture);
            }
        }
        
        public static string СохранитьИЗакрыть {
            get {
                return ResourceManager.GetString("СохранитьИЗакрыть", resourceCulture);
            }
        }
        
        public static string СохранитьИПровести {
            get {
                return ResourceManager.GetString("СохранитьИПровести", resourceCulture);
            }
        }
        
        public static string СохранитьТоварБезЗакрытияОкна {
            get {
                return ResourceManager.GetString("СохранитьТоварБезЗакрытияОкна", resourceCulture);
            }
        }
        
        public static string СочетаниеКлавиш {
            get {
                return ResourceManager.GetString("СочетаниеКлавиш", resourceCulture);
            }
        }
        
        public static string СочетаниеКлавишДля {
            get {
                return ResourceManager.GetString("СочетаниеКлавишДля", resourceCulture);
            }
        }
        
        public static string СпасибоNзаПокупку {
            get {
                return ResourceManager.GetString("СпасибоNзаПокупку", resourceCulture);
            }
        }
        
        public static string СпасибоЗаПокупкуПриходитеСнова {
            get {
                return ResourceManager.GetString("СпасибоЗаПокупкуПриходитеСнова", resourceCulture);
            }
        }
        
        public static string Специальные {
            get {
                return ResourceManager.GetString("Специальные", resourceCulture);
            }
        }
        
        public static string СписокПоПервымСимволам {
            get {
                return ResourceManager.GetString("СписокПоПервымСимволам", resourceCulture);
            }
        }
        
        public static string СписокСВыбраннымиТоварамиБудетОчищенЖелаетеПродолжить {
            get {
                return ResourceManager.GetString("СписокСВыбраннымиТоварамиБудетОчищенЖелаетеПродолжить", resourceCulture);
            }
        }
        
        public static string СписокСЦенойКолВомПоПервымСимволам {
            get {
                return ResourceManager.GetString("СписокСЦенойКолВомПоПервымСимволам", resourceCulture);
            }
        }
        
        public static string СписокСЦенойКолВомПоСовпадению {
            get {
                return ResourceManager.GetString("СписокСЦенойКолВомПоСовпадению", resourceCulture);
            }
        }
        
        public static string СПоиском {
            get {
                return ResourceManager.GetString("СПоиском", resourceCulture);
            }
        }
        
        public static string Справа {
            get {
                return ResourceManager.GetString("Справа", resourceCulture);
            }
        }
        
        public static string Справка {
            get {
                return ResourceManager.GetString("Справка", resourceCulture);
            }
        }
        
        public static string Справочная {
            get {
                return ResourceManager.GetString("Справочная", resourceCulture);
            }
        }
        
        public static string Справочник {
            get {
                return ResourceManager.GetString("Справочник", resourceCulture);
            }
        }
        
        public static string СправочникаТоваров {
            get {
                return ResourceManager.GetString("СправочникаТоваров", resourceCulture);
            }
        }
        
        public static string СправочникБудетЗакрытИДанныеНеПопадутВОперацию {
            get {
                return ResourceManager.GetString("СправочникБудетЗакрытИДанныеНеПопадутВОперацию", resourceCulture);
            }
        }
        
        public static string Справочники {
            get {
                return ResourceManager.GetString("Справочники", resourceCulture);
            }
        }
        
        public static string СправочникОстанетсяОткрытымИВыСможетеПодтвердитьПереносПозицийВОперацию {
            get {
                return ResourceManager.GetString("СправочникОстанетсяОткрытымИВыСможетеПодтвердитьПереносПозицийВОперацию", resourceCulture);
            }
        }
        
        public static string СредняяЧастьDetails {
            get {
                return ResourceManager.GetString("СредняяЧастьDetails", resourceCulture);
            }
        }
        
        public static string СредняяЧастьDetailsТС0ДС1С2 {
            get {
                return ResourceManager.GetString("СредняяЧастьDetailsТС0ДС1С2", resourceCulture);
            }
        }
        
        public static string СрокГодности {
            get {
                return ResourceManager.GetString("СрокГодности", resourceCulture);
            }
        }
        
        public static string СрокГодностиДней {
            get {
                return ResourceManager.GetString("СрокГодностиДней", resourceCulture);
            }
        }
        
        public static string СрокДействия {
            get {
                return ResourceManager.GetString("СрокДействия", resourceCulture);
            }
        }
        
        public static string СрокиГодности {
            get {
                return ResourceManager.GetString("СрокиГодности", resourceCulture);
            }
        }
        
        public static string Ставка {
            get {
                return ResourceManager.GetString("Ставка", resourceCulture);
            }
        }
        
        public static string СтавкаНДС {
            get {
                return ResourceManager.GetString("СтавкаНДС", resourceCulture);
            }
        }
        
        public static string Стандартная {
            get {
                return ResourceManager.GetString("Стандартная", resourceCulture);
            }
        }
        
        public static string СтандартнаяСФономТекста {
            get {
                return ResourceManager.GetString("СтандартнаяСФономТекста", resourceCulture);
            }
        }
        
        public static string Стандартное {
            get {
                return ResourceManager.GetString("Стандартное", resourceCulture);
            }
        }
        
        public static string Стандартный {
            get {
                return ResourceManager.GetString("Стандартный", resourceCulture);
            }
        }
        
        public static string СтандартныйСИзбраннымиТоварами {
            get {
                return ResourceManager.GetString("СтандартныйСИзбраннымиТоварами", resourceCulture);
            }
        }
        
        public static string СтатусДокументаНеРаспознанОплатаНеВозможна {
            get {
                return ResourceManager.GetString("СтатусДокументаНеРаспознанОплатаНеВозможна", resourceCulture);
            }
        }
        
        public static string СтатусДокументаНеРаспознанРедактированиеНеВозможно {
            get {
                return ResourceManager.GetString("СтатусДокументаНеРаспознанРедактированиеНеВозможно", resourceCulture);
            }
        }
        
        public static string Стол {
            get {
                return ResourceManager.GetString("Стол", resourceCulture);
            }
        }
        
        public static string СтолНеБылВыбранБудетВыполненоОткрытиеОкнаДляВыбораСтола {
            get {
                return ResourceManager.GetString("СтолНеБылВыбранБудетВыполненоОткрытиеОкнаДляВыбораСтола", resourceCulture);
            }
        }
        
        public static string СтолУдалён {
            get {
                return ResourceManager.GetString("СтолУдалён", resourceCulture);
            }
        }
        
        public static string СтолыНаКоторыхИграют {
            get {
                return ResourceManager.GetString("СтолыНаКоторыхИграют", resourceCulture);
            }
        }
        
        public static string СтолыНаУборке {
            get {
                return ResourceManager.GetString("СтолыНаУборке", resourceCulture);
            }
        }
        
        public static string СтремимсяКЦели {
            get {
                return ResourceManager.GetString("СтремимсяКЦели", resourceCulture);
            }
        }
        
        public static string Строк {
            get {
                return ResourceManager.GetString("Строк", resourceCulture);
            }
        }
        
        public static string СтрокКолВо {
            get {
                return ResourceManager.GetString("СтрокКолВо", resourceCulture);
            }
        }
        
        public static string СтТь {
            get {
                return ResourceManager.GetString("СтТь", resourceCulture);
            }
        }
        
        public static string СтТьБезНДС {
            get {
                return ResourceManager.GetString("СтТьБезНДС", resourceCulture);
            }
        }
        
        public static string СтТьПрихИлиПрод {
            get {
                return ResourceManager.GetString("СтТьПрихИлиПрод", resourceCulture);
            }
        }
        
        public static string СтТьСпец {
            get {
                return ResourceManager.GetString("СтТьСпец", resourceCulture);
            }
        }
        
        public static string Сумма {
            get {
                return ResourceManager.GetString("Сумма", resourceCulture);
            }
        }
        
        public static string СуммаДокумента {
            get {
                return ResourceManager.GetString("СуммаДокумента", resourceCulture);
            }
        }
        
        public static string СуммаДокументаБезУчётаСкидки {
            get {
                return ResourceManager.GetString("СуммаДокументаБезУчётаСкидки", resourceCulture);
            }
        }
        
        public static string СуммаДокументаБольшеЧемСуммаОплаты {
            get {
                return ResourceManager.GetString("СуммаДокументаБольшеЧемСуммаОплаты", resourceCulture);
            }
        }
        
        public static string СуммаДокументаБольшеЧемСуммаОплатыЖелаетеПровестиОплатуКакЗадолженность {
            get {
                return ResourceManager.GetString("СуммаДокументаБольшеЧемСуммаОплатыЖелаетеПровестиОплатуКакЗадолженность", resourceCulture);
            }
        }
        
        public static string СуммаДокументаСУчётомСкидки {
            get {
                return ResourceManager.GetString("СуммаДокументаСУчётомСкидки", resourceCulture);
            }
        }
        
        public static string СуммаЗначение {
            get {
                return ResourceManager.GetString("СуммаЗначение", resourceCulture);
            }
        }
        
        public static string СуммаНачисленнойПредоплаты {
            get {
                return ResourceManager.GetString("СуммаНачисленнойПредоплаты", resourceCulture);
            }
        }
        
        public static string СуммаНДС {
            get {
                return ResourceManager.GetString("СуммаНДС", resourceCulture);
            }
        }
        
        public static string СуммаНеМожетБытьНулевой {
            get {
                return ResourceManager.GetString("СуммаНеМожетБытьНулевой", resourceCulture);
            }
        }
        
        public static string СуммаПоТовару {
            get {
                return ResourceManager.GetString("СуммаПоТовару", resourceCulture);
            }
        }
        
        public static string СуммаПоТоваруБезСкидки {
            get {
                return ResourceManager.GetString("СуммаПоТоваруБезСкидки", resourceCulture);
            }
        }
        
        public static string СуммаПредоплатНаБалансеДоОплаты {
            get {
                return ResourceManager.GetString("СуммаПредоплатНаБалансеДоОплаты", resourceCulture);
            }
        }
        
        public static string СуммаПредоплатПослеОплаты {
            get {
                return ResourceManager.GetString("СуммаПредоплатПослеОплаты", resourceCulture);
            }
        }
        
        public static string СуммаПриходные {
            get {
                return ResourceManager.GetString("СуммаПриходные", resourceCulture);
            }
        }
        
        public static string СуммаПриходныеЗначение {
            get {
                return ResourceManager.GetString("СуммаПриходныеЗначение", resourceCulture);
            }
        }
        
        public static string СуммаПродажныеЗначение {
            get {
                return ResourceManager.GetString("СуммаПродажныеЗначение", resourceCulture);
            }
        }
        
        public static string СуммаРозничные {
            get {
                return ResourceManager.GetString("СуммаРозничные", resourceCulture);
            }
        }
        
        public static string СуммаТоваровВЧеке {
            get {
                return ResourceManager.GetString("СуммаТоваровВЧеке", resourceCulture);
            }
        }
        
        public static string СуммирующиесяСтолбцы {
            get {
                return ResourceManager.GetString("СуммирующиесяСтолбцы", resourceCulture);
            }
        }
        
        public static string СуммоваяСкидка {
            get {
                return ResourceManager.GetString("СуммоваяСкидка", resourceCulture);
            }
        }
        
        public static string СуперПользователь {
            get {
                return ResourceManager.GetString("СуперПользователь", resourceCulture);
            }
        }
        
        public static string Сформировать {
            get {
                return ResourceManager.GetString("Сформировать", resourceCulture);
            }
        }
        
        public static string Схема {
            get {
                return ResourceManager.GetString("Схема", resourceCulture);
            }
        }
        
        public static string СчётНа {
            get {
                return ResourceManager.GetString("СчётНа", resourceCulture);
            }
        }
        
        public static string СчитаемЗвёзды {
            get {
                return ResourceManager.GetString("СчитаемЗвёзды", resourceCulture);
            }
        }
        
        public static string Табак {
            get {
                return ResourceManager.GetString("Табак", resourceCulture);
            }
        }
        
        public static string Таблица {
            get {
                return ResourceManager.GetString("Таблица", resourceCulture);
            }
        }
        
        public static string Таймаут {
            get {
                return ResourceManager.GetString("Таймаут", resourceCulture);
            }
        }
        
        public static string Тариф {
            get {
                return ResourceManager.GetString("Тариф", resourceCulture);
            }
        }
        
        public static string Текст {
            get {
                return ResourceManager.GetString("Текст", resourceCulture);
            }
        }
        
        public static string ТекстДляЗакрытойКассы {
            get {
                return ResourceManager.GetString("ТекстДляЗакрытойКассы", resourceCulture);
            }
        }
        
        public static string ТекущаяВерсияMSSQLНеСовместимаСПрограммойДопустимаяВерсияДляИспользованияMSSQL2008R2ИВыше {
            get {
                return ResourceManager.GetString("ТекущаяВерсияMSSQLНеСовместимаСПрограммойДопустимаяВерсияДляИспользованияMSSQL2008R2ИВыше" +
                        "", resourceCulture);
            }
        }
        
        public static string ТекущаяВерсияБазыДанныхСтаршеПоддерживаемойПрограммойВерсии {
            get {
                return ResourceManager.GetString("ТекущаяВерсияБазыДанныхСтаршеПоддерживаемойПрограммойВерсии", resourceCulture);
            }
        }
        
        public static string ТекущаяЦена {
            get {
                return ResourceManager.GetString("ТекущаяЦена", resourceCulture);
            }
        }
        
        public static string ТекущемуКлиенту {
            get {
                return ResourceManager.GetString("ТекущемуКлиенту", resourceCulture);
            }
        }
        
        public static string Текущий {
            get {
                return ResourceManager.GetString("Текущий", resourceCulture);
            }
        }
        
        public static string ТекущийКлиент {
            get {
                return ResourceManager.GetString("ТекущийКлиент", resourceCulture);
            }
        }
        
        public static string ТекущийКонсультант {
            get {
                return ResourceManager.GetString("ТекущийКонсультант", resourceCulture);
            }
        }
        
        public static string ТекущийОбъект {
            get {
                return ResourceManager.GetString("ТекущийОбъект", resourceCulture);
            }
        }
        
        public static string ТекущийПользователь {
            get {
                return ResourceManager.GetString("ТекущийПользователь", resourceCulture);
            }
        }
        
        public static string Тема {
            get {
                return ResourceManager.GetString("Тема", resourceCulture);
            }
        }
        
        public static string ТемаИнтерфейса {
            get {
                return ResourceManager.GetString("ТемаИнтерфейса", resourceCulture);
            }
        }
        
        public static string Терминал {
            get {
                return ResourceManager.GetString("Терминал", resourceCulture);
            }
        }
        
        public static string Тест {
            get {
                return ResourceManager.GetString("Тест", resourceCulture);
            }
        }
        
        public static string ТестированиеSMTP {
            get {
                return ResourceManager.GetString("ТестированиеSMTP", resourceCulture);
            }
        }
        
        public static string ТестоваяГруппа {
            get {
                return ResourceManager.GetString("ТестоваяГруппа", resourceCulture);
            }
        }
        
        public static string ТестовоеПисьмоДляПроверкиSMTP {
            get {
                return ResourceManager.GetString("ТестовоеПисьмоДляПроверкиSMTP", resourceCulture);
            }
        }
        
        public static string ТестовыйТовар {
            get {
                return ResourceManager.GetString("ТестовыйТовар", resourceCulture);
            }
        }
        
        public static string ТестСоединения {
            get {
                return ResourceManager.GetString("ТестСоединения", resourceCulture);
            }
        }
        
        public static string ТехникоТехнологическаяКарта {
            get {
                return ResourceManager.GetString("ТехникоТехнологическаяКарта", resourceCulture);
            }
        }
        
        public static string ТехнологическаяКарта {
            get {
                return ResourceManager.GetString("ТехнологическаяКарта", resourceCulture);
            }
        }
        
        public static string Тип {
            get {
                return ResourceManager.GetString("Тип", resourceCulture);
            }
        }
        
        public static string ТипДанногоТовараНеЯвляетсяТоварСХарактеристикойХотитеИзменитьТипИСоздатьХарактеристику {
            get {
                return ResourceManager.GetString("ТипДанногоТовараНеЯвляетсяТоварСХарактеристикойХотитеИзменитьТипИСоздатьХарактеристику" +
                        "", resourceCulture);
            }
        }
        
        public static string ТипДокументаНеНайденВСправочникеПечатьНевозможна {
            get {
                return ResourceManager.GetString("ТипДокументаНеНайденВСправочникеПечатьНевозможна", resourceCulture);
            }
        }
        
        public static string ТипДокументаНеНайденВСправочникеСохранениеОтменено {
            get {
                return ResourceManager.GetString("ТипДокументаНеНайденВСправочникеСохранениеОтменено", resourceCulture);
            }
        }
        
        public static string ТипОперации {
            get {
                return ResourceManager.GetString("ТипОперации", resourceCulture);
            }
        }
        
        public static string ТипОплаты {
            get {
                return ResourceManager.GetString("ТипОплаты", resourceCulture);
            }
        }
        
        public static string ТипОплатыДляФронта {
            get {
                return ResourceManager.GetString("ТипОплатыДляФронта", resourceCulture);
            }
        }
        
        public static string ТипПодключения {
            get {
                return ResourceManager.GetString("ТипПодключения", resourceCulture);
            }
        }
        
        public static string ТипХарактеристики {
            get {
                return ResourceManager.GetString("ТипХарактеристики", resourceCulture);
            }
        }
        
        public static string ТипЧека {
            get {
                return ResourceManager.GetString("ТипЧека", resourceCulture);
            }
        }
        
        public static string ТипыСвойств {
            get {
                return ResourceManager.GetString("ТипыСвойств", resourceCulture);
            }
        }
        
        public static string Товар {
            get {
                return ResourceManager.GetString("Товар", resourceCulture);
            }
        }
        
        public static string ТоварCХарактеристиками {
            get {
                return ResourceManager.GetString("ТоварCХарактеристиками", resourceCulture);
            }
        }
        
        public static string ТоварБезИмени {
            get {
                return ResourceManager.GetString("ТоварБезИмени", resourceCulture);
            }
        }
        
        public static string ТоварБезИмениШтрихкод {
            get {
                return ResourceManager.GetString("ТоварБезИмениШтрихкод", resourceCulture);
            }
        }
        
        public static string ТоварДобавленАвтоматически {
            get {
                return ResourceManager.GetString("ТоварДобавленАвтоматически", resourceCulture);
            }
        }
        
        public static string ТоварДобавленВЧекКоличествеВТекущейСтроке {
            get {
                return ResourceManager.GetString("ТоварДобавленВЧекКоличествеВТекущейСтроке", resourceCulture);
            }
        }
    }
}
