/*
 * Records one cash-register event as a row in the receipts table, choosing PostgreSQL or SQL
 * Server syntax from CurrentSettings_v2.DatabaseType. A caller builds a Receipt with an amount and
 * a device name, and optionally an object, operation type and document number, then calls one of
 * the action methods. Each action method stamps ReceiptNumber and ReceiptType on the instance and
 * immediately calls InsertBase. Creation time, user and machine are captured when the object is
 * constructed, not when it is saved, so every row inserted from one instance carries the same
 * stamps unless they are reassigned.
 */
using System;
using System.Data;

namespace LormeVan.BusinesLogic
{
    public class Receipt
    {
        public int OperType { get; set; }
        public int DocNumber { get; set; }
        public int ObjectID { get; set; }
        public int ReceiptNumber { get; set; }
        public int ReceiptType { get; set; }
        public string ECR { get; set; }
        public decimal TotalSum { get; set; }
        public DateTime CreatedDate { get; set; } = DateTime.Now;
        /// <summary>
        /// Read from CurrentSettings_v2.ActiveUser when the instance is created, so an active user
        /// has to exist at that moment or construction throws.
        /// </summary>
        public int CreatedUserID { get; set; } = CurrentSettings_v2.ActiveUser.ID;
        public string Note { get; set; } = string.Empty;
        public string MachineName { get; set; } = Environment.MachineName;
        /// <summary>
        /// Nullable, and InsertBase writes null as a database NULL rather than as 0.
        /// </summary>
        public int? PaymentTypeSign { get; set; }

        public Receipt(decimal amount, string deviceName)
        {
            TotalSum = amount;
            ECR = deviceName;
        }

        /// <summary>
        /// A null objectId becomes 0. OperType and DocNumber keep their default 0, which Correct
        /// treats as "not PKO".
        /// </summary>
        public Receipt(int? objectId, decimal amount, string deviceName)
        {
            ObjectID = objectId ?? 0;
            TotalSum = amount;
            ECR = deviceName;
        }

        public Receipt(ECodeOperationType operType, int docNumber, int? objectId, decimal amount, string deviceName)
        {
            OperType = (int)operType;
            DocNumber = docNumber;
            ObjectID = objectId ?? 0;
            TotalSum = amount;
            ECR = deviceName;
        }

        /// <summary>
        /// Unlike the other action methods, this one takes the receipt type from the caller. Like
        /// them, it drops InsertBase's bool, so a failed insert is visible only through the log
        /// that InsertBase writes.
        /// </summary>
        public void Add(int receiptType, int receiptNumber)
        {
            ReceiptType = receiptType;
            ReceiptNumber = receiptNumber;
            InsertBase();
        }

        public void Expense(int receiptNumber = 0)
        {
            ReceiptNumber = receiptNumber;
            ReceiptType = (int)EReceiptType.FiscalExpense;
            InsertBase();
        }

        public void Correct(int receiptNumber = 0)
        {
            ReceiptNumber = receiptNumber;
            // Only OperType PKO yields a sale correction. Every other value, including the 0 left
            // by the two shorter constructors, yields a return correction.
            ReceiptType = OperType == (int)ECodeOperationType.PKO ? (int)EReceiptType.FiscalCorrectSale : (int)EReceiptType.FiscalCorrectReturn;
            InsertBase();
        }

        public void ReportX(int receiptNumber = 0)
        {
            ReceiptNumber = receiptNumber;
            ReceiptType = (int)EReceiptType.ReportX;
            InsertBase();
        }

        public void ReportZ(int receiptNumber = 0)
        {
            ReceiptNumber = receiptNumber;
            ReceiptType = (int)EReceiptType.ReportZ;
            InsertBase();
        }

        public void MoneyIn(int receiptNumber = 0)
        {
            ReceiptNumber = receiptNumber;
            ReceiptType = (int)EReceiptType.MoneyIn;
            InsertBase();
        }

        public void MoneyOut(int receiptNumber = 0)
        {
            ReceiptNumber = receiptNumber;
            ReceiptType = (int)EReceiptType.MoneyOut;
            InsertBase();
        }

        /// <summary>
        /// Inserts the current property values as one row. It returns true when the database
        /// reports at least one affected row, and turns any exception into a logged false.
        /// Parameters are added without a prefix, and one set of parameters serves both query
        /// texts: ':' placeholders on PostgreSQL and '@' on SQL Server.
        /// </summary>
        public bool InsertBase()
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "INSERT INTO receipts " +
                        "(opertype, docnumber, objectid, receiptnumber, " +
                        "receipttype, ecr, totalsum, createddatetime, " +
                        "createduserid, note, machinename, paymenttypesign) " +
                        "VALUES " +
                        "(:OperType, :DocNumber, :ObjectID, :ReceiptNumber, " +
                        ":ReceiptType, :ECR, :TotalSum, :CreatedDate, " +
                        ":CreatedUserID, :Note, :MachineName, :PaymentTypeSign)";
                }
                else
                {
                    query = "INSERT INTO [dbo].[Receipts] " +
                    "([OperType],[DocNumber],[ObjectID],[ReceiptNumber]," +
                    "[ReceiptType],[ECR],[TotalSum],[CreatedDateTime]," +
                    "[CreatedUserID],[Note],[MachineName],[PaymentTypeSign]) VALUES " +
                    "(@OperType, @DocNumber, @ObjectID, @ReceiptNumber, " +
                    "@ReceiptType, @ECR, @TotalSum, @CreatedDate, " +
                    "@CreatedUserID, @Note, @MachineName, @PaymentTypeSign)";
                }

                using (var queryProvider = new QueryProvider())
                using (var cmd = queryProvider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("OperType", OperType);
                    cmd.AddParameter("DocNumber", DocNumber);
                    cmd.AddParameter("ObjectID", ObjectID);
                    cmd.AddParameter("ReceiptNumber", ReceiptNumber);
                    cmd.AddParameter("ReceiptType", ReceiptType);
                    cmd.AddParameter("ECR", ECR);
                    cmd.AddParameter("TotalSum", TotalSum);
                    // The CreatedDate property fills the createddatetime column.
                    cmd.AddParameter("CreatedDate", CreatedDate);
                    cmd.AddParameter("CreatedUserID", CreatedUserID);
                    cmd.AddParameter("Note", Note);
                    cmd.AddParameter("MachineName", MachineName);
                    // Boxing to object lets ?? choose DBNull.Value for a null value, because int?
                    // and DBNull have no common type otherwise.
                    cmd.AddParameter("PaymentTypeSign", (object)PaymentTypeSign ?? DBNull.Value);
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Receipt.InsertBase]");
                return false;
            }
        }
    }
}
