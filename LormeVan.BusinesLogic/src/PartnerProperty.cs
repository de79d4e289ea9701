/*
 * Maps one typed characteristic of a counterparty (code, name and a type number) to the
 * partnersproperties table. It uses the same CurrentSettings_v2.DatabaseType dialect switch as the
 * contact code. GetAll fills a Partner_v3's Properties list once, and Add, Update and Remove each
 * run one statement for this instance, reporting failure only as false after logging. Two
 * read-only properties derive display text: View unpacks a JSON Name when TypeID is 1, and
 * TypeView turns TypeID into a label.
 */
using LormeVan.Resources;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Свойства контрагента
    /// </summary>
    public class PartnerProperty
    {
        #region V3 Свойства

        /// <summary>
        /// Fields start empty and the setters replace null with an empty string, so Code and Name
        /// never return null.
        /// </summary>
        private string code = string.Empty;

        private string name = string.Empty;

        #endregion

        #region Свойства

        /// <summary>
        /// Номер по порядку
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Контрагент
        /// </summary>
        public int PartnerID { get; set; }

        /// <summary>
        /// Код характеристики
        /// </summary>
        public String Code
        {
            get { return code ?? String.Empty; }
            set { code = value ?? String.Empty; }
        }

        /// <summary>
        /// Название характеристики
        /// </summary>
        public String Name
        {
            get { return name ?? String.Empty; }
            set { name = value ?? String.Empty; }
        }

        /// <summary>
        /// Display text derived from Name and TypeID; it has no setter, which is why the CanWrite
        /// test in IsNullOrWhiteSpace skips it.
        /// </summary>
        public String View {
            get {
                // A blank Name gives an empty string before any parsing, so the deserializer never
                // receives whitespace.
                if (String.IsNullOrWhiteSpace(this.Name)) {
                    return String.Empty;
                }

                // Only type 1 stores its Name as JSON for a PartnerAuto; every other TypeID shows
                // Name unchanged.
                if (TypeID == 1)
                {
                    PartnerAuto brand = Serializing_v2.ToDeSerializeJson<PartnerAuto>(this.Name);
                    // When the deserializer returns null, the raw Name is shown instead, so a
                    // plain-text name under type 1 still displays.
                    if (brand == null) {
                        return this.Name;
                    }

                    // Only the Brand member of the parsed object is shown; any other data in the
                    // JSON stays hidden here.
                    return brand.Brand;
                }

                return Name;
            }
        }

        /// <summary>
        /// Название типа свойства
        /// </summary>
        public String TypeView
        {
            get
            {
                // Type 1 returns a fixed literal, while 2 and 3 come from Lang resources; any
                // value outside 1 to 3, including 0, gets the same label as 3.
                switch (TypeID)
                {
                    case 1:
                        return "Автомобиль";

                    case 2:
                        return Lang.Оборудование;

                    case 3:
                        return Lang.Другое;

                    default:
                        return Lang.Другое;
                }
            }
        }

        /// <summary>
        /// Тип свойства 
        /// 1 - Автомобиль
        /// 2 - Оборудование
        /// 3 - Другое
        /// </summary>
        public int TypeID { get; set; } = 1;

        /// <summary>
        /// Отследить изменения в таблице
        /// </summary>
        public ListChangedType? ChangedType { get; set; }

        /// <summary>
        /// Проверка на NullOrWhiteSpace всех значений
        /// </summary>
        public bool IsNullOrWhiteSpace
        {
            // True only when every writable public string property is blank; the read-only View
            // and TypeView are skipped, since TypeView is never blank.
            get {

                Type type = typeof(PartnerProperty);
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                var properties = type.GetProperties();

                foreach (var info in properties)
                {
                    if (info.PropertyType == typeof(string) && info.CanWrite)
                    {
                        object value = info.GetValue(this);

                        // Any non-blank Code or Name returns false at once; for example, Code "A1"
                        // with an empty Name gives false.
                        if (!String.IsNullOrWhiteSpace(value?.ToString()))
                            return false;

                        // The getters fall back to String.Empty, so GetValue is not null here and
                        // ToString is safe to call.
                        sb.Append(info.GetValue(this).ToString());
                    }
                }

                // Reached only when Code and Name are both blank, giving true; TypeID and
                // PartnerID play no part, so TypeID 2 with empty text still counts as blank.
                return String.IsNullOrWhiteSpace(sb.ToString());
            }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Получить свойства контрагента
        /// </summary>
        /// <param name="partner"></param>
        /// <returns></returns>
        public static bool GetAll(Partner_v3 partner)
        {
            // Если список уже заполнен, 
            // то не заполняем
            if (partner.Properties != null)
                return true;

            // Setting the empty list first marks the partner as loaded, so later calls return true
            // at the check above even when the query fails or finds nothing.
            partner.Properties = new BindingList<PartnerProperty>();

            // ID 0 is treated as an unsaved partner, which gets an empty list without a query.
            if (partner.ID == 0)
                return true;

            // The fresh instance only carries the call. A partner with no property rows makes this
            // return false, although the list is set and empty.
            return new PartnerProperty().GetAllBase(partner);
        }

        /// <summary>
        /// Добавить в базу свойства контрагента
        /// </summary>
        /// <returns></returns>
        public bool Add()
        {
            // Sends Code, Name, PartnerID and TypeID; ID is not read back, so it keeps its
            // previous value after a successful insert.
            return this.AddBase();
        }

        /// <summary>
        /// Изменить свойства контрагента
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            // Updates Code, Name and TypeID of the row with this ID; PartnerID is left as stored.
            return this.UpdateBase();
        }

        /// <summary>
        /// Удалить из базы свойства контрагента
        /// </summary>
        /// <returns></returns>
        public bool Remove()
        {
            // Deletes by ID alone; ID 0 or a missing row yields false.
            return this.RemoveBase();
        }

        #endregion

        #region Вспомогательные методы класса

        /// <summary>
        /// Получить свойства контрагента
        /// </summary>
        /// <returns></returns>
        bool GetAllBase(Partner_v3 partner)
        {
            try
            {
                string textSQL = string.Empty;

                // PostgreSQL text uses lowercase names with :name placeholders, and the other
                // branch uses bracketed names with @name placeholders.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    textSQL = "SELECT id, code, name, partnerid, typeid FROM partnersproperties WHERE partnerid = :PartnerID";
                }
                else
                {
                    textSQL = "SELECT [ID], [Code], [Name], [PartnerID], [TypeID] FROM [PartnersProperties] WHERE [PartnerID] = @PartnerID";
                }

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(textSQL, CommandType.Text))
                {
                    command
                        .AddParameter("PartnerID", partner.ID);

                    // A result with no rows returns false at the next check, which GetAll then
                    // returns.
                    IDataReader reader = command.ExecuteReader();

                    //Если прочитали больше 0 строки
                    if (reader.Read() == false)
                        return false;

                    // Ordinals are read once after the first row and reused for all rows; these
                    // locals hide the same-named properties inside this method.
                    int ID,
                            Code,
                            Name,
                            PartnerID,
                            TypeID;

                    //Сохраняем порядковые индексы полей в SELECT-запросе к БД
                    ID = reader.GetOrdinal("ID");
                    PartnerID = reader.GetOrdinal("PartnerID");
                    Code = reader.GetOrdinal("Code");
                    Name = reader.GetOrdinal("Name");
                    TypeID = reader.GetOrdinal("TypeID");

                    //Заполняем свойства контрагента из полученного набора строк из БД
                    //Читаем построчно, пока не конец
                    do
                    {
                        // Left-hand names set the new object's properties and right-hand names are
                        // the ordinal locals; TypeID read here replaces the default of 1.
                        PartnerProperty newPartnerProperty = new PartnerProperty()
                        {
                            ID = reader.GetInt32(ID),
                            PartnerID = reader.GetInt32(PartnerID),
                            Code = reader.GetString(Code),
                            Name = reader.GetString(Name),
                            TypeID = reader.GetInt32(TypeID)
                        };

                        // Items are added as rows are read, so an exception on a later row leaves
                        // the earlier items in the list while false is returned.
                        partner.Properties.Add(newPartnerProperty);

                    } while (reader.Read()); //конец цикла чтения данных из БД

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Logged at Information level and swallowed; execution falls to return false.
                AppLogs.MessageLog(ex, "Method [PartnerProperty.GetAllBase]", ELogStatus.Information, false, true);
            }

            return false;
        }

        /// <summary>
        /// Добавление данных в БД
        /// </summary>
        /// <returns></returns>
        bool AddBase()
        {
            try
            {
                string textSQL = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    textSQL = "INSERT INTO partnersproperties (code, name, partnerid, typeid) VALUES (:Code, :Name, :PartnerID, :TypeID)";
                }
                else
                {
                    textSQL = "INSERT INTO [PartnersProperties] ([Code], [Name], [PartnerID], [TypeID]) VALUES (@Code, @Name, @PartnerID, @TypeID)";
                }
                
                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(textSQL, CommandType.Text))
                {
                    // AddParameter returns the command so calls chain; names match the
                    // placeholders of both SQL texts without their prefix.
                    command
                        .AddParameter("Code", this.Code)
                        .AddParameter("Name", this.Name)
                        .AddParameter("PartnerID", this.PartnerID)
                        .AddParameter("TypeID", this.TypeID);

                    // The result is the number of rows inserted, from ExecuteNonQuery, compared
                    // with zero.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [PartnerProperty.AddBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Изменить в БД
        /// </summary>
        /// <returns></returns>
        bool UpdateBase()
        {
            try
            {
                string textSQL = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    textSQL = "UPDATE partnersproperties SET code = :Code, name = :Name, typeid = :TypeID WHERE id = :ID";
                }
                else
                {
                    textSQL = "UPDATE [PartnersProperties] SET [Code] = @Code, [Name] = @Name, [TypeID] = @TypeID WHERE [ID] = @ID";
                }
 
                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(textSQL, CommandType.Text))
                {
                    // ID feeds the WHERE clause; if no row has it, zero rows change and the result
                    // is false without an exception.
                    command
                        .AddParameter("ID", this.ID)
                        .AddParameter("Code", this.Code)
                        .AddParameter("Name", this.Name)
                        .AddParameter("TypeID", this.TypeID);

                    // Same affected-row count check as in AddBase.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [PartnerProperty.UpdateBase]", ELogStatus.Information, false, true);
                return false;
            }
        }
       
        /// <summary>
        /// Удалить из БД
        /// </summary>
        /// <returns></returns>
        bool RemoveBase()
        {
            try
            {
                string textSQL = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    textSQL = "DELETE FROM partnersproperties WHERE id = :ID";
                }
                else
                {
                    textSQL = "DELETE FROM [PartnersProperties] WHERE [ID] = @ID";
                }
                
                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(textSQL, CommandType.Text))
                {
                    command
                        .AddParameter("ID", this.ID);

                    // True when at least one row with this id was removed.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [PartnerProperty.RemoveBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        #endregion
    }
}
