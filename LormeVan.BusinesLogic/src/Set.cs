/*
 * Manages product bundles. Each set row points to a good and an object, owns its rows in
 * setcomponents, and carries a stock quantity. GetAll rebuilds the shared TeltaRexData.Sets list
 * for one object. Add writes the set, its components and a cutting operation inside one
 * transaction, and only afterwards adds the set to that list. UpdateQuantity writes a new stock
 * level, or deletes the set once stock reaches zero. In Add, UpdateQuantity and Remove the cached
 * list changes only after the database step succeeds, whereas GetAll clears the list first and
 * refills it row by row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// A product bundle built from components, kept both in the database and in the TeltaRexData.Sets
    /// cache.
    /// </summary>
    public class Set
    {
        public int ID { get; set; }
        public int DocNumber { get; set; }
        public Object_v3 Object { get; set; }
        public decimal InStock { get; set; }
        public Good_v3 Good { get; set; }
        public string Name { get; set; } = string.Empty;
        public decimal PriceOut { get; set; }
        public string Note { get; set; } = string.Empty;
        /// <summary>
        /// Filled by GetAllBase from joined rows, or by the caller before Add. Each Quantity is per
        /// single set, since PreparingOperation multiplies it by InStock.
        /// </summary>
        public List<SetComponent> Components { get; set; } = new List<SetComponent>();

        /// <summary>
        /// Returns false only when loading throws. An object with no sets still returns true and
        /// leaves the cache empty.
        /// </summary>
        public static bool GetAll(int objectId)
        {
            return GetAllBase(objectId);
        }

        /// <summary>
        /// Good and Object must be assigned, because both are dereferenced here. A blank Name falls
        /// back to the good's display name. DocNumber comes from Operations.MaxDocNumber for this
        /// object's cutting operations.
        /// </summary>
        public bool Add()
        {
            Name = string.IsNullOrWhiteSpace(Name) ? Good.DisplayName : Name;
            DocNumber = Operations.MaxDocNumber(Object.ID, (int)ECodeOperationType.Cutting);

            // Any early return skips Complete, so the scope ends uncompleted and the set,
            // component and operation writes are not committed.
            using (var transaction = TransactionBuilder.CreateReadUncommitted())
            {
                // InsertBase assigns ID. That ID has to exist before components are stamped with
                // it and before PreparingOperation puts it into the note.
                if (!InsertBase()) { return false; }
                foreach (var component in Components)
                {
                    component.SetID = ID;
                    if (!component.Add()) { return false; }
                }
                if (!PreparingOperation()) { return false; }
                transaction.Complete();
            }

            // The log entry and the cache entry come only after Complete, so a failed Add leaves
            // TeltaRexData.Sets unchanged.
            ApplicationLog.Add($"Создан набор [{Name} (ID:{ID})] в количестве [{InStock}] к товару [{Good.DisplayName} ({Good.ID})]");
            TeltaRexData.Sets.Add(this);
            return true;
        }

        /// <summary>
        /// Stock of zero or less deletes the set instead of updating it. For example, InStock = 0
        /// goes to Remove, while InStock = 2.5 is written and copied onto the cached entry with the
        /// same ID, which may be a different instance from this one.
        /// </summary>
        public bool UpdateQuantity()
        {
            if (InStock <= 0)
            {
                return Remove();
            }

            if (!UpdateQuantityBase()) { return false; }
            var item = TeltaRexData.Sets.FirstOrDefault(s => s.ID == ID);
            if (item != null)
            {
                item.InStock = InStock;
            }

            return true;
        }

        /// <summary>
        /// Deletes the database row first and the cached entry second. Returns false if the delete
        /// throws, and also when no cached set has this ID, even though the row is already gone by
        /// then.
        /// </summary>
        private bool Remove()
        {
            if(!RemoveBase()) { return false; }
            ApplicationLog.Add($"Автоматическое удаление закончившегося набора [{Name}(ID:{ID})]");
            var item = TeltaRexData.Sets.FirstOrDefault(s => s.ID == ID);
            if(item == null) { return false; }
            return TeltaRexData.Sets.Remove(item);
        }

        /// <summary>
        /// Records the assembly as a cutting operation under DocNumber: first one row for the set
        /// itself, flagged true, then one row per component, flagged false. Component quantities
        /// scale with the number of sets built, so a component needed 2 per set with InStock 3
        /// gives a row of 6. The set row takes its buying price from the good and its selling price
        /// from the set; component rows take both prices from the component's good.
        /// </summary>
        private bool PreparingOperation()
        {
            var operData = new OperationData()
            {
                TypeOperation = (int)ECodeOperationType.Cutting,
                DocPrefix = Object.DocPrefix,
                Object = Object,
                Partner = new Partner_v3(),
                CurrentDocDate = DateTime.Now,
                CurrentDoc = DocNumber,
                BaseDocNumber = DocNumber,
                BaseOperType = 224
            };

            var note = $"Сборка набора №{ID}";
            var op = new OperationHelper()
                .WithParentDoc(224, operData.Object.DocPrefix, DocNumber)
                .Init(ECodeOperationType.Cutting, operData, DocNumber);

            var newOperation = new Operation()
            {
                Good = Good,
                PriceIn = Good.PriceIn,
                PriceOut = PriceOut,
                Quantity = InStock,
            };
            op.AddRowCutting(newOperation, note, true);

            foreach(var component in Components)
            {
                newOperation = new Operation()
                {
                    Good = component.Good,
                    Quantity = component.Quantity * InStock,
                    PriceIn = component.Good.PriceIn,
                    PriceOut = component.Good.PriceOut,
                };
                op.AddRowCutting(newOperation, note, false);
            }

            // This result decides whether Add completes the transaction.
            return op.Save();
        }

        #region MSSQL

        /// <summary>
        /// Clears the cache, then walks the joined set/component rows. The first row seen for a set
        /// ID creates that Set, and every row, including the first one, adds one component to it.
        /// Only sets with at least one component row come back from the join. All loaded sets share
        /// the Object instance found in TeltaRexData.Objects, which is null when that object is not
        /// cached.
        /// </summary>
        private static bool GetAllBase(int objectId)
        {
            try
            {
                TeltaRexData.Sets.Clear();

                var query = string.Empty;
                if(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "SELECT s.id, s.docnumber, s.objectid, s.instock, s.name, s.goodid, s.priceout, sc.goodid AS componentid, sc.quantity, s.note " +
                        "FROM sets s, setcomponents sc " +
                        "WHERE s.id = sc.setid AND s.objectid = :ObjectID";
                }
                else
                {
                    query = "SELECT S.[ID], S.[DocNumber], S.[ObjectID], S.[InStock], S.[Name], S.[GoodID], S.[PriceOut], SC.[GoodID] AS [ComponentID], SC.[Quantity], S.[Note] " +
                        "FROM [Sets] S, [SetComponents] SC " +
                        "WHERE S.[ID] = SC.[SetID] AND S.[ObjectID] = @ObjectID";
                }

                using (var qProvider = new QueryProvider())
                using (var cmd = qProvider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("ObjectID", objectId);
                    var reader = cmd.ExecuteReader();
                    // No rows means this object has no sets with components. The cache stays empty
                    // and the call still succeeds.
                    if (!reader.Read()) { return true; }
                    var ordID = reader.GetOrdinal("ID");
                    var ordDocNumber = reader.GetOrdinal("DocNumber");
                    var ordName = reader.GetOrdinal("Name");
                    var ordGoodID = reader.GetOrdinal("GoodID");
                    var ordPriceOut = reader.GetOrdinal("PriceOut");
                    var item = TeltaRexData.Objects.FirstOrDefault(o => o.ID == objectId);
                    var ordInStock = reader.GetOrdinal("InStock");
                    var ordComponentID = reader.GetOrdinal("ComponentID");
                    var ordQuantity = reader.GetOrdinal("Quantity");
                    var ordNote = reader.GetOrdinal("Note");
                    do
                    {
                        // Sets are looked up by ID in the cache, so rows of one set need not
                        // arrive next to each other.
                        var setItem = TeltaRexData.Sets.FirstOrDefault(s => s.ID == reader.GetInt32(ordID));
                        if (setItem == null)
                        {
                            setItem = new Set()
                            {
                                ID = reader.GetInt32(ordID),
                                DocNumber = reader.GetInt32(ordDocNumber),
                                Good = Good_v3.Get(reader.GetInt32(ordGoodID)),
                                PriceOut = reader.GetDecimal(ordPriceOut),
                                Name = reader.GetString(ordName),
                                Object = item,
                                InStock = reader.GetDecimal(ordInStock),
                                Note = reader.IsDBNull(ordNote) ? string.Empty : reader.GetString(ordNote)
                            };

                            TeltaRexData.Sets.Add(setItem);
                        }

                        // Each component's Good comes from Good_v3.Get. DisplayName and PriceOut
                        // are left unset.
                        var component = new SetComponent()
                        {
                            Good = Good_v3.Get(reader.GetInt32(ordComponentID)),
                            Quantity = reader.GetDecimal(ordQuantity),
                            SetID = setItem.ID
                        };

                        setItem.Components.Add(component);
                    }
                    while (reader.Read());
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Set.GetAllBase]");
                return false;
            }
        }

        /// <summary>
        /// Inserts the set row and reads back its generated key in the same command: RETURNING id
        /// on PostgreSQL, SCOPE_IDENTITY() on SQL Server. ID &gt; 0 is the success test that Add
        /// relies on before it writes any components.
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "INSERT INTO sets (docnumber, objectid, instock, name, goodid, priceout, note) " +
                    "VALUES (:DocNumber, :ObjectID, :InStock, :Name, :GoodID, :PriceOut, :Note) RETURNING id";
                }
                else
                {
                    query = "INSERT INTO [Sets] ([DocNumber], [ObjectID], [InStock], [Name], [GoodID], [PriceOut], [Note]) " +
                    "VALUES(@DocNumber, @ObjectID, @InStock, @Name, @GoodID, @PriceOut, @Note) SELECT SCOPE_IDENTITY()";
                }

                using (var qProvider = new QueryProvider())
                using (var cmd = qProvider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("DocNumber", DocNumber);
                    cmd.AddParameter("ObjectID", Object.ID);
                    cmd.AddParameter("InStock", InStock);
                    cmd.AddParameter("Name", Name);
                    cmd.AddParameter("GoodID", Good.ID);
                    cmd.AddParameter("PriceOut", PriceOut);
                    cmd.AddParameter("Note", Note);
                    ID = ConvertString.ToInt(cmd.ExecuteScalar());
                    return ID > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Set.InsertBase]");
                return false;
            }
        }

        /// <summary>
        /// Matches on both ID and ObjectID. Returns true whenever no exception occurs, even when no
        /// row matched, and UpdateQuantity then updates the cache anyway.
        /// </summary>
        private bool UpdateQuantityBase()
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "UPDATE sets SET instock = :InStock WHERE id = :ID AND objectid = :ObjectID";
                }
                else
                {
                    query = "UPDATE [Sets] SET [InStock] = @InStock WHERE [ID] = @ID AND [ObjectID] = @ObjectID";
                }

                using (var qProvider = new QueryProvider())
                using (var cmd = qProvider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("ID", ID);
                    cmd.AddParameter("ObjectID", Object.ID);
                    cmd.AddParameter("InStock", InStock);
                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Set.UpdateQuantityBase]");
                return false;
            }
        }

        /// <summary>
        /// Uses the same key and the same success rule as UpdateQuantityBase: true unless the
        /// command throws, whatever number of rows is deleted.
        /// </summary>
        private bool RemoveBase()
        {
            try
            {
                var query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "DELETE FROM sets WHERE id = :ID AND objectid = :ObjectID";
                }
                else
                {
                    query = "DELETE FROM [Sets] WHERE [ID] = @ID AND [ObjectID] = @ObjectID";
                }

                using (var qProvider = new QueryProvider())
                using (var cmd = qProvider.CreateCommand(query, CommandType.Text))
                {
                    cmd.AddParameter("ID", ID);
                    cmd.AddParameter("ObjectID", Object.ID);
                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Set.RemoveBase]");
                return false;
            }
        }

        #endregion
    }
}
