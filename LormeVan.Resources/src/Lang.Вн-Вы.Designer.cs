namespace LormeVan.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen,
    // передав параметр /str, или перестройте свой проект VS.
    public partial class Lang {
        
        public static string ВниманиеЗакрытиеПериодНеобратимоеДействие {
            get {
                return ResourceManager.GetString("ВниманиеЗакрытиеПериодНеобратимоеДействие", resourceCulture);
            }
        }
        
        public static string ВниманиеКлиентВЧёрномСписке {
            get {
                return ResourceManager.GetString("ВниманиеКлиентВЧёрномСписке", resourceCulture);
            }
        }
        
        public static string ВниманиеНеВсеНастройкиМогутБытьПримененыБезПерезапускаФронта {
            get {
                return ResourceManager.GetString("ВниманиеНеВсеНастройкиМогутБытьПримененыБезПерезапускаФронта", resourceCulture);
            }
        }
        
        public static string ВниманиеОткатитьОбновлениеСтруктурыБазыДанныхНевозможно {
            get {
                return ResourceManager.GetString("ВниманиеОткатитьОбновлениеСтруктурыБазыДанныхНевозможно", resourceCulture);
            }
        }
        
        public static string ВниманиеСинхронизацииСТекущимПодписчикомНеБылоПродолжительноеВремяПожалуйстаОбратитесьКСпециалисту {
            get {
                return ResourceManager.GetString("ВниманиеСинхронизацииСТекущимПодписчикомНеБылоПродолжительноеВремяПожалуйстаОбратитесьКСпе" +
                        "циалисту", resourceCulture);
            }
        }
        
        public static string ВОблачномХранилищеШтрихкодовНайденоНесколькоRNсовпаденийПоПолученномуШтрихкодуRNВыМожетеВыбратьПонравившеесяНаименованиеТовараИлиЗакрытьОкноИВвестиСвоё {
            get {
                return ResourceManager.GetString("ВОблачномХранилищеШтрихкодовНайденоНесколькоRNсовпаденийПоПолученномуШтрихкодуRNВыМожетеВыб" +
                        "ратьПонравившеесяНаименованиеТовараИлиЗакрытьОкноИВвестиСвоё", resourceCulture);
            }
        }
        
        public static string ВОбъект {
            get {
                return ResourceManager.GetString("ВОбъект", resourceCulture);
            }
        }
        
        public static string ВОбъекте {
            get {
                return ResourceManager.GetString("ВОбъекте", resourceCulture);
            }
        }
        
        public static string Возврат {
            get {
                return ResourceManager.GetString("Возврат", resourceCulture);
            }
        }

        public static string ВозможноДокументПоУмолчаниюНеУстановленПроверьтеНастройкиПечати {
            get {
                return ResourceManager.GetString("ВозможноДокументПоУмолчаниюНеУстановленПроверьтеНастройкиПечати", resourceCulture);
            }
        }
        
        public static string ВозможноНеВсеСообщенияУспешноОтправлены {
            get {
                return ResourceManager.GetString("ВозможноНеВсеСообщенияУспешноОтправлены", resourceCulture);
            }
        }
        
        public static string ВозможностиMSSQLLocalDB2014 {
            get {
                return ResourceManager.GetString("ВозможностиMSSQLLocalDB2014", resourceCulture);
            }
        }
        
        public static string ВозможностиMSSQLServer2014Express {
            get {
                return ResourceManager.GetString("ВозможностиMSSQLServer2014Express", resourceCulture);
            }
        }
        
        public static string ВозможностиУтилитыSQLBackupAndFTP {
            get {
                return ResourceManager.GetString("ВозможностиУтилитыSQLBackupAndFTP", resourceCulture);
            }
        }
        
        public static string ВозниклаНеОпознаннаяОшибкаПожалуйстаСвяжитесьСоСпециалистом {
            get {
                return ResourceManager.GetString("ВозниклаНеОпознаннаяОшибкаПожалуйстаСвяжитесьСоСпециалистом", resourceCulture);
            }
        }
        
        public static string ВозниклаОшибкаПриИзмененииМинимальныхКоличествДляОбъекта {
            get {
                return ResourceManager.GetString("ВозниклаОшибкаПриИзмененииМинимальныхКоличествДляОбъекта", resourceCulture);
            }
        }
        
        public static string ВозниклаПроблемаПриNпечатиЧека {
            get {
                return ResourceManager.GetString("ВозниклаПроблемаПриNпечатиЧека", resourceCulture);
            }
        }
        
        public static string ВозниклаПроблемаПриЗагрузкеТоваровИзОперацииВ {
            get {
                return ResourceManager.GetString("ВозниклаПроблемаПриЗагрузкеТоваровИзОперацииВ", resourceCulture);
            }
        }
        
        public static string ВозниклаПроблемаПриПечатиЧека {
            get {
                return ResourceManager.GetString("ВозниклаПроблемаПриПечатиЧека", resourceCulture);
            }
        }
        
        public static string ВозниклаПроблемаПриПечатиЧека0 {
            get {
                return ResourceManager.GetString("ВозниклаПроблемаПриПечатиЧека0", resourceCulture);
            }
        }
        
        public static string ВозниклаПроблемаПриСохраненииНастроек {
            get {
                return ResourceManager.GetString("ВозниклаПроблемаПриСохраненииНастроек", resourceCulture);
            }
        }
        
        public static string ВозниклаПроблемаССинхронизациейВремениНаУстройстве {
            get {
                return ResourceManager.GetString("ВозниклаПроблемаССинхронизациейВремениНаУстройстве", resourceCulture);
            }
        }
        
        public static string ВозниклаПроблемаССохранениемОперацииВБазуДанных {
            get {
                return ResourceManager.GetString("ВозниклаПроблемаССохранениемОперацииВБазуДанных", resourceCulture);
            }
        }
        
        public static string ВозниклиПроблемыСОбновлениемДокумента {
            get {
                return ResourceManager.GetString("ВозниклиПроблемыСОбновлениемДокумента", resourceCulture);
            }
        }
        
        public static string ВозниклиПроблемыССохранениемДокумента {
            get {
                return ResourceManager.GetString("ВозниклиПроблемыССохранениемДокумента", resourceCulture);
            }
        }
        
        public static string ВозниклиПроблемыСУдалениемДокумента {
            get {
                return ResourceManager.GetString("ВозниклиПроблемыСУдалениемДокумента", resourceCulture);
            }
        }
        
        public static string Возраст {
            get {
                return ResourceManager.GetString("Возраст", resourceCulture);
            }
        }
        
        public static string ВОперацииПрисутствуетТоварыСНулевымКоличеством {
            get {
                return ResourceManager.GetString("ВОперацииПрисутствуетТоварыСНулевымКоличеством", resourceCulture);
            }
        }
        
        public static string Восстановить {
            get {
                return ResourceManager.GetString("Восстановить", resourceCulture);
            }
        }
        
        public static string ВосстановленДокумент {
            get {
                return ResourceManager.GetString("ВосстановленДокумент", resourceCulture);
            }
        }

        public static string ВПути {
            get {
                return ResourceManager.GetString("ВПути", resourceCulture);
            }
        }
        
        public static string ВРезерве {
            get {
                return ResourceManager.GetString("ВРезерве", resourceCulture);
            }
        }
        
        public static string Время {
            get {
                return ResourceManager.GetString("Время", resourceCulture);
            }
        }
        
        public static string ВремяИгры {
            get {
                return ResourceManager.GetString("ВремяИгры", resourceCulture);
            }
        }
        
        public static string ВРесторане {
            get {
                return ResourceManager.GetString("ВРесторане", resourceCulture);
            }
        }

        public static string ВРецептеМожетУчаствоватьТолькоСтандартныйТовар {
            get {
                return ResourceManager.GetString("ВРецептеМожетУчаствоватьТолькоСтандартныйТовар", resourceCulture);
            }
        }
        
        public static string ВРецептеНетИнгредиентов {
            get {
                return ResourceManager.GetString("ВРецептеНетИнгредиентов", resourceCulture);
            }
        }
        
        public static string Все {
            get {
                return ResourceManager.GetString("Все", resourceCulture);
            }
        }
        
        public static string ВсеБезПереоценки {
            get {
                return ResourceManager.GetString("ВсеБезПереоценки", resourceCulture);
            }
        }
        
        public static string Всегда {
            get {
                return ResourceManager.GetString("Всегда", resourceCulture);
            }
        }
        
        public static string ВсегоКолВоБезСкидкиСкидка {
            get {
                return ResourceManager.GetString("ВсегоКолВоБезСкидкиСкидка", resourceCulture);
            }
        }
        
        public static string ВсегоКолВоБезСкидкиСкидкаПустое {
            get {
                return ResourceManager.GetString("ВсегоКолВоБезСкидкиСкидкаПустое", resourceCulture);
            }
        }
        
        public static string ВсеГруппыСтолов {
            get {
                return ResourceManager.GetString("ВсеГруппыСтолов", resourceCulture);
            }
        }
        
        public static string ВсеГруппыТоваров {
            get {
                return ResourceManager.GetString("ВсеГруппыТоваров", resourceCulture);
            }
        }
        
        public static string ВсеГруппыТоваровПередаютсяНаПечать {
            get {
                return ResourceManager.GetString("ВсеГруппыТоваровПередаютсяНаПечать", resourceCulture);
            }
        }
        
        public static string ВсемПартнёрам {
            get {
                return ResourceManager.GetString("ВсемПартнёрам", resourceCulture);
            }
        }
        
        public static string ВсеТовары {
            get {
                return ResourceManager.GetString("ВсеТовары", resourceCulture);
            }
        }
        
        public static string ВсеФайлы {
            get {
                return ResourceManager.GetString("ВсеФайлы", resourceCulture);
            }
        }
        
        public static string ВсехЦеновыхГрупп {
            get {
                return ResourceManager.GetString("ВсехЦеновыхГрупп", resourceCulture);
            }
        }
        
        public static string ВсеЦены {
            get {
                return ResourceManager.GetString("ВсеЦены", resourceCulture);
            }
        }
        
        public static string ВСлучаеОшибкиТутБудетУведомление {
            get {
                return ResourceManager.GetString("ВСлучаеОшибкиТутБудетУведомление", resourceCulture);
            }
        }
        
        public static string ВставитьИзображениеИзБуфера {
            get {
                return ResourceManager.GetString("ВставитьИзображениеИзБуфера", resourceCulture);
            }
        }
        
        public static string ВТекущейОперацииПрисутствуютДругиеТоварыНеВозможноДобавитьТоварыИзВыбранногоДокумента {
            get {
                return ResourceManager.GetString("ВТекущейОперацииПрисутствуютДругиеТоварыНеВозможноДобавитьТоварыИзВыбранногоДокумента", resourceCulture);
            }
        }
        
        public static string ВЧерновик {
            get {
                return ResourceManager.GetString("ВЧерновик", resourceCulture);
            }
        }
        
        public static string ВыберитеБазуДанных {
            get {
                return ResourceManager.GetString("ВыберитеБазуДанных", resourceCulture);
            }
        }
        
        public static string ВыберитеГотовыйШаблонИлиСоздайтеНовый {
            get {
                return ResourceManager.GetString("ВыберитеГотовыйШаблонИлиСоздайтеНовый", resourceCulture);
            }
        }
        
        public static string ВыберитеГруппы {
            get {
                return ResourceManager.GetString("ВыберитеГруппы", resourceCulture);
            }
        }
        
        public static string ВыберитеДанныеДляПечати {
            get {
                return ResourceManager.GetString("ВыберитеДанныеДляПечати", resourceCulture);
            }
        }
        
        public static string ВыберитеИзображение {
            get {
                return ResourceManager.GetString("ВыберитеИзображение", resourceCulture);
            }
        }
        
        public static string ВыберитеКлиента {
            get {
                return ResourceManager.GetString("ВыберитеКлиента", resourceCulture);
            }
        }
        
        public static string ВыберитеКонсультанта {
            get {
                return ResourceManager.GetString("ВыберитеКонсультанта", resourceCulture);
            }
        }
        
        public static string ВыберитеКран {
            get {
                return ResourceManager.GetString("ВыберитеКран", resourceCulture);
            }
        }
        
        public static string ВыберитеНабор {
            get {
                return ResourceManager.GetString("ВыберитеНабор", resourceCulture);
            }
        }
        
        public static string ВыберитеНДС {
            get {
                return ResourceManager.GetString("ВыберитеНДС", resourceCulture);
            }
        }
        
        public static string ВыберитеОбъект {
            get {
                return ResourceManager.GetString("ВыберитеОбъект", resourceCulture);
            }
        }
        
        public static string ВыберитеОбъектДляФормированияДанных {
            get {
                return ResourceManager.GetString("ВыберитеОбъектДляФормированияДанных", resourceCulture);
            }
        }
        
        public static string ВыберитеОбъектНаКоторыйБудуЗаписыватьсяОперацииИБудутУчитыватьсяКоличества {
            get {
                return ResourceManager.GetString("ВыберитеОбъектНаКоторыйБудуЗаписыватьсяОперацииИБудутУчитыватьсяКоличества", resourceCulture);
            }
        }
        
        public static string ВыберитеОбъектПоКоторомуБудутОтобраныДанныеДляФормированияОстатков {
            get {
                return ResourceManager.GetString("ВыберитеОбъектПоКоторомуБудутОтобраныДанныеДляФормированияОстатков", resourceCulture);
            }
        }
        
        public static string ВыберитеПартнёра {
            get {
                return ResourceManager.GetString("ВыберитеПартнёра", resourceCulture);
            }
        }
        
        public static string ВыберитеПартнёров {
            get {
                return ResourceManager.GetString("ВыберитеПартнёров", resourceCulture);
            }
        }
        
        public static string ВыберитеПользователей {
            get {
                return ResourceManager.GetString("ВыберитеПользователей", resourceCulture);
            }
        }
        
        public static string ВыберитеПринтер {
            get {
                return ResourceManager.GetString("ВыберитеПринтер", resourceCulture);
            }
        }
        
        public static string ВыберитеСертификат {
            get {
                return ResourceManager.GetString("ВыберитеСертификат", resourceCulture);
            }
        }
        
        public static string ВыберитеСертификатВВведитеПароль {
            get {
                return ResourceManager.GetString("ВыберитеСертификатВВведитеПароль", resourceCulture);
            }
        }
        
        public static string ВыберитеСНО {
            get {
                return ResourceManager.GetString("ВыберитеСНО", resourceCulture);
            }
        }
        
        public static string ВыберитеСтатусЗаказа {
            get {
                return ResourceManager.GetString("ВыберитеСтатусЗаказа", resourceCulture);
            }
        }
        
        public static string ВыберитеСтол {
            get {
                return ResourceManager.GetString("ВыберитеСтол", resourceCulture);
            }
        }
        
        public static string ВыберитеСтолДляЗаказа {
            get {
                return ResourceManager.GetString("ВыберитеСтолДляЗаказа", resourceCulture);
            }
        }
        
        public static string ВыберитеТеги {
            get {
                return ResourceManager.GetString("ВыберитеТеги", resourceCulture);
            }
        }
        
        public static string ВыберитеТипДанных {
            get {
                return ResourceManager.GetString("ВыберитеТипДанных", resourceCulture);
            }
        }
        
        public static string ВыберитеТипДанныхДляЗагрузки {
            get {
                return ResourceManager.GetString("ВыберитеТипДанныхДляЗагрузки", resourceCulture);
            }
        }
        
        public static string ВыберитеТипОперации {
            get {
                return ResourceManager.GetString("ВыберитеТипОперации", resourceCulture);
            }
        }

        public static string ВыберитеТипОперацииСКоторойБудетСозданаНоваяОперацияНаОсновеВыбранной {
            get {
                return ResourceManager.GetString("ВыберитеТипОперацииСКоторойБудетСозданаНоваяОперацияНаОсновеВыбранной", resourceCulture);
            }
        }
        
        public static string ВыберитеТипОплаты {
            get {
                return ResourceManager.GetString("ВыберитеТипОплаты", resourceCulture);
            }
        }
        
        public static string ВыберитеТовары {
            get {
                return ResourceManager.GetString("ВыберитеТовары", resourceCulture);
            }
        }
        
        public static string ВыберитеТоварыСХарактеристиками {
            get {
                return ResourceManager.GetString("ВыберитеТоварыСХарактеристиками", resourceCulture);
            }
        }
        
        public static string ВыберитеЭДО {
            get {
                return ResourceManager.GetString("ВыберитеЭДО", resourceCulture);
            }
        }
        
        public static string ВыбираетсяПервый {
            get {
                return ResourceManager.GetString("ВыбираетсяПервый", resourceCulture);
            }
        }
        
        public static string ВыборАналогаТовара {
            get {
                return ResourceManager.GetString("ВыборАналогаТовара", resourceCulture);
            }
        }
        
        public static string ВыборДанногоШаблонаОчиститИмеющийсяСкриптЖелаетеПродолжить {
            get {
                return ResourceManager.GetString("ВыборДанногоШаблонаОчиститИмеющийсяСкриптЖелаетеПродолжить", resourceCulture);
            }
        }
        
        public static string ВыборДействия {
            get {
                return ResourceManager.GetString("ВыборДействия", resourceCulture);
            }
        }
        
        public static string ВыборЗаказаНомер {
            get {
                return ResourceManager.GetString("ВыборЗаказаНомер", resourceCulture);
            }
        }
        
        public static string ВыборКлиента {
            get {
                return ResourceManager.GetString("ВыборКлиента", resourceCulture);
            }
        }
        
        public static string ВыборКонсультанта {
            get {
                return ResourceManager.GetString("ВыборКонсультанта", resourceCulture);
            }
        }
        
        public static string ВыборПартнёраИзСправочника {
            get {
                return ResourceManager.GetString("ВыборПартнёраИзСправочника", resourceCulture);
            }
        }
        
        public static string ВыборСкрипта {
            get {
                return ResourceManager.GetString("ВыборСкрипта", resourceCulture);
            }
        }
        
        public static string ВыборТипаЧекаДляПечати {
            get {
                return ResourceManager.GetString("ВыборТипаЧекаДляПечати", resourceCulture);
            }
        }
        
        public static string ВыбранаОперацияВнесенияСписаниеБонусов {
            get {
                return ResourceManager.GetString("ВыбранаОперацияВнесенияСписаниеБонусов", resourceCulture);
            }
        }
        
        public static string ВыбранаОплатаДляОперацииВозвратПоФД {
            get {
                return ResourceManager.GetString("ВыбранаОплатаДляОперацииВозвратПоФД", resourceCulture);
            }
        }

        public static string ВыбранаСменаПользователяВФронте {
            get {
                return ResourceManager.GetString("ВыбранаСменаПользователяВФронте", resourceCulture);
            }
        }
        
        public static string ВыбранаФункцияВозвратаВФронте {
            get {
                return ResourceManager.GetString("ВыбранаФункцияВозвратаВФронте", resourceCulture);
            }
        }
        
        public static string ВыбраннаяБазаНеПринадлежитКПрограммнымПродуктамMiDays {
            get {
                return ResourceManager.GetString("ВыбраннаяБазаНеПринадлежитКПрограммнымПродуктамMiDays", resourceCulture);
            }
        }
        
        public static string ВыбраннаяГруппа {
            get {
                return ResourceManager.GetString("ВыбраннаяГруппа", resourceCulture);
            }
        }
        
        public static string ВыбранныеГруппыДействуютТолькоДляТоваровВТекущейОперации {
            get {
                return ResourceManager.GetString("ВыбранныеГруппыДействуютТолькоДляТоваровВТекущейОперации", resourceCulture);
            }
        }
        
        public static string ВыбранныеНастройкиДействуютТолькоНаТекущемКомпьютере {
            get {
                return ResourceManager.GetString("ВыбранныеНастройкиДействуютТолькоНаТекущемКомпьютере", resourceCulture);
            }
        }
        
        public static string ВыбранныеПозицииВПодбореНеПопадутВОперацию {
            get {
                return ResourceManager.GetString("ВыбранныеПозицииВПодбореНеПопадутВОперацию", resourceCulture);
            }
        }
        
        public static string ВыбранныйДокументБудетОткрытВДизайнереЖелаетеПродолжить {
            get {
                return ResourceManager.GetString("ВыбранныйДокументБудетОткрытВДизайнереЖелаетеПродолжить", resourceCulture);
            }
        }

        public static string ВыбранныйРежимПозволяетДобавитьТолькоТоварыСХарактеристиками {
            get {
                return ResourceManager.GetString("ВыбранныйРежимПозволяетДобавитьТолькоТоварыСХарактеристиками", resourceCulture);
            }
        }
        
        public static string ВыбранныйСтоликЗанятВТекущийМомент {
            get {
                return ResourceManager.GetString("ВыбранныйСтоликЗанятВТекущийМомент", resourceCulture);
            }
        }
        
        public static string ВыбранныйСтоликНаУказаннуюДатуЗанят {
            get {
                return ResourceManager.GetString("ВыбранныйСтоликНаУказаннуюДатуЗанят", resourceCulture);
            }
        }
        
        public static string ВыбранныйТоварУжеУчаствуетВТекущемРецепте {
            get {
                return ResourceManager.GetString("ВыбранныйТоварУжеУчаствуетВТекущемРецепте", resourceCulture);
            }
        }
        
        public static string ВыбранныйТоварУжеЯвляетсяАналогомДляТекущегоТовара {
            get {
                return ResourceManager.GetString("ВыбранныйТоварУжеЯвляетсяАналогомДляТекущегоТовара", resourceCulture);
            }
        }
        
        public static string ВыбранныйТоварУжеЯвляетсяМодификаторомДляТекущегоТовара {
            get {
                return ResourceManager.GetString("ВыбранныйТоварУжеЯвляетсяМодификаторомДляТекущегоТовара", resourceCulture);
            }
        }
        
        public static string ВыбраноЗаполнениеТоварамиИзГруппС {
            get {
                return ResourceManager.GetString("ВыбраноЗаполнениеТоварамиИзГруппС", resourceCulture);
            }
        }
        
        public static string ВыбраноМассовоеСозданиеСтолов {
            get {
                return ResourceManager.GetString("ВыбраноМассовоеСозданиеСтолов", resourceCulture);
            }
        }
        
        public static string ВыбраноСозданиеОперацииНаОснованииИзСамойОперации {
            get {
                return ResourceManager.GetString("ВыбраноСозданиеОперацииНаОснованииИзСамойОперации", resourceCulture);
            }
        }
        
        public static string ВыбранТипИмпортируемыхДанныхВФормате {
            get {
                return ResourceManager.GetString("ВыбранТипИмпортируемыхДанныхВФормате", resourceCulture);
            }
        }

        public static string ВыбранТипОплаты {
            get {
                return ResourceManager.GetString("ВыбранТипОплаты", resourceCulture);
            }
        }
        
        public static string ВыбранТотЖеСтолЧтоИИсходныйВыберитеДругойСтол {
            get {
                return ResourceManager.GetString("ВыбранТотЖеСтолЧтоИИсходныйВыберитеДругойСтол", resourceCulture);
            }
        }
        
        public static string ВыбранШаблонМенюДляИзменения {
            get {
                return ResourceManager.GetString("ВыбранШаблонМенюДляИзменения", resourceCulture);
            }
        }
        
        public static string ВыбраныГруппыПереучёта {
            get {
                return ResourceManager.GetString("ВыбраныГруппыПереучёта", resourceCulture);
            }
        }
        
        public static string Выбрать {
            get {
                return ResourceManager.GetString("Выбрать", resourceCulture);
            }
        }
        
        public static string ВыбратьБазуДанных {
            get {
                return ResourceManager.GetString("ВыбратьБазуДанных", resourceCulture);
            }
        }
        
        public static string ВыбратьДокумент {
            get {
                return ResourceManager.GetString("ВыбратьДокумент", resourceCulture);
            }
        }
        
        public static string ВыбратьИзображение {
            get {
                return ResourceManager.GetString("ВыбратьИзображение", resourceCulture);
            }
        }
        
        public static string Вывести {
            get {
                return ResourceManager.GetString("Вывести", resourceCulture);
            }
        }
        
        public static string ВывестиНаПечатьXОтчёт {
            get {
                return ResourceManager.GetString("ВывестиНаПечатьXОтчёт", resourceCulture);
            }
        }
        
        public static string ВывестиНаПечатьZОтчёт {
            get {
                return ResourceManager.GetString("ВывестиНаПечатьZОтчёт", resourceCulture);
            }
        }
        
        public static string ВывестиСообщение {
            get {
                return ResourceManager.GetString("ВывестиСообщение", resourceCulture);
            }
        }
        
        public static string ВыВидитеДанноеСообщениеТакКакИспользуетеДемоПериодБольшеУстановленногоВремениОбратитесьКСпециалистуДляРешенияДанногоВопроса {
            get {
                return ResourceManager.GetString("ВыВидитеДанноеСообщениеТакКакИспользуетеДемоПериодБольшеУстановленногоВремениОбратитесьКСпециа" +
                        "листуДляРешенияДанногоВопроса", resourceCulture);
            }
        }
        
        public static string ВыводитьЗапросНаПечатьЧека {
            get {
                return ResourceManager.GetString("ВыводитьЗапросНаПечатьЧека", resourceCulture);
            }
        }
        
        public static string ВыгружатьДрайвер {
            get {
                return ResourceManager.GetString("ВыгружатьДрайвер", resourceCulture);
            }
        }
        
        public static string ВыгрузкаВВесы {
            get {
                return ResourceManager.GetString("ВыгрузкаВВесы", resourceCulture);
            }
        }
        
        public static string ВыгрузкаТоваровВВесыУспешноЗавершена {
            get {
                return ResourceManager.GetString("ВыгрузкаТоваровВВесыУспешноЗавершена", resourceCulture);
            }
        }
        
        public static string ВыгрузкаУспешноЗавершена {
            get {
                return ResourceManager.GetString("ВыгрузкаУспешноЗавершена", resourceCulture);
            }
        }
        
        public static string Выдан {
            get {
                return ResourceManager.GetString("Выдан", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеАннулироватьВыбранныйДокумент {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеАннулироватьВыбранныйДокумент", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеАннулироватьТекущийЗаказ {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеАннулироватьТекущийЗаказ", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеВосстановитьВыбранныйДокумент {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеВосстановитьВыбранныйДокумент", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеВыполнитьЗакрытиеПериода {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеВыполнитьЗакрытиеПериода", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеВыполнитьОчисткуСпискаВыбранныхТоваров {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеВыполнитьОчисткуСпискаВыбранныхТоваров", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеВыполнитьСверкуПоТерминалу {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеВыполнитьСверкуПоТерминалу", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеЗакрытьФронт {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеЗакрытьФронт", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеИзменитьМинимальныеКоличестваДляТоваров {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеИзменитьМинимальныеКоличестваДляТоваров", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеИзменитьЦены {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеИзменитьЦены", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеИзменитьШаблон {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеИзменитьШаблон", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеОткрытьДокументДляРедактирования {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеОткрытьДокументДляРедактирования", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеОтменитьВсеСделанныеИзменения {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеОтменитьВсеСделанныеИзменения", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеОтменитьВыдачуПречека {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеОтменитьВыдачуПречека", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеОчиститьСписокТоваров {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеОчиститьСписокТоваров", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеПеревестиДокументВРезерв {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеПеревестиДокументВРезерв", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеПеревестиДокументВЧерновик {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеПеревестиДокументВЧерновик", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеПрименитьПравилаДляВыбранногоПользователя {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеПрименитьПравилаДляВыбранногоПользователя", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеПровестиВыбранныйДокумент {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеПровестиВыбранныйДокумент", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеПровестиОперациюБудущимЧислом {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеПровестиОперациюБудущимЧислом", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеПровестиОперациюЗаднимЧислом {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеПровестиОперациюЗаднимЧислом", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеРаспечататьЭтикеток {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеРаспечататьЭтикеток", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеСброситьУстановленнуюСкидку {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеСброситьУстановленнуюСкидку", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеСброситьУстановленныеСкидки {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеСброситьУстановленныеСкидки", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеСделатьЗаписиДоступными {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеСделатьЗаписиДоступными", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеСкрытьЗаписи {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеСкрытьЗаписи", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеСнятьZОтчёт {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеСнятьZОтчёт", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеСоздатьНовыйШаблон {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеСоздатьНовыйШаблон", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеУдалитьВалюту {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьВалюту", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеУдалитьВсеТоварыИзГруппыМеню {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьВсеТоварыИзГруппыМеню", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеУдалитьГруппу {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьГруппу", resourceCulture);
            }
        }
        
        public static string ВыДействительноХотитеУдалитьДанноеИзображение {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьДанноеИзображение", resourceCulture);
            }
        }
    }
}
