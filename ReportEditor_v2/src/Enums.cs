using System.ComponentModel;

namespace ReportEditor_v2
{
    /// <summary>
    /// Member names are Cyrillic identifiers. Because the first is set to 1, the rest are 2 through
    /// 5 in order, and 0 has no name.
    /// </summary>
    public enum ERoleName
    {
        /// <summary>
        /// Поддержка
        /// </summary>
        Поддержка = 1,
        /// <summary>
        /// Собственник
        /// </summary>
        Собственник,
        /// <summary>
        /// Администратор
        /// </summary>
        Администратор,
        /// <summary>
        /// Оператор
        /// </summary>
        Оператор,
        /// <summary>
        /// Консультант
        /// </summary>
        Консультант
    }

    /// <summary>
    /// Тип фильтра. Копия EFilterType движка отчётов (сверка — <see cref="EFilterTypeSync"/>) и имена пресетов редактора.
    /// </summary>
    public enum EFilterType
    {
        /// <summary>
        /// 0 - Тестовое поле
        /// </summary>
        [Description("Текстовое поле")]
        TextBoxType = 0,
        /// <summary>
        /// 1 - Тестовое поле только для цифр
        /// </summary>
        [Description("Текстовое поле, только для чисел")]
        TextBoxNumericType = 1,
        /// <summary>
        /// 2 - Поле только для числа
        /// </summary>
        [Description("Числовое поле")]
        NumericType = 2,
        /// <summary>
        /// 3 - Начальная дата время. Время всегда 00:00:00
        /// </summary>
        [Description("Начальная дата время. Время всегда 00:00:00")]
        StartDateType = 3,
        /// <summary>
        /// 4 - Конечный дата время. Время всегда 23:59:59
        /// </summary>
        [Description("Конечная дата время. Время всегда 23:59:59")]
        EndDateType = 4,
        /// <summary>
        /// 5 - Начальное время
        /// </summary>
        [Description("Начальное время")]
        StartTimeType = 5,
        /// <summary>
        /// 6 - Конечное время
        /// </summary>
        [Description("Конечное время")]
        EndTimeType = 6,
        /// <summary>
        /// 7 - Текстовое поле неравенство и равенство 
        /// </summary>
        [Description("Текстовое поле, только для чисел с выбором равенства")]
        TextBoxNumericEqualityType = 7,
        /// <summary>
        /// 8 - выпадающий список
        /// </summary>
        [Description("Выпадающий список")]
        ComboBoxType = 8,
        /// <summary>
        /// 9 - Выпадающий список по запросу
        /// </summary>
        [Description("Выпадающий список по запросу")]
        ComboBoxTypeQuery = 9,
        /// <summary>
        /// 10 - Включение/отключение части запроса
        /// </summary>
        [Description("Включение/отключение части запроса")]
        CheckBoxType = 10,
        /// <summary>
        /// 11 - Выпадающий список Ценовые группы
        /// </summary>
        [Description("Выпадающий список Ценовые группы")]
        ComboBoxTypePriceGroup = 11,
        /// <summary>
        /// 12 - Выпадающий список Типы операций
        /// </summary>
        [Description("Выпадающий список Типы операций")]
        ComboBoxTypeOperType = 12,
        /// <summary>
        /// 13 - Выпадающий список Типы оплат
        /// </summary>
        [Description("Выпадающий список Типы оплат")]
        ComboBoxTypePayType = 13,
        /// <summary>
        /// 14 - Период дат
        /// </summary>
        [Description("Период дат")]
        Period = 14,
        /// <summary>
        /// 15 - Год
        /// </summary>
        [Description("Год")]
        Year = 15,

        /// <summary>
        /// 100 - "Мульти" Партнёр
        /// </summary>
        [Description("Выбор партнёра (Мульти выбор)")]
        PartnerType = 100,
        /// <summary>
        /// 101 - Группы партнёров
        /// </summary>
        [Description("Группы партнеров")]
        PartnersGroupsType = 101,
        /// <summary>
        /// 102 - Партнёр
        /// </summary>
        [Description("Выбор партнёра")]
        PartnerTypeOne = 102,

        /// <summary>
        /// 200 - "Мульти" Товар
        /// </summary>
        [Description("Выбор товара (Мульти выбор)")]
        GoodType = 200,
        /// <summary>
        /// 201 - Группы товаров
        /// </summary>
        [Description("Группы товаров")]
        GoodsGroupsType = 201,
        /// <summary>
        /// 202 - Товар
        /// </summary>
        [Description("Выбор товара")]
        GoodTypeOne = 202,
        /// <summary>
        /// 203 - Ключевые слова
        /// </summary>
        [Description("Выбор тегов")]
        GoodTags = 203,

        /// <summary>
        /// 300 - "Мульти" Пользователь
        /// </summary>
        [Description("Выбор пользователя (Мульти выбор)")]
        UserType = 300,
        /// <summary>
        /// 301 - Группы пользователей
        /// </summary>
        [Description("Группы пользователей")]
        UsersGroupsType = 301,
        /// <summary>
        /// 302 - Пользователь
        /// </summary>
        [Description("Выбор пользователя ")]
        UserTypeOne = 302,

        /// <summary>
        /// 400 - "Мульти" Объект
        /// </summary>
        [Description("Выбор объекта (Мульти выбор)")]
        ObjectType = 400,
        /// <summary>
        /// 401 - Группы объектов
        /// </summary>
        [Description("Группы объектов")]
        ObjectsGroupsType = 401,
        /// <summary>
        /// 402 - Объект
        /// </summary>
        [Description("Выбор объекта")]
        ObjectTypeOne = 402,


        /// <summary>
        /// 500 - "Мульти" Организаций
        /// </summary>
        [Description("Выбор организации (Мульти выбор)")]
        OrganizationType = 500,
        /// <summary>
        /// 501 - Группы Организаций
        /// </summary>
        [Description("Группы организаций")]
        OrganizationsGroupsType = 501,
        /// <summary>
        /// 502 - Организация
        /// </summary>
        [Description("Выбор организации")]
        OrganizationTypeOne = 502,


        /// <summary>
        /// 600 - "Мульти" Столов
        /// </summary>
        [Description("Выбор стола (Мульти выбор)")]
        TableType = 600,
        /// <summary>
        /// 601 - Группы Столов
        /// </summary>
        [Description("Группы столов")]
        TablesGroupsType = 601,
        /// <summary>
        /// 602 - Стол
        /// </summary>
        [Description("Выбор стола")]
        TableTypeOne = 602,
    }
}
