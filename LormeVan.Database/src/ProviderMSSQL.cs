/*
 * Manages a Microsoft SQL Server database through IDatabaseManager. It covers connection checks
 * with a recovery attempt for a stopped local service, creation of a new database from embedded
 * JSON and SQL resources, step-by-step schema updates, the stored schema version, and maintenance
 * work: size warnings, backups, index rebuilds, integrity checks and merge-replication checks.
 * Some methods open and dispose their own SqlConnection from dbModel.ConnectionString or
 * CurrentSettings_v2.ConnectionString. Others run on the shared GlobalCommon.ConnectDb and call
 * GlobalCommon.CloseConnectDb in finally. Update relies on DatabaseManager.CurrentVersionDB, which
 * GetVersionDatabase sets, so the version must be read first. Most failures are logged through
 * AppLogs and reported as false, but GetVersion rethrows SqlException.
 */
using LormeVan.BusinesLogic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace LormeVan.Database
{
    /// <summary>
    /// Class for working
    /// with Database MSSQL.
    /// </summary>
    public class ProviderMSSQL : IDatabaseManager
    {
        /// <summary>
        /// SQL Server error number compared with SqlException.Number in Test and TestSpecial. A
        /// match logs the login/password warning, and TestSpecial then returns false without trying
        /// to start the local service.
        /// </summary>
        private const int ERROR_LOGIN_PASSWORD = 18456;
        /// <summary>
        /// SQL Server error number that both ExecuteQuery overloads check first. A match logs the
        /// replication warning resource instead of the generic message built around the object
        /// name.
        /// </summary>
        private const int ERROR_DDL = 21531;
        /// <summary>
        /// Connection settings passed in by the caller. The constructor and Create call
        /// PreparingConnectionString on it, and Create also changes its DatabaseName before
        /// building tables.
        /// </summary>
        private readonly DatabaseManagerModel dbModel = null;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dbModel">Connect to DB.</param>
        public ProviderMSSQL(DatabaseManagerModel dbModel)
        {
            this.dbModel = dbModel;
            // Builds ConnectionString at once, because Test, TestSpecial, GetDatabases,
            // GetVersion, CreateDatabase and CreateTables all read dbModel.ConnectionString rather
            // than the global settings.
            this.dbModel.PreparingConnectionString();
        }
        /// <summary>
        /// Checking a database on the server.
        /// </summary>
        /// <returns>Exists database.</returns>
        public bool Test()
        {
            // Reports whether the server is reachable with a supported version. GetVersion turns
            // non-SQL exceptions into false and rethrows SqlException, which is caught here. Only
            // the login error number produces a log entry, and every other SqlException returns
            // false silently.
            try
            {
                string version;
                // The version text is not used here; only the success flag from GetVersion
                // matters.
                return GetVersion(out version);
            }
            catch (SqlException e)
            {
                // Other SqlException numbers fall through to the plain false below without any log
                // entry.
                if (e.Number == ERROR_LOGIN_PASSWORD)
                {
                    AppLogs.Warning(Resources.Lang.НеУдаётсяУстановитьСоединениеСSQLServerУказанНеВерныйЛогинИлиПарольИлиУчетнаяЗаписьПользователяЗаблокирована);
                }
                return false;
            }
        }
        /// <summary>
        /// Checking a database on the server.
        /// Запускает службу в случае если она не запущена, но соединение есть.
        /// </summary>
        /// <returns>Exists database.</returns>
        public bool TestSpecial()
        {
            // Works like Test, with two additions: size warnings for Express editions when the
            // connection works, and an attempt to start a stopped local SQL Server service when it
            // fails.
            try
            {
                string version;
                // A false here comes from a non-SQL exception or a rejected product version, and
                // GetVersion has already logged the version case.
                if (GetVersion(out version) == false)
                {
                    return false;
                }
                // On success GetVersion leaves the full @@VERSION text in version, not the short
                // product version, so the edition name can be searched for here.
                if (version.Contains("Express") == true)
                {
                    // GetSizeDb uses the shared GlobalCommon.ConnectDb rather than dbModel. If it
                    // fails, both values stay 0 and no size warning is shown.
                    decimal sizeDb = 0.0m, unalocated = 0.0m;
                    GetSizeDb(out sizeDb, out unalocated);
                    // Thresholds are in MB of used space, meaning size minus unallocated, checked
                    // from highest to lowest so only one message is shown. Example: sizeDb 9700
                    // and unallocated 100 give 9600, which fails the 9800 test and passes the 9500
                    // test, so the second message is logged. The messages format sizeDb itself,
                    // not the used figure.
                    if (sizeDb - unalocated >= 9800)
                    {
                        AppLogs.MessageLog(String.Format(Resources.Lang.ДостигнутМаксимальноВозможныйРазмерБазыДанныхMbДляВашейВерсииMSSQLДальнейшаяКорректнаяРаботаНеГарантируется, sizeDb),
                        ELogStatus.Warning, true);
                    }
                    else if (sizeDb - unalocated >= 9500)
                    {
                        AppLogs.MessageLog(String.Format(Resources.Lang.КритическийРазмерБазыДанныхMbСрочноПроведитеОбслуживаниеБазыДанных, sizeDb),
                        ELogStatus.Warning, true);
                    }
                    else if (sizeDb - unalocated >= 9000)
                    {
                        // The second format argument, 10, fills the message's second placeholder
                        // next to the size in MB.
                        AppLogs.MessageLog(String.Format(Resources.Lang.РазмерБазыДанныхMbСкороДостигнетМаксимальногоЗначенияВGbТребуетсяПровестиОбслуживаниеБазыДанныхДляИзбежанияОстановкиРаботы, sizeDb, 10),
                        ELogStatus.Warning, true);
                    }
                }
                return true;
            }
            catch (SqlException e)
            {
                // A login failure returns false at once, because starting a service would not fix
                // bad credentials.
                if (e.Number == ERROR_LOGIN_PASSWORD)
                {
                    AppLogs.Warning(Resources.Lang.НеУдаётсяУстановитьСоединениеСSQLServerУказанНеВерныйЛогинИлиПарольИлиУчетнаяЗаписьПользователяЗаблокирована);
                    return false;
                }
                // Every other SqlException is logged at information level before the local
                // recovery attempt.
                AppLogs.MessageLog(e, "", ELogStatus.Information, false, true);
                if (dbModel.ServerName.Contains("localhost") || dbModel.ServerName.Contains("127.0.0.1"))
                {
                    // Takes the first Windows service whose name contains MSSQLSERVER or MSSQL$,
                    // covering both default and named instances. With several instances installed,
                    // whichever one GetServices lists first is chosen.
                    ServiceController sc = ServiceController.GetServices().FirstOrDefault(s =>
                        s.ServiceName.Contains("MSSQLSERVER") || s.ServiceName.Contains("MSSQL$"));
                    if (sc == null)
                    {
                        return false;
                    }
                    // If the service is already running, the connection failure has another cause,
                    // so nothing is restarted.
                    if (sc.Status == ServiceControllerStatus.Running)
                    {
                        return false;
                    }
                    if (StartMSSQLService() == false)
                    {
                        return false;
                    }
                    // The retry calls Test, not TestSpecial, so this path cannot recurse and skips
                    // the Express size check.
                    return Test();
                }
                return false;
            }
        }
        /// <summary>
        /// Getting a list of databases from MSSQL.
        /// </summary>
        /// <param name="databases">Index and name databases.</param>
        /// <returns>The method was performed.</returns>
        public bool GetDatabases(out List<ItemSimple> databases)
        {
            // Assigned before the try, so callers always get a non-null list, which is empty if
            // the query fails.
            databases = new List<ItemSimple>();
            try
            {
                using (SqlConnection connDb = new SqlConnection(dbModel.ConnectionString))
                {
                    connDb.Open();
                    // Lists user databases only. System databases and 'distribution' are excluded,
                    // only ONLINE databases are returned, and the result is sorted by name.
                    using (SqlCommand command = new SqlCommand(@"SELECT [name] FROM [sys].[databases] WHERE [name] NOT IN ('master', 'tempdb', 'model', 'msdb', 'distribution') AND [state_desc] = 'ONLINE' ORDER BY [name]", connDb))
                    {
                        using (SqlDataReader dr = command.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // Every item gets index 0; only the database name in column 0
                                // carries meaning.
                                databases.Add(new ItemSimple(0, dr.GetString(0)));
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "", ELogStatus.Information, false, true);
                return false;
            }
        }
        /// <summary>
        /// Получить версию БД.
        /// </summary>
        /// <param name="version">Версия БД.</param>
        /// <returns>Успешность метода.</returns>
        public bool GetVersion(out string version)
        {
            // Stays empty on every path that returns false or throws.
            version = string.Empty;
            try
            {
                using (SqlConnection connDb = new SqlConnection(dbModel.ConnectionString))
                {
                    connDb.Open();
                    // SERVERPROPERTY('productversion') returns a dotted major.minor.build string.
                    // Any string containing "10.0.", "9.0." or "8.0." is rejected. Example:
                    // "10.50.6000.34" passes because it has no "10.0." substring, while
                    // "10.0.5500.0" fails.
                    SqlCommand cmd = new SqlCommand("SELECT SERVERPROPERTY('productversion')", connDb);
                    version = cmd.ExecuteScalar().ToString();
                    if (version.Contains("10.0.") || version.Contains("9.0.") || version.Contains("8.0."))
                    {
                        AppLogs.MessageLog(
                        Resources.Lang.ТекущаяВерсияMSSQLНеСовместимаСПрограммойДопустимаяВерсияДляИспользованияMSSQL2008R2ИВыше,
                        ELogStatus.Warning, true);
                        return false;
                    }
                    // Overwrites version with the full @@VERSION banner on the same open
                    // connection; TestSpecial searches this text for the edition.
                    cmd = new SqlCommand("SELECT @@VERSION", connDb);
                    version = cmd.ExecuteScalar().ToString();
                }
                return true;
            }
            catch (SqlException)
            {
                // Rethrown so Test and TestSpecial can read SqlException.Number; other exceptions
                // become false below.
                throw;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Получает размер БД.
        /// </summary>
        /// <param name="sizeDb">Текущий размер БД.</param>
        /// <param name="unalocatedSpace">Свободное место.</param>
        public void GetSizeDb(out decimal sizeDb, out decimal unalocatedSpace)
        {
            // Both outputs start at 0 and keep that value if the procedure returns no rows or the
            // call fails.
            sizeDb = unalocatedSpace = 0.0m;
            try
            {
                // sp_spaceused runs against whatever database the shared GlobalCommon.ConnectDb
                // points at, and the finally block closes that connection afterwards.
                using (SqlCommand cmd = new SqlCommand("sp_spaceused", GlobalCommon.ConnectDb))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows == false)
                    {
                        return;
                    }
                    string dbSize = string.Empty, unAllocatedSpace = string.Empty;
                    // If several rows come back, the last row's values win. Columns 1 and 2 of the
                    // first result set hold the database size and the unallocated space as text
                    // with an "MB" suffix.
                    while (dr.Read())
                    {
                        dbSize = dr.GetString(1);
                        unAllocatedSpace = dr.GetString(2);
                    }
                    // Each value goes through ConvertString.ChangeSeparator, then has the "MB"
                    // suffix removed and is trimmed so that only the number remains. Example:
                    // "9600.25 MB" loses " MB" before parsing.
                    dbSize = ConvertString.ChangeSeparator(dbSize).Replace("MB", string.Empty).Trim();
                    unAllocatedSpace = ConvertString.ChangeSeparator(unAllocatedSpace).Replace("MB", string.Empty).Trim();
                    // TryParse results are not checked; a value that does not parse leaves that
                    // output at 0.
                    decimal.TryParse(dbSize, out sizeDb);
                    decimal.TryParse(unAllocatedSpace, out unalocatedSpace);
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "", ELogStatus.Information, false, true);
            }
            finally
            {
                GlobalCommon.CloseConnectDb();
            }
        }
        /// <summary>
        /// Аварийный запуск службы.
        /// </summary>
        private bool StartMSSQLService()
        {
            try
            {
                // Starts the external ControlService.exe helper, located by relative file name.
                // Any failure to start it is caught below and reported as false.
                Process.Start(@"ControlService.exe");
                bool isView = true;
                // Waits 5 seconds, then loops until no process named ControlService remains. True
                // means only that the helper has exited, so TestSpecial's follow-up Test call
                // decides whether the server is reachable.
                Thread.Sleep(5000);
                while (isView)
                {
                    isView = Process.GetProcessesByName("ControlService").Any();
                }
                return true;
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, Resources.Lang.ПопыткаЗапускаСлужбыMSSQLЗавершиласьНеУспешно, ELogStatus.Warning, false, true);
                return false;
            }
        }
        /// <summary>
        /// Writes the query string to the database.
        /// </summary>
        /// <param name="dbName">Database name.</param>
        /// <returns>The method was performed.</returns>
        public bool Create(string dbName)
        {
            // The order of steps matters. CreateDatabase runs on the current connection string,
            // then the model is switched to the new name and its connection string rebuilt so that
            // CreateTables connects to the new database. The model keeps the new name even if
            // CreateTables fails.
            if (CreateDatabase(dbName) == false)
            {
                return false;
            }
            dbModel.DatabaseName = dbName;
            dbModel.PreparingConnectionString();
            return CreateTables();
        }
        /// <summary>
        /// Create database.
        /// </summary>
        /// <param name="dbName">Database name.</param>
        /// <returns>Создана база данных.</returns>
        private bool CreateDatabase(string dbName)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(dbModel.ConnectionString))
                {
                    // DB_ID returns NULL for an unknown name. ExecuteScalar then yields DBNull,
                    // whose ToString is "", so any non-empty text means the database already
                    // exists.
                    SqlCommand cmd = new SqlCommand("SELECT DB_ID(@DbName)", connection);
                    cmd.Parameters.AddWithValue("@DbName", dbName ?? string.Empty);
                    connection.Open();
                    if (cmd.ExecuteScalar().ToString() != "")
                    {
                        AppLogs.MessageLog(String.Format(Resources.Lang.БазаДанныхУжеСуществуетУкажитеДругоеИмя, dbName), ELogStatus.Warning, true);
                        return false;
                    }
                    // Wraps the name in brackets and doubles any ']' inside it. Example: a]b
                    // becomes [a]]b], so the name is used as an identifier in the CREATE and ALTER
                    // text.
                    string quotedName = "[" + (dbName ?? string.Empty).Replace("]", "]]") + "]";
                    // One batch switches to master, checks again that the database does not exist,
                    // creates it with the Cyrillic_General_CI_AS collation and turns AUTO_CLOSE
                    // off. The name is passed as a parameter to DB_ID and as quoted text in the
                    // DDL.
                    cmd = new SqlCommand("USE master " +
                             "IF DB_ID(@DbName) IS NULL " +
                             "CREATE DATABASE " + quotedName + " COLLATE Cyrillic_General_CI_AS " +
                             "ALTER DATABASE " + quotedName + " SET AUTO_CLOSE OFF", connection);
                    cmd.Parameters.AddWithValue("@DbName", dbName ?? string.Empty);
                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch (SqlException e)
            {
                // Only SqlException is caught here; any other exception reaches Create's caller.
                AppLogs.MessageLog(e, "", ELogStatus.Information, false, true);
                return false;
            }
        }
        /// <summary>
        /// Create tables.
        /// </summary>
        /// <returns>Были созданы таблицы.</returns>
        private bool CreateTables()
        {
            try
            {
                ItemChange items = null;
                // Reads the embedded CreateBase.json resource and deserializes it into one
                // ItemChange. Its TablesForCreated and Queries lists drive the loops below.
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("LormeVan.Database.Query.MSSQL.CreateBase.json"))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        items = Serializing_v2.ToDeSerializeJson<ItemChange>(reader.ReadToEnd());
                    }
                }
                // If deserialization yields null, nothing is executed and the new database stays
                // empty.
                if (items == null)
                {
                    return false;
                }

                using (SqlConnection connection = new SqlConnection(dbModel.ConnectionString))
                {
                    connection.Open();
                    // The table scripts, the filtered queries and all seed inserts share one
                    // transaction, committed only at the end. If any statement throws, the catch
                    // returns false before Commit. Closing the connection without a commit rolls
                    // the work back.
                    SqlTransaction sqlTransaction = connection.BeginTransaction();
                    SqlCommand command = connection.CreateCommand();
                    command.Transaction = sqlTransaction;

                    // Each table name is turned into the embedded CREATE_TABLE_{name}.sql script
                    // by GetQuery.
                    foreach (string item in items.TablesForCreated)
                    {
                        command.CommandText = GetQuery(item, ObjectType.CreateTable);
                        command.ExecuteNonQuery();
                    }
                    foreach (ItemQuery item in items.Queries)
                    {
                        // A null Language or Country applies to every installation. A set value
                        // must equal the current setting, or the query is skipped.
                        if (item.Language != null && item.Language != CurrentSettings_v2.Language)
                        {
                            continue;
                        }
                        if (item.Country != null && item.Country != CurrentSettings_v2.Country)
                        {
                            continue;
                        }
                        // A blank TableName means the inline Query text is run. Otherwise
                        // TableName names an embedded CREATE_PROCEDURE_{name}.sql script.
                        command.CommandText = (string.IsNullOrWhiteSpace(item.TableName) ? item.Query : GetQuery(item.TableName, ObjectType.CreateProcedure));
                        command.ExecuteNonQuery();
                    }
                    // Seed rows use localized display names from Resources.Lang. The Users row
                    // below refers to RoleID, GroupID, OrganizationID and ObjectID 1 as literal
                    // values, and the role, group, object and organization rows are added later in
                    // the same transaction.
                    command.CommandText = string.Format(@"INSERT INTO [dbo].[UsersGroups] ([Name], [ParentID]) VALUES (N'{0}', 0)", Resources.Lang.Users);
                    command.ExecuteNonQuery();
                    command.CommandText = "INSERT INTO [dbo].[Users] ([Code], [DisplayName], [PrintName], [Position], [Passport], [Address], [UniqueCode], [Phone], [Email], [CardNumber], [Note], [Password], [RoleID], [GroupID], [OrganizationID], [ObjectID], [Birthday], [Status]) VALUES ('1', N'" + Resources.Lang.СуперПользователь + "',  N'" + Resources.Lang.СуперПользователь + "', N'" + Resources.Lang.СуперПользователь + "', '', '', '', '', '', '<DEFAULT_CARD_NUMBER>',N'" + Resources.Lang.СуперПользователь + "', '<DEFAULT_PASSWORD_HASH>' , 1, 1, 1, 1, '1900-01-01', 1)";
                    command.ExecuteNonQuery();
                    // Default configuration keys are all tagged with Application.ProductName as
                    // AppName. Keys with UserID 0 are stored separately from keys with UserID '1'.
                    command.CommandText = string.Format("INSERT INTO [dbo].[Configuration] ([KeyName], [KeyValue], [UserID], [AppName]) VALUES ('DefaultClient', '1', 0, '{0}'), ('DialogQuestionPartner', 'True', '1', '{0}'), ('DialogQuestionGood', 'True', '1', '{0}'), ('DialogQuestionCreatePartner', 'False', '1', '{0}'), ('DialogQuestionCreateGood', 'False', '1', '{0}'), ('ChangePrice', 'True', '1', '{0}'), ('HideRealQuantity', 'False', '1', '{0}'), ('HideGoodPriceIn', 'False', '1', '{0}'), ('UserMaxDiscount', '100', '1', '{0}'), ('EnterWithPC', '', '1', '{0}'), ('ChangeGood', 'True', '1', '{0}'), ('NotClose', 'False', '1', '{0}'), ('MaxPayBonuse', '100', 0, '{0}'), ('PercentBonusGood', '1', 0, '{0}'), ('RoundBonuses', 'False', 0, '{0}'), ('MethodBonuses', '0', 0, '{0}'), ('BonusesService', '0', 0, '{0}'), ('BonusesServiceAPIKey', '', 0, '{0}'), ('BonusesServiceCompanyID', '', 0, '{0}'), ('SMSService', '0', 0, '{0}'), ('SMSServiceLogin', '', 0, '{0}'), ('SMSServicePassword', '', 0, '{0}'), ('EDOAccessSignNoPurchase', '0', 0, '{0}'), ('WorkMethod', '0', 0, '{0}')", Application.ProductName);
                    command.ExecuteNonQuery();
                    // Roles get explicit IDs 1 to 5 in the order shown, so those numbers carry
                    // meaning for RoleID values elsewhere, such as 1 in the Users insert above.
                    command.CommandText = string.Format(@"INSERT INTO [dbo].[RolesUsers] ([ID], [RoleName]) VALUES (1, N'{0}'), (2, N'{1}'), (3, N'{2}'), (4, N'{3}'), (5, N'{4}')",
                            Resources.Lang.Поддержка, Resources.Lang.Собственник, Resources.Lang.Администратор, Resources.Lang.Оператор, Resources.Lang.Консультант);
                    command.ExecuteNonQuery();
                    command.CommandText = string.Format(@"INSERT INTO [dbo].[ObjectsGroups] ([Name], [ParentID]) VALUES (N'" + Resources.Lang.Objects + "', 0)");
                    command.ExecuteNonQuery();
                    // The service object uses PriceGroupID 2. PricesGroups receives its two rows
                    // further down in the same transaction.
                    command.CommandText = string.Format("INSERT INTO [dbo].[Objects] ([Code], [DisplayName], [PrintName], [Address], [TaxNumber], [UniqueCode], [DocPrefix], [Note], [OrganizationID], [GroupID], [PriceGroupID], [Status]) VALUES ('1', N'" + Resources.Lang.СлужебныйОбъект + "',  N'" + Resources.Lang.СлужебныйОбъект + "', '', '', '', 'K01', N'" + Resources.Lang.ДанныеВЭтомОбъектеМожноИзменитьПоСвоемуУсмотрению + "', 1, 1, 2, 1)");
                    command.ExecuteNonQuery();
                    command.CommandText = string.Format(@"INSERT INTO [dbo].[OrganizationsGroups] ([Name], [ParentID]) VALUES (N'" + Resources.Lang.Организации + "', 0)");
                    command.ExecuteNonQuery();
                    command.CommandText = string.Format("INSERT INTO [dbo].[Organizations] ([Code], [DisplayName], [PrintName], [Address], [AddressBusiness], [IdentityNumber], [TaxNumber], [RegistrationNumber], [UniqueCode], [DirectorID], [AccountantID], [Phone], [Email], [BankName], [BankCode], [BankSWIFT], [BankAccount], [BankAccount2], [ClassifierCode], [PublicCode], [VatGroupID], [TaxSystemID], [Note], [GroupID], [Status]) VALUES (1, N'" + Resources.Lang.МояФирма + "', N'" + Resources.Lang.МояФирма + "', '', '', '', '', '', '', 1, 1, '', '', '', '', '', '', '', '', '', 0, 0, '', 1, 1)");
                    command.ExecuteNonQuery();
                    command.CommandText = string.Format(@"INSERT INTO [dbo].[PartnersGroups] ([Name], [ParentID]) VALUES (N'" + Resources.Lang.Partners + "', 0)");
                    command.ExecuteNonQuery();
                    command.CommandText = string.Format("INSERT INTO [dbo].[Partners]([Code], [DisplayName], [PrintName], [Address], [AddressBusiness], [IdentityNumber], [TaxNumber], [RegistrationNumber], [UniqueCode], [ResponsiblePerson], [Director], [Accountant], [Phone], [Email], [CardNumber], [BankName], [BankCode], [BankSWIFT], [BankAccount], [BankAccount2], [ClassifierCode], [PublicCode], [Discount], [TypeID], [PriceGroupID], [Note], [GroupID], [Birthday], [Blacklisted], [Status]) VALUES ('1', N'" + Resources.Lang.СлужебныйПартнёр + "', N'" + Resources.Lang.СлужебныйПартнёр + "', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', 0, 1, 2, '', 1, '1900-01-01', 0, 1)");
                    command.ExecuteNonQuery();
                    command.CommandText = string.Format(@"INSERT INTO [dbo].[PricesGroups]([Name], [Status]) VALUES (N'" + Resources.Lang.ПриходнаяЦена + "', 1), (N'" + Resources.Lang.РозничнаяЦена + "', 1)");
                    command.ExecuteNonQuery();
                    command.CommandText = string.Format(@"INSERT INTO [dbo].[GoodsGroups] ([Name], [ParentID]) VALUES (N'" + Resources.Lang.Goods + "', 0)");
                    command.ExecuteNonQuery();
                    command.CommandText = string.Format(@"INSERT INTO [dbo].[PaymentsTypes] ([Name]) VALUES (N'" + Resources.Lang.Наличными + "'), (N'" + Resources.Lang.ПоСчёту + "'), (N'" + Resources.Lang.Картой + "'), (N'" + Resources.Lang.Предоплатой + "'), (N'" + Resources.Lang.Бонусами + "'), (N'" + Resources.Lang.Сертификатом + "'), (N'" + Resources.Lang.Аванс + "'), (N'" + Resources.Lang.Кредит + "'), (N'" + Resources.Lang.ОплатаПоQR + "')");
                    command.ExecuteNonQuery();
                    // Property types get explicit IDs 1 to 27 and 99, so code elsewhere can refer
                    // to a property type by these numbers.
                    command.CommandText = string.Format("INSERT INTO [dbo].[PropertiesTypes] ([ID], [Name]) VALUES   (1, N'" + Resources.Lang.Цвет + "'), (2, N'" + Resources.Lang.Материал + "'), (3, N'" + Resources.Lang.Размер + "'), (4, N'" + Resources.Lang.Country + "'), (5, N'" + Resources.Lang.Возраст + "'), (6, N'" + Resources.Lang.Code + "'), (7, N'" + Resources.Lang.Градусы + "'), (8, N'" + Resources.Lang.Импортёр + "'), (9, N'" + Resources.Lang.Производитель + "'), (10, N'" + Resources.Lang.Тип + "'), (11, N'" + Resources.Lang.Объём + "'), (12, N'" + Resources.Lang.КодАП + "'), (13, N'" + Resources.Lang.ПризнакПредметаРасчета + "'), (14, N'" + Resources.Lang.НепечатаемыйТовар + "'), (15, N'" + Resources.Lang.СистемаНалогообложения + "'), (16, N'" + Resources.Lang.СрокГодностиДней + "'), (17, N'" + Resources.Lang.ЦветКнопкиТовара + "'), (18, N'" + Resources.Lang.ШрифтКнопкиТовара + "'), (19, N'" + Resources.Lang.ЦветШрифтаКнопкиТовара + "'), (20, N'" + Resources.Lang.ОрганизацияДляОтчётов + "'), (21, N'" + Resources.Lang.ПрикреплённыйФайл + "'), (22, N'GUID'), (23, N'" + Resources.Lang.ИдентификаторПартнёра + "'), (24, N'" + Resources.Lang.ПредоплаченныйТариф + "'), (25, N'" + Resources.Lang.РецептШаблон + "'), (26, N'" + Resources.Lang.ЗапросВозраста + "'), (27, N'" + Resources.Lang.СочетаниеКлавиш + "'), (99, N'" + Resources.Lang.Other + "')");
                    command.ExecuteNonQuery();
                    command.CommandText = string.Format("INSERT INTO [dbo].[GoodsMeasure] ([Code], [CodeWorld], [Name], [ShortName]) VALUES  (3,   'MMT', 'Миллиметр',       'мм'), (4,   'CMT', 'Сантиметр',       'см'), (5,   'DMT', 'Дециметр',        'дм'), (6,   'MTR', 'Метр',            'м'), (8,   'KMT', 'Километр',        'км'), (39,  'INH', 'Дюйм ',           'дюйм'), (112, 'LTR', 'Литр',            'л'), (116, 'ДКЛ', 'Декалитр',        'дал'), (161, 'MGM', 'Миллиграмм',      'мгм'), (163, 'GRM', 'Грамм',           'г'), (166, 'KGM', 'Килограмм',       'кг'), (168, 'TNE', 'Тонна',           'т'), (704, 'SET', 'Набор',           'набор'), (778, 'NMP', 'Упаковка',        'упак'), (796, 'PCE', 'Штука',           'шт'), (778, 'NMP', 'Упаковка',        'упак'), (812, 'ЯЩ',  'Ящик',            'ящ'), (868, 'БУТ', 'Бутылка',         'бут'), (0,   'ПОР', 'Порция',          'порция')");
                    command.ExecuteNonQuery();
                    // Operation types come from the embedded INSERT_INTO_OperationsTypes.sql
                    // script through the Other naming rule in GetQuery.
                    command.CommandText = GetQuery("INSERT_INTO_OperationsTypes", ObjectType.Other);
                    command.ExecuteNonQuery();
                    // Cash types carry explicit IDs and a Sign of -1 or 1 for each ID.
                    command.CommandText = string.Format("INSERT INTO [dbo].[CashTypes] ([ID], [Name], [Sign])  VALUES (1, N'" + Resources.Lang.Purchase + "', -1),(2, N'" + Resources.Lang.Sale + "', 1),(34, N'" + Resources.Lang.RefundClient + "', -1),(39, N'" + Resources.Lang.RefundSupplier + "', 1),(1001, N'" + Resources.Lang.Найм + "', -1),(1002, N'" + Resources.Lang.Зарплата + "', -1)");
                    command.ExecuteNonQuery();
                    command.CommandText = @"INSERT INTO [dbo].[TablesGroups] ([Name], [ParentID]) VALUES (N'" + Resources.Lang.Tables + "', 0)";
                    command.ExecuteNonQuery();
                    command.CommandText = "INSERT INTO [dbo].[EquipmentGroups] ([Name], [ParentID]) VALUES (N'" + Resources.Lang.Оборудование + "', 0)";
                    command.ExecuteNonQuery();
                    // Commit is the last statement, so true is returned only after every table,
                    // query and seed row has been applied.
                    sqlTransaction.Commit();

                    return true;
                }
            }
            catch (SqlException e)
            {
                AppLogs.MessageLog(e, "", ELogStatus.Information, false, true);
                return false;
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "", ELogStatus.Information, false, true);
                return false;
            }
        }
        /// <summary>
        /// Выполняет запрос.
        /// </summary>
        /// <param name="query">Команда.</param>
        /// <param name="name">Название.</param>
        /// <returns>Успешность метода.</returns>
        private bool ExecuteQuery(string query, string name)
        {
            // Runs raw SQL text on the shared GlobalCommon.ConnectDb with no time limit. The name
            // is used only in the success log and in error messages. Update(List) uses this
            // overload for non-bulk queries, and Update uses it for the EquipmentGroups batch.
            try
            {
                using (SqlCommand command = new SqlCommand(query, GlobalCommon.ConnectDb))
                {
                    // A CommandTimeout of 0 means the command waits as long as the server takes,
                    // which suits long schema scripts.
                    command.CommandTimeout = 0;
                    command.ExecuteNonQuery();
                }
                AppLogs.Info(Resources.Lang.УспешноеВыполнениеКомандыКБазеДанных, name);
                return true;
            }
            catch (SqlException e)
            {
                // The ERROR_DDL number gets its own replication message; every other SqlException
                // is logged with the object name.
                if (e.Number == ERROR_DDL)
                {
                    AppLogs.MessageLog(Resources.Lang.БазаНаходитсяВРепликацииОбновлениеСтруктурыБазыНаПодписчикеНеВозможно, ELogStatus.Warning, true);
                }
                else
                {
                    AppLogs.MessageLog(e, string.Format("Проверка на существование объекта {0} базы данных, завершилась не успешно. Рекомендуем обратиться к специалисту", name), ELogStatus.Warning, true, true);
                }
                return false;
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, string.Format("Проверка на существование объекта {0} базы данных, завершилась не успешно. Рекомендуем обратиться к специалисту", name), ELogStatus.Warning, true, true);
                return false;
            }
            finally
            {
                // The shared connection is closed after every call, success or failure.
                GlobalCommon.CloseConnectDb();
            }
        }
        /// <summary>
        /// Выполняет запрос.
        /// </summary>
        /// <param name="name">Название объекта.</param>
        /// <param name="typesObjects">Типы объектов базы данных.</param>
        /// <returns>Успешность метода.</returns>
        private bool ExecuteQuery(string name, ObjectType typesObjects)
        {
            // Works like the text overload, except that the SQL comes from an embedded resource
            // chosen by GetQuery from the name and object type.
            try
            {
                using (SqlCommand command = new SqlCommand(GetQuery(name, typesObjects), GlobalCommon.ConnectDb))
                {
                    command.CommandTimeout = 0;
                    command.ExecuteNonQuery();
                }
                AppLogs.Info(Resources.Lang.УспешноеВыполнениеКомандыКБазеДанных, name);
                return true;
            }
            catch (SqlException e)
            {
                if (e.Number == ERROR_DDL)
                {
                    AppLogs.MessageLog(Resources.Lang.БазаНаходитсяВРепликацииОбновлениеСтруктурыБазыНаПодписчикеНеВозможно, ELogStatus.Warning, true);
                }
                else
                {
                    AppLogs.MessageLog(e, string.Format("Проверка на существование объекта {0} базы данных, завершилась не успешно. Рекомендуем обратиться к специалисту", name), ELogStatus.Warning, true, true);
                }
                return false;
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, string.Format("Проверка на существование объекта {0} базы данных, завершилась не успешно. Рекомендуем обратиться к специалисту", name), ELogStatus.Warning, true, true);
                return false;
            }
            finally
            {
                GlobalCommon.CloseConnectDb();
            }
        }
        /// <summary>
        /// Получает строку запроса.
        /// </summary>
        /// <param name="name">Название объекта.</param>
        /// <param name="typesObjects">Типы объектов базы данных.</param>
        /// <returns>Строка запроса.</returns>
        private string GetQuery(string name, ObjectType typesObjects)
        {
            // Maps an object name and ObjectType to a manifest resource name. Example: ("Users",
            // CreateTable) becomes LormeVan.Database.Query.MSSQL.CREATE_TABLE_Users.sql.
            // AddColumn, CreateStatistics and InsertData ignore the name and always load one fixed
            // script, and Other uses the name directly as the file stem. An enum value not listed
            // leaves the name unchanged as the resource name.
            switch (typesObjects)
            {
                case ObjectType.CreateTable:
                    name = string.Format("LormeVan.Database.Query.MSSQL.CREATE_TABLE_{0}.sql", name);
                    break;
                case ObjectType.AddColumn:
                    name = @"LormeVan.Database.Query.ALTER_TABLE_ADD_COLUMN.sql";
                    break;
                case ObjectType.CreateStatistics:
                    name = @"LormeVan.Database.Query.CREATE_STATISTICS.sql";
                    break;
                case ObjectType.CreateProcedure:
                // AlterProcedure loads the same file as CreateProcedure; the text is rewritten to
                // ALTER after reading.
                case ObjectType.AlterProcedure:
                    name = string.Format("LormeVan.Database.Query.CREATE_PROCEDURE_{0}.sql", name);
                    break;
                case ObjectType.InsertData:
                    name = string.Format("LormeVan.Database.Query.INSERT_DATA.sql");
                    break;
                case ObjectType.Other:
                    name = string.Format("LormeVan.Database.Query.{0}.sql", name);
                    break;
            }
            // If no resource has the resolved name, GetManifestResourceStream returns null and the
            // StreamReader constructor throws. The ExecuteQuery overload and CreateTables catch
            // that as a general Exception.
            string query = string.Empty;
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    query = reader.ReadToEnd();
                }
            }
            //Меняет CREATE на ALTER
            if (typesObjects == ObjectType.AlterProcedure)
            {
                // Only the exact text "CREATE PROCEDURE" is replaced; other spellings or casings
                // in a script stay as they are.
                query = query.Replace("CREATE PROCEDURE", "ALTER PROCEDURE");
            }
            return query;
        }
        /// <summary>
        /// Метод "Массованная вставка".
        /// </summary>
        /// <param name="query">Команда.</param>
        /// <param name="tableName">Название таблицы.</param>
        /// <returns>Успешность метода.</returns>
        private bool BulkInsert(string query, string tableName)
        {
            // Copies rows with SqlBulkCopy. The query is read over the shared connection into a
            // DataTable named after the destination table, then written to dbo.tableName through a
            // new connection built from CurrentSettings_v2.ConnectionString.
            // SqlBulkCopyOptions.FireTriggers makes the target table's insert triggers run.
            try
            {
                DataTable table = new DataTable(tableName);
                using (SqlDataAdapter adapter = new SqlDataAdapter(query, GlobalCommon.ConnectDb))
                {
                    adapter.SelectCommand.CommandTimeout = 0;
                    adapter.Fill(table);
                }
                // A query with no rows counts as success and nothing is written.
                if (table == null || table.Rows.Count == 0)
                {
                    return true;
                }
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(CurrentSettings_v2.ConnectionString, SqlBulkCopyOptions.FireTriggers))
                {
                    // The destination is always in the dbo schema, named by the tableName
                    // argument.
                    bulkCopy.DestinationTableName = "dbo." + table.TableName;
                    bulkCopy.BulkCopyTimeout = 0;
                    // Columns are mapped by identical name, so the query's column names or aliases
                    // must match the destination columns. Update's GoodsPrices query aliases ID AS
                    // AttributeID for this reason.
                    foreach (DataColumn collumn in table.Columns)
                    {
                        bulkCopy.ColumnMappings.Add(collumn.ColumnName, collumn.ColumnName);
                    }
                    bulkCopy.WriteToServer(table);
                }
                return true;
            }
            catch (SqlException e)
            {
                AppLogs.MessageLog(e, "", ELogStatus.Information, false, true);
                return false;
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "", ELogStatus.Information, false, true);
                return false;
            }
            finally
            {
                GlobalCommon.CloseConnectDb();
            }

        }
        /// <summary>
        /// Обновляет структуру базы данных.
        /// </summary>
        public bool Update()
        {
            // Does nothing when the stored version is 230331 or higher. CurrentVersionDB must
            // already have been set by GetVersionDatabase. Each later step runs only if every
            // earlier step succeeded, and ExecuteQuery logs the step that failed.
            if (DatabaseManager.CurrentVersionDB >= 230331)
            {
                return true;
            }
            //Таблицы.
            foreach (var item in DatabaseManager.Tables)
            {
                if (ExecuteQuery(item, ObjectType.CreateTable) == false)
                {
                    return true;
                }
            }
            //Обновление колонок.
            if (ExecuteQuery(@"ALTER_VIEW_Store_DisabledQuantity", ObjectType.Other) == false)
            {
                return true;
            }
            // AddColumn and CreateStatistics ignore the name, so "[Column]" and "[Statistics]"
            // appear only in log messages.
            if (ExecuteQuery(@"[Column]", ObjectType.AddColumn) == false)
            {
                return true;
            }
            if (ExecuteQuery(@"ALTER_VIEW_Store_EnabledQuantity", ObjectType.Other) == false)
            {
                return true;
            }
            //Статистики.
            if (ExecuteQuery(@"[Statistics]", ObjectType.CreateStatistics) == false)
            {
                return true;
            }
            //Процедуры.
            foreach (string procedure in new string[] { "sp_GetQuantity", "sp_GetQuantityOnDate" })
            {
                if (CheckObject(procedure) == false)
                {
                    if (this.ExecuteQuery(procedure, ObjectType.CreateProcedure) == false)
                    {
                        return true;
                    }
                }
            }
            //Обновление процедур.
            if (CheckObject("sp_AddNewUser") == true && DatabaseManager.CurrentVersionDB <= 210119)
            {
                if (ExecuteQuery("sp_AddNewUser", ObjectType.AlterProcedure) == false)
                {
                    return true;
                }
            }
            if (CheckObject("sp_GetUsers") == true && DatabaseManager.CurrentVersionDB <= 210119)
            {
                if (ExecuteQuery("sp_GetUsers", ObjectType.AlterProcedure) == false)
                {
                    return true;
                }
            }
            if (CheckObject("sp_SetUsers") == true && DatabaseManager.CurrentVersionDB <= 210119)
            {
                if (ExecuteQuery("sp_SetUsers", ObjectType.AlterProcedure) == false)
                {
                    return true;
                }
            }
            //Обновление информации.
            if (ExecuteQuery(@"[UPDATE INFORMATION]", ObjectType.InsertData) == false)
            {
                return true;
            }
            //Особое обновление данных.
            string query = "SET TRANSACTION ISOLATION LEVEL SERIALIZABLE BEGIN TRANSACTION SELECT ID FROM [EquipmentGroups] WHERE ID = 1 IF @@ROWCOUNT = 0 BEGIN INSERT INTO [dbo].[EquipmentGroups] ([Name], [ParentID]) VALUES (N'" + Resources.Lang.Оборудование + "', 0) END COMMIT TRANSACTION";
            if (ExecuteQuery(query, "EquipmentGroups") == false)
            {
                return true;
            }
            //Дозаполнение базы данных для тех у кого были атрибуты без цен.
            string selectCommand = "SELECT [GoodID], [ID] AS [AttributeID], [Price], 2 AS [PriceGroupID] FROM [GoodsAttributes] WHERE [ID] NOT IN (SELECT [AttributeID] FROM [GoodsPrices] WHERE PriceGroupID = 2)";
            this.BulkInsert(selectCommand, "GoodsPrices");

            return true;
        }
        /// <summary>
        /// Получить версию БД.
        /// </summary>
        /// <returns>Успешность метода.</returns>
        public bool GetVersionDatabase()
        {
            // Reads SupportVersionDB from Configuration into DatabaseManager.CurrentVersionDB.
            // Example: a stored "230331" sets CurrentVersionDB to 230331, which makes Update
            // return at once.
            try
            {
                using (SqlCommand cmd = new SqlCommand("SELECT [KeyValue] FROM [Configuration] WHERE [KeyName] = 'SupportVersionDB'", GlobalCommon.ConnectDb))
                {
                    object o = cmd.ExecuteScalar();
                    // ExecuteScalar returns null when no row matches. In that case the key is
                    // created with 261201 and CurrentVersionDB is set to the same number.
                    if (o == null)
                    {
                        cmd.CommandText = "INSERT INTO [dbo].[Configuration] ([KeyName], [KeyValue], [UserID], [AppName]) VALUES (@KeyName, @KeyValue, @UserID, @AppName)";
                        cmd.Parameters.AddWithValue("@KeyName", "SupportVersionDB");
                        // The same command object is reused: its text is replaced and parameters
                        // are added for the insert.
                        cmd.Parameters.AddWithValue("@KeyValue", 261201);
                        cmd.Parameters.AddWithValue("@UserID", 0);
                        // The insert stores the literal AppName "LormeVan" and UserID 0.
                        cmd.Parameters.AddWithValue("@AppName", "LormeVan");
                        cmd.ExecuteNonQuery();
                        AppLogs.MessageLog(string.Format(Resources.Lang.УспешноДобавленаЗаписьОНомереВерсииБазыДанных, 261201), ELogStatus.Information, false);
                        DatabaseManager.CurrentVersionDB = 261201;
                        return true;
                    }
                    // An existing value goes through ConvertString.ToInt before it becomes the
                    // current version.
                    DatabaseManager.CurrentVersionDB = ConvertString.ToInt(o);
                    return true;
                }
            }
            catch (Exception e)
            {

                AppLogs.MessageLog(e, Resources.Lang.ПроверкаНаВерсиюБазыДанныхЗавершиласьНеУспешноРекомендуемОбратитьсяКСпециалисту, ELogStatus.Critical, true, true);
                return false;
            }
            finally
            {
                GlobalCommon.CloseConnectDb();
            }
        }
        /// <summary>
        /// Обновление версии БД.
        /// </summary>
        /// <returns>Успешность метода.</returns>
        public bool UpdateVersionDb()
        {
            try
            {
                // Sets SupportVersionDB to 261201. If the key row does not exist, the UPDATE
                // changes nothing and the method still returns true; GetVersionDatabase is the
                // method that creates the row.
                using (SqlCommand cmd = new SqlCommand("UPDATE [Configuration] SET [KeyValue] = @KeyValue WHERE [KeyName] = 'SupportVersionDB'", GlobalCommon.ConnectDb))
                {
                    cmd.Parameters.AddWithValue("@KeyValue", 261201);
                    cmd.ExecuteNonQuery();
                }
                // The log entry returned by AppLogs.MessageLog is also passed to
                // ApplicationLog.Add.
                ApplicationLog.Add(AppLogs.MessageLog(string.Format("Успешно обновлена запись о номере версии [{0}] базы данных.", 261201), ELogStatus.Information, false));
                return true;
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Обновление номера версии базы данных завершилось не успешно. Рекомендуем обратиться к специалисту", ELogStatus.Critical, true, true);
                return false;
            }
            finally
            {
                GlobalCommon.CloseConnectDb();
            }
        }
        /// <summary>
        /// Get last sync.
        /// </summary>
        /// <param name="dateTime">Date.</param>
        /// <param name="status">Status.</param>
        /// <returns>Completion status.</returns>
        public bool GetLastSync(out DateTime dateTime, out int status)
        {
            // These defaults (now and status 2) are what callers see when false is returned.
            dateTime = DateTime.Now;
            status = 2;
            try
            {
                // Reads the merge subscription rows whose subscriber_type is 2. If several rows
                // match, the last one read sets both outputs.
                string query =
                    @"SELECT [last_sync_date], [last_sync_status] FROM [sysmergesubscriptions] WHERE [subscriber_type] = 2";
                using (SqlCommand command = new SqlCommand(query, GlobalCommon.ConnectDb))
                {
                    SqlDataReader dr = command.ExecuteReader();
                    if (dr.HasRows == false)
                    {
                        // No matching rows returns false with the default values left in place.
                        return false;
                    }
                    while (dr.Read())
                    {
                        // A NULL sync date makes GetDateTime throw, which the catch turns into
                        // false.
                        dateTime = dr.GetDateTime(0);
                        status = dr.GetInt32(1);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [ProviderMSSQL.GetLastSync]", ELogStatus.Information, false, true);
                return false;
            }
            finally
            {
                GlobalCommon.CloseConnectDb();
            }
        }
        /// <summary>
        /// Last backup.
        /// </summary>
        /// <param name="dateTime">Date.</param>
        /// <returns>Success.</returns>
        public bool GetLastBackup(out DateTime dateTime)
        {
            dateTime = DateTime.Now;
            try
            {
                // Finds the most recent full backup (type 'D') of the current database in msdb's
                // backup history.
                string query = "SELECT MAX([backup_finish_date]) FROM [msdb].[dbo].[backupset] " +
                    "WHERE [database_name] = @Database AND [type] = 'D'";
                using (SqlCommand сmd = new SqlCommand(query, GlobalCommon.ConnectDb))
                {
                    сmd.Parameters.AddWithValue("@Database", CurrentSettings_v2.DatabaseName);
                    // MAX over no rows still returns one NULL value, which arrives as DBNull
                    // rather than null. This check therefore passes, the empty text fails
                    // TryParse, and the method returns false.
                    if (сmd.ExecuteScalar() == null)
                    {
                        return false;
                    }
                    // TryParse reads the text with the current culture. On failure dateTime is
                    // DateTime.MinValue, not the earlier default of now.
                    return DateTime.TryParse(сmd.ExecuteScalar().ToString(), out dateTime);
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [ProviderMSSQL.GetLastBackup]", ELogStatus.Information, false, true);
                return false;
            }
            finally
            {
                GlobalCommon.CloseConnectDb();
            }
        }
        /// <summary>
        /// Get average indexes.
        /// </summary>
        /// <param name="averageIndexes">Average indexes.</param>
        public void GetAverageIndexes(out decimal averageIndexes)
        {
            averageIndexes = 0.0m;
            try
            {
                // Averages fragmentation over every non-heap index in the current database that
                // has fragmentation above 0.
                string query =
                    @"SELECT AVG(indexstats.avg_fragmentation_in_percent) " +
                    "FROM sys.dm_db_index_physical_stats(DB_ID(), NULL, NULL, NULL, NULL) indexstats " +
                    "INNER JOIN sys.indexes ind ON ind.object_id = indexstats.object_id AND ind.index_id = indexstats.index_id " +
                    "WHERE indexstats.avg_fragmentation_in_percent > 0 AND indexstats.index_type_desc <> 'HEAP'";
                using (SqlCommand сmd = new SqlCommand(query, GlobalCommon.ConnectDb))
                {
                    // Scanning index statistics can take a long time on large databases, so the
                    // timeout is removed.
                    сmd.CommandTimeout = 0;
                    // When no index qualifies, AVG returns NULL, and the empty text goes to
                    // ConvertString.ToDecimal. Any exception leaves averageIndexes at 0.
                    averageIndexes = ConvertString.ToDecimal(сmd.ExecuteScalar().ToString());
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [ProviderMSSQL.GetAverageIndexes]",
                    ELogStatus.Information, false, true);
            }
            finally
            {
                GlobalCommon.CloseConnectDb();
            }
        }
        /// <summary>
        /// Rebuild indexes.
        /// </summary>
        public void RebuildIndexes()
        {
            try
            {
                // Lists fragmented non-heap indexes on a dedicated connection, ordered by
                // fragmentation with the highest first. Each row is then handled on the same
                // connection.
                DataTable dtTemp = new DataTable();
                using (SqlConnection connection = new SqlConnection(CurrentSettings_v2.ConnectionString))
                {
                    connection.Open();
                    string query =
                       @"SELECT OBJECT_SCHEMA_NAME(ind.OBJECT_ID) AS TableSchema, OBJECT_NAME(ind.OBJECT_ID) AS TableName, ind.name AS IndexName, indexstats.index_type_desc AS IndexType, indexstats.avg_fragmentation_in_percent AS TableIndex " +
                       "FROM sys.dm_db_index_physical_stats(DB_ID(), NULL, NULL, NULL, NULL) indexstats " +
                       "INNER JOIN sys.indexes ind ON ind.object_id = indexstats.object_id AND ind.index_id = indexstats.index_id " +
                       "WHERE indexstats.avg_fragmentation_in_percent > 0 AND indexstats.index_type_desc <> 'HEAP' ORDER BY 5 DESC;";
                    SqlDataAdapter adapter = new SqlDataAdapter(query, connection);
                    adapter.Fill(dtTemp);
                    // Nothing is fragmented, so no maintenance commands are sent.
                    if (dtTemp.Rows.Count == 0)
                    {
                        return;
                    }
                    foreach (DataRow dr in dtTemp.Rows)
                    {
                        decimal tableIndex = ConvertString.ToDecimal(dr[@"TableIndex"].ToString());
                        string tableName = dr[@"TableName"].ToString();
                        string tableSchema = dr[@"TableSchema"].ToString();
                        // A fragmentation of 30 or less uses REORGANIZE and anything above uses
                        // REBUILD, applied to ALL indexes of that table. Example: 12.5 gives
                        // REORGANIZE and 45 gives REBUILD.
                        string queryRebilding = tableIndex <= 30 ? @"ALTER INDEX ALL ON " + tableSchema + "." + tableName + " REORGANIZE" : @"ALTER INDEX ALL ON " + tableSchema + "." + tableName + " REBUILD";
                        // Each maintenance command may run for up to 300 seconds. An exception
                        // ends the whole loop through the catch below.
                        new SqlCommand(queryRebilding, connection) { CommandTimeout = 300 }.ExecuteNonQuery();
                        AppLogs.MessageLog(string.Format(@"Выполнено перестроение/реорганизация индексов для таблицы: {0} с фрагментацией {1:F3}", tableName, tableIndex), ELogStatus.Information, false);
                        // Statistics are refreshed with a full scan after each index step, also
                        // limited to 300 seconds.
                        new SqlCommand(@"UPDATE STATISTICS " + tableSchema + "." + tableName + " WITH FULLSCAN", connection) { CommandTimeout = 300 }.ExecuteNonQuery();
                        AppLogs.MessageLog(@"Выполнено обновление статистики для таблицы: " + tableName, ELogStatus.Information, false);
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [ProviderMSSQL.RebuildIndexes]", ELogStatus.Information, false, true);
            }
        }
        /// <summary>
        /// MS SQL backup.
        /// </summary>
        /// <returns>True - success.</returns>
        public bool Backup()
        {
            try
            {
                //Name file.
                string fileName = string.Format(@"{0}_{1:yyyyMMdd_HHmmss}.bak", CurrentSettings_v2.DatabaseName, DateTime.Now);
                string nameBackup = CurrentSettings_v2.DatabaseName + "-Полная База данных Резервное копирование";
                using (SqlConnection connection = new SqlConnection(CurrentSettings_v2.ConnectionString))
                {
                    connection.Open();
                    // NOINIT appends to an existing media set instead of overwriting it, STATS =
                    // 10 reports progress every 10 percent, and a timeout of 0 lets large backups
                    // finish. The database, file and backup name are all passed as parameters.
                    SqlCommand command = new SqlCommand(@"BACKUP DATABASE @Database TO DISK = @FileName WITH NOFORMAT, NOINIT, NAME = @NameBackup, SKIP, NOREWIND, NOUNLOAD,  STATS = 10", connection) { CommandTimeout = 0 };
                    command.Parameters.AddWithValue("@Database", CurrentSettings_v2.DatabaseName);
                    command.Parameters.AddWithValue("@FileName", fileName);
                    command.Parameters.AddWithValue("@NameBackup", nameBackup);
                    command.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [ProviderMSSQL.Backup]", ELogStatus.Information, false, true);
                // Two entries are written: the exception at information level and a visible
                // warning that tells the user to check the log.
                AppLogs.MessageLog(@"Не удалось выполнить резервное копирование базы данных, смотрите подробности в журнале событий (логе).", ELogStatus.Warning, true);
                return false;
            }
        }
        /// <summary>
        /// MS SQL backup services.
        /// </summary>
        /// <param name="connectionString">Connection string.</param>
        /// <returns>True - success.</returns>
        public bool BackupServices(string connectionString = "")
        {
            try
            {
                // An empty or whitespace argument falls back to the current application connection
                // string.
                connectionString = string.IsNullOrWhiteSpace(connectionString) ? CurrentSettings_v2.ConnectionString : connectionString;
                // Backs up master, model and msdb one after another on one connection; the first
                // failure stops the loop and returns false.
                string[] databases = { @"master", @"model", @"msdb" };
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    foreach (string database in databases)
                    {
                        //Name file.
                        string fileName = string.Format(@"{0}_{1:yyyyMMdd_HHmmss}.bak", database, DateTime.Now);
                        string nameBackup = database + "-Полная База данных Резервное копирование";
                        // The names come from the fixed array above, and each file gets its own
                        // timestamp in the same pattern as Backup.
                        new SqlCommand(@"BACKUP DATABASE [" + database + @"] TO DISK = N'" + fileName + @"' WITH NOFORMAT, NOINIT, NAME = N'" + nameBackup + @"', SKIP, NOREWIND, NOUNLOAD, STATS = 10", connection).ExecuteScalar();
                        AppLogs.MessageLog(nameBackup, ELogStatus.Information, false);
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [ProviderMSSQL.BackupServices]", ELogStatus.Information, false, true);
                AppLogs.MessageLog(@"Не удалось выполнить резервное копирование системных баз данных, смотрите подробности в журнале событий (логе).", ELogStatus.Warning, true);
                return false;
            }
        }
        /// <summary>
        /// Обрабатывает запрос.
        /// </summary>
        /// <param name="items">Коллекция изменений.</param>
        /// <returns>Внесёны все необходимые изменения/обновления.</returns>
        public bool Update(List<ItemChange> items)
        {
            // An empty list means there is nothing to apply, so the result is true. A null list
            // makes Any throw.
            if (items.Any() == false)
            {
                return true;
            }
            // Each ItemChange first creates its tables, then runs its queries. The first failing
            // step returns false and leaves later steps and items unapplied.
            foreach (ItemChange item in items)
            {
                //Обновит таблицы для перехода на новую версию БД.
                if (item.TablesForCreated != null)
                {
                    if (item.TablesForCreated.Any() == true)
                    {
                        foreach (string table in item.TablesForCreated)
                        {
                            if (this.ExecuteQuery(table, ObjectType.CreateTable) == false)
                            {
                                return false;
                            }
                        }
                    }
                }
                //Обновит запросы для перехода на новую версию БД.
                if (item.Queries != null)
                {
                    if (item.Queries.Any() == true)
                    {
                        foreach (ItemQuery query in item.Queries)
                        {
                            // Bulk queries use Query as the source SELECT and TableName as the dbo
                            // destination. Success is logged here because BulkInsert does not log
                            // it.
                            if (query.IsBulk == true)
                            {
                                if (this.BulkInsert(query.Query, query.TableName) == false)
                                {
                                    return false;
                                }
                                AppLogs.Info(Resources.Lang.УспешноеВыполнениеКомандыКБазеДанных, query.Name);
                            }
                            else
                            {
                                // Non-bulk queries run as raw text, and ExecuteQuery logs success
                                // or failure under query.Name.
                                if (this.ExecuteQuery(query.Query, query.Name) == false)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Проверяет объект на его существование в базе данных.
        /// </summary>
        /// <param name="tableName">Имя таблицы/столбца.</param>
        /// <param name="objectName">Имя объекта.</param>
        /// <returns>Объект существует в базе.</returns>
        public bool CheckObject(string tableName, string objectName = "")
        {
            // Has three modes. With no objectName it tests OBJECT_ID(tableName). With an
            // objectName containing "STAT_" it counts sysindexes entries of that name and ignores
            // tableName. Otherwise it counts a column named objectName in table tableName, for
            // example CheckObject("Goods", "Price").
            try
            {
                using (SqlConnection connection = new SqlConnection(CurrentSettings_v2.ConnectionString))
                {
                    connection.Open();
                    SqlCommand cmd = connection.CreateCommand();
                    // Only an exact empty string picks the object check. A null objectName reaches
                    // Contains and throws, which the catch turns into false.
                    if (objectName == string.Empty)
                    {
                        cmd.CommandText = "SELECT ISNULL(OBJECT_ID(@TableName), 0)";
                    }
                    else
                    {
                        if (objectName.Contains("STAT_") == true)
                        {
                            cmd.CommandText = "SELECT COUNT(name) FROM sysindexes WHERE name = @ObjectName";
                        }
                        else
                        {
                            cmd.CommandText = "SELECT COUNT(column_name) FROM INFORMATION_SCHEMA.columns WHERE table_name = @TableName and column_name = @ObjectName";
                        }
                    }
                    // Both parameters are always added, even when the chosen query uses only one
                    // of them.
                    cmd.Parameters.AddWithValue("@TableName", tableName ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ObjectName", objectName);
                    // Every branch returns an int: OBJECT_ID wrapped in ISNULL gives 0 when
                    // missing, and COUNT gives 0 when nothing matches, so any non-zero value means
                    // the object exists.
                    return (int)cmd.ExecuteScalar() != 0 ? true : false;
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "", ELogStatus.Information, false, true);
                return false;
            }
        }
        /// <summary>
        /// Проверяет базу является ли наша.
        /// </summary>
        /// <returns>Наша база данных.</returns>
        public bool CheckOurDatabase()
        {
            // The database counts as one of ours only if all three tables, GoodsBarcodes,
            // GoodsImages and Organizations, exist; the first missing one returns false.
            if (this.CheckObject("GoodsBarcodes") == false)
            {
                return false;
            }
            if (this.CheckObject("GoodsImages") == false)
            {
                return false;
            }
            if (this.CheckObject("Organizations") == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Включена ли репликация на сервере.
        /// </summary>
        public void CheckReplication()
        {
            // The presence of the sysmergearticles merge-replication table sets the global
            // replication flag that CheckLastSyncReplication reads.
            CurrentSettings_v2.IsReplication = this.CheckObject("sysmergearticles");
        }
        /// <summary>
        /// Время ожидания выключения подписчика.
        /// </summary>
        public int GetRetentionReplication()
        {
            string query = "SELECT TOP 1 [retention] FROM [sysmergepublications]";
            try
            {
                using (SqlCommand command = new SqlCommand(query, GlobalCommon.ConnectDb))
                {
                    // With no publication row, ExecuteScalar returns null and
                    // Convert.ToInt32(null) gives 0, which makes CheckLastSyncReplication skip its
                    // date check.
                    return Convert.ToInt32(command.ExecuteScalar());
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [ProviderMSSQL.GetRetentionReplication]", ELogStatus.Information, false, true);
                // Any failure falls back to a retention of 14.
                return 14;
            }
            finally
            {
                GlobalCommon.CloseConnectDb();
            }
        }
        /// <summary>
        /// Время последней синхронизации подписчика.
        /// </summary>
        public void CheckLastSyncReplication()
        {
            // Does nothing unless CheckReplication has already set IsReplication.
            if (CurrentSettings_v2.IsReplication == false)
            {
                return;
            }
            // The retention is stored in the global settings before the comparison, so other code
            // can read it.
            CurrentSettings_v2.ReplicationRetentionDays = this.GetRetentionReplication();
            int retentionReplication = CurrentSettings_v2.ReplicationRetentionDays;
            DateTime dateTime;
            int status;
            if (retentionReplication > 0 && GetLastSync(out dateTime, out status) == true)
            {
                // TimeSpan.Days counts whole days only, so 2 days and 23 hours counts as 2.
                int currentReplicationRetentionDays = DateTime.Now.Subtract(dateTime).Days;
                // Days left before the retention limit, never below 0. Example: retention 14 and
                // 12 days since the last sync give 2.
                int totalReplication = retentionReplication - currentReplicationRetentionDays < 0 ? 0 : retentionReplication - currentReplicationRetentionDays;
                // Once the days since the last sync reach the retention period, the stronger
                // warning is shown with the sync date.
                if (currentReplicationRetentionDays >= retentionReplication)
                {
                    AppLogs.MessageLog(string.Format(Resources.Lang.ВниманиеСинхронизацииСТекущимПодписчикомНеБылоПродолжительноеВремяПожалуйстаОбратитесьКСпециалисту, dateTime), ELogStatus.Warning, true);
                    return;
                }
                // Together these tests warn when the sync age is within three days of the limit.
                // Example: retention 14 and 12 days gives 12 + 3 >= 14, so the warning says 2 days
                // remain. At 10 days no message is shown.
                if ((currentReplicationRetentionDays + 3 >= retentionReplication) ||
                    currentReplicationRetentionDays + 2 >= retentionReplication ||
                    currentReplicationRetentionDays + 1 >= retentionReplication)
                {
                    AppLogs.MessageLog(string.Format("Внимание синхронизация с текущим подписчиком была последний раз [{0}({1})].\n" +
                    "Если синхронизации не будет ещё дольше  [{2}] дней, произойдёт отключение от публикации. Пожалуйста обратитесь к специалисту.", dateTime, status, totalReplication), ELogStatus.Warning, true);
                    return;
                }
            }
        }
        /// <summary>
        /// Берёт все таблицы которые есть в проверке и проверяет на вхождение в репликацию.
        /// </summary>
        /// <returns>Нужные таблицы отмечены к репликации.</returns>
        public bool CheckIncludeTablesReplication()
        {
            // Collects every table from DatabaseManager.Tables that is missing from the merge
            // articles, one name per line, so a single warning can list all of them.
            string missedTable = string.Empty;
            foreach (var table in DatabaseManager.Tables)
            {
                if (this.IsIncludeTableReplication(table) == false)
                {
                    missedTable += table + "\n";
                }
            }
            if (string.IsNullOrWhiteSpace(missedTable))
            {
                return true;
            }
            AppLogs.MessageLog(string.Format(Resources.Lang.НеОтмеченыСледующиеТаблицыВРепликации0ДальнейшаяКорректнаяРаботаНеГарантируетсяОратитесьКСпециалисту, missedTable), ELogStatus.Warning, true);
            return false;
        }
        /// <summary>
        /// Проверяет определённую таблицу на вхождение в репликацию.
        /// </summary>
        /// <param name="tableName">Имя таблицы.</param>
        /// <returns>Таблица есть.</returns>
        private bool IsIncludeTableReplication(string tableName)
        {
            try
            {
                // Counts sysmergearticles rows with this exact name; any query error is logged and
                // counts the table as not included.
                string query = "SELECT COUNT(*) FROM [sysmergearticles] WHERE [name] = @TableName";
                using (SqlCommand command = new SqlCommand(query, GlobalCommon.ConnectDb))
                {
                    command.Parameters.AddWithValue("@TableName", tableName);
                    return Convert.ToInt32(command.ExecuteScalar()) > 0;
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [ProviderMSSQL.IsIncludeTableReplication]", ELogStatus.Information, false, true);
                return false;
            }
            finally
            {
                GlobalCommon.CloseConnectDb();
            }
        }
        /// <summary>
        /// Checking the health.
        /// </summary>
        /// <param name="dtTemp">Options.</param>
        /// <returns>Healthy.</returns>
        public bool CheckHealth(out DataTable dtTemp)
        {
            // The output table is named Result and is assigned before the try, so callers always
            // receive an object, empty after a failure.
            dtTemp = new DataTable(@"Result");
            try
            {
                using (SqlConnection connection = new SqlConnection(CurrentSettings_v2.ConnectionString))
                {
                    connection.Open();
                    // DBCC CHECKDB WITH TABLERESULTS returns its findings as rows. True means the
                    // check ran and its rows were loaded, so callers must read dtTemp to judge
                    // health.
                    SqlDataAdapter adapter = new SqlDataAdapter("DBCC CHECKDB WITH TABLERESULTS", connection);
                    adapter.Fill(dtTemp);
                }
                return true;
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [ProviderMSSQL.CheckHealth]", ELogStatus.Information, false, true);
                return false;
            }
        }
    }
}
