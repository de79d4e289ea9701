/*
 * Reads and writes rows of the edodocs table through Dapper and ADO.NET commands from a
 * QueryProvider. Each method picks SQL for the database type in CurrentSettings_v2: PostgreSQL
 * gets lower-case names and colon parameters, and any other type gets @ parameters. Both methods
 * catch every exception and log it as critical, so callers never see a throw.
 */
using Dapper;
using LormeVan.BusinesLogic;
using System;
using System.Data;
using System.Linq;
using CylaRen.Models;

namespace CylaRen
{
    public static class DBManagerEDO
    {
        /// <summary>
        /// Returns every edodocs row for objectID as a binding list. On any failure it returns
        /// null, not an empty list, so callers must check for null.
        /// </summary>
        public static TeltaRexBindingList<DataBaseDocs> GetDocsBase(int objectID)
        {
            try
            {
                string query = string.Empty;
                // The parameter prefix must match the provider: ":ObjectID" for PostgreSQL,
                // "@ObjectID" otherwise. Dapper binds both forms from the anonymous object's
                // ObjectID property.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "SELECT id, docid, objectid, opernumber, statusint FROM edodocs WHERE objectid = :ObjectID";
                }
                else
                {
                    query = "Select ID, DocID, ObjectID, OperNumber, StatusInt From EdoDocs Where ObjectID = @ObjectID";
                }

                using (QueryProvider provider = new QueryProvider())
                {
                    return new TeltaRexBindingList<DataBaseDocs>(provider.Connection.Query<DataBaseDocs>(query, new { ObjectID = objectID }, null, true, 0).ToList());
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [DBManagerEDO.GetDocsBase]", ELogStatus.Critical);
                return null;
            }
        }

        /// <summary>
        /// Upserts one row keyed on docid. An existing row gets only opernumber and statusint
        /// changed and keeps its objectid. A new row takes objectid from
        /// CurrentSettings_v2.EDOObject.ID, not from a caller argument.
        /// </summary>
        public static void AddUpdateDoc(string DocId, int StatusInt, int BaseDocNumber)
        {
            // A null, empty or blank DocId does nothing and logs nothing.
            if (string.IsNullOrWhiteSpace(DocId))
            {
                return;
            }

            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "DO $$ BEGIN IF EXISTS (SELECT 1 FROM edodocs WHERE docid = :DocId) THEN UPDATE edodocs SET opernumber = :BaseDocNumber, statusint = :StatusInt WHERE docid = :DocId; ELSE INSERT INTO edodocs(docid, opernumber, objectid, statusint) VALUES (:DocId, :BaseDocNumber, :ObjectID, :StatusInt); END IF; END $$";
                }
                else
                {
                    query = "if (Select count(*) from edodocs where docid = @DocId)>0 Update edodocs set opernumber = @BaseDocNumber, statusint = @StatusInt where docid = @DocId else Insert Into EdoDocs(DocID, opernumber, ObjectID, statusint) values(@DocId, @BaseDocNumber,  @ObjectID, @StatusInt)";
                }
                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand cmd = provider.CreateCommand(query, CommandType.Text, 0))
                    {
                        cmd.AddParameter("BaseDocNumber", BaseDocNumber);
                        cmd.AddParameter("StatusInt", StatusInt);
                        cmd.AddParameter("DocId", DocId);
                        // ObjectID is used only by the insert branch, but it is bound in both.
                        cmd.AddParameter("ObjectID", CurrentSettings_v2.EDOObject.ID);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so the caller cannot tell whether the row was
                // written.
                AppLogs.MessageLog(e, "Method [DBManagerEDO.AddUpdateDoc]", ELogStatus.Critical);
            }
        }
    }
}
