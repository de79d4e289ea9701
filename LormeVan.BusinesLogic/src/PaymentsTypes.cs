/*
 * Reads payment types from the paymentstypes table, either into the static AllTypes list shared by
 * all callers or into a DataTable, and writes back edits made to such a table. GetAll caches: it
 * queries only when AllTypes is null or empty or a reload is requested. ChangeTypes walks a table
 * with ID and Name columns and sends one insert, update or delete per changed row according to its
 * DataRowState. The two reads use one query text for every database type, while the three writes
 * choose PostgreSQL or bracket syntax. Each database method logs exceptions through AppLogs and
 * returns false or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// One payment type, an ID and a Name; the static members load and save the whole set.
    /// </summary>
    public class PaymentsTypes
    {
        public int ID { get; set; }
        public string Name { get; set; }

        public PaymentsTypes() { }

        public PaymentsTypes(int ID, string name)
        {
            this.ID = ID;
            this.Name = name;
        }

        /// <summary>
        /// Null until GetAll first runs; this class never sets it back to null, though it can be
        /// empty after a failed load.
        /// </summary>
        public static List<PaymentsTypes> AllTypes { get; set; }


        #region Методы класса

        /// <summary>
        /// Функция заполнения коллекции <c>PaymentType.AllTypes</c> значениями из базы данных.
        /// </summary>
        /// <param name="isReload">Флаг указывает, обновлять ли данные принудительно.</param>
        /// <returns>Возвращает <c>true</c> если данные обновились или уже были обновленны.</returns>
        public static bool GetAll(bool isReload = false)
        {
            // Example: with three types loaded, GetAll() returns true at once, while GetAll(true)
            // queries again.
            if (AllTypes != null && AllTypes.Count > 0 && !isReload)
                return true;

            // The list is replaced before the query runs, so after a failed load AllTypes is an
            // empty, non-null list and the next call tries the query again.
            AllTypes = new List<PaymentsTypes>();
            // The instance only gives access to GetAllBase, which fills the static list.
            PaymentsTypes operation = new PaymentsTypes();

            return operation.GetAllBase();
        }

        /// <summary>
        /// Функция получает таблицу с типами оплаты.
        /// </summary>
        /// <returns>Возвращает таблицу с типами оплаты или <c>null</c>.</returns>
        public static DataTable GetTypes()
        {
            PaymentsTypes operation = new PaymentsTypes();
            return operation.GetTypesBase();
        }

        #endregion //Методы класса


        #region Базовые методы класса

        /// <summary>
        /// Fills AllTypes from the query and returns false when the table has no rows or an
        /// exception is caught.
        /// </summary>
        private bool GetAllBase()
        {
            try
            {
                string query = "SELECT id, name " +
                    "FROM paymentstypes";

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                using (IDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                        return false;

                    // Clear acts on the list GetAll has just created.
                    AllTypes.Clear();

                    do
                    {
                        // Values are read by position: column 0 is id and column 1 is name, as in
                        // the SELECT.
                        AllTypes.Add(new PaymentsTypes(reader.GetInt32(0), this.Name = reader.GetString(1)));
                    } while (reader.Read());
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [PaymentsTypes.GetAllBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// The table passed to Fill is replaced through the out argument, and that table is
        /// returned; an exception yields null.
        /// </summary>
        private DataTable GetTypesBase()
        {
            try
            {
                DataTable table = new DataTable("PaymentsTypes");

                string query = "SELECT id, name " +
                    "FROM paymentstypes";

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                {
                    command.Fill(out table);
                    return table;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [PaymentsTypes.GetTypesBase]", ELogStatus.Information);
                return null;
            }
        }

        /// <summary>
        /// Saves one by one every row whose state is Added, Modified or Deleted; Unchanged and
        /// Detached rows are skipped. Returns false when any of them was not saved.
        /// </summary>
        public bool ChangeTypes(DataTable dtTypes)
        {
            // Using &= lets every remaining row still be sent after a failure. Example: three
            // changed rows where the second fails give true, false, true, so saved ends false and
            // the third row is still saved.
            bool saved = true;
            foreach (DataRow item in dtTypes.Rows)
                switch (item.RowState)
                {
                    case DataRowState.Added:
                        saved &= InsertTypeBase(item["Name"].ToString());
                        break;

                    case DataRowState.Modified:
                        saved &= UpdateTypeBase(Convert.ToInt32(item["ID"]), item["Name"].ToString());
                        break;

                    case DataRowState.Deleted:
                        // A deleted row exposes only its original values; reading item["ID"] in
                        // its current version would throw DeletedRowInaccessibleException.
                        saved &= DeleteTypeBase(Convert.ToInt32(item["ID", DataRowVersion.Original]));
                        break;
                }
            // Row states are not reset here, so passing the same table again sends the same
            // changes again.
            return saved;
        }

        /// <summary>
        /// Inserts one name and counts it as saved when the returned id is positive; the id goes
        /// neither to the caller nor to the row.
        /// </summary>
        private bool InsertTypeBase(string name)
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "INSERT INTO paymentstypes (name) " +
                        "VALUES (:Name) " +
                        "RETURNING id";
                }
                else
                {
                    // SELECT SCOPE_IDENTITY() returns the identity created by this insert, like
                    // RETURNING id in the PostgreSQL text.
                    query = "INSERT INTO [PaymentsTypes] (Name) " +
                       "VALUES (@Name) " +
                       "SELECT SCOPE_IDENTITY()";
                }

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                {
                    command.AddParameter("Name", name);
                    return ConvertString.ToInt(command.ExecuteScalar()) > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [PaymentsTypes.InsertTypeBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Takes the key and name as arguments instead of instance values; false when no row has
        /// that ID.
        /// </summary>
        private bool UpdateTypeBase(int ID, string Name)
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "UPDATE paymentstypes " +
                          "SET name = :Name " +
                          "WHERE id = :ID";
                }
                else
                {
                    query = "UPDATE [PaymentsTypes] " +
                         "SET [Name] = @Name " +
                         "WHERE [ID] = @ID";
                }

                using (QueryProvider queryprovider = new QueryProvider())
                using (IDbCommand command = queryprovider.CreateCommand(query))
                {
                    command.AddParameter("Name", Name);
                    command.AddParameter("ID", ID);
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [PaymentsTypes.UpdateTypeBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Deletes by id alone; false when no row matched or an exception was caught.
        /// </summary>
        private bool DeleteTypeBase(int id)
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "DELETE FROM paymentstypes " +
                             "WHERE id = :ID";
                }
                else
                {
                    query = "DELETE FROM [PaymentsTypes] " +
                            "WHERE [ID] = @ID";
                }

                using (QueryProvider queryProvider = new QueryProvider())
                using (IDbCommand command = queryProvider.CreateCommand(query))
                {
                    command.AddParameter("ID", id);
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [PaymentsTypes.DeleteTypeBase]", ELogStatus.Information);
                return false;
            }
        }

        #endregion //Базовые методы класса
    }
}
