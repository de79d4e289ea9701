/*
 * Manages which database the application talks to and whether its schema matches the version this
 * build supports. Init stores a DatabaseManagerModel in CurrentModel and copies its connection
 * data into CurrentSettings_v2. The other static methods then call Get to pick a provider for a
 * model and hand testing, ownership checks and upgrades to it. Verify compares CurrentVersionDB
 * with SupportVersionDB. When the database is older, it asks the user, runs the provider's
 * built-in update, then the embedded JSON change scripts newer than the current version, and
 * finally stamps the new version. Save writes a model's fields back to the settings.
 */
using Npgsql;
using NpgsqlTypes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using LormeVan.BusinesLogic;
using LormeVan.Resources;

namespace LormeVan.Database
{
    public partial class DatabaseManager
    {
        #region [ Поля ]
        /// <summary>
        /// Compared as a plain integer (2612001) with CurrentVersionDB. Equal means no upgrade,
        /// smaller means the database must be upgraded, and larger only triggers a warning dialog.
        /// </summary>
        public const int SupportVersionDB = 2_61_20_1; 

        /// <summary>
        /// Read by IsCheckVerify and GetItems but not assigned in this file; Verify() calls
        /// provider.GetVersionDatabase() just before the comparison.
        /// </summary>
        public static int CurrentVersionDB;
        /// <summary>
        /// Set when the user picks Retry in the upgrade dialog. Verify(provider) consumes it by
        /// resetting it to false and returning false, so it affects a single call.
        /// </summary>
        public static bool isOpenMasterDatabase;

        public static DatabaseManagerModel CurrentModel { get; private set; }
        /// <summary>
        /// Expression-bodied, so each read builds a new array, and callers may change it without
        /// affecting later reads.
        /// </summary>
        public static string[] Tables => new[] { "EGAISExcise",
                                                 "EGAISTickets",
                                                 "EGAISHistoryDoc",
                                                 "EGAISOperations",
                                                 "EDODocs",
                                                 "EDOFiles",
                                                 "PricesRules",
                                                 "PartnersContacts",
                                                 "AlcoDeclObjects",
                                                 "AlcoDeclPartners",
                                                 "GoodsQuantityControl",
                                                 "GoodsStopList",
                                                 "GoodsModifiers",
                                                 "GoodsAnalogs",
                                                 "Recipes",
                                                 "RecipesInfo",
                                                 "OperationsTypes",
                                                 "Scheduler",
                                                 "Currencies",
                                                 "DocumentsFiles",
                                                 "CashBook",
                                                 "CashTypes",
                                                 "Tables",
                                                 "TablesGroups",
                                                 "Orders",
                                                 "OrdersDetails",
                                                 "Operations",
                                                 "Menu",
                                                 "MenuGoods",
                                                 "DocumentsTypes",
                                                 "Documents",
                                                 "Notifications",
                                                 "Prepayments",
                                                 "Sets",
                                                 "SetComponents",
                                                 "Subscriptions",
                                                 "SubscriptionHistory",
                                                 "OrganizationsContacts",
                                                 "OrganizationsProperties",
                                                 "GoodsAlcohol",
                                                 "OperationsAlcohol",
                                                 "Rates",
                                                 "Equipment",
                                                "EquipmentGroups",
                                                "Advertisings",
                                                "AdvertisingItems",
                                                "Certificates",
                                                "DocumentsDetails",
                                               };
        #endregion

        #region [ Public Method ]
        /// <summary>
        /// Builds the model from saved settings; unlike the overload below, it does not copy
        /// DatabaseName to CurrentSettings_v2.
        /// </summary>
        public static void Init()
        {
            CurrentModel = new DatabaseManagerModel();
            CurrentSettings_v2.ConnectionString = CurrentModel.ConnectionString;
            CurrentSettings_v2.DatabaseType = CurrentModel.DatabaseType;
        }

        public static void Init(DatabaseManagerModel dbModel)
        {
            CurrentModel = dbModel;
            CurrentSettings_v2.ConnectionString = CurrentModel.ConnectionString;
            CurrentSettings_v2.DatabaseType = CurrentModel.DatabaseType;
            CurrentSettings_v2.DatabaseName = dbModel.DatabaseName;
        }

        /// <summary>
        /// Any type other than PostgreSQL, including unknown values, falls back to the SQL Server
        /// provider. A null model throws when its DatabaseType is read.
        /// </summary>
        public static IDatabaseManager Get(DatabaseManagerModel dbModel)
        {
            if (dbModel.DatabaseType == (int)EDatabaseType.PostgreSQL)
                return new ProviderPostgreSQL(dbModel);
           
            return new ProviderMSSQL(dbModel);
        }
        /// <summary>
        /// Reads the settings afresh on each call, so it reflects saved values rather than
        /// CurrentModel.
        /// </summary>
        public static IDatabaseManager Get()
        {
            return Get(new DatabaseManagerModel());
        }
        /// <summary>
        /// Needs Init to have set CurrentModel. Differs from TestConnection only in calling
        /// TestSpecial instead of Test; both log a critical message on failure and an info message
        /// on success.
        /// </summary>
        public static bool TestFirstStart()
        {
            if (!Get(CurrentModel).TestSpecial())
            {
                AppLogs.MessageLog(Lang.НетСоединенияСБазойДанных, ELogStatus.Critical);
                return false;
            }
            AppLogs.Info(Lang.СоединениеСБазойДанныхУспешноУстановлено);
            return true;
        }
        public static bool TestConnection()
        {
            if (!Get(CurrentModel).Test())
            {
                AppLogs.MessageLog(Lang.НетСоединенияСБазойДанных, ELogStatus.Critical);
                return false;
            }
            AppLogs.Info(Lang.СоединениеСБазойДанныхУспешноУстановлено);
            return true;
        }
        public static bool CheckWhoseDatabase(DatabaseManagerModel dbModel)
        {
            return Get(dbModel).CheckOurDatabase();
        }

        /// <summary>
        /// Keeps server, credentials and type from the saved settings and swaps only the database
        /// name, so another database on the same server can be checked.
        /// </summary>
        public static bool CheckWhoseDatabase(string databaseName)
        {
            return CheckWhoseDatabase(new DatabaseManagerModel(databaseName)); 
        }


        /// <summary>
        /// Booleans are stored as "0" or "1" through Convert.ToInt32. The keys, including the
        /// DataBaseLogin spelling, match those the model's constructors read back. Returns the
        /// result of Setting.Save.
        /// </summary>
        public static bool Save(DatabaseManagerModel dbModel)
        {
            CurrentSettings_v2.SetSetting("ServerName", dbModel.ServerName);
            CurrentSettings_v2.SetSetting("DatabaseName", dbModel.DatabaseName);
            CurrentSettings_v2.SetSetting("DataBaseLogin", dbModel.DatabaseLogin);
            CurrentSettings_v2.SetSetting("DataBasePassword", dbModel.DatabasePassword);
            CurrentSettings_v2.SetSetting("UseLocalDB", Convert.ToInt32(dbModel.UseLocalDB).ToString());
            CurrentSettings_v2.SetSetting("IsAuthWindowUser", Convert.ToInt32(dbModel.IsAuthWindowUser).ToString());
            CurrentSettings_v2.SetSetting("DatabaseType", dbModel.DatabaseType.ToString());

            return Setting.Save();
        }
        #endregion

        #region [ Get DbList ]

        /// <summary>
        /// Collects the update scripts embedded under the LormeVan.Database.Updates prefix. Any read
        /// or deserialize error logs and returns false, so a partial list is never applied.
        /// </summary>
        private static bool GetItems(out List<ItemChange> items)
        {
            items = new List<ItemChange>();

            try
            {
                Assembly assem = Assembly.GetExecutingAssembly();
                string[] names = assem.GetManifestResourceNames();
                foreach (string name in names)
                {
                    // Only resources under this prefix are treated as update scripts, and each
                    // must deserialize to an ItemChange.
                    if (name.StartsWith("LormeVan.Database.Updates"))
                    {
                        using (Stream stream = assem.GetManifestResourceStream(name))
                        {
                            using (StreamReader sr = new StreamReader(stream))
                            {
                                var item = sr.ReadToEnd().ToDeSerializeJson<ItemChange>();
                                items.Add(item);
                            }
                        }
                    }
                }

                // Keeps scripts strictly newer than the database and orders them oldest first,
                // whatever the resource order. For example, with CurrentVersionDB at 2612000, a
                // script at 2612000 is dropped and one at 2612001 is kept.
                items = items.Where(i=> i.Version > CurrentVersionDB).OrderBy(i=> i.Version).ToList();
                return true;
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e);
                return false;
            }
        }

        #endregion

        #region [ Private Method ]

        /// <summary>
        /// Refreshes the version through the provider for CurrentModel before comparing, so Init
        /// must have run first.
        /// </summary>
        public static bool Verify()
        {
            var provider = Get(CurrentModel);
            provider.GetVersionDatabase();

            return Verify(provider);
        }

        public static bool Verify(IDatabaseManager provider)
        {
            var isCheck = IsCheckVerify(provider);

            // Checked after IsCheckVerify because a Retry answer sets the flag there. The caller
            // gets false without the replication checks.
            if (isOpenMasterDatabase)
            {
                isOpenMasterDatabase = false;
                return false;
            }
            
            if (!isCheck) return false;

            // Replication checks run only when verification passed, which includes after a
            // completed upgrade.
            if (CurrentSettings_v2.IsReplication)
            {
                provider.CheckIncludeTablesReplication();
                provider.GetRetentionReplication();
            }

            return true;
        }

        /// <summary>
        /// Returns true when the versions match or after a successful upgrade. A newer database is
        /// accepted after a warning.
        /// </summary>
        private static bool IsCheckVerify(IDatabaseManager provider)
        {
            if (CurrentVersionDB == SupportVersionDB)
                return true;

            if (CurrentVersionDB > SupportVersionDB)
            {
                // The extra true argument selects the newer-database dialog; its answer is ignored
                // and the method returns true.
                var fQuestion = new fQuestion(SupportVersionDB, CurrentVersionDB, true);
                fQuestion.ShowDialog();
                
                return true;
            }

            // Runs only for an older database, before the user is asked about the upgrade.
            provider.CheckReplication();

            var f = new fQuestion(SupportVersionDB, CurrentVersionDB);
            var result = f.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                AppLogs.Info(Lang.ПользовательОтказалсяОтВыполненияОбновленияСтруктурыБазыДанных);
                // Ends the process, so the return after it is not reached.
                Environment.Exit(0);
                return false;
            }
            
            if (result == System.Windows.Forms.DialogResult.Retry)
            {
                isOpenMasterDatabase = true;
                return false;
            }
           
            AppLogs.Info(Lang.ПользовательСогласилсяНаОбновлениеСтруктурыБазыДанных);
            
            // The order matters: first the provider's own structure update, then the embedded
            // scripts, and the version stamp last. Any failing step returns false before the
            // version is raised.
            try
            {
                WaitPlease.ShowWithDataAsync(Lang.ОбновлениеСтруктуры, true);

                if (!provider.Update())
                    return false;

                if (!GetItems(out var items))
                    return false;

                if (!provider.Update(items))
                    return false;

                return provider.UpdateVersionDb();
            }
            finally
            {
                // Closes the wait window on every path, including early false returns and
                // exceptions.
                WaitPlease.Close();
            }
        }
        #endregion
    }
}
