/*
 * Reads and writes rows of the VatsGroups table for an object that carries ID, Code and
 * DisplayName, which this class uses but does not declare, plus its own VatValue. Each public
 * method is a thin wrapper over a private one. The private method picks PostgreSQL or
 * bracket-style SQL from CurrentSettings_v2.DatabaseType, runs it through a QueryProvider command,
 * and logs any exception before returning false or null. Insert writes the generated key back into
 * ID, which Update and Remove then use to find the row.
 */
using System;
using System.Data;
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
    public class VATGood : Dictionarу
    {
        #region Атрибуты

        /// <summary>
        /// This name labels the returned DataTable and is passed to GetMaxCode. The SQL strings
        /// spell the table name themselves, so changing this constant does not retarget the
        /// queries.
        /// </summary>
        private const string TableName = "VatsGroups";

        #endregion
        #region Свойства

        public decimal VatValue { get; set; }

        #endregion
        #region Методы

        /// <summary>
        /// Получение максимального кода элемента справочника
        /// </summary>
        public string GetMaxCode()
        {
            // Passes this class's table name to the inherited overload.
            return GetMaxCode(TableName);
        }

        /// <summary>
        /// Добавление налоговой группы
        /// </summary>
        public bool AddVAT()
        {
            return InsertBase();
        }

        /// <summary>
        /// Изменение налоговой группы
        /// </summary>
        public bool UpdateVAT()
        {
            return UpdateBase();
        }

        /// <summary>
        /// Удаление налоговой группы
        /// </summary>
        public bool RemoveVAT()
        {
            return RemoveBase();
        }

        /// <summary>
        /// Получение всех налоговых групп
        /// </summary>
        public static DataTable GetVATGroups()
        {
            // A throwaway instance exists only because the query method is an instance member;
            // none of its fields are read.
            return new VATGood().GetVATGroupsBase();
        }

        /// <summary>
        /// Получение всех налоговых групп
        /// </summary>
        private DataTable GetVATGroupsBase()
        {
            try
            {
                // Fill takes this as an out argument, so the table created here is always
                // replaced.
                DataTable result = new DataTable(TableName);

                // One query text serves both database types, with rows ordered by id.
                string query = "SELECT id, code, displayname, vatvalue FROM vatsgroups ORDER BY id";

                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        command.Fill(out result);

                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [VATGood.GetVATGroupsBase]");
                // On failure callers get null rather than an empty table and must check for it.
                return null;
            }
        }

        /// <summary>
        /// Добавление налоговой группы в БД
        /// </summary>
        private bool InsertBase()
        {
            try
            {
                string query = string.Empty;

                //Определяем тип БД
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // RETURNING id makes ExecuteScalar yield the new key, just as SCOPE_IDENTITY
                    // does in the other branch.
                    query = "INSERT INTO vatsgroups (code, displayname, vatvalue) VALUES (:Code, :DisplayName, :VatValue) RETURNING id";
                }
                else
                {
                    query = "INSERT INTO [VatsGroups] ([Code], [DisplayName], [VatValue]) VALUES (@Code, @DisplayName, @VatValue) SELECT SCOPE_IDENTITY()";
                }

                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        // Code is bound as an integer converted through ToInt, not as its text.
                        command.AddParameter("Code", Code.ToInt());
                        command.AddParameter("DisplayName", DisplayName);
                        command.AddParameter("VatValue", VatValue);

                        // The returned key overwrites ID on this object. For example, a scalar of
                        // 17 sets ID to 17 and the method returns true.
                        ID = ConvertString.ToInt(command.ExecuteScalar());

                        return ID > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [VATGood.InsertBase]");
                return false;
            }
        }

        /// <summary>
        /// Изменение налоговой группы в БД
        /// </summary>
        private bool UpdateBase()
        {
            try
            {
                string query = string.Empty;

                //Определяем тип БД
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "UPDATE vatsgroups SET code = :Code, displayname = :DisplayName, vatvalue = :VatValue WHERE id = :RecordID";
                }
                else
                {
                    query = "UPDATE [VatsGroups] SET [Code] = @Code, [DisplayName] = @DisplayName, [VatValue] = @VatValue WHERE [ID] = @RecordID";
                }

                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        command.AddParameter("RecordID", ID);
                        command.AddParameter("Code", Code.ToInt());
                        command.AddParameter("DisplayName", DisplayName);
                        command.AddParameter("VatValue", VatValue);

                        // Zero affected rows, such as when no row has this ID, gives false, the
                        // same as an exception.
                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [VATGood.UpdateBase]");
                return false;
            }
        }

        /// <summary>
        /// Удаление налоговой группы из БД
        /// </summary>
        private bool RemoveBase()
        {
            try
            {
                string query = string.Empty;

                //Определяем тип БД
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The NOT IN subquery blocks deletion of a group that any goods row still
                    // references. For example, if group 5 is used by a good, nothing is deleted
                    // and the method returns false, just as it would for a missing ID.
                    query = "DELETE FROM vatsgroups WHERE id = :ID AND id NOT IN (SELECT DISTINCT vatgroupid FROM goods WHERE vatgroupid = :ID)";
                }
                else
                {
                    query = "DELETE FROM [VatsGroups] WHERE [ID] = @ID AND [ID] NOT IN (SELECT DISTINCT [VatGroupID] FROM [Goods] WHERE [VatGroupID] = @ID)";
                }

                using (QueryProvider provider = new QueryProvider())
                {
                    using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                    {
                        // This single parameter feeds both places the query uses the ID.
                        command.AddParameter("ID", ID);

                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [VATGood.RemoveBase]");
                return false;
            }
        }

        #endregion
    }
}
