/*
 * Describes one line of a recipe, a component good named by ComponentID with its quantity,
 * nutrition values and losses, and stores it in the recipes table. A line is identified by the
 * pair of the recipe's ID and ComponentID, which Update and Remove both put in their WHERE clause.
 * GetAll reads every line of every recipe through Dapper into TeltaRexData.Recipes, while Add,
 * Update and Remove each run one command through a QueryProvider with SQL text chosen per database
 * type. The display names come from the component good on each read. Failures are logged through
 * AppLogs and reported as false.
 */
using Dapper;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.BusinesLogic
{
    public class Recipe : Good_v3
    {
        /// <summary>
        /// Second half of the line's key; the names, MeasureMain and, after GetAll, TypeID describe
        /// this component rather than the recipe.
        /// </summary>
        public int ComponentID { get; set; }

        /// <summary>
        /// Технология приготовления
        /// </summary>
        [Display(Name = "Приготовление")]
        public string Preparation { get; set; }

        [Display(Name = "Имя")]
        public override string DisplayName
        {
            get
            {
                // Get runs with ComponentID on every read, and false gives an empty name. A
                // successful read also copies the component's MeasureMain into this object, so
                // MeasureMain follows the component only once DisplayName has been read.
                if (!Get(ComponentID, out Good_v3 com))
                    return string.Empty;

                this.MeasureMain = com.MeasureMain;
                return com.DisplayName;
            }
        }

        [Display(Name = "Имя для печати")]
        public override string PrintName
        {
            get
            {
                // Same lookup as DisplayName but without touching MeasureMain.
                if (!Get(ComponentID, out Good_v3 com))
                    return string.Empty;

                return com.PrintName;
            }
        }

        /// <summary>
        /// Has a setter, which the DisplayName getter uses to store the component's unit.
        /// </summary>
        [Display(Name = "Основная единица измерения")]
        public override string MeasureMain { get; set; }

        /// <summary>
        /// These six values are written by Add and Update and read from the recipes row by GetAll.
        /// </summary>
        public decimal Proteins { get; set; }
        public decimal Fats { get; set; }
        public decimal Carbohydrates { get; set; }
        public decimal Calories { get; set; }
        public decimal ColdLoss { get; set; }
        public decimal HotLoss { get; set; }

        /// <summary>
        /// After GetAll, TypeID holds g.typeid of the component, so true means the component is
        /// itself a recipe.
        /// </summary>
        public bool IsNested
        {
            get => TypeID == (int)EGoodType.Recipe;
        }

        /// <summary>
        /// Replaces TeltaRexData.Recipes with every row of every recipe, not only those of one
        /// recipe.
        /// </summary>
        public static bool GetAll()
        {
            Recipe operation = new Recipe();
            return operation.GetAllBase();
        }

        public bool Add()
        { return InsertBase(); }

        public bool Update()
        { return UpdateBase(); }

        public bool Remove()
        { return RemoveBase(); }

        #region Базовые методы класса: c обращением к базе данных

        /// <summary>
        /// Dapper fills properties whose names match the columns; recipeid is aliased to id, so ID
        /// holds the recipe's id. The LEFT JOIN with COALESCE gives pricein 0 when the component
        /// has no goodsprices row with pricegroupid 1, while the inner JOIN leaves out lines whose
        /// componentid has no goods row. One query text serves both database types.
        /// </summary>
        private bool GetAllBase()
        {
            try
            {
                string query = "SELECT gr.recipeid AS id, gr.componentid, g.displayname, " +
                    "g.measuremain, gr.quantity, COALESCE(gp.price, 0) AS pricein, gr.proteins, " +
                    "gr.fats, gr.carbohydrates, gr.calories, gr.coldloss, gr.hotloss, g.typeid " +
                    "FROM recipes gr " +
                    "JOIN goods g ON gr.componentid = g.id " +
                    "LEFT JOIN goodsprices gp ON gp.goodid = g.id AND gp.pricegroupid = 1";


                using (QueryProvider queryProvider = new QueryProvider())
                {
                    // The list is built in full by ToList before it is assigned, so a failing
                    // query leaves the earlier TeltaRexData.Recipes in place.
                    TeltaRexData.Recipes = queryProvider.Connection.Query<Recipe>(query).ToList();
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Recipe.GetAllBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Inserts this line with ID sent as recipeid and ComponentID as componentid; nothing is
        /// read back.
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "INSERT INTO recipes (recipeid, componentid, quantity, proteins, fats, carbohydrates, " +
                        "calories, coldloss, hotloss) " +
                        "VALUES (:RecipeID, :ComponentID, :Quantity, :Proteins, :Fats, :Carbohydrates, " +
                        ":Calories, :ColdLoss, :HotLoss) ";
                }
                else
                {
                    query = "INSERT INTO [Recipes] ([RecipeID], [ComponentID], [Quantity], [Proteins], [Fats], [Carbohydrates], " +
                        "[Calories], [ColdLoss], [HotLoss]) " +
                        "VALUES (@RecipeID, @ComponentID, @Quantity, @Proteins, @Fats, @Carbohydrates, " +
                        "@Calories, @ColdLoss, @HotLoss) ";
                }

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                {
                    command.AddParameter("RecipeID", ID);
                    command.AddParameter("ComponentID", ComponentID);
                    command.AddParameter("Quantity", Quantity);
                    command.AddParameter("Proteins", Proteins);
                    command.AddParameter("Fats", Fats);
                    command.AddParameter("Carbohydrates", Carbohydrates);
                    command.AddParameter("Calories", Calories);
                    command.AddParameter("ColdLoss", ColdLoss);
                    command.AddParameter("HotLoss", HotLoss);

                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Recipe.InsertBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Updates quantity, nutrition and losses of the line matched by ID and ComponentID.
        /// ComponentID is part of the key, not of SET, so switching a line to another component
        /// takes Remove with the old value and Add with the new one.
        /// </summary>
        private bool UpdateBase()
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "UPDATE recipes " +
                        "SET quantity = :Quantity, proteins = :Proteins, fats = :Fats, " +
                        "carbohydrates = :Carbohydrates, calories = :Calories, coldloss = :ColdLoss, hotloss = :HotLoss " +
                        "WHERE recipeid = :RecipeID AND componentid = :ComponentID";
                }
                else
                {
                    query = "UPDATE [Recipes] " +
                        "SET [Quantity] = @Quantity, [Proteins] = @Proteins, [Fats] = @Fats, " +
                        "[Carbohydrates] = @Carbohydrates, [Calories] = @Calories, [ColdLoss] = @ColdLoss, [HotLoss] = @HotLoss " +
                        "WHERE [RecipeID] = @RecipeID AND [ComponentID] = @ComponentID";
                }

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                {
                    command.AddParameter("RecipeID", ID);
                    command.AddParameter("ComponentID", ComponentID);
                    command.AddParameter("Quantity", Quantity);
                    command.AddParameter("Proteins", Proteins);
                    command.AddParameter("Fats", Fats);
                    command.AddParameter("Carbohydrates", Carbohydrates);
                    command.AddParameter("Calories", Calories);
                    command.AddParameter("ColdLoss", ColdLoss);
                    command.AddParameter("HotLoss", HotLoss);

                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Recipe.UpdateBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Deletes only the line for this ID and ComponentID pair; other components of the same
        /// recipe stay.
        /// </summary>
        private bool RemoveBase()
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "DELETE FROM recipes " +
                        "WHERE recipeid = :RecipeID AND componentid = :ComponentID";
                }
                else
                {
                    query = "DELETE FROM [Recipes] " +
                        "WHERE [RecipeID] = @RecipeID AND [ComponentID] = @ComponentID";
                }

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                {
                    command.AddParameter("RecipeID", ID);
                    command.AddParameter("ComponentID", ComponentID);
                    // False when no line has this pair.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Recipe.RemoveBase]", ELogStatus.Information);
                return false;
            }
        }

        #endregion //Базовые методы класса: c обращением к базе данных
    }
}
