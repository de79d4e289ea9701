/*
 * Models a tap as a row of the shared Equipment table and keeps every loaded tap in
 * TeltaRexData.BeerTaps. Each write (insert, edit, mark change, delete) goes to PostgreSQL or SQL
 * Server syntax, chosen by CurrentSettings_v2.DatabaseType. All persisted values sit in one
 * struct, so BeginEdit, CancelEdit and EndEdit can snapshot and restore them by plain struct
 * assignment. Update writes that snapshot to the log as the pre-edit state, so BeginEdit has to
 * come before an edit for the log to hold old values. IsCheckMark checks a scanned mark before the
 * caller attaches it. Remaining quantity and time to expiry are worked out afresh from the mark on
 * every read.
 */
using LormeVan.Resources;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;

namespace LormeVan.BusinesLogic
{
    public class BeerTap : IDictionary_v2, ICloneable, INotifyPropertyChanged
    {
        #region Data

        /// <summary>
        /// Holds every persisted field in one value type, so one assignment copies them all. That
        /// is how backupData takes a snapshot in BeginEdit and how CancelEdit puts it back.
        /// </summary>
        private struct DictionaryStruct
        {
            internal int id;
            internal string displayName;
            internal int goodId;
            internal int objectId;
            internal string mark;
            internal decimal capacity;
            internal DateTime connectDate;
            internal DateTime expirationDate;
            internal int groupId;
            internal string note;
            internal int status;
        }

        /// <summary>
        /// Used only by UpdateStatus; the SQL methods below spell the table name in their own query
        /// text.
        /// </summary>
        private const string TableName = "Equipment";

        #endregion Data
        
        #region BeerTaps

        /// <summary>
        /// Kept outside currentData, so CancelEdit does not roll it back.
        /// </summary>
        private bool isActive;

        private DictionaryStruct currentData;
        private DictionaryStruct backupData;
        /// <summary>
        /// True between BeginEdit and EndEdit or CancelEdit. A second BeginEdit while it is true is
        /// ignored, so the first snapshot survives.
        /// </summary>
        private bool inTxn = false;

        #region Свойства

        public int ID 
        {
            get => currentData.id;
            set => currentData.id = value;
        }

        public string DisplayName
        {
            get => currentData.displayName;
            set => currentData.displayName = value;
        }

        public int GoodID
        {
            get => currentData.goodId;
            set => currentData.goodId = value;
        }

        public int ObjectID
        {
            get => currentData.objectId;
            set => currentData.objectId = value;
        }

        /// <summary>
        /// Unlike the other setters, this one raises ChangeMark on every assignment, even when the
        /// value does not change. That includes the loader in GetAllBase and Copy. The constructor
        /// and CancelEdit write the struct directly, so they do not raise it.
        /// </summary>
        public string Mark
        {
            get => currentData.mark;
            set
            {
                currentData.mark = value;
                OnChangeMark(new EventArgs());
            }
        }

        public decimal Capacity
        {
            get => currentData.capacity;
            set => currentData.capacity = value;
        }

        public DateTime ConnectDate
        {
            get => currentData.connectDate;
            set => currentData.connectDate = value;
        }

        public DateTime ExpirationDate
        {
            get => currentData.expirationDate;
            set => currentData.expirationDate = value;
        }
        
        public int GroupID
        {
            get => currentData.groupId;
            set => currentData.groupId = value;
        }

        public string Note
        {
            get => currentData.note;
            set => currentData.note = value;
        }

        public int Status
        {
            get => currentData.status;
            set => currentData.status = value;
        }

        public int CodeNumber => ConvertString.ToInt(Code);
        
        /// <summary>
        /// Whole days from now to ExpirationDate, truncated toward zero by TimeSpan.Days. With no
        /// mark it is 0. Example: 2 days 5 hours left gives 2, and 5 hours past expiry also gives
        /// 0.
        /// </summary>
        [JsonIgnore]
        public int ExpirationDateInDays
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(this.Mark))
                    return (this.ExpirationDate - DateTime.Now).Days;

                return 0;
            }
        }

        /// <summary>
        /// Returns only the hours component of the remaining span, not total hours. Example: 2 days
        /// 5 hours left gives 5. It is 0 when there is no mark.
        /// </summary>
        [JsonIgnore]
        public int ExpirationDateInHours
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(this.Mark))
                    return (this.ExpirationDate - DateTime.Now).Hours;

                return 0;
            }
        }

        /// <summary>
        /// Returns days while at least one full day remains, otherwise the hours component.
        /// Example: 3 days 7 hours gives 3, and 0 days 7 hours gives 7.
        /// </summary>
        [JsonIgnore]
        public int ExpirationDateCount
        {
            get
            {
                if (this.ExpirationDateInDays > 0)
                    return ExpirationDateInDays;
                else
                    return ExpirationDateInHours;
            }
        }

        /// <summary>
        /// Remaining volume is Capacity minus the amount written off. Example: capacity 50 with
        /// 12.5 written off gives 37.5. It is 0 without a mark. Nothing is cached, so every read
        /// goes through QuantityWrittenOff to Excises again.
        /// </summary>
        [JsonIgnore]
        public decimal TotalQuantity
        {
            get 
            {
                if (string.IsNullOrWhiteSpace(Mark))
                    return 0;
                else
                    return this.Capacity - this.QuantityWrittenOff;
            }
        }

        /// <summary>
        /// The written-off amount is looked up by the combination of mark, good and object. A tap
        /// with no mark reports zero without calling Excises.
        /// </summary>
        [JsonIgnore]
        public decimal QuantityWrittenOff
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.Mark))
                    return decimal.Zero;

                return Excises.GetWrittenOffQuantity(this.Mark, this.GoodID, this.ObjectID);
            }
        }

        /// <summary>
        /// Every set raises ChangeActive, including one that repeats the current value.
        /// </summary>
        [JsonIgnore]
        public bool IsActive
        {
            get
            {
                return this.isActive;
            }
            set
            {
                this.isActive = value;
                OnActive(new EventArgs());
            }
        }

        /// <summary>
        /// Good never yields null in its getter, so this returns its DisplayName. That is
        /// Lang.НеУказан when Good falls back to a placeholder.
        /// </summary>
        [JsonIgnore]
        public string GoodName
        {
            get 
            {
                if (Good == null)
                    return string.Empty;

                return Good.DisplayName; 
            }
        }

        /// <summary>
        /// Searches TeltaRexData.Objects on each read. ObjectID 0, or an ID with no match, yields a
        /// new unsaved Object_v3 named Lang.НеУказан, so callers always get an object.
        /// </summary>
        [JsonIgnore]
        public Object_v3 ObjectDict
        {
            get
            {
                if (ObjectID == 0)
                    return new Object_v3() { DisplayName = Lang.НеУказан };

                Object_v3 objectItem = TeltaRexData.Objects.FirstOrDefault(o => o.ID == this.ObjectID);

                if (objectItem == null)
                {
                    objectItem = new Object_v3();
                    objectItem.DisplayName = Lang.НеУказан;
                }

                return objectItem;
            }
        }

        /// <summary>
        /// The first test is on the tap's own ID, so an unsaved tap gets the placeholder even when
        /// GoodID is set. Otherwise GoodID is resolved through Good_v3.Get, with a new placeholder
        /// when that fails.
        /// </summary>
        [JsonIgnore]
        public Good_v3 Good
        {
            get
            {
                if (this.ID == 0)
                    return new Good_v3() { DisplayName = Lang.НеУказан };

                Good_v3 goodItem;

                if (!Good_v3.Get(this.GoodID, out goodItem))
                    return new Good_v3() { DisplayName = Lang.НеУказан };

                return goodItem;
            }
        }

        [JsonIgnore]
        public string Code { get; set; }

        [JsonIgnore]
        public string PrintName { get; set; }

        [JsonIgnore]
        public bool IsService => false;

        [JsonIgnore]
        public bool IsChecked { get; set; }

        /// <summary>
        /// Casts the raw Status. GetAllBase only ever stores 0 or 1 here.
        /// </summary>
        [JsonIgnore]
        public EDictionaryStatus EStatus => (EDictionaryStatus)this.Status;

        [JsonIgnore]
        public bool IsRepeatValue { get; set; }

        /// <summary>
        /// A tap counts as connected exactly when it holds a non-blank mark. The same test guards
        /// the quantity and expiry figures and Remove.
        /// </summary>
        [JsonIgnore]
        public bool IsConnected => !string.IsNullOrWhiteSpace(this.Mark);

        #endregion Свойства

        #region События

        public delegate void CommonEventHandler(object sender, EventArgs e);

        public event PropertyChangedEventHandler PropertyChanged;

        public event CommonEventHandler ChangeActive;

        protected virtual void OnActive(EventArgs e)
        {
            this.ChangeActive?.Invoke(this, e);
        }

        public event CommonEventHandler ChangeMark;

        protected virtual void OnChangeMark(EventArgs e)
        {
            this.ChangeMark?.Invoke(this, e);
        }

        /// <summary>
        /// Raised only by Refresh. Since TotalQuantity is not cached, listeners must re-read it to
        /// see new figures.
        /// </summary>
        public event CommonEventHandler RefreshQuantity;

        protected virtual void OnRefreshQuantity(EventArgs e)
        {
            this.RefreshQuantity?.Invoke(this, e);
        }

        #endregion События

        /// <summary>
        /// Takes the snapshot by cloning the tap and keeping the clone's struct copy. The struct
        /// holds only value types and strings, so later edits to currentData do not touch
        /// backupData.
        /// </summary>
        public void BeginEdit()
        {
            if (inTxn)
                return;

            BeerTap backupItem = (BeerTap)Clone();
            backupData = backupItem.currentData;
            inTxn = true;
        }

        /// <summary>
        /// Restores all struct fields in one assignment, bypassing the setters, so ChangeMark does
        /// not fire even if the mark reverts.
        /// </summary>
        public void CancelEdit()
        {
            if (!inTxn)
                return;

            currentData = backupData;
            inTxn = false;
        }

        /// <summary>
        /// Resets the snapshot to struct defaults. Update reads backupData for its log, so it must
        /// run before EndEdit to record the old values.
        /// </summary>
        public void EndEdit()
        {
            if (!inTxn)
                return;

            backupData = new DictionaryStruct();
            inTxn = false;
        }

        /// <summary>
        /// New taps start with Status 1 and empty strings, so the mark-based checks treat them as
        /// unconnected. Expiry starts ten days after creation.
        /// </summary>
        public BeerTap()
        {
            currentData = new DictionaryStruct()
            {
                id = 0,
                displayName = string.Empty,
                goodId = 0,
                objectId = 0,
                mark = string.Empty,
                capacity = 0,
                connectDate = DateTime.Now,
                expirationDate = DateTime.Now.AddDays(10),
                groupId = 0,
                note = string.Empty,
                status = 1
            };
        }

        public override string ToString()
        {
            return DisplayName;
        }

        /// <summary>
        /// Clears only the mark and so raises ChangeMark. All other fields, including ID, stay as
        /// they are.
        /// </summary>
        public void Copy()
        {
            Mark = string.Empty;
        }

        public string GetMaxCode()
        {
            return string.Empty;
        }

        public void Refresh()
        {
            OnRefreshQuantity(new EventArgs());
        }

        /// <summary>
        /// Writes only Status through the shared helper, keyed by TableName and ID.
        /// </summary>
        public bool UpdateStatus()
        {
            return Dictionarу.UpdateStatusBase_v2(TableName, ID, Status);
        } 

        public static bool GetAll() => GetAllBase();

        /// <summary>
        /// Returns true only when every check passes; each failed check sets message and returns
        /// false. itemMark is reset on entry and then holds the parsed mark, so the caller can use
        /// its SafeMark. The method also writes to beerTap: GoodID, and IsRepeatValue in the excise
        /// case.
        /// </summary>
        public static bool IsCheckMark(BeerTap beerTap, out string message, string searchText, ref ItemMark itemMark)
        {
            message = string.Empty;
            itemMark = new ItemMark();

            if (string.IsNullOrWhiteSpace(searchText))
            {
                message = "Марка не указана";
                return false;
            }

            // Parses the scanned text and reports the product GTIN through the out parameter.
            itemMark = MarkProduction.ToMarkType(searchText, out long gtin);

            // Only the Common mark code type is accepted; every other type stops here.
            if (itemMark.MarkCodeType != EMarkCodeType.Common)
            {
                message = "Марка не является подходящей для розливного пива";
                return false;
            }

            // Looks the good up by the GTIN as text. Good_v3.Find receives null as its first
            // argument.
            if (!Good_v3.Find(null, out Item goodItem, gtin.ToString()))
            {
                message = "Не удалось найти товар, который соответствует GTIN в марке";
                return false;
            }

            // IsOpenDictionary is treated as several goods sharing the GTIN, which is refused
            // rather than picking one.
            if (goodItem.IsOpenDictionary)
            {
                message = $"Найдено несколько товаров с таким GTIN (штрихкодом) [{gtin}]. Обработайте базу данных на наличие дублей и повторите попытку постановки на кран.";
                return false;
            }

            // For an unsaved tap (ID 0), the good comes from the mark. For a saved tap, GoodID is
            // assigned to itself, and the next check compares the mark's good against the tap's
            // existing one.
            beerTap.GoodID = beerTap.ID == 0 ? goodItem.Good.ID : beerTap.GoodID;

            if (beerTap.ID != 0 && goodItem.Good.ID != beerTap.GoodID)
            {
                message = "Указанная марка товара [" + goodItem.Good.DisplayName + "] не предназначена для выбранного крана [" + beerTap.GoodName + "].";
                return false;
            }

            // Any tap in TeltaRexData.BeerTaps whose Mark equals SafeMark blocks the mark,
            // including beerTap itself if it already holds it.
            string tempCode = itemMark.SafeMark;
            BeerTap tempBeerTap = TeltaRexData.BeerTaps.FirstOrDefault(b => b.Mark.Equals(tempCode));

            if (tempBeerTap != null)
            {
                message = $"Марка уже подключена к [{tempBeerTap.DisplayName}] для товара [{tempBeerTap.GoodName}] на объект [{tempBeerTap.ObjectDict?.DisplayName}].";
                return false;
            }

            // A mark already seen by Excises is not refused outright. IsRepeatValue is set and
            // false returned with a message phrased as a question.
            if (Excises.CheckExcise(itemMark.SafeMark))
            {
                beerTap.IsRepeatValue = true;
                message = $"Марка ранее уже участвовала в операциях.\nПоставить марку повторно?";
                return false;
            }

            return true;
        }

        #region Добавить, Редактировать, Удалить, Очистить

        /// <summary>
        /// ID 0 means the tap has no database row yet; InsertBase assigns the ID.
        /// </summary>
        public bool AddEdit()
        {
            if (this.ID == 0)
                return Add();
            else
                return Update();
        }

        public bool Add() => Add(Lang.Справочник);

        /// <summary>
        /// A blank name is replaced with Lang.Кран before saving. The tap joins
        /// TeltaRexData.BeerTaps only after a successful insert, so a failed insert leaves the list
        /// untouched. changeFrom prefixes the log entry.
        /// </summary>
        public bool Add(string changeFrom)
        {
            this.DisplayName = string.IsNullOrWhiteSpace(this.DisplayName) ? Lang.Кран : this.DisplayName;

            if (!InsertBase())
            {
                AppLogs.MessageLog(Lang.НеУдалосьСоздатьЗаписьВСправочнике, ELogStatus.Warning, true);
                return false;
            }

            TeltaRexData.BeerTaps.Add(this);
            ApplicationLog.AddRecord($"[{changeFrom}]" + string.Format(Lang.СозданКран, this.DisplayName), ELogStatus.Information, "TeltaRex Commerce");

            return true;
        }

        public bool Update() => Update(Lang.Справочник);

        /// <summary>
        /// Only a successful database update is followed by the two log entries: one naming the tap
        /// and one with the pre-edit field values.
        /// </summary>
        public bool Update(string changeFrom)
        {
            this.DisplayName = string.IsNullOrWhiteSpace(this.DisplayName) ? Lang.Кран : this.DisplayName;

            if (!UpdateBase())
            {
                AppLogs.MessageLog(Lang.НеУдалосьОбновитьДанныеЗаписиВСправочнике, ELogStatus.Warning, true);
                return false;
            }

            StringBuilder sbLog = new StringBuilder();
            sbLog.AppendLine(Lang.ДанныеДоРедакции);

            // The struct's fields are internal, so NonPublic is needed to reach them. Each field
            // is written as a line such as mark: "value". Without a prior BeginEdit, the values
            // are struct defaults: empty text for null strings, zeros, DateTime.MinValue.
            foreach (var x in backupData.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
            {
                sbLog.Append(x.Name);
                sbLog.Append(": \"");

                var v = x.GetValue(this.backupData);
                sbLog.Append(v?.ToString());
                sbLog.AppendLine("\" ");
            }

            ApplicationLog.AddRecord($"[{changeFrom}] " + string.Format(Lang.РедакцияКранов, this.DisplayName), ELogStatus.Information, "TeltaRex Commerce");
            ApplicationLog.AddRecord(sbLog.ToString(), ELogStatus.Information, "TeltaRex Commerce");

            return true;
        }

        public bool UpdateMark() => UpdateMarkBase();

        /// <summary>
        /// Refuses a tap that still holds a mark. The DELETE also requires an empty Location, so
        /// the database keeps the same rule.
        /// </summary>
        public bool Remove()
        {
            if (!string.IsNullOrWhiteSpace(this.Mark))
            {
                AppLogs.MessageLog(Lang.НельзяУдалитьКранСЗакреплённойМаркойЗаНим, ELogStatus.Warning, true);
                return false;
            }

            if (!RemoveBase())
            {
                AppLogs.MessageLog(Lang.НеУдалосьУдалитьЗаписьИзСправочника, ELogStatus.Warning, true);
                return false;
            }

            // Removed from both the filtered list and OriginalList so neither keeps the deleted
            // tap.
            TeltaRexData.BeerTaps.Remove(this);
            TeltaRexData.BeerTaps.OriginalList.Remove(this);

            ApplicationLog.AddRecord(string.Format(Lang.СтолУдалён, this.DisplayName), ELogStatus.Information, "TeltaRex Commerce");

            return true;
        }

        #endregion

        #region Интерфейсы 

        /// <summary>
        /// Shallow copy: the struct is copied by value, while event handler lists are shared with
        /// the source.
        /// </summary>
        public object Clone()
        {
            return (BeerTap)this.MemberwiseClone();
        }

        #endregion Интерфейсы 

        #region Функции

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Функции

        #region Запросы SQL

        /// <summary>
        /// Reads every Equipment row with TypeID 18 and replaces the contents of
        /// TeltaRexData.BeerTaps. Column mapping: Model→DisplayName, EquipmentID→GoodID,
        /// OwnerID→ObjectID, Location→Mark, Firmware→Capacity (parsed from text), Description→Note,
        /// StartDate→ConnectDate, WarrantyDate→ExpirationDate. Status is read as a boolean and
        /// stored as 1 or 0.
        /// </summary>
        private static bool GetAllBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL) //DatabaseType.PostgreSQL
                {
                    sql = "SELECT id, serialnumber, model, description, warrantydate, licensedate, firmware, " +
                    "ownerid, location, login, password, partnerid, startdate, enddate, equipmentid, quantity, " +
                    "typeid, groupid, status FROM equipment WHERE typeid = :TypeID ORDER BY id";
                }
                else
                {
                    sql = "SELECT [ID], [SerialNumber], [Model], [Description], [WarrantyDate], [LicenseDate], " +
                    "[Firmware], [OwnerID], [Location], [Login], [Password], [PartnerID], [StartDate], [EndDate], " +
                    "[EquipmentID], [Quantity], [TypeID], [GroupID], [Status] FROM [Equipment] WHERE [TypeID] = @TypeID " +
                    "ORDER BY [ID]";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("TypeID", 18);

                        IDataReader rdr = cmd.ExecuteReader();

                        // An empty result returns false before the lists are cleared, so the
                        // previously loaded taps stay.
                        if (!rdr.Read())
                            return false;

                        TeltaRexData.BeerTaps.Clear();
                        TeltaRexData.BeerTaps.OriginalList.Clear();

                        int iID = rdr.GetOrdinal("ID");
                        int iModel = rdr.GetOrdinal("Model");
                        int iDescription = rdr.GetOrdinal("Description");
                        int iWarrantyDate = rdr.GetOrdinal("WarrantyDate");
                        int iOwnerID = rdr.GetOrdinal("OwnerID");
                        int iLocation = rdr.GetOrdinal("Location");
                        int iFirmware = rdr.GetOrdinal("Firmware");
                        int iStartDate = rdr.GetOrdinal("StartDate");
                        int iEquipmentID = rdr.GetOrdinal("EquipmentID");
                        int iGroupID = rdr.GetOrdinal("GroupID");
                        int iStatus = rdr.GetOrdinal("Status");

                        do
                        {
                            TeltaRexData.BeerTaps.Add(new BeerTap()
                            {
                                ID = rdr.GetInt32(iID),
                                DisplayName = rdr.GetString(iModel),
                                GoodID = rdr.GetInt32(iEquipmentID),
                                ObjectID = rdr.GetInt32(iOwnerID),
                                Mark = rdr.GetString(iLocation),
                                Capacity = ConvertString.ToDecimal(rdr.GetString(iFirmware)),
                                Note = rdr.GetString(iDescription),
                                ConnectDate = rdr.GetDateTime(iStartDate),
                                ExpirationDate = rdr.GetDateTime(iWarrantyDate),
                                GroupID = rdr.GetInt32(iGroupID),
                                Status = Convert.ToBoolean(rdr.GetValue(iStatus)) ? 1 : 0
                            });
                        }
                        while (rdr.Read());

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as false.
                AppLogs.MessageLog(ex, "Method [BeerTap.GetAllBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Columns this class does not use get fixed values: empty strings, 0, or today's date.
        /// Capacity is stored as text in Firmware, and dates are truncated to midnight. The new key
        /// comes back through RETURNING id or SELECT SCOPE_IDENTITY().
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL) //DatabaseType.PostgreSQL
                {
                    sql = "INSERT INTO equipment (serialnumber, model, description, warrantydate, licensedate, firmware, ownerid, " +
                            "location, login, password, partnerid, startdate, enddate, equipmentid, quantity, typeid, groupid, status) " +
                            "VALUES (:SerialNumber, :Model, :Description, :WarrantyDate, :LicenseDate, :Firmware, :OwnerID, :Location, " +
                            ":Login, :Password, :PartnerID, :StartDate, :EndDate, :EquipmentID, :Quantity, :TypeID, :GroupID, :Status) RETURNING id";
                }
                else
                {
                    sql = "INSERT INTO [dbo].[Equipment] ([SerialNumber], [Model], [Description], [WarrantyDate], [LicenseDate], " +
                            "[Firmware], [OwnerID], [Location], [Login], [Password], [PartnerID], [StartDate], [EndDate], " +
                            "[EquipmentID], [Quantity], [TypeID], [GroupID], [Status]) VALUES (@SerialNumber, @Model, @Description, " +
                            "@WarrantyDate, @LicenseDate, @Firmware, @OwnerID, @Location, @Login, @Password, @PartnerID, @StartDate, " +
                            "@EndDate, @EquipmentID, @Quantity, @TypeID, @GroupID, @Status) SELECT SCOPE_IDENTITY()";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text, 120))
                    {
                        cmd.AddParameter("SerialNumber", string.Empty);
                        cmd.AddParameter("Model", this.DisplayName);
                        cmd.AddParameter("Description", this.Note);
                        cmd.AddParameter("WarrantyDate", this.ExpirationDate.Date);
                        cmd.AddParameter("LicenseDate", DateTime.Now.Date);
                        cmd.AddParameter("Firmware", this.Capacity.ToString());
                        cmd.AddParameter("OwnerID", this.ObjectID);
                        cmd.AddParameter("Location", this.Mark);
                        cmd.AddParameter("Login", string.Empty);
                        cmd.AddParameter("Password", string.Empty);
                        cmd.AddParameter("PartnerID", 0);
                        cmd.AddParameter("StartDate", this.ConnectDate.Date);
                        cmd.AddParameter("EndDate", DateTime.Now.Date);
                        cmd.AddParameter("EquipmentID", this.GoodID);
                        cmd.AddParameter("Quantity", 0);
                        cmd.AddParameter("TypeID", 18);
                        cmd.AddParameter("GroupID", this.GroupID);
                        cmd.AddParameter("Status", this.Status);

                        // Overwrites ID with the returned key; a result of 0 or less counts as
                        // failure.
                        this.ID = ConvertString.ToInt(cmd.ExecuteScalar());

                        return this.ID > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Methods [Equipment.InsertBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Writes name, note, object, mark, capacity, good and status only. The dates are written
        /// by UpdateMarkBase, and GroupID is set only on insert. Success means at least one row
        /// matched ID.
        /// </summary>
        private bool UpdateBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL) //DatabaseType.PostgreSQL
                {
                    sql = "UPDATE equipment SET model = :Model, description = :Description, ownerid = :OwnerID, location = :Location, firmware = :Firmware, " +
                        "equipmentid = :EquipmentID, status = :Status WHERE id = :ID";
                }
                else
                {
                    sql = "UPDATE [dbo].[Equipment] SET [Model] = @Model, [Description] = @Description, [OwnerID] = @OwnerID, [Location] = @Location, " +
                        "[Firmware] = @Firmware, [EquipmentID] = @EquipmentID, [Status] = @Status WHERE [ID] = @ID";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text, 120))
                    {
                        cmd.AddParameter("ID", this.ID);
                        cmd.AddParameter("Model", this.DisplayName);
                        cmd.AddParameter("Description", this.Note);
                        cmd.AddParameter("OwnerID", this.ObjectID);
                        cmd.AddParameter("Location", this.Mark);
                        cmd.AddParameter("Firmware", this.Capacity.ToString());
                        cmd.AddParameter("EquipmentID", this.GoodID);
                        cmd.AddParameter("Status", this.Status);

                        return cmd.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Equipment.UpdateBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Writes only the mark-related columns: mark, capacity and both dates (truncated to
        /// midnight). Name, good and object are left as they are in the database.
        /// </summary>
        private bool UpdateMarkBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL) //DatabaseType.PostgreSQL
                {
                    sql = "UPDATE equipment SET warrantydate = :WarrantyDate, startdate = :StartDate, " +
                        "location = :Location, firmware = :Firmware WHERE id = :ID";
                }
                else
                {
                    sql = "UPDATE [dbo].[Equipment] SET [WarrantyDate] = @WarrantyDate, [StartDate] = @StartDate, " +
                        "[Location] = @Location, [Firmware] = @Firmware WHERE [ID] = @ID";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text, 120))
                    {
                        cmd.AddParameter("ID", this.ID);
                        cmd.AddParameter("Location", this.Mark);
                        cmd.AddParameter("Firmware", this.Capacity.ToString());
                        cmd.AddParameter("StartDate", this.ConnectDate.Date);
                        cmd.AddParameter("WarrantyDate", this.ExpirationDate.Date);

                        return cmd.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Equipment.UpdateMarkBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// The Location = '' condition makes the database refuse a row whose stored mark is
        /// non-empty. In that case no row is affected and the method returns false.
        /// </summary>
        private bool RemoveBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL) //DatabaseType.PostgreSQL
                {
                    sql = "DELETE FROM equipment WHERE id = :ID AND location = ''";
                }
                else
                {
                    sql = "DELETE FROM [Equipment] WHERE [ID] = @ID AND [Location] = ''";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("ID", this.ID);

                        return cmd.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [BeerTap.RemoveBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        #endregion Запросы SQL

        #endregion BeerTaps
    }
}
