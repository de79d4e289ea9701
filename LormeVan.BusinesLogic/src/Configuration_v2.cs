/*
 * Keeps key/value settings in the shared TeltaRexData.Configurations list, where each row is
 * scoped by key name and user ID, and reads and writes them through that list. GetAll loads every
 * row of the configuration table into the list and replaces its old content. The typed getters
 * search only that list and never query the database, so GetAll must have run before they can see
 * stored values. AddUpdate loads the list first if it is empty, then inserts or updates one
 * database row and mirrors the change in the list. It logs the change only when the database
 * reports an affected row. Each call picks its SQL text from CurrentSettings_v2.DatabaseType.
 */
using LormeVan.Resources;
using System;
using System.Data;
using System.Linq;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Хранит конфигурационные настройки
    /// </summary>
    public class Configuration_v2
    {
        /// <summary>
        /// ID Конфигурации
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Наименование ключа
        /// </summary>
        public string KeyName { get; set; }

        /// <summary>
        /// Значение ключа
        /// </summary>
        public string KeyValue { get; set; }

        /// <summary>
        /// Owner of the setting. AddUpdateCommon writes rows with 0 here, while the getters read a
        /// -1 argument as "the active user" and never store it.
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// Установлено true, если настройкы была изменена
        /// </summary>
        public bool IsChange { get; set; } = false;

        /// <summary>
        /// Имя приложения
        /// </summary>
        public string AppName { get; set; } = "TeltaRex UNO";

        /// <summary>
        /// Получает значение в виде boolean
        /// </summary>
        /// <param name="keyName">Наименование параметра</param>
        /// <param name="isDefault">Возвращать значение по умолчанию</param>
        public static bool GetBool(string keyName, bool isDefault = true, int userId = -1)
        {
            // -1 stands for "not given" and is replaced by the active user's ID, so
            // CurrentSettings_v2.ActiveUser must be set whenever userId is left at -1. A caller
            // who wants a common setting must pass 0 explicitly.
            userId = userId == -1 ? CurrentSettings_v2.ActiveUser.ID : userId;

            // A match needs both the key name and the user. Key comparison is ordinal and
            // case-sensitive, and if a key/user pair appears twice, the first one in list order
            // wins.
            var c = TeltaRexData.Configurations.FirstOrDefault(x => x.KeyName == keyName && x.UserID == userId);

            if (c == null)
                return isDefault;

            // The value is lower-cased before matching, so "TRUE" and "True" both give true. Any
            // other text, for example "yes", falls back to isDefault, the same as a missing key.
            switch (c.KeyValue.ToLower())
            {
                case "0":
                case "false":
                    return false;

                case "1":
                case "true":
                    return true;

                default:
                    return isDefault;
            }
        }

        /// <summary>
        /// Получает значение в виде целого числа
        /// </summary>
        /// <param name="keyName">Наименование параметра</param>
        public static int GetInt(string keyName, int userId = -1)
        {
            userId = userId == -1 ? CurrentSettings_v2.ActiveUser.ID : userId;

            var c = TeltaRexData.Configurations.FirstOrDefault(x => x.KeyName == keyName && x.UserID == userId);

            // A missing key gives 0, which looks the same as a stored 0 or "false".
            if (c == null)
                return 0;

            // Uses the same lower-casing as GetBool, so "True" gives 1 and "FALSE" gives 0. Any
            // other text is passed unchanged to ConvertString.ToInt.
            switch (c.KeyValue.ToLower())
            {
                case "false": return 0;
                case "true": return 1;
                default: return ConvertString.ToInt(c.KeyValue, false);
            }
        }

        /// <summary>
        /// Получает значение в виде дробного числа
        /// </summary>
        /// <param name="keyName">Наименование параметра</param>
        public static decimal GetDecimal(string keyName, int userId = -1)
        {
            userId = userId == -1 ? CurrentSettings_v2.ActiveUser.ID : userId;

            var c = TeltaRexData.Configurations.FirstOrDefault(x => x.KeyName == keyName && x.UserID == userId);

            if (c == null)
                return 0;

            // decimal.TryParse uses the current culture, so "1,5" and "1.5" parse differently
            // depending on locale. On failure d stays 0, so unparsable text and a missing key both
            // return 0.
            decimal.TryParse(c.KeyValue, out decimal d);

            return d;
        }

        /// <summary>
        /// Получает значение в виде строки
        /// </summary>
        /// <param name="keyName">Наименование параметра</param>
        public static string Get(string keyName, int userId = -1)
        {
            userId = userId == -1 ? CurrentSettings_v2.ActiveUser.ID : userId;

            var c = TeltaRexData.Configurations.FirstOrDefault(x => x.KeyName == keyName && x.UserID == userId);

            // "NotConf" marks a missing key, so callers test for that text rather than for null.
            if (c == null)
                return "NotConf";

            return c.KeyValue;
        }

        /// <summary>
        /// Получает значение в виде даты-времени
        /// </summary>
        /// <param name="keyName">Наименование параметра</param>
        public static DateTime GetDateTime(string keyName)
        {
            // Unlike the other getters, this one has no user filter. It takes the first row with
            // this key name from any user, in list order: GetAll loads lower user IDs first, and
            // AddUpdate appends its rows at the end.
            var c = TeltaRexData.Configurations.FirstOrDefault(x => x.KeyName == keyName);

            // A missing key gives the fixed date built below. Unparsable text instead gives
            // DateTime.MinValue, because TryParse sets dt to its default on failure and parses by
            // the current culture.
            if (c == null)
                return new DateTime(1900, 01, 01);

            DateTime.TryParse(c.KeyValue, out DateTime dt);

            return dt;
        }

        /// <summary>
        /// Загрузка всех настроек из базы данных
        /// </summary>
        public static bool GetAll()
        {
            AppLogs.Info(Lang.ЗагрузкаНастроекИзБазыДанных);

            // GetAllBase is an instance method, so a throwaway instance is created only to call
            // it.
            var p = new Configuration_v2();
            return p.GetAllBase();
        }

        /// <summary>
        /// Writes the setting under user ID 0 and always overwrites an existing value, because
        /// isBase is false.
        /// </summary>
        public static void AddUpdateCommon(string keyName, string keyValue)
        {
            AddUpdate(keyName, keyValue, 0, false);
        }

        /// <summary>
        /// Обновление значения ключа
        /// </summary>
        /// <param name="keyName">Имя ключа</param>
        /// <param name="keyValue">Значение ключа</param>
        /// <param name="userId">Внутренний ID пользователя</param>
        /// <param name="isBase">Установить ключ только в случае его отсутствующе в TeltaRexData.Configurations</param>
        public static void AddUpdate(string keyName, string keyValue, int userId = 0, bool isBase = false)
        {
            // Loads the list when it is empty, so the lookup below sees rows already in the
            // database and does not insert a second copy of one of them.
            if (TeltaRexData.Configurations?.Count == 0)
                GetAll();

            var c = TeltaRexData.Configurations.FirstOrDefault(x => x.KeyName == keyName && x.UserID == userId);

            if (c == null)
            {
                c = new Configuration_v2
                {
                    KeyName = keyName,
                    KeyValue = keyValue,
                    UserID = userId
                };

                // When the insert fails, the list is left unchanged and nothing is logged. The row
                // joins the list only after the database accepts it, and its ID stays 0.
                if (!c.Insert())
                    return;

                TeltaRexData.Configurations.Add(c);
            }
            else
            {
                // With isBase, existing keys are only seeded, never changed: an existing row keeps
                // its value, and nothing is written or logged.
                if (isBase)
                    return;

                // The cached entry takes the new value before the database call, so it holds that
                // value whatever Update returns.
                c.KeyValue = keyValue;

                // Update also returns false when the stored value already equals keyValue, because
                // its WHERE clause skips unchanged rows. In that case no log line is written.
                if (!c.Update())
                    return;
            }

            ApplicationLog.Add("Изменена настройка [{0}] на значение [{1}] для пользователя с ID:{2}", c.KeyName, c.KeyValue, c.UserID);
        }

        /// <summary>
        /// Rebuilds TeltaRexData.Configurations from the configuration table. DISTINCT merges rows
        /// that agree on key, value and user (for example, copies that differ only in appname), but
        /// two different values for one key and user both survive.
        /// </summary>
        private bool GetAllBase()
        {
            try
            {
                string sql =
                    "SELECT DISTINCT keyname, keyvalue, userid " +
                    "FROM configuration " +
                    "ORDER BY userid, keyname";

                using (var q = new QueryProvider())
                using (var cmd = q.CreateCommand(sql, CommandType.Text))
                {
                    var r = cmd.ExecuteReader();

                    // An empty table returns false before Clear runs, so the list keeps its
                    // previous content.
                    if (!r.Read())
                        return false;

                    // Ordinals are looked up once, after the first Read, and reused for every row.
                    int oid_KeyName = r.GetOrdinal("KeyName");
                    int oid_KeyValue = r.GetOrdinal("KeyValue");
                    int oid_UserID = r.GetOrdinal("UserID");

                    // Clear runs only once a row is in hand, so a failed query or an empty result
                    // leaves the old list in place.
                    TeltaRexData.Configurations.Clear();

                    do
                    {
                        // ID, AppName and IsChange keep their default values on loaded rows.
                        var c = new Configuration_v2
                        {
                            KeyName = r.GetString(oid_KeyName),
                            KeyValue = r.GetString(oid_KeyValue),
                            UserID = r.GetInt32(oid_UserID),
                        };

                        TeltaRexData.Configurations.Add(c);
                    } while (r.Read()); // do...while

                    return true;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged at information level and returns false, which callers
                // cannot tell apart from an empty table.
                AppLogs.MessageLog(ex, "Method [Configuration_v2.GetAllBase]", logStatus: ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Writes this instance as a new row, including AppName. It returns true only if the
        /// database reports at least one affected row.
        /// </summary>
        private bool Insert()
        {
            try
            {
                var sql = string.Empty;

                // PostgreSQL uses ":" placeholders and unquoted lowercase names. Every other
                // database type gets the bracket-quoted form with "@". In both cases the
                // parameters are added below without a prefix.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql = "INSERT INTO configuration (keyname, keyvalue, userid, appname) VALUES (:KeyName, :KeyValue, :UserID, :AppName)";
                else
                    sql = "INSERT INTO [Configuration] ([KeyName], [KeyValue], [UserID], [AppName]) VALUES (@KeyName, @KeyValue, @UserID, @AppName)";


                using (var q = new QueryProvider())
                using (var cmd = q.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("KeyName", KeyName);
                    cmd.AddParameter("KeyValue", KeyValue);
                    cmd.AddParameter("UserID", UserID);
                    cmd.AddParameter("AppName", AppName);

                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Configuration_v2.Insert]", logStatus: ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Matches rows by key name and user, not by ID, so every database row with that pair
        /// receives the new value.
        /// </summary>
        private bool Update()
        {
            try
            {
                var sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql = "UPDATE configuration SET keyvalue = :KeyValue WHERE keyname = :KeyName AND userid = :UserID AND keyvalue <> :KeyValue";
                else
                    sql = "UPDATE [Configuration] SET [KeyValue] = @KeyValue WHERE [KeyName] = @KeyName AND [UserID] = @UserID AND NOT [KeyValue] = @KeyValue";


                using (var q = new QueryProvider())
                using (var cmd = q.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("KeyName", KeyName);
                    cmd.AddParameter("KeyValue", KeyValue);
                    cmd.AddParameter("UserID", UserID);

                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Configuration_v2.Update]", logStatus: ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Получает значение в виде целого числа
        /// </summary>
        public int KeyInt
        {
            // Applies the same conversion as GetInt to a setting the caller already holds.
            get
            {
                switch (KeyValue.ToLower())
                {
                    case "false": return 0;
                    case "true": return 1;
                    default: return ConvertString.ToInt(KeyValue, false);
                }
            }
        }
    }
}
