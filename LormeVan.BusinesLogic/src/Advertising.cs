using LormeVan.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Рекламная кампания
    /// </summary>
    public class Advertising : INotifyPropertyChanged
    {
        #region Public fields

        /// <summary>
        /// Идентификационный номер
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Название
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
                RaisePropertyChanged("Name");
                // SpecialName is built from Name, so bound views are told that it changed as well.
                RaisePropertyChanged("SpecialName");
            }
        }

        /// <summary>
        /// Идентификационный номер объекта, к которому будет привязана кампания
        /// </summary>
        public int ObjectID { get; set; } = 0;

        /// <summary>
        /// Дата начала показа
        /// </summary>
        public DateTime StartDate { get; set; } = new DateTime(1900, 1, 1, 0, 0, 0);

        /// <summary>
        /// Дата окончания показа
        /// </summary>
        public DateTime EndDate { get; set; } = new DateTime(1900, 1, 1, 0, 0, 0);

        /// <summary>
        /// Состояние записи
        /// </summary>
        public bool Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
                RaisePropertyChanged("Status");
            }
        }

        /// <summary>
        /// Название объекта
        /// </summary>
        public string ObjectName
        {
            get
            {
                // Returns an empty string both for an unbound campaign and for an outlet ID
                // missing from TeltaRexData.Objects.
                if (ObjectID == 0)
                {
                    return string.Empty;
                }

                var obj = TeltaRexData.Objects.FirstOrDefault(o => o.ID == ObjectID);

                if (obj != null)
                {
                    return obj.DisplayName;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Полное имя
        /// </summary>
        public string SpecialName
        {
            get
            {
                var name = Name;
                // ObjectID 0 means the campaign is not bound to an outlet; an ID not found in
                // TeltaRexData.Objects adds no line.
                if (ObjectID > 0)
                {
                    var obj = TeltaRexData.Objects.FirstOrDefault(o => o.ID == ObjectID);
                    if (obj != null)
                    {
                        name = name + "\n" + obj.DisplayName;
                    }
                }

                // 1900-01-01 is the "no period" marker; only EndDate is checked, so a StartDate
                // without an EndDate adds no period line. Example output: "Sale\nС 01.06.24 до
                // 30.06.24".
                if (EndDate != new DateTime(1900, 1, 1, 0, 0, 0))
                {
                    name = name + string.Format("\nС {0:dd.MM.yy} до {1:dd.MM.yy}", StartDate, EndDate);
                }

                return name;
            }
        }

        /// <summary>
        /// Содержит элементы объявления
        /// </summary>
        public List<AdvertisingItem> Items = new List<AdvertisingItem>();

        #endregion Public fields

        #region Public methods

        /// <summary>
        /// Получение списка объявлений
        /// </summary>
        /// <param name="objectId">Опциональный параметр. Идентификациионный номер объекта</param>
        /// <returns>Возвращает результат операции</returns>
        public static bool GetAll(int objectId = 0)
        {
            return GetAllBase(objectId);
        }

        /// <summary>
        /// Получение списка активных объявлений
        /// </summary>
        /// <param name="objectId">Опциональный параметр. Идентификациионный номер объекта</param>
        /// <returns>Возвращает результат операции</returns>
        public static bool GetAllActive(int objectId = 0)
        {
            if (!GetAllBase(objectId))
            {
                return false;
            }

            // The list is filtered in place, so after this call TeltaRexData.Advertisings holds
            // only the active subset until the next load. A campaign is kept when it is on, has at
            // least one item, and either both dates equal the 1900-01-01 "no period" marker, or
            // its EndDate is set and StartDate is today or earlier and EndDate is after today.
            // Example: for today 10.05, a campaign from 01.06 to 30.06 is left out.
            TeltaRexData.Advertisings = TeltaRexData.Advertisings.Where(a => a.Status == true && a.Items.Any() &&
            ((a.StartDate.Equals(new DateTime(1900, 1, 1, 0, 0, 0)) &&
            a.EndDate.Equals(new DateTime(1900, 1, 1, 0, 0, 0))) ||
            (a.StartDate <= DateTime.Now.Date && a.EndDate > DateTime.Now.Date &&
            !a.EndDate.Equals(new DateTime(1900, 1, 1, 0, 0, 0))))).ToList();

            return true;
        }

        /// <summary>
        /// Добавление или обновление информации об объявлении
        /// </summary>
        /// <returns>Возвращает истину, если операция прошла успешно</returns>
        public bool AddUpdate()
        {
            // ID 0 marks a campaign not yet stored; any other value is updated in place by ID.
            if (ID == 0)
            {
                return Add();
            }
            else
            {
                return Update();
            }
        }

        /// <summary>
        /// Добавление ингормации об объявлении
        /// </summary>
        /// <returns>Возвращает истину, если операция прошла успешно</returns>
        public bool Add()
        {
            // An empty or whitespace name is replaced before saving, so the database never
            // receives a blank name from this method.
            Name = string.IsNullOrWhiteSpace(Name) ? "Новая реклама" : Name;

            if (!InsertBase())
            {
                AppLogs.MessageLog(Lang.НеУдалосьДобавитьЗаписьОРекламеВБазуДанных, ELogStatus.Warning, true);
                return false;
            }

            // Added to the in-memory list only after the insert succeeded and ID is assigned.
            TeltaRexData.Advertisings.Add(this);

            ApplicationLog.Add(Lang.СозданаНоваяРеклама, Name);

            return true;
        }

        /// <summary>
        /// Обновление информации об объявлении
        /// </summary>
        /// <returns>Возвращает истину, если операция прошла успешно</returns>
        public bool Update()
        {
            Name = string.IsNullOrWhiteSpace(Name) ? "Новая реклама" : Name;

            if (!UpdateBase())
            {
                AppLogs.MessageLog(Lang.НеУдалосьОбновитьДанныеОРекламеВБазеДанных, ELogStatus.Warning, true);
                return false;
            }

            ApplicationLog.Add(Lang.РедакцияДанныхРекламы, Name);

            return true;
        }

        /// <summary>
        /// Удаление рекламы
        /// </summary>
        /// <returns>Возвращает истину, если операция прошла успешно</returns>
        public bool Remove()
        {
            // The campaign is deleted from the database only; the code here never removes it from
            // TeltaRexData.Advertisings.
            if (!RemoveBase())
            {
                return false;
            }

            // SpecialName is logged so the entry shows the outlet and period as well as the name.
            ApplicationLog.Add(Lang.УдаленаРекламнаяКомпания, SpecialName);

            return true;
        }

        #endregion Public methods

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Событие, инициализируемое при изменении одного из свойств
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion INotifyPropertyChanged Members

        #region Private fields

        private string name = string.Empty;

        private bool status = true;

        #endregion Private fields

        #region Private methods

        /// <summary>
        /// Loads campaigns into TeltaRexData.Advertisings. With objectId 0 every row is read;
        /// otherwise rows with ObjectID 0 (not bound to an outlet) are read together with rows for
        /// that outlet. Returns false only when an exception was logged.
        /// </summary>
        private static bool GetAllBase(int objectId)
        {
            try
            {
                string cmdText = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    cmdText = objectId == 0 ? "SELECT id, name, objectid, startdate, enddate, status FROM advertisings" :
                        "SELECT id, name, objectid, startdate, enddate, status FROM advertisings WHERE objectid = 0 OR objectid = :ObjectID";
                }
                else
                {
                    cmdText = objectId == 0 ? "SELECT [ID], [Name], [ObjectID], [StartDate], [EndDate], [Status] FROM [Advertisings]" :
                    "SELECT [ID], [Name], [ObjectID], [StartDate], [EndDate], [Status] FROM [Advertisings] WHERE [ObjectID] = 0 OR [ObjectID] = @ObjectID";
                }

                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(cmdText))
                {
                    // The parameter is added even when the query text has no placeholder for it,
                    // that is when objectId is 0.
                    cmd.AddParameter("ObjectID", objectId);

                    var reader = cmd.ExecuteReader();

                    // Cleared before the first row is read, so an empty result leaves the list
                    // empty, while an exception thrown later in the loop leaves it partly filled.
                    TeltaRexData.Advertisings.Clear();

                    if (!reader.Read())
                    {
                        return true;
                    }

                    do
                    {
                        // Ordinals are looked up by the SQL Server column names; the PostgreSQL
                        // query returns lower-case names, so this relies on the reader matching
                        // names without regard to case.
                        int idValue = reader.GetOrdinal("ID");
                        int nameValue = reader.GetOrdinal("Name");
                        int objectIdValue = reader.GetOrdinal("ObjectID");
                        int startDateValue = reader.GetOrdinal("StartDate");
                        int endDateValue = reader.GetOrdinal("EndDate");
                        int statusValue = reader.GetOrdinal("Status");

                        var adv = new Advertising
                        {
                            ID = reader.GetInt32(idValue),
                            Name = reader.GetString(nameValue),
                            ObjectID = reader.GetInt32(objectIdValue),
                            StartDate = reader.GetDateTime(startDateValue),
                            EndDate = reader.GetDateTime(endDateValue),
                            Status = reader.GetBoolean(statusValue)
                        };

                        // A campaign whose items cannot be loaded is left out of the list entirely
                        // rather than kept with an empty Items list.
                        if (AdvertisingItem.Get(adv.ID, out List<AdvertisingItem> items))
                        {
                            adv.Items = items;
                            TeltaRexData.Advertisings.Add(adv);
                        }
                    }
                    while (reader.Read());

                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Advertising.GetAllBase]");
                return false;
            }
        }

        private bool InsertBase()
        {
            try
            {
                string cmdText = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    cmdText = "INSERT INTO advertisings (name, objectid, startdate, enddate, status) VALUES (:Name, :ObjectID, :StartDate, :EndDate, :Status) RETURNING id";
                }
                else
                {
                    cmdText = "INSERT INTO [Advertisings] ([Name], [ObjectID], [StartDate], [EndDate], [Status]) VALUES (@Name, @ObjectID, @StartDate, @EndDate, @Status) SELECT SCOPE_IDENTITY()";
                }

                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(cmdText))
                {
                    cmd.AddParameter("Name", Name);
                    cmd.AddParameter("ObjectID", ObjectID);
                    cmd.AddParameter("StartDate", StartDate);
                    cmd.AddParameter("EndDate", EndDate);
                    cmd.AddParameter("Status", Status);

                    // PostgreSQL returns the key through RETURNING and SQL Server through
                    // SCOPE_IDENTITY; a result of 0 or less is treated as failure, and ID keeps
                    // that value.
                    ID = ConvertString.ToInt(cmd.ExecuteScalar());

                    return (ID > 0);
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Advertising.InsertBase]");
                return false;
            }
        }

        private bool UpdateBase()
        {
            try
            {
                string cmdText = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    cmdText = "UPDATE advertisings SET name = :Name, objectid = :ObjectID, startdate = :StartDate, enddate = :EndDate, status = :Status WHERE id = :ID";
                }
                else
                {
                    cmdText = "UPDATE [Advertisings] SET [Name] = @Name, [ObjectID] = @ObjectID, [StartDate] = @StartDate, [EndDate] = @EndDate, [Status] = @Status WHERE [ID] = @ID";
                }

                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(cmdText))
                {
                    cmd.AddParameter("ID", ID);
                    cmd.AddParameter("Name", Name);
                    cmd.AddParameter("ObjectID", ObjectID);
                    cmd.AddParameter("StartDate", StartDate);
                    cmd.AddParameter("EndDate", EndDate);
                    cmd.AddParameter("Status", Status);

                    // Zero affected rows, for example when the ID no longer exists, counts as
                    // failure.
                    return (cmd.ExecuteNonQuery() > 0);
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Advertising.UpdateBase]");
                return false;
            }
        }

        private bool RemoveBase()
        {
            try
            {
                string cmdText = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    cmdText = "DELETE FROM advertisings WHERE id = :ID";
                }
                else
                {
                    cmdText = "DELETE FROM [Advertisings] WHERE [ID] = @ID";
                }

                using (var provider = new QueryProvider())
                using (var cmd = provider.CreateCommand(cmdText))
                {
                    cmd.AddParameter("ID", ID);

                    // The affected row count is ignored, so deleting an ID that is already gone
                    // still reports success.
                    cmd.ExecuteNonQuery();

                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Advertising.RemoveBase]");
                return false;
            }
        }

        #endregion Private methods
    }
}
