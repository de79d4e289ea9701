/*
 * Keeps one organization record in memory and moves it between the organizations table and the
 * shared cache in TeltaRexData.Organizations. Every persisted field lives in one private struct,
 * so BeginEdit, CancelEdit and EndEdit can snapshot and restore the whole record with a plain
 * struct assignment. The static loaders fill the cache from a single SELECT. Add, Update and
 * Remove each run their SQL first and only then sync child contacts and properties, the cache and
 * the application log. Each SQL method picks a PostgreSQL text or a bracketed SQL Server text from
 * CurrentSettings_v2.DatabaseType at call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
    public class Organization_v3 : IDictionary_v2, ICloneable, INotifyPropertyChanged
    {
        /// <summary>
        /// Table name passed to the shared Dictionarу helpers in GetMaxCode and UpdateStatus; the
        /// SQL in this class writes the table name out directly, so changing it here does not
        /// change those queries.
        /// </summary>
        private const string TableName = "Organizations";
        /// <summary>
        /// Because Clone uses MemberwiseClone, a clone starts with the same subscribers on this
        /// event as the original.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Live values behind every public data property; each getter and setter reads or writes a
        /// field of this struct directly.
        /// </summary>
        private DictionaryStruct currentData;
        /// <summary>
        /// Snapshot taken by BeginEdit and restored by CancelEdit. EndEdit resets it to a default
        /// struct whose strings are null and numbers zero. Update later writes its fields into the
        /// change log.
        /// </summary>
        private DictionaryStruct backupData;
        /// <summary>
        /// True between BeginEdit and the following EndEdit or CancelEdit; it makes a repeated
        /// BeginEdit keep the first snapshot instead of overwriting it.
        /// </summary>
        private bool inTxn;

        /// <summary>
        /// Set by InsertBase from the generated key and used as the row key by UpdateBase,
        /// RemoveBase and UpdateStatus; the constructor leaves it at 0 until an insert succeeds.
        /// </summary>
        public int ID
        {
            get { return currentData.id; }
            set { currentData.id = value; }
        }

        [Display(Name = "Код")]
        public string Code
        {
            get { return currentData.code; }
            set { currentData.code = value; }
        }

        /// <summary>
        /// Computed on each read by passing Code through ConvertString.ToInt; it has no setter and
        /// no field of its own.
        /// </summary>
        public int CodeNumber
        {
            get => ConvertString.ToInt(Code);
        }


        [Display(Name = "Имя")]
        public string DisplayName
        {
            get { return currentData.displayName; }
            // Setting the display name also overwrites the print name, so a distinct PrintName
            // must be assigned after DisplayName. For example, DisplayName "Alpha" followed by
            // PrintName "Alpha LLC" keeps both values, while the reverse order leaves both as
            // "Alpha".
            set 
            {
                currentData.displayName = value;
                currentData.printName = value;
            }
        }

        [Display(Name = "Имя для печати")]
        public string PrintName
        {
            get { return currentData.printName; }
            set { currentData.printName = value; }
        }

        [Display(Name = "Физический адрес")]
        public string Address
        {
            get { return currentData.address; }
            set { currentData.address = value; }
        }

        [Display(Name = "Юридический адрес")]
        public string AddressBusiness
        {
            get { return currentData.addressBusiness; }
            set { currentData.addressBusiness = value; }
        }

        [Display(Name = "Индивидуальный номер организации (ИНН)")]
        public string IdentityNumber
        {
            get { return currentData.identityNumber; }
            set { currentData.identityNumber = value; }
        }

        [Display(Name = "Налоговый номер (КПП)")]
        public string TaxNumber
        {
            get { return currentData.taxNumber; }
            set { currentData.taxNumber = value; }
        }

        [Display(Name = "Регистрационный номер (ОГРН)")]
        public string RegistrationNumber
        {
            get { return currentData.registrationNumber; }
            set { currentData.registrationNumber = value; }
        }

        [Display(Name = "Уникальный код")]
        public string UniqueCode
        {
            get { return currentData.uniqueCode; }
            set { currentData.uniqueCode = value; }
        }

        [Display(Name = "ID руководителя")]
        public int DirectorID
        {
            get { return currentData.directorID; }
            set { currentData.directorID = value; }
        }

        [Display(Name = "ID бухгалтера")]
        public int AccountantID
        {
            get { return currentData.accountantID; }
            set { currentData.accountantID = value; }
        }

        [Display(Name = "Телефон")]
        public string Phone
        {
            get { return currentData.phone; }
            set { currentData.phone = value; }
        }

        [Display(Name = "Email")]
        public string Email
        {
            get { return currentData.email; }
            set { currentData.email = value; }
        }

        [Display(Name = "Имя банка")]
        public string BankName
        {
            get { return currentData.bankName; }
            set { currentData.bankName = value; }
        }

        [Display(Name = "Код банка (БИК)")]
        public string BankCode
        {
            get { return currentData.bankCode; }
            set { currentData.bankCode = value; }
        }

        [Display(Name = "Адрес банка")]
        public string BankAddress
        {
            get { return currentData.bankAddress; }
            set { currentData.bankAddress = value; }
        }

        [Display(Name = "SWIFT")]
        public string BankSWIFT
        {
            get { return currentData.bankSWIFT; }
            set { currentData.bankSWIFT = value; }
        }

        [Display(Name = "Рассчетный счет")]
        public string BankAccount
        {
            get { return currentData.bankAccount; }
            set { currentData.bankAccount = value; }
        }

        [Display(Name = "Корреспонденсткий счет")]
        public string BankAccount2
        {
            get { return currentData.bankAccount2; }
            set { currentData.bankAccount2 = value; }
        }

        [Display(Name = "ОКПД")]
        public string ClassifierCode
        {
            get { return currentData.classifierCode; }
            set { currentData.classifierCode = value; }
        }

        [Display(Name = "ОКПО")]
        public string PublicCode
        {
            get { return currentData.publicCode; }
            set { currentData.publicCode = value; }
        }

        [Display(Name = "КБЕ")]
        public string RecipientCode
        {
            get { return currentData.recipientCode; }
            set { currentData.recipientCode = value; }
        }

        [Display(Name = "Идентификатор группы НДС")]
        public int VatGroupID
        {
            get { return currentData.vatGroupId; }
            set { currentData.vatGroupId = value; }
        }

        [Display(Name = "Код системы налогооблажения")]
        public int TaxSystemID
        {
            get { return currentData.taxSystemId; }
            set { currentData.taxSystemId = value; }
        }

        /// <summary>
        /// Stored and saved like the other fields, but Update writes *** in place of its value in
        /// the change log.
        /// </summary>
        public string Token
        {
            get { return currentData.token; }
            set { currentData.token = value; }
        }

        [Display(Name = "Примечание")]
        public string Note
        {
            get { return currentData.note; }
            set { currentData.note = value; }
        }

        [Display(Name = "Группа (ID)")]
        public int GroupID
        {
            get { return currentData.groupId; }
            set { currentData.groupId = value; }
        }

        [Display(Name = "Статус")]
        public int Status
        {
            get { return currentData.status; }
            set { currentData.status = value; }
        }

        /// <summary>
        /// Neither the constructor nor GetOrganizationsBase sets this list, so it stays null until
        /// a caller assigns one; ChangeContacts returns early in that case.
        /// </summary>
        [Display(Name ="Контакты")]
        public BindingList<OrganizationContact> Contacts 
        {
            get { return currentData.contacts; }
            set { currentData.contacts = value; }
        }

        /// <summary>
        /// Like Contacts, this stays null until assigned, and ChangeProperties skips a null list.
        /// </summary>
        [Display(Name = "Свойства")]
        public BindingList<OrganizationProperty> Properties 
        {
            get { return currentData.properties; }
            set { currentData.properties = value; }
        }

        [Display(Name = "Руководитель")]
        public User_v3 Director
        {
            // Looks the director up by DirectorID in the cached user list on every read. When no
            // user matches, for example DirectorID 0 on a new record, a fresh empty User_v3 is
            // returned, so callers never get null.
            get
            {
                User_v3 current = TeltaRexData.Users.FirstOrDefault(u => u.ID == DirectorID);
                if (current is object) return current;
                return new User_v3();
            }
        }

        [Display(Name = "Бухгалтер")]
        public User_v3 Accountant
        {
            get
            {
                // Same lookup as Director, keyed by AccountantID, with the same fallback to an
                // empty user.
                User_v3 current = TeltaRexData.Users.FirstOrDefault(u => u.ID == AccountantID);
                if (current is object) return current;
                return new User_v3();
            }
        }

        /// <summary>
        /// The record with ID 1 counts as the service organization, and Remove refuses to delete
        /// it.
        /// </summary>
        public bool IsService
        {
            get
            {
                return ID == 1;
            }
        }

        /// <summary>
        /// Held outside the data struct, so it is neither saved to the database nor restored by
        /// CancelEdit.
        /// </summary>
        public bool IsChecked { get; set; }

        /// <summary>
        /// MemberwiseClone copies the struct by value, so backupData gets its own copy of every
        /// number and string. The two BindingList fields are references, so the snapshot points at
        /// the same contact and property lists, and edits made inside those lists are not undone by
        /// CancelEdit.
        /// </summary>
        public void BeginEdit()
        {
            if (!this.inTxn)
            {
                var clone = (Organization_v3)this.Clone();
                backupData = clone.currentData;
                this.inTxn = true;
            }
        }

        /// <summary>
        /// Restores the snapshot with one struct assignment, which puts every field back at once;
        /// without an open edit it does nothing.
        /// </summary>
        public void CancelEdit()
        {
            if (this.inTxn)
            {
                this.currentData = backupData;
                this.inTxn = false;
            }
        }

        /// <summary>
        /// Keeps the current values and drops the snapshot. Update reads backupData for its change
        /// log, so calling Update before EndEdit logs the pre-edit values, while calling it
        /// afterwards logs only empty and zero values.
        /// </summary>
        public void EndEdit()
        {
            if (this.inTxn)
            {
                backupData = new DictionaryStruct();
                this.inTxn = false;
            }
        }

        /// <summary>
        /// Starts every string field empty rather than null and every ID at zero, except groupId
        /// and status, which start at 1. A status of 1 lets FindMulti find the new record, because
        /// it only matches Status above zero. Contacts and properties stay null.
        /// </summary>
        public Organization_v3()
        {
            currentData = new DictionaryStruct()
            {
                id = 0,
                code = String.Empty,
                displayName = String.Empty,
                printName = string.Empty,
                address = String.Empty,
                addressBusiness = string.Empty,
                identityNumber = string.Empty,
                taxNumber = string.Empty,
                registrationNumber = string.Empty,
                uniqueCode = string.Empty,
                directorID = 0,
                accountantID = 0,
                phone = string.Empty,
                email = string.Empty,
                bankName = string.Empty,
                bankCode = string.Empty,
                bankAddress = string.Empty,
                bankSWIFT = string.Empty,
                bankAccount = string.Empty,
                bankAccount2 = string.Empty,
                classifierCode = string.Empty,
                publicCode = string.Empty,
                recipientCode = string.Empty,
                vatGroupId = 0,
                taxSystemId = 0,
                token = string.Empty,
                note = string.Empty,
                groupId = 1,
                status = 1,
            };
        }

        /// <summary>
        /// Returns DisplayName, so anything that formats the object as text shows the
        /// organization's name.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }

        /// <summary>
        /// Delegates to the shared Dictionarу helper with this class's table name; Add uses the
        /// result as the code when the caller left Code blank.
        /// </summary>
        public string GetMaxCode()
        {
            return Dictionarу.GetMaxCodeBase_v2(TableName, 0);
        }

        /// <summary>
        /// Blanks only the code, so a later Add gets one from GetMaxCode instead of reusing the
        /// source record's code.
        /// </summary>
        public void Copy()
        {
            Code = String.Empty;
        }

        /// <summary>
        /// Compares the text exactly, with ordinal string equality, against Code, then
        /// IdentityNumber, then DisplayName, among cached records with Status above zero. It stops
        /// at the first key that finds a record. For example, text "100" that is one record's
        /// IdentityNumber and another's DisplayName returns the IdentityNumber match. Blank or
        /// whitespace text returns false with a null result.
        /// </summary>
        public static bool FindMulti(string textSearch, out Organization_v3 organization)
        {
            organization = null;
            if (string.IsNullOrWhiteSpace(textSearch)) return false;

            // The order of this array is the search priority; the switch below maps each key name
            // to the property it compares.
            string[] searchKey = new string[] { "Code", "IdentityNumber", "DisplayName" };
            foreach (string key in searchKey)
            {
                switch (key)
                {
                    case "Code":
                        organization = TeltaRexData.Organizations.FirstOrDefault(u => u.Status > 0 && u.Code == textSearch); break;
                    case "IdentityNumber":
                        organization = TeltaRexData.Organizations.FirstOrDefault(u => u.Status > 0 && u.IdentityNumber == textSearch); break;
                    case "DisplayName":
                        organization = TeltaRexData.Organizations.FirstOrDefault(u => u.Status > 0 && u.DisplayName == textSearch); break;
                }
                // Returning inside the loop lets an earlier key win. When all three keys miss, the
                // last FirstOrDefault leaves organization null and the method returns false.
                if (organization is object) return true;
            }
            return false;
        }

        /// <summary>
        /// Always reloads the cache from the database; the throwaway instance exists only because
        /// the loader is an instance method.
        /// </summary>
        public static bool GetOrganizations()
        {
            Organization_v3 entry = new Organization_v3();
            return entry.GetOrganizationsBase();
        }

        /// <summary>
        /// Loads only when the cache is empty. A non-empty cache returns true without a query, so
        /// rows written elsewhere since the last load are not picked up.
        /// </summary>
        public static bool GetAllCache()
        {
            if (TeltaRexData.Organizations.Count > 0) return true;
            Organization_v3 entry = new Organization_v3();
            return entry.GetOrganizationsBase();
        }

        /// <summary>
        /// Inserts first so that ID holds the generated key, then saves the child contacts and
        /// properties, which need that ID as their OrganizationID. Only after that is the record
        /// added to the cache and logged. If the insert fails, nothing else runs and a warning is
        /// shown.
        /// </summary>
        public bool Add()
        {
            // A blank or whitespace code is replaced by the value from GetMaxCode; any code the
            // caller set is kept as it is.
            Code = string.IsNullOrWhiteSpace(Code) ? GetMaxCode() : Code;

            if (InsertBase() == false)
            {
                AppLogs.MessageLog(Lang.СозданиеОрганизацииЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных, ELogStatus.Warning, true);
                return false;
            }
            ChangeContacts();
            ChangeProperties();
            TeltaRexData.Organizations.Add(this);
            ApplicationLog.AddRecord(String.Format(Lang.СозданаОрганизация, DisplayName), ELogStatus.Information, "TeltaRex Commerce");
            return true;
        }

        /// <summary>
        /// Replays pending changes on the contact list against the database. Items flagged
        /// ItemAdded get this organization's ID and are inserted, ItemChanged items are updated,
        /// and ItemDeleted items are removed. Items with no flag or with any other change type are
        /// skipped.
        /// </summary>
        private void ChangeContacts()
        {
            if (Contacts is null) return;

            // ToList takes a snapshot first, so the loop does not enumerate the BindingList itself
            // while each item's Add, Update or Remove runs.
            var list = Contacts.Where(c => c.ChangedType is object)?.ToList();
            if (list is null) return;
            foreach (var current in list)
            {
                switch (current.ChangedType)
                {
                    // The ID is copied here, not earlier, because on a new organization it only
                    // exists once InsertBase has succeeded.
                    case ListChangedType.ItemAdded: current.OrganizationID = this.ID; current.Add(); break;
                    case ListChangedType.ItemChanged: current.Update(); break;
                    case ListChangedType.ItemDeleted: current.Remove(); break;
                }
            }
        }

        /// <summary>
        /// Same replay as ChangeContacts, applied to the property list with the same three change
        /// types.
        /// </summary>
        private void ChangeProperties()
        {
            if (Properties is null) return;

            var list = Properties.Where(c => c.ChangedType is object)?.ToList();
            if (list is null) return;
            foreach (var current in list)
            {
                switch (current.ChangedType)
                {
                    case ListChangedType.ItemAdded: current.OrganizationID = this.ID; current.Add(); break;
                    case ListChangedType.ItemChanged: current.Update(); break;
                    case ListChangedType.ItemDeleted: current.Remove(); break;
                }
            }
        }

        /// <summary>
        /// Writes all columns by ID, then syncs contacts and properties, then logs two records: a
        /// summary line and a dump of the pre-edit snapshot. If UpdateBase fails, the children are
        /// not touched and a warning is shown.
        /// </summary>
        public bool Update()
        {
            if (UpdateBase() == false)
            {
                AppLogs.MessageLog(Lang.ОбновлениеДанныхПоОрганизацииЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных, ELogStatus.Warning, true);
                return false;
            }
            ChangeContacts();
            ChangeProperties();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine(Lang.ДанныеДоРедакции);
            var backup = (DictionaryStruct)backupData;
            // Reflects over DictionaryStruct's fields, so a field added to the struct appears in
            // the log with no change here. Each line reads name: "value", for example code: "15".
            // A null field gives empty quotes, because the null-conditional yields null and
            // appending null adds nothing.
            foreach (var item in backup.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
            {
                sb.Append(item.Name);
                sb.Append(@": """);
                // The token is masked by matching its field name, so renaming that struct field
                // stops the masking.
                sb.Append(item.Name == "token" ? "***" : item.GetValue(backup)?.ToString());
                sb.AppendLine(@""" ");
            }
            ApplicationLog.AddRecord(String.Format(Lang.РедакцияОрганизации, DisplayName), ELogStatus.Information, "TeltaRex Commerce");
            ApplicationLog.AddRecord(sb.ToString(), ELogStatus.Information, "TeltaRex Commerce");
            return true;
        }

        /// <summary>
        /// Persists only Status through the shared Dictionarу helper, leaving the other columns and
        /// the cache untouched, and returns the helper's own result.
        /// </summary>
        public bool UpdateStatus()
        {
            return Dictionarу.UpdateStatusBase_v2(TableName, ID, Status, 0, true);
        }

        /// <summary>
        /// Blocks the service organization before any SQL runs, then deletes the row. The cache is
        /// changed only after the database row is gone, and both Organizations and its OriginalList
        /// drop this instance.
        /// </summary>
        public bool Remove()
        {
            if (IsService)
            {
                AppLogs.MessageLog(Lang.НельзяУдалитьСлужебнуюОрганизацию, ELogStatus.Information, true);
                return false;
            }

            // RemoveBase returns false both when an object still refers to this organization and
            // when the query throws, so in both cases the user sees the same binding message.
            if (!RemoveBase())
            {
                AppLogs.MessageLog(Lang.НельзяУдалитьТекущуюОгранизациюТакКакОнаПривязанаКОбъектуДляУдаленияИзменитеПривязкуВОбъектах, ELogStatus.Warning, true);
                return false;
            }
            TeltaRexData.Organizations.Remove(this);
            TeltaRexData.Organizations.OriginalList.Remove(this);
            ApplicationLog.AddRecord(String.Format(Lang.ОрганизацияУдалена, DisplayName), ELogStatus.Information, "TeltaRex Commerce");
            return true;
        }

        /// <summary>
        /// Makes a shallow copy. The struct inside is copied by value, but its contact and property
        /// lists are the same instances, and inTxn, backupData and the PropertyChanged subscribers
        /// are copied as they stand.
        /// </summary>
        public object Clone()
        {
            return (Organization_v3)this.MemberwiseClone();
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            // The null-conditional call makes this a no-op when nothing is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Being a struct is what makes the edit snapshot work, because assigning currentData to
        /// backupData, or back again, copies every field at once. The field names here are the
        /// names Update writes into the change log.
        /// </summary>
        private struct DictionaryStruct
        {
            internal int id;
            internal string code;
            internal string displayName;
            internal string printName;
            internal string address;
            internal string addressBusiness;
            internal string identityNumber;
            internal string taxNumber;
            internal string registrationNumber;
            internal string uniqueCode;
            internal int directorID;
            internal int accountantID;
            internal string phone;
            internal string email;
            internal string bankName;
            internal string bankCode;
            internal string bankAddress;
            internal string bankSWIFT;
            internal string bankAccount;
            internal string bankAccount2;
            internal string classifierCode;
            internal string publicCode;
            internal string recipientCode;
            internal int vatGroupId;
            internal int taxSystemId;
            internal string token;
            internal string note;
            internal int groupId;
            internal int status;
            internal BindingList<OrganizationContact> contacts;
            internal BindingList<OrganizationProperty> properties;
        }

        #region SQL

        /// <summary>
        /// Reads the first row before touching the cache, so an empty table, or a query that throws
        /// on execution, returns false and leaves the existing cache as it was. Otherwise both
        /// cache lists are cleared and refilled with one new instance per row.
        /// </summary>
        private bool GetOrganizationsBase()
        {
            try
            {
                // COALESCE turns a NULL taxsystemid into 0 so that GetInt32 below can read it.
                string sqlQuery = "SELECT id, code, displayname, printname, address, addressbusiness, identitynumber, taxnumber, registrationnumber, uniquecode, directorid, accountantid, phone, email, bankname, bankcode, bankaddress, bankswift, bankaccount, bankaccount2, classifiercode, publiccode, recipientcode, vatgroupid, COALESCE(taxsystemid, 0) AS taxsystemid, token, note, groupid, status FROM organizations";


                using (var db = new QueryProvider())
                using (var dbCommand = db.CreateCommand(sqlQuery, CommandType.Text))
                {
                    var dr = dbCommand.ExecuteReader();
                    if (!dr.Read()) return false;
                    // Ordinals are resolved once, after the first Read, and reused for every row.
                    // GetOrdinal falls back to a case-insensitive match, which lets these
                    // mixed-case names find the lowercase column names.
                    int ordinalID = dr.GetOrdinal("ID");
                    int ordinalCode = dr.GetOrdinal("Code");
                    int ordinalDisplayName = dr.GetOrdinal("DisplayName");
                    int ordinalPrintName = dr.GetOrdinal("PrintName");
                    int ordinalAddress = dr.GetOrdinal("Address");
                    int ordinalAddressBusiness = dr.GetOrdinal("AddressBusiness");
                    int ordinalIdentityNumber = dr.GetOrdinal("IdentityNumber");
                    int ordinalTaxNumber = dr.GetOrdinal("TaxNumber");
                    int ordinalRegistrationNumber = dr.GetOrdinal("RegistrationNumber");
                    int ordinalUniqueCode = dr.GetOrdinal("UniqueCode");
                    int ordinalDirectorID= dr.GetOrdinal("DirectorID");
                    int ordinalAccountantID= dr.GetOrdinal("AccountantID");
                    int ordinalPhone= dr.GetOrdinal("Phone");
                    int ordinalEmail= dr.GetOrdinal("Email");
                    int ordinalBankName= dr.GetOrdinal("BankName");
                    int ordinalBankCode= dr.GetOrdinal("BankCode");
                    int ordinalBankAddress= dr.GetOrdinal("BankAddress");
                    int ordinalBankSwift= dr.GetOrdinal("BankSWIFT");
                    int ordinalBankAccount= dr.GetOrdinal("BankAccount");
                    int ordinalBankAccount2= dr.GetOrdinal("BankAccount2");
                    int ordinalClassifierCode= dr.GetOrdinal("ClassifierCode");
                    int ordinalPublicCode= dr.GetOrdinal("PublicCode");
                    int ordinalRecipientCode= dr.GetOrdinal("RecipientCode");
                    int ordinalVatGroupID= dr.GetOrdinal("VatGroupID");
                    int ordinalTaxSystemID = dr.GetOrdinal("TaxSystemID");
                    int ordinalToken = dr.GetOrdinal("Token");
                    int ordinalNote = dr.GetOrdinal("Note");
                    int ordinalGroupID = dr.GetOrdinal("GroupID");
                    int ordinalStatus = dr.GetOrdinal("Status");
                    TeltaRexData.Organizations.Clear();
                    TeltaRexData.Organizations.OriginalList.Clear();
                    // A do-while is used because the Read above already moved to the first row; a
                    // plain while loop would call Read again and skip that row.
                    do
                    {
                        // DisplayName is assigned before PrintName, so the stored print name
                        // replaces the copy that DisplayName's setter makes.
                        Organization_v3 current = new Organization_v3()
                        {
                            ID = dr.GetInt32(ordinalID),
                            Code = dr.GetString(ordinalCode),
                            DisplayName = dr.GetString(ordinalDisplayName),
                            PrintName = dr.GetString(ordinalPrintName),
                            Address = dr.GetString(ordinalAddress),
                            AddressBusiness = dr.GetString(ordinalAddressBusiness),
                            IdentityNumber = dr.GetString(ordinalIdentityNumber),
                            TaxNumber = dr.GetString(ordinalTaxNumber),
                            RegistrationNumber = dr.GetString(ordinalRegistrationNumber),
                            UniqueCode = dr.GetString(ordinalUniqueCode),
                            DirectorID = dr.GetInt32(ordinalDirectorID),
                            AccountantID = dr.GetInt32(ordinalAccountantID),
                            Phone = dr.GetString(ordinalPhone),
                            Email = dr.GetString(ordinalEmail),
                            BankName = dr.GetString(ordinalBankName),
                            BankCode = dr.GetString(ordinalBankCode),
                            BankAddress = dr.GetString(ordinalBankAddress),
                            BankSWIFT = dr.GetString(ordinalBankSwift),
                            BankAccount = dr.GetString(ordinalBankAccount),
                            BankAccount2 = dr.GetString(ordinalBankAccount2),
                            ClassifierCode = dr.GetString(ordinalClassifierCode),
                            PublicCode = dr.GetString(ordinalPublicCode),
                            RecipientCode = dr.GetString(ordinalRecipientCode),
                            VatGroupID = dr.GetInt32(ordinalVatGroupID),
                            TaxSystemID = dr.GetInt32(ordinalTaxSystemID),
                            Token = dr.GetString(ordinalToken),
                            Note = dr.GetString(ordinalNote),
                            GroupID = dr.GetInt32(ordinalGroupID),
                            Status = dr.GetInt32(ordinalStatus),
                        };
                        TeltaRexData.Organizations.Add(current);
                    }
                    while (dr.Read());
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Organization_v3.GetOrganizationsBase]");
                return false;
            }
        }

        /// <summary>
        /// Inserts every column except id and reads the generated key back through ExecuteScalar,
        /// using RETURNING id on PostgreSQL and SELECT SCOPE_IDENTITY() otherwise. The key is
        /// stored in ID, and the insert counts as successful only when it converts to a number
        /// above zero.
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                string sqlQuery = string.Empty;
                // The PostgreSQL text uses lowercase names and :name placeholders, and the other
                // branch uses bracketed names and @name placeholders. The parameters below are
                // added once, by bare name, for both texts.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sqlQuery = "INSERT INTO organizations (code, displayname, printname, address, addressbusiness, identitynumber, taxnumber, registrationnumber, uniquecode, directorid, accountantid, phone, email, bankname, bankcode, bankaddress, bankswift, bankaccount, bankaccount2, classifiercode, publiccode, recipientcode, vatgroupid, taxsystemid, token, note, groupid, status) VALUES (:Code, :DisplayName, :PrintName, :Address, :AddressBusiness, :IdentityNumber, :TaxNumber, :RegistrationNumber, :UniqueCode, :DirectorID, :AccountantID, :Phone, :Email, :BankName, :BankCode, :BankAddress, :BankSWIFT, :BankAccount, :BankAccount2, :ClassifierCode, :PublicCode, :RecipientCode, :VatGroupID, :TaxSystemID, :Token, :Note, :GroupID, :Status) RETURNING id";
                }
                else
                {
                    sqlQuery = "INSERT INTO [Organizations]([Code], [DisplayName], [PrintName], [Address], [AddressBusiness], [IdentityNumber], [TaxNumber], [RegistrationNumber], [UniqueCode], [DirectorID], [AccountantID], [Phone], [Email], [BankName], [BankCode], [BankAddress], [BankSWIFT], [BankAccount], [BankAccount2], [ClassifierCode], [PublicCode], [RecipientCode], [VatGroupID], [TaxSystemID], [Token], [Note], [GroupID], [Status]) VALUES (@Code, @DisplayName, @PrintName, @Address, @AddressBusiness, @IdentityNumber, @TaxNumber, @RegistrationNumber, @UniqueCode, @DirectorID, @AccountantID, @Phone, @Email, @BankName, @BankCode, @BankAddress, @BankSWIFT, @BankAccount, @BankAccount2, @ClassifierCode, @PublicCode, @RecipientCode, @VatGroupID, @TaxSystemID, @Token, @Note, @GroupID, @Status) SELECT SCOPE_IDENTITY()";
                }
                using (var db = new QueryProvider())
                using (var cmd = db.CreateCommand(sqlQuery, CommandType.Text, 120))
                {
                    cmd.AddParameter("Code", Code);
                    cmd.AddParameter("DisplayName", DisplayName);
                    cmd.AddParameter("PrintName", PrintName);
                    cmd.AddParameter("Address", Address);
                    cmd.AddParameter("AddressBusiness", AddressBusiness);
                    cmd.AddParameter("IdentityNumber", IdentityNumber);
                    cmd.AddParameter("TaxNumber", TaxNumber);
                    cmd.AddParameter("RegistrationNumber", RegistrationNumber);
                    cmd.AddParameter("UniqueCode", UniqueCode);
                    cmd.AddParameter("DirectorID", DirectorID);
                    cmd.AddParameter("AccountantID", AccountantID);
                    cmd.AddParameter("Phone", Phone);
                    cmd.AddParameter("Email", Email);
                    cmd.AddParameter("BankName", BankName);
                    cmd.AddParameter("BankCode", BankCode);
                    cmd.AddParameter("BankAddress", BankAddress);
                    cmd.AddParameter("BankSWIFT", BankSWIFT);
                    cmd.AddParameter("BankAccount", BankAccount);
                    cmd.AddParameter("BankAccount2", BankAccount2);
                    cmd.AddParameter("ClassifierCode", ClassifierCode);
                    cmd.AddParameter("PublicCode", PublicCode);
                    cmd.AddParameter("RecipientCode", RecipientCode);
                    cmd.AddParameter("VatGroupID", VatGroupID);
                    cmd.AddParameter("TaxSystemID", TaxSystemID);
                    cmd.AddParameter("Token", Token);
                    cmd.AddParameter("Note", Note);
                    cmd.AddParameter("GroupID", GroupID);
                    cmd.AddParameter("Status", Status);
                    // Assigning ID here is what lets Add hand the new key to child contacts and
                    // properties.
                    ID = ConvertString.ToInt(cmd.ExecuteScalar());
                    return ID > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Organization_v3.InsertBase]");
                return false;
            }
        }

        /// <summary>
        /// Overwrites every column of the row whose id equals ID and succeeds only when at least
        /// one row was affected. If no row has that id, for example for a record never inserted,
        /// nothing changes and the result is false.
        /// </summary>
        private bool UpdateBase()
        {
            try
            {
                string sqlQuery = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sqlQuery = "UPDATE organizations SET code = :Code, displayname = :DisplayName, printname = :PrintName, address = :Address, addressbusiness = :AddressBusiness, identitynumber = :IdentityNumber, taxnumber = :TaxNumber, registrationnumber = :RegistrationNumber, uniquecode = :UniqueCode, directorid = :DirectorID, accountantid = :AccountantID, phone = :Phone, email = :Email, bankname = :BankName, bankcode = :BankCode, bankaddress = :BankAddress, bankswift = :BankSWIFT, bankaccount = :BankAccount, bankaccount2 = :BankAccount2, classifiercode = :ClassifierCode, publiccode = :PublicCode, recipientcode = :RecipientCode, vatgroupid = :VatGroupID, taxsystemid = :TaxSystemID, token = :Token, note = :Note, groupid = :GroupID, status = :Status WHERE id = :ID";
                }
                else
                {
                    sqlQuery = "UPDATE [Organizations] SET [Code] = @Code, [DisplayName] = @DisplayName, [PrintName] = @PrintName, [Address] = @Address, [AddressBusiness] = @AddressBusiness, [IdentityNumber] = @IdentityNumber, [TaxNumber] = @TaxNumber, [RegistrationNumber] = @RegistrationNumber, [UniqueCode] = @UniqueCode, [DirectorID] = @DirectorID, [AccountantID] = @AccountantID, [Phone] = @Phone, [Email] = @Email, [BankName] = @BankName, [BankCode] = @BankCode, [BankAddress] = @BankAddress, [BankSWIFT] = @BankSWIFT, [BankAccount] = @BankAccount, [BankAccount2] = @BankAccount2, [ClassifierCode] = @ClassifierCode, [PublicCode] = @PublicCode, [RecipientCode] = @RecipientCode, [VatGroupID] = @VatGroupID, [TaxSystemID] = @TaxSystemID, [Token] = @Token, [Note] = @Note, [GroupID] = @GroupID, [Status] = @Status WHERE [ID] = @ID";
                }

                using (var db = new QueryProvider())
                using (var cmd = db.CreateCommand(sqlQuery, CommandType.Text, 120))
                {
                    cmd.AddParameter("ID", ID);
                    cmd.AddParameter("Code", Code);
                    cmd.AddParameter("DisplayName", DisplayName);
                    cmd.AddParameter("PrintName", PrintName);
                    cmd.AddParameter("Address", Address);
                    cmd.AddParameter("AddressBusiness", AddressBusiness);
                    cmd.AddParameter("IdentityNumber", IdentityNumber);
                    cmd.AddParameter("TaxNumber", TaxNumber);
                    cmd.AddParameter("RegistrationNumber", RegistrationNumber);
                    cmd.AddParameter("UniqueCode", UniqueCode);
                    cmd.AddParameter("DirectorID", DirectorID);
                    cmd.AddParameter("AccountantID", AccountantID);
                    cmd.AddParameter("Phone", Phone);
                    cmd.AddParameter("Email", Email);
                    cmd.AddParameter("BankName", BankName);
                    cmd.AddParameter("BankCode", BankCode);
                    cmd.AddParameter("BankAddress", BankAddress);
                    cmd.AddParameter("BankSWIFT", BankSWIFT);
                    cmd.AddParameter("BankAccount", BankAccount);
                    cmd.AddParameter("BankAccount2", BankAccount2);
                    cmd.AddParameter("ClassifierCode", ClassifierCode);
                    cmd.AddParameter("PublicCode", PublicCode);
                    cmd.AddParameter("RecipientCode", RecipientCode);
                    cmd.AddParameter("VatGroupID", VatGroupID);
                    cmd.AddParameter("TaxSystemID", TaxSystemID);
                    cmd.AddParameter("Token", Token);
                    cmd.AddParameter("Note", Note);
                    cmd.AddParameter("GroupID", GroupID);
                    cmd.AddParameter("Status", Status);

                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Organization_v3.UpdateBase]");
                return false;
            }
        }

        /// <summary>
        /// Deletes the row only when no row in the objects table refers to this organization. For a
        /// referenced organization the NOT IN condition deletes zero rows, which returns false
        /// instead of raising a database error.
        /// </summary>
        private bool RemoveBase()
        {
            try
            {
                string sqlQuery = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sqlQuery = "DELETE FROM organizations WHERE id = :OrganizationID AND id NOT IN (SELECT organizationid FROM objects)";
                }
                else
                {
                    sqlQuery = "DELETE FROM [Organizations] WHERE [ID] = @OrganizationID AND ID NOT IN (SELECT [OrganizationID] FROM [Objects])";
                }
                using (var db = new QueryProvider())
                using (var cmd = db.CreateCommand(sqlQuery, CommandType.Text))
                {
                    cmd.AddParameter("OrganizationID", ID);
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Organization_v3.RemoveBase]");
                return false;
            }
        }

        #endregion
    }
}
