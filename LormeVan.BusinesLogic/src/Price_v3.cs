/*
 * Keeps the in-memory price cache in TeltaRexData and the goodsprices table in step. GetAll
 * reloads TeltaRexData.Prices and TeltaRexData.PriceIndex from the newest row for each good,
 * modification and price level. ChangePrice then edits one entry, writing it to the database
 * through InsertUpdateBase before it touches either cache. CalcPriceIn gives a purchase price,
 * either the latest one or a stock-weighted average, and ChangePriceRecipe puts that price into
 * TeltaRexData.Recipes and walks up the recipes that use it, saving each rolled-up cost through
 * ChangePrice. GetEmptyPrices builds one blank price per active price level.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Price of one good (or one modification of it) at one price level, as kept in
    /// TeltaRexData.Prices and saved in the GoodsPrices table.
    /// </summary>
    public class Price_v3
    {
        /// <summary>
        /// Ид
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Ид товара
        /// </summary>
        public int GoodID { get; set; }
        /// <summary>
        /// Ид модификации
        /// </summary>
        public int AttributeID { get; set; }
        /// <summary>
        /// Цена
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// Ид уровня цен
        /// </summary>
        public int PriceGroupID { get; set; }
        /// <summary>
        /// Уровень цен
        /// </summary>
        public PriceGroup PriceGroup
        {
            // Returns a new blank PriceGroup when no level is set (ID 0) or the level cache is
            // empty; otherwise it looks the level up in TeltaRexData.PriceGroups, and
            // FirstOrDefault yields null when no level has that ID.
            get
            {
                if (this.PriceGroupID == 0 || !TeltaRexData.PriceGroups.Any())
                {
                    return new PriceGroup();
                }
                return TeltaRexData.PriceGroups.FirstOrDefault(p => p.ID == this.PriceGroupID);
            }
        }
        /// <summary>
        /// Holds the price level name when the price is loaded by GetAll or GetEmptyPrices;
        /// ChangePrice stores whatever name it is given.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Получить цены по всем уровням
        /// </summary>
        public static bool GetAll()
        {
            // The loader is an instance method, so a throwaway instance is made only to call it;
            // it fills the shared caches, not this object.
            Price_v3 prices = new Price_v3();
            return prices.GetAllBase();
        }

        public static bool GetEmptyPrices(out List<Price_v3> prices)
        {
            // The list is created before the query runs, so callers get an empty list rather than
            // null when no level is found or the query fails.
            prices = new List<Price_v3>();
            var price = new Price_v3();
            return price.GetEmptyPricesBase(prices);
        }
        public static decimal CalcPriceIn(Operation op, List<GoodStore> store)
        {
            // Passes the operation's unedited price as the old price and its current PriceIn as
            // the incoming one.
            return CalcPriceIn(op.GoodID, op.AttributeID, op.PriceInNotEdit, op.PriceIn, op.Quantity, store);
        }
        public static decimal CalcPriceIn(int goodId, int attributeId, decimal oldPrice, decimal newPrice, decimal quantity, List<GoodStore> store)
        {
            // With the last-price method, or with no stock list at all, the incoming price is
            // returned as is and no average is taken.
            if (CurrentSettings_v2.PriceInMethod == (int)EOptionPriceInMethod.LastPriceIn || store == null)
            {
                return newPrice;
            }
            // Adds up the quantities of every stock entry for the same good and modification, so
            // all entries in the list count together.
            var sum = store.Where(s => s.GoodID.Equals(goodId) && s.AttributeID.Equals(attributeId)).Sum(s => s.Quantity);
            // If the stock sum plus the incoming quantity is zero, there is nothing to average
            // over, so the new price is returned as is.
            if (sum + quantity == 0)
            {
                return newPrice;
            }
            // Weighted average rounded to 2 places, halves away from zero. For example, 10 in
            // stock at 5.00 plus 5 arriving at 8.00 gives (50 + 40) / 15 = 6.00, and 2 at 1.00
            // plus 1 at 2.00 gives 4 / 3, stored as 1.33.
            return Math.Round(((sum * oldPrice) + (quantity *  newPrice)) / (sum + quantity), 2, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// Изменить снос цены
        /// </summary>
        /// <param name="goodId"></param>
        /// <param name="price"></param>
        /// <param name="priceGroupId"></param>
        /// <param name="saveChangePriceInBase"> 0 - не сохранять, 1 - сохранить, если цена не задана, иначе - всегда сохранять</param>
        /// <param name="name"></param>
        /// <param name="attributeId"></param>
        public static void ChangePrice(int goodId, decimal price, int priceGroupId, int saveChangePriceInBase = -1, string name = "", int attributeId = 0)
        {
            // A mode of 0 makes the call do nothing. A mode of 1 saves only when the entry is
            // missing or its price is 0. Any other value, including the default -1, always saves.
            if (saveChangePriceInBase == 0)
            {
                return;
            }
            // Entries are matched on good, modification and level together, which is the same key
            // the UPDATE in InsertUpdateBase uses.
            var actualPrice = TeltaRexData.Prices.FirstOrDefault(p => p.GoodID == goodId && p.AttributeID == attributeId && p.PriceGroupID == priceGroupId);
            if (actualPrice == null)
            {
                // A missing entry is created in every mode except 0, so mode 1 also fills in gaps.
                actualPrice = new Price_v3 {
                    Price = price,
                    PriceGroupID = priceGroupId,
                    GoodID = goodId,
                    AttributeID = attributeId,
                    Name = name
                };
                // The database is written first; if that fails, neither TeltaRexData.Prices nor
                // PriceIndex is changed for the new entry.
                if (!actualPrice.InsertUpdateBase())
                {
                    return;
                }
                // PriceIndex is keyed by (good, level) without the modification, so only
                // base-good prices are written to it here.
                if (attributeId == 0 && TeltaRexData.PriceIndex.ContainsKey((goodId, priceGroupId)))
                {
                    TeltaRexData.PriceIndex[(goodId, priceGroupId)] = price;
                }
                else if (attributeId == 0)
                {
                    TeltaRexData.PriceIndex.Add((goodId, priceGroupId), price);
                }
                // The row id is not read back from the database, so this cached entry keeps ID 0
                // until the next GetAll.
                TeltaRexData.Prices.Add(actualPrice);
                return;
            }
            // Mode 1 keeps an existing nonzero price, so a price that is already set is not
            // overwritten.
            if (saveChangePriceInBase == 1 && actualPrice.Price != 0)
            {
                return;
            }

            // The cached object is changed in place, so any code holding a reference to this
            // Price_v3 sees the new price.
            actualPrice.Price = price;
            if (!actualPrice.InsertUpdateBase())
            {
                return;
            }
            // This is the same index upkeep as for a new entry, and it runs only after the write
            // succeeded.
            if (attributeId == 0 && TeltaRexData.PriceIndex.ContainsKey((goodId, priceGroupId)))
            {
                TeltaRexData.PriceIndex[(goodId, priceGroupId)] = price;
            }
            else if (attributeId == 0)
            {
                TeltaRexData.PriceIndex.Add((goodId, priceGroupId), price);
            }
            return;
        }

        /// <summary>
        /// Рекурсивный перерасчет себестоимости в рецептах
        /// </summary>
        public static void ChangePriceRecipe(Operation op, List<GoodStore> allStore)
        {
            // Finds the recipe rows that name the changed good as a component; each of them is
            // re-priced.
            var recipes = TeltaRexData.Recipes.Where(r=>r.ComponentID == op.Good.ID).ToList();
            foreach (var recipe in recipes.ToList())
            {
                // The same operation and stock list go in on every pass, so every matching row
                // gets the same averaged price.
                decimal rp = Price_v3.CalcPriceIn(op, allStore);
                recipe.PriceIn = rp;
                // Pushes the change on to the recipes that use this recipe as a component.
                ChangePriceNestedRecipes(recipe.ID);
            }
        }

        private static void ChangePriceNestedRecipes(int recipeId)
        {
            // ID 0 ends the walk at once.
            if (recipeId == 0)
            {
                return;
            }

            // Looks for rows that use recipeId as a component, that is, recipes one level further
            // up.
            var recipes = TeltaRexData.Recipes.Where(r => r.ComponentID == recipeId).ToList();
            if (recipes == null || recipes.Count == 0)
            {
                // No recipe uses this one, so it is the top of the chain. Its cost is the sum of
                // PriceIn × Quantity over its own rows; for example, rows at 2.00 × 3 and 1.50 × 2
                // give 9.00. That cost is saved as the price of good recipeId at price level 1 in
                // the default always-save mode.
                var finalRecipe = TeltaRexData.Recipes.Where(r => r.ID == recipeId).ToList();
                decimal price = finalRecipe.Sum(s => s.PriceIn * s.Quantity);
                ChangePrice(recipeId, price, 1, -1);
                return;
            }
            foreach (var recipe in recipes)
            {
                // recipe.ComponentID equals recipeId here, so this sums the rows of recipeId
                // itself and stores that cost on the parent's component row.
                var r = TeltaRexData.Recipes.Where(c => c.ID == recipe.ComponentID).ToList();
                decimal rp = r.Sum(s => s.PriceIn * s.Quantity);
                recipe.PriceIn = rp;
                // The same cost is saved for good recipeId at price level 1 once for each parent
                // row, and the walk then continues with the parent's ID.
                ChangePrice(recipeId, rp, 1, -1);
                ChangePriceNestedRecipes(recipe.ID);
            }
        }

        #region ~~~ database ~~~

        private bool GetAllBase()
        {
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Only the row with the highest id survives for each good, price level and
                    // modification (row number 1 when ordered by id descending), so older
                    // duplicates are left out. The inner join drops prices whose level is not in
                    // pricesgroups and supplies the level name.
                    query =
                        @"WITH ranked_goods_prices AS (" +
                        @"SELECT gp.id, gp.goodid, gp.attributeid, gp.price, gp.pricegroupid, pg.name, " +
                        @"ROW_NUMBER() OVER (PARTITION BY gp.goodid, gp.pricegroupid, gp.attributeid ORDER BY gp.id DESC) AS rownum " +
                        @"FROM goodsprices gp " +
                        @"INNER JOIN pricesgroups pg ON gp.pricegroupid = pg.id) " +
                        @"SELECT id, goodid, attributeid, price, pricegroupid, name " +
                        @"FROM ranked_goods_prices " +
                        @"WHERE rownum = 1 " +
                        @"ORDER BY goodid, pricegroupid";
                }
                else
                {
                    // Same query for the other database type, written with bracketed identifiers.
                    query =
                        @"WITH RankedGoodsPrices AS (" +
                        @"SELECT GP.[ID], GP.[GoodID], GP.[AttributeID], GP.[Price], GP.[PriceGroupID], PG.[Name], " +
                        @"ROW_NUMBER() OVER (PARTITION BY GP.[GoodID], GP.[PriceGroupID], GP.[AttributeID] ORDER BY GP.[ID] DESC) AS RowNum " +
                        @"FROM [GoodsPrices] GP " +
                        @"INNER JOIN [PricesGroups] PG ON GP.[PriceGroupID] = PG.[ID]) " +
                        @"SELECT [ID], [GoodID], [AttributeID], [Price], [PriceGroupID], [Name] " +
                        @"FROM RankedGoodsPrices " +
                        @"WHERE RowNum = 1 " +
                        @"ORDER BY [GoodID], [PriceGroupID]";
                }
                using (QueryProvider connect = new QueryProvider())
                using (IDbCommand command = connect.CreateCommand(query, CommandType.Text))
                {
                    IDataReader reader = command.ExecuteReader();
                    // An empty result returns false before the caches are cleared, so the
                    // previously loaded prices stay in memory.
                    if (!reader.Read())
                    {
                        return false;
                    }
                    int indexId = reader.GetOrdinal("ID");
                    int indexGoodId = reader.GetOrdinal("GoodID");
                    int indexAttributeId = reader.GetOrdinal("AttributeID");
                    int indexPrice = reader.GetOrdinal("Price");
                    int indexPriceGroupId = reader.GetOrdinal("PriceGroupID");
                    int indexName = reader.GetOrdinal("Name");
                    // Both caches are cleared only once at least one row is known to exist, and
                    // they are refilled together in the same loop.
                    TeltaRexData.Prices.Clear();
                    TeltaRexData.PriceIndex.Clear();
                    do
                    {
                        // The price column is read as a double and converted to decimal.
                        TeltaRexData.Prices.Add(new Price_v3
                        {
                            ID = reader.GetInt32(indexId),
                            GoodID = reader.GetInt32(indexGoodId),
                            AttributeID = reader.GetInt32(indexAttributeId),
                            Price = Convert.ToDecimal(reader.GetDouble(indexPrice)),
                            PriceGroupID = reader.GetInt32(indexPriceGroupId),
                            Name = reader.GetString(indexName)
                        });
                        // Only base-good rows go into PriceIndex. Because the query keeps one row
                        // per good, level and modification, each (good, level) key is added only
                        // once.
                        if (reader.GetInt32(indexAttributeId) == 0)
                        {
                            TeltaRexData.PriceIndex.Add((reader.GetInt32(indexGoodId), reader.GetInt32(indexPriceGroupId)),
                                Convert.ToDecimal(reader.GetDouble(indexPrice)));
                        }
                    } while (reader.Read());
                        
                    return true;
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and reported as false instead of being thrown to the caller.
                AppLogs.MessageLog(exception, "Method [Price_v3.GetAllBase]");
            }
            return false;
        }
        private bool GetEmptyPricesBase(List<Price_v3> prices)
        {
            try
            {
                // A null status counts as 1, and only levels with a status above 0 are kept. The
                // same SQL text is used for both database types.
                string query = "SELECT id, name, COALESCE(status, 1) AS status FROM pricesgroups WHERE COALESCE(status, 1) > 0 ORDER BY id";
                using (QueryProvider connect = new QueryProvider())
                using (IDbCommand command = connect.CreateCommand(query, CommandType.Text))
                {
                    IDataReader reader = command.ExecuteReader();
                    if (!reader.Read())
                    {
                        // With no active levels, the caller's list stays empty and false is
                        // returned.
                        return false;
                    }
                    int indexId = reader.GetOrdinal("ID");
                    int indexName = reader.GetOrdinal("Name");
                    do
                    {
                        // Each blank price carries only the level id and name; GoodID, AttributeID
                        // and Price stay 0.
                        prices.Add(new Price_v3()
                        {
                            PriceGroupID = reader.GetInt32(indexId),
                            Name = reader.GetString(indexName)
                        });
                    } while (reader.Read());
                    return true;
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [Price_v3.GetEmptyPricesBase]");
            }
            return false;
        }
        private bool InsertUpdateBase()
        {
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Tries an update first, matching on good, modification and level, so every
                    // row with that key gets the new price.
                    query = "UPDATE goodsprices SET price = :Price " +
                            "WHERE goodid = :GoodID " +
                            "AND attributeid = :AttributeID " +
                            "AND pricegroupid = :PriceGroupID";
                }
                else
                {
                    query = "UPDATE [GoodsPrices] " +
                            "SET [Price] = @Price " +
                            "WHERE [GoodID] = @GoodID " +
                            "AND [AttributeID] = @AttributeID " +
                            "AND [PriceGroupID] = @PriceGroupID";
                }

                using (QueryProvider connect = new QueryProvider())
                using (IDbCommand command = connect.CreateCommand(query, CommandType.Text))
                {
                    // The query text marks these parameters with ':' for PostgreSQL and with '@'
                    // otherwise.
                    command.AddParameter("GoodID", this.GoodID);
                    command.AddParameter("AttributeID", this.AttributeID);
                    command.AddParameter("Price", this.Price);
                    command.AddParameter("PriceGroupID", this.PriceGroupID);
                    // If any row was updated, the price already existed and no insert is needed.
                    if (command.ExecuteNonQuery() > 0)
                    {
                        return true;
                    }

                    if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    {
                        // No row matched, so a new one is inserted on the same connection with the
                        // same four values; true means that insert added a row.
                        query = "INSERT INTO goodsprices (goodid, attributeid, price, pricegroupid) " +
                                "VALUES (:GoodID, :AttributeID, :Price, :PriceGroupID)";
                    }
                    else
                    {
                        query = "INSERT [GoodsPrices]([GoodID], [AttributeID], [Price], [PriceGroupID]) " +
                                "VALUES (@GoodID, @AttributeID, @Price, @PriceGroupID)";
                    }
                    using (IDbCommand commandInsert = connect.CreateCommand(query, CommandType.Text))
                    {
                        commandInsert.AddParameter("GoodID", this.GoodID);
                        commandInsert.AddParameter("AttributeID", this.AttributeID);
                        commandInsert.AddParameter("Price", this.Price);
                        commandInsert.AddParameter("PriceGroupID", this.PriceGroupID);
                        return commandInsert.ExecuteNonQuery() > 0;
                    }
                    
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [Price_v3.InsertUpdateBase]");
                return false;
            }
        }
        #endregion ~~~ database ~~~
    }
}
