/*
 * Defines the object model of a report template file as it is read and written with
 * Newtonsoft.Json: a report holds a list of templates, each with its query texts, columns, filters
 * and an optional diagram. Translatable texts are kept in private object-typed properties that
 * hold either a plain string or a language object. Public *Value properties read and write their
 * RU text through Methosds, and Get/Set*Language pairs hand out and take back a full RepLanguage.
 * Most attributes drop null and default values from the JSON, so a file keeps only what was set.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace ReportEditor_v2
{
    /// <summary>
    /// Root object of one file; everything except Path and the *Value wrappers is written to JSON.
    /// Favorite starts true and, with DefaultValue(true), is written only when false, so a file
    /// without it reads back as true.
    /// </summary>
    public sealed class TemplateReport
    {
        /// <summary>
        /// Путь к загруженному файлу <c>*.reptempl</c>. Заполняется при открытии и перезаписывается при «Сохранить как».
        /// В JSON не входит.
        /// </summary>
        [JsonIgnore]
        public string Path { get; set; }

        #region Наименование отчета (многоязычное)

        /// <summary>
        /// Наименование отчета — primary (RU) или полный объект языков {RU, EN, BG, GE}.
        /// В коде использовать <see cref="NameValue"/>.
        /// </summary>
        [JsonProperty("Name", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public object name
        {
            // After loading this holds a string when the JSON has a plain "Name" text, a JSON
            // object from the reader when it has a language object, or a RepLanguage after some
            // edits; it is null when absent.
            get; set;
        }

        /// <summary>
        /// Наименование (primary строка, RU внутри объекта).
        /// По умолчанию юзается только эта строка в RU-локали.
        /// </summary>
        [JsonIgnore]
        public string NameValue
        {
            // GetValue reads any of these shapes: a string as is, and a RepLanguage or loaded JSON
            // object as its RU text, or EN when RU is blank.
            get => Methosds.GetValue(name);
            // Writing keeps the current shape: a null or string field becomes the new string,
            // while a language field keeps its other languages and only RU changes.
            set => name = Methosds.SetPrimary(name, value);
        }

        /// <summary>Языковая копия имени (для редактора терминов).</summary>
        public RepLanguage GetNameLanguage() => Methosds.AsLanguage(name);

        /// <summary>Заменяет имя целиком (в т.ч. другие языки).</summary>
        public void SetNameLanguage(RepLanguage lang) => name = Methosds.SetLanguage(name, lang);
        #endregion #Наименование отчета

        #region Описание отчета (многоязычное)

        /// <summary>
        /// Private, yet Newtonsoft.Json reads and writes it because of JsonProperty; outside code
        /// reaches it only through DescriptionValue and the language pair below.
        /// </summary>
        [JsonProperty("Description", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        private object description { get; set; }

        [JsonIgnore]
        public string DescriptionValue
        {
            get => Methosds.GetValue(description);
            set => description = Methosds.SetPrimary(description, value);
        }

        /// <summary>
        /// Returns a separate RepLanguage, so changing it does not touch the report until
        /// SetDescriptionLanguage is called.
        /// </summary>
        public RepLanguage GetDescriptionLanguage() => Methosds.AsLanguage(description);
        public void SetDescriptionLanguage(RepLanguage lang) => description = Methosds.SetLanguage(description, lang);
        #endregion #Описание отчета

        #region Группа (многоязычная)

        [JsonProperty("Group", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        private object group { get; set; }

        [JsonIgnore]
        public string GroupValue
        {
            get => Methosds.GetValue(group);
            set => group = Methosds.SetPrimary(group, value);
        }

        public RepLanguage GetGroupLanguage() => Methosds.AsLanguage(group);
        public void SetGroupLanguage(RepLanguage lang) => group = Methosds.SetLanguage(group, lang);
        #endregion #Группа

        #region Доступные роли (многоязычная — чаще просто ID, но схема допускает)
        /// <summary>
        /// DefaultValueHandling.Ignore leaves 0 out of the file, so a RoleID of 0 and a missing
        /// RoleID read back the same.
        /// </summary>
        [JsonProperty("RoleID", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int RoleID { get; set; }

        [JsonProperty("Language", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Language { get; set; }

        /// <summary>
        /// Зарезервирован.
        /// </summary>
        [JsonProperty("Special", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue("")]
        public string Special { get; set; }

        /// <summary>Тип отчета: 1 — «Свои отчеты». Появляется: 2 - В дополнительных отчетах, в группе "Структура", 3 - в формах документов. 9 - для отладки.</summary>
        [JsonProperty("Type", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Type { get; set; }
        #endregion #Доступные роли

        /// <summary>
        /// true = отчет собирается через fast reports. При формировании считываются все шаблоны отчетов, находящиеся в папке ReportEditor/Reports/FastReports/ReportName/ 
        /// </summary>
        [JsonProperty("IsFastReports", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsFastReports { get; set; }

        /// <summary>
        /// Has no attribute, so the list is written under its own name with the serializer's
        /// default settings; with no initializer it stays null until assigned or read.
        /// </summary>
        public TeltaRexBindingList<Template> Template { get; set; }

        /// <summary>Отчет является избранным.</summary>
        [JsonProperty("Favorite", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(true)]
        public bool Favorite { get; set; } = true;
    }

    /// <summary>
    /// One query variant inside a report: its multilingual name and description, the SQL and
    /// Postgres texts, display switches, column formatting and filters.
    /// </summary>
    public sealed class Template
    {
        #region  Наместование шаблона отчета (многоязычное)

        /// <summary>
        /// Private multilingual store read through QueryNameValue, holding the same shapes as the
        /// report name.
        /// </summary>
        [JsonProperty("QueryName", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        private object queryName { get; set; }

        [JsonIgnore]
        public string QueryNameValue
        {
            get => Methosds.GetValue(queryName);
            set => queryName = Methosds.SetPrimary(queryName, value);
        }

        public RepLanguage GetQueryNameLanguage() => Methosds.AsLanguage(queryName);
        public void SetQueryNameLanguage(RepLanguage lang) => queryName = Methosds.SetLanguage(queryName, lang);
        #endregion #Наместование шаблона отчета 

        #region Описание (многоязычное)

        [JsonProperty("Description", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        private object description { get; set; }

        [JsonIgnore]
        public string DescriptionValue
        {
            get => Methosds.GetValue(description);
            set => description = Methosds.SetPrimary(description, value);
        }

        public RepLanguage GetDescriptionLanguage() => Methosds.AsLanguage(description);
        public void SetDescriptionLanguage(RepLanguage lang) => description = Methosds.SetLanguage(description, lang);
        #endregion #Описание

        /// <summary>
        /// Carries DefaultValue(""), so an empty string is omitted from the JSON along with null.
        /// </summary>
        [JsonProperty("FastReportsName", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue("")]
        public string FastReportsName { get; set; }

        [JsonProperty("IsFastReports", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsFastReports { get; set; }

        [JsonProperty("NoSorting", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool NoSorting { get; set; }

        [JsonProperty("NoFilters", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool NoFilters { get; set; }

        /// <summary>
        /// Only null is skipped here; a present diagram is written with all its properties,
        /// defaults included.
        /// </summary>
        [JsonProperty("TemplateDiagram", NullValueHandling = NullValueHandling.Ignore)]
        public Diagram TemplateDiagram { get; set; }

        /// <summary>
        /// No attribute: SQL is written under its own name and follows the serializer's default
        /// null handling.
        /// </summary>
        public string SQL { get; set; }

        /// <summary>
        /// Without a DefaultValue attribute only null counts as default, so an empty Postgres
        /// string is still written, unlike Query below, which omits "" too.
        /// </summary>
        [JsonProperty("Postgres", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Postgres { get; set; }

        [JsonProperty("IsPostgresPivot", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsPostgresPivot { get; set; }

        [JsonProperty("Query", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue("")]
        public string Query { get; set; }

        /// <summary>
        /// Only null is dropped; an empty array is still written.
        /// </summary>
        [JsonProperty("RequiredField", NullValueHandling = NullValueHandling.Ignore)]
        public string[] RequiredField { get; set; }

        /// <summary>
        /// При получении данных замена в Dataset поля, по которому в XML формате отдаю данные, в JSON формат, для более удобного просмотра из PHP.
        /// Важно!!! в PHP коде нет проверки значения такого поля - такое поле всегда долно попадать в DeserializeJson, потом будет обратное преобразование и разарботчик на PHP ничего не узнает.
        /// </summary>
        [JsonProperty("DeserializeJson", NullValueHandling = NullValueHandling.Ignore)]
        public string[] DeserializeJson { get; set; }
        
        /// <summary>
        /// Unlike Filters, Columns has no initializer and is null for a template read from JSON
        /// without "Columns".
        /// </summary>
        [JsonProperty("Columns", NullValueHandling = NullValueHandling.Ignore)]
        public TeltaRexBindingList<ColumnsProperties> Columns { get; set; }

        /// <summary>
        /// Starts as an empty list so a new template can take filters at once; the property has no
        /// attribute and is written under its own name.
        /// </summary>
        public TeltaRexBindingList<TemplateFilters> Filters { get; set; } = new TeltaRexBindingList<TemplateFilters>();
    }

    /// <summary>
    /// Chart settings of a template; the initializers give a new diagram a caption and ChartType
    /// "Pie", and also fill any property the JSON leaves out.
    /// </summary>
    public sealed class Diagram
    {
        public string Caption { get; set; } = "Диаграмма";

        public string ChartType { get; set; } = "Pie";

        public string LegendText { get; set; } = "#VALX: #VALY";

        public string LabelText { get; set; } = "#VALX: #VALY";

        public bool Enable3D { get; set; } = true;

        public string Palette { get; set; } = "Pastel";

        /// <summary>Что выбирать по оси X (название колонки).</summary>
        public string xValue { get; set; }

        /// <summary>Данные по оси Y (название колонки).</summary>
        public string yValue { get; set; }

        /// <summary>0=фон формы, 1=фон диаграммы.</summary>
        public int BackColor { get; set; }

        /// <summary>ARGB цвета места, где выводится диаграмма.</summary>
        public int ChartBackColor { get; set; }
    }
       
    /// <summary>
    /// One filter of a template: a name, a multilingual caption, a numeric type, SQL pieces and an
    /// optional list of ComboFilter entries.
    /// </summary>
    public sealed class TemplateFilters
    {
        public string Name { get; set; }

        #region Заголовок фильтра (многоязычный)

        [JsonProperty("Caption", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        private object caption { get; set; }

        [JsonIgnore]
        public string CaptionValue
        {
            get => Methosds.GetValue(caption);
            set => caption = Methosds.SetPrimary(caption, value);
        }

        public RepLanguage GetCaptionLanguage() => Methosds.AsLanguage(caption);
        public void SetCaptionLanguage(RepLanguage lang) => caption = Methosds.SetLanguage(caption, lang);
        #endregion #Заголовок фильтра

        /// <summary>
        /// Stored as a plain integer; TypeText maps it to EFilterType only for display.
        /// </summary>
        public int Type { get; set; }

        [JsonIgnore]
        public string TypeText
        {
            get
            {
                try
                {
                    // Casting an int to an enum does not fail, so an undefined number such as 42
                    // reaches GetDescription and comes back as "42"; the catch returns the same
                    // digits for any exception from the lookup.
                    return EnumUtils.GetDescription((EFilterType)Type);
                }
                catch
                {
                    return Type.ToString();
                }
            }
        }

        
        /// <summary>
        /// Only null is dropped, so an empty Value is still written.
        /// </summary>
        [JsonProperty("Value", NullValueHandling = NullValueHandling.Ignore)]
        public string Value { get; set; }

        [JsonProperty("ValuePostgres", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ValuePostgres { get; set; }

        [JsonProperty("Query", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue("")]
        public string Query { get; set; }

        [JsonProperty("ValueQuery", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue("")]
        public string ValueQuery { get; set; }

        [JsonProperty("Select", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue("")]
        public string Select { get; set; }

        [JsonProperty("GroupBy", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue("")]
        public string GroupBy { get; set; }

        //Требует указанить значение поля для запроса.
        [JsonProperty("IsRequiredField", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsRequiredField { get; set; }

        [JsonProperty("ComboFilter", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public TeltaRexBindingList<ComboFilter> ComboFilter { get; set; }
    }

    /// <summary>
    /// One choice in a filter's list: Name and Value have no attributes, while ValuePostgres is
    /// dropped when null or empty.
    /// </summary>
    public sealed class ComboFilter
    {
        public string Name { get; set; }

        public string Value { get; set; }

        [JsonProperty("ValuePostgres", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ValuePostgres { get; set; }
    }

    /// <summary>
    /// Display settings of one result column: header text, visibility, totals, number format,
    /// alignment, colours and font style.
    /// </summary>
    public sealed class ColumnsProperties
    {
        public string Name { get; set; }

        #region Заголовок отчета (многоязычный)

        [JsonProperty("HeaderText", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        private object headerText { get; set; }

        [JsonIgnore]
        public string HeaderTextValue
        {
            get
            {
                // An empty header falls back to the column name: Name "Sum" with no header text
                // reads as "Sum", and with both null the result is an empty string.
                string v = Methosds.GetValue(headerText);
                return !string.IsNullOrWhiteSpace(v) ? v : (Name ?? string.Empty);
            }
            // A blank value stores the column name instead, so clearing the header writes Name
            // into the RU text rather than an empty string.
            set => headerText = Methosds.SetPrimary(headerText, string.IsNullOrWhiteSpace(value) ? (Name ?? string.Empty) : value);
        }

        public RepLanguage GetHeaderTextLanguage() => Methosds.AsLanguage(headerText);
        public void SetHeaderTextLanguage(RepLanguage lang) => headerText = Methosds.SetLanguage(headerText, lang);
        #endregion #Заголовок отчета

        /// <summary>Скрыть колонку</summary>
        [JsonProperty("IsHide", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsHide { get; set; }

        /// <summary>
        /// There is no NullValueHandling here, but a bool cannot be null; false is left out by
        /// DefaultValueHandling.
        /// </summary>
        [JsonProperty("IsTotal", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsTotal { get; set; }

        /// <summary>
        /// With DefaultValue(""), both null and empty format strings are left out of the JSON.
        /// </summary>
        [JsonProperty("Format", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue("")]
        public string Format { get; set; }

        #region Выравнивание колонок в отчете
        /// <summary>Выравнивание колонок в отчете. 0 — BottomCenter; 1 — BottomLeft; 2 — BottomRight; …</summary>
        [JsonProperty("Alignment", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Alignment { get; set; }

        /// <summary>Цвет текста (ARGB int; .NET Color upstream).</summary>
        [JsonProperty("FontColor", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int FontColor { get; set; }

        /// <summary>Цвет фона строки.</summary>
        [JsonProperty("BackColor", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int BackColor { get; set; }

        [JsonProperty("IsBold", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsBold { get; set; }

        [JsonProperty("IsItalic", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsItalic { get; set; }

        [JsonProperty("IsUnderLine", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsUnderLine { get; set; }

        [JsonProperty("IsStrikeOut", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsStrikeOut { get; set; }

        /// <summary>
        /// The DefaultValue of 8 matches the initializer, so a size of 8 is not written and a
        /// column without FontSize reads back as 8.
        /// </summary>
        [JsonProperty("FontSize", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(typeof(decimal), "8")]
        public decimal FontSize { get; set; } = 8;
        #endregion #Выравнивание колонок в отчете
    }

    /// <summary>
    /// Один объект схемы упрощённого формата: один или несколько обязательных языков
    /// (<c>RU</c> — основной; <c>EN</c> — английский; <c>BG</c> — болгарский; <c>GE</c> — грузинский).
    /// Пустые языковые строки при сериализации пропускаются.
    /// </summary>
    public sealed class RepLanguage
    {
        /// <summary>
        /// Each language starts empty; RU is the text GetValue and the *Value properties show, and
        /// EN is used only when RU is blank.
        /// </summary>
        public string RU { get; set; } = "";
        public string EN { get; set; } = "";
        public string BG { get; set; } = "";
        public string GE { get; set; } = "";

        /// <summary>В коде базы по умолчанию всегда основной текст из RU.</summary>
        public override string ToString() => string.IsNullOrWhiteSpace(RU) ? (EN ?? "") : RU;

        /// <summary>
        /// Copies the four strings into a new object; AsLanguage uses it so the editor never
        /// changes the stored instance.
        /// </summary>
        public RepLanguage Clone() => new RepLanguage { RU = RU, EN = EN, BG = BG, GE = GE };

        /// <summary>
        /// RU is left out: a value with only RU text counts as having no extra languages, which
        /// lets SetLanguage keep a plain string.
        /// </summary>
        public bool HasExtraLanguages =>
            !string.IsNullOrWhiteSpace(EN) ||
            !string.IsNullOrWhiteSpace(BG) ||
            !string.IsNullOrWhiteSpace(GE);
    }

    /// <summary>
    /// Доступ к скалярным полям отчёта/шаблона старого формата и
    /// языковой копии (RU/EN/BG/GE) для правки терминов.
    /// </summary>
    public static class Methosds
    {
        /// <summary>
        /// Reads the display text of a multilingual field: a string returns unchanged, a
        /// RepLanguage returns its RU (or EN), and anything else, such as a JSON object from
        /// loading, is turned into text and parsed as a RepLanguage.
        /// </summary>
        public static string GetValue(object tmpValue)
        {
            if (tmpValue == null)
                return string.Empty;
            if (tmpValue is string s)
                return s;
            if (tmpValue is RepLanguage rp)
                return rp.ToString();
            try
            {
                // If parsing throws, as for plain text that is not JSON, the raw text is returned,
                // and a null parse result also falls back to the raw text.
                var rl = Newtonsoft.Json.JsonConvert.DeserializeObject<RepLanguage>(tmpValue.ToString() ?? "");
                return rl != null ? rl.ToString() : tmpValue.ToString() ?? string.Empty;
            }
            catch
            {
                return tmpValue.ToString() ?? string.Empty;
            }
        }

        /// <summary>Есть ли объект с несколькими языками (пища для редактора).</summary>
        public static bool IsMultilingual(object tmpValue)
        {
            // A plain string or null never counts as multilingual; a RepLanguage counts if any
            // language, RU included, has text.
            if (tmpValue == null || tmpValue is string)
                return false;
            if (tmpValue is RepLanguage rp)
                return rp.HasExtraLanguages || !string.IsNullOrWhiteSpace(rp.RU);
            try
            {
                var txt = tmpValue.ToString() ?? "";
                // Other values, such as a loaded JSON object, are judged by whether their text
                // contains a quoted RU key; this is a text search, not a parse.
                return txt.IndexOf("\"RU\"", StringComparison.Ordinal) >= 0;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns a new RepLanguage the caller may change freely: a copy of a RepLanguage, a
        /// string placed in RU, an empty object for null, a parsed object, or as a last resort the
        /// value's text in RU.
        /// </summary>
        public static RepLanguage AsLanguage(object tmpValue)
        {
            if (tmpValue is RepLanguage rp)
                return rp.Clone();
            if (tmpValue is string s)
                return new RepLanguage { RU = s };
            if (tmpValue == null)
                return new RepLanguage();
            try
            {
                // A parse failure is swallowed and a null result passes through, and both reach
                // the RU fallback below.
                var rl = Newtonsoft.Json.JsonConvert.DeserializeObject<RepLanguage>(tmpValue.ToString() ?? "");
                if (rl != null)
                    return rl;
            }
            catch
            {
            }
            return new RepLanguage { RU = tmpValue.ToString() ?? "" };
        }

        /// <summary>Установить только primary (RU) значение, сохранив иные языки.</summary>
        public static object SetPrimary(object field, string value)
        {
            // Null is stored as an empty string, so this path never sets the field to null.
            if (value == null)
                value = string.Empty;

            // A null or plain-string field stays a plain string; for example SetPrimary("Old",
            // "New") returns "New".
            if (field == null || field is string)
                return value;

            // Any other field is converted to a RepLanguage and only RU is replaced: a loaded
            // {RU:"A", EN:"B"} with value "C" becomes RU "C", EN "B", and the field now holds a
            // RepLanguage.
            var rp = AsLanguage(field);
            rp.RU = value;
            return rp;
        }

        /// <summary>Заменить целиком языковой объект.</summary>
        public static object SetLanguage(object field, RepLanguage lang)
        {
            // A null language is treated as empty, so the field ends up as an empty string or an
            // empty language object.
            if (lang == null)
                lang = new RepLanguage();

            // With only RU text and a field that was null or a plain string, the simpler string
            // form is kept: field "Old" with RU "New" gives "New".
            if (!lang.HasExtraLanguages)
            {
                if (field == null || field is string)
                    return lang.RU ?? string.Empty;
            }
            // Otherwise a copy is stored, so later changes to the caller's object do not reach the
            // field; a field that was already a language object stays one even with only RU.
            return lang.Clone();
        }
    }
}
