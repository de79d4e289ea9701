/*
 * Holds one additional field of an organization, a code and a name with a type number, and stores
 * it in the organizationsproperties table. Each database method picks its SQL text for PostgreSQL
 * or in bracket syntax from CurrentSettings_v2.DatabaseType, opens its own QueryProvider and runs
 * one parameterized command. The static GetAll fills the Properties list of an Organization_v3
 * once, and Add, Update and Remove pass straight to their private counterparts. Exceptions are
 * logged through AppLogs and returned as false. Add does not read back the new id, so ID on an
 * added object stays as it was.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Класс для дополнительных полей организаций.
    /// </summary>
    public class OrganizationProperty
    {
        #region Свойства класса

        /// <summary>
        /// Set only by GetAllBase or a caller; Add leaves it unchanged, and Update and Remove find
        /// their row by this value alone.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Sent only by Add; the update text leaves the stored organization untouched.
        /// </summary>
        public int OrganizationID { get; set; }

        /// <summary>
        /// Like Name below, the setter stores an empty string for null, so the getter never returns
        /// null.
        /// </summary>
        private string code = string.Empty;
        public string Code
        {
            get => code ?? string.Empty;
            set => code = value ?? string.Empty;
        }

        private string name = string.Empty;
        public string Name
        {
            get => name ?? string.Empty;
            set => name = value ?? string.Empty;
        }

        /// <summary>
        /// Only stored here; no method in this class reads or sets it.
        /// </summary>
        public ListChangedType? ChangedType { get; set; }

        /// <summary>
        /// Определяет, является ли объект пустым.
        /// </summary>
        public bool IsNullOrWhiteSpace
        {
            // Only the two string properties, Code and Name, are checked; ID, OrganizationID and
            // TypeID are skipped, so the default TypeID of 1 does not make a property non-empty.
            // Example: Code "" and Name " " gives true, Code "A1" gives false at once.
            get
            {
                Type currentType = typeof(OrganizationProperty);
                StringBuilder builder = new StringBuilder();

                foreach (var item in currentType.GetProperties())
                {
                    if (item.PropertyType != typeof(string))
                        continue;

                    if (!string.IsNullOrWhiteSpace(item.GetValue(this)?.ToString()))
                        return false;

                    // Only blank values reach the builder, so the final check is true whenever the
                    // loop finishes.
                    builder.Append(item.GetValue(this));
                }

                return string.IsNullOrWhiteSpace(builder.ToString());
            }
        }

        /// <summary>
        /// Starts at 1, which Add sends when no other value was set; GetAllBase overwrites it from
        /// the typeid column.
        /// </summary>
        public int TypeID { get; set; } = 1;

        #endregion //Свойства класса


        #region Методы класса

        /// <summary>
        /// Функция получения списка дополнительных полей организации и их загрузки в коллекцию
        /// в объекте <c>organization</c>.
        /// </summary>
        /// <param name="organization">Объект с организацией.</param>
        /// <returns>Возвращает <c>true</c> если объект не пустой или уже был загружен
        /// или если получение данных завершилось успешно.</returns>
        public static bool GetAll(Organization_v3 organization)
        {
            // A list already set, even empty or left by a failed load, is kept and no query runs.
            if (organization.Properties != null)
                return true;

            // Created before any query, so Properties is set even when the ID is zero or the load
            // fails.
            organization.Properties = new BindingList<OrganizationProperty>();

            // A zero ID yields an empty list and true without a query.
            if (organization.ID == 0)
                return true;

            OrganizationProperty op = new OrganizationProperty();
            return op.GetAllBase(organization);
        }

        /// <summary>
        /// Функция добавления дополнительного поля.
        /// </summary>
        /// <returns>Возвращает <c>true</c> если операция добавления успешна.</returns>
        public bool Add()
        { return AddBase(); }

        /// <summary>
        /// Функция обновления дополнительного поля.
        /// </summary>
        /// <returns>Возвращает <c>true</c> если операция обновления успешна.</returns>
        public bool Update()
        { return UpdateBase(); }

        /// <summary>
        /// Функция удаления дополнительного поля.
        /// </summary>
        /// <returns>Возвращает <c>true</c> если операция удаления успешна.</returns>
        public bool Remove()
        { return RemoveBase(); }

        #endregion //Методы класса


        #region Базовые методы класса: с обращением к базе данных

        /// <summary>
        /// Appends one property per row of organization.ID. It returns false when an exception is
        /// caught and also when the organization has no rows; either way Properties is already set,
        /// so a later GetAll returns true at its first check and does not query again.
        /// </summary>
        private bool GetAllBase(Organization_v3 organization)
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Column order does not matter, since values are read through ordinals looked
                    // up by name.
                    query = "SELECT id, code, name, organizationid, typeid " +
                        "FROM organizationsproperties " +
                        "WHERE organizationid = :OrganizationID";
                }
                else
                {
                    query = "SELECT [ID], [Code], [Name], [OrganizationID], [TypeID] " +
                        "FROM [OrganizationsProperties] " +
                        "WHERE [OrganizationID] = @OrganizationID";
                }

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                {
                    command.AddParameter("OrganizationID", organization.ID);

                    using (IDataReader reader = command.ExecuteReader())
                    {
                        // No rows gives false with the list left empty.
                        if (!reader.Read())
                            return false;

                        // Ordinals are resolved once and reused for every row.
                        int ID_Index = reader.GetOrdinal("ID");
                        int Org_Index = reader.GetOrdinal("OrganizationID");
                        int Code_Index = reader.GetOrdinal("Code");
                        int Name_Index = reader.GetOrdinal("Name");
                        int Type_Index = reader.GetOrdinal("TypeID");

                        // A do-while is used because the check above already read the first row.
                        do
                        {
                            OrganizationProperty property = new OrganizationProperty
                            {
                                ID = reader.GetInt32(ID_Index),
                                OrganizationID = reader.GetInt32(Org_Index),
                                Code = reader.GetString(Code_Index),
                                Name = reader.GetString(Name_Index),
                                TypeID = reader.GetInt32(Type_Index)
                            };

                            organization.Properties.Add(property);
                        } while (reader.Read());

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [OrganizationProperty.GetAllBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Inserts Code, Name, OrganizationID and TypeID; the new row's id is not read, so ID is
        /// not updated.
        /// </summary>
        private bool AddBase()
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "INSERT INTO organizationsproperties (code, name, organizationid, typeid) " +
                        "VALUES (:Code, :Name, :OrganizationID, :TypeID)";
                }
                else
                {
                    query = "INSERT INTO [OrganizationsProperties] ([Code], [Name], [OrganizationID], [TypeID]) " +
                        "VALUES (@Code, @Name, @OrganizationID, @TypeID)";
                }

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                {
                    command.AddParameter("Code", Code);
                    command.AddParameter("Name", Name);
                    command.AddParameter("OrganizationID", OrganizationID);
                    command.AddParameter("TypeID", TypeID);

                    // The insert returns no row, so the count of affected rows shows whether it
                    // worked.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [OrganizationProperty.AddBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Changes Code, Name and TypeID of the row with this ID; OrganizationID is not in the SET
        /// list.
        /// </summary>
        private bool UpdateBase()
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "UPDATE organizationsproperties " +
                        "SET code = :Code, name = :Name, typeid = :TypeID " +
                        "WHERE id = :ID";
                }
                else
                {
                    query = "UPDATE [OrganizationsProperties] " +
                        "SET [Code] = @Code, [Name] = @Name, [TypeID] = @TypeID " +
                        "WHERE [ID] = @ID";
                }

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                {
                    command.AddParameter("ID", ID);
                    command.AddParameter("Code", Code);
                    command.AddParameter("Name", Name);
                    command.AddParameter("TypeID", TypeID);

                    // The update returns no row either, so the count of affected rows shows how
                    // many rows changed.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [OrganizationProperty.UpdateBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Deletes only the row with this ID; the object and any Properties list are not changed
        /// here.
        /// </summary>
        private bool RemoveBase()
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "DELETE FROM organizationsproperties WHERE id = :ID";
                else
                    query = "DELETE FROM [OrganizationsProperties] WHERE [ID] = @ID";

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                {
                    command.AddParameter("ID", ID);

                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [OrganizationProperty.RemoveBase]", ELogStatus.Information);
                return false;
            }
        }

        #endregion //Базовые методы класса: с обращением к базе данных
    }
}
