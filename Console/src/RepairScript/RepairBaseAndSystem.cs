/*
 * Runs one-off repairs against the database, the current user's registry and the program's
 * folders, each as a public method a caller invokes on its own. Every method follows one pattern:
 * it reports progress through the inherited newTextResult, executes, echoes the executed statement
 * or path through newTextScripts and reports affected rows through newTextCounter. Any exception
 * becomes an error dialog and is not rethrown. Database work goes through the shared
 * ConsoleOptions.QueryProvider, and several data repairs add an ApplicationLog row attributed to
 * user 1. Backup alone returns a result, false on failure, so a caller can abort the repair that
 * follows.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Console.RepairScript
{
    /// <summary>
    /// Исправления базы и системы: бекап, партнёры в операциях, разделитель, язык MSSQL, права,
    /// дубли настроек, очистка операций, сброс пароля.
    /// </summary>
    public class RepairBaseAndSystem : Events
    {
        /// <summary>
        /// Бекап базы перед исправлением (скрипт кнопки "Бекап"); false отменяет исправление.
        /// </summary>
        public bool Backup()
        {
            try
            {
                newTextResult("Выполняется бекап базы данных");
                var sqlQueryStr = new TextQuery().TxtBackupDB();
                ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                // The script is echoed only after it has run, so a failed backup is never listed
                // as executed.
                newTextScripts(sqlQueryStr);
                newTextResult("Бекап выполнен");
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не удалось сделать бекап базы данных. Исправление не выполнено.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Операции и оплаты с несуществующим партнёром переводятся на партнёра с ID 1.
        /// </summary>
        public void UpdateOperationNoPartner()
        {
            try
            {
                newTextResult("Выполняется");
                // NOT IN checks against every Partners ID; rows whose PartnerID is NULL compare as
                // unknown and are left unchanged.
                var sqlQueryStr = "UPDATE [Operations] SET [PartnerID] = 1 WHERE [PartnerID] NOT IN (SELECT [ID] FROM [Partners])";
                var resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                newTextScripts(sqlQueryStr);
                sqlQueryStr = "UPDATE [Payments] SET [PartnerID] = 1 WHERE [PartnerID] NOT IN (SELECT [ID] FROM [Partners])";
                // Counts from both tables are summed: 3 fixed operations and 2 fixed payments show
                // as 5.
                resultRowCount += ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                newTextScripts(sqlQueryStr);
                newTextCounter($"Исправлено записей: {resultRowCount}");
                newTextResult("Готово");
                // The log row is written only when something changed, so repeated runs on a
                // consistent database add no entries.
                if (resultRowCount != 0)
                {
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Исправлен несуществующий партнер в операциях', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Десятичный разделитель Windows текущего пользователя меняется на точку.
        /// </summary>
        public void ChangeSeparatorWin()
        {
            try
            {
                newTextResult("Выполняется");
                // The key is opened writable because SetValue on a read-only handle throws; the
                // change affects only the signed-in user's profile.
                using (var key = Registry.CurrentUser.OpenSubKey(@"Control Panel\International", true))
                {
                    key.SetValue("sDecimal", ".");
                }
                newTextScripts(@"HKEY_CURRENT_USER\Control Panel\International: sDecimal = "".""");
                newTextResult("Готово");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Язык текущего входа MSSQL меняется на us_english.
        /// </summary>
        public void LocalizationSQL()
        {
            try
            {
                newTextResult("Выполняется");
                // ALTER LOGIN takes no variable for the login name, so the statement is built as
                // text and run with EXEC. QUOTENAME brackets the name from SUSER_SNAME(), so a
                // name with a backslash or spaces stays one identifier. The default language
                // applies to sessions opened afterwards.
                var sqlQueryStr = "DECLARE @sql NVARCHAR(MAX) = N'ALTER LOGIN ' + QUOTENAME(SUSER_SNAME()) + N' WITH DEFAULT_LANGUAGE = us_english'; EXEC (@sql)";
                ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                newTextScripts(sqlQueryStr);
                newTextResult("Готово");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Группе "Пользователи" даётся полный доступ к папкам данных программы, папке программы и ветке реестра.
        /// </summary>
        public void RootFolder()
        {
            try
            {
                newTextResult("Выполняется");
                // The group is identified by its well-known SID, so the rule also works where the
                // group has a localized name.
                var users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                string commonData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                foreach (var folder in new[] { Path.Combine(commonData, "TeltaRex"), Path.Combine(commonData, "MiDays"), Application.StartupPath })
                {
                    // Folders that are absent are skipped and not created.
                    if (!Directory.Exists(folder))
                        continue;
                    var directory = new DirectoryInfo(folder);
                    DirectorySecurity security = directory.GetAccessControl();
                    // AddAccessRule merges into the existing ACL instead of replacing it, and the
                    // inheritance flags extend the grant to subfolders and files.
                    security.AddAccessRule(new FileSystemAccessRule(users, FileSystemRights.FullControl,
                        InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                    directory.SetAccessControl(security);
                    newTextScripts(folder);
                }

                // ChangePermissions is needed to write the ACL back and ReadKey to read it; a
                // missing key yields null and is skipped.
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\TeltaRex", RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.ChangePermissions | RegistryRights.ReadKey))
                {
                    if (key != null)
                    {
                        RegistrySecurity security = key.GetAccessControl();
                        // Registry keys have no leaf objects, so only ContainerInherit is used,
                        // and it reaches the subkeys.
                        security.AddAccessRule(new RegistryAccessRule(users, RegistryRights.FullControl,
                            InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                        key.SetAccessControl(security);
                        newTextScripts(key.Name);
                    }
                }
                newTextResult("Готово");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Из повторяющихся настроек (Key, Value, UserID) остаётся запись с наименьшим ID.
        /// </summary>
        public void DeleteDoubleConfig()
        {
            try
            {
                newTextResult("Выполняется");
                // For example, IDs 5, 9 and 12 with the same Key, Value and UserID keep 5 and
                // delete 9 and 12, counted as 2. GROUP BY puts NULLs in one group, so rows with a
                // NULL UserID can also count as duplicates.
                var sqlQueryStr = "DELETE FROM [Configuration] WHERE [ID] NOT IN (SELECT MIN([ID]) FROM [Configuration] GROUP BY [Key], [Value], [UserID])";
                var resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                newTextScripts(sqlQueryStr);
                newTextCounter($"Удалено настроек: {resultRowCount}");
                newTextResult("Готово");
                if (resultRowCount != 0)
                {
                    ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Удалены дубли настроек', 1, GETDATE(), 'TeltaRex Console')");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Удаляются все операции, оплаты и записи кассы, затем остатки пересчитываются.
        /// </summary>
        public void ClearDatabase()
        {
            try
            {
                newTextResult("Выполняется");
                // Each table gets its own count line. An exception partway through leaves the
                // earlier tables already emptied and skips the rebuild and the log row.
                foreach (var table in new[] { "Operations", "Payments", "Cashbook" })
                {
                    var sqlQueryStr = $"DELETE FROM [{table}]";
                    var resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                    newTextScripts(sqlQueryStr);
                    newTextCounter($"Удалено записей из {table}: {resultRowCount}");
                }
                // The rebuild runs after the rows are gone so that balances are recomputed from
                // the emptied tables; the script is built a second time only to echo its text.
                ConsoleOptions.QueryProvider.ExecuteScalarString(RebuildScript.RebuildStore());
                newTextScripts(RebuildScript.RebuildStore());
                newTextResult("Готово");
                // Unlike the other logged repairs, this row is written even when all three tables
                // were already empty.
                ConsoleOptions.QueryProvider.ExecuteNonQuery("INSERT INTO [ApplicationLog] ([Message], [UserID], [UserRealtime], [MessageSource]) VALUES ('Очищена база данных от операций', 1, GETDATE(), 'TeltaRex Console')");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Пароль пользователей с ролью "Собственник" (RoleID 2) сбрасывается на пустой.
        /// </summary>
        public void ResetPassword()
        {
            try
            {
                newTextResult("Выполняется");
                // Every user with RoleID 2 matches; the counter shows how many rows were reset,
                // and no ApplicationLog row is written.
                var sqlQueryStr = "UPDATE [Users] SET [Password] = '' WHERE [RoleID] = 2";
                var resultRowCount = ConsoleOptions.QueryProvider.ExecuteNonQuery(sqlQueryStr);
                newTextScripts(sqlQueryStr);
                newTextCounter($"Сброшено паролей: {resultRowCount}");
                newTextResult("Готово");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Возникла ошибка при выполнении исправления.\nСообщение: " + ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
