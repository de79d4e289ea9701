namespace LormeVan.Resources {
    public partial class Lang {

        public static string ЗакрытьСправочникБезПереносаПозицийИзПодбораВОперацию
        {
            get
            {
                return ResourceManager.GetString("ЗакрытьСправочникБезПереносаПозицийИзПодбораВОперацию", resourceCulture);
            }
        }

        public static string Зала
        {
            get
            {
                return ResourceManager.GetString("Зала", resourceCulture);
            }
        }

        public static string Замена
        {
            get
            {
                return ResourceManager.GetString("Замена", resourceCulture);
            }
        }

        public static string ЗаменёнТоварСOpНаВОперации
        {
            get
            {
                return ResourceManager.GetString("ЗаменёнТоварСOpНаВОперации", resourceCulture);
            }
        }

        public static string Занят
        {
            get
            {
                return ResourceManager.GetString("Занят", resourceCulture);
            }
        }

        public static string Заняты
        {
            get
            {
                return ResourceManager.GetString("Заняты", resourceCulture);
            }
        }

        public static string ЗанятыеСтолы
        {
            get
            {
                return ResourceManager.GetString("ЗанятыеСтолы", resourceCulture);
            }
        }

        public static string ЗаписатьШаблон
        {
            get
            {
                return ResourceManager.GetString("ЗаписатьШаблон", resourceCulture);
            }
        }

        public static string ЗаполнитеПервоначальныеДанныеНижеВсеЭтиНастройкиВыСможетеСделатьПозднееИзИнтерфейсаПрограммы
        {
            get
            {
                return ResourceManager.GetString("ЗаполнитеПервоначальныеДанныеНижеВсеЭтиНастройкиВыСможетеСделатьПозднееИзИнтерфейсаПрограммы", resourceCulture);
            }
        }

        public static string ЗаполнитьИзФайла
        {
            get
            {
                return ResourceManager.GetString("ЗаполнитьИзФайла", resourceCulture);
            }
        }

        public static string ЗапоминатьОпцию
        {
            get
            {
                return ResourceManager.GetString("ЗапоминатьОпцию", resourceCulture);
            }
        }

        public static string ЗапомнитьВыборИБольшеНеСпрашивать
        {
            get
            {
                return ResourceManager.GetString("ЗапомнитьВыборИБольшеНеСпрашивать", resourceCulture);
            }
        }

        public static string ЗапретПродажиПоДатам
        {
            get
            {
                return ResourceManager.GetString("ЗапретПродажиПоДатам", resourceCulture);
            }
        }

        public static string Запрещен
        {
            get
            {
                return ResourceManager.GetString("Запрещен", resourceCulture);
            }
        }

        public static string Запрещён
        {
            get
            {
                return ResourceManager.GetString("Запрещён", resourceCulture);
            }
        }

        public static string Запрещена
        {
            get
            {
                return ResourceManager.GetString("Запрещена", resourceCulture);
            }
        }

        public static string ЗапрещёнВыходИзПрограммыДляВашегоПользователя
        {
            get
            {
                return ResourceManager.GetString("ЗапрещёнВыходИзПрограммыДляВашегоПользователя", resourceCulture);
            }
        }

        public static string ЗапрещёнВыходИзПрограммыДляВашегоПользователяВРежимеФронта
        {
            get
            {
                return ResourceManager.GetString("ЗапрещёнВыходИзПрограммыДляВашегоПользователяВРежимеФронта", resourceCulture);
            }
        }

        public static string Запрещено
        {
            get
            {
                return ResourceManager.GetString("Запрещено", resourceCulture);
            }
        }

        public static string ЗапрещеноИзменениеКоличестваДляСертификата
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноИзменениеКоличестваДляСертификата", resourceCulture);
            }
        }

        public static string ЗапрещеноИзменениеКоличестваДляТарифа
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноИзменениеКоличестваДляТарифа", resourceCulture);
            }
        }

        public static string ЗапрещеноИзменениеКоличестваДляТарифаСНазванием
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноИзменениеКоличестваДляТарифаСНазванием", resourceCulture);
            }
        }

        public static string ЗапрещеноМенятьПродажнуюЦенуПриПродаже
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноМенятьПродажнуюЦенуПриПродаже", resourceCulture);
            }
        }

        public static string ЗапрещеноМенятьРецептНаДругойТипТовараЕслиВнесеныИнгредиентыПоНему
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноМенятьРецептНаДругойТипТовараЕслиВнесеныИнгредиентыПоНему", resourceCulture);
            }
        }

        public static string ЗапрещеноМенятьТипТовараАбонементЕслиОнУчаствуетВОперациях
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноМенятьТипТовараАбонементЕслиОнУчаствуетВОперациях", resourceCulture);
            }
        }

        public static string ЗапрещеноМенятьТипТовараНаТоварСХарактеристикойЕслиОнУчаствуетВОперациях
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноМенятьТипТовараНаТоварСХарактеристикойЕслиОнУчаствуетВОперациях", resourceCulture);
            }
        }

        public static string ЗапрещеноМенятьТипТовараСертификатЕслиОнУчаствуетВОперациях
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноМенятьТипТовараСертификатЕслиОнУчаствуетВОперациях", resourceCulture);
            }
        }

        public static string ЗапрещеноМенятьТипТовараСХарактеристикойЕслиОнУчаствуетВОперациях
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноМенятьТипТовараСХарактеристикойЕслиОнУчаствуетВОперациях", resourceCulture);
            }
        }

        public static string ЗапрещеноМенятьТипТовараСХарактеристикойНаДругойТипЕслиЗаполненыХарактеристикиКТовару
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноМенятьТипТовараСХарактеристикойНаДругойТипЕслиЗаполненыХарактеристикиКТовару", resourceCulture);
            }
        }

        public static string ЗапрещеноМенятьТипТовараТарифЕслиОнУчаствуетВОперациях
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноМенятьТипТовараТарифЕслиОнУчаствуетВОперациях", resourceCulture);
            }
        }

        public static string ЗапрещеноПереводитьДокументПереучетВЧерновик
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноПереводитьДокументПереучетВЧерновик", resourceCulture);
            }
        }

        public static string ЗапрещеноПереводитьДокументПроизводствоВЧерновик
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноПереводитьДокументПроизводствоВЧерновик", resourceCulture);
            }
        }

        public static string ЗапрещеноПереводитьДокументСборкаРазборкаВЧерновик
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноПереводитьДокументСборкаРазборкаВЧерновик", resourceCulture);
            }
        }

        public static string ЗапрещеноПроводитьОперациюCАлкогольнымиТоварымиЕслиНеНастроенУТМ
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноПроводитьОперациюCАлкогольнымиТоварымиЕслиНеНастроенУТМ", resourceCulture);
            }
        }

        public static string ЗапрещеноПроводитьОперациюCАлкогольнымиТоварымиЕслиНетПодключенныхФискальныхРегистраторов
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноПроводитьОперациюCАлкогольнымиТоварымиЕслиНетПодключенныхФискальныхРегистраторов", resourceCulture);
            }
        }

        public static string ЗапрещеноПроводитьОперациюДляАлкогольныхТоваровЕслиКоличествоТоваровНаОбъектеМеньшеКоличестваВОперации
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноПроводитьОперациюДляАлкогольныхТоваровЕслиКоличествоТоваровНаОбъектеМеньшеКоличестваВОперации", resourceCulture);
            }
        }

        public static string ЗапрещеноПроводитьОперациюЕслиКоличествоТоваровНаОбъектеМеньшеКоличестваВОперации
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноПроводитьОперациюЕслиКоличествоТоваровНаОбъектеМеньшеКоличестваВОперации", resourceCulture);
            }
        }

        public static string ЗапрещеноПроводитьОперациюЕслиЦенаУТовараНулевая
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноПроводитьОперациюЕслиЦенаУТовараНулевая", resourceCulture);
            }
        }

        public static string ЗапрещеноСозданиеТовараСДублирующимсяОсновнымШтрихкодом
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноСозданиеТовараСДублирующимсяОсновнымШтрихкодом", resourceCulture);
            }
        }

        public static string ЗапрещеноУдалениеТарифаИзЧека
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноУдалениеТарифаИзЧека", resourceCulture);
            }
        }

        public static string ЗапрещеноУдалятьПозициюИзСправочникаЕслиИмеетсяОткрытаяВкладкаСОперацией
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноУдалятьПозициюИзСправочникаЕслиИмеетсяОткрытаяВкладкаСОперацией", resourceCulture);
            }
        }

        public static string ЗапрещеноУстанавливатьСкидкуИлиМенятьЦенуДляДаннойГруппыТоваров
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеноУстанавливатьСкидкуИлиМенятьЦенуДляДаннойГруппыТоваров", resourceCulture);
            }
        }

        public static string ЗапрещеныОперации
        {
            get
            {
                return ResourceManager.GetString("ЗапрещеныОперации", resourceCulture);
            }
        }

        public static string ЗапросВесаСКнопками
        {
            get
            {
                return ResourceManager.GetString("ЗапросВесаСКнопками", resourceCulture);
            }
        }

        public static string ЗапросВозраста
        {
            get
            {
                return ResourceManager.GetString("ЗапросВозраста", resourceCulture);
            }
        }

        public static string ЗапросРегистрацииНеПройден
        {
            get
            {
                return ResourceManager.GetString("ЗапросРегистрацииНеПройден", resourceCulture);
            }
        }

        public static string Запросы
        {
            get
            {
                return ResourceManager.GetString("Запросы", resourceCulture);
            }
        }

        public static string ЗапускПроцедурыПередачиДанныхВФискальныйРегистраторТерминал
        {
            get
            {
                return ResourceManager.GetString("ЗапускПроцедурыПередачиДанныхВФискальныйРегистраторТерминал", resourceCulture);
            }
        }

        public static string ЗапущенаИграДля
        {
            get
            {
                return ResourceManager.GetString("ЗапущенаИграДля", resourceCulture);
            }
        }

        public static string ЗапущенаПроверкаМарокПоФФД12
        {
            get
            {
                return ResourceManager.GetString("ЗапущенаПроверкаМарокПоФФД12", resourceCulture);
            }
        }

        public static string ЗапущенМодуль
        {
            get
            {
                return ResourceManager.GetString("ЗапущенМодуль", resourceCulture);
            }
        }

        public static string ЗапущенМодульПриемки
        {
            get
            {
                return ResourceManager.GetString("ЗапущенМодульПриемки", resourceCulture);
            }
        }

        public static string ЗарезервированоФронтом
        {
            get
            {
                return ResourceManager.GetString("ЗарезервированоФронтом", resourceCulture);
            }
        }

        public static string Зарплата
        {
            get
            {
                return ResourceManager.GetString("Зарплата", resourceCulture);
            }
        }

        public static string ЗарплатаВКонверте
        {
            get
            {
                return ResourceManager.GetString("ЗарплатаВКонверте", resourceCulture);
            }
        }

        public static string ЗачислениеБонусов
        {
            get
            {
                return ResourceManager.GetString("ЗачислениеБонусов", resourceCulture);
            }
        }

        public static string ЗдравствуйтеФайлВоВложении
        {
            get
            {
                return ResourceManager.GetString("ЗдравствуйтеФайлВоВложении", resourceCulture);
            }
        }

        public static string ЗН
        {
            get
            {
                return ResourceManager.GetString("ЗН", resourceCulture);
            }
        }

        public static string Значение
        {
            get
            {
                return ResourceManager.GetString("Значение", resourceCulture);
            }
        }

        public static string ЗначениеДанногоПоляСкрыто
        {
            get
            {
                return ResourceManager.GetString("ЗначениеДанногоПоляСкрыто", resourceCulture);
            }
        }

        public static string Игра
        {
            get
            {
                return ResourceManager.GetString("Игра", resourceCulture);
            }
        }

        public static string ИграВремяИгры
        {
            get
            {
                return ResourceManager.GetString("ИграВремяИгры", resourceCulture);
            }
        }

        public static string ИдентификаторККТ
        {
            get
            {
                return ResourceManager.GetString("ИдентификаторККТ", resourceCulture);
            }
        }

        public static string ИдентификаторПартнёра
        {
            get
            {
                return ResourceManager.GetString("ИдентификаторПартнёра", resourceCulture);
            }
        }

        public static string ИдентификаторПриложенияAppID
        {
            get
            {
                return ResourceManager.GetString("ИдентификаторПриложенияAppID", resourceCulture);
            }
        }

        public static string Избранное
        {
            get
            {
                return ResourceManager.GetString("Избранное", resourceCulture);
            }
        }

        public static string ИзбранноеСВопросом
        {
            get
            {
                return ResourceManager.GetString("ИзбранноеСВопросом", resourceCulture);
            }
        }

        public static string Избранные
        {
            get
            {
                return ResourceManager.GetString("Избранные", resourceCulture);
            }
        }

        public static string ИзбранныеТовары
        {
            get
            {
                return ResourceManager.GetString("ИзбранныеТовары", resourceCulture);
            }
        }

        public static string ИзГрупп
        {
            get
            {
                return ResourceManager.GetString("ИзГрупп", resourceCulture);
            }
        }

        public static string ИзмененаВалютаОперацииНа
        {
            get
            {
                return ResourceManager.GetString("ИзмененаВалютаОперацииНа", resourceCulture);
            }
        }

        public static string ИзмененаДатаДокументаНа0
        {
            get
            {
                return ResourceManager.GetString("ИзмененаДатаДокументаНа0", resourceCulture);
            }
        }

        public static string ИзмененаНастройкаДля
        {
            get
            {
                return ResourceManager.GetString("ИзмененаНастройкаДля", resourceCulture);
            }
        }

        public static string ИзмененаСкидкаНаНаПозицию
        {
            get
            {
                return ResourceManager.GetString("ИзмененаСкидкаНаНаПозицию", resourceCulture);
            }
        }

        public static string ИзмененаЦеноваяГруппаНаДляОперации
        {
            get
            {
                return ResourceManager.GetString("ИзмененаЦеноваяГруппаНаДляОперации", resourceCulture);
            }
        }

        public static string ИзменениеВерсииБазыДанных
        {
            get
            {
                return ResourceManager.GetString("ИзменениеВерсииБазыДанных", resourceCulture);
            }
        }

        public static string ИзменениеЗадачи0
        {
            get
            {
                return ResourceManager.GetString("ИзменениеЗадачи0", resourceCulture);
            }
        }

        public static string ИзменениеЗаказаЗапрещеноСостоянияЗаказа
        {
            get
            {
                return ResourceManager.GetString("ИзменениеЗаказаЗапрещеноСостоянияЗаказа", resourceCulture);
            }
        }

        public static string ИзменениеМинимальныхКоличеств
        {
            get
            {
                return ResourceManager.GetString("ИзменениеМинимальныхКоличеств", resourceCulture);
            }
        }

        public static string ИзменениеОбъекта
        {
            get
            {
                return ResourceManager.GetString("ИзменениеОбъекта", resourceCulture);
            }
        }

        public static string ИзменениеОрганизации
        {
            get
            {
                return ResourceManager.GetString("ИзменениеОрганизации", resourceCulture);
            }
        }

        public static string ИзменениеОсновныхДанныхОперации
        {
            get
            {
                return ResourceManager.GetString("ИзменениеОсновныхДанныхОперации", resourceCulture);
            }
        }

        public static string ИзменениеПартнёра
        {
            get
            {
                return ResourceManager.GetString("ИзменениеПартнёра", resourceCulture);
            }
        }

        public static string ИзменениеПользователя
        {
            get
            {
                return ResourceManager.GetString("ИзменениеПользователя", resourceCulture);
            }
        }

        public static string ИзменениеПравилаЛояльности
        {
            get
            {
                return ResourceManager.GetString("ИзменениеПравилаЛояльности", resourceCulture);
            }
        }

        public static string ИзменениеПроцентаСкидки
        {
            get
            {
                return ResourceManager.GetString("ИзменениеПроцентаСкидки", resourceCulture);
            }
        }

        public static string ИзменениеЦен
        {
            get
            {
                return ResourceManager.GetString("ИзменениеЦен", resourceCulture);
            }
        }

        public static string ИзменениеЦенПриСохраненииОперации
        {
            get
            {
                return ResourceManager.GetString("ИзменениеЦенПриСохраненииОперации", resourceCulture);
            }
        }

        public static string ИзменениеЦены
        {
            get
            {
                return ResourceManager.GetString("ИзменениеЦены", resourceCulture);
            }
        }

        public static string ИзменениеЦеныНаПроцентСкидкиОтСуммы
        {
            get
            {
                return ResourceManager.GetString("ИзменениеЦеныНаПроцентСкидкиОтСуммы", resourceCulture);
            }
        }

        public static string ИзменениеЦеныТовара
        {
            get
            {
                return ResourceManager.GetString("ИзменениеЦеныТовара", resourceCulture);
            }
        }

        public static string ИзменениеШаблона
        {
            get
            {
                return ResourceManager.GetString("ИзменениеШаблона", resourceCulture);
            }
        }

        public static string ИзменениеШтрихкода
        {
            get
            {
                return ResourceManager.GetString("ИзменениеШтрихкода", resourceCulture);
            }
        }

        public static string ИзмененоКоличествоГостейСНаВЗаказе
        {
            get
            {
                return ResourceManager.GetString("ИзмененоКоличествоГостейСНаВЗаказе", resourceCulture);
            }
        }

        public static string ИзмененоПравилоЛояльности
        {
            get
            {
                return ResourceManager.GetString("ИзмененоПравилоЛояльности", resourceCulture);
            }
        }

        public static string ИзмененоСостояниеПравилаЛояльностиIDНа
        {
            get
            {
                return ResourceManager.GetString("ИзмененоСостояниеПравилаЛояльностиIDНа", resourceCulture);
            }
        }

        public static string ИзмененоСостоянияНаДляМарки
        {
            get
            {
                return ResourceManager.GetString("ИзмененоСостоянияНаДляМарки", resourceCulture);
            }
        }

        public static string ИзменёнПартнёрСНаВЗаказе
        {
            get
            {
                return ResourceManager.GetString("ИзменёнПартнёрСНаВЗаказе", resourceCulture);
            }
        }

        public static string ИзмененыДанныеАлкокодаДанныеДоИзменения
        {
            get
            {
                return ResourceManager.GetString("ИзмененыДанныеАлкокодаДанныеДоИзменения", resourceCulture);
            }
        }

        public static string ИзмениласьПриходнаяЦенаСНа
        {
            get
            {
                return ResourceManager.GetString("ИзмениласьПриходнаяЦенаСНа", resourceCulture);
            }
        }

        public static string Изменить
        {
            get
            {
                return ResourceManager.GetString("Изменить", resourceCulture);
            }
        }

        public static string ИзменитьБонусы
        {
            get
            {
                return ResourceManager.GetString("ИзменитьБонусы", resourceCulture);
            }
        }

        public static string ИзменитьЗаказ
        {
            get
            {
                return ResourceManager.GetString("ИзменитьЗаказ", resourceCulture);
            }
        }

        public static string ИзменитьКлиентаУВыбранногоЗаказа
        {
            get
            {
                return ResourceManager.GetString("ИзменитьКлиентаУВыбранногоЗаказа", resourceCulture);
            }
        }

        public static string ИзменитьНДС
        {
            get
            {
                return ResourceManager.GetString("ИзменитьНДС", resourceCulture);
            }
        }

        public static string ИзменитьНДСДляТоваровВОперации
        {
            get
            {
                return ResourceManager.GetString("ИзменитьНДСДляТоваровВОперации", resourceCulture);
            }
        }

        public static string ИзменитьПредоплату
        {
            get
            {
                return ResourceManager.GetString("ИзменитьПредоплату", resourceCulture);
            }
        }

        public static string ИзменитьСкидку
        {
            get
            {
                return ResourceManager.GetString("ИзменитьСкидку", resourceCulture);
            }
        }

        public static string ИзменитьСНО
        {
            get
            {
                return ResourceManager.GetString("ИзменитьСНО", resourceCulture);
            }
        }

        public static string ИзменитьСНОДляОперации
        {
            get
            {
                return ResourceManager.GetString("ИзменитьСНОДляОперации", resourceCulture);
            }
        }

        public static string ИзменитьСостояние
        {
            get
            {
                return ResourceManager.GetString("ИзменитьСостояние", resourceCulture);
            }
        }

        public static string ИзменитьСостояниеЗаказа
        {
            get
            {
                return ResourceManager.GetString("ИзменитьСостояниеЗаказа", resourceCulture);
            }
        }

        public static string ИзменитьТекст
        {
            get
            {
                return ResourceManager.GetString("ИзменитьТекст", resourceCulture);
            }
        }

        public static string ИзменитьЦветКнопки
        {
            get
            {
                return ResourceManager.GetString("ИзменитьЦветКнопки", resourceCulture);
            }
        }

        public static string ИзменитьЦену
        {
            get
            {
                return ResourceManager.GetString("ИзменитьЦену", resourceCulture);
            }
        }

        public static string ИзменитьШрифтКнопки
        {
            get
            {
                return ResourceManager.GetString("ИзменитьШрифтКнопки", resourceCulture);
            }
        }

        public static string ИзменятьЦеныПриСохранении
        {
            get
            {
                return ResourceManager.GetString("ИзменятьЦеныПриСохранении", resourceCulture);
            }
        }

        public static string Изображение
        {
            get
            {
                return ResourceManager.GetString("Изображение", resourceCulture);
            }
        }

        public static string ИзображениеИТекст
        {
            get
            {
                return ResourceManager.GetString("ИзображениеИТекст", resourceCulture);
            }
        }

        public static string Изображения
        {
            get
            {
                return ResourceManager.GetString("Изображения", resourceCulture);
            }
        }

        public static string ИзображенияJpgJpegPngВсеФайлы
        {
            get
            {
                return ResourceManager.GetString("ИзображенияJpgJpegPngВсеФайлы", resourceCulture);
            }
        }

        public static string ИмеетсяРазницаВДатеВремениМеждуКассойИКомпьютером
        {
            get
            {
                return ResourceManager.GetString("ИмеетсяРазницаВДатеВремениМеждуКассойИКомпьютером", resourceCulture);
            }
        }

        public static string ИмеетсяРазницаВДатеВремениМеждуКассойИКомпьютеромНеУдалосьВыполнитьАвтоматическоеВыравнивание
        {
            get
            {
                return ResourceManager.GetString("ИмеетсяРазницаВДатеВремениМеждуКассойИКомпьютеромНеУдалосьВыполнитьАвтоматическо" +
                        "еВыравнивание", resourceCulture);
            }
        }

        public static string ИмпортДокументов
        {
            get
            {
                return ResourceManager.GetString("ИмпортДокументов", resourceCulture);
            }
        }

        public static string Импортёр
        {
            get
            {
                return ResourceManager.GetString("Импортёр", resourceCulture);
            }
        }

        public static string ИмпортИз
        {
            get
            {
                return ResourceManager.GetString("ИмпортИз", resourceCulture);
            }
        }

        public static string Имя
        {
            get
            {
                return ResourceManager.GetString("Имя", resourceCulture);
            }
        }

        public static string ИмяБазыДанных
        {
            get
            {
                return ResourceManager.GetString("ИмяБазыДанных", resourceCulture);
            }
        }

        public static string ИмяДляПечатиДублируется
        {
            get
            {
                return ResourceManager.GetString("ИмяДляПечатиДублируется", resourceCulture);
            }
        }

        public static string ИмяДляПечатиДублируетсяЖелаетеПродолжить
        {
            get
            {
                return ResourceManager.GetString("ИмяДляПечатиДублируетсяЖелаетеПродолжить", resourceCulture);
            }
        }

        public static string ИмяДляПечатиНеУказано
        {
            get
            {
                return ResourceManager.GetString("ИмяДляПечатиНеУказано", resourceCulture);
            }
        }

        public static string ИмяДублируется
        {
            get
            {
                return ResourceManager.GetString("ИмяДублируется", resourceCulture);
            }
        }

        public static string ИмяДублируетсяЖелаетеПродолжить
        {
            get
            {
                return ResourceManager.GetString("ИмяДублируетсяЖелаетеПродолжить", resourceCulture);
            }
        }

        public static string ИмяКотороеБудетИспользоватьсяВнутриПрограммы
        {
            get
            {
                return ResourceManager.GetString("ИмяКотороеБудетИспользоватьсяВнутриПрограммы", resourceCulture);
            }
        }

        public static string ИмяКотороеБудетОтображатьсяВЛюбыхПечатныхДокументахИКассовыхЧеках
        {
            get
            {
                return ResourceManager.GetString("ИмяКотороеБудетОтображатьсяВЛюбыхПечатныхДокументахИКассовыхЧеках", resourceCulture);
            }
        }

        public static string ИмяКотороеБудетОтображатьсяНаКнопкеТовараВФронте
        {
            get
            {
                return ResourceManager.GetString("ИмяКотороеБудетОтображатьсяНаКнопкеТовараВФронте", resourceCulture);
            }
        }

        public static string ИмяНеУказано
        {
            get
            {
                return ResourceManager.GetString("ИмяНеУказано", resourceCulture);
            }
        }

        public static string ИмяОбмена
        {
            get
            {
                return ResourceManager.GetString("ИмяОбмена", resourceCulture);
            }
        }

        public static string ИмяУстройства
        {
            get
            {
                return ResourceManager.GetString("ИмяУстройства", resourceCulture);
            }
        }

        public static string ИмяХарКаКолВоЦена
        {
            get
            {
                return ResourceManager.GetString("ИмяХарКаКолВоЦена", resourceCulture);
            }
        }

        public static string ИмяШаблона
        {
            get
            {
                return ResourceManager.GetString("ИмяШаблона", resourceCulture);
            }
        }

        public static string ИмяШаблонаЧекаОбязательноДляУказания
        {
            get
            {
                return ResourceManager.GetString("ИмяШаблонаЧекаОбязательноДляУказания", resourceCulture);
            }
        }

        public static string Ингредиент
        {
            get
            {
                return ResourceManager.GetString("Ингредиент", resourceCulture);
            }
        }

        public static string ИнгредиентомНеМожетСлужитьТекущийРецепт
        {
            get
            {
                return ResourceManager.GetString("ИнгредиентомНеМожетСлужитьТекущийРецепт", resourceCulture);
            }
        }

        public static string Ингредиенты
        {
            get
            {
                return ResourceManager.GetString("Ингредиенты", resourceCulture);
            }
        }

        public static string ИНН
        {
            get
            {
                return ResourceManager.GetString("ИНН", resourceCulture);
            }
        }

        public static string ИННДублируется
        {
            get
            {
                return ResourceManager.GetString("ИННДублируется", resourceCulture);
            }
        }

        public static string ИННКассира
        {
            get
            {
                return ResourceManager.GetString("ИННКассира", resourceCulture);
            }
        }

        public static string ИнфопанельРазвернуть
        {
            get
            {
                return ResourceManager.GetString("ИнфопанельРазвернуть", resourceCulture);
            }
        }

        public static string Информация
        {
            get
            {
                return ResourceManager.GetString("Информация", resourceCulture);
            }
        }

        public static string ИнформацияОЗаказеВРесторане
        {
            get
            {
                return ResourceManager.GetString("ИнформацияОЗаказеВРесторане", resourceCulture);
            }
        }

        public static string ИсключитьГруппыТовара
        {
            get
            {
                return ResourceManager.GetString("ИсключитьГруппыТовара", resourceCulture);
            }
        }

        public static string ИсключитьТовары
        {
            get
            {
                return ResourceManager.GetString("ИсключитьТовары", resourceCulture);
            }
        }

        public static string ИспользоватьLocalDB
        {
            get
            {
                return ResourceManager.GetString("ИспользоватьLocalDB", resourceCulture);
            }
        }

        public static string ИспользоватьТолькоДляНефискальнойПечати
        {
            get
            {
                return ResourceManager.GetString("ИспользоватьТолькоДляНефискальнойПечати", resourceCulture);
            }
        }

        public static string ИспользуемыйУТМ
        {
            get
            {
                return ResourceManager.GetString("ИспользуемыйУТМ", resourceCulture);
            }
        }

        public static string ИспользуетсяПриПередачеВУТМДляЕГАИС
        {
            get
            {
                return ResourceManager.GetString("ИспользуетсяПриПередачеВУТМДляЕГАИС", resourceCulture);
            }
        }

        public static string ИспользуйтеОтчетыПродажиПриходыКоличествоТоваровДляАнализаРаботы
        {
            get
            {
                return ResourceManager.GetString("ИспользуйтеОтчетыПродажиПриходыКоличествоТоваровДляАнализаРаботы", resourceCulture);
            }
        }

        public static string История
        {
            get
            {
                return ResourceManager.GetString("История", resourceCulture);
            }
        }

        public static string ИсходныйОбъектИОбъектДляПеремещенияНеМогутСовпадать
        {
            get
            {
                return ResourceManager.GetString("ИсходныйОбъектИОбъектДляПеремещенияНеМогутСовпадать", resourceCulture);
            }
        }

        public static string ИсходящийТТН
        {
            get
            {
                return ResourceManager.GetString("ИсходящийТТН", resourceCulture);
            }
        }

        public static string ИтогиОплаты
        {
            get
            {
                return ResourceManager.GetString("ИтогиОплаты", resourceCulture);
            }
        }

        public static string Итого
        {
            get
            {
                return ResourceManager.GetString("Итого", resourceCulture);
            }
        }

        public static string ИтогоБезПереноса
        {
            get
            {
                return ResourceManager.GetString("ИтогоБезПереноса", resourceCulture);
            }
        }

        public static string ИтогоБезСкидки
        {
            get
            {
                return ResourceManager.GetString("ИтогоБезСкидки", resourceCulture);
            }
        }

        public static string ИтогоЗначение
        {
            get
            {
                return ResourceManager.GetString("ИтогоЗначение", resourceCulture);
            }
        }

        public static string ИтогоРазница
        {
            get
            {
                return ResourceManager.GetString("ИтогоРазница", resourceCulture);
            }
        }

        public static string ИтогоСкидка
        {
            get
            {
                return ResourceManager.GetString("ИтогоСкидка", resourceCulture);
            }
        }

        public static string ИтогоСНовойСтрокой
        {
            get
            {
                return ResourceManager.GetString("ИтогоСНовойСтрокой", resourceCulture);
            }
        }

        public static string Казахстан
        {
            get
            {
                return ResourceManager.GetString("Казахстан", resourceCulture);
            }
        }

        public static string КакДобавитьВ
        {
            get
            {
                return ResourceManager.GetString("КакДобавитьВ", resourceCulture);
            }
        }

        public static string КакСтароеНоЧутьЧутьНовее
        {
            get
            {
                return ResourceManager.GetString("КакСтароеНоЧутьЧутьНовее", resourceCulture);
            }
        }

        public static string Калории
        {
            get
            {
                return ResourceManager.GetString("Калории", resourceCulture);
            }
        }

        public static string КалькуляционнаяКарточка
        {
            get
            {
                return ResourceManager.GetString("КалькуляционнаяКарточка", resourceCulture);
            }
        }

        public static string КапитанДжекВоробей
        {
            get
            {
                return ResourceManager.GetString("КапитанДжекВоробей", resourceCulture);
            }
        }

        public static string Картой
        {
            get
            {
                return ResourceManager.GetString("Картой", resourceCulture);
            }
        }

        public static string КарточкаТовара
        {
            get
            {
                return ResourceManager.GetString("КарточкаТовара", resourceCulture);
            }
        }

        public static string КассаНеРаботает
        {
            get
            {
                return ResourceManager.GetString("КассаНеРаботает", resourceCulture);
            }
        }

        public static string КассаСамообслуживания
        {
            get
            {
                return ResourceManager.GetString("КассаСамообслуживания", resourceCulture);
            }
        }

        public static string КассирИванВасильевичБунша
        {
            get
            {
                return ResourceManager.GetString("КассирИванВасильевичБунша", resourceCulture);
            }
        }

        public static string КаталогОбмена
        {
            get
            {
                return ResourceManager.GetString("КаталогОбмена", resourceCulture);
            }
        }

        public static string Кг
        {
            get
            {
                return ResourceManager.GetString("Кг", resourceCulture);
            }
        }

        public static string КЗаказу
        {
            get
            {
                return ResourceManager.GetString("КЗаказу", resourceCulture);
            }
        }
    }
}
