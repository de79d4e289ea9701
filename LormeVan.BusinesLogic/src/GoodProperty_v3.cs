/*
 * Represents extra characteristics of a goods item, both as single rows of the goodsproperties
 * table (GoodID, TypeID, Value) and as a flattened object built from many such rows. GetAll fills
 * the shared TeltaRexData.GoodProperties cache with one row per good and property type. The goodId
 * constructor then filters that cache, and Preparing copies each non-blank Value into the typed
 * property matching its TypeID, leaving the initializer defaults everywhere else. Writes go
 * straight to the database, choosing colon-parameter or bracketed syntax from
 * CurrentSettings_v2.DatabaseType, and report success as a bool while logging any exception.
 * Nothing here refreshes the cache after a write, so GetAll must run again before new values reach
 * the constructor.
 */
#region Using
using Dapper;
using LormeVan.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Drawing;
using System.Linq;
#endregion

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Class DataModel (Table). Дополнительные характеристики товара
    /// </summary>
    public class GoodProperty_v3
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Товар
        /// </summary>
        public int GoodID { get; set; }

        /// <summary>
        /// Тип
        /// </summary>
        public int TypeID { get; set; }

        /// <summary>
        /// Дополнительные характеристики товара - Приватные
        /// </summary>
        public string Value { get; set; } = string.Empty;

        /// <summary>
        /// Имя характеристики
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Признак - Специальные товары
        /// </summary>
        public bool IsSpecial
        {
            // True only for the ten TypeID values listed below; every other TypeID, including 0,
            // gives false. It reads TypeID alone, so it is meaningful on a single property row,
            // not on the flattened object built by the goodId constructor, whose TypeID stays 0.
            get
            {
                switch (TypeID)
                {
                    case 10:
                    case 13:
                    case 14:
                    case 15:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 24:
                    case 27:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Не печатать на чеке
        /// </summary>
        [Display(Name = "Товар не для печати")]
        public bool NotPrintGood { get; set; }

        /// <summary>
        /// Система налогооблажения (Россия)
        /// </summary>
        [Display(Name = "Система налогооблажения (Россия)")]
        public int TaxSystem { get; set; } = (int)ETaxSystem.Patent;

        /// <summary>
        /// Цвет для кнопки товара
        /// </summary>
        [Display(Name = "Цвет для кнопки товара")]
        public Color ButtonColor { get; set; } = Color.AntiqueWhite;

        /// <summary>
        /// Шрифт для кнопки товара
        /// </summary>
        [Display(Name = "Шрифт для кнопки товара")]
        public Font ButtonFont { get; set; } = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));

        /// <summary>
        /// Признак: Шрифт кнопки по умолчанию
        /// </summary>
        public bool IsButtonFontDefault
        {
            // Builds a fresh default font on each read and compares only name, size and style, so
            // a font that differs just in character set or unit still counts as default. Example:
            // Verdana 8.25 Bold gives false because its style is not Regular.
            get
            {
                var defaultFont = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
                if (ButtonFont.Name == defaultFont.Name && ButtonFont.Size == defaultFont.Size && ButtonFont.Style == defaultFont.Style)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Подтип товара (перечисление)
        /// </summary>
        public EGoodSubType GoodSubType => (EGoodSubType)ConvertString.ToInt(GoodType, false);

        /// <summary>
        /// Цвет шрифта кнопки товара
        /// </summary>
        [Display(Name = "Цвет шрифта для кнопки товара")]
        public Color ButtonFontColor { get; set; } = Color.Black;

        /// <summary>
        /// Уникальный код (GTIN/Акцизный код)
        /// </summary>
        [Display(Name = "Уникальный код (GTIN/Алкокод)")]
        public string CodeUnique { get; set; } = string.Empty;

        /// <summary>
        /// Подтип товара
        /// </summary>
        [Display(Name = "Подтип товара")]
        public string GoodType { get; set; } = ((int)EGoodSubType.None).ToString();

        /// <summary>
        /// Признак предмета расчета (Россия)
        /// </summary>
        [Display(Name = "Признак предмета расчета (Россия)")]
        public int GoodFPID { get; set; } = (int)EFiscalPrintTypeID.Good;

        /// <summary>
        /// Градусы
        /// </summary>
        [Display(Name = "Градусы")]
        public string AlcVolume { get; set; } = string.Empty;

        /// <summary>
        /// Производитель
        /// </summary>
        [Display(Name = "Производитель")]
        public string Producer { get; set; } = string.Empty;

        /// <summary>
        /// Импортер
        /// </summary>
        [Display(Name = "Импортер")]
        public string Importer { get; set; } = string.Empty;

        /// <summary>
        /// Объём
        /// </summary>
        [Display(Name = "Объём")]
        public string Capacity { get; set; } = string.Empty;

        /// <summary>
        /// Код вида алкогольной продукции (Россия)
        /// </summary>
        [Display(Name = "Код вида алкогольной продукции (Россия)")]
        public string CodeAP { get; set; } = string.Empty;

        /// <summary>
        /// Идентификатор организации
        /// </summary>
        public int Organization { get; set; }

        /// <summary>
        /// Прикреплённые файлы (через ;)
        /// </summary>
        public string AttachFile { get; set; } = string.Empty;

        /// <summary>
        /// Уникальный номер товара
        /// </summary>
        public string GUID { get; set; } = string.Empty;

        /// <summary>
        /// Срок годности
        /// </summary>
        [Display(Name = "Срок годности")]
        public string ShelfLife { get; set; } = string.Empty;

        /// <summary>
        /// Цвет
        /// </summary>
        [Display(Name = "Цвет")]
        public string Colors { get; set; } = string.Empty;

        /// <summary>
        /// Материал
        /// </summary>
        [Display(Name = "Материал")]
        public string Material { get; set; } = string.Empty;

        /// <summary>
        /// Размер
        /// </summary>
        [Display(Name = "Размер")]
        public string Size { get; set; } = string.Empty;

        /// <summary>
        /// Страна
        /// </summary>
        [Display(Name = "Страна")]
        public string Country { get; set; } = string.Empty;

        /// <summary>
        /// Идентификатор партнёра
        /// </summary>
        [Display(Name = "Идентификатор партнёра")]
        public int PartnerId { get; set; }

        /// <summary>
        /// Тариф с предварительной оплатой
        /// </summary>
        [Display(Name = "Тариф с предварительной оплатой")]
        public bool RatePrepayment { get; set; }

        /// <summary>
        /// Хот кей
        /// </summary>
        [Display(Name = "Сочетание клавиш")]
        public string HotKey { get; set; } = string.Empty;

        /// <summary>
        /// Партнёр. Используется при построении карточки тарифа (Ориентация на партнёра).
        /// </summary>
        public Partner_v3 Partner { get; set; }

        /// <summary>
        /// Шаблонный товар
        /// </summary>
        public bool Template { get; set; }

        /// <summary>
        /// Запрос возраста
        /// </summary>
        [Display(Name = "Запрос возраста")]
        public bool AskAge { get; set; }

        /// <summary>
        /// Подготовка свойств
        /// </summary>
        /// <param name="properties">Свойства</param>
        private void Preparing(List<GoodProperty_v3> properties)
        {
            // Applies rows in list order, so when two rows share a TypeID the later non-blank one
            // wins. Rows whose TypeID is not handled below are ignored.
            foreach (var property in properties)
            {
                // Blank values are skipped rather than applied, which keeps the initializer
                // default; this also covers the empty-valued rows GetAll produces for pairs with
                // no stored value.
                if (string.IsNullOrWhiteSpace(property.Value))
                    continue;

                var type = (EPropertyType)property.TypeID;
                switch (type)
                {
                    case EPropertyType.GoodFPID:
                        // Convert.ToInt32 throws FormatException on text that does not parse;
                        // nothing here catches it, so the loop stops, later rows stay unapplied
                        // and the exception leaves the constructor.
                        GoodFPID = Convert.ToInt32(property.Value);
                        break;
                    case EPropertyType.NotPrintGood:
                        // Convert.ToBoolean accepts only "true" or "false" in any letter case; any
                        // other text, such as "1", throws.
                        NotPrintGood = Convert.ToBoolean(property.Value);
                        break;
                    case EPropertyType.TaxSystem:
                        TaxSystem = Convert.ToInt32(property.Value);
                        break;
                    case EPropertyType.GoodType:
                        GoodType = property.Value;
                        break;
                    case EPropertyType.ButtonColor:
                        // The value is read as a packed 32-bit ARGB integer, so the stored number
                        // carries the alpha channel in its top byte.
                        ButtonColor = Color.FromArgb(Convert.ToInt32(property.Value));
                        break;
                    case EPropertyType.ButtonFont:
                        // The stored font text is split on ';'. Text with no ';' gives a single
                        // segment, and the default Verdana 8.25 font is used without any parsing.
                        string[] splitValue = property.Value.Split(';');
                        if (splitValue.Length <= 1)
                        {
                            ButtonFont = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
                        }
                        else
                        {
                            string newValue;
                            int i = 0;
                            string font = string.Empty;
                            // Only the second segment goes through ConvertString.ChangeSeparator;
                            // the loop below rejoins every segment with ';' and keeps the other
                            // segments unchanged.
                            newValue = ConvertString.ChangeSeparator(splitValue[1]);
                            foreach (string item in splitValue)
                            {
                                // i tracks the segment index so that the converted text takes the
                                // place of splitValue[1]. Example: "Arial;10pt;style=Bold" becomes
                                // "Arial;" + ChangeSeparator("10pt") + ";style=Bold".
                                if (i == 1)
                                {
                                    font += string.IsNullOrWhiteSpace(font) ? newValue : ";" + newValue;
                                    i++;
                                    continue;
                                }
                                // A separator is added only once font is non-blank, so a blank
                                // first segment makes the next segment begin the string with no
                                // leading ';'.
                                font += string.IsNullOrWhiteSpace(font) ? item : ";" + item;
                                i++;
                            }
                            // FontConverter.ConvertFromString throws when the joined text is not a
                            // font description it can parse, and that exception is not caught
                            // here.
                            ButtonFont = (Font)new FontConverter().ConvertFromString(font);
                        }
                        break;
                    case EPropertyType.ButtonFontColor:
                        ButtonFontColor = Color.FromArgb(Convert.ToInt32(property.Value));
                        break;
                    case EPropertyType.CodeUnique:
                        CodeUnique = property.Value;
                        break;
                    case EPropertyType.AlcVolume:
                        AlcVolume = property.Value;
                        break;
                    case EPropertyType.Producer:
                        Producer = property.Value;
                        break;
                    case EPropertyType.Capacity:
                        Capacity = property.Value;
                        break;
                    case EPropertyType.CodeAP:
                        CodeAP = property.Value;
                        break;
                    case EPropertyType.Organization:
                        // TryParse leaves orgId at 0 when the text is not a number, so a malformed
                        // value sets Organization to 0 instead of throwing.
                        int.TryParse(property.Value, out int orgId);
                        Organization = orgId;
                        break;
                    case EPropertyType.AttachFile:
                        AttachFile = property.Value;
                        break;
                    case EPropertyType.GoodImporter:
                        Importer = property.Value;
                        break;
                    case EPropertyType.GUID:
                        GUID = property.Value;
                        break;
                    case EPropertyType.ShelfLife:
                        ShelfLife = property.Value;
                        break;
                    case EPropertyType.Colors:
                        Colors = property.Value;
                        break;
                    case EPropertyType.Material:
                        Material = property.Value;
                        break;
                    case EPropertyType.Size:
                        Size = property.Value;
                        break;
                    case EPropertyType.Country:
                        Country = property.Value;
                        break;
                    case EPropertyType.Partner:
                        // An unparsable or zero id leaves both PartnerId and Partner as they were.
                        int.TryParse(property.Value, out int partnerId);
                        if (partnerId == 0)
                            break;

                        // The lookup uses the shared TeltaRexData.Partners cache, which is loaded
                        // here only when it is empty; a non-empty cache is used as it stands.
                        if (TeltaRexData.Partners.Count == 0)
                            Partner_v3.GetAll();

                        // PartnerId is set even when no cached partner has this id, in which case
                        // FirstOrDefault leaves Partner null.
                        PartnerId = partnerId;
                        Partner = TeltaRexData.Partners.FirstOrDefault(p => p.ID == partnerId);
                        break;
                    case EPropertyType.RatePrepayment:
                        // These flags go through ConvertString.ToBool, not the Convert.ToBoolean
                        // used for NotPrintGood above.
                        RatePrepayment = ConvertString.ToBool(property.Value);
                        break;
                    case EPropertyType.Template:
                        Template = ConvertString.ToBool(property.Value);
                        break;
                    case EPropertyType.AskAge:
                        AskAge = ConvertString.ToBool(property.Value);
                        break;
                    case EPropertyType.HotKey:
                        HotKey = property.Value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public GoodProperty_v3()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="goodId">Идентификатор товара</param>
        public GoodProperty_v3(int goodId)
        {
            // Id 0 gives an object holding only initializer defaults. The rows GetAll builds
            // straight from propertiestypes carry goodid 0 and an empty value anyway.
            if (goodId == 0)
                return;

            // Reads only the in-memory cache filled by GetAll and never queries the database; if
            // the cache has no rows for this good, every property keeps its default.
            var properties = TeltaRexData.GoodProperties.Where(g => g.GoodID == goodId).ToList();
            Preparing(properties);
        }

        /// <summary>
        /// Получить объект класса
        /// </summary>
        /// <returns>Результат</returns>
        public static bool GetAll()
        {
            return GetAllBase();
        }

        /// <summary>
        /// Добавить
        /// </summary>
        public bool Add()
        {
            // A blank Value is treated as nothing to store: no row is written and true is
            // returned.
            if (string.IsNullOrWhiteSpace(Value))
                return true;

            // InsertBase adds a row without looking for an existing one with the same GoodID and
            // TypeID; Update is the path that checks first.
            return InsertBase();
        }

        /// <summary>
        /// Изменить
        /// </summary>
        public bool Update()
        {
            // Runs the parameterless InsertUpdateBase, which inserts or updates depending on
            // whether a row for GoodID and TypeID already exists.
            return InsertUpdateBase();
        }

        /// <summary>
        /// Добавить/Изменить
        /// </summary>
        /// <param name="goodId">Идентификатор товара</param>
        /// <param name="value">Новое значение</param>
        /// <param name="typeId">Тип</param>
        /// <param name="groupId">Идентификатор группы товаров</param>
        /// <returns>Результат</returns>
        public static bool AddUpdate(int goodId, string value, int typeId, int groupId = 0)
        {
            // The new instance has GoodID 0, so the overload below always runs its insert step
            // before the update on this path.
            return new GoodProperty_v3().InsertUpdateBase(goodId, value, typeId, groupId);
        }

        public object Clone()
        {
            // MemberwiseClone makes a shallow copy: ButtonFont and Partner are shared by reference
            // between the original and the copy, while value-type and string properties can then
            // be changed on each independently.
            return (GoodProperty_v3)MemberwiseClone();
        }

        #region Работа с базой данных

        /// <summary>
        /// Получить объект класса
        /// </summary>
        /// <returns>Результат</returns>
        private static bool GetAllBase()
        {
            try
            {
                // The first SELECT yields one template row per property type with id 0, goodid 0
                // and an empty value. The second crosses every good with every type and left-joins
                // the stored values, so each good gets a row for every type, with id 0 and an
                // empty value where nothing is stored. UNION drops duplicate rows, and ORDER BY 1,
                // 2 sorts by id and then goodid, so pairs with no stored row (id 0) come first.
                const string commandText =
                "SELECT 0 AS id, 0 AS goodid, pt.id AS typeid, pt.name, '' AS value " +
                "FROM propertiestypes pt " +
                "UNION " +
                "SELECT COALESCE(gp.id, 0) AS id, data.id AS goodid, data.typeid, data.name, COALESCE(gp.value, '') AS value " +
                "FROM (SELECT g.id, pt.id AS typeid, pt.name " +
                "FROM goods g, propertiestypes pt) AS data " +
                "LEFT JOIN goodsproperties gp ON gp.goodid = data.id AND gp.typeid = data.typeid ORDER BY 1, 2";

                using (var qProvider = new QueryProvider())
                {
                    // The list is cleared before the query runs, so a failed query leaves the
                    // cache empty rather than holding the old rows. On success the cleared list
                    // object is replaced, not refilled.
                    TeltaRexData.GoodProperties.Clear();
                    // Dapper maps the lowercase column names onto ID, GoodID, TypeID, Name and
                    // Value by name, ignoring case.
                    TeltaRexData.GoodProperties = (qProvider.Connection.Query<GoodProperty_v3>(commandText)).ToList();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Every database method here logs the exception and returns false, so callers see
                // only the boolean and never the exception.
                AppLogs.MessageLog(ex, "Method [GoodProperty_v3.GetAllBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Добавить
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                string commandText = string.Empty;

                // The PostgreSQL text uses ':'-prefixed parameters and unquoted lowercase names,
                // while the other branch uses '@' parameters and bracketed identifiers. The
                // parameters below are added without a prefix for both.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    commandText = "INSERT INTO goodsproperties (goodid, value, typeid) VALUES (:GoodID, :ValueProperty, :TypeID)";
                else
                    commandText = "INSERT INTO [GoodsProperties] ([GoodID], [Value], [TypeID]) VALUES (@GoodID, @ValueProperty, @TypeID)";

                using (var qProvider = new QueryProvider())
                using (var command = qProvider.CreateCommand(commandText, CommandType.Text))
                {
                    command.AddParameter("GoodID", GoodID, true);
                    command.AddParameter("ValueProperty", Value, true);
                    command.AddParameter("TypeID", TypeID, true);

                    // True only when the insert affected at least one row.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GoodProperty_v3.InsertBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Изменить
        /// </summary>
        private bool UpdateBase()
        {
            try
            {
                string commandText = string.Empty;

                // Matches on TypeID and GoodID together, so every row for that pair gets the new
                // value; the result is false when no row matched.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    commandText = "UPDATE goodsproperties SET value = :ValueProperty WHERE typeid = :TypeID AND goodid = :GoodID";
                else
                    commandText = "UPDATE [GoodsProperties] SET [Value] = @ValueProperty WHERE [TypeID] = @TypeID AND [GoodID] = @GoodID";

                using (var qProvider = new QueryProvider())
                using (var command = qProvider.CreateCommand(commandText, CommandType.Text))
                {
                    command.AddParameter("GoodID", GoodID, true);
                    command.AddParameter("@ValueProperty", Value, true);
                    command.AddParameter("TypeID", TypeID, true);

                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GoodProperty_v3.UpdateBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Добавить/Изменить
        /// </summary>
        private bool InsertUpdateBase()
        {
            try
            {
                string commandText = string.Empty;
                // A null or whitespace Value is stored as an empty string, so neither the insert
                // nor the update binds null.
                string newValue = string.IsNullOrWhiteSpace(Value) ? string.Empty : Value;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    commandText = "SELECT goodid FROM goodsproperties WHERE goodid = :GoodID AND typeid = :TypeID";
                else
                    commandText = "SELECT [GoodID] FROM [GoodsProperties] WHERE [GoodID] = @GoodID AND [TypeID] = @TypeID";

                using (var qProvider = new QueryProvider())
                using (var command = qProvider.CreateCommand(commandText, CommandType.Text))
                {
                    command.AddParameter("GoodID", GoodID, true);
                    command.AddParameter("TypeID", TypeID, true);

                    // ExecuteScalar returns null when the SELECT finds no row, which leads to an
                    // insert; any row found leads to an update instead.
                    if (command.ExecuteScalar() == null)
                    {
                        if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                            commandText = "INSERT INTO goodsproperties (goodid, value, typeid) VALUES (:GoodID, :Value, :TypeID)";
                        else
                            commandText = "INSERT INTO [GoodsProperties] ([GoodID], [Value], [TypeID]) VALUES (@GoodID, @Value, @TypeID)";

                        using (var insertCommand = qProvider.CreateCommand(commandText, CommandType.Text))
                        {
                            insertCommand.AddParameter("GoodID", GoodID, true);
                            insertCommand.AddParameter("TypeID", TypeID, true);
                            insertCommand.AddParameter("Value", newValue, true);
                            // The insert's row count is ignored, so true is returned whenever no
                            // exception occurs.
                            insertCommand.ExecuteNonQuery();
                            return true;
                        }
                    }
                    else
                    {
                        // The extra condition on value skips the write when the stored value
                        // already equals the new one; either way the method returns true below.
                        if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                            commandText = "UPDATE goodsproperties SET value = :Value WHERE goodid = :GoodID AND typeid = :TypeID AND value <> :Value";
                        else
                            commandText = "UPDATE [GoodsProperties] SET [Value] = @Value WHERE [GoodID] = @GoodID AND [TypeID] = @TypeID AND NOT [Value] = @Value";

                        using (var updateCommand = qProvider.CreateCommand(commandText, CommandType.Text))
                        {
                            updateCommand.AddParameter("GoodID", GoodID, true);
                            updateCommand.AddParameter("TypeID", TypeID, true);
                            updateCommand.AddParameter("Value", newValue, true);
                            updateCommand.ExecuteNonQuery();
                        }

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GoodProperty_v3.InsertUpdateBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Applies one value for one property type to many goods in two steps: first it inserts
        /// rows for goods that lack the type, then it updates existing rows whose value differs.
        /// goodId and groupId narrow the scope, and 0 means no filter on that key.
        /// </summary>
        private bool InsertUpdateBase(int goodId, string value, int typeId, int groupId)
        {
            try
            {
                string commandText = string.Empty;
                // The insert selects every good that has no row yet for this TypeID; the clauses
                // appended below narrow the outer WHERE on goods.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    commandText = "INSERT INTO goodsproperties (goodid, value, typeid) SELECT id, :ValueProperty, :TypeID FROM goods WHERE id NOT IN (SELECT goodid FROM goodsproperties WHERE typeid = :TypeID)";
                else
                    commandText = "INSERT INTO [GoodsProperties] ([GoodID], [Value], [TypeID]) SELECT [ID], @ValueProperty, @TypeID FROM [Goods] WHERE [ID] NOT IN (SELECT [GoodID] FROM [GoodsProperties] WHERE [TypeID] = @TypeID)";


                // Example: goodId 5 with groupId 0 inserts only for good 5, and only if it lacks
                // the type; goodId 0 with groupId 3 inserts for every good in group 3 that lacks
                // it; both 0 inserts for every good that lacks it.
                if (goodId > 0)
                    commandText = $"{commandText} AND id = {goodId}";

                if (groupId > 0)
                    commandText = $"{commandText} AND groupid = {groupId}";

                string commandText2 = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    commandText2 = "UPDATE goodsproperties SET value = :ValueProperty WHERE goodid = :GoodID AND typeid = :TypeID AND value != :ValueProperty";
                    // The update target is picked in order: one good by default, the whole group
                    // when groupId is set, and every row of the type when both are 0. Example:
                    // goodId 5 with groupId 3 inserts only for good 5, if it is in group 3, but
                    // updates every row of the type in group 3.
                    if (groupId > 0)
                        commandText2 = $"UPDATE goodsproperties SET value = :ValueProperty WHERE typeid = :TypeID AND value != :ValueProperty AND goodid IN (SELECT id FROM goods WHERE groupid = {groupId})";

                    if (goodId == 0 && groupId == 0)
                        commandText2 = "UPDATE goodsproperties SET value = :ValueProperty WHERE typeid = :TypeID AND value <> :ValueProperty";
                }
                else
                {
                    commandText2 = "UPDATE [GoodsProperties] SET [Value] = @ValueProperty, [TypeID] = @TypeID WHERE [GoodID] = @GoodID AND [TypeID] = @TypeID AND ([Value] != @ValueProperty OR [TypeID] != @TypeID)";
                    // The bracketed branch picks its update target in the same order as the
                    // PostgreSQL branch.
                    if (groupId > 0)
                        commandText2 = $"UPDATE [GoodsProperties] SET [Value] = @ValueProperty WHERE [TypeID] = @TypeID AND NOT [Value] = @ValueProperty AND GoodID IN (SELECT ID FROM Goods WHERE GroupID = {groupId})";

                    if (goodId == 0 && groupId == 0)
                        commandText2 = "UPDATE [GoodsProperties] SET [Value] = @ValueProperty WHERE [TypeID] = @TypeID AND NOT [Value] = @ValueProperty";
                }

                using (var qProvider = new QueryProvider())
                {
                    int inserted = 0;
                    // This checks the instance's GoodID, not the goodId argument; AddUpdate always
                    // calls on a new instance, so the insert step runs on that path.
                    if (GoodID == 0)
                    {
                        using (var insertCommand = qProvider.CreateCommand(commandText, CommandType.Text))
                        {
                            insertCommand.AddParameter("ValueProperty", value, true);
                            insertCommand.AddParameter("TypeID", typeId, true);
                            inserted = insertCommand.ExecuteNonQuery();
                        }
                    }

                    // The update runs after the insert on the same provider, so goods just
                    // inserted already hold the value and the value comparison leaves them out.
                    using (var command = qProvider.CreateCommand(commandText2, CommandType.Text))
                    {
                        command.AddParameter("GoodID", goodId, true);
                        command.AddParameter("ValueProperty", value, true);
                        command.AddParameter("TypeID", typeId, true);

                        // The result counts rows the insert added and rows the update changed.
                        // When the value was already equal, this can be false even though the
                        // data matches.
                        return inserted + command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GoodProperty_v3.InsertUpdateBase]", ELogStatus.Information, false, true);
                return false;
            }
        }
        #endregion
    }
}
