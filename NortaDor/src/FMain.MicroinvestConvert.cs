/*
 * Copies a source database into a target database on either SQL Server or PostgreSQL, and runs the
 * wizard form that collects connection settings and options before that copy. Throughout, modelOut
 * and providerOut describe the source and modelIn and providerIn the target; btnStart_Click fills
 * these shared fields on the connection tab, so they must be set before any options tab can start
 * work. On an options tab, btnStart_Click turns the checkboxes into an SQL operation-type filter
 * and flags, shows a volume preview and a confirmation, and passes ConvertWorkArgs to
 * RunConvertInBackground. StartConvert_v2Mic takes that filter and those flags, clears the target,
 * and copies reference data before the data that depends on it. It then re-encrypts user passwords
 * and fixes prefixes, unused groups and identity counters, checking for cancellation between
 * stages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using Npgsql;

namespace NortaDor
{
    public partial class FMain : Form
    {
        /// <summary>
        /// Reads every stage from the source through modelOut and writes it to the target, in a
        /// fixed order: groups before their members, goods before their barcodes, properties and
        /// prices, documents after nomenclature, and fixups last. OperType is an SQL fragment such
        /// as "and opertype in (1,3)" that is merged into the document queries; an empty value
        /// skips operations, payments and receipts. Recipes and Production each add one stage.
        /// Cancellation propagates without logging; any other exception is logged as critical and
        /// rethrown.
        /// </summary>
        private void StartConvert_v2Mic(string OperType, bool Recipes, bool Production)
        {
            try
            {
                // Checked before the target is touched, so a cancel that is already pending leaves
                // the target as it was.
                ThrowIfConvertCancelled();
                // The total comes from the same three arguments that switch the optional stages
                // below, each of which calls ProgressStep.
                BeginConvertProgress(CountMicConvertSteps(OperType, Recipes, Production));

                // One table variable is reused; each QueryAll call below replaces it with a new
                // result.
                DataTable dtTemp = new DataTable();
                //Очистка данных в трансфере
                ProgressStep("Очистка данных в таблице-приемнике");
                // Clearing comes first because every later stage only appends to the target
                // tables.
                if (IsTargetPostgres)
                {
                    using (var connectIn = new NpgsqlConnection(modelIn.ConnectionString))
                    {
                        connectIn.Open();
                        // A CommandTimeout of 0 removes the time limit, so clearing large tables
                        // is not cut off at the provider's default timeout.
                        using (var cmdClear = new NpgsqlCommand(databaseManager.QueryClearTablesPostgres(), connectIn) { CommandTimeout = 0 })
                            cmdClear.ExecuteNonQuery();
                    }
                }
                else
                {
                    using (var connectIn = new SqlConnection(modelIn.ConnectionString))
                    {
                        connectIn.Open();
                        using (SqlCommand cmd = new SqlCommand(databaseManager.QueryClearTables(), connectIn)
                                                                    { CommandTimeout = 0 })
                            cmd.ExecuteNonQuery();
                    }
                }

                // A false result ends the method without an exception, after the target has
                // already been cleared, so the success UI at the end is not shown.
                if (!databaseManager.TestConnection(modelOut.ConnectionString))
                    return;

                //Группы объектов
                ProgressStep("Выборка данных. Группы объектов");
                // Source reads always go through QueryAll on modelOut, whatever the target type;
                // only reads from the target switch to QueryAllPostgres.
                dtTemp = QueryAll(TextQuery.ObjectsGroups, modelOut.ConnectionString);
                // Groups are written before the objects that refer to them.
                BulkInsTarget(dtTemp, "ObjectsGroups");

                //Объекты
                ProgressStep("Выборка данных. Объекты");
                dtTemp = QueryAll(TextQuery.Objects, modelOut.ConnectionString);

                // Starts at 2 so the first renumbered object gets K02.
                int i = 2;//чтобы Docprefix начинался с K02
                // The row with ID 1 keeps the DocPrefix that came from the source; every other row
                // is numbered in result order. For example, IDs 1, 5 and 7 give 1 unchanged, 5 →
                // K02 and 7 → K03.
                foreach (DataRow row in dtTemp.Rows)
                {
                    if (Convert.ToInt32(row["ID"]) != 1)
                    {
                        // Values below 10 are padded to two digits: i = 9 gives K09 and i = 10
                        // gives K10. From i = 100 the prefix has three digits, for example K100.
                        row["DocPrefix"] = i < 10 ? string.Format("K0{0}", i) : string.Format("K{0}", i);
                        i += 1;
                    }
                }
                // These prefixes are copied onto operations and payments by the prefix update near
                // the end, so Objects must be in the target before that update.
                BulkInsTarget(dtTemp, "Objects");

                //Группы партнеров
                ProgressStep("Выборка данных. Группы партнеров");
                dtTemp = QueryAll(TextQuery.PartnersGroups, modelOut.ConnectionString);
                BulkInsTarget(dtTemp, "PartnersGroups");

                //Партнеры
                ProgressStep("Выборка данных. Партнеры");
                dtTemp = QueryAll(TextQuery.Partners, modelOut.ConnectionString);
                BulkInsTarget(dtTemp, "Partners");

                //Группы пользователей
                ProgressStep("Выборка данных. Группы пользователей");
                dtTemp = QueryAll(TextQuery.UsersGroups, modelOut.ConnectionString);
                BulkInsTarget(dtTemp, "UsersGroups");

                //Пользователи
                ProgressStep("Выборка данных. Пользователи");
                dtTemp = QueryAll(TextQuery.Users, modelOut.ConnectionString);
                BulkInsTarget(dtTemp, "Users");

                // Passwords are read back from the target (modelIn), where Users was just
                // inserted. ID 1 is excluded, so its password stays exactly as copied.
                ProgressStep("Криптование паролей пользователей");
                var dtUsers = IsTargetPostgres
                    ? QueryAllPostgres("Select ID, Password From Users Where ID <> 1", modelIn.ConnectionString)
                    : QueryAll("Select ID, Password From Users Where ID <> 1", modelIn.ConnectionString);
                // Counts processed rows, not IDs, and advances once per row whether or not the
                // password was blank. A blank password on the third row becomes "3333", and on the
                // twelfth row "12121212".
                int userNumber = 1;
                if (IsTargetPostgres)
                {
                    // One connection is opened and reused for every per-user update.
                    using (var connectIn = new NpgsqlConnection(modelIn.ConnectionString))
                    {
                        connectIn.Open();
                        foreach (DataRow dataRow in dtUsers.Rows)
                        {
                            string passFrom = $"{userNumber}{userNumber}{userNumber}{userNumber}";
                            // The direct cast needs the ID value to be a boxed Int32; any other
                            // numeric type throws InvalidCastException.
                            int id = (int)dataRow["ID"];
                            // A NULL password comes back as DBNull, whose ToString is empty, so
                            // NULL passwords also get the numbered default.
                            string pass = string.IsNullOrWhiteSpace(dataRow["Password"].ToString()) ?
                                passFrom : dataRow["Password"].ToString();
                            // Every row is encrypted with the same fixed arguments; changing any
                            // of them changes every stored password value.
                            string passCrypt = Crypto.Encrypt(pass, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER",
                                                              "SHA1", 2, "IV16PLACEHOLDER0", 256);
                            using (var cmd = new NpgsqlCommand("UPDATE Users SET Password = @p WHERE ID = @id", connectIn))
                            {
                                // Npgsql parameter names are given without the "@" prefix that the
                                // SQL text uses.
                                cmd.Parameters.AddWithValue("p", passCrypt);
                                cmd.Parameters.AddWithValue("id", id);
                                cmd.CommandTimeout = 0;
                                cmd.ExecuteNonQuery();
                                userNumber += 1;
                            }
                        }
                    }
                }
                else
                {
                    // Mirrors the PostgreSQL branch, with the same row numbering and
                    // default-password rule.
                    using (var connectIn = new SqlConnection(modelIn.ConnectionString))
                    {
                        connectIn.Open();
                        foreach (DataRow dataRow in dtUsers.Rows)
                        {
                            string passFrom = $"{userNumber}{userNumber}{userNumber}{userNumber}";
                            int id = (int)dataRow["ID"];
                            string pass = string.IsNullOrWhiteSpace(dataRow["Password"].ToString()) ?
                                passFrom : dataRow["Password"].ToString();
                            string passCrypt = Crypto.Encrypt(pass, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER",
                                                              "SHA1", 2, "IV16PLACEHOLDER0", 256);
                            using (var cmd = new SqlCommand("UPDATE Users SET Password = @p WHERE ID = @id", connectIn))
                            {
                                // SqlClient parameter names include the "@" prefix.
                                cmd.Parameters.AddWithValue("@p", passCrypt);
                                cmd.Parameters.AddWithValue("@id", id);
                                cmd.CommandTimeout = 0;
                                cmd.ExecuteNonQuery();
                                userNumber += 1;
                            }
                        }
                    }
                }


                //Организации
                ProgressStep("Выборка данных. Организации");
                dtTemp = QueryAll(TextQuery.Organizations, modelOut.ConnectionString);
                BulkInsTarget(dtTemp, "Organizations");
                // Checkpoint between user and organization data and the goods stages; a cancel
                // here leaves the target cleared and only partly filled.
                ThrowIfConvertCancelled();

                //Свойства, Цены
                ProgressStep("Выборка свойств, ценовых групп товаров");
                // All property types and price groups are copied; those left unused are deleted in
                // the cleanup step near the end.
                dtTemp = QueryAll(TextQuery.PropertiesTypes, modelOut.ConnectionString);
                BulkInsTarget(dtTemp, "PropertiesTypes");
                dtTemp = QueryAll(TextQuery.PricesGroups, modelOut.ConnectionString);
                BulkInsTarget(dtTemp, "PricesGroups");

                //Группы товаров
                ProgressStep("Выборка данных. Группы товаров");
                dtTemp = QueryAll(TextQuery.GoodsGroups, modelOut.ConnectionString);
                BulkInsTarget(dtTemp, "GoodsGroups");

                //Товары
                ProgressStep("Выборка данных. Товары");
                dtTemp = QueryAll(TextQuery.Goods, modelOut.ConnectionString);
                BulkInsTarget(dtTemp, "Goods");

                //Дополнительные штрихкода
                ProgressStep("Выборка данных. Дополнительные штрихкода товаров");
                // Each source row holds one good's extra barcodes as a single comma-separated
                // string.
                dtTemp = QueryAll(TextQuery.Barcodes, modelOut.ConnectionString);
                //Развернуть штрихкода
                var dtGoodsBarcodes = new DataTable();
                // Holds one row per barcode, keyed by the good's ID.
                dtGoodsBarcodes.Columns.Add("GoodID", typeof(int));
                dtGoodsBarcodes.Columns.Add("Barcode");
                // Example: ID 42 with "111,,222" gives rows (42, "111") and (42, "222"). Empty and
                // whitespace-only pieces are skipped, but pieces are not trimmed, so " 222" keeps
                // its leading space.
                foreach (DataRow sourceRow in dtTemp.Rows)
                {
                    foreach (var barcode in sourceRow["Barcode"].ToString().Split(','))
                        if (!string.IsNullOrWhiteSpace(barcode))
                            dtGoodsBarcodes.Rows.Add(Convert.ToInt32(sourceRow["ID"]), barcode);
                }
                BulkInsTarget(dtGoodsBarcodes, "GoodsBarcodes", false);

                //Свойства товаров
                ProgressStep("Выборка данных. Свойства товаров");
                dtTemp = QueryAll(TextQuery.GoodsProperties, modelOut.ConnectionString);
                BulkInsTarget(dtTemp, "GoodsProperties", false);

                //Цены товаров
                ProgressStep("Выборка данных. Цены товаров");
                dtTemp = QueryAll(TextQuery.GoodsPrices, modelOut.ConnectionString);
                BulkInsTarget(dtTemp, "GoodsPrices", false);

                //Акцизы
                dtTemp = QueryAll(TextQuery.EgaisExcise, modelOut.ConnectionString);
                // Excise data is written only when the source returned rows.
                if (dtTemp.Rows.Count > 0)
                    BulkInsTarget(dtTemp, "EgaisExcise", false);

                //алкоинформация
                ProgressStep("Выборка алкоинформации");
                // Read from the target, not the source, so this stage relies on Goods having been
                // inserted above.
                dtTemp = IsTargetPostgres
                    ? QueryAllPostgres(TextQuery.goodAlkocodesPostgres, modelIn.ConnectionString)
                    : QueryAll(TextQuery.goodAlkocodes, modelIn.ConnectionString);

                // Both a null table and an empty table skip the insert.
                if (dtTemp != null)
                    if (dtTemp.Rows.Count > 0)
                    {
                        BulkInsTarget(dtTemp, "GoodsAlcohol");
                    }

                //Установка свойств пива
                ProgressStep("Обновление свойств пива (ЕГАИС)");
                // Runs on the target after goods and alcohol information are in place.
                ExecuteNonQueryTarget(TextQuery.beerUpdate);
                ThrowIfConvertCancelled();
                // OperType is empty when neither the "all" checkbox nor any individual operation
                // type was selected on the options tab.
                if (!String.IsNullOrWhiteSpace(OperType))
                {
                    //Операции
                    ProgressStep("Выборка данных. Операции");
                    // GetStringOperType merges the base query with the OperType filter, so
                    // operations, payments and receipts are filtered by the same operation types.
                    dtTemp = QueryAll(TextQuery.GetStringOperType(TextQuery.Operations, OperType),
                                      modelOut.ConnectionString);
                    // Operations are inserted before payments and receipts.
                    BulkInsTarget(dtTemp, "Operations", false);

                    //Оплаты
                    ProgressStep("Выборка данных. Оплаты");
                    dtTemp = QueryAll(TextQuery.GetStringOperType(TextQuery.Payments, OperType),
                                      modelOut.ConnectionString);
                    BulkInsTarget(dtTemp, "Payments", false);

                    //Чеки
                    ProgressStep("Выборка данных. Чеки");
                    dtTemp = QueryAll(TextQuery.GetStringOperType(TextQuery.Receipts, OperType),
                                      modelOut.ConnectionString);
                    BulkInsTarget(dtTemp, "Receipts", false);
                }

                //Рецепты
                if (Recipes)
                {
                    ProgressStep("Выборка данных. Рецепты");
                    dtTemp = QueryAll(TextQuery.Recipes, modelOut.ConnectionString);
                    // After insertion, the UPDATE sets TypeId 4 on every good whose ID appears as
                    // a recipeid in recipes.
                    BulkInsTarget(dtTemp, "Recipes", false);
                    //Обновление типа товара на рецепты
                    ExecuteNonQueryTarget("UPDATE goods SET TypeId = 4 WHERE id IN (SELECT recipeid FROM recipes)");
                }

                // Production rows go into the same Operations table, after any regular operations.
                if (Production)
                {
                    ProgressStep("Выборка данных. Производство");
                    dtTemp = QueryAll(TextQuery.Production, modelOut.ConnectionString);
                    BulkInsTarget(dtTemp, "Operations", false);
                }

                //Обновления префиксов
                ProgressStep("Добавление префикса к операциям");
                // Each operation and payment takes the DocPrefix of its object. Both dialects join
                // on ObjectID, so rows whose ObjectID matches no object keep their current prefix.
                if (IsTargetPostgres)
                {
                    ExecuteNonQueryTarget(@"
UPDATE Operations o
SET DocPrefix = ob.DocPrefix
FROM Objects ob
WHERE o.ObjectID = ob.ID;

UPDATE Payments p
SET DocPrefix = ob.DocPrefix
FROM Objects ob
WHERE p.ObjectID = ob.ID;");
                }
                else
                {
                    ExecuteNonQueryTarget(@"
UPDATE o SET o.DocPrefix = ob.DocPrefix
FROM Operations o
INNER JOIN Objects ob ON o.ObjectID = ob.ID;

UPDATE p SET p.DocPrefix = ob.DocPrefix
FROM Payments p
INNER JOIN Objects ob ON p.ObjectID = ob.ID;");
                }

                //Удаление неиспользуемых цен и свойств
                ProgressStep("Очистка неиспользуемых ценовых групп и свойств");
                // Deletes price groups that no goods price references, except IDs 1 and 2, and
                // property types that no goods property references, only for IDs above 99. Under
                // SQL NOT IN rules, a NULL in a subquery's results makes that DELETE remove
                // nothing.
                ExecuteNonQueryTarget(@"DELETE FROM pricesgroups WHERE id NOT IN (SELECT DISTINCT pricegroupid FROM goodsprices) AND id NOT IN (1,2); DELETE FROM propertiestypes WHERE id NOT IN (SELECT DISTINCT typeid FROM goodsproperties) AND id > 99");

                // Identity synchronization runs only after the last insert above.
                if (IsTargetPostgres)
                {
                    ProgressStep("Синхронизация sequence (PostgreSQL)");
                    using (var connectIn = new NpgsqlConnection(modelIn.ConnectionString))
                    {
                        connectIn.Open();
                        using (var cmd = new NpgsqlCommand(databaseManager.QueryUpdateMaxIDPostgres(), connectIn) { CommandTimeout = 0 })
                            cmd.ExecuteNonQuery();
                    }

                    // Runs after the sequence synchronization.
                    PostgresFinalUpdate();
                }
                else
                {
                    ProgressStep("Синхронизация IDENTITY (MSSQL)");
                    using (var connectIn = new SqlConnection(modelIn.ConnectionString))
                    {
                        connectIn.Open();
                        using (var cmd = new SqlCommand(databaseManager.QueryUpdateMaxIDMSSQL(), connectIn) { CommandTimeout = 0 })
                            cmd.ExecuteNonQuery();
                    }

                    SqlFinalUpdate();
                }
                // Last cancellation checkpoint before verification and the report.
                ThrowIfConvertCancelled();
                VerifyIdentitiesAfterConvert();

                FinalizeConvertReport();
                ShowConvertSuccessUi("Всё получилось!");
            }
            catch (OperationCanceledException)
            {
                // Caught separately so a user cancel is rethrown without the critical log below;
                // C# requires this specific catch to come before the general one.
                throw;
            }
            catch (Exception ex)
            {
                // ToString includes the stack trace. The bare throw keeps the original stack for
                // the caller.
                AppLogs.MessageLog(ex.ToString(), ELogStatus.Critical, false);
                throw;
            }
        }

        /// <summary>Массовая вставка в PostgreSQL.</summary>
        /// <param name="excludeId">Не передавать столбец ID.</param>
        public static void BulkInsertPostgres(DataTable table, string tableName, string connectionString, bool excludeId = false)
        {
            // Forwards all arguments unchanged to PostgresBulkCopy.Insert.
            PostgresBulkCopy.Insert(table, tableName, connectionString, excludeId);
        }

        /// <summary>
        /// With KeepIdentity, the ID values from the DataTable are written as they are instead of
        /// being generated by the target. Columns are mapped by name, so every DataTable column
        /// must exist in the target table, or WriteToServer throws. A BulkCopyTimeout of 0 removes
        /// the time limit.
        /// </summary>
        private void BulkIns(DataTable DT, string TableName, string Connect)
        {
            using (SqlBulkCopy copy = new SqlBulkCopy(Connect, SqlBulkCopyOptions.KeepIdentity))
            {
                copy.BulkCopyTimeout = 0;
                copy.DestinationTableName = TableName;
                foreach (DataColumn c in DT.Columns)
                {
                    copy.ColumnMappings.Add(c.ColumnName, c.ColumnName);
                }

                copy.WriteToServer(DT);
            }
        }

        /// <summary>
        /// Without KeepIdentity, the target generates identity values itself. Rows are sent in
        /// batches of 100000 with no surrounding transaction, so if a later batch fails, the
        /// earlier batches remain.
        /// </summary>
        private void BulkInsNoID(DataTable DT, string TableName, string Connect)
        {
            using (SqlBulkCopy copy = new SqlBulkCopy(Connect)
            {
                BulkCopyTimeout = 0,
                DestinationTableName = TableName,
                BatchSize = 100000
            })
            {
                foreach (DataColumn c in DT.Columns)
                {
                    copy.ColumnMappings.Add(c.ColumnName, c.ColumnName);
                }

                copy.WriteToServer(DT);
            }
        }

        /// <summary>
        /// Can be called from a non-UI thread: it reposts itself to the UI thread with BeginInvoke
        /// and returns without waiting. A disposed form is ignored.
        /// </summary>
        private void SetMessageProgress(string Message = "")
        {
            if (this.IsDisposed)
                return;

            if (this.InvokeRequired)
                this.BeginInvoke(new Action(() => SetMessageProgress(Message)));
            else
                tsslProgress.Text = Message;
        }

        /// <summary>
        /// Starts with empty source fields, "one server" and "transfer all" checked, and the start
        /// button disabled.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            tbServerOut.Text = string.Empty;
            tbUserOut.Text = string.Empty;
            tbPasswordOut.Text = string.Empty;
            chbOneSrv.Checked = true;
            chbAllIn.Checked = true;
            btnStart.Enabled = false;

            UpdateMicOptionsLayout();
            UpdateMidOptionsLayout();
            RefreshNavChrome();
        }

        /// <summary>
        /// Checking "all" disables the goods and operations groups and forces them to their "all"
        /// state, clearing GoodsOptions. Unchecking only re-enables the groups and keeps the forced
        /// checks.
        /// </summary>
        private void chbAllIn_CheckedChanged(object sender, EventArgs e)
        {
            if (chbAllIn.Checked)
            {
                gbGoods.Enabled = false;
                gbOperations.Enabled = false;
                chbAllGoods.Checked = true;
                GoodsOptions = "";
                chbOpTypeALL.Checked = true;
            }
            else
            {
                gbGoods.Enabled = true;
                gbOperations.Enabled = true;
            }
            UpdateMicOptionsLayout();
        }

        /// <summary>
        /// Selecting fires before the tab actually changes, so RefreshNavChrome is queued with
        /// BeginInvoke to run after the new tab is shown.
        /// </summary>
        private void tcMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage == tpSelectTypeconvert)
            {
                btnCancel.Text = "Выход";
                btnStart.Text = "Далее";
            }
            else if (e.TabPage == tpConnection)
            {
                btnCancel.Text = "Назад";
                btnStart.Text = "Далее";
            }
            else
            {
                btnCancel.Text = "Назад";
                btnStart.Text = "Начать";
            }
            BeginInvoke(new Action(RefreshNavChrome));
        }

        /// <summary>
        /// While the worker is busy, this button cancels the conversion instead of navigating: it
        /// sets the form's flag and the worker's cancellation request, then returns.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (convertWorker != null && convertWorker.IsBusy)
            {
                convertCancelRequested = true;
                convertWorker.CancelAsync();
                SetMessageProgress("Отмена запрошена...");
                return;
            }

            // Otherwise it acts as Exit on the first tab and as Back on the others; going back to
            // the first tab disables the start button.
            if (tcMain.SelectedTab == tpSelectTypeconvert)
            {
                System.Windows.Forms.Application.Exit();
            }
            else if (tcMain.SelectedTab == tpConnection)
            {
                tcMain.SelectedTab = tpSelectTypeconvert;
                btnStart.Enabled = false;
            }
            else
            {
                tcMain.SelectedTab = tpConnection;
                btnStart.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the SupportVersionDB value from the configuration table. Any error gives an
        /// empty string, as do a missing row (ExecuteScalar returns null) and a NULL value. Any
        /// databaseType other than PostgreSQL takes the SQL Server branch.
        /// </summary>
        private string suppVersion(string connection, int databaseType)
        {
            try
            {
                if (databaseType == (int)EDatabaseType.PostgreSQL)
                {
                    using (var nconn = new Npgsql.NpgsqlConnection(connection))
                    {
                        nconn.Open();
                        using (var ncmd = new Npgsql.NpgsqlCommand(
                            "select keyvalue from configuration where keyname = 'SupportVersionDB'", nconn) { CommandTimeout = 0 })
                        {
                            return ncmd.ExecuteScalar()?.ToString() ?? string.Empty;
                        }
                    }
                }

                using (var sconn = new System.Data.SqlClient.SqlConnection(connection))
                {
                    sconn.Open();
                    using (var scmd = new System.Data.SqlClient.SqlCommand(
                        "select keyvalue from configuration where keyname = 'SupportVersionDB'", sconn)
                    { CommandTimeout = 0 })
                    {
                        return scmd.ExecuteScalar()?.ToString() ?? string.Empty;
                    }
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds the source model from the "Out" controls. The type index is passed to the
        /// constructor and to DatabaseType, and index 1 also means LocalDB.
        /// PreparingConnectionString runs last, after every field is set.
        /// </summary>
        public DatabaseManagerModel PreparingModelOut(string dbName)
        {
            DatabaseManagerModel model = new DatabaseManagerModel(cbTypeDBOut.SelectedIndex);
            model.ServerName = tbServerOut.Text;
            model.DatabaseLogin = tbUserOut.Text;
            model.DatabasePassword = tbPasswordOut.Text;
            model.UseLocalDB = cbTypeDBOut.SelectedIndex == 1;
            model.IsAuthWindowUser = chbIsWinAuthOut.Checked;
            model.DatabaseName = dbName;
            model.DatabaseType = cbTypeDBOut.SelectedIndex;
            model.PreparingConnectionString();
            return model;
        }

        /// <summary>
        /// Same as PreparingModelOut, but builds the target model from the "In" controls.
        /// </summary>
        public DatabaseManagerModel PreparingModelIn(string dbName)
        {
            DatabaseManagerModel model = new DatabaseManagerModel(cbTypeDBIn.SelectedIndex);
            model.ServerName = tbServerIn.Text;
            model.DatabaseLogin = tbUserIn.Text;
            model.DatabasePassword = tbPasswordIn.Text;
            model.UseLocalDB = cbTypeDBIn.SelectedIndex == 1;
            model.IsAuthWindowUser = chbIsWinAuthIn.Checked;
            model.DatabaseName = dbName;
            model.DatabaseType = cbTypeDBIn.SelectedIndex;
            model.PreparingConnectionString();
            return model;
        }

        /// <summary>
        /// Читает версию БД MiDays (PostgreSQL и MSSQL). Возвращает false, если версия не определена.
        /// </summary>
        private static bool TryReadMiDaysVersion(IDatabaseManager provider, DatabaseManagerModel model, out int version)
        {
            // version stays 0 when the read fails. Init is called first so that CurrentVersionDB
            // is read for this model.
            version = 0;
            LormeVan.Database.DatabaseManager.Init(model);
            if (!provider.GetVersionDatabase())
                return false;
            version = LormeVan.Database.DatabaseManager.CurrentVersionDB;
            return true;
        }

        /// <summary>
        /// On the connection tab it validates both databases and moves to the options tab that fits
        /// the mode. On an options tab it checks the source, confirms with the user and starts the
        /// background conversion.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (tcMain.SelectedTab == tpConnection)
            {
                // Both database names are required before any connection is tried.
                if (string.IsNullOrWhiteSpace(cbDBNameIn.Text) || string.IsNullOrWhiteSpace(cbDBNameOut.Text))
                {
                    MessageBox.Show("Не выбрано имя базы данных", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The mode, from isMidMid, decides which connection tests, version reads and
                // version comparison apply.
                var gate = ConverterScenarioRules.ExpectedConnectionGate(
                    isMidMid ? ConverterScenarioRules.Mode.MidToMid : ConverterScenarioRules.Mode.MicToMid);

                // modelOut and providerOut are assigned before the test, so these fields keep the
                // new values even when the test fails.
                modelOut = PreparingModelOut(cbDBNameOut.Text);
                providerOut = LormeVan.Database.DatabaseManager.Get(modelOut);
                if (gate.TestSourceConnection && !providerOut.Test())
                {
                    MessageBox.Show(
                        $"База-источник «{cbDBNameOut.Text.Trim()}» недоступна.\n" +
                        "Проверьте параметры подключения или выберите другую базу из списка.",
                        "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Stays 0 when the gate does not ask for the source version.
                int versionOut = 0;
                if (gate.SourceVersion == ConverterScenarioRules.VersionGate.SoftReadForCompare &&
                    !TryReadMiDaysVersion(providerOut, modelOut, out versionOut))
                {
                    MessageBox.Show("Версия базы данных источника не получена. Продолжение невозможно.",
                        "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                modelIn = PreparingModelIn(cbDBNameIn.Text);
                providerIn = LormeVan.Database.DatabaseManager.Get(modelIn);

                if (gate.TestTargetConnection && !providerIn.Test())
                {
                    MessageBox.Show(
                        $"База-приёмник «{cbDBNameIn.Text.Trim()}» недоступна.\n" +
                        "Выберите существующую базу из списка или создайте новую кнопкой «Создать новую базу».",
                        "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Points the shared DatabaseManager at the target, since reading the source
                // version above initialized it with modelOut.
                LormeVan.Database.DatabaseManager.Init(modelIn);
                int versionIn = 0;
                if (gate.TargetVersion == ConverterScenarioRules.VersionGate.SoftReadForCompare &&
                    !TryReadMiDaysVersion(providerIn, modelIn, out versionIn))
                {
                    MessageBox.Show("Версия базы данных приёмника не получена. Продолжение невозможно.",
                        "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // When versions are compared, they must match exactly; on a match the Mid options
                // tab opens with "all" checked. Otherwise the Mic options tab opens.
                if (gate.CompareSourceAndTargetVersions)
                {
                    if (versionIn != versionOut)
                    {
                        MessageBox.Show("Версии выбранных баз данных отличаются, продолжение невозможно.",
                            "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    tcMain.SelectedTab = tpOptionsMid;
                    chbAllInMid.Checked = true;
                }
                else
                {
                    tcMain.SelectedTab = tpOptionsMic;
                }
                return;
            }

            if (tcMain.SelectedTab == tpOptionsMic)
            {
                // The check runs only when its checkbox is set. Any reported problem, even one
                // from the ignorable list alone, blocks the start. Both dtCheckNotIgnore and
                // dtCheckIgnore are expected in ds.
                if (chbIsCheckDB.Checked && !CheckDB(out DataSet ds))
                {
                    StringBuilder sbCheck = new StringBuilder();

                    if (ds.Tables["dtCheckNotIgnore"].Rows.Count > 0)
                    {
                        sbCheck.AppendLine("Ошибки, которые нельзя игнорировать:");
                        sbCheck.AppendLine("Для исправления ситуации откройте соответствующую номенклатуру (товар, партнёр, объект или организации) и проверьте введенное значение\n");
                        // Each problem row becomes text such as "Name. Текущее значение: [value],
                        // строка: ID, Description".
                        sbCheck.AppendLine(string.Join("\n", ds.Tables["dtCheckNotIgnore"].AsEnumerable().Select(row => $"{row["Name"]}. \nТекущее значение: [{row["Current"]}], строка: {row["ID"]}, {row["Description"]}\n")));
                    }

                    if (ds.Tables["dtCheckIgnore"].Rows.Count > 0)
                    {
                        sbCheck.AppendLine("Ошибки, которые в некоторых случаях можно игнорировать:");
                        sbCheck.AppendLine("Для анализа ситуации откройте соответствующий документ (операцию или оплату) и проверьте введенное значение\n");
                        sbCheck.AppendLine(string.Join("\n", ds.Tables["dtCheckIgnore"].AsEnumerable().Select(row => $"{row["Name"]}. \nТекущее значение: [{row["Current"]}], строка: {row["ID"]}, {row["Description"]}\n")));
                    }

                    string message = sbCheck.ToString();
                    // Shows the full problem list only in the expandable footer area of the task
                    // dialog.
                    var dlg = new Ookii.Dialogs.WinForms.TaskDialog
                    {
                        MainIcon = Ookii.Dialogs.WinForms.TaskDialogIcon.Warning,
                        ButtonStyle = Ookii.Dialogs.WinForms.TaskDialogButtonStyle.Standard,
                        WindowTitle = "Внимание",
                        MainInstruction = "В базе-источнике есть непереносимые данные",
                        Content = "Необходимы ручной контроль и исправление.",
                        Footer = "Автоисправление недоступно!",
                        AllowDialogCancellation = true,
                        ExpandedByDefault = false,
                        ExpandedControlText = "Возникшие ошибки и пути решения",
                        ExpandFooterArea = true,
                        ExpandedInformation = message
                    };
                    dlg.Buttons.Add(new Ookii.Dialogs.WinForms.TaskDialogButton(Ookii.Dialogs.WinForms.ButtonType.Ok));
                    dlg.ShowDialog(this);
                    return;
                }

                //Готовим параметры
                List<string> micOpTypes = new List<string>();
                string stringOperType = string.Empty;
                // With "all" checked, a fixed list of operation types is used and the loop stops
                // on its first pass. Otherwise each checked box adds its Tag; the "all",
                // production and recipe boxes are skipped because they map to separate flags.
                foreach (CheckBox opTypeCb in EnumMicOpTypeCheckBoxes())
                {
                    if (chbOpTypeALL.Checked)
                    {
                        stringOperType = "and opertype in (1,2,3,4, 7,8,11, 12, 13, 19, 34, 38)";
                        break;
                    }
                    if (opTypeCb.Checked && opTypeCb.Name != "chbOpTypeALL" &&
                        opTypeCb.Name != "chbOpType56" && opTypeCb.Name != "chbOpType2021" &&
                        opTypeCb.Tag != null)
                        micOpTypes.Add(opTypeCb.Tag.ToString());
                }
                // Example: boxes tagged 1 and 3 give "and opertype in (1,3)". With nothing checked
                // the filter stays empty, and document stages are skipped.
                if (string.IsNullOrWhiteSpace(stringOperType) && micOpTypes.Count > 0)
                    stringOperType = "and opertype in (" + string.Join(",", micOpTypes.ToArray()) + ")";

                // These flags come from their own checkboxes, whether or not "all" is checked.
                bool isRecipes = chbOpType2021.Checked;
                bool isProduction = chbOpType56.Checked;

                // A failed preview is logged and replaced with a fixed text; the conversion can
                // still go ahead.
                SetMessageProgress("Подсчёт объёма данных...");
                string previewMic;
                try
                {
                    previewMic = ConvertReportBuilder.BuildMicPreview(
                        modelOut.ConnectionString,
                        stringOperType);
                }
                catch (Exception ex)
                {
                    AppLogs.MessageLog("Предпросмотр объёма не выполнен: " + ex.Message, ELogStatus.Critical, false);
                    previewMic = "Не удалось оценить объём данных.";
                }
                SetMessageProgress("");

                // Builds the human-readable choice summary that is shown for confirmation and
                // passed to the report.
                StringBuilder sbMicSelected = new StringBuilder();
                if (chbAllIn.Checked)
                {
                    sbMicSelected.AppendLine("Перенести всё");
                }
                else
                {
                    if (chbAllGoods.Checked) sbMicSelected.AppendLine(chbAllGoods.Text);
                    if (chbAllInOp.Checked) sbMicSelected.AppendLine(chbAllInOp.Text);
                    foreach (CheckBox opTypeCb in EnumMicOpTypeCheckBoxes())
                        if (opTypeCb.Checked && opTypeCb.Name != "chbOpTypeALL")
                            sbMicSelected.AppendLine(opTypeCb.Text);
                }

                // When the user declines, nothing has been written to the report or the target.
                if (!ConfirmStartConversion(previewMic, sbMicSelected.ToString()))
                    return;

                // The report is started before the background run, using the same preview, summary
                // and filter.
                BeginConvertReport(true, previewMic, sbMicSelected.ToString(), stringOperType, true, false);
                RunConvertInBackground(new ConvertWorkArgs
                {
                    IsMidMid = false,
                    OperType = stringOperType,
                    Recipes = isRecipes,
                    Production = isProduction,
                    PreviewText = previewMic
                });
                return;
            }

            // The Mid path has no operation filter. The preview is taken from the source, using
            // its database type.
            if (tcMain.SelectedTab == tpOptionsMid)
            {
                StringBuilder sbMidSelected = new StringBuilder();
                // The two group-level checkboxes are left out of the summary.
                foreach (CheckBox optCb in EnumMidOptionCheckBoxes())
                    if (optCb.Checked && optCb.Name != "chbOtherData" && optCb.Name != "chbNomenclMid")
                        sbMidSelected.AppendLine(optCb.Text);

                SetMessageProgress("Подсчёт объёма данных...");
                string previewMid;
                try
                {
                    previewMid = ConvertReportBuilder.BuildMidPreview(
                        modelOut.ConnectionString,
                        modelOut.DatabaseType == (int)EDatabaseType.PostgreSQL);
                }
                catch (Exception ex)
                {
                    AppLogs.MessageLog("Предпросмотр объёма не выполнен: " + ex.Message, ELogStatus.Critical, false);
                    previewMid = "Не удалось оценить объём данных.";
                }
                SetMessageProgress("");

                // With "all" checked, the confirmation shows a fixed line instead of the selected
                // items.
                string midConfirmText = chbAllInMid.Checked
                    ? "Перенести всё\r\n"
                    : sbMidSelected.ToString();

                if (!ConfirmStartConversion(previewMid, midConfirmText))
                    return;

                // The log entry names both databases and lists the selected items, even when "all"
                // is checked.
                AppLogs.MessageLog(
                    $"Начата конвертация базы данных {cbDBNameOut.Text} в базу данных {cbDBNameIn.Text}\nВыбраны для переноса: \n{sbMidSelected}",
                    ELogStatus.Critical, false);

                // IsStore can be true only when "all" is not checked.
                bool isAllIn = chbAllInMid.Checked;
                bool isStore = false;
                if (!isAllIn)
                    isStore = chbStore.Checked;

                // No operation filter applies to this mode, so null is passed as the report's
                // filter.
                BeginConvertReport(false, previewMid, sbMidSelected.ToString(), null, isAllIn, isStore);
                RunConvertInBackground(new ConvertWorkArgs
                {
                    IsMidMid = true,
                    IsAllIn = isAllIn,
                    IsStore = isStore,
                    PreviewText = previewMid,
                    OptionsSummary = sbMidSelected.ToString()
                });
            }
        }
    }
}
