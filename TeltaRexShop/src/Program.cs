/*
 * Starts the desktop application in two phases. Start reads command-line keys, allows only one
 * running instance, configures logging, settings and the database, loads reference data and checks
 * the license. Run then authorizes a user and opens the main window that the settings select. Main
 * calls Run only when Start returns true, so a second instance, a cancelled database wizard or a
 * missing license ends the process before any login appears. The static mutex field holds the
 * instance lock for as long as the process runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API;
using LormeVan.Database;
using LormeVan.UI;
using NLog;
using NLog.Config;

namespace LormeVan
{
    /// <summary>
    /// Запуск программы
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Запрет второго экземпляра программы (кроме режима /DravobexMode)
        /// </summary>
        private static Mutex mutex;

        [STAThread]
        private static void Main(string[] args)
        {
            // Both calls must come before the first window is created. That is why they precede
            // Start, which may already show message boxes and dialogs.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!Start(args))
                return;

            Run();
        }

        /// <summary>
        /// Запуск до проверки лицензии включительно: ключи запуска, настройки, база данных, справочники, лицензия
        /// </summary>
        /// <param name="args">Ключи командной строки</param>
        /// <returns>Лицензия действительна, работа продолжается</returns>
        public static bool Start(string[] args)
        {
            // Keys are matched whole and case-insensitively. The flags are stored first because
            // later code reads them, for example Run reads IsPriceChecker.
            CurrentSettings_v2.IsStartRDP = IsKey(args, "/StartRDP");
            CurrentSettings_v2.IsPriceChecker = IsKey(args, "/PriceChecker");
            CurrentSettings_v2.IsDeviceInfo = IsKey(args, "/DeviceInfo");
            CurrentSettings_v2.Curl_HttpDump = IsKey(args, "/Curl_HttpDump");

            if (!IsKey(args, "/DravobexMode"))
            {
                // The named mutex is created already owned, and isNew is false when a mutex with
                // this name already exists, meaning another instance is running. With
                // /DravobexMode no mutex is taken, so such a run neither blocks nor is blocked.
                mutex = new Mutex(true, "TeltaRexShop", out bool isNew);

                if (!isNew)
                {
                    MessageBox.Show("Программа уже запущена.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            CurrentSettings_v2.SoftwareVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // Logging is configured only after the instance check, so a rejected second instance
            // exits without reading NLog.config.
            LogManager.Configuration = new XmlLoggingConfiguration(Path.Combine(Paths.Program, "NLog.config"));

            AppSettings.IsConfigExists();
            GlobalEvent.isSeriousMode = CurrentSettings_v2.SeriousMode;

            // Без рабочей базы данных (или с ключом /MDB) открывается мастер настройки базы данных;
            // отказ от обновления структуры в fQuestion ("Изменить настройки") возвращает к мастеру.
            DatabaseManager.Init();
            // The wizard opens first when /MDB is given or TestFirstStart returns false; otherwise
            // the current connection is verified directly.
            bool isMasterDatabase = IsKey(args, "/MDB") || !DatabaseManager.TestFirstStart();

            // The loop ends only when Verify succeeds or the user cancels the wizard. Each failed
            // Verify forces the wizard on the next pass, giving the order Verify false, wizard,
            // Verify again.
            while (true)
            {
                if (isMasterDatabase)
                {
                    using (var fMasterDatabase = new FMasterDatabase())
                    {
                        if (fMasterDatabase.ShowDialog() != DialogResult.OK)
                            return false;
                    }
                }

                if (DatabaseManager.Verify())
                    break;

                isMasterDatabase = true;
            }

            // Configuration and global options are prepared before the reference lists are loaded.
            // The license is checked only after all of these are in memory.
            Configuration_v2.GetAll();
            Setting.PreparingGlobalOptions();
            GlobalCommon.PreparingHangfire();
            UserScript.CheckScripts();
            Paths.CheckFilePrintManager();

            User_v3.GetUsers();
            Object_v3.GetObjects();
            Organization_v3.GetOrganizations();
            Partner_v3.GetAll();
            Table.GetTables_v2();
            TeltaRexData.LoadConfiguration();
            TeltaRexData.LoadGoods();
            BeerTap.GetAll();

            // A failed check logs a warning and returns false, so Main exits without showing the
            // login.
            if (!LicenseAPI.CheckLicense())
            {
                AppLogs.MessageLog("Действующая лицензия не найдена. Работа программы будет завершена.", ELogStatus.Warning, true);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Работа после проверки лицензии: вход пользователя и главное окно
        /// </summary>
        public static void Run()
        {
            // Cancelling or closing the login ends Run, and with it the program, without opening a
            // main window.
            using (var fAuthorization = new FAuthorization(false))
            {
                if (fAuthorization.ShowDialog() != DialogResult.OK)
                    return;

                // First throws if the authorized user ID isn't in TeltaRexData.Users.
                CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == fAuthorization.AccessUserID);
            }

            Form mainForm = null;

            // The /PriceChecker key takes precedence over StartModule: with StartModule set to
            // Shop and /PriceChecker given, FPriceChecker still opens. Any unlisted StartModule
            // value leaves mainForm null.
            if (CurrentSettings_v2.IsPriceChecker)
                mainForm = new TelteVia.FPriceChecker();
            else if (CurrentSettings_v2.StartModule == (int)EStartModule.Shop)
                mainForm = new FShopStatic();
            else if (CurrentSettings_v2.StartModule == (int)EStartModule.SelfService)
                mainForm = CurrentSettings_v2.SelfServiceStyle == (int)ESelfServiceStyle.Vertical ? new FFrontSelfService_Vertical() : new FFrontSelfService();
            else if (CurrentSettings_v2.StartModule == (int)EStartModule.CookMonitor)
                mainForm = new CyviMex.fCookBoard();

            // Application.Run blocks until the chosen form closes. A null mainForm falls back to
            // FMain_v2.
            Application.Run(mainForm ?? new FMain_v2());
        }

        /// <summary>
        /// Наличие ключа в командной строке
        /// </summary>
        private static bool IsKey(string[] args, string key)
        {
            // Only whole arguments count, so "/MDB=1" is not treated as /MDB.
            return args.Any(a => a.Equals(key, StringComparison.OrdinalIgnoreCase));
        }
    }
}
