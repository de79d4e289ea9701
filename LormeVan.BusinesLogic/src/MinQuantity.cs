/*
 * Loads and saves per-location minimum stock levels for goods, kept in the GoodsQuantityControl
 * table, with SQL for PostgreSQL or SQL Server chosen by CurrentSettings_v2.DatabaseType.
 * GetAllMinQuantities picks a query for one location or for all locations with status above 0. It
 * turns each row into a MinQuantity carrying the minimum, the summed stock from the store table
 * and product details, then fills prices from TeltaRexData.PriceIndex. Locations are resolved
 * against the cached TeltaRexData.Objects list. Writes go through AddUpdate, which inserts,
 * updates or deletes one good-location row, and the copy methods replay a source location's
 * minimums onto a target through it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// One good at one location: Quantity is the editable minimum, OriginalQuantity the minimum as
    /// loaded, and CurrentQuantity the summed stock from the store table.
    /// </summary>
    public class MinQuantity
    {
        public int GoodID { get; set; }

        /// <summary>
        /// Cached location the minimum applies to. AddUpdate reads its ID, so it must be set before
        /// saving; the loaders leave it null when the location is not in TeltaRexData.Objects.
        /// </summary>
        public Object_v3 Object { get; set; }

        public decimal Quantity { get; set; }

        public decimal CurrentQuantity { get; set; }

        public string Code { get; set; }

        public string DisplayName { get; set; }

        public string MeasureMain { get; set; }

        public string GroupName { get; set; }

        public int Status { get; set; }

        public int GroupID { get; set; }

        public string Barcode { get; set; }

        public string Article { get; set; }

        public decimal PriceIn { get; set; }

        public decimal PriceOut { get; set; }

        public string ObjectName { get; set; }

        public decimal OriginalQuantity { get; set; }

        /// <summary>
        /// Only the two GetAll loaders set OriginalQuantity. Items built by GetMinQuantities or the
        /// copy methods keep it at 0, so there any nonzero Quantity reads as changed.
        /// </summary>
        public bool IsChanged => Quantity != OriginalQuantity;

        /// <summary>
        /// Returns false instead of throwing on a database error or a null Object; InsertUpdateBase
        /// decides from Quantity whether this inserts, updates or deletes.
        /// </summary>
        public bool AddUpdate()
        {
            return InsertUpdateBase();
        }

        /// <summary>
        /// Gives one item per row of the Objects table for this good, with quantity 0 where no
        /// minimum row exists. The out list is created before the query runs, so callers get a list
        /// even when false is returned.
        /// </summary>
        public static bool GetMinQuantities(out List<MinQuantity> quantities, int goodID)
        {
            quantities = new List<MinQuantity>();

            return new MinQuantity().GetMinQuantitiesBase(quantities, goodID);
        }

        /// <summary>
        /// An objectID of 0 or less switches to the all-locations query, where each item carries
        /// its own location. Prices are filled only when loading succeeded, and a groupIds set with
        /// no positive entries applies no group filter.
        /// </summary>
        public static bool GetAllMinQuantities(out List<MinQuantity> quantities, int objectID, bool onlyAvailable = false, IEnumerable<int> groupIds = null)
        {
            quantities = new List<MinQuantity>();

            bool result = objectID > 0
                ? new MinQuantity().GetAllMinQuantitiesBase(quantities, objectID, onlyAvailable, groupIds)
                : new MinQuantity().GetAllMinQuantitiesForAllObjectsBase(quantities, onlyAvailable, groupIds);

            if (result)
            {
                FillPrices(quantities);
            }

            return result;
        }

        private static void FillPrices(List<MinQuantity> quantities)
        {
            // Without a price index the items keep PriceIn and PriceOut at 0.
            if (quantities == null || quantities.Count == 0 || TeltaRexData.PriceIndex == null)
            {
                return;
            }

            foreach (MinQuantity item in quantities)
            {
                // A null Object makes the lifted comparison false, so the fallback group 2 is
                // used; the same happens for PriceGroupID 0 or less. Example: PriceGroupID 4 looks
                // up (GoodID, 4), while PriceGroupID 0 looks up (GoodID, 2).
                int priceGroupId = item.Object?.PriceGroupID > 0 ? item.Object.PriceGroupID : 2;
                // PriceIn is taken from price group 1. A missing key leaves TryGetValue's output
                // at 0, so a good without a price gets 0 rather than an error.
                TeltaRexData.PriceIndex.TryGetValue((item.GoodID, 1), out decimal priceIn);
                TeltaRexData.PriceIndex.TryGetValue((item.GoodID, priceGroupId), out decimal priceOut);

                item.PriceIn = priceIn;
                item.PriceOut = priceOut;
            }
        }

        /// <summary>
        /// Rejects non-positive ids and copying a location onto itself before touching the
        /// database.
        /// </summary>
        public static bool CopyMinQuantities(int sourceObjectId, int targetObjectId)
        {
            if (sourceObjectId <= 0 || targetObjectId <= 0 || sourceObjectId == targetObjectId)
            {
                return false;
            }

            // The source list holds every good, including those with a minimum of 0, so through
            // AddUpdate the target ends up matching the source. A 0 deletes any existing target
            // row and adds none; for example, source 0 and target 5 for a good removes the
            // target's row.
            if (!GetAllMinQuantities(out var sourceQuantities, sourceObjectId))
            {
                return false;
            }

            // The target must be a location already loaded in TeltaRexData.Objects; an id present
            // only in the database is rejected.
            Object_v3 targetObject = TeltaRexData.Objects.FirstOrDefault(o => o.ID == targetObjectId);
            if (targetObject == null)
            {
                return false;
            }

            return CopyMinQuantities(targetObject, sourceQuantities);
        }

        /// <summary>
        /// Writes one row per source good to the target location. It stops and returns false at the
        /// first failed write and makes no attempt to undo the writes made before it.
        /// </summary>
        public static bool CopyMinQuantities(Object_v3 targetObject, IEnumerable<MinQuantity> sourceItems)
        {
            if (targetObject == null || targetObject.ID <= 0 || sourceItems == null)
            {
                return false;
            }

            foreach (MinQuantity source in sourceItems)
            {
                // Null entries and goods with non-positive ids are skipped rather than failing the
                // copy.
                if (source == null || source.GoodID <= 0)
                {
                    continue;
                }

                // A fresh item is built so the source's Object is not carried over; AddUpdate
                // needs only the good, the target location and the minimum.
                var target = new MinQuantity
                {
                    GoodID = source.GoodID,
                    Object = targetObject,
                    Quantity = source.Quantity
                };

                if (!target.AddUpdate())
                {
                    return false;
                }
            }

            return true;
        }

        private bool GetMinQuantitiesBase(List<MinQuantity> quantities, int goodID)
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Starts from objects and left-joins this good's minimum rows, so every
                    // location yields a row. The good-id test sits in the join condition rather
                    // than in WHERE, so locations without a minimum still appear, with quantity 0.
                    sql = @"
                        SELECT COALESCE(gqc.goodid, 0) AS goodid,
                           COALESCE(ob.id, 0) AS objectid,
                           COALESCE(gqc.quantity, 0) AS quantity
                        FROM objects ob
                        LEFT JOIN goodsquantitycontrol gqc ON gqc.objectid = ob.id
                            AND COALESCE(gqc.goodid, 0) = :GoodID";
                }
                else
                {
                    sql = @"SELECT ISNULL(GQC.[GoodID], 0) AS [GoodID],
                                   ISNULL(Ob.[ID], 0) AS [ObjectID],
                                   ISNULL(GQC.[Quantity], 0) AS [Quantity]
                            FROM [Objects] Ob
                            LEFT JOIN [GoodsQuantityControl] GQC ON GQC.[ObjectID] = Ob.[ID] AND ISNULL(GQC.[GoodID], 0) = @GoodID";
                }

                using (var query = new QueryProvider())
                {
                    using (var command = query.CreateCommand(sql, CommandType.Text))
                    {
                        command.AddParameter("GoodID", goodID);

                        var reader = command.ExecuteReader();

                        // No rows is not a failure; the method succeeds with an empty list.
                        if (!reader.Read())
                        {
                            return true;
                        }

                        // The do-while consumes the row already read by the Read call above, so
                        // the first row is not skipped.
                        do
                        {
                            // GoodID comes from the parameter, not the row, because unmatched
                            // locations return goodid 0 through COALESCE. Object stays null for a
                            // location missing from TeltaRexData.Objects.
                            var item = new MinQuantity
                            {
                                GoodID = goodID,
                                Object = TeltaRexData.Objects.FirstOrDefault(o => o.ID == Convert.ToInt32(reader["ObjectID"])),
                                Quantity = Convert.ToDecimal(reader["Quantity"])
                            };

                            quantities.Add(item);

                        } while(reader.Read());

                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure is logged and turned into false; items added before the failure stay
                // in the caller's list.
                AppLogs.MessageLog(exc, "Method [MinQuantity.GetMinQuantitiesBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        private bool GetAllMinQuantitiesBase(List<MinQuantity> quantities, int objectID, bool onlyAvailable, IEnumerable<int> groupIds)
        {
            try
            {
                // Only positive group ids are kept, without repeats. If none remain, for example
                // from {0, -3}, no group filter is added and all groups are returned.
                var distinctGroups = (groupIds?.Where(id => id > 0).Distinct().ToList() ?? new List<int>());
                bool hasGroupFilter = distinctGroups.Count > 0;
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Every good appears once because the joins start from goods. minquantity sums
                    // this location's minimum rows and quantity sums its stock rows, each 0 when a
                    // good has none. WHERE 1 = 1 lets the optional filters below each start with
                    // AND.
                    sql = @"
                        SELECT g.id AS id,
                               gg.name AS group,
                               g.code AS code,
                               COALESCE(g.article, '') AS article,
                               g.displayname,
                               g.measuremain AS measuremain,
                               COALESCE(pp.minquantity, 0) AS minquantity,
                               COALESCE(s.quantity, 0) AS quantity,
                               COALESCE(g.status, 1) AS status,
                               COALESCE(g.groupid, 0) AS groupid,
                               COALESCE(g.barcode, '') AS barcode
                        FROM goods g
                        LEFT JOIN (
                            SELECT goodid, SUM(quantity) AS minquantity
                            FROM goodsquantitycontrol
                            WHERE objectid = :ObjectID
                            GROUP BY goodid
                        ) pp ON g.id = pp.goodid
                        LEFT JOIN (
                            SELECT goodid, SUM(quantity) AS quantity
                            FROM store
                            WHERE objectid = :ObjectID
                            GROUP BY goodid
                        ) s ON s.goodid = g.id
                        LEFT JOIN goodsgroups gg ON gg.id = g.groupid
                        WHERE 1 = 1";

                    // A null status counts as 1, so goods with no status pass this filter.
                    if (onlyAvailable)
                    {
                        sql += " AND COALESCE(g.status, 1) > 0";
                    }

                    if (hasGroupFilter)
                    {
                        // The ids are integers joined into the text, so {3, 7} gives IN (3,7); the
                        // location id itself is passed as a parameter.
                        sql += " AND g.groupid IN (" + string.Join(",", distinctGroups) + ")";
                    }
                }
                else
                {
                    // Same query in SQL Server syntax; Group is bracketed because it is a reserved
                    // word.
                    sql = @"SELECT g.ID as ID,
                           gg.Name as [Group],
                           g.Code as Code,
                           ISNULL(g.Article, '') as Article,
                           g.DisplayName,
                           g.MeasureMain as MeasureMain,
                           ISNULL(pp.MinQuantity, 0) as MinQuantity,
                           ISNULL(s.Quantity, 0) as [Quantity],
                           ISNULL(g.Status, 1) as Status,
                           ISNULL(g.GroupID, 0) as GroupID,
                           ISNULL(g.Barcode, '') as Barcode
                    FROM goods g
                    LEFT JOIN(
                        SELECT GoodID, SUM(quantity) AS MinQuantity
                        FROM Goodsquantitycontrol
                        WHERE ObjectID = @ObjectID
                        GROUP BY GoodID
                     ) pp ON g.ID = pp.GoodID
                     LEFT JOIN (
                        SELECT GoodID, SUM(Quantity) AS Quantity
                        FROM store WHERE ObjectID = @ObjectID
                        GROUP BY GoodID) s ON s.GoodID = g.ID
                     LEFT JOIN GoodsGroups gg ON gg.ID = g.GroupID
                     WHERE 1 = 1";

                    if (onlyAvailable)
                    {
                        sql += " AND ISNULL(g.Status, 1) > 0";
                    }

                    if (hasGroupFilter)
                    {
                        sql += " AND g.GroupID IN (" + string.Join(",", distinctGroups) + ")";
                    }
                }

                using (var query = new QueryProvider())
                {
                    using (var command = query.CreateCommand(sql, CommandType.Text))
                    {
                        command.AddParameter("ObjectID", objectID);

                        using (var reader = command.ExecuteReader())
                        {
                            // An empty result is a success with no items.
                            if (!reader.Read())
                            {
                                return true;
                            }

                            // Looked up once because every row belongs to the same location. It is
                            // null when the location is not cached, which leaves ObjectName empty.
                            var singleObject = TeltaRexData.Objects.FirstOrDefault(o => o.ID == objectID);

                            do
                            {
                                // Quantity and OriginalQuantity start from the same minimum, so
                                // IsChanged stays false until the caller edits Quantity.
                                var item = new MinQuantity
                                {
                                    Object = singleObject,
                                    ObjectName = singleObject?.DisplayName ?? string.Empty,
                                    GoodID = Convert.ToInt32(reader["ID"]),
                                    GroupName = reader["Group"] == DBNull.Value ? string.Empty : reader["Group"].ToString(),
                                    Code = reader["Code"] == DBNull.Value ? string.Empty : reader["Code"].ToString(),
                                    Article = reader["Article"] == DBNull.Value ? string.Empty : reader["Article"].ToString(),
                                    DisplayName = reader["DisplayName"] == DBNull.Value ? string.Empty : reader["DisplayName"].ToString(),
                                    MeasureMain = reader["MeasureMain"] == DBNull.Value ? string.Empty : reader["MeasureMain"].ToString(),
                                    Quantity = Convert.ToDecimal(reader["MinQuantity"]),
                                    OriginalQuantity = Convert.ToDecimal(reader["MinQuantity"]),
                                    CurrentQuantity = Convert.ToDecimal(reader["Quantity"]),
                                    Status = Convert.ToInt32(reader["Status"]),
                                    GroupID = Convert.ToInt32(reader["GroupID"]),
                                    Barcode = reader["Barcode"] == DBNull.Value ? string.Empty : reader["Barcode"].ToString()
                                };

                                quantities.Add(item);
                            }
                            while (reader.Read());

                            return true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                AppLogs.MessageLog(exc, "Method [MinQuantity.GetAllMinQuantitiesBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        private bool GetAllMinQuantitiesForAllObjectsBase(List<MinQuantity> quantities, bool onlyAvailable, IEnumerable<int> groupIds)
        {
            try
            {
                var distinctGroups = (groupIds?.Where(id => id > 0).Distinct().ToList() ?? new List<int>());
                bool hasGroupFilter = distinctGroups.Count > 0;

                // Only cached locations with Status above 0 go into the lookup, matching the SQL's
                // location filter. Duplicate IDs in the cache make ToDictionary throw, which the
                // catch turns into false.
                var objectLookup = TeltaRexData.Objects
                    .Where(o => o.Status > 0)
                    .ToDictionary(o => o.ID, o => o);

                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The cross join yields one row per good per location with status above 0; 200
                    // goods and 3 such locations give 600 rows before the filters. Both subqueries
                    // group by good and location, so each sum stays per location.
                    sql = @"
                        SELECT g.id AS id,
                               gg.name AS group,
                               g.code AS code,
                               COALESCE(g.article, '') AS article,
                               g.displayname,
                               g.measuremain AS measuremain,
                               COALESCE(pp.minquantity, 0) AS minquantity,
                               COALESCE(s.quantity, 0) AS quantity,
                               COALESCE(g.status, 1) AS status,
                               COALESCE(g.groupid, 0) AS groupid,
                               COALESCE(g.barcode, '') AS barcode,
                               ob.id AS objectid,
                               ob.displayname AS objectname
                        FROM goods g
                        CROSS JOIN objects ob
                        LEFT JOIN (
                            SELECT goodid, objectid, SUM(quantity) AS minquantity
                            FROM goodsquantitycontrol
                            GROUP BY goodid, objectid
                        ) pp ON g.id = pp.goodid AND ob.id = pp.objectid
                        LEFT JOIN (
                            SELECT goodid, objectid, SUM(quantity) AS quantity
                            FROM store
                            GROUP BY goodid, objectid
                        ) s ON s.goodid = g.id AND s.objectid = ob.id
                        LEFT JOIN goodsgroups gg ON gg.id = g.groupid
                        WHERE COALESCE(ob.status, 0) > 0";

                    if (onlyAvailable)
                    {
                        sql += " AND COALESCE(g.status, 1) > 0";
                    }

                    if (hasGroupFilter)
                    {
                        sql += " AND g.groupid IN (" + string.Join(",", distinctGroups) + ")";
                    }
                }
                else
                {
                    sql = @"SELECT g.ID as ID,
                           gg.Name as [Group],
                           g.Code as Code,
                           ISNULL(g.Article, '') as Article,
                           g.DisplayName,
                           g.MeasureMain as MeasureMain,
                           ISNULL(pp.MinQuantity, 0) as MinQuantity,
                           ISNULL(s.Quantity, 0) as [Quantity],
                           ISNULL(g.Status, 1) as Status,
                           ISNULL(g.GroupID, 0) as GroupID,
                           ISNULL(g.Barcode, '') as Barcode,
                           ob.ID as ObjectID,
                           ob.DisplayName as ObjectName
                    FROM goods g
                    CROSS JOIN Objects ob
                    LEFT JOIN (
                        SELECT GoodID, ObjectID, SUM(quantity) AS MinQuantity
                        FROM Goodsquantitycontrol
                        GROUP BY GoodID, ObjectID
                    ) pp ON g.ID = pp.GoodID AND ob.ID = pp.ObjectID
                    LEFT JOIN (
                        SELECT GoodID, ObjectID, SUM(Quantity) AS Quantity
                        FROM store
                        GROUP BY GoodID, ObjectID
                    ) s ON s.GoodID = g.ID AND s.ObjectID = ob.ID
                    LEFT JOIN GoodsGroups gg ON gg.ID = g.GroupID
                    WHERE ISNULL(ob.Status, 0) > 0";

                    if (onlyAvailable)
                    {
                        sql += " AND ISNULL(g.Status, 1) > 0";
                    }

                    if (hasGroupFilter)
                    {
                        sql += " AND g.GroupID IN (" + string.Join(",", distinctGroups) + ")";
                    }
                }

                using (var query = new QueryProvider())
                {
                    using (var command = query.CreateCommand(sql, CommandType.Text))
                    {
                        using (var reader = command.ExecuteReader())
                        {
                            if (!reader.Read())
                            {
                                return true;
                            }

                            do
                            {
                                int objectId = Convert.ToInt32(reader["ObjectID"]);
                                // A location with status above 0 in the database but absent from
                                // the cache leaves objectInfo null.
                                objectLookup.TryGetValue(objectId, out var objectInfo);

                                decimal minQuantity = Convert.ToDecimal(reader["MinQuantity"]);

                                // ObjectName prefers the database display name and falls back to
                                // the cached one only when that column is null.
                                var item = new MinQuantity
                                {
                                    Object = objectInfo,
                                    ObjectName = reader["ObjectName"] != DBNull.Value ? reader["ObjectName"].ToString() : objectInfo?.DisplayName ?? string.Empty,
                                    GoodID = Convert.ToInt32(reader["ID"]),
                                    GroupName = reader["Group"] == DBNull.Value ? string.Empty : reader["Group"].ToString(),
                                    Code = reader["Code"] == DBNull.Value ? string.Empty : reader["Code"].ToString(),
                                    Article = reader["Article"] == DBNull.Value ? string.Empty : reader["Article"].ToString(),
                                    DisplayName = reader["DisplayName"] == DBNull.Value ? string.Empty : reader["DisplayName"].ToString(),
                                    MeasureMain = reader["MeasureMain"] == DBNull.Value ? string.Empty : reader["MeasureMain"].ToString(),
                                    Quantity = minQuantity,
                                    OriginalQuantity = minQuantity,
                                    CurrentQuantity = Convert.ToDecimal(reader["Quantity"]),
                                    Status = Convert.ToInt32(reader["Status"]),
                                    GroupID = Convert.ToInt32(reader["GroupID"]),
                                    Barcode = reader["Barcode"] == DBNull.Value ? string.Empty : reader["Barcode"].ToString()
                                };

                                quantities.Add(item);
                            }
                            while (reader.Read());

                            return true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                AppLogs.MessageLog(exc, "Method [MinQuantity.GetAllMinQuantitiesForAllObjectsBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Upserts one minimum by first checking whether the good-location row exists. Without a
        /// row, a Quantity of 0 writes nothing and any other value is inserted. With a row, a
        /// positive Quantity updates it and 0 or less deletes it. Example: an existing 5 set to 0
        /// removes the row, while no row set to 0 leaves the table unchanged.
        /// </summary>
        private bool InsertUpdateBase()
        {
            try
            {
                string sql = string.Empty;

                using (var query = new QueryProvider())
                {
                    sql =
                        CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL
                            ? "SELECT goodid FROM goodsquantitycontrol WHERE goodid = :GoodID AND objectid = :ObjectID"
                            : "SELECT [GoodID] FROM [GoodsQuantityControl] WHERE [GoodID] = @GoodID AND [ObjectID] = @ObjectID";

                    using (var command = query.CreateCommand(sql, CommandType.Text))
                    {
                        command.AddParameter("GoodID", GoodID);
                        // Object.ID throws when Object is null; the catch then logs it and returns
                        // false.
                        command.AddParameter("ObjectID", Object.ID);

                        // ExecuteScalar gives null when the select finds no row, which is how a
                        // missing minimum is detected.
                        if (command.ExecuteScalar() == null)
                        {
                            if (Quantity == decimal.Zero)
                            {
                                return true;
                            }

                            sql =
                                CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL
                                    ? "INSERT INTO goodsquantitycontrol (goodid, objectid, quantity) VALUES (:GoodID, :ObjectID, :Quantity)"
                                    : "INSERT INTO [GoodsQuantityControl] ([GoodID], [ObjectID], [Quantity]) VALUES (@GoodID, @ObjectID, @Quantity)";

                            using (var cmd = query.CreateCommand(sql, CommandType.Text))
                            {
                                cmd.AddParameter("GoodID", GoodID);
                                cmd.AddParameter("ObjectID", Object.ID);
                                cmd.AddParameter("Quantity", Quantity);

                                cmd.ExecuteNonQuery();
                            }

                            return true;
                        }
                        else
                        {
                            if (Quantity > decimal.Zero)
                            {
                                sql =
                                    CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL
                                        ? "UPDATE goodsquantitycontrol SET quantity = :Quantity WHERE goodid = :GoodID AND objectid = :ObjectID"
                                        : "UPDATE [GoodsQuantityControl] SET [Quantity] = @Quantity WHERE [GoodID] = @GoodID AND [ObjectID] = @ObjectID";

                                using (var cmd = query.CreateCommand(sql, CommandType.Text))
                                {
                                    cmd.AddParameter("GoodID", GoodID);
                                    cmd.AddParameter("ObjectID", Object.ID);
                                    cmd.AddParameter("Quantity", Quantity);

                                    cmd.ExecuteNonQuery();

                                    return true;
                                }
                            }
                            else
                            {
                                // A minimum cleared to 0 or below is removed rather than stored,
                                // so no zero row is left behind.
                                sql =
                                    CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL
                                        ? "DELETE FROM goodsquantitycontrol WHERE goodid = :GoodID AND objectid = :ObjectID"
                                        : "DELETE FROM [GoodsQuantityControl] WHERE [GoodID] = @GoodID AND [ObjectID] = @ObjectID";

                                using (var cmd = query.CreateCommand(sql, CommandType.Text))
                                {
                                    cmd.AddParameter("GoodID", GoodID);
                                    cmd.AddParameter("ObjectID", Object.ID);

                                    cmd.ExecuteNonQuery();

                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                AppLogs.MessageLog(exc, "Method [MinQuantity.InsertUpdateBase]", ELogStatus.Information, false, true);
                return false;
            }
        }
    }
}
