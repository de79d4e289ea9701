/*
 * Models a document as the set of rows in the operations table that share a document number,
 * prefix, operation type and machine name. It reads, summarises, updates, revokes and deletes such
 * documents on either PostgreSQL or SQL Server, and picks the SQL dialect from
 * CurrentSettings_v2.DatabaseType on every call. GetDocuments and GetSimpleDocuments fold those
 * rows into one Document per group, joined with payment and receipt totals, and Dapper maps the
 * result columns onto the properties by name. Get and GetFull refill Items of an existing Document
 * from its key fields, while GetDocument builds a new Document with a data reader. The lookup
 * properties and line loaders read the shared TeltaRexData caches, and UpdateCommonInfo,
 * RevokeRestoreDoc and Remove write the operations and payments tables inside one transaction
 * scope each, completing it only after both commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Transactions;

using Dapper;

using LormeVan.Resources;
using LormeVan.BusinesLogic.Components;


namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Holds the document header and its lines. Only the setters of SumPriceIn, SumPriceOut, Note
    /// and Status raise PropertyChanged, and Status raises it for StatusType and StatusName. A
    /// bound view is therefore told about those and about nothing else, such as PaySum, Total or
    /// Items.
    /// </summary>
    public class Document : INotifyPropertyChanged
    {
        private decimal sumPriceIn;

        private decimal sumPriceOut;

        /// <summary>
        /// Starts as an empty string, so Note is not null on a new Document. GetDocument overwrites
        /// it with the first row's note through the setter.
        /// </summary>
        private string note = string.Empty;

        /// <summary>
        /// Defaults to 0, which StatusType reads as Revoked. A freshly built Document, such as the
        /// ones GetDocTransfer and GetDocument return, reports Revoked until Status is assigned.
        /// </summary>
        private int status;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call makes this a no-op when nothing has subscribed, which is the
        /// case for any instance still being filled by a query.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Part of the document key. Every query and update below filters on it together with the
        /// document number, so documents with the same number from different machine names stay
        /// separate. It is empty until loaded.
        /// </summary>
        public string MachineName { get; set; } = string.Empty;

        /// <summary>
        /// Chooses the branches of DocSum, StatusType and the per-type SQL filters. Its integer
        /// value is what the queries bind as OperType.
        /// </summary>
        public ECodeOperationType OperType { get; set; }

        /// <summary>
        /// Together with the prefix or object, OperType and MachineName, this number selects the
        /// operation rows that make up the document.
        /// </summary>
        public int DocNumber { get; set; }

        /// <summary>
        /// Has no initializer and stays null unless a query fills the docprefix column.
        /// RevokeRestoreBase and RemoveBase match rows on this value, with the price-change
        /// exception handled in RevokeRestoreBase.
        /// </summary>
        public string DocPrefix { get; set; }

        /// <summary>
        /// Filled by the list queries from the highest receipt number joined through the payment
        /// group. On PostgreSQL it comes back as 0 when no receipt is linked.
        /// </summary>
        public int ReceiptNumber { get; set; }

        /// <summary>
        /// 0 marks a document with no partner. The list queries return an empty partner name for
        /// it, and Partner falls back to the placeholder unless the cache holds a partner with ID
        /// 0.
        /// </summary>
        public int PartnerID { get; set; }

        /// <summary>
        /// When the ID is not in the cache, this returns a placeholder with a display name instead
        /// of null. Object, Organization, User and EditedUser below do the same.
        /// </summary>
        public Partner_v3 Partner
        {
            get
            {
                // Each read scans the cached list linearly and builds a new placeholder on a miss.
                // Two reads of a missing partner therefore return different instances, and a
                // change made to one is not seen through the other.
                var partner = TeltaRexData.Partners.FirstOrDefault(p => p.ID == PartnerID);
                if (partner == null)
                {
                    partner = new Partner_v3();
                    partner.DisplayName = "Не используется";
                }
                return partner;
            }
        }

        /// <summary>
        /// GetDocTransfer returns a Document with only this field set, found from the prefix,
        /// number and type of a transfer.
        /// </summary>
        public int ObjectID { get; set; }

        public Object_v3 Object
        {
            get
            {
                var obj = TeltaRexData.Objects.FirstOrDefault(p => p.ID == ObjectID);
                if (obj == null)
                {
                    obj = new Object_v3();
                    obj.DisplayName = "Не используется";
                }
                return obj;
            }
        }

        public int OrganizationID { get; set; }

        public Organization_v3 Organization
        {
            get
            {
                var org = TeltaRexData.Organizations.FirstOrDefault(u => u.ID == OrganizationID);
                if (org == null)
                {
                    org = new Organization_v3();
                    org.DisplayName = "Не используется";
                }
                return org;
            }
        }

        /// <summary>
        /// Mapped from the createduserid column, which the list queries rename to userid.
        /// GetDocument sets it to 0 when the column is null.
        /// </summary>
        public int UserID { get; set; }

        public User_v3 User
        {
            get
            {
                var user = TeltaRexData.Users.FirstOrDefault(u => u.ID == UserID);
                if (user == null)
                {
                    user = new User_v3();
                    user.DisplayName = "Не используется";
                }
                return user;
            }
        }

        /// <summary>
        /// UpdateCommonInfo sets this to the active user. GetDocument maps a null column to 0.
        /// </summary>
        public int EditedUserID { get; set; }
        public User_v3 EditedUser
        {
            get
            {
                // Reads the same Users cache as User but is keyed by EditedUserID. A document
                // never edited (ID 0) shows the placeholder unless a user with ID 0 is cached.
                var user = TeltaRexData.Users.FirstOrDefault(u => u.ID == EditedUserID);
                if (user == null)
                {
                    user = new User_v3();
                    user.DisplayName = "Не используется";
                }
                return user;
            }
        }
        /// <summary>
        /// Set to DateTime.MinValue when GetDocument finds no edit time. UpdateCommonInfo sets it
        /// from the local clock while the database row gets the server's NOW() or GETDATE(), so the
        /// two can differ slightly.
        /// </summary>
        public DateTime EditedDateTime { get; set; }

        public int EmployeeID { get; set; }

        /// <summary>
        /// Unlike the properties above, the fallback here has no display name set.
        /// </summary>
        public User_v3 Employee => TeltaRexData.Users.FirstOrDefault(p => p.ID == EmployeeID) ?? new User_v3();

        /// <summary>
        /// Starts empty. Get and GetFull replace the whole list on success, GetDocument appends to
        /// the list of the new Document it builds, and neither list query fills it.
        /// </summary>
        public List<Operation> Items { get; set; } = new List<Operation>();

        public decimal SumPriceIn
        {
            get
            {
                // The stored sums can be negative (for example, Sign-weighted rows), but the
                // getter always returns the absolute value.
                return Math.Abs(sumPriceIn);
            }
            set
            {
                sumPriceIn = value;
                RaisePropertyChanged("SumPriceIn");
            }
        }

        public decimal SumPriceOut
        {
            get
            {
                return Math.Abs(sumPriceOut);
            }
            set
            {
                sumPriceOut = value;
                RaisePropertyChanged("SumPriceOut");
            }
        }

        /// <summary>
        /// The list queries load this as the absolute value of the sign-weighted payment sum, and
        /// as 0 when no payment group matches. A value read from the database is therefore never
        /// negative.
        /// </summary>
        public decimal PaySum { get; set; }

        /// <summary>
        /// DocSum returns this as stored, without the absolute value that SumPriceIn and
        /// SumPriceOut apply. The list queries sum it as 0 for opertype 101 rows.
        /// </summary>
        public decimal Total { get; set; }

        /// <summary>
        /// The list queries take the earliest row time of the group (MIN), and GetDocument takes
        /// the first row's value. IsCheckChangeStatus looks for later documents from this time on.
        /// </summary>
        public DateTime CreatedDateTime { get; set; }

        /// <summary>
        /// UpdateCommonInfo writes DocInDate and DocInNote to every operation row of the document
        /// before it sets them here.
        /// </summary>
        public DateTime DocInDate { get; set; }

        public string DocInNote { get; set; }

        public string Note
        {
            get { return note; }
            set
            {
                note = value;
                RaisePropertyChanged("Note");
            }
        }

        public int Status
        {
            get { return status; }
            set
            {
                // No notice is raised under the name Status itself, and assigning PaySum or Total
                // raises none. A view bound to StatusType therefore refreshes only when Status is
                // assigned.
                status = value;
                // Status raises change notices for the derived StatusType and StatusName, because
                // both are computed from it.
                RaisePropertyChanged("StatusType");
                RaisePropertyChanged("StatusName");
            }
        }

        public bool IsEdit { get; set; }

        /// <summary>
        /// The enum member's name is the lookup key, so renaming a member of ECodeOperationType
        /// changes which translation is found.
        /// </summary>
        public string OperTypeName => Resources.Translate_v2.Get(OperType.ToString());

        /// <summary>
        /// Inventory reports the purchase-price sum when the InventoryPrice setting is 0, and the
        /// selling-price sum otherwise. Production, cutting and price changes have no monetary
        /// total.
        /// </summary>
        public decimal DocSum
        {
            get
            {
                switch (OperType)
                {
                    case ECodeOperationType.Purchase:
                    case ECodeOperationType.Sale:
                    case ECodeOperationType.Waste:
                    case ECodeOperationType.Transfer:
                    case ECodeOperationType.TransferIn:
                    case ECodeOperationType.WriteOff:
                    case ECodeOperationType.RequestSupplier:
                    case ECodeOperationType.Invoice:
                    case ECodeOperationType.OrderClient:
                    case ECodeOperationType.ReserveSale:
                    case ECodeOperationType.RefundClient:
                    case ECodeOperationType.RefundSupplier:
                    case ECodeOperationType.Banquet:
                        // Total keeps its sign, so for these types DocSum can be negative, which
                        // is how StatusType can reach PayLoss.
                        return Total;
                    case ECodeOperationType.Inventory:
                        // The setting is read on every get. Changing InventoryPrice changes
                        // DocSum, and with it StatusType, of inventory documents already loaded.
                        if (CurrentSettings_v2.InventoryPrice == 0)
                        {
                            return SumPriceIn;
                        }
                        return SumPriceOut;
                    case ECodeOperationType.Production:
                    case ECodeOperationType.Cutting:
                    case ECodeOperationType.PriceChange:
                        return decimal.Zero;
                    default:
                        return decimal.Zero;
                }

            }
        }

        /// <summary>
        /// Computed on every read from Status, OperType, PaySum and DocSum, with nothing cached.
        /// StatusName calls it and repeats the whole calculation.
        /// </summary>
        public EDocStatusType StatusType
        {
            get
            {
                // Status 0 means revoked, 2 draft and 3 reserve. Any other value is treated as
                // posted, and its payment state is then worked out from PaySum and DocSum.
                switch (Status)
                {
                    case 0: return EDocStatusType.Revoked;
                    case 2: return EDocStatusType.Draft;
                    case 3: return EDocStatusType.Reserve;
                    default:
                        // For the types listed below, a posted document reads as done whatever its
                        // payments are. Purchase, Sale, Inventory, PriceChange, ReserveSale, both
                        // refunds and any unlisted type go on to the payment comparison.
                        switch (OperType)
                        {
                            case ECodeOperationType.Waste:
                            case ECodeOperationType.Production:
                            case ECodeOperationType.Transfer:
                            case ECodeOperationType.TransferIn:
                            case ECodeOperationType.WriteOff:
                            case ECodeOperationType.RequestSupplier:
                            case ECodeOperationType.Invoice:
                            case ECodeOperationType.OrderClient:
                            case ECodeOperationType.Cutting:
                            case ECodeOperationType.Banquet:
                                return EDocStatusType.NotNeedPay;
                            default:
                                // The checks run in order. With PaySum 50 and DocSum 100 the
                                // result is PartPay, with 120 it is Overpay, and with 0 against 0
                                // it is Pay. PayLoss can only be reached when DocSum is negative
                                // and PaySum is positive.
                                if (PaySum == decimal.Zero && DocSum > decimal.Zero)
                                {
                                    return EDocStatusType.NotPay;
                                }
                                if (PaySum > decimal.Zero && PaySum < DocSum)
                                {
                                    return EDocStatusType.PartPay;
                                }
                                if (PaySum > decimal.Zero && PaySum > DocSum)
                                {
                                    return EDocStatusType.Overpay;
                                }
                                if (PaySum == DocSum)
                                {
                                    return EDocStatusType.Pay;
                                }
                                // Also reached with PaySum 0 and DocSum -30, because none of the
                                // checks above match. With PaySum 10 against DocSum -30, the
                                // Overpay test above has already returned, since 10 is greater
                                // than -30.
                                if (DocSum < decimal.Zero)
                                {
                                    return EDocStatusType.PayLoss;
                                }
                                // Reached only when PaySum is negative and DocSum is zero or
                                // above. The list queries load PaySum through ABS, so this needs a
                                // value assigned in code.
                                return EDocStatusType.NotDefined;
                        }
                }
            }
        }

        public string StatusName
        {
            get
            {
                // New and Revoked map to the same Lang entry. Any value without a case, including
                // NotDefined, uses the fallback entry.
                switch (StatusType)
                {
                    case EDocStatusType.New:
                        return Lang.Аннулирован;
                    case EDocStatusType.Draft:
                        return Lang.Черновик;
                    case EDocStatusType.Reserve:
                        return Lang.ВРезерве;
                    case EDocStatusType.Pay:
                        return Lang.Оплачен;
                    case EDocStatusType.NotPay:
                        return Lang.НетОплат;
                    case EDocStatusType.PartPay:
                        return Lang.ЧастичнаяОплата;
                    case EDocStatusType.Overpay:
                        return Lang.Переплата;
                    case EDocStatusType.PayLoss:
                        return Lang.Потери;
                    case EDocStatusType.NotNeedPay:
                        return Lang.Выполнено;
                    case EDocStatusType.Revoked:
                        return Lang.Аннулирован;
                    default:
                        return Lang.НеОпределен;
                }
            }
        }

        /// <summary>
        /// Deletes the document's operation and payment rows outright, rather than changing their
        /// status as RevokeRestoreDoc does. It returns false when the delete fails.
        /// </summary>
        public bool Remove()
        {
            return this.RemoveBase();
        }

        /// <summary>
        /// Fills documents with one aggregated row per document, filtered by date range, object and
        /// type. objectId 0 means every object. operType -1 means every type except opertype 101,
        /// and 0 means every type. Transfer or TransferIn selects both transfer types, PriceChange
        /// selects opertype 101, and any other value matches that exact type.
        /// </summary>
        public static void GetDocuments(out FilteredBindingList<Document> documents, DateTime startDate, DateTime endDate, int objectId, int operType)
        {
            documents = new FilteredBindingList<Document>();

            try
            {
                var sb = new StringBuilder();

                // Built per branch because the date parameters differ: PostgreSQL gets DateTime
                // values widened to whole days, and SQL Server gets ISO strings.
                object parameters = null;
                // Both branches build the same query. Payments are summed per type, number, object
                // and machine as paysum * sign. The receipt join matches on that payment group's
                // columns, so a document with no payments also gets no receipt number. Rows with
                // opertype 101 get a total of 0.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The dates are widened to whole days, for example 2024-03-05 14:20 gives
                    // 00:00:00 to 23:59:59 of the same day. A MinValue date is skipped below, so
                    // passing MinValue removes that bound.
                    parameters = new { ObjectID = objectId, OperType = operType, StartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0), EndDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59) };
                    // The PostgreSQL branch groups operation rows into one row per document. Type
                    // 4 documents are summed separately, with each row weighted by its sign and
                    // Total halved, because each line is stored as a pair of rows. The halving is
                    // an inference from SUM(total)/2.
                    sb.Append("SELECT doc.opertype, doc.docprefix, doc.docnumber, COALESCE(receipt.receiptnumber, 0) AS receiptnumber, " +
                                    "doc.partnerid AS partnerid, (CASE doc.partnerid WHEN 0 THEN '' ELSE p.displayname END) AS partnerdisplayname, COALESCE(ob.id, 0) AS objectid, COALESCE(ob.displayname, '') AS objectdisplayname, " +
                                    "doc.organizationid, doc.total, doc.sumpricein, doc.sumpriceout, COALESCE(ABS(paydoc.paysum), 0) AS paysum, doc.sign, doc.createddatetime, " +
                                    "doc.createduserid AS userid, doc.employeeid, doc.docinnote, doc.docindate, doc.note, doc.machinename, doc.status, doc.editeduserid, doc.editeddatetime " +

                                "FROM (SELECT opertype, docprefix, docnumber, MAX(sign) AS sign, (CASE WHEN opertype = 101 THEN 0 ELSE SUM(total - roundsum) END) AS total, SUM(ROUND(pricein::numeric, 2) * quantity) AS sumpricein, ");
                    // With operType 1 the discount is ignored in sumpriceout. With operType 0 or
                    // -1 (all types) the discount is ignored only for rows of type 1. Any other
                    // type always applies it.
                    if (operType == 1)
                    {
                        // Example: priceout 200, quantity 3 and roundsum 0.5 give 200 * 3 - 0.5 =
                        // 599.5, and any discount on the row is ignored.
                        sb.Append("SUM(CAST(priceout AS DECIMAL(30,2)) * CAST(quantity AS DECIMAL(30,3)) - roundsum) AS sumpriceout, ");
                    }
                    else if (operType <= 0)
                    {
                        // The same row with discount 10 and an opertype other than 1 gives 200 -
                        // 200 / 100 * 10 = 180, then 180 * 3 - 0.5 = 539.5. A row with opertype 1
                        // still gives 599.5.
                        sb.Append("SUM(CAST(priceout - priceout / 100 * (CASE opertype WHEN 1 THEN 0 ELSE discount END) AS DECIMAL(30,2)) * CAST(quantity AS DECIMAL(30,3)) - roundsum) AS sumpriceout, ");
                    }
                    else
                    {
                        sb.Append("SUM(CAST(priceout - priceout / 100 * discount AS DECIMAL(30,2)) * CAST(quantity AS DECIMAL(30,3)) - roundsum) AS sumpriceout, ");
                    }
                    // The group key includes partner, object, organization, creator, employee,
                    // docinnote, docindate, status and machine name. Rows of one document number
                    // that differ in any of these come back as separate documents. Note and the
                    // edit fields are taken with MAX and the creation time with MIN.
                    sb.Append("partnerid, objectid, organizationid, MIN(createddatetime) AS createddatetime, createduserid, employeeid, docinnote, docindate, MAX(note) AS note, " +
                                "machinename, status, MAX(editeduserid) AS editeduserid, MAX(editeddatetime) AS editeddatetime " +
                            "FROM operations " +
                            "WHERE opertype != 4 " +
                            "GROUP BY opertype, docprefix, docnumber, partnerid, objectid, organizationid, createduserid, employeeid, docinnote, docindate, status, machinename " +
                                "UNION ALL " +
                            "SELECT opertype, docprefix, docnumber, MAX(sign) AS sign, SUM(total)/2, SUM(ROUND(pricein::numeric, 2) * quantity * sign) AS sumpricein, " +
                                    "SUM(ROUND(((priceout - priceout / 100 * discount) * quantity * sign - roundsum)::numeric, 2)) AS sumpriceout, " +
                                    "partnerid, objectid, organizationid, MIN(createddatetime) AS createddatetime, createduserid, employeeid, docinnote, docindate, MAX(note) AS note, " +
                                    "machinename, status, MAX(editeduserid) AS editeduserid, MAX(editeddatetime) AS editeddatetime " +
                                "FROM operations WHERE opertype = 4 " +
                                "GROUP BY opertype, docprefix, docnumber, partnerid, objectid, organizationid, createduserid, employeeid, docinnote, docindate, status, machinename) AS doc " +
                                "LEFT JOIN " +
                                "(SELECT pay.opertype, pay.docnumber, pay.objectid, SUM(pay.paysum * pay.sign) AS paysum, pay.machinename, MAX(CASE pay.editedmachinename WHEN '' THEN pay.machinename ELSE pay.editedmachinename END) AS editedmachinename " +
                                    "FROM payments pay GROUP BY pay.opertype, pay.docnumber, pay.objectid, pay.machinename) AS paydoc ON paydoc.docnumber = doc.docnumber AND paydoc.opertype = doc.opertype AND paydoc.objectid = doc.objectid AND paydoc.machinename = doc.machinename " +
                                "LEFT JOIN partners p ON p.id = doc.partnerid " +
                                "LEFT JOIN objects ob ON ob.id = doc.objectid " +
                                "LEFT JOIN (SELECT MAX(receiptnumber) AS receiptnumber, docnumber, opertype, machinename FROM receipts WHERE opertype IN (2, 34) GROUP BY docnumber, opertype, machinename) AS receipt ON receipt.docnumber = paydoc.docnumber AND receipt.machinename = paydoc.editedmachinename AND receipt.opertype = paydoc.opertype " +
                            "WHERE 1=1");

                    if (startDate != DateTime.MinValue)
                    {
                        sb.Append(" AND doc.createddatetime >= :StartDate");
                    }
                    if (endDate != DateTime.MinValue)
                    {
                        sb.Append(" AND doc.createddatetime <= :EndDate");
                    }

                    // Either transfer type returns both sides of the transfer. With an object set,
                    // the condition reduces to that object with type Transfer or TransferIn.
                    if (operType == (int)ECodeOperationType.Transfer || operType == (int)ECodeOperationType.TransferIn)
                    {
                        if (objectId != 0)
                        {
                            sb.AppendFormat(" AND ((doc.objectid = :ObjectID AND doc.opertype = {0}) OR (doc.objectid = :ObjectID AND doc.opertype = {1}))", (int)ECodeOperationType.Transfer, (int)ECodeOperationType.TransferIn);
                        }
                        else
                        {
                            sb.AppendFormat(" AND (doc.opertype = {0} OR doc.opertype = {1})", (int)ECodeOperationType.Transfer, (int)ECodeOperationType.TransferIn);
                        }
                    }
                    else if (operType == (int)ECodeOperationType.PriceChange)
                    {
                        if (objectId != 0)
                        {
                            sb.Append(" AND (doc.objectid = :ObjectID AND doc.opertype = 101)");
                        }
                        else
                        {
                            sb.Append(" AND doc.opertype = 101");
                        }
                    }
                    else if (operType == -1)
                    {
                        if (objectId != 0)
                        {
                            sb.AppendFormat(" AND doc.objectid = :ObjectID AND doc.opertype != {0}", 101);
                        }
                        else
                        {
                            sb.AppendFormat(" AND doc.opertype != {0}", 101);
                        }
                    }
                    else if (operType == 0)
                    {
                        if (objectId != 0)
                        {
                            sb.Append(" AND doc.objectid = :ObjectID");
                        }
                    }
                    else
                    {
                        if (objectId != 0)
                        {
                            sb.Append(" AND doc.objectid = :ObjectID AND doc.opertype = :OperType");
                        }
                        else
                        {
                            sb.Append(" AND doc.opertype = :OperType");
                        }
                    }
                    // Newest first, by the MIN creation time of each group.
                    sb.Append(" ORDER BY doc.createddatetime DESC");
                }
                else
                {
                    // On SQL Server the dates are sent as ISO strings that cover the whole day, so
                    // the server converts the text to a date.
                    parameters = new { ObjectID = objectId, OperType = operType, StartDate = startDate.ToString("yyyy-MM-ddT00:00:00"), EndDate = endDate.ToString("yyyy-MM-ddT23:59:59") };
                    // SQL Server form of the same query, with bracketed names, @ parameters and
                    // ISNULL in place of COALESCE.
                    sb.Append("SELECT Doc.[OperType], Doc.[DocPrefix], Doc.[DocNumber], " +
                                    "ISNULL([Receipt].ReceiptNumber, '') AS [ReceiptNumber], " +
                                    "Doc.[PartnerID] AS [PartnerID], (CASE Doc.[PartnerID] WHEN 0 THEN '' ELSE P.[DisplayName] END) AS [PartnerDisplayName], " +
                                    "ISNULL(Ob.[ID], 0) AS [ObjectID], ISNULL(Ob.[DisplayName], '') AS [ObjectDisplayName], " +
                                    "Doc.[OrganizationID], Doc.[Total], Doc.[SumPriceIn], Doc.[SumPriceOut], ISNULL(ABS(PayDoc.[PaySum]), 0) AS [PaySum], Doc.[Sign], " +
                                    "Doc.[CreatedDateTime], Doc.[CreatedUserID] AS [UserID], Doc.[EmployeeID], Doc.[DocInNote], Doc.[DocInDate], Doc.[Note], " +
                                    "Doc.[MachineName], Doc.[Status], Doc.[EditedUserID], Doc.[EditedDateTime] " +
                            "FROM (SELECT [OperType], [DocPrefix], [DocNumber], " +
                                            "MAX([Sign]) AS [Sign], " +
                                            "(CASE WHEN OperType = 101 THEN 0 ELSE  SUM([Total] - [RoundSum]) END) AS Total, " +
                                            "SUM(ROUND([PriceIn], 2) * [Quantity]) AS [SumPriceIn], ");
                    // Same three-way choice of discount handling as the PostgreSQL branch. It is
                    // keyed on the operType argument and looks at each row's own type only in the
                    // <= 0 case.
                    if (operType == 1)
                    {
                        sb.Append("SUM(CAST([PriceOut] AS DECIMAL(30,2)) * CAST([Quantity] AS DECIMAL(30,3)) - [RoundSum]) AS [SumPriceOut], ");
                    }
                    else if (operType <= 0)
                    {
                        sb.Append("SUM(CAST([PriceOut] - [PriceOut] / 100 * (CASE [OperType] WHEN 1 THEN 0 ELSE [Discount] END) AS DECIMAL(30,2)) * CAST([Quantity] AS DECIMAL(30,3)) - [RoundSum]) AS [SumPriceOut], ");
                    }
                    else
                    {
                        sb.Append("SUM(CAST([PriceOut] - [PriceOut] / 100 * [Discount] AS DECIMAL(30,2)) * CAST([Quantity] AS DECIMAL(30,3)) - [RoundSum]) AS [SumPriceOut], ");
                    }
                    sb.Append("[PartnerID], [ObjectID], [OrganizationID], MIN([CreatedDateTime]) AS [CreatedDateTime], [CreatedUserID], [EmployeeID], [DocInNote], [DocInDate], " +
                                    "MAX([Note]) as [Note], [MachineName], [Status], MAX([EditedUserID]) AS [EditedUserID], MAX([EditedDateTime]) AS [EditedDateTime] " +
                            "FROM Operations WHERE NOT [OperType] = 4 GROUP BY [OperType], [DocPrefix], [DocNumber], [PartnerID], [ObjectID], [OrganizationID], [CreatedUserID], [EmployeeID], [DocInNote], [DocInDate], [Status], [MachineName] " +
                                "UNION ALL " +
                            "SELECT [OperType], [DocPrefix], [DocNumber], " +
                                            "MAX([Sign]) AS [Sign]," +
                                            "SUM(Total)/2, " +
                                            "SUM(ROUND([PriceIn],2) * [Quantity] * [Sign]) AS [SumPriceIn], " +
                                            "SUM(ROUND(([PriceOut] - [PriceOut] / 100 * [Discount]) * [Quantity]  * [Sign] - [RoundSum],2)) AS [SumPriceOut], " +
                                            "[PartnerID], [ObjectID], [OrganizationID], MIN([CreatedDateTime]) AS [CreatedDateTime], [CreatedUserID], [EmployeeID], [DocInNote], [DocInDate], " +
                                            "MAX([Note]) as [Note], [MachineName], [Status], MAX([EditedUserID]) AS [EditedUserID], MAX([EditedDateTime]) AS [EditedDateTime] " +
                                "FROM Operations WHERE [OperType] = 4 GROUP BY [OperType], [DocPrefix], [DocNumber], [PartnerID], [ObjectID], [OrganizationID],  [CreatedUserID], [EmployeeID], [DocInNote], [DocInDate], [Status], [MachineName]) AS [Doc] " +
                            "LEFT JOIN " +
                            "(SELECT Pay.[OperType], Pay.[DocNumber], Pay.[ObjectID], SUM(Pay.[PaySum] * Pay.[Sign]) AS [PaySum], Pay.[MachineName], " +
                                    "MAX(CASE Pay.[EditedMachineName] WHEN '' THEN Pay.[MachineName] ELSE Pay.[EditedMachineName] END) AS [EditedMachineName] " +
                                    "FROM Payments Pay GROUP BY Pay.[OperType], Pay.[DocNumber], Pay.[ObjectID], Pay.[MachineName]) AS PayDoc ON PayDoc.[DocNumber] = Doc.[DocNumber] AND PayDoc.OperType =  Doc.OperType AND PayDoc.ObjectID = Doc.[ObjectID] AND PayDoc.[MachineName] = Doc.[MachineName] " +
                            "LEFT JOIN Partners P ON P.[ID] = Doc.[PartnerID] " +
                            "LEFT JOIN Objects Ob ON Ob.[ID] = Doc.[ObjectID] " +
                            "LEFT JOIN (SELECT MAX([ReceiptNumber]) AS [ReceiptNumber], [DocNumber], [OperType], [MachineName] FROM [Receipts] WHERE [OperType] IN (2, 34) GROUP BY [DocNumber], [OperType], [MachineName]) AS Receipt ON Receipt.DocNumber = PayDoc.DocNumber AND Receipt.[MachineName] = PayDoc.[EditedMachineName] AND Receipt.OperType = PayDoc.OperType " +
                            "WHERE 1=1");

                    // The remaining filters mirror the PostgreSQL branch clause for clause. A
                    // change to one branch needs the same change in the other to keep both
                    // databases returning the same documents.
                    if (startDate != DateTime.MinValue)
                    {
                        sb.Append(" AND Doc.[CreatedDateTime] >= @StartDate");
                    }
                    if (endDate != DateTime.MinValue)
                    {
                        sb.Append(" AND Doc.[CreatedDateTime] <= @EndDate");
                    }

                    if (operType == (int)ECodeOperationType.Transfer || operType == (int)ECodeOperationType.TransferIn)
                    {
                        if (objectId != 0)
                        {
                            sb.AppendFormat(" AND ((Doc.[ObjectID] = @ObjectID AND Doc.[OperType] = {0}) OR (Doc.[ObjectID] = @ObjectID AND Doc.[OperType] = {1}))", (int)ECodeOperationType.Transfer, (int)ECodeOperationType.TransferIn);
                        }
                        else
                        {
                            sb.AppendFormat(" AND (Doc.[OperType] = {0} OR Doc.[OperType] = {1})", (int)ECodeOperationType.Transfer, (int)ECodeOperationType.TransferIn);
                        }
                    }
                    else if (operType == (int)ECodeOperationType.PriceChange)
                    {
                        if (objectId != 0)
                        {
                            sb.Append(" AND (Doc.[ObjectID] = @ObjectID AND Doc.[OperType] = 101)");
                        }
                        else
                        {
                            sb.Append(" AND Doc.[OperType] = 101");
                        }
                    }
                    else if (operType == -1)
                    {
                        if (objectId != 0)
                        {
                            sb.AppendFormat(" AND Doc.[ObjectID] = @ObjectID AND NOT Doc.[OperType] = {0}", 101);
                        }
                        else
                        {
                            sb.AppendFormat(" AND NOT Doc.[OperType] = {0}", 101);
                        }
                    }
                    else if (operType == 0)
                    {
                        if (objectId != 0)
                        {
                            sb.Append(" AND Doc.[ObjectID] = @ObjectID");
                        }
                    }
                    else
                    {
                        if (objectId != 0)
                        {
                            sb.Append(" AND Doc.[ObjectID] = @ObjectID AND Doc.[OperType] = @OperType");
                        }
                        else
                        {
                            sb.Append(" AND Doc.[OperType] = @OperType");
                        }
                    }
                    sb.Append(" ORDER BY CreatedDateTime DESC");
                }

                // Reads run under read-uncommitted, so the list can show rows from transactions
                // that have not committed.
                using (TransactionBuilder.CreateReadUncommitted())
                {
                    // Dapper maps each result column to the Document property of the same name,
                    // ignoring case. Aliases such as userid and paysum decide which property
                    // receives a value. sumpricein and sumpriceout pass through the setters, which
                    // keep the sign.
                    using (var cp = new QueryProvider())
                    {
                        var result = cp.Connection.Query<Document>(sb.ToString(), parameters);
                        // ToList runs inside both using blocks, so every row is read before the
                        // connection and the transaction scope are disposed.
                        documents = new FilteredBindingList<Document>(result.ToList());
                    }
                }
            }
            catch (Exception ex)
            {
                // On any error the error is logged and the caller gets the empty list created
                // above. Nothing is thrown.
                AppLogs.MessageLog(ex, "Method [Document.GetDocuments]");
            }
        }

        /// <summary>
        /// Returns one row per document of a single type, leaving out status 0 documents, for one
        /// day, one object or one receipt number. Unlike GetDocuments, it sums the raw operation
        /// rows without the separate handling of opertype 4 rows. It always applies the discount to
        /// sumpriceout and does not subtract roundsum from total.
        /// </summary>
        public static void GetSimpleDocuments(out List<Document> documents, ECodeOperationType operType, int objectId, DateTime dateTime, int receiptNumber = 0)
        {
            // Assigned before the try, so the caller always receives a list, and an empty one when
            // the query fails.
            documents = new List<Document>();

            try
            {
                var sb = new StringBuilder();

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sb.Append("SELECT doc.opertype, doc.docprefix, doc.docnumber, COALESCE(receipt.receiptnumber, 0) AS receiptnumber, doc.partnerid, doc.objectid, SUM(CAST(doc.priceout - doc.priceout / 100 * doc.discount AS DECIMAL(30,2)) * CAST(doc.quantity AS DECIMAL(30,3)) - doc.roundsum) AS sumpriceout, SUM(doc.total) AS total, COALESCE(ABS(paydoc.paysum), 0) AS paysum, doc.createddatetime, doc.createduserid, doc.employeeid, doc.note, doc.machinename, doc.status " +
                            "FROM operations AS doc " +
                                "LEFT JOIN " +
                                "(SELECT pay.opertype, pay.docnumber, pay.objectid, SUM(pay.paysum * pay.sign) AS paysum, pay.machinename, MAX(CASE pay.editedmachinename WHEN '' THEN pay.machinename ELSE pay.editedmachinename END) AS editedmachinename " +
                                    "FROM payments pay GROUP BY pay.opertype, pay.docnumber, pay.objectid, pay.machinename) AS paydoc ON paydoc.docnumber = doc.docnumber AND paydoc.opertype = doc.opertype AND paydoc.objectid = doc.objectid AND paydoc.machinename = doc.machinename " +
                                "LEFT JOIN (SELECT MAX(receiptnumber) AS receiptnumber, docnumber, opertype, machinename FROM receipts WHERE opertype IN (2, 34) GROUP BY docnumber, opertype, machinename) AS receipt ON receipt.docnumber = paydoc.docnumber AND receipt.machinename = paydoc.editedmachinename AND receipt.opertype = paydoc.opertype " +
                            "WHERE doc.status != 0 AND doc.opertype = :OperType");

                    // When receiptNumber is given, the date filter is dropped and the document is
                    // found by receipt number alone.
                    if (dateTime != DateTime.MinValue && receiptNumber == 0)
                    {
                        // Both bounds come from the single dateTime argument, so the range is
                        // always that one calendar day.
                        sb.Append(" AND doc.createddatetime >= :StartDate AND doc.createddatetime <= :EndDate");
                    }
                    if (objectId != 0)
                    {
                        // objectId 0 adds no object filter.
                        sb.Append(" AND (doc.objectid = :ObjectID)");
                    }
                    if (receiptNumber > 0)
                    {
                        // This condition on the left-joined receipt drops documents with no
                        // payment group. Those have no receipt row, and comparing a null
                        // receiptnumber never holds.
                        sb.Append(" AND receipt.receiptnumber = :ReceiptNumber");
                    }
                    // The grouping includes createddatetime and note. Rows of one document saved
                    // at different times or with different notes come back as separate entries,
                    // unlike GetDocuments, which takes MIN and MAX of them.
                    sb.Append(" GROUP BY doc.opertype, doc.docprefix, doc.docnumber, COALESCE(receipt.receiptnumber, 0), doc.partnerid, doc.objectid, COALESCE(ABS(paydoc.paysum), 0), doc.createddatetime, doc.createduserid, doc.employeeid, doc.note, doc.machinename, doc.status ORDER BY doc.createddatetime DESC");
                }
                else
                {
                    // SQL Server form of the same query, with the same optional filters appended
                    // below.
                    sb.Append("SELECT Doc.[OperType], Doc.[DocPrefix], Doc.[DocNumber], " +
                                   "ISNULL([Receipt].ReceiptNumber, '') AS [ReceiptNumber], " +
                                   "Doc.[PartnerID], Doc.[ObjectID], SUM(CAST(Doc.[PriceOut] - Doc.[PriceOut] / 100 * Doc.[Discount] AS DECIMAL(30,2)) * CAST(Doc.[Quantity] AS DECIMAL(30,3)) - Doc.[RoundSum]) AS [SumPriceOut], SUM(Doc.[Total]) AS [Total], ISNULL(ABS(PayDoc.[PaySum]), 0) AS [PaySum], " +
                                   "Doc.[CreatedDateTime], Doc.[CreatedUserID], Doc.[EmployeeID], Doc.[Note], Doc.[MachineName], Doc.[Status] " +
                            "FROM Operations AS [Doc] " +
                                "LEFT JOIN " +
                                "(SELECT Pay.[OperType], Pay.[DocNumber], Pay.[ObjectID], SUM(Pay.[PaySum] * Pay.[Sign]) AS [PaySum], Pay.[MachineName], " +
                                        "MAX(CASE Pay.[EditedMachineName] WHEN '' THEN Pay.[MachineName] ELSE Pay.[EditedMachineName] END) AS [EditedMachineName] " +
                                        "FROM Payments Pay GROUP BY Pay.[OperType], Pay.[DocNumber], Pay.[ObjectID], Pay.[MachineName]) AS PayDoc ON PayDoc.[DocNumber] = Doc.[DocNumber] AND PayDoc.OperType =  Doc.OperType AND PayDoc.ObjectID = Doc.[ObjectID] AND PayDoc.[MachineName] = Doc.[MachineName] " +
                                "LEFT JOIN (SELECT MAX([ReceiptNumber]) AS [ReceiptNumber], [DocNumber], [OperType], [MachineName] FROM [Receipts] WHERE [OperType] IN (2, 34) GROUP BY [DocNumber], [OperType], [MachineName]) AS Receipt ON Receipt.DocNumber = PayDoc.DocNumber AND Receipt.[MachineName] = PayDoc.[EditedMachineName] AND Receipt.OperType = PayDoc.OperType " +
                            "WHERE Doc.[Status] != 0 AND Doc.[OperType] = @OperType ");
                    if (dateTime != DateTime.MinValue && receiptNumber == 0)
                    {
                        sb.Append(" AND Doc.[CreatedDateTime] >= @StartDate AND Doc.[CreatedDateTime] <= @EndDate");
                    }
                    if (objectId != 0)
                    {
                        sb.Append(" AND (Doc.[ObjectID] = @ObjectID)");
                    }
                    if (receiptNumber > 0)
                    {
                        sb.Append(" AND Receipt.ReceiptNumber = @ReceiptNumber");
                    }
                    sb.Append(" GROUP BY Doc.[OperType], Doc.[DocPrefix], Doc.[DocNumber], ISNULL([Receipt].ReceiptNumber, ''), Doc.[PartnerID], Doc.[ObjectID], ISNULL(ABS(PayDoc.[PaySum]), 0), Doc.[CreatedDateTime], Doc.[CreatedUserID], Doc.[EmployeeID], Doc.[Note], Doc.[MachineName], Doc.[Status] ORDER BY Doc.[CreatedDateTime] DESC");
                }

                using (TransactionBuilder.CreateReadUncommitted())
                {
                    using (var cp = new QueryProvider())
                    {
                        // dateTime is always split into a day range here, even when the date
                        // filter is not used. With MinValue this still builds a valid DateTime.
                        var parameters = new { ObjectID = objectId, OperType = (int)operType, StartDate = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0), EndDate = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 23, 59, 59), ReceiptNumber = receiptNumber };
                        var result = cp.Connection.Query<Document>(sb.ToString(), parameters);
                        // Replaces the list assigned at the start only after Query succeeds. On an
                        // error, that empty list is what the caller gets.
                        documents = new List<Document>(result);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Document.GetSimpleDocuments]");
            }
        }

        /// <summary>
        /// Получить сведения документа по номеру чека
        /// </summary>
        /// <param name="receiptNumber">Номер чека</param>
        /// <param name="objectId">Объект</param>
        /// <param name="operType">Тип операции</param>
        /// <returns>Если ошибка пустой список</returns>
        public static List<Item> GetByReceipt(int receiptNumber, int objectId, int operType)
        {
            List<Item> items = new List<Item>();
            try
            {
                // The receipt subquery is not limited by object, type or machine name. Only the
                // outer filter applies ObjectID and OperType to the operation rows.
                string sql = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The document number comes from the lowest docnumber among Sale or Refund
                    // receipts with this receipt number. If no receipt matches, no rows are
                    // returned.
                    sql = string.Format("SELECT op.goodid, g.code, g.displayname, g.printname, g.measuremain, g.typeid, g.groupid, COALESCE(NULLIF(gp.value, '')::integer, 1) AS typegoodfpid, vg.code AS vatgroupcode, vg.vatvalue, op.attributeid, " +
                                    "COALESCE(ga.value, '') AS attributevalue, op.quantity, op.pricein, op.priceinnotedit, op.priceout, op.priceoutnotedit, op.discount, op.vatin, op.vatout, op.currencyid, op.currencyvalue, op.employeeid, op.note " +
                                    "FROM operations op " +
                                        "LEFT JOIN goods g ON g.id = op.goodid " +
                                        "LEFT JOIN vatsgroups vg ON vg.id = g.vatgroupid " +
                                        "LEFT JOIN goodsattributes ga ON ga.id = op.attributeid " +
                                        "LEFT JOIN goodsproperties gp ON gp.goodid = op.goodid AND gp.typeid = 13 " +
                                    "WHERE op.objectid = :ObjectID AND op.opertype = :OperType AND op.docnumber = (SELECT MIN(docnumber) FROM receipts WHERE receiptnumber = :ReceiptNumber AND receipttype IN ({0}, {1}))"
                                                        , (int)EReceiptType.Fiscal, (int)EReceiptType.Fiscal);
                }
                else
                {
                    // TypeGoodFPID falls back to 1 when the good has no property row of type 13.
                    // The PostgreSQL branch also treats an empty value as missing and casts the
                    // text to an integer.
                    sql = string.Format("SELECT Op.[GoodID], G.[Code], G.[DisplayName], G.[PrintName], G.[MeasureMain], G.[TypeID], G.[GroupID], ISNULL(GP.[Value], 1) AS [TypeGoodFPID], VG.[Code] AS [VatGroupCode], VG.[VatValue], Op.[AttributeID], ISNULL(GA.[Value], '') AS [AttributeValue], " +
                                    "Op.[Quantity], Op.[PriceIn], Op.[PriceInNotEdit], Op.[PriceOut], Op.[PriceOutNotEdit], Op.[Discount], Op.[VatIn], Op.[VatOut], Op.[CurrencyID], Op.[CurrencyValue], Op.[EmployeeID], Op.[Note] " +
                                    "FROM [dbo].[Operations] Op " +
                                        "LEFT JOIN Goods G ON G.ID = Op.[GoodID] " +
                                        "LEFT JOIN VatsGroups VG ON VG.ID = G.[VatGroupID] " +
                                        "LEFT JOIN GoodsAttributes GA ON GA.ID = Op.[AttributeID] " +
                                        "LEFT JOIN GoodsProperties GP ON GP.[GoodID] = Op.[GoodID] AND GP.TypeID=13 " +
                                    "WHERE Op.[ObjectID] = @ObjectID AND Op.[OperType] = @OperType AND Op.DocNumber = " +
                                    "(SELECT MIN(DocNumber) FROM Receipts WHERE ReceiptNumber = @ReceiptNumber AND [ReceiptType] IN ({0}, {1}))", (int)EReceiptType.Fiscal, (int)EReceiptType.Fiscal);
                }

                using (var qp = new QueryProvider())
                {
                    using (var cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("ReceiptNumber", receiptNumber);
                        cmd.AddParameter("ObjectID", objectId);
                        cmd.AddParameter("OperType", operType);

                        var dr = cmd.ExecuteReader();
                        // No matching rows gives the empty list, not null.
                        if (!dr.Read())
                        {
                            return items;
                        }
                        // Ordinals are looked up once, after the first Read. A column missing from
                        // the result throws here, and the catch then returns an empty list.
                        int goodIDIndex = dr.GetOrdinal("GoodID");
                        int quantityIndex = dr.GetOrdinal("Quantity");
                        int priceOutIndex = dr.GetOrdinal("PriceOut");
                        int discountIndex = dr.GetOrdinal("Discount");
                        int attributeIdIndex = dr.GetOrdinal("AttributeID");
                        int atrributeValueIndex = dr.GetOrdinal("AttributeValue");

                        do
                        {
                            // Lines whose good Good_v3.Get cannot resolve are left out of the
                            // result without any notice.
                            bool isGood = Good_v3.Get(dr.GetInt32(goodIDIndex), out Good_v3 good);

                            if (isGood)
                            {
                                var op = new Item(good);
                                // Each Item starts from the resolved good and takes only quantity,
                                // sale price and discount from the row.
                                op.Quantity = dr.GetDecimal(quantityIndex);
                                op.PriceOut = dr.GetDecimal(priceOutIndex);
                                op.Discount = dr.GetDecimal(discountIndex);
                                // An attribute ID of 0 or less leaves Attribute as the Item
                                // constructor set it.
                                var attributeId = dr.GetInt32(attributeIdIndex);
                                if (attributeId > 0)
                                {
                                    op.Attribute = new GoodAttribute_v3
                                    {
                                        ID = attributeId,
                                        Value = dr.GetString(atrributeValueIndex)
                                    };
                                }
                                items.Add(op);
                            }
                        } while (dr.Read());

                        return items;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one partway through reading, discards the lines read so
                // far and returns a new empty list.
                AppLogs.MessageLog(ex, "Method [Document.GetByReceipt]");
                return new List<Item>();
            }
        }

        /// <summary>
        /// Получить сведения документов
        /// </summary>
        /// <returns>
        /// true: если документы получены успешно
        /// false: если получение документов завершилось с ошибкой
        /// </returns>
        public bool Get()
        {
            // Needs DocNumber, MachineName and OperType set, and ObjectID as well except for
            // transfers, as a Document from GetDocuments provides. Items is replaced only when the
            // query succeeds, so on failure it keeps its previous contents.
            try
            {
                var sb = new StringBuilder();

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sb.Append("SELECT op.id, op.goodid, op.opertype, op.objectid, g.displayname, g.printname, g.measuremain AS measure, g.groupid, vg.code AS vatgroupcode, vg.vatvalue, op.attributeid, COALESCE(ga.value, '') AS attributevalue, op.quantity, op.sign, " +
                                        "op.pricein, op.priceinnotedit, op.priceout, op.priceoutnotedit, op.discount, op.pricefirstsupplier, op.vatin, op.vatingroupid, op.vatinrate, op.vatout, op.vatoutgroupid, op.vatoutrate, op.currencyid, op.currencyvalue, op.employeeid, op.note, op.createduserid, op.createddatetime, op.docinnote, op.docindate, op.roundsum, op.isshipped, op.taxsystem " +
                                    "FROM operations op " +
                                        "LEFT JOIN goods g ON g.id = op.goodid " +
                                        "LEFT JOIN vatsgroups vg ON vg.id = g.vatgroupid " +
                                        "LEFT JOIN goodsattributes ga ON ga.id = op.attributeid " +
                                    "WHERE op.docnumber = :DocNumber AND op.machinename = :MachineName ");

                    // Transfers load the rows of both types 7 and 8 with no object filter, so the
                    // items from both sides of the transfer are returned.
                    if (OperType == ECodeOperationType.Transfer || OperType == ECodeOperationType.TransferIn)
                    {
                        sb.Append(" AND op.opertype IN (7, 8)");
                    }
                    else
                    {
                        // Other types are limited to this document's type and object.
                        sb.Append(" AND op.opertype = :OperType AND op.objectid = :ObjectID");
                    }

                    sb.Append(" ORDER BY op.id");
                }
                else
                {
                    sb.Append("SELECT Op.[ID], Op.[GoodID], Op.[OperType], Op.[ObjectID], G.[DisplayName], G.[PrintName], G.[MeasureMain] AS [Measure], G.[GroupID], VG.[Code] AS [VatGroupCode], VG.[VatValue], Op.[AttributeID], ISNULL(GA.[Value], '') AS [AttributeValue], Op.[Quantity], Op.[Sign], " +
                                    "Op.[PriceIn], Op.[PriceInNotEdit], Op.[PriceOut], Op.[PriceOutNotEdit], Op.[Discount], Op.[PriceFirstSupplier], Op.[VatIn], Op.[VatInGroupID], Op.[VatInRate], " +
                                    "Op.[VatOut], Op.[VatOutGroupID], Op.[VatOutRate], Op.[CurrencyID], Op.[CurrencyValue], Op.[EmployeeID], Op.[Note], Op.[CreatedUserID], Op.[CreatedDateTime], " +
                                    "Op.[DocInNote], Op.[DocInDate], Op.[RoundSum], Op.[IsShipped], Op.[TaxSystem] " +
                            "FROM [Operations] Op " +
                                    "LEFT JOIN Goods G ON G.ID = Op.[GoodID] " +
                                    "LEFT JOIN VatsGroups VG ON VG.ID = G.[VatGroupID] " +
                                    "LEFT JOIN GoodsAttributes GA ON GA.ID=Op.[AttributeID] " +
                            "WHERE Op.[DocNumber] = @DocNumber AND Op.[MachineName] = @MachineName ");
                    
                    if (OperType == ECodeOperationType.Transfer || OperType == ECodeOperationType.TransferIn)
                    {
                        sb.Append(" AND Op.[OperType] IN (7, 8)");
                    }
                    else
                    {
                        sb.Append(" AND Op.[OperType] = @OperType AND Op.[ObjectID] = @ObjectID");
                    }

                    sb.Append(" ORDER BY Op.[ID]");
                }

                using (var cp = new QueryProvider())
                {
                    // OperType and ObjectID are passed for transfers too, although the transfer
                    // SQL does not use them.
                    var parameters = new { DocNumber = DocNumber, ObjectID = ObjectID, OperType = (int)OperType, MachineName = MachineName };
                    var result = cp.Connection.Query<Operation>(sb.ToString(), parameters);

                    // The join with the cached goods is an inner join. When the cache holds goods,
                    // operations whose good is not in it are dropped from Items. When the cache is
                    // empty, all rows are kept without a Good.
                    if (TeltaRexData.Goods != null && TeltaRexData.Goods.Count > 0)
                    {
                        // The join and the Select below are deferred and run when the List
                        // constructor enumerates them. If the cache holds two goods with the same
                        // ID, the operation appears twice.
                        result = (from op in result
                                  join good in TeltaRexData.Goods on op.GoodID equals good.ID
                                  select new
                                  {
                                      op = op,
                                      good = good
                                  }).Select(od =>
                                  {
                                      // Good is the cached instance itself. Assigning its VAT on
                                      // the next line changes the shared entry that every other
                                      // reader of TeltaRexData.Goods sees.
                                      od.op.Good = od.good;
                                      od.op.Good.VAT = VAT.Get(od.op.Good.VatGroupID);
                                      // The row's own VAT groups are resolved from VatInGroupID
                                      // and VatOutGroupID as loaded, separately from the good's
                                      // VAT group.
                                      od.op.VatInGroup = VAT.Get(od.op.VatInGroupID);
                                      od.op.VatOutGroup = VAT.Get(od.op.VatOutGroupID);
                                      return od.op;
                                  });
                    }

                    Items = new List<Operation>(result);
                    // TaxSystemFixed is set on every loaded line. GetDocument sets it the same
                    // way.
                    foreach (Operation op in Items)
                    {
                        op.TaxSystemFixed = true;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Document.Get]");
                return false;
            }
        }

        /// <summary>
        /// Получить сведения документов
        /// </summary>
        /// <returns>
        /// true: если документы получены успешно
        /// false: если получение документов завершилось с ошибкой
        /// </returns>
        public bool GetFull()
        {
            // Loads the lines with per-line totals. Unlike Get, it always filters on ObjectID and
            // the exact OperType, even for transfers. For opertype 4 it keeps only the rows with
            // sign 1.
            try
            {
                string sql = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // goodtotal falls back to priceout * quantity when the stored total is 0, for
                    // example 25 * 4 = 100. goodvattotal with vatout 2, quantity 5, discount 10
                    // and roundsum 0.3 is 10 - 10 * 10 / 100 - 0.3 = 8.7, while an opertype 1 row
                    // gives 10 with no discount or rounding.
                    sql = "SELECT op.id, g.id AS goodid, g.code, g.displayname, g.printname, g.measuremain AS measure, op.attributeid, COALESCE(ga.value, '') AS attributevalue, op.quantity, " +
                                "op.pricein, op.priceinnotedit, op.priceout, op.priceoutnotedit, op.discount, op.vatin, op.vatout, (CASE op.total WHEN 0 THEN op.priceout * op.quantity ELSE op.total END) AS goodtotal, " +
                                "(CASE op.opertype WHEN 1 THEN op.vatout * op.quantity ELSE (op.vatout * op.quantity) - ((op.vatout * op.quantity) * op.discount / 100) - COALESCE(op.roundsum, 0) END) AS goodvattotal " +
                            "FROM (SELECT id, opertype, docprefix, docnumber, partnerid, goodid, attributeid, objectid, quantity, sign, pricein, priceinnotedit, priceout, priceoutnotedit, discount, vatin, vatout, total, roundsum, machinename, status FROM operations WHERE opertype != 4 " +
                                        "UNION ALL " +
                                 "SELECT id, opertype, docprefix, docnumber, partnerid, goodid, attributeid, objectid, quantity, sign, pricein, priceinnotedit, priceout, priceoutnotedit, discount, vatin, vatout, total, roundsum, machinename, status FROM operations WHERE opertype = 4 AND sign = 1) op " +
                                "LEFT JOIN goods g ON g.id = op.goodid " +
                                "LEFT JOIN goodsattributes ga ON ga.id = op.attributeid " +
                            "WHERE op.docnumber = :DocNumber AND op.objectid = :ObjectID AND op.opertype = :OperType AND op.machinename = :MachineName";
                }
                else
                {
                    sql = "SELECT Op.ID, G.ID AS [GoodID], G.[Code], G.[DisplayName], G.[PrintName], G.[MeasureMain] AS [Measure], Op.[AttributeID], ISNULL(GA.[Value], '') AS [AttributeValue], Op.[Quantity], Op.[PriceIn], Op.[PriceInNotEdit], Op.[PriceOut], Op.[PriceOutNotEdit], Op.[Discount], Op.[VatIn], Op.[VatOut], " +
                                    "(CASE Op.[Total] WHEN 0 THEN Op.[PriceOut] * Op.[Quantity] ELSE Op.[Total] END) AS [GoodTotal], " +
                                    "(CASE Op.[OperType] WHEN 1 THEN Op.[VatOut] * Op.[Quantity] ELSE(Op.[VatOut] * Op.[Quantity]) - ((Op.[VatOut] * Op.[Quantity]) * Op.[Discount] / 100) - ISNULL(Op.[RoundSum], 0) END) AS [GoodVatTotal] " +
                            "FROM (SELECT [ID], [OperType], [DocPrefix], [DocNumber], [PartnerID], [GoodID], [AttributeID], [ObjectID], [Quantity], [Sign], [PriceIn], [PriceInNotEdit], [PriceOut], [PriceOutNotEdit], [Discount], [VatIn], [VatOut], [Total], [RoundSum], [MachineName], [Status] FROM [Operations] WHERE NOT [Opertype] = 4 " +
                                        "UNION ALL " +
                                  "SELECT [ID], [OperType], [DocPrefix], [DocNumber], [PartnerID], [GoodID], [AttributeID], [ObjectID], [Quantity], [Sign], [PriceIn], [PriceInNotEdit], [PriceOut], [PriceOutNotEdit], [Discount], [VatIn], [VatOut], [Total], [RoundSum], [MachineName], [Status] FROM [Operations] WHERE [Opertype] = 4 AND [Sign] = 1) Op " +
                                    "LEFT JOIN Goods G ON G.ID = Op.[GoodID] " +
                                    "LEFT JOIN GoodsAttributes GA ON GA.ID=Op.[AttributeID] " +
                            "WHERE Op.[DocNumber] = @DocNumber AND Op.[ObjectID] = @ObjectID AND Op.[OperType] = @OperType AND Op.[MachineName] = @MachineName";
                }

                using (var qp = new QueryProvider())
                {
                    var parameters = new { DocNumber = DocNumber, ObjectID = ObjectID, OperType = (int)OperType, MachineName = MachineName };
                    var result = qp.Connection.Query<Operation>(sql, parameters);

                    // Unlike Get, this join sets only Good. The VAT groups and TaxSystemFixed keep
                    // whatever the mapping gave them.
                    if (TeltaRexData.Goods != null && TeltaRexData.Goods.Count > 0)
                    {
                        result = (from op in result
                                  join good in TeltaRexData.Goods on op.GoodID equals good.ID
                                  select new
                                  {
                                      op = op,
                                      good = good
                                  }).Select(od =>
                                  {
                                      od.op.Good = od.good;
                                      return od.op;
                                  });
                    }

                    // Items is replaced only on success. On error it keeps its previous contents.
                    Items = new List<Operation>(result);
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Document.GetFull]");
                return false;
            }
        }

        /// <summary>
        /// Finds the object that a document with this prefix, number and type belongs to, across
        /// all machine names. The comma join with objects leaves out operation rows whose object is
        /// not in the objects table.
        /// </summary>
        public static Document GetDocTransfer(string docPrefix, int docNumber, int operType)
        {
            try
            {
                string sql = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = "SELECT DISTINCT ob.id AS objectid, ob.displayname AS objectdisplayname, op.docprefix FROM operations op, objects ob WHERE op.objectid = ob.id AND op.docprefix = :DocPrefix AND op.docnumber = :DocNumber AND op.opertype = :OperType";
                }
                else
                {
                    sql = "SELECT DISTINCT Ob.[ID] AS [ObjectID], Ob.[DisplayName] AS [ObjectDisplayName], Op.[DocPrefix] FROM [Operations] Op, [dbo].[Objects] Ob WHERE Op.[ObjectID] = Ob.[ID] AND Op.[DocPrefix] = @DocPrefix AND Op.[DocNumber] = @DocNumber AND Op.[OperType] = @OperType";
                }

                using (var qp = new QueryProvider())
                {
                    using (var cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("@OperType", operType);
                        cmd.AddParameter("@DocPrefix", docPrefix);
                        cmd.AddParameter("@DocNumber", docNumber);

                        var dr = cmd.ExecuteReader();
                        if (!dr.Read())
                        {
                            // Only the object of the first matching row is used. When nothing is
                            // found or an error occurs, the result is a Document with ObjectID 0.
                            return new Document();
                        }
                        // The returned Document carries only ObjectID, and every other property
                        // keeps its default.
                        var ordinalObjectID = dr.GetOrdinal("ObjectID");

                        return new Document()
                        {
                            ObjectID = dr.GetInt32(ordinalObjectID)
                        };
                    }
                }

            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method Document.GetDocTransfer");
                return new Document();
            }
        }

        /// <summary>
        /// Builds a new Document from the individual operation rows with a data reader instead of
        /// Dapper. With isDocuments true, transfers load both types 7 and 8 with no object filter,
        /// as Get does. The returned Document keeps default OperType, DocNumber, ObjectID,
        /// MachineName and Status, and its lines get GoodID but no Good.
        /// </summary>
        public static Document GetDocument(string docPrefix, int docNumber, int objectId, int operType, string machineName, bool isDocuments = false)
        {
            var doc = new Document();

            try
            {
                var sb = new StringBuilder();

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sb.Append("SELECT op.id, op.opertype, op.objectid, op.partnerid, op.goodid, g.displayname, g.printname, g.measuremain, g.groupid, op.attributeid, COALESCE(ga.value, '') AS attributevalue, op.quantity, op.sign, op.pricein, op.priceinnotedit, op.priceout, op.priceoutnotedit, op.discount, op.pricefirstsupplier, op.vatingroupid, op.vatinrate, op.vatin, op.vatoutgroupid, op.vatoutrate, " +
                                "op.vatout, op.currencyid, op.currencyvalue, op.employeeid, op.note, op.createduserid, op.createddatetime, op.docinnote, op.docindate, op.roundsum, op.isshipped, op.editeduserid, op.editeddatetime, op.taxsystem " +
                            "FROM operations op " +
                                "LEFT JOIN goods g ON g.id = op.goodid " +
                                "LEFT JOIN goodsattributes ga ON ga.id = op.attributeid " +
                            "WHERE op.docnumber = :DocNumber AND op.machinename = :MachineName ");
                    if (isDocuments)
                    {
                        if (operType == (int)ECodeOperationType.Transfer || operType == (int)ECodeOperationType.TransferIn)
                        {
                            sb.Append(" AND op.opertype IN (7, 8)");
                        }
                        else
                        {
                            sb.Append(" AND op.opertype = :OperType AND op.objectid = :ObjectID");
                        }
                    }
                    else
                    {
                        // With isDocuments false, a transfer is loaded like any other type, by its
                        // own type and object only.
                        sb.Append(" AND op.opertype = :OperType AND op.objectid = :ObjectID");
                    }
                }
                else
                {
                    sb.Append("SELECT Op.[ID], Op.[OperType], Op.[ObjectID], Op.[PartnerID], Op.[GoodID], G.[DisplayName], G.[PrintName], G.[MeasureMain], G.[GroupID], Op.[AttributeID], ISNULL(GA.[Value], '') AS [AttributeValue], Op.[Quantity], Op.[Sign], Op.[PriceIn], Op.[PriceInNotEdit], Op.[PriceOut], Op.[PriceOutNotEdit], Op.[Discount], " +
                                    "Op.[PriceFirstSupplier], Op.[VatInGroupId], Op.[VatInRate], Op.[VatIn], Op.[VatOutGroupId], Op.[VatOutRate], Op.[VatOut], Op.[CurrencyID], Op.[CurrencyValue], Op.[EmployeeID], Op.[Note], Op.[CreatedUserID], Op.[CreatedDateTime], Op.[DocInNote], Op.[DocInDate], Op.[RoundSum], Op.[IsShipped], Op.[EditedUserID], Op.[EditedDateTime], Op.[TaxSystem] " +
                            "FROM [Operations] Op " +
                                "LEFT JOIN Goods G ON G.ID = Op.[GoodID] " +
                                "LEFT JOIN GoodsAttributes GA ON GA.ID=Op.[AttributeID] " +
                            "WHERE Op.[DocNumber] = @DocNumber AND Op.[MachineName] = @MachineName ");
                    if (isDocuments)
                    {
                        if (operType == (int)ECodeOperationType.Transfer || operType == (int)ECodeOperationType.TransferIn)
                        {
                            sb.Append(" AND Op.[OperType] IN (7, 8)");
                        }
                        else
                        {
                            sb.Append(" AND Op.[OperType] = @OperType AND Op.[ObjectID] = @ObjectID");
                        }
                    }
                    else
                    {
                        sb.Append(" AND Op.[OperType] = @OperType AND Op.[ObjectID] = @ObjectID");
                    }
                }
                sb.Append(" ORDER BY op.id");
                // Parameters are added by bare name. ObjectID and OperType are added even when the
                // transfer branch does not use them.
                using (var qp = new QueryProvider())
                {
                    using (var cmd = qp.CreateCommand(sb.ToString(), CommandType.Text))
                    {
                        cmd.AddParameter("DocNumber", docNumber);
                        cmd.AddParameter("ObjectID", objectId);
                        cmd.AddParameter("OperType", operType);
                        cmd.AddParameter("MachineName", machineName);

                        var dr = cmd.ExecuteReader();
                        if (!dr.Read())
                        {
                            // If no rows match, an empty Document is returned with no items and
                            // default header values. Errors return the same kind of partial
                            // document.
                            return doc;
                        }

                        var idIndex = dr.GetOrdinal("ID");
                        // Column names can come back with different letter case on the two
                        // databases, so a failed lookup is retried with the lowercase name.
                        int createdDateTimeIndex;
                        try
                        {
                            createdDateTimeIndex = dr.GetOrdinal("CreatedDateTime");
                        }
                        catch
                        {
                            createdDateTimeIndex = dr.GetOrdinal("createddatetime");
                        }
                        int docInNoteIndex = dr.GetOrdinal("DocInNote");
                        int docInDateIndex = dr.GetOrdinal("DocInDate");
                        int employeeIdIndex = dr.GetOrdinal("EmployeeID");
                        int partnerIDIndex = dr.GetOrdinal("PartnerID");
                        int goodIdIndex = dr.GetOrdinal("GoodID");
                        int attributeIdIndex = dr.GetOrdinal("AttributeID");
                        int quantityIndex = dr.GetOrdinal("Quantity");
                        int priceFirstSupplierIndex = dr.GetOrdinal("PriceFirstSupplier");
                        int priceInIndex = dr.GetOrdinal("PriceIn");
                        int priceInNotEditIndex = dr.GetOrdinal("PriceInNotEdit");
                        int vatInGroupIdIndex = dr.GetOrdinal("VatInGroupID");
                        int vatInRateIndex = dr.GetOrdinal("VatInRate");
                        int vatInIndex = dr.GetOrdinal("VatIn");
                        int priceOutIndex = dr.GetOrdinal("PriceOut");
                        int pricoutNotEditIndex = dr.GetOrdinal("PriceOutNotEdit");
                        int vatOutGroupIdIndex = dr.GetOrdinal("VatOutGroupID");
                        int vatOutRateIndex = dr.GetOrdinal("VatOutRate");
                        int vatOutIndex = dr.GetOrdinal("VatOut");
                        int discountIndex = dr.GetOrdinal("Discount");                        
                        int currencyValueIndex = dr.GetOrdinal("CurrencyValue");
                        int currencyIdIndex = dr.GetOrdinal("CurrencyID");
                        int signIndex = dr.GetOrdinal("Sign");
                        int noteIndex = dr.GetOrdinal("Note");
                        int isShippedIndex = dr.GetOrdinal("IsShipped");
                        int taxSystemIndex;
                        try
                        {
                            taxSystemIndex = dr.GetOrdinal("TaxSystem");
                        }
                        catch
                        {
                            taxSystemIndex = dr.GetOrdinal("taxsystem");
                        }
                        int createdUserIndex;
                        try
                        {
                            createdUserIndex = dr.GetOrdinal("CreatedUserID");
                        }
                        catch
                        {
                            createdUserIndex = dr.GetOrdinal("createduserid");
                        }
                        int editedUserIndex;
                        try
                        {
                            editedUserIndex = dr.GetOrdinal("EditedUserID");
                        }
                        catch
                        {
                            editedUserIndex = dr.GetOrdinal("editeduserid");
                        }
                        int editedDateIndex;
                        try
                        {
                            editedDateIndex = dr.GetOrdinal("EditedDateTime");
                        }
                        catch
                        {
                            editedDateIndex = dr.GetOrdinal("editeddatetime");
                        }
                        // The header fields are taken from the first row only. They are treated as
                        // the same on every row of the document.
                        doc.CreatedDateTime = dr.GetDateTime(createdDateTimeIndex);
                        // DocInNote and Note are read with GetString and no null check, so those
                        // columns must not be null on the first row.
                        doc.DocInNote = dr.GetString(docInNoteIndex);
                        doc.DocInDate = dr.GetDateTime(docInDateIndex);
                        doc.EmployeeID = dr.GetInt32(employeeIdIndex);
                        doc.PartnerID = dr.GetInt32(partnerIDIndex);
                        doc.Note = dr.GetString(noteIndex);
                        // A null creator or editor becomes 0, and a null edit time becomes
                        // DateTime.MinValue. The other header columns have no null check.
                        doc.UserID = (dr.IsDBNull(createdUserIndex) ? 0 : dr.GetInt32(createdUserIndex));
                        doc.EditedUserID = (dr.IsDBNull(editedUserIndex) ? 0 : dr.GetInt32(editedUserIndex));
                        doc.EditedDateTime = (dr.IsDBNull(editedDateIndex) ? DateTime.MinValue : dr.GetDateTime(editedDateIndex));

                        do
                        {
                            // Discount and CurrencyValue are read with GetDouble and converted, so
                            // those two columns must come back as a floating type; a discount of
                            // 12.5, for example, becomes 12.5m. The prices and VAT amounts are
                            // read directly with GetDecimal.
                            var op = new Operation
                            {
                                ID = dr.GetInt32(idIndex),
                                GoodID = dr.GetInt32(goodIdIndex),
                                AttributeID = dr.GetInt32(attributeIdIndex),
                                Quantity = dr.GetDecimal(quantityIndex),
                                PriceFirstSupplier = dr.GetDecimal(priceFirstSupplierIndex),
                                PriceIn = dr.GetDecimal(priceInIndex),
                                PriceInNotEdit = dr.GetDecimal(priceInNotEditIndex),
                                VatIn = dr.GetDecimal(vatInIndex),
                                PriceOut = dr.GetDecimal(priceOutIndex),
                                PriceOutNotEdit = dr.GetDecimal(pricoutNotEditIndex),
                                VatOut = dr.GetDecimal(vatOutIndex),
                                Discount = Convert.ToDecimal(dr.GetDouble(discountIndex)),
                                Sign = dr.GetInt32(signIndex),
                                CurrencyID = dr.GetInt32(currencyIdIndex),
                                CurrencyValue = Convert.ToDecimal(dr.GetDouble(currencyValueIndex)),
                                Note = dr.GetString(noteIndex),
                                IsShipped = dr.GetBoolean(isShippedIndex),
                                TaxSystem = (dr.IsDBNull(taxSystemIndex) ? 0 : dr.GetInt32(taxSystemIndex)),
                                TaxSystemFixed = true
                            };

                            // VAT groups are resolved for each row from the stored group IDs. Good
                            // is not looked up here, unlike in Get.
                            op.VatInGroup = VAT.Get(dr.GetInt32(vatInGroupIdIndex));
                            op.VatOutGroup = VAT.Get(dr.GetInt32(vatOutGroupIdIndex));

                            doc.Items.Add(op);

                        } while (dr.Read());

                        return doc;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method Document.GetDocument");
                // Lines added before the failing row stay in doc.Items, and header fields already
                // set from the first row are kept.
                return doc;
            }
        }

        /// <summary>
        /// Writes the header fields to the database first and updates this instance only when that
        /// succeeds. On failure the object still shows the old values.
        /// </summary>
        public bool UpdateCommonInfo(int partnerId, int organizationId, int employeeId, string docInNote, DateTime docInDate, string note)
        {
            // The base method takes docInDate before docInNote, the reverse of this method's
            // parameters, so the call swaps their positions to match.
            if (!this.UpdateCommonInfoBase(partnerId, organizationId, employeeId, docInDate, docInNote, note))
            {
                return false;
            }

            // The log entry is written after the database update succeeds but before the in-memory
            // fields change.
            ApplicationLog.Add("Изменены основные данные операции {0} №{1}{2}", OperTypeName, this.Object?.DocPrefix, this.DocNumber);

            // Of these assignments, only Note raises a change notice.
            this.PartnerID = partnerId;
            this.OrganizationID = organizationId;
            this.EmployeeID = employeeId;
            this.DocInNote = docInNote;
            this.DocInDate = docInDate;
            this.Note = note;

            this.EditedUserID = CurrentSettings_v2.ActiveUser.ID;
            this.EditedDateTime = DateTime.Now;

            return true;
        }

        /// <summary>
        /// Writes partner, organization, employee, note, docinnote, docindate and editor to every
        /// operation row of the document, then the partner to its payment rows, all in one
        /// transaction scope. It returns false when no operation row matches or a command throws.
        /// </summary>
        private bool UpdateCommonInfoBase(int partnerId, int organizationId, int employeeId, DateTime docInDate, string docInNote, string note)
        {
            try
            {
                string sql = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // DocInDate and DocInNote are bound below and written with the other fields.
                    sql = "UPDATE operations SET partnerid = :PartnerID, employeeid = :EmployeeID, organizationid = :OrganizationID, note = :Note, docinnote = :DocInNote, docindate = :DocInDate, editeduserid = :EditedUserID, editeddatetime = NOW() WHERE docnumber = :DocNumber AND docprefix = :DocPrefix AND opertype = :OperType AND machinename = :MachineName";
                }
                else
                {
                    sql = "UPDATE [Operations] SET [PartnerID] = @PartnerID, [EmployeeID] = @EmployeeID, [OrganizationID] = @OrganizationID, [Note] = @Note, [DocInNote] = @DocInNote, [DocInDate] = @DocInDate, [EditedUserID] = @EditedUserID, [EditedDateTime] = GETDATE() WHERE [DocNumber] = @DocNumber AND [DocPrefix] = @DocPrefix AND [OperType] = @OperType AND [MachineName] = @MachineName";
                }

                using (var ts = TransactionBuilder.CreateReadUncommitted())
                {
                    using (var qc = new QueryProvider())
                    {
                        using (var cmd = qc.CreateCommand(sql, CommandType.Text))
                        {
                            cmd.AddParameter("PartnerID", partnerId);
                            cmd.AddParameter("OrganizationID", organizationId);
                            cmd.AddParameter("EmployeeID", employeeId);
                            cmd.AddParameter("Note", note);
                            cmd.AddParameter("DocInDate", docInDate);
                            cmd.AddParameter("DocInNote", docInNote);
                            cmd.AddParameter("EditedUserID", CurrentSettings_v2.ActiveUser.ID);
                            cmd.AddParameter("OperType", (int)this.OperType);
                            cmd.AddParameter("DocNumber", this.DocNumber);
                            // The prefix comes from the object's DocPrefix, not from this
                            // document's DocPrefix field.
                            cmd.AddParameter("DocPrefix", this.Object?.DocPrefix);
                            cmd.AddParameter("MachineName", this.MachineName);

                            // ExecuteNonQuery returns the number of operation rows changed; a
                            // document with five lines gives 5.
                            var result = cmd.ExecuteNonQuery();

                            // If no operation rows match, the method returns early, Complete is
                            // skipped, and nothing is committed.
                            if (result == 0)
                            {
                                return false;
                            }

                            // The payments update reuses the same connection and scope, so it
                            // commits only together with the operations update.
                            if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                            {
                                // The partner update on payments matches the number, prefix, type
                                // and machine name of this document.
                                sql = "UPDATE payments SET partnerid = :PartnerID WHERE docnumber = :DocNumber AND docprefix = :DocPrefix AND opertype = :OperType AND machinename = :MachineName";
                            }
                            else
                            {
                                sql = "UPDATE [Payments] SET [PartnerID] = @PartnerID WHERE [DocNumber] = @DocNumber AND [DocPrefix] = @DocPrefix AND [OperType] = @OperType AND [MachineName] = @MachineName";
                            }

                            using (var cmdp = qc.CreateCommand(sql, CommandType.Text))
                            {
                                cmdp.AddParameter("PartnerID", partnerId);
                                cmdp.AddParameter("OperType", (int)this.OperType);
                                cmdp.AddParameter("DocNumber", this.DocNumber);
                                cmdp.AddParameter("DocPrefix", this.Object?.DocPrefix);
                                cmdp.AddParameter("MachineName", this.MachineName);

                                // The payment row count is not checked, so a document with no
                                // payments still commits and returns true.
                                cmdp.ExecuteNonQuery();

                                ts.Complete();
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method Document.UpdateCommonInfoBase");
                return false;
            }
        }

        /// <summary>
        /// Decides whether the document's status may change. Every refusal logs a warning and
        /// returns false, except a missing transfer counterpart, which returns false silently.
        /// </summary>
        public bool IsCheckChangeStatus()
        {
            // PriceChange is not in StatusType's NotNeedPay list, and its DocSum is 0, so a posted
            // price change with no payments reads as Pay and reaches the later-price-change test.
            // Draft and Reserve price changes skip both tests and return true.
            if (OperType == ECodeOperationType.PriceChange)
            {
                if (StatusType == EDocStatusType.Revoked)
                {
                    AppLogs.MessageLog("Запрещено восстанавливать аннулированный документ переоценки.", ELogStatus.Warning, true);
                    return false;
                }
                // A price change can only change state if no later price change exists for the
                // same object, because undoing it out of order would restore the wrong prices.
                if ((StatusType == EDocStatusType.New || StatusType == EDocStatusType.Pay) && Operations.IsExistDocument(CreatedDateTime, Object.ID, true, OperType))
                {
                    AppLogs.MessageLog("Невозможно изменить состояние переоценки. Между датой документа и текущей датой имеются другие документы переоценки.", ELogStatus.Warning, true);
                    return false;
                }
            }
            else
            {
                // Any change of status is refused when an inventory count exists after the
                // document date. For transfers the other object's counts are also checked, so
                // neither stock total goes stale.
                if (StatusType == EDocStatusType.Revoked)
                {
                    // A Revoked document is being brought back here. The inventory test covers
                    // only this object and passes false as the third argument, where the other
                    // tests pass true.
                    if (Operations.IsExistDocument(CreatedDateTime, Object.ID, false, ECodeOperationType.Inventory))
                    {
                        AppLogs.MessageLog(Lang.НевозможноИзменитьСостояниеДокументаМеждуДатойДокументаИТекущейДатойИмеютсяСформированныеПереучёты, ELogStatus.Warning, true);
                        return false;
                    }
                }
                else
                {
                    // A document that is not Revoked, Draft and Reserve included, goes through
                    // these tests. For transfers, the other object is checked first and then this
                    // one.
                    if (OperType == ECodeOperationType.Transfer || OperType == ECodeOperationType.TransferIn)
                    {
                        var objectTransfer = Operations.GetObjectTransfer(OperType, Object.ID, DocNumber, DocPrefix);
                        // If the other side of the transfer cannot be found, the request is
                        // refused without a message.
                        if (null == objectTransfer)
                        {
                            return false;
                        }
                        if (Operations.IsExistDocument(CreatedDateTime, objectTransfer.ID, true, ECodeOperationType.Inventory))
                        {
                            AppLogs.MessageLog(string.Format(Lang.НевозможноИзменитьСостояниеДокументаМеждуДатойДокументаИТекущейДатойИмеютсяСформированныеПереучётыНаОбъекте0, objectTransfer.DisplayName), ELogStatus.Warning, true);
                            return false;
                        }
                        
                    }
                    if (Operations.IsExistDocument(CreatedDateTime, Object.ID, true, ECodeOperationType.Inventory))
                    {
                        AppLogs.MessageLog(Lang.НевозможноИзменитьСостояниеДокументаМеждуДатойДокументаИТекущейДатойИмеютсяСформированныеПереучёты, ELogStatus.Warning, true);
                        return false;
                    }
                }
            }
            // Reached when no test refused. For price changes this includes every Draft and
            // Reserve document, to which neither test applies.
            return true;
        }

        /// <summary>
        /// Подтвердить/отменить документ
        /// </summary>
        /// <returns>
        /// true: если документы успешно сохранены
        /// false: если проведение завершилось с ошибкой
        /// </returns>
        public bool RevokeRestoreDoc(EDocStatusType docType = EDocStatusType.New)
        {
            // The outer scope joins the status update and the price-change undo, so a failed undo
            // returns before Complete and the status change rolls back with it.
            using (var ts = TransactionBuilder.CreateReadUncommitted())
            {
                // A failed status update returns before Complete, so the outer scope does not
                // commit.
                if (!this.RevokeRestoreBase(docType))
                {
                    return false;
                }

                // Only revoking (the default New) undoes the price changes. Restoring leaves
                // prices as they are.
                if (docType == EDocStatusType.New)
                {
                    // OperationPriceChange.Undo receives this document after its rows already
                    // carry status 0 inside the same scope.
                    if (!OperationPriceChange.Undo(this))
                    {
                        return false;
                    }
                }

                ts.Complete();
                return true;
            }
        }

        /// <summary>
        /// Sets the status of every operation row of the document and the sign of its payments,
        /// matching rows by number, prefix, type list and machine name. It returns false only when
        /// a command throws, not when no row matches.
        /// </summary>
        private bool RevokeRestoreBase(EDocStatusType docType)
        {
            // Defaults for revoking. Both stay 0 unless the document is being restored.
            int status = 0;
            int signPay = 0;
            // A price change with no object (Object.ID is 0) is stored under the prefix "101"
            // rather than the document's own prefix, so the status and payment updates below have
            // to match on that value.
            var docPrefix = (OperType == ECodeOperationType.PriceChange && Object.ID == 0 ? 101.ToString() : DocPrefix);
            // Transfer and TransferIn rows belong to one document, so both types (7 and 8) change
            // together. The value is built from the enum and never from user text, which is why it
            // can be concatenated into the SQL.
            var operType = (OperType == ECodeOperationType.Transfer || OperType == ECodeOperationType.TransferIn ? "7,8" : ((int)OperType).ToString());

            // Revoking (New) sets status 0 and payment sign 0, which takes the payments out of
            // every SUM(paysum * sign). Restoring sets status 1 and the sign that GetSign.SignPay
            // gives for this operation type.
            if (docType != EDocStatusType.New)
            {
                // Any docType other than New, Draft and Reserve included, is treated as a restore
                // and writes status 1, never 2 or 3.
                status = 1;
                signPay = GetSign.SignPay((int)OperType);
            }

            try
            {
                string sql = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The operations update has no object filter, so for a transfer both sides are
                    // updated whatever object they belong to.
                    sql = "UPDATE operations SET status = :Status WHERE docnumber = :DocNumber AND docprefix = :DocPrefix AND opertype IN (" + operType + ") AND machinename = :MachineName";
                }
                else
                {
                    sql = "UPDATE [Operations] SET [Status] = @Status WHERE [DocNumber] = @DocNumber AND [DocPrefix] = @DocPrefix AND [OperType] IN (" + operType + ") AND [MachineName] = @MachineName";
                }

                using (var ts = TransactionBuilder.CreateReadUncommitted())
                {
                    using (var qp = new QueryProvider())
                    {
                        using (var cmd = qp.CreateCommand(sql, CommandType.Text))
                        {
                            cmd.AddParameter("DocNumber", this.DocNumber);
                            cmd.AddParameter("DocPrefix", docPrefix);
                            // The status update binds ObjectID but its SQL does not use it. The
                            // payments update below does filter on it.
                            cmd.AddParameter("ObjectID", this.Object.ID);
                            cmd.AddParameter("Status", status);
                            cmd.AddParameter("MachineName", MachineName);

                            cmd.ExecuteNonQuery();

                            if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                            {
                                // The payments update also filters on this document's object, so
                                // for a transfer only the payments recorded under Object.ID change
                                // sign.
                                sql = "UPDATE payments SET sign = :SignPay WHERE docnumber = :DocNumber AND docprefix = :DocPrefix AND objectid = :ObjectID AND opertype IN (" + operType + ") AND machinename = :MachineName";
                            }
                            else
                            {
                                sql = "UPDATE [Payments] SET [Sign]=@SignPay WHERE [DocNumber]=@DocNumber AND [DocPrefix]=@DocPrefix AND [ObjectID]=@ObjectID AND [OperType] IN (" + operType + ") AND [MachineName]=@MachineName";
                            }

                            using (var cmdp = qp.CreateCommand(sql, CommandType.Text))
                            {
                                cmdp.AddParameter("DocNumber", this.DocNumber);
                                cmdp.AddParameter("DocPrefix", docPrefix);
                                cmdp.AddParameter("ObjectID", this.Object.ID);
                                cmdp.AddParameter("Status", status);
                                cmdp.AddParameter("MachineName", MachineName);
                                cmdp.AddParameter("SignPay", signPay);

                                cmdp.ExecuteNonQuery();
                                // Complete runs only after both updates, so this scope commits
                                // neither when either one throws.
                                ts.Complete();
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method Document.RevokeRestoreDoc");
                return false;
            }
        }

        /// <summary>
        /// Deletes every operation row and payment row of the document, matched by number, this
        /// document's own DocPrefix, the type list and machine name. Unlike RevokeRestoreBase, it
        /// does not substitute the 101 prefix for price changes and does not filter payments by
        /// object. It returns false only when a command throws.
        /// </summary>
        private bool RemoveBase()
        {
            try
            {
                string docPrefix = DocPrefix;
                // Transfers delete both types 7 and 8, so removing either side removes the whole
                // transfer.
                string operType = (OperType == ECodeOperationType.Transfer || OperType == ECodeOperationType.TransferIn ? "7,8" : ((int)OperType).ToString());

                string sql = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = "DELETE FROM operations WHERE docnumber = :DocNumber AND docprefix = :DocPrefix AND opertype IN (" + operType + ") AND machinename = :MachineName";
                }
                else
                {
                    sql = "DELETE FROM [Operations] WHERE [DocNumber] = @DocNumber AND [DocPrefix] = @DocPrefix AND [OperType] IN (" + operType + ") AND [MachineName] = @MachineName";
                }

                // The deletes from operations and from payments are committed together or not at
                // all.
                using (var ts = TransactionBuilder.CreateReadUncommitted())
                {
                    using (var qp = new QueryProvider())
                    {
                        using (var cmd = qp.CreateCommand(sql, CommandType.Text))
                        {
                            cmd.AddParameter("DocPrefix", docPrefix);
                            cmd.AddParameter("DocNumber", this.DocNumber);
                            cmd.AddParameter("MachineName", MachineName);
                            cmd.ExecuteNonQuery();

                            if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                            {
                                // Payments are deleted by number, prefix, type and machine.
                                sql = "DELETE FROM payments WHERE docnumber = :DocNumber AND docprefix = :DocPrefix AND opertype IN (" + operType + ") AND machinename = :MachineName";
                            }
                            else
                            {
                                sql = "DELETE FROM [Payments] WHERE [DocNumber] = @DocNumber AND [DocPrefix] = @DocPrefix AND [OperType] IN (" + operType + ") AND [MachineName] = @MachineName";
                            }

                            using (var cm = qp.CreateCommand(sql, CommandType.Text))
                            {
                                cm.AddParameter("DocPrefix", docPrefix);
                                cm.AddParameter("DocNumber", this.DocNumber);
                                cm.AddParameter("MachineName", MachineName);
                                cm.ExecuteNonQuery();

                                ts.Complete();
                                return true;
                            }                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as false. Without Complete, the scope does
                // not commit a delete that has already run.
                AppLogs.MessageLog(ex, "Method [Document.Remove]");
                return false;
            }
        }
    }
}
