/*
 * Keeps a ledger of alcohol movements for each storage object, good and FormB lot. Each row stores
 * a quantity and a sign, and a lot's balance is the sum of quantity times sign. The static entry
 * points read per-lot balances through the private query methods, then walk the lots and insert
 * new rows through Add and InsertBase until the requested quantity is covered. Outgoing movements
 * consume lots oldest first, and client refunds go back to the newest sale lots first. Transfers
 * write a paired outgoing and incoming row. Every database method logs exceptions and reports
 * failure as false.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// One ledger row. Instances also serve as query filters and as carriers that are changed and
    /// inserted again several times.
    /// </summary>
    public class OperationAlcohol
    {
        /// <summary>
        /// Defaults to the time the object is built. The allocation code overwrites it with
        /// DateTime.Now before each insert.
        /// </summary>
        public DateTime CreatedDateTime { get; set; } = DateTime.Now;
        /// <summary>
        /// InsertBase sets this to the key the database returns, so reusing an instance for another
        /// Add overwrites it.
        /// </summary>
        public int ID { get; set; }
        public ECodeOperationType OperType { get; set; }
        public int ObjectID { get; set; }
        public int DocEditID { get; set; }
        public int GoodID { get; set; }
        public string FormB { get; set; }
        public decimal Quantity { get; set; }
        /// <summary>
        /// Stored as its integer value and multiplied with Quantity in every balance query. The
        /// sign, not the quantity, carries the direction.
        /// </summary>
        public ESign Sign { get; set; }
        public bool Status { get; set; }

        /// <summary>
        /// Builds a throwaway instance that holds only the good and object as filters, then fills
        /// the list with every lot whose net balance is positive, oldest first. The out list is
        /// created before the query, so it is never null even when false is returned.
        /// </summary>
        public static bool GetQuantities(out List<OperationAlcohol> alco, int goodId, int objectId)
        {
            alco = new List<OperationAlcohol>();
            return new OperationAlcohol { GoodID = goodId, ObjectID = objectId }.GetQuantitiesBase(alco);
        }

        /// <summary>
        /// Works like GetQuantities but reads sale lots newest first. The query uses only GoodID
        /// and ObjectID from the filter instance and applies its own type list.
        /// </summary>
        public static bool GetSaleQuantities(out List<OperationAlcohol> alco, int goodId, int objectId)
        {
            alco = new List<OperationAlcohol>();
            return new OperationAlcohol { OperType = ECodeOperationType.Sale, Sign = ESign.Minus, GoodID = goodId, ObjectID = objectId }.GetSaleQuantitiesBase(alco);
        }

        public bool Add()
        {
            return InsertBase();
        }

        /// <summary>
        /// Puts into remainder the net balance of one FormB lot for a good at an object, across all
        /// operation types. Remainder stays 0 when the query fails, so use the return value to tell
        /// a failure from an empty lot.
        /// </summary>
        public static bool TryGetFormBRemainder(string formB, int goodId, int objectId, out decimal remainder)
        {
            remainder = 0;

            try
            {
                string sql = string.Empty;

                // COALESCE and ISNULL turn the NULL that SUM returns over no rows into 0.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql = "SELECT COALESCE(SUM(quantity * sign), 0) FROM operationsalcohol WHERE formb = :FormB AND goodid = :GoodID AND objectid = :ObjectID";
                else
                    sql = "SELECT ISNULL(SUM([Quantity] * [Sign]), 0) FROM [OperationsAlcohol] WHERE [FormB] = @FormB AND [GoodID] = @GoodID AND [ObjectID] = @ObjectID";

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("FormB", formB);
                        cmd.AddParameter("GoodID", goodId);
                        cmd.AddParameter("ObjectID", objectId);

                        remainder = ConvertString.ToDecimal(cmd.ExecuteScalar());

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [OperationAlcohol.TryGetFormBRemainder]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Reports whether at least one WriteOff row exists for the given edit document, lot, good
        /// and object. Exists stays false if the query fails.
        /// </summary>
        public static bool TryExistsWriteOff(int docEditId, string formB, int goodId, int objectId, out bool exists)
        {
            exists = false;

            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql = "SELECT COUNT(id) FROM operationsalcohol WHERE doceditid = :DocEditID AND formb = :FormB AND goodid = :GoodID AND objectid = :ObjectID AND opertype = :OperType";
                else
                    sql = "SELECT COUNT([ID]) FROM [OperationsAlcohol] WHERE [DocEditID] = @DocEditID AND [FormB] = @FormB AND [GoodID] = @GoodID AND [ObjectID] = @ObjectID AND [OperType] = @OperType";

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("DocEditID", docEditId);
                        cmd.AddParameter("FormB", formB);
                        cmd.AddParameter("GoodID", goodId);
                        cmd.AddParameter("ObjectID", objectId);
                        cmd.AddParameter("OperType", (int)ECodeOperationType.WriteOff);

                        exists = ConvertString.ToInt(cmd.ExecuteScalar()) > 0;

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [OperationAlcohol.TryExistsWriteOff]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Records the ledger rows for one operation line, splitting op.Quantity across lots. Each
        /// lot row read from the database is reused as the insert: its fields are overwritten and
        /// Add is called, which also replaces its ID.
        /// </summary>
        public static void UpdateAlcoholQuantity(OperationData opData, Operation op)
        {
            // Отслеживаем алкоголь только для России
            if (CurrentSettings_v2.Country != (int)COUNTRY.Россия)
                return;

            // Проверить соответствует ли товар пиву
            if (op.Good.Property.GoodSubType != EGoodSubType.Beer)
                return;

            // This is the quantity still to distribute. If every lot is used up before it reaches
            // 0, the loop ends and the rest is not recorded.
            var quantity = op.Quantity;

            List<OperationAlcohol> alco;

            switch (opData.OperType)
            {
                // Sale, waste and write-off consume lots oldest first. Example with lots of 5 and
                // 3 and a quantity of 7: the first lot is below 7, so a row of 5 is written and 2
                // remains. The second lot covers 2, so a row of 2 is written and the method
                // returns.
                case ECodeOperationType.Sale:
                case ECodeOperationType.Waste:
                case ECodeOperationType.WriteOff:

                    if (!GetQuantities(out alco, op.Good.ID, opData.Object.ID))
                        return;

                    foreach (var item in alco)
                    {
                        // Quantity only drops while it stays above the lot just taken, so it never
                        // reaches 0 inside the loop. This check only stops a zero starting
                        // quantity from writing a zero row for the first lot.
                        if (quantity == 0)
                            return;

                        item.Sign = ESign.Minus;
                        item.OperType = opData.OperType;
                        item.CreatedDateTime = DateTime.Now;

                        // A lot holding at least the remainder takes just the remainder and ends
                        // the allocation. A smaller lot is written in full and the loop moves on.
                        if (item.Quantity >= quantity)
                        {
                            item.Quantity = quantity;

                            item.Add();

                            return;
                        }

                        quantity -= item.Quantity;

                        item.Add();
                    }
                    break;

                // Writes two rows per lot: an outgoing Transfer row at the source object and an
                // incoming TransferIn row at opData.ObjectTransfer, both with the same quantity
                // and FormB.
                case ECodeOperationType.Transfer:

                    if (!GetQuantities(out alco, op.Good.ID, opData.Object.ID))
                        return;

                    foreach (var item in alco)
                    {
                        if (quantity == 0)
                            return;

                        item.CreatedDateTime = DateTime.Now;

                        if (item.Quantity >= quantity)
                        {
                            item.Quantity = quantity;

                            // Записываем списание из хранилища
                            item.Sign = ESign.Minus;
                            item.OperType = ECodeOperationType.Transfer;
                            item.ObjectID = opData.Object.ID;

                            // The next Add reuses the same instance, so the ID set here is
                            // replaced by the incoming row's ID.
                            item.Add();

                            // Записываем приход в хранилище
                            item.Quantity = quantity;
                            item.Sign = ESign.Plus;
                            item.OperType = ECodeOperationType.TransferIn;
                            item.ObjectID = opData.ObjectTransfer.ID;
                            item.Add();

                            return;
                        }

                        // Subtracted first because item.Quantity still holds the whole lot, and
                        // both rows below record that full amount.
                        quantity -= item.Quantity;

                        // Записываем списание из хранилища
                        item.Sign = ESign.Minus;
                        item.OperType = ECodeOperationType.Transfer;
                        item.ObjectID = opData.Object.ID;
                        item.Add();

                        // Записываем приход в хранилище
                        item.Sign = ESign.Plus;
                        item.OperType = ECodeOperationType.TransferIn;
                        item.ObjectID = opData.ObjectTransfer.ID;
                        item.Add();
                    }
                    break;

                // A client refund adds back to the most recent sale lots with a Plus sign.
                // GetSaleQuantities reads them newest first, at most 100, and each lot is capped
                // by its own sold quantity.
                case ECodeOperationType.RefundClient:

                    if (!GetSaleQuantities(out alco, op.Good.ID, opData.Object.ID))
                        return;

                    foreach (var item in alco)
                    {
                        if (quantity == 0)
                            return;

                        item.Sign = ESign.Plus;
                        item.OperType = opData.OperType;
                        item.CreatedDateTime = DateTime.Now;

                        if (item.Quantity >= quantity)
                        {
                            item.Quantity = quantity;

                            item.Add();

                            return;
                        }

                        quantity -= item.Quantity;

                        item.Add();
                    }
                    break;
            }
        }

        /// <summary>
        /// Consumes lots oldest first as BeerTapOn rows, like the sale branch, but without the beer
        /// subtype check. The outs report the FormB and ID of the last row written. They stay empty
        /// and 0 outside Russia, on a failed read or when there are no lots, and if the lots run
        /// out they describe the last lot consumed.
        /// </summary>
        public static void UpdateAlcoholQuantityBeerTap(decimal quantity, Good_v3 good, Object_v3 object_v3, out string formB, out int ID)
        {
            formB = string.Empty;
            ID = 0;

            // Отслеживаем алкоголь только для России
            if (CurrentSettings_v2.Country != (int)COUNTRY.Россия)
                return;

            if (!GetQuantities(out var alco, good.ID, object_v3.ID))
                return;

            foreach (var item in alco)
            {
                if (quantity == 0)
                    return;

                item.Sign = ESign.Minus;
                item.OperType = ECodeOperationType.BeerTapOn;
                item.CreatedDateTime = DateTime.Now;

                if (item.Quantity >= quantity)
                {
                    item.Quantity = quantity;

                    item.Add();

                    formB = item.FormB;
                    ID = item.ID;

                    return;
                }

                // Set before Add so the lot is still reported if the loop later runs out of lots.
                formB = item.FormB;

                quantity -= item.Quantity;

                item.Add();

                ID = item.ID;
            }
        }

        /// <summary>
        /// Lists the absolute net quantity of each lot over operation types 2 and 34 for the
        /// filter's object and good. Lots are ordered newest first by their earliest row, with at
        /// most 100 returned, and HAVING drops lots that net to zero.
        /// </summary>
        private bool GetSaleQuantitiesBase(List<OperationAlcohol> alco)
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql = "SELECT objectid, goodid, ABS(SUM(quantity * sign)) AS quantity, formb, MIN(createddatetime) AS createddatetime FROM operationsalcohol WHERE opertype IN (2,34) AND objectid = :ObjectID AND goodid = :GoodID GROUP BY objectid, goodid, formb HAVING ABS(SUM(quantity * sign)) > 0 ORDER BY MIN(createddatetime) DESC LIMIT 100";
                else
                    sql = "SELECT TOP 100 [ObjectID], [GoodID], ABS(SUM([Quantity] * [Sign])) [Quantity], [FormB], MIN([CreatedDateTime]) AS [CreatedDateTime] FROM [OperationsAlcohol] WHERE [OperType] IN (2,34) AND [ObjectID] = @ObjectID AND [GoodID] = @GoodID GROUP BY [ObjectID], [GoodID], [FormB] HAVING ABS(SUM([Quantity] * [Sign])) > 0 ORDER BY MIN([CreatedDateTime]) DESC";

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("ObjectID", ObjectID);
                        cmd.AddParameter("GoodID", GoodID);

                        IDataReader reader = cmd.ExecuteReader();

                        // With no rows the list stays empty and the call still counts as a
                        // success.
                        if (!reader.Read())
                            return true;

                        // Column ordinals are looked up once after the first Read and reused for
                        // every row. This relies on the SELECT aliases matching these names.
                        var objectIdIndex = reader.GetOrdinal("ObjectID");
                        var goodIdIndex = reader.GetOrdinal("GoodID");
                        var quantityIndex = reader.GetOrdinal("Quantity");
                        var formBIndex = reader.GetOrdinal("FormB");
                        var createdDateTimeIndex = reader.GetOrdinal("CreatedDateTime");

                        // A do-while is used because the first row was already read above.
                        do
                        {
                            OperationAlcohol item = new OperationAlcohol
                            {
                                ObjectID = reader.GetInt32(objectIdIndex),
                                GoodID = reader.GetInt32(goodIdIndex),
                                Quantity = reader.GetDecimal(quantityIndex),
                                FormB = reader.GetString(formBIndex),
                                CreatedDateTime = reader.GetDateTime(createdDateTimeIndex)
                            };

                            alco.Add(item);
                        }
                        while (reader.Read());

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [OperationAlcohol.GetSaleQuantitiesBase]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Lists every lot of the filter's object and good with a positive net balance across all
        /// operation types. Lots are ordered by their earliest row, so allocation consumes the
        /// oldest lot first, and lots at or below zero are left out.
        /// </summary>
        private bool GetQuantitiesBase(List<OperationAlcohol> alco)
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql = "SELECT objectid, goodid, SUM(quantity * sign) AS quantity, formb, MIN(createddatetime) AS createddatetime FROM operationsalcohol WHERE objectid = :ObjectID AND goodid = :GoodID GROUP BY objectid, goodid, formb HAVING SUM(quantity * sign) > 0 ORDER BY MIN(createddatetime)";
                else
                    sql = "SELECT [ObjectID], [GoodID], SUM([Quantity] * [Sign]) AS [Quantity], [FormB], MIN([CreatedDateTime]) AS [CreatedDateTime] FROM [OperationsAlcohol] WHERE [ObjectID] = @ObjectID AND [GoodID] = @GoodID GROUP BY [ObjectID], [GoodID], [FormB] HAVING SUM([Quantity] * [Sign]) > 0 ORDER BY MIN([CreatedDateTime])";

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("ObjectID", ObjectID);
                        cmd.AddParameter("GoodID", GoodID);

                        IDataReader reader = cmd.ExecuteReader();

                        if (!reader.Read())
                            return true;

                        var objectIdIndex = reader.GetOrdinal("ObjectID");
                        var goodIdIndex = reader.GetOrdinal("GoodID");
                        var quantityIndex = reader.GetOrdinal("Quantity");
                        var formBIndex = reader.GetOrdinal("FormB");
                        var createdDateTimeIndex = reader.GetOrdinal("CreatedDateTime");

                        // A do-while is used because the first row was already consumed by the
                        // Read check above.
                        do
                        {
                            OperationAlcohol item = new OperationAlcohol
                            {
                                ObjectID = reader.GetInt32(objectIdIndex),
                                GoodID = reader.GetInt32(goodIdIndex),
                                Quantity = reader.GetDecimal(quantityIndex),
                                FormB = reader.GetString(formBIndex),
                                CreatedDateTime = reader.GetDateTime(createdDateTimeIndex)
                            };

                            alco.Add(item);
                        }
                        while (reader.Read());

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [OperationAlcohol.GetQuantitiesBase]", ELogStatus.Information, false);
                return false;
            }
        }

        /// <summary>
        /// Inserts this instance as a new row and stores the database-generated key in ID.
        /// PostgreSQL returns the key through RETURNING and SQL Server through SCOPE_IDENTITY in
        /// the same batch. Success means the key is positive.
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql = "INSERT INTO operationsalcohol (opertype, objectid, doceditid, goodid, formb, quantity, sign, createddatetime, status) VALUES (:OperType, :ObjectID, :DocEditID, :GoodID, :FormB, :Quantity, :Sign, :CreatedDateTime, :Status) RETURNING id";
                else
                    sql = "INSERT INTO [OperationsAlcohol] ([OperType], [ObjectID], [DocEditID], [GoodID], [FormB], [Quantity], [Sign], [CreatedDateTime], [Status]) VALUES (@OperType, @ObjectID, @DocEditID, @GoodID, @FormB, @Quantity, @Sign, @CreatedDateTime, @Status) SELECT SCOPE_IDENTITY()";

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text))
                    {
                        cmd.AddParameter("OperType", (int)OperType);
                        cmd.AddParameter("ObjectID", ObjectID);
                        cmd.AddParameter("DocEditID", DocEditID);
                        cmd.AddParameter("GoodID", GoodID);
                        cmd.AddParameter("FormB", FormB);
                        cmd.AddParameter("Quantity", Quantity);
                        cmd.AddParameter("Sign", (int)Sign);
                        cmd.AddParameter("CreatedDateTime", CreatedDateTime);
                        // Status is passed as a bool. Rows built by the allocation code keep the
                        // default false, and their DocEditID stays 0 because the lot queries never
                        // set it.
                        cmd.AddParameter("Status", Status);

                        int result = ConvertString.ToInt(cmd.ExecuteScalar());

                        ID = result;

                        return result > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [OperationAlcohol.InsertBase]", ELogStatus.Information, false);
                return false;
            }
        }
    }
}
