namespace LormeVan.Resources {
    public partial class Lang {
        
        public static string ККТ {
            get {
                return ResourceManager.GetString("ККТ", resourceCulture);
            }
        }
        
        public static string Клиент {
            get {
                return ResourceManager.GetString("Клиент", resourceCulture);
            }
        }
        
        public static string Клиента {
            get {
                return ResourceManager.GetString("Клиента", resourceCulture);
            }
        }
        
        public static string КлиентНеВыбран {
            get {
                return ResourceManager.GetString("КлиентНеВыбран", resourceCulture);
            }
        }
        
        public static string КлиентПокупатель {
            get {
                return ResourceManager.GetString("КлиентПокупатель", resourceCulture);
            }
        }
        
        public static string КлиентПоУказаннымДаннымНеНайден {
            get {
                return ResourceManager.GetString("КлиентПоУказаннымДаннымНеНайден", resourceCulture);
            }
        }
        
        public static string КлиентСДаннымиНеНайденОткрытоОкноСозданиеНовогоКлиента {
            get {
                return ResourceManager.GetString("КлиентСДаннымиНеНайденОткрытоОкноСозданиеНовогоКлиента", resourceCulture);
            }
        }
        
        public static string КлиентуНаТелефон {
            get {
                return ResourceManager.GetString("КлиентуНаТелефон", resourceCulture);
            }
        }
        
        public static string КнопкиТоваровПоСовпадению {
            get {
                return ResourceManager.GetString("КнопкиТоваровПоСовпадению", resourceCulture);
            }
        }
        
        public static string КодISO {
            get {
                return ResourceManager.GetString("КодISO", resourceCulture);
            }
        }
        
        public static string КодАП {
            get {
                return ResourceManager.GetString("КодАП", resourceCulture);
            }
        }
        
        public static string КодДублируется {
            get {
                return ResourceManager.GetString("КодДублируется", resourceCulture);
            }
        }
        
        public static string КодДублируетсяИлиНеУказан {
            get {
                return ResourceManager.GetString("КодДублируетсяИлиНеУказан", resourceCulture);
            }
        }
        
        public static string КодИлиАртикул {
            get {
                return ResourceManager.GetString("КодИлиАртикул", resourceCulture);
            }
        }
        
        public static string КодНеУказан {
            get {
                return ResourceManager.GetString("КодНеУказан", resourceCulture);
            }
        }
        
        public static string КодоваяСтраница {
            get {
                return ResourceManager.GetString("КодоваяСтраница", resourceCulture);
            }
        }
        
        public static string КолВо {
            get {
                return ResourceManager.GetString("КолВо", resourceCulture);
            }
        }
        
        public static string КолВоНаОбъекте {
            get {
                return ResourceManager.GetString("КолВоНаОбъекте", resourceCulture);
            }
        }
        
        public static string КолВоПозицийВЧеке {
            get {
                return ResourceManager.GetString("КолВоПозицийВЧеке", resourceCulture);
            }
        }
        
        public static string КолВоПослеШтрихкода {
            get {
                return ResourceManager.GetString("КолВоПослеШтрихкода", resourceCulture);
            }
        }
        
        public static string КолВоТовараВСтроке {
            get {
                return ResourceManager.GetString("КолВоТовараВСтроке", resourceCulture);
            }
        }
        
        public static string КолВоТовараИзГруппы {
            get {
                return ResourceManager.GetString("КолВоТовараИзГруппы", resourceCulture);
            }
        }
        
        public static string КолВоЦифровойБлок {
            get {
                return ResourceManager.GetString("КолВоЦифровойБлок", resourceCulture);
            }
        }
        
        public static string КолВоЦифровойБлок2 {
            get {
                return ResourceManager.GetString("КолВоЦифровойБлок2", resourceCulture);
            }
        }
        
        public static string Количеств {
            get {
                return ResourceManager.GetString("Количеств", resourceCulture);
            }
        }
        
        public static string КоличествЗначение {
            get {
                return ResourceManager.GetString("КоличествЗначение", resourceCulture);
            }
        }
        
        public static string Количество {
            get {
                return ResourceManager.GetString("Количество", resourceCulture);
            }
        }
        
        public static string КоличествоБольшеНуля {
            get {
                return ResourceManager.GetString("КоличествоБольшеНуля", resourceCulture);
            }
        }
        
        public static string КоличествоДоступныхПосещенийДляВыбранногоАбонементаРавноНулю {
            get {
                return ResourceManager.GetString("КоличествоДоступныхПосещенийДляВыбранногоАбонементаРавноНулю", resourceCulture);
            }
        }
        
        public static string КоличествоНаКонец {
            get {
                return ResourceManager.GetString("КоличествоНаКонец", resourceCulture);
            }
        }
        
        public static string КоличествоНаНачало {
            get {
                return ResourceManager.GetString("КоличествоНаНачало", resourceCulture);
            }
        }
        
        public static string КоличествоПоВсемОбъектам {
            get {
                return ResourceManager.GetString("КоличествоПоВсемОбъектам", resourceCulture);
            }
        }
        
        public static string КоличествоСозданныхНаборовМеньшеЧемУказанноеКоличество {
            get {
                return ResourceManager.GetString("КоличествоСозданныхНаборовМеньшеЧемУказанноеКоличество", resourceCulture);
            }
        }
        
        public static string КоличествоТовараНеМожетБытьНулевым {
            get {
                return ResourceManager.GetString("КоличествоТовараНеМожетБытьНулевым", resourceCulture);
            }
        }
        
        public static string КоличествоТоваровНаОбъектеМеньшеКоличестваВОперации {
            get {
                return ResourceManager.GetString("КоличествоТоваровНаОбъектеМеньшеКоличестваВОперации", resourceCulture);
            }
        }
        
        public static string КоличествоФормат {
            get {
                return ResourceManager.GetString("КоличествоФормат", resourceCulture);
            }
        }
        
        public static string Комбинация {
            get {
                return ResourceManager.GetString("Комбинация", resourceCulture);
            }
        }
        
        public static string Консультант {
            get {
                return ResourceManager.GetString("Консультант", resourceCulture);
            }
        }
        
        public static string КонсультантКТовару {
            get {
                return ResourceManager.GetString("КонсультантКТовару", resourceCulture);
            }
        }
        
        public static string КонсультантНеВыбран {
            get {
                return ResourceManager.GetString("КонсультантНеВыбран", resourceCulture);
            }
        }
        
        public static string Контроллер {
            get {
                return ResourceManager.GetString("Контроллер", resourceCulture);
            }
        }
        
        public static string Контроллеры {
            get {
                return ResourceManager.GetString("Контроллеры", resourceCulture);
            }
        }
        
        public static string КОперации {
            get {
                return ResourceManager.GetString("КОперации", resourceCulture);
            }
        }
        
        public static string Копировать {
            get {
                return ResourceManager.GetString("Копировать", resourceCulture);
            }
        }
        
        public static string КопироватьИнгредиенты {
            get {
                return ResourceManager.GetString("КопироватьИнгредиенты", resourceCulture);
            }
        }
        
        public static string КОплате {
            get {
                return ResourceManager.GetString("КОплате", resourceCulture);
            }
        }
        
        public static string КОплатеПростой {
            get {
                return ResourceManager.GetString("КОплатеПростой", resourceCulture);
            }
        }
        
        public static string Корабль {
            get {
                return ResourceManager.GetString("Корабль", resourceCulture);
            }
        }
        
        public static string Корзина {
            get {
                return ResourceManager.GetString("Корзина", resourceCulture);
            }
        }
        
        public static string Коэффициент {
            get {
                return ResourceManager.GetString("Коэффициент", resourceCulture);
            }
        }
        
        public static string КПП {
            get {
                return ResourceManager.GetString("КПП", resourceCulture);
            }
        }
        
        public static string КППДублируется {
            get {
                return ResourceManager.GetString("КППДублируется", resourceCulture);
            }
        }
        
        public static string Кран {
            get {
                return ResourceManager.GetString("Кран", resourceCulture);
            }
        }
        
        public static string КраткийОтчёт {
            get {
                return ResourceManager.GetString("КраткийОтчёт", resourceCulture);
            }
        }
        
        public static string Кредит {
            get {
                return ResourceManager.GetString("Кредит", resourceCulture);
            }
        }
        
        public static string КритическийРазмерБазыДанныхMbСрочноПроведитеОбслуживаниеБазыДанных {
            get {
                return ResourceManager.GetString("КритическийРазмерБазыДанныхMbСрочноПроведитеОбслуживаниеБазыДанных", resourceCulture);
            }
        }
        
        public static string КСО {
            get {
                return ResourceManager.GetString("КСО", resourceCulture);
            }
        }
        
        public static string КУДиР {
            get {
                return ResourceManager.GetString("КУДиР", resourceCulture);
            }
        }
        
        public static string Курс {
            get {
                return ResourceManager.GetString("Курс", resourceCulture);
            }
        }
        
        public static string КурсаВалют {
            get {
                return ResourceManager.GetString("КурсаВалют", resourceCulture);
            }
        }
        
        public static string Курсив {
            get {
                return ResourceManager.GetString("Курсив", resourceCulture);
            }
        }
        
        public static string КухонныйЧек {
            get {
                return ResourceManager.GetString("КухонныйЧек", resourceCulture);
            }
        }
        
        public static string Литраж {
            get {
                return ResourceManager.GetString("Литраж", resourceCulture);
            }
        }
        
        public static string Лицензирование {
            get {
                return ResourceManager.GetString("Лицензирование", resourceCulture);
            }
        }
        
        public static string Лог {
            get {
                return ResourceManager.GetString("Лог", resourceCulture);
            }
        }
        
        public static string Логин {
            get {
                return ResourceManager.GetString("Логин", resourceCulture);
            }
        }
        
        public static string Логиста {
            get {
                return ResourceManager.GetString("Логиста", resourceCulture);
            }
        }
        
        public static string ЛокальныеНастройкиГрупп {
            get {
                return ResourceManager.GetString("ЛокальныеНастройкиГрупп", resourceCulture);
            }
        }
        
        public static string ЛокальныйМодуль {
            get {
                return ResourceManager.GetString("ЛокальныйМодуль", resourceCulture);
            }
        }
        
        public static string Лояльности {
            get {
                return ResourceManager.GetString("Лояльности", resourceCulture);
            }
        }
        
        public static string Любуемся {
            get {
                return ResourceManager.GetString("Любуемся", resourceCulture);
            }
        }
        
        public static string МаксимальноеКоличествоГостейДляСтола0 {
            get {
                return ResourceManager.GetString("МаксимальноеКоличествоГостейДляСтола0", resourceCulture);
            }
        }
        
        public static string МаксимальныйКод {
            get {
                return ResourceManager.GetString("МаксимальныйКод", resourceCulture);
            }
        }
        
        public static string МаксимальныйКодМаксимальныйКодПоГруппеМаксимальныйКодСредиВесовыхШтриххкодов {
            get {
                return ResourceManager.GetString("МаксимальныйКодМаксимальныйКодПоГруппеМаксимальныйКодСредиВесовыхШтриххкодов", resourceCulture);
            }
        }
        
        public static string МаленькийШрифт {
            get {
                return ResourceManager.GetString("МаленькийШрифт", resourceCulture);
            }
        }
        
        public static string Маржа {
            get {
                return ResourceManager.GetString("Маржа", resourceCulture);
            }
        }
        
        public static string МаржаМеньшеНуля {
            get {
                return ResourceManager.GetString("МаржаМеньшеНуля", resourceCulture);
            }
        }
        
        public static string Марка {
            get {
                return ResourceManager.GetString("Марка", resourceCulture);
            }
        }
        
        public static string МаркаНеВведена {
            get {
                return ResourceManager.GetString("МаркаНеВведена", resourceCulture);
            }
        }
        
        public static string МаркиНеПроверены {
            get {
                return ResourceManager.GetString("МаркиНеПроверены", resourceCulture);
            }
        }
        
        public static string МаркированныеТоварыНеПрошлиПроверку {
            get {
                return ResourceManager.GetString("МаркированныеТоварыНеПрошлиПроверку", resourceCulture);
            }
        }
        
        public static string МаркированныйТовар0НеПрошёлПроверкуВЧестномЗнаке {
            get {
                return ResourceManager.GetString("МаркированныйТовар0НеПрошёлПроверкуВЧестномЗнаке", resourceCulture);
            }
        }
        
        public static string Массовое {
            get {
                return ResourceManager.GetString("Массовое", resourceCulture);
            }
        }
        
        public static string МассовоеИзменениеДляВыполненоДляОтображенияИзмененийТребуетсяОбязательноПерезапуститьСправочник {
            get {
                return ResourceManager.GetString("МассовоеИзменениеДляВыполненоДляОтображенияИзмененийТребуетсяОбязательноПерезапуститьСправочник", resourceCulture);
            }
        }
        
        public static string МассовоеИзменениеЦен {
            get {
                return ResourceManager.GetString("МассовоеИзменениеЦен", resourceCulture);
            }
        }
        
        public static string МассовоеИзменениеЦенЦГ {
            get {
                return ResourceManager.GetString("МассовоеИзменениеЦенЦГ", resourceCulture);
            }
        }
        
        public static string МассовоеПроизводство {
            get {
                return ResourceManager.GetString("МассовоеПроизводство", resourceCulture);
            }
        }
        
        public static string МастерНастройкиБазыДанных {
            get {
                return ResourceManager.GetString("МастерНастройкиБазыДанных", resourceCulture);
            }
        }
        
        public static string Материал {
            get {
                return ResourceManager.GetString("Материал", resourceCulture);
            }
        }
        
        public static string МегаХенд {
            get {
                return ResourceManager.GetString("МегаХенд", resourceCulture);
            }
        }
        
        public static string МеждКод {
            get {
                return ResourceManager.GetString("МеждКод", resourceCulture);
            }
        }
        
        public static string МеждународныйКодДублируется {
            get {
                return ResourceManager.GetString("МеждународныйКодДублируется", resourceCulture);
            }
        }
        
        public static string Менеджер {
            get {
                return ResourceManager.GetString("Менеджер", resourceCulture);
            }
        }
        
        public static string МенеджерДокументов {
            get {
                return ResourceManager.GetString("МенеджерДокументов", resourceCulture);
            }
        }
        
        public static string МенеджерОтчётов {
            get {
                return ResourceManager.GetString("МенеджерОтчётов", resourceCulture);
            }
        }
        
        public static string МенеджерСервисов {
            get {
                return ResourceManager.GetString("МенеджерСервисов", resourceCulture);
            }
        }
        
        public static string Меньше {
            get {
                return ResourceManager.GetString("Меньше", resourceCulture);
            }
        }
        
        public static string МеньшеМинимальногоКоличества {
            get {
                return ResourceManager.GetString("МеньшеМинимальногоКоличества", resourceCulture);
            }
        }
        
        public static string Место {
            get {
                return ResourceManager.GetString("Место", resourceCulture);
            }
        }
        
        public static string МестоСВременемУжеПрисутствуетВСпискеТарифов {
            get {
                return ResourceManager.GetString("МестоСВременемУжеПрисутствуетВСпискеТарифов", resourceCulture);
            }
        }
        
        public static string МинимальноеКоличество {
            get {
                return ResourceManager.GetString("МинимальноеКоличество", resourceCulture);
            }
        }
        
        public static string МинимальныеКоличества {
            get {
                return ResourceManager.GetString("МинимальныеКоличества", resourceCulture);
            }
        }
        
        public static string Минимальный {
            get {
                return ResourceManager.GetString("Минимальный", resourceCulture);
            }
        }
        
        public static string МинимальныйБезДопКнопок {
            get {
                return ResourceManager.GetString("МинимальныйБезДопКнопок", resourceCulture);
            }
        }
        
        public static string МинимальныйБуквы {
            get {
                return ResourceManager.GetString("МинимальныйБуквы", resourceCulture);
            }
        }
        
        public static string МинКолВо {
            get {
                return ResourceManager.GetString("МинКолВо", resourceCulture);
            }
        }
        
        public static string МинСокращение {
            get {
                return ResourceManager.GetString("МинСокращение", resourceCulture);
            }
        }
        
        public static string Модель {
            get {
                return ResourceManager.GetString("Модель", resourceCulture);
            }
        }
        
        public static string МодельПрошивкаФФДККТ {
            get {
                return ResourceManager.GetString("МодельПрошивкаФФДККТ", resourceCulture);
            }
        }
        
        public static string Модификатор {
            get {
                return ResourceManager.GetString("Модификатор", resourceCulture);
            }
        }
        
        public static string МодификаторомНеМожетБытьТекущийТовар {
            get {
                return ResourceManager.GetString("МодификаторомНеМожетБытьТекущийТовар", resourceCulture);
            }
        }
        
        public static string Модификаторы {
            get {
                return ResourceManager.GetString("Модификаторы", resourceCulture);
            }
        }
        
        public static string Модули {
            get {
                return ResourceManager.GetString("Модули", resourceCulture);
            }
        }
        
        public static string МодульЕГАИС {
            get {
                return ResourceManager.GetString("МодульЕГАИС", resourceCulture);
            }
        }
        
        public static string МожетПригодиться {
            get {
                return ResourceManager.GetString("МожетПригодиться", resourceCulture);
            }
        }
        
        public static string Монитор {
            get {
                return ResourceManager.GetString("Монитор", resourceCulture);
            }
        }
        
        public static string МониторПовара {
            get {
                return ResourceManager.GetString("МониторПовара", resourceCulture);
            }
        }
        
        public static string МониторСУказаннымИндексомНеНайденИлиНеДоступен {
            get {
                return ResourceManager.GetString("МониторСУказаннымИндексомНеНайденИлиНеДоступен", resourceCulture);
            }
        }
        
        public static string МояФирма {
            get {
                return ResourceManager.GetString("МояФирма", resourceCulture);
            }
        }
        
        public static string Мужской {
            get {
                return ResourceManager.GetString("Мужской", resourceCulture);
            }
        }
        
        public static string МыВTelegramНовости {
            get {
                return ResourceManager.GetString("МыВTelegramНовости", resourceCulture);
            }
        }
        
        public static string Набор {
            get {
                return ResourceManager.GetString("Набор", resourceCulture);
            }
        }
        
        public static string НаДоставке {
            get {
                return ResourceManager.GetString("НаДоставке", resourceCulture);
            }
        }
        
        public static string НаДоступен {
            get {
                return ResourceManager.GetString("НаДоступен", resourceCulture);
            }
        }
        
        public static string НажатаКнопкаКухонныйЧек {
            get {
                return ResourceManager.GetString("НажатаКнопкаКухонныйЧек", resourceCulture);
            }
        }
        
        public static string НажатаКнопкаФиксацияЧека {
            get {
                return ResourceManager.GetString("НажатаКнопкаФиксацияЧека", resourceCulture);
            }
        }
        
        public static string НажатоСозданиеВ {
            get {
                return ResourceManager.GetString("НажатоСозданиеВ", resourceCulture);
            }
        }
        
        public static string Назад {
            get {
                return ResourceManager.GetString("Назад", resourceCulture);
            }
        }
        
        public static string НазадКСпискуЗаказов {
            get {
                return ResourceManager.GetString("НазадКСпискуЗаказов", resourceCulture);
            }
        }
        
        public static string Название {
            get {
                return ResourceManager.GetString("Название", resourceCulture);
            }
        }
        
        public static string НазваниеДляПечати {
            get {
                return ResourceManager.GetString("НазваниеДляПечати", resourceCulture);
            }
        }
        
        public static string НазваниеКонфигурации {
            get {
                return ResourceManager.GetString("НазваниеКонфигурации", resourceCulture);
            }
        }
        
        public static string НазваниеТовара {
            get {
                return ResourceManager.GetString("НазваниеТовара", resourceCulture);
            }
        }
        
        public static string НазваниеТовараВОперацииИзмененоНа {
            get {
                return ResourceManager.GetString("НазваниеТовараВОперацииИзмененоНа", resourceCulture);
            }
        }
        
        public static string Назначение {
            get {
                return ResourceManager.GetString("Назначение", resourceCulture);
            }
        }
        
        public static string НазначитьВыделеннымМестам {
            get {
                return ResourceManager.GetString("НазначитьВыделеннымМестам", resourceCulture);
            }
        }
        
        public static string НаИгре {
            get {
                return ResourceManager.GetString("НаИгре", resourceCulture);
            }
        }
        
        public static string НайденныйТоварНеЯвляетсяРецептомИНеМожетУчаствоватьВПроизводстве {
            get {
                return ResourceManager.GetString("НайденныйТоварНеЯвляетсяРецептомИНеМожетУчаствоватьВПроизводстве", resourceCulture);
            }
        }
        
        public static string НайденныйТоварТипНеМожетУчаствоватьВПриходеПереучётеПроизводствеИлиПеремещении {
            get {
                return ResourceManager.GetString("НайденныйТоварТипНеМожетУчаствоватьВПриходеПереучётеПроизводствеИлиПеремещении", resourceCulture);
            }
        }
        
        public static string НайденныйТоварТипУслугаИлиАбонементНеМожетБытьУчаствоватьВПриходеПереучётеПроизводствеИлиПеремещении {
            get {
                return ResourceManager.GetString("НайденныйТоварТипУслугаИлиАбонементНеМожетБытьУчаствоватьВПриходеПереучётеПроизводствеИлиПеремещении", resourceCulture);
            }
        }
        
        public static string Найм {
            get {
                return ResourceManager.GetString("Найм", resourceCulture);
            }
        }
        
        public static string НаименованиеВалюты {
            get {
                return ResourceManager.GetString("НаименованиеВалюты", resourceCulture);
            }
        }
        
        public static string НаименованиеДублируется {
            get {
                return ResourceManager.GetString("НаименованиеДублируется", resourceCulture);
            }
        }
        
        public static string НаименованиеНеУказано {
            get {
                return ResourceManager.GetString("НаименованиеНеУказано", resourceCulture);
            }
        }
        
        public static string НаименованиеСПримечанием {
            get {
                return ResourceManager.GetString("НаименованиеСПримечанием", resourceCulture);
            }
        }
        
        public static string НаименованиеТовара {
            get {
                return ResourceManager.GetString("НаименованиеТовара", resourceCulture);
            }
        }
        
        public static string Наличными {
            get {
                return ResourceManager.GetString("Наличными", resourceCulture);
            }
        }
        
        public static string НалоговаяГруппаДляЭкспортируемыхТоваров {
            get {
                return ResourceManager.GetString("НалоговаяГруппаДляЭкспортируемыхТоваров", resourceCulture);
            }
        }
        
        public static string НалоговыйКодКПП {
            get {
                return ResourceManager.GetString("НалоговыйКодКПП", resourceCulture);
            }
        }
        
        public static string НаОбъектеБольшеМинимального {
            get {
                return ResourceManager.GetString("НаОбъектеБольшеМинимального", resourceCulture);
            }
        }
        
        public static string НаОбъектеМеньшеМинимального {
            get {
                return ResourceManager.GetString("НаОбъектеМеньшеМинимального", resourceCulture);
            }
        }
        
        public static string НаОсновании {
            get {
                return ResourceManager.GetString("НаОсновании", resourceCulture);
            }
        }
        
        public static string НаОснованииТекущегоДокументаМожноБудетСоздатьДругуюОперациюТипОперацииМожноБудетВыбрать {
            get {
                return ResourceManager.GetString("НаОснованииТекущегоДокументаМожноБудетСоздатьДругуюОперациюТипОперацииМожноБудетВыбрать", resourceCulture);
            }
        }
        
        public static string НаПечатьБудутОтправленыВсеТоварыИзСправочникаКромеСкрытыхNВниманиеДаннаяОперацияМожетБытьДолгой {
            get {
                return ResourceManager.GetString("НаПечатьБудутОтправленыВсеТоварыИзСправочникаКромеСкрытыхNВниманиеДаннаяОперацияМожетБытьДолгой", resourceCulture);
            }
        }
        
        public static string НаПечатьБудутОтправленыТоварыКоторыеУчаствовалиВУказанныхОперациях {
            get {
                return ResourceManager.GetString("НаПечатьБудутОтправленыТоварыКоторыеУчаствовалиВУказанныхОперациях", resourceCulture);
            }
        }
        
        public static string НаСкрытый {
            get {
                return ResourceManager.GetString("НаСкрытый", resourceCulture);
            }
        }
        
        public static string НастройкаИнтерфейсаФронтаСохраненаВБазеДанных {
            get {
                return ResourceManager.GetString("НастройкаИнтерфейсаФронтаСохраненаВБазеДанных", resourceCulture);
            }
        }
        
        public static string НастройкаОбмена {
            get {
                return ResourceManager.GetString("НастройкаОбмена", resourceCulture);
            }
        }
        
        public static string НастройкаПанелиБыстрогоДоступа {
            get {
                return ResourceManager.GetString("НастройкаПанелиБыстрогоДоступа", resourceCulture);
            }
        }
        
        public static string НастройкаПодключенияКСуществующемуMSSQLServerИБазеДанных {
            get {
                return ResourceManager.GetString("НастройкаПодключенияКСуществующемуMSSQLServerИБазеДанных", resourceCulture);
            }
        }
        
        public static string Настройки {
            get {
                return ResourceManager.GetString("Настройки", resourceCulture);
            }
        }
        
        public static string НастройкиЗакрытыБезСохранения {
            get {
                return ResourceManager.GetString("НастройкиЗакрытыБезСохранения", resourceCulture);
            }
        }
        
        public static string НастройкиИнтерфейсаПользователяПримененыКоВсемПользователям {
            get {
                return ResourceManager.GetString("НастройкиИнтерфейсаПользователяПримененыКоВсемПользователям", resourceCulture);
            }
        }
        
        public static string НастройкиИнтерфейсаПользователяПримененыКТекущемуПользователю {
            get {
                return ResourceManager.GetString("НастройкиИнтерфейсаПользователяПримененыКТекущемуПользователю", resourceCulture);
            }
        }
        
        public static string НастройкиУспешноСохранены {
            get {
                return ResourceManager.GetString("НастройкиУспешноСохранены", resourceCulture);
            }
        }
        
        public static string Настроить {
            get {
                return ResourceManager.GetString("Настроить", resourceCulture);
            }
        }
        
        public static string НаценкаССимволом {
            get {
                return ResourceManager.GetString("НаценкаССимволом", resourceCulture);
            }
        }
        
        public static string НачалоИгры {
            get {
                return ResourceManager.GetString("НачалоИгры", resourceCulture);
            }
        }
        
        public static string НачальныйЭкран {
            get {
                return ResourceManager.GetString("НачальныйЭкран", resourceCulture);
            }
        }
        
        public static string НачатаПроцедураЗагрузкиВесов {
            get {
                return ResourceManager.GetString("НачатаПроцедураЗагрузкиВесов", resourceCulture);
            }
        }
        
        public static string НачатаПроцедураПечатиКраткогоОтчётаПоТерминалуНа {
            get {
                return ResourceManager.GetString("НачатаПроцедураПечатиКраткогоОтчётаПоТерминалуНа", resourceCulture);
            }
        }
        
        public static string НачатаПроцедураПечатиПолногоОтчётаПоТерминалуНа {
            get {
                return ResourceManager.GetString("НачатаПроцедураПечатиПолногоОтчётаПоТерминалуНа", resourceCulture);
            }
        }
        
        public static string НачатаПроцедураПечатиСверкиИтоговПоТерминалуНа {
            get {
                return ResourceManager.GetString("НачатаПроцедураПечатиСверкиИтоговПоТерминалуНа", resourceCulture);
            }
        }
        
        public static string НачатаПроцедураСнятияКраткогоОтчётаПоТерминалу {
            get {
                return ResourceManager.GetString("НачатаПроцедураСнятияКраткогоОтчётаПоТерминалу", resourceCulture);
            }
        }
        
        public static string НачатаПроцедураСнятияПолногоОтчётаПоТерминалу {
            get {
                return ResourceManager.GetString("НачатаПроцедураСнятияПолногоОтчётаПоТерминалу", resourceCulture);
            }
        }
        
        public static string НачатаПроцедураСнятияСверкиИтоговПоТерминалу {
            get {
                return ResourceManager.GetString("НачатаПроцедураСнятияСверкиИтоговПоТерминалу", resourceCulture);
            }
        }
        
        public static string НачатаПроцедураСохраненияОперацииВБазуДанных {
            get {
                return ResourceManager.GetString("НачатаПроцедураСохраненияОперацииВБазуДанных", resourceCulture);
            }
        }
        
        public static string НачатоСкачиваниеФайла {
            get {
                return ResourceManager.GetString("НачатоСкачиваниеФайла", resourceCulture);
            }
        }
        
        public static string Начать {
            get {
                return ResourceManager.GetString("Начать", resourceCulture);
            }
        }
        
        public static string НачатьУборку {
            get {
                return ResourceManager.GetString("НачатьУборку", resourceCulture);
            }
        }
        
        public static string НачнитеССозданияТоваровИУслугНазначьтеНаНихПродажныеЦены {
            get {
                return ResourceManager.GetString("НачнитеССозданияТоваровИУслугНазначьтеНаНихПродажныеЦены", resourceCulture);
            }
        }
        
        public static string НашВыбор {
            get {
                return ResourceManager.GetString("НашВыбор", resourceCulture);
            }
        }
        
        public static string НДС {
            get {
                return ResourceManager.GetString("НДС", resourceCulture);
            }
        }
        
        public static string НДСЗначение {
            get {
                return ResourceManager.GetString("НДСЗначение", resourceCulture);
            }
        }
        
        public static string НДСНеОблагается {
            get {
                return ResourceManager.GetString("НДСНеОблагается", resourceCulture);
            }
        }
        
        public static string Неактивные {
            get {
                return ResourceManager.GetString("Неактивные", resourceCulture);
            }
        }
        
        public static string НеВведеноИмяБазыДанныхПродолжениеНевозможно {
            get {
                return ResourceManager.GetString("НеВведеноИмяБазыДанныхПродолжениеНевозможно", resourceCulture);
            }
        }
        
        public static string НевидимыеСтолбцы {
            get {
                return ResourceManager.GetString("НевидимыеСтолбцы", resourceCulture);
            }
        }
        
        public static string НеВозможноАннулироватьДокументМеждуДатойДокументаИТекущейДатойИмеютсяСформированныеПереучеты {
            get {
                return ResourceManager.GetString("НеВозможноАннулироватьДокументМеждуДатойДокументаИТекущейДатойИмеютсяСформированныеПереучеты", resourceCulture);
            }
        }
        
        public static string НеВозможноВосстановитьДокументМеждуДатойДокументаИТекущейДатойИмеютсяСформированныеПереучеты {
            get {
                return ResourceManager.GetString("НеВозможноВосстановитьДокументМеждуДатойДокументаИТекущейДатойИмеютсяСформированныеПереучеты", resourceCulture);
            }
        }
        
        public static string НеВозможноВыполнитьТребуемоеДействиеДокументОткрытВТекущийМомент {
            get {
                return ResourceManager.GetString("НеВозможноВыполнитьТребуемоеДействиеДокументОткрытВТекущийМомент", resourceCulture);
            }
        }
        
        public static string НевозможноИзменитьКоличествоДляНевыбранногоТовара {
            get {
                return ResourceManager.GetString("НевозможноИзменитьКоличествоДляНевыбранногоТовара", resourceCulture);
            }
        }
        
        public static string НевозможноИзменитьСкидкуДляНевыбранногоТовара {
            get {
                return ResourceManager.GetString("НевозможноИзменитьСкидкуДляНевыбранногоТовара", resourceCulture);
            }
        }
        
        public static string НевозможноИзменитьСостояниеДокументаМеждуДатойДокументаИТекущейДатойИмеютсяСформированныеПереучёты {
            get {
                return ResourceManager.GetString("НевозможноИзменитьСостояниеДокументаМеждуДатойДокументаИТекущейДатойИмеютсяСформированныеПереучёты", resourceCulture);
            }
        }
        
        public static string НевозможноИзменитьСостояниеДокументаМеждуДатойДокументаИТекущейДатойИмеютсяСформированныеПереучётыНаОбъекте0 {
            get {
                return ResourceManager.GetString("НевозможноИзменитьСостояниеДокументаМеждуДатойДокументаИТекущейДатойИмеютсяСформированныеПереучётыНаОбъекте0", resourceCulture);
            }
        }
        
        public static string НевозможноИзменитьЦенуДляНевыбранногоТовара {
            get {
                return ResourceManager.GetString("НевозможноИзменитьЦенуДляНевыбранногоТовара", resourceCulture);
            }
        }
        
        public static string НеВозможноИспользоватьВторойМониторКакДисплейПокупателяДоступенТолько1Монитор {
            get {
                return ResourceManager.GetString("НеВозможноИспользоватьВторойМониторКакДисплейПокупателяДоступенТолько1Монитор", resourceCulture);
            }
        }
    }
}
