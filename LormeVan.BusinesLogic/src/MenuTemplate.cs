/*
 * Reads and writes menu records and the goods placed in their groups, building every SQL statement
 * in two dialects chosen by CurrentSettings_v2.DatabaseType: PostgreSQL with :name parameters,
 * otherwise MSSQL with @name parameters. Public methods delegate to private ones, each of which
 * opens its own QueryProvider; static entry points create a throwaway MenuTemplate just to carry
 * the menu ID. Database errors never escape: they are logged through AppLogs and become false or
 * an empty or partly filled result. Positions come back either as MenuPosition objects in
 * MenuPositions or as rows of the dtPositions table.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LormeVan.BusinesLogic
{
    public class MenuTemplate
    {
        public int ID { get; set; }

        public string Name { get; set; } = string.Empty;

        public string Note { get; set; }

        /// <summary>
        /// This initial value acts as the no-expiry marker: IsExistMenuBase accepts a menu whose
        /// ValidityDate equals it, whatever the current date is.
        /// </summary>
        public DateTime ValidityDate { get; set; } = new DateTime(1900, 01, 01);

        public bool Status { get; set; } = true;

        /// <summary>
        /// Stays null on instances built by the constructor or by GetTemplatesBase; only the static
        /// GetPositions assigns and fills it.
        /// </summary>
        public List<MenuPosition> MenuPositions { get; set; }

        /// <summary>
        /// Filled by GetPositions() and GetPositionsBasePrint, which both assign it the table
        /// returned by Fill, so it holds the result of whichever of them ran last.
        /// </summary>
        public DataTable dtPositions = new DataTable("MenuPositions");

        #region public method

        /// <summary>
        /// Получить список меню.
        /// </summary>
        /// <param name="templates">Список меню</param>
        public static void GetTemplates(out List<MenuTemplate> templates)
        {
            // The list is created before the query, so callers always get a non-null list. It is
            // empty when the menu table has no rows or when the query fails before the first row.
            templates = new List<MenuTemplate>();
            new MenuTemplate().GetTemplatesBase(templates);
        }

        /// <summary>
        /// Получить позиции.
        /// </summary>
        /// <param name="menuID">Идентификатор меню</param>
        /// <returns>Список позиций.</returns>
        public static List<MenuPosition> GetPositions(int menuID)
        {
            var menuTemplate = new MenuTemplate {ID = menuID};
            menuTemplate.MenuPositions = new List<MenuPosition>();
            // ID 0 gets an empty list without a database round trip; it is the same ID that
            // IsExistMenu always treats as allowed.
            if (menuID == 0)
            {
                return menuTemplate.MenuPositions;
            }

            // Fills menuTemplate.MenuPositions in place; if an error occurs, the list keeps
            // whatever rows were read before it.
            menuTemplate.GetPositionsSpecialBase();

            return menuTemplate.MenuPositions;
        }

        /// <summary>
        /// Получить позиции.
        /// </summary>
        public void GetPositions()
        {
            // Uses this instance's ID and leaves the result in dtPositions rather than in
            // MenuPositions.
            GetPositionsBase();
        }

        /// <summary>
        /// Есть в списке разрешенных меню.
        /// </summary>
        /// <param name="menuID">Идентификатор меню</param>
        /// <returns>Результат получения списка</returns>
        public static bool IsExistMenu(int menuID)
        {
            // Short-circuits on 0, so that ID is accepted without a query; any other ID must match
            // an active, unexpired row.
            return menuID == 0 || IsExistMenuBase(menuID);
        }

        /// <summary>
        /// Добавляет меню.
        /// </summary>
        public bool Add()
        {
            // On success, ID holds the new row's key, which the insert statement reads back.
            return InsertTempalteBase();
        }

        /// <summary>
        /// Редактирует меню.
        /// </summary>
        /// <param name="name">Наименование меню</param>
        /// <param name="note">Примечания</param>
        /// <param name="validityDate">Дата действия меню</param>
        /// <param name="status">Статус</param>
        public bool Edit(string name, string note, DateTime validityDate, bool status)
        {
            // The object's fields change only after the database update touches a row, so a failed
            // edit leaves them as they were before the call.
            if (!UpdateTempalteBase(name, note, validityDate, status))
            {
                return false;
            }

            Name = name;
            Note = note;
            ValidityDate = validityDate;
            Status = status;
            return true;
        }

        /// <summary>
        /// Удаляет меню
        /// </summary>
        /// <returns>Результат удаления меню</returns>
        public bool Remove()
        {
            // Deletes the menu's groups first and the menu row second; the return value reflects
            // only the menu row.
            return DeleteTempalteBase();
        }

        #endregion public method

        #region private method

        /// <summary>
        /// Добавляет меню.
        /// </summary>
        /// <returns>Результат добавления меню</returns>
        private bool InsertTempalteBase()
        {
            try
            {
                var queryString = string.Empty;
                // Both branches insert the four columns and return the new key in the same round
                // trip: RETURNING id on PostgreSQL, and SELECT SCOPE_IDENTITY() on MSSQL, which
                // yields the identity created in the current scope.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    //Postgre
                    queryString += "INSERT INTO menu (name, note, validitydate, status) ";
                    queryString += "VALUES (:Name, :Note, :ValidityDate, :Status) ";
                    queryString += "RETURNING id";
                }
                else
                {
                    //Mssql
                    queryString += "INSERT INTO [Menu] ([Name], [Note], [ValidityDate], [Status]) ";
                    queryString += "VALUES (@Name, @Note, @ValidityDate, @Status) ";
                    queryString += "SELECT SCOPE_IDENTITY()";
                }
               
                using (var queryProvider = new QueryProvider())
                {
                    using (var cmd = queryProvider.CreateCommand(queryString, CommandType.Text))
                    {
                        cmd.AddParameter("Name", Name);
                        cmd.AddParameter("Note", Note);
                        cmd.AddParameter("ValidityDate", ValidityDate);
                        cmd.AddParameter("Status", Status);
                        // The single value from ExecuteScalar becomes the new ID through ToInt,
                        // and success means that ID is positive; for example, a returned 15 gives
                        // ID 15 and true.
                        ID = cmd.ExecuteScalar().ToInt();

                        return ID > 0;
                    }
                }
            }
            catch (Exception exp)
            {
                AppLogs.MessageLog(exp, "Method [MenuTemplate.InsertTempalteBase]");
                // If the command throws, ID keeps whatever it held before the call, because the
                // assignment above never ran.
                return false;
            }
        }

        /// <summary>
        /// Редактирует меню.
        /// </summary>
        /// <param name="name">Наименование меню</param>
        /// <param name="note">Примечания</param>
        /// <param name="validityDate">Дата действия меню</param>
        /// <param name="status">Статус</param>
        private bool UpdateTempalteBase(string name, string note, DateTime validityDate, bool status)
        {
            try
            {
                var queryString = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    //Postgre
                    queryString += "UPDATE menu SET name = :Name, note = :Note, ";
                    queryString += "validitydate = :ValidityDate, status = :Status ";
                    queryString += "WHERE id = :ID";
                }
                else
                {
                    //Mssql
                    queryString += "UPDATE [Menu] SET [Name] = @Name, [Note] = @Note, ";
                    queryString += "[ValidityDate] = @ValidityDate, [Status] = @Status ";
                    queryString += "WHERE [ID] = @ID";
                }

                using (var queryProvider = new QueryProvider())
                {
                    using (var cmd = queryProvider.CreateCommand(queryString, CommandType.Text))
                    {
                        // ID is bound to the WHERE clause. The other values come from the
                        // arguments, not from the current fields, which Edit updates afterwards.
                        cmd.AddParameter("ID", ID);
                        cmd.AddParameter("Name", name);
                        cmd.AddParameter("Note", note);
                        cmd.AddParameter("ValidityDate", validityDate);
                        cmd.AddParameter("Status", status);

                        // True only when at least one row changed, so an ID of 0, or one with no
                        // matching row, yields false.
                        return cmd.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exp)
            {
                AppLogs.MessageLog(exp, "Method [MenuTemplate.UpdateTempalteBase]");
                return false;
            }
        }

        /// <summary>
        /// Удаляет меню
        /// </summary>
        /// <returns>Результат удаления меню</returns>
        private bool DeleteTempalteBase()
        {
            try
            {
                var queryString = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    //Postgre
                    queryString += "DELETE FROM goodsgroups WHERE COALESCE(menuid, 0) ";
                    queryString += "= :MenuID AND NOT COALESCE(menuid, 0) = 0";
                }
                else
                {
                    //Mssql
                    queryString += "DELETE FROM [GoodsGroups] WHERE ISNULL([MenuID], 0) ";
                    queryString += "= @MenuID AND NOT ISNULL([MenuID], 0) = 0";
                }

                using (var queryProvider = new QueryProvider())
                {
                    using (var cmd = queryProvider.CreateCommand(queryString, CommandType.Text))
                    {
                        cmd.AddParameter("MenuID", ID);
                        // The number of deleted groups is ignored; a menu with no groups still
                        // goes on to the second delete.
                        cmd.ExecuteNonQuery();

                        if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                        {
                            //Postgre
                            queryString = "DELETE FROM menu WHERE id = :MenuID";
                        }
                        else
                        {
                            //Mssql
                            queryString = "DELETE FROM [Menu] WHERE [ID] = @MenuID";
                        }

                        // The second command reuses the same QueryProvider and binds the same ID.
                        using (var cmd2 = queryProvider.CreateCommand(queryString, CommandType.Text))
                        {
                            cmd2.AddParameter("MenuID", ID);

                            // True only when the menu row itself was deleted; for example, an ID
                            // whose menu row is already gone gives false, even if matching groups
                            // were deleted above.
                            return cmd2.ExecuteNonQuery() > 0;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                AppLogs.MessageLog(exp, "Method [MenuTemplate.DeleteTempalteBase]");
                return false;
            }
        }

        /// <summary>
        /// Получить список меню.
        /// </summary>
        /// <param name="templates">Список меню</param>
        private void GetTemplatesBase(List<MenuTemplate> templates)
        {
            try
            {
                var queryString = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    //Postgre
                    queryString += "SELECT id, name, note, validitydate, status FROM menu";
                }
                else
                {
                    //Mssql
                    queryString += "SELECT [ID], [Name], [Note], [ValidityDate], [Status] FROM [Menu]";
                }

                using (var queryProvider = new QueryProvider())
                {
                    using (var cmd = queryProvider.CreateCommand(queryString, CommandType.Text))
                    {
                        // Read is called once before the loop so that an empty result returns at
                        // once; the do/while loop then processes that first row before reading the
                        // next one.
                        var rdr = cmd.ExecuteReader();
                        if (!rdr.Read())
                        {
                            return;
                        }

                        do
                        {
                            // Ordinals 0 to 4 follow the SELECT column order, so reordering the
                            // query's columns requires changing these indexes too.
                            var template = new MenuTemplate
                            {
                                ID = rdr.GetInt32(0),
                                Name = rdr.GetString(1),
                                Note = rdr.GetString(2),
                                ValidityDate = rdr.GetDateTime(3),
                                Status = rdr.GetBoolean(4)
                            };
                            templates.Add(template);
                        }
                        while (rdr.Read());
                    }
                }
            }
            catch (Exception exp)
            {
                // Nothing is rethrown; templates keeps any rows added before the failure.
                AppLogs.MessageLog(exp, "Method [MenuTemplate.GetTemplatesBase]");
            }
        }

        /// <summary>
        /// Получить позиции.
        /// </summary>
        private void GetPositionsSpecialBase()
        {
            try
            {
                var queryString = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    //Postgre
                    queryString += "SELECT g.id, g.displayname, g.measuremain, ";
                    // The price comes from the row with pricegroupid 2, becomes 0 when no such row
                    // exists, and is cast to two decimal places.
                    queryString += "CAST(COALESCE(gp.price, 0) AS DECIMAL(30,2)) AS priceout, gg.id AS menugroupid ";
                    queryString += "FROM menugoods mg ";
                    queryString += "LEFT JOIN goodsgroups gg ON gg.id = mg.menugroupid ";
                    queryString += "LEFT JOIN goods g ON g.id = mg.goodid ";
                    queryString += "LEFT JOIN goodsprices gp ON gp.goodid = mg.goodid AND gp.pricegroupid = 2 ";
                    // Although goodsgroups is LEFT JOINed, this filter discards rows without a
                    // group, so only goods in groups that belong to the menu are returned.
                    queryString += "WHERE gg.menuid = :MenuID";
                }
                else
                {
                    //Mssql
                    queryString += "SELECT G.[ID], G.[DisplayName], G.[MeasureMain], ";
                    queryString += "CAST(ISNULL(GP.[Price], 0) AS DECIMAL(30,2)) AS [PriceOut], GG.[ID] AS [MenuGroupID] ";
                    queryString += "FROM [MenuGoods] MG ";
                    queryString += "LEFT JOIN [GoodsGroups] GG ON GG.ID = MG.[MenuGroupID] ";
                    queryString += "LEFT JOIN [Goods] G ON G.ID = MG.[GoodID] ";
                    queryString += "LEFT JOIN[GoodsPrices] GP ON GP.[GoodID] = MG.[GoodID] AND GP.[PriceGroupID] = 2 ";
                    queryString += "WHERE GG.[MenuID] = @MenuID";
                }

                using (var queryProvider = new QueryProvider())
                {
                    using (var cmd = queryProvider.CreateCommand(queryString, CommandType.Text))
                    {
                        // The ORDER BY is appended after the command was created, so CommandText
                        // has to be reassigned for it to take effect. Without the setting, the
                        // rows come in whatever order the database returns them.
                        if (CurrentSettings_v2.OrderGoodsInFront != 0)
                        {
                            queryString += " ORDER BY g.displayname ASC";
                            cmd.CommandText = queryString;
                        }
                        cmd.AddParameter("MenuID", ID);

                        // The same early return on an empty result as in GetTemplatesBase; the
                        // list created by the static GetPositions then stays empty.
                        var rdr = cmd.ExecuteReader();
                        if (!rdr.Read())
                        {
                            return;
                        }

                        do
                        {
                            // Columns map by position: id, displayname, measuremain, priceout,
                            // menugroupid.
                            var menuPosition = new MenuPosition()
                            {
                                ID = rdr.GetInt32(0),
                                DisplayName = rdr.GetString(1),
                                MeasureMain = rdr.GetString(2),
                                PriceOut = rdr.GetDecimal(3),
                                MenuGroupID = rdr.GetInt32(4)
                            };

                            MenuPositions.Add(menuPosition);
                        } while (rdr.Read());
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception ends the loop and is only logged; MenuPositions keeps the rows
                // added so far.
                AppLogs.MessageLog(exp, "Method [MenuTemplate.GetPositionsSpecialBase]");
            }
        }

        /// <summary>
        /// Получить позиции.
        /// </summary>
        private void GetPositionsBase()
        {
            try
            {
                // Clearing first means that an exception raised before Fill leaves an empty table
                // instead of the previous call's rows.
                dtPositions.Rows.Clear();
                var queryString = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    //Postgre
                    queryString += "SELECT g.id, g.code, g.article, g.printname, g.displayname, g.measuremain, ";
                    queryString += "CAST(COALESCE(gp.price, 0) AS DECIMAL(30,2)) AS priceout, gg.id AS menugroupid ";
                    queryString += "FROM menugoods mg ";
                    queryString += "LEFT JOIN goodsgroups gg ON gg.id = mg.menugroupid ";
                    queryString += "LEFT JOIN goods g ON g.id = mg.goodid ";
                    queryString += "LEFT JOIN goodsprices gp ON gp.goodid = mg.goodid AND gp.pricegroupid = 2 ";
                    queryString += "WHERE gg.menuid = :MenuID";
                }
                else
                {
                    //Mssql
                    queryString += "SELECT G.[ID], G.Code, G.Article, G.PrintName, G.[DisplayName], G.[MeasureMain], ";
                    queryString += "CAST(ISNULL(GP.[Price], 0) AS DECIMAL(30,2)) AS [PriceOut], GG.[ID] AS [MenuGroupID] ";
                    queryString += "FROM [MenuGoods] MG ";
                    queryString += "LEFT JOIN [GoodsGroups] GG ON GG.ID = MG.[MenuGroupID] ";
                    queryString += "LEFT JOIN [Goods] G ON G.ID = MG.[GoodID] ";
                    queryString += "LEFT JOIN[GoodsPrices] GP ON GP.[GoodID] = MG.[GoodID] AND GP.[PriceGroupID] = 2 ";
                    queryString += "WHERE GG.[MenuID] = @MenuID";
                }

                using (var queryProvider = new QueryProvider())
                {
                    using (var cmd = queryProvider.CreateCommand(queryString, CommandType.Text))
                    {
                        cmd.AddParameter("MenuID", ID);
                        // Fill assigns dtPositions through its out parameter, so the field
                        // receives the table that Fill produces.
                        cmd.Fill(out dtPositions);
                    }
                }
            }
            catch (Exception exp)
            {
                AppLogs.MessageLog(exp, "Method [MenuTemplate.GetPositionsBase]");
            }
        }

        /// <summary>
        /// Unlike GetPositionsBase, this method is public and adds barcode, description and image
        /// data; code is selected twice.
        /// </summary>
        public void GetPositionsBasePrint()
        {
            try
            {
                dtPositions.Rows.Clear();
                var queryString = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    //Postgre
                    queryString += "SELECT g.id, g.code, g.article, g.printname, g.displayname, g.measuremain, ";
                    queryString += "CAST(COALESCE(gp.price, 0) AS DECIMAL(30,2)) AS priceout, gg.id AS menugroupid, ";
                    queryString += "g.code, g.barcode, g.description, gi.imagedata ";
                    queryString += "FROM menugoods mg ";
                    queryString += "LEFT JOIN goodsgroups gg ON gg.id = mg.menugroupid ";
                    queryString += "LEFT JOIN goods g ON g.id = mg.goodid ";
                    queryString += "LEFT JOIN goodsprices gp ON gp.goodid = mg.goodid AND gp.pricegroupid = 2 ";
                    // A good with several rows in goodsimages appears once per image row, and a
                    // good without any gets a null imagedata column.
                    queryString += "LEFT JOIN goodsimages gi ON gi.goodid = g.id ";
                    queryString += "WHERE gg.menuid = :MenuID";
                }
                else
                {
                    //Mssql
                    queryString += "SELECT G.[ID], G.Code, G.Article, G.PrintName, G.[DisplayName], G.[MeasureMain], ";
                    queryString += "CAST(ISNULL(GP.[Price], 0) AS DECIMAL(30,2)) AS [PriceOut], GG.[ID] AS [MenuGroupID], ";
                    queryString += "G.[Code], G.[Barcode], G.[Description], GI.[ImageData] ";
                    queryString += "FROM [MenuGoods] MG ";
                    queryString += "LEFT JOIN [GoodsGroups] GG ON GG.ID = MG.[MenuGroupID] ";
                    queryString += "LEFT JOIN [Goods] G ON G.ID = MG.[GoodID] ";
                    queryString += "LEFT JOIN[GoodsPrices] GP ON GP.[GoodID] = MG.[GoodID] AND GP.[PriceGroupID] = 2 ";
                    queryString += "Left Join GoodsImages GI on GI.GoodID = G.ID ";
                    queryString += "WHERE GG.[MenuID] = @MenuID";
                }

                using (var queryProvider = new QueryProvider())
                {
                    using (var cmd = queryProvider.CreateCommand(queryString, CommandType.Text))
                    {
                        cmd.AddParameter("MenuID", ID);
                        cmd.Fill(out dtPositions);
                    }
                }
            }
            catch (Exception exp)
            {
                AppLogs.MessageLog(exp, "Method [MenuTemplate.GetPositionsBasePrint]");
            }
        }

        /// <summary>
        /// Есть в списке разрешенных меню.
        /// </summary>
        /// <param name="menuID">Идентификатор меню</param>
        /// <returns>Результат получения списка</returns>
        private static bool IsExistMenuBase(int menuID)
        {
            try
            {
                var queryString = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    //Postgre
                    queryString += "SELECT COUNT(id) FROM menu ";
                    queryString += "WHERE id = :MenuID AND status = TRUE AND ";
                    queryString += "(validitydate = '1900-01-01' OR validitydate > CURRENT_DATE)";
                }
                else
                {
                    //Mssql
                    queryString += "SELECT COUNT([ID]) FROM [Menu] ";
                    queryString += "WHERE [ID] = @MenuID AND [Status] = 1 AND ";
                    queryString += "([ValidityDate] = '1900-01-01' OR [ValidityDate] > GETDATE())";
                }

                using (var queryProvider = new QueryProvider())
                {
                    using (var cmd = queryProvider.CreateCommand(queryString, CommandType.Text))
                    {
                        cmd.AddParameter("MenuID", menuID);
                        // Any count above 0 means the menu is allowed.
                        return cmd.ExecuteScalar().ToInt() > 0;
                    }
                }
            }
            catch (Exception exp)
            {
                AppLogs.MessageLog(exp, "Method [MenuTemplate.IsExistMenuBase]");
                // A database error reports the menu as not allowed.
                return false;
            }
        }

        #endregion private method
    }
}
