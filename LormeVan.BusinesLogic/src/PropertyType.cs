/*
 * Manages the property types held in TeltaRexData.PropertyTypes and stored in the propertiestypes
 * table. GetAll reloads the cache from the table. Editing goes through a copy: BeginEdit stores a
 * clone of the cache and returns it, the caller changes that list, and EndEdit compares it with
 * the cache, deleting, inserting or updating rows one at a time before it reloads. BeginEdit must
 * run before EndEdit on the same instance, because EndEdit reads the copy it stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
    public class PropertyType
    {
        /// <summary>
        /// Ид
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Имя
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Получить все типы
        /// </summary>
        public static bool GetAll()
        {
            return GetAllBase();
        }
        public List<PropertyType> BeginEdit()
        {
            // The clone is kept in _copyTypes and also returned, so the list the caller edits is
            // the same list EndEdit reads back.
            _copyTypes = Serializing_v2.GetDeepClone(TeltaRexData.PropertyTypes);
            return _copyTypes;
        }
        public void EndEdit()
        {
            // In the first pass, a cached type whose ID no longer appears in the copy is deleted
            // from the database. The cache itself is not changed during this loop; it is only
            // reloaded at the end.
            foreach (var type in TeltaRexData.PropertyTypes)
            {
                // Types with IDs 13, 14, 15 and 17 are left out of both passes, so they are never
                // deleted, added or updated here.
                if (type.ID == 13 || type.ID == 14 || type.ID == 15 || type.ID == 17)
                {
                    continue;
                }
                if (_copyTypes.FirstOrDefault(g => g.ID == type.ID) == null)
                {
                    type.Remove();
                }
            }
            foreach (var type in _copyTypes)
            {
                if (type.ID == 13 || type.ID == 14 || type.ID == 15 || type.ID == 17)
                {
                    continue;
                }
                // ID 0 marks a type created during editing. Every other type is written back with
                // Update, which changes no row when the name is the same.
                if (type.ID == 0)
                {
                    // The results of Add, Update and Remove are not checked; a row that failed
                    // simply shows up as missing or unchanged after the reload.
                    type.Add();
                }
                else
                {
                    type.Update();
                }
            }
            // Reloads the cache so it matches the table, including the IDs the database gave to
            // new types.
            GetAll();
        }
        /// <summary>
        /// Добавить
        /// </summary>
        public bool Add()
        {
            return InsertBase();
        }
        /// <summary>
        /// Обновить
        /// </summary>
        public bool Update()
        {
            return UpdateBase();
        }
        /// <summary>
        /// Удалить
        /// </summary>
        public bool Remove()
        {
            return RemoveBase();
        }

        #region ~~~ database ~~~
        private static bool GetAllBase()
        {
            try
            {
                string query = "SELECT id, name FROM propertiestypes";
                using (QueryProvider connect = new QueryProvider())
                using (IDbCommand command = connect.CreateCommand(query, CommandType.Text))
                {
                    IDataReader reader = command.ExecuteReader();
                    // An empty table returns false and leaves the cache as it was.
                    if (!reader.Read())
                    {
                        return false;
                    }
                    int indexId = reader.GetOrdinal("ID");
                    int indexName = reader.GetOrdinal("Name");
                    TeltaRexData.PropertyTypes.Clear();
                    do
                    {
                        var type = new PropertyType
                        {
                            ID = reader.GetInt32(indexId),
                            Name = reader.GetString(indexName)
                        };
                        TeltaRexData.PropertyTypes.Add(type);
                    } while (reader.Read());
                    return true;
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [PropertyType.GetAllBase]");
                return false;
            }
        }
        private bool InsertBase()
        {
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The new ID is computed in the same statement as the highest existing ID plus
                    // 1, so 20 gives 21. On an empty PostgreSQL table, COALESCE makes the first ID
                    // 1.
                    query = "INSERT INTO propertiestypes (id, name) SELECT COALESCE(MAX(id), 0) + 1, :Name FROM propertiestypes";
                }
                else
                {
                    query = "INSERT INTO [PropertiesTypes] ([ID], [Name]) (SELECT MAX([ID])+1, @Name FROM [PropertiesTypes])";
                }

                using (QueryProvider connect = new QueryProvider())
                using (IDbCommand command = connect.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("Name", this.Name);
                    return command.ExecuteNonQuery() > 0;
                }

            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [PropertyType.InsertBase]");
                return false;
            }
        }
        private bool UpdateBase()
        {
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Because of the name check, an unchanged name updates no row, so false here
                    // can simply mean there was nothing to change.
                    query = "UPDATE propertiestypes SET name = :Name WHERE id = :ID AND name <> :Name";
                }
                else
                {
                    query = "UPDATE [PropertiesTypes] SET [Name] = @Name WHERE [ID] = @ID AND NOT [Name] = @Name";
                }

                using (QueryProvider connect = new QueryProvider())
                using (IDbCommand command = connect.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("ID", this.ID);
                    command.AddParameter("Name", this.Name);
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [PropertyType.UpdateBase]");
                return false;
            }
        }
        private bool RemoveBase()
        {
            try
            {
                string query = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Deletes by ID only; true means a row was removed.
                    query = "DELETE FROM propertiestypes WHERE id = :ID";
                }
                else
                {
                    query = "DELETE FROM [PropertiesTypes] WHERE [ID] = @ID";
                }

                using (QueryProvider connect = new QueryProvider())
                using (IDbCommand command = connect.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("ID", this.ID);
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [PropertyType.RemoveBase]");
                return false;
            }
        }
        #endregion ~~~ database ~~~

        /// <summary>
        /// Working copy set by BeginEdit and read by EndEdit; it is null until BeginEdit runs.
        /// </summary>
        private List<PropertyType> _copyTypes;
    }
}
