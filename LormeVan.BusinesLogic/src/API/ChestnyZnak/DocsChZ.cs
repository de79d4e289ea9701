/*
 * Static database reads for marking documents and codes, each picking PostgreSQL or SQL Server
 * syntax from CurrentSettings_v2.DatabaseType and running it through a QueryProvider with one
 * bound parameter. SelectDoc merges file rows and EDO rows into DocumentChZ items, SelectExcise
 * turns code rows and their JSON notes into WriteBeer items, and GetMaxStatusExcise returns a
 * single status number. Each method catches every exception, logs it through AppLogs and returns
 * null or 0, so a failure reaches the caller as a value, not as an exception.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Data;

namespace LormeVan.BusinesLogic.API.ChestnyZnak
{
    public static class DocsChZ
    {
        /// <summary>
        /// Получение списка документов
        /// </summary>
        public static TeltaRexBindingList<DocumentChZ> SelectDoc(int objectID)
        {
            // Any exception, whether from the query or from reading a row, discards the rows
            // already read and yields null after logging. A query with no rows yields an empty
            // list.
            try
            {
                TeltaRexBindingList<DocumentChZ> list = new TeltaRexBindingList<DocumentChZ>();
                string sql = string.Empty;
                // The first branch reads documentsfiles with a fixed ID of 0. The second reads
                // edofiles and packs createddatetime, status and editeddatetime into one
                // underscore-joined text such as created_5_edited, which
                // DocumentChZ.DateWithStatus later splits back. Edofiles rows with status -1 or
                // opertype 1003 are left out.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = "SELECT 0 AS id, opertype, docnumber, objectid, filename, filedata, filepath " +
                        "FROM documentsfiles WHERE objectid = :ObjectID " +
                        "UNION ALL " +
                        "SELECT id, opertype, docnumber, objectid, " +
                        "createddatetime::text || '_' || status::text || '_' || editeddatetime::text, filedata, response " +
                        "FROM edofiles WHERE objectid = :ObjectID AND status <> -1 AND opertype NOT IN (1003)";
                }
                else
                {
                    // The same union in SQL Server syntax, building the three-part underscore text
                    // with casts to nvarchar.
                    sql = "SELECT 0 as ID, [OperType] , [DocNumber] , [ObjectID] , [FileName] , [FileData] , [FilePath] " +
                        " FROM DocumentsFiles where ObjectID =  @ObjectID UNION ALL " +
                        "SELECT ID, [OperType] , [DocNumber] , [ObjectID] , " +
                        "cast([Createddatetime] as nvarchar(max)) + '_' + cast(status as nvarchar(10)) + " +
                        "'_' + cast([editeddatetime] as nvarchar(max)) , [FileData], [Response] " +
                        "FROM edofiles where ObjectID = @ObjectID And status <> -1 AND Opertype not in (1003)";
                }
                using (var provider = new QueryProvider())
                {
                    using (var cmd = provider.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("ObjectID", objectID);

                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // A union takes its column names from its first SELECT. So
                                // FileName holds the file name for documentsfiles rows and the
                                // packed date and status text for edofiles rows, and FilePath
                                // holds the file path or the response. ID 0 marks a documentsfiles
                                // row, and DocumentChZ.Update uses that to choose its table. A
                                // NULL filedata makes the byte[] cast throw, and then the whole
                                // call returns null.
                                DocumentChZ cash = new DocumentChZ()
                                {
                                    ID = Convert.ToInt32(reader["ID"]),
                                    DocNumber = Convert.ToInt32(reader["DocNumber"]),
                                    FileData = (byte[])reader["FileData"],
                                    OperType = Convert.ToInt32(reader["OperType"]),
                                    DateWithStatus = reader["FileName"].ToString(),
                                    Response = reader["FilePath"].ToString(),
                                    ObjectID = Convert.ToInt32(reader["ObjectID"])
                                };
                                list.Add(cash);
                            }
                            return list;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                AppLogs.MessageLog(e, "Method [DocumentChZ.SelectDoc]", ELogStatus.Information, false, true);
                return null;
            }
        }

        /// <summary>
        /// Получение списка Ак проведенных в ИС Маркировки
        /// </summary>
        public static TeltaRexBindingList<WriteBeer> SelectExcise(int objectID)
        {
            try
            {
                TeltaRexBindingList<WriteBeer> list = new TeltaRexBindingList<WriteBeer>();
                string sql = string.Empty;
                // Picks status-11 rows for the object and drops any whose normalised code equals
                // the code of a status-13 row for the same object. Normalising removes the
                // characters with codes 29 and 8596 and turns '-93' into '93', so A-93B and A93B
                // count as equal. The returned excise column only has the two characters removed.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = "SELECT e1.editeddatetime, REPLACE(REPLACE(e1.excise, CHR(29), ''), CHR(8596), '') AS excise, " +
                        "e1.note, e1.goodid, e1.excise AS ex1 " +
                        "FROM egaisexcise e1 " +
                        "WHERE e1.status = 11 AND e1.objectid = :ObjectID " +
                        "AND NOT EXISTS (" +
                        "SELECT 1 FROM egaisexcise e3 WHERE REPLACE(REPLACE(REPLACE(e1.excise, CHR(29), ''), CHR(8596), ''), '-93', '93') = " +
                        "REPLACE(REPLACE(REPLACE(e3.excise, CHR(29), ''), CHR(8596), ''), '-93', '93') AND e3.status = 13 AND e3.objectid = :ObjectID)";
                }
                else
                {
                    sql = "SELECT e1.editeddatetime, REPLACE(REPLACE(e1.excise, NCHAR(29), ''), NCHAR(8596), '') excise, " +
                        "e1.note, e1.goodid, e1.excise as ex1 " +
                        "FROM egaisexcise e1 WHERE e1.status = 11 and e1.objectid = @ObjectID " +
                        "AND NOT EXISTS (" +
                        "SELECT 1 FROM egaisexcise e3 WHERE " +
                        "REPLACE(REPLACE(REPLACE(e1.excise, NCHAR(29), ''), NCHAR(8596), ''), '-93', '93') " +
                        "=  REPLACE(REPLACE(REPLACE(e3.excise, NCHAR(29), ''), NCHAR(8596), ''), '-93', '93') " +
                        "AND e3.status = 13  and e3.objectid = @ObjectID)";
                }
                using (var provider = new QueryProvider())
                {
                    using (var cmd = provider.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("ObjectID", objectID);

                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // The note column must hold JSON with ExpirationDate and GoodID.
                                // An empty, non-JSON or incomplete note throws inside the loop,
                                // and the method then returns null.
                                dynamic jsonJobject = JsonConvert.DeserializeObject(reader["note"].ToString());

                                WriteBeer _writeBeer = new WriteBeer()
                                {
                                    Cis = reader["excise"].ToString().Replace(((char)29).ToString(), string.Empty),
                                    ConnectDate = reader["editeddatetime"].ToString(),
                                    ExpirationDate = jsonJobject.ExpirationDate.ToString(),
                                    GoodID = jsonJobject.GoodID
                                };

                                list.Add(_writeBeer);
                            }
                            return list;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [DocumentChZ.SelectExcise]", ELogStatus.Information, false, true);
                return null;
            }
        }

        /// <summary>
        /// Получение наибольшего статуса, присвоенного АК, в рамках одного залива в ККТ (обезличенного Магазина)
        /// </summary>
        /// <param name="excise"></param>
        public static int GetMaxStatusExcise(string excise)
        {
            try
            {
                string sql = string.Empty;
                // Matches the code text exactly, without the normalisation SelectExcise applies,
                // and considers only statuses 0, 11, 12 and 13. COALESCE or ISNULL turns "no
                // matching row" into 0. A result of 0 therefore covers no row, a row with status
                // 0, and a failed query.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = "SELECT COALESCE(MAX(status), 0) FROM egaisexcise " +
                        "WHERE excise = :excise AND status IN (0, 11, 12, 13)";
                }
                else
                {
                    sql = "select ISNULL(MAX([Status]), 0)  from egaisexcise " +
                        "where excise = @excise and status in (0,11,12,13)";
                }
                
                using (var provider = new QueryProvider())
                {
                    using (var Command = provider.CreateCommand(sql, CommandType.Text))
                    {
                        Command.AddParameter("excise", excise);

                        return ConvertString.ToInt(Command.ExecuteScalar());
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [DocumentChZ.GetMaxStatusExcise]", ELogStatus.Information, false, true);
                return 0;
            }
        }
    }
}
