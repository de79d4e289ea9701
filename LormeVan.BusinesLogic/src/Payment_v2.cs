/*
 * Models one payment for display, and offers static helpers for writing payment rows and querying
 * debts, prepayments and settlement documents. For a debt query, a static entry point makes a
 * throwaway Payment_v2. FillDataDebtFilter then turns the BulkPay list into ID lists, a document
 * clause, an operation type and a price column, and one of the two Base methods splices these into
 * SQL. Every query is built in two dialects, chosen by CurrentSettings_v2.DatabaseType:
 * PostgreSQL, or SQL Server syntax for anything else. Prepayment reads a partner's prepayment
 * total and inserts rows. SettlementDocs lists operation-type-2 documents for a partner and
 * object, records payments and marks lines shipped, keeping the last failure message in a shared
 * static LastError. Errors are logged through AppLogs and turned into false, 0, null or an empty
 * list rather than rethrown.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Instance members describe one payment for on-screen labels, while the static members work on
    /// the payments and operations tables without needing a caller-built instance.
    /// </summary>
    public class Payment_v2
    {
        public decimal PaySum { get; set; } = 0;
        /// <summary>
        /// Compared with PaymentsTypes IDs by Name and with the credit card code by IsMultiCardPay,
        /// so changing it changes both the label text and the multi-card behaviour.
        /// </summary>
        public int PayType { get; set; } = 0;
        public string Name
        {
            get
            {
                // Loads the payment type list on every read before looking it up; an unknown or
                // unloaded type shows the fallback text.
                PaymentsTypes.GetAll();
                if (PaymentsTypes.AllTypes == null)
                    return "Не определён";

                // When several loaded types share the same ID, the first one in list order
                // supplies the name.
                PaymentsTypes pt = PaymentsTypes.AllTypes.FirstOrDefault(t => t.ID == this.PayType);
                if (pt == null)
                    return "Не определён";

                return pt.Name;
            }
        }
        public string Note { get; set; } = string.Empty;
        public bool IsFiscalOnly { get; set; }
        public decimal SumGroupPay { get; set; }
        public decimal SumDefault { get; set; }
        /// <summary>
        /// Keeps whatever was last assigned through IsMultiCardPay even while PayType is not a card
        /// type, so switching PayType back to the card code brings the stored flag back into
        /// effect.
        /// </summary>
        private bool isMultiCardPay = false;
        /// <summary>
        /// Produces a two-line label: the type name, a newline, then PaySum with two decimals, so
        /// 1250.5 shows as 1250.50 with the decimal separator of the current culture.
        /// </summary>
        public string NameAndSum
        {
            get
            {
                if (!IsMultiCardPay)
                    return $"{Name} \n{PaySum:F2}";
                else
                {
                    // Only a multi-card payment gets a status mark: Pay adds a check mark and
                    // Error adds a warning sign. Any other status falls to the default branch,
                    // whose text is the same as the plain non-multi-card label.
                    switch (StatusMultiCardPay)
                    {
                        case EStatusMultiCardPay.Pay:
                            return string.Format("✅ {0} \n{1:F2}",
                                Name, PaySum);
                        case EStatusMultiCardPay.Error:
                            return string.Format("⚠\uFE0F {0} \n{1:F2}",
                                Name, PaySum);
                        default:
                            return string.Format("{0} \n{1:F2}",
                                Name, PaySum);
                    }
                }
            }
        }
        public bool IsMultiCardPay
        {
            get
            {
                // Multi-card status only applies to pay type 3; for any other type the stored flag
                // is ignored and reads as false.
                if(PayType != (int)ECodeTypePay.CreditCard) return false;
                return isMultiCardPay;
            }
            // The setter stores the value without checking PayType; the card-type check happens
            // only when reading.
            set
            {
                isMultiCardPay = value;
            }
        }
        /// <summary>
        /// Read only by NameAndSum, and only while IsMultiCardPay is true; otherwise it has no
        /// effect on the label.
        /// </summary>
        public EStatusMultiCardPay StatusMultiCardPay { get; set; }
        public Payment_v2() { }
        /// <summary>
        /// Sets only the type; PaySum stays 0 and Note stays empty until assigned.
        /// </summary>
        public Payment_v2(int payType) 
        {
            this.PayType = payType;
        }

        /// <summary>
        /// Column names here match the source names in the BulkPayments mapping one to one. A
        /// column added here is therefore not written unless a matching pair is added there as
        /// well.
        /// </summary>
        public static void PreparingTablePayments(out DataTable dtPayments)
        {
            dtPayments = new DataTable("Payments");
            dtPayments.Columns.Add("OperType", typeof(int));
            dtPayments.Columns.Add("DocPrefix", typeof(string));
            dtPayments.Columns.Add("DocNumber", typeof(int));
            dtPayments.Columns.Add("PartnerID", typeof(int));
            dtPayments.Columns.Add("ObjectID", typeof(int));
            dtPayments.Columns.Add("PaySum", typeof(double));
            dtPayments.Columns.Add("PayType", typeof(int));
            dtPayments.Columns.Add("Sign", typeof(int));
            dtPayments.Columns.Add("CreatedDate", typeof(DateTime));
            dtPayments.Columns.Add("CreatedUserID", typeof(int));
            dtPayments.Columns.Add("EditedDate", typeof(DateTime));
            dtPayments.Columns.Add("EditedUserID", typeof(int));
            dtPayments.Columns.Add("PayTransaction", typeof(string));
            dtPayments.Columns.Add("Note", typeof(string));
            dtPayments.Columns.Add("MachineName", typeof(string));
            dtPayments.Columns.Add("EditedMachineName", typeof(string));
        }
        public static bool BulkPayments(DataTable dt)
        {
            try
            {
                // A null or empty table counts as success and no connection is opened, so callers
                // can pass an empty batch without checking first.
                if (dt == null || dt.Rows.Count == 0) return true;
                // Renames the caller's own DataTable in place, so after the call the passed table
                // keeps the name payments.
                dt.TableName = "payments";
                // Each pair maps a source column to a destination column of the same name,
                // repeating the columns made by PreparingTablePayments.
                var mapping = new List<ValueTuple<string, string>>
                {
                    ("OperType", "OperType"),
                    ("DocPrefix", "DocPrefix"),
                    ("DocNumber", "DocNumber"),
                    ("PartnerID", "PartnerID"),
                    ("ObjectID", "ObjectID"),
                    ("PaySum", "PaySum"),
                    ("PayType", "PayType"),
                    ("Sign", "Sign"),
                    ("CreatedDate", "CreatedDate"),
                    ("CreatedUserID", "CreatedUserID"),
                    ("EditedDate", "EditedDate"),
                    ("EditedUserID", "EditedUserID"),
                    ("PayTransaction", "PayTransaction"),
                    ("Note", "Note"),
                    ("MachineName", "MachineName"),
                    ("EditedMachineName", "EditedMachineName")
                };
                using (QueryProvider q = new QueryProvider())
                    return q.Bulk(dt, mapping);
            }
            catch (Exception ex)
            {
                // Any failure, including one thrown inside Bulk or while opening the provider, is
                // logged at Information level and reported as false.
                AppLogs.MessageLog(ex, "Method [Payment_v2.BulkPayments]", ELogStatus.Information, false);
                return false;
            }
        }
        /// <summary>
        /// The instance made here only gives access to the private helpers, which read no instance
        /// state. The result is the total still unpaid across matching documents whose payments are
        /// below their computed sum.
        /// </summary>
        public static decimal GetDebtSum(List<BulkPay> BulkPays, DateTime dtStart, DateTime dtEnd)
        {
            Payment_v2 payment = new Payment_v2();
            string PartnersID, ObjectsID, Docs;
            int TypeOperation; string QueryPrice;
            payment.FillDataDebtFilter(BulkPays, out PartnersID, out ObjectsID, out Docs, out TypeOperation, out QueryPrice);
            return payment.GetDebtSumBase(TypeOperation, PartnersID, ObjectsID, Docs, dtStart, dtEnd, QueryPrice);
        }
        /// <summary>
        /// Same flow as GetDebtSum, but it returns one row per unpaid document instead of a total.
        /// </summary>
        public static DataTable GetDocsWithDebt(List<BulkPay> BulkPays, DateTime dtStart, DateTime dtEnd)
        {
            Payment_v2 payment = new Payment_v2();
            string PartnersID, ObjectsID, Docs;
            int TypeOperation; string QueryPrice;
            payment.FillDataDebtFilter(BulkPays, out PartnersID, out ObjectsID, out Docs, out TypeOperation, out QueryPrice);
            return payment.GetDocsWithDebtBase(TypeOperation, PartnersID, ObjectsID, Docs, dtStart, dtEnd, QueryPrice);
        }
        /// <summary>
        /// Turns the entry list into the pieces both Base queries splice into their SQL:
        /// comma-separated partner and object ID lists for IN, an optional document-number clause,
        /// the shared operation type and the price column name. Every out value is assigned on
        /// every path.
        /// </summary>
        private void FillDataDebtFilter(List<BulkPay> BulkPays, out string PartnersID, out string ObjectsID, out string Docs, out int TypeOperation, out string QueryPrice)
        {
            // Starting from empty strings lets the loop tell the first item, written without a
            // leading comma, from later ones, which are appended after ", ".
            PartnersID = string.Empty; ObjectsID = string.Empty; Docs = string.Empty; 
            // The operation type is taken from the first entry only and applied to all of them,
            // and an empty list throws here because nothing guards index 0.
            TypeOperation = BulkPays[0].TypeOperation;
            // Any database type other than PostgreSQL gets the bracketed SQL Server column names.
            bool isPostgreSql = CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL;
            // Sale-side operations value goods at the selling price and everything else at the
            // purchase price; the name is inserted into the SQL unquoted on PostgreSQL and
            // bracketed on SQL Server.
            switch ((ECodeOperationType)TypeOperation)
            {
                case ECodeOperationType.Sale:
                case ECodeOperationType.Invoice:
                case ECodeOperationType.OrderClient:
                case ECodeOperationType.ReserveSale:
                case ECodeOperationType.RefundClient:
                    QueryPrice = isPostgreSql ? "priceout" : "[PriceOut]";
                    break;
                default:
                    QueryPrice = isPostgreSql ? "pricein" : "[PriceIn]";
                    break;
            }
            foreach (var b in BulkPays)
            {
                // Partner, object and document lists are built independently, so two entries
                // (partner 4, object 1) and (partner 7, object 2) also match partner 4 with object
                // 2; duplicates are kept and are harmless inside IN.
                PartnersID = string.IsNullOrEmpty(PartnersID) ? b.PartnerID.ToString() :
                    $"{PartnersID}, {b.PartnerID}";
                ObjectsID = string.IsNullOrEmpty(ObjectsID) ? b.ObjectID.ToString() :
                    $"{ObjectsID}, {b.ObjectID}";
                Docs = string.IsNullOrEmpty(Docs) ? b.DocNumber.ToString() :
                    $"{Docs}, {b.DocNumber}";
            }
            // With a single entry the document filter is dropped, so the query covers every
            // document of that partner and object in the date range; with two or more entries the
            // numbers are ANDed in, giving "AND docnumber IN (12, 15)".
            Docs = BulkPays.Count == 1 ? string.Empty :
                isPostgreSql ? "AND docnumber IN (" + Docs + ")" : "AND [DocNumber] IN (" + Docs + ")";
        }
        /// <summary>
        /// The op subquery sums quantity times the chosen price per document key, for operations
        /// with status 1 in the date range. The pay subquery sums payments per document number.
        /// Only documents paid less than their sum are kept. The lowercase default price name fits
        /// PostgreSQL; GetDocsWithDebt always passes the value from FillDataDebtFilter.
        /// </summary>
        private DataTable GetDocsWithDebtBase(int TypeOperation, string PartnersID, string ObjectsID,
            string Docs, DateTime dtStart, DateTime dtEnd, string QueryPrice = "pricein")
        {
            try
            {
                DataTable dt = new DataTable("CurrentPayments");
                string Query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Payments are grouped and joined by document number alone, within the partner
                    // and object lists. A document with sum 500 and no payments gets paysum 0 from
                    // COALESCE and stays in the result. One with 500 paid drops out, because 500 <
                    // 500 is false. Docs is appended to both subqueries, so both sides narrow to
                    // the same numbers.
                    Query = "SELECT op.docprefix, op.docnumber, op.opertype, op.sum AS opsum, COALESCE(pay.sum, 0) AS paysum, op.objectid, op.partnerid, op.machinename " +
                        "FROM " +
                        "(SELECT SUM(quantity * " + QueryPrice + ") AS sum, docprefix, docnumber, objectid, partnerid, opertype, machinename " +
                        "FROM operations " +
                        "WHERE status = 1 " +
                        "AND opertype = :OperType " +
                        "AND partnerid IN (" + PartnersID + ") " +
                        "AND objectid IN (" + ObjectsID + ") " +
                        "AND createddatetime BETWEEN :StartDate AND :EndDate " + Docs +
                        " GROUP BY docprefix, docnumber, objectid, partnerid, opertype, machinename) AS op " +
                        "LEFT JOIN " +
                        "(SELECT docnumber, SUM(paysum) AS sum " +
                        "FROM payments " +
                        "WHERE opertype = :OperType " +
                        "AND partnerid IN (" + PartnersID + ") " +
                        "AND objectid IN (" + ObjectsID + ") " + Docs +
                        " GROUP BY docnumber) AS pay ON pay.docnumber = op.docnumber " +
                        "WHERE COALESCE(pay.sum, 0) < op.sum";
                }
                else
                {
                    // Same logic in SQL Server syntax using ISNULL. The result columns are aliased
                    // in mixed case (OpSum, PaySum), while the PostgreSQL version returns
                    // lowercase names.
                    Query = "SELECT Op.[DocPrefix], Op.[DocNumber], Op.[OperType], Op.[Sum] AS [OpSum], ISNULL(Pay.[Sum], 0) AS [PaySum], Op.[ObjectID], Op.[PartnerID], Op.[MachineName] FROM " + 
                        "(SELECT SUM([Quantity] * " + QueryPrice + ") AS [Sum], [DocPrefix], [DocNumber], [ObjectID], [PartnerID], [OperType], [MachineName] " +
                        "FROM [Operations] WHERE [Status] = 1 " +
                        "AND [OperType] = @OperType " +
                        "AND [PartnerID] IN (" + PartnersID + ") " +
                        "AND [ObjectID] IN (" + ObjectsID + ") " +
                        "AND [CreatedDateTime] BETWEEN @StartDate AND @EndDate " + Docs +
                        " GROUP BY [DocPrefix], [DocNumber], [ObjectID], [PartnerID], [OperType], [MachineName]) AS Op " +
                        "LEFT JOIN " +
                        "(SELECT [DocNumber], SUM(PaySum) AS [Sum] FROM [Payments] WHERE [OperType] = @OperType " +
                        "AND [PartnerID] IN (" + PartnersID + ") " +
                        "AND [ObjectID] IN (" + ObjectsID + ") " + Docs +
                        " GROUP BY [DocNumber]) AS Pay ON Pay.[DocNumber] = Op.[DocNumber] " +
                        "WHERE ISNULL(Pay.[Sum], 0) < Op.[Sum]";
                }
                // The provider and command are disposed once Fill has returned, so the returned
                // table holds the rows without a live connection.
                using (QueryProvider q = new QueryProvider())
                {
                    using (var c = q.CreateCommand(Query, CommandType.Text))
                    {
                        // The parameter name has no prefix here while GetDebtSumBase passes
                        // "@OperType"; both rely on AddParameter to bind them against ":" on
                        // PostgreSQL and "@" on SQL Server.
                        QueryProviderExtensions.AddParameter(c, "OperType", (object)TypeOperation, true);
                        // The range is widened to whole days, 00:00:00 on the start date to
                        // 23:59:59 on the end date; a time in the last second after 23:59:59 falls
                        // outside BETWEEN.
                        QueryProviderExtensions.AddParameter(c, "StartDate", (object)new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 0, 0, 0), true);
                        QueryProviderExtensions.AddParameter(c, "EndDate", (object)new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59, 59), true);
                        // Fill hands back its table through out, replacing the CurrentPayments
                        // table created at the top of the method.
                        c.Fill(out dt);
                        return dt;
                    }
                }
            }
            catch(Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Payment_v2.GetDocsWithDebtBase]", ELogStatus.Information, false);
                // Returns null on error, so callers must check for null before reading rows.
                return null;
            }
        }
        /// <summary>
        /// Uses the same op and pay subqueries as GetDocsWithDebtBase, but collapses them into one
        /// scalar. The operations are grouped without machinename here. Rows that the document list
        /// shows separately by machine name are therefore summed as one document before payments
        /// are subtracted.
        /// </summary>
        private decimal GetDebtSumBase(int TypeOperation, string PartnersID, string ObjectsID, string Docs, DateTime dtStart, DateTime dtEnd, string QueryPrice = "pricein")
        {
            try
            {
                string Query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Each unpaid document adds its sales total minus what was paid, e.g. 1000
                    // sold and 300 paid adds 700; with no matching rows the outer COALESCE returns
                    // 0 rather than NULL.
                    Query = "SELECT COALESCE(SUM(COALESCE(op.sum, 0) - COALESCE(pay.sum, 0)), 0) AS debt FROM " +
                        "(SELECT SUM(quantity * " + QueryPrice + ") AS sum, docprefix, docnumber, objectid, partnerid, opertype " +
                        "FROM operations " +
                        "WHERE status = 1 " +
                        "AND opertype = :OperType " +
                        "AND createddatetime BETWEEN :StartDate AND :EndDate " +
                        "AND partnerid IN (" + PartnersID + ") " +
                        "AND objectid IN (" + ObjectsID + ") " + Docs +
                        " GROUP BY docprefix, docnumber, objectid, partnerid, opertype) AS op " +
                        "LEFT JOIN " +
                        "(SELECT docnumber, SUM(paysum) AS sum " +
                        "FROM payments " +
                        "WHERE opertype = :OperType " +
                        "AND partnerid IN (" + PartnersID + ") " +
                        "AND objectid IN (" + ObjectsID + ") " + Docs +
                        " GROUP BY docnumber) AS pay ON pay.docnumber = op.docnumber " +
                        "WHERE COALESCE(pay.sum, 0) < op.sum";
                }
                else
                {
                    // SQL Server form of the same total, using ISNULL in place of COALESCE at both
                    // the inner and outer level.
                    Query = "SELECT ISNULL(SUM(ISNULL(Op.[Sum], 0) - ISNULL(Pay.[Sum], 0)), 0) AS [Debt] FROM" +
                        "(SELECT SUM([Quantity] * " + QueryPrice + ") AS [Sum], [DocPrefix], [DocNumber], [ObjectID], [PartnerID], [OperType] " +
                        "FROM [Operations] " +
                        "WHERE [Status] = 1 " +
                        "AND [OperType] = @OperType " +
                        "AND [CreatedDateTime] BETWEEN @StartDate AND @EndDate " +
                        "AND [PartnerID] IN (" + PartnersID + ") " +
                        "AND [ObjectID] IN (" + ObjectsID + ") " + Docs +
                        " GROUP BY [DocPrefix], [DocNumber], [ObjectID], [PartnerID], [OperType]) AS Op " +
                        "LEFT JOIN" +
                        "(SELECT [DocNumber], SUM(PaySum) AS [Sum] FROM [Payments] " +
                        "WHERE [OperType] = @OperType " +
                        "AND [PartnerID] IN (" + PartnersID + ") " +
                        "AND [ObjectID] IN (" + ObjectsID + ") " + Docs +
                        " GROUP BY [DocNumber]) AS Pay ON Pay.[DocNumber] = Op.[DocNumber] " +
                        "WHERE ISNULL(Pay.[Sum], 0) < Op.[Sum]";
                }
                using (QueryProvider q = new QueryProvider())
                {
                    using (var c = q.CreateCommand(Query, CommandType.Text))
                    {
                        QueryProviderExtensions.AddParameter(c, "@OperType", (object)TypeOperation, true);
                        QueryProviderExtensions.AddParameter(c, "@StartDate", (object)new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 0, 0, 0), true);
                        QueryProviderExtensions.AddParameter(c, "@EndDate", (object)new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59, 59), true);
                        // On any error the method logs and returns 0, so a failure cannot be told
                        // apart from having no debt.
                        return ConvertString.ToDecimal(c.ExecuteScalar());
                    }
                }
            }
            catch(Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Payment_v2.GetDebtSumBase]", ELogStatus.Information, false);
                return 0;
            }
        }
    }

    /// <summary>
    /// A prepayment record for one partner and object. GetSum reads the stored total, and Add
    /// inserts this instance. CreatedDate, user and machine name are filled in when the object is
    /// constructed.
    /// </summary>
    public class Prepayment
    {
        public int ID { get; set; }
        public int OperType { get; set; }
        public int DocNumber { get; set; }
        public int PartnerID { get; set; }
        public decimal Sum { get; set; }
        public int ObjectID { get; set; }
        /// <summary>
        /// The success flag from GetSumBase is discarded, so a failed read and a partner without
        /// prepayments both return 0.
        /// </summary>
        public static decimal GetSum(int partnerId, int objectId = 0)
        {
            Prepayment prepayment = new Prepayment();
            decimal sum;
            prepayment.GetSumBase(partnerId, objectId, out sum);
            return sum;
        }
        public bool Add()
        {
            // A zero amount is treated as done without writing a row and returns true; negative
            // amounts are still inserted.
            if(this.Sum == 0) return true;
            // On success InsertBase also writes the new row's key into ID.
            return this.InsertBase();
        }
        /// <summary>
        /// Returns false only when an exception is caught. Because sum is set to 0 before the try,
        /// the out value is 0 on that path.
        /// </summary>
        private bool GetSumBase(int partnerId, int objectId, out decimal sum)
        {
            sum = 0;
            try
            {
                string query = string.Empty;
                if(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "SELECT SUM(sum) AS sum FROM prepayments WHERE partnerid = :PartnerID AND (:ObjectID = 0 OR objectid = :ObjectID)";
                }
                else
                {
                    query = "SELECT SUM([Sum]) AS [Sum] FROM [Prepayments] WHERE [PartnerID] = @PartnerID AND (@ObjectID = 0 OR [ObjectID] = @ObjectID)";
                }
                using (QueryProvider q = new QueryProvider())
                {
                    using (var c = q.CreateCommand(query, CommandType.Text))
                    {
                        QueryProviderExtensions.AddParameter(c, "PartnerID", (object)partnerId, true);
                        QueryProviderExtensions.AddParameter(c, "ObjectID", (object)objectId, true);
                        // SUM over no rows gives a database NULL whose text does not parse, so the
                        // sum stays 0; an ObjectID of 0 sums all objects of the partner.
                        decimal.TryParse(c.ExecuteScalar().ToString(), out sum);
                        return true;
                    }
                }
            }
            catch(Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Prepayment.GetSumBase]", ELogStatus.Information, false);
                return false;
            }
        }
        /// <summary>
        /// Inserts every field of this instance as parameters and reports success only when the
        /// database hands back a positive key, which is also stored in ID.
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // PostgreSQL uses lowercase table name and column names, and RETURNING for identity
                    query = "INSERT INTO prepayments (opertype, docnumber, partnerid, sum, createddate, userid, objectid, \"transaction\", machinename, note) " +
                            "VALUES (:OperType, :DocNumber, :PartnerID, :Sum, :CreatedDate, :UserID, :ObjectID, :Transaction, :MachineName, :Note) RETURNING id";
                }
                else
                {
                    // Transaction is bracketed here and double-quoted in the PostgreSQL column
                    // list because TRANSACTION is an SQL keyword. The SELECT runs in the same
                    // batch as the INSERT.
                    query = "INSERT INTO [Prepayments]([OperType],[DocNumber],[PartnerID],[Sum]," +
                        "[CreatedDate],[UserID],[ObjectID],[Transaction],[MachineName],[Note])" +
                        " VALUES (@OperType, @DocNumber, @PartnerID, @Sum, @CreatedDate, @UserID, @ObjectID, " +
                        "@Transaction, @MachineName, @Note) SELECT SCOPE_IDENTITY()";
                }
                using (QueryProvider q = new QueryProvider())
                {
                    using(var c = q.CreateCommand(query, CommandType.Text))
                    {
                        QueryProviderExtensions.AddParameter(c, "OperType", (object)this.OperType, true);
                        QueryProviderExtensions.AddParameter(c, "DocNumber", (object)this.DocNumber, true);
                        QueryProviderExtensions.AddParameter(c, "PartnerID", (object)this.PartnerID, true);
                        QueryProviderExtensions.AddParameter(c, "Sum", (object)this.Sum, true);
                        QueryProviderExtensions.AddParameter(c, "CreatedDate", (object)this.CreatedDate, true);
                        QueryProviderExtensions.AddParameter(c, "UserID", (object)this.UserID, true);
                        QueryProviderExtensions.AddParameter(c, "ObjectID", (object)this.ObjectID, true);
                        QueryProviderExtensions.AddParameter(c, "Transaction", (object)this.Transaction, true);
                        QueryProviderExtensions.AddParameter(c, "MachineName", (object)this.MachineName, true);
                        QueryProviderExtensions.AddParameter(c, "Note", (object)this.Note, true);
                        // Both queries return the new identity, SCOPE_IDENTITY on SQL Server and
                        // RETURNING on PostgreSQL, and success means an ID above zero.
                        this.ID = ConvertString.ToInt(c.ExecuteScalar());
                        return this.ID > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Prepayment.InsertBase]", ELogStatus.Information, false);
                return false;
            }
        }
        /// <summary>
        /// Captured in local time when the object is constructed, not when Add runs, so a delay
        /// before Add keeps the earlier time.
        /// </summary>
        public DateTime CreatedDate { get; set; } = DateTime.Now;
        /// <summary>
        /// Read when the object is built, so constructing a Prepayment needs an active user to be
        /// set.
        /// </summary>
        public int UserID { get; set; } = CurrentSettings_v2.ActiveUser.ID;
        public string Transaction { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to the local computer name; Load and Ship use the machine name as part of a
        /// document's key.
        /// </summary>
        public string MachineName { get; set; } = System.Environment.MachineName;
        public string Note { get; set; } = string.Empty;
    }

    /// <summary>
    /// Static helpers, so LastError is shared by all callers. Ship and Load clear it on entry and
    /// set it only on failure. It should be read right after the call it belongs to, before another
    /// Ship or Load clears it.
    /// </summary>
    public static class SettlementDocs
    {
        /// <summary>
        /// Row shape for Ship's line query. Dapper fills it by matching the ID and TypeID column
        /// aliases to these properties.
        /// </summary>
        private class ShipLine
        {
            public int ID { get; set; }
            public int TypeID { get; set; }
        }

        public static string LastError { get; private set; } = string.Empty;

        public static bool IsNamedPartner(Partner_v3 partner)
        {
            // The default-client flag and the configured "DefaultClient" ID both count as
            // anonymous, as do a missing partner or an ID of zero or less.
            if (partner == null || partner.ID <= 0 || partner.IsDefaultClient)
                return false;
            // A partner that passed the check above has an ID above zero, so when the configured
            // value is 0 no partner can equal it and every such partner counts as named.
            return partner.ID != Configuration_v2.GetInt("DefaultClient", 0);
        }

        public static List<SettlementDoc> Credit(int partnerId, int objectId)
        {
            // Only documents with more than 0.009 left to pay are kept, so rounding leftovers
            // below one kopeck-sized step are treated as settled.
            return Load(partnerId, objectId, true).Where(d => d.Rest > 0.009m).ToList();
        }

        /// <summary>
        /// Unlike Credit, no Rest filter is applied, so prepaid documents already paid in full are
        /// still returned.
        /// </summary>
        public static List<SettlementDoc> Prepayment(int partnerId, int objectId)
        {
            return Load(partnerId, objectId, false);
        }

        /// <summary>
        /// The amount is passed as given and never compared with doc.Rest, so paying more than is
        /// owed leaves the document with a negative Rest. A null doc.Prefix is sent as an empty
        /// string.
        /// </summary>
        public static bool AddPayment(SettlementDoc doc, int partnerId, decimal sum, int payType)
        {
            // Operation type 2 and sign 1 are fixed here, matching the type-2 documents that Load
            // lists; the result counts as success only when the insert returns an ID above zero.
            return Payments.InsertPayment(2, doc.Prefix ?? string.Empty, doc.DocNumber, partnerId,
                doc.ObjectID, sum, payType, 1, string.Empty, string.Empty, doc.MachineName,
                "") > 0;
        }

        /// <summary>
        /// Marks every line of the document as shipped and recomputes its sign from the goods type,
        /// which defaults to 1 when the goods row is missing; LastError holds the reason when false
        /// is returned.
        /// </summary>
        public static bool Ship(SettlementDoc doc)
        {
            // Cleared first so a message from an earlier failed call does not remain after this
            // call succeeds.
            LastError = string.Empty;
            try
            {
                bool isPg = CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL;
                // Lines are matched by document number, object and machine name with operation
                // type 2. The prefix is not part of the match, and the LEFT JOIN keeps lines whose
                // goods row is missing.
                string qlines = isPg
                    ? "SELECT op.id AS ID, COALESCE(g.typeid, 1) AS TypeID FROM operations op LEFT JOIN goods g ON g.id = op.goodid WHERE op.opertype = 2 AND op.docnumber = :DocNumber AND op.objectid = :ObjectID AND op.machinename = :MachineName"
                    : "SELECT op.[ID] AS ID, ISNULL(g.[TypeID], 1) AS TypeID FROM [Operations] op LEFT JOIN [Goods] g ON g.[ID] = op.[GoodID] WHERE op.[OperType] = 2 AND op.[DocNumber] = @DocNumber AND op.[ObjectID] = @ObjectID AND op.[MachineName] = @MachineName";
                // Each row is updated by its ID. The edit time comes from the database clock
                // (now() or GETDATE()), not from this machine.
                string qupd = isPg
                    ? "UPDATE operations SET isshipped = true, sign = :Sign, editeduserid = :UserID, editeddatetime = now() WHERE id = :ID"
                    : "UPDATE [Operations] SET [IsShipped] = 1, [Sign] = @Sign, [EditedUserID] = @UserID, [EditedDateTime] = GETDATE() WHERE [ID] = @ID";
                using (QueryProvider q = new QueryProvider())
                {
                    // Dapper binds the anonymous object's properties to the named parameters in
                    // either dialect.
                    var lines = q.Connection.Query<ShipLine>(qlines, new { DocNumber = doc.DocNumber, ObjectID = doc.ObjectID, MachineName = doc.MachineName }).ToList();
                    if (lines.Count == 0)
                    {
                        LastError = "Строки документа не найдены.";
                        return false;
                    }
                    // Without an active user the edit is recorded under user 0 instead of failing,
                    // unlike Prepayment, which reads ActiveUser.ID directly when constructed.
                    int userId = CurrentSettings_v2.ActiveUser != null ? CurrentSettings_v2.ActiveUser.ID : 0;
                    // Each line is updated by its own statement without a transaction, so an error
                    // part-way leaves earlier lines already marked shipped.
                    foreach (var ln in lines)
                    {
                        int sign = GetSign.SignDoc(2, 0, ln.TypeID);
                        q.Connection.Execute(qupd, new { ID = ln.ID, Sign = sign, UserID = userId });
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                AppLogs.MessageLog(ex, "Method [SettlementDocs.Ship]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Groups operation-type-2 lines of one partner and object into documents, excluding
        /// statuses 0 and 2, oldest first. A document is listed only if a receipt of type 1 with a
        /// matching payment sign exists for it. Documents must be shipped in credit mode and not
        /// shipped otherwise.
        /// </summary>
        private static List<SettlementDoc> Load(int partnerId, int objectId, bool credit)
        {
            LastError = string.Empty;
            try
            {
                bool isPg = CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL;
                // Credit documents are matched by receipt payment signs 5 and 6 and must already
                // be shipped, prepaid ones by signs 1 and 2 and must not be shipped yet.
                string sale = credit ? "5, 6" : "1, 2";
                string notShipped = credit
                    ? (isPg ? "op.isshipped = true" : "op.[IsShipped] = 1")
                    : (isPg ? "op.isshipped = false" : "op.[IsShipped] = 0");
                // DocSum is the sum over lines of (price minus price/100 times discount) times
                // quantity minus the rounding sum. For example, price 200, discount 10, quantity 3
                // and rounding 0.5 give (200 - 20) * 3 - 0.5 = 539.5. Paid adds each payment times
                // its sign, excluding pay type 8, matched by number, object and machine name. SQL
                // Server rounds both values to two places; PostgreSQL keeps full scale.
                string query = isPg
                    ? "SELECT op.docprefix AS Prefix, op.docnumber AS DocNumber, op.objectid AS ObjectID, op.machinename AS MachineName,\r\n" +
                      "MIN(op.createddatetime) AS Created,\r\n" +
                      "CAST(SUM((op.priceout - op.priceout / 100.0 * op.discount) * op.quantity - op.roundsum) AS numeric) AS DocSum,\r\n" +
                      "CAST(COALESCE((SELECT SUM(p.paysum * p.sign) FROM payments p WHERE p.opertype = 2 AND p.docnumber = op.docnumber AND p.objectid = op.objectid AND p.machinename = op.machinename AND p.paytype <> 8), 0) AS numeric) AS Paid\r\n" +
                      "FROM operations op\r\n" +
                      "WHERE op.partnerid = :PartnerID AND op.objectid = :ObjectID AND op.opertype = 2 AND op.status NOT IN (0, 2) AND " + notShipped + "\r\n" +
                      "AND EXISTS (SELECT 1 FROM receipts r WHERE r.docnumber = op.docnumber AND r.objectid = op.objectid AND r.machinename = op.machinename AND r.opertype = op.opertype AND r.receipttype = 1 AND r.paymenttypesign IN (" + sale + "))\r\n" +
                      "GROUP BY op.docprefix, op.docnumber, op.objectid, op.machinename\r\n" +
                      "ORDER BY MIN(op.createddatetime)"
                    : "SELECT op.[DocPrefix] AS Prefix, op.[DocNumber] AS DocNumber, op.[ObjectID] AS ObjectID, op.[MachineName] AS MachineName,\r\n" +
                      "MIN(op.[CreatedDateTime]) AS Created,\r\n" +
                      "CAST(SUM((op.[PriceOut] - op.[PriceOut] / 100.0 * op.[Discount]) * op.[Quantity] - op.[RoundSum]) AS decimal(18,2)) AS DocSum,\r\n" +
                      "CAST(ISNULL((SELECT SUM(p.[PaySum] * p.[Sign]) FROM [Payments] p WHERE p.[OperType] = 2 AND p.[DocNumber] = op.[DocNumber] AND p.[ObjectID] = op.[ObjectID] AND p.[MachineName] = op.[MachineName] AND p.[PayType] <> 8), 0) AS decimal(18,2)) AS Paid\r\n" +
                      "FROM [Operations] op\r\n" +
                      "WHERE op.[PartnerID] = @PartnerID AND op.[ObjectID] = @ObjectID AND op.[OperType] = 2 AND op.[Status] NOT IN (0, 2) AND " + notShipped + "\r\n" +
                      "AND EXISTS (SELECT 1 FROM [Receipts] r WHERE r.[DocNumber] = op.[DocNumber] AND r.[ObjectID] = op.[ObjectID] AND r.[MachineName] = op.[MachineName] AND r.[OperType] = op.[OperType] AND r.[ReceiptType] = 1 AND r.[PaymentTypeSign] IN (" + sale + "))\r\n" +
                      "GROUP BY op.[DocPrefix], op.[DocNumber], op.[ObjectID], op.[MachineName]\r\n" +
                      "ORDER BY MIN(op.[CreatedDateTime])";
                // The column aliases Prefix, DocNumber, ObjectID, MachineName, Created, DocSum and
                // Paid match SettlementDoc property names, which is how Dapper fills each object.
                using (QueryProvider q = new QueryProvider())
                {
                    // On error an empty list is returned and LastError holds the message, so an
                    // empty result alone does not mean there are no documents.
                    return q.Connection.Query<SettlementDoc>(query, new { PartnerID = partnerId, ObjectID = objectId }).ToList();
                }
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                AppLogs.MessageLog(ex, "Method [SettlementDocs.Load]", ELogStatus.Information, false);
                return new List<SettlementDoc>();
            }
        }
    }

    /// <summary>
    /// Row shape filled by Load. DocSum and Paid come from the query, while Rest and Caption are
    /// computed on every read and never stored.
    /// </summary>
    public class SettlementDoc
    {
        public string Prefix { get; set; } = string.Empty;
        public int DocNumber { get; set; }
        public int ObjectID { get; set; }
        public DateTime Created { get; set; }
        public decimal DocSum { get; set; }
        public decimal Paid { get; set; }
        public decimal Rest
        {
            // Positive when money is still owed; negative when payments exceed the document total.
            get { return DocSum - Paid; }
        }
        public string Caption
        {
            // Prefix and number are joined with no separator, so prefix A and number 17 give A17.
            // The date follows as day.month.year and then Rest with two decimals, so 1234.5
            // appears as 1234.50 using the current culture's decimal separator.
            get { return string.Format("{0}{1}  {2:dd.MM.yyyy}  остаток {3:0.00}", Prefix, DocNumber, Created, Rest); }
        }
        /// <summary>
        /// Together with DocNumber and ObjectID it identifies the document in Ship's line lookup
        /// and in Load's payment and receipt matching.
        /// </summary>
        public string MachineName { get; set; } = string.Empty;
    }
}
