/*
 * Reads stock balances per object, good and attribute from the database and keeps them in three
 * forms: lists returned to callers, the shared TeltaRexData.Store list, and a lookup cache in
 * TeltaRexData.StoreCache. Each public static method hands off to a private query method, which
 * fills an out list or the shared store and returns a success flag. The list-returning wrappers
 * ignore that flag, so they return an empty list on failure. Most queries cross every good with
 * every object, so missing stock shows up as a 0 row rather than no row. GetQuantities(DateTime)
 * instead totals signed operation quantities up to a date. GetGoodStore searches a loaded list and
 * caches what it finds by good and attribute.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Описывает остатки по товарам
    /// </summary>
    public class GoodStore
    {
        /// <summary>
        /// ID Объекта
        /// </summary>
        public int ObjectID { get; set; }

        /// <summary>
        /// ID Товара
        /// </summary>
        public int GoodID { get; set; }

        /// <summary>
        /// Товар из справочника по GoodID
        /// </summary>
        public Good_v3 Good => TeltaRexData.Goods.FirstOrDefault(g => g.ID == GoodID);

        /// <summary>
        /// Характеристика из справочника по AttributeID
        /// </summary>
        public GoodAttribute_v3 Attribute => TeltaRexData.Attributes.FirstOrDefault(a => a.ID == AttributeID);

        /// <summary>
        /// ID Характеристики
        /// </summary>
        public int AttributeID { get; set; }

        /// <summary>
        /// Количество товара на складе
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Значение Характеристики
        /// </summary>
        public string AttributeValue { get; set; }

        /// <summary>
        /// Позволяет получить Объект, к которому относится данный Остаток
        /// </summary>
        public Object_v3 Object
        {
            get
            {
                // An unset ObjectID gives a new blank Object_v3 rather than null.
                if (ObjectID == 0)
                    return new Object_v3();

                // An empty Objects list also gives a blank object.
                if (TeltaRexData.Objects.Count == 0)
                    return new Object_v3();

                // A non-empty list that lacks this ID gives null, so callers can get either a
                // blank object or null for an unknown object.
                return TeltaRexData.Objects.FirstOrDefault(o => o.ID == ObjectID);
            }
        }

        /// <summary>
        /// Получить количество имеющихся на складах товаров по всем характеристикам
        /// </summary>
        /// <param name="objectID">ID Объекта (0 - все объекты)</param>
        /// <returns>Список остатков</returns>
        public static List<GoodStore> GetQuantities(int objectID = 0)
        {
            var r = new GoodStore();

            // The success flag is dropped. On failure, store is still the empty list created in
            // GetQuantitiesBase, so the caller gets an empty list.
            r.GetQuantitiesBase(out List<GoodStore> store, objectID);

            return store;
        }

        /// <summary>
        /// Возвращает список остатков с сгрупировкой по объекта для указанного товара без учёта характеристик
        /// </summary>
        /// <param name="goodId">ID Товара</param>
        /// <returns>Список остатков</returns>
        public static List<GoodStore> Get(int goodId)
        {
            // The result has one row per object with status > 0, with the quantity summed over all
            // attributes. AttributeID stays 0 in these rows.
            GetBase(goodId, out List<GoodStore> s);

            return s;
        }
        
        /// <summary>
        /// Возвращает список остатков с сгрупировкой по объекта для указанного товара с учётом характеристик
        /// </summary>
        /// <param name="goodId">ID Товара</param>
        /// <param name="objectId">ID Объекта</param>
        /// <returns>Список остатков</returns>
        public static List<GoodStore> GetWithAttributes(int goodId, int objectId)
        {
            // Elsewhere objectId 0 means "all objects", but here it returns an empty list without
            // running a query.
            if (objectId == 0) return new List<GoodStore>();

            GetWithAttributesBase(goodId, objectId, out List<GoodStore> s);

            return s;
        }

        /// <summary>
        /// Получить количество имеющихся на складах товаров по всем характеристикам
        /// </summary>
        /// <param name="objectID">ID Объекта (0 - все объекты)</param>
        /// <returns>Успешно - True иначе False</returns>
        public static bool GetQuantities_v2(int objectID = 0)
        {
            // Unlike GetQuantities, this overload fills TeltaRexData.Store instead of returning a
            // list.
            var r = new GoodStore();

            return r.GetQuantitiesBase(objectID);

        }

        /// <summary>
        /// Возвращает полный список остатков по всем товарам с учётом объекта и даты
        /// </summary>
        /// <param name="before">Дата остатка</param>
        /// <param name="objectId">ID Объекта (0 - все объекты)</param>
        /// <returns>Возвращает список остатков</returns>
        public static List<GoodStore> GetQuantities(DateTime before, int objectId = 0)
        {
            // Balances are rebuilt from operations up to and including before, not read from the
            // store table.
            GetQuantityBase(out List<GoodStore> goodStores, before, objectId);

            return goodStores;
        }

        public static decimal Get(int goodId, int attributeId, int objectId)
        {
            // A failed query gives 0. The lookup is an exact match on good, attribute and object,
            // and attribute 0 is the row used by goods that have no attributes.
            if (!GetBase(goodId, attributeId, objectId, out decimal r))
                return 0;

            return r;
        }

        /// <summary>
        /// Возвращает количество товара на остатке по объекту, товару и аттрибуту товара
        /// </summary>
        public static decimal GetQuantity(List<GoodStore> stores, int goodID, int attributeID)
        {
            // Goes through GetGoodStore, so the result may come from TeltaRexData.StoreCache
            // rather than from the passed list.
            var r = GetGoodStore(stores, goodID, attributeID);

            // A missing row gives 0, after GetGoodStore has logged a warning.
            if (r != null)
                return r.Quantity;

            return 0;
        }

        /// <summary>
        /// Возвращает GoodStore по объекту, товару и аттрибуту товара
        /// </summary>
        public static GoodStore GetGoodStore(List<GoodStore> stores, int goodID, int attributeID = 0)
        {
            // The cache is keyed only by good and attribute, not by object, so a cached row is
            // used only while it is still an item of the passed list.
            if (TeltaRexData.StoreCache.TryGetValue((goodID, attributeID), out GoodStore goodStore) && stores.Contains(goodStore))
                return goodStore;

            // Linear search in list order. A list loaded for all objects holds one matching row
            // per object, and its order is by good and attribute only, so the row returned may
            // belong to any of those objects.
            goodStore = stores.FirstOrDefault(s => s.GoodID == goodID && s.AttributeID == attributeID);

            // A miss is not cached, so the next call with the same pair searches the list again.
            if (goodStore == null)
            {
                AppLogs.Warning($"Не удалось получить количество в наборе данных для товара с GoodID:{goodID} и AttributeID:{attributeID}");
                return null;
            }

            // Overwrites any cached entry for the pair. The Contains check above compares
            // references, because GoodStore does not override Equals, so a cached row from an
            // earlier list is never reused for a new one.
            TeltaRexData.StoreCache[(goodID, attributeID)] = goodStore;

            return goodStore;
        }

        /// <summary>
        /// Crosses every good with every object, then left-joins attributes. Each object gets one
        /// row per attribute of a good, or a single row with attribute 0 for a good that has none.
        /// For example, 2 objects with good A (attributes 5 and 6) and good B (no attributes) give
        /// 2 × (2 + 1) = 6 rows, with quantity 0 wherever the store has no row.
        /// </summary>
        private bool GetQuantitiesBase(out List<GoodStore> store, int objectId)
        {
            store = new List<GoodStore>();
            try
            {
                string sql = String.Empty;

                // Both branches hold the same SQL except for the placeholder prefix. Within each
                // branch, the two texts differ only by the WHERE on objectid.
                if(CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = objectId == 0 ? 
                        "SELECT allgoods.objectid, allgoods.goodid, COALESCE(ga.id, 0) AS attributeid, COALESCE(s.quantity, 0) AS quantity FROM (SELECT g.id AS goodid, ob.id AS objectid FROM goods g, objects ob) AS allgoods LEFT JOIN goodsattributes ga ON ga.goodid = allgoods.goodid LEFT JOIN store s ON s.goodid = allgoods.goodid AND s.attributeid = COALESCE(ga.id, 0) AND s.objectid = allgoods.objectid ORDER BY 2, 3" : 
                        "SELECT allgoods.objectid, allgoods.goodid, COALESCE(ga.id, 0) AS attributeid, COALESCE(s.quantity, 0) AS quantity FROM (SELECT g.id AS goodid, ob.id AS objectid FROM goods g, objects ob) AS allgoods LEFT JOIN goodsattributes ga ON ga.goodid = allgoods.goodid LEFT JOIN store s ON s.goodid = allgoods.goodid AND s.attributeid = COALESCE(ga.id, 0) AND s.objectid = allgoods.objectid WHERE allgoods.objectid = :ObjectID ORDER BY 2, 3";
                }
                else
                {
                    sql = objectId == 0 ?
                        "SELECT allgoods.objectid, allgoods.goodid, COALESCE(ga.id, 0) AS attributeid, COALESCE(s.quantity, 0) AS quantity FROM (SELECT g.id AS goodid, ob.id AS objectid FROM goods g, objects ob) AS allgoods LEFT JOIN goodsattributes ga ON ga.goodid = allgoods.goodid LEFT JOIN store s ON s.goodid = allgoods.goodid AND s.attributeid = COALESCE(ga.id, 0) AND s.objectid = allgoods.objectid ORDER BY 2, 3" :
                        "SELECT allgoods.objectid, allgoods.goodid, COALESCE(ga.id, 0) AS attributeid, COALESCE(s.quantity, 0) AS quantity FROM (SELECT g.id AS goodid, ob.id AS objectid FROM goods g, objects ob) AS allgoods LEFT JOIN goodsattributes ga ON ga.goodid = allgoods.goodid LEFT JOIN store s ON s.goodid = allgoods.goodid AND s.attributeid = COALESCE(ga.id, 0) AND s.objectid = allgoods.objectid WHERE allgoods.objectid = @ObjectID ORDER BY 2, 3";
                }


                using (var q = new QueryProvider())
                {
                    // Dapper maps the lowercase result columns onto the properties by name,
                    // ignoring case, so objectid fills ObjectID.
                    var p = new { ObjectID = objectId };
                    // A commandTimeout of 0 removes the time limit. With objectId 0 the query
                    // returns goods × objects rows, or more when goods have attributes.
                    var result = q.Connection.Query<GoodStore>(sql, p, commandTimeout: 0).ToList();

                    // Dapper's Query is buffered by default, so every row has already been read
                    // when the list is filled.
                    store.AddRange(result);

                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Methods [GoodStore.GetQuantitiesBase]", logStatus: ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Replaces TeltaRexData.Store with the result.
        /// </summary>
        private bool GetQuantitiesBase(int objectId)
        {
            try
            {
                string sql = String.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = objectId == 0 ?
                        "SELECT allgoods.objectid, allgoods.goodid, COALESCE(ga.id, 0) AS attributeid, COALESCE(s.quantity, 0) AS quantity FROM (SELECT g.id AS goodid, ob.id AS objectid FROM goods g, objects ob) AS allgoods LEFT JOIN goodsattributes ga ON ga.goodid = allgoods.goodid LEFT JOIN store s ON s.goodid = allgoods.goodid AND s.attributeid = COALESCE(ga.id, 0) AND s.objectid = allgoods.objectid ORDER BY 2, 3" :
                        "SELECT allgoods.objectid, allgoods.goodid, COALESCE(ga.id, 0) AS attributeid, COALESCE(s.quantity, 0) AS quantity FROM (SELECT g.id AS goodid, ob.id AS objectid FROM goods g, objects ob) AS allgoods LEFT JOIN goodsattributes ga ON ga.goodid = allgoods.goodid LEFT JOIN store s ON s.goodid = allgoods.goodid AND s.attributeid = COALESCE(ga.id, 0) AND s.objectid = allgoods.objectid WHERE allgoods.objectid = :ObjectID ORDER BY 2, 3";
                }
                else
                {
                    sql = objectId == 0 ?
                        "SELECT allgoods.objectid, allgoods.goodid, COALESCE(ga.id, 0) AS attributeid, COALESCE(s.quantity, 0) AS quantity FROM (SELECT g.id AS goodid, ob.id AS objectid FROM goods g, objects ob) AS allgoods LEFT JOIN goodsattributes ga ON ga.goodid = allgoods.goodid LEFT JOIN store s ON s.goodid = allgoods.goodid AND s.attributeid = COALESCE(ga.id, 0) AND s.objectid = allgoods.objectid ORDER BY 2, 3" :
                        "SELECT allgoods.objectid, allgoods.goodid, COALESCE(ga.id, 0) AS attributeid, COALESCE(s.quantity, 0) AS quantity FROM (SELECT g.id AS goodid, ob.id AS objectid FROM goods g, objects ob) AS allgoods LEFT JOIN goodsattributes ga ON ga.goodid = allgoods.goodid LEFT JOIN store s ON s.goodid = allgoods.goodid AND s.attributeid = COALESCE(ga.id, 0) AND s.objectid = allgoods.objectid WHERE allgoods.objectid = @ObjectID ORDER BY 2, 3";
                }


                using (var q = new QueryProvider())
                {
                    using (var cmd = q.CreateCommand(sql, CommandType.Text))
                    {
                        // Unlike the out-list overload, this one reads through a data reader
                        // instead of Dapper.
                        cmd.AddParameter("ObjectID", objectId);
                        var r = cmd.ExecuteReader();

                        // An empty result returns false before the clear, so the previous
                        // TeltaRexData.Store content is kept.
                        if (!r.Read())
                            return false;

                        // The ordinal names differ in case from the SQL aliases, so this lookup
                        // relies on the reader matching column names case-insensitively.
                        int oid_ObjectID = r.GetOrdinal("ObjectID");
                        int oid_GoodID = r.GetOrdinal("GoodID");
                        int oid_AttributeID = r.GetOrdinal("AttributeID");
                        int oid_Quantity = r.GetOrdinal("Quantity");

                        // From here the shared list is refilled in SQL order: by good, then by
                        // attribute.
                        TeltaRexData.Store.Clear();

                        do
                        {
                            var s = new GoodStore
                            {
                                ObjectID = r.GetInt32(oid_ObjectID),
                                GoodID = r.GetInt32(oid_GoodID),
                                AttributeID = r.GetInt32(oid_AttributeID),
                                Quantity = r.GetDecimal(oid_Quantity)
                            };

                            TeltaRexData.Store.Add(s);
                        } while (r.Read());

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Methods [GoodStore.GetQuantitiesBase]", logStatus: ELogStatus.Information);
                return false;
            }
        }


        /// <summary>
        /// Reads the quantity of one store row directly. There is no cross join here, so an absent
        /// row gets no 0 filled in by the SQL.
        /// </summary>
        private static bool GetBase(int goodId, int attributeId, int objectId, out decimal quantity)
        {
            quantity = 0;

            try
            {
                var sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql = "SELECT quantity FROM store WHERE goodid = :GoodID AND attributeid = :AttributeID AND objectid = :ObjectID";
                else
                    sql = "SELECT [Quantity] FROM [Store] WHERE [GoodID] = @GoodID AND [AttributeID] = @AttributeID AND [ObjectID] = @ObjectID";


                using (var q = new QueryProvider())
                using (var cmd = q.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("GoodID", goodId);
                    cmd.AddParameter("AttributeID", attributeId);
                    cmd.AddParameter("ObjectID", objectId);

                    // ExecuteScalar yields null when no store row matches, and that null is passed
                    // to the ToDecimal extension.
                    quantity = cmd.ExecuteScalar().ToDecimal();
                    // Returns true whenever the query ran, including when no row matched.
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GoodStore.GetBase]", logStatus: ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Crosses this one good with every object of status &gt; 0 and sums its store rows over
        /// all attributes, so each active object gives one row. For example, 2 units under
        /// attribute 5 and 3 under attribute 6 at one object give 5 there, and an object with no
        /// stock gives 0.
        /// </summary>
        private static bool GetBase(int goodId, out List<GoodStore> goodStores)
        {
            goodStores = new List<GoodStore>();

            try
            {
                var sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql = "SELECT allgoods.objectid, allgoods.goodid, SUM(COALESCE(s.quantity, 0)) AS quantity FROM (SELECT g.id AS goodid, ob.id AS objectid FROM goods g, objects ob WHERE g.id = :GoodID AND ob.status > 0) AS allgoods LEFT JOIN store s ON s.goodid = allgoods.goodid AND s.objectid = allgoods.objectid GROUP BY allgoods.objectid, allgoods.goodid";
                else
                    sql = "SELECT AllGoods.ObjectID, AllGoods.GoodID, SUM(ISNULL(S.Quantity, 0)) AS [Quantity] FROM (SELECT G.ID AS [GoodID], Ob.[ID] AS [ObjectID] FROM [Goods] G, [Objects] Ob WHERE G.[ID] = @GoodID AND Ob.[Status] > 0) AS AllGoods LEFT JOIN Store S ON S.GoodID = AllGoods.GoodID AND S.ObjectID = AllGoods.ObjectID GROUP BY AllGoods.ObjectID, AllGoods.GoodID";


                using (var q = new QueryProvider())
                using (var cmd = q.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("GoodID", goodId);

                    var r = cmd.ExecuteReader();

                    // No rows, meaning the good ID is not in goods or no object is active, returns
                    // false with an empty list.
                    if (!r.Read())
                        return false;

                    int oid_ObjectID = r.GetOrdinal("ObjectID");
                    int oid_GoodID = r.GetOrdinal("GoodID");
                    int oid_Quantity = r.GetOrdinal("Quantity");

                    do
                    {
                        var s = new GoodStore
                        {
                            ObjectID = r.GetInt32(oid_ObjectID),
                            GoodID = r.GetInt32(oid_GoodID),
                            Quantity = r.GetDecimal(oid_Quantity)
                        };

                        goodStores.Add(s);
                    } while (r.Read());

                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GoodStore.GetBase]", logStatus: ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Lists only the attributes of this good, with the object fixed inside the join. A good
        /// without attributes yields no rows, even if it has stock under attribute 0.
        /// </summary>
        private static bool GetWithAttributesBase(int goodId, int objectId, out List<GoodStore> goodStores)
        {
            goodStores = new List<GoodStore>();

            try
            {
                var sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql = "SELECT allgoods.value, COALESCE(s.quantity, 0) AS quantity FROM (SELECT ga.id, ga.value, ga.goodid AS goodid FROM goodsattributes ga WHERE ga.goodid = :GoodID) AS allgoods LEFT JOIN store s ON s.goodid = allgoods.goodid AND s.attributeid = allgoods.id AND s.objectid = :ObjectID";
                else
                    sql = "SELECT AllGoods.[Value], ISNULL(S.Quantity, 0) AS [Quantity] FROM (SELECT GA.[ID], GA.[Value], GA.GoodID AS [GoodID] FROM [GoodsAttributes] GA WHERE GA.[GoodID] = @GoodID) AS AllGoods LEFT JOIN Store S ON S.GoodID = AllGoods.GoodID AND S.AttributeID = AllGoods.ID AND S.ObjectID = @ObjectID";


                using (var q = new QueryProvider())
                using (var cmd = q.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("GoodID", goodId);
                    cmd.AddParameter("ObjectID", objectId);

                    var r = cmd.ExecuteReader();

                    // No rows returns false with an empty list.
                    if (!r.Read())
                        return false;

                    int oid_Value = r.GetOrdinal("Value");
                    int oid_Quantity = r.GetOrdinal("Quantity");

                    do
                    {
                        // Rows carry only Quantity and AttributeValue. ObjectID, GoodID and
                        // AttributeID stay 0.
                        var s = new GoodStore
                        {
                            Quantity = r.GetDecimal(oid_Quantity),
                            AttributeValue = r.GetString(oid_Value)
                        };

                        goodStores.Add(s);
                    } while (r.Read());

                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GoodStore.GetBase]", logStatus: ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Returns the same row shape as GetQuantitiesBase, but each quantity is SUM(quantity *
        /// sign) over operations with status 1 created at or before the given time. For example,
        /// operations of 10 with sign 1 and 3 with sign -1 for one good, attribute and object give
        /// 7.
        /// </summary>
        private static bool GetQuantityBase(out List<GoodStore> store, DateTime before, int objectId)
        {
            store = new List<GoodStore>();
            try
            {
                string sql = String.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = objectId == 0 ?
                        "SELECT allgoods.objectid, allgoods.goodid, COALESCE(ga.id, 0) AS attributeid, COALESCE(s.quantity, 0) AS quantity FROM (SELECT g.id AS goodid, ob.id AS objectid FROM goods g, objects ob) AS allgoods LEFT JOIN goodsattributes ga ON ga.goodid = allgoods.goodid LEFT JOIN (SELECT goodid, attributeid, objectid, SUM(quantity * sign) AS quantity FROM operations WHERE createddatetime <= :Before AND status = 1 GROUP BY goodid, attributeid, objectid) AS s ON s.goodid = allgoods.goodid AND s.attributeid = COALESCE(ga.id, 0) AND s.objectid = allgoods.objectid ORDER BY 2, 3" :
                        "SELECT allgoods.objectid, allgoods.goodid, COALESCE(ga.id, 0) AS attributeid, COALESCE(s.quantity, 0) AS quantity FROM (SELECT g.id AS goodid, ob.id AS objectid FROM goods g, objects ob) AS allgoods LEFT JOIN goodsattributes ga ON ga.goodid = allgoods.goodid LEFT JOIN (SELECT goodid, attributeid, objectid, SUM(quantity * sign) AS quantity FROM operations WHERE createddatetime <= :Before AND status = 1 GROUP BY goodid, attributeid, objectid) AS s ON s.goodid = allgoods.goodid AND s.attributeid = COALESCE(ga.id, 0) AND s.objectid = allgoods.objectid WHERE allgoods.objectid = :ObjectID ORDER BY 2, 3";
                }
                else
                {
                    sql = objectId == 0 ?
                        "SELECT AllGoods.ObjectID, AllGoods.GoodID, ISNULL(GA.ID, 0) AS [AttributeID], ISNULL(S.Quantity, 0) AS [Quantity] FROM (SELECT G.ID AS [GoodID], Ob.ID AS [ObjectID] FROM Goods G, Objects Ob) AS AllGoods LEFT JOIN GoodsAttributes GA ON GA.GoodID = AllGoods.GoodID LEFT JOIN (SELECT[GoodID], [AttributeID], [ObjectID], SUM([Quantity] * [Sign]) AS [Quantity] FROM [Operations] WHERE CreatedDateTime <= @Before AND [Status] = 1 GROUP BY [GoodID], [AttributeID], [ObjectID]) AS S ON S.GoodID = AllGoods.GoodID AND S.AttributeID = ISNULL(GA.ID, 0) AND S.ObjectID = AllGoods.ObjectID ORDER BY 2, 3" :
                        "SELECT AllGoods.[ObjectID], AllGoods.[GoodID], ISNULL(GA.ID, 0) AS [AttributeID], ISNULL(S.Quantity, 0) AS [Quantity] FROM (SELECT G.ID AS [GoodID], Ob.ID AS [ObjectID] FROM Goods G, Objects Ob) AS AllGoods LEFT JOIN GoodsAttributes GA ON GA.GoodID = AllGoods.GoodID LEFT JOIN (SELECT[GoodID], [AttributeID], [ObjectID], SUM([Quantity] * [Sign]) AS [Quantity] FROM [Operations] WHERE CreatedDateTime<= @Before AND [Status] = 1 GROUP BY [GoodID], [AttributeID], [ObjectID]) AS S ON S.GoodID = AllGoods.GoodID AND S.AttributeID = ISNULL(GA.ID, 0) AND S.ObjectID = AllGoods.ObjectID WHERE AllGoods.ObjectID = @ObjectID ORDER BY 2, 3";
                }


                using (var q = new QueryProvider())
                {
                    using (var cmd = q.CreateCommand(sql, CommandType.Text))
                    {
                        // ObjectID is added even for the all-objects text, which has no such
                        // placeholder.
                        cmd.AddParameter("ObjectID", objectId);
                        cmd.AddParameter("Before", before);
                        var r = cmd.ExecuteReader();

                        // No rows returns false with an empty list. Unlike the shared-store
                        // overload, there is no earlier content to keep.
                        if (!r.Read())
                            return false;

                        int oid_ObjectID = r.GetOrdinal("ObjectID");
                        int oid_GoodID = r.GetOrdinal("GoodID");
                        int oid_AttributeID = r.GetOrdinal("AttributeID");
                        int oid_Quantity = r.GetOrdinal("Quantity");

                        do
                        {
                            var s = new GoodStore
                            {
                                ObjectID = r.GetInt32(oid_ObjectID),
                                GoodID = r.GetInt32(oid_GoodID),
                                AttributeID = r.GetInt32(oid_AttributeID),
                                Quantity = r.GetDecimal(oid_Quantity)
                            };

                            store.Add(s);
                        } while (r.Read());

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under the GetQuantitiesBase tag and return false, and the
                // public wrapper returns the empty list either way.
                AppLogs.MessageLog(ex, "Method [GoodStore.GetQuantitiesBase]", logStatus: ELogStatus.Information);
                return false;
            }
        }
    }
}
