/*
 * Loads and saves a recipe's description, preparation text and cooking time in RecipesInfo, keyed
 * by RecipeID, choosing PostgreSQL or bracketed SQL on every call. GetInfo fills the properties
 * from the row and AddUpdate writes them back, so RecipeID must be set before either. Both report
 * failure only as a logged false.
 */
using System;
using System.Data;
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Extra text and cooking time for a recipe, one row per RecipeID in RecipesInfo.
    /// </summary>
    public class RecipeInfo
    {
        public int RecipeID { get; set; }
        /// <summary>
        /// The text properties default to empty rather than null, so saving after a missing row
        /// still sends empty text.
        /// </summary>
        public string Description { get; set; } = string.Empty;
        public string Preparation { get; set; } = string.Empty;
        public int CookingTime { get; set; }
        /// <summary>
        /// Получить информацию по рецепту
        /// </summary>

        public bool GetInfo()
        {
            // Also returns true when no row exists, so true alone does not show that anything was
            // loaded.
            return GetInfoBase();
        }

        /// <summary>
        /// Добавить, обновить
        /// </summary>
        public bool AddUpdate()
        {
            // A recipe that has not been saved yet (ID 0) has nothing to link to, so this counts
            // as success and writes nothing.
            if (RecipeID == 0)
            {
                return true;
            }

            return InsertUpdateBase();

        }

        private bool GetInfoBase()
        {
            try
            {
                string query = string.Empty;
                // Names are lowercase for PostgreSQL and bracketed otherwise, each with its
                // matching placeholder prefix.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "SELECT description, preparation, cookingtime FROM recipesinfo WHERE recipeid = :RecipeID";
                }
                else
                {
                    query = "SELECT [Description], [Preparation], [CookingTime] FROM [RecipesInfo] WHERE [RecipeID] = @RecipeID";
                }

                using (QueryProvider connect = new QueryProvider())
                using (IDbCommand command = connect.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("RecipeID", this.RecipeID);
                    // The column order in the SELECT fixes the indexes read below: 0 is the
                    // description, 1 the preparation and 2 the cooking time.
                    IDataReader reader = command.ExecuteReader();
                    // A missing row is not an error: the default empty values are kept and true is
                    // returned.
                    if (!reader.Read())
                    {
                        return true;
                    }
                    // If there are several rows, the last one read wins.
                    do
                    {
                        // A DBNull text column becomes an empty string through ToString, so these
                        // properties never end up null.
                        Description = reader.GetValue(0).ToString();
                        Preparation = reader.GetValue(1).ToString();
                        CookingTime = reader.GetValue(2).ToInt();
                    } while (reader.Read());
                    return true;
                }
                
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [RecipeInfo.GetInfoBase]");
                return false;
            }
        }
        /// <summary>
        /// Checks whether the row exists and then updates or inserts, with no transaction between
        /// the two steps.
        /// </summary>
        private bool InsertUpdateBase()
        {
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Only whether the row exists matters here; the selected value itself is not
                    // used.
                    query = "SELECT recipeid FROM recipesinfo WHERE recipeid = :RecipeID";
                }
                else
                {
                    query = "SELECT [RecipeID] FROM [RecipesInfo] WHERE [RecipeID] = @RecipeID";
                }

                // One connection serves both the existence check and the write that follows.
                using (QueryProvider connect = new QueryProvider())
                using (IDbCommand command = connect.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("RecipeID", this.RecipeID);
                    var result = command.ExecuteScalar();

                    // ExecuteScalar gives null when no row matches. A row whose RecipeID is DBNull
                    // would still be treated as existing, but the WHERE clause rules that out.
                    if (result != null)
                    {
                        // Example: RecipeID 7 with a row present is updated, and the method
                        // returns true once one row changes; with no row, the insert branch below
                        // creates it.
                        if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                        {
                            query = "UPDATE recipesinfo " +
                                    "SET description = :Description, " +
                                    "preparation = :Preparation, " +
                                    "cookingtime = :CookingTime " +
                                    "WHERE recipeid = :RecipeID";
                        }
                        else
                        {
                            query = "UPDATE [RecipesInfo] " +
                                    "SET [Description] = @Description, " +
                                    "[Preparation] = @Preparation, " +
                                    "[CookingTime] = @CookingTime " +
                                    "WHERE [RecipeID]=@RecipeID";
                        }
                        using (IDbCommand commandUpdate = connect.CreateCommand(query, CommandType.Text))
                        {
                            commandUpdate.AddParameter("RecipeID", this.RecipeID);
                            commandUpdate.AddParameter("Description", this.Description);
                            commandUpdate.AddParameter("Preparation", this.Preparation);
                            commandUpdate.AddParameter("CookingTime", this.CookingTime);
                            // Returns false if the row disappeared between the check and this
                            // update, since zero rows are then affected.
                            return commandUpdate.ExecuteNonQuery() > 0;
                        }
                    }
                    else
                    {
                        if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                        {
                            query = "INSERT INTO recipesinfo (recipeid, description, preparation, cookingtime) " +
                                    "VALUES (:RecipeID, :Description, :Preparation, :CookingTime)";
                        }
                        else
                        {
                            query = "INSERT INTO [RecipesInfo] ([RecipeID], [Description], [Preparation], [CookingTime]) " +
                                    "VALUES (@RecipeID, @Description, @Preparation, @CookingTime)";
                        }
                        using (IDbCommand commandInsert = connect.CreateCommand(query, CommandType.Text))
                        {
                            commandInsert.AddParameter("RecipeID", this.RecipeID);
                            commandInsert.AddParameter("Description", this.Description);
                            commandInsert.AddParameter("Preparation", this.Preparation);
                            commandInsert.AddParameter("CookingTime", this.CookingTime);
                            // Sends whatever the properties hold, empty strings by default, and
                            // returns true once the new row is written.
                            return commandInsert.ExecuteNonQuery() > 0;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Every failure in the check or the write ends here, so callers see only false and
                // must read the log for the cause.
                AppLogs.MessageLog(exception, "Method [RecipeInfo.InsertUpdateBase]");
                return false;
            }
        }
    }
}
