/*
 * Builds T-SQL scripts as text for backing up, restoring, attaching and repairing a database;
 * nothing here runs them. Backup takes the database name from ConsoleOptions, restore and attach
 * take names and paths as arguments, and repair is a fixed script with a db_name placeholder.
 * ConsoleOptions.isLanguageBg chooses Bulgarian or Russian comment lines. Every value placed
 * inside quotes or brackets passes through one of the two escape helpers.
 */
using System.Text;

namespace Console
{
    public class TextQuery
    {
        /// <summary>
        /// For text inside '...' literals, doubling the quote keeps it as data: O'Brien becomes
        /// O''Brien. Null gives an empty string.
        /// </summary>
        private static string EscapeLiteral(string value) => (value ?? string.Empty).Replace("'", "''");

        /// <summary>
        /// For names inside [...], a closing bracket is doubled: a]b becomes a]]b.
        /// </summary>
        private static string EscapeName(string value) => (value ?? string.Empty).Replace("]", "]]");

        public string TxtBackupDB()
        {
            StringBuilder backupDb = new StringBuilder();
            // файл бэкапа
            backupDb.AppendLine("Declare @Path nvarchar(max)");
            backupDb.AppendLine(!ConsoleOptions.isLanguageBg ? "--------------Путь до существующей папки с бекапами. Можно не вводить. Копия будет создана в папку с бекапами SQL по умолчанию" : "-------------- Път до съществуваща папка с бекапи. Ако не въведено, копието ще бъде създадено в папката с бекапи SQL по подразбиране");
            // @Path stays empty, so @PF is just the file name and SQL Server writes it into its
            // default backup folder. A folder typed here is concatenated directly, so it must end
            // with a path separator.
            backupDb.AppendLine("Set @Path = N''");
            backupDb.AppendLine("Declare @File nvarchar(max)");
            backupDb.AppendLine(!ConsoleOptions.isLanguageBg ? "--------------Желаемое имя файла бекапа" : "--------------Желано име на бекап файл");
            backupDb.AppendLine("Set @File = '" + EscapeLiteral(ConsoleOptions.DataBaseName) + ".bak'");
            backupDb.AppendLine("Declare @PF nvarchar(max)");
            backupDb.AppendLine("Set @PF = @Path + @File");
            // бэкап файл
            string b = !ConsoleOptions.isLanguageBg
                ? string.Format("BACKUP DATABASE [{0}] TO  DISK = @PF WITH NOFORMAT, NOINIT,  NAME = N'{1}-Полная База данных Резервное копирование', SKIP, NOREWIND, NOUNLOAD,  STATS = 10", EscapeName(ConsoleOptions.DataBaseName), EscapeLiteral(ConsoleOptions.DataBaseName))
                : string.Format("BACKUP DATABASE [{0}] TO  DISK = @PF WITH NOFORMAT, NOINIT,  NAME = N'{1}', SKIP, NOREWIND, NOUNLOAD,  STATS = 10", EscapeName(ConsoleOptions.DataBaseName), EscapeLiteral(ConsoleOptions.DataBaseName));
            // NOINIT appends to an existing file instead of overwriting it, SKIP ignores expiry
            // checks, and STATS = 10 reports progress every ten percent. The Russian variant only
            // adds a suffix to the backup set name.
            backupDb.AppendLine(b);
            return backupDb.ToString();
        }
        public string TxtRestoreDB(string path, string fileName, string logicalName_Log, string logicalName, int filePosition)
        {
            StringBuilder restoreDB = new StringBuilder();
            restoreDB.AppendLine(!ConsoleOptions.isLanguageBg ? "--------------Путь до существующего bak файла базы данных" : "-------------- Път до съществуваща база данни bak файл");
            restoreDB.AppendLine("Declare @BackUpFile nvarchar(max)");
            restoreDB.AppendLine("Set @BackUpFile = N'" + EscapeLiteral(fileName) + "'");
            restoreDB.AppendLine("");
            restoreDB.AppendLine(!ConsoleOptions.isLanguageBg ? "--------------Желаемое имя файла базы данных" : "--------------Желано име на файл на база данни");
            restoreDB.AppendLine("Declare @DbName nvarchar(max)");
            // @DbName is left blank for the user to fill in before running. @mdf and @ldf are
            // built from it, both in the folder given by path.
            restoreDB.AppendLine("Set @DbName = ''");
            restoreDB.AppendLine("");
            restoreDB.AppendLine(!ConsoleOptions.isLanguageBg ? "--------------Папка по умолчанию для mdf файлов" : "--------------Папка по подразбиране за MDF файлове");
            restoreDB.AppendLine("Declare @mdfPath nvarchar(max)");
            restoreDB.AppendLine("Set @mdfPath = N'" + EscapeLiteral(path) + "'");
            restoreDB.AppendLine("");
            restoreDB.AppendLine(!ConsoleOptions.isLanguageBg ? "--------------Папка по умолчанию для ldf файлов" : "--------------Папка по подразбиране за LDF файлове");
            restoreDB.AppendLine("Declare @ldfPath nvarchar(max)");
            restoreDB.AppendLine("Set @ldfPath = N'" + EscapeLiteral(path) + "'");
            restoreDB.AppendLine("");
            restoreDB.AppendLine("Declare @mdf nvarchar(max)");
            // The C# escape yields a single backslash in the script, so path D:\Data and name Shop
            // give D:\Data\Shop.mdf.
            restoreDB.AppendLine("Set @mdf = @mdfPath + '\\' + @DbName + '.mdf'");
            restoreDB.AppendLine("Declare @ldf nvarchar(max)");
            restoreDB.AppendLine("Set @ldf = @ldfPath + '\\' + @DbName + '_log.ldf'");
            restoreDB.AppendLine("");
            restoreDB.AppendLine(string.Format("USE [master]"));
            restoreDB.AppendLine(string.Format("RESTORE DATABASE @DbName FROM  DISK = N'{0}' WITH  FILE = {1},  MOVE N'{2}' TO @mdf,  MOVE N'{3}' TO @ldf, NOUNLOAD,  STATS = 5", EscapeLiteral(fileName), filePosition, EscapeLiteral(logicalName), EscapeLiteral(logicalName_Log)));
            return restoreDB.ToString();
        }
        /// <summary>
        /// Attaches existing files as a new database. The data file is listed first, and the comma
        /// on its line separates it from the log file.
        /// </summary>
        public string TxtAttachDB(string newName, string mdf, string ldf)
        {
            StringBuilder attachDB = new StringBuilder();
            attachDB.AppendLine("");
            attachDB.AppendLine(string.Format("USE [master]"));
            attachDB.AppendLine(string.Format("CREATE DATABASE [{0}] ON", EscapeName(newName)));
            attachDB.AppendLine(string.Format("(FILENAME = N'{0}'),", EscapeLiteral(mdf)));
            attachDB.AppendLine(string.Format("(FILENAME = N'{0}')", EscapeLiteral(ldf)));
            attachDB.AppendLine(string.Format(" FOR ATTACH"));
            return attachDB.ToString();
        }
        public string RepairDB()
        {
            StringBuilder repairDB = new StringBuilder();
            repairDB.AppendLine(!ConsoleOptions.isLanguageBg ? "-----------------Выполняйте данные запросы ТОЛЬКО построчно!" : "--------------Заявките се изпълняват последователно, а не всички заедно!");
            // db_name is a placeholder to replace by hand. The order is: reset status, emergency
            // mode, check, then single-user mode with other sessions rolled back.
            // REPAIR_ALLOW_DATA_LOSS needs single-user mode, so the repair comes next, and the
            // last step restores multi-user mode.
            repairDB.AppendLine("sp_resetstatus \'db_name\';");
            repairDB.AppendLine("ALTER DATABASE  db_name SET EMERGENCY;");
            repairDB.AppendLine("DBCC CHECKDB( \'db_name\' ) ;");
            repairDB.AppendLine("ALTER DATABASE  db_name SET SINGLE_USER WITH ROLLBACK IMMEDIATE;");
            repairDB.AppendLine("DBCC CHECKDB( \'db_name\' , REPAIR_ALLOW_DATA_LOSS);");
            repairDB.AppendLine("ALTER DATABASE  db_name SET MULTI_USER;");
            return repairDB.ToString();
        }
    }
}
