/*
 * Runs saved SQL scripts from a folder of JSON files. CheckScripts deserializes each *.json file
 * in the user scripts folder and passes it to Run, which skips scripts with no query or a future
 * start time, executes the SQL through RunBase, logs the result and, unless the script is
 * recurring, moves the file to the finish folder. Run catches its own exceptions, so one failing
 * script does not stop the loop. A script whose SQL fails stays in place and is tried again on the
 * next call.
 */
using System;
using System.IO;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Модель управления пользовательскими скриптами
    /// </summary>
    public class UserScript
    {
        /// <summary>
        /// Имя скрипта
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Дата старта запуска скрипта
        /// </summary>
        public DateTime Start { get; set; }
        /// <summary>
        /// SQL скрипт
        /// </summary>
        public string Query { get; set; }
        /// <summary>
        /// Регулярно ли запускать скрипт?          Не переносим скрипт в папку <b>UserScripts/Finish</b>
        /// </summary>
        public bool IsRecurring { get; set; }

        /// <summary>
        /// Проверка и выполнение пользовательских скриптов
        /// </summary>
        public static void CheckScripts()
        {
            try
            {
                var files = Directory.GetFiles(Paths.GetPathUserScripts, "*.json");
                if (files.Length == 0) return;
                AppLogs.Info("Имеются пользовательские скрипты в [{0}] для выполнения.", Paths.GetPathUserScripts);
                foreach (var file in files)
                {
                    var userScript = Serializing_v2.ToDeSerializeJson<UserScript>(File.ReadAllText(file));
                    // A file that deserializes to null is skipped and left in the folder.
                    if (userScript == null) continue;
                    userScript.Run(file);
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [UserScript.CheckScripts]");
            }
        }

        /// <summary>
        /// Execute script
        /// </summary>
        /// <param name="filePath">Путь к файлу скрипта</param>
        private void Run(string filePath)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Query)) return;
                AppLogs.Info($"Начато выполнение скрипта [{Name}] ({filePath}).");
                // Start is compared with local time; a future script stays in the folder and runs
                // on a later check.
                if (DateTime.Now < Start)
                {
                    AppLogs.Info($"Скрипт [{Name}] пропущен. Дата старта запуска скрипта [{Start}] больше, чем текущая дата [{DateTime.Now:yyyy-MM-dd HH:mm:ss}].");
                    return;
                }

                // RunBase returns false after logging the error, so nothing is moved.
                if (!RunBase()) return;
                var message = $"Выполнен пользовательский скрипт: [{Name}]({filePath}).";
                AppLogs.Info(message);
                AppLogs.Info("SQL:" + Query);
                ApplicationLog.Add(message);
                // Recurring scripts are never moved, so they run on every call to CheckScripts.
                if (IsRecurring) return;
                var distPath = Path.Combine(Paths.GetPathUserScriptsFinish, Path.GetFileName(filePath));
                // File.Move throws if the target already exists, so an older copy with the same
                // name is deleted first.
                if (File.Exists(distPath)) File.Delete(distPath);
                File.Move(filePath, distPath);
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [UserScript.Run]");
            }
        }

        private bool RunBase()
        {
            try
            {
                using (var tsql = new QueryProvider())
                {
                    using (var command = tsql.CreateCommand(Query))
                        command.ExecuteNonQuery();
                    // True means only that ExecuteNonQuery did not throw; the affected row count
                    // is ignored.
                    return true;
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [UserScript.RunBase]");
                return false;
            }
        }
    }
}
