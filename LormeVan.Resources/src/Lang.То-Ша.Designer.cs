namespace LormeVan.Resources {
    public partial class Lang {
        
        public static string ТоварДобавленВЧекКоличествеВТекущейСтрокеТекстПоиска {
            get {
                return ResourceManager.GetString("ТоварДобавленВЧекКоличествеВТекущейСтрокеТекстПоиска", resourceCulture);
            }
        }
        
        public static string ТоварНеВыбран {
            get {
                return ResourceManager.GetString("ТоварНеВыбран", resourceCulture);
            }
        }
        
        public static string ТоварНеДобавленВПроизводствоТакКакНеЯвляетсяРецептом {
            get {
                return ResourceManager.GetString("ТоварНеДобавленВПроизводствоТакКакНеЯвляетсяРецептом", resourceCulture);
            }
        }
        
        public static string ТоварНеЗафиксирован {
            get {
                return ResourceManager.GetString("ТоварНеЗафиксирован", resourceCulture);
            }
        }
        
        public static string ТоварНельзяДобавить {
            get {
                return ResourceManager.GetString("ТоварНельзяДобавить", resourceCulture);
            }
        }
        
        public static string ТоварНеНайден {
            get {
                return ResourceManager.GetString("ТоварНеНайден", resourceCulture);
            }
        }
        
        public static string ТоварНеНайденПоЗначению0 {
            get {
                return ResourceManager.GetString("ТоварНеНайденПоЗначению0", resourceCulture);
            }
        }
        
        public static string ТоварРанееУчаствовалВОперацияхНеВозможноИзменитьТипТовара {
            get {
                return ResourceManager.GetString("ТоварРанееУчаствовалВОперацияхНеВозможноИзменитьТипТовара", resourceCulture);
            }
        }
        
        public static string ТоварСКодом0НеБылНайденИДобавлен {
            get {
                return ResourceManager.GetString("ТоварСКодом0НеБылНайденИДобавлен", resourceCulture);
            }
        }
        
        public static string ТоварСТакойМаркойАкцизомУжеПрисутствуетВОперации {
            get {
                return ResourceManager.GetString("ТоварСТакойМаркойАкцизомУжеПрисутствуетВОперации", resourceCulture);
            }
        }
        
        public static string ТоварСТакойМаркойУжеПрисутствуетВОперации {
            get {
                return ResourceManager.GetString("ТоварСТакойМаркойУжеПрисутствуетВОперации", resourceCulture);
            }
        }
        
        public static string ТоварСУказаннойМаркойНеНайден {
            get {
                return ResourceManager.GetString("ТоварСУказаннойМаркойНеНайден", resourceCulture);
            }
        }
        
        public static string ТоварСУказаннойХарактеристикойУчаствуетВОперацииУдалениеХарактеристикиНеВозможно {
            get {
                return ResourceManager.GetString("ТоварСУказаннойХарактеристикойУчаствуетВОперацииУдалениеХарактеристикиНеВозможно", resourceCulture);
            }
        }
        
        public static string ТоварСУказаннымШтрихкодомУжеСуществуетВБазе {
            get {
                return ResourceManager.GetString("ТоварСУказаннымШтрихкодомУжеСуществуетВБазе", resourceCulture);
            }
        }
        
        public static string ТоварСХарактеристикой {
            get {
                return ResourceManager.GetString("ТоварСХарактеристикой", resourceCulture);
            }
        }
        
        public static string ТоварСШтрихкодомНеБылНайденИДобавлен {
            get {
                return ResourceManager.GetString("ТоварСШтрихкодомНеБылНайденИДобавлен", resourceCulture);
            }
        }
        
        public static string ТоварУдалёнID0 {
            get {
                return ResourceManager.GetString("ТоварУдалёнID0", resourceCulture);
            }
        }
        
        public static string ТоварУжеДобавленКакКомпонентВОперации {
            get {
                return ResourceManager.GetString("ТоварУжеДобавленКакКомпонентВОперации", resourceCulture);
            }
        }
        
        public static string ТоварУжеДобавленКакПродуктВОперации {
            get {
                return ResourceManager.GetString("ТоварУжеДобавленКакПродуктВОперации", resourceCulture);
            }
        }
        
        public static string ТоварУжеПрисутствуетВВыбраннойГруппеИДобавленНеБыл {
            get {
                return ResourceManager.GetString("ТоварУжеПрисутствуетВВыбраннойГруппеИДобавленНеБыл", resourceCulture);
            }
        }
        
        public static string ТоварыВНаличии {
            get {
                return ResourceManager.GetString("ТоварыВНаличии", resourceCulture);
            }
        }
        
        public static string ТоварыВОперации {
            get {
                return ResourceManager.GetString("ТоварыВОперации", resourceCulture);
            }
        }
        
        public static string ТоварыНеПрошлиПроверкуВозниклаНеопознаннаяОшибка {
            get {
                return ResourceManager.GetString("ТоварыНеПрошлиПроверкуВозниклаНеопознаннаяОшибка", resourceCulture);
            }
        }
        
        public static string ТокенДублируется {
            get {
                return ResourceManager.GetString("ТокенДублируется", resourceCulture);
            }
        }
        
        public static string ТолькоВБэке {
            get {
                return ResourceManager.GetString("ТолькоВБэке", resourceCulture);
            }
        }
        
        public static string ТолькоДляФРВикиПринт {
            get {
                return ResourceManager.GetString("ТолькоДляФРВикиПринт", resourceCulture);
            }
        }
        
        public static string ТолькоЕслиЦенаБылаНулевой {
            get {
                return ResourceManager.GetString("ТолькоЕслиЦенаБылаНулевой", resourceCulture);
            }
        }
        
        public static string ТолькоИзображение {
            get {
                return ResourceManager.GetString("ТолькоИзображение", resourceCulture);
            }
        }
        
        public static string ТолькоИзПрограммы {
            get {
                return ResourceManager.GetString("ТолькоИзПрограммы", resourceCulture);
            }
        }
        
        public static string ТолькоПриВыходе {
            get {
                return ResourceManager.GetString("ТолькоПриВыходе", resourceCulture);
            }
        }
        
        public static string ТолькоПриСнятииZОтчёта {
            get {
                return ResourceManager.GetString("ТолькоПриСнятииZОтчёта", resourceCulture);
            }
        }
        
        public static string ТолькоСвои {
            get {
                return ResourceManager.GetString("ТолькоСвои", resourceCulture);
            }
        }
        
        public static string ТолькоСегодня {
            get {
                return ResourceManager.GetString("ТолькоСегодня", resourceCulture);
            }
        }
        
        public static string ТолькоТекст {
            get {
                return ResourceManager.GetString("ТолькоТекст", resourceCulture);
            }
        }
        
        public static string ТолькоУведомление {
            get {
                return ResourceManager.GetString("ТолькоУведомление", resourceCulture);
            }
        }
        
        public static string Тонкий {
            get {
                return ResourceManager.GetString("Тонкий", resourceCulture);
            }
        }
        
        public static string ТочнаяСумма {
            get {
                return ResourceManager.GetString("ТочнаяСумма", resourceCulture);
            }
        }
        
        public static string ТриждыПодтвержденоЗакрытиеПериода {
            get {
                return ResourceManager.GetString("ТриждыПодтвержденоЗакрытиеПериода", resourceCulture);
            }
        }
        
        public static string Уборка {
            get {
                return ResourceManager.GetString("Уборка", resourceCulture);
            }
        }
        
        public static string УборкаЗавершена {
            get {
                return ResourceManager.GetString("УборкаЗавершена", resourceCulture);
            }
        }
        
        public static string УбранаПозиция {
            get {
                return ResourceManager.GetString("УбранаПозиция", resourceCulture);
            }
        }
        
        public static string УбранТоварИзОперации {
            get {
                return ResourceManager.GetString("УбранТоварИзОперации", resourceCulture);
            }
        }
        
        public static string УбратьВыделение {
            get {
                return ResourceManager.GetString("УбратьВыделение", resourceCulture);
            }
        }
        
        public static string УВашегоПользователяНедостаточноПравДляЭтойОперации {
            get {
                return ResourceManager.GetString("УВашегоПользователяНедостаточноПравДляЭтойОперации", resourceCulture);
            }
        }
        
        public static string Уведомление {
            get {
                return ResourceManager.GetString("Уведомление", resourceCulture);
            }
        }
        
        public static string УведомлениеСВопросом {
            get {
                return ResourceManager.GetString("УведомлениеСВопросом", resourceCulture);
            }
        }
        
        public static string УведомлениеУдалено {
            get {
                return ResourceManager.GetString("УведомлениеУдалено", resourceCulture);
            }
        }
        
        public static string Уведомлений {
            get {
                return ResourceManager.GetString("Уведомлений", resourceCulture);
            }
        }
        
        public static string Уведомления {
            get {
                return ResourceManager.GetString("Уведомления", resourceCulture);
            }
        }
        
        public static string Углеводы {
            get {
                return ResourceManager.GetString("Углеводы", resourceCulture);
            }
        }
        
        public static string УдаленаГруппаИзШаблонаМеню {
            get {
                return ResourceManager.GetString("УдаленаГруппаИзШаблонаМеню", resourceCulture);
            }
        }
        
        public static string УдаленаГруппаНДС {
            get {
                return ResourceManager.GetString("УдаленаГруппаНДС", resourceCulture);
            }
        }
        
        public static string УдаленаГруппаСИменем {
            get {
                return ResourceManager.GetString("УдаленаГруппаСИменем", resourceCulture);
            }
        }
        
        public static string УдаленАлкокодДляТовараID {
            get {
                return ResourceManager.GetString("УдаленАлкокодДляТовараID", resourceCulture);
            }
        }
        
        public static string УдаленаРекламнаяКомпания {
            get {
                return ResourceManager.GetString("УдаленаРекламнаяКомпания", resourceCulture);
            }
        }
        
        public static string УдаленаХарактеристикаУТовара {
            get {
                return ResourceManager.GetString("УдаленаХарактеристикаУТовара", resourceCulture);
            }
        }
        
        public static string УдаленДокументСоСтатусомВРезерве {
            get {
                return ResourceManager.GetString("УдаленДокументСоСтатусомВРезерве", resourceCulture);
            }
        }
        
        public static string УдалениеБудетНельзяОтменитьВыДействительноХотитеУдалитьТариф {
            get {
                return ResourceManager.GetString("УдалениеБудетНельзяОтменитьВыДействительноХотитеУдалитьТариф", resourceCulture);
            }
        }
        
        public static string УдалениеЗадачи {
            get {
                return ResourceManager.GetString("УдалениеЗадачи", resourceCulture);
            }
        }
        
        public static string УдалениеПартнёра {
            get {
                return ResourceManager.GetString("УдалениеПартнёра", resourceCulture);
            }
        }
        
        public static string УдалениеПозицииИзЧека {
            get {
                return ResourceManager.GetString("УдалениеПозицииИзЧека", resourceCulture);
            }
        }
        
        public static string УдалениеФона {
            get {
                return ResourceManager.GetString("УдалениеФона", resourceCulture);
            }
        }
        
        public static string УдалениеШаблона {
            get {
                return ResourceManager.GetString("УдалениеШаблона", resourceCulture);
            }
        }
        
        public static string УдалённаяRNпомощь {
            get {
                return ResourceManager.GetString("УдалённаяRNпомощь", resourceCulture);
            }
        }
        
        public static string УдаленоПравилоЛояльности {
            get {
                return ResourceManager.GetString("УдаленоПравилоЛояльности", resourceCulture);
            }
        }
        
        public static string УдалёнСлайдСТекстомИТоваром {
            get {
                return ResourceManager.GetString("УдалёнСлайдСТекстомИТоваром", resourceCulture);
            }
        }
        
        public static string УдалёнТоварИзШаблонаМеню {
            get {
                return ResourceManager.GetString("УдалёнТоварИзШаблонаМеню", resourceCulture);
            }
        }
        
        public static string УдаленЧерновикДокумент {
            get {
                return ResourceManager.GetString("УдаленЧерновикДокумент", resourceCulture);
            }
        }
        
        public static string УдаленыТоварыИзГруппыМенюДляШаблонаМеню {
            get {
                return ResourceManager.GetString("УдаленыТоварыИзГруппыМенюДляШаблонаМеню", resourceCulture);
            }
        }
        
        public static string Удалить {
            get {
                return ResourceManager.GetString("Удалить", resourceCulture);
            }
        }
        
        public static string УдалитьАналог {
            get {
                return ResourceManager.GetString("УдалитьАналог", resourceCulture);
            }
        }
        
        public static string УдалитьВыбранныйАлкокод {
            get {
                return ResourceManager.GetString("УдалитьВыбранныйАлкокод", resourceCulture);
            }
        }
        
        public static string УдалитьДокумент {
            get {
                return ResourceManager.GetString("УдалитьДокумент", resourceCulture);
            }
        }
        
        public static string УдалитьИзображение {
            get {
                return ResourceManager.GetString("УдалитьИзображение", resourceCulture);
            }
        }
        
        public static string УДанногоПользователяНеДостаточноПравДляВыполненияДаннойОперации {
            get {
                return ResourceManager.GetString("УДанногоПользователяНеДостаточноПравДляВыполненияДаннойОперации", resourceCulture);
            }
        }
        
        public static string УжеВПути {
            get {
                return ResourceManager.GetString("УжеВПути", resourceCulture);
            }
        }
        
        public static string УжеДобавленНаСхему {
            get {
                return ResourceManager.GetString("УжеДобавленНаСхему", resourceCulture);
            }
        }
        
        public static string Узбекистан {
            get {
                return ResourceManager.GetString("Узбекистан", resourceCulture);
            }
        }
        
        public static string УкажитеНастройкиСоединенияИНажмитеКнопкуТест {
            get {
                return ResourceManager.GetString("УкажитеНастройкиСоединенияИНажмитеКнопкуТест", resourceCulture);
            }
        }
        
        public static string УказанаБольшаяЦенаОнаПравильная {
            get {
                return ResourceManager.GetString("УказанаБольшаяЦенаОнаПравильная", resourceCulture);
            }
        }
        
        public static string УказанаНулеваяЦенаЖелаетеПродолжить {
            get {
                return ResourceManager.GetString("УказанаНулеваяЦенаЖелаетеПродолжить", resourceCulture);
            }
        }
        
        public static string УказанаЦенаДляТовара {
            get {
                return ResourceManager.GetString("УказанаЦенаДляТовара", resourceCulture);
            }
        }
        
        public static string УказаниеКоличестваГостейОбязательноДляСтола {
            get {
                return ResourceManager.GetString("УказаниеКоличестваГостейОбязательноДляСтола", resourceCulture);
            }
        }
        
        public static string УказаниеМинимальныхКоличествПоОбъектам {
            get {
                return ResourceManager.GetString("УказаниеМинимальныхКоличествПоОбъектам", resourceCulture);
            }
        }
        
        public static string УказаниеПримечанияОбязательно {
            get {
                return ResourceManager.GetString("УказаниеПримечанияОбязательно", resourceCulture);
            }
        }
        
        public static string УказаниеПричиныИзмененияСкидкиИлиЦеныОбязательно {
            get {
                return ResourceManager.GetString("УказаниеПричиныИзмененияСкидкиИлиЦеныОбязательно", resourceCulture);
            }
        }
        
        public static string УказаниеПричиныУдаленияПозицииИзЧекаОбязательно {
            get {
                return ResourceManager.GetString("УказаниеПричиныУдаленияПозицииИзЧекаОбязательно", resourceCulture);
            }
        }
        
        public static string УказанноеКоличество {
            get {
                return ResourceManager.GetString("УказанноеКоличество", resourceCulture);
            }
        }
        
        public static string УказанныйАдресМожетБытьНеКорректенДляПодключенияИспользуетсяМаскаIPПортЕслиВыНастраиваетеПодключениеПоДоменномуИмениДанноеСообщениеМожноПроигнорировать {
            get {
                return ResourceManager.GetString("УказанныйАдресМожетБытьНеКорректенДляПодключенияИспользуетсяМаскаIPПортЕслиВыНастраиваетеПодключениеПоДоменномуИмениДанноеСообщениеМожноПроигнорировать", resourceCulture);
            }
        }
        
        public static string УказаноКоличество {
            get {
                return ResourceManager.GetString("УказаноКоличество", resourceCulture);
            }
        }
        
        public static string УказатьКоличество {
            get {
                return ResourceManager.GetString("УказатьКоличество", resourceCulture);
            }
        }
        
        public static string УказатьСкидку {
            get {
                return ResourceManager.GetString("УказатьСкидку", resourceCulture);
            }
        }
        
        public static string УказатьСкидкуНаЧек {
            get {
                return ResourceManager.GetString("УказатьСкидкуНаЧек", resourceCulture);
            }
        }
        
        public static string Указывать {
            get {
                return ResourceManager.GetString("Указывать", resourceCulture);
            }
        }
        
        public static string Универсальная {
            get {
                return ResourceManager.GetString("Универсальная", resourceCulture);
            }
        }
        
        public static string Универсальный {
            get {
                return ResourceManager.GetString("Универсальный", resourceCulture);
            }
        }
        
        public static string УникальныйКодДублируется {
            get {
                return ResourceManager.GetString("УникальныйКодДублируется", resourceCulture);
            }
        }
        
        public static string УникальныйКодИНН {
            get {
                return ResourceManager.GetString("УникальныйКодИНН", resourceCulture);
            }
        }
        
        public static string Управление {
            get {
                return ResourceManager.GetString("Управление", resourceCulture);
            }
        }
        
        public static string Услуга {
            get {
                return ResourceManager.GetString("Услуга", resourceCulture);
            }
        }
        
        public static string УслугаНеДобавленаНеУдалосьОбновитьСостояниеЗаказа {
            get {
                return ResourceManager.GetString("УслугаНеДобавленаНеУдалосьОбновитьСостояниеЗаказа", resourceCulture);
            }
        }
        
        public static string УслугаНеДобавленаРанееДобавленнаяУслугаЕщёАктивна {
            get {
                return ResourceManager.GetString("УслугаНеДобавленаРанееДобавленнаяУслугаЕщёАктивна", resourceCulture);
            }
        }
        
        public static string УспешноДобавленаЗаписьОНомереВерсииБазыДанных {
            get {
                return ResourceManager.GetString("УспешноДобавленаЗаписьОНомереВерсииБазыДанных", resourceCulture);
            }
        }
        
        public static string УспешноеВыполнениеКомандыКБазеДанных {
            get {
                return ResourceManager.GetString("УспешноеВыполнениеКомандыКБазеДанных", resourceCulture);
            }
        }
        
        public static string Устали {
            get {
                return ResourceManager.GetString("Устали", resourceCulture);
            }
        }
        
        public static string УстановкаАрхиватораБазДаных {
            get {
                return ResourceManager.GetString("УстановкаАрхиватораБазДаных", resourceCulture);
            }
        }
        
        public static string УстановленаПроцентнаяСкидкаНаВесьЧека {
            get {
                return ResourceManager.GetString("УстановленаПроцентнаяСкидкаНаВесьЧека", resourceCulture);
            }
        }
        
        public static string УстановленаСуммоваяСкидкаНаВесьЧека {
            get {
                return ResourceManager.GetString("УстановленаСуммоваяСкидкаНаВесьЧека", resourceCulture);
            }
        }
        
        public static string УстановленоСоединениеСФискальнымРегистратором {
            get {
                return ResourceManager.GetString("УстановленоСоединениеСФискальнымРегистратором", resourceCulture);
            }
        }
        
        public static string УстройстваДляПривязки {
            get {
                return ResourceManager.GetString("УстройстваДляПривязки", resourceCulture);
            }
        }
        
        public static string УстройстваИRNсервисы {
            get {
                return ResourceManager.GetString("УстройстваИRNсервисы", resourceCulture);
            }
        }
        
        public static string УстройствоВернулоНеОпознаннуюОшибкуПожалуйстаСвяжитесьСоСпециалистом {
            get {
                return ResourceManager.GetString("УстройствоВернулоНеОпознаннуюОшибкуПожалуйстаСвяжитесьСоСпециалистом", resourceCulture);
            }
        }
        
        public static string УстройствоУдалено {
            get {
                return ResourceManager.GetString("УстройствоУдалено", resourceCulture);
            }
        }
        
        public static string Файл {
            get {
                return ResourceManager.GetString("Файл", resourceCulture);
            }
        }
        
        public static string ФайлКДокументу {
            get {
                return ResourceManager.GetString("ФайлКДокументу", resourceCulture);
            }
        }
        
        public static string ФайлКОперации {
            get {
                return ResourceManager.GetString("ФайлКОперации", resourceCulture);
            }
        }
        
        public static string ФайлНеНайден {
            get {
                return ResourceManager.GetString("ФайлНеНайден", resourceCulture);
            }
        }
        
        public static string ФайлПоУказанномуПутиНеНайден {
            get {
                return ResourceManager.GetString("ФайлПоУказанномуПутиНеНайден", resourceCulture);
            }
        }
        
        public static string ФайлУжеПрикреплёнКОперацииПриНажатииДаБудетОткрытФайлПриНажатииНетМожноЗаменитьПрикрепленныйФайл {
            get {
                return ResourceManager.GetString("ФайлУжеПрикреплёнКОперацииПриНажатииДаБудетОткрытФайлПриНажатииНетМожноЗаменитьПрикрепленныйФайл", resourceCulture);
            }
        }
        
        public static string ФайлУжеПрикреплёнКТоваруПриНажатииДаБудетОткрытФайлПриНажатииНетМожноЗаменитьПрикрепленныйФайл {
            get {
                return ResourceManager.GetString("ФайлУжеПрикреплёнКТоваруПриНажатииДаБудетОткрытФайлПриНажатииНетМожноЗаменитьПрикрепленныйФайл", resourceCulture);
            }
        }
        
        public static string ФактическийАдрес {
            get {
                return ResourceManager.GetString("ФактическийАдрес", resourceCulture);
            }
        }
        
        public static string Фасовка {
            get {
                return ResourceManager.GetString("Фасовка", resourceCulture);
            }
        }
        
        public static string Фиксация {
            get {
                return ResourceManager.GetString("Фиксация", resourceCulture);
            }
        }
        
        public static string ФиксацияИПечатьНаКухонныйПринтер {
            get {
                return ResourceManager.GetString("ФиксацияИПечатьНаКухонныйПринтер", resourceCulture);
            }
        }
        
        public static string ФиксированнаяЦена {
            get {
                return ResourceManager.GetString("ФиксированнаяЦена", resourceCulture);
            }
        }
        
        public static string Фильтр {
            get {
                return ResourceManager.GetString("Фильтр", resourceCulture);
            }
        }
        
        public static string ФильтрНастроек {
            get {
                return ResourceManager.GetString("ФильтрНастроек", resourceCulture);
            }
        }
        
        public static string Фильтры {
            get {
                return ResourceManager.GetString("Фильтры", resourceCulture);
            }
        }
        
        public static string ФильтрыРазвернуть {
            get {
                return ResourceManager.GetString("ФильтрыРазвернуть", resourceCulture);
            }
        }
        
        public static string ФИОКассира {
            get {
                return ResourceManager.GetString("ФИОКассира", resourceCulture);
            }
        }
        
        public static string ФИОКлиента {
            get {
                return ResourceManager.GetString("ФИОКлиента", resourceCulture);
            }
        }
        
        public static string ФискальнаяСумма {
            get {
                return ResourceManager.GetString("ФискальнаяСумма", resourceCulture);
            }
        }
        
        public static string ФискальныеРегистраторы {
            get {
                return ResourceManager.GetString("ФискальныеРегистраторы", resourceCulture);
            }
        }
        
        public static string Фискальный {
            get {
                return ResourceManager.GetString("Фискальный", resourceCulture);
            }
        }
        
        public static string ФискальныйРегистратор {
            get {
                return ResourceManager.GetString("ФискальныйРегистратор", resourceCulture);
            }
        }
        
        public static string ФН {
            get {
                return ResourceManager.GetString("ФН", resourceCulture);
            }
        }
        
        public static string ФР {
            get {
                return ResourceManager.GetString("ФР", resourceCulture);
            }
        }
        
        public static string Фронт {
            get {
                return ResourceManager.GetString("Фронт", resourceCulture);
            }
        }
        
        public static string ФронтБудетЗакрыт {
            get {
                return ResourceManager.GetString("ФронтБудетЗакрыт", resourceCulture);
            }
        }
        
        public static string ФронтЧастьНаЭтомПК {
            get {
                return ResourceManager.GetString("ФронтЧастьНаЭтомПК", resourceCulture);
            }
        }
        
        public static string Характеристика {
            get {
                return ResourceManager.GetString("Характеристика", resourceCulture);
            }
        }
        
        public static string ХарактеристикаБазоваяЦена {
            get {
                return ResourceManager.GetString("ХарактеристикаБазоваяЦена", resourceCulture);
            }
        }
        
        public static string ХарактеристикаНеЗаписанаНеВозможноПолучитьДанныеПоНей {
            get {
                return ResourceManager.GetString("ХарактеристикаНеЗаписанаНеВозможноПолучитьДанныеПоНей", resourceCulture);
            }
        }
        
        public static string ХарактеристикаСЗначением {
            get {
                return ResourceManager.GetString("ХарактеристикаСЗначением", resourceCulture);
            }
        }
        
        public static string Характеристики {
            get {
                return ResourceManager.GetString("Характеристики", resourceCulture);
            }
        }
        
        public static string ХарКа {
            get {
                return ResourceManager.GetString("ХарКа", resourceCulture);
            }
        }
        
        public static string ХолОбр {
            get {
                return ResourceManager.GetString("ХолОбр", resourceCulture);
            }
        }
        
        public static string ХотитеОткрытьДизайнерПечатныхФорм {
            get {
                return ResourceManager.GetString("ХотитеОткрытьДизайнерПечатныхФорм", resourceCulture);
            }
        }
        
        public static string ХОтчетПоКартамКраткийОтчетВыполненУспешно {
            get {
                return ResourceManager.GetString("ХОтчетПоКартамКраткийОтчетВыполненУспешно", resourceCulture);
            }
        }
        
        public static string ХранитьВБазе {
            get {
                return ResourceManager.GetString("ХранитьВБазе", resourceCulture);
            }
        }
        
        public static string ХранитьВБазеДанных {
            get {
                return ResourceManager.GetString("ХранитьВБазеДанных", resourceCulture);
            }
        }
        
        public static string Цвет {
            get {
                return ResourceManager.GetString("Цвет", resourceCulture);
            }
        }
        
        public static string ЦветКнопкиТовара {
            get {
                return ResourceManager.GetString("ЦветКнопкиТовара", resourceCulture);
            }
        }
        
        public static string ЦветСтолбца {
            get {
                return ResourceManager.GetString("ЦветСтолбца", resourceCulture);
            }
        }
        
        public static string ЦветТекста {
            get {
                return ResourceManager.GetString("ЦветТекста", resourceCulture);
            }
        }
        
        public static string ЦветШрифтаКнопкиТовара {
            get {
                return ResourceManager.GetString("ЦветШрифтаКнопкиТовара", resourceCulture);
            }
        }
        
        public static string ЦГ {
            get {
                return ResourceManager.GetString("ЦГ", resourceCulture);
            }
        }
        
        public static string ЦенаБезСкидокИИзменений {
            get {
                return ResourceManager.GetString("ЦенаБезСкидокИИзменений", resourceCulture);
            }
        }
        
        public static string ЦенаБудетПримененаСразуТакКакНеСовпадаетСЦеновойГруппойТекущейОперации {
            get {
                return ResourceManager.GetString("ЦенаБудетПримененаСразуТакКакНеСовпадаетСЦеновойГруппойТекущейОперации", resourceCulture);
            }
        }
        
        public static string ЦенаВсегдаИзМРЦ {
            get {
                return ResourceManager.GetString("ЦенаВсегдаИзМРЦ", resourceCulture);
            }
        }
        
        public static string ЦенаВсегдаИзТовара {
            get {
                return ResourceManager.GetString("ЦенаВсегдаИзТовара", resourceCulture);
            }
        }
        
        public static string ЦенаДоИзменения {
            get {
                return ResourceManager.GetString("ЦенаДоИзменения", resourceCulture);
            }
        }
        
        public static string ЦенаЦифровойБлок {
            get {
                return ResourceManager.GetString("ЦенаЦифровойБлок", resourceCulture);
            }
        }
        
        public static string ЦенаЦифровойБлокСПереносом {
            get {
                return ResourceManager.GetString("ЦенаЦифровойБлокСПереносом", resourceCulture);
            }
        }
        
        public static string Ценник {
            get {
                return ResourceManager.GetString("Ценник", resourceCulture);
            }
        }
        
        public static string ЦеноваяГруппа {
            get {
                return ResourceManager.GetString("ЦеноваяГруппа", resourceCulture);
            }
        }
        
        public static string ЦеновоеПравилоУдалено {
            get {
                return ResourceManager.GetString("ЦеновоеПравилоУдалено", resourceCulture);
            }
        }
        
        public static string Центр {
            get {
                return ResourceManager.GetString("Центр", resourceCulture);
            }
        }
        
        public static string Цены {
            get {
                return ResourceManager.GetString("Цены", resourceCulture);
            }
        }
        
        public static string ЦеныБудутПримененыСразуДляЦеновыхГруппНеВходящихВТекущуюОперацию {
            get {
                return ResourceManager.GetString("ЦеныБудутПримененыСразуДляЦеновыхГруппНеВходящихВТекущуюОперацию", resourceCulture);
            }
        }
        
        public static string ЦиклСкидокНеНастроен {
            get {
                return ResourceManager.GetString("ЦиклСкидокНеНастроен", resourceCulture);
            }
        }
        
        public static string ЦПП {
            get {
                return ResourceManager.GetString("ЦПП", resourceCulture);
            }
        }
        
        public static string Час {
            get {
                return ResourceManager.GetString("Час", resourceCulture);
            }
        }
        
        public static string ЧастичнаяОплата {
            get {
                return ResourceManager.GetString("ЧастичнаяОплата", resourceCulture);
            }
        }
        
        public static string ЧастичнаяОтрезка {
            get {
                return ResourceManager.GetString("ЧастичнаяОтрезка", resourceCulture);
            }
        }
        
        public static string ЧастичнаяОтрезкаСПротяжкой {
            get {
                return ResourceManager.GetString("ЧастичнаяОтрезкаСПротяжкой", resourceCulture);
            }
        }
        
        public static string Чеки {
            get {
                return ResourceManager.GetString("Чеки", resourceCulture);
            }
        }
        
        public static string ЧекНеБылРаспечатанОперацияНеЗаписана {
            get {
                return ResourceManager.GetString("ЧекНеБылРаспечатанОперацияНеЗаписана", resourceCulture);
            }
        }
        
        public static string ЧекПереведенВОтложенные {
            get {
                return ResourceManager.GetString("ЧекПереведенВОтложенные", resourceCulture);
            }
        }
        
        public static string ЧекРаспечатанУспешноДокументЗакрыт {
            get {
                return ResourceManager.GetString("ЧекРаспечатанУспешноДокументЗакрыт", resourceCulture);
            }
        }
        
        public static string ЧекСПримененнымиПравилами {
            get {
                return ResourceManager.GetString("ЧекСПримененнымиПравилами", resourceCulture);
            }
        }
        
        public static string ЧередоватьЦветаСтрок {
            get {
                return ResourceManager.GetString("ЧередоватьЦветаСтрок", resourceCulture);
            }
        }
        
        public static string Черновик {
            get {
                return ResourceManager.GetString("Черновик", resourceCulture);
            }
        }
        
        public static string ЧерновикСозданНеНаДанномУстройствеИЕгоМогутПродолжатьРедактироватьВыДействительноХотитеОткрытьДокументДляРедакции {
            get {
                return ResourceManager.GetString("ЧерновикСозданНеНаДанномУстройствеИЕгоМогутПродолжатьРедактироватьВыДействительноХотитеОткрытьДокументДляРедакции", resourceCulture);
            }
        }
        
        public static string ЧестныйЗнак {
            get {
                return ResourceManager.GetString("ЧестныйЗнак", resourceCulture);
            }
        }
        
        public static string ЧтоВыХотитеСделать {
            get {
                return ResourceManager.GetString("ЧтоВыХотитеСделать", resourceCulture);
            }
        }
        
        public static string ЧтоХотитеСделатьСВыбраннойПозицией {
            get {
                return ResourceManager.GetString("ЧтоХотитеСделатьСВыбраннойПозицией", resourceCulture);
            }
        }
        
        public static string Шаблон {
            get {
                return ResourceManager.GetString("Шаблон", resourceCulture);
            }
        }
        
        public static string ШаблонМенюУдалён {
            get {
                return ResourceManager.GetString("ШаблонМенюУдалён", resourceCulture);
            }
        }
        
        public static string ШаблонМенюУспешноИзменён {
            get {
                return ResourceManager.GetString("ШаблонМенюУспешноИзменён", resourceCulture);
            }
        }
    }
}
