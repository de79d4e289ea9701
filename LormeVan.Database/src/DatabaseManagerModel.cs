/*
 * Holds the connection parameters for one database and derives a provider-specific connection
 * string from them. The parameterless constructor and the one taking a name load the fields from
 * CurrentSettings_v2 and build ConnectionString at once. The type-only constructor leaves
 * ConnectionString null until the other properties are set and PreparingConnectionString is
 * called.
 */
using LormeVan.BusinesLogic;

namespace LormeVan.Database
{
    public class DatabaseManagerModel
    {
        public int DatabaseType { get; set; }
        public string DatabaseName { get; set; }
        public bool IsAuthWindowUser { get; set; }
        public bool UseLocalDB { get; set; }
        public string DatabaseLogin { get; set; }
        public string DatabasePassword { get; set; }
        public string ServerName { get; set; }
        public string ConnectionString { get; private set; }
        public bool IsCheckSizeDb { get; private set; }
        public bool IsNotRestart { get; private set; }

        #region [ Constructor ]

        public DatabaseManagerModel()
        {
            DatabaseType = CurrentSettings_v2.ToSetting("DatabaseType");
            ServerName = CurrentSettings_v2.ToSetting("ServerName");
            
            DatabaseName = CurrentSettings_v2.ToSetting("DatabaseName");
            DatabaseLogin = CurrentSettings_v2.ToSetting("DataBaseLogin");
            DatabasePassword = CurrentSettings_v2.ToSetting("DataBasePassword");

            UseLocalDB= CurrentSettings_v2.ToSetting("UseLocalDB");
            IsAuthWindowUser = CurrentSettings_v2.ToSetting("IsAuthWindowUser");

            PreparingConnectionString();
        }

        public DatabaseManagerModel(string databaseName)
        {
            DatabaseType = CurrentSettings_v2.ToSetting("DatabaseType");
            ServerName = CurrentSettings_v2.ToSetting("ServerName");
            
            DatabaseName = databaseName;
           
            DatabaseLogin = CurrentSettings_v2.ToSetting("DataBaseLogin");
            DatabasePassword = CurrentSettings_v2.ToSetting("DataBasePassword");

            UseLocalDB = CurrentSettings_v2.ToSetting("UseLocalDB");
            IsAuthWindowUser = CurrentSettings_v2.ToSetting("IsAuthWindowUser");

            PreparingConnectionString();
        }

        /// <summary>
        /// Sets only the type; the other properties keep their defaults and ConnectionString stays
        /// null until PreparingConnectionString runs.
        /// </summary>
        public DatabaseManagerModel(int databaseType)
        {
            DatabaseType = databaseType;
        }

        #endregion

        /// <summary>
        /// Rebuilds ConnectionString from the current property values, so it must be called again
        /// after they change. A type other than 0, 1 or 2 keeps the previous value.
        /// </summary>
        public void PreparingConnectionString()
        {
            switch (DatabaseType)
            {
                // SQL Server by server name: Windows authentication when IsAuthWindowUser is set,
                // otherwise login and password. An empty or blank name connects to master.
                case 0:
                {
                    var connectionName = string.IsNullOrWhiteSpace(DatabaseName) ? "master" : DatabaseName;

                    ConnectionString = IsAuthWindowUser
                        ? $"Data Source = {ServerName}; Initial Catalog = {connectionName}; Integrated Security = true"
                        : $"Data Source = {ServerName}; Initial Catalog = {connectionName}; User Id = {DatabaseLogin}; Password = {DatabasePassword}";
                }
                    break;
                
                case 1:
                    {
                        var connectionName = string.IsNullOrWhiteSpace(DatabaseName) ? "master" : DatabaseName;
                        // LocalDB uses a fixed instance and integrated security and ignores
                        // ServerName and the credentials.
                        ConnectionString = @"Server = (localdb)\MSSQLLocalDB; " + $"Database = {connectionName}; " + "Integrated Security = true";
                    }
                    break;

                case 2:
                    {
                        // PostgreSQL falls back to the postgres database when no name is given;
                        // IsAuthWindowUser plays no part here.
                        var connectionName = string.IsNullOrWhiteSpace(DatabaseName) ? "postgres" : DatabaseName;

                        ConnectionString = $"Host={ServerName};Username={DatabaseLogin};Password={DatabasePassword};Database={connectionName}";
                    }
                    break;
            }
        }


    }
}
