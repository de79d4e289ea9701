/*
 * Models one record of the "Objects" table and keeps the shared in-memory list
 * TeltaRexData.Objects in step with the database. All column values live in one private struct, so
 * a whole record can be saved or restored with a single assignment: BeginEdit saves a snapshot,
 * CancelEdit restores it, and Update writes the snapshot to the application log as the values
 * before the edit. GetObjects replaces the shared list with every row from the table, FindMulti
 * searches that list, and Add and Remove change the list only after their SQL succeeds. Each SQL
 * method builds PostgreSQL text (colon parameters, lowercase names) or bracketed text with @
 * parameters, depending on CurrentSettings_v2.DatabaseType.
 */
using LormeVan.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Класс объектов предприятия
    /// </summary>
    public class Object_v3 : IDictionary_v2, ICloneable, INotifyPropertyChanged, IComparable
    {
        /// <summary>
        /// Имя таблицы в базе данных
        /// </summary>
        private const string TableName = "Objects";

        /// <summary>
        /// Событие изменения свойства класса
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Объявление поля для элемента справочника "Объекты"
        /// </summary>
        private DictionaryStruct currentData;

        /// <summary>
        /// Объявление поля для копии элемента справочника "Объекты"
        /// </summary>
        private DictionaryStruct backupData;

        /// <summary>
        /// Объявление поля флага транзакции в базе данных 
        /// </summary>
        private bool inTxn;

        /// <summary>
        /// Структура объекта СИПР
        /// </summary>
        private struct DictionaryStruct
        {
            /// <summary>
            /// Because the struct is a value type, assigning currentData to backupData copies every
            /// field, and strings are immutable. Later setter calls on currentData therefore cannot
            /// change a saved snapshot.
            /// </summary>
            internal int id;
            internal string code;
            internal string displayName;
            internal string printName;
            internal string addressCode;
            internal string address;
            internal string taxNumber;
            internal string uniqueCode;
            internal string docPrefix;
            internal int organizationId;
            internal int priceGroupId;
            internal string note;
            internal int groupId;
            internal int status;
        }

        /// <summary>
        /// Возвращает или задает идентификатор объекта СИПР
        /// </summary>
        public int ID
        {
            // Zero marks a record that is not yet stored. InsertBase replaces it with the id the
            // database returns, and UpdateBase and RemoveBase use it to find the row.
            get => currentData.id;
            set => currentData.id = value;
        }

        /// <summary>
        /// Возвращает или задает код предприятия СИПР
        /// </summary>
        [Display(Name = "Код")]
        public string Code
        {
            // Add fills this field from GetMaxCode when it is blank or whitespace, so an empty
            // code never reaches the INSERT.
            get => currentData.code;
            set => currentData.code = value;
        }

        /// <summary>
        /// Получить числовой код объекта
        /// </summary>
        public int CodeNumber { get => ConvertString.ToInt(Code, true); }

        /// <summary>
        /// Возвращает или задает отображаемое имя предприятия СИПР
        /// </summary>
        [Display(Name = "Имя")]
        public string DisplayName
        {
            get => currentData.displayName;
            set
            {
                // Setting the display name also overwrites the print name. Any separate print name
                // must be assigned after DisplayName, as the row initializer in GetObjectsBase
                // does, or it is lost.
                currentData.displayName = value;
                currentData.printName = value;
            }
        }

        /// <summary>
        /// Возвращает или задает печатное имя предприятия СИПР
        /// </summary>
        [Display(Name = "Имя для печати")]
        public string PrintName
        {
            // Has its own setter so a print name that differs from the display name survives,
            // provided it is set after DisplayName.
            get => currentData.printName;
            set => currentData.printName = value;
        }

        /// <summary>
        /// Возвращает или задает код адреса предприятия СИПР
        /// </summary>
        public string AddressCode
        {
            get => currentData.addressCode;
            set => currentData.addressCode = value;
        }

        /// <summary>
        /// Возвращает или задает адрес предприятия СИПР
        /// </summary>
        [Display(Name = "Физический адрес")]
        public string Address
        {
            get => currentData.address;
            set => currentData.address = value;
        }

        /// <summary>
        /// Возвращает или задает налоговый номер предприятия СИПР
        /// </summary>
        [Display(Name = "Налоговый номер (КПП)")]
        public string TaxNumber
        {
            get => currentData.taxNumber;
            set => currentData.taxNumber = value;
        }

        /// <summary>
        /// Возвращает или задает уникальный код предприятия СИПР
        /// </summary>
        [Display(Name = "Уникальный код")]
        public string UniqueCode
        {
            get => currentData.uniqueCode;
            set => currentData.uniqueCode = value;
        }

        /// <summary>
        /// Возвращает или задает префикс документа предприятия СИПР
        /// </summary>
        [Display(Name = "Префикс документа")]
        public string DocPrefix
        {
            // The constructor fills this from GetPrefix. Add refills it when blank, and
            // IsUsingPrefix checks it by default against the operations table.
            get => currentData.docPrefix;
            set => currentData.docPrefix = value;
        }

        /// <summary>
        /// Возвращает или задает идентификатор организации
        /// </summary>
        [Display(Name = "Идентификатор организации")]
        public int OrganizationID
        {
            // New instances start with the same enum value that IsService compares against; this
            // field is written to the database as is.
            get => currentData.organizationId;
            set => currentData.organizationId = value;
        }

        /// <summary>
        /// Возвращает или задает идентификатор ценовой группы
        /// </summary>
        [Display(Name = "Идентификатор ценовой группы")]
        public int PriceGroupID
        {
            // New instances start with 2; the value is stored and loaded as a plain integer.
            get => currentData.priceGroupId;
            set => currentData.priceGroupId = value;
        }

        /// <summary>
        /// Возвращает или задает примечание об объекте предприятия СИПР
        /// </summary>
        [Display(Name = "Примечание")]
        public string Note
        {
            get => currentData.note;
            set => currentData.note = value;
        }

        /// <summary>
        /// Возвращает или задает идентификатор группы объекта предприятия СИПР
        /// </summary>
        [Display(Name = "Группа (ID)")]
        public int GroupID
        {
            // New instances start with the value of СтатусВключен, the same enum member FindMulti
            // uses as its status threshold.
            get => currentData.groupId;
            set => currentData.groupId = value;
        }

        /// <summary>
        /// Возвращает или задает статус объекта предприятия СИПР (служебный/рабочий)
        /// </summary>
        [Display(Name = "Статус")]
        public int Status
        {
            // FindMulti only returns objects whose Status is greater than СтатусВключен, so this
            // value decides whether an object can be found there.
            get => currentData.status;
            set => currentData.status = value;
        }

        public bool IsService
        {
            // True only when ID equals this enum value. Remove refuses such an object before any
            // SQL is run.
            get => ID == (int)СодержимоеСправочника.ОбъектСервис;
        }
        /// <summary>
        /// A UI-only flag. It is not part of the struct, so BeginEdit and CancelEdit do not save or
        /// restore it, and no SQL reads or writes it.
        /// </summary>
        public bool IsChecked { get; set; } = false;

        /// <summary>
        /// Проверка на наличии префикса документа объекта в операциях
        /// </summary>
        /// <param name="docPrefix">Префикса документа объекта</param>
        /// <returns>Использует ли объект данный префикс</returns>
        public bool IsUsingPrefix(string docPrefix = "")
        {
            // A null, empty or whitespace argument falls back to this object's own prefix, so
            // IsUsingPrefix() with no argument checks the current DocPrefix.
            docPrefix = string.IsNullOrWhiteSpace(docPrefix) ? DocPrefix : docPrefix;
            // Database errors inside the check come back as true, so a failed lookup is treated as
            // "in use".
            return GetUsingPrefixBase(docPrefix);
        }
        /// <summary>
        /// Сравнение данного элемента с другим элементом
        /// </summary>
        /// <param name="other">Второй элемент</param>
        /// <returns>Результат сравнения по отображаемому имени</returns>
        public int CompareTo(object other)
        {
            // A null argument sorts this instance after it. A non-null argument that does not
            // implement IDictionary_v2 makes the cast throw InvalidCastException.
            if (other == null)
            {
                return 1;
            }

            // Uses string.CompareTo, which compares culture-sensitively under the current culture,
            // so sort order follows the display names only.
            return DisplayName.CompareTo(((IDictionary_v2)other).DisplayName);
        }

        /// <summary>
        /// Объявление транзакции с резервной копией элемента справочника
        /// </summary>
        public void BeginEdit()
        {
            // The guard keeps the first snapshot when BeginEdit is called again during an edit, so
            // CancelEdit returns to the state from before the first call.
            if (!inTxn)
            {
                // Clone is a MemberwiseClone, so clone.currentData is already a separate copy of
                // the struct; only that struct is kept.
                Object_v3 clone = (Object_v3)this.Clone();
                backupData = clone.currentData;
                inTxn = true;
            }
        }

        /// <summary>
        /// Отмена транзакции с возроватом изменённых данных
        /// </summary>
        public void CancelEdit()
        {
            if (inTxn)
            {
                // One assignment restores every column at once. Fields outside the struct, such as
                // IsChecked, keep their edited values.
                currentData = backupData;
                inTxn = false;
            }
        }

        /// <summary>
        /// Завершение транзакции с сохранением изменённых данных
        /// </summary>
        public void EndEdit()
        {
            if (inTxn)
            {
                // The snapshot is reset to default: null strings and zero numbers. Update builds
                // its before-edit log from backupData, so it must run before EndEdit to record
                // real old values.
                backupData = new DictionaryStruct();
                inTxn = false;
            }
        }

        /// <summary>
        /// Инициализация класса нового объекта
        /// </summary>
        public Object_v3()
        {
            // Every column starts with an explicit value, so strings are empty rather than null
            // for a new object.
            currentData = new DictionaryStruct
            {
                id = 0,
                code = string.Empty,
                displayName = string.Empty,
                printName = string.Empty,
                addressCode = string.Empty,
                address = string.Empty,
                taxNumber = string.Empty,
                uniqueCode = string.Empty,
                docPrefix = GetPrefix(),
                organizationId = (int)СодержимоеСправочника.ОбъектСервис,
                priceGroupId = 2,
                note = string.Empty,
                groupId = (int)СодержимоеСправочника.СтатусВключен,
                status = (int)СодержимоеСправочника.ОбъектСервис
            }
            ;
        }

        /// <summary>
        /// Получает строковое представление текущего объекта
        /// </summary>
        /// <returns>Фактическое имя (DisplayName)</returns>
        public override string ToString()
        {
            return DisplayName;
        }

        /// <summary>
        /// Получение максимального кода справочника 
        /// </summary>
        /// <returns>Максимальный код справочника</returns>
        public string GetMaxCode()
        {
            return Dictionarу.GetMaxCodeBase_v2(TableName, 0);
        }

        /// <summary>
        /// Поиск объекта по коду, УИН или названию в списке загруженых объектов
        /// </summary>
        /// <param name="textSearch">Код, УИН или название поиска</param>
        /// <param name="objectDict">Найденный по текстовому запросу объект</param>
        /// <returns>True - объект найден, False - такой объект отсутствует в списке объектов</returns>
        public static bool FindMulti(string textSearch, out Object_v3 objectDict)
        {
            // objectDict ends as null when all three lookups miss, so callers get false together
            // with null.
            objectDict = null;
            // The array fixes the search order: Code first, then UniqueCode, then DisplayName. A
            // code match wins even if another object has that text as its name.
            var paramsSearch = new[] { nameof(Code), nameof(UniqueCode), nameof(DisplayName) };
            foreach (var searchBy in paramsSearch)
            {
                switch (searchBy)
                {
                    case nameof(Code):
                        // Each lookup uses exact, case-sensitive equality and skips objects whose
                        // Status is not above СтатусВключен. The first match in list order is
                        // returned.
                        objectDict = TeltaRexData.Objects.FirstOrDefault(u => u.Status > (int)СодержимоеСправочника.СтатусВключен && u.Code == textSearch);
                        break;
                    case nameof(UniqueCode):
                        objectDict = TeltaRexData.Objects.FirstOrDefault(u => u.Status > (int)СодержимоеСправочника.СтатусВключен && u.UniqueCode == textSearch);
                        break;
                    case nameof(DisplayName):
                        objectDict = TeltaRexData.Objects.FirstOrDefault(u => u.Status > (int)СодержимоеСправочника.СтатусВключен && u.DisplayName == textSearch);
                        break;
                }

                // Stops at the first field that matches, so later fields are not searched once a
                // result is found.
                if (objectDict != null)
                {
                    return true;
                }
            }

            // Reached only when no field matched in any allowed object.
            return false;
        }

        /// <summary>
        /// Копирование данных объекта в редакторе
        /// </summary>
        public void Copy()
        {
            // Clears the identifying fields so the edited data can be saved as another object. Add
            // then regenerates Code and DocPrefix because they are blank, while UniqueCode and
            // AddressCode stay empty. ID is left as is and is replaced by InsertBase.
            Code = string.Empty;
            UniqueCode = string.Empty;
            AddressCode = string.Empty;
            DocPrefix = string.Empty;
        }

        /// <summary>
        /// Получить префикс нового объекта по умолчанию
        /// </summary>
        /// <returns>Префикс нового объекта</returns>
        private string GetPrefix()
        {
            // Asks the database for the current maximum code each time, so two objects prepared
            // before either is saved can get the same prefix.
            var maxСode = GetMaxCode();
            // Keeps at most the first two characters. For example, "153" becomes "15", "7" stays
            // "7", and an empty string stays empty.
            var strСode = maxСode.Length < 2 ? maxСode : maxСode.Substring(0, 2);

            // The prefix is the first letter of DisplayName, or "К" when the name is blank,
            // followed by those characters. For example, name "Склад" with max code "153" gives
            // "С15", and a blank name with max code "7" gives "К7".
            return $"{(string.IsNullOrWhiteSpace(DisplayName) ? "К" : DisplayName.Substring(0, 1))}{strСode:d2}";
        }

        /// <summary>
        /// Получение данных по объектам предприятия
        /// </summary>
        /// <returns>Истина/Ложь получения данных</returns>
        public static bool GetObjects()
        {
            // The temporary instance exists only to call the instance loader. Its constructor
            // already makes one GetMaxCode query.
            var objectDict = new Object_v3();
            // On success the shared list holds exactly the rows read. On false the list is either
            // untouched (empty table) or partly filled (error part-way through).
            var result = objectDict.GetObjectsBase();
            return result;
        }

        /// <summary>
        /// Добавление записи об объекте СИПР в справочник "Объекты"
        /// </summary>
        /// <returns>Ложно/Истинно добавление записи</returns>
        public bool Add()
        {
            // Code is filled before DocPrefix, but GetPrefix does not read Code. It uses its own
            // GetMaxCode call and the DisplayName set by now, so the letter follows the real name.
            Code = string.IsNullOrWhiteSpace(Code) ? GetMaxCode() : Code;
            DocPrefix = string.IsNullOrWhiteSpace(DocPrefix) ? GetPrefix() : DocPrefix;

            // InsertBase also writes the new id into ID. When it fails, ID may be zero or whatever
            // the scalar converted to.
            var isResult = InsertBase();

            // The shared list is changed only after the row is stored, so a failed insert leaves
            // TeltaRexData.Objects unchanged and only logs a warning.
            if (!isResult)
            {
                AppLogs.MessageLog(Resources.Lang.СозданиеОбъектаЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных, ELogStatus.Warning);
                return false;
            }

            // запись в массив данных
            TeltaRexData.Objects.Add(this);

            // The log text is built from the localized template with the display name as its
            // argument.
            ApplicationLog.AddRecord(string.Format(LormeVan.Resources.Lang.СозданОбъект, DisplayName), ELogStatus.Information, "TeltaRex Commerce");

            return true;
        }

        /// <summary>
        /// Обновление записи об объекте СИПР в справочнике "Объекты"
        /// </summary>
        /// <returns>Ложно/Истинно обновление записи</returns>
        public bool Update()
        {
            // Writes every column to the row with this ID. A missing row or a database error
            // returns false, and nothing is logged except the warning.
            var isResult = UpdateBase();

            if (!isResult)
            {
                AppLogs.MessageLog(Resources.Lang.ОбновлениеДанныхПоОбъектуЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных, ELogStatus.Warning);
                return false;
            }

            // Builds the before-edit part of the log from backupData, so the logged values are
            // those saved by the last BeginEdit. Without BeginEdit, or after EndEdit, they are the
            // default values.
            var messageChange = new StringBuilder();
            messageChange.AppendLine(LormeVan.Resources.Lang.ДанныеДоРедакции);
            // Public, NonPublic and Instance are needed because the struct fields are internal,
            // which reflection treats as non-public. Each field appears as its field name followed
            // by its quoted value.
            foreach (FieldInfo fields in backupData.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                messageChange.Append(fields.Name);
                messageChange.Append(": \"");
                // GetValue boxes the struct. A null string gives null through the null-conditional
                // call, and Append adds nothing, so the value shows as empty quotes.
                messageChange.Append(fields.GetValue(backupData)?.ToString());
                messageChange.AppendLine("\" ");
            }
            // Two separate records are written: a short one naming the object, then the full list
            // of old values.
            ApplicationLog.AddRecord(string.Format(LormeVan.Resources.Lang.РедакцияОбъекта, DisplayName), ELogStatus.Information, "TeltaRex Commerce");
            ApplicationLog.AddRecord(messageChange.ToString(), ELogStatus.Information, "TeltaRex Commerce");
            
            return true;
        }

        /// <summary>
        /// Обновление статуса объекта
        /// </summary>
        /// <returns>Результат обновления статуса</returns>
        public bool UpdateStatus()
        {
            // Only the status column is sent, keyed by ID. The shared helper also receives the
            // value of СтатусВключен, and its result is returned unchanged.
            return Dictionarу.UpdateStatusBase_v2(TableName, ID, Status, (int)СодержимоеСправочника.СтатусВключен);
        }

        /// <summary>
        /// Удаление объекта из справочника 
        /// </summary>
        /// <returns>Результат удаление записи</returns>
        public bool Remove()
        {
            // Checked before any SQL, so an object with the IsService id is never sent to
            // RemoveBase.
            if (IsService)
            {
                AppLogs.MessageLog(Resources.Lang.НельзяУдалитьСлужебныйОбъект, ELogStatus.Information);
                return false;
            }

            // RemoveBase returns false both when an exception occurs and when the DELETE affects
            // no rows because users or operations still refer to the object. Both cases show the
            // same message.
            var isResult = RemoveBase();
            if (!isResult)
            {
                AppLogs.MessageLog(Resources.Lang.НельзяУдалитьОбъектТакКакОнПривязанКПользователюИлиПоНемуЕстьОперации, ELogStatus.Warning);
                return false;
            }

            // запись в массив данных
            TeltaRexData.Objects.Remove(this);
            // The object is taken out of the shared list and its OriginalList, the two collections
            // GetObjectsBase clears before reloading, so neither keeps a deleted record.
            TeltaRexData.Objects.OriginalList.Remove(this);

            // Logged only after a successful delete, using the display name still held by this
            // instance.
            ApplicationLog.AddRecord(string.Format(LormeVan.Resources.Lang.ОбъектУдален, DisplayName), ELogStatus.Information, "TeltaRex Commerce");

            return true;
        }

        /// <summary>
        /// Клонирование объекта СИПР
        /// </summary>
        /// <returns>Значение об объекте СИПР</returns>
        public object Clone()
        {
            // A shallow copy: the struct fields are copied by value, but the PropertyChanged
            // backing field is shared, so the clone starts with the same subscribers.
            return (Object_v3)this.MemberwiseClone();
        }

        /// <summary>
        /// Вспомогательный метод на вызов события изменения
        /// </summary>
        /// <param name="propertyName">Имя изменённого свойства</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // The null-conditional invoke makes the call a no-op when nobody is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Получение списка объектов из базы данных
        /// </summary>
        /// <returns>Истина/Ложь получения данных</returns>
        private bool GetObjectsBase()
        {
            try
            {
                // The column list has no quoting, so the same SELECT text is sent for both
                // database types.
                var fields = @"id, 
                        code, 
                        displayname, 
                        printname, 
                        addresscode, 
                        address, 
                        taxnumber, 
                        uniquecode, 
                        docprefix, 
                        note, 
                        organizationid, 
                        groupid, 
                        pricegroupid, 
                        status";
                var queryInfo = $"SELECT {fields} FROM objects";

                using (var sqlMethods = new QueryProvider())
                {
                    using (var objCommand = sqlMethods.CreateCommand(queryInfo))
                    {
                        // The reader is read forward only. The first Read below both tests for
                        // rows and positions the reader on the first one.
                        var rs = objCommand.ExecuteReader();

                        // An empty table returns false before the lists are cleared, so the
                        // previous contents of TeltaRexData.Objects stay in place.
                        if (!rs.Read())
                        {
                            return false;
                        }

                        // Ordinals are looked up once, by name, so the loop below does not depend
                        // on the order of the SELECT columns.
                        var id = rs.GetOrdinal("ID");
                        var code = rs.GetOrdinal("Code");
                        var displayName = rs.GetOrdinal("DisplayName");
                        var printName = rs.GetOrdinal("PrintName");
                        var addressCode = rs.GetOrdinal("AddressCode");
                        var address = rs.GetOrdinal("Address");
                        var taxNumber = rs.GetOrdinal("TaxNumber");
                        var uniqueCode = rs.GetOrdinal("UniqueCode");
                        var docPrefix = rs.GetOrdinal("DocPrefix");
                        var organizationId = rs.GetOrdinal("OrganizationID");
                        var priceGroupId = rs.GetOrdinal("PriceGroupID");
                        var note = rs.GetOrdinal("Note");
                        var groupId = rs.GetOrdinal("GroupID");
                        var status = rs.GetOrdinal("Status");

                        // Clearing happens only after at least one row was read, so a reload that
                        // finds rows replaces the cached objects instead of adding to them.
                        TeltaRexData.Objects.Clear();
                        TeltaRexData.Objects.OriginalList.Clear();

                        // A do-while is used because the first row was already consumed by the
                        // Read above; a while loop would skip it.
                        do
                        {
                            // Each new instance runs the constructor, so GetMaxCode is queried
                            // once per row before the initializer overwrites every field.
                            // DisplayName is assigned before PrintName, so the stored print name
                            // survives the DisplayName setter.
                            var d = new Object_v3
                            {
                                ID = rs.GetInt32(id),
                                Code = rs.GetString(code),
                                DisplayName = rs.GetString(displayName),
                                PrintName = rs.GetString(printName),
                                AddressCode = rs.GetString(addressCode),
                                Address = rs.GetString(address),
                                TaxNumber = rs.GetString(taxNumber),
                                UniqueCode = rs.GetString(uniqueCode),
                                DocPrefix = rs.GetString(docPrefix),
                                OrganizationID = rs.GetInt32(organizationId),
                                PriceGroupID = rs.GetInt32(priceGroupId),
                                Note = rs.GetString(note),
                                GroupID = rs.GetInt32(groupId),
                                Status = rs.GetInt32(status)
                            };
                            // A database NULL in any column makes GetString or GetInt32 throw. The
                            // catch below then returns false, with the lists already cleared and
                            // only the earlier rows added.
                            TeltaRexData.Objects.Add(d);
                        }
                        while (rs.Read());

                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception, from opening the connection to reading a value, is logged with
                // the method name and reported as false.
                AppLogs.MessageLog(exc, "Method [Object_v3.GetObjectsBase]");
                return false;
            }
        }

        /// <summary>
        /// Проверка на наличии префикса документа объекта в операциях
        /// </summary>
        /// <param name="docPrefix">Префикса документа объекта</param>
        /// <returns>Использует ли объект данный префикс</returns>
        private bool GetUsingPrefixBase(string docPrefix)
        {
            try
            {
                var queryInfo = string.Empty;
                // Chooses the SQL dialect. Every value other than PostgreSQL gets the bracketed
                // text with @ parameters.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    queryInfo = "SELECT DISTINCT docprefix FROM operations WHERE docprefix = :DocPrefix";
                }
                else
                {
                    queryInfo = "SELECT DISTINCT [DocPrefix] FROM Operations WHERE [DocPrefix] = @DocPrefix";
                }

                using (var sqlMethods = new QueryProvider())
                {
                    using (var objCommand = sqlMethods.CreateCommand(queryInfo))
                    {
                        objCommand.AddParameter("DocPrefix", docPrefix);
                        // ExecuteScalar returns null when no operation has this prefix, so the
                        // result is true as soon as one matching row exists.
                        return objCommand.ExecuteScalar() != null;
                    }
                }
            }
            catch (Exception exc)
            {
                AppLogs.MessageLog(exc, "Method [Object_v3.GetUsingPrefixBase]");
                // Errors count as "prefix in use". A caller that checks before saving a prefix is
                // therefore blocked, not allowed through, when the query fails.
                return true;
            }
        }

        /// <summary>
        /// Добавление записи об объектах СИПР в базе данных
        /// </summary>
        /// <returns>Результат добавления записи</returns>
        private bool InsertBase()
        {
            try
            {
                var queryInfo = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // RETURNING id makes the insert itself produce the new id as a single scalar.
                    queryInfo = @"INSERT INTO objects (code, 
                                                   displayname, 
                                                   printname, 
                                                   addresscode, 
                                                   address, 
                                                   taxnumber, 
                                                   uniquecode, 
                                                   docprefix, 
                                                   note, 
                                                   organizationid, 
                                                   groupid, 
                                                   pricegroupid, 
                                                   status)
                            VALUES (:Code, 
                                    :DisplayName, 
                                    :PrintName, 
                                    :AddressCode, 
                                    :Address, 
                                    :TaxNumber, 
                                    :UniqueCode, 
                                    :DocPrefix, 
                                    :Note, 
                                    :OrganizationID, 
                                    :GroupID, 
                                    :PriceGroupID, 
                                    :Status)
                            RETURNING id";
                }
                else
                {
                    // SELECT SCOPE_IDENTITY() returns the identity created by this INSERT in the
                    // same batch, giving the same single scalar as the PostgreSQL text.
                    queryInfo = @"INSERT INTO [Objects] ([Code], [DisplayName], [PrintName], [AddressCode], [Address], [TaxNumber], [UniqueCode], 
                                           [DocPrefix], [Note], [OrganizationID], [GroupID], [PriceGroupID], [Status]) 
                            VALUES(@Code, @DisplayName, @PrintName, @AddressCode, @Address, @TaxNumber, @UniqueCode, 
                                   @DocPrefix, @Note, @OrganizationID, @GroupID, @PriceGroupID, @Status)
                            SELECT SCOPE_IDENTITY()";
                }

                using (var sqlMethods = new QueryProvider())
                {
                    using (var objCommand = sqlMethods.CreateCommand(queryInfo, CommandType.Text, 120))
                    {
                        // The parameter names match the placeholders in both query texts without
                        // their ":" or "@" prefix.
                        objCommand.AddParameter("Code", Code);
                        objCommand.AddParameter("DisplayName", DisplayName);
                        objCommand.AddParameter("PrintName", PrintName);
                        objCommand.AddParameter("AddressCode", AddressCode);
                        objCommand.AddParameter("Address", Address);
                        objCommand.AddParameter("TaxNumber", TaxNumber);
                        objCommand.AddParameter("UniqueCode", UniqueCode);
                        objCommand.AddParameter("DocPrefix", DocPrefix);
                        objCommand.AddParameter("Note", Note);
                        objCommand.AddParameter("OrganizationID", OrganizationID);
                        objCommand.AddParameter("GroupID", GroupID);
                        objCommand.AddParameter("PriceGroupID", PriceGroupID);
                        objCommand.AddParameter("Status", Status);

                        // The scalar from RETURNING or SCOPE_IDENTITY is converted to int and
                        // stored in ID.
                        ID = ConvertString.ToInt(objCommand.ExecuteScalar());

                        // Success is judged by a positive id, so a zero or negative conversion
                        // result counts as failure.
                        return ID > 0;
                    }
                }
            }
            catch (Exception exc)
            {
                AppLogs.MessageLog(exc, "Method [Object_v3.InsertBase]");
                return false;
            }
        }

        /// <summary>
        /// Обновление данных об объекте СИПР
        /// </summary>
        /// <returns>Результат обновления записи</returns>
        private bool UpdateBase()
        {
            try
            {
                var queryInfo = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Every column except id is overwritten from this instance, so any field not
                    // set on the object is stored as it is here, including empty strings.
                    queryInfo = @"UPDATE objects 
                                    SET code = :Code, 
                                        displayname = :DisplayName, 
                                        printname = :PrintName,
                                        addresscode = :AddressCode,
                                        address = :Address,
                                        taxnumber = :TaxNumber,
                                        uniquecode = :UniqueCode,
                                        docprefix = :DocPrefix,
                                        note = :Note,
                                        organizationid = :OrganizationID,
                                        groupid = :GroupID,
                                        pricegroupid = :PriceGroupID,
                                        status = :Status
                                WHERE id = :ID";
                }
                else
                {
                    queryInfo = @"UPDATE [Objects] 
                                    SET [Code] = @Code, 
                                        [DisplayName] = @DisplayName, 
                                        [PrintName] = @PrintName,
                                        [AddressCode] = @AddressCode,
                                        [Address] = @Address,
                                        [TaxNumber] = @TaxNumber,
                                        [UniqueCode] = @UniqueCode,
                                        [DocPrefix] = @DocPrefix,
                                        [Note] = @Note,
                                        [OrganizationID] = @OrganizationID,
                                        [GroupID] = @GroupID,
                                        [PriceGroupID] = @PriceGroupID,
                                        [Status] = @Status
                                WHERE [ID] = @ID";
                }

                using (var sqlMethods = new QueryProvider())
                {
                    using (var objCommand = sqlMethods.CreateCommand(queryInfo, CommandType.Text, 120))
                    {
                        // ID selects the row, and every other parameter is written to it.
                        objCommand.AddParameter("ID", ID);
                        objCommand.AddParameter("Code", Code);
                        objCommand.AddParameter("DisplayName", DisplayName);
                        objCommand.AddParameter("PrintName", PrintName);
                        objCommand.AddParameter("AddressCode", AddressCode);
                        objCommand.AddParameter("Address", Address);
                        objCommand.AddParameter("TaxNumber", TaxNumber);
                        objCommand.AddParameter("UniqueCode", UniqueCode);
                        objCommand.AddParameter("DocPrefix", DocPrefix);
                        objCommand.AddParameter("Note", Note);
                        objCommand.AddParameter("OrganizationID", OrganizationID);
                        objCommand.AddParameter("GroupID", GroupID);
                        objCommand.AddParameter("PriceGroupID", PriceGroupID);
                        objCommand.AddParameter("Status", Status);

                        // Zero affected rows means no row had this ID, and that is reported as
                        // false, the same as an error.
                        return objCommand.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exc)
            {
                AppLogs.MessageLog(exc, "Method [Object_v3.UpdateBase]");
                return false;
            }
        }

        /// <summary>
        /// Удаление записи об объекте СИПР в базе данных
        /// </summary>
        /// <returns>Результат удаления записи</returns>
        private bool RemoveBase()
        {
            try
            {
                var queryInfo = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The row is deleted only if no user and no operation refers to it. Otherwise
                    // the statement affects zero rows and RemoveBase returns false without an
                    // exception.
                    queryInfo = @"DELETE FROM objects 
                                WHERE id = :ObjectID AND id NOT IN (SELECT objectid FROM users) 
                                    AND id NOT IN (SELECT DISTINCT objectid FROM operations WHERE objectid = :ObjectID)";
                }
                else
                {
                    queryInfo = @"DELETE FROM [Objects] WHERE [ID] = @ObjectID 
                                AND [ID] NOT IN (SELECT [ObjectID] FROM [Users]) AND [ID] NOT IN (SELECT DISTINCT [ObjectID] FROM [Operations] WHERE [ObjectID] = @ObjectID)";
                }
                using (var sqlMethods = new QueryProvider())
                {
                    using (var objCommand = sqlMethods.CreateCommand(queryInfo))
                    {
                        // One parameter, used twice in the statement, supplies both the row to
                        // delete and the id checked in operations.
                        objCommand.AddParameter("ObjectID", ID);

                        return objCommand.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exc)
            {
                // Failures, including constraint errors raised by the database, are logged here
                // and reported to Remove as false.
                AppLogs.MessageLog(exc, "Method [Object_v3.RemoveBase]");
                return false;
            }
        }
    }
}
