/*
 * Models one marking document row from either the edofiles or the documentsfiles table and writes
 * it back. Creation time, status and last edit time live together in the underscore-separated
 * DateWithStatus text. Status, CreatedDate and EditedDate parse or rewrite its parts, and Add and
 * Update store those parsed values as separate columns. Add first calls GetDocNumber to take the
 * next number for the operation type and object, then inserts into edofiles and keeps the new ID.
 * Update writes to documentsfiles when ID is 0, as it is for rows SelectDoc reads from that table,
 * and to edofiles otherwise.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;

namespace LormeVan.BusinesLogic.API.ChestnyZnak
{
    public class DocumentChZ : INotifyPropertyChanged
    {
        /// <summary>
        /// Only Status and DateWithStatus raise this event. Listeners hear nothing when StatusText,
        /// the dates or any other property changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// ID документа
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Статус документа
        /// </summary>
        public int Status
        {
            get
            {
                // Reads the second underscore part. Empty text, fewer than two parts or a part
                // that is not an integer all give 0: c_5_e gives 5, c_x gives 0.
                if (string.IsNullOrWhiteSpace(DateWithStatus) || DateWithStatus.Split(new char[] { '_' }).Length < 2)
                    return 0;
                int res;
                int.TryParse(DateWithStatus.Split(new char[] { '_' })[1], out res);
                return res;
            }
            // The setter writes the value into the second underscore-separated part of DateWithStatus.
            set
            {
                // Keeps the other parts and pads the list to two. With DateWithStatus null,
                // setting 5 gives _5, and c_1_e becomes c_5_e. Assigning DateWithStatus raises its
                // own event only if the text changed, and Status is then raised every time.
                var parts = (DateWithStatus ?? string.Empty).Split(new char[] { '_' }).ToList();
                while (parts.Count < 2)
                    parts.Add(string.Empty);
                parts[1] = value.ToString();
                DateWithStatus = string.Join("_", parts);
                OnPropertyChanged("Status");
            }
        }
        /// <summary>
        /// Время создания
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                // Empty text gives the current time on every read. Otherwise the first part is
                // parsed with the current culture, and a part that does not parse, such as the
                // empty first part of _5, gives DateTime.MinValue.
                if (string.IsNullOrWhiteSpace(DateWithStatus) || DateWithStatus.Split(new char[] { '_' }).Length < 1)
                    return DateTime.Now;
                DateTime res;
                DateTime.TryParse(DateWithStatus.Split(new char[] { '_' })[0], out res);
                return res;
            }
        }
        /// <summary>
        /// Время последнего редактирования
        /// </summary>
        public DateTime EditedDate
        {
            get
            {
                // Needs at least three parts. With fewer, as in _5 or c_5, it returns the time of
                // the read, and Add and Update store that. An unparsable third part gives
                // DateTime.MinValue.
                if (string.IsNullOrWhiteSpace(DateWithStatus) || DateWithStatus.Split(new char[] { '_' }).Length < 3)
                    return DateTime.Now;
                DateTime res;
                DateTime.TryParse(DateWithStatus.Split(new char[] { '_' })[2], out res);
                return res;
            }
        }
        /// <summary>
        /// (Только-Чтение) Текст для строки статуса
        /// </summary>
        public string StatusText
        {
            get
            {
                // Casts the parsed Status to EnumStatusChZ. Any value without a case below shows
                // its raw number in the default text.
                switch ((EnumStatusChZ)Status)
                {
                    case EnumStatusChZ.New: return ("Новый");
                    case EnumStatusChZ.Accepted: return ("Принят");
                    case EnumStatusChZ.Decline: return ("Отказан");
                    case EnumStatusChZ.ReplyQuery: return ("Запрос создан");
                    case EnumStatusChZ.ReplyFile: return ("Получен файл");
                    case EnumStatusChZ.SendQuery: return ("Отправлен запрос");
                    case EnumStatusChZ.Deleted: return ("Документ удалён");
                    default: return $"Статус не определен ({Status})";
                }
            }
        }
        /// <summary>
        /// Тип операции
        /// </summary>
        public int OperType { get; set; }
        /// <summary>
        /// Номер документа
        /// </summary>
        public int DocNumber { get; set; }
        /// <summary>
        /// ObjectID документа
        /// </summary>
        public int ObjectID { get; set; }
        /// <summary>
        /// Примечание
        /// </summary>
        public string Note { get; set; } = string.Empty;
        /// <summary>
        /// Поле для пометки времени создания и последнего редактирования документа, с новым статусом
        /// </summary>
        public string DateWithStatus
        {
            get { return dateWithStatus; }
            set
            {
                // Comparing before assigning means setting the same text raises no event. This
                // also keeps the Status setter from announcing an unchanged DateWithStatus.
                if(value != dateWithStatus)
                {
                    dateWithStatus = value;
                    OnPropertyChanged("DateWithStatus");
                }
            }
        }
        /// <summary>
        /// Поле для пометки времени создания и последнего редактирования документа, с новым статусом
        /// </summary>
        private string dateWithStatus { get; set; }

        //Далее идИт поле обрабатываемое в зависомости от Типа документа
        /// <summary>
        /// Для нового документа запачивает данными, для ответа изменяет данные
        /// </summary>
        public byte[] FileData { get; set; }
        /// <summary>
        /// Для нового файла указываем путь к исходному файлу, для ответа указываем ответ на запрос полный JSON
        /// </summary>
        public string Response { get; set; }
        /// <summary>
        /// Читабельный вид типа операции
        /// </summary>
        public string OperTypeText
        {
            get
            {
                // Codes without a case put the raw operation code in front of the number: OperType
                // 1003 with DocNumber 4 gives "1003. 4." followed by the undefined-type text.
                switch (OperType)
                {
                    case 1002:
                        //1002 - Возврат в оборот
                        return $"{DocNumber}. Возврат в оборот";
                    case 1001:
                        //1001 - Вывод из оборота *списание
                        return $"{DocNumber}. Вывод из оборота";
                    case 1000:
                        //Подключение к линии розлива
                        return $"{DocNumber}. Постановка кеги на кран";
                    case 1004:
                        return $"{DocNumber}. Запрос отклонений по чекам";
                    case 1007:
                        return $"{DocNumber}. Сроки годности";
                    case 1008:
                        return $"{DocNumber}. Остаток кодов";
                    default:
                        return $"{OperType}. {DocNumber}. Тип операции неопределен";
                }
            }
        }

        /// <summary>
        /// Поулчение порядкового номера (при добавлении документа)
        /// </summary>
        public bool GetDocNumber()
        {
            try
            {
                string sql = string.Empty;
                // Takes the highest number already used for this OperType and ObjectID across
                // edofiles and documentsfiles and adds one, so with no rows the result is 1. For
                // example, 3 in edofiles and 7 in documentsfiles give 8. OperType and ObjectID
                // must be set before the call.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = "SELECT " + 
                        "COALESCE(MAX(docnumber), 0) + 1 " +
                        "FROM (" + 
                        "SELECT docnumber FROM edofiles WHERE opertype = :Opertype AND objectid = :objectid " +
                        "UNION ALL " +
                        "SELECT docnumber FROM documentsfiles WHERE opertype = :Opertype AND objectid = :objectid" +
                        ") AS tabledocs";
                }
                else
                {
                    sql = "select ISNULL(MAX([DocNumber]), 0) + 1 " +
                        "from (" +
                        "select docnumber from EDOFiles where  opertype = @Opertype and objectid = @objectid " +
                        "union all " +
                        "select docnumber from documentsfiles where  opertype = @Opertype and objectid = @objectid" +
                        ") as tableDocs ";
                }

                using (var provider = new QueryProvider())
                {
                    using (var Command = provider.CreateCommand(sql, CommandType.Text))
                    {
                        Command.AddParameter("OperType", OperType);
                        Command.AddParameter("ObjectID", ObjectID);

                        // Overwrites DocNumber. If an exception occurs, DocNumber keeps its old
                        // value and the method returns false.
                        DocNumber = (int)Command.ExecuteScalar();

                        return DocNumber > 0;
                    }
                }
            }
            catch(Exception e)
            {
                AppLogs.MessageLog(e, "Method [DocumentChZ.GetDocNumber]", ELogStatus.Information, false, true);
                return false;
            }
        }
        /// <summary>
        /// Добавление документа в базу
        /// </summary>
        public bool Add()
        {
            try
            {
                // Any DocNumber the caller set is replaced here, and if no number is obtained
                // nothing is inserted.
                if (!GetDocNumber())
                    return false;

                string sql = string.Empty;
                // Dates and status come from DateWithStatus through the properties. An empty
                // DateWithStatus therefore stores the current time for both dates and status 0.
                // Both statements return the identity of the new row.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = "INSERT INTO edofiles (opertype, docnumber, objectid, createddatetime, editeddatetime, status, filedata, response, note)" +
                        " VALUES (:OperType, :DocNumber, :ObjectID, :CreatedDateTime, :EditedDateTime, " +
                        ":Status, :FileData, :Response, :Note) RETURNING id";
                }
                else
                {
                    sql = "INSERT INTO EDOFiles " +
                    " ([OperType], [DocNumber], [ObjectID], [CreatedDateTime], [EditedDateTime], [Status], [FileData], " +
                    "[Response], [Note]) " +
                    " VALUES (@OperType, @DocNumber, @ObjectID, @CreatedDateTime, @EditedDateTime, @Status, @FileData, " +
                    "@Response, @Note) SELECT SCOPE_IDENTITY()";
                }

                using (var provider = new QueryProvider())
                {
                    using (var cmd = provider.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("@OperType", OperType);
                        cmd.AddParameter("@DocNumber", DocNumber);
                        cmd.AddParameter("@ObjectID", ObjectID);
                        cmd.AddParameter("@CreatedDateTime", CreatedDate);
                        cmd.AddParameter("@EditedDateTime", EditedDate);
                        cmd.AddParameter("@Status", Status);
                        cmd.AddParameter("@Response", Response);
                        cmd.AddParameter("@Note", Note);
                        // A null FileData is replaced on the instance itself with an empty array,
                        // so the column receives zero bytes rather than a null.
                        if (FileData == null)
                            FileData = Encoding.Default.GetBytes(string.Empty);
                        cmd.AddParameter("FileData", FileData);

                        // ID takes the returned identity, and a value of 0 or less is reported as
                        // failure.
                        ID = ConvertString.ToInt(cmd.ExecuteScalar());

                        return ID > 0;
                    }
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is logged and turned into false here. Any other exception type
                // reaches the caller.
                AppLogs.MessageLog(ex, "", ELogStatus.Information, false, true);
                return false;
            }
        }
        /// <summary>
        /// Обновление данных в документе
        /// </summary>
        public bool Update()
        {
            try
            {
                string sql = string.Empty;
                // One provider serves whichever of the three statements is chosen below.
                using (var provider = new QueryProvider())
                {
                    int res = 0;
                    // ID 0 means the row came from documentsfiles, which is matched by document
                    // number, operation type and object instead of an ID. DateWithStatus goes back
                    // into filename and Response into filepath, the reverse of SelectDoc's
                    // mapping.
                    if (ID == 0)
                    {
                        if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                        {
                            sql = "UPDATE documentsfiles " +
                                "SET filename = :FileName, filepath = :FilePath " +
                                "WHERE docnumber = :DocNumber AND opertype = :OperType AND objectid = :ObjectID ";
                        }
                        else
                        {
                            sql = "Update DocumentsFiles set FileName = @FileName,FilePath = @FilePath" +
                                " where  [DocNumber] = @DocNumber AND [OperType] = @OperType AND [ObjectID] = @ObjectID";
                        }
                        using (var cmd = provider.CreateCommand(sql, CommandType.Text))
                        {
                            cmd.AddParameter("@DocNumber", DocNumber);
                            cmd.AddParameter("@OperType", OperType);
                            cmd.AddParameter("@ObjectID", ObjectID);

                            cmd.AddParameter("@FilePath", Response);
                            cmd.AddParameter("@FileName", DateWithStatus);

                            res = cmd.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        // Edofiles rows are matched by ID, and createddatetime is never changed. A
                        // null FileData leaves the stored file untouched; otherwise the file is
                        // overwritten. EditedDate is re-derived from DateWithStatus, so a new edit
                        // time is saved only if the caller rewrote its third part, and with fewer
                        // than three parts the current time is stored.
                        if (FileData == null)
                        {
                            if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                            {
                                sql = "UPDATE edofiles SET editeddatetime = :EditedDateTime, " +
                                    "response = :Response, status = :Status " +
                                    "WHERE id = :id  ";
                            }
                            else
                            {
                                sql = "Update EDOFiles set [EditedDateTime] = @EditedDateTime," +
                                "Response = @Response, Status = @Status" +
                                " where  ID = @id";
                            }
                            using (var cmd = provider.CreateCommand(sql, CommandType.Text))
                            {
                                cmd.AddParameter("@id", ID);

                                cmd.AddParameter("@Response", Response);

                                cmd.AddParameter("@EditedDateTime", EditedDate);
                                cmd.AddParameter("@Status", Status);

                                res = cmd.ExecuteNonQuery();
                            }
                        }
                        else
                        {
                            if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                            {
                                sql = "UPDATE edofiles SET editeddatetime = :EditedDateTime, " +
                                "response = :Response, status = :Status, filedata = :FileData " +
                                "WHERE id = :id ";
                            }
                            else
                            {
                                sql = "Update EDOFiles set [EditedDateTime] = @EditedDateTime,"+
                                "Response = @Response, Status = @Status , FileData = @FileData"+
                                " where  ID = @id";
                            }
                            using (var cmd = provider.CreateCommand(sql, CommandType.Text))
                            {
                                cmd.AddParameter("@id", ID);

                                cmd.AddParameter("@Response", Response);

                                cmd.AddParameter("@EditedDateTime", EditedDate);
                                cmd.AddParameter("@Status", Status);
                                cmd.AddParameter("@FileData", FileData);

                                res = cmd.ExecuteNonQuery();
                            }
                        }
                    }

                    // True only when at least one row matched. A row that no longer exists gives
                    // false without an error.
                    return res > 0;
                }
            }
            catch (SqlException ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Information, false, true);
                return false;
            }
        }
    }
}
