/*
 * Holds one user record as a value struct and moves it between the database users table, the
 * shared in-memory Users collection and per-user configuration rows. GetUsers fills the collection
 * from the table. Add, Update, Remove and UpdateStatus each write one record, then keep the
 * collection and the application log in step. Card number and password are stored encrypted, and
 * the Decrypt properties convert them on read and write. BeginEdit, CancelEdit and EndEdit keep a
 * copy of the struct so edits can be rolled back, and Update logs that copy as the pre-edit
 * values. Each SQL statement comes in PostgreSQL syntax or bracketed SQL Server syntax, chosen by
 * the configured database type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Transactions;
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
    public class User_v3 : IDictionary_v2, ICloneable, INotifyPropertyChanged, IComparable
    {
        /// <summary>
        /// Table name passed to the shared Dictionarу helpers for the max-code lookup and the
        /// status update. The SQL statements in this class name the table directly, so renaming the
        /// table means changing both places.
        /// </summary>
        private const string TableName = "Users";

        /// <summary>
        /// All persisted fields live in one struct, so a single assignment copies the whole record.
        /// BeginEdit snapshots it, CancelEdit restores it, and Update reads its fields by
        /// reflection to log them. A new field here must also be added to the constructor defaults,
        /// every SQL statement, the parameter lists and the reader mapping in GetUsersBase.
        /// </summary>
        private struct DictionaryStruct
        {
            internal int id;
            internal string code;
            internal string displayName;
            internal string printName;
            internal string position;
            internal string passport;
            internal string address;
            internal string uniqueCode;
            internal string phone;
            internal string email;
            internal string cardNumber;
            internal string password;
            internal int roleId;
            internal int organizationId;
            internal int objectId;
            internal DateTime birthday;
            internal string note;
            internal int groupId;
            internal int status;
        }

        #region Свойства

        /// <summary>
        /// Live values behind every data property. The constructor fills every string field with an
        /// empty string, so none of them starts as null.
        /// </summary>
        private DictionaryStruct currentData;
        /// <summary>
        /// Snapshot taken by BeginEdit. Outside an edit span, and after EndEdit, it holds
        /// default(DictionaryStruct): null strings, zero ids and DateTime.MinValue.
        /// </summary>
        private DictionaryStruct backupData;

        /// <summary>
        /// True from BeginEdit until EndEdit or CancelEdit. Repeated BeginEdit calls are ignored
        /// while it is set, so the first snapshot is the one kept.
        /// </summary>
        private bool inTxn;

        /// <summary>
        /// Вызывается, когда необходимо оповестить клиентов о том, что свойство изменилось.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary> Id в таблице в базе данных </summary>
        public int ID
        {
            get => currentData.id;

            // Set by InsertBase from the key the insert returns and by GetUsersBase from the
            // table. It stays 0 for a user that has not been saved.
            set => currentData.id = value;
        }

        /// <summary> Код объекта </summary>
        [Display(Name = "Код")]
        public string Code
        {
            get => currentData.code;

            set => currentData.code = value;
        }

        /// <summary>
        /// Computed from Code through the ToInt extension on every read. It is never stored or
        /// written to the database.
        /// </summary>
        public int CodeNumber => Code.ToInt(true);

        /// <summary> Имя объекта на экране </summary>
        [Display(Name = "Имя")]
        public string DisplayName
        {
            get => currentData.displayName;

            // Setting the display name also overwrites the print name. PrintName therefore has to
            // be assigned after DisplayName to keep a different value, and the reader mapping in
            // GetUsersBase follows that order.
            set
            {
                currentData.displayName = value;
                currentData.printName = value;
            }
        }

        /// <summary> Имя объекта для печати </summary>
        [Display(Name = "Имя для печати")]
        public string PrintName
        {
            get => currentData.printName;

            set => currentData.printName = value;
        }

        /// <summary> Должность пользователя </summary>
        [Display(Name = "Должность")]
        public string Position
        {
            get => currentData.position;

            set => currentData.position = value;
        }

        /// <summary> Данные Паспорта </summary>
        [Display(Name = "Данные паспорта")]
        public string Passport
        {
            get => currentData.passport;

            set => currentData.passport = value;
        }

        /// <summary> Адрес пользователя </summary>
        [Display(Name = "Адрес")]
        public string Address
        {
            get => currentData.address;

            set => currentData.address = value;
        }

        /// <summary> Единый код пользователя для всех точек </summary>
        [Display(Name = "Уникальный код")]
        public string UniqueCode
        {
            get => currentData.uniqueCode;

            set => currentData.uniqueCode = value;
        }

        /// <summary> Тел. пользователя </summary>
        [Display(Name = "Телефон")]
        public string Phone
        {
            get => currentData.phone;

            set => currentData.phone = value;
        }

        /// <summary> Email </summary>
        [Display(Name = "Email")]
        public string Email
        {
            get => currentData.email;

            set => currentData.email = value;
        }

        /// <summary> Номер карты пользователя </summary>
        [Display(Name = "Номер карты для авторизации (шифрованный)")]
        public string CardNumber
        {
            get => currentData.cardNumber;

            set => currentData.cardNumber = value;
        }

        /// <summary>
        /// Works with the plain card number, while CardNumber holds the encrypted text. The setter
        /// encrypts at once, so assigning here replaces CardNumber.
        /// </summary>
        [Display(Name = "Номер карты")]
        public string CardNumberDecrypt
        {
            get
            {
                try
                {
                    // Every Encrypt and Decrypt call in this class passes the same fixed
                    // arguments. Changing them in one call makes values written by the others
                    // unreadable. When Decrypt throws, for example on text that is not in
                    // encrypted form, the stored value is returned unchanged instead of failing
                    // the read.
                    return Crypto.Decrypt(CardNumber, "<PASS_PHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR>", 256);
                }
                catch
                {
                    return CardNumber;
                }
            }

            set => CardNumber = Crypto.Encrypt(value, "<PASS_PHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR>", 256);
        }

        /// <summary> Пароль пользователя </summary>
        [Display(Name = "Пароль (шифрованный)")]
        public string Password
        {
            get => currentData.password;

            set => currentData.password = value;
        }

        /// <summary> Пароль пользователя </summary>
        [Display(Name = "Пароль")]
        public string PasswordDecrypt
        {
            get
            {
                try
                {
                    // Same fallback as the card number: if the stored password cannot be
                    // decrypted, the getter returns it unchanged.
                    return Crypto.Decrypt(Password, "<PASS_PHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR>", 256);
                }
                catch
                {
                    return Password;
                }
            }
            set => Password = Crypto.Encrypt(value, "<PASS_PHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR>", 256);
        }

        /// <summary> ID Роли пользовтеля </summary>
        [Display(Name = "ID роли пользователя")]
        public int RoleID
        {
            get => currentData.roleId;

            set => currentData.roleId = value;
        }

        /// <summary>
        /// Plain cast, so every RoleID converts even without a matching enum member. RoleName then
        /// shows the number; for example, RoleID 99 gives "99".
        /// </summary>
        public ERoleName Role => (ERoleName)RoleID;

        /// <summary> Права пользователя </summary>
        [Display(Name = "Права")]
        public string RoleName => Role.ToString();

        /// <summary> ID Юр. лица из таблицы организаций который привязан к пользователю </summary>
        public int OrganizationID
        {
            get => currentData.organizationId;

            set => currentData.organizationId = value;
        }

        /// <summary> 
        /// ID объекта для данного пользователя. С получением пользователю необходимо получить объект с соответствующим значением.
        /// </summary>
        public int ObjectID
        {
            get => currentData.objectId;

            set => currentData.objectId = value;
        }

        /// <summary> Дата рождения </summary>
        [Display(Name = "Дата рождения")]
        public DateTime Birthday
        {
            get => currentData.birthday;
            set => currentData.birthday = value;
        }

        /// <summary> Примечание </summary>
        [Display(Name = "Примечание")]
        public string Note
        {
            get => currentData.note;

            set => currentData.note = value;
        }

        /// <summary> ID группы к которой принадлежит пользователь</summary>
        public int GroupID
        {
            get => currentData.groupId;

            set => currentData.groupId = value;
        }

        /// <summary> 
        /// Статус: 
        /// <para>0 - Заблокирован</para>
        /// <para>1 - Активен</para>
        /// <para>2 - Скрыть из выбора (в списке выбора не отображается. Только в справочнике)</para>
        /// </summary>
        public int Status
        {
            get => currentData.status;
            
            // Only values above 0 count as active in FindMulti. UpdateStatus writes this field
            // alone, without touching the rest of the row.
            set => currentData.status = value;
        }

        /// <summary> 
        /// Проверяет является пользователь служебным или нет. 
        /// Служебные пользователи не отображаются в таблицах и со служебными пользователями ничего сделать нельзя. 
        /// Как правило, это специальные пользователи с определенными правами, которые предназначены для выполнения определенных внутренних операций.
        /// </summary>
        public bool IsService => ID == 1;

        /// <summary> 
        /// Контрольное свойство, которое говорит было или пользователь выбран или нет.
        /// Используется при отображении справочника пользователей и выборе только определенных пользователей для работы с ними.
        /// </summary>
        public bool IsChecked { get; set; }

        #region Свойства длинны и тип

        /// <summary>
        /// ObjectID 0 returns null at once, without a search. Any other id returns the first
        /// matching entry of the shared Objects collection, or null when none matches. The lookup
        /// runs on every access, so it follows later changes to ObjectID.
        /// </summary>
        public Object_v3 Object => ObjectID == 0 ? null : TeltaRexData.Objects.FirstOrDefault(o => o.ID == ObjectID);

        /// <summary>
        /// Left null by the constructor and by GetUsersBase. SetDefaultAccess fills it from the
        /// shared configurations the first time it finds it null.
        /// </summary>
        public List<Configuration_v2> Configurations { get; set; }

        #endregion

        #endregion

        #region Методы

        /// <summary>
        /// Orders by DisplayName using string.CompareTo, which compares by the current culture. A
        /// null other sorts this instance after it (returns 1). An argument that is not an
        /// IDictionary_v2 throws InvalidCastException, and a null DisplayName on this instance
        /// throws NullReferenceException.
        /// </summary>
        public int CompareTo(object other)
        {
            if (other == null)
            {
                return 1;
            }

            return DisplayName.CompareTo(((IDictionary_v2)other).DisplayName);
        }


        /// <summary>
        /// Метод запускает открытие транзакции.
        /// Значения сбрасываются при вызове EndEdit, либо при заверщении транзакии используя CanсelEdit.
        /// </summary>
        public void BeginEdit()
        {
            // Clone copies the whole object, and reading the clone's currentData copies the struct
            // again. Later edits to this instance therefore never reach the snapshot.
            if (!inTxn) // Не в транзакции
            {
                var clonedUser = (User_v3)Clone(); // Клонируем текущего пользователя
                backupData = clonedUser.currentData; // Переходим в транзакцию
                inTxn = true; // В транзакции
            }
        }

        /// <summary>
        /// Сбрасывает транзакцию изменения свойств возвращая предыдущие свойства.
        /// </summary>
        public void CancelEdit()
        {
            // Restores the struct taken at BeginEdit in one assignment, undoing every property
            // change made since then. Outside an edit span it does nothing.
            if (inTxn) // В транзакции
            {
                currentData = backupData; // Возвращаем начальные данные
                inTxn = false; // Выходим из транзакции
            }
        }

        /// <summary>
        /// Завершает транзакцию изменения свойств.
        /// </summary>
        public void EndEdit()
        {
            // Keeps the current values and resets the snapshot. An Update that runs after this
            // logs default fields as its pre-edit data.
            if (inTxn) // В транзакции
            {
                backupData = new DictionaryStruct(); // Сбрасываем значение резервной копии
                inTxn = false; // Выходим из транзакции
            }
        }

        /// <summary>
        /// New users start with empty strings, roleId 4 (the number SetDefaultAccess handles with
        /// its restrictive values), organization 1, group 1, status 1 and a birthday of 1900-01-01.
        /// The empty strings mean CompareTo and the equality tests in FindMulti never meet null for
        /// a fresh object.
        /// </summary>
        public User_v3()
        {
            currentData = new DictionaryStruct()
            {
                id = 0,
                code = string.Empty,
                displayName = string.Empty,
                printName = string.Empty,
                position = string.Empty,
                passport = string.Empty,
                address = string.Empty,
                uniqueCode = string.Empty,
                phone = string.Empty,
                email = string.Empty,
                cardNumber = string.Empty,
                password = string.Empty,
                roleId = 4,
                organizationId = 1,
                objectId = 0,
                birthday = new DateTime(1900, 1, 1, 0, 0, 0),
                note = string.Empty,
                groupId = 1,
                status = 1
            };
        }

        /// <summary>
        /// Возвращает список операций пользователя за выбранный период времени.
        /// </summary>
        /// <param name="dateTimeStart">Дата начала периода отбора.</param>
        /// <param name="dateTimeEnd">Дата окончания периода отбора.</param>
        /// <param name="isDtStart">Устаноить ограничение на дату начала периода.</param>
        /// <param name="isDtEnd">Установить ограничение на дату окончания периода.</param>
        public List<UserLog> GetUserLog(DateTime dateTimeStart, DateTime dateTimeEnd, bool isDtStart, bool isDtEnd) => GetUserLogBase(dateTimeStart, dateTimeEnd, isDtStart, isDtEnd);

        /// <Summary>
        /// Перегрузка метода вывода свойства класса в строку.
        /// </Summary>
        public override string ToString() => DisplayName;

        ///<Summary>
        /// Получение максимального кода.
        ///</Summary>
        public string GetMaxCode() => Dictionarу.GetMaxCodeBase_v2(TableName);

        ///<Summary>
        /// Поиск первого пользователя удовлетворяющего критериям поиска(код, имя, телефон, номер карты, уникальный код).
        ///</Summary>
        public static bool FindMulti(string textSearch, out User_v3 user)
        {
            // user is set to null first, so every false return leaves it null, including the early
            // exit on blank text.
            user = null;

            if (string.IsNullOrWhiteSpace(textSearch)) // Если текст пустой
            {
                return false; // Выходим из метода
            }

            // Fields are tried in this fixed order and the first hit wins. For example, if "0005"
            // is one active user's Code and another user's Phone, the Code match is returned. Each
            // step scans the whole Users collection and skips users with Status 0 or below, so
            // blocked users are never found.
            foreach (var searchProperty in new[] {"Code", "CardNumber", "Phone", "UniqueCode", "DisplayName" })
            {
                switch (searchProperty) // В зависимости от выбранного типа поиска
                {
                    case "Code": // Поиск по коду
                        user = TeltaRexData.Users.FirstOrDefault(u => u.Status > 0 && u.Code == textSearch);
                        break;
                    case "CardNumber": // Поиск по номеру карты
                        // Compares against the decrypted card number, so every active user's card
                        // is decrypted each time the search reaches this step. Cards stored in
                        // plain text still match through the getter's fallback.
                        user = TeltaRexData.Users.FirstOrDefault(u => u.Status > 0 && u.CardNumberDecrypt == textSearch);
                        break;
                    case "Phone": // Поиск по телефону
                        user = TeltaRexData.Users.FirstOrDefault(u => u.Status > 0 && u.Phone == textSearch);
                        break;
                    case "UniqueCode": // Поиск по уникальному коду
                        user = TeltaRexData.Users.FirstOrDefault(u => u.Status > 0 && u.UniqueCode == textSearch);
                        break;
                    case "DisplayName":
                        // Exact, case-sensitive equality with the display name. This step is
                        // reached only when no earlier field matched.
                        user = TeltaRexData.Users.FirstOrDefault(u => u.Status > 0 && u.DisplayName == textSearch);
                        break;
                }

                if (user != null) // Если пользователь найден
                {
                    return true; // Выходим из метода
                }
            }

            return false; // Возвращаем результат работы метода
        }

        /// <summary>
        /// Очищает уникальные данные пользователя при создании его копии.
        /// </summary>
        public void Copy()
        {
            // Clears the fields that identify a user, so a copy does not carry the source's code,
            // card or password. ID is left as it is; Add later overwrites it with the key the
            // insert returns and, since Code is now empty, assigns GetMaxCode's value.
            Code = string.Empty;
            UniqueCode = string.Empty;
            CardNumber = string.Empty;
            Password = string.Empty;
        }

        public static bool GetUsers()
        {
            // The loading logic is an instance method, so a throwaway instance is created only to
            // call it. The loaded users go into the shared Users collection, and the result is
            // true only when at least one row was read.
            var user = new User_v3();

            return user.GetUsersBase();
        }

        /// <summary>
        /// Returns the cached instance with the same ID, or this object when the collection has
        /// none. That is the case, for example, for a new user that has not yet been added.
        /// </summary>
        public User_v3 GetUser() => TeltaRexData.Users.FirstOrDefault(t => t.ID == ID) ?? this;

        /// <summary>
        /// Добавляет пользователя в справочник и в таблицу Users и Configurations.
        /// </summary>
        public bool Add()
        {
            // A blank or whitespace-only Code is replaced by GetMaxCode's result before the
            // insert.
            Code = string.IsNullOrWhiteSpace(Code) ? GetMaxCode() : Code;
            // Round trip through the decrypting getter: an already encrypted value is decrypted
            // and encrypted again, while text the decryptor rejects, such as a card number typed
            // in plain, is encrypted as it is. Either way, the field holds Encrypt output before
            // the insert.
            CardNumber = Crypto.Encrypt(CardNumberDecrypt, "<PASS_PHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR>", 256);
            Password = Crypto.Encrypt(PasswordDecrypt, "<PASS_PHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR>", 256);

            // InsertBase sets ID from the new row. If it fails, the user is neither given
            // configuration rows nor added to the collection.
            if (!InsertBase())
            {
                AppLogs.MessageLog(Lang.СозданиеПользователяЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных, ELogStatus.Warning, true);

                return false;
            }

            // Must come after InsertBase, because the configuration rows are keyed by the ID it
            // assigns. It returns nothing, so Add's result reflects only the insert.
            InsertConfigurationBase();

            TeltaRexData.Users.Add(this);

            ApplicationLog.AddRecord(string.Format(Lang.СозданПользователь, DisplayName), ELogStatus.Information, "TeltaRex Commerce");

            return true;
        }

        /// <summary>
        /// Обновляет данные(справочник и таблица Users) о пользователе.
        /// </summary>
        public bool Update()
        {
            // Same re-encryption as in Add, so values set in plain text through CardNumber or
            // Password are encrypted before they are written.
            CardNumber = Crypto.Encrypt(CardNumberDecrypt, "<PASS_PHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR>", 256);
            Password = Crypto.Encrypt(PasswordDecrypt, "<PASS_PHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR>", 256);

            // A false result, including zero rows matched for this ID, returns before anything is
            // logged.
            if (!UpdateBase())
            {
                AppLogs.MessageLog(Lang.ОбновлениеДанныхПользователяЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных, ELogStatus.Warning, true);

                return false;
            }

            var builder = new System.Text.StringBuilder();

            builder.AppendLine(Lang.ДанныеДоРедакции);

            // Walks the snapshot's fields by reflection to log the values from before the edit.
            // The struct is boxed for GetType and for each GetValue call, which only reads. These
            // values are the BeginEdit snapshot only when Update runs between BeginEdit and
            // EndEdit; otherwise they are default fields.
            foreach (var fieldInfo in ((object)backupData).GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
            {
                // The card number and password fields are left out of the log entry.
                if (fieldInfo.Name == nameof(DictionaryStruct.password) || fieldInfo.Name == nameof(DictionaryStruct.cardNumber))
                {
                    continue;
                }

                // Each remaining field becomes one line in the form code: "00012", using the
                // struct's field name and the value's ToString. A null string value produces empty
                // quotes.
                builder.Append(fieldInfo.Name);
                builder.Append(": \"");
                builder.Append(fieldInfo.GetValue((object)backupData)?.ToString());
                builder.AppendLine("\" ");
            }

            // Writes two records: a headline with the current display name, then the dump of
            // pre-edit fields.
            ApplicationLog.AddRecord(string.Format(Lang.РедакцияПользователя, DisplayName), ELogStatus.Information, "TeltaRex Commerce");
            ApplicationLog.AddRecord(builder.ToString(), ELogStatus.Information, "TeltaRex Commerce");

            return true;
        }

        /// <summary>
        /// Обновляет статус в таблице Users.
        /// </summary>
        public bool UpdateStatus() => Dictionarу.UpdateStatusBase_v2(TableName, ID, Status);

        /// <summary>
        /// Удаление пользователя из таблицы Users и из справочника.
        /// </summary>
        public bool Remove()
        {
            // These guards run before any database work. The service user (ID 1) and the user held
            // in CurrentSettings_v2.ActiveUser are never deleted.
            if (IsService) // Если пользователь служебный
            {
                AppLogs.MessageLog(Lang.НельзяУдалитьСлужебногоПользователя, ELogStatus.Information, true);

                return false;
            }

            if (CurrentSettings_v2.ActiveUser.ID == ID) // Если пользователь активный
            {
                AppLogs.MessageLog(Lang.НельзяУдалитьАктивногоПользователя, ELogStatus.Information, true);

                return false;
            }

            // When the user is still referenced, RemoveBase deletes nothing and returns false,
            // which is reported here with the linked-user message. A database error also ends up
            // here, after RemoveBase has logged it.
            if (!RemoveBase())
            {
                AppLogs.MessageLog(Lang.НельзяУдалитьТекущегоПользователяТакКакОнаПривязанКОрганизацииИлиУчаствуетВОперациях, ELogStatus.Warning, true);

                return false;
            }

            // Removes the user from both the collection and its OriginalList, matching
            // GetUsersBase, which clears both before it reloads.
            TeltaRexData.Users.Remove(this);
            TeltaRexData.Users.OriginalList.Remove(this);

            ApplicationLog.AddRecord(string.Format(Lang.ПользовательУдален, DisplayName), ELogStatus.Information, "TeltaRex Commerce");

            return true;
        }

        /// <summary>
        /// Метод создает полную копию пользователя. при копии не происходит перевод свойств в транзакцию.
        /// </summary>
        public object Clone() => MemberwiseClone() as User_v3;

        /// <summary>
        /// Вызывает событие PropertyChanged для отображения на экране изменения свойств.
        /// </summary>
        /// <param name="propertyName">Имя свойства которое подверглось изменению.</param>
        protected void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Получение пользователей из таблицы Users в справочник.
        /// </summary>
        private bool GetUsersBase()
        {
            try
            {
                // Loads every row of the users table without a filter, so blocked and hidden users
                // are cached too. Callers filter them later, as FindMulti does with its Status
                // check.
                const string commandText = "SELECT id, code, displayname, printname, position, passport, address, uniquecode, phone, email, cardnumber, note, password, roleid, " + 
                                                     "(SELECT rolename FROM rolesusers WHERE id = users.roleid) AS rolename, groupid, organizationid, objectid, " + 
                                                     "COALESCE((SELECT displayname FROM objects WHERE id = users.objectid), 'Все') AS objectname, " + 
                                                     "COALESCE((SELECT docprefix FROM objects WHERE id = users.objectid), 'K01') AS docprefix, birthday, status FROM users";

                using (var queryProvider = new QueryProvider())
                {
                    using (IDbCommand command = queryProvider.CreateCommand(commandText))
                    {
                        var reader = command.ExecuteReader(); // Создаем читателя данных

                        // An empty table returns false before the collection is cleared, so the
                        // users loaded earlier stay in memory.
                        if (!reader.Read()) // Если нет записей
                        {
                            return false; // Выходим из метода
                        }

                        // Column ordinals are looked up once, after the first row is known to
                        // exist, and reused for every row.
                        int indexID = reader.GetOrdinal("ID");
                        int indexCode = reader.GetOrdinal("Code");
                        int indexDisplayName = reader.GetOrdinal("DisplayName");
                        int indexPrintName = reader.GetOrdinal("PrintName");
                        int indexPosition = reader.GetOrdinal("Position");
                        int indexPassport = reader.GetOrdinal("Passport");
                        int indexAddress = reader.GetOrdinal("Address");
                        int indexUniqueCode = reader.GetOrdinal("UniqueCode");
                        int indexPhone = reader.GetOrdinal("Phone");
                        int indexEmail = reader.GetOrdinal("Email");
                        int indexCardNumber = reader.GetOrdinal("CardNumber");
                        int indexPassword = reader.GetOrdinal("Password");
                        int indexRoleID = reader.GetOrdinal("RoleID");
                        int indexOrganizationID = reader.GetOrdinal("OrganizationID");
                        int indexObjectID = reader.GetOrdinal("ObjectID");
                        int indexBirthday = reader.GetOrdinal("Birthday");
                        int indexNote = reader.GetOrdinal("Note");
                        int indexGroupID = reader.GetOrdinal("GroupID");
                        int indexStatus = reader.GetOrdinal("Status");

                        // The collection and its OriginalList are both cleared, so a reload
                        // replaces the cached users instead of appending to them.
                        TeltaRexData.Users.Clear();
                        TeltaRexData.Users.OriginalList.Clear();

                        do // Пока есть записи в БД
                        {
                            // Only Passport is checked for DBNull. A NULL in any other text column
                            // makes GetString throw, and the catch turns that into a logged false.
                            // DisplayName is assigned before PrintName because the DisplayName
                            // setter overwrites the print name.
                            var user = new User_v3
                            {
                                ID = reader.GetInt32(indexID),
                                Code = reader.GetString(indexCode),
                                DisplayName = reader.GetString(indexDisplayName),
                                PrintName = reader.GetString(indexPrintName),
                                Position = reader.GetString(indexPosition),
                                Passport = reader.IsDBNull(indexPassport) ? string.Empty : reader.GetString(indexPassport),
                                Address = reader.GetString(indexAddress),
                                UniqueCode = reader.GetString(indexUniqueCode),
                                Phone = reader.GetString(indexPhone),
                                Email = reader.GetString(indexEmail),
                                CardNumber = reader.GetString(indexCardNumber),
                                Password = reader.GetString(indexPassword),
                                RoleID = reader.GetInt32(indexRoleID),
                                OrganizationID = reader.GetInt32(indexOrganizationID),
                                ObjectID = reader.GetInt32(indexObjectID),
                                Birthday = reader.GetDateTime(indexBirthday),
                                Note = reader.GetString(indexNote),
                                GroupID = reader.GetInt32(indexGroupID),
                                Status = reader.GetInt32(indexStatus)
                            };

                            TeltaRexData.Users.Add(user);

                        } while (reader.Read());

                        // True here means at least one row was loaded into the collection.
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method User_v3.GetUsersBase");

                return false;
            }
        }

        /// <summary>
        /// Добавляет пользователя в таблицу Users в базе данных.
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                var commandText = string.Empty;

                // DatabaseType picks the dialect. PostgreSQL uses colon parameters and RETURNING
                // id; any other value uses bracketed SQL Server syntax with SELECT
                // SCOPE_IDENTITY(). Both make ExecuteScalar return the new key.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    commandText = "INSERT INTO users (code, displayname, printname, position, passport, address, uniquecode, phone, email, cardnumber, note, password, roleid, groupid, organizationid, objectid, birthday, status) VALUES (:code, :displayname, :printname, :position, :passport, :address, :uniquecode, :phone, :email, :cardnumber, :note, :password, :roleid, :groupid, :organizationid, :objectid, :birthday, :status) RETURNING id";
                }
                else
                {
                    commandText = "INSERT INTO [Users] ([Code], [DisplayName], [PrintName], [Position], [Passport], [Address], [UniqueCode], [Phone], [Email], [CardNumber], [Note], [Password], [RoleID], [GroupID], [OrganizationID], [ObjectID], [Birthday], [Status]) VALUES(@Code, @DisplayName, @PrintName, @Position, @Passport, @Address, @UniqueCode, @Phone, @Email, @CardNumber, @Note, @Password, @RoleID, @GroupID, @OrganizationID, @ObjectID, @Birthday, @Status) SELECT SCOPE_IDENTITY()";
                }

                using (var queryProvider = new QueryProvider())
                {
                    using (IDbCommand command = queryProvider.CreateCommand(commandText, CommandType.Text, 120))
                    {
                        command.AddParameter("Code", Code);
                        command.AddParameter("DisplayName", DisplayName);
                        command.AddParameter("PrintName", PrintName);
                        command.AddParameter("Position", Position);
                        command.AddParameter("Passport", Passport);
                        command.AddParameter("Address", Address);
                        command.AddParameter("UniqueCode", UniqueCode);
                        command.AddParameter("Phone", Phone);
                        command.AddParameter("Email", Email);
                        command.AddParameter("CardNumber", CardNumber);
                        command.AddParameter("Note", Note);
                        command.AddParameter("Password", Password);
                        command.AddParameter("RoleID", RoleID);
                        command.AddParameter("GroupID", GroupID);
                        command.AddParameter("OrganizationID", OrganizationID);
                        command.AddParameter("ObjectID", ObjectID);
                        command.AddParameter("Birthday", Birthday);
                        command.AddParameter("Status", Status);

                        // The returned key becomes this object's ID. A result that converts to 0
                        // or less makes the method report failure.
                        ID = command.ExecuteScalar().ToInt(); // Получаем ID добавленной записи

                        return ID > 0;
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [User.InsertBase]");

                return false;
            }
        }

        /// <summary>
        /// Обновление записи в базе данных в таблице Users.
        /// </summary>
        private bool UpdateBase()
        {
            try
            {
                var commandText = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    commandText = "UPDATE users SET code = :Code, displayname = :DisplayName, printname = :PrintName, position = :Position, passport = :Passport, address = :Address, uniquecode = :UniqueCode, phone = :Phone, email = :Email, cardnumber = :CardNumber, note = :Note, password = :Password, roleid = :RoleID, groupid = :GroupID, organizationid = :OrganizationID, objectid = :ObjectID, birthday = :Birthday, status = :Status WHERE id = :ID";
                }
                else
                {
                    commandText = "UPDATE [dbo].[Users] SET [Code] = @Code, [DisplayName] = @DisplayName, [PrintName] = @PrintName, [Position] = @Position, [Passport] = @Passport, [Address] = @Address, [UniqueCode] = @UniqueCode, [Phone] = @Phone, [Email] = @Email, [CardNumber] = @CardNumber, [Note] = @Note, [Password] = @Password, [RoleID] = @RoleID, [GroupID] = @GroupID, [OrganizationID] = @OrganizationID, [ObjectID] = @ObjectID, [Birthday] = @Birthday, [Status] = @Status WHERE [ID] = @ID";
                }

                using (var queryProvider = new QueryProvider())
                {
                    using (IDbCommand command = queryProvider.CreateCommand(commandText, CommandType.Text, 120))
                    {
                        // ID is bound only for the WHERE clause. Every other column is rewritten
                        // from the current values, so the update replaces the whole row.
                        command.AddParameter("ID", ID);
                        command.AddParameter("Code", Code);
                        command.AddParameter("DisplayName", DisplayName);
                        command.AddParameter("PrintName", PrintName);
                        command.AddParameter("Position", Position);
                        command.AddParameter("Passport", Passport);
                        command.AddParameter("Address", Address);
                        command.AddParameter("UniqueCode", UniqueCode);
                        command.AddParameter("Phone", Phone);
                        command.AddParameter("Email", Email);
                        command.AddParameter("CardNumber", CardNumber);
                        command.AddParameter("Note", Note);
                        command.AddParameter("Password", Password);
                        command.AddParameter("RoleID", RoleID);
                        command.AddParameter("GroupID", GroupID);
                        command.AddParameter("OrganizationID", OrganizationID);
                        command.AddParameter("ObjectID", ObjectID);
                        command.AddParameter("Birthday", Birthday);
                        command.AddParameter("Status", Status);

                        // More than zero rows affected means the ID existed. An unknown ID returns
                        // false without an exception.
                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method User_v3.UpdateBase");

                return false;
            }

        }

        /// <summary>
        /// Удаление записи в базе данных в таблице Users.
        /// После выполнения удаления в базе данных нужно удалить эту запись из справочника.
        /// </summary>
        private bool RemoveBase()
        {
            try
            {
                var commandText = string.Empty;

                // The row is deleted only when no organization names the user as director or
                // accountant and no operation lists the user as creator or employee. Otherwise
                // zero rows are affected and the method returns false, which Remove reports as a
                // linked user.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    commandText = "DELETE FROM users u WHERE u.id = :UserID AND NOT EXISTS (SELECT 1 FROM organizations o WHERE o.directorid = u.id) AND NOT EXISTS (SELECT 1 FROM organizations o WHERE o.accountantid = u.id) AND NOT EXISTS (SELECT 1 FROM operations op WHERE op.createduserid = u.id AND op.createduserid = :UserID) AND NOT EXISTS (SELECT 1 FROM operations op WHERE op.employeeid = u.id AND op.employeeid = :UserID)";
                }
                else
                {
                    commandText = "DELETE FROM [Users] WHERE [ID] = @UserID AND [ID] NOT IN (SELECT [DirectorID] FROM [Organizations]) AND [ID] NOT IN (SELECT [AccountantID] FROM [Organizations]) AND [ID] NOT IN (SELECT DISTINCT [CreatedUserID] FROM [Operations] WHERE [CreatedUserID] = @UserID) AND [ID] NOT IN (SELECT DISTINCT [EmployeeID] FROM [Operations] WHERE [EmployeeID] = @UserID)";
                }

                using (var queryProvider = new QueryProvider())
                {
                    using (IDbCommand command = queryProvider.CreateCommand(commandText))
                    {
                        command.AddParameter("UserID", ID);

                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [User_v3.RemoveBase]");

                return false;
            }
        }

        /// <summary>
        /// Добавляет пользователя в таблицу Configurations в базе данных: только недостающие ключи,
        /// сохранённые значения не меняются.
        /// </summary>
        public void InsertConfigurationBase()
        {
            // Users with the role Консультант get no configuration rows at all.
            if (Role == ERoleName.Консультант) // Если роль пользователя является Консультант
            {
                return; // Выходим из метода
            }

            //Общие права
            Configuration_v2.AddUpdate("DialogQuestionPartner", true.ToString(), ID, true);
            // These keys are written for every configured role with the same default. Each call
            // passes this user's ID, so ID must already hold the database key.
            Configuration_v2.AddUpdate("DialogQuestionCreatePartner", false.ToString(), ID, true);
            Configuration_v2.AddUpdate("DialogQuestionGood", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("DialogQuestionCreateGood", false.ToString(), ID, true);
            Configuration_v2.AddUpdate("tsmiDocuments", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("tsmiReportManager", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("tsmiGoods", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("tsmiPartners", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("tsmiObjects", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("tsmiOrganizations", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("tsmiUsers", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("tsmiOperations", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("ShutdownPC", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("MinQuantityChanged", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("FrontSearchPanel", false.ToString(), ID, true);
            Configuration_v2.AddUpdate("EDOAccessSignNoPurchase", false.ToString(), ID, true);
            Configuration_v2.AddUpdate("Prepayment100", false.ToString(), ID, true);
            Configuration_v2.AddUpdate("ShippedWork", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("DeliveryWork", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("FullInventory", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("CreateDocCopyInOperation", false.ToString(), ID, true);
            Configuration_v2.AddUpdate("CreateDocCopyInManager", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("OpenDeferReceipts", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("ImportExcelType", 0.ToString(), ID, true);
            Configuration_v2.AddUpdate("SetsWork", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("PrintDraft", false.ToString(), ID, true);
            Configuration_v2.AddUpdate("SaveDraftDocument", false.ToString(), ID, true);
            Configuration_v2.AddUpdate("ReceiptExpense", false.ToString(), ID, true);

            // Общие права Управляющий и Руководитель
            if (RoleID == (int)ERoleName.Оператор)
            {
                // Оператор gets the restrictive set: the editing, price, refund and
                // database-switch keys are false, while the hide-quantity, hide-cost and
                // order-display keys are true.
                Configuration_v2.AddUpdate("tsmiChangeDatabase", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("ChangePrice", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("HideRealQuantity", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("HideGoodPriceIn", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("ChangeGood", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("AccessReportX", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("RefundClient", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("NotPay", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("NotFiscalPrint", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("OfflinePOS", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("ChangeObject", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("ChangeGroupPositionInShop", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("DisplayOrders", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("GoodsStopList", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("ChangeDateDoc", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("CalcPrice", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("AccessStartScreen", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("ChangePrepayment", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("MassChangeDictionaries", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("WriteOffCertificateBalance", false.ToString(), ID, true);
            }
            else
            {
                // Among the other roles, only Поддержка and Собственник may reorder shop groups
                // and mass-edit dictionaries.
                if (RoleID == (int)ERoleName.Поддержка || RoleID == (int)ERoleName.Собственник)
                {
                    Configuration_v2.AddUpdate("ChangeGroupPositionInShop", true.ToString(), ID, true);
                    Configuration_v2.AddUpdate("MassChangeDictionaries", true.ToString(), ID, true);
                }
                else
                {
                    Configuration_v2.AddUpdate("ChangeGroupPositionInShop", false.ToString(), ID, true);
                    Configuration_v2.AddUpdate("MassChangeDictionaries", false.ToString(), ID, true);
                }

                // The rest of this branch is the same for every non-operator role and reverses the
                // operator values, for example ChangePrice "True" and HideRealQuantity "False".
                Configuration_v2.AddUpdate("tsmiChangeDatabase", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("ChangePrice", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("HideRealQuantity", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("HideGoodPriceIn", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("ChangeGood", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("AccessReportX", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("RefundClient", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("NotPay", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("NotFiscalPrint", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("OfflinePOS", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("ChangeObject", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("DisplayOrders", false.ToString(), ID, true);
                Configuration_v2.AddUpdate("GoodsStopList", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("ChangeDateDoc", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("CalcPrice", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("AccessStartScreen", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("ChangePrepayment", true.ToString(), ID, true);
                Configuration_v2.AddUpdate("WriteOffCertificateBalance", true.ToString(), ID, true);
            }

            //Настройки для пользователя
            Configuration_v2.AddUpdate("NotClose", "0", ID, true);
            // Per-user front-end settings, the same for every configured role. Values are strings:
            // bool.ToString gives "True" or "False", and 1.ToString() gives "1".
            Configuration_v2.AddUpdate("SaveChangePriceInBase", "0", ID, true);
            Configuration_v2.AddUpdate("ClearOperation", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("DeleteRow", 1.ToString(), ID, true);
            Configuration_v2.AddUpdate("ChangePartner", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("ChangePartnerFront", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("AccessDeviceManager", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("AccessReportZ", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("UserMaxDiscount", "100", ID, true);
            Configuration_v2.AddUpdate("EnterWithPC", "", ID, true);
            Configuration_v2.AddUpdate("PayBank", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("PayCard", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("PayCredit", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("PayAvans", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("PayCert", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("Prepay", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("PrintFP", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("OpenBottle", false.ToString(), ID, true);
            Configuration_v2.AddUpdate("DiscountReceipt", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("ChangeBonuses", true.ToString(), ID, true);
            Configuration_v2.AddUpdate("ServicePrintRestaurant", 1.ToString(), ID, true);
            Configuration_v2.AddUpdate("DocumentManagerFront", 1.ToString(), ID, true);
            Configuration_v2.AddUpdate("GoodReceiptFront", 1.ToString(), ID, true);
            Configuration_v2.AddUpdate("ReportsFront", 1.ToString(), ID, true);
            Configuration_v2.AddUpdate("EmployeeFront", 1.ToString(), ID, true);
            Configuration_v2.AddUpdate("StatusPreReceipt", 1.ToString(), ID, true);
            Configuration_v2.AddUpdate("StatusCancelOrder", 1.ToString(), ID, true);
            Configuration_v2.AddUpdate("ChangeQuantity", 1.ToString(), ID, true);
            Configuration_v2.AddUpdate("AddUsedMark", 1.ToString(), ID, true);
            Configuration_v2.AddUpdate("ManualEditNoteDeletePosition", false.ToString(), ID, true);
            Configuration_v2.AddUpdate("MultiCardPay", false.ToString(), ID, true);
        }

        /// <summary>
        /// Устанавливает права доступа в зависимости от роли (Управляющий, Руководитель и т.п.).
        /// </summary>
        public void SetDefaultAccess()
        {
            // Uses the list already attached when there is one. Otherwise it takes this user's
            // rows from the shared configurations and keeps them for later calls. Only those rows
            // are changed, in memory, and no row is created for a missing key.
            Configurations = Configurations ?? TeltaRexData.Configurations.Where(c => c.UserID == ID).ToList();

            var userRole = RoleID;

            foreach (var configuration in Configurations)
            {
                // Every row is flagged as changed, even when its value stays the same or its key
                // is not handled below.
                configuration.IsChange = true;

                // Keys in the first groups get a fixed value for every role. All other keys fall
                // through to default, where the value depends on RoleID.
                switch (configuration.KeyName)
                {
                    case "DialogQuestionPartner":
                    case "DialogQuestionCreatePartner":
                    case "DialogQuestionGood":
                    case "ChangePartnerFront":
                    case "MinQuantityChanged":
                    case "ClearOperation":
                    case "DeleteRow":
                    case "PayCredit":
                    case "ChangePartner":
                    case "AccessReportZ":
                    case "ChangeBonuses":
                    case "FullInventory":
                    case "AccessDeviceManager":
                    case "PayCard":
                    case "PayBank":
                    case "PayCert":
                    case "PrintFP":
                    case "PayAvans":
                    case "SetsWork":
                    case "DiscountReceipt":
                    case "ShutdownPC":
                    case "ShippedWork":
                    case "DeliveryWork":
                    case "OpenDeferReceipts":
                        // bool.ToString yields "True", the same form InsertConfigurationBase
                        // stores.
                        configuration.KeyValue = true.ToString();

                        break;

                    case "ReceiptExpense":
                    case "Prepayment100":
                    case "OpenBottle":
                    case "PrintDraft":
                    case "SaveDraftDocument":
                    case "DialogQuestionCreateGood":
                    case "FrontSearchPanel":
                    case "Prepay":
                    case "EDOAccessSignNoPurchase":
                        configuration.KeyValue = false.ToString();

                        break;

                    case "SaveChangePriceInBase":
                    case "NotClose":
                    case "ImportExcelType":
                        // These three keys are reset to "0".
                        configuration.KeyValue = 0.ToString();

                        break;

                    case "ChangeQuantity":
                    case "EmployeeFront":
                    case "AddUsedMark":
                    case "ReportsFront":
                    case "StatusCancelOrder":
                    case "GoodReceiptFront":
                    case "StatusPreReceipt":
                    case "ServicePrintRestaurant":
                    case "DocumentManagerFront":
                        configuration.KeyValue = 1.ToString();

                        break;

                    // UserMaxDiscount returns to "100", matching the default written at creation.
                    case "UserMaxDiscount":
                        configuration.KeyValue = 100.ToString();

                        break;

                    case "EnterWithPC":
                        configuration.KeyValue = string.Empty;

                        break;

                    default:

                        // Role number 4 gets the restrictive values. Keys it does not list, such
                        // as CreateDocCopyInManager, keep whatever they held.
                        if (userRole == 4)
                        {
                            switch (configuration.KeyName)
                            {
                                case "tsmiChangeDatabase":
                                case "ChangePrice":
                                case "ChangeGood":
                                case "OfflinePOS":
                                case "ChangeObject":
                                case "RefundClient":
                                case "AccessReportX":
                                case "GoodsStopList":
                                case "ChangeDateDoc":
                                case "NotPay":
                                case "NotFiscalPrint":
                                case "ChangeGroupPositionInShop":
                                case "MassChangeDictionaries":
                                case "CalcPrice":
                                case "AccessStartScreen":
                                case "WriteOffCertificateBalance":
                                    configuration.KeyValue = false.ToString();
                                    break;
                                case "DisplayOrders":
                                case "HideRealQuantity":
                                case "HideGoodPriceIn":
                                    configuration.KeyValue = true.ToString();
                                    break;                                
                            }
                        }
                        else
                        { 
                            switch (configuration.KeyName)
                            {
                                case "ChangeGroupPositionInShop":
                                case "MassChangeDictionaries":
                                    // For example, RoleID 2 sets MassChangeDictionaries to "True",
                                    // and RoleID 3 sets it to "False".
                                    if (userRole == 1 || userRole == 2)
                                    {
                                        configuration.KeyValue = true.ToString();
                                    }
                                    else
                                    {
                                        configuration.KeyValue = false.ToString();
                                    }
                                    break;
                                // CreateDocCopyInManager is reset only in this branch, for roles
                                // other than 4.
                                case "CreateDocCopyInManager":
                                case "tsmiChangeDatabase":
                                case "ChangePrice":
                                case "ChangeGood":
                                case "OfflinePOS":
                                case "ChangeObject":
                                case "RefundClient":
                                case "AccessReportX":
                                case "GoodsStopList":
                                case "ChangeDateDoc":
                                case "NotPay":
                                case "NotFiscalPrint":
                                case "CalcPrice":
                                case "AccessStartScreen":
                                case "WriteOffCertificateBalance":
                                    configuration.KeyValue = true.ToString();
                                    break;

                                // For roles other than 4, these keys, including
                                // ManualEditNoteDeletePosition and CreateDocCopyInOperation, go
                                // back to "False".
                                case "DisplayOrders":
                                case "HideRealQuantity":
                                case "HideGoodPriceIn":
                                case "ManualEditNoteDeletePosition":
                                case "CreateDocCopyInOperation":
                                    configuration.KeyValue = false.ToString();
                                    break;
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Возвращает список операций пользователя за выбранный период времени.
        /// </summary>
        private List<UserLog> GetUserLogBase(DateTime dateTimeStart, DateTime dateTimeEnd, bool isDtStart, bool isDtEnd)
        {
            try
            {
                var userLogs = new List<UserLog>();

                var additionalCondition = string.Empty;
                var additionalCondition2 = string.Empty;
                
                var commandText = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Each date bound is added only when its flag is set. With isDtStart true and
                    // isDtEnd false, the filter is the user id plus userrealtime >= dateTimeStart.
                    // Results come newest first.
                    additionalCondition = isDtStart ? " AND userrealtime >= :dateTimeStart" : string.Empty;
                    additionalCondition2 = isDtEnd ? "  AND userrealtime <= :dateTimeEnd " : string.Empty;
                    commandText = $"SELECT userrealtime AS date, message AS log, machinename FROM applicationlog WHERE userid = :UserID {additionalCondition} {additionalCondition2} ORDER BY userrealtime DESC";
                }
                else
                {
                    additionalCondition = isDtStart ? " AND UserRealTime >= @dateTimeStart" : string.Empty;
                    additionalCondition2 = isDtEnd ? "  AND UserRealTime <= @dateTimeEnd " : string.Empty;
                    commandText = $"SELECT [UserRealTime] AS [Date], [Message] AS [Log],  [MachineName] AS [MachineName]  FROM [ApplicationLog]  WHERE [UserID] = @UserID {additionalCondition} {additionalCondition2} ORDER BY [UserRealTime] desc";
                }
                
                using (var queryProvider = new QueryProvider())
                {
                    using (IDbCommand command = queryProvider.CreateCommand(commandText))
                    {
                        command.AddParameter("UserID", ID);
                        // Both date parameters are bound even when their condition is absent from
                        // the query text.
                        command.AddParameter("dateTimeStart", dateTimeStart);
                        command.AddParameter("dateTimeEnd", dateTimeEnd);

                        IDataReader reader = command.ExecuteReader();

                        // No matching rows gives an empty list; only an exception returns null.
                        // Callers must handle both cases.
                        if (!reader.Read())
                        {
                            return userLogs;
                        }

                        do
                        {
                            // Date goes through Convert.ToDateTime and the text columns through
                            // ToString. A NULL Date throws, which ends in the catch and a null
                            // result.
                            var userLog = new UserLog()
                            {
                                Log = reader["Log"].ToString(),
                                Date = Convert.ToDateTime(reader["Date"]),
                                MachineName = reader["MachineName"].ToString()
                            };

                            userLogs.Add(userLog);
                        }
                        while (reader.Read());

                        return userLogs;
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [User_v3.GetUserLogBase]");

                return null;
            }
        }


        #endregion
    }
}
