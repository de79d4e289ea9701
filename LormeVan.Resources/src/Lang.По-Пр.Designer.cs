namespace LormeVan.Resources {
    public partial class Lang {
        
        public static string ПозволяетВыгрузитьТоварыВСервисАТакЖеПолучитьДокументыИТоварыОтСервиса {
            get {
                return ResourceManager.GetString("ПозволяетВыгрузитьТоварыВСервисАТакЖеПолучитьДокументыИТоварыОтСервиса", resourceCulture);
            }
        }
        
        public static string ПозволяетИзменитьЦеныТоварамВОперацииПоОпределённымУсловиямОпцияДоступаЕслиВОперацииПрисутствуютСтрокиСТоварами {
            get {
                return ResourceManager.GetString("ПозволяетИзменитьЦеныТоварамВОперацииПоОпределённымУсловиямОпцияДоступаЕслиВОперацииПр" +
                        "исутствуютСтрокиСТоварами", resourceCulture);
            }
        }
        
        public static string ПозволяетСкрытьИлиПоказатьТоварВСправочнике {
            get {
                return ResourceManager.GetString("ПозволяетСкрытьИлиПоказатьТоварВСправочнике", resourceCulture);
            }
        }
        
        public static string ПозволяетСопоставитьФРСБанковскимТерминаломУкажитеСерийныйНомерНастроенногоТерминалаДляСвязи {
            get {
                return ResourceManager.GetString("ПозволяетСопоставитьФРСБанковскимТерминаломУкажитеСерийныйНомерНастроенногоТерминалаДляС" +
                        "вязи", resourceCulture);
            }
        }
        
        public static string ПоИмени {
            get {
                return ResourceManager.GetString("ПоИмени", resourceCulture);
            }
        }
        
        public static string Поиск {
            get {
                return ResourceManager.GetString("Поиск", resourceCulture);
            }
        }
        
        public static string ПоискБезУчетаГрупп {
            get {
                return ResourceManager.GetString("ПоискБезУчетаГрупп", resourceCulture);
            }
        }
        
        public static string ПоискИВыбор {
            get {
                return ResourceManager.GetString("ПоискИВыбор", resourceCulture);
            }
        }
        
        public static string ПоискПоОпределённомПолю {
            get {
                return ResourceManager.GetString("ПоискПоОпределённомПолю", resourceCulture);
            }
        }
        
        public static string ПоискСУчетомГрупп {
            get {
                return ResourceManager.GetString("ПоискСУчетомГрупп", resourceCulture);
            }
        }
        
        public static string ПоискТовараПартнераКонсультанта {
            get {
                return ResourceManager.GetString("ПоискТовараПартнераКонсультанта", resourceCulture);
            }
        }
        
        public static string Показать {
            get {
                return ResourceManager.GetString("Показать", resourceCulture);
            }
        }
        
        public static string ПоказатьОбъект {
            get {
                return ResourceManager.GetString("ПоказатьОбъект", resourceCulture);
            }
        }
        
        public static string ПоказатьОперацию {
            get {
                return ResourceManager.GetString("ПоказатьОперацию", resourceCulture);
            }
        }
        
        public static string ПоказатьОписаниеКРецепту {
            get {
                return ResourceManager.GetString("ПоказатьОписаниеКРецепту", resourceCulture);
            }
        }
        
        public static string ПоказатьОрганизацию {
            get {
                return ResourceManager.GetString("ПоказатьОрганизацию", resourceCulture);
            }
        }
        
        public static string ПоказатьПартнёра {
            get {
                return ResourceManager.GetString("ПоказатьПартнёра", resourceCulture);
            }
        }
        
        public static string ПоказатьПользователя {
            get {
                return ResourceManager.GetString("ПоказатьПользователя", resourceCulture);
            }
        }
        
        public static string ПоказатьТовар {
            get {
                return ResourceManager.GetString("ПоказатьТовар", resourceCulture);
            }
        }
        
        public static string ПоказатьХарактеристику {
            get {
                return ResourceManager.GetString("ПоказатьХарактеристику", resourceCulture);
            }
        }
        
        public static string Показывать {
            get {
                return ResourceManager.GetString("Показывать", resourceCulture);
            }
        }
        
        public static string ПоказыватьВверху {
            get {
                return ResourceManager.GetString("ПоказыватьВверху", resourceCulture);
            }
        }
        
        public static string ПоказыватьВнизу {
            get {
                return ResourceManager.GetString("ПоказыватьВнизу", resourceCulture);
            }
        }
        
        public static string ПоказыватьПанельБыстрогоДоступаВверху {
            get {
                return ResourceManager.GetString("ПоказыватьПанельБыстрогоДоступаВверху", resourceCulture);
            }
        }
        
        public static string ПоказыватьПанельБыстрогоДоступаВнизу {
            get {
                return ResourceManager.GetString("ПоказыватьПанельБыстрогоДоступаВнизу", resourceCulture);
            }
        }
        
        public static string ПоКоду {
            get {
                return ResourceManager.GetString("ПоКоду", resourceCulture);
            }
        }
        
        public static string Пол {
            get {
                return ResourceManager.GetString("Пол", resourceCulture);
            }
        }
        
        public static string Полная {
            get {
                return ResourceManager.GetString("Полная", resourceCulture);
            }
        }
        
        public static string ПолнаяИнвентаризация {
            get {
                return ResourceManager.GetString("ПолнаяИнвентаризация", resourceCulture);
            }
        }
        
        public static string ПолнаяОтрезка {
            get {
                return ResourceManager.GetString("ПолнаяОтрезка", resourceCulture);
            }
        }
        
        public static string ПолнаяОтрезкаСПротяжкой {
            get {
                return ResourceManager.GetString("ПолнаяОтрезкаСПротяжкой", resourceCulture);
            }
        }
        
        public static string ПолноеИзображение {
            get {
                return ResourceManager.GetString("ПолноеИзображение", resourceCulture);
            }
        }
        
        public static string ПолныйОтчет {
            get {
                return ResourceManager.GetString("ПолныйОтчет", resourceCulture);
            }
        }
        
        public static string ПолныйПереучёт {
            get {
                return ResourceManager.GetString("ПолныйПереучёт", resourceCulture);
            }
        }
        
        public static string ПолныйПереучётБудетПроведёнТолькоВРамкахВыбранныхГруппДляСбросаРанееВыбранныхГруппНажмитеКнопкуЕщёРазТужеКнопкуОпцияДоступнаТолькоДляПолногоПереучёта {
            get {
                return ResourceManager.GetString("ПолныйПереучётБудетПроведёнТолькоВРамкахВыбранныхГруппДляСбросаРанееВыбранныхГруппНажмит" +
                        "еКнопкуЕщёРазТужеКнопкуОпцияДоступнаТолькоДляПолногоПереучёта", resourceCulture);
            }
        }
        
        public static string ПолученНеКорректныйОтвет {
            get {
                return ResourceManager.GetString("ПолученНеКорректныйОтвет", resourceCulture);
            }
        }
        
        public static string ПолученыДанныеПоXОтчёту {
            get {
                return ResourceManager.GetString("ПолученыДанныеПоXОтчёту", resourceCulture);
            }
        }
        
        public static string ПолучитьКурсВалюты {
            get {
                return ResourceManager.GetString("ПолучитьКурсВалюты", resourceCulture);
            }
        }
        
        public static string ПользовательВыполнилВходВПрограмму {
            get {
                return ResourceManager.GetString("ПользовательВыполнилВходВПрограмму", resourceCulture);
            }
        }
        
        public static string ПользовательВыполнилВыходИзПрограммы {
            get {
                return ResourceManager.GetString("ПользовательВыполнилВыходИзПрограммы", resourceCulture);
            }
        }
        
        public static string ПользовательВышелИзФронта {
            get {
                return ResourceManager.GetString("ПользовательВышелИзФронта", resourceCulture);
            }
        }
        
        public static string ПользовательИзменил0На1ДляВсехПартнёров {
            get {
                return ResourceManager.GetString("ПользовательИзменил0На1ДляВсехПартнёров", resourceCulture);
            }
        }
        
        public static string ПользовательИзменилДатуДокументаНаБудущееЧисло {
            get {
                return ResourceManager.GetString("ПользовательИзменилДатуДокументаНаБудущееЧисло", resourceCulture);
            }
        }
        
        public static string ПользовательИзменилДляВсехТоваров {
            get {
                return ResourceManager.GetString("ПользовательИзменилДляВсехТоваров", resourceCulture);
            }
        }
        
        public static string ПользовательИзменилИмяЗадачиНа0 {
            get {
                return ResourceManager.GetString("ПользовательИзменилИмяЗадачиНа0", resourceCulture);
            }
        }
        
        public static string ПользовательИзменилКоличествоТовараСНа {
            get {
                return ResourceManager.GetString("ПользовательИзменилКоличествоТовараСНа", resourceCulture);
            }
        }
        
        public static string ПользовательИзменилНастройкуНа {
            get {
                return ResourceManager.GetString("ПользовательИзменилНастройкуНа", resourceCulture);
            }
        }
        
        public static string ПользовательИзменилРасписаниеЗадачи0 {
            get {
                return ResourceManager.GetString("ПользовательИзменилРасписаниеЗадачи0", resourceCulture);
            }
        }
        
        public static string ПользовательИзменилТипЗадачи0На1 {
            get {
                return ResourceManager.GetString("ПользовательИзменилТипЗадачи0На1", resourceCulture);
            }
        }
        
        public static string ПользовательИзменилЦенуНаДляТовара {
            get {
                return ResourceManager.GetString("ПользовательИзменилЦенуНаДляТовара", resourceCulture);
            }
        }
        
        public static string ПользовательОтказалсяОтВводаДанныхEmailSMS {
            get {
                return ResourceManager.GetString("ПользовательОтказалсяОтВводаДанныхEmailSMS", resourceCulture);
            }
        }
        
        public static string ПользовательОтказалсяОтВыполненияОбновленияСтруктурыБазыДанных {
            get {
                return ResourceManager.GetString("ПользовательОтказалсяОтВыполненияОбновленияСтруктурыБазыДанных", resourceCulture);
            }
        }
        
        public static string ПользовательОткрылОкноДляВводаДанныхПоEmailSMS {
            get {
                return ResourceManager.GetString("ПользовательОткрылОкноДляВводаДанныхПоEmailSMS", resourceCulture);
            }
        }
        
        public static string ПользовательПодтвердилВводВКоличествоЗнаничения {
            get {
                return ResourceManager.GetString("ПользовательПодтвердилВводВКоличествоЗнаничения", resourceCulture);
            }
        }
        
        public static string ПользовательПодтвердилВводВЦенуЗначения {
            get {
                return ResourceManager.GetString("ПользовательПодтвердилВводВЦенуЗначения", resourceCulture);
            }
        }
        
        public static string ПользовательПодтвердилВводКоличестваЭтикетокДляПечати {
            get {
                return ResourceManager.GetString("ПользовательПодтвердилВводКоличестваЭтикетокДляПечати", resourceCulture);
            }
        }
        
        public static string ПользовательПодтвердилДействие {
            get {
                return ResourceManager.GetString("ПользовательПодтвердилДействие", resourceCulture);
            }
        }
        
        public static string ПользовательПодтвердилЗапускЦиклаСкидок {
            get {
                return ResourceManager.GetString("ПользовательПодтвердилЗапускЦиклаСкидок", resourceCulture);
            }
        }
        
        public static string ПользовательПодтвердилМассовоеИзменениеМинимальныхКоличествДляОбъекта {
            get {
                return ResourceManager.GetString("ПользовательПодтвердилМассовоеИзменениеМинимальныхКоличествДляОбъекта", resourceCulture);
            }
        }
        
        public static string ПользовательПодтвердилОплатуКакЗадолженность {
            get {
                return ResourceManager.GetString("ПользовательПодтвердилОплатуКакЗадолженность", resourceCulture);
            }
        }
        
        public static string ПользовательПодтвердилОчисткуСпискаСВыбраннымиТоварамиВМенеджереПечатиЭтикеток {
            get {
                return ResourceManager.GetString("ПользовательПодтвердилОчисткуСпискаСВыбраннымиТоварамиВМенеджереПечатиЭтикеток", resourceCulture);
            }
        }
        
        public static string ПользовательПодтвердилПроведениеДокументаЗаднимЧислом {
            get {
                return ResourceManager.GetString("ПользовательПодтвердилПроведениеДокументаЗаднимЧислом", resourceCulture);
            }
        }
        
        public static string ПользовательПодтвердилСменуДатыВремениКассы {
            get {
                return ResourceManager.GetString("ПользовательПодтвердилСменуДатыВремениКассы", resourceCulture);
            }
        }
        
        public static string ПользовательПодтвердилСогласиеНаРедактированиеДокументаСозданногоСУстройства {
            get {
                return ResourceManager.GetString("ПользовательПодтвердилСогласиеНаРедактированиеДокументаСозданногоСУстройства", resourceCulture);
            }
        }
        
        public static string ПользовательСИменем {
            get {
                return ResourceManager.GetString("ПользовательСИменем", resourceCulture);
            }
        }
        
        public static string ПользовательСогласилсяНаОбновлениеСтруктурыБазыДанных {
            get {
                return ResourceManager.GetString("ПользовательСогласилсяНаОбновлениеСтруктурыБазыДанных", resourceCulture);
            }
        }
        
        public static string ПользовательУдален {
            get {
                return ResourceManager.GetString("ПользовательУдален", resourceCulture);
            }
        }
        
        public static string ПользовательУдалилЗадачу0 {
            get {
                return ResourceManager.GetString("ПользовательУдалилЗадачу0", resourceCulture);
            }
        }
        
        public static string ПользовательУдалилИзображениеДляГруппыТовараСID {
            get {
                return ResourceManager.GetString("ПользовательУдалилИзображениеДляГруппыТовараСID", resourceCulture);
            }
        }
        
        public static string ПользовательУказалДляПередачиДанныхВФР {
            get {
                return ResourceManager.GetString("ПользовательУказалДляПередачиДанныхВФР", resourceCulture);
            }
        }
        
        public static string ПоМаркамЕГАИС {
            get {
                return ResourceManager.GetString("ПоМаркамЕГАИС", resourceCulture);
            }
        }
        
        public static string ПоМинимальномуКоличеству {
            get {
                return ResourceManager.GetString("ПоМинимальномуКоличеству", resourceCulture);
            }
        }
        
        public static string Помощь {
            get {
                return ResourceManager.GetString("Помощь", resourceCulture);
            }
        }
        
        public static string ПоНаличию {
            get {
                return ResourceManager.GetString("ПоНаличию", resourceCulture);
            }
        }
        
        public static string ПониженнаяНалоговаяГруппа {
            get {
                return ResourceManager.GetString("ПониженнаяНалоговаяГруппа", resourceCulture);
            }
        }
        
        public static string ПоОбъектам {
            get {
                return ResourceManager.GetString("ПоОбъектам", resourceCulture);
            }
        }
        
        public static string ПоОднойНаПозицию {
            get {
                return ResourceManager.GetString("ПоОднойНаПозицию", resourceCulture);
            }
        }
        
        public static string ПоПропорциям {
            get {
                return ResourceManager.GetString("ПоПропорциям", resourceCulture);
            }
        }
        
        public static string ПопыткаЗапускаСлужбыMSSQLЗавершиласьНеУспешно {
            get {
                return ResourceManager.GetString("ПопыткаЗапускаСлужбыMSSQLЗавершиласьНеУспешно", resourceCulture);
            }
        }
        
        public static string ПопыткаУдаленияХарактеристикиУТовараУдалениеНеВозможноДаннаяХарактеристикаУчаствуетВОперациях {
            get {
                return ResourceManager.GetString("ПопыткаУдаленияХарактеристикиУТовараУдалениеНеВозможноДаннаяХарактеристикаУчаствуетВОпер" +
                        "ациях", resourceCulture);
            }
        }
        
        public static string Порт {
            get {
                return ResourceManager.GetString("Порт", resourceCulture);
            }
        }
        
        public static string Последние2дня {
            get {
                return ResourceManager.GetString("Последние2дня", resourceCulture);
            }
        }
        
        public static string ПоследняяПриходная {
            get {
                return ResourceManager.GetString("ПоследняяПриходная", resourceCulture);
            }
        }
        
        public static string ПоследняяСинхронизацияБыла {
            get {
                return ResourceManager.GetString("ПоследняяСинхронизацияБыла", resourceCulture);
            }
        }
        
        public static string ПослеЗавершенияЗагрузкиУстановкаНачнетсяАвтоматически {
            get {
                return ResourceManager.GetString("ПослеЗавершенияЗагрузкиУстановкаНачнетсяАвтоматически", resourceCulture);
            }
        }
        
        public static string ПослеОперации {
            get {
                return ResourceManager.GetString("ПослеОперации", resourceCulture);
            }
        }
        
        public static string ПослеПромежуточногоОкончания {
            get {
                return ResourceManager.GetString("ПослеПромежуточногоОкончания", resourceCulture);
            }
        }
        
        public static string ПослеСменыБазыДанныхПотребуетсяПерезапускПрограммы {
            get {
                return ResourceManager.GetString("ПослеСменыБазыДанныхПотребуетсяПерезапускПрограммы", resourceCulture);
            }
        }
        
        public static string Поставщик {
            get {
                return ResourceManager.GetString("Поставщик", resourceCulture);
            }
        }
        
        public static string Поставщику {
            get {
                return ResourceManager.GetString("Поставщику", resourceCulture);
            }
        }
        
        public static string ПоСчёту {
            get {
                return ResourceManager.GetString("ПоСчёту", resourceCulture);
            }
        }
        
        public static string Потери {
            get {
                return ResourceManager.GetString("Потери", resourceCulture);
            }
        }
        
        public static string ПоУмолчанию {
            get {
                return ResourceManager.GetString("ПоУмолчанию", resourceCulture);
            }
        }
        
        public static string ПоУмолчаниюПрограммаБудетРаботатьСВыбраннымУТМПриНеобходимостиЕгоМожноБудетИзменитьНаДругой {
            get {
                return ResourceManager.GetString("ПоУмолчаниюПрограммаБудетРаботатьСВыбраннымУТМПриНеобходимостиЕгоМожноБудетИзменитьНаДруго" +
                        "й", resourceCulture);
            }
        }
        
        public static string ПоУчёту {
            get {
                return ResourceManager.GetString("ПоУчёту", resourceCulture);
            }
        }
        
        public static string ПоФакту {
            get {
                return ResourceManager.GetString("ПоФакту", resourceCulture);
            }
        }
        
        public static string ПоЦентру {
            get {
                return ResourceManager.GetString("ПоЦентру", resourceCulture);
            }
        }
        
        public static string ПошаговыйМастерНастройкиБазыДанных {
            get {
                return ResourceManager.GetString("ПошаговыйМастерНастройкиБазыДанных", resourceCulture);
            }
        }
        
        public static string ПраваДоступа {
            get {
                return ResourceManager.GetString("ПраваДоступа", resourceCulture);
            }
        }
        
        public static string ПравилаЛояльности {
            get {
                return ResourceManager.GetString("ПравилаЛояльности", resourceCulture);
            }
        }
        
        public static string ПрайсЛист {
            get {
                return ResourceManager.GetString("ПрайсЛист", resourceCulture);
            }
        }
        
        public static string ПрайсЧекер {
            get {
                return ResourceManager.GetString("ПрайсЧекер", resourceCulture);
            }
        }
        
        public static string Предоплата {
            get {
                return ResourceManager.GetString("Предоплата", resourceCulture);
            }
        }
        
        public static string Предоплатой {
            get {
                return ResourceManager.GetString("Предоплатой", resourceCulture);
            }
        }
        
        public static string ПредоплаченнаяИгра {
            get {
                return ResourceManager.GetString("ПредоплаченнаяИгра", resourceCulture);
            }
        }
        
        public static string ПредоплаченныйТариф {
            get {
                return ResourceManager.GetString("ПредоплаченныйТариф", resourceCulture);
            }
        }
        
        public static string Предпросмотр {
            get {
                return ResourceManager.GetString("Предпросмотр", resourceCulture);
            }
        }
        
        public static string ПредпросмотрДокументаПередИмпортированием {
            get {
                return ResourceManager.GetString("ПредпросмотрДокументаПередИмпортированием", resourceCulture);
            }
        }
        
        public static string Предыдущая {
            get {
                return ResourceManager.GetString("Предыдущая", resourceCulture);
            }
        }
        
        public static string ПредыдущийЗаказ {
            get {
                return ResourceManager.GetString("ПредыдущийЗаказ", resourceCulture);
            }
        }
        
        public static string Пречек {
            get {
                return ResourceManager.GetString("Пречек", resourceCulture);
            }
        }
        
        public static string ПречекВыдан {
            get {
                return ResourceManager.GetString("ПречекВыдан", resourceCulture);
            }
        }
        
        public static string ПриВключенномРежимеПозволяетДобавлятьИлиУдалятьКнопкиНаВкладкуИзбранное {
            get {
                return ResourceManager.GetString("ПриВключенномРежимеПозволяетДобавлятьИлиУдалятьКнопкиНаВкладкуИзбранное", resourceCulture);
            }
        }
        
        public static string ПриВходеПользователя {
            get {
                return ResourceManager.GetString("ПриВходеПользователя", resourceCulture);
            }
        }
        
        public static string ПриВыходеИСнятииZОтчёта {
            get {
                return ResourceManager.GetString("ПриВыходеИСнятииZОтчёта", resourceCulture);
            }
        }
        
        public static string Приготовлен {
            get {
                return ResourceManager.GetString("Приготовлен", resourceCulture);
            }
        }
        
        public static string Приготовление {
            get {
                return ResourceManager.GetString("Приготовление", resourceCulture);
            }
        }
        
        public static string ПриготовлениеЗаказа {
            get {
                return ResourceManager.GetString("ПриготовлениеЗаказа", resourceCulture);
            }
        }
        
        public static string ПриДобавленииТовараВПодборОткрываетОкноДляВводаКоличеств {
            get {
                return ResourceManager.GetString("ПриДобавленииТовараВПодборОткрываетОкноДляВводаКоличеств", resourceCulture);
            }
        }
        
        public static string Приёмка {
            get {
                return ResourceManager.GetString("Приёмка", resourceCulture);
            }
        }
        
        public static string ПризнакМаркируемогоТовар {
            get {
                return ResourceManager.GetString("ПризнакМаркируемогоТовар", resourceCulture);
            }
        }
        
        public static string ПризнакПредметаРасчета {
            get {
                return ResourceManager.GetString("ПризнакПредметаРасчета", resourceCulture);
            }
        }
        
        public static string ПрикрепитьФайлКТовару {
            get {
                return ResourceManager.GetString("ПрикрепитьФайлКТовару", resourceCulture);
            }
        }
        
        public static string ПрикреплённыйФайл {
            get {
                return ResourceManager.GetString("ПрикреплённыйФайл", resourceCulture);
            }
        }
        
        public static string ПрикреплённыйФайл0 {
            get {
                return ResourceManager.GetString("ПрикреплённыйФайл0", resourceCulture);
            }
        }
        
        public static string ПрикреплённыйФайлСЗначением {
            get {
                return ResourceManager.GetString("ПрикреплённыйФайлСЗначением", resourceCulture);
            }
        }
        
        public static string ПрименениеПравилСистемыЛояльностиДляПросмотраРезультата {
            get {
                return ResourceManager.GetString("ПрименениеПравилСистемыЛояльностиДляПросмотраРезультата", resourceCulture);
            }
        }
        
        public static string ПримененоМассовоеИзменениеЦенСкрытыеТоварыНеУчаствовалиВОперацииСозданДокументПереоценки {
            get {
                return ResourceManager.GetString("ПримененоМассовоеИзменениеЦенСкрытыеТоварыНеУчаствовалиВОперацииСозданДокументПереоценки", resourceCulture);
            }
        }
        
        public static string ПримененоМассовоеИзменениеЦенСозданДокументПереоценки {
            get {
                return ResourceManager.GetString("ПримененоМассовоеИзменениеЦенСозданДокументПереоценки", resourceCulture);
            }
        }
        
        public static string ПримененоПравилоЛояльности {
            get {
                return ResourceManager.GetString("ПримененоПравилоЛояльности", resourceCulture);
            }
        }
        
        public static string ПримененыПравила {
            get {
                return ResourceManager.GetString("ПримененыПравила", resourceCulture);
            }
        }
        
        public static string ПрименитьДля {
            get {
                return ResourceManager.GetString("ПрименитьДля", resourceCulture);
            }
        }
        
        public static string ПрименитьДляВсехГрупп {
            get {
                return ResourceManager.GetString("ПрименитьДляВсехГрупп", resourceCulture);
            }
        }
        
        public static string ПрименитьДляВсехТоваров {
            get {
                return ResourceManager.GetString("ПрименитьДляВсехТоваров", resourceCulture);
            }
        }
        
        public static string ПрименитьДляТоваровИзГруппы {
            get {
                return ResourceManager.GetString("ПрименитьДляТоваровИзГруппы", resourceCulture);
            }
        }
        
        public static string ПрименитьИЗакрыть {
            get {
                return ResourceManager.GetString("ПрименитьИЗакрыть", resourceCulture);
            }
        }
        
        public static string ПрименитьНастройкиДляВсехПользователейИлиТолькоДляТекущего {
            get {
                return ResourceManager.GetString("ПрименитьНастройкиДляВсехПользователейИлиТолькоДляТекущего", resourceCulture);
            }
        }
        
        public static string ПрименитьПравила {
            get {
                return ResourceManager.GetString("ПрименитьПравила", resourceCulture);
            }
        }
        
        public static string ПрименитьПравилаСистемыЛояльности {
            get {
                return ResourceManager.GetString("ПрименитьПравилаСистемыЛояльности", resourceCulture);
            }
        }
        
        public static string ПрименитьУказанныеЗначенияКВыбраннымМестам {
            get {
                return ResourceManager.GetString("ПрименитьУказанныеЗначенияКВыбраннымМестам", resourceCulture);
            }
        }
        
        public static string Примечание {
            get {
                return ResourceManager.GetString("Примечание", resourceCulture);
            }
        }
        
        public static string ПримечаниеКЗаказу {
            get {
                return ResourceManager.GetString("ПримечаниеКЗаказу", resourceCulture);
            }
        }
        
        public static string ПримечаниеКОперации {
            get {
                return ResourceManager.GetString("ПримечаниеКОперации", resourceCulture);
            }
        }
        
        public static string ПримечаниеКПозиции {
            get {
                return ResourceManager.GetString("ПримечаниеКПозиции", resourceCulture);
            }
        }
        
        public static string Примечания {
            get {
                return ResourceManager.GetString("Примечания", resourceCulture);
            }
        }
        
        public static string Принтер {
            get {
                return ResourceManager.GetString("Принтер", resourceCulture);
            }
        }
        
        public static string ПринтерВWindowsПоУмолчанию {
            get {
                return ResourceManager.GetString("ПринтерВWindowsПоУмолчанию", resourceCulture);
            }
        }
        
        public static string ПринтерНеВыбран {
            get {
                return ResourceManager.GetString("ПринтерНеВыбран", resourceCulture);
            }
        }
        
        public static string Принтеры {
            get {
                return ResourceManager.GetString("Принтеры", resourceCulture);
            }
        }
        
        public static string ПринтерыДляПривязки {
            get {
                return ResourceManager.GetString("ПринтерыДляПривязки", resourceCulture);
            }
        }
        
        public static string ПриОплатеОпцияФискальныйЧек {
            get {
                return ResourceManager.GetString("ПриОплатеОпцияФискальныйЧек", resourceCulture);
            }
        }
        
        public static string Приоритет {
            get {
                return ResourceManager.GetString("Приоритет", resourceCulture);
            }
        }
        
        public static string ПриПереходеКЗаказуТекущийСписокНабранныхПозицийБудетОчищенЖелаетеПродолжить {
            get {
                return ResourceManager.GetString("ПриПереходеКЗаказуТекущийСписокНабранныхПозицийБудетОчищенЖелаетеПродолжить", resourceCulture);
            }
        }
        
        public static string ПриПодключенииИспользуютсяНастройкиДрайвераДляИхУказанияНажмитеКнопкуСвойстваДрайвера {
            get {
                return ResourceManager.GetString("ПриПодключенииИспользуютсяНастройкиДрайвераДляИхУказанияНажмитеКнопкуСвойстваДрайвера", resourceCulture);
            }
        }
        
        public static string ПриСозданииИлиРедакцииШаблонаДляДемонстрацииПолейБудутИспользоваться5Позиций {
            get {
                return ResourceManager.GetString("ПриСозданииИлиРедакцииШаблонаДляДемонстрацииПолейБудутИспользоваться5Позиций", resourceCulture);
            }
        }
        
        public static string ПриСозданииИлиРедакцииШаблонаДляДемонстрацииПолейБудутИспользоватьсяВыбранныеПозиции {
            get {
                return ResourceManager.GetString("ПриСозданииИлиРедакцииШаблонаДляДемонстрацииПолейБудутИспользоватьсяВыбранныеПозиции", resourceCulture);
            }
        }
        
        public static string ПриСохраненииОперацииБудетВыполненоПолныйПереучётВсеТоварыКоторыеНеПопалиВПереучётБудетУстановленоНулевоеКоличество {
            get {
                return ResourceManager.GetString("ПриСохраненииОперацииБудетВыполненоПолныйПереучётВсеТоварыКоторыеНеПопалиВПереучётБудетУстан" +
                        "овленоНулевоеКоличество", resourceCulture);
            }
        }
        
        public static string ПриСохраненииОперацииБудутПодготовленыПечатныеФормыДокументовПоТекущейОперации {
            get {
                return ResourceManager.GetString("ПриСохраненииОперацииБудутПодготовленыПечатныеФормыДокументовПоТекущейОперации", resourceCulture);
            }
        }
        
        public static string ПриСохраненииОперацииЦеныУТоваровБудутИзмененыСосгласноОперации {
            get {
                return ResourceManager.GetString("ПриСохраненииОперацииЦеныУТоваровБудутИзмененыСосгласноОперации", resourceCulture);
            }
        }
        
        public static string ПрисутствуетНеЗафиксированныйТоварПроведениеОперацииНеВозможно {
            get {
                return ResourceManager.GetString("ПрисутствуетНеЗафиксированныйТоварПроведениеОперацииНеВозможно", resourceCulture);
            }
        }
        
        public static string ПрисутствуютТоварыСНулевымКоличествомПроведениеОперацииНеВозможно {
            get {
                return ResourceManager.GetString("ПрисутствуютТоварыСНулевымКоличествомПроведениеОперацииНеВозможно", resourceCulture);
            }
        }
        
        public static string ПрисутствуютТоварыУКоторыхНеВыбранаХарактеристикаПроведениеОперацииНеВозможно {
            get {
                return ResourceManager.GetString("ПрисутствуютТоварыУКоторыхНеВыбранаХарактеристикаПроведениеОперацииНеВозможно", resourceCulture);
            }
        }
        
        public static string ПриУстановкеОпцииСгенерируетАвтоматическиКодТовара {
            get {
                return ResourceManager.GetString("ПриУстановкеОпцииСгенерируетАвтоматическиКодТовара", resourceCulture);
            }
        }
        
        public static string ПриУстановленнойОпцииВыполняетсяАвтоматическоеСохранениеОперацииКакЧерновикаЧерезОпределённыйИнтервалВремени {
            get {
                return ResourceManager.GetString("ПриУстановленнойОпцииВыполняетсяАвтоматическоеСохранениеОперацииКакЧерновикаЧерезОпределённ" +
                        "ыйИнтервалВремени", resourceCulture);
            }
        }
        
        public static string ПриУстановленнойОпцииПослеСканированияШтрихкодаИДобавленияТовараВОперациюБудетОткрытоОкноДляВводаКоличества {
            get {
                return ResourceManager.GetString("ПриУстановленнойОпцииПослеСканированияШтрихкодаИДобавленияТовараВОперациюБудетОткрытоОкноД" +
                        "ляВводаКоличества", resourceCulture);
            }
        }
        
        public static string ПриУстановленнойОпцииПриСохраненииОперацииБудетОткрытоОкноДляВводаEmailИлиТелефонаКлиентаДляОтправкиЭлектронногоЧека {
            get {
                return ResourceManager.GetString("ПриУстановленнойОпцииПриСохраненииОперацииБудетОткрытоОкноДляВводаEmailИлиТелефонаКлиентаДл" +
                        "яОтправкиЭлектронногоЧека", resourceCulture);
            }
        }
        
        public static string ПриходнаяИлиПродажнаяСтоимостьВЗависимостиОтОперации {
            get {
                return ResourceManager.GetString("ПриходнаяИлиПродажнаяСтоимостьВЗависимостиОтОперации", resourceCulture);
            }
        }
        
        public static string ПриходнаяЦена {
            get {
                return ResourceManager.GetString("ПриходнаяЦена", resourceCulture);
            }
        }
        
        public static string ПриходнаяЦенаБольшеПродажной {
            get {
                return ResourceManager.GetString("ПриходнаяЦенаБольшеПродажной", resourceCulture);
            }
        }
        
        public static string ПриходныйКассовыйОрдер {
            get {
                return ResourceManager.GetString("ПриходныйКассовыйОрдер", resourceCulture);
            }
        }
    }
}
