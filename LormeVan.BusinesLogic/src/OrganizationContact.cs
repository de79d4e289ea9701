/*
 * Holds one contact of an organization (name, phone, email, position and note) and stores it in
 * the organizationscontacts table. Each database method builds its SQL text for PostgreSQL or in
 * bracket syntax according to CurrentSettings_v2.DatabaseType, opens its own QueryProvider, runs
 * one parameterized command and disposes both. The static GetAll fills the Contacts list of an
 * Organization_v3 once and then leaves it alone, while Add, Update and Remove pass straight to
 * their private counterparts. Any exception is caught, logged through AppLogs and turned into a
 * false result, so callers see only a bool.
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
    /// Класс для контактов организаций.
    /// </summary>
    public class OrganizationContact
    {
        #region Свойства класса

        /// <summary>
        /// Defaults to zero. Add sets it from the id the insert returns, GetAllBase sets it from
        /// the loaded row, and Update and Remove find the row by this value alone.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Written to the database only by Add; the update text does not include it, so Update
        /// never moves a contact to another organization.
        /// </summary>
        public int OrganizationID { get; set; }

        /// <summary>
        /// This field and the text fields below share one pattern: each starts as an empty string
        /// and its setter turns null into an empty string, so the getters never return null.
        /// </summary>
        private string name = string.Empty;
        public string Name
        {
            get => name ?? string.Empty;
            set => name = value ?? string.Empty;
        }

        private string phone = string.Empty;
        public string Phone
        {
            get => phone ?? string.Empty;
            set => phone = value ?? string.Empty;
        }

        private string email = string.Empty;
        public string Email
        {
            get => email ?? string.Empty;
            set => email = value ?? string.Empty;
        }

        private string position = string.Empty;
        public string Position
        {
            get => position ?? string.Empty;
            set => position = value ?? string.Empty;
        }

        private string note = string.Empty;
        public string Note
        {
            get => note ?? string.Empty;
            set => note = value ?? string.Empty;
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
            // Reflection yields every public property; the five string ones, Name, Phone, Email,
            // Position and Note, are checked and the rest, such as ID, are skipped. The first
            // non-blank value makes the result false, so Name "  " with Phone "12" gives false,
            // while a contact with ID 7 and all five blank counts as empty.
            get
            {
                Type currentType = typeof(OrganizationContact);
                StringBuilder builder = new StringBuilder();

                foreach (var item in currentType.GetProperties())
                {
                    if (item.PropertyType != typeof(string))
                        continue;

                    if (!string.IsNullOrWhiteSpace(item.GetValue(this)?.ToString()))
                        return false;

                    // Only blank values ever reach the builder, since a non-blank one returns
                    // above, so the check after the loop gives true whenever the loop runs to its
                    // end.
                    builder.Append(item.GetValue(this));
                }

                return string.IsNullOrWhiteSpace(builder.ToString());
            }
        }

        #endregion //Свойства класса


        #region Методы класса

        /// <summary>
        /// Функция получения списка контактов организации и их загрузки в коллекцию
        /// в объекте <c>organization</c>.
        /// </summary>
        /// <param name="organization">Объект с организацией.</param>
        /// <returns>Возвращает <c>true</c> если объект не пустой или уже был загружен
        /// или если получение данных завершилось успешно.</returns>
        public static bool GetAll(Organization_v3 organization)
        {
            // A list that is already set, even an empty one, is kept and no query runs; this
            // includes a list left partly filled or empty by an earlier load that failed.
            if (organization.Contacts != null)
                return true;

            // The list is created before any query, so the organization has one even when its ID
            // is zero or the load fails.
            organization.Contacts = new BindingList<OrganizationContact>();

            // An ID of zero yields an empty list and true without touching the database.
            if (organization.ID == 0)
                return true;

            // The new instance only gives access to the instance method GetAllBase; none of its
            // own values are read.
            OrganizationContact op = new OrganizationContact();
            return op.GetAllBase(organization);
        }

        /// <summary>
        /// Функция добавления контакта.
        /// </summary>
        /// <returns>Возвращает <c>true</c> если операция добавления успешна.</returns>
        public bool Add()
        { return AddBase(); }

        /// <summary>
        /// Функция обновления контакта.
        /// </summary>
        /// <returns>Возвращает <c>true</c> если операция обновления успешна.</returns>
        public bool Update()
        { return UpdateBase(); }

        /// <summary>
        /// Функция удаления контакта.
        /// </summary>
        /// <returns>Возвращает <c>true</c> если операция удаления успешна.</returns>
        public bool Remove()
        { return RemoveBase(); }

        #endregion //Методы класса


        #region Базовые методы класса: с обращением к базе данных

        /// <summary>
        /// Appends one contact per row whose organizationid equals organization.ID and returns
        /// false only when an exception is caught; contacts added before the exception stay in the
        /// list.
        /// </summary>
        private bool GetAllBase(Organization_v3 organization)
        {
            try
            {
                string query = string.Empty;

                // The two texts differ only in identifier quoting and parameter prefix: a colon
                // for PostgreSQL, an at sign otherwise.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "SELECT id, organizationid, name, phone, email, position, note " +
                        "FROM organizationscontacts " +
                        "WHERE organizationid = :OrganizationID";
                }
                else
                {
                    query = "SELECT [ID], [OrganizationID], [Name], [Phone], [Email], [Position], [Note] " +
                        "FROM [OrganizationsContacts] " +
                        "WHERE [OrganizationID] = @OrganizationID";
                }

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                {
                    command.AddParameter("OrganizationID", organization.ID);

                    using (IDataReader reader = command.ExecuteReader())
                    {
                        // An organization without contacts returns true with an empty list,
                        // because nothing failed.
                        if (!reader.Read())
                            return true;

                        // Column positions are looked up by name once, after the first Read has
                        // shown there is a row, and reused for every row.
                        int ID_Index = reader.GetOrdinal("ID");
                        int Org_Index = reader.GetOrdinal("OrganizationID");
                        int Name_Index = reader.GetOrdinal("Name");
                        int Phone_Index = reader.GetOrdinal("Phone");
                        int Email_Index = reader.GetOrdinal("Email");
                        int Position_Index = reader.GetOrdinal("Position");
                        int Note_Index = reader.GetOrdinal("Note");

                        // A do-while is needed because the check above already moved to the first
                        // row; a plain while loop would call Read again and skip it.
                        do
                        {
                            OrganizationContact contact = new OrganizationContact
                            {
                                ID = reader.GetInt32(ID_Index),
                                OrganizationID = reader.GetInt32(Org_Index),
                                Name = reader.GetString(Name_Index),
                                Phone = reader.GetString(Phone_Index),
                                Email = reader.GetString(Email_Index),
                                Position = reader.GetString(Position_Index),
                                Note = reader.GetString(Note_Index),
                            };

                            // Appends to the list GetAll created; nothing here clears it first.
                            organization.Contacts.Add(contact);
                        } while (reader.Read());

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [OrganizationContact.GetAllBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Inserts this contact under OrganizationID and reports success only when the id read back
        /// from the insert is positive.
        /// </summary>
        private bool AddBase()
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Both branches return the new id, which is stored in the ID of this object
                    // after the insert.
                    query = "INSERT INTO organizationscontacts (organizationid, name, phone, email, position, note) " +
                    "VALUES (:OrganizationID, :Name, :Phone, :Email, :Position, :Note) RETURNING id";
                }
                else
                {
                    // OUTPUT INSERTED.[ID] stands before VALUES, where T-SQL expects it, and has
                    // the same role as RETURNING id in the other text.
                    query = "INSERT INTO [OrganizationsContacts] ([OrganizationID], [Name], [Phone], [Email], [Position], [Note]) OUTPUT INSERTED.[ID] " +
                        "VALUES (@OrganizationID, @Name, @Phone, @Email, @Position, @Note)";
                }

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                {
                    command.AddParameter("OrganizationID", OrganizationID);
                    command.AddParameter("Name", Name);
                    command.AddParameter("Phone", Phone);
                    command.AddParameter("Email", Email); ;
                    command.AddParameter("Position", Position);
                    command.AddParameter("Note", Note);

                    // The insert returns the new id, which is stored on this object.
                    int newId = ConvertString.ToInt(command.ExecuteScalar());
                    // With a zero or negative result ID keeps its earlier value and false is
                    // returned.
                    if (newId > 0)
                        ID = newId;
                    return newId > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [OrganizationContact.AddBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the five text columns of the row with this ID; false means no row had that ID
        /// or an exception was caught.
        /// </summary>
        private bool UpdateBase()
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "UPDATE organizationscontacts " +
                        "SET name = :Name, phone = :Phone, email = :Email, position = :Position, note = :Note " +
                        "WHERE id = :ID";
                }
                else
                {
                    query = "UPDATE [OrganizationsContacts] " +
                        "SET [Name] = @Name, [Phone] = @Phone, [Email] = @Email, [Position] = @Position, [Note] = @Note " +
                        "WHERE [ID] = @ID";
                }

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                {
                    command.AddParameter("ID", ID);
                    command.AddParameter("Name", Name);
                    command.AddParameter("Phone", Phone);
                    command.AddParameter("Email", Email); ;
                    command.AddParameter("Position", Position);
                    command.AddParameter("Note", Note);

                    // The number of affected rows shows whether a row changed.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [OrganizationContact.UpdateBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Deletes the row with this ID. The object, its ID included, is left as it was and is not
        /// taken out of any list here.
        /// </summary>
        private bool RemoveBase()
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = "DELETE FROM organizationscontacts WHERE id = :ID";
                else
                    query = "DELETE FROM [OrganizationsContacts] WHERE [ID] = @ID";

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                {
                    command.AddParameter("ID", ID);

                    // When no row has this ID nothing is deleted and the result is false.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [OrganizationContact.RemoveBase]", ELogStatus.Information);
                return false;
            }
        }

        #endregion //Базовые методы класса: с обращением к базе данных
    }
}
