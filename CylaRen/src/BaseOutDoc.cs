/*
 * Stores document records in the edofiles table and reads them back, building PostgreSQL or SQL
 * Server statements depending on CurrentSettings_v2.DatabaseType. InserBase first calls
 * GetDocNumber to get the next number for this operation type and object, then inserts the file
 * bytes, status, response and a JSON snapshot of the object, and keeps the new row id in ID.
 * UpdateBase rewrites those columns for the row with that ID, and GetEDOOtpr re-encodes the stored
 * XML before calling it. GetDataFromDatabase loads rows and copies the values kept only in each
 * row's JSON snapshot back onto the loaded objects.
 */
namespace CylaRen
{
    using Dapper;
    using LormeVan.BusinesLogic;
    using CylaRen.Models;
    using CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using UPD_ON_NSCHFDOPPR = CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR;

    public class BaseOutDoc
    {
        /// <summary>
        /// Cache for Buyer; once a partner is found, later changes to BuyerOrgID do not refresh it.
        /// </summary>
        private Partner_v3 _buyer;

        /// <summary>
        /// Left out of the JSON snapshot; InserBase fills it from the new row id and UpdateBase
        /// uses it to pick the row.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public int ID { get; set; }

        [Browsable(false)]
        public int SenderOrgID { get; set; }

        [Browsable(false)]
        public int BuyerOrgID { get; set; }

        [JsonIgnore]
        [Browsable(false)]
        public Partner_v3 Buyer
        {
            get
            {
                // A miss leaves the cache null, so the partner list is searched again on the next
                // read.
                if (_buyer == null)
                {
                    _buyer = TeltaRexData.Partners.FirstOrDefault(x => x.ID == this.BuyerOrgID);
                }
                return _buyer;
            }
        }

        [JsonIgnore]
        public string BuyerDisplayName
        {
            get { return Buyer?.DisplayName; }
        }

        [JsonIgnore]
        public string BuyerIdentityNumber
        {
            get { return Buyer?.IdentityNumber; }
        }

        [JsonIgnore]
        public string BuyerTaxNumber
        {
            get { return Buyer?.TaxNumber; }
        }

        [Browsable(false)]
        public int ShipperOrgID { get; set; }

        [Browsable(false)]
        public int ConsigneOrgID { get; set; }

        /// <summary>
        /// Written to and read from the filedata column; GetEDOOtpr treats it as Windows-1251
        /// encoded XML.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public byte[] UPDDocByte { get; set; }

        [JsonIgnore]
        public int DocNumber { get; set; }

        public int DocNumberBaseOp { get; set; }

        public string DocNumberXML { get; set; }

        /// <summary>
        /// Used both to scope document numbering and as the stored operation type;
        /// GetDataFromDatabase loads only rows with opertype above 1002, which includes this
        /// default.
        /// </summary>
        [JsonIgnore]
        public int OperType { get; set; } = 1003;

        public string StatusText
        {
            // A Status with no matching StatusOutDoc member comes out as its number, e.g. "7".
            get { return ((StatusOutDoc)this.Status).ToString(); }
        }

        [JsonIgnore]
        public int Status { get; set; } = 1;

        public string Response { get; set; } = "";

        public string Note { get; set; }

        public DateTime CreatedDateTime { get; set; }

        public string EdoID_Sender { get; set; }

        public string EdoID_Buyer { get; set; }

        /// <summary>
        /// Returns false when no document number could be obtained, when the returned id is not
        /// positive, or when any step throws (the exception is logged).
        /// </summary>
        public bool InserBase()
        {
            try
            {
                if (!GetDocNumber())
                {
                    return false;
                }
                var updated_500_SQL_1 = string.Empty;
                // PostgreSQL returns the new id through RETURNING and SQL Server through
                // SCOPE_IDENTITY, so ExecuteScalar yields the id in both cases.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    updated_500_SQL_1 = @"INSERT INTO edofiles (opertype, docnumber, objectid, createddatetime, editeddatetime, status, filedata, response, note) VALUES (:OperType, :DocNumber, :ObjectID, :CreatedDateTime, :EditedDateTime, :Status, :FileData, :Response, :Note) RETURNING id";
                }
                else
                {
                    updated_500_SQL_1 = @"INSERT INTO EDOFiles  ([OperType], [DocNumber], [ObjectID], [CreatedDateTime], [EditedDateTime], [Status], [FileData], [Response], [Note])  VALUES  (@OperType, @DocNumber, @ObjectID, @CreatedDateTime, @EditedDateTime, @Status, @FileData, @Response, @Note) SELECT SCOPE_IDENTITY()";
                }
                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(updated_500_SQL_1, CommandType.Text))
                    {
                        cmd.AddParameter("@OperType", OperType, true);
                        cmd.AddParameter("@DocNumber", DocNumber, true);
                        cmd.AddParameter("@ObjectID", CurrentSettings_v2.EDOObject.ID, true);
                        cmd.AddParameter("@CreatedDateTime", DateTime.Now, true);
                        cmd.AddParameter("@EditedDateTime", DateTime.Now, true);
                        cmd.AddParameter("@Status", Status, true);
                        cmd.AddParameter("@Response", Response, true);
                        // The snapshot includes the current Note value, since Note is not marked
                        // JsonIgnore.
                        cmd.AddParameter("@Note", ToJson(), true);
                        cmd.AddParameter("@FileData", UPDDocByte, true);
                        ID = cmd.ExecuteScalar().ToInt();
                        return ID > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [BaseOutDoc.InserBase]");
            }
            return false;
        }

        public bool UpdateBase()
        {
            try
            {
                string sqlString = String.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sqlString = @"UPDATE edofiles SET editeddatetime = :EditedDateTime, filedata = :FileData, note = :Note, response = :Response, status = :Status WHERE id = :id";
                }
                else
                {
                    sqlString = @"Update EDOFiles set   [EditedDateTime] = @EditedDateTime,  [FileData] = @FileData,  [Note] = @Note, [Response] = @Response, Status = @Status where id = @id ";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sqlString, CommandType.Text))
                    {
                        cmd.AddParameter("@id", ID, true);
                        cmd.AddParameter("@Response", Response, true);
                        cmd.AddParameter("@Status", Status, true);
                        cmd.AddParameter("@EditedDateTime", DateTime.Now, true);

                        // Clearing Note first keeps the previous snapshot from being nested inside
                        // the new one.
                        Note = null;
                        Note = ToJson();
                        cmd.AddParameter("@Note", Note, true);
                        cmd.AddParameter("@FileData", UPDDocByte, true);
                        // Success means only that the command ran without an exception; the
                        // affected row count is not checked.
                        cmd.ExecuteScalar();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [BaseOutDoc.InserBase]");
                return false;
            }
        }

        /// <summary>
        /// Properties marked JsonIgnore (ID, Buyer fields, UPDDocByte, DocNumber, OperType, Status)
        /// are left out.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Builds a new object from the Note snapshot; properties absent from the snapshot keep
        /// their defaults.
        /// </summary>
        public BaseOutDoc FromJson()
        {
            return JsonConvert.DeserializeObject<BaseOutDoc>(this.Note);
        }

        /// <summary>
        /// Takes the highest number across edofiles and documentsfiles for this operation type and
        /// object and adds one: with a maximum of 41 the result is 42, and with no rows it is 1.
        /// </summary>
        public bool GetDocNumber()
        {
            try
            {
                string sqlString = String.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sqlString = @"SELECT COALESCE(MAX(docnumber), 0) + 1 FROM (SELECT docnumber FROM edofiles WHERE opertype = :Opertype AND objectid = :objectid UNION ALL SELECT docnumber FROM documentsfiles WHERE opertype = :Opertype AND objectid = :objectid) AS tabledocs";
                }
                else
                {
                    sqlString = @"select ISNULL(MAX([DocNumber]), 0) + 1 from (select docnumber from EDOFiles where  opertype = @Opertype and objectid = @objectid union all select docnumber from documentsfiles where opertype = @Opertype and objectid = @objectid) as tableDocs";
                }
                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sqlString, CommandType.Text))
                    {
                        cmd.AddParameter("OperType", OperType, true);
                        cmd.AddParameter("ObjectID", CurrentSettings_v2.EDOObject.ID, true);
                        // The next number is kept on the object so InserBase can insert it.
                        this.DocNumber = (int)cmd.ExecuteScalar();
                        return DocNumber > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [BaseOutDoc.GetDocNumber]");
                return false;
            }
        }

        public static TeltaRexBindingList<BaseOutDoc> GetDataFromDatabase()
        {
            try
            {
                // Aliasing filedata as upddocbyte lets Dapper map the column onto UPDDocByte by
                // name.
                var sqlString = @"SELECT id, opertype, docnumber, objectid, status, filedata AS upddocbyte, createddatetime, note, response FROM edofiles WHERE opertype > 1002";
                using (QueryProvider qp = new QueryProvider())
                {
                    var list = qp.Connection.Query<BaseOutDoc>(sqlString);
                    foreach (BaseOutDoc item in list)
                    {
                        // Values that are not table columns live only in the JSON snapshot, so
                        // they are copied from it onto the row object.
                        if (!String.IsNullOrEmpty(item.Note))
                        {
                            BaseOutDoc baseOutDoc = JsonConvert.DeserializeObject<BaseOutDoc>(item.Note);
                            item.SenderOrgID = baseOutDoc.SenderOrgID;
                            item.BuyerOrgID = baseOutDoc.BuyerOrgID;
                            item.ShipperOrgID = baseOutDoc.ShipperOrgID;
                            item.ConsigneOrgID = baseOutDoc.ConsigneOrgID;
                            item.DocNumberBaseOp = baseOutDoc.DocNumberBaseOp;
                            item.DocNumberXML = baseOutDoc.DocNumberXML;
                            item.Response= baseOutDoc.Response;
                            item.EdoID_Buyer= baseOutDoc.EdoID_Buyer;
                            item.EdoID_Sender= baseOutDoc.EdoID_Sender;
                        }
                    }
                    // Rows with an empty note keep only the column values.
                    return new TeltaRexBindingList<BaseOutDoc>(list.AsList());
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [BaseOutDoc.GetDataFromDatabase]");
                // On failure the error is logged and an empty list is returned.
                return new TeltaRexBindingList<BaseOutDoc>();
            }
        }

        /// <summary>
        /// Parses UPDDocByte as Windows-1251 XML into Файл, serializes it back in the same
        /// encoding, replaces the bytes and saves the row through UpdateBase.
        /// </summary>
        public void GetEDOOtpr()
        {
            var s = System.Text.Encoding.GetEncoding(1251).GetString(this.UPDDocByte);
            XmlSerializer xs = new XmlSerializer(typeof(Файл));
            Файл iswFile = null;
            using (StringReader sr = new StringReader(s))
            {
                iswFile = (Файл)xs.Deserialize(sr);
            }
            using (var ms = new MemoryStream())
            {
                using (var sw = new StreamWriter(ms, System.Text.Encoding.GetEncoding("Windows-1251")))
                {
                    xs.Serialize(sw, iswFile);
                }
                // The writer is disposed before this, so its buffered output has been flushed into
                // the stream.
                UPDDocByte = ms.ToArray();
            }
            // UpdateBase's success flag is not passed on; failures only show up in the log.
            this.UpdateBase();
        }

        public BaseOutDoc()
        {
        }
    }
}
