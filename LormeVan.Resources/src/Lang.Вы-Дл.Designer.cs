namespace LormeVan.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str, или перестройте свой проект VS.
    public partial class Lang {
        
        public static string ВыДействительноХотитеУдалитьДанноеПравило {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьДанноеПравило", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьДанноеУстройство {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьДанноеУстройство", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьДанноеЦеновоеПравило {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьДанноеЦеновоеПравило", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьДаннуюГруппуНДС {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьДаннуюГруппуНДС", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьДаннуюЕдиницуИзмерения {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьДаннуюЕдиницуИзмерения", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьДокумент {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьДокумент", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьЗадачу {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьЗадачу", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьЗаписьИзСправочника {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьЗаписьИзСправочника", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьОбмен {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьОбмен", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьОбъект {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьОбъект", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьПартнёра {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьПартнёра", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьПользователя {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьПользователя", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьСтроку {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьСтроку", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьТовар {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьТовар", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьТоварИзМеню {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьТоварИзМеню", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьФоновоеИзображение {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьФоновоеИзображение", resourceCulture);
            }
        }

        public static string ВыДействительноХотитеУдалитьШаблон {
            get {
                return ResourceManager.GetString("ВыДействительноХотитеУдалитьШаблон", resourceCulture);
            }
        }

        public static string ВыделитьВсе {
            get {
                return ResourceManager.GetString("ВыделитьВсе", resourceCulture);
            }
        }

        public static string ВызовЭкраннойКлавиатуры {
            get {
                return ResourceManager.GetString("ВызовЭкраннойКлавиатуры", resourceCulture);
            }
        }

        public static string ВыйтиБезВыполненияОперации {
            get {
                return ResourceManager.GetString("ВыйтиБезВыполненияОперации", resourceCulture);
            }
        }

        public static string Выключен {
            get {
                return ResourceManager.GetString("Выключен", resourceCulture);
            }
        }

        public static string Выключена {
            get {
                return ResourceManager.GetString("Выключена", resourceCulture);
            }
        }

        public static string ВыключенаОтправка {
            get {
                return ResourceManager.GetString("ВыключенаОтправка", resourceCulture);
            }
        }

        public static string ВыключитьRNКСО {
            get {
                return ResourceManager.GetString("ВыключитьRNКСО", resourceCulture);
            }
        }

        public static string ВыНаверноеУсталиНеХотитеЛиОтдохнутьИСыгратьВИгру {
            get {
                return ResourceManager.GetString("ВыНаверноеУсталиНеХотитеЛиОтдохнутьИСыгратьВИгру", resourceCulture);
            }
        }

        public static string ВыполненаАктивацияФункции {
            get {
                return ResourceManager.GetString("ВыполненаАктивацияФункции", resourceCulture);
            }
        }

        public static string ВыполненаГруппировкаПозицийНаЭкране {
            get {
                return ResourceManager.GetString("ВыполненаГруппировкаПозицийНаЭкране", resourceCulture);
            }
        }

        public static string ВыполненаДеактивацияФункции {
            get {
                return ResourceManager.GetString("ВыполненаДеактивацияФункции", resourceCulture);
            }
        }

        public static string ВыполненаОтменаТранзакцииПоТерминалу {
            get {
                return ResourceManager.GetString("ВыполненаОтменаТранзакцииПоТерминалу", resourceCulture);
            }
        }

        public static string ВыполненаПечатьДубликатаЧека {
            get {
                return ResourceManager.GetString("ВыполненаПечатьДубликатаЧека", resourceCulture);
            }
        }

        public static string ВыполненаПечатьИзМенеджераДокументовДляДокумента {
            get {
                return ResourceManager.GetString("ВыполненаПечатьИзМенеджераДокументовДляДокумента", resourceCulture);
            }
        }

        public static string ВыполненаПечатьНефискальногоЧекаИзМенеджераДокументовДляДокумента {
            get {
                return ResourceManager.GetString("ВыполненаПечатьНефискальногоЧекаИзМенеджераДокументовДляДокумента", resourceCulture);
            }
        }

        public static string ВыполненаПечатьОтчётаИзФронта {
            get {
                return ResourceManager.GetString("ВыполненаПечатьОтчётаИзФронта", resourceCulture);
            }
        }

        public static string ВыполненаФиксацияЧека {
            get {
                return ResourceManager.GetString("ВыполненаФиксацияЧека", resourceCulture);
            }
        }

        public static string ВыполненВыходИзПрограммы {
            get {
                return ResourceManager.GetString("ВыполненВыходИзПрограммы", resourceCulture);
            }
        }

        public static string Выполнено {
            get {
                return ResourceManager.GetString("Выполнено", resourceCulture);
            }
        }

        public static string ВыполненоАвтоматическоеАннулированиеНеОтгруженныхДокументовСИстёкшимСрокомОтгрузки {
            get {
                return ResourceManager.GetString("ВыполненоАвтоматическоеАннулированиеНеОтгруженныхДокументовСИстёкшимСрокомОтгрузки" +
                        "", resourceCulture);
            }
        }

        public static string ВыполненоАвтоматическоеВыравниваниеДатыВремениВКассе {
            get {
                return ResourceManager.GetString("ВыполненоАвтоматическоеВыравниваниеДатыВремениВКассе", resourceCulture);
            }
        }

        public static string ВыполненоАвтоматическоеСохранениеДокументаДляОбъекта {
            get {
                return ResourceManager.GetString("ВыполненоАвтоматическоеСохранениеДокументаДляОбъекта", resourceCulture);
            }
        }

        public static string ВыполненоВнесениеСписаниеБонусовНаСумму {
            get {
                return ResourceManager.GetString("ВыполненоВнесениеСписаниеБонусовНаСумму", resourceCulture);
            }
        }

        public static string ВыполненоГлобальноеПроизводство {
            get {
                return ResourceManager.GetString("ВыполненоГлобальноеПроизводство", resourceCulture);
            }
        }

        public static string ВыполненоЗакрытиеПериодаПоОбъектуДоДатыВключительно {
            get {
                return ResourceManager.GetString("ВыполненоЗакрытиеПериодаПоОбъектуДоДатыВключительно", resourceCulture);
            }
        }

        public static string ВыполненоЗаполнениеИзФайла {
            get {
                return ResourceManager.GetString("ВыполненоЗаполнениеИзФайла", resourceCulture);
            }
        }

        public static string ВыполненоМассовоеИзменениеМинимальныхКоличествДляОбъекта {
            get {
                return ResourceManager.GetString("ВыполненоМассовоеИзменениеМинимальныхКоличествДляОбъекта", resourceCulture);
            }
        }

        public static string ВыполненоМассовоеСозданиеСтолов {
            get {
                return ResourceManager.GetString("ВыполненоМассовоеСозданиеСтолов", resourceCulture);
            }
        }

        public static string ВыполненоОбъединениеЗаказаCЗаказом {
            get {
                return ResourceManager.GetString("ВыполненоОбъединениеЗаказаCЗаказом", resourceCulture);
            }
        }

        public static string ВыполненоОткрытиеБэкОфиса01 {
            get {
                return ResourceManager.GetString("ВыполненоОткрытиеБэкОфиса01", resourceCulture);
            }
        }

        public static string ВыполненоОткрытиеФронта01 {
            get {
                return ResourceManager.GetString("ВыполненоОткрытиеФронта01", resourceCulture);
            }
        }

        public static string ВыполненоРазделениеЗаказаСозданНовыйЗаказ {
            get {
                return ResourceManager.GetString("ВыполненоРазделениеЗаказаСозданНовыйЗаказ", resourceCulture);
            }
        }

        public static string ВыполненоСохранениеНастроекДля {
            get {
                return ResourceManager.GetString("ВыполненоСохранениеНастроекДля", resourceCulture);
            }
        }

        public static string ВыполненоСохранениеНастроекПрограммы {
            get {
                return ResourceManager.GetString("ВыполненоСохранениеНастроекПрограммы", resourceCulture);
            }
        }

        public static string ВыполненСбросВыбранныхГруппТоваровДляПолногоПереучёта {
            get {
                return ResourceManager.GetString("ВыполненСбросВыбранныхГруппТоваровДляПолногоПереучёта", resourceCulture);
            }
        }

        public static string Выполнить {
            get {
                return ResourceManager.GetString("Выполнить", resourceCulture);
            }
        }

        public static string ВыполнитьАвтоматическоеВыравнивание {
            get {
                return ResourceManager.GetString("ВыполнитьАвтоматическоеВыравнивание", resourceCulture);
            }
        }

        public static string ВыполнитьЗагрузкуТоваровВВесы {
            get {
                return ResourceManager.GetString("ВыполнитьЗагрузкуТоваровВВесы", resourceCulture);
            }
        }

        public static string ВыполнитьОбновлениеКнопокСТоварами {
            get {
                return ResourceManager.GetString("ВыполнитьОбновлениеКнопокСТоварами", resourceCulture);
            }
        }

        public static string ВыполнитьОтправкуТестовогоСообщения {
            get {
                return ResourceManager.GetString("ВыполнитьОтправкуТестовогоСообщения", resourceCulture);
            }
        }

        public static string ВыполнитьПоиск {
            get {
                return ResourceManager.GetString("ВыполнитьПоиск", resourceCulture);
            }
        }

        public static string ВыполняетсяАвтоматическоеВыравниваниеДатыИВремениМеждуКассойИКомпьютером {
            get {
                return ResourceManager.GetString("ВыполняетсяАвтоматическоеВыравниваниеДатыИВремениМеждуКассойИКомпьютером", resourceCulture);
            }
        }

        public static string ВыполняетсяГруппировкаПозиций {
            get {
                return ResourceManager.GetString("ВыполняетсяГруппировкаПозиций", resourceCulture);
            }
        }

        public static string ВыполняетсяЗакрытиеФронта {
            get {
                return ResourceManager.GetString("ВыполняетсяЗакрытиеФронта", resourceCulture);
            }
        }

        public static string ВыполняетсяЗаполнениеОперацииИзФайла {
            get {
                return ResourceManager.GetString("ВыполняетсяЗаполнениеОперацииИзФайла", resourceCulture);
            }
        }

        public static string ВыполняетсяОбновлениеДанных {
            get {
                return ResourceManager.GetString("ВыполняетсяОбновлениеДанных", resourceCulture);
            }
        }

        public static string ВыполняетсяОперацияВнесенияВыплаты {
            get {
                return ResourceManager.GetString("ВыполняетсяОперацияВнесенияВыплаты", resourceCulture);
            }
        }

        public static string ВыполняетсяПечатьXОтчёта {
            get {
                return ResourceManager.GetString("ВыполняетсяПечатьXОтчёта", resourceCulture);
            }
        }

        public static string ВыполняетсяПечатьZОтчёта {
            get {
                return ResourceManager.GetString("ВыполняетсяПечатьZОтчёта", resourceCulture);
            }
        }

        public static string ВыполняетсяПечатьТоварногоЧекаНа {
            get {
                return ResourceManager.GetString("ВыполняетсяПечатьТоварногоЧекаНа", resourceCulture);
            }
        }

        public static string ВыполняетсяПечатьЧека {
            get {
                return ResourceManager.GetString("ВыполняетсяПечатьЧека", resourceCulture);
            }
        }

        public static string ВыполняетсяПечатьЧекаСлипаБанкаНа0 {
            get {
                return ResourceManager.GetString("ВыполняетсяПечатьЧекаСлипаБанкаНа0", resourceCulture);
            }
        }

        public static string Выровнять {
            get {
                return ResourceManager.GetString("Выровнять", resourceCulture);
            }
        }

        public static string ВыТочноХотитеВыйтиИзПрограммы {
            get {
                return ResourceManager.GetString("ВыТочноХотитеВыйтиИзПрограммы", resourceCulture);
            }
        }

        public static string Выход {
            get {
                return ResourceManager.GetString("Выход", resourceCulture);
            }
        }

        public static string ВыходВRNбэкОфис {
            get {
                return ResourceManager.GetString("ВыходВRNбэкОфис", resourceCulture);
            }
        }

        public static string ВыходИзКСО {
            get {
                return ResourceManager.GetString("ВыходИзКСО", resourceCulture);
            }
        }

        public static string ВыходИзФронта {
            get {
                return ResourceManager.GetString("ВыходИзФронта", resourceCulture);
            }
        }

        public static string Выше {
            get {
                return ResourceManager.GetString("Выше", resourceCulture);
            }
        }

        public static string ГенерацияШтрихкода {
            get {
                return ResourceManager.GetString("ГенерацияШтрихкода", resourceCulture);
            }
        }

        public static string Горизонтальный {
            get {
                return ResourceManager.GetString("Горизонтальный", resourceCulture);
            }
        }

        public static string ГорОбр {
            get {
                return ResourceManager.GetString("ГорОбр", resourceCulture);
            }
        }

        public static string ГорячиеКлавиши {
            get {
                return ResourceManager.GetString("ГорячиеКлавиши", resourceCulture);
            }
        }

        public static string Гостей {
            get {
                return ResourceManager.GetString("Гостей", resourceCulture);
            }
        }

        public static string Готов {
            get {
                return ResourceManager.GetString("Готов", resourceCulture);
            }
        }

        public static string Готовится {
            get {
                return ResourceManager.GetString("Готовится", resourceCulture);
            }
        }

        public static string ГотовыеБлюда {
            get {
                return ResourceManager.GetString("ГотовыеБлюда", resourceCulture);
            }
        }

        public static string ГотовыеЗаказы {
            get {
                return ResourceManager.GetString("ГотовыеЗаказы", resourceCulture);
            }
        }

        public static string ГотовыеНаборы {
            get {
                return ResourceManager.GetString("ГотовыеНаборы", resourceCulture);
            }
        }

        public static string Готовятся {
            get {
                return ResourceManager.GetString("Готовятся", resourceCulture);
            }
        }

        public static string ГотовящиесяЗаказы {
            get {
                return ResourceManager.GetString("ГотовящиесяЗаказы", resourceCulture);
            }
        }

        public static string Градусы {
            get {
                return ResourceManager.GetString("Градусы", resourceCulture);
            }
        }

        public static string Грузия {
            get {
                return ResourceManager.GetString("Грузия", resourceCulture);
            }
        }

        public static string Группа {
            get {
                return ResourceManager.GetString("Группа", resourceCulture);
            }
        }

        public static string ГруппаIDРасполагаласьПоПутиИБылаПеремещенаВID {
            get {
                return ResourceManager.GetString("ГруппаIDРасполагаласьПоПутиИБылаПеремещенаВID", resourceCulture);
            }
        }

        public static string ГруппаIDРасполагаласьПоПутиИБылаПеремещенаВКореньДерева {
            get {
                return ResourceManager.GetString("ГруппаIDРасполагаласьПоПутиИБылаПеремещенаВКореньДерева", resourceCulture);
            }
        }

        public static string ГруппаМенюНеВыбранаИлиНеСозданаПродолжениеНевозможно {
            get {
                return ResourceManager.GetString("ГруппаМенюНеВыбранаИлиНеСозданаПродолжениеНевозможно", resourceCulture);
            }
        }

        public static string ГруппаНДС {
            get {
                return ResourceManager.GetString("ГруппаНДС", resourceCulture);
            }
        }

        public static string ГруппаНДСПривязанаКТоваруУдалениеНеВозможно {
            get {
                return ResourceManager.GetString("ГруппаНДСПривязанаКТоваруУдалениеНеВозможно", resourceCulture);
            }
        }

        public static string ГруппаСУказанныИменемУжеСуществует {
            get {
                return ResourceManager.GetString("ГруппаСУказанныИменемУжеСуществует", resourceCulture);
            }
        }

        public static string ГруппаСУказаннымИменемУжеСуществует {
            get {
                return ResourceManager.GetString("ГруппаСУказаннымИменемУжеСуществует", resourceCulture);
            }
        }

        public static string ГруппаТоваров {
            get {
                return ResourceManager.GetString("ГруппаТоваров", resourceCulture);
            }
        }

        public static string Группировка {
            get {
                return ResourceManager.GetString("Группировка", resourceCulture);
            }
        }

        public static string ГрупповоеИзменение {
            get {
                return ResourceManager.GetString("ГрупповоеИзменение", resourceCulture);
            }
        }

        public static string Группы {
            get {
                return ResourceManager.GetString("Группы", resourceCulture);
            }
        }

        public static string ГруппыДляПереучёта {
            get {
                return ResourceManager.GetString("ГруппыДляПереучёта", resourceCulture);
            }
        }

        public static string ГруппыНДС {
            get {
                return ResourceManager.GetString("ГруппыНДС", resourceCulture);
            }
        }

        public static string ГруппыОбъектов {
            get {
                return ResourceManager.GetString("ГруппыОбъектов", resourceCulture);
            }
        }

        public static string ГруппыПартнёров {
            get {
                return ResourceManager.GetString("ГруппыПартнёров", resourceCulture);
            }
        }

        public static string ГруппыПереучёта {
            get {
                return ResourceManager.GetString("ГруппыПереучёта", resourceCulture);
            }
        }

        public static string ГруппыТовара {
            get {
                return ResourceManager.GetString("ГруппыТовара", resourceCulture);
            }
        }

        public static string ГруппыТоваров {
            get {
                return ResourceManager.GetString("ГруппыТоваров", resourceCulture);
            }
        }

        public static string ГТД {
            get {
                return ResourceManager.GetString("ГТД", resourceCulture);
            }
        }

        public static string Да {
            get {
                return ResourceManager.GetString("Да", resourceCulture);
            }
        }

        public static string ДаЗакрыть {
            get {
                return ResourceManager.GetString("ДаЗакрыть", resourceCulture);
            }
        }

        public static string Далее {
            get {
                return ResourceManager.GetString("Далее", resourceCulture);
            }
        }

        public static string ДаннаяКнопкаУжеДоступнаВИзбранномУбратьИзИзбранного {
            get {
                return ResourceManager.GetString("ДаннаяКнопкаУжеДоступнаВИзбранномУбратьИзИзбранного", resourceCulture);
            }
        }

        public static string ДаннаяКомбинацияУжеНазначенаДля {
            get {
                return ResourceManager.GetString("ДаннаяКомбинацияУжеНазначенаДля", resourceCulture);
            }
        }

        public static string ДаннаяМаркаАкцизУжеУчаствовалаВОперациях {
            get {
                return ResourceManager.GetString("ДаннаяМаркаАкцизУжеУчаствовалаВОперациях", resourceCulture);
            }
        }

        public static string ДаннаяМаркаАкцизУжеУчаствовалаВОперацияхЖелаетеДобавить {
            get {
                return ResourceManager.GetString("ДаннаяМаркаАкцизУжеУчаствовалаВОперацияхЖелаетеДобавить", resourceCulture);
            }
        }

        public static string ДаннаяФормаУжеОткрытаВПрограмме {
            get {
                return ResourceManager.GetString("ДаннаяФормаУжеОткрытаВПрограмме", resourceCulture);
            }
        }

        public static string ДанноеДействиеНеОбратимоВыДействительноХотитеЗапуститьЦиклСкидок {
            get {
                return ResourceManager.GetString("ДанноеДействиеНеОбратимоВыДействительноХотитеЗапуститьЦиклСкидок", resourceCulture);
            }
        }

        public static string ДанноеДействиеНеобратимоВыТочноХотитеУдалитьШаблон {
            get {
                return ResourceManager.GetString("ДанноеДействиеНеобратимоВыТочноХотитеУдалитьШаблон", resourceCulture);
            }
        }

        public static string ДанноеИзменениеБудетПримененоСразуЖеЖелаетеПродолжить {
            get {
                return ResourceManager.GetString("ДанноеИзменениеБудетПримененоСразуЖеЖелаетеПродолжить", resourceCulture);
            }
        }

        public static string ДаннуюКнопкуНельзяНастроить {
            get {
                return ResourceManager.GetString("ДаннуюКнопкуНельзяНастроить", resourceCulture);
            }
        }

        public static string Данные {
            get {
                return ResourceManager.GetString("Данные", resourceCulture);
            }
        }

        public static string ДанныеВЭтомОбъектеМожноИзменитьПоСвоемуУсмотрению {
            get {
                return ResourceManager.GetString("ДанныеВЭтомОбъектеМожноИзменитьПоСвоемуУсмотрению", resourceCulture);
            }
        }

        public static string ДанныеДоРедакции {
            get {
                return ResourceManager.GetString("ДанныеДоРедакции", resourceCulture);
            }
        }

        public static string ДанныеЗаполненыНеВерно {
            get {
                return ResourceManager.GetString("ДанныеЗаполненыНеВерно", resourceCulture);
            }
        }

        public static string ДанныеЗаполненыНеВерноНекорректныеПоляБудутПодсвеченыКраснымЦветом {
            get {
                return ResourceManager.GetString("ДанныеЗаполненыНеВерноНекорректныеПоляБудутПодсвеченыКраснымЦветом", resourceCulture);
            }
        }

        public static string ДанныеЗаполненыНеВерноНекорректныеПоляПодсвеченыКраснымЦветом {
            get {
                return ResourceManager.GetString("ДанныеЗаполненыНеВерноНекорректныеПоляПодсвеченыКраснымЦветом", resourceCulture);
            }
        }

        public static string ДанныеКлиента {
            get {
                return ResourceManager.GetString("ДанныеКлиента", resourceCulture);
            }
        }

        public static string ДанныеНастройкиХранятсяТолькоНаТекущемРабочемМесте {
            get {
                return ResourceManager.GetString("ДанныеНастройкиХранятсяТолькоНаТекущемРабочемМесте", resourceCulture);
            }
        }

        public static string ДанныеПоКлиентуНеПолучены {
            get {
                return ResourceManager.GetString("ДанныеПоКлиентуНеПолучены", resourceCulture);
            }
        }

        public static string ДанныйДокументЧислитсяВРезервеПоЭтомуБудетУдаленБезвозвратноЖелаетеПродолжить {
            get {
                return ResourceManager.GetString("ДанныйДокументЧислитсяВРезервеПоЭтомуБудетУдаленБезвозвратноЖелаетеПродолжить", resourceCulture);
            }
        }

        public static string ДанныйДокументЯвляетсяЧерновикомПоЭтомуБудетУдаленБезвозвратноЖелаетеПродолжить {
            get {
                return ResourceManager.GetString("ДанныйДокументЯвляетсяЧерновикомПоЭтомуБудетУдаленБезвозвратноЖелаетеПродолжить", resourceCulture);
            }
        }

        public static string ДанныйКлиентНаходитсяВЧёрномСписке {
            get {
                return ResourceManager.GetString("ДанныйКлиентНаходитсяВЧёрномСписке", resourceCulture);
            }
        }

        public static string Дата {
            get {
                return ResourceManager.GetString("Дата", resourceCulture);
            }
        }

        public static string ДатаБанкета {
            get {
                return ResourceManager.GetString("ДатаБанкета", resourceCulture);
            }
        }

        public static string ДатаВремя {
            get {
                return ResourceManager.GetString("ДатаВремя", resourceCulture);
            }
        }

        public static string ДатаВремяДоставкиДО {
            get {
                return ResourceManager.GetString("ДатаВремяДоставкиДО", resourceCulture);
            }
        }

        public static string ДатаВремяДоставкиОТ {
            get {
                return ResourceManager.GetString("ДатаВремяДоставкиОТ", resourceCulture);
            }
        }

        public static string ДатаВремяЗаказа {
            get {
                return ResourceManager.GetString("ДатаВремяЗаказа", resourceCulture);
            }
        }

        public static string ДатаВремяЗаказаМеньшеТекущейДаты {
            get {
                return ResourceManager.GetString("ДатаВремяЗаказаМеньшеТекущейДаты", resourceCulture);
            }
        }

        public static string ДатаДляОпераций {
            get {
                return ResourceManager.GetString("ДатаДляОпераций", resourceCulture);
            }
        }

        public static string ДатаИВремяРезервацииМеньшеТекущей {
            get {
                return ResourceManager.GetString("ДатаИВремяРезервацииМеньшеТекущей", resourceCulture);
            }
        }

        public static string ДатаКорректная {
            get {
                return ResourceManager.GetString("ДатаКорректная", resourceCulture);
            }
        }

        public static string ДатаПоследнегоЗапускаПрограммыМеньшеТекущейДатыВСистемеНа72Часа {
            get {
                return ResourceManager.GetString("ДатаПоследнегоЗапускаПрограммыМеньшеТекущейДатыВСистемеНа72Часа", resourceCulture);
            }
        }

        public static string ДатаПоследнегоЗапускаПрограммыСтаршеТекущейДатыВСистеме {
            get {
                return ResourceManager.GetString("ДатаПоследнегоЗапускаПрограммыСтаршеТекущейДатыВСистеме", resourceCulture);
            }
        }

        public static string ДатаТТНВходящая {
            get {
                return ResourceManager.GetString("ДатаТТНВходящая", resourceCulture);
            }
        }

        public static string ДатаФорматДдММГггг {
            get {
                return ResourceManager.GetString("ДатаФорматДдММГггг", resourceCulture);
            }
        }

        public static string ДвеКолонки {
            get {
                return ResourceManager.GetString("ДвеКолонки", resourceCulture);
            }
        }

        public static string Движение {
            get {
                return ResourceManager.GetString("Движение", resourceCulture);
            }
        }

        public static string ДвижениеТоваров {
            get {
                return ResourceManager.GetString("ДвижениеТоваров", resourceCulture);
            }
        }

        public static string ДвойнаяВысота {
            get {
                return ResourceManager.GetString("ДвойнаяВысота", resourceCulture);
            }
        }

        public static string ДвойнаяШирина {
            get {
                return ResourceManager.GetString("ДвойнаяШирина", resourceCulture);
            }
        }

        public static string Действие {
            get {
                return ResourceManager.GetString("Действие", resourceCulture);
            }
        }

        public static string ДействиеНеБылоПодтвержденоПриВозникновенииПроблемыСМаркойЗдесьОтобразитсяДополнительнаяИнформация {
            get {
                return ResourceManager.GetString("ДействиеНеБылоПодтвержденоПриВозникновенииПроблемыСМаркойЗдесьОтобразитсяДополнительнаяИнфор" +
                        "мация", resourceCulture);
            }
        }

        public static string Действий {
            get {
                return ResourceManager.GetString("Действий", resourceCulture);
            }
        }

        public static string ДействительноХотитеИзменитьРасположениеГруппы {
            get {
                return ResourceManager.GetString("ДействительноХотитеИзменитьРасположениеГруппы", resourceCulture);
            }
        }

        public static string ДействительноХотитеПеренестиДанныеИзГруппыВГруппу {
            get {
                return ResourceManager.GetString("ДействительноХотитеПеренестиДанныеИзГруппыВГруппу", resourceCulture);
            }
        }

        public static string ДействуетНаДальнейшиеНастройки {
            get {
                return ResourceManager.GetString("ДействуетНаДальнейшиеНастройки", resourceCulture);
            }
        }

        public static string Декларация {
            get {
                return ResourceManager.GetString("Декларация", resourceCulture);
            }
        }

        public static string ДеньРождения {
            get {
                return ResourceManager.GetString("ДеньРождения", resourceCulture);
            }
        }

        public static string ДеньРождения_Всем0_скидки_ {
            get {
                return ResourceManager.GetString("ДеньРождения!Всем0%скидки!", resourceCulture);
            }
        }

        public static string Детали {
            get {
                return ResourceManager.GetString("Детали", resourceCulture);
            }
        }

        public static string ДжекВоробей {
            get {
                return ResourceManager.GetString("ДжекВоробей", resourceCulture);
            }
        }

        public static string Дизайн {
            get {
                return ResourceManager.GetString("Дизайн", resourceCulture);
            }
        }

        public static string ДизайнерДокумента {
            get {
                return ResourceManager.GetString("ДизайнерДокумента", resourceCulture);
            }
        }

        public static string ДипазонВремени {
            get {
                return ResourceManager.GetString("ДипазонВремени", resourceCulture);
            }
        }

        public static string ДипазонДат {
            get {
                return ResourceManager.GetString("ДипазонДат", resourceCulture);
            }
        }

        public static string ДиспетчерПечати {
            get {
                return ResourceManager.GetString("ДиспетчерПечати", resourceCulture);
            }
        }

        public static string Дисплей {
            get {
                return ResourceManager.GetString("Дисплей", resourceCulture);
            }
        }

        public static string ДисплеиПокупателя {
            get {
                return ResourceManager.GetString("ДисплеиПокупателя", resourceCulture);
            }
        }

        public static string ДисплейПокупателя {
            get {
                return ResourceManager.GetString("ДисплейПокупателя", resourceCulture);
            }
        }

        public static string ДистанционнаяПомощь {
            get {
                return ResourceManager.GetString("ДистанционнаяПомощь", resourceCulture);
            }
        }

        public static string ДлинаАлкоКодаДолжнаБытьСимволов {
            get {
                return ResourceManager.GetString("ДлинаАлкоКодаДолжнаБытьСимволов", resourceCulture);
            }
        }

        public static string ДлинаФСРАРИДИмпортёраДолжнаБытьСимволов {
            get {
                return ResourceManager.GetString("ДлинаФСРАРИДИмпортёраДолжнаБытьСимволов", resourceCulture);
            }
        }

        public static string ДлинаФСРАРИДПроизводителяДолжнаБытьСимволов {
            get {
                return ResourceManager.GetString("ДлинаФСРАРИДПроизводителяДолжнаБытьСимволов", resourceCulture);
            }
        }

        public static string ДляВашегоПользователяЗапрещенаСкидкаНаВесьЧек {
            get {
                return ResourceManager.GetString("ДляВашегоПользователяЗапрещенаСкидкаНаВесьЧек", resourceCulture);
            }
        }
    }
}
