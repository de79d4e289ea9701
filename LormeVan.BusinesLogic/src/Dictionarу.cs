using System;
using System.ComponentModel;
using System.Data;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Базовый класс простого справочника (код и наименование) и общие запросы справочников
    /// </summary>
    public abstract class Dictionarу : INotifyPropertyChanged
    {
        #region Свойства

        /// <summary>
        /// Внутренний ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Код
        /// </summary>
        public string Code { get; set; } = string.Empty;

        /// <summary>
        /// Наименование
        /// </summary>
        public string DisplayName { get; set; } = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        #region Методы

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Получение следующего свободного кода справочника в свойство Code
        /// </summary>
        protected string GetMaxCode(string tableName)
        {
            Code = GetMaxCodeBase_v2(tableName);
            return Code;
        }

        /// <summary>
        /// Получение следующего свободного кода справочника (наибольший числовой код + 1)
        /// </summary>
        /// <param name="tableName">Таблица справочника</param>
        /// <param name="groupId">Группа (0 - по всему справочнику)</param>
        /// <returns>Строковое представление числа.</returns>
        public static string GetMaxCodeBase_v2(string tableName, int groupId = 0)
        {
            // Falls back to "1" if the query fails.
            string resultCode = "1";

            try
            {
                string query;
                // Only numeric codes shorter than 10 digits are counted, so text codes and long
                // barcode-like codes do not break the cast.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = $"SELECT COALESCE(MAX(CAST(code AS INTEGER)), 0) + 1 FROM {tableName} WHERE CAST(code AS TEXT) ~ '^[0-9]+$' AND LENGTH(CAST(code AS TEXT)) < 10"
                        + (groupId != 0 ? " AND groupid = :GroupID" : string.Empty);
                else
                    query = $"SELECT ISNULL(MAX(CAST([Code] AS INT)), 0) + 1 FROM [{tableName}] WHERE CAST([Code] AS NVARCHAR(50)) NOT LIKE '%[^0-9]%' AND LEN([Code]) BETWEEN 1 AND 9"
                        + (groupId != 0 ? " AND [GroupID] = @GroupID" : string.Empty);

                using (QueryProvider provider = new QueryProvider())
                using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                {
                    if (groupId != 0)
                        command.AddParameter("GroupID", groupId);

                    resultCode = command.ExecuteScalar().ToInt().ToString();

                    return resultCode;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Dictionarу.GetMaxCodeBase_v2]");
                return resultCode;
            }
        }

        /// <summary>
        /// Изменение состояния записи справочника или всех записей группы
        /// </summary>
        /// <param name="tableName">Таблица справочника</param>
        /// <param name="id">ID записи</param>
        /// <param name="status">Новое состояние</param>
        /// <param name="groupId">Группа (для изменения всей группы)</param>
        /// <param name="isOneRecord">Только одна запись; false - все записи группы groupId</param>
        public static bool UpdateStatusBase_v2(string tableName, int id, int status, int groupId = 0, bool isOneRecord = true)
        {
            try
            {
                string query;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    query = $"UPDATE {tableName} SET status = :Status WHERE " + (isOneRecord ? "id = :RecordID" : "groupid = :GroupID");
                else
                    query = $"UPDATE [{tableName}] SET [Status] = @Status WHERE " + (isOneRecord ? "[ID] = @RecordID" : "[GroupID] = @GroupID");

                using (QueryProvider provider = new QueryProvider())
                using (IDbCommand command = provider.CreateCommand(query, CommandType.Text))
                {
                    command.AddParameter("Status", status);
                    if (isOneRecord)
                        command.AddParameter("RecordID", id);
                    else
                        command.AddParameter("GroupID", groupId);

                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Dictionarу.UpdateStatusBase_v2]");
                return false;
            }
        }

        #endregion
    }
}
