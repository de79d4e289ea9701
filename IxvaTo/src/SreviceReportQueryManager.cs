/*
 * Builds reporting queries as SQL text and runs them through Dapper on a QueryProvider connection,
 * for application log rows and an ABC-XYZ sales analysis. Each query is written in one of two
 * dialects chosen by CurrentSettings_v2.DatabaseType: PostgreSQL with ':' placeholders, or T-SQL
 * with '@' placeholders. GetLog takes its filter values from the static Filters class, so callers
 * set those before calling it. Comma-separated id lists become numbered parameters in a
 * DynamicParameters object that the caller creates and passes down to AppendIdIn. Every public
 * method catches exceptions, logs them through AppLogs and returns null.
 */
using Dapper;
using LormeVan.BusinesLogic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using IxvaTo.ABCAnaliz;

namespace IxvaTo
{
    public static class SreviceReportQueryManager
    {
        /// <summary>
        /// Returns each distinct machine name in ApplicationLog plus one empty-string entry from
        /// the UNION ALL. GetLog's whitespace check treats that empty entry as no machine filter.
        /// With no ORDER BY, the database decides the row order.
        /// </summary>
        public static List<string> GetMachineName()
        {
            try
            {
                string query = @"Select '' as Name Union All Select distinct MachineName From ApplicationLog";
                using (var db = new QueryProvider())
                    return db.Connection.Query<string>(query).ToList();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method: [GetMachineName]");

                return null;
            }
        }

        /// <summary>
        /// Same shape as GetMachineName, over MessageSource: an empty string plus each distinct
        /// source, or null after logging if the query fails.
        /// </summary>
        public static List<string> GetSource()
        {
            try
            {
                string query = @"Select '' as Name Union All Select distinct MessageSource From ApplicationLog";
                using (var db = new QueryProvider())
                    return db.Connection.Query<string>(query).ToList();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method: [GetSource]");

                return null;
            }
        }

        /// <summary>
        /// Joins ApplicationLog rows to their Users row and narrows them by the static Filters
        /// values. The two flags decide whether Filters.DateStart and Filters.DateEnd apply, and
        /// both bounds are inclusive. Columns are aliased to createddatetime and statusint so
        /// Dapper can map them onto Logs by name.
        /// </summary>
        public static TeltaRexBindingList<Logs> GetLog(bool isDateStart, bool isDateEnd)
        {
            try
            {
                var strBuilder = new StringBuilder();
                // Shared by AppendIdIn, which adds the numbered id parameters, and by
                // AddDynamicParams below. Both must fill this same object, or the IN placeholders
                // would have no values at execution.
                var parameters = new DynamicParameters();

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The join to users sits in the WHERE clause, so it acts as an inner join: log
                    // rows whose userid has no matching user are not returned.
                    strBuilder.AppendLine("SELECT applog.messagesource, applog.message, u.displayname, applog.machinename, applog.userrealtime AS createddatetime, applog.status AS statusint " +
                    "FROM applicationlog AS applog, users AS u " +
                    "WHERE u.id = applog.userid ");

                    if (isDateStart)
                        strBuilder.AppendLine("AND userrealtime >= :DateStart ");

                    if (isDateEnd)
                        strBuilder.AppendLine("AND userrealtime <= :DateEnd ");

                    // Null, empty or whitespace-only text means no filter, which is why the empty
                    // entries from GetSource and GetMachineName leave these conditions out.
                    if (!string.IsNullOrWhiteSpace(Filters.Source))
                        strBuilder.AppendLine("AND messagesource = :Source ");

                    if (!string.IsNullOrWhiteSpace(Filters.MachineName))
                        strBuilder.AppendLine("AND machinename = :MachineName ");

                    // Filters.usersID is a comma list such as "4,9", which becomes AND u.id IN
                    // (:UsersID0, :UsersID1). If no entry parses as an integer, no clause is added
                    // and every user passes.
                    AppendIdIn(strBuilder, "u.id", Filters.usersID, "UsersID", parameters, true);

                    AppendIdIn(strBuilder, "applog.status", Filters.Status, "StatusID", parameters, true);

                    // LIKE receives Filters.Message unchanged; no wildcards are added here, so a
                    // partial match needs % inside the filter text itself.
                    if (!string.IsNullOrWhiteSpace(Filters.Message))
                        strBuilder.AppendLine("AND applog.message LIKE :Message ");
                }
                else
                {
                    // SQL Server branch: the same query with bracketed dbo-qualified names and '@'
                    // placeholders.
                    strBuilder.AppendLine(
                        "SELECT AppLog.[MessageSource], " +
                        "AppLog.[Message] , " +
                        "U.[DisplayName], " +
                        "AppLog.[MachineName] , " +
                        "AppLog.[UserRealTime] AS [CreatedDateTIme], " +
                        "AppLog.[Status] as [StatusInt] " +
                        "FROM [dbo].[ApplicationLog] AS [AppLog], [dbo].[Users] AS [U] " +
                        "WHERE U.[ID] = AppLog.[UserID] ");

                    if (isDateStart)
                        strBuilder.AppendLine("AND Userrealtime>=@DateStart ");

                    if (isDateEnd)
                        strBuilder.AppendLine("AND Userrealtime<=@DateEnd ");

                    if (!string.IsNullOrWhiteSpace(Filters.Source))
                        strBuilder.AppendLine("AND MessageSource = @Source ");

                    if (!string.IsNullOrWhiteSpace(Filters.MachineName))
                        strBuilder.AppendLine("AND MachineName = @MachineName ");

                    AppendIdIn(strBuilder, "U.ID", Filters.usersID, "UsersID", parameters, false);

                    AppendIdIn(strBuilder, "AppLog.Status", Filters.Status, "StatusID", parameters, false);

                    if (!string.IsNullOrWhiteSpace(Filters.Message))
                        strBuilder.AppendLine("AND AppLog.Message like @Message ");
                }


                string query = strBuilder.ToString();

                using (var db = new QueryProvider())
                {
                    // Binds the scalar filter values under their property names. Values whose
                    // condition was skipped above are still sent but not referenced by the SQL.
                    parameters.AddDynamicParams(new
                    {
                        Filters.DateStart,
                        Filters.DateEnd,
                        Filters.Message,
                        Filters.Status,
                        Filters.Source,
                        Filters.usersID,
                        Filters.MachineName,
                    });

                    var lst = db.Connection.Query<Logs>(query, parameters).ToList();

                    var m_lst = new TeltaRexBindingList<Logs>(lst);

                    return m_lst;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the method name and reported as null, so callers have
                // to test for null rather than for an empty list.
                AppLogs.MessageLog(ex, "Method: [GetLog]");

                return null;
            }
        }

        /// <summary>
        /// Adds the period, object and goods-group restrictions to the ABC weekly sales CTE. The
        /// start bound is inclusive and the end bound exclusive, so DateEnd is the first moment not
        /// counted. The id lists use the prefixes Objects and GoodsGroups.
        /// </summary>
        private static void AppendAbcDateObjectFilters(StringBuilder sb, bool isDateStart, bool isDateEnd,
            string Objects, string goodsGroups, bool postgres, DynamicParameters parameters)
        {
            if (isDateStart)
                sb.AppendLine(postgres
                    ? " AND createddatetime >= :DateStart"
                    : " AND createddatetime >= @DateStart");

            if (isDateEnd)
                sb.AppendLine(postgres
                    ? " AND createddatetime < :DateEnd"
                    : " AND createddatetime < @DateEnd");

            AppendIdIn(sb, postgres ? "objectid" : "ObjectID", Objects, "Objects", parameters, postgres);
            AppendIdIn(sb, postgres ? "g.groupid" : "g.Groupid", goodsGroups, "GoodsGroups", parameters, postgres);
        }

        private static void AppendIdIn(StringBuilder sb, string column, string csv,
            string paramPrefix, DynamicParameters parameters, bool postgres)
        {
            // Null, empty or whitespace input adds nothing, leaving the column unfiltered.
            if (string.IsNullOrWhiteSpace(csv))
                return;

            var existing = new HashSet<string>(parameters.ParameterNames, StringComparer.OrdinalIgnoreCase);
            var placeholders = new List<string>();
            int counter = 0;

            foreach (var part in csv.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!int.TryParse(part.Trim(), out int id))
                    continue;

                // counter advances only for parsed entries, so skipped text leaves no gap in the
                // numbering.
                string paramName = paramPrefix + counter++;
                placeholders.Add(postgres ? ":" + paramName : "@" + paramName);

                // The ABC builders filter on the same Objects and GoodsGroups lists twice in one
                // query. Numbering restarts at zero on every call, so the second call produces the
                // same names for the same values and reuses the parameters already present.
                if (!existing.Contains(paramName))
                    parameters.Add(paramName, id);
            }

            // If every entry was skipped, no clause is written, so a list like "a,b" filters
            // nothing instead of producing an empty IN ().
            if (placeholders.Count == 0)
                return;

            sb.Append(" AND ")
              .Append(column)
              .Append(" IN (")
              .Append(string.Join(", ", placeholders))
              .AppendLine(")");
        }

        /// <summary>
        /// Builds three select columns for one measure: its share of the positive total, a plain
        /// SUM over all rows, and an A/B/C letter. Only positive values count toward the total used
        /// for the share and the letter, while the totalAlias column also sums negative values.
        /// </summary>
        private static string AbcShareAndLetter(string column, string percentAlias, string totalAlias, string letterAlias)
        {
            string positiveSum = "SUM(CASE WHEN " + column + " > 0 THEN " + column + " ELSE 0 END)";
            string total = positiveSum + " OVER ()";
            // cum is the sum of the positive values strictly larger than this row's. The ordered
            // running window includes ties, and subtracting the sum over rows with an equal value
            // removes them, so tied goods receive the same letter.
            string cum = "(" + positiveSum + " OVER (ORDER BY " + column + " DESC) - " +
                         positiveSum + " OVER (PARTITION BY " + column + "))";
            // The letter depends on the share held by larger goods: below 0.8 gives A, below 0.95
            // gives B, otherwise C. A non-positive value, or a zero total, is always C. Example
            // with 50, 30, 15 and 5 (total 100): the preceding shares 0, 0.5, 0.8 and 0.95 give A,
            // A, B and C.
            return " CASE WHEN " + total + " = 0 OR " + column + " <= 0" +
                   " THEN 0 ELSE " + column + " / " + total + " END AS " + percentAlias +
                   ", SUM(" + column + ") OVER () AS " + totalAlias +
                   ", CASE WHEN " + column + " <= 0 OR " + total + " = 0 THEN 'C'" +
                   " WHEN " + cum + " / " + total + " < 0.8 THEN 'A'" +
                   " WHEN " + cum + " / " + total + " < 0.95 THEN 'B'" +
                   " ELSE 'C' END AS " + letterAlias;
        }

        /// <summary>
        /// Assembles the PostgreSQL ABC-XYZ query as a chain of CTEs: weekly sales per good, totals
        /// per good, a week grid, and weekly variation, plus an optional stock quantity. A final
        /// select then adds the ABC columns. Parameters come from AppendIdIn here and from
        /// GetDataABC.
        /// </summary>
        private static StringBuilder QueryABC_Postgres(bool isDateStart, bool isDateEnd,
            string Objects, string goodsGroups, int RealQuantity, int weekCount, DynamicParameters parameters)
        {
            var q = new StringBuilder();

            // Sums signed quantity and total per good and week for operation types 2 and 34, then
            // negates the result with * -1. The o.status = 1 test in WHERE also drops goods with
            // no matching operation, because their joined columns are null. date_trunc('week')
            // starts weeks on Monday.
            q.AppendLine("WITH week_sales AS (" +
                "SELECT g.code AS goodcode, g.displayname AS goodname, " +
                "date_trunc('week', o.createddatetime)::date AS week_start, " +
                "COALESCE(SUM(quantity * sign), 0) * -1 AS qty, " +
                "COALESCE(SUM(total * sign), 0) * -1 AS revenue " +
                "FROM goods g " +
                "LEFT JOIN operations o ON o.goodid = g.id AND opertype IN (2,34) " +
                "WHERE 1=1 AND o.status = 1");

            // Appended before GROUP BY so the filters land in week_sales' WHERE clause.
            AppendAbcDateObjectFilters(q, isDateStart, isDateEnd, Objects, goodsGroups, true, parameters);

            q.AppendLine(" GROUP BY g.code, g.displayname, date_trunc('week', o.createddatetime)::date)");
            q.AppendLine(", product_sales AS (" +
                "SELECT goodcode, goodname, SUM(qty) AS salesquantity, " +
                "SUM(revenue) AS salespriceout, 0 AS realquantity " +
                "FROM week_sales GROUP BY goodcode, goodname)");

            // With at least four complete weeks, the grid holds WeekCount dates: WeekStart,
            // WeekStart+7 and so on. xyz joins on exact dates, so WeekStart must be a week start
            // in the date_trunc sense. Otherwise the grid is empty, xyz has no rows and every
            // scatter comes out null.
            if (weekCount >= 4)
                q.AppendLine(", weeks AS (SELECT (CAST(:WeekStart AS date) + (n * 7)) AS week_start " +
                    "FROM generate_series(0, CAST(:WeekCount AS int) - 1) AS n)");
            else
                q.AppendLine(", weeks AS (SELECT NULL::date AS week_start WHERE false)");

            // scatter is the population standard deviation of weekly quantity divided by its mean.
            // Grid weeks without sales count as 0, and scatter is null when the mean is not
            // positive. Example: weekly 10, 0, 10, 0 gives mean 5, deviation 5 and scatter 1.
            q.AppendLine(", xyz AS (" +
                "SELECT xp.goodcode, " +
                "CASE WHEN AVG(xp.qty) <= 0 THEN NULL ELSE CAST(stddev_pop(xp.qty) / NULLIF(AVG(xp.qty), 0) AS double precision) END AS scatter " +
                "FROM (SELECT ps.goodcode, COALESCE(ws.qty, 0) AS qty " +
                "FROM product_sales ps CROSS JOIN weeks w " +
                "LEFT JOIN week_sales ws ON ws.goodcode = ps.goodcode AND ws.week_start = w.week_start) xp " +
                "GROUP BY xp.goodcode)");

            // Case 1 nets the signed quantity of all operation types up to DateEnd (exclusive,
            // applied only when isDateEnd), and case 2 does the same up to now. Neither case is
            // negated or limited to types 2 and 34, and DateStart is ignored. Any other value adds
            // no product_quantity CTE.
            switch (RealQuantity)
            {
                case 1:
                    q.AppendLine(", product_quantity AS (" +
                        "SELECT g.code AS goodcode, COALESCE(SUM(quantity * sign), 0) AS realquantity " +
                        "FROM goods g LEFT JOIN operations o ON o.goodid = g.id WHERE o.status = 1");
                    if (isDateEnd)
                        q.AppendLine(" AND createddatetime < :DateEnd");
                    AppendIdIn(q, "objectid", Objects, "Objects", parameters, true);
                    AppendIdIn(q, "g.groupid", goodsGroups, "GoodsGroups", parameters, true);
                    q.AppendLine(" GROUP BY g.code)");
                    break;
                case 2:
                    q.AppendLine(", product_quantity AS (" +
                        "SELECT g.code AS goodcode, COALESCE(SUM(quantity * sign), 0) AS realquantity " +
                        "FROM goods g LEFT JOIN operations o ON o.goodid = g.id " +
                        "WHERE createddatetime <= NOW() AND o.status = 1");
                    AppendIdIn(q, "objectid", Objects, "Objects", parameters, true);
                    AppendIdIn(q, "g.groupid", goodsGroups, "GoodsGroups", parameters, true);
                    q.AppendLine(" GROUP BY g.code)");
                    break;
            }

            // The window functions inside AbcShareAndLetter run over all rows of product_sales
            // after grouping, so shares and letters are relative to every good in the result.
            q.AppendLine(" SELECT ps.goodcode, goodname, salesquantity, " +
                AbcShareAndLetter("salesquantity", "percentfromsalesquantity", "allsalesquantity", "abcquantity") + ", " +
                "salespriceout, " +
                AbcShareAndLetter("salespriceout", "percentfromsalespriceout", "allsalespriceout", "abcsalespriceout"));

            // Case 0 outputs the constant 0 from product_sales, and cases 1 and 2 output the
            // joined product_quantity value, which is null for goods without stock rows. Any other
            // value selects no realquantity column.
            switch (RealQuantity)
            {
                case 0:
                    q.AppendLine(", ps.realquantity");
                    break;
                case 1:
                case 2:
                    q.AppendLine(", pq.realquantity");
                    break;
            }

            q.AppendLine(", x.scatter");
            q.AppendLine(" FROM product_sales ps");
            q.AppendLine(" LEFT JOIN xyz x ON x.goodcode = ps.goodcode");

            // Each branch must name the same realquantity source as the select above, and the
            // product_quantity join has to come before GROUP BY.
            switch (RealQuantity)
            {
                case 0:
                    q.AppendLine(" GROUP BY ps.goodcode, goodname, salesquantity, salespriceout, realquantity, x.scatter");
                    break;
                case 1:
                case 2:
                    q.AppendLine(" LEFT JOIN product_quantity pq ON pq.goodcode = ps.goodcode " +
                        "GROUP BY ps.goodcode, goodname, salesquantity, salespriceout, pq.realquantity, x.scatter");
                    break;
            }

            q.AppendLine(" ORDER BY salesquantity DESC");

            return q;
        }

        /// <summary>
        /// SQL Server counterpart of QueryABC_Postgres, with the same CTE chain, output columns and
        /// RealQuantity cases.
        /// </summary>
        private static StringBuilder QueryABC_SQL(bool isDateStart, bool isDateEnd,
            string Objects, string goodsGroups, int RealQuantity, int weekCount, DynamicParameters parameters)
        {
            var q = new StringBuilder();

            // Week start is the date minus (days since 1900-01-01 modulo 7). Because 1900-01-01
            // was a Monday, weeks start on Monday as in the PostgreSQL query. The expression is
            // repeated in GROUP BY because T-SQL cannot group by a select alias, so both copies
            // must stay identical.
            q.AppendLine("WITH week_sales AS (" +
                "SELECT g.code AS goodcode, g.displayname AS goodname, " +
                "CAST(DATEADD(day, -(DATEDIFF(day, CONVERT(datetime, '19000101', 112), CAST(o.createddatetime AS date)) % 7), " +
                "CAST(o.createddatetime AS date)) AS date) AS week_start, " +
                "ISNULL(SUM(quantity * sign), 0) * -1 AS qty, " +
                "ISNULL(SUM(total * sign), 0) * -1 AS revenue " +
                "FROM goods g LEFT JOIN operations o ON o.goodid = g.id AND opertype IN (2,34) " +
                "WHERE 1=1 AND o.status = 1");

            AppendAbcDateObjectFilters(q, isDateStart, isDateEnd, Objects, goodsGroups, false, parameters);

            q.AppendLine(" GROUP BY g.code, g.displayname, " +
                "CAST(DATEADD(day, -(DATEDIFF(day, CONVERT(datetime, '19000101', 112), CAST(o.createddatetime AS date)) % 7), " +
                "CAST(o.createddatetime AS date)) AS date))");

            q.AppendLine(", product_sales AS (" +
                "SELECT goodcode, goodname, SUM(qty) AS salesquantity, " +
                "SUM(revenue) AS salespriceout, 0 AS realquantity " +
                "FROM week_sales GROUP BY goodcode, goodname)");

            // Recursive CTE producing WeekCount dates from WeekStart, with n running from 1 to
            // WeekCount and each step adding 7 days. Example: WeekCount 5 gives WeekStart through
            // WeekStart+28.
            if (weekCount >= 4)
                q.AppendLine(", weeks AS (SELECT CAST(@WeekStart AS date) AS week_start, 1 AS n " +
                    "UNION ALL SELECT CAST(DATEADD(day, 7, week_start) AS date), n + 1 " +
                    "FROM weeks WHERE n < @WeekCount)");
            else
                q.AppendLine(", weeks AS (SELECT CAST(NULL AS date) AS week_start WHERE 1 = 0)");

            q.AppendLine(", xyz AS (" +
                "SELECT xp.goodcode, " +
                "CASE WHEN AVG(xp.qty) <= 0 THEN NULL ELSE CAST(STDEVP(xp.qty) / NULLIF(AVG(xp.qty), 0) AS float) END AS scatter " +
                "FROM (SELECT ps.goodcode, COALESCE(ws.qty, 0) AS qty " +
                "FROM product_sales ps CROSS JOIN weeks w " +
                "LEFT JOIN week_sales ws ON ws.goodcode = ps.goodcode AND ws.week_start = w.week_start) xp " +
                "GROUP BY xp.goodcode)");

            switch (RealQuantity)
            {
                case 1:
                    q.AppendLine(@",
                            product_quantity AS (
                                SELECT 
                                    g.code AS goodCode, 
                                    ISNULL(SUM(quantity * sign), 0)  AS RealQuantity
                                FROM goods g
                                LEFT JOIN operations o ON o.goodid = g.id
                                WHERE o.status = 1");
                    if (isDateEnd)
                        q.AppendLine(" AND createddatetime < @DateEnd");
                    AppendIdIn(q, "ObjectID", Objects, "Objects", parameters, false);
                    AppendIdIn(q, "g.Groupid", goodsGroups, "GoodsGroups", parameters, false);
                    q.AppendLine(@"GROUP BY g.code
                            )");
                    break;
                case 2:
                    q.AppendLine(@",
                            product_quantity AS (
                                SELECT 
                                    g.code AS goodCode, 
                                    ISNULL(SUM(quantity * sign), 0)  AS RealQuantity
                                FROM goods g
                                LEFT JOIN operations o ON o.goodid = g.id
                                WHERE createddatetime <= GetDate() and o.status = 1");
                    AppendIdIn(q, "ObjectID", Objects, "Objects", parameters, false);
                    AppendIdIn(q, "g.Groupid", goodsGroups, "GoodsGroups", parameters, false);
                    q.AppendLine(@"GROUP BY g.code
                            )");
                    break;
            }

            // Dapper maps these aliases onto ABCAnaliz by name, ignoring case, so the lower-case
            // PostgreSQL aliases map to the same properties.
            q.AppendLine(" select ps.GoodCode, GoodName, SalesQuantity, " +
                AbcShareAndLetter("SalesQuantity", "PercentFromSalesQuantity", "AllSalesQuantity", "AbcQuantity") + ", " +
                "SalesPriceOut, " +
                AbcShareAndLetter("SalesPriceOut", "PercentFromSalesPriceOut", "AllSalesPriceOut", "AbcSalesPriceOut"));

            switch (RealQuantity)
            {
                case 0:
                    q.AppendLine(",ps.RealQuantity");
                    break;
                case 1:
                case 2:
                    q.AppendLine(",  pq.RealQuantity");
                    break;
            }

            q.AppendLine(", x.scatter");
            q.AppendLine(" from product_sales ps");
            q.AppendLine(" left join xyz x on x.goodcode = ps.goodcode");

            switch (RealQuantity)
            {
                case 0:
                    q.AppendLine("  group by ps.goodCode,goodName, SalesQuantity, SalesPriceOut, RealQuantity, x.scatter");
                    break;
                case 1:
                case 2:
                    q.AppendLine(" Left Join product_quantity pq ON pq.goodCode = ps.goodCode");
                    q.AppendLine("  group by ps.goodCode,goodName, SalesQuantity, SalesPriceOut, pq.RealQuantity, x.scatter");
                    break;
            }

            q.AppendLine(" order by SalesQuantity desc");
            // Lifts SQL Server's default limit of 100 recursion levels on the weeks CTE. Without
            // it, any period longer than about 100 weeks would fail.
            q.AppendLine(" option (maxrecursion 0)");

            return q;
        }

        /// <summary>
        /// Runs the ABC-XYZ query for the period and filters, then passes each row to AbcXyz.Apply
        /// before wrapping the list. Objects and goodsGroups are comma-separated id lists, and
        /// RealQuantity selects the stock column as described in the query builders.
        /// </summary>
        public static TeltaRexBindingList<ABCAnaliz.ABCAnaliz> GetDataABC(bool isDateStart, DateTime DateStart,
            bool isDateEnd, DateTime DateEnd,
            string Objects = "", string goodsGroups = "", int RealQuantity = 0)
        {
            try
            {
                // By default the week grid is empty (weekCount 0), so scatter stays null unless
                // both dates are given.
                var weekStart = DateStart.Date;
                var weekCount = 0;

                if (isDateStart && isDateEnd)
                {
                    // The query treats DateEnd as exclusive, so the last day included is the day
                    // before DateEnd. A DateEnd at midnight of day N counts sales through day N-1.
                    DateTime to = DateEnd.Date.AddDays(-1);
                    List<DateTime> complete = AbcXyz.CompleteWeeks(DateStart, to);
                    // Fewer than four complete weeks is treated like having no grid, so weekCount
                    // stays 0.
                    if (complete.Count >= 4)
                    {
                        weekStart = complete[0];
                        weekCount = complete.Count;
                    }
                }

                var parameters = new DynamicParameters();
                // All four parameters are added up front, even when a flag keeps the builder from
                // referencing some of them.
                parameters.Add("DateStart", DateStart);
                parameters.Add("DateEnd", DateEnd);
                parameters.Add("WeekStart", weekStart);
                parameters.Add("WeekCount", weekCount);

                var strBuilder = new StringBuilder();
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    strBuilder = QueryABC_Postgres(isDateStart, isDateEnd, Objects, goodsGroups, RealQuantity, weekCount, parameters);
                }
                else
                {
                    strBuilder = QueryABC_SQL(isDateStart, isDateEnd, Objects, goodsGroups, RealQuantity, weekCount, parameters);
                }

                string query = strBuilder.ToString();

                using (var db = new QueryProvider())
                {
                    var list = db.Connection.Query<IxvaTo.ABCAnaliz.ABCAnaliz>(query, parameters).ToList();

                    foreach (var item in list)
                        IxvaTo.ABCAnaliz.AbcXyz.Apply(item);

                    return new TeltaRexBindingList<IxvaTo.ABCAnaliz.ABCAnaliz>(list);
                }
            }
            catch (Exception ex)
            {
                // This failure is logged at Critical level with activeMessage set, unlike the
                // other methods. The result is still null.
                AppLogs.MessageLog(ex, "Не удалось сформировать ABC-XYZ анализ.", ELogStatus.Critical, activeMessage: true);

                return null;
            }
        }
    }

    /// <summary>
    /// Process-wide filter values that GetLog reads. They persist between calls, so a value left
    /// over from an earlier report still applies until it is reset.
    /// </summary>
    public static class Filters
    {
        public static DateTime DateStart { get; set; }
        public static DateTime DateEnd { get; set; }
        /// <summary>
        /// Comma-separated user ids passed to AppendIdIn; entries that are not integers are
        /// ignored.
        /// </summary>
        public static string usersID { get; set; }
        public static string MachineName { get; set; }
        /// <summary>
        /// Comma-separated status values, parsed the same way as usersID.
        /// </summary>
        public static string Status { get; set; }
        public static string Source { get; set; }
        public static string Message { get; set; }
    }
}
