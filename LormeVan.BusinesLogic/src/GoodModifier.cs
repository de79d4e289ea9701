/*
 * Manages goodsmodifiers rows, each linking a good to a modifier good by the pair GoodID and
 * ModifierID, with a quantity and its minimum and maximum. GetAll reloads every row into the
 * shared TeltaRexData.Modifiers list. Add, Update and Remove each run one statement for this
 * instance's pair and leave that list untouched, so it shows their changes only after the next
 * GetAll. Each parameterised statement is chosen by CurrentSettings_v2.DatabaseType: PostgreSQL
 * gets :name parameters, and the other dialect gets bracketed identifiers with @name. Errors are
 * logged through AppLogs and returned as false.
 */
using System;
using System.Data;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Класс модификаторов товара
    /// </summary>
    public class GoodModifier
    {
		/// <summary>
		/// Together with ModifierID, forms the key that Update and Remove use to find the row.
		/// </summary>
		public int GoodID { get; set; }
		
		/// <summary>
		/// Id of the good used as the modifier; DisplayName looks it up through Good_v3.Get.
		/// </summary>
		public int ModifierID { get; set; }
		
		public decimal Quantity { get; set; }
		
		/// <summary>
		/// GetAll reads this column and the others with GetInt32 and GetDecimal, so they must hold
		/// non-null values in every row.
		/// </summary>
		public decimal MinQuantity { get; set; }
		
		public decimal MaxQuantity { get; set; }

        /// <summary>
        /// Looks the modifier good up on every read. On success, the tuple's first element assigns
        /// good.MeasureMain to MeasureMain as a side effect, and Item2 returns good.DisplayName.
        /// When the lookup fails, the result is an empty string and MeasureMain keeps its previous
        /// value.
        /// </summary>
        public string DisplayName => Good_v3.Get(ModifierID, out var good) ? ( MeasureMain = good.MeasureMain, good.DisplayName ).Item2 : string.Empty;

        /// <summary>
        /// Set only as a side effect of reading DisplayName. It stays null until DisplayName has
        /// been read once with a successful lookup.
        /// </summary>
        public string MeasureMain { get; private set; }

        public GoodModifier() { }

        /// <summary>
        /// MinQuantity and MaxQuantity stay at zero with this constructor.
        /// </summary>
        public GoodModifier(int goodId, int modifierId, decimal quantity)
        {
            this.GoodID = goodId;

            this.ModifierID = modifierId;

            this.Quantity = quantity;
        }

        /// <summary>
        /// Получить модификаторы
        /// </summary>
        public static bool GetAll() => new GoodModifier().GetAllBase();

        /// <summary>
        /// Добавить модификатор
        /// </summary>
        public bool Add() => InsertBase();

        /// <summary>
        /// Changes only the three quantities of the row matching GoodID and ModifierID.
        /// </summary>
        public bool Update() => this.UpdateBase();

        public bool Remove() => this.RemoveBase();

        /// <summary>
        /// Replaces the shared TeltaRexData.Modifiers list. An empty table clears it and returns
        /// true; an error part-way through leaves a partly filled list.
        /// </summary>
        private bool GetAllBase()
        {
            // This query needs no dialect branch because it has no parameters and uses unquoted
            // lowercase names.
            var sql = @"SELECT goodid, modifierid, quantity, minquantity, maxquantity FROM goodsmodifiers";

            try
            {
                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql))
                    {
                        var rdr = cmd.ExecuteReader();
                        {
                            if (!rdr.Read())
                            {
                                TeltaRexData.Modifiers.Clear();
                                return true;
                            }

                            // Column names come from nameof on the properties, so renaming GoodID,
                            // ModifierID or a quantity property changes which column is looked up.
                            var goodIDOrdinal       = rdr.GetOrdinal(nameof(GoodID));
                            var modifierIDOrdinal   = rdr.GetOrdinal(nameof(ModifierID));
                            var quantityOrdinal     = rdr.GetOrdinal(nameof(Quantity));
                            var minQuantityOrdinal  = rdr.GetOrdinal(nameof(MinQuantity));
                            var maxQuantityOrdinal  = rdr.GetOrdinal(nameof(MaxQuantity));

                            // For a non-empty result the list is cleared only after the first row
                            // has been read and the ordinals resolved, so a failing query keeps the
                            // previous contents.
                            TeltaRexData.Modifiers.Clear();
                            
                            do
                            {
                                var item = new GoodModifier
                                {
                                    GoodID= rdr.GetInt32(goodIDOrdinal),
                                    ModifierID = rdr.GetInt32(modifierIDOrdinal),
                                    Quantity = rdr.GetDecimal(quantityOrdinal),
                                    MinQuantity = rdr.GetDecimal(minQuantityOrdinal),
                                    MaxQuantity = rdr.GetDecimal(maxQuantityOrdinal)
                                };

                                TeltaRexData.Modifiers.Add(item);
                            }
                            while (rdr.Read());
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GoodModifier.GetAllBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Inserts one row for this instance and returns true when the database reports a row
        /// added. TeltaRexData.Modifiers is not updated.
        /// </summary>
        private bool InsertBase()
        {
            var sql = string.Empty;

            try
            {
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql =   @"INSERT INTO goodsmodifiers (
                                goodid, 
                                modifierid, 
                                quantity, 
                                minquantity,
                                maxquantity) VALUES (
                                :GoodID, 
                                :ModifierID, 
                                :Quantity, 
                                :MinQuantity,
                                :MaxQuantity)";           
                }
                else
                {
                    sql =   @"INSERT INTO [GoodsModifiers] (
                                [GoodID], 
                                [ModifierID], 
                                [Quantity], 
                                [MinQuantity],
                                [MaxQuantity]) VALUES (
                                @GoodID, 
                                @ModifierID,
                                @Quantity,
                                @MinQuantity,
                                @MaxQuantity)";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql))
                    {
                        cmd.AddParameter("GoodID", GoodID);

                        cmd.AddParameter("ModifierID", ModifierID);

                        cmd.AddParameter("Quantity", Quantity);

                        cmd.AddParameter("MinQuantity", MinQuantity);

                        cmd.AddParameter("MaxQuantity", MaxQuantity);

                        return cmd.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GoodModifier.InsertBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Sets Quantity, MinQuantity and MaxQuantity on the row keyed by GoodID and ModifierID.
        /// The affected-row count is ignored, so a pair with no row still yields true; only an
        /// exception yields false.
        /// </summary>
        private bool UpdateBase()
        {
            var sql = string.Empty;

            try
            {
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql =   @"UPDATE goodsmodifiers SET 
                                quantity = :Quantity,
                                minquantity = :MinQuantity, 
                                maxquantity = :MaxQuantity 
                              WHERE goodid = :GoodID 
                              AND modifierid = :ModifierID";
                }
                else
                {
                    sql =   @"UPDATE [GoodsModifiers] SET 
                                [Quantity] = @Quantity,
                                [MinQuantity] = @MinQuantity,
                                [MaxQuantity] = @MaxQuantity
                              WHERE [GoodID] = @GoodID AND [ModifierID] = @ModifierID";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql))
                    {
                        cmd.AddParameter("GoodID", GoodID);

                        cmd.AddParameter("ModifierID", ModifierID);

                        cmd.AddParameter("Quantity", Quantity);

                        cmd.AddParameter("MinQuantity", MinQuantity);

                        cmd.AddParameter("MaxQuantity", MaxQuantity);

                        cmd.ExecuteNonQuery();

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GoodModifier.UpdateBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Deletes the row for the pair. Returns false both on error and when no row was deleted,
        /// for example when the pair had already been removed.
        /// </summary>
        private bool RemoveBase()
        {
            var sql = string.Empty;

            try
            {
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = @"DELETE FROM goodsmodifiers WHERE modifierid = :ModifierID AND goodid = :GoodID";
                }
                else
                {
                    sql = @"DELETE FROM [GoodsModifiers] WHERE [ModifierID] = @ModifierID AND [GoodID] = @GoodID";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql))
                    {
                        cmd.AddParameter("GoodID", GoodID);

                        cmd.AddParameter("ModifierID", ModifierID);

                        return cmd.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GoodModifier.RemoveBase]", ELogStatus.Information, false, true);
                return false;
            }
        }
    }
}
