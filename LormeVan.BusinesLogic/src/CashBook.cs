/*
 * Reads and writes cash-book records and cash types in one of two SQL dialects, chosen on every
 * call from CurrentSettings_v2.DatabaseType. PostgreSQL gets lowercase names and :name parameters;
 * any other value gets SQL Server style bracketed names, @name parameters, ISNULL, GETDATE and
 * SCOPE_IDENTITY. Each public method is a thin wrapper over a private ...Base method. The Base
 * method builds the SQL text, opens a QueryProvider, binds parameters and runs the command.
 * Exceptions are logged without a dialog and turned into 0, null or false. GetMaxDocNumber yields
 * the next free number, so its result can go straight into DocNumber before AddCashRecord, which
 * then fills ID.
 */
using LormeVan.BusinesLogic;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace LormeVan.BusinesLogic {
	public class CashBook {
		
		/// <summary>
		/// Stays 0 on a new instance. After AddCashRecord it holds the key that the insert
		/// returned.
		/// </summary>
		public int ID { get; set; }
		public int CashType { get; set; } = 0;
		public DateTime DateDoc { get; set; } = DateTime.Now;
		public int DocNumber { get; set; } = 0;
		public int ObjectID { get; set; } = 0;
		/// <summary>
		/// The record query labels -1 as expense ('Расход') and 1 as income ('Приход'). Any other
		/// value is labelled undefined ('Неопределено').
		/// </summary>
		public int Sign { get; set; } = 0;
		public int PayType { get; set; } = 0;
		public decimal PaySum { get; set; } = 0;
		public string Note { get; set; } = string.Empty;
		/// <summary>
		/// The insert never sends CreatedDateTime or EditedDateTime. The stored timestamps come
		/// from the database clock (NOW() or GETDATE()), not from these defaults.
		/// </summary>
		public DateTime CreatedDateTime { get; set; } = DateTime.Now;
		/// <summary>
		/// Both user ids are read from CurrentSettings_v2.ActiveUser whenever an instance is
		/// constructed. That includes the throwaway instances the static helpers create, so an
		/// active user must be set before any of them runs.
		/// </summary>
		public int CreatedUserID { get; set; } = CurrentSettings_v2.ActiveUser.ID;
		public DateTime EditedDateTime { get; set; } = DateTime.Now;
		public int EditedUserID { get; set; } = CurrentSettings_v2.ActiveUser.ID;
		/// <summary>
		/// The record query resolves UserOffer through users and PartnerOffer through partners.
		/// When no partner matches, PartnerOffer's display text becomes an empty string.
		/// </summary>
		public int UserOffer { get; set; } = 0;
		public int PartnerOffer { get; set; } = 0;

		//// --- Методы и функции --- ////

		//Добавление платежного типа транзакции
		public static int AddPaymentType(string TypeName, int CashSign) {
			// The static helpers create an instance only to reach the private instance Base
			// methods. Its field values are not used by those queries.
			CashBook cash = new CashBook();
			return cash.InserPaymentTypeBase(TypeName, CashSign);
		}
		//Добавление записи в кудир
		public bool AddCashRecord(bool IsOpenMessage = true) {
			bool result = AddCashRecordBase();
			// AddCashRecordBase has already logged any exception silently. This adds a user-level
			// warning, and IsOpenMessage controls whether it is shown as a message.
			if (result == false) { AppLogs.MessageLog("Не удалось добавить запись в КУДиР", ELogStatus.Warning, IsOpenMessage); }
			return result;
		}
		//Удаление записи из кудир
		public static bool DelCashRecord(int ID, bool IsOpenMessage = true) {
			// DelCashRecordBase has already logged any exception silently. This adds a user-level
			// warning, and IsOpenMessage controls whether it is shown as a message.
			bool result = DelCashRecordBase(ID);
			if (result == false) { AppLogs.MessageLog("Не удалось удалить запись в КУДиР", ELogStatus.Warning, IsOpenMessage); }
			return result;
		}
		//Получаем максимальный номер документа из кудира по типу операции
		public static int GetMaxDocNumber(int CashType) {
			CashBook cash = new CashBook();
			return cash.GetMaxDocNumberBase(CashType);
		}

		//Получение записей из кудира
		public static DataTable GetCashRecords(DateTime DateStart, DateTime DateEnd, int ObjectID, int PartnerID) {
			CashBook cash = new CashBook();
			return cash.GetCashRecordsBase(DateStart, DateEnd, ObjectID, PartnerID);
		}
		//Получение типов операций в кудире
		public static DataTable GetCashTypes() {
			CashBook cash = new CashBook();
			return cash.GetCashTypesBase();
		}

		//// --- Базовые методы --- ////
		//Получение номера документа
		private int GetMaxDocNumberBase(int CashType) {
			try {
				string multDocNumber = string.Empty;
				switch (CurrentSettings_v2.DatabaseType) {
					case (int)EDatabaseType.PostgreSQL:
						// Returns one past the maximum for the given CashType. If no rows exist,
						// MAX is NULL, becomes 0, and the result is 1. If numbers 1 to 7 exist,
						// the result is 8.
						multDocNumber = "SELECT COALESCE(MAX(docnumber), 0) + 1 " +
										"FROM cashbook " +
										"WHERE cashtype = :CashType";
						break;
					default:
						multDocNumber = "SELECT ISNULL(MAX(DocNumber), 0) + 1 " +
										"FROM [CashBook] " +
										"WHERE [CashType] = @CashType";
						break;
				}

				using (QueryProvider provider = new QueryProvider()) {
					using(IDbCommand command = provider.CreateCommand(multDocNumber, CommandType.Text)) {
						command.AddParameter("CashType", CashType);
						// The query itself never yields less than 1, so the 0 returned from the
						// catch lets callers tell a failure apart.
						return command.ExecuteScalar().ToInt();
					}
				}
			} catch (Exception ex) { AppLogs.MessageLog(ex, "Method [CashBook.GetMaxDocNumberBase]", ELogStatus.Information, false); return 0; }
		}
		//Получение базового списка платежей
		private DataTable GetCashRecordsBase(DateTime DateStart, DateTime DateEnd, int ObjectID, int PartnerID) {
			try {
				DataTable dt = new DataTable("CashRecords");
				StringBuilder script = new StringBuilder();
				switch (CurrentSettings_v2.DatabaseType) {
					case (int)EDatabaseType.PostgreSQL:
						// Each id comes back with its display text from the lookup tables. LEFT
						// JOIN keeps records whose lookups are missing, leaving those text columns
						// null. Column aliases are lowercase here but mixed case in the other
						// branch, so consumers of the table must match the dialect's column names.
						script.Append("SELECT cb.id AS id, cb.cashtype AS cashtype, ct.name AS cashtypetext, cb.datedoc AS datedoc, cb.docnumber AS docnumber, cb.sign AS sign, CASE WHEN cb.sign = -1 THEN 'Расход' WHEN cb.sign = 1 THEN 'Приход' ELSE 'Неопределено' END AS signtext, cb.paysum AS paysum, cb.note AS note, cb.paytype AS paytype, pt.name AS paytypetext, cb.createduserid AS createduserid, uscreated.displayname AS createdusertext, cb.useroffer AS useroffer, usoffer.displayname AS useroffertext, cb.partneroffer AS partneroffer, COALESCE(prtoffer.displayname, '') AS partneroffertext, cb.objectid AS objectid, obj.displayname AS objecttext, cb.createddatetime AS createddatetime, cb.editeduserid AS editeduserid, usedited.displayname AS editedusertext, cb.editeddatetime AS editeddatetime " +
									  "FROM cashbook cb " +
									  "LEFT JOIN cashtypes ct ON cashtype = ct.id " +
									  "LEFT JOIN paymentstypes pt ON pt.id = cb.paytype " +
									  "LEFT JOIN users uscreated ON uscreated.id = cb.createduserid " +
									  "LEFT JOIN users usedited ON usedited.id = cb.editeduserid " +
									  "LEFT JOIN users usoffer ON usoffer.id = cb.useroffer " +
									  "LEFT JOIN partners prtoffer ON prtoffer.id = cb.partneroffer " +
									  "LEFT JOIN objects obj ON obj.id = cb.objectid " +
									  "WHERE cb.createddatetime >= :DateStart AND cb.createddatetime <= :DateEnd");
						// A zero PartnerID or ObjectID means no filter on that column, and then
						// its clause is left out.
						if (PartnerID != 0) { script.Append(" AND partneroffer = :PartnerID"); }
						if (ObjectID != 0) { script.Append(" AND cb.objectid = :ObjectID"); }
						break;
					default:
						script.Append("SELECT cb.[ID] as [ID], cb.[CashType] as [CashType], ct.name as [CashTypeText],  cb.[DateDoc] as [DateDoc], cb.[DocNumber] as [DocNumber], cb.[Sign] as [Sign], case when cb.sign = -1 then 'Расход' when cb.sign = 1 then 'Приход' else 'Неопределено' end as [SignText], cb.[PaySum] as [PaySum], cb.[Note] as [Note], cb.[PayType] as [PayType], pt.name as [PayTypeText], cb.[CreatedUserID] as [CreatedUserID], usCreated.DisplayName as [CreatedUserText], cb.[UserOffer] as [UserOffer], usOffer.DisplayName as [UserOfferText], cb.PartnerOffer as [PartnerOffer], isnull(prtOffer.Displayname, '') as [PartnerOfferText], cb.[ObjectID] as [ObjectID], obj.displayname as [ObjectText], cb.[CreatedDateTime] as [CreatedDateTime], cb.[EditedUserID] as [EditedUserID], usEdited.DisplayName as [EditedUserText], cb.[EditedDateTime] as [EditedDateTime] " + 
						              "FROM [CashBook] cb " + 
						              "left join cashtypes ct on cashtype = ct.id " +
						              "left join paymentstypes pt on pt.id = cb.paytype " +
						              "left join Users usCreated on usCreated.ID = cb.createduserid " +
									  "left join Users usEdited on usEdited.ID = cb.EditedUserID " +
						              "left join Users usOffer on usOffer.ID = cb.UserOffer " +
									  "left join Partners prtOffer on prtOffer.ID = cb.PartnerOffer " +
					                  "left join objects obj on obj.id = cb.objectid " +
						              "WHERE cb.[CreatedDateTime]>=@DateStart AND cb.[CreatedDateTime]<=@DateEnd");
						if (PartnerID != 0) { script.Append(" AND PartnerOffer = @PartnerID"); }
						if (ObjectID != 0) { script.Append(" AND cb.ObjectID = @ObjectID"); }
						break;
				}

				using (QueryProvider provider = new QueryProvider()) {
					using(IDbCommand command = provider.CreateCommand(script.ToString(), CommandType.Text)) {
						// Both dates are widened to whole days: DateStart to 00:00:00 and DateEnd
						// to 23:59:59. Passing the same day twice therefore selects every record
						// created on that day. The range is matched against CreatedDateTime, not
						// DateDoc.
						command.AddParameter("DateStart", new DateTime(DateStart.Year, DateStart.Month, DateStart.Day, 0, 0, 0));
						command.AddParameter("DateEnd", new DateTime(DateEnd.Year, DateEnd.Month, DateEnd.Day, 23, 59, 59));
						// ObjectID and PartnerID are bound even when zero, in which case the query
						// text contains no placeholder for them.
						command.AddParameter("ObjectID", ObjectID);
						command.AddParameter("PartnerID", PartnerID);
						command.Fill(out dt);
						return dt;
					}
				}

			} catch (Exception ex) { AppLogs.MessageLog(ex, "Method [CashBook.GetCashRecordsBase]", ELogStatus.Information, false); return null; }
		}
		//Получение списка платежных операций
		private DataTable GetCashTypesBase() {
			try {
				DataTable dt = new DataTable("CashTypes");
				string script = string.Empty;
				switch (CurrentSettings_v2.DatabaseType) {
					case (int)EDatabaseType.PostgreSQL:
						// Prepends a pseudo-row with id 0, name 'Все' and sign -2. Its sign
						// differs from the -1 and 1 that the record query labels, so the row can
						// act as an 'all types' choice in a list bound to this table.
						script = "SELECT 0 AS id, 'Все' AS name, -2 AS sign UNION ALL SELECT id, name, sign FROM cashtypes";
						break;
					default:
						script = "SELECT 0 AS [ID], 'Все' AS [Name], -2 AS [Sign] UNION ALL SELECT [ID], [Name], [Sign] FROM [CashTypes]";
						break;
				}

				using (QueryProvider provider = new QueryProvider()) {
					using(IDbCommand command = provider.CreateCommand(script, CommandType.Text)) {
						command.Fill(out dt);
						return dt;
					}
				}

			} catch (Exception ex) { AppLogs.MessageLog(ex, "Method [CashBook.GetCashTypesBase]", ELogStatus.Information, false); return null; }
		}

		//Добавление записи в кудир
		private bool AddCashRecordBase() {
			try {
				string script = string.Empty;
				switch (CurrentSettings_v2.DatabaseType) {
					case (int)EDatabaseType.PostgreSQL:
						// Both dialects return the new key as a single scalar: RETURNING id on
						// PostgreSQL, and SELECT SCOPE_IDENTITY() in the same batch otherwise. The
						// creating user and the editing user both come from the instance
						// properties.
						script = "INSERT INTO cashbook " +
								 "(cashtype, datedoc, docnumber, sign, paysum, note, paytype, createduserid, objectid, createddatetime, editeduserid, editeddatetime, useroffer, partneroffer) " +
								 "VALUES " +
								 "(:CashType, :DateDoc, :DocNumber, :sign, :PaySum, :Note, :PayType, :CreatedUserID, :ObjectID, NOW(), :EditedUserID, NOW(), :UserOffer, :PartnerOffer) RETURNING id";
						break;
					default:
						script = "INSERT INTO CashBook " +
						         "([CashType], [DateDoc], [DocNumber], [Sign], [PaySum], [Note], [PayType], [CreatedUserID], [ObjectID], [CreatedDateTime], [EditedUserID], [EditedDateTime], [UserOffer], [PartnerOffer]) " +
						         "VALUES " +
						         "(@CashType, @DateDoc, @DocNumber, @sign, @PaySum, @Note, @PayType, @CreatedUserID, @ObjectID,GETDATE(), @EditedUserID, GETDATE(), @UserOffer, @PartnerOffer) " +
						         "SELECT SCOPE_IDENTITY()";
						break;
				}

				using (QueryProvider provider = new QueryProvider()) {
					using(IDbCommand command = provider.CreateCommand(script, CommandType.Text)) {
						command.AddParameter("CashType", CashType);
						command.AddParameter("DateDoc", DateDoc);
						command.AddParameter("DocNumber", DocNumber);
						command.AddParameter("sign", Sign);
						command.AddParameter("PaySum", PaySum);
						command.AddParameter("Note", Note);
						command.AddParameter("PayType", PayType);
						command.AddParameter("CreatedUserID", CreatedUserID);
						command.AddParameter("ObjectID", ObjectID);
						command.AddParameter("EditedUserID", EditedUserID);
						command.AddParameter("UserOffer", UserOffer);
						command.AddParameter("PartnerOffer", PartnerOffer);
						// Success means a positive key. If ExecuteScalar throws, ID keeps its
						// previous value and the catch returns false.
						this.ID = command.ExecuteScalar().ToInt();
						return this.ID > 0;
					}
				}
			} catch (Exception ex) { AppLogs.MessageLog(ex, "Method [CashBook.AddCashRecordBase]", ELogStatus.Information, false); return false; }
		}
		//Удаление записи из кудир
		private static bool DelCashRecordBase(int ID) {
			try {
				string script = string.Empty;
				switch (CurrentSettings_v2.DatabaseType) {
					case (int)EDatabaseType.PostgreSQL:
						script = "DELETE FROM cashbook WHERE ID = :ID";
						break;
					default:
						script = "DELETE FROM CashBook WHERE ID = @ID";
						break;
				}
				using (QueryProvider provider = new QueryProvider()) {
					using(IDbCommand command = provider.CreateCommand(script, CommandType.Text)) {
						command.AddParameter("ID", ID);
						// The affected-row count is ignored. True means only that the statement
						// ran, so deleting an ID that does not exist still succeeds.
						command.ExecuteNonQuery();
						return true;
					}
				}
			} catch (Exception ex) { AppLogs.MessageLog(ex, "Method [CashBook.DelCashRecordBase]", ELogStatus.Information, false); return false; }
		}

		//Добавление платежного типа в транзакции
		private int InserPaymentTypeBase(string TypeName, int CashSign) {
			try {
				string script = string.Empty;
				switch (CurrentSettings_v2.DatabaseType) {
					case (int)EDatabaseType.PostgreSQL:
						// The new id is MAX(id)+1, computed inside the insert. On an empty table
						// the id starts at 1.
						script = "INSERT INTO cashtypes (id, name, sign) (SELECT COALESCE(MAX(id), 0) + 1, :TypeName, :CashSign FROM cashtypes) RETURNING id";
						break;
					default:
						// This branch returns the inserted key; the table is locked while MAX(ID)+1
						// is computed, and an empty table starts at 1.
						script = "DECLARE @NewIDs TABLE([ID] int); INSERT INTO CashTypes([ID], [Name], [Sign]) OUTPUT INSERTED.[ID] INTO @NewIDs SELECT ISNULL(MAX([ID]), 0)+1, @TypeName, @CashSign FROM [CashTypes] WITH (UPDLOCK, HOLDLOCK); SELECT [ID] FROM @NewIDs";
						break;
				}
				using (QueryProvider provider = new QueryProvider()) {
					using(IDbCommand command = provider.CreateCommand(script, CommandType.Text)) {
						command.AddParameter("TypeName", TypeName);
						command.AddParameter("CashSign", CashSign);
						// The scalar is the inserted id that each dialect's statement reads back.
						return command.ExecuteScalar().ToInt();
					}
				}
			} catch (Exception ex) { AppLogs.MessageLog(ex, "Method [CashBook.InserPaymentTypeBase]", ELogStatus.Information, false); return 0; }
		}
	}
}
