/*
 * Declares the operations a database back end must provide: connection tests, version reading and
 * upgrading, backups, health and index maintenance, and replication checks. Most members report
 * success as a bool and return their data through out parameters.
 */
namespace LormeVan.Database
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using LormeVan.BusinesLogic;

    public interface IDatabaseManager
    {
        bool Test();

        bool TestSpecial();

        bool GetVersion(out string version);

        void GetSizeDb(out decimal sizeDb, out decimal unalocatedSpace);

        bool GetDatabases(out List<ItemSimple> databases);

        bool Create(string dbName);
        
        bool GetVersionDatabase();

        bool UpdateVersionDb();

        bool Backup();

        bool CheckHealth(out DataTable dtResult);

        bool Update();

        /// <summary>
        /// This overload takes ItemChange entries, each holding a version number, tables to create
        /// and queries.
        /// </summary>
        bool Update(List<ItemChange> items);

        bool CheckOurDatabase();

        bool GetLastBackup(out DateTime dateTime);

        void GetAverageIndexes(out decimal averageIndexes);

        /// <summary>
        /// Callers may omit the connection string, since an empty string is the default.
        /// </summary>
        bool BackupServices (string connectionString = "");

        void RebuildIndexes();

        void CheckReplication();

        bool CheckIncludeTablesReplication();

        int GetRetentionReplication();

        void CheckLastSyncReplication();

        bool GetLastSync(out DateTime dateTime, out int status);
    }
}
