/*
 * Reads and writes document types, documents and their detail rows through QueryProvider commands.
 * Each write method builds its SQL in one of two dialects, chosen by
 * CurrentSettings_v2.DatabaseType: the ConnectionProvider.Fb branch uses lower-case names, colon
 * parameters and RETURNING id, and the other branch uses bracketed names, @ parameters and
 * SCOPE_IDENTITY(). ChangeTypes sends edited DataTable rows to AddDocTypes, UpdateDocTypes or
 * DeleteDocTypes. AddDoc and UpdateDoc save a document header and then hand each detail to
 * AddDocDetails, UpdateDocDetails or DeleteDocDetails, and GetListDocs loads a partner's documents
 * and fills each one through GetListDocsDetails. Every method catches its exceptions, logs them
 * through AppLogs.MessageLog and returns false or an empty result instead of throwing.
 */
using LormeVan.BusinesLogic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.Modules.ObleVia
{
    /// <summary>
    /// All members are static and keep no state between calls. Each method opens its own
    /// QueryProvider, so a method and the helpers it calls run as separate commands, and no
    /// transaction is started anywhere in this class.
    /// </summary>
    public class MethodsContracts
    {
        /// <summary>
        /// Метод за връщане на всички използвани типове документи
        /// </summary>
        /// <returns></returns>
        public static DataTable GetUsedDocTypes()
        {
            // On success the query fills this table, so its columns come from the result set. The
            // catch block returns a different table with a fixed schema instead.
            DataTable dt = new DataTable("UsedDocTypes");

            try
            {
                // Unlike the write methods, this text has no dialect branch and is sent as is for
                // both database types. DISTINCT returns each type code once: documents with
                // doctype 1, 1 and 3 give two rows.
                string sqlText = "SELECT DISTINCT doctype FROM documents";

                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand cmd = db.CreateCommand(sqlText, CommandType.Text))
                    {
                        cmd.Fill(dt);

                        return dt;
                    }
                }
            }
            catch (Exception ex)
            {
                // The method name in the message identifies where the failure came from in the
                // log. The exception is not rethrown.
                AppLogs.MessageLog(ex, "Method [MethodsContracts.GetUsedDocTypes]");

                // On error the caller still gets a table with the same name and one Int32 DocType
                // column but no rows. Code that reads that column keeps working, but an empty
                // table can mean either no documents or a failed query.
                return new DataTable("UsedDocTypes")
                {
                    Columns = {
                        {"DocType", typeof(Int32)}
                    }
                };
            }
        }

        /// <summary>
        /// Метод за връщане на всички типове в таблицата с типовете в DataTable формат
        /// </summary>
        /// <returns></returns>
        public static DataTable GetDocTypes()
        {
            // The table is named DocumentsTypes both here and in the fallback below, so callers
            // get the same table name on success and on failure.
            DataTable dt = new DataTable("DocumentsTypes");

            try
            {
                // This text is shared by both database types, like the one in GetDocTypesList.
                string sqlText = "SELECT id, name " +
                                "FROM documentstypes";

                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand cmd = db.CreateCommand(sqlText, CommandType.Text))
                    {
                        cmd.Fill(dt);

                        return dt;
                    }
                }

            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [MethodsContracts.GetDocTypes]");

                // The empty fallback has ID and Name columns, the same names that ChangeTypes
                // later reads from rows of an edited table.
                return new DataTable("DocumentsTypes")
                {
                    Columns = {
                        {"ID", typeof(Int32)},
                        {"Name", typeof(String)}
                    }
                };
            }
        }

        /// <summary>
        /// Метод за връщане на всички типове в таблицата с типовете в List формат
        /// </summary>
        /// <returns></returns>
        public static TeltaRexBindingList<DocumentsTypes> GetDocTypesList()
        {
            try
            {
                // The list is created inside the try, so a failure returns a new empty list from
                // the catch block rather than a partly filled one.
                TeltaRexBindingList<DocumentsTypes> listTypes = new TeltaRexBindingList<DocumentsTypes>();

                string sqlText = "SELECT id, name " +
                                "FROM documentstypes";

                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand cmd = db.CreateCommand(sqlText, CommandType.Text))
                    {
                        // The reader moves forward once. The first Read decides between returning
                        // the empty list and entering the do-while loop, which then reads every
                        // remaining row.
                        IDataReader reader = cmd.ExecuteReader();

                        if (!reader.Read())
                        {
                            return listTypes;
                        }

                        do
                        {
                            // Columns are read by the names ID and Name. A NULL ID makes
                            // Convert.ToInt32 throw, and the catch block then returns an empty
                            // list, dropping any types already read.
                            DocumentsTypes nTypes = new DocumentsTypes
                            {
                                ID = Convert.ToInt32(reader["ID"]),
                                Name = reader["Name"].ToString()
                            };
                            listTypes.Add(nTypes);

                        } while (reader.Read());

                        return listTypes;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [MethodsContracts.GetDocTypesList]");

                // An empty list is what a caller sees both for an empty table and for a failed
                // query.
                return new TeltaRexBindingList<DocumentsTypes>();
            }
        }

        /// <summary>
        /// Обновяване типовите из таблицата с типовете
        /// </summary>
        /// <param name="dtTypes"></param>
        public static void ChangeTypes(DataTable dtTypes)
        {
            // Only rows whose state is Added, Modified or Deleted cause a database call; Unchanged
            // and Detached rows are skipped. The bool results of the three calls are not checked.
            // Row states are not reset here, so a second call with the same table sends the same
            // inserts, updates and deletes again.
            foreach (DataRow dr in dtTypes.Rows)
            {
                if(dr.RowState == DataRowState.Added)
                {
                    // A new row is inserted by its name only, and the database assigns its ID.
                    // AddDocTypes returns just a bool, so that ID is never written back into the
                    // row.
                    AddDocTypes(dr["Name"].ToString());

                }
                else if(dr.RowState == DataRowState.Modified)
                {
                    // A modified row sends its current ID and Name, so a changed ID value would
                    // target a different record than the one first loaded.
                    UpdateDocTypes(Convert.ToInt32(dr["ID"]), dr["Name"].ToString());
                }
                else if(dr.RowState == DataRowState.Deleted)
                {
                    // Reading current values from a deleted DataRow throws, so the ID is taken
                    // from the Original version of the row.
                    DeleteDocTypes(Convert.ToInt32(dr["ID", DataRowVersion.Original]));
                }
            }
        }

        /// <summary>
        /// Метод за обновяване типа в базата данни
        /// </summary>
        /// <param name="id">ID на типа</param>
        /// <param name="name">Име на типа</param>
        /// <returns>True/false</returns>
        public static bool UpdateDocTypes(int id, string name)
        {
            try
            {
                string sqlText = String.Empty;

                if (CurrentSettings_v2.DatabaseType == ConnectionProvider.Fb)
                {
                    sqlText = "UPDATE documentstypes " +
                                "SET name = :Name " +
                                "WHERE id = :ID";
                }
                else
                {
                    sqlText = "UPDATE [DocumentsTypes] " +
                                "SET [Name] = @Name " +
                                "WHERE [ID] = @ID";
                }

                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand cmd = db.CreateCommand(sqlText, CommandType.Text))
                    {
                        cmd.AddParameter("Name", name, true);
                        cmd.AddParameter("ID", id, true);
						
                        // Returns true only when at least one row matched. An unknown id updates
                        // nothing and returns false, the same result as a database error.
                        return cmd.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [MethodsContracts.UpdateDocTypes]");

                return false;
            }
        }

        /// <summary>
        /// Метод за изтриване тип от базата данни
        /// </summary>
        /// <param name="id">ID на типа</param>
        /// <returns>True/false</returns>
        public static bool DeleteDocTypes(int id)
        {
            try
            {
                string sqlText = String.Empty;

                // The delete affects only the type row. Nothing here looks at documents that still
                // carry this type code; GetUsedDocTypes lists the codes that are in use.
                if (CurrentSettings_v2.DatabaseType == ConnectionProvider.Fb)
                {
                    sqlText = "DELETE FROM documentstypes " +
                                "WHERE id = :ID";
                }
                else
                {
                    sqlText = "DELETE FROM [DocumentsTypes] " +
                                "WHERE [ID] = @ID";
                }

                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand cmd = db.CreateCommand(sqlText, CommandType.Text))
                    {
                        cmd.AddParameter("ID", id, true);

                        // Returns false both when no row has this id and when an exception is
                        // caught.
                        return cmd.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [MethodsContracts.DeleteDocTypes]");

                return false;
            }
        }

        /// <summary>
        /// Метод за добавяне на нов тип в базата данни
        /// </summary>
        /// <param name="name">Име на типа</param>
        /// <returns>True/false</returns>
        public static bool AddDocTypes(string name)
        {
            try
            {
                string sqlText = String.Empty;

                // Both texts return the new identity in the same command, through RETURNING id or
                // SCOPE_IDENTITY() after the insert, so a single ExecuteScalar call reads it.
                if (CurrentSettings_v2.DatabaseType == ConnectionProvider.Fb)
                {
                    sqlText = "INSERT INTO documentstypes (name) " +
                                "VALUES (:Name) RETURNING id";
                }
                else
                {
                    sqlText = "INSERT INTO [DocumentsTypes] (Name) " +
                                "VALUES (@Name) SELECT SCOPE_IDENTITY()";
                }

                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand cmd = db.CreateCommand(sqlText, CommandType.Text))
                    {
                        cmd.AddParameter("Name", name, true);

                        // ConvertString.ToInt turns the scalar into an int, and success means an
                        // identity above zero: a returned 7 gives true. The identity value itself
                        // is discarded.
                        return ConvertString.ToInt(cmd.ExecuteScalar()) > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [MethodsContracts.AddDocTypes]");

                return false;
            }
        }

		#region Manage contracts
        /// <summary>
        /// Метод за добавяне на нов документ в таблиците с документите
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static bool AddDoc(Documents doc)
        {
            try
            {
				string sqlText = String.Empty;

                // The header is inserted and its identity returned in the same way as in
                // AddDocTypes, with a column list shared by both dialects.
                if (CurrentSettings_v2.DatabaseType == ConnectionProvider.Fb)
                {
                    sqlText = "INSERT INTO documents " +
                                "(doctype, docnumber, createduserid, partnerid, organizationid, " +
                                "doccreateddate, docstartdate, docenddate) " +
                                "VALUES (:DocType, :DocNumber, :CreatedUserID, :PartnerID, " +
                                ":OrganizationID, :DocCreatedDate, :DocStartDate, :DocEndDate) " +
                                "RETURNING id";
                }
                else
                {
                    sqlText = "INSERT INTO Documents " +
                                "([DocType], [DocNumber], [CreatedUserID], [PartnerID], [OrganizationID], " +
                                "[DocCreatedDate], [DocStartDate], [DocEndDate]) " +
                                "VALUES (@DocType, @DocNumber, @CreatedUserID, @PartnerID, " +
                                "@OrganizationID, @DocCreatedDate, @DocStartDate, @DocEndDate) " +
                                "SELECT SCOPE_IDENTITY()";
                }
				
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand cmd = db.CreateCommand(sqlText, CommandType.Text))
                    {
                        // The parameter values are taken directly from doc, and none of them is
                        // checked here before it is sent.
                        cmd.AddParameter("DocType", doc.DocType, true);
                        cmd.AddParameter("DocNumber", doc.DocNumber, true);
                        cmd.AddParameter("CreatedUserID", doc.CreatedUserID, true);
                        cmd.AddParameter("PartnerID", doc.PartnerID, true);
                        cmd.AddParameter("OrganizationID", doc.OrganizationID, true);
                        cmd.AddParameter("DocCreatedDate", doc.DocCreatedDate, true);
                        cmd.AddParameter("DocStartDate", doc.DocStartDate, true);
                        cmd.AddParameter("DocEndDate", doc.DocEndDate, true);
						
						// The scalar holds the new header identity from RETURNING id or
						// SCOPE_IDENTITY().
						int id = ConvertString.ToInt(cmd.ExecuteScalar());
						
						// A non-positive identity counts as a failed insert. In that case doc.ID
						// and the details are left unchanged.
						if(id <= 0)
						{
							return false;
						}
						// doc.ID is set before any detail is written. If a later detail fails, the
						// object still carries the ID of the header row, which stays in the
						// database.
						doc.ID = id;
						
						// Each detail is stamped with the new header ID and inserted through
						// AddDocDetails, which sets the detail's own ID on success. The first
						// failure stops the loop and returns false, and the header and the details
						// inserted before it remain saved. An empty DocumentsDetails list returns
						// true right after the header insert.
						foreach(var item in doc.DocumentsDetails)
						{
							item.DocumentID = id;
							
							bool okDet = AddDocDetails(item);
							
							if(!okDet)
							{
								return false;
							}
						}

						return true;
					}
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [MethodsContracts.AddDoc]");

                return false;
            }
        }

        /// <summary>
        /// Метод за обновяване на информация в документа
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="rowForDelete"></param>
        /// <returns></returns>
        public static bool UpdateDoc(Documents doc, List<int> rowForDelete)
        {
            try
            {
				string sqlText = String.Empty;

                // The header update sets all eight columns from doc, keyed by doc.ID, which must
                // already be the stored ID.
                if (CurrentSettings_v2.DatabaseType == ConnectionProvider.Fb)
                {
                    sqlText = "UPDATE documents " +
                                "SET doctype = :DocType, docnumber = :DocNumber, " +
                                "createduserid = :CreatedUserID, partnerid = :PartnerID, " +
                                "organizationid = :OrganizationID, doccreateddate = :DocCreatedDate, " +
                                "docstartdate = :DocStartDate, docenddate = :DocEndDate " +
                                "WHERE id = :ID";
                }
                else
                {
                    sqlText = "UPDATE Documents " +
                                "SET DocType = @DocType, DocNumber = @DocNumber, " +
                                "CreatedUserID = @CreatedUserID, PartnerID = @PartnerID, " +
                                "OrganizationID = @OrganizationID, DocCreatedDate = @DocCreatedDate, " +
                                "DocStartDate = @DocStartDate, DocEndDate = @DocEndDate " +
                                "WHERE ID = @ID";
                }
				
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand cmd = db.CreateCommand(sqlText, CommandType.Text))
                    {
                        cmd.AddParameter("DocType", doc.DocType, true);
                        cmd.AddParameter("DocNumber", doc.DocNumber, true);
                        cmd.AddParameter("CreatedUserID", doc.CreatedUserID, true);
                        cmd.AddParameter("PartnerID", doc.PartnerID, true);
                        cmd.AddParameter("OrganizationID", doc.OrganizationID, true);
                        cmd.AddParameter("DocCreatedDate", doc.DocCreatedDate, true);
                        cmd.AddParameter("DocStartDate", doc.DocStartDate, true);
                        cmd.AddParameter("DocEndDate", doc.DocEndDate, true);
                        cmd.AddParameter("ID", doc.ID, true);
						
						// The affected-row count is ignored, so a doc.ID that matches no row still
						// goes on to the detail steps.
						cmd.ExecuteNonQuery();
						
						// Details are split by ID. An ID of 0 marks a detail not yet stored: it is
						// linked to doc.ID, inserted, and given its new ID. Any other ID is
						// updated in place. UpdateDocDetails returns false when that ID matches no
						// row, which ends the method with the earlier writes already saved.
						foreach(var item in doc.DocumentsDetails)
						{
							if(item.ID == 0)
							{
								item.DocumentID = doc.ID;
								
								if(!AddDocDetails(item))
								{
									return false;
								}
							}
							else 
							{
								if(!UpdateDocDetails(item))
								{
									return false;
								}
							}
						}

						// Deletions run after the inserts and updates, one DeleteDocDetails call
						// per ID. DeleteDocDetails reports true even when no row matched, so an ID
						// that is already gone does not fail the update. A null rowForDelete
						// throws here, and the catch block logs it and returns false after the
						// header and details were written.
						foreach(int rni in rowForDelete)
						{
							if(!DeleteDocDetails(rni))
							{
								return false;
							}
						}

						return true;
					}
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [MethodsContracts.UpdateDoc]");

                return false;
            }
        }
		
		/// <summary>
		/// Метод за изтриване на документ
		/// </summary>
		/// <param name="documentId"></param>
        /// <returns>True/false</returns>
		public static bool DeleteDoc(int documentId)
		{
			try
            {
				string sqlText1 = String.Empty;
				string sqlText2 = String.Empty;

                // Two texts are built because the details and the header are removed by separate
                // statements.
                if (CurrentSettings_v2.DatabaseType == ConnectionProvider.Fb)
                {
                    sqlText1 = "DELETE FROM documentsdetails " +
                                "WHERE documentid = :DocumentID";
								
					sqlText2 = "DELETE FROM documents " +
                                "WHERE id = :ID";
                }
                else
                {
                    sqlText1 = "DELETE FROM DocumentsDetails " +
                                "WHERE DocumentID = @DocumentID";
								
					sqlText2 = "DELETE FROM Documents " +
                                "WHERE ID = @ID";
                }
				
                // Both commands share one QueryProvider and run in order. Detail rows with this
                // DocumentID are removed first, then the header, so no details are left referring
                // to a removed header. If the second command fails, the details are already gone.
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand cmd1 = db.CreateCommand(sqlText1, CommandType.Text))
                    {
                        cmd1.AddParameter("DocumentID", documentId, true);
						
						cmd1.ExecuteNonQuery();
					}
						
					using (IDbCommand cmd2 = db.CreateCommand(sqlText2, CommandType.Text))
					{
						cmd2.AddParameter("ID", documentId, true);
						
						// The result reflects only the header delete. A document with no detail
						// rows still returns true, and an unknown ID returns false.
						return cmd2.ExecuteNonQuery() > 0;
					}
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [MethodsContracts.DeleteDoc]");

                return false;
            }
		}
		
		/// <summary>
		/// Метод за изтриване на ред от детайлите на документ
		/// </summary>
		/// <param name="id"></param>
		/// <returns>True/false</returns>
		public static bool DeleteDocDetails(int id)
		{
			try
            {
				string sqlText = String.Empty;

                if (CurrentSettings_v2.DatabaseType == ConnectionProvider.Fb)
                {
                    sqlText = "DELETE FROM documentsdetails " +
                                "WHERE id = :ID";
                }
                else
                {
                    sqlText = "DELETE FROM DocumentsDetails " +
                                "WHERE ID = @ID";
                }
				
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand cmd = db.CreateCommand(sqlText, CommandType.Text))
                    {
                        cmd.AddParameter("ID", id, true);
						
						// The row count is ignored, so the method returns true whether or not a
						// row had this ID. It returns false only when an exception was caught.
						cmd.ExecuteNonQuery();
						
						return true;
					}
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [MethodsContracts.DeleteDocDetails]");

                return false;
            }
		}
		
		/// <summary>
		/// Метод за добавяне на детайлите на документ в базата данни
		/// </summary>
		/// <param name="docDetail"></param>
		/// <returns>True/false</returns>
		public static bool AddDocDetails(DocumentsDetails docDetail)
		{
			try
            {
				string sqlText = String.Empty;

                if (CurrentSettings_v2.DatabaseType == ConnectionProvider.Fb)
                {
                    sqlText = "INSERT INTO documentsdetails " +
                                "(documentid, goodid, attributeid, quantity, priceout, vatout, discount, total, note) " +
                                "VALUES (:DocumentID, :GoodID, :AttributeID, :Quantity, :PriceOut, :VatOut, :Discount, :Total, :Note) " +
                                "RETURNING id";
                }
                else
                {
                    sqlText = "INSERT INTO DocumentsDetails " +
                                "([DocumentID], [GoodID], [AttributeID], [Quantity], [PriceOut], [VatOut], [Discount], [Total], [Note]) " +
                                "VALUES(@DocumentID, @GoodID, @AttributeID, @Quantity, @PriceOut, @VatOut, @Discount, @Total, @Note) " +
                                "SELECT SCOPE_IDENTITY()";
                }
				
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand cmd = db.CreateCommand(sqlText, CommandType.Text))
                    {
                        // DocumentID must already hold the parent header's ID. AddDoc sets it from
                        // the new identity, and UpdateDoc sets it from doc.ID before calling.
                        cmd.AddParameter("DocumentID", docDetail.DocumentID, true);
                        cmd.AddParameter("GoodID", docDetail.GoodID, true);
                        cmd.AddParameter("AttributeID", docDetail.AttributeID, true);
                        cmd.AddParameter("Quantity", docDetail.Quantity, true);
                        cmd.AddParameter("PriceOut", docDetail.PriceOut, true);
                        cmd.AddParameter("VatOut", docDetail.VatOut, true);
                        cmd.AddParameter("Discount", docDetail.Discount, true);
                        cmd.AddParameter("Total", docDetail.Total, true);
                        cmd.AddParameter("Note", docDetail.Note, true);
						
						// The new detail identity comes back through RETURNING id or
						// SCOPE_IDENTITY(), the same way as for the header.
						int id = ConvertString.ToInt(cmd.ExecuteScalar());
						
						if(id <= 0)
						{
							return false;
						}
						// Writing the identity back means a later UpdateDoc sees a non-zero ID and
						// updates this detail instead of inserting it again.
						docDetail.ID = id;
						
						return true;
					}
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [MethodsContracts.AddDocDetails]");

                return false;
            }			
		}
		
		/// <summary>
		/// Метод за обновяване детайлите на документ в базата данни
		/// </summary>
		/// <param name="docDetail"></param>
		/// <returns>True/false</returns>
		public static bool UpdateDocDetails(DocumentsDetails docDetail)
		{
			try
            {
				string sqlText = String.Empty;

                if (CurrentSettings_v2.DatabaseType == ConnectionProvider.Fb)
                {
                    sqlText = "UPDATE documentsdetails " +
                                "SET goodid = :GoodID, attributeid = :AttributeID, quantity = :Quantity, " +
                                "priceout = :PriceOut, vatout = :VatOut, discount = :Discount, total = :Total, " +
                                "note = :Note WHERE id = :ID";
                }
                else
                {
                    // DocumentID is not in either SET list, so an update can never move a detail
                    // to another document.
                    sqlText = "UPDATE DocumentsDetails " +
                                "SET [GoodID] = @GoodID, [AttributeID] = @AttributeID, " +
                                "[Quantity] = @Quantity, [PriceOut] = @PriceOut, [VatOut] = @VatOut, " +
                                "[Discount] = @Discount, [Total] = @Total, [Note] = @Note " +
                                "WHERE ID = @ID";
                }
				
                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand cmd = db.CreateCommand(sqlText, CommandType.Text))
                    {
                        cmd.AddParameter("GoodID", docDetail.GoodID, true);
                        cmd.AddParameter("AttributeID", docDetail.AttributeID, true);
                        cmd.AddParameter("Quantity", docDetail.Quantity, true);
                        cmd.AddParameter("PriceOut", docDetail.PriceOut, true);
                        cmd.AddParameter("VatOut", docDetail.VatOut, true);
                        cmd.AddParameter("Discount", docDetail.Discount, true);
                        cmd.AddParameter("Total", docDetail.Total, true);
                        cmd.AddParameter("Note", docDetail.Note, true);
                        cmd.AddParameter("ID", docDetail.ID, true);
						
						// Returns true only when a row with docDetail.ID exists. UpdateDoc stops
						// as soon as this returns false.
						return cmd.ExecuteNonQuery() > 0;
					}
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [MethodsContracts.UpdateDocDetails]");

                return false;
            }
		}		
		
		/// <summary>
		/// Метод за връщане на документите за контрагент от базата данни в List формат
		/// </summary>
		/// <param name="partnerID"></param>
		/// <returns></returns>
		public static TeltaRexBindingList<Documents> GetListDocs(int partnerID)
		{
            try
            {
                TeltaRexBindingList<Documents> listDocs = new TeltaRexBindingList<Documents>();
				string sqlText = String.Empty;

                // Documents are filtered by partnerID, and each dialect spells the parameter with
                // its own prefix.
                if (CurrentSettings_v2.DatabaseType == ConnectionProvider.Fb)
                {
                    sqlText = "SELECT id, doctype, docnumber, createduserid, partnerid, " +
                                "organizationid, doccreateddate, docstartdate, docenddate " +
                                "FROM documents " +
                                "WHERE partnerid = :partnerID";
                }
                else
                {
                    sqlText = "SELECT [ID] " +
					", [DocType] " +
					", [DocNumber] " +
					", [CreatedUserID] " +
					", [PartnerID] " +
					", [OrganizationID] " +
					", [DocCreatedDate] " +
					", [DocStartDate] " +
					", [DocEndDate] " +
					"FROM Documents " +
					"WHERE PartnerID = @partnerID";
                }

                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand cmd = db.CreateCommand(sqlText, CommandType.Text))
                    {
						cmd.AddParameter("partnerID", partnerID, true);
						
                        // The first Read either returns the empty list or enters the do-while
                        // loop, which reads the remaining rows one by one.
                        IDataReader reader = cmd.ExecuteReader();

                        if (!reader.Read())
                        {
                            return listDocs;
                        }

                        do
                        {
                            // Every int and date column goes through Convert, so a NULL in any of
                            // them throws. The catch block then returns an empty list, and all
                            // documents read so far are dropped.
                            Documents obj = new Documents()
                            {
                                ID = Convert.ToInt32(reader["ID"]),
                                CreatedUserID = Convert.ToInt32(reader["CreatedUserID"]),
                                DocType = Convert.ToInt32(reader["DocType"]),
                                DocNumber = reader["DocNumber"].ToString(),
                                OrganizationID = Convert.ToInt32(reader["OrganizationID"]),
                                PartnerID = Convert.ToInt32(reader["PartnerID"]),
                                DocCreatedDate = Convert.ToDateTime(reader["DocCreatedDate"]),
                                DocEndDate = Convert.ToDateTime(reader["DocEndDate"]),
                                DocStartDate = Convert.ToDateTime(reader["DocStartDate"])
                            };
							
							// Details are loaded with a separate query for each document while
							// this reader is still open, so N documents cost N+1 queries.
							// GetListDocsDetails handles its own errors, so a failed detail load
							// leaves that document with an empty detail list instead of failing
							// the whole call.
							obj.DocumentsDetails = GetListDocsDetails(obj.ID);
							
                            listDocs.Add(obj);

                        } while (reader.Read());

                        return listDocs;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [MethodsContracts.GetListDocs]");

                // An empty list is also what a partner with no documents gives, so callers cannot
                // tell the two cases apart.
                return new TeltaRexBindingList<Documents>();
            }
		}
		
		/// <summary>
		/// Метод за върщане детайлите на документа в List формат
		/// </summary>
		/// <param name="documentID"></param>
		/// <returns></returns>
		public static TeltaRexBindingList<DocumentsDetails> GetListDocsDetails(int documentID)
		{
            try
            {
                TeltaRexBindingList<DocumentsDetails> listDocsDetails = new TeltaRexBindingList<DocumentsDetails>();
				string sqlText = String.Empty;

                // Details are filtered by documentID, and the parameter name matches the one added
                // below in both dialects.
                if (CurrentSettings_v2.DatabaseType == ConnectionProvider.Fb)
                {
                    sqlText = "SELECT id, documentid, goodid, attributeid, quantity, " +
                                "priceout, vatout, discount, total, note " +
                                "FROM documentsdetails " +
                                "WHERE documentid = :documentID";
                }
                else
                {
                    sqlText = "SELECT [ID], [DocumentID], [GoodID], [AttributeID], " +
					"[Quantity], [PriceOut], [VatOut], [Discount], [Total], [Note] " +
					"FROM [DocumentsDetails] " +
					"WHERE DocumentID = @documentID";
                }

                using (QueryProvider db = new QueryProvider())
                {
                    using (IDbCommand cmd = db.CreateCommand(sqlText, CommandType.Text))
                    {
						cmd.AddParameter("documentID", documentID, true);
						
                        IDataReader reader = cmd.ExecuteReader();

                        // The reader follows the same pattern as in GetListDocs: an empty list is
                        // returned when the first Read finds nothing.
                        if (!reader.Read())
                        {
                            return listDocsDetails;
                        }

                        do
                        {
							// GoodID is read once, so the same value is used both for the lookup
							// below and for the GoodID property.
							int goodId = Convert.ToInt32(reader["GoodID"]);
							
							// The good is looked up in the in-memory TeltaRexData.Goods list, not
							// in the database. If no good has this ID, Good stays null while
							// GoodID is still set.
							Good_v3 good = TeltaRexData.Goods.FirstOrDefault(x => x.ID == goodId);

                            DocumentsDetails obj = new DocumentsDetails()
                            {
							    Good = good,
                                ID = Convert.ToInt32(reader["ID"]),
                                DocumentID = Convert.ToInt32(reader["DocumentID"]),
                                GoodID = goodId,
                                AttributeID = Convert.ToInt32(reader["AttributeID"]),
                                Quantity = Convert.ToDecimal(reader["Quantity"]),
                                PriceOut = Convert.ToDecimal(reader["PriceOut"]),
                                VatOut = Convert.ToDecimal(reader["VatOut"]),
                                Discount = Convert.ToDecimal(reader["Discount"]),
                                Total = Convert.ToDecimal(reader["Total"]),
                                Note = reader["Note"].ToString()
                            };
							
                            listDocsDetails.Add(obj);

                        } while (reader.Read());

                        return listDocsDetails;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [MethodsContracts.GetListDocsDetails]");

                // When GetListDocs calls this, a failure here leaves that document with no details
                // while the other documents still load.
                return new TeltaRexBindingList<DocumentsDetails>();
            }
		}
        #endregion
    }
}
