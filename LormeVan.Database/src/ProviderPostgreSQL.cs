/*
 * Implements IDatabaseManager for PostgreSQL through Npgsql. Each method that talks to the server
 * opens its own connection from dbModel.ConnectionString, disposes it before returning, catches
 * errors, logs them through AppLogs and reports failure as false. Creating a database is a chain:
 * CreateDatabase runs against the database the model currently points to, then the model is
 * repointed to the new name, then CreateTables reads an embedded JSON manifest and embedded SQL
 * scripts and runs them, followed by seed inserts, inside one transaction.
 * Update(List<ItemChange>) applies later schema changes through the two ExecuteQuery overloads,
 * and GetVersionDatabase and UpdateVersionDb keep the SupportVersionDB row in the configuration
 * table. The replication, health, backup and size members return fixed values without querying the
 * server.
 */
using LormeVan.Resources;
using LormeVan.BusinesLogic;
using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Linq;
using System.Data;
using Npgsql;

namespace LormeVan.Database
{
    /// <summary>
    /// Методы работы с PostgreSQL
    /// </summary>
    public class ProviderPostgreSQL : IDatabaseManager
    {
        /// <summary>
        /// Holds the connection settings. Every method reads ConnectionString from it, and Create
        /// changes its DatabaseName and rebuilds the string, so later calls target the new
        /// database.
        /// </summary>
        private readonly DatabaseManagerModel dbModel;
        /// <summary>
        /// PostgreSQL SQLSTATE for a rejected password. It is compared with
        /// PostgresException.SqlState to tell a login failure apart from other server errors.
        /// </summary>
        private const string ERROR_LOGIN_PASSWORD = "28P01";

        /// <summary>
        /// Настройка соединения и подключение (Consturct)
        /// </summary>
        /// <param name="dbModel"></param>
        public ProviderPostgreSQL(DatabaseManagerModel dbModel)
        {
            this.dbModel = dbModel;
            // The connection string is built once here. Any later change to dbModel properties
            // needs another PreparingConnectionString call before it takes effect, as Create does.
            this.dbModel.PreparingConnectionString();
        }

        /// <summary>
        /// Проверка работы и подключения к PostgreSQL
        /// </summary>
        /// <returns></returns>
        public bool Test()
        {
            try
            {
                // Result comes from GetVersion: true when a connection opens and SELECT version()
                // runs, false otherwise. The version text is discarded.
                return GetVersion(out _);
            }
            catch (NpgsqlException sqlException)
            {
                if ((sqlException as PostgresException)?.SqlState == ERROR_LOGIN_PASSWORD)
                {
                    AppLogs.Warning("Не удаётся установить соединение с PostgreSQL. Указан неверный логин или пароль.");
                }

                return false;
            }
        }

        /// <summary>
        /// Устаревший. Используйте метод Test()
        /// </summary>
        /// <returns></returns>
        public bool TestSpecial()
        {
            try
            {
                // Same behaviour as Test: the outcome of GetVersion, with the version text thrown
                // away.
                return GetVersion(out _);
            }
            catch (NpgsqlException sqlException)
            {
                if ((sqlException as PostgresException)?.SqlState == ERROR_LOGIN_PASSWORD)
                {
                    AppLogs.Warning("Не удаётся установить соединение с PostgreSQL. Указан неверный логин или пароль.");
                }

                return false;
            }
        }

        /// <summary>
        /// Запросить версию PostgreSQL
        /// </summary>
        public bool GetVersion(out string version)
        {
            // Set before the try so callers always get a defined value on failure. After a
            // successful query it can still be null, because ExecuteScalar's result is read
            // through ?.
            version = string.Empty;

            try
            {
                string select = "SELECT version()";

                // A fresh connection per call. The using blocks close it and the command even when
                // Open or the query throws.
                using (var con = new NpgsqlConnection(this.dbModel.ConnectionString))
                {
                    con.Open();

                    using (NpgsqlCommand cmd = new NpgsqlCommand(select, con))
                    {
                        version = cmd.ExecuteScalar()?.ToString();

                        AppLogs.Info("Версия PostgreSQL: {0}", version);
                    }
                }

                return true;
            }
            catch (NpgsqlException sqlException)
            {
                // Only a rejected password is logged, as a warning. Other Npgsql errors return
                // false silently, and non-Npgsql exceptions are logged with the method tag below.
                if ((sqlException as PostgresException)?.SqlState == ERROR_LOGIN_PASSWORD)
                {
                    AppLogs.Warning("Не удаётся установить соединение с PostgreSQL. Указан неверный логин или пароль.");

                    return false;
                }

                return false;
            }
            catch (Exception messageError)
            {
                AppLogs.MessageLog(messageError, "Method [ProviderPostgreSQL.GetVersion]");

                return false;
            }
        }

        /// <summary>
        /// Запросить объём базы данных и незанятой памяти на диске
        /// </summary>
        public void GetSizeDb(out decimal sizeDb, out decimal unalocatedSpace, string connectionString)
        {
            // Both outputs are zero. No query runs and the connection string argument is not read.
            sizeDb = 0;
            unalocatedSpace = 0;
        }

        /// <summary>
        /// Запросить список всех БД
        /// </summary>
        public bool GetDatabases(out List<ItemSimple> databases)
        {
            // Created before the try, so the caller gets an empty list rather than null when the
            // connection or query fails. Rows read before a mid-read failure stay in the list.
            databases = new List<ItemSimple>();

            try
            {
                // Template databases and the default postgres database are left out, and names
                // come back sorted. For example, a server with postgres, shop and archive yields
                // archive, shop.
                string select = "SELECT datname FROM pg_database WHERE datistemplate = false AND datname NOT IN ('postgres') ORDER BY datname";

                using (var con = new NpgsqlConnection(this.dbModel.ConnectionString))
                {
                    con.Open();

                    using (NpgsqlCommand cmd = new NpgsqlCommand(select, con))
                    {
                        using (NpgsqlDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // pg_database gives names only, so every entry carries id 0 and
                                // the name is the only usable key.
                                databases.Add(new ItemSimple(0, dr.GetString(0)));
                            }
                        }
                    }

                    return true;
                }
            }
            catch (Exception messageError)
            {
                AppLogs.MessageLog(messageError);

                return false;
            }
        }

        /// <summary>
        /// Создать новую базу данных
        /// </summary>
        /// <param name="dbName">Имя новой базы данных</param>
        public bool Create(string dbName)
        {
            // Order matters here. The new database is created while the model still points at the
            // current database, and only after that succeeds is the model switched so the tables
            // go into the new one. On failure dbModel is left unchanged.
            if (!CreateDatabase(dbName))
            {
                return false;
            }

            // This mutates the shared model. From here on every method of this instance connects
            // to the new database, even if CreateTables then fails.
            dbModel.DatabaseName = dbName;
            dbModel.PreparingConnectionString();

            return CreateTables();
        }

        /// <summary>
        /// Создать базу данных
        /// </summary>
        private bool CreateDatabase(string dbName)
        {
            // The existence check binds the name as a parameter. CREATE DATABASE cannot take a
            // parameter for the identifier, so the name is wrapped in double quotes with inner
            // quotes doubled: my"db becomes "my""db". Because the identifier is quoted, case is
            // kept, so Shop stays Shop.
            string selectDatabase = "SELECT 1 FROM pg_database WHERE datname = :dbName";
            string createDatabase = $"CREATE DATABASE \"{dbName?.Replace("\"", "\"\"")}\"";

            try
            {
                using (var con = new NpgsqlConnection(this.dbModel.ConnectionString))
                {
                    con.Open();

                    using (NpgsqlCommand cmd = new NpgsqlCommand(selectDatabase, con))
                    {
                        cmd.Parameters.AddWithValue("dbName", dbName);

                        // SELECT 1 yields null when no row matches. Any non-null value means the
                        // name is taken: the user gets the localized warning and nothing is
                        // created.
                        if (cmd.ExecuteScalar() is not null)
                        {
                            AppLogs.MessageLog(string.Format(Lang.БазаДанныхУжеСуществуетУкажитеДругоеИмя, dbName), ELogStatus.Warning, true);

                            return false;
                        }

                        // Runs on the same open connection with no transaction, since PostgreSQL
                        // rejects CREATE DATABASE inside a transaction block.
                        using (var cmdCreateDB = new NpgsqlCommand(createDatabase, con))
                        {
                            cmdCreateDB.ExecuteNonQuery();
                        }

                        return true;
                    }
                }
            }
            catch (Exception messageError)
            {
                AppLogs.MessageLog(messageError);

                return false;
            }
        }

        /// <summary>
        /// Создать таблицы
        /// </summary>
        private bool CreateTables()
        {
            try
            {
                ItemChange generalQuery = null;
                // The embedded manifest lists the tables to create (TablesForCreated) and the
                // extra statements to run (Queries). If the resource is missing the stream is
                // null, the StreamReader throws, and the outer catch logs and returns false.
                string resource = "LormeVan.Database.Query.PostgreSQL.CreateBase.json";

                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resource))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        generalQuery = Serializing_v2.ToDeSerializeJson<ItemChange>(reader.ReadToEnd());
                    }
                }

                // A manifest that deserializes to null stops the creation with false before any
                // connection is opened.
                if (generalQuery is null)
                {
                    return false;
                }

                using (var con = new NpgsqlConnection(this.dbModel.ConnectionString))
                {
                    con.Open();

                    // All table creation and seeding share this transaction. Nothing is committed
                    // unless execution reaches the Commit at the end, and every early return
                    // leaves the transaction uncommitted.
                    NpgsqlTransaction transaction = con.BeginTransaction();

                    NpgsqlCommand cmd = con.CreateCommand();
                    // One command object is reused for every statement. Binding it to the
                    // transaction once makes each later CommandText run inside that transaction.
                    cmd.Transaction = transaction;

                    foreach (var tableName in generalQuery.TablesForCreated)
                    {
                        try
                        {
                            // Each table name maps to an embedded script. For example, users
                            // resolves to
                            // LormeVan.Database.Query.PostgreSQL.CREATE_TABLE_users.psql. An empty
                            // result, which is what GetQuery returns after logging a load error,
                            // aborts the whole creation.
                            string sql = GetQuery(tableName, ObjectType.CreateTable);

                            if (string.IsNullOrWhiteSpace(sql))
                            {
                                return false;
                            }

                            cmd.CommandText = sql;
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception messageError)
                        {
                            AppLogs.MessageLog(messageError, "Method [ProviderPostgreSQL.CreateTables]. Ошибка создания таблицы: " + tableName + ".");

                            return false;
                        }
                    }

                    // Вставить в таблицы начальные данные. используйте для этого запросы в блоке PostgreSQL файла *.json
                    foreach (var item in generalQuery.Queries)
                    {
                        // A null Language or Country means the query applies everywhere. Otherwise
                        // it must equal the current setting: Language null with Country set runs
                        // only when CurrentSettings_v2.Country matches.
                        if (item.Language != null && item.Language != CurrentSettings_v2.Language)
                        {
                            continue;
                        }

                        if (item.Country != null && item.Country != CurrentSettings_v2.Country)
                        {
                            continue;
                        }

                        // Only entries with a blank TableName run here, and under that condition
                        // the expression below always takes item.Query as written. Entries that
                        // name a table are passed over.
                        if (string.IsNullOrWhiteSpace(item.TableName))
                        {
                            cmd.CommandText = string.IsNullOrWhiteSpace(item.TableName) ? item.Query : GetQuery(item.TableName, ObjectType.CreateProcedure);
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // Вставить в таблицы начальные данные. используйте для этого C# код
                    cmd.CommandText = string.Format("INSERT INTO usersgroups (name, parentid) VALUES ('{0}', 0)", Lang.Users);
                    cmd.ExecuteNonQuery();

                    // Card number and password go in as the precomputed strings shown. roleid 1
                    // matches the rolesusers row given id 1 a few statements later. Text values
                    // come from Lang, so the seeded names follow the current UI language.
                    cmd.CommandText = string.Format("INSERT INTO users (code, displayname, printname, position, passport, address, uniquecode, phone, email, cardnumber, note, password, roleid, groupid, organizationid, objectid, birthday, status) VALUES ('1', '" + Lang.СуперПользователь + "',  '" + Lang.СуперПользователь + "', '" + Lang.СуперПользователь + "', '', '', '', '', '', 'iwlAKwfp77+uFI8duYBb1g==','" + Lang.СуперПользователь + "', 'rRt54Iu+zD+k19p91RuPwg==' , 1, 1, 1, 1, '1900-01-01', 1)");
                    cmd.ExecuteNonQuery();

                    // Every row repeats placeholder {0}, so all these keys share
                    // Application.ProductName as appname. The userid column is 0 for some keys and
                    // '1' for others, exactly as listed.
                    cmd.CommandText = string.Format("INSERT INTO configuration (keyname, keyvalue, userid, appname) VALUES ('DefaultClient', '1', 0, '{0}'), ('DialogQuestionPartner', 'True', '1', '{0}'), ('DialogQuestionGood', 'True', '1', '{0}'), ('DialogQuestionCreatePartner', 'False', '1', '{0}'), ('DialogQuestionCreateGood', 'False', '1', '{0}'), ('ChangePrice', 'True', '1', '{0}'), ('HideRealQuantity', 'False', '1', '{0}'), ('HideGoodPriceIn', 'False', '1', '{0}'), ('UserMaxDiscount', '100', '1', '{0}'), ('EnterWithPC', '', '1', '{0}'), ('ChangeGood', 'True', '1', '{0}'), ('NotClose', 'False', '1', '{0}'), ('MaxPayBonuse', '100', 0, '{0}'), ('PercentBonusGood', '1', 0, '{0}'), ('RoundBonuses', 'False', 0, '{0}'), ('MethodBonuses', '0', 0, '{0}'), ('BonusesService', '0', 0, '{0}'), ('BonusesServiceAPIKey', '', 0, '{0}'), ('BonusesServiceCompanyID', '', 0, '{0}'), ('SMSService', '0', 0, '{0}'), ('SMSServiceLogin', '', 0, '{0}'), ('SMSServicePassword', '', 0, '{0}'), ('EDOAccessSignNoPurchase', '0', 0, '{0}'), ('WorkMethod', '0', 0, '{0}')", Application.ProductName);
                    cmd.ExecuteNonQuery();

                    // Role ids 1 to 5 are written explicitly, paired in order with the five
                    // localized role names.
                    cmd.CommandText = string.Format("INSERT INTO rolesusers (id, rolename) VALUES (1, '{0}'), (2, '{1}'), (3, '{2}'), (4, '{3}'), (5, '{4}')", Lang.Поддержка, Lang.Собственник, Lang.Администратор, Lang.Оператор, Lang.Консультант);
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = string.Format("INSERT INTO objectsgroups (name, parentid) VALUES ('" + Lang.Objects + "', 0)");
                    cmd.ExecuteNonQuery();

                    // Besides the localized names, the service object row fixes docprefix K01, and
                    // organizationid 1, groupid 1, pricegroupid 2 and status 1.
                    cmd.CommandText = string.Format("INSERT INTO objects (code, displayname, printname, address, taxnumber, uniquecode, docprefix, note, organizationid, groupid, pricegroupid, status) VALUES ('1', '" + Lang.СлужебныйОбъект + "',  '" + Lang.СлужебныйОбъект + "', '', '', '', 'K01', '" + Lang.ДанныеВЭтомОбъектеМожноИзменитьПоСвоемуУсмотрению + "', 1, 1, 2, 1)");
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = string.Format("INSERT INTO organizationsgroups (name, parentid) VALUES ('" + Lang.Организации + "', 0)");
                    cmd.ExecuteNonQuery();

                    // The default organization row takes its display and print name from
                    // Lang.МояФирма, with most text fields empty.
                    cmd.CommandText = string.Format("INSERT INTO organizations (code, displayname, printname, address, addressbusiness, identitynumber, taxnumber, registrationnumber, uniquecode, directorid, accountantid, phone, email, bankname, bankcode, bankswift, bankAccount, bankAccount2, classifiercode, publiccode, vatGroupid, taxSystemid, note, groupid, status) VALUES (1, '" + Lang.МояФирма + "', '" + Lang.МояФирма + "', '', '', '', '', '', '', 1, 1, '', '', '', '', '', '', '', '', '', 0, 0, '', 1, 1)");
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = string.Format("INSERT INTO partnersgroups (name, parentid) VALUES ('" + Lang.Partners + "', 0)");
                    cmd.ExecuteNonQuery();

                    // The service partner row uses typeid 1, pricegroupid 2, groupid 1,
                    // blacklisted 0 and birthday 1900-01-01, like the super user row.
                    cmd.CommandText = string.Format("INSERT INTO partners(code, displayname, printname, address, addressbusiness, identitynumber, taxnumber, registrationnumber, uniquecode, responsibleperson, director, accountant, phone, email, cardnumber, bankname, bankcode, bankswift, bankaccount, bankaccount2, classifiercode, publiccode, discount, typeid, pricegroupid, note, groupid, birthday, blacklisted, status) VALUES ('1', '" + Lang.СлужебныйПартнёр + "', '" + Lang.СлужебныйПартнёр + "', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', 0, 1, 2, '', 1, '1900-01-01', 0, 1)");
                    cmd.ExecuteNonQuery();

                    // Two price groups are inserted in this order: the incoming price first, then
                    // the retail price.
                    cmd.CommandText = string.Format("INSERT INTO pricesgroups (name, status) VALUES ('" + Lang.ПриходнаяЦена + "', 1), ('" + Lang.РозничнаяЦена + "', 1)");
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = string.Format("INSERT INTO goodsgroups (name, parentid) VALUES ('" + Lang.Goods + "', 0)");
                    cmd.ExecuteNonQuery();

                    // Payment types get only names, so their ids are whatever the table assigns,
                    // following this insertion order.
                    cmd.CommandText = string.Format("INSERT INTO paymentstypes (name) VALUES ('" + Lang.Наличными + "'), ('" + Lang.ПоСчёту + "'), ('" + Lang.Картой + "'), ('" + Lang.Предоплатой + "'), ('" + Lang.Бонусами + "'), ('" + Lang.Сертификатом + "'), ('" + Lang.Аванс + "'), ('" + Lang.Кредит + "'), ('" + Lang.ОплатаПоQR + "')");
                    cmd.ExecuteNonQuery();

                    // Property type ids are fixed explicitly: 1 to 27 in sequence, then 99 for the
                    // catch-all entry, with nothing between 27 and 99.
                    cmd.CommandText = string.Format("INSERT INTO propertiestypes (id, name) VALUES   (1, '" + Lang.Цвет + "'), (2, '" + Lang.Материал + "'), (3, '" + Lang.Размер + "'), (4, '" + Lang.Country + "'), (5, '" + Lang.Возраст + "'), (6, '" + Lang.Code + "'), (7, '" + Lang.Градусы + "'), (8, '" + Lang.Импортёр + "'), (9, '" + Lang.Производитель + "'), (10, '" + Lang.Тип + "'), (11, '" + Lang.Объём + "'), (12, '" + Lang.КодАП + "'), (13, '" + Lang.ПризнакПредметаРасчета + "'), (14, '" + Lang.НепечатаемыйТовар + "'), (15, '" + Lang.СистемаНалогообложения + "'), (16, '" + Lang.СрокГодностиДней + "'), (17, '" + Lang.ЦветКнопкиТовара + "'), (18, '" + Lang.ШрифтКнопкиТовара + "'), (19, '" + Lang.ЦветШрифтаКнопкиТовара + "'), (20, '" + Lang.ОрганизацияДляОтчётов + "'), (21, '" + Lang.ПрикреплённыйФайл + "'), (22, 'GUID'), (23, '" + Lang.ИдентификаторПартнёра + "'), (24, '" + Lang.ПредоплаченныйТариф + "'), (25, '" + Lang.РецептШаблон + "'), (26, '" + Lang.ЗапросВозраста + "'), (27, '" + Lang.СочетаниеКлавиш + "'), (99, '" + Lang.Other + "')");
                    cmd.ExecuteNonQuery();

                    // Units of measure carry a numeric code, an international code and Russian
                    // literal names that do not come from Lang, so they are the same for every UI
                    // language.
                    cmd.CommandText = string.Format("INSERT INTO goodsmeasure (code, codeworld, name, shortname) VALUES  (3,   'MMT', 'Миллиметр',       'мм'), (4,   'CMT', 'Сантиметр',       'см'), (5,   'DMT', 'Дециметр',        'дм'), (6,   'MTR', 'Метр',            'м'), (8,   'KMT', 'Километр',        'км'), (39,  'INH', 'Дюйм ',           'дюйм'), (112, 'LTR', 'Литр',            'л'), (116, 'ДКЛ', 'Декалитр',        'дал'), (161, 'MGM', 'Миллиграмм',      'мгм'), (163, 'GRM', 'Грамм',           'г'), (166, 'KGM', 'Килограмм',       'кг'), (168, 'TNE', 'Тонна',           'т'), (704, 'SET', 'Набор',           'набор'), (778, 'NMP', 'Упаковка',        'упак'), (796, 'PCE', 'Штука',           'шт'), (778, 'NMP', 'Упаковка',        'упак'), (812, 'ЯЩ',  'Ящик',            'ящ'), (868, 'БУТ', 'Бутылка',         'бут'), (0,   'ПОР', 'Порция',          'порция')");
                    cmd.ExecuteNonQuery();

                    // Operation types come from the embedded INSERT_INTO_OperationsTypes.sql
                    // resource, resolved through the Other branch of GetQuery.
                    cmd.CommandText = GetQuery("INSERT_INTO_OperationsTypes", ObjectType.Other);
                    cmd.ExecuteNonQuery();

                    // Each cash type has an explicit id and a sign of -1 or 1. For example,
                    // Purchase is id 1 with -1 and Sale is id 2 with 1.
                    cmd.CommandText = $"INSERT INTO cashtypes (id, name, sign)  VALUES (1, '{Lang.Purchase}', -1),(2, '{Lang.Sale}', 1),(34, '{Lang.RefundClient}', -1),(39, '{Lang.RefundSupplier}', 1),(1001, '{Lang.Найм}', -1),(1002, '{Lang.Зарплата}', -1)";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "INSERT INTO tablesGroups (name, parentid) VALUES ('" + Lang.Tables + "', 0)";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "INSERT INTO equipmentgroups (name, parentid) VALUES ('" + Lang.Оборудование + "', 0)";
                    cmd.ExecuteNonQuery();

                    // Reached only when every statement above succeeded. Any exception thrown
                    // during seeding skips the commit and lands in the outer catch, which logs it
                    // and returns false.
                    transaction.Commit();
                    return true;
                }
            }
            catch (Exception messageError)
            {
                AppLogs.MessageLog(messageError);
                return false;
            }
        }

        /// <summary>
        /// Выполнение SQL-запроса к базе данных ...
        /// запрос принимается, как готовая строка по умолчанию, и без ее обработки передаётся на выполнение
        /// </summary>
        /// <param name="query">SQL-запросс</param>
        /// <param name="name">Имя объекта, используется для логирования</param>
        private bool ExecuteQuery(string query, string name)
        {
            try
            {
                using (var conn = new NpgsqlConnection(this.dbModel.ConnectionString))
                {
                    conn.Open();

                    using (var cmd = new NpgsqlCommand(query, conn))
                    {
                        // Zero disables the Npgsql command timeout, so long migration statements
                        // are not cut off.
                        cmd.CommandTimeout = 0;
                        cmd.ExecuteNonQuery();
                    }
                }

                // name is used only in the log messages. The query text is executed as given.
                AppLogs.Info(Lang.УспешноеВыполнениеКомандыКБазеДанных, name);

                return true;
            }
            catch (NpgsqlException messsageError)
            {
                // Both catch branches log the same localized warning with the object name, so a
                // caller only sees false.
                AppLogs.MessageLog(messsageError, string.Format("Проверка на существование объекта {0} базы данных, завершилась не успешно. Рекомендуем обратиться к специалисту", name), ELogStatus.Warning, true);

                return false;
            }
            catch (Exception messageError)
            {
                AppLogs.MessageLog(messageError, string.Format("Проверка на существование объекта {0} базы данных, завершилась не успешно. Рекомендуем обратиться к специалисту", name), ELogStatus.Warning, true);

                return false;
            }
        }

        /// <summary>
        /// Выполнение SQL-запроса к базе данных ...
        /// В методе формируется, загружается нужный запрос из встроенных ресурсов сборки.
        /// </summary>
        /// <param name="name">Имя объекта</param>
        /// <param name="typesObjects">Тип объекта</param>
        private bool ExecuteQuery(string name, ObjectType typesObjects)
        {
            try
            {
                // The script is loaded from assembly resources by name and type. If loading fails,
                // GetQuery logs the error and returns an empty string, which is then sent to the
                // server as is.
                string query = GetQuery(name, typesObjects);

                using (var conn = new NpgsqlConnection(this.dbModel.ConnectionString))
                {
                    conn.Open();

                    using (var command = new NpgsqlCommand(query, conn))
                    {
                        command.CommandTimeout = 0;
                        command.ExecuteNonQuery();
                    }
                }

                AppLogs.Info(Lang.УспешноеВыполнениеКомандыКБазеДанных, name);

                return true;
            }
            catch (NpgsqlException messageError)
            {
                // Npgsql errors are logged without the extra status arguments that the general
                // branch passes.
                AppLogs.MessageLog(messageError, string.Format("Проверка на существование объекта {0} базы данных, завершилась не успешно. Рекомендуем обратиться к специалисту", name));

                return false;
            }
            catch (Exception messageError)
            {
                AppLogs.MessageLog(messageError, string.Format("Проверка на существование объекта {0} базы данных, завершилась не успешно. Рекомендуем обратиться к специалисту", name), ELogStatus.Warning, true);

                return false;
            }
        }

        /// <summary>
        /// Загрузить запросы и вернуть строку с SQL-запросом
        /// </summary>
        /// <param name="name">Имя ресурса-запроса</param>
        /// <param name="typesObjects">Определяет нужный тип файла-запроса</param>
        private string GetQuery(string name, ObjectType typesObjects)
        {
            try
            {
                // CreateTable and Other turn a short name into a full resource path with different
                // prefixes and extensions. Any other type uses name unchanged as the full resource
                // name. Example: INSERT_INTO_OperationsTypes with Other becomes
                // LormeVan.Database.Query.PostgreSQL.INSERT_INTO_OperationsTypes.sql.
                switch (typesObjects)
                {
                    case ObjectType.CreateTable: name = "LormeVan.Database.Query.PostgreSQL.CREATE_TABLE_" + name + ".psql"; break;
                    case ObjectType.Other: name = "LormeVan.Database.Query.PostgreSQL." + name + ".sql"; break;
                }
                string script = string.Empty;

                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        script = reader.ReadToEnd();
                    }
                }

                // Заменяем нужное нам слово в запросе на модифификатор
                if (typesObjects == ObjectType.AlterProcedure) { script = script.Replace("CREATE PROCEDURE", "ALTER PROCEDURE"); }

                // For AlterProcedure the text has already had CREATE PROCEDURE replaced by ALTER
                // PROCEDURE. Every other type returns the resource text untouched.
                return script;
            }
            catch (Exception messageError)
            {
                AppLogs.MessageLog(messageError, "Method [ProviderPostgreSQL.GetQuery]");

                // An empty string signals failure to callers. CreateTables checks for it, while
                // ExecuteQuery passes it on to the server.
                return string.Empty;
            }
        }

        /// <summary>
        /// Запросить номер текущей версии базы данных (версию запрашивается из таблицы конфигурации)
        /// </summary>
        public bool GetVersionDatabase()
        {
            try
            {
                // The schema version lives as a text row keyed SupportVersionDB in the
                // configuration table.
                string selectVersionDb = "SELECT keyvalue FROM configuration WHERE keyname = 'SupportVersionDB'";

                using (var con = new NpgsqlConnection(this.dbModel.ConnectionString))
                {
                    con.Open();

                    using (var com = new NpgsqlCommand(selectVersionDb, con))
                    {
                        var result = com.ExecuteScalar();

                        // No row means the database has never recorded a version. The same command
                        // is reused with new text and parameters to insert 261201, and that value
                        // is also stored in DatabaseManager.CurrentVersionDB.
                        if (result is null)
                        {
                            com.CommandText = string.Format("INSERT INTO configuration (keyname, keyvalue, userid, appname) VALUES (:KeyName, :KeyValue, :UserID, :AppName)");
                            com.Parameters.AddWithValue("@KeyName", "SupportVersionDB");
                            com.Parameters.AddWithValue("@KeyValue", 261201);
                            com.Parameters.AddWithValue("@UserID", 0);
                            com.Parameters.AddWithValue("@AppName", "LormeVan");
                            com.ExecuteNonQuery();

                            AppLogs.Info(Lang.УспешноДобавленаЗаписьОНомереВерсииБазыДанных, 261201);

                            DatabaseManager.CurrentVersionDB = 261201;

                            return true;
                        }

                        // An existing value is converted with ConvertString.ToInt and becomes the
                        // process-wide DatabaseManager.CurrentVersionDB.
                        DatabaseManager.CurrentVersionDB = ConvertString.ToInt(result);

                        return true;
                    }
                }
            }
            catch (Exception messageError)
            {
                AppLogs.MessageLog(messageError, Lang.ПроверкаНаВерсиюБазыДанныхЗавершиласьНеУспешноРекомендуемОбратитьсяКСпециалисту, ELogStatus.Critical, true);

                return false;
            }
        }

        /// <summary>
        /// Обновить номер версии в базе
        /// </summary>
        public bool UpdateVersionDb()
        {
            try
            {
                // Writes 261201 whatever the stored value is. If the SupportVersionDB row is
                // absent the UPDATE changes nothing and the method still returns true, since only
                // GetVersionDatabase creates the row.
                string updateVersionDb = "UPDATE configuration SET keyvalue = :KeyValue WHERE keyname = 'SupportVersionDB'";

                using (var con = new NpgsqlConnection(this.dbModel.ConnectionString))
                {
                    con.Open();

                    using (var cmd = new NpgsqlCommand(updateVersionDb, con))
                    {
                        cmd.Parameters.AddWithValue("@KeyValue", 261201);
                        cmd.ExecuteNonQuery();
                    }
                }

                ApplicationLog.Add(AppLogs.MessageLog(string.Format("Успешно обновлена запись о номере версии [{0}] базы данных.", 261201)));

                return true;
            }
            catch (Exception messageError)
            {
                AppLogs.MessageLog(messageError, "Обновление номера версии базы данных завершилось не успешно. Рекомендуем обратиться к специалисту", ELogStatus.Critical, true);

                return false;
            }
        }

        /// <summary>
        /// Устаревший метод. Заменён на BackupServices. Для PostgreSQL шаблонный метод.
        /// </summary>
        public bool Backup()
        {
            return true;
        }

        /// <summary>
        /// Устаревший метод. Для PostgreSQL шаблонный метод.
        /// </summary>
        public bool Update()
        {
            return true;
        }

        /// <summary>
        /// Обновление структуры базы данных по списку изменений
        /// </summary>
        public bool Update(List<ItemChange> items)
        {
            // items must not be null. An empty list counts as success with no connection opened.
            if (!items.Any())
            {
                return true;
            }

            // Changes are applied in list order, each statement on its own connection with no
            // shared transaction. The first failure returns false, and everything already run
            // stays applied.
            foreach (var itemChange in items)
            {
                if (itemChange.TablesForCreated is not null)
                {
                    if (itemChange.TablesForCreated.Any())
                    {
                        foreach (var table in itemChange.TablesForCreated)
                        {
                            // Tables are created from their embedded CREATE_TABLE_ scripts through
                            // the resource-loading ExecuteQuery overload.
                            if (!ExecuteQuery(table, ObjectType.CreateTable))
                            {
                                return false;
                            }
                        }
                    }
                }

                if (itemChange.Queries is null)
                {
                    continue;
                }

                if (!itemChange.Queries.Any())
                {
                    continue;
                }

                foreach (var item in itemChange.Queries)
                {
                    // Bulk entries are not executed here but are still logged as successful
                    // commands.
                    if (item.IsBulk)
                    {
                        AppLogs.Info(Lang.УспешноеВыполнениеКомандыКБазеДанных, item.Name);
                        continue;
                    }

                    // Non-bulk entries run their PostgresQuery text directly, with Name used only
                    // for logging.
                    if (!ExecuteQuery(item.PostgresQuery, item.Name))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Анализ состояний работы репликации
        /// </summary>
        public void CheckReplication()
        {
            // Clears the shared replication flag, so CheckLastSyncReplication and any other reader
            // of IsReplication treat replication as off.
            CurrentSettings_v2.IsReplication = false;
        }

        /// <summary>
        /// Анализ количества дней для хранения журнала репликации и возможно событий в базе данных
        /// </summary>
        public int GetRetentionReplication()
        {
            // A constant retention of 14 days is reported and the server is not queried.
            return 14;
        }

        /// <summary>
        /// Проверка репликации по всем информационным таблицам и таблицам с данными о работе приложения
        /// </summary>
        public bool CheckIncludeTablesReplication()
        {
            return true;
        }

        /// <summary>
        /// Проверить последную синхронизацию и уведомить усли срок сихнронизации больше n-дней
        /// </summary>
        public void CheckLastSyncReplication()
        {
            if (CurrentSettings_v2.IsReplication)
            {

            }
        }

        /// <summary>
        /// Проверить является ли текущая база данных, той с которой она была создана
        /// </summary>
        public bool CheckOurDatabase()
        {
            return true;
        }

        /// <summary>
        /// Проверить состояние базы данных
        /// </summary>
        public bool CheckHealth(out DataTable dtResult)
        {
            dtResult = new DataTable();
            return true;
        }

        /// <summary>
        /// Запросить дату последнего резервного дампа базы данных
        /// </summary>
        public bool GetLastBackup(out DateTime dateTime)
        {
            // Reports the current local time as the last backup time, with success.
            dateTime = DateTime.Now;
            return true;
        }

        /// <summary>
        /// Запросить средний процент фрагментации индексов
        /// </summary>
        public void GetAverageIndexes(out decimal averageIndexes)
        {
            averageIndexes = 0;
        }

        /// <summary>
        /// Резервная копия базы данных - шаблонный метод, для PostgreSQL не выполняет действий
        /// </summary>
        public bool BackupServices(string connectionString = "")
        {

            // The connectionString argument is not read, and the call reports success without
            // doing anything.
            return true;
        }

        /// <summary>
        /// Устранить фрагментацию индексов
        /// </summary>
        public void RebuildIndexes()
        {
        }

        /// <summary>
        /// Запросить время последней синхронизации
        /// </summary>
        public bool GetLastSync(out DateTime dateTime, out int status)
        {
            // Reports the current local time and status 2, with success, and runs no query.
            dateTime = DateTime.Now;
            status = 2;

            return true;
        }

        /// <summary>
        /// Запросить информацию о размере БД
        /// </summary>
        public void GetSizeDb(out decimal sizeDb, out decimal unalocatedSpace)
        {
            // Like the three-argument overload, both sizes are reported as zero and no query runs.
            sizeDb = 0;
            unalocatedSpace = 0;
        }
    }
}
