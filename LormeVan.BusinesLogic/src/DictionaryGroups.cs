// System
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// LormeVan
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Represents one group of a dictionary such as goods or equipment, with its button design and
    /// front-end options. Its static helpers create, read, rename, move, delete and decorate group
    /// rows, and draw group lists into WinForms TreeViews. Most database methods choose PostgreSQL
    /// or SQL Server syntax from CurrentSettings_v2.DatabaseType and open their own QueryProvider
    /// and command. Exceptions are caught, logged through AppLogs.MessageLog, and turned into 0,
    /// false, null or no result. Every method taking an ECodeDataType maps BeerTaps onto the
    /// Equipment tables. Goods-group create, rename and delete also update the shared
    /// TeltaRexData.GoodsGroups list to match the table.
    /// </summary>
    public class DictionaryGroups
    {
        /// <summary>
        /// Имя справочника для имени таблицы его групп: первое объявленное имя значения
        /// (у ECodeDataType есть псевдонимы, и ToString может вернуть любой из них)
        /// </summary>
        private static string TableName(ECodeDataType type) =>
            typeof(ECodeDataType).GetFields(BindingFlags.Public | BindingFlags.Static).First(f => (ECodeDataType)f.GetValue(null) == type).Name;

        /// <summary>
        /// Primary key of the group row. The TreeView builders store it in TreeNode.Tag, and
        /// FillNode matches children against that Tag.
        /// </summary>
        public int ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// ID of the parent group. Zero marks a root group: FillTreeView starts from the rows whose
        /// ParentID is 0. A group whose parent is missing from the given list is never drawn.
        /// </summary>
        public int ParentID { get; set; }
        /// <summary>
        /// Menu the goods group belongs to. GetAll reads a NULL menuid as 0 and returns only the
        /// groups of the requested menu.
        /// </summary>
        public int MenuID { get; set; }

        /// <summary>
        /// Ordering key computed by the SELECT queries rather than stored. Group ID 1 gets 0 and
        /// every other group gets 1, so group 1 sorts first. For price groups, IDs 1 and 2 get 0.
        /// </summary>
        public int Sort { get; set; }
        /// <summary>
        /// Button background colour as an int, read and written together with Font and FontColor.
        /// </summary>
        public int Color { get; set; }
        /// <summary>
        /// Font serialized as a string and parsed back with ConvertString.ToFont. An empty string
        /// means no font is set.
        /// </summary>
        public string Font { get; set; }
        /// <summary>
        /// True when the group keeps the standard button font. Null, empty or whitespace Font
        /// counts as default without any parsing.
        /// </summary>
        public bool IsFontDefault
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Font))
                {
                    return true;
                }
                // Reference font for the comparison. Only Name, Size and Style are compared below,
                // so the charset argument has no effect on the result.
                System.Drawing.Font defaultFont = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
                // Any Font string that parses to Verdana 8.25 Regular also counts as default, even
                // if it is not empty.
                System.Drawing.Font groupFont = ConvertString.ToFont(Font);
                return groupFont.Name == defaultFont.Name && groupFont.Size == defaultFont.Size && groupFont.Style == defaultFont.Style;
            }
        }
        /// <summary>
        /// Text colour of the group button, stored as an int like Color.
        /// </summary>
        public int FontColor { get; set; }
        /// <summary>
        /// Raw image bytes. Only GetAll fills this, and it stays null when the imagedata column is
        /// NULL.
        /// </summary>
        public byte[] ImageData { get; set; }

        /// <summary>
        /// The three options below default to true for new objects. GetAll overwrites them from the
        /// database or from the per-workstation settings lists.
        /// </summary>
        public bool IsVisibleFront { get; set; } = true;
        public bool IsSearchFront { get; set; } = true;
        public bool IsPriceNotZero { get; set; } = true;

        /// <summary>
        /// Defaults to false. GetAll sets it from the database column or from
        /// CurrentSettings_v2.GoodsGroupsChangePrice.
        /// </summary>
        public bool IsNotAllowedChangePrice { get; set; }
        public bool IsHideNotQuantity { get; set; }

        public int Position { get; set; }
        public int Parent { get; set; }

        /// <summary>
        /// Written to the database by UpdateGroup only when ID is non-zero. A null value is stored
        /// as an empty string.
        /// </summary>
        public string GUID { get; set; } = string.Empty;

        /// <summary>
        /// Rebuilds the tree from scratch: existing nodes are cleared, then every root group is
        /// added and FillNode attaches its descendants recursively.
        /// </summary>
        public static void FillTreeView(TreeView treeView, List<DictionaryGroups> dictGroups)
        {
            treeView.Nodes.Clear();
            // OrderBy is stable, so sorting by Name first and then by Sort gives Sort order with
            // ties broken by Name. Example: roots (Sort 1 "B"), (Sort 0 "Z"), (Sort 1 "A") come
            // out as Z, A, B.
            foreach (var row in dictGroups.Where(x => x.ParentID == 0).ToList().OrderBy(x => x.Name).ToList().OrderBy(x => x.Sort).ToList())
            {
                TreeNode rootNode = new TreeNode(row.Name);
                rootNode.Tag = row.ID;
                treeView.Nodes.Add(rootNode);
                FillNode(rootNode, dictGroups);
            }
        }

        /// <summary>
        /// Same tree as the overload above, but a node is pre-checked when its group ID appears in
        /// groupsCheck.
        /// </summary>
        public static void FillTreeView(TreeView treeView, List<DictionaryGroups> dictGroups, string[] groupsCheck)
        {
            treeView.Nodes.Clear();
            foreach (var row in dictGroups.Where(x => x.ParentID == 0).ToList().OrderBy(x => x.Name).ToList().OrderBy(x => x.Sort).ToList())
            {
                TreeNode rootNode = new TreeNode(row.Name);
                rootNode.Tag = row.ID;
                // The match is exact string equality against ID.ToString(). For group 5, the entry
                // "5" checks the node but " 5" does not.
                rootNode.Checked = groupsCheck.FirstOrDefault(s => s == row.ID.ToString()) != null;
                treeView.Nodes.Add(rootNode);
                FillNode(rootNode, dictGroups, groupsCheck);
            }
        }

        /// <summary>
        /// Builds a flat, single-level list in which each non-blank string is both the node text
        /// and its Tag. Checked state follows exact matches in groupsCheck.
        /// </summary>
        public static void FillTreeView(TreeView treeView, List<string> dictGroups, string[] groupsCheck)
        {
            treeView.Nodes.Clear();
            // The sorted copy replaces only the local reference, so the caller's list keeps its
            // original order.
            dictGroups = dictGroups.OrderBy(x => x).ToList();
            foreach (var row in dictGroups)
            {
                // Blank or whitespace entries are skipped, so they never become nodes.
                if(!string.IsNullOrWhiteSpace(row))
                {
                    TreeNode rootNode = new TreeNode(row);
                    rootNode.Tag = row;
                    rootNode.Checked = groupsCheck.FirstOrDefault(s => s == row) != null;
                    treeView.Nodes.Add(rootNode);
                }
            }
        }

        /// <summary>
        /// Recursive helper shared by both List-based FillTreeView overloads. When groupsCheck is
        /// null, checkboxes stay unchecked.
        /// </summary>
        private static void FillNode(TreeNode parentNode, List<DictionaryGroups> dictGroups, string[] groupsCheck = null)
        {
            // Tag holds the boxed int ID set by the caller, so Convert.ToInt32 recovers it.
            // Children are ordered only by Name, unlike roots, which use Sort first.
            foreach (var row in dictGroups.Where(x => x.ParentID == Convert.ToInt32(parentNode.Tag)).OrderBy(x => x.Name).ToList())
            {
                TreeNode node = new TreeNode(row.Name);
                node.Tag = row.ID;
                if(groupsCheck != null)
                    node.Checked = groupsCheck.FirstOrDefault(s => s == row.ID.ToString()) != null;
                parentNode.Nodes.Add(node);
                // Depth-first: each child's subtree is fully built before its next sibling is
                // added.
                FillNode(node, dictGroups, groupsCheck);
            }
        }

        /// <summary>
        /// DataTable variant of the tree builder. The table must contain ID, Name, ParentID and
        /// Sort columns, and both roots and children are ordered by Sort, then Name.
        /// </summary>
        public static void FillTreeView(TreeView treeView, DataTable dt)
        {
            treeView.Nodes.Clear();
            DataView dataView = new DataView(dt);
            // Column names are bracketed in the DataView sort expression.
            dataView.Sort = "[Sort], [Name]";
            dataView.RowFilter = "ParentID = 0";
            foreach (DataRowView row in dataView)
            {
                TreeNode rootNode = new TreeNode(row["Name"].ToString());
                // The Tag keeps the raw cell object, not a converted int. FillNode later formats
                // it into a filter string.
                rootNode.Tag = row["ID"];
                treeView.Nodes.Add(rootNode);
                FillNode(rootNode, dt);
            }
        }

        private static void FillNode(TreeNode parentNode, DataTable dt)
        {
            // A fresh DataView over the same table is made for each parent, so the root view's
            // filter is not disturbed.
            DataView dataView = new DataView(dt);
            dataView.Sort = "[Sort], [Name]";
            // The Tag value is written directly into the RowFilter expression. Numeric IDs produce
            // filters such as "ParentID = 12".
            dataView.RowFilter = $"ParentID = {parentNode.Tag}";
            foreach (DataRowView row in dataView)
            {
                TreeNode node = new TreeNode(row["Name"].ToString());
                node.Tag = row["ID"];
                parentNode.Nodes.Add(node);
                FillNode(node, dt);
            }
        }

        /// <summary>
        /// Inserts a group under parentID and returns its new ID. Returns 0 when the insert fails
        /// or throws; the caller can treat a positive value as success.
        /// </summary>
        public static int CreateGroup(ECodeDataType codeDataType, string groupName, int parentID)
        {
            try
            {
                // BeerTaps has no group table of its own and shares the Equipment groups.
                if(codeDataType == ECodeDataType.BeerTaps)
                {
                    codeDataType = ECodeDataType.Equipment;
                }
                // Bracketed SQL Server table name, for example "[GoodsGroups]" for Goods. The
                // PostgreSQL branch builds its own lowercase, unquoted name instead.
                string tableName = $"[{TableName(codeDataType)}Groups]";
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // RETURNING id makes ExecuteScalar yield the generated key on PostgreSQL.
                    // SCOPE_IDENTITY plays the same role in the SQL Server branch.
                    query = $"INSERT INTO {TableName(codeDataType).ToLower()}groups (name, parentid) VALUES (:Name, :ParentID) RETURNING id;";
                }
                else
                {
                    query = $"INSERT INTO {tableName} ([Name], [ParentID]) VALUES (@Name, @ParentID) SELECT SCOPE_IDENTITY()";
                }

                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        // Parameter names are given without a marker; the query text uses ":" on
                        // PostgreSQL and "@" on SQL Server.
                        command.AddParameter("Name", groupName);
                        command.AddParameter("ParentID", parentID);

                        int result = command.ExecuteScalar().ToInt();
                        // Only goods groups are mirrored into TeltaRexData.GoodsGroups, and only
                        // when a positive ID came back. Sort 1 matches what the SELECT queries
                        // compute for every group except ID 1.
                        if(result > 0 && codeDataType == ECodeDataType.Goods)
                        {
                            TeltaRexData.GoodsGroups.Add(new DictionaryGroups()
                            {
                                ID = result, 
                                Name = groupName, 
                                ParentID = parentID, 
                                Sort = 1
                            });
                        }
                        // Logged after any insert that did not throw. The enum's ToString text is
                        // used here rather than TableName.
                        ApplicationLog.Add("Создана группа [{0}] для справочника [{1}].", groupName, codeDataType.ToString());
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                // Returning 0 is how callers see a failure; the exception itself is not rethrown.
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.CreateGroup]");
                return 0;
            }
        }

        /// <summary>
        /// Menu-bound goods group. Unlike the overload above, it does not add the new group to
        /// TeltaRexData.GoodsGroups and writes no application log entry.
        /// </summary>
        public static int CreateGroup(string groupName, int parentID, int menuID)
        {
            try
            {
                string query = string.Empty;

                // The new row is stored with its menuid, so GetAll and the menu-bound UpdateGroup
                // overload can tell it apart from groups of other menus.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = $"INSERT INTO goodsgroups (name, parentid, menuid) VALUES (:Name, :ParentID, :MenuID) RETURNING id;";
                }
                else
                {
                    query = $"INSERT INTO [GoodsGroups] ([Name], [ParentID], [MenuID]) VALUES (@Name, @ParentID, @MenuID) SELECT SCOPE_IDENTITY()";
                }

                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        command.AddParameter("Name", groupName);
                        command.AddParameter("ParentID", parentID);
                        command.AddParameter("MenuID", menuID);

                        // Returns the generated key, or 0 when the insert fails and the catch
                        // runs.
                        return command.ExecuteScalar().ToInt();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.CreateGroup]");
                return 0;
            }
        }

        /// <summary>
        /// Renames one group by ID in the group table of the given dictionary and, for goods,
        /// renames the matching cached entry too.
        /// </summary>
        public static void UpdateGroup(ECodeDataType codeDataType, string groupName, int groupID)
        {
            if (codeDataType == ECodeDataType.BeerTaps)
            {
                codeDataType = ECodeDataType.Equipment;
            }
            // A lowercase, unquoted name such as "goodsgroups" is used in both dialects here.
            string tableName = $"{TableName(codeDataType).ToLower()}groups";
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = $"UPDATE {tableName} SET name = :GroupName WHERE id = :GroupID";
                }
                else
                {
                    query = $"UPDATE {tableName} SET Name = @GroupName WHERE ID = @GroupID";
                }
                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        command.AddParameter("GroupName", groupName);
                        command.AddParameter("GroupID", groupID);

                        // The row-count result is ignored, so renaming an ID that does not exist
                        // completes silently. The cache lookup below then finds nothing.
                        command.ExecuteNonQuery();
                        if(codeDataType == ECodeDataType.Goods)
                        {
                            // The cached object is changed in place, so anything holding a
                            // reference to it sees the new name.
                            DictionaryGroups group = TeltaRexData.GoodsGroups.FirstOrDefault(g => g.ID == groupID);
                            if(group != null)
                            {
                                group.Name = groupName;
                            }
                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.UpdateGroup]");
            }
        }

        /// <summary>
        /// Renames a goods group only when it belongs to menuID. A matching ID under a different
        /// menu is left unchanged, and the cache is not touched.
        /// </summary>
        public static void UpdateGroup(string groupName, int groupID, int menuID)
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = $"UPDATE goodsgroups SET name = :GroupName WHERE id = :GroupID AND menuid = :MenuID";
                }
                else
                {
                    query = $"UPDATE [GoodsGroups] SET Name = @GroupName WHERE ID = @GroupID AND [MenuID] = @MenuID";
                }
                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        command.AddParameter("GroupName", groupName);
                        command.AddParameter("GroupID", groupID);
                        command.AddParameter("MenuID", menuID);

                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.UpdateGroup]");
            }
        }

        /// <summary>
        /// Stores image bytes for one row of the named table. The caller passes the table name as
        /// it appears in the database, and the same ImageData column name is used in both dialects.
        /// </summary>
        public static void UpdateGroupImage(string tableName, int GroupID, byte[] ImageData)
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The PostgreSQL form lowercases the supplied name; the SQL Server form
                    // brackets it unchanged.
                    query = $"UPDATE {tableName.ToLower()} SET imagedata = :ImageData WHERE id = :GroupID";
                }
                else
                {
                    query = $"UPDATE [{tableName}] SET [ImageData]=@ImageData WHERE ID=@GroupID";
                }
                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        command.AddParameter("GroupID", GroupID);
                        command.AddParameter("ImageData", ImageData);
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.UpdateGroupImage]");
            }
        }

        /// <summary>
        /// Clears the stored image of one goods group. Returns true when a row was changed, and
        /// false when the ID matched nothing or an error was logged.
        /// </summary>
        public static bool RemoveGroupImage(int GroupID)
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "UPDATE goodsgroups SET imagedata = NULL WHERE id = :GroupID";
                }
                else
                {
                    query = "UPDATE [GoodsGroups] SET [ImageData] = NULL WHERE ID = @GroupID";
                }
                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        command.AddParameter("GroupID", GroupID);

                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.RemoveGroupImage]");
                return false;
            }
        }

        /// <summary>
        /// Counterpart of RemoveGroupImage for the IconData column, with the same true/false result
        /// rules.
        /// </summary>
        public static bool RemoveGroupIcon(int GroupID)
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "UPDATE goodsgroups SET iconData = NULL WHERE id = :GroupID";
                }
                else
                {
                    query = "UPDATE [GoodsGroups] SET [IconData] = NULL WHERE ID = @GroupID";
                }
                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        command.AddParameter("GroupID", GroupID);

                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.RemoveGroupImage]");
                return false;
            }
        }

        /// <summary>
        /// Saves this instance's button design and option flags into the goods group table.
        /// </summary>
        public void UpdateGroup()
        {
            try
            {
                string queryWhere = string.Empty;
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // When ID is 0 no WHERE clause is added, so the statement updates every goods
                    // group row and leaves their GUIDs unchanged.
                    queryWhere = ID != 0 ? " WHERE id = :ID" : string.Empty;
                    query = ID != 0 ? $"UPDATE goodsgroups SET color = :Color, font = :Font, fontcolor = :FontColor, ispricenotzero = :IsPriceNotZero, ishidenotquantity = :IsHideNotQuantity, isnotallowedchangeprice = :IsNotAllowedChangePrice, issearchfront = :IsSearchFront, isvisiblefront = :IsVisibleFront, guid = :GUID {queryWhere}" : $"UPDATE goodsgroups SET color = :Color, font = :Font, fontcolor = :FontColor, ispricenotzero = :IsPriceNotZero, ishidenotquantity = :IsHideNotQuantity, isnotallowedchangeprice = :IsNotAllowedChangePrice, issearchfront = :IsSearchFront, isvisiblefront = :IsVisibleFront {queryWhere}";
                }
                else
                {
                    queryWhere = ID != 0 ? " WHERE ID = @ID" : string.Empty;
                    query = ID != 0 ? $"UPDATE [GoodsGroups] SET [Color] = @Color, [Font] = @Font, [FontColor] = @FontColor, [IsPriceNotZero] = @IsPriceNotZero, [IsHideNotQuantity] = @IsHideNotQuantity, [IsNotAllowedChangePrice] = @IsNotAllowedChangePrice, [IsSearchFront] = @IsSearchFront, [IsVisibleFront] = @IsVisibleFront, [GUID] = @GUID {queryWhere}" : $"UPDATE [GoodsGroups] SET [Color] = @Color, [Font] = @Font, [FontColor] = @FontColor, [IsPriceNotZero] = @IsPriceNotZero, [IsHideNotQuantity] = @IsHideNotQuantity, [IsNotAllowedChangePrice] = @IsNotAllowedChangePrice, [IsSearchFront] = @IsSearchFront, [IsVisibleFront] = @IsVisibleFront {queryWhere}";
                }

                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        // ID is added as a parameter even when the query built for ID 0 does not
                        // reference it.
                        command.AddParameter("ID", ID);
                        command.AddParameter("Color", Color);
                        command.AddParameter("Font", Font);
                        command.AddParameter("FontColor", FontColor);
                        command.AddParameter("IsPriceNotZero", IsPriceNotZero);
                        command.AddParameter("IsHideNotQuantity", IsHideNotQuantity);
                        command.AddParameter("IsNotAllowedChangePrice", IsNotAllowedChangePrice);

                        command.AddParameter("IsSearchFront", IsSearchFront);
                        command.AddParameter("IsVisibleFront", IsVisibleFront);
                        // The GUID parameter exists only in the query variant that has a WHERE
                        // clause, so it is added only in that case.
                        if (ID != 0)
                        {
                            command.AddParameter("GUID", GUID ?? string.Empty);
                        }
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.UpdateGroup]");
            }
        }

        /// <summary>
        /// Writes only the five option flags for the row whose id equals ID. Colour, font, font
        /// colour and GUID stay as they are in the database.
        /// </summary>
        public void UpdateGroupOnlyOptions()
        {
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = $"UPDATE goodsgroups SET ispricenotzero = :IsPriceNotZero, ishidenotquantity = :IsHideNotQuantity, isnotallowedchangeprice = :IsNotAllowedChangePrice, issearchfront = :IsSearchFront, isvisiblefront = :IsVisibleFront WHERE id = :ID";
                }
                else
                {
                    query = $"UPDATE [GoodsGroups] SET [IsPriceNotZero] = @IsPriceNotZero, [IsHideNotQuantity] = @IsHideNotQuantity, [IsNotAllowedChangePrice] = @IsNotAllowedChangePrice, [IsSearchFront] = @IsSearchFront, [IsVisibleFront] = @IsVisibleFront WHERE ID = @ID";
                }

                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        command.AddParameter("ID", ID);
                        command.AddParameter("IsPriceNotZero", IsPriceNotZero);
                        command.AddParameter("IsHideNotQuantity", IsHideNotQuantity);
                        command.AddParameter("IsNotAllowedChangePrice", IsNotAllowedChangePrice);

                        command.AddParameter("IsSearchFront", IsSearchFront);
                        command.AddParameter("IsVisibleFront", IsVisibleFront);
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.UpdateGroupOnlyOptions]");
            }
        }

        /// <summary>
        /// Reads the button design of one goods group into the out parameters.
        /// </summary>
        public static void GetGroupButtonDesign(int groupId, out int? Color, out string Font, out int? FontColor)
        {
            // The out values are assigned before the try, so callers always get defined results.
            // Color and FontColor are null and Font is empty when the row is missing, a column is
            // NULL, or an error occurs.
            Color = null;
            Font = string.Empty;
            FontColor = null;
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "SELECT color, font, fontcolor FROM goodsgroups WHERE id = :GroupID";
                }
                else
                {
                    query = "SELECT [Color], [Font], [FontColor] FROM [GoodsGroups] WHERE [ID] = @GroupID";
                }
                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        command.AddParameter("GroupID", groupId);
                        using (IDataReader reader = command.ExecuteReader())
                        {
                            // No matching row: the defaults set above are returned.
                            if (!reader.Read()) return;
                            // The loop handles every returned row; if several came back, the last
                            // row's non-NULL values would win.
                            do
                            {
                                object value = reader["Color"];
                                if (value != DBNull.Value)
                                {
                                    Color = Convert.ToInt32(value);
                                }

                                value = reader["Font"];
                                if (value != DBNull.Value)
                                {
                                    Font = value.ToString();
                                }

                                value = reader["FontColor"];
                                if (value != DBNull.Value)
                                {
                                    FontColor = Convert.ToInt32(value);
                                }

                            } while (reader.Read());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.GetGroupButtonDesign]");
            }
        }

        /// <summary>
        /// Moves records of a dictionary into group GroupID and returns how many rows changed. The
        /// target is the record table itself, whose name is TableName without the "Groups" suffix.
        /// </summary>
        public static int UpdateGroupsRecords(ECodeDataType dataType, int GroupID, string RecordID)
        {
            int result = 0;
            try
            {
                string tableName = TableName(dataType == ECodeDataType.BeerTaps ? ECodeDataType.Equipment : dataType);
                // Only comma-separated entries that parse as int survive, after trimming. Example:
                // "3, x,7 " becomes "3,7". If nothing survives, the IN list is empty, the database
                // rejects the statement, and the method returns 0.
                string recordIds = string.Join(",", (RecordID ?? string.Empty).Split(',').Select(x => x.Trim()).Where(x => int.TryParse(x, out _)));
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Values are formatted straight into the SQL text, so no parameters are added
                    // below. The GroupID inequality skips records already in the target group, so
                    // they do not count in the result.
                    query = string.Format("UPDATE {0} SET groupid='{1}' WHERE id IN ({2}) AND groupid != {1}", tableName.ToLower(), GroupID, recordIds);
                }
                else
                {
                    query = string.Format("UPDATE [{0}] SET GroupID='{1}' WHERE ID IN ({2}) AND GroupID != {1}", tableName, GroupID, recordIds);
                }

                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        result = command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.UpdateGroupsRecords]");
            }

            return result;
        }

        /// <summary>
        /// Re-parents a group and returns the number of rows updated: 1 when the group exists,
        /// otherwise 0.
        /// </summary>
        public static int UpdateGroupPosition(ECodeDataType dataType, int groupId, int parentId)
        {
            int result = 0;
            try
            {
                string tableName = TableName(dataType == ECodeDataType.BeerTaps ? ECodeDataType.Equipment : dataType);
                // A group cannot be its own parent. That request is logged as a warning and
                // returns 0 without touching the database.
                if (groupId == parentId)
                {
                    AppLogs.Warning(string.Format("Не возможно изменить значение [ParentID:{0}] для [GroupID:{1}]", parentId, groupId), parentId, groupId);
                    return result;
                }
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // This yields a lowercase name such as "goodsgroups" on PostgreSQL and a
                    // bracketed "[GoodsGroups]" on SQL Server.
                    query = string.Format("UPDATE {0}groups SET parentid = :ParentID WHERE id = :GroupID", tableName.ToLower());
                }
                else
                {
                    query = $"UPDATE [{tableName}Groups] SET [ParentID] = @ParentID WHERE [ID] = @GroupID";
                }

                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        command.AddParameter("ParentID", parentId);
                        command.AddParameter("GroupID", groupId);
                        result = command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.UpdateGroupPosition]");
            }

            return result;
        }

        /// <summary>
        /// Deletes one group row by ID, and for goods also drops it from TeltaRexData.GoodsGroups.
        /// This method issues no statements for child groups or for records that reference the
        /// group.
        /// </summary>
        public static void RemoveGroup(ECodeDataType codeDataType, int groupID)
        {
            try
            {
                if (codeDataType == ECodeDataType.BeerTaps)
                {
                    codeDataType = ECodeDataType.Equipment;
                }
                string tableName = $"{TableName(codeDataType).ToLower()}groups";
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Both dialects share the same SQL text apart from the parameter marker.
                    query = $"DELETE FROM {tableName} WHERE ID = :GroupID";
                }
                else
                {
                    query = $"DELETE FROM {tableName} WHERE ID = @GroupID";
                }

                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        command.AddParameter("GroupID", groupID);

                        command.ExecuteNonQuery();
                        // codeDataType was already remapped above, so a BeerTaps call is handled
                        // as Equipment and never reaches this goods branch.
                        if (codeDataType == ECodeDataType.Goods)
                        {
                            DictionaryGroups group = TeltaRexData.GoodsGroups.FirstOrDefault(g => g.ID == groupID);
                            if(group != null)
                            {
                                TeltaRexData.GoodsGroups.Remove(group);
                            }    
                        }                       
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.RemoveGroup]");
            }
        }

        /// <summary>
        /// Returns the groups of one dictionary with only ID, Name, ParentID and Sort filled.
        /// Returns an empty list when there are no rows and null when an error is logged, so
        /// callers must check for null.
        /// </summary>
        public static List<DictionaryGroups> GetGroupsList(ECodeDataType codeDataType, int menuID = 0, string otherDatabase = "")
        {
            List<DictionaryGroups> result = new List<DictionaryGroups>();
            string query;
            // The requested type is kept in cType so that BeerTaps can still rename its root group
            // after codeDataType is remapped to Equipment.
            ECodeDataType cType = codeDataType;
            codeDataType = codeDataType == ECodeDataType.BeerTaps ? ECodeDataType.Equipment : codeDataType;
            string tableName = $"{TableName(codeDataType).ToLower()}groups";
            if (codeDataType == ECodeDataType.PricesGroups)
            {
                // Price groups use the enum's ToString text as the whole table name, with no
                // "groups" suffix.
                tableName = ECodeDataType.PricesGroups.ToString();
            }
            if (!string.IsNullOrWhiteSpace(otherDatabase))
            {
                // Prefixes a SQL Server three-part name. Any "]" in the database name is doubled
                // so it stays inside the brackets; for example, a name with "a]b" becomes
                // "[a]]b].[dbo].".
                tableName = $"[{otherDatabase.Replace("]", "]]")}].[dbo]." + tableName;
            }
            try
            {
                if (codeDataType == ECodeDataType.PricesGroups)
                {
                    // Price groups are flat, since every parentid is 0. IDs 1 and 2 sort first,
                    // rows with status 0 are excluded, and a NULL status counts as active.
                    query = $"SELECT id, name, 0 AS parentid, CASE WHEN id IN (1, 2) THEN 0 ELSE 1 END AS sort FROM {tableName} WHERE COALESCE(status, 1) <> 0 ORDER BY sort, name";
                }
                else
                {
                    // The general query gives group 1 sort 0 and orders by sort, then name, so
                    // group 1 is listed first and the rest follow alphabetically.
                    query = tableName == "[GoodsGroups]" ? $"SELECT id, name, parentid, COALESCE(menuid, 0) AS menuid, imagedata, color, font, fontcolor, ispricenotzero, isvisiblefront, issearchfront, ishidenotquantity, isnotallowedchangeprice, CASE id WHEN 1 THEN 0 ELSE 1 END AS sort FROM {tableName} WHERE COALESCE(menuid, 0) = {menuID}" : $"SELECT id, name, parentid, CASE id WHEN 1 THEN 0 ELSE 1 END AS sort FROM {tableName} ORDER BY sort, name";
                }

                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        IDataReader reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            DictionaryGroups group = new DictionaryGroups()
                            {
                                ID = Convert.ToInt32(reader["ID"]),
                                Name = cType == ECodeDataType.BeerTaps ? reader["Name"].ToString().Equals(Lang.Оборудование) ? Lang.BeerTaps : reader["Name"].ToString() : reader["Name"].ToString(),
                                ParentID = Convert.ToInt32(reader["ParentID"]),
                                Sort = Convert.ToInt32(reader["Sort"])
                            };

                            result.Add(group);
                        }

                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.GetGroupsList]");
                return null;
            }
        }

        /// <summary>
        /// Loads full goods groups, including design, image, options and GUID, for one menu into
        /// goodsGroups. Returns false when the menu has no groups or an error occurs; after a
        /// mid-read error the list keeps the rows added so far.
        /// </summary>
        public static bool GetAll(out List<DictionaryGroups> goodsGroups, int menuID = 0, bool isFilter = true)
        {
            goodsGroups = new List<DictionaryGroups>();
            // The five settings lists are comma-separated group IDs. Splitting does not trim, so
            // only exact tokens match later: with "4, 9" the token is " 9", which does not match
            // group 9.
            string[] GoodsGroupsVisible = CurrentSettings_v2.GoodsGroupsVisible.Split(',');
            string[] GoodsGroupsSearch = CurrentSettings_v2.GoodsGroupsSearch.Split(',');
            string[] GoodsGroupsChangePrice = CurrentSettings_v2.GoodsGroupsChangePrice.Split(',');
            string[] GoodsGroupsNotQuantity = CurrentSettings_v2.GoodsGroupsNotQuantity.Split(',');
            string[] GoodsGroupsPriceNotZero = CurrentSettings_v2.GoodsGroupsPriceNotZero.Split(',');

            try
            {
                // One SQL text serves both dialects and has no parameters; menuID is an int
                // interpolated into the query. COALESCE turns NULL colour, font, font colour and
                // GUID into 0 or an empty string.
                string query = $"SELECT id, name, parentid, COALESCE(menuid, 0) AS menuid, imagedata, COALESCE(color, 0) AS color, COALESCE(font, '') AS font, COALESCE(fontcolor, 0) AS fontcolor, ispricenotzero, isvisiblefront, issearchfront, ishidenotquantity, isnotallowedchangeprice, COALESCE(guid, '') AS guid, CASE id WHEN 1 THEN 0 ELSE 1 END AS sort FROM goodsgroups WHERE COALESCE(menuid, 0) = {menuID}";
                
                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        IDataReader reader = command.ExecuteReader();
                        // An empty result returns false, leaving goodsGroups as an empty list.
                        if (!reader.Read())
                        {
                            return false;
                        }

                        // Ordinals are resolved once, after the first Read, and then reused for
                        // every row.
                        int ColorOrdinal = reader.GetOrdinal("Color");
                        int MenuIDValueOrdinal = reader.GetOrdinal("MenuID");
                        int FontOrdinal = reader.GetOrdinal("Font");
                        int FontColorOrdinal = reader.GetOrdinal("FontColor");
                        int ImageDataOrdinal = reader.GetOrdinal("ImageData");
                        int IsPriceNotZeroOrdinal = reader.GetOrdinal("IsPriceNotZero");
                        int IsVisibleFrontOrdinal = reader.GetOrdinal("IsVisibleFront");
                        int IsSearchFrontOrdinal = reader.GetOrdinal("IsSearchFront");
                        int IsHideNotQuantityOrdinal = reader.GetOrdinal("IsHideNotQuantity");
                        int IsNotAllowedChangePriceOrdinal = reader.GetOrdinal("IsNotAllowedChangePrice");
                        int GUIDOrdinal = reader.GetOrdinal("GUID");
                        do
                        {
                            byte[] bt = null;
                            if (!reader.IsDBNull(ImageDataOrdinal))
                            {
                                // Calling GetBytes with a null buffer returns the field length.
                                // The second call copies exactly that many bytes into bt.
                                long bitLenght = reader.GetBytes(ImageDataOrdinal, 0, null, 0, 0);
                                bt = new byte[bitLenght];
                                reader.GetBytes(ImageDataOrdinal, 0, bt, 0, (int)bitLenght);
                            }
                            DictionaryGroups group = new DictionaryGroups()
                            {
                                ID = Convert.ToInt32(reader["ID"]),
                                Name = reader["Name"].ToString(),
                                ParentID = Convert.ToInt32(reader["ParentID"]),
                                MenuID = reader.IsDBNull(MenuIDValueOrdinal) ? 0 : reader.GetInt32(MenuIDValueOrdinal),
                                Sort = Convert.ToInt32(reader["Sort"]),
                                Color = reader.GetInt32(ColorOrdinal),
                                Font = reader.GetString(FontOrdinal),
                                FontColor = reader.GetInt32(FontColorOrdinal),
                                ImageData = bt,
                                IsPriceNotZero = reader.GetBoolean(IsPriceNotZeroOrdinal),
                                IsVisibleFront = reader.GetBoolean(IsVisibleFrontOrdinal),
                                IsSearchFront = reader.GetBoolean(IsSearchFrontOrdinal),
                                IsHideNotQuantity = reader.GetBoolean(IsHideNotQuantityOrdinal),
                                IsNotAllowedChangePrice = reader.GetBoolean(IsNotAllowedChangePriceOrdinal),
                                GUID = reader.IsDBNull(GUIDOrdinal) ? string.Empty : reader.GetString(GUIDOrdinal)
                            };

                            // With per-workstation settings, the database flags are replaced by
                            // list membership. Being listed in GoodsGroupsVisible,
                            // GoodsGroupsSearch or GoodsGroupsPriceNotZero turns that flag off.
                            // Being listed in GoodsGroupsChangePrice or GoodsGroupsNotQuantity
                            // turns that flag on. Example: GoodsGroupsVisible "4,9" makes group 9
                            // invisible.
                            if (!CurrentSettings_v2.IsCommonGoodsGroupSettings) 
                            {
                                group.IsVisibleFront = !GoodsGroupsVisible.Any(x => x == group.ID.ToString());
                                group.IsSearchFront = !GoodsGroupsSearch.Any(x => x == group.ID.ToString());
                                group.IsNotAllowedChangePrice = GoodsGroupsChangePrice.Any(x => x == group.ID.ToString());
                                group.IsHideNotQuantity = GoodsGroupsNotQuantity.Any(x => x == group.ID.ToString());
                                group.IsPriceNotZero = !GoodsGroupsPriceNotZero.Any(x => x == group.ID.ToString());
                            }

                            // With isFilter, invisible groups are left out of the list. The method
                            // still returns true even if every group was filtered out.
                            if(!isFilter || group.IsVisibleFront)
                            {
                                goodsGroups.Add(group);
                            }                            
                        } while (reader.Read());

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.GetAll]");
                return false;
            }
        }


        /// <summary>
        /// Loads one goods group's image as a Bitmap. Returns null when the row is missing, the
        /// column is NULL, or the bytes cannot be decoded.
        /// </summary>
        public static Bitmap ReadImage(int ID)
        {
            Bitmap image = null;
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = $"SELECT imagedata FROM goodsgroups WHERE id = :ID";
                }
                else
                {
                    query = $"SELECT [ImageData] FROM [GoodsGroups] WHERE [ID] = @ID";
                }
                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        command.AddParameter("ID", ID);
                        object result = command.ExecuteScalar();
                        // ExecuteScalar yields DBNull for a NULL column and null when no row
                        // matched. Both cases end with img null, so no Bitmap is built.
                        byte[] img = DBNull.Value.Equals(result) ? null : (byte[])result;
                        if (img != null)
                        {
                            // The MemoryStream is not disposed here; GDI+ requires a Bitmap's
                            // source stream to stay open for the Bitmap's lifetime.
                            image = new Bitmap(new MemoryStream(img));
                        }
                        return image;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [{MethodInfo.GetCurrentMethod().DeclaringType.Name}.ReadImage]");
                // image is still null at this point, because an exception while building the
                // Bitmap happens before it is assigned.
                return image;
            }
        }

    }
}
