/*
 * Supplies every user-facing caption and option text of the console in either Russian or
 * Bulgarian, choosing between them with the ConsoleOptions.isLanguageBg flag. A true flag yields
 * the Bulgarian text and a false flag yields the Russian text. The ConnectControl and main-form
 * captions are expression-bodied properties, so the flag is re-read on every access. The combo-box
 * condition texts and All are static fields, computed once when the class's static fields are
 * initialized. After that, they keep whichever language was active at that moment, even if the
 * flag later changes.
 */
using System;

namespace Console
{
    /// <summary>
    /// Градивен блок для превод
    /// </summary>
    public static class Translate
    {
        #region ConnectControl
        /// <summary>
        /// Each property here re-evaluates the flag on every read, so a form that re-reads its
        /// captions after the flag flips shows the new language. The test is written negated: for
        /// example, with the flag false, !false is true and the Russian "Сервер" is returned; with
        /// the flag true, the Bulgarian "Сървър" is returned.
        /// </summary>
        public static string lblServer => !ConsoleOptions.isLanguageBg ? "Сервер" : "Сървър";
        public static string kpConnection => !ConsoleOptions.isLanguageBg ? "Подключение" : "Връзка";
        public static string chbIsWinUser => !ConsoleOptions.isLanguageBg ? "Проверка подлинности SQL" : "Проверка на автентичността SQL";
        public static string btnSettApp => !ConsoleOptions.isLanguageBg ? "Настройки из конфига TeltaRex" : "Настройки от конфигурацията TeltaRex";
        public static string lblBase => !ConsoleOptions.isLanguageBg ? "Имя базы данных" : "Име на базата";
        public static string lblUser => !ConsoleOptions.isLanguageBg ? "Пользователь" : "Име";
        public static string lblPassword => !ConsoleOptions.isLanguageBg ? "Пароль" : "Парола";
        public static string bSave => !ConsoleOptions.isLanguageBg ? "Сохранить/тест подключения" : "Запис/тест за свързване";
        /// <summary>
        /// Both branches hold the same word, so this caption reads the same in either language
        /// although the flag is still checked.
        /// </summary>
        public static string kpTreeBase => !ConsoleOptions.isLanguageBg ? "Структура" : "Структура";
        #endregion
        #region Главная форма
        /// <summary>
        /// Menu headings, items and ribbon captions of the main form follow, using the same negated
        /// test as the connection captions above, so true still means Bulgarian.
        /// </summary>
        public static string kryptonContextMenuHeading2 => !ConsoleOptions.isLanguageBg ? "Опции" : "Сървър";
        public static string kcmiShowConnect => !ConsoleOptions.isLanguageBg ? "Подключение к БД" : "Връзка ";
        public static string kcmiShowBDTree => !ConsoleOptions.isLanguageBg ? "Структура базы данных" : "Структура";
        public static string kryptonContextMenuHeading3 => !ConsoleOptions.isLanguageBg ? "Дополнительно" : "Сървър";
        public static string kcmiReadConfig => !ConsoleOptions.isLanguageBg ? "Прочитать конфиг TeltaRex" : "Конфигурацията TeltaRex";
        public static string bsamHelp => !ConsoleOptions.isLanguageBg ? "О программе" : "За програмата";
        public static string bsamExit => !ConsoleOptions.isLanguageBg ? "Выход" : "Изход";
        public static string krtAction => !ConsoleOptions.isLanguageBg ? "Действия" : "Действията";
        public static string kryptonRibbonGroup1 => !ConsoleOptions.isLanguageBg ? "Быстрые действия" : "Действията";
        public static string krgbStart => !ConsoleOptions.isLanguageBg ? "Выполнить" : "Изпълня";
        /// <summary>
        /// A caption is split across a Line1 and a Line2 member, and the two halves read as one
        /// phrase. For example, with the flag false these give "Добавить" and "Вкладку", and with
        /// it true "Добавяне" and "на страница".
        /// </summary>
        public static string krgbAddTabLine1 => !ConsoleOptions.isLanguageBg ? "Добавить" : "Добавяне";
        public static string krgbAddTabLine2 => !ConsoleOptions.isLanguageBg ? "Вкладку" : "на страница";
        public static string krgbDelTabTabLine1 => !ConsoleOptions.isLanguageBg ? "Удалить" : "Изтриване";
        /// <summary>
        /// This repeats the text of krgbAddTabLine2 in both languages, so the add and delete
        /// buttons share the same second half of their caption.
        /// </summary>
        public static string krgbDelTabTabLine2 => !ConsoleOptions.isLanguageBg ? "Вкладку" : "на страница";
        public static string krbQueries => !ConsoleOptions.isLanguageBg ? "Запросы" : "Заявки";
        public static string kryptonRibbonGroup2Line1 => !ConsoleOptions.isLanguageBg ? "Бекап" : "Бъкап";
        public static string kryptonRibbonGroup2Line2 => !ConsoleOptions.isLanguageBg ? "и восстановление" : "и възстановяване";
        public static string krtbAutoRepairDB => !ConsoleOptions.isLanguageBg ? "Сервис базы данных" : "Сервиз на базата";
        /// <summary>
        /// The cms* captions below name database-maintenance actions on goods, partners and
        /// recipes. Each one is resolved at read time like every other property in this region.
        /// </summary>
        public static string cmsGoodsCode => !ConsoleOptions.isLanguageBg ? "Коды товаров" : "Код на стоки";
        public static string cmsPartnersCode => !ConsoleOptions.isLanguageBg ? "Коды партнеров" : "Код на партньори";
        public static string cmsGoodWeightBarcode => !ConsoleOptions.isLanguageBg ? "Весовой штрихкод" : "Тегловен баркод";
        public static string cmsGoodNoGroup => !ConsoleOptions.isLanguageBg ? "Товары без групп" : "Стоки без групи";
        public static string cmsGoodNoOperation => !ConsoleOptions.isLanguageBg ? "Товары без операций" : "Стоки без операции";
        public static string cmsGoodStatus => !ConsoleOptions.isLanguageBg ? "Состояние товара" : "Състояние на стока";
        public static string cmsGoodVatGroup => !ConsoleOptions.isLanguageBg ? "НДС товаров" : "ДДС на стока";
        public static string cmsGoodMeasure => !ConsoleOptions.isLanguageBg ? "Единица измерения" : "Единица измерения";
        public static string cmsDoubleGoods => !ConsoleOptions.isLanguageBg ? "Дублирующиеся товары" : "Дублиращи стоки";
        public static string cmsDoublePartners => !ConsoleOptions.isLanguageBg ? "Дублирующиеся партнеры" : "Дублиращи партньори";
        public static string cmsDoubleRecipes => !ConsoleOptions.isLanguageBg ? "Дубли рецептов" : "Дублиращи се рецепти";
        public static string cmsRecipesNoIngredients => !ConsoleOptions.isLanguageBg ? "Рецепты без ингредиентов" : "Рецепти без суровини";
        public static string cmsGoodOtherFix => !ConsoleOptions.isLanguageBg ? "Прочие исправления товаров" : "Други";
        /// <summary>
        /// Several captions from here on, such as Операции, Система and Номенклатура, are spelled
        /// identically in both languages, so they return the same string whatever the flag says.
        /// </summary>
        public static string krgbOperation => !ConsoleOptions.isLanguageBg ? "Операции" : "Операции";
        public static string kryptonContextMenuItem6 => !ConsoleOptions.isLanguageBg ? "Дата в операциях" : "Датата на операции";
        public static string kryptonContextMenuItem7 => !ConsoleOptions.isLanguageBg ? "Партнер в операциях" : "Партньор в операции";
        public static string krgbSystem => !ConsoleOptions.isLanguageBg ? "Система" : "Система";
        public static string kryptonContextMenuItem8 => !ConsoleOptions.isLanguageBg ? "Разделитель в ОС" : "Разделител";
        public static string kryptonContextMenuItem9 => !ConsoleOptions.isLanguageBg ? "Локализация MSSQL" : "Локализация MSSQL";
        public static string kryptonContextMenuItem10 => !ConsoleOptions.isLanguageBg ? "Права доступа на папки МИ" : "Права за инсталиране и стартиране";
        public static string kryptonContextMenuItem11 => !ConsoleOptions.isLanguageBg ? "Дубли в настройках" : "Дублиращи се настройки";
        public static string kryptonContextMenuItem12 => !ConsoleOptions.isLanguageBg ? "Дубли в НДС" : "Дублиращи се ДДС групи";
        public static string kryptonContextMenuItem13 => !ConsoleOptions.isLanguageBg ? "Очистить базу данных" : "Изчистване на базата";
        public static string kryptonContextMenuItem14 => !ConsoleOptions.isLanguageBg ? "Сбросить пароль" : "Нулиране на паролата";
        public static string krgbBackUp => !ConsoleOptions.isLanguageBg ? "Сделать Бекап БД" : "Архивиране на базата";
        public static string kryptonRibbonGroupCheckBox1Line1 => !ConsoleOptions.isLanguageBg ? "Сделать бекап" : "Архивиране";
        public static string kryptonRibbonGroupCheckBox1Line2 => !ConsoleOptions.isLanguageBg ? "базы данных" : " на базата";
        public static string krgbDataBase => !ConsoleOptions.isLanguageBg ? "База данных" : "База данни";
        public static string kryptonRibbonGroupComboBox2 => !ConsoleOptions.isLanguageBg ? "Операции" : "Операции";
        public static string kryptonRibbonGroupComboBox3 => !ConsoleOptions.isLanguageBg ? "Система" : "Система";
        public static string btnBackUp => !ConsoleOptions.isLanguageBg ? "Бекап" : "Бъкап";
        /// <summary>
        /// Each half of a split caption is chosen on its own, so both halves of one button always
        /// come from the same flag read only when they are read while the flag is unchanged.
        /// </summary>
        public static string btnRestoreDBLine1 => !ConsoleOptions.isLanguageBg ? "Восстановить" : "Restore";
        public static string btnRestoreDBLine2 => !ConsoleOptions.isLanguageBg ? "БД" : "DB";
        public static string btnAttachDBLine1 => !ConsoleOptions.isLanguageBg ? "Присоединить" : "Attach";
        public static string btnAttachDBLine2 => !ConsoleOptions.isLanguageBg ? "БД" : "DB";
        public static string btnRepairBDLine1 => !ConsoleOptions.isLanguageBg ? "Исправление БД" : "Поправка БД";
        public static string btnRepairBDLine2 => !ConsoleOptions.isLanguageBg ? "(Suspect)" : "(Suspect)";
        public static string kryptonRibbonGroup3Line1 => !ConsoleOptions.isLanguageBg ? "Полезные" : "Полезни";
        public static string kryptonRibbonGroup3Line2 => !ConsoleOptions.isLanguageBg ? "запросы" : "SQL заявки";
        public static string btnServerReplNameLine1 => !ConsoleOptions.isLanguageBg ? "Проверка" : "Проверка";
        public static string btnServerReplNameLine2 => !ConsoleOptions.isLanguageBg ? "имени сервера" : "на името на сървъра";
        public static string btnRenameServerLine1 => !ConsoleOptions.isLanguageBg ? "Изменение" : "Преименуване";
        public static string btnRenameServerLine2 => !ConsoleOptions.isLanguageBg ? "имени сервера" : "на сървър";
        public static string btnUpdSysMergeLine1 => !ConsoleOptions.isLanguageBg ? "Расширение" : "Разширение";
        public static string btnUpdSysMergeLine2 => !ConsoleOptions.isLanguageBg ? "диапазона" : "на диапазона";
        public static string krgbAnalizDBLine1 => !ConsoleOptions.isLanguageBg ? "Анализ" : "Анализ";
        public static string krgbAnalizDBLine2 => !ConsoleOptions.isLanguageBg ? "базы данных" : "на база";
        public static string krgbNomenclature => !ConsoleOptions.isLanguageBg ? "Номенклатура" : "Номенклатура";
        /// <summary>
        /// The Bulgarian branches of lblCounter and lblProcess end with a trailing space that the
        /// Russian ones lack. Any code that compares or concatenates these captions sees that
        /// difference.
        /// </summary>
        public static string lblCounter => !ConsoleOptions.isLanguageBg ? "Счетчик" : "Брояч ";
        public static string lblProcess => !ConsoleOptions.isLanguageBg ? "Ожидание выполнения" : "Очакване на стартиране ";
        /// <summary>
        /// QueryNumber, SaveQuery and the two panel captions are read through the same flag at
        /// access time, like the ribbon captions above them.
        /// </summary>
        public static string QueryNumber => !ConsoleOptions.isLanguageBg ? "Запрос №" : "Заявка №";
        public static string SaveQuery => !ConsoleOptions.isLanguageBg ? "Сохранить введенный запрос?" : "Запазване на въведената заявка?";
        public static string kpGrid => !ConsoleOptions.isLanguageBg ? "Результат" : "Резултат";
        public static string kpMessage => !ConsoleOptions.isLanguageBg ? "Сообщение" : "Съобщение";
        #endregion
        #region Условия комбобоксов
        /// <summary>
        /// Unlike the properties above, these are static field initializers with the ternary
        /// written the non-negated way: true still yields Bulgarian and false yields Russian. They
        /// run once, no later than the first use of a static field of this class. For example, if
        /// the flag is false at that moment, EmptyCode keeps "Только для пустых кодов" for the rest
        /// of the run, while lblServer still switches to "Сървър" when the flag later turns true.
        /// </summary>
        public static string EmptyCode = ConsoleOptions.isLanguageBg ? "Само за празни кодове" : "Только для пустых кодов";
        /// <summary>
        /// These fields are public and not readonly, so any code can overwrite them after
        /// initialization. The language chosen at startup then no longer applies to that field.
        /// </summary>
        public static string CodeType = ConsoleOptions.isLanguageBg ? "Тип на номерация" : "Выберите тип нумерации";
        public static string TypeRepairCodeID = ConsoleOptions.isLanguageBg ? "Номериране от ID" : "Код = ID";
        public static string TypeRepairMaxCode = ConsoleOptions.isLanguageBg ? "Вземам MAX код на стока от базата" : "Максимальный код + 1";
        public static string TypeRepairCode = ConsoleOptions.isLanguageBg ? "Собствена номерация" : "Нумерация по выбору";
        public static string GoodGroup = ConsoleOptions.isLanguageBg ? "За групи" : "Выберите группы товаров";

        /// <summary>
        /// The Russian texts of StartCode and Prefix end with a colon, and Prefix also ends with a
        /// trailing space, while the Bulgarian texts end with neither. Layout or string joins built
        /// on these differ by language.
        /// </summary>
        public static string StartCode = ConsoleOptions.isLanguageBg ? "Започнете с код" : "Начальный код:";
        public static string Prefix = ConsoleOptions.isLanguageBg ? "Префикс" : "Префикс кода: ";

        public static string EmptyBarcode = ConsoleOptions.isLanguageBg ? "Само за празни баркодове" : "Только для пустых штрихкодов";
        /// <summary>
        /// MaskBarcode carries exactly the same pair of texts as Prefix. They are separate fields,
        /// though, so assigning one does not change the other.
        /// </summary>
        public static string MaskBarcode = ConsoleOptions.isLanguageBg ? "Префикс" : "Префикс кода: ";
        public static string NewCodeBarcode = ConsoleOptions.isLanguageBg ? "С нов код и баркод" : "Новый код и штрихкод ";

        /// <summary>
        /// These option texts describe clean-up choices for goods: stripping symbols from codes and
        /// names, renaming unnamed goods, and correcting empty measures or a zero transformation
        /// ratio.
        /// </summary>
        public static string GoodsReplaceSymbolCode = ConsoleOptions.isLanguageBg ? "Премахнете символите в кодовете на стокове" : "Убрать символы в кодах товаров";
        public static string GoodsReplaceSymbolName = ConsoleOptions.isLanguageBg ? "Премахнете символите в името на стокове" : "Убрать символы в именах товаров";
        public static string GoodsEmptyName = ConsoleOptions.isLanguageBg ? "Преименувайте стокове без име" : "Переименовать товары без имени";
        public static string GoodEmptyMeasure = ConsoleOptions.isLanguageBg ? "Корекция на праздни ед. изм." : "Исправить пустые единицы измерения";
        public static string GoodEmptyRatio = ConsoleOptions.isLanguageBg ? "Корекция на коеф. на трансформация = 0" : "Исправить коэффициент трансформации = 0";

        public static string GoodsWithoutGroupsDescription = ConsoleOptions.isLanguageBg ? "Корекция на стоки без група" : "Исправить товары без групп";
        public static string DuplicateRecipesDescription = ConsoleOptions.isLanguageBg ? "Премахнете дублирането на рецепти" : "Убрать дубли рецептурных товаров";
        public static string RecipesWithoutIngredientsDescription = ConsoleOptions.isLanguageBg ? "Корекция на рецепти без суровини" : "Исправить рецептурные товары без ингредиентов";

        /// <summary>
        /// Status, VAT group, measure and alcohol texts are fixed at type initialization like every
        /// field in this region. MeasureMain is identical in both languages, trailing space
        /// included.
        /// </summary>
        public static string GoodStatus = ConsoleOptions.isLanguageBg ? "Състояние на стока" : "Состояние";
        public static string TaxGroup = ConsoleOptions.isLanguageBg ? "Група ДДС" : "Группа НДС:";
        public static string MeasureMain = ConsoleOptions.isLanguageBg ? "Единица измерения: " : "Единица измерения: ";
        public static string AdvMeasure = ConsoleOptions.isLanguageBg ? "За втора ед.изм." : "Исправить 2 ед. измерения";
        public static string NotAlcohol = ConsoleOptions.isLanguageBg ? "Без алкохол (само за Русия)" : "Не затрагивая алкогольные товары (только для России)";

        /// <summary>
        /// The operation date, object, partner and system-settings texts that follow are also
        /// frozen with the language active at initialization.
        /// </summary>
        public static string TypeChangeDate = ConsoleOptions.isLanguageBg ? "Дата на операциите:" : "Исправить дату в операциях";
        public static string StartDate = ConsoleOptions.isLanguageBg ? "От дата" : "С даты";
        public static string EndDate = ConsoleOptions.isLanguageBg ? "До дата" : "До даты";
        public static string Object = ConsoleOptions.isLanguageBg ? "За обект" : "Для Объекта";
        public static string PartnerInOperationDescription = ConsoleOptions.isLanguageBg ? "Корекция несъществуващ партньор в операциите" : "Исправить несуществующего партнёра в операциях";
        public static string SeparatorDescription = ConsoleOptions.isLanguageBg ? "Корекция разделителя в системата на точка (.) " : "Исправить разделитель в системе на точку (.)";
        public static string LocalizationMSSQL = ConsoleOptions.isLanguageBg ? "Корекция локализация MS SQL на En" : "Исправить язык пользователя в MS SQL ";
        public static string FolderAndREgistr = ConsoleOptions.isLanguageBg ? "Присвояване на права върху папки и системен регистър" : "Назначить права на папки и ветки реестра";
        public static string DuplicatesInSettingsDescription = ConsoleOptions.isLanguageBg ? "Коректиране дублиращите се настройки на програмата в базата данни " : "Исправить дублирующиеся настройки программы в базе данных";
        public static string ClearDatabaseDescription1 = ConsoleOptions.isLanguageBg ? "Изчистване базата от всички операции" : "Очистить базу данных от операций";
        public static string DuplicatesInVAT = ConsoleOptions.isLanguageBg ? "Коректиране дублиращите се групи по ДДС" : "Исправить дублирующиеся группы НДС";
        public static string ResetPassword = ConsoleOptions.isLanguageBg ? "" : "Будет сброшен пароль для пользователя с правами 'Собственник'";

        /// <summary>
        /// These four texts label goods availability states. The Russian wording is short, while
        /// the Bulgarian wording is a full phrase, so a control sized for one language may clip the
        /// other.
        /// </summary>
        public static string GoodAvailable = ConsoleOptions.isLanguageBg ? "Стока се използва" : "Доступен";
        public static string GoodUsed = ConsoleOptions.isLanguageBg ? "Стока се използва често" : "Используется часто";
        public static string GoodNotAvailable = ConsoleOptions.isLanguageBg ? "Стока не се използва" : "Не доступен";
        public static string GoodNotAvailableIfQuantity0 = ConsoleOptions.isLanguageBg ? "Правя стоката не се използва ако броят и е 0" : "Не доступен, если количество <= 0";

        /// <summary>
        /// These labels name the fields that duplicates can be compared by: catalog 2, barcode or
        /// goods name. DoubleByCatalog2 reads the same in both languages.
        /// </summary>
        public static string DoubleByCatalog2 = ConsoleOptions.isLanguageBg ? "Каталог 2" : "Каталог 2";
        public static string DoubleByBarcode = ConsoleOptions.isLanguageBg ? "Баркод" : "Штрихкод";
        public static string DoubleByName = ConsoleOptions.isLanguageBg ? "Име на стока" : "Имя товара";
        public static string ColumnCompare = ConsoleOptions.isLanguageBg ? "Поле за сравнение" : "Поле для сравнения";

        /// <summary>
        /// In the Bulgarian branch, these two options are written as the assignment itself in
        /// square-bracket column notation. The Russian branch spells out which of Date and
        /// UserRealTime is rewritten from the other.
        /// </summary>
        public static string DateInUserRealTime = ConsoleOptions.isLanguageBg ? "[Date] = [UserRealTime]" : "Изменить [Date] на основе [UserRealTime]";
        public static string UserRealTimeInDate = ConsoleOptions.isLanguageBg ? "[UserRealTime] = [Date]" : "Изменить [UserRealTime] на основе [Date]";
        /// <summary>
        /// PartnerBulstatTaxNo yields the pair of identification numbers for each language's
        /// partner records, and PartnerEmail and PartnerName complete the partner comparison
        /// choices.
        /// </summary>
        public static string PartnerBulstatTaxNo = ConsoleOptions.isLanguageBg ? "Идент.№ + ДДС №" : "ИНН + КПП";
        public static string PartnerEmail = ConsoleOptions.isLanguageBg ? "e-Mail" : "e-Mail партнера";
        public static string PartnerName = ConsoleOptions.isLanguageBg ? "Име на партньор" : "Имя партнера";
        #endregion
        /// <summary>
        /// All lies outside the regions but is still a field, not a property, so it too keeps the
        /// language active when the class's static fields were initialized.
        /// </summary>
        public static string All = ConsoleOptions.isLanguageBg ? "Всички" : "Все";
    }
}
