namespace LormeVan.Resources {
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    public partial class Lang {
        
        public static string ДляВашегоПользователяЗапрещеноМенятьПродажнуюЦенуВОперации {
            get {
                return ResourceManager.GetString("ДляВашегоПользователяЗапрещеноМенятьПродажнуюЦенуВОперации", resourceCulture);
            }
        }
        
        public static string ДляВыбранногоТовараМожноВыбратьЕгоХарактеристикиДанныеПоВыбраннойХарактеристикеМожноИспользоватьВШаблонеЭтикетки {
            get {
                return ResourceManager.GetString("ДляВыбранногоТовараМожноВыбратьЕгоХарактеристикиДанныеПоВыбраннойХарактеристикеМожноИсп" +
                        "ользоватьВШаблонеЭтикетки", resourceCulture);
            }
        }
        
        public static string ДляДанногоДокументаНетВсехНеобходимыхДанныхИлиДокументСодержитОшибкиПечатьНеВозможнаВыМожетеОтредактироватьДокументЧерезДизайнер {
            get {
                return ResourceManager.GetString("ДляДанногоДокументаНетВсехНеобходимыхДанныхИлиДокументСодержитОшибкиПечатьНеВозможнаВыМо" +
                        "жетеОтредактироватьДокументЧерезДизайнер", resourceCulture);
            }
        }
        
        public static string ДляДанногоЗначенияНеПредусмотренноМассовоеИзменение {
            get {
                return ResourceManager.GetString("ДляДанногоЗначенияНеПредусмотренноМассовоеИзменение", resourceCulture);
            }
        }
        
        public static string ДляДанногоТовараНевозможноУказатьДробноеКоличество {
            get {
                return ResourceManager.GetString("ДляДанногоТовараНевозможноУказатьДробноеКоличество", resourceCulture);
            }
        }
        
        public static string ДляДанногоТовараОбязательноТребуетсяПросканироватьАкцизныйШтрихкодИлиМарку {
            get {
                return ResourceManager.GetString("ДляДанногоТовараОбязательноТребуетсяПросканироватьАкцизныйШтрихкодИлиМарку", resourceCulture);
            }
        }
        
        public static string ДляДанногоУстройстваНетНастроекДрайвераДаИТакоеБывает {
            get {
                return ResourceManager.GetString("ДляДанногоУстройстваНетНастроекДрайвераДаИТакоеБывает", resourceCulture);
            }
        }
        
        public static string ДляДаннойОперацииОплатаНеТребуется {
            get {
                return ResourceManager.GetString("ДляДаннойОперацииОплатаНеТребуется", resourceCulture);
            }
        }
        
        public static string ДляДаннойЭтикеткиНетВсехНеобходимыхДанныхИлиЭтикеткаСодержитОшибкиПечатьНеВозможнаВыМожетеОтредактироватьЭтикетуЧерезДизайнер {
            get {
                return ResourceManager.GetString("ДляДаннойЭтикеткиНетВсехНеобходимыхДанныхИлиЭтикеткаСодержитОшибкиПечатьНеВозможнаВыМожете" +
                        "ОтредактироватьЭтикетуЧерезДизайнер", resourceCulture);
            }
        }
        
        public static string ДляЗаказаВыданПречекИзменениеЗаказаЗапрещено {
            get {
                return ResourceManager.GetString("ДляЗаказаВыданПречекИзменениеЗаказаЗапрещено", resourceCulture);
            }
        }
        
        public static string ДляЗаписиНастроекМожетПотребоватьсяЗапускПрограммыИлиДрайвераШтрихаОтИмениАдминистратораДрайверИспользуетЗаписьНастроекЛогическихУстройствВРеестр {
            get {
                return ResourceManager.GetString("ДляЗаписиНастроекМожетПотребоватьсяЗапускПрограммыИлиДрайвераШтрихаОтИмениАдминистратораД" +
                        "райверИспользуетЗаписьНастроекЛогическихУстройствВРеестр", resourceCulture);
            }
        }
        
        public static string ДляИзмененияЦенВыбраныГруппыТоваровСоСледующимиID {
            get {
                return ResourceManager.GetString("ДляИзмененияЦенВыбраныГруппыТоваровСоСледующимиID", resourceCulture);
            }
        }
        
        public static string ДляИзмененияЦенГруппыНеУказаныЦеныБудутИзмененыДляВсехТоваров {
            get {
                return ResourceManager.GetString("ДляИзмененияЦенГруппыНеУказаныЦеныБудутИзмененыДляВсехТоваров", resourceCulture);
            }
        }
        
        public static string ДляИзмененияЦенГруппыНеУказаныЦеныБудутИзмененыДляТоваровИзОперации {
            get {
                return ResourceManager.GetString("ДляИзмененияЦенГруппыНеУказаныЦеныБудутИзмененыДляТоваровИзОперации", resourceCulture);
            }
        }
        
        public static string ДляМаркируемойПродукцииНеВозможноРучноеИзменениеКоличества {
            get {
                return ResourceManager.GetString("ДляМаркируемойПродукцииНеВозможноРучноеИзменениеКоличества", resourceCulture);
            }
        }
        
        public static string ДляОбновленияДанныхЗакройтеИСноваОткройтеСправочникТоваров {
            get {
                return ResourceManager.GetString("ДляОбновленияДанныхЗакройтеИСноваОткройтеСправочникТоваров", resourceCulture);
            }
        }
        
        public static string ДляПартнёраПоУмолчаниюНеВозможноНачислениеБонусов {
            get {
                return ResourceManager.GetString("ДляПартнёраПоУмолчаниюНеВозможноНачислениеБонусов", resourceCulture);
            }
        }
        
        public static string ДляПечати {
            get {
                return ResourceManager.GetString("ДляПечати", resourceCulture);
            }
        }
        
        public static string ДляПечатиЦенникиИлиЭтикеткиТоварБудетСохраненЖелаетеПродолжить {
            get {
                return ResourceManager.GetString("ДляПечатиЦенникиИлиЭтикеткиТоварБудетСохраненЖелаетеПродолжить", resourceCulture);
            }
        }
        
        public static string ДляПодключенияКУстройствуВыберитеТипПодключенияИУкажитеПортСкоростьIPАдресВЗависимостиОтПодключения {
            get {
                return ResourceManager.GetString("ДляПодключенияКУстройствуВыберитеТипПодключенияИУкажитеПортСкоростьIPАдресВЗависимостиОтПод" +
                        "ключения", resourceCulture);
            }
        }
        
        public static string ДляПолученияБалансаДляOlegonТребуетсяУказатьAPIКлюч {
            get {
                return ResourceManager.GetString("ДляПолученияБалансаДляOlegonТребуетсяУказатьAPIКлюч", resourceCulture);
            }
        }
        
        public static string ДляПримененияНастроекПриложениеБудетПерезапущеноЕслиПриложениеНеПерезапустилосьСамоВыполнитеЗапускСамостоятельно {
            get {
                return ResourceManager.GetString("ДляПримененияНастроекПриложениеБудетПерезапущеноЕслиПриложениеНеПерезапустилосьСамоВыполнит" +
                        "еЗапускСамостоятельно", resourceCulture);
            }
        }
        
        public static string ДляПримененияСтиляКолонкиТребуетсяПерезапускаФронтЧасти {
            get {
                return ResourceManager.GetString("ДляПримененияСтиляКолонкиТребуетсяПерезапускаФронтЧасти", resourceCulture);
            }
        }
        
        public static string ДляПроведенияВыбранногоТипаДокументаОткройтеЕгоИНажмитеКнопкуСохранитьИПровести {
            get {
                return ResourceManager.GetString("ДляПроведенияВыбранногоТипаДокументаОткройтеЕгоИНажмитеКнопкуСохранитьИПровести", resourceCulture);
            }
        }
        
        public static string ДляТовараСХарактеристикойДолжнаБытьОбязательноДобавленаКакМинимумОднаХарактеристика {
            get {
                return ResourceManager.GetString("ДляТовараСХарактеристикойДолжнаБытьОбязательноДобавленаКакМинимумОднаХарактеристика", resourceCulture);
            }
        }
        
        public static string ДляТоваровНеУказанНиОдинТег {
            get {
                return ResourceManager.GetString("ДляТоваровНеУказанНиОдинТег", resourceCulture);
            }
        }
        
        public static string Дней {
            get {
                return ResourceManager.GetString("Дней", resourceCulture);
            }
        }
        
        public static string ДниНедели {
            get {
                return ResourceManager.GetString("ДниНедели", resourceCulture);
            }
        }
        
        public static string До {
            get {
                return ResourceManager.GetString("До", resourceCulture);
            }
        }
        
        public static string Добавить {
            get {
                return ResourceManager.GetString("Добавить", resourceCulture);
            }
        }
        
        public static string ДобавитьРецепт {
            get {
                return ResourceManager.GetString("ДобавитьРецепт", resourceCulture);
            }
        }
        
        public static string ДобавитьТоварВОперацию {
            get {
                return ResourceManager.GetString("ДобавитьТоварВОперацию", resourceCulture);
            }
        }
        
        public static string ДобавитьТовары {
            get {
                return ResourceManager.GetString("ДобавитьТовары", resourceCulture);
            }
        }
        
        public static string ДобавитьХарактеристику {
            get {
                return ResourceManager.GetString("ДобавитьХарактеристику", resourceCulture);
            }
        }
        
        public static string Добавление {
            get {
                return ResourceManager.GetString("Добавление", resourceCulture);
            }
        }
        
        public static string ДобавлениеИИзменениеАналоговДляТовара {
            get {
                return ResourceManager.GetString("ДобавлениеИИзменениеАналоговДляТовара", resourceCulture);
            }
        }
        
        public static string ДобавлениеИИзменениеИнгредиентовВРецепт {
            get {
                return ResourceManager.GetString("ДобавлениеИИзменениеИнгредиентовВРецепт", resourceCulture);
            }
        }
        
        public static string ДобавлениеИИзменениеМодификаторовДляТовара {
            get {
                return ResourceManager.GetString("ДобавлениеИИзменениеМодификаторовДляТовара", resourceCulture);
            }
        }
        
        public static string ДобавлениеИРедактированиеХарактеристикТовара {
            get {
                return ResourceManager.GetString("ДобавлениеИРедактированиеХарактеристикТовара", resourceCulture);
            }
        }
        
        public static string ДобавлениеМаркиУчаствовавшейВОперацияхЗапрещено {
            get {
                return ResourceManager.GetString("ДобавлениеМаркиУчаствовавшейВОперацияхЗапрещено", resourceCulture);
            }
        }
        
        public static string ДобавлениеСтолов {
            get {
                return ResourceManager.GetString("ДобавлениеСтолов", resourceCulture);
            }
        }
        
        public static string ДобавленоТоваровВОперациюПриЗаполненииПоМинимальномуКоличеству {
            get {
                return ResourceManager.GetString("ДобавленоТоваровВОперациюПриЗаполненииПоМинимальномуКоличеству", resourceCulture);
            }
        }
        
        public static string ДобавленТоварКШаблонуМеню {
            get {
                return ResourceManager.GetString("ДобавленТоварКШаблонуМеню", resourceCulture);
            }
        }
        
        public static string ДобавленыТоварыВОперациюИзКэша {
            get {
                return ResourceManager.GetString("ДобавленыТоварыВОперациюИзКэша", resourceCulture);
            }
        }
        
        public static string ДоброПожаловать {
            get {
                return ResourceManager.GetString("ДоброПожаловать", resourceCulture);
            }
        }
        
        public static string Договора {
            get {
                return ResourceManager.GetString("Договора", resourceCulture);
            }
        }
        
        public static string ДождитесьПожалуйстаЗапускаПриложенияУдаленногоДоступаИПослеПредоставьтеДанныеНеобходимыеДляПодключенияНапримерIDИПароль {
            get {
                return ResourceManager.GetString("ДождитесьПожалуйстаЗапускаПриложенияУдаленногоДоступаИПослеПредоставьтеДанныеНеобходимые" +
                        "ДляПодключенияНапримерIDИПароль", resourceCulture);
            }
        }
        
        public static string Док {
            get {
                return ResourceManager.GetString("Док", resourceCulture);
            }
        }
        
        public static string Документ {
            get {
                return ResourceManager.GetString("Документ", resourceCulture);
            }
        }
        
        public static string ДокументАннулированОплатаНеВозможна {
            get {
                return ResourceManager.GetString("ДокументАннулированОплатаНеВозможна", resourceCulture);
            }
        }
        
        public static string ДокументАннулированПереводВЧерновикНеВозможен {
            get {
                return ResourceManager.GetString("ДокументАннулированПереводВЧерновикНеВозможен", resourceCulture);
            }
        }
        
        public static string ДокументАннулированРедактированиеНеВозможно {
            get {
                return ResourceManager.GetString("ДокументАннулированРедактированиеНеВозможно", resourceCulture);
            }
        }
        
        public static string ДокументБудетОткрытВДизайнереЖелаетеПродолжить {
            get {
                return ResourceManager.GetString("ДокументБудетОткрытВДизайнереЖелаетеПродолжить", resourceCulture);
            }
        }
        
        public static string ДокументВСтатусеРезервОплатаНеВозможна {
            get {
                return ResourceManager.GetString("ДокументВСтатусеРезервОплатаНеВозможна", resourceCulture);
            }
        }
        
        public static string ДокументВСтатусеРезервПереводВЧерновикНеВозможен {
            get {
                return ResourceManager.GetString("ДокументВСтатусеРезервПереводВЧерновикНеВозможен", resourceCulture);
            }
        }
        
        public static string ДокументВСтатусеЧерновикОплатаНеВозможна {
            get {
                return ResourceManager.GetString("ДокументВСтатусеЧерновикОплатаНеВозможна", resourceCulture);
            }
        }
        
        public static string ДокументДляОбъектаОткрытДляРедакцииИлиПросмотра {
            get {
                return ResourceManager.GetString("ДокументДляОбъектаОткрытДляРедакцииИлиПросмотра", resourceCulture);
            }
        }
        
        public static string ДокументДляОбъектаСохраненБезПроведенияЧерновик {
            get {
                return ResourceManager.GetString("ДокументДляОбъектаСохраненБезПроведенияЧерновик", resourceCulture);
            }
        }
        
        public static string Документов {
            get {
                return ResourceManager.GetString("Документов", resourceCulture);
            }
        }
        
        public static string ДокументПереведенВРезерв {
            get {
                return ResourceManager.GetString("ДокументПереведенВРезерв", resourceCulture);
            }
        }
        
        public static string ДокументПоУмолчаниюНеУстановленПроверьтеНастройкиПечати {
            get {
                return ResourceManager.GetString("ДокументПоУмолчаниюНеУстановленПроверьтеНастройкиПечати", resourceCulture);
            }
        }
        
        public static string ДокументРанееОткрывалсяДляРедактированияДляОткрытияТребуетсяОбновитьСписокДокументовОбновитьДокументы {
            get {
                return ResourceManager.GetString("ДокументРанееОткрывалсяДляРедактированияДляОткрытияТребуетсяОбновитьСписокДокументовОбновит" +
                        "ьДокументы", resourceCulture);
            }
        }
        
        public static string ДокументыДляПечати {
            get {
                return ResourceManager.GetString("ДокументыДляПечати", resourceCulture);
            }
        }
        
        public static string ДолжнаБытьХотяБыОднаВидимаяКолонкаПродолжениеНевозможно {
            get {
                return ResourceManager.GetString("ДолжнаБытьХотяБыОднаВидимаяКолонкаПродолжениеНевозможно", resourceCulture);
            }
        }
        
        public static string Должность {
            get {
                return ResourceManager.GetString("Должность", resourceCulture);
            }
        }
        
        public static string ДолларСША {
            get {
                return ResourceManager.GetString("ДолларСША", resourceCulture);
            }
        }
        
        public static string ДопЕдИзм {
            get {
                return ResourceManager.GetString("ДопЕдИзм", resourceCulture);
            }
        }
        
        public static string Доставка {
            get {
                return ResourceManager.GetString("Доставка", resourceCulture);
            }
        }
        
        public static string ДоставкаДо {
            get {
                return ResourceManager.GetString("ДоставкаДо", resourceCulture);
            }
        }
        
        public static string ДоставкаОт {
            get {
                return ResourceManager.GetString("ДоставкаОт", resourceCulture);
            }
        }
        
        public static string ДоставкаОтДо {
            get {
                return ResourceManager.GetString("ДоставкаОтДо", resourceCulture);
            }
        }
        
        public static string Доставлен {
            get {
                return ResourceManager.GetString("Доставлен", resourceCulture);
            }
        }
        
        public static string ДостигнутМаксимальноВозможныйРазмерБазыДанныхMbДляВашейВерсииMSSQLДальнейшаяКорректнаяРаботаНеГарантируется {
            get {
                return ResourceManager.GetString("ДостигнутМаксимальноВозможныйРазмерБазыДанныхMbДляВашейВерсииMSSQLДальнейшаяКорректнаяРаб" +
                        "отаНеГарантируется", resourceCulture);
            }
        }
        
        public static string Доступен {
            get {
                return ResourceManager.GetString("Доступен", resourceCulture);
            }
        }
        
        public static string Доступно {
            get {
                return ResourceManager.GetString("Доступно", resourceCulture);
            }
        }
        
        public static string ДоступныеКамерыНеОбнаружены {
            get {
                return ResourceManager.GetString("ДоступныеКамерыНеОбнаружены", resourceCulture);
            }
        }
        
        public static string ДоЦелогоВверх {
            get {
                return ResourceManager.GetString("ДоЦелогоВверх", resourceCulture);
            }
        }
        
        public static string ДоЦелогоВниз {
            get {
                return ResourceManager.GetString("ДоЦелогоВниз", resourceCulture);
            }
        }
        
        public static string ДробноеКоличество {
            get {
                return ResourceManager.GetString("ДробноеКоличество", resourceCulture);
            }
        }
        
        public static string ДругиеСправочники {
            get {
                return ResourceManager.GetString("ДругиеСправочники", resourceCulture);
            }
        }
        
        public static string Другое {
            get {
                return ResourceManager.GetString("Другое", resourceCulture);
            }
        }
        
        public static string ДубликатЧека {
            get {
                return ResourceManager.GetString("ДубликатЧека", resourceCulture);
            }
        }
        
        public static string Евро {
            get {
                return ResourceManager.GetString("Евро", resourceCulture);
            }
        }
        
        public static string ЕГАИСПеремещениеНаОбъект {
            get {
                return ResourceManager.GetString("ЕГАИСПеремещениеНаОбъект", resourceCulture);
            }
        }
        
        public static string ЕГАИСПеремещениеСОбъекта {
            get {
                return ResourceManager.GetString("ЕГАИСПеремещениеСОбъекта", resourceCulture);
            }
        }
        
        public static string ЕдИзм {
            get {
                return ResourceManager.GetString("ЕдИзм", resourceCulture);
            }
        }
        
        public static string ЕдИзмерения {
            get {
                return ResourceManager.GetString("ЕдИзмерения", resourceCulture);
            }
        }
        
        public static string ЕдиницаИзмерения {
            get {
                return ResourceManager.GetString("ЕдиницаИзмерения", resourceCulture);
            }
        }
        
        public static string ЕдиницаИзмеренияУдалена {
            get {
                return ResourceManager.GetString("ЕдиницаИзмеренияУдалена", resourceCulture);
            }
        }
        
        public static string ЕдиницыИзмерения {
            get {
                return ResourceManager.GetString("ЕдиницыИзмерения", resourceCulture);
            }
        }
        
        public static string ЕслиДанныеЗаполненыПрограммаНеБудетПолучатьИнформациюИзКарточкиПользователяДляПередачиВФРАБудетИспользоватьВведенныеДанные {
            get {
                return ResourceManager.GetString("ЕслиДанныеЗаполненыПрограммаНеБудетПолучатьИнформациюИзКарточкиПользователяДляПередачиВФРАБ" +
                        "удетИспользоватьВведенныеДанные", resourceCulture);
            }
        }
        
        public static string ЕслиДляШтрихкодаУказанКоэффициентОтличныйОтПриВыбореТовараПоШтрихкодуКоличествоБудетУстановленоСогласноКоэффициенту {
            get {
                return ResourceManager.GetString("ЕслиДляШтрихкодаУказанКоэффициентОтличныйОтПриВыбореТовараПоШтрихкодуКоличествоБудетУстановл" +
                        "еноСогласноКоэффициенту", resourceCulture);
            }
        }
        
        public static string ЕслиОпцияНеактивнаДрайверБудетЗагруженПостоянноДляПечатиЧекаБудетТребоватьсяМеньшеВремени {
            get {
                return ResourceManager.GetString("ЕслиОпцияНеактивнаДрайверБудетЗагруженПостоянноДляПечатиЧекаБудетТребоватьсяМеньшеВремени", resourceCulture);
            }
        }
        
        public static string ЕслиОпцияОтмеченаИПартнёрНеНайденБудетОткрытДиалогВыбораДействия {
            get {
                return ResourceManager.GetString("ЕслиОпцияОтмеченаИПартнёрНеНайденБудетОткрытДиалогВыбораДействия", resourceCulture);
            }
        }
        
        public static string ЕслиПанельПодбораРазвёрнутаНажатиеКнопкиДобавитДобавленныеТоварыВОперацииЕслиСвёрнутаТогдаПанельБудетРазвёрнута {
            get {
                return ResourceManager.GetString("ЕслиПанельПодбораРазвёрнутаНажатиеКнопкиДобавитДобавленныеТоварыВОперацииЕслиСвёрнутаТогда" +
                        "ПанельБудетРазвёрнута", resourceCulture);
            }
        }
        
        public static string ЕслиПередумаетеОперациюМожноСоздатьИзМенеджераДокументовИлиИзОтчёта {
            get {
                return ResourceManager.GetString("ЕслиПередумаетеОперациюМожноСоздатьИзМенеджераДокументовИлиИзОтчёта", resourceCulture);
            }
        }
        
        public static string ЕстьНеСохранённыеДанныеЗакрытьБезСохранения {
            get {
                return ResourceManager.GetString("ЕстьНеСохранённыеДанныеЗакрытьБезСохранения", resourceCulture);
            }
        }
        
        public static string ЕстьОтложенныеЧекиЖелаетеПродолжить {
            get {
                return ResourceManager.GetString("ЕстьОтложенныеЧекиЖелаетеПродолжить", resourceCulture);
            }
        }
        
        public static string ЕстьРазницаМеждуКоличествомПоБазеИПосчитаннымКоличеством {
            get {
                return ResourceManager.GetString("ЕстьРазницаМеждуКоличествомПоБазеИПосчитаннымКоличеством", resourceCulture);
            }
        }
        
        public static string ЖдёмВасNснова {
            get {
                return ResourceManager.GetString("ЖдёмВасNснова", resourceCulture);
            }
        }
        
        public static string ЖелаетеВсёРавноДобавитьТоварВЧек {
            get {
                return ResourceManager.GetString("ЖелаетеВсёРавноДобавитьТоварВЧек", resourceCulture);
            }
        }
        
        public static string Женский {
            get {
                return ResourceManager.GetString("Женский", resourceCulture);
            }
        }
        
        public static string ЖирныйШрифт {
            get {
                return ResourceManager.GetString("ЖирныйШрифт", resourceCulture);
            }
        }
        
        public static string Жиры {
            get {
                return ResourceManager.GetString("Жиры", resourceCulture);
            }
        }
        
        public static string ЖмитеNначать {
            get {
                return ResourceManager.GetString("ЖмитеNначать", resourceCulture);
            }
        }
        
        public static string ЖмитеRNначать {
            get {
                return ResourceManager.GetString("ЖмитеRNначать", resourceCulture);
            }
        }
        
        public static string Журнал {
            get {
                return ResourceManager.GetString("Журнал", resourceCulture);
            }
        }
        
        public static string ЖурналСобытий {
            get {
                return ResourceManager.GetString("ЖурналСобытий", resourceCulture);
            }
        }
        
        public static string Заблокирована {
            get {
                return ResourceManager.GetString("Заблокирована", resourceCulture);
            }
        }
        
        public static string Завершён {
            get {
                return ResourceManager.GetString("Завершён", resourceCulture);
            }
        }
        
        public static string ЗавершённыеЗаказы {
            get {
                return ResourceManager.GetString("ЗавершённыеЗаказы", resourceCulture);
            }
        }
        
        public static string ЗавершеноСкачиваниеФайла {
            get {
                return ResourceManager.GetString("ЗавершеноСкачиваниеФайла", resourceCulture);
            }
        }
        
        public static string Завершены {
            get {
                return ResourceManager.GetString("Завершены", resourceCulture);
            }
        }
        
        public static string ЗавершитьЗадачу {
            get {
                return ResourceManager.GetString("ЗавершитьЗадачу", resourceCulture);
            }
        }
        
        public static string ЗагружаемКакиеТоДанные {
            get {
                return ResourceManager.GetString("ЗагружаемКакиеТоДанные", resourceCulture);
            }
        }
        
        public static string ЗагружатьШрифты {
            get {
                return ResourceManager.GetString("ЗагружатьШрифты", resourceCulture);
            }
        }
        
        public static string ЗагруженыТоварыИзОтложенногоЧека {
            get {
                return ResourceManager.GetString("ЗагруженыТоварыИзОтложенногоЧека", resourceCulture);
            }
        }
        
        public static string Загрузить {
            get {
                return ResourceManager.GetString("Загрузить", resourceCulture);
            }
        }
        
        public static string ЗагрузитьВсеВесы {
            get {
                return ResourceManager.GetString("ЗагрузитьВсеВесы", resourceCulture);
            }
        }
        
        public static string ЗагрузитьВыбранныеВесы {
            get {
                return ResourceManager.GetString("ЗагрузитьВыбранныеВесы", resourceCulture);
            }
        }
        
        public static string ЗагрузитьТоварыВВесы {
            get {
                return ResourceManager.GetString("ЗагрузитьТоварыВВесы", resourceCulture);
            }
        }
        
        public static string ЗагрузкаВесовПодготовкаТоваров {
            get {
                return ResourceManager.GetString("ЗагрузкаВесовПодготовкаТоваров", resourceCulture);
            }
        }
        
        public static string ЗагрузкаДанных {
            get {
                return ResourceManager.GetString("ЗагрузкаДанных", resourceCulture);
            }
        }
        
        public static string ЗагрузкаЗавершена {
            get {
                return ResourceManager.GetString("ЗагрузкаЗавершена", resourceCulture);
            }
        }
        
        public static string ЗагрузкаМодуляНеВозможнаПроверьтеНастройкиЭДО {
            get {
                return ResourceManager.GetString("ЗагрузкаМодуляНеВозможнаПроверьтеНастройкиЭДО", resourceCulture);
            }
        }
        
        public static string ЗагрузкаНастроекИзБазыДанных {
            get {
                return ResourceManager.GetString("ЗагрузкаНастроекИзБазыДанных", resourceCulture);
            }
        }
        
        public static string ЗагрузкаНастроекПользователя {
            get {
                return ResourceManager.GetString("ЗагрузкаНастроекПользователя", resourceCulture);
            }
        }
        
        public static string ЗадатьШаблонПоУмолчаниюМожноВМодулеПечатиЭтикеток {
            get {
                return ResourceManager.GetString("ЗадатьШаблонПоУмолчаниюМожноВМодулеПечатиЭтикеток", resourceCulture);
            }
        }
        
        public static string Задача {
            get {
                return ResourceManager.GetString("Задача", resourceCulture);
            }
        }
        
        public static string ЗадолженностьПередПартнёром {
            get {
                return ResourceManager.GetString("ЗадолженностьПередПартнёром", resourceCulture);
            }
        }
        
        public static string ЗадолженностьПередПоставщиком {
            get {
                return ResourceManager.GetString("ЗадолженностьПередПоставщиком", resourceCulture);
            }
        }
        
        public static string Заказ {
            get {
                return ResourceManager.GetString("Заказ", resourceCulture);
            }
        }
        
        public static string ЗаказАдрес {
            get {
                return ResourceManager.GetString("ЗаказАдрес", resourceCulture);
            }
        }
        
        public static string ЗаказГотовитсяИзменениеЗаказаЗапрещено {
            get {
                return ResourceManager.GetString("ЗаказГотовитсяИзменениеЗаказаЗапрещено", resourceCulture);
            }
        }
        
        public static string ЗаказГотовКВыдачеИзменениеЗаказаЗапрещено {
            get {
                return ResourceManager.GetString("ЗаказГотовКВыдачеИзменениеЗаказаЗапрещено", resourceCulture);
            }
        }
        
        public static string ЗаказЗакрытИОплачен {
            get {
                return ResourceManager.GetString("ЗаказЗакрытИОплачен", resourceCulture);
            }
        }
        
        public static string ЗаказНаходитсяВСтатусеИНеМожетБытьИзменён {
            get {
                return ResourceManager.GetString("ЗаказНаходитсяВСтатусеИНеМожетБытьИзменён", resourceCulture);
            }
        }
        
        public static string ЗаказОтменёнПоПричинеОбъединенияCЗаказом {
            get {
                return ResourceManager.GetString("ЗаказОтменёнПоПричинеОбъединенияCЗаказом", resourceCulture);
            }
        }
        
        public static string ЗаказПереданНаДоставку {
            get {
                return ResourceManager.GetString("ЗаказПереданНаДоставку", resourceCulture);
            }
        }
        
        public static string ЗаказПриготовлен {
            get {
                return ResourceManager.GetString("ЗаказПриготовлен", resourceCulture);
            }
        }
        
        public static string ЗаказУжеОплаченНеВозможноПриТекущемСостоянииЗаказа {
            get {
                return ResourceManager.GetString("ЗаказУжеОплаченНеВозможноПриТекущемСостоянииЗаказа", resourceCulture);
            }
        }
        
        public static string Заказы {
            get {
                return ResourceManager.GetString("Заказы", resourceCulture);
            }
        }
        
        public static string ЗаказыВРесторане {
            get {
                return ResourceManager.GetString("ЗаказыВРесторане", resourceCulture);
            }
        }
        
        public static string ЗаказыНаДоставке {
            get {
                return ResourceManager.GetString("ЗаказыНаДоставке", resourceCulture);
            }
        }
        
        public static string ЗакрытаПанельУправления {
            get {
                return ResourceManager.GetString("ЗакрытаПанельУправления", resourceCulture);
            }
        }
        
        public static string ЗакрытаФормаИзмененияЦенИзОперацииБезПрименения {
            get {
                return ResourceManager.GetString("ЗакрытаФормаИзмененияЦенИзОперацииБезПрименения", resourceCulture);
            }
        }
        
        public static string ЗакрытаФормаИзмененияЦенИзСправочникаТоваровБезПрименения {
            get {
                return ResourceManager.GetString("ЗакрытаФормаИзмененияЦенИзСправочникаТоваровБезПрименения", resourceCulture);
            }
        }
        
        public static string ЗакрытиеМодуляПечатиЦенниковИЭтикеток {
            get {
                return ResourceManager.GetString("ЗакрытиеМодуляПечатиЦенниковИЭтикеток", resourceCulture);
            }
        }
        
        public static string ЗакрытиеПериода {
            get {
                return ResourceManager.GetString("ЗакрытиеПериода", resourceCulture);
            }
        }
        
        public static string ЗакрытоОкно {
            get {
                return ResourceManager.GetString("ЗакрытоОкно", resourceCulture);
            }
        }
        
        public static string ЗакрытоОкноБезСохранения {
            get {
                return ResourceManager.GetString("ЗакрытоОкноБезСохранения", resourceCulture);
            }
        }
        
        public static string ЗакрытоОкноЗакрытияПериода {
            get {
                return ResourceManager.GetString("ЗакрытоОкноЗакрытияПериода", resourceCulture);
            }
        }
        
        public static string ЗакрытоОкноССохранениемДанных {
            get {
                return ResourceManager.GetString("ЗакрытоОкноССохранениемДанных", resourceCulture);
            }
        }
        
        public static string ЗакрытыБезИзмененияНастройкиДля {
            get {
                return ResourceManager.GetString("ЗакрытыБезИзмененияНастройкиДля", resourceCulture);
            }
        }
        
        public static string Закрыть {
            get {
                return ResourceManager.GetString("Закрыть", resourceCulture);
            }
        }
        
        public static string ЗакрытьВсеКромеЭтой {
            get {
                return ResourceManager.GetString("ЗакрытьВсеКромеЭтой", resourceCulture);
            }
        }
        
        public static string ЗакрытьОкноБезИзменений {
            get {
                return ResourceManager.GetString("ЗакрытьОкноБезИзменений", resourceCulture);
            }
        }
        
        public static string ЗакрытьПериод {
            get {
                return ResourceManager.GetString("ЗакрытьПериод", resourceCulture);
            }
        }
        
        public static string ЗакрытьСправочник {
            get {
                return ResourceManager.GetString("ЗакрытьСправочник", resourceCulture);
            }
        }
    }
}
