/*
 * Exposes a set of read-only static string properties on the partial class Lang, each of which
 * fetches one named string resource. Every getter follows the same path: nameof turns the
 * property's own identifier into a lookup key, and that key goes with the current resourceCulture
 * value to ResourceManager.GetString. The result is returned exactly as received, with no caching,
 * trimming or formatting. The properties share only the ResourceManager and resourceCulture
 * members and keep no state of their own. Each read is therefore a fresh lookup that reflects
 * whatever resourceCulture holds at that moment, and the properties need no particular order of
 * access among themselves.
 */
using System.Text;
using System.Resources;

namespace LormeVan.Resources
{
    #region Internal

    public partial class Lang
    {
        #region Generated Resource Properties
        /// <summary>
        /// The key comes from nameof, not from a literal. Renaming this property in code therefore
        /// also renames the key it asks for, and the matching resource entry must be renamed at the
        /// same time or the lookup will stop finding it.
        /// </summary>
        public static string ОткрытаФормаИзмененияШтрихкодаВКарточкеТовара
        {
            // Reading this property makes nameof produce the string
            // "ОткрытаФормаИзмененияШтрихкодаВКарточкеТовара". That exact string and
            // resourceCulture are handed to GetString, and its result is returned directly with
            // nothing stored.
            get { return ResourceManager.GetString(nameof(ОткрытаФормаИзмененияШтрихкодаВКарточкеТовара), resourceCulture); }
        }
        /// <summary>
        /// There is no setter, so callers can only read this value. To change the text, edit the
        /// resource data under the key ОткрытиеДенежногоЯщика; an assignment in code will not
        /// compile.
        /// </summary>
        public static string ОткрытиеДенежногоЯщика
        {
            // The culture is read when this getter runs, not when the class loads. If
            // resourceCulture changes between two reads, the two reads can return text for
            // different cultures.
            get { return ResourceManager.GetString(nameof(ОткрытиеДенежногоЯщика), resourceCulture); }
        }
        /// <summary>
        /// This name and the next one share the prefix ОткрытиеМенеджераДокументовИз and differ
        /// only in their endings. They are two separate keys, and each needs its own resource
        /// entry.
        /// </summary>
        public static string ОткрытиеМенеджераДокументовИзМенеджераПечатиЭтикеток
        {
            get { return ResourceManager.GetString(nameof(ОткрытиеМенеджераДокументовИзМенеджераПечатиЭтикеток), resourceCulture); }
        }
        /// <summary>
        /// This is a whole-name lookup, so the key is "ОткрытиеМенеджераДокументовИзФронта" in
        /// full. A resource entry stored under a shorter or longer name would not match it.
        /// </summary>
        public static string ОткрытиеМенеджераДокументовИзФронта
        {
            get { return ResourceManager.GetString(nameof(ОткрытиеМенеджераДокументовИзФронта), resourceCulture); }
        }
        /// <summary>
        /// The key is the identifier, character for character. Adding, removing or reordering words
        /// in the property name changes what GetString is asked for.
        /// </summary>
        public static string ОткрытиеОкнаВесовогоТерминала
        {
            get { return ResourceManager.GetString(nameof(ОткрытиеОкнаВесовогоТерминала), resourceCulture); }
        }
        /// <summary>
        /// This short key, ОткрытоОкно, is the start of many names that follow. GetString matches
        /// whole names only, so this entry never answers for ОткрытоОкноВыбораГотовыхНаборов or any
        /// other longer name, and those longer names never fall back to this one.
        /// </summary>
        public static string ОткрытоОкно
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкно), resourceCulture); }
        }
        /// <summary>
        /// Like every getter here, this one does one lookup per access. Code that reads it in a
        /// tight loop repeats the lookup each time, because the property itself keeps nothing.
        /// </summary>
        public static string ОткрытоОкноВыбораГотовыхНаборов
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноВыбораГотовыхНаборов), resourceCulture); }
        }
        public static string ОткрытоОкноВыбораКонсультанта
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноВыбораКонсультанта), resourceCulture); }
        }
        /// <summary>
        /// The lookup key is exactly "ОткрытоОкноВыбораКрана". The resource entry must be spelled
        /// the same way, since nameof copies the identifier without any change.
        /// </summary>
        public static string ОткрытоОкноВыбораКрана
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноВыбораКрана), resourceCulture); }
        }
        public static string ОткрытоОкноВыбораМодификатора
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноВыбораМодификатора), resourceCulture); }
        }
        /// <summary>
        /// This key and the next one differ only by the ВФронте ending. Each resolves
        /// independently, and a missing entry for one does not borrow text from the other.
        /// </summary>
        public static string ОткрытоОкноВыбораОбъекта
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноВыбораОбъекта), resourceCulture); }
        }
        public static string ОткрытоОкноВыбораОбъектаВФронте
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноВыбораОбъектаВФронте), resourceCulture); }
        }
        /// <summary>
        /// This identifier spells Партнёра with ё. Because nameof copies letters exactly, the
        /// resource entry must also use ё; an entry spelled with е is a different key and would not
        /// match.
        /// </summary>
        public static string ОткрытоОкноВыбораПартнёра
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноВыбораПартнёра), resourceCulture); }
        }
        public static string ОткрытоОкноВыбораСтола
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноВыбораСтола), resourceCulture); }
        }
        /// <summary>
        /// As with the rest, the returned text comes straight from GetString. Any placeholders it
        /// may contain are not filled in here; a caller that needs formatting has to do it after
        /// the read.
        /// </summary>
        public static string ОткрытоОкноДляИзмененияЗаказаВФронте
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноДляИзмененияЗаказаВФронте), resourceCulture); }
        }
        /// <summary>
        /// This is a fresh lookup under the key "ОткрытоОкноЗакрытияПериода", using the culture
        /// current at the time of the call.
        /// </summary>
        public static string ОткрытоОкноЗакрытияПериода
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноЗакрытияПериода), resourceCulture); }
        }
        public static string ОткрытоОкноОтображенияУведомлений
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноОтображенияУведомлений), resourceCulture); }
        }
        /// <summary>
        /// The key is long but is matched in full. Its length has no effect on how the getter
        /// works.
        /// </summary>
        public static string ОткрытоОкноПредпросмотраНастроекГруппТоваров
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноПредпросмотраНастроекГруппТоваров), resourceCulture); }
        }
        public static string ОткрытоОкноРазделенияОбъединенияЗаказа
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноРазделенияОбъединенияЗаказа), resourceCulture); }
        }
        /// <summary>
        /// This key and the next two share the prefix ОткрытоОкноСоздания and differ only after it.
        /// Each is its own entry.
        /// </summary>
        public static string ОткрытоОкноСозданияБронирования
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноСозданияБронирования), resourceCulture); }
        }
        public static string ОткрытоОкноСозданияОперации
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноСозданияОперации), resourceCulture); }
        }
        public static string ОткрытоОкноСозданияХарактеристики
        {
            get { return ResourceManager.GetString(nameof(ОткрытоОкноСозданияХарактеристики), resourceCulture); }
        }
        /// <summary>
        /// This is one of the longest keys in the class. The whole identifier,
        /// ОткрытФискальныйЧекБудетПредпринятаПопыткаЗакрытияРанееОткрытогоЧека, is what GetString
        /// receives, so any resource entry for it must match it to the last letter.
        /// </summary>
        public static string ОткрытФискальныйЧекБудетПредпринятаПопыткаЗакрытияРанееОткрытогоЧека
        {
            get { return ResourceManager.GetString(nameof(ОткрытФискальныйЧекБудетПредпринятаПопыткаЗакрытияРанееОткрытогоЧека), resourceCulture); }
        }
        public static string ОткрытыГотовыеЗаказы
        {
            get { return ResourceManager.GetString(nameof(ОткрытыГотовыеЗаказы), resourceCulture); }
        }
        /// <summary>
        /// The getter returns the stored text as it is. If the text is meant to be followed by
        /// other content at runtime, the caller must append it; this property does no
        /// concatenation.
        /// </summary>
        public static string ОткрытыНастройкиДля
        {
            get { return ResourceManager.GetString(nameof(ОткрытыНастройкиДля), resourceCulture); }
        }
        public static string ОткрытыНастройкиПрограммы
        {
            get { return ResourceManager.GetString(nameof(ОткрытыНастройкиПрограммы), resourceCulture); }
        }
        public static string ОткрытыОтложенныеЧеки
        {
            get { return ResourceManager.GetString(nameof(ОткрытыОтложенныеЧеки), resourceCulture); }
        }
        /// <summary>
        /// This is a short identifier. The key passed to GetString is the five-character string
        /// "ОткрытьДЯ", exactly as written here.
        /// </summary>
        public static string ОткрытьДЯ
        {
            get { return ResourceManager.GetString(nameof(ОткрытьДЯ), resourceCulture); }
        }
        public static string ОткрытьПодбор
        {
            get { return ResourceManager.GetString(nameof(ОткрытьПодбор), resourceCulture); }
        }
        /// <summary>
        /// The lookup uses the key "ОткрытьСправочникПартнеров", which is spelled with е. A
        /// resource entry spelled with ё would not be found under this name.
        /// </summary>
        public static string ОткрытьСправочникПартнеров
        {
            get { return ResourceManager.GetString(nameof(ОткрытьСправочникПартнеров), resourceCulture); }
        }
        public static string ОтложенныеЧеки
        {
            get { return ResourceManager.GetString(nameof(ОтложенныеЧеки), resourceCulture); }
        }
        /// <summary>
        /// This key, ОтменаВыбора, is the prefix of the four names after it. Whole-name matching
        /// keeps them apart, so each of the five needs its own resource entry.
        /// </summary>
        public static string ОтменаВыбора
        {
            get { return ResourceManager.GetString(nameof(ОтменаВыбора), resourceCulture); }
        }
        public static string ОтменаВыбораКонсультанта
        {
            get { return ResourceManager.GetString(nameof(ОтменаВыбораКонсультанта), resourceCulture); }
        }
        public static string ОтменаВыбораМодификаторов
        {
            get { return ResourceManager.GetString(nameof(ОтменаВыбораМодификаторов), resourceCulture); }
        }
        public static string ОтменаВыбораНабора
        {
            get { return ResourceManager.GetString(nameof(ОтменаВыбораНабора), resourceCulture); }
        }
        public static string ОтменаВыбораСтола
        {
            get { return ResourceManager.GetString(nameof(ОтменаВыбораСтола), resourceCulture); }
        }
        public static string ОтменаОперации
        {
            get { return ResourceManager.GetString(nameof(ОтменаОперации), resourceCulture); }
        }
        public static string ОтменаОплаты
        {
            get { return ResourceManager.GetString(nameof(ОтменаОплаты), resourceCulture); }
        }
        public static string ОтменаПречека
        {
            get { return ResourceManager.GetString(nameof(ОтменаПречека), resourceCulture); }
        }
        /// <summary>
        /// Отменён and Отменены are close but separate keys. They differ in both the ё/е letter and
        /// the ending, so each resolves to its own entry.
        /// </summary>
        public static string Отменён
        {
            get { return ResourceManager.GetString(nameof(Отменён), resourceCulture); }
        }
        public static string Отменены
        {
            get { return ResourceManager.GetString(nameof(Отменены), resourceCulture); }
        }
        /// <summary>
        /// A change to the wording of this message belongs in the resource data. Keep the property
        /// name unchanged unless the resource key is renamed with it.
        /// </summary>
        public static string ОтменитьЗакрытиеНеВозможноВыТочноТочноХотитеЭтоСделать
        {
            get { return ResourceManager.GetString(nameof(ОтменитьЗакрытиеНеВозможноВыТочноТочноХотитеЭтоСделать), resourceCulture); }
        }
        public static string ОтметитьВсеГруппы
        {
            get { return ResourceManager.GetString(nameof(ОтметитьВсеГруппы), resourceCulture); }
        }
        public static string ОтметитьПосещениеДляАбонемента
        {
            get { return ResourceManager.GetString(nameof(ОтметитьПосещениеДляАбонемента), resourceCulture); }
        }
        public static string Отмечена
        {
            get { return ResourceManager.GetString(nameof(Отмечена), resourceCulture); }
        }
        public static string ОтображатьГруппуВФронте
        {
            get { return ResourceManager.GetString(nameof(ОтображатьГруппуВФронте), resourceCulture); }
        }
        public static string Отправитель
        {
            get { return ResourceManager.GetString(nameof(Отправитель), resourceCulture); }
        }
        public static string Отправить
        {
            get { return ResourceManager.GetString(nameof(Отправить), resourceCulture); }
        }
        /// <summary>
        /// This key mixes Cyrillic with the Latin letters SMS. Those three letters must stay Latin
        /// in the resource entry, because a look-alike Cyrillic letter is a different character and
        /// gives a different key.
        /// </summary>
        public static string ОтправитьSMS
        {
            get { return ResourceManager.GetString(nameof(ОтправитьSMS), resourceCulture); }
        }
        public static string ОтправитьНаКухню
        {
            get { return ResourceManager.GetString(nameof(ОтправитьНаКухню), resourceCulture); }
        }
        public static string ОтправкаДокумента
        {
            get { return ResourceManager.GetString(nameof(ОтправкаДокумента), resourceCulture); }
        }
        /// <summary>
        /// The Latin EMail inside this key is part of the key. Its case and script must match the
        /// resource entry exactly as written.
        /// </summary>
        public static string ОтправкаЧекаНаФиксированныйEMail
        {
            get { return ResourceManager.GetString(nameof(ОтправкаЧекаНаФиксированныйEMail), resourceCulture); }
        }
        public static string ОтправленаКомандаНаОткрытиеДенежногоЯщика
        {
            get { return ResourceManager.GetString(nameof(ОтправленаКомандаНаОткрытиеДенежногоЯщика), resourceCulture); }
        }
        public static string ОтсканируйтеТоварИлиЖмитеНачать
        {
            get { return ResourceManager.GetString(nameof(ОтсканируйтеТоварИлиЖмитеНачать), resourceCulture); }
        }
        public static string ОтсортироватьПоПорядкуВведения
        {
            get { return ResourceManager.GetString(nameof(ОтсортироватьПоПорядкуВведения), resourceCulture); }
        }
        public static string ОтсутствуетЗадолженностьПередПоставщиком
        {
            get { return ResourceManager.GetString(nameof(ОтсутствуетЗадолженностьПередПоставщиком), resourceCulture); }
        }
        /// <summary>
        /// This is a fresh lookup under "ОтсутствуетСоединенияСУстройством", taken with the culture
        /// current at the moment of access.
        /// </summary>
        public static string ОтсутствуетСоединенияСУстройством
        {
            get { return ResourceManager.GetString(nameof(ОтсутствуетСоединенияСУстройством), resourceCulture); }
        }
        public static string ОтсутствуютДоступныеУстройства
        {
            get { return ResourceManager.GetString(nameof(ОтсутствуютДоступныеУстройства), resourceCulture); }
        }
        /// <summary>
        /// Отчёт, Отчётов and Отчёты are three distinct keys that share a stem. Each resolves
        /// separately, and none falls back to another.
        /// </summary>
        public static string Отчёт
        {
            get { return ResourceManager.GetString(nameof(Отчёт), resourceCulture); }
        }
        public static string Отчётов
        {
            get { return ResourceManager.GetString(nameof(Отчётов), resourceCulture); }
        }
        /// <summary>
        /// This key spells Отчет with е, while the next one spells Отчёт with ё. Because nameof
        /// copies each identifier exactly, each resource entry must use the same letter as its own
        /// property.
        /// </summary>
        public static string ОтчетПоВсемТипамКартПолныйОтчетВыполненУспешно
        {
            get { return ResourceManager.GetString(nameof(ОтчетПоВсемТипамКартПолныйОтчетВыполненУспешно), resourceCulture); }
        }
        public static string ОтчётПоказываетДвижениеТоваровЗаВыбранныйПериод
        {
            get { return ResourceManager.GetString(nameof(ОтчётПоказываетДвижениеТоваровЗаВыбранныйПериод), resourceCulture); }
        }
        public static string Отчёты
        {
            get { return ResourceManager.GetString(nameof(Отчёты), resourceCulture); }
        }
        public static string Официант
        {
            get { return ResourceManager.GetString(nameof(Официант), resourceCulture); }
        }
        public static string ОформленЗаказНаКлиентаНаходящегосяВЧёрномСписке
        {
            get { return ResourceManager.GetString(nameof(ОформленЗаказНаКлиентаНаходящегосяВЧёрномСписке), resourceCulture); }
        }
        public static string ОформляйтеПокупкиКлиентовПростоИБыстроВМагазине
        {
            get { return ResourceManager.GetString(nameof(ОформляйтеПокупкиКлиентовПростоИБыстроВМагазине), resourceCulture); }
        }
        /// <summary>
        /// The key contains the Latin letters RN between Cyrillic words. The resource entry must
        /// contain those same Latin letters, not Cyrillic look-alikes.
        /// </summary>
        public static string ОчиститьRNоперацию
        {
            get { return ResourceManager.GetString(nameof(ОчиститьRNоперацию), resourceCulture); }
        }
        public static string ОчиститьВсё
        {
            get { return ResourceManager.GetString(nameof(ОчиститьВсё), resourceCulture); }
        }
        public static string ОчиститьВсеФильтры
        {
            get { return ResourceManager.GetString(nameof(ОчиститьВсеФильтры), resourceCulture); }
        }
        public static string ОчиститьПолеПоиска
        {
            get { return ResourceManager.GetString(nameof(ОчиститьПолеПоиска), resourceCulture); }
        }
        public static string ОчисткаЖурналаДействий
        {
            get { return ResourceManager.GetString(nameof(ОчисткаЖурналаДействий), resourceCulture); }
        }
        public static string ОчисткаОперации
        {
            get { return ResourceManager.GetString(nameof(ОчисткаОперации), resourceCulture); }
        }
        public static string ОчищенаТаблицаВОперации
        {
            get { return ResourceManager.GetString(nameof(ОчищенаТаблицаВОперации), resourceCulture); }
        }
        /// <summary>
        /// This is a one-word key. GetString receives "Ошибка" and nothing else, so longer names
        /// starting with Ошибка are separate entries.
        /// </summary>
        public static string Ошибка
        {
            get { return ResourceManager.GetString(nameof(Ошибка), resourceCulture); }
        }
        public static string ОшибкаВозниклаПриУстановкеСкачанногоФайла
        {
            get { return ResourceManager.GetString(nameof(ОшибкаВозниклаПриУстановкеСкачанногоФайла), resourceCulture); }
        }
        public static string ОшибкаВыполненияСверкиИтоговПоТерминалу
        {
            get { return ResourceManager.GetString(nameof(ОшибкаВыполненияСверкиИтоговПоТерминалу), resourceCulture); }
        }
        public static string ОшибкаДоступаКВебСервисуЗапросаШтрихкодов
        {
            get { return ResourceManager.GetString(nameof(ОшибкаДоступаКВебСервисуЗапросаШтрихкодов), resourceCulture); }
        }
        public static string ОшибкаЗагрузкиОтложенногоЧека
        {
            get { return ResourceManager.GetString(nameof(ОшибкаЗагрузкиОтложенногоЧека), resourceCulture); }
        }
        public static string ОшибкаПолученияИзображенияСКамерыИлиФайла
        {
            get { return ResourceManager.GetString(nameof(ОшибкаПолученияИзображенияСКамерыИлиФайла), resourceCulture); }
        }
        public static string ОшибкаПолученияИзображенияСКамерыИлиФайлаДляТовара
        {
            get { return ResourceManager.GetString(nameof(ОшибкаПолученияИзображенияСКамерыИлиФайлаДляТовара), resourceCulture); }
        }
        public static string ОшибкаПриОбработкеМедиаМатериаловНаВторомЭкране
        {
            get { return ResourceManager.GetString(nameof(ОшибкаПриОбработкеМедиаМатериаловНаВторомЭкране), resourceCulture); }
        }
        /// <summary>
        /// This key and the next differ by a single Latin letter, X versus Z. That one character
        /// alone decides which entry is returned.
        /// </summary>
        public static string ОшибкаСнятияXОтчета
        {
            get { return ResourceManager.GetString(nameof(ОшибкаСнятияXОтчета), resourceCulture); }
        }
        public static string ОшибкаСнятияZОтчета
        {
            get { return ResourceManager.GetString(nameof(ОшибкаСнятияZОтчета), resourceCulture); }
        }
        public static string ОшибкаСнятияКраткогоОтчётаПоТерминалу
        {
            get { return ResourceManager.GetString(nameof(ОшибкаСнятияКраткогоОтчётаПоТерминалу), resourceCulture); }
        }
        public static string ОшибкаСнятияПолногоОтчётаПоТерминалу
        {
            get { return ResourceManager.GetString(nameof(ОшибкаСнятияПолногоОтчётаПоТерминалу), resourceCulture); }
        }
        /// <summary>
        /// As with ОчиститьRNоперацию, the Latin RN is part of this key. This name and
        /// ПанельУправления below are different entries even though they read alike.
        /// </summary>
        public static string ПанельRNуправления
        {
            get { return ResourceManager.GetString(nameof(ПанельRNуправления), resourceCulture); }
        }
        public static string ПанельСДополнительнымиКнопками
        {
            get { return ResourceManager.GetString(nameof(ПанельСДополнительнымиКнопками), resourceCulture); }
        }
        public static string ПанельУправления
        {
            get { return ResourceManager.GetString(nameof(ПанельУправления), resourceCulture); }
        }
        public static string ПарольПриложения
        {
            get { return ResourceManager.GetString(nameof(ПарольПриложения), resourceCulture); }
        }
        public static string ПартнёрБазоваяЦена
        {
            get { return ResourceManager.GetString(nameof(ПартнёрБазоваяЦена), resourceCulture); }
        }
        public static string ПартнёрБонусов
        {
            get { return ResourceManager.GetString(nameof(ПартнёрБонусов), resourceCulture); }
        }
        public static string ПартнёрНеВыбран
        {
            get { return ResourceManager.GetString(nameof(ПартнёрНеВыбран), resourceCulture); }
        }
        /// <summary>
        /// This name uses Партнер with е, while the neighbouring ПартнёрНеВыбран uses ё. The two
        /// are independent keys, and each resource entry must match its own spelling.
        /// </summary>
        public static string ПартнерНеВыбранПечатьНевозможна
        {
            get { return ResourceManager.GetString(nameof(ПартнерНеВыбранПечатьНевозможна), resourceCulture); }
        }
        public static string ПартнерНеВыбранСозданиеДокументаНевозможно
        {
            get { return ResourceManager.GetString(nameof(ПартнерНеВыбранСозданиеДокументаНевозможно), resourceCulture); }
        }
        public static string ПартнёрУдален
        {
            get { return ResourceManager.GetString(nameof(ПартнёрУдален), resourceCulture); }
        }
        public static string ПартнёрУчаствуетВОперацияхУдалениеНеВозможно
        {
            get { return ResourceManager.GetString(nameof(ПартнёрУчаствуетВОперацияхУдалениеНеВозможно), resourceCulture); }
        }
        public static string ПерваяВыгрузкаСозданиеМагазиновПользователейТоваровВБазе
        {
            get { return ResourceManager.GetString(nameof(ПерваяВыгрузкаСозданиеМагазиновПользователейТоваровВБазе), resourceCulture); }
        }
        public static string ПерваяУстановкаСервераБазыДанных
        {
            get { return ResourceManager.GetString(nameof(ПерваяУстановкаСервераБазыДанных), resourceCulture); }
        }
        /// <summary>
        /// The getter only supplies the text. Any check that this text describes is performed
        /// elsewhere and not by reading this property.
        /// </summary>
        public static string ПервыйСимволИмениБазыДанныхНеМожетБытьЧисломПродолжениеНевозможно
        {
            get { return ResourceManager.GetString(nameof(ПервыйСимволИмениБазыДанныхНеМожетБытьЧисломПродолжениеНевозможно), resourceCulture); }
        }
        public static string ПередачаДанныхВСБП
        {
            get { return ResourceManager.GetString(nameof(ПередачаДанныхВСБП), resourceCulture); }
        }
        public static string ПередачаДанныхДляПечатиЧекаИзМенеджераДокументов
        {
            get { return ResourceManager.GetString(nameof(ПередачаДанныхДляПечатиЧекаИзМенеджераДокументов), resourceCulture); }
        }
        public static string ПередачаДокументаНаУстройство
        {
            get { return ResourceManager.GetString(nameof(ПередачаДокументаНаУстройство), resourceCulture); }
        }
        public static string Переименовать
        {
            get { return ResourceManager.GetString(nameof(Переименовать), resourceCulture); }
        }
        public static string ПереключитьНаВводEmail
        {
            get { return ResourceManager.GetString(nameof(ПереключитьНаВводEmail), resourceCulture); }
        }
        public static string ПереключитьНаВводТелефона
        {
            get { return ResourceManager.GetString(nameof(ПереключитьНаВводТелефона), resourceCulture); }
        }
        public static string ПеренестиВОперацию
        {
            get { return ResourceManager.GetString(nameof(ПеренестиВОперацию), resourceCulture); }
        }
        /// <summary>
        /// The key is taken exactly as this identifier is spelled. If the property is renamed, the
        /// resource entry must be renamed with it.
        /// </summary>
        public static string ПереодичноВМоментПростоя
        {
            get { return ResourceManager.GetString(nameof(ПереодичноВМоментПростоя), resourceCulture); }
        }
        public static string Переплата
        {
            get { return ResourceManager.GetString(nameof(Переплата), resourceCulture); }
        }
        public static string ПересчитатьЦеныВДругойВалюте
        {
            get { return ResourceManager.GetString(nameof(ПересчитатьЦеныВДругойВалюте), resourceCulture); }
        }
        public static string Переучёт
        {
            get { return ResourceManager.GetString(nameof(Переучёт), resourceCulture); }
        }
        /// <summary>
        /// The Latin-looking letters in ЕГАИС here are whatever characters the identifier holds.
        /// nameof passes them through unchanged, so the resource entry must use identical
        /// characters.
        /// </summary>
        public static string ПереучётБудетВыполнятьсяПоАкцизнымМаркамЕГАИС
        {
            get { return ResourceManager.GetString(nameof(ПереучётБудетВыполнятьсяПоАкцизнымМаркамЕГАИС), resourceCulture); }
        }
        public static string ПереучётПоМаркам
        {
            get { return ResourceManager.GetString(nameof(ПереучётПоМаркам), resourceCulture); }
        }
        public static string ПереходВРежимСозданияИлиРедактированияШаблонаБезПечатиДанных
        {
            get { return ResourceManager.GetString(nameof(ПереходВРежимСозданияИлиРедактированияШаблонаБезПечатиДанных), resourceCulture); }
        }
        public static string Период
        {
            get { return ResourceManager.GetString(nameof(Период), resourceCulture); }
        }
        public static string ПериодыЗапрета
        {
            get { return ResourceManager.GetString(nameof(ПериодыЗапрета), resourceCulture); }
        }
        /// <summary>
        /// Печать is the prefix of many keys below. Whole-name matching means this entry answers
        /// only for the exact name Печать.
        /// </summary>
        public static string Печать
        {
            get { return ResourceManager.GetString(nameof(Печать), resourceCulture); }
        }
        public static string ПечатьВсехТоваров
        {
            get { return ResourceManager.GetString(nameof(ПечатьВсехТоваров), resourceCulture); }
        }
        public static string ПечатьДокументаНеВозможноЗавершитьУспешноОбратитесьПожалуйстаКСпециалисту
        {
            get { return ResourceManager.GetString(nameof(ПечатьДокументаНеВозможноЗавершитьУспешноОбратитесьПожалуйстаКСпециалисту), resourceCulture); }
        }
        public static string ПечатьДокументаПроизводства
        {
            get { return ResourceManager.GetString(nameof(ПечатьДокументаПроизводства), resourceCulture); }
        }
        public static string ПечатьДокументов
        {
            get { return ResourceManager.GetString(nameof(ПечатьДокументов), resourceCulture); }
        }
        public static string ПечатьНаПропущенаУстройствоНеНастроеноДляПечатиНефискальногоЧека
        {
            get { return ResourceManager.GetString(nameof(ПечатьНаПропущенаУстройствоНеНастроеноДляПечатиНефискальногоЧека), resourceCulture); }
        }
        public static string ПечатьНаФР
        {
            get { return ResourceManager.GetString(nameof(ПечатьНаФР), resourceCulture); }
        }
        /// <summary>
        /// The trailing digit 0 is part of the identifier, so the key is
        /// "ПечатьНевозможнаДокументВСтатусе0". Dropping the digit from either the property or the
        /// resource entry breaks the match.
        /// </summary>
        public static string ПечатьНевозможнаДокументВСтатусе0
        {
            get { return ResourceManager.GetString(nameof(ПечатьНевозможнаДокументВСтатусе0), resourceCulture); }
        }
        public static string ПечатьСлучайнойСтрокиФайла
        {
            get { return ResourceManager.GetString(nameof(ПечатьСлучайнойСтрокиФайла), resourceCulture); }
        }
        public static string ПечатьТоварногоЧека
        {
            get { return ResourceManager.GetString(nameof(ПечатьТоварногоЧека), resourceCulture); }
        }
        /// <summary>
        /// This is a fresh lookup under the full identifier. The text comes back unchanged from
        /// GetString, and no amounts are inserted here.
        /// </summary>
        public static string ПечатьФискальногоЧекаНевозможнаСуммаДокументаБольшеЧемСуммаОплаты
        {
            get { return ResourceManager.GetString(nameof(ПечатьФискальногоЧекаНевозможнаСуммаДокументаБольшеЧемСуммаОплаты), resourceCulture); }
        }
        public static string ПечатьЧекаНаКухонныйПринтер
        {
            get { return ResourceManager.GetString(nameof(ПечатьЧекаНаКухонныйПринтер), resourceCulture); }
        }
        public static string ПечатьЭтикеткиДляВыбраннойХарактеристики
        {
            get { return ResourceManager.GetString(nameof(ПечатьЭтикеткиДляВыбраннойХарактеристики), resourceCulture); }
        }
        public static string ПечатьЭтикеткиНеВозможноЗавершитьУспешноОбратитесьПожалуйстаКСпециалисту
        {
            get { return ResourceManager.GetString(nameof(ПечатьЭтикеткиНеВозможноЗавершитьУспешноОбратитесьПожалуйстаКСпециалисту), resourceCulture); }
        }
        public static string Пиво
        {
            get { return ResourceManager.GetString(nameof(Пиво), resourceCulture); }
        }
        public static string Планировщик
        {
            get { return ResourceManager.GetString(nameof(Планировщик), resourceCulture); }
        }
        /// <summary>
        /// This two-letter identifier follows the same pattern as the rest: the key passed to
        /// GetString is "ПО" together with resourceCulture.
        /// </summary>
        public static string ПО
        {
            get { return ResourceManager.GetString(nameof(ПО), resourceCulture); }
        }
        public static string Повара
        {
            get { return ResourceManager.GetString(nameof(Повара), resourceCulture); }
        }
        public static string ПоВыбору
        {
            get { return ResourceManager.GetString(nameof(ПоВыбору), resourceCulture); }
        }
        /// <summary>
        /// The digit 0 in the middle of this identifier is part of the key and is passed through by
        /// nameof exactly as written.
        /// </summary>
        public static string ПоДанномуДокументуСуммаОплатыМеньше0ОплатаНеВозможна
        {
            get { return ResourceManager.GetString(nameof(ПоДанномуДокументуСуммаОплатыМеньше0ОплатаНеВозможна), resourceCulture); }
        }
        public static string ПоДанномуДокументуУжеСуществуетЧекЖелаетеПробитьНовыйЧек
        {
            get { return ResourceManager.GetString(nameof(ПоДанномуДокументуУжеСуществуетЧекЖелаетеПробитьНовыйЧек), resourceCulture); }
        }
        public static string Подарочный
        {
            get { return ResourceManager.GetString(nameof(Подарочный), resourceCulture); }
        }
        public static string Подбор
        {
            get { return ResourceManager.GetString(nameof(Подбор), resourceCulture); }
        }
        public static string ПодборДанных
        {
            get { return ResourceManager.GetString(nameof(ПодборДанных), resourceCulture); }
        }
        public static string ПодготовкаТоваровДляПередачиВВесы
        {
            get { return ResourceManager.GetString(nameof(ПодготовкаТоваровДляПередачиВВесы), resourceCulture); }
        }
        public static string Поддержка
        {
            get { return ResourceManager.GetString(nameof(Поддержка), resourceCulture); }
        }
        public static string ПодключениеКБазеДанныхНеВыполненоВыТочноХотитеВыйтиИзМастера
        {
            get { return ResourceManager.GetString(nameof(ПодключениеКБазеДанныхНеВыполненоВыТочноХотитеВыйтиИзМастера), resourceCulture); }
        }
        public static string ПодключениеКСуществующейБазеДанных
        {
            get { return ResourceManager.GetString(nameof(ПодключениеКСуществующейБазеДанных), resourceCulture); }
        }
        /// <summary>
        /// The text is returned as stored. If it is meant to be followed by a device or port name
        /// at runtime, the caller must append it; this getter does no joining.
        /// </summary>
        public static string ПодключенСканерШтрихкодовПо
        {
            get { return ResourceManager.GetString(nameof(ПодключенСканерШтрихкодовПо), resourceCulture); }
        }
        public static string ПоДокументуИмеютсяКассовыеЧекиПереводВЧерновикНеВозможен
        {
            get { return ResourceManager.GetString(nameof(ПоДокументуИмеютсяКассовыеЧекиПереводВЧерновикНеВозможен), resourceCulture); }
        }
        public static string ПодсказкаКакРаботатьСИзбранным
        {
            get { return ResourceManager.GetString(nameof(ПодсказкаКакРаботатьСИзбранным), resourceCulture); }
        }
        /// <summary>
        /// The Latin letters IR sit between Cyrillic words in this key, and they must stay Latin in
        /// the resource entry for the lookup to match.
        /// </summary>
        public static string ПодставкаIRАдаптер
        {
            get { return ResourceManager.GetString(nameof(ПодставкаIRАдаптер), resourceCulture); }
        }
        public static string ПодсчётБонусовНеПройден
        {
            get { return ResourceManager.GetString(nameof(ПодсчётБонусовНеПройден), resourceCulture); }
        }
        public static string Подтвердить
        {
            get { return ResourceManager.GetString(nameof(Подтвердить), resourceCulture); }
        }
        public static string ПодтверждёнаОтменаВыдачиПречекаДляЗаказаВФронтЧасти
        {
            get { return ResourceManager.GetString(nameof(ПодтверждёнаОтменаВыдачиПречекаДляЗаказаВФронтЧасти), resourceCulture); }
        }
        public static string ПодтвержденаСменаОбъекта
        {
            get { return ResourceManager.GetString(nameof(ПодтвержденаСменаОбъекта), resourceCulture); }
        }
        public static string ПодтвержденаСменаОбъектаВФронте
        {
            get { return ResourceManager.GetString(nameof(ПодтвержденаСменаОбъектаВФронте), resourceCulture); }
        }
        public static string ПодтвержденоАннулированиеЗаказаВФронтЧасти
        {
            get { return ResourceManager.GetString(nameof(ПодтвержденоАннулированиеЗаказаВФронтЧасти), resourceCulture); }
        }
        public static string ПодтвержденоИзменениеДанныхПоЗаказу
        {
            get { return ResourceManager.GetString(nameof(ПодтвержденоИзменениеДанныхПоЗаказу), resourceCulture); }
        }
        /// <summary>
        /// This key and the next one share ПодтверждёнСбросСкидкиНа and differ only in their last
        /// word. Each needs its own resource entry.
        /// </summary>
        public static string ПодтверждёнСбросСкидкиНаВесьЧек
        {
            get { return ResourceManager.GetString(nameof(ПодтверждёнСбросСкидкиНаВесьЧек), resourceCulture); }
        }
        public static string ПодтверждёнСбросСкидкиНаПозицию
        {
            get { return ResourceManager.GetString(nameof(ПодтверждёнСбросСкидкиНаПозицию), resourceCulture); }
        }
        public static string ПодтвержденыДанныеДляИзмененияПоШтрихкоду
        {
            get { return ResourceManager.GetString(nameof(ПодтвержденыДанныеДляИзмененияПоШтрихкоду), resourceCulture); }
        }
        public static string Подчёркнутый
        {
            get { return ResourceManager.GetString(nameof(Подчёркнутый), resourceCulture); }
        }
        /// <summary>
        /// This key begins with the spelling ПожалуйсаОтложите, while the entries below begin with
        /// ПожалуйстаОтложите. nameof copies each identifier exactly, so the resource entry for
        /// this property must use this same spelling.
        /// </summary>
        public static string ПожалуйсаОтложитеТоварВСторонуЕгоНельзяДобавитьВКорзинуТоварНеСодержитХарактеристику
        {
            get { return ResourceManager.GetString(nameof(ПожалуйсаОтложитеТоварВСторонуЕгоНельзяДобавитьВКорзинуТоварНеСодержитХарактеристику), resourceCulture); }
        }
        public static string ПожалуйстаЖдите
        {
            get { return ResourceManager.GetString(nameof(ПожалуйстаЖдите), resourceCulture); }
        }
        public static string ПожалуйстаЖдитеВыполняетсяОбновлениеСправочников
        {
            get { return ResourceManager.GetString(nameof(ПожалуйстаЖдитеВыполняетсяОбновлениеСправочников), resourceCulture); }
        }
        public static string ПожалуйстаЖдитеВыполняетсяОбновлениеЦен
        {
            get { return ResourceManager.GetString(nameof(ПожалуйстаЖдитеВыполняетсяОбновлениеЦен), resourceCulture); }
        }
        /// <summary>
        /// The three ПожалуйстаОтложитеТовар… keys differ only in their endings. Each ending
        /// selects a separate entry.
        /// </summary>
        public static string ПожалуйстаОтложитеТоварВСторонуЕгоНельзяДобавитьВКорзинуДублируетсяШтрихкод
        {
            get { return ResourceManager.GetString(nameof(ПожалуйстаОтложитеТоварВСторонуЕгоНельзяДобавитьВКорзинуДублируетсяШтрихкод), resourceCulture); }
        }
        public static string ПожалуйстаОтложитеТоварВСторонуЕгоНельзяДобавитьВКорзинуТоварНеНайден
        {
            get { return ResourceManager.GetString(nameof(ПожалуйстаОтложитеТоварВСторонуЕгоНельзяДобавитьВКорзинуТоварНеНайден), resourceCulture); }
        }
        public static string ПожалуйстаПозовитеСотрудникаДляИзмененияПозиции
        {
            get { return ResourceManager.GetString(nameof(ПожалуйстаПозовитеСотрудникаДляИзмененияПозиции), resourceCulture); }
        }
        /// <summary>
        /// This is the longest of the ПожалуйстаПозовитеСотрудника… keys and is matched in full,
        /// like the shorter ones beside it.
        /// </summary>
        public static string ПожалуйстаПозовитеСотрудникаДляПодтвержденияПродажиАлкогольнойПивнойИлиТабачнойПродукции
        {
            get { return ResourceManager.GetString(nameof(ПожалуйстаПозовитеСотрудникаДляПодтвержденияПродажиАлкогольнойПивнойИлиТабачнойПродукции), resourceCulture); }
        }
        public static string ПожалуйстаПозовитеСотрудникаДляУдаленияПозиции
        {
            get { return ResourceManager.GetString(nameof(ПожалуйстаПозовитеСотрудникаДляУдаленияПозиции), resourceCulture); }
        }
        public static string ПозволяетВыбратьРазличныеТоварыИзСправочникаИОпределитьКакиеИзНихБудутОтправленыНаПечать
        {
            get { return ResourceManager.GetString(nameof(ПозволяетВыбратьРазличныеТоварыИзСправочникаИОпределитьКакиеИзНихБудутОтправленыНаПечать), resourceCulture); }
        }
        public static string ПозволяетВыбратьРазличныхПартнёроыИзСправочникаИОпределитьКакиеИзНихБудутОтправленыНаПечать
        {
            // The identifier contains the sequence Партнёроы, and the key is exactly that. Its
            // resource entry must carry the same letters.
            get { return ResourceManager.GetString(nameof(ПозволяетВыбратьРазличныхПартнёроыИзСправочникаИОпределитьКакиеИзНихБудутОтправленыНаПечать), resourceCulture); }
        }
        public static string ПозволяетВыбратьРазличныхПользователейИзСправочникаИОпределитьКакиеИзНихБудутОтправленыНаПечать
        {
            // This is the last property in the group and works like the others: one GetString call
            // per read, keyed by its own name and the current resourceCulture.
            get { return ResourceManager.GetString(nameof(ПозволяетВыбратьРазличныхПользователейИзСправочникаИОпределитьКакиеИзНихБудутОтправленыНаПечать), resourceCulture); }
        }
        #endregion 
    }
    #endregion

}
