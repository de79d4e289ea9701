namespace LormeVan.Resources {
    public partial class Lang {
        
        public static string ПрихЦена {
            get {
                return ResourceManager.GetString("ПрихЦена", resourceCulture);
            }
        }
        
        public static string Причина {
            get {
                return ResourceManager.GetString("Причина", resourceCulture);
            }
        }
        
        public static string ПричинаИзмененияСкидкиИлиЦены0 {
            get {
                return ResourceManager.GetString("ПричинаИзмененияСкидкиИлиЦены0", resourceCulture);
            }
        }
        
        public static string ПричинаУдаленияПозиции {
            get {
                return ResourceManager.GetString("ПричинаУдаленияПозиции", resourceCulture);
            }
        }
        
        public static string ПричинаУдаленияПозицииИзЧека0 {
            get {
                return ResourceManager.GetString("ПричинаУдаленияПозицииИзЧека0", resourceCulture);
            }
        }
        
        public static string Пришёл {
            get {
                return ResourceManager.GetString("Пришёл", resourceCulture);
            }
        }
        
        public static string ПроблемыСДоступомКБазеДанныхПожалуйстаОбратитесьКСпециалисту {
            get {
                return ResourceManager.GetString("ПроблемыСДоступомКБазеДанныхПожалуйстаОбратитесьКСпециалисту", resourceCulture);
            }
        }
        
        public static string ПроведёнДокумент {
            get {
                return ResourceManager.GetString("ПроведёнДокумент", resourceCulture);
            }
        }
        
        public static string ПроведитеОплатуДляЗавершенияДоставки {
            get {
                return ResourceManager.GetString("ПроведитеОплатуДляЗавершенияДоставки", resourceCulture);
            }
        }
        
        public static string ПроверкаВыключена {
            get {
                return ResourceManager.GetString("ПроверкаВыключена", resourceCulture);
            }
        }
        
        public static string ПроверкаДатыИВремениМеждуКассойИКомпьютером {
            get {
                return ResourceManager.GetString("ПроверкаДатыИВремениМеждуКассойИКомпьютером", resourceCulture);
            }
        }
        
        public static string ПроверкаЛицензииЗавершиласьНеУспешноХотитеПроверитьДанныеЛицензии {
            get {
                return ResourceManager.GetString("ПроверкаЛицензииЗавершиласьНеУспешноХотитеПроверитьДанныеЛицензии", resourceCulture);
            }
        }
        
        public static string ПроверкаМаркиНеВозможна {
            get {
                return ResourceManager.GetString("ПроверкаМаркиНеВозможна", resourceCulture);
            }
        }
        
        public static string ПроверкаНаВерсиюБазыДанныхЗавершиласьНеУспешноРекомендуемОбратитьсяКСпециалисту {
            get {
                return ResourceManager.GetString("ПроверкаНаВерсиюБазыДанныхЗавершиласьНеУспешноРекомендуемОбратитьсяКСпециалисту", resourceCulture);
            }
        }
        
        public static string ПроверкаНеНастроена {
            get {
                return ResourceManager.GetString("ПроверкаНеНастроена", resourceCulture);
            }
        }
        
        public static string ПроверкаФискальногоРегистратораПожалуйстаПодождите {
            get {
                return ResourceManager.GetString("ПроверкаФискальногоРегистратораПожалуйстаПодождите", resourceCulture);
            }
        }
        
        public static string ПроверкаЦены {
            get {
                return ResourceManager.GetString("ПроверкаЦены", resourceCulture);
            }
        }
        
        public static string ПроверьтеЦенуТовараИИзменитеЕслиТребуется {
            get {
                return ResourceManager.GetString("ПроверьтеЦенуТовараИИзменитеЕслиТребуется", resourceCulture);
            }
        }
        
        public static string Провести {
            get {
                return ResourceManager.GetString("Провести", resourceCulture);
            }
        }
        
        public static string ПровестиДокумент {
            get {
                return ResourceManager.GetString("ПровестиДокумент", resourceCulture);
            }
        }
        
        public static string ПрограммаУдалённогоДоступаНеДоступнаПоУказанномуПутиПроверьтеПутьВНастройкахПрограммы {
            get {
                return ResourceManager.GetString("ПрограммаУдалённогоДоступаНеДоступнаПоУказанномуПутиПроверьтеПутьВНастройкахПрограммы", resourceCulture);
            }
        }
        
        public static string Прогресс {
            get {
                return ResourceManager.GetString("Прогресс", resourceCulture);
            }
        }
        
        public static string ПродажнаяЦена {
            get {
                return ResourceManager.GetString("ПродажнаяЦена", resourceCulture);
            }
        }
        
        public static string Продолжить {
            get {
                return ResourceManager.GetString("Продолжить", resourceCulture);
            }
        }
        
        public static string Производитель {
            get {
                return ResourceManager.GetString("Производитель", resourceCulture);
            }
        }
        
        public static string ПроизводительСУказаннымЗначениемНеНайден {
            get {
                return ResourceManager.GetString("ПроизводительСУказаннымЗначениемНеНайден", resourceCulture);
            }
        }
        
        public static string ПроизводствоБудетВыполненоПоВсемРецептамСОтрицательнымиКоличествамиНаВыбранномОбъекте {
            get {
                return ResourceManager.GetString("ПроизводствоБудетВыполненоПоВсемРецептамСОтрицательнымиКоличествамиНаВыбранномОбъекте", resourceCulture);
            }
        }
        
        public static string ПроизводствоНеТребуется {
            get {
                return ResourceManager.GetString("ПроизводствоНеТребуется", resourceCulture);
            }
        }
        
        public static string ПромежуточныйНомерЗаказа {
            get {
                return ResourceManager.GetString("ПромежуточныйНомерЗаказа", resourceCulture);
            }
        }
        
        public static string Пропуск {
            get {
                return ResourceManager.GetString("Пропуск", resourceCulture);
            }
        }
        
        public static string Пропускать {
            get {
                return ResourceManager.GetString("Пропускать", resourceCulture);
            }
        }
        
        public static string Просмотр {
            get {
                return ResourceManager.GetString("Просмотр", resourceCulture);
            }
        }
        
        public static string ПросмотрВсех {
            get {
                return ResourceManager.GetString("ПросмотрВсех", resourceCulture);
            }
        }
        
        public static string ПроцедураОбновленияДанныхМожетЗанятьНекотороеВремяВыДействительноХотитеПродолжить {
            get {
                return ResourceManager.GetString("ПроцедураОбновленияДанныхМожетЗанятьНекотороеВремяВыДействительноХотитеПродолжить", resourceCulture);
            }
        }
        
        public static string ПроцентнаяСкидка {
            get {
                return ResourceManager.GetString("ПроцентнаяСкидка", resourceCulture);
            }
        }
        
        public static string ПускаемКораблики {
            get {
                return ResourceManager.GetString("ПускаемКораблики", resourceCulture);
            }
        }
        
        public static string Пустая {
            get {
                return ResourceManager.GetString("Пустая", resourceCulture);
            }
        }
        
        public static string ПустаяСтрока {
            get {
                return ResourceManager.GetString("ПустаяСтрока", resourceCulture);
            }
        }
        
        public static string РаботаСКлиентом {
            get {
                return ResourceManager.GetString("РаботаСКлиентом", resourceCulture);
            }
        }
        
        public static string РаботаСОднойСНО {
            get {
                return ResourceManager.GetString("РаботаСОднойСНО", resourceCulture);
            }
        }
        
        public static string РаботаСПоставщиком {
            get {
                return ResourceManager.GetString("РаботаСПоставщиком", resourceCulture);
            }
        }
        
        public static string Равно {
            get {
                return ResourceManager.GetString("Равно", resourceCulture);
            }
        }
        
        public static string РазбираемсяСоСтрелками {
            get {
                return ResourceManager.GetString("РазбираемсяСоСтрелками", resourceCulture);
            }
        }
        
        public static string Разборка {
            get {
                return ResourceManager.GetString("Разборка", resourceCulture);
            }
        }
        
        public static string РазвернутьВсе {
            get {
                return ResourceManager.GetString("РазвернутьВсе", resourceCulture);
            }
        }
        
        public static string РазделениеЗаказа {
            get {
                return ResourceManager.GetString("РазделениеЗаказа", resourceCulture);
            }
        }
        
        public static string РазделениеЗаказаЗакрытоБезСохранения {
            get {
                return ResourceManager.GetString("РазделениеЗаказаЗакрытоБезСохранения", resourceCulture);
            }
        }
        
        public static string РазливаемПродукцию {
            get {
                return ResourceManager.GetString("РазливаемПродукцию", resourceCulture);
            }
        }
        
        public static string Размер {
            get {
                return ResourceManager.GetString("Размер", resourceCulture);
            }
        }
        
        public static string РазмерБазыДанныхMbСкороДостигнетМаксимальногоЗначенияВGbТребуетсяПровестиОбслуживаниеБазыДанныхДляИзбежанияОстановкиРаботы {
            get {
                return ResourceManager.GetString("РазмерБазыДанныхMbСкороДостигнетМаксимальногоЗначенияВGbТребуетсяПровестиОбслуживаниеБазыДан" +
                        "ныхДляИзбежанияОстановкиРаботы", resourceCulture);
            }
        }
        
        public static string РазмерЗагружаемогоФайлаНеМожетПревышать250Кб {
            get {
                return ResourceManager.GetString("РазмерЗагружаемогоФайлаНеМожетПревышать250Кб", resourceCulture);
            }
        }
        
        public static string РазмерЗагружаемогоФайлаНеМожетПревышатьКб {
            get {
                return ResourceManager.GetString("РазмерЗагружаемогоФайлаНеМожетПревышатьКб", resourceCulture);
            }
        }
        
        public static string РазмерСхемыX {
            get {
                return ResourceManager.GetString("РазмерСхемыX", resourceCulture);
            }
        }
        
        public static string РазмерШрифтаFSX {
            get {
                return ResourceManager.GetString("РазмерШрифтаFSX", resourceCulture);
            }
        }
        
        public static string Разница {
            get {
                return ResourceManager.GetString("Разница", resourceCulture);
            }
        }
        
        public static string РазницаДатыВремениКассыИКомпьютераБольше24Часов {
            get {
                return ResourceManager.GetString("РазницаДатыВремениКассыИКомпьютераБольше24Часов", resourceCulture);
            }
        }
        
        public static string Разное {
            get {
                return ResourceManager.GetString("Разное", resourceCulture);
            }
        }
        
        public static string Разрешен {
            get {
                return ResourceManager.GetString("Разрешен", resourceCulture);
            }
        }
        
        public static string Разрешён {
            get {
                return ResourceManager.GetString("Разрешён", resourceCulture);
            }
        }
        
        public static string Разрешена {
            get {
                return ResourceManager.GetString("Разрешена", resourceCulture);
            }
        }
        
        public static string РазрешенаПродажаСНулевойЦеной {
            get {
                return ResourceManager.GetString("РазрешенаПродажаСНулевойЦеной", resourceCulture);
            }
        }
        
        public static string Разрешено {
            get {
                return ResourceManager.GetString("Разрешено", resourceCulture);
            }
        }
        
        public static string РазрешеноДляНеЗафиксированных {
            get {
                return ResourceManager.GetString("РазрешеноДляНеЗафиксированных", resourceCulture);
            }
        }
        
        public static string РазрешенПоискТоваровВФронте {
            get {
                return ResourceManager.GetString("РазрешенПоискТоваровВФронте", resourceCulture);
            }
        }
        
        public static string РазрешёнПоискТоваровВФронте {
            get {
                return ResourceManager.GetString("РазрешёнПоискТоваровВФронте", resourceCulture);
            }
        }
        
        public static string Расписание {
            get {
                return ResourceManager.GetString("Расписание", resourceCulture);
            }
        }
        
        public static string Расположение {
            get {
                return ResourceManager.GetString("Расположение", resourceCulture);
            }
        }
        
        public static string РасположитьВертикально {
            get {
                return ResourceManager.GetString("РасположитьВертикально", resourceCulture);
            }
        }
        
        public static string РасположитьГоризонтально {
            get {
                return ResourceManager.GetString("РасположитьГоризонтально", resourceCulture);
            }
        }
        
        public static string РастянутьИзображение {
            get {
                return ResourceManager.GetString("РастянутьИзображение", resourceCulture);
            }
        }
        
        public static string Расход {
            get {
                return ResourceManager.GetString("Расход", resourceCulture);
            }
        }
        
        public static string РасходныйКассовыйОрдер {
            get {
                return ResourceManager.GetString("РасходныйКассовыйОрдер", resourceCulture);
            }
        }
        
        public static string РасчетныйСчётДублируетсяДублируется {
            get {
                return ResourceManager.GetString("РасчетныйСчётДублируетсяДублируется", resourceCulture);
            }
        }
        
        public static string Расширенный {
            get {
                return ResourceManager.GetString("Расширенный", resourceCulture);
            }
        }
        
        public static string Регистрация {
            get {
                return ResourceManager.GetString("Регистрация", resourceCulture);
            }
        }
        
        public static string РегистрацияИПрисоединениеПользователя {
            get {
                return ResourceManager.GetString("РегистрацияИПрисоединениеПользователя", resourceCulture);
            }
        }
        
        public static string РегистрацияНеПройдена {
            get {
                return ResourceManager.GetString("РегистрацияНеПройдена", resourceCulture);
            }
        }
        
        public static string РедактированиеХарактеристики {
            get {
                return ResourceManager.GetString("РедактированиеХарактеристики", resourceCulture);
            }
        }
        
        public static string Редактировать {
            get {
                return ResourceManager.GetString("Редактировать", resourceCulture);
            }
        }
        
        public static string РедакторШаблонов {
            get {
                return ResourceManager.GetString("РедакторШаблонов", resourceCulture);
            }
        }
        
        public static string РедакцияВалюты {
            get {
                return ResourceManager.GetString("РедакцияВалюты", resourceCulture);
            }
        }
        
        public static string РедакцияДанныхРекламы {
            get {
                return ResourceManager.GetString("РедакцияДанныхРекламы", resourceCulture);
            }
        }
        
        public static string РедакцияДокумента {
            get {
                return ResourceManager.GetString("РедакцияДокумента", resourceCulture);
            }
        }
        
        public static string РедакцияЕдиницыИзмерения {
            get {
                return ResourceManager.GetString("РедакцияЕдиницыИзмерения", resourceCulture);
            }
        }
        
        public static string РедакцияКранов {
            get {
                return ResourceManager.GetString("РедакцияКранов", resourceCulture);
            }
        }
        
        public static string РедакцияОборудования {
            get {
                return ResourceManager.GetString("РедакцияОборудования", resourceCulture);
            }
        }
        
        public static string РедакцияОбъекта {
            get {
                return ResourceManager.GetString("РедакцияОбъекта", resourceCulture);
            }
        }
        
        public static string РедакцияОрганизации {
            get {
                return ResourceManager.GetString("РедакцияОрганизации", resourceCulture);
            }
        }
        
        public static string РедакцияПартнёра {
            get {
                return ResourceManager.GetString("РедакцияПартнёра", resourceCulture);
            }
        }
        
        public static string РедакцияПользователя {
            get {
                return ResourceManager.GetString("РедакцияПользователя", resourceCulture);
            }
        }
        
        public static string РедакцияСлайдаРекламнойКомпании {
            get {
                return ResourceManager.GetString("РедакцияСлайдаРекламнойКомпании", resourceCulture);
            }
        }
        
        public static string РедакцияСтола {
            get {
                return ResourceManager.GetString("РедакцияСтола", resourceCulture);
            }
        }
        
        public static string РедакцияТовараID {
            get {
                return ResourceManager.GetString("РедакцияТовараID", resourceCulture);
            }
        }
        
        public static string РедакцияУстройства {
            get {
                return ResourceManager.GetString("РедакцияУстройства", resourceCulture);
            }
        }
        
        public static string РежимАдминистратора {
            get {
                return ResourceManager.GetString("РежимАдминистратора", resourceCulture);
            }
        }
        
        public static string РежимНастройкиИзбранного {
            get {
                return ResourceManager.GetString("РежимНастройкиИзбранного", resourceCulture);
            }
        }
        
        public static string РежимНастройкиИнтерфейсаОтключенНастройкиСохранены {
            get {
                return ResourceManager.GetString("РежимНастройкиИнтерфейсаОтключенНастройкиСохранены", resourceCulture);
            }
        }
        
        public static string РежимРедакцииПечатнойФормы {
            get {
                return ResourceManager.GetString("РежимРедакцииПечатнойФормы", resourceCulture);
            }
        }
        
        public static string Результат {
            get {
                return ResourceManager.GetString("Результат", resourceCulture);
            }
        }
        
        public static string РезультатВыгрузки {
            get {
                return ResourceManager.GetString("РезультатВыгрузки", resourceCulture);
            }
        }
        
        public static string РезультатИлиИнгредиенты {
            get {
                return ResourceManager.GetString("РезультатИлиИнгредиенты", resourceCulture);
            }
        }
        
        public static string РекламаСтрока1 {
            get {
                return ResourceManager.GetString("РекламаСтрока1", resourceCulture);
            }
        }
        
        public static string РекламаСтрока2 {
            get {
                return ResourceManager.GetString("РекламаСтрока2", resourceCulture);
            }
        }
        
        public static string Рецепт {
            get {
                return ResourceManager.GetString("Рецепт", resourceCulture);
            }
        }
        
        public static string РецептШаблон {
            get {
                return ResourceManager.GetString("РецептШаблон", resourceCulture);
            }
        }
        
        public static string РозничнаяЦена {
            get {
                return ResourceManager.GetString("РозничнаяЦена", resourceCulture);
            }
        }
        
        public static string РоссийскийРубль {
            get {
                return ResourceManager.GetString("РоссийскийРубль", resourceCulture);
            }
        }
        
        public static string Россия {
            get {
                return ResourceManager.GetString("Россия", resourceCulture);
            }
        }
        
        public static string РучноеВнечесениеСписениеБонусовИзФронта {
            get {
                return ResourceManager.GetString("РучноеВнечесениеСписениеБонусовИзФронта", resourceCulture);
            }
        }
        
        public static string РучнойВвод {
            get {
                return ResourceManager.GetString("РучнойВвод", resourceCulture);
            }
        }
        
        public static string С {
            get {
                return ResourceManager.GetString("С", resourceCulture);
            }
        }
        
        public static string Сайт {
            get {
                return ResourceManager.GetString("Сайт", resourceCulture);
            }
        }
        
        public static string Самовывоз {
            get {
                return ResourceManager.GetString("Самовывоз", resourceCulture);
            }
        }
        
        public static string Самолёт {
            get {
                return ResourceManager.GetString("Самолёт", resourceCulture);
            }
        }
        
        public static string СборкаИ {
            get {
                return ResourceManager.GetString("СборкаИ", resourceCulture);
            }
        }
        
        public static string СбрасыватьОпцию {
            get {
                return ResourceManager.GetString("СбрасыватьОпцию", resourceCulture);
            }
        }
        
        public static string СбрасыватьФильтрПриПодборе {
            get {
                return ResourceManager.GetString("СбрасыватьФильтрПриПодборе", resourceCulture);
            }
        }
        
        public static string Сброс {
            get {
                return ResourceManager.GetString("Сброс", resourceCulture);
            }
        }
        
        public static string СбросВыбранныхГрупп {
            get {
                return ResourceManager.GetString("СбросВыбранныхГрупп", resourceCulture);
            }
        }
        
        public static string СбросГрупп {
            get {
                return ResourceManager.GetString("СбросГрупп", resourceCulture);
            }
        }
        
        public static string СброситьВыбранныеГруппыТоваровДляПолногоПереучёта {
            get {
                return ResourceManager.GetString("СброситьВыбранныеГруппыТоваровДляПолногоПереучёта", resourceCulture);
            }
        }
        
        public static string СброситьПримененныйКТаблицеФильтр {
            get {
                return ResourceManager.GetString("СброситьПримененныйКТаблицеФильтр", resourceCulture);
            }
        }
        
        public static string СверкаИтогов {
            get {
                return ResourceManager.GetString("СверкаИтогов", resourceCulture);
            }
        }
        
        public static string СверкаИтоговПоТерминалуВыполненаУспешно {
            get {
                return ResourceManager.GetString("СверкаИтоговПоТерминалуВыполненаУспешно", resourceCulture);
            }
        }
        
        public static string СвернутьВсе {
            get {
                return ResourceManager.GetString("СвернутьВсе", resourceCulture);
            }
        }
        
        public static string СвернутьПанель {
            get {
                return ResourceManager.GetString("СвернутьПанель", resourceCulture);
            }
        }
        
        public static string СвернутьРазвернутьПанель {
            get {
                return ResourceManager.GetString("СвернутьРазвернутьПанель", resourceCulture);
            }
        }
        
        public static string Свободен {
            get {
                return ResourceManager.GetString("Свободен", resourceCulture);
            }
        }
        
        public static string Свободны {
            get {
                return ResourceManager.GetString("Свободны", resourceCulture);
            }
        }
        
        public static string Сводка {
            get {
                return ResourceManager.GetString("Сводка", resourceCulture);
            }
        }
        
        public static string СводкаПоЗаказаннымТоварам {
            get {
                return ResourceManager.GetString("СводкаПоЗаказаннымТоварам", resourceCulture);
            }
        }
        
        public static string Своё {
            get {
                return ResourceManager.GetString("Своё", resourceCulture);
            }
        }
        
        public static string Свойства {
            get {
                return ResourceManager.GetString("Свойства", resourceCulture);
            }
        }
        
        public static string СвойстваДрайвера {
            get {
                return ResourceManager.GetString("СвойстваДрайвера", resourceCulture);
            }
        }
        
        public static string СвойстваСтолбцовТаблицы {
            get {
                return ResourceManager.GetString("СвойстваСтолбцовТаблицы", resourceCulture);
            }
        }
        
        public static string СвязатьСУстройством {
            get {
                return ResourceManager.GetString("СвязатьСУстройством", resourceCulture);
            }
        }
        
        public static string СгруппироватьПозиции {
            get {
                return ResourceManager.GetString("СгруппироватьПозиции", resourceCulture);
            }
        }
        
        public static string Сдача {
            get {
                return ResourceManager.GetString("Сдача", resourceCulture);
            }
        }
        
        public static string СдачаБезПереноса {
            get {
                return ResourceManager.GetString("СдачаБезПереноса", resourceCulture);
            }
        }
        
        public static string СдачаПоДокументу {
            get {
                return ResourceManager.GetString("СдачаПоДокументу", resourceCulture);
            }
        }
        
        public static string СдачаПоЧеку {
            get {
                return ResourceManager.GetString("СдачаПоЧеку", resourceCulture);
            }
        }
        
        public static string СдачаСПереносом {
            get {
                return ResourceManager.GetString("СдачаСПереносом", resourceCulture);
            }
        }
        
        public static string СделайтеПриходТоваровУкажитеЦеныИКоличестваПоступившегоТовара {
            get {
                return ResourceManager.GetString("СделайтеПриходТоваровУкажитеЦеныИКоличестваПоступившегоТовара", resourceCulture);
            }
        }
        
        public static string СделатьСнимок {
            get {
                return ResourceManager.GetString("СделатьСнимок", resourceCulture);
            }
        }
        
        public static string Себестоимость {
            get {
                return ResourceManager.GetString("Себестоимость", resourceCulture);
            }
        }
        
        public static string Сервер {
            get {
                return ResourceManager.GetString("Сервер", resourceCulture);
            }
        }
        
        public static string Сервис {
            get {
                return ResourceManager.GetString("Сервис", resourceCulture);
            }
        }
        
        public static string СерийныйНомер {
            get {
                return ResourceManager.GetString("СерийныйНомер", resourceCulture);
            }
        }
        
        public static string СерийныйНомерУстройства {
            get {
                return ResourceManager.GetString("СерийныйНомерУстройства", resourceCulture);
            }
        }
        
        public static string СерийныйФРИлиФН {
            get {
                return ResourceManager.GetString("СерийныйФРИлиФН", resourceCulture);
            }
        }
        
        public static string Сертификат {
            get {
                return ResourceManager.GetString("Сертификат", resourceCulture);
            }
        }
        
        public static string Сертификатом {
            get {
                return ResourceManager.GetString("Сертификатом", resourceCulture);
            }
        }
        
        public static string СжиматьИзображение {
            get {
                return ResourceManager.GetString("СжиматьИзображение", resourceCulture);
            }
        }
        
        public static string СимвольнаяСтрока {
            get {
                return ResourceManager.GetString("СимвольнаяСтрока", resourceCulture);
            }
        }
        
        public static string Синхронизировано {
            get {
                return ResourceManager.GetString("Синхронизировано", resourceCulture);
            }
        }
        
        public static string Система {
            get {
                return ResourceManager.GetString("Система", resourceCulture);
            }
        }
        
        public static string СистемаЛояльности {
            get {
                return ResourceManager.GetString("СистемаЛояльности", resourceCulture);
            }
        }
        
        public static string СистемаНалогооблажения {
            get {
                return ResourceManager.GetString("СистемаНалогооблажения", resourceCulture);
            }
        }
        
        public static string СистемаНалогообложения {
            get {
                return ResourceManager.GetString("СистемаНалогообложения", resourceCulture);
            }
        }
        
        public static string СканерШтрихкодов {
            get {
                return ResourceManager.GetString("СканерШтрихкодов", resourceCulture);
            }
        }
        
        public static string СканируйтеШтрихкодТовара {
            get {
                return ResourceManager.GetString("СканируйтеШтрихкодТовара", resourceCulture);
            }
        }
        
        public static string СкачатьДрайвера {
            get {
                return ResourceManager.GetString("СкачатьДрайвера", resourceCulture);
            }
        }
        
        public static string СкачатьИУстановитьMSSQLLocalDB2014НеДляРаботыПоСети {
            get {
                return ResourceManager.GetString("СкачатьИУстановитьMSSQLLocalDB2014НеДляРаботыПоСети", resourceCulture);
            }
        }
        
        public static string СкачатьИУстановитьMSSQLServer2014Express {
            get {
                return ResourceManager.GetString("СкачатьИУстановитьMSSQLServer2014Express", resourceCulture);
            }
        }
        
        public static string СкачатьИУстановитьАрхиваторБазДаныхSqlBackupAndFTP {
            get {
                return ResourceManager.GetString("СкачатьИУстановитьАрхиваторБазДаныхSqlBackupAndFTP", resourceCulture);
            }
        }
        
        public static string СкачиваниеИУстановка {
            get {
                return ResourceManager.GetString("СкачиваниеИУстановка", resourceCulture);
            }
        }
        
        public static string СкачиваниеИУстановкаMSSQLServerНастройкаПодключенияКСерверуИСозданиеБазыДанных {
            get {
                return ResourceManager.GetString("СкачиваниеИУстановкаMSSQLServerНастройкаПодключенияКСерверуИСозданиеБазыДанных", resourceCulture);
            }
        }
        
        public static string СкачиваниеИУстановкаУтилитыSQLBackupAndFTPДляРезервногоКопированияБазыДанных {
            get {
                return ResourceManager.GetString("СкачиваниеИУстановкаУтилитыSQLBackupAndFTPДляРезервногоКопированияБазыДанных", resourceCulture);
            }
        }
        
        public static string СкачиваниеНеЗавершеноБудетПродолженоВФоновомРежиме {
            get {
                return ResourceManager.GetString("СкачиваниеНеЗавершеноБудетПродолженоВФоновомРежиме", resourceCulture);
            }
        }
        
        public static string СкидкаВ {
            get {
                return ResourceManager.GetString("СкидкаВ", resourceCulture);
            }
        }
        
        public static string СкидкаВЗависимостиОтДатыВыкладкиТовара {
            get {
                return ResourceManager.GetString("СкидкаВЗависимостиОтДатыВыкладкиТовара", resourceCulture);
            }
        }
        
        public static string СкидкаДня {
            get {
                return ResourceManager.GetString("СкидкаДня", resourceCulture);
            }
        }
        
        public static string СкидкаЗа1Товар {
            get {
                return ResourceManager.GetString("СкидкаЗа1Товар", resourceCulture);
            }
        }
        
        public static string СкидкаПревышаетМаксимальноДопустимуюДляВашегоПользователя {
            get {
                return ResourceManager.GetString("СкидкаПревышаетМаксимальноДопустимуюДляВашегоПользователя", resourceCulture);
            }
        }
        
        public static string СкидкиЗапущены {
            get {
                return ResourceManager.GetString("СкидкиЗапущены", resourceCulture);
            }
        }
        
        public static string Скорость {
            get {
                return ResourceManager.GetString("Скорость", resourceCulture);
            }
        }
        
        public static string Скрипт {
            get {
                return ResourceManager.GetString("Скрипт", resourceCulture);
            }
        }
        
        public static string СкриптСкидкаНаКаждыйNПроданныйТовар {
            get {
                return ResourceManager.GetString("СкриптСкидкаНаКаждыйNПроданныйТовар", resourceCulture);
            }
        }
        
        public static string Скрывать {
            get {
                return ResourceManager.GetString("Скрывать", resourceCulture);
            }
        }
        
        public static string СкрыватьАвтоматически {
            get {
                return ResourceManager.GetString("СкрыватьАвтоматически", resourceCulture);
            }
        }
        
        public static string СкрыватьТоварСНулевыКоличеством {
            get {
                return ResourceManager.GetString("СкрыватьТоварСНулевыКоличеством", resourceCulture);
            }
        }
        
        public static string СкрыватьТоварыСНулевымКоличеством {
            get {
                return ResourceManager.GetString("СкрыватьТоварыСНулевымКоличеством", resourceCulture);
            }
        }
        
        public static string Скрыт {
            get {
                return ResourceManager.GetString("Скрыт", resourceCulture);
            }
        }
        
        public static string Скрытые {
            get {
                return ResourceManager.GetString("Скрытые", resourceCulture);
            }
        }
        
        public static string Скрытый {
            get {
                return ResourceManager.GetString("Скрытый", resourceCulture);
            }
        }
        
        public static string Скрыть {
            get {
                return ResourceManager.GetString("Скрыть", resourceCulture);
            }
        }
        
        public static string СкрытьОписаниеКРецепту {
            get {
                return ResourceManager.GetString("СкрытьОписаниеКРецепту", resourceCulture);
            }
        }
        
        public static string Слева {
            get {
                return ResourceManager.GetString("Слева", resourceCulture);
            }
        }
        
        public static string СледуйтеДействиямНаRNтерминале {
            get {
                return ResourceManager.GetString("СледуйтеДействиямНаRNтерминале", resourceCulture);
            }
        }
        
        public static string Следующая {
            get {
                return ResourceManager.GetString("Следующая", resourceCulture);
            }
        }
        
        public static string СледующийЗаказ {
            get {
                return ResourceManager.GetString("СледующийЗаказ", resourceCulture);
            }
        }
        
        public static string Служебный {
            get {
                return ResourceManager.GetString("Служебный", resourceCulture);
            }
        }
        
        public static string СлужебныйОбъект {
            get {
                return ResourceManager.GetString("СлужебныйОбъект", resourceCulture);
            }
        }
        
        public static string СлужебныйПартнёр {
            get {
                return ResourceManager.GetString("СлужебныйПартнёр", resourceCulture);
            }
        }
        
        public static string СлужебныйЧекРаспечатанУспешноДокументЗакрыт {
            get {
                return ResourceManager.GetString("СлужебныйЧекРаспечатанУспешноДокументЗакрыт", resourceCulture);
            }
        }
        
        public static string СлужЧек {
            get {
                return ResourceManager.GetString("СлужЧек", resourceCulture);
            }
        }
        
        public static string СменаПревысила24ЧасаБудетПредпринятаПопыткаСнятияZОтчета {
            get {
                return ResourceManager.GetString("СменаПревысила24ЧасаБудетПредпринятаПопыткаСнятияZОтчета", resourceCulture);
            }
        }
        
        public static string СменаПревысила24ЧасаБылоВыполненоСнятиеZОтчетаПовторитеОперацию {
            get {
                return ResourceManager.GetString("СменаПревысила24ЧасаБылоВыполненоСнятиеZОтчетаПовторитеОперацию", resourceCulture);
            }
        }
        
        public static string СменаУжеЗакрытаПовторноеСнятиеZОтчетаНеВозможно {
            get {
                return ResourceManager.GetString("СменаУжеЗакрытаПовторноеСнятиеZОтчетаНеВозможно", resourceCulture);
            }
        }
        
        public static string СменаЦен {
            get {
                return ResourceManager.GetString("СменаЦен", resourceCulture);
            }
        }
        
        public static string СменитьБазу {
            get {
                return ResourceManager.GetString("СменитьБазу", resourceCulture);
            }
        }
        
        public static string СменитьПользователя {
            get {
                return ResourceManager.GetString("СменитьПользователя", resourceCulture);
            }
        }
        
        public static string СМСРассылка {
            get {
                return ResourceManager.GetString("СМСРассылка", resourceCulture);
            }
        }
    }
}
