/*
 * Stores one electronic transport waybill record as a row of the EDOFiles table, with SQL Server
 * and PostgreSQL variants of each query. Key fields live in their own columns, while the
 * non-ignored properties, including the T1 form, are kept as JSON in the Note column. FromRow and
 * LoadAll rebuild a record from that JSON plus the columns. FromPlatform builds a new record from
 * platform data. Insert first assigns the next DocNumber and then writes the row. OperType (1005
 * outgoing, 1006 incoming) scopes both the numbering and which rows LoadAll reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LormeVan.BusinesLogic;
using Newtonsoft.Json;

namespace ZalleDor.Models
{
    public class EtrnOutDoc
    {
        /// <summary>
        /// Values stored in the Status column; a new object starts at StatusLocal (1), and
        /// FromPlatform sets StatusOnPlatform.
        /// </summary>
        public const int StatusDraft = 0;
        public const int StatusLocal = 1;
        public const int StatusOnPlatform = 2;
        public const int StatusSigned = 3;

        /// <summary>
        /// JsonIgnore keeps these values out of the Note JSON because each one has its own column.
        /// Response is not ignored, so it is written both to its column and into the note.
        /// </summary>
        [JsonIgnore] public int ID { get; set; }
        [JsonIgnore] public int DocNumber { get; set; }
        /// <summary>
        /// 1005 marks an outgoing record and 1006 an incoming one, as IsIncoming and
        /// ApplyDirectionFromRole show.
        /// </summary>
        [JsonIgnore] public int OperType { get; set; } = 1005;
        [JsonIgnore] public int Status { get; set; } = 1;
        public string Response { get; set; } = "";
        [JsonIgnore] public byte[] FileData { get; set; }
        [JsonIgnore] public DateTime CreatedDateTime { get; set; }
        [JsonIgnore] public DateTime EditedDateTime { get; set; }

        public string Number { get; set; }
        public int SaleDocNumber { get; set; }
        public EtrnT1FormData Form { get; set; }

        [JsonIgnore]
        public bool IsIncoming => OperType == 1006;

        /// <summary>
        /// The platform id is kept as text in Response: "12345" reads back as 12345, while an empty
        /// or non-numeric Response gives null. Setting null stores "".
        /// </summary>
        public long? PlatformEtrnId
        {
            get
            {
                if (long.TryParse(Response, out var v))
                    return v;
                return null;
            }
            set => Response = value.HasValue ? value.Value.ToString() : "";
        }

        [JsonIgnore]
        public string StatusText
        {
            get
            {
                switch (Status)
                {
                    case StatusDraft: return "Черновик";
                    case StatusLocal: return "Локально";
                    case StatusOnPlatform: return "Отправлено оператору";
                    case StatusSigned: return "Подписан";
                    // An unknown status code is shown as its bare number, for example "7".
                    default: return Status.ToString();
                }
            }
        }

        [JsonIgnore]
        public string PlatformIdText => PlatformEtrnId.HasValue ? PlatformEtrnId.Value.ToString() : "";

        public string GetJsonContent()
        {
            // Both a null and an empty FileData give null, so SetJsonContent("") followed by
            // GetJsonContent() returns null, not "".
            if (FileData == null || FileData.Length == 0)
                return null;
            return System.Text.Encoding.UTF8.GetString(FileData);
        }

        public void SetJsonContent(string json)
        {
            FileData = string.IsNullOrEmpty(json) ? new byte[0] : System.Text.Encoding.UTF8.GetBytes(json);
        }

        public void ApplyDirectionFromRole(EtrnPartyRole role)
        {
            // Carrier and Consignee roles give 1006; every other role, Unknown included, gives
            // 1005.
            OperType = EtrnTitleCatalog.IsIncomingRole(role) ? 1006 : 1005;
        }

        public string ToNoteJson()
        {
            // Only Response, PlatformEtrnId, Number, SaleDocNumber and Form reach the JSON; every
            // other public property is JsonIgnore.
            return JsonConvert.SerializeObject(this);
        }

        public static EtrnOutDoc FromRow(int id, int docNumber, int status, byte[] fileData, string response, string note, int operType)
        {
            EtrnOutDoc doc = null;
            // Broken or incompatible note JSON is swallowed, so the row still loads from its
            // columns with an empty form and keeps its file data.
            if (!string.IsNullOrWhiteSpace(note))
            {
                try { doc = JsonConvert.DeserializeObject<EtrnOutDoc>(note); }
                catch { /* устаревшая сборка — оставляем доступные колонки, не теряем файл */ }
            }
            if (doc == null)
                doc = new EtrnOutDoc();
            if (doc.Form == null)
                doc.Form = new EtrnT1FormData();

            // Columns are applied after the JSON, so they win; for example, a Response inside the
            // note is replaced by the response column.
            doc.ID = id;
            doc.DocNumber = docNumber;
            doc.Status = status;
            doc.FileData = fileData;
            doc.Response = response ?? "";
            // A zero or negative stored OperType falls back to 1005 (outgoing).
            doc.OperType = operType > 0 ? operType : 1005;
            return doc;
        }

        public static EtrnOutDoc FromPlatform(EtrnInfo info, EtrnPartyRole role = EtrnPartyRole.Unknown)
        {
            // The record is not saved here; the caller decides whether to Insert it.
            var doc = new EtrnOutDoc
            {
                Form = new EtrnT1FormData(),
                Number = info?.number,
                Status = StatusOnPlatform
            };
            // With the default Unknown role the record is treated as outgoing (1005).
            doc.ApplyDirectionFromRole(role);
            // Ids of 0 or below are ignored, so Response stays "" and PlatformEtrnId stays null.
            if (info != null && info.id > 0)
                doc.PlatformEtrnId = info.id;
            if (info != null && info.createdAt.HasValue)
                doc.CreatedDateTime = info.createdAt.Value;

            // Unparsable or all-zero uids leave TitleUid at Guid.Empty.
            if (info != null && Guid.TryParse(info.uid, out var uid) && uid != Guid.Empty)
                doc.Form.TitleUid = uid;

            var destText = info?.destAddress?.text;
            if (!string.IsNullOrWhiteSpace(destText))
            {
                // The trimmed text is stored for display, while the parser receives the original,
                // untrimmed text to split into DestIndex, DestStreet and the other address parts.
                doc.Form.DestAddressText = destText.Trim();
                EtrnAddressParser.ApplyToDestAddress(doc.Form, destText);
            }

            return doc;
        }

        public bool Insert()
        {
            try
            {
                // Both the numbering query and the ObjectID parameter need the current context
                // object, so this check must come first.
                if (EpdModule.CurrentContext?.Object == null)
                {
                    AppLogs.Warning("ЭПД: не задан объект runtime-контекста");
                    return false;
                }

                // Numbering is per OperType and object, so the direction must already be set, for
                // example by ApplyDirectionFromRole, before Insert is called.
                if (!AssignNextDocNumber())
                    return false;

                CreatedDateTime = DateTime.Now;
                EditedDateTime = CreatedDateTime;
                // The PostgreSQL query returns the new id through RETURNING and the SQL Server
                // query through SCOPE_IDENTITY(); either way ExecuteScalar receives it.
                var sql = CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL
                    ? "INSERT INTO edofiles (opertype, docnumber, objectid, createddatetime, editeddatetime, status, filedata, response, note) " +
                      "VALUES (:OperType, :DocNumber, :ObjectID, :CreatedDateTime, :EditedDateTime, :Status, :FileData, :Response, :Note) RETURNING id"
                    : "INSERT INTO EDOFiles ([OperType],[DocNumber],[ObjectID],[CreatedDateTime],[EditedDateTime],[Status],[FileData],[Response],[Note]) " +
                      "VALUES (@OperType,@DocNumber,@ObjectID,@CreatedDateTime,@EditedDateTime,@Status,@FileData,@Response,@Note); SELECT SCOPE_IDENTITY();";

                using (var qp = new QueryProvider())
                using (var cmd = qp.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("@OperType", OperType);
                    cmd.AddParameter("@DocNumber", DocNumber);
                    cmd.AddParameter("@ObjectID", EpdModule.CurrentContext.Object.ID);
                    cmd.AddParameter("@CreatedDateTime", CreatedDateTime);
                    cmd.AddParameter("@EditedDateTime", EditedDateTime);
                    cmd.AddParameter("@Status", Status);
                    cmd.AddParameter("@Response", Response ?? "");
                    cmd.AddParameter("@Note", ToNoteJson());
                    cmd.AddParameter("@FileData", FileData ?? new byte[0]);
                    // The returned identity becomes ID; success means a positive id.
                    ID = ConvertString.ToInt(cmd.ExecuteScalar());
                    return ID > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "EtrnOutDoc.Insert", ELogStatus.Critical);
                return false;
            }
        }

        /// <summary>
        /// Only the editable columns are rewritten; DocNumber, ObjectID and CreatedDateTime keep
        /// their inserted values.
        /// </summary>
        public bool Update()
        {
            try
            {
                EditedDateTime = DateTime.Now;
                var sql = CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL
                    ? "UPDATE edofiles SET editeddatetime=:EditedDateTime, filedata=:FileData, note=:Note, response=:Response, status=:Status, opertype=:OperType WHERE id=:id"
                    : "UPDATE EDOFiles SET [EditedDateTime]=@EditedDateTime,[FileData]=@FileData,[Note]=@Note,[Response]=@Response,[Status]=@Status,[OperType]=@OperType WHERE id=@id";

                using (var qp = new QueryProvider())
                using (var cmd = qp.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("@id", ID);
                    cmd.AddParameter("@Response", Response ?? "");
                    cmd.AddParameter("@Status", Status);
                    cmd.AddParameter("@OperType", OperType);
                    cmd.AddParameter("@EditedDateTime", EditedDateTime);
                    cmd.AddParameter("@Note", ToNoteJson());
                    cmd.AddParameter("@FileData", FileData ?? new byte[0]);
                    // A true result only means no exception was thrown; the number of rows changed
                    // is not checked.
                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "EtrnOutDoc.Update", ELogStatus.Critical);
                return false;
            }
        }

        /// <summary>
        /// Returns both outgoing (1005) and incoming (1006) records of the current object, newest
        /// id first. With no context object the list is empty; after an exception it holds the rows
        /// read before the failure.
        /// </summary>
        public static List<EtrnOutDoc> LoadAll()
        {
            var result = new List<EtrnOutDoc>();
            try
            {
                if (EpdModule.CurrentContext?.Object == null)
                    return result;

                var isPg = CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL;
                var sql = isPg
                    ? "SELECT id, docnumber, opertype, status, filedata, response, note, createddatetime FROM edofiles " +
                      "WHERE objectid=:ObjectID AND opertype IN (:OutEtrn, :InEtrn) ORDER BY id DESC"
                    : "SELECT id, DocNumber, OperType, Status, FileData, Response, Note, CreatedDateTime FROM EDOFiles " +
                      "WHERE ObjectID=@ObjectID AND OperType IN (@OutEtrn, @InEtrn) ORDER BY id DESC";

                using (var qp = new QueryProvider())
                using (var cmd = qp.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("@ObjectID", EpdModule.CurrentContext.Object.ID);
                    cmd.AddParameter("@OutEtrn", 1005);
                    cmd.AddParameter("@InEtrn", 1006);
                    using (var rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            // The column names are lower-case for PostgreSQL and mixed-case for
                            // SQL Server.
                            var fileRaw = rd[isPg ? "filedata" : "FileData"];
                            // A NULL file column becomes null, which GetJsonContent then reports
                            // as null.
                            var fileData = fileRaw == null || fileRaw == DBNull.Value ? null : (byte[])fileRaw;
                            var operType = Convert.ToInt32(rd[isPg ? "opertype" : "OperType"]);

                            var doc = FromRow(
                                Convert.ToInt32(rd["id"]),
                                Convert.ToInt32(rd[isPg ? "docnumber" : "DocNumber"]),
                                Convert.ToInt32(rd[isPg ? "status" : "Status"]),
                                fileData,
                                Convert.ToString(rd[isPg ? "response" : "Response"] ?? ""),
                                Convert.ToString(rd[isPg ? "note" : "Note"] ?? ""),
                                operType);

                            // FromRow takes no creation time, and the property is JsonIgnore, so
                            // it is set here from its own column.
                            var createdObj = rd[isPg ? "createddatetime" : "CreatedDateTime"];
                            if (createdObj != null && createdObj != DBNull.Value)
                                doc.CreatedDateTime = Convert.ToDateTime(createdObj);

                            result.Add(doc);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "EtrnOutDoc.LoadAll", ELogStatus.Critical);
            }

            return result;
        }

        /// <summary>
        /// Sets DocNumber to the highest existing number plus one for the same OperType and object,
        /// starting at 1. For example, existing numbers 3 and 7 give 8. Returns false on a
        /// non-positive result or an error.
        /// </summary>
        private bool AssignNextDocNumber()
        {
            try
            {
                var isPg = CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL;
                var sql = isPg
                    ? "SELECT COALESCE(MAX(docnumber), 0) + 1 FROM edofiles WHERE opertype=:OperType AND objectid=:ObjectID"
                    : "SELECT ISNULL(MAX([DocNumber]), 0) + 1 FROM EDOFiles WHERE OperType=@OperType AND ObjectID=@ObjectID";

                using (var qp = new QueryProvider())
                using (var cmd = qp.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("@OperType", OperType);
                    cmd.AddParameter("@ObjectID", EpdModule.CurrentContext.Object.ID);
                    DocNumber = Convert.ToInt32(cmd.ExecuteScalar());
                    return DocNumber > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "EtrnOutDoc.AssignNextDocNumber", ELogStatus.Critical);
                return false;
            }
        }
    }
}
