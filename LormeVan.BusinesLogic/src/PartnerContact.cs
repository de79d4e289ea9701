/*
 * Maps one contact person of a counterparty to the partnerscontacts table and back. Every query
 * picks PostgreSQL or bracketed SQL text from CurrentSettings_v2.DatabaseType. The static GetAll
 * fills a Partner_v3's Contacts list once, through a throwaway instance's GetAllBase. Add, Update
 * and Remove each hand off to a private method that runs one statement for this instance's fields.
 * Each database method opens its own QueryProvider and command, catches any exception, logs it and
 * returns false, so callers learn of failure only through the bool.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Контакты контрагента
    /// </summary>
    public class PartnerContact
    {
        #region V3 Свойства

        /// <summary>
        /// Backing fields start empty, and the setters below turn null into an empty string, so the
        /// getters' ?? is a second guard. For example, assigning null to Name leaves name as an
        /// empty string.
        /// </summary>
        private string name = string.Empty;

        private string phone = string.Empty;

        private string email = string.Empty;

        private string position = string.Empty;

        private string note = string.Empty;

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
        /// ФИО контакта
        /// </summary>
        public String Name
        {
            get { return name ?? String.Empty; }
            set { name = value ?? String.Empty; }
        }

        /// <summary>
        /// Телефоны контакта
        /// </summary>
        public String Phone
        {
            get { return phone ?? String.Empty; }
            set { phone = value ?? String.Empty; }
        }

        /// <summary>
        /// Email контакта
        /// </summary>
        public String Email
        {
            get { return email ?? String.Empty; }
            set { email = value ?? String.Empty; }
        }

        /// <summary>
        /// Должность контакта
        /// </summary>
        public String Position
        {
            get { return position ?? String.Empty; }
            set { position = value ?? String.Empty; }
        }

        /// <summary>
        /// Примечание по контакту
        /// </summary>
        public String Note
        {
            get { return note ?? String.Empty; }
            set { note = value ?? String.Empty; }
        }

        /// <summary>
        /// Отследить изменения в таблице
        /// </summary>
        public ListChangedType? ChangedType { get; set; }

        /// <summary>
        /// Проверка на NullOrWhiteSpace всех значений
        /// </summary>
        public bool IsNullOrWhiteSpace
        {
            get
            {

                // Reflects over the public properties of PartnerContact and inspects only those
                // typed string (Name, Phone, Email, Position, Note), so ID, PartnerID, ChangedType
                // and this bool are skipped.
                Type type = typeof(PartnerContact);
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                var properties = type.GetProperties();

                foreach (var info in properties)
                {
                    if (info.PropertyType == typeof(string))
                    {
                        object value = info.GetValue(this);

                        // Stops at the first string property that holds any non-whitespace
                        // character and returns false; for example, Phone set to " 12" ends the
                        // scan.
                        if (!string.IsNullOrWhiteSpace(value?.ToString()))
                            return false;

                        // Reached only for blank values, so the builder collects whitespace alone;
                        // GetValue is not null here because each getter falls back to
                        // String.Empty.
                        sb.Append(info.GetValue(this).ToString());
                    }
                }

                // Reached only after every string property proved blank, so the joined text is
                // empty or whitespace and the result is true; a freshly constructed contact gives
                // true.
                return string.IsNullOrWhiteSpace(sb.ToString());
            }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Получить контакты контрагента
        /// </summary>
        /// <param name="partner"></param>
        /// <returns></returns>
        public static bool GetAll(Partner_v3 partner)
        {
            // Если список уже заполнен, 
            // то не заполняем
            if (partner.Contacts != null)
                return true;

            // The empty list is set before any query, which marks the partner as loaded: later
            // calls return true at the check above even if the query below fails or finds no rows.
            partner.Contacts = new BindingList<PartnerContact>();

            // ID 0 is treated as a partner not yet stored, so it keeps an empty list and succeeds
            // without touching the database.
            if (partner.ID == 0)
                return true;

            // The new instance only serves as the receiver for the private loader, and its own
            // fields are unused. The result is false when the partner has no contact rows, even
            // though the list is then set and empty.
            return new PartnerContact().GetAllBase(partner);

        }

        /// <summary>
        /// Добавить в базу контакты контрагента
        /// </summary>
        /// <returns></returns>
        public bool Add()
        {
            // Inserts this contact under PartnerID; ID is neither sent nor read back, so after
            // success it keeps its previous value.
            return this.AddBase();
        }

        /// <summary>
        /// Изменить контакты контрагента
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            // Writes the five text fields to the row whose id equals ID; PartnerID is not in the
            // SET list, so changing it has no effect on the stored row.
            return this.UpdateBase();
        }

        /// <summary>
        /// Удалить контакты контрагента
        /// </summary>
        /// <returns></returns>
        public bool Remove()
        {
            // Deletes by ID only; with ID 0 or an id already gone, no row matches and the result
            // is false.
            return this.RemoveBase();
        }

        #endregion

        #region Вспомогательные методы класса

        /// <summary>
        /// Получить контакты контрагента
        /// </summary>
        /// <returns></returns>
        bool GetAllBase(Partner_v3 partner)
        {
            try
            {
                string textSQL = string.Empty;

                // The same dialect switch appears in every database method: PostgreSQL text uses
                // lowercase names and :name placeholders, the other branch uses bracketed names
                // and @name placeholders, and AddParameter receives the bare name in both.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    textSQL = "SELECT id, partnerid, name, phone, email, position, note FROM partnerscontacts WHERE partnerid = :PartnerID";
                }
                else
                {
                    textSQL = "SELECT [ID], [PartnerID], [Name], [Phone], [Email], [Position], [Note] FROM [PartnersContacts] WHERE [PartnerID] = @PartnerID";
                }

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(textSQL, CommandType.Text))
                {
                    command
                        .AddParameter("PartnerID", partner.ID);

                    // An empty result set returns false at the check below, and GetAll passes that
                    // on to its caller.
                    IDataReader reader = command.ExecuteReader();

                    //Если прочитали больше 0 строки
                    if (reader.Read() == false)
                        return false;

                    // Ordinals are looked up once, after the first row is known to exist, and
                    // reused for every row; inside this method each local hides the property of
                    // the same name.
                    int ID,
                            PartnerID,
                            Name,
                            Phone,
                            Email,
                            Position,
                            Note;

                    //Сохраняем порядковые индексы полей в SELECT-запросе к БД
                    ID = reader.GetOrdinal("ID");
                    PartnerID = reader.GetOrdinal("PartnerID");
                    Name = reader.GetOrdinal("Name");
                    Phone = reader.GetOrdinal("Phone");
                    Email = reader.GetOrdinal("Email");
                    Position = reader.GetOrdinal("Position");
                    Note = reader.GetOrdinal("Note");

                    //Заполняем контакты контрагента из полученного набора строк из БД
                    //Читаем построчно, пока не конец
                    do
                    {
                        // In the initializer, the left-hand names are the new contact's properties
                        // and the right-hand ones are the ordinal locals. The do-while processes
                        // the row already fetched before it calls Read again.
                        PartnerContact newPartnerContact = new PartnerContact()
                        {
                            ID = reader.GetInt32(ID),
                            PartnerID = reader.GetInt32(PartnerID),
                            Name = reader.GetString(Name),
                            Phone = reader.GetString(Phone),
                            Email = reader.GetString(Email),
                            Position = reader.GetString(Position),
                            Note = reader.GetString(Note)
                        };

                        // Rows are appended as they are read, so if a later row throws, the
                        // contacts added so far stay in the list while the method returns false.
                        partner.Contacts.Add(newPartnerContact);

                    } while (reader.Read()); //конец цикла чтения данных из БД

                    return true;
                }
            }

            catch (Exception ex)
            {
                // Any failure, from opening the connection to converting a column, is logged at
                // Information level and swallowed, and control falls through to return false.
                AppLogs.MessageLog(ex, "Method [PartnerContact.GetAllBase]", ELogStatus.Information, false, true);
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
                    textSQL = "INSERT INTO partnerscontacts (partnerid, name, phone, email, position, note) VALUES (:PartnerID, :Name, :Phone, :Email, :Position, :Note)";
                }
                else
                {
                    textSQL = "INSERT INTO [PartnersContacts] ([PartnerID], [Name], [Phone], [Email], [Position], [Note]) VALUES (@PartnerID, @Name, @Phone, @Email, @Position, @Note)";
                }
                
                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(textSQL, CommandType.Text))
                {
                    // AddParameter returns the command, so the calls chain; each name matches a
                    // placeholder in both SQL texts, minus its prefix.
                    command
                        .AddParameter("PartnerID", this.PartnerID)
                        .AddParameter("Name", this.Name)
                        .AddParameter("Phone", this.Phone)
                        .AddParameter("Email", this.Email)
                        .AddParameter("Position", this.Position)
                        .AddParameter("Note", this.Note);

                    // The result is the affected row count from ExecuteNonQuery of a plain INSERT,
                    // compared with zero.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [PartnerContact.AddBase]", ELogStatus.Information, false, true);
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
                    textSQL = "UPDATE partnerscontacts SET name = :Name, phone = :Phone, email = :Email, position = :Position, note = :Note WHERE id = :ID";
                }
                else
                {
                    textSQL = "UPDATE [PartnersContacts] SET [Name] = @Name, [Phone] = @Phone, [Email] = @Email, [Position] = @Position, [Note] = @Note WHERE [ID] = @ID";
                }
 
                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(textSQL, CommandType.Text))
                {
                    // ID fills the WHERE clause and the rest fill the SET list; if no row has that
                    // id, zero rows change and the method returns false without an exception.
                    command
                        .AddParameter("ID", this.ID)
                        .AddParameter("Name", this.Name)
                        .AddParameter("Phone", this.Phone)
                        .AddParameter("Email", this.Email)
                        .AddParameter("Position", this.Position)
                        .AddParameter("Note", this.Note);

                    // Same affected row count check as in AddBase.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [PartnerContact.UpdateBase]", ELogStatus.Information, false, true);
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
                    textSQL = "DELETE FROM partnerscontacts WHERE id = :ID";
                }
                else
                {
                    textSQL = "DELETE FROM [PartnersContacts] WHERE [ID] = @ID";
                }
                
                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(textSQL, CommandType.Text))
                {
                    command
                        .AddParameter("ID", this.ID);

                    // True when at least one row with this id was deleted.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [PartnerContact.RemoveBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        #endregion
    }
}
