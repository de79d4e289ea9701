using System;
using System.IO;

namespace LormeVan.BusinesLogic
{
    public class Paths
    {
        public static string Program => AppDomain.CurrentDomain.BaseDirectory;

        public static string PathDataApp
        {
            get
            {
                // A remote desktop session uses the per-user roaming folder so users on one server
                // do not share data; otherwise the machine-wide folder is used.
                if (CurrentSettings_v2.IsStartRDP)
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\TeltaRex\\LormeVan\\";
                }

                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\TeltaRex\\LormeVan\\";
            }
        }

        /// <summary>
        /// Расположение шаблонов по умолчанию, идущие с программой
        /// </summary>
        public static string GetPathTemplateDefault => CheckPath(AppDomain.CurrentDomain.BaseDirectory + "TemplateDefault\\");

        /// <summary>
        /// Проверка наличия файла PrintManager
        /// </summary>
        public static void CheckFilePrintManager()
        {
            try
            {
                // Always the machine-wide folder, even in a remote session, so PathDataApp can
                // point elsewhere. The folder is not created here, and a missing one is only
                // logged.
                var path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\TeltaRex\\LormeVan\\";
                var name = "PrintManager_v2.xml";

                var fileInfo = new FileInfo(path + name);
                // An existing file is never overwritten, which keeps user edits; only a missing
                // file is written from the built-in resource.
                if (fileInfo.Exists) { return; }

                System.IO.File.WriteAllText(path + name, ZalvaLio.Properties.Resources.ru_PrintManager);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Information, false, true);
            }
        }

        /// <summary>
        /// Расположение файлов для настройки принтера
        /// </summary>
        public static string GetPathDevices => CheckPath(PathDataApp + "Devices\\");

        /// <summary>
        /// Путь к папке с сохранёнными документами
        /// </summary>
        public static string GetPathDeferReceipt => CheckPath(PathDataApp + "DeferReceipt\\");

        /// <summary>
        /// Расположение отчетов для вывода на печать
        /// </summary>
        public static string GetPathPrintReport => CheckPath(PathDataApp + "Print\\Report\\");

        /// <summary>
        /// Расположение чеков для вывода на печать
        /// </summary>
        public static string GetPathPrintReceipt => CheckPath(PathDataApp + "Print\\Receipt\\");

        /// <summary>
        /// Расположение файлов для внешних устройств
        /// </summary>
        public static string GetPathMedia => CheckPath(PathDataApp + "Media\\");

        /// <summary>
        /// Расположение шаблонов печати этикеток 
        /// </summary>
        public static string GetPathTemplateLabel => CheckPath(PathDataApp + "TemplateLabel\\");

        /// <summary>
        /// Расположение скриншотов в случае ошибки в программе
        /// </summary>
        public static string GetPathScreenshots => CheckPath(PathDataApp + "Logs\\Screenshots\\");

        /// <summary>
        /// Расположение шаблонов печати чеков
        /// </summary>
        public static string GetPathTemplateReceipt => CheckPath(PathDataApp + "TemplateReceipt\\");

        /// <summary>
        /// Расположение декларации для алкогольных напитков
        /// </summary>
        public static string GetPathAlkoDeclaration => CheckPath(PathDataApp + "AlkoDeclaration\\");

        /// <summary>
        /// Расположение для данных обмена с 1С предприятием
        /// </summary>
        public static string GetPath1CSofteam => CheckPath(PathDataApp + "1CSofteam\\");

        /// <summary>
        /// Расположение для данных обмена с 1С предприятием
        /// </summary>
        public static string GetPath1CKazakhstan => CheckPath(PathDataApp + "1CKazakhstan\\");

        /// <summary>
        /// Расположение для консольных утилит
        /// </summary>
        public static string GetPathConsole => CheckPath(PathDataApp + "Console\\");

        /// <summary>
        /// Расположение для данных обмена с 1С предприятием
        /// </summary>
        public static string GetPath1CRussia => CheckPath(PathDataApp + "1CRussia\\");

        /// <summary>
        /// Расположение файлов для обмена с TelraTix
        /// </summary>
        public static string GetPathTelraTix => CheckPath(PathDataApp + "TelraTix\\");

        /// <summary>
        /// Расположение файлов для сериализации активного пользователя
        /// </summary>
        public static string GetPathSerialization => CheckPath($"{PathDataApp}Serialization\\{CurrentSettings_v2.DatabaseName}\\{CurrentSettings_v2.ActiveUser.ID}\\");
        /// <summary>
        /// Like GetPathSerialization but for any user id, for example database "Shop", user 7 gives
        /// Serialization\Shop\7\ under the data folder.
        /// </summary>
        public static string GetSerializationByUser(int userId) => CheckPath($"{PathDataApp}Serialization\\{CurrentSettings_v2.DatabaseName}\\{userId}\\");

        /// <summary>
        /// Расположение общих файлов для сериализации, относящийся к БД пользователя
        /// </summary>
        public static string GetPathCommonSerialization => CheckPath($"{PathDataApp}Serialization\\{CurrentSettings_v2.DatabaseName}\\");

        /// <summary>
        /// Расположение файлов из оффлайн-версии
        /// </summary>
        public static string GetPathOffline => CheckPath(PathDataApp + "Offline\\");

        /// <summary>
        /// Kept per database so layouts of different databases do not mix.
        /// </summary>
        public static string Makets => CheckPath(PathDataApp + "Makets\\" + CurrentSettings_v2.DatabaseName + "\\");

        public static string GetMaket() => Makets + "Maket.json";

        /// <summary>
        /// Returns the path unchanged even if the folder could not be created; the failure is only
        /// logged, so callers can still get a path that does not exist.
        /// </summary>
        public static string CheckPath(string path)
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(path);
                if (!directoryInfo.Exists) { directoryInfo.Create(); }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Information, false, true);
            }

            return path;
        }

        /// <summary>
        /// Путь для ЭДО
        /// </summary>
        public static string GetPathEdo => CheckPath(PathDataApp + "Edo\\");

        /// <summary>
        /// Путь для шаблонов ЭДО
        /// </summary>
        public static string GetPathEdoUpdTemplates => CheckPath(GetPathEdo + "OutDocs\\Templates\\");

        /// <summary>
        /// Расположение отчетов для быстрого доступа
        /// </summary>
        public static string GetPathQuickReports => CheckPath(Program + "QuickReports\\");

        /// <summary>
        /// Unlike most getters these three do not create the folder.
        /// </summary>
        public static string GetPathUsersReports => Program + "UsersReports\\";
        public static string GetPathUsersFrontReports => Program + "UsersFrontReports\\";
        public static string GetPathUsersQuickReports => Program + "UsersQuickReports\\";
        public static string ResolveReportFile(string reportFile)
        {
            // Empty or whitespace input gives null, and ResolveReportFrx passes that null on.
            if (string.IsNullOrWhiteSpace(reportFile)) { return null; }

            // A name containing a folder is resolved against the program folder, and a bare name
            // against its Reports subfolder. For example "/Sales/Day.frx" gives
            // Program\Sales\Day.frx and "Day.frx" gives Program\Reports\Day.frx.
            reportFile = reportFile.Replace('/', '\\').TrimStart('\\');
            if (reportFile.IndexOf('\\') >= 0) { return System.IO.Path.Combine(LormeVan.BusinesLogic.Paths.Program, reportFile); }
            return System.IO.Path.Combine(LormeVan.BusinesLogic.Paths.Program, "Reports", reportFile);
        }

        public static string ResolveReportFrx(string reportFileOrFrx)
        {
            // Any extension given is replaced, so "Day.xml" resolves to Reports\Day.frx.
            return System.IO.Path.ChangeExtension(ResolveReportFile(reportFileOrFrx), ".frx");
        }

        public static string GetPathBackupDeferReceipt => CheckPath(GetPathDeferReceipt + "Backup\\");
        public static string GetPathRemovedDeferReceipt => CheckPath(GetPathDeferReceipt + "Removed\\");

        /// <summary>
        /// Расположение документов pdf
        /// </summary>
        public static string GetPathDocuments => CheckPath(Program + "Documents\\");

        /// <summary>
        /// Расположение плагинов
        /// </summary>
        public static string GetPathPlugins => CheckPath(Program + "Plugins\\");

        public static string GetPathTableImages => CheckPath(Program + @"Media\Makets\");
        public static string GetPathLabelImages => CheckPath(Program + @"Media\LabelImages\");

        /// <summary>
        /// Папка со скриптами
        /// </summary>
        public static string GetPathUserScripts => CheckPath(PathDataApp + "UserScripts\\");

        /// <summary>
        /// Папка со скриптами обрабатываемыми
        /// </summary>
        public static string GetPathUserScriptsFinish => CheckPath(PathDataApp + "UserScripts\\Finish");

        /// <summary>
        /// Папка со скриптами uScan получемыми из файлов
        /// </summary>
        public static string GetPathUScanEgaisIn => CheckPath(PathDataApp + @"uScan\FileEgais");

        /// <summary>
        /// Папка со скриптами uScan получемыми из файлов
        /// </summary>
        public static string GetPathUScanEdoIn => CheckPath(PathDataApp + @"uScan\FileEdo");
    }
}
