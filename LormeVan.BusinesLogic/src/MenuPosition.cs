/*
 * Links goods to menu groups through the MenuGoods table. An instance pairs the good's ID,
 * inherited from Good_v3, with MenuGroupID. Add, Remove and RemoveAllAtGroup each hand off to a
 * private method that picks PostgreSQL or bracketed SQL, runs one statement on its own
 * QueryProvider, and turns any exception into a logged false. Both IDs must be set before Add or
 * Remove, because they are the only values sent.
 */
using System;
using System.Data;
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Позиции из группы меню (для добавления в группу меню)
    /// </summary>
    public class MenuPosition : Good_v3
    {
        /// <summary>
        /// Ид группы
        /// </summary>
        public int MenuGroupID { get; set; }

        /// <summary>
        /// Добавить
        /// </summary>
        public bool Add()
        {
            // Returns false both when nothing was inserted and when the insert threw, so callers
            // cannot tell these cases apart.
            return InsertPositionBase();
        }

        /// <summary>
        /// Удалить
        /// </summary>
        public bool Remove()
        {
            // Returns false if no link row matched this good and group, or if the delete threw.
            return DeletePositionBase();
        }
        /// <summary>
        /// Удалить все товары из группы
        /// </summary>
        public static bool RemoveAllAtGroup(int menuGroupId)
        {
            // Clears every link for the group in one statement; only rows in MenuGoods are
            // removed, and the goods themselves are untouched.
            return DeleteAllAtGroupBase(menuGroupId);
        }

        #region ~~~ database ~~~
        /// <summary>
        /// Returns true even when the group had no items, since the number of deleted rows is
        /// ignored.
        /// </summary>
        private static bool DeleteAllAtGroupBase(int menuGroupId)
        {
            try
            {
                string query = string.Empty;
                // This check decides the table and column naming and the placeholder prefix: colon
                // for PostgreSQL, @ otherwise. Each method repeats it.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "DELETE FROM menugoods WHERE menugroupid = :MenuGroupID";
                }
                else
                {
                    query = "DELETE FROM [MenuGoods] WHERE [MenuGroupID] = @MenuGroupID";
                }
                
                // A new connection is opened on every call, and both the provider and the command
                // are disposed when the block exits, including on exception.
                using (QueryProvider connect = new QueryProvider())
                using (IDbCommand command = connect.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("MenuGroupID", menuGroupId);
                    command.ExecuteNonQuery();
                    return true;
                }
                
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [MenuPosition.DeleteAllAtGroupBase]");
                return false;
            }
        }

        private bool DeletePositionBase()
        {

            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "DELETE FROM menugoods WHERE goodid = :GoodID AND menugroupid = :MenuGroupID";
                }
                else
                {
                    query = "DELETE FROM [MenuGoods] WHERE [GoodID] = @GoodID AND [MenuGroupID] = @MenuGroupID";
                }

                using (QueryProvider connect = new QueryProvider())
                using (IDbCommand command = connect.CreateCommand(query, CommandType.Text))
                {
                    // The good's own ID (from Good_v3) together with the group ID identify the
                    // link row.
                    command.AddParameter("GoodID", this.ID);
                    command.AddParameter("MenuGroupID", this.MenuGroupID);
                    // Example: good 12 in group 3 deletes only the row holding both values. If
                    // MenuGroupID is left at 0, it matches nothing unless group 0 exists, and the
                    // method returns false.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [MenuPosition.DeletePositionBase]");
                return false;
            }
        }

        /// <summary>
        /// No duplicate check is done; adding the same good to a group twice depends on database
        /// constraints.
        /// </summary>
        private bool InsertPositionBase()
        {
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "INSERT INTO menugoods (goodid, menugroupid) " +
                            "VALUES (:GoodID, :MenuGroupID)";
                }
                else
                {
                    query = "INSERT INTO [MenuGoods] ([GoodID], [MenuGroupID]) " +
                            "VALUES (@GoodID, @MenuGroupID)";
                }

                using (QueryProvider connect = new QueryProvider())
                using (IDbCommand command = connect.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("GoodID", this.ID);
                    command.AddParameter("MenuGroupID", this.MenuGroupID);
                    // ID and MenuGroupID are sent exactly as set; a default of 0 is written
                    // without any check.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception exception)
            {
                // Each log text names its method, so the log shows which of the three operations
                // failed.
                AppLogs.MessageLog(exception, "Method [MenuPosition.InsertPositionBase]");
                return false;
            }
        }

        #endregion ~~~ database ~~~
    }
}
