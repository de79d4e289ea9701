/*
 * Keeps the price groups cached in TeltaRexData.PriceGroups, loading them from the PricesGroups
 * table and writing single rows back, with SQL for PostgreSQL or SQL Server chosen by
 * CurrentSettings_v2.DatabaseType. Editing goes through one instance: BeginEdit hands out a deep
 * copy for the caller to change. EndEdit then deletes groups missing from the copy, inserts new
 * ones, updates the rest and reloads the cache. GetId resolves which price group to use from a
 * partner's and a location's group, treating 0 as group 2.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LormeVan.BusinesLogic
{
    public class PriceGroup
    {
        /// <summary>
        /// Working copy made by BeginEdit. EndEdit reads it, so BeginEdit must run first on the
        /// same instance.
        /// </summary>
        private List<PriceGroup> copyGroups;
        
        public int ID { get; set; }

        public string Name { get; set; }
        
        public Decimal Margin { get; set; }
        
        public byte Status { get; set; }

        /// <summary>
        /// Only a status of exactly 1 counts as set; other byte values read as false. Set, it gives status 1 or 0.
        /// </summary>
        public bool IsStatus { get => Status == 1; set => Status = (byte)(value ? 1 : 0); }

        /// <summary>
        /// Returns an empty string for an empty cache or an unknown id.
        /// </summary>
        public static string GetName(int priceGroupId)
        {
            if (TeltaRexData.PriceGroups.Count == 0)
                return string.Empty;

            var priceGroup = TeltaRexData.PriceGroups.FirstOrDefault(p => p.ID == priceGroupId);

            if (priceGroup != null)
                return priceGroup.Name;

            return string.Empty;
        }

        /// <summary>
        /// The partner's group is used whenever it is not 2; otherwise the location's group is
        /// used, and 0 in either argument counts as 2. Examples: partner 5 with location 3 gives 5,
        /// partner 2 with location 3 gives 3, and both 0 gives 2.
        /// </summary>
        public static int GetId(int operType, int partnerPriceGroupID = 2, int objectPriceGroupID = 2)
        {
            partnerPriceGroupID = partnerPriceGroupID == 0 ? 2 : partnerPriceGroupID;
            objectPriceGroupID = objectPriceGroupID == 0 ? 2 : objectPriceGroupID;

            int priceGroupID = 0;

            if (partnerPriceGroupID != 2 && objectPriceGroupID == 2)
            {
                priceGroupID = partnerPriceGroupID;
            }
            else if (partnerPriceGroupID == 2 && objectPriceGroupID != 2)
            {
                priceGroupID = objectPriceGroupID;
            }
            else if (partnerPriceGroupID != 2 && objectPriceGroupID != 2)
            {
                priceGroupID = partnerPriceGroupID;
            }
            else
            {
                priceGroupID = objectPriceGroupID;
            }

            // For operType 1 or 39 the partner is ignored and the location's group is used, with
            // group 1 mapped to 2. Example: partner 5 with location 1 gives 2, and partner 5 with
            // location 4 gives 4.
            if (operType == 1 || operType == 39)
            {
                priceGroupID = objectPriceGroupID == 1 ? 2 : objectPriceGroupID;

                return priceGroupID;
            }
            else
            {
                return priceGroupID;
            }
        }
        
        public static bool GetAll()
        {
            return GetAllBase();
        }
        
        /// <summary>
        /// Returns a deep copy of the cached groups for editing, so changes to it leave
        /// TeltaRexData.PriceGroups untouched until EndEdit.
        /// </summary>
        public List<PriceGroup> BeginEdit() 
        {
            this.copyGroups = Serializing_v2.GetDeepClone<List<PriceGroup>>(TeltaRexData.PriceGroups);
            return this.copyGroups;
        }
        
        public void EndEdit() 
        {
            // Groups dropped from the copy are deleted from the database. RemoveBase deletes only
            // the row and does not change this list, so the cache can be iterated while it runs.
            foreach (PriceGroup group in TeltaRexData.PriceGroups) 
            {
                var copyGroup = this.copyGroups.FirstOrDefault(g => g.ID == group.ID);

                if (copyGroup == null)
                {
                    //Remove unused group
                    group.Remove();
                }
            }

            // A copied group with ID 0 has never been saved and is inserted; the rest are updated.
            // UpdateBase leaves unchanged rows alone, and these results are not checked.
            foreach (PriceGroup group in this.copyGroups) 
            {
                if (group.ID == 0)
                    group.Add();
                else
                    group.Update();
            }
            
            // Reloading replaces the cached list with the database state, which also brings in the
            // ids generated for inserted groups.
            PriceGroup.GetAll();
        }

        #region СУБД

        public bool Add()
        {
            return InsertBase();
        }

        public bool Update()
        {
            return UpdateBase();
        }

        public bool Remove()
        {
            return RemoveBase();
        }

        /// <summary>
        /// Получение базового списка цен
        /// </summary>
        /// <returns>Результат выполнения функции</returns>
        private static bool GetAllBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // A null status is read as 1.
                    sql = "SELECT id, name, margin, COALESCE(status, 1) AS status FROM pricesgroups";
                }
                else
                {
                    sql =
                        "SELECT [ID], [Name], [Margin], ISNULL([Status], 1) AS [Status] " +
                        "FROM [PricesGroups]";
                }

                using (var query = new QueryProvider())
                {
                    using (var command = query.CreateCommand(sql, CommandType.Text))
                    {
                        var reader = command.ExecuteReader();

                        // An empty table returns false before Clear runs, so the cache keeps its
                        // previous contents.
                        if (!reader.Read())
                        {
                            return false;
                        }

                        // Column ordinals are looked up once. These locals share the property
                        // names, but in this static method they are only column positions.
                        int Id = reader.GetOrdinal("ID");
                        int Name = reader.GetOrdinal("Name");
                        int Margin = reader.GetOrdinal("Margin");
                        int Status = reader.GetOrdinal("Status");

                        TeltaRexData.PriceGroups.Clear();

                        do
                        {
                            var priceGroup = new PriceGroup
                            {
                                ID = reader.GetInt32(Id),
                                Name = reader.GetString(Name),
                                Margin = reader.GetDecimal(Margin),
                                Status = reader.GetByte(Status)
                            };

                            TeltaRexData.PriceGroups.Add(priceGroup);

                        } while (reader.Read());

                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                AppLogs.MessageLog(exc, "Method [PriceGroup.GetAllBase]", ELogStatus.Information, false, true);
                return false;
            }
        }
        
        /// <summary>
        /// Добавление записи в базу данных
        /// </summary>
        /// <returns>Результат выполнения функции</returns>
        private bool InsertBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql =
                        "INSERT INTO pricesgroups (name, margin, status) " +
                        "VALUES (:Name, :Margin, :Status) " +
                        "RETURNING id";
                }
                else
                {
                    sql =
                        "INSERT INTO [PricesGroups] (Name, Margin, Status) " +
                        "VALUES (@Name, @Margin, @Status) " +
                        "SELECT SCOPE_IDENTITY()";
                }

                using (var query = new QueryProvider())
                {
                    using (var command = query.CreateCommand(sql, CommandType.Text))
                    {
                        command.AddParameter("Name", this.Name);
                        command.AddParameter("Margin", this.Margin);
                        command.AddParameter("Status", this.Status);

                        // ExecuteNonQuery reports affected rows, so success means a row was
                        // inserted; the id the statement returns is not read here.
                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exc)
            {
                AppLogs.MessageLog(exc, "Method [PriceGroup.InsertBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Обновление записи в базе данных
        /// </summary>
        /// <returns>Результат выполнения функции</returns>
        private bool UpdateBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The extra condition makes an unchanged group match no row, so Update also
                    // returns false when nothing differs, not only on errors.
                    sql =
                        "UPDATE pricesgroups " +
                        "SET name = :Name, margin = :Margin, status = :Status " +
                        "WHERE id = :ID " +
                        "AND (name <> :Name OR margin <> :Margin OR status <> :Status)";
                }
                else
                {
                    sql =
                         "UPDATE [PricesGroups] " +
                         "SET [Name] = @Name, [Margin] = @Margin, [Status] = @Status " +
                         "WHERE [ID] = @ID " +
                         "AND ([Name] <> @Name OR [Margin] <> @Margin OR [Status] <> @Status)";
                }

                using (var query = new QueryProvider())
                {
                    using (var command = query.CreateCommand(sql, CommandType.Text))
                    {
                        command.AddParameter("ID", this.ID);
                        command.AddParameter("Name", this.Name);
                        command.AddParameter("Margin", this.Margin);
                        command.AddParameter("Status", this.Status);

                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exc)
            {
                AppLogs.MessageLog(exc, "Method [PriceGroup.UpdateBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        /// <summary>
        /// Удаление записи из базы данных
        /// </summary>
        /// <returns>Результат выполнения функции</returns>
        private bool RemoveBase()
        {
            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = "DELETE FROM pricesgroups WHERE id = :ID";
                }
                else
                {
                    sql = "DELETE FROM [PricesGroups] WHERE ID = @ID";
                }

                using (var query = new QueryProvider())
                {
                    using (var command = query.CreateCommand(sql, CommandType.Text))
                    {
                        command.AddParameter("ID", this.ID);

                        // An id with no row deletes nothing and returns false.
                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception exc)
            {
                AppLogs.MessageLog(exc, "Method [PriceGroup.RemoveBase]", ELogStatus.Information, false, true);
                return false;
            }
        }

        #endregion
    }
}
