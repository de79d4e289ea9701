/*
 * Tracks and finishes a data conversion and runs the wizard form that drives it.
 * BeginConvertReport takes a snapshot of the connection fields and source row counts into
 * convertReport. FinalizeConvertReport then adds target counts and writes the report file.
 * VerifyIdentitiesAfterConvert checks the target's identity/sequence counters, resyncs them once,
 * and records the outcome on the same report; both methods skip report updates when no report was
 * begun. The final fix-ups run two updates in one transaction on PostgreSQL or SQL Server. The UI
 * handlers keep checkbox groups consistent: checking a group forces the groups it depends on, and
 * unchecking a prerequisite clears its dependents, often cascading through further handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Ookii.Dialogs.WinForms;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using Npgsql;

namespace NortaDor
{
    public partial class FMain : Form
    {
        // ─── Convert report ────────────────────────────────────────────────

        private void BeginConvertReport(bool mic, string preview, string optionsSummary, string operType, bool isAllIn = true, bool isStore = false)
        {
            // Reset first so that, until FinalizeConvertReport writes a file for this run,
            // lastConvertReportPath cannot point at a report from an earlier run.
            lastConvertReportPath = null;
            // Source and target fields are copied from the form at this moment; a type combo with
            // no selection is stored as an empty string rather than null.
            convertReport = new ConvertReportBuilder
            {
                Started          = DateTime.Now,
                Mode             = mic ? "Microinvest → MiDays" : "MiDays → MiDays",
                IsMicroinvestSource = mic,
                SourceServer     = tbServerOut.Text,
                SourceDatabase   = cbDBNameOut.Text,
                TargetServer     = tbServerIn.Text,
                TargetDatabase   = cbDBNameIn.Text,
                SourceDbType     = cbTypeDBOut.SelectedItem?.ToString() ?? string.Empty,
                TargetDbType     = cbTypeDBIn.SelectedItem?.ToString() ?? string.Empty,
                PreviewText      = preview,
                OptionsSummary   = optionsSummary
            };

            // For the mic source only the operation-type filter is passed, and the early return
            // skips the per-group flags used below.
            if (mic)
            {
                convertReport.CaptureMicSourceCounts(modelOut.ConnectionString, operType);
                return;
            }

            // Each group flag is true when isAllIn is set or its checkbox is ticked; operations
            // are also counted when isStore is true. Example: isAllIn false, goods ticked,
            // operations unticked, isStore true gives goods=true, partners=false, operations=true.
            convertReport.CaptureMidSourceCounts(modelOut.ConnectionString, modelOut.DatabaseType == (int)EDatabaseType.PostgreSQL,
                isAllIn,
                isAllIn || chbGoods.Checked,
                isAllIn || chbPartners.Checked,
                isAllIn || chbObjects.Checked,
                isAllIn || chbUsers.Checked,
                isAllIn || chbOrganizations.Checked,
                (isAllIn || chbOperations.Checked) || isStore);
        }

        /// <summary>
        /// Does nothing when BeginConvertReport was never called, so it is safe to call after any
        /// run.
        /// </summary>
        private void FinalizeConvertReport()
        {
            if (convertReport == null)
                return;

            ProgressStep("Сверка количества строк");
            // Success is set and any earlier failure message cleared on the same builder before
            // counting, so a report finalized here always records success.
            convertReport.CompletedSuccessfully = true;
            convertReport.FailureMessage        = null;
            // Target counts are read through modelIn's connection string; IsTargetPostgres picks
            // the SQL dialect for the count queries.
            convertReport.FillTargetCounts(modelIn.ConnectionString, IsTargetPostgres);
            convertReport.LogCountComparison();
            convertReport.Finished       = DateTime.Now;
            // Finished is stamped after counting and comparing, so the recorded duration includes
            // the row-count check; the written path is kept for later use.
            lastConvertReportPath        = convertReport.WriteReportFile();
        }

        // ─── Identity check / fix ──────────────────────────────────────────

        private void VerifyIdentitiesAfterConvert()
        {
            // Local function so the same warning can be shown either directly or marshalled
            // through Invoke at the end.
            void Fail()
            {
                MessageBox.Show(
                    this,
                    "При проверке счётчиков ID обнаружена ошибка.\nПодробности записаны в лог.",
                    "Проверка ID",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            ProgressStep("Проверка identity/sequence");
            // An empty list means every counter is at or above its table's data; each entry is a
            // ready-to-log description of one bad counter.
            var problems = FindIdentityProblems();
            if (problems.Count == 0)
            {
                AppLogs.MessageLog("Проверка identity/sequence: OK", ELogStatus.Information, false);
                if (convertReport != null)
                {
                    convertReport.IdentityCheckOk   = true;
                    convertReport.IdentityCheckNote = "OK";
                }
                return;
            }

            // Problems are logged before the resync so the log shows which counters were wrong
            // even if the second check passes.
            AppLogs.MessageLog("Проверка identity/sequence: найдены проблемы, повторная синхронизация:", ELogStatus.Information, false);
            foreach (var p in problems)
                AppLogs.MessageLog("  " + p, ELogStatus.Information, false);

            ProgressStatus("Повторная синхронизация identity/sequence");
            // The resync query comes from databaseManager per dialect; CommandTimeout 0 means no
            // time limit, since the query may touch every table.
            if (IsTargetPostgres)
            {
                using (var conn = new NpgsqlConnection(modelIn.ConnectionString))
                {
                    conn.Open();
                    using (var cmd = new NpgsqlCommand(databaseManager.QueryUpdateMaxIDPostgres(), conn))
                    {
                        cmd.CommandTimeout = 0;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            else
            {
                using (var conn = new System.Data.SqlClient.SqlConnection(modelIn.ConnectionString))
                {
                    conn.Open();
                    using (var cmd = new System.Data.SqlClient.SqlCommand(databaseManager.QueryUpdateMaxIDMSSQL(), conn))
                    {
                        cmd.CommandTimeout = 0;
                        cmd.ExecuteNonQuery();
                    }
                }
            }

            // Only one resync is attempted; whatever the second check finds is reported as a
            // failure.
            problems = FindIdentityProblems();
            if (problems.Count == 0)
            {
                AppLogs.MessageLog("Проверка identity/sequence после повторной синхронизации: OK", ELogStatus.Information, false);
                if (convertReport != null)
                {
                    convertReport.IdentityCheckOk   = true;
                    convertReport.IdentityCheckNote = "OK после повторной синхронизации";
                }
                return;
            }

            AppLogs.MessageLog("Проверка identity/sequence: проблемы остались после повторной синхронизации:", ELogStatus.Information, false);
            foreach (var p in problems)
                AppLogs.MessageLog("  " + p, ELogStatus.Information, false);
            // The note records how many counters are still wrong, taken from the second check's
            // list.
            if (convertReport != null)
            {
                convertReport.IdentityCheckOk   = false;
                convertReport.IdentityCheckNote = $"Ошибка после повторной синхронизации. Таблиц: {problems.Count}";
            }
            // This may run on a worker thread, so the message box is marshalled to the UI thread;
            // Invoke blocks the caller until the user closes it.
            if (InvokeRequired) Invoke(new Action(Fail));
            else Fail();
        }

        /// <summary>
        /// Returns one line per table whose counter lags its data. The return value is what
        /// VerifyIdentitiesAfterConvert compares against zero, before and after the resync.
        /// </summary>
        private List<string> FindIdentityProblems()
        {
            var list = new List<string>();
            // On PostgreSQL a preparing query fills converter_seq_check first, and the SELECT
            // reads it on the same open connection right after. Example line: "goods.id: MAX=120,
            // next=95". GetString and GetInt64 expect non-null columns of those types.
            if (IsTargetPostgres)
            {
                using (var conn = new NpgsqlConnection(modelIn.ConnectionString))
                {
                    conn.Open();
                    using (var cmd = new NpgsqlCommand(databaseManager.QueryPrepareBrokenSequencesPostgres(), conn))
                    {
                        cmd.CommandTimeout = 0;
                        cmd.ExecuteNonQuery();
                    }
                    using (var cmd = new NpgsqlCommand(
                        "SELECT table_name, column_name, max_id, next_id FROM converter_seq_check ORDER BY table_name", conn))
                    {
                        cmd.CommandTimeout = 0;
                        using (var rd = cmd.ExecuteReader())
                            while (rd.Read())
                                list.Add($"{rd.GetString(0)}.{rd.GetString(1)}: MAX={rd.GetInt64(2)}, next={rd.GetInt64(3)}");
                    }
                }
                return list;
            }

            // On SQL Server one query returns the broken identities directly, and columns are read
            // by name, so nulls or other types are just formatted as text.
            using (var conn = new System.Data.SqlClient.SqlConnection(modelIn.ConnectionString))
            {
                conn.Open();
                using (var cmd = new System.Data.SqlClient.SqlCommand(databaseManager.QueryFindBrokenIdentitiesMSSQL(), conn))
                {
                    cmd.CommandTimeout = 0;
                    using (var rd = cmd.ExecuteReader())
                        while (rd.Read())
                            list.Add($"{rd["TableName"]}: MAX={rd["MaxId"]}, IDENT_CURRENT={rd["IdentCurrent"]}");
                }
            }
            return list;
        }

        // ─── Final fix-ups ─────────────────────────────────────────────────

        private void PostgresFinalUpdate()
        {
            // Both updates share one transaction, so either both apply or neither does. On failure
            // the transaction is rolled back and a new exception is thrown, with the original kept
            // as InnerException.
            using (var conn = new NpgsqlConnection(modelIn.ConnectionString))
            {
                conn.Open();
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        ProgressStep("Обновление таблицы Configuration");
                        // No WHERE clause: every Configuration row gets the same AppName.
                        using (var cmd = new NpgsqlCommand("UPDATE Configuration SET AppName = 'MiDays UNO'", conn, trans))
                        {
                            cmd.CommandTimeout = 0;
                            cmd.ExecuteNonQuery();
                        }
                        ProgressStep("Обновление статуса ценовых групп");
                        // Sets status 1 on every price group row, again with no filter.
                        using (var cmd = new NpgsqlCommand("UPDATE PricesGroups SET status = 1", conn, trans))
                        {
                            cmd.CommandTimeout = 0;
                            cmd.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        throw new Exception("Ошибка при обновлении данных", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Same two updates as PostgresFinalUpdate, using the SQL Server client; the
        /// rollback-and-wrap behaviour on failure is the same.
        /// </summary>
        private void SqlFinalUpdate()
        {
            using (var conn = new System.Data.SqlClient.SqlConnection(modelIn.ConnectionString))
            {
                conn.Open();
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        ProgressStep("Обновление таблицы Configuration");
                        using (var cmd = new System.Data.SqlClient.SqlCommand("UPDATE Configuration SET AppName = 'MiDays UNO'", conn, trans))
                        {
                            cmd.CommandTimeout = 0;
                            cmd.ExecuteNonQuery();
                        }
                        ProgressStep("Обновление статуса ценовых групп");
                        using (var cmd = new System.Data.SqlClient.SqlCommand("UPDATE PricesGroups SET status = 1", conn, trans))
                        {
                            cmd.CommandTimeout = 0;
                            cmd.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        throw new Exception("Ошибка при обновлении данных", ex);
                    }
                }
            }
        }

        // ─── Utilities ─────────────────────────────────────────────────────

        private static decimal CalcPriceWithoutVat(decimal price, decimal vatValue)
        {
            // vatValue is a percentage. Example: price 120 with VAT 20 gives 100*120/120 = 100.
            // Zero or negative VAT returns the price unchanged, which also keeps the divisor away
            // from zero.
            if (vatValue <= 0M)
                return price;
            return 100M * price / (100M + vatValue);
        }

        /// <summary>
        /// Rebuilds the store materialized view on the given connection. whereLabel is used only in
        /// the log line, which is written only after the refresh succeeds.
        /// </summary>
        private static void RefreshPostgresStoreView(string connectionString, string whereLabel)
        {
            using (var conn = new NpgsqlConnection(connectionString))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand("REFRESH MATERIALIZED VIEW store;", conn))
                {
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();
                    AppLogs.MessageLog("Остатки: REFRESH MATERIALIZED VIEW store на " + whereLabel, ELogStatus.Information, false);
                }
            }
        }

        /// <summary>
        /// Builds an empty Operations table with 36 typed columns. Rows added later must match
        /// these types, for example Total as decimal while the prices are double, and IsShipped as
        /// bool.
        /// </summary>
        private void CreateDToperations(out DataTable dtOperations)
        {
            dtOperations = new DataTable("Operations");
            dtOperations.Columns.Add("OperType", typeof(int));
            dtOperations.Columns.Add("ParentDoc", typeof(string));
            dtOperations.Columns.Add("DocPrefix", typeof(string));
            dtOperations.Columns.Add("DocNumber", typeof(int));
            dtOperations.Columns.Add("PartnerID", typeof(int));
            dtOperations.Columns.Add("GoodID", typeof(int));
            dtOperations.Columns.Add("ReferenceID", typeof(int));
            dtOperations.Columns.Add("AttributeID", typeof(int));
            dtOperations.Columns.Add("ObjectID", typeof(int));
            dtOperations.Columns.Add("OrganizationID", typeof(int));
            dtOperations.Columns.Add("Quantity", typeof(double));
            dtOperations.Columns.Add("Sign", typeof(int));
            dtOperations.Columns.Add("PriceIn", typeof(double));
            dtOperations.Columns.Add("PriceInNotEdit", typeof(int));
            dtOperations.Columns.Add("PriceOut", typeof(double));
            dtOperations.Columns.Add("PriceOutNotEdit", typeof(double));
            dtOperations.Columns.Add("Discount", typeof(double));
            dtOperations.Columns.Add("PriceFirstSupplier", typeof(int));
            dtOperations.Columns.Add("VatIn", typeof(double));
            dtOperations.Columns.Add("VatOut", typeof(double));
            dtOperations.Columns.Add("RoundSum", typeof(double));
            dtOperations.Columns.Add("Total", typeof(decimal));
            dtOperations.Columns.Add("CurrencyID", typeof(int));
            dtOperations.Columns.Add("CurrencyValue", typeof(double));
            dtOperations.Columns.Add("CreatedUserID", typeof(int));
            dtOperations.Columns.Add("CreatedDateTime", typeof(DateTime));
            dtOperations.Columns.Add("EditedUserID", typeof(int));
            dtOperations.Columns.Add("EditedDateTime", typeof(DateTime));
            dtOperations.Columns.Add("EmployeeID", typeof(int));
            dtOperations.Columns.Add("DocInNote", typeof(string));
            dtOperations.Columns.Add("DocInDate", typeof(string));
            dtOperations.Columns.Add("Note", typeof(string));
            dtOperations.Columns.Add("GUID", typeof(string));
            dtOperations.Columns.Add("MachineName", typeof(string));
            dtOperations.Columns.Add("Status", typeof(int));
            dtOperations.Columns.Add("IsShipped", typeof(bool));
        }

        // ─── UI event handlers ─────────────────────────────────────────────

        private void chbOpTypeALL_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the "all" box's state onto every mic operation-type checkbox.
            foreach (CheckBox cb in EnumMicOpTypeCheckBoxes())
                cb.Checked = chbOpTypeALL.Checked;
        }

        /// <summary>
        /// Also receives events from the "all" box itself, hence the name guard. Unticking any
        /// single type clears "all"; ticking one never sets it.
        /// </summary>
        private void chbOpType_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Name == nameof(chbOpTypeALL))
                return;
            if (!((CheckBox)sender).Checked)
                chbOpTypeALL.Checked = false;
        }

        /// <summary>
        /// Rebuilds the source type list: PostgreSQL is offered only in the mid-to-mid scenario.
        /// The selection is restored by text where possible; for example, "PostgreSQL" after
        /// switching to the mic scenario is not found, so index 0 is chosen.
        /// </summary>
        private void ApplySourceDatabaseTypeOptions()
        {
            var prevIndex = cbTypeDBOut.SelectedIndex;
            var prevText = cbTypeDBOut.SelectedItem?.ToString();

            cbTypeDBOut.Items.Clear();
            cbTypeDBOut.Items.Add("MSSQL");
            cbTypeDBOut.Items.Add("MSSQL (LocalDB)");
            if (isMidMid)
                cbTypeDBOut.Items.Add("PostgreSQL");

            if (!string.IsNullOrEmpty(prevText))
            {
                var idx = cbTypeDBOut.Items.IndexOf(prevText);
                cbTypeDBOut.SelectedIndex = idx >= 0 ? idx : 0;
                return;
            }

            // With no previous text, the old index is reused only if it still fits in the rebuilt
            // list; otherwise index 0.
            cbTypeDBOut.SelectedIndex = (prevIndex >= 0 && prevIndex < cbTypeDBOut.Items.Count)
                ? prevIndex
                : 0;
        }

        /// <summary>
        /// "All" disables the option group and ticks the nomenclature box plus every mid option;
        /// unticking it only re-enables the group and keeps the ticks.
        /// </summary>
        private void chbAllInMid_CheckedChanged(object sender, EventArgs e)
        {
            gbOptions.Enabled = !chbAllInMid.Checked;
            if (chbAllInMid.Checked)
            {
                chbNomenclMid.Checked = true;
                foreach (var cb in EnumMidOptionCheckBoxes())
                    cb.Checked = true;
            }
            UpdateMidOptionsLayout();
        }

        /// <summary>
        /// Validates input first. A blank server is allowed when Windows authentication is on or
        /// target type index 1 is selected.
        /// </summary>
        private void btnCreateDatabase_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cbDBNameIn.Text))
            {
                MessageBox.Show("Не введено имя базы данных", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (string.IsNullOrWhiteSpace(tbServerIn.Text) && !chbIsWinAuthIn.Checked && cbTypeDBIn.SelectedIndex != 1)
            {
                MessageBox.Show("Не указан сервер приёмника", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cbTypeDBIn.SelectedIndex < 0)
            {
                MessageBox.Show("Не выбран тип базы данных приёмника", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                var newDbName = cbDBNameIn.Text.Trim();
                // The first manager is built with an empty database name so Create runs against
                // the server, not against the database that does not exist yet.
                var createModel = PreparingModelIn(string.Empty);
                IDatabaseManager createManager = DatabaseManager.Get(createModel);
                if (!createManager.Create(newDbName))
                {
                    MessageBox.Show("Не удалось создать базу данных", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The connection string is rebuilt with the new name, and the manager is
                // re-initialised and fetched again, so Test connects to the new database.
                createModel.DatabaseName = newDbName;
                createModel.PreparingConnectionString();
                DatabaseManager.Init(createModel);
                createManager = DatabaseManager.Get(createModel);

                if (!createManager.Test())
                {
                    MessageBox.Show("База создана, но повторное подключение не удалось. Проверьте параметры соединения.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A missing version record is only logged; creation still counts as success.
                if (!createManager.GetVersionDatabase())
                    AppLogs.MessageLog("База создана, но запись SupportVersionDB не проставлена. Конвертацию можно продолжить.", ELogStatus.Information, false);

                // The new database becomes the active target connection only after the test
                // passes.
                modelIn = createModel;
                providerIn = createManager;
                SetConnStatus(false, true, "Подключено");

                // The source combo's text is saved because refreshing the database lists may
                // replace combo contents; both names are reselected afterwards, or typed back in
                // if absent from the list.
                var prevTargetText = cbDBNameOut.Text?.Trim();
                TryRefreshDatabaseList(false, true, false);
                var newItemIndex = cbDBNameIn.FindStringExact(newDbName);
                if (newItemIndex >= 0)
                    cbDBNameIn.SelectedIndex = newItemIndex;
                else
                    cbDBNameIn.Text = newDbName;
                if (!string.IsNullOrWhiteSpace(prevTargetText))
                {
                    var idx = cbDBNameOut.FindStringExact(prevTargetText);
                    if (idx >= 0)
                        cbDBNameOut.SelectedIndex = idx;
                    else
                        cbDBNameOut.Text = prevTargetText;
                }

                MessageBox.Show("База данных [" + newDbName + "] успешно создана", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log, while the user sees only the message.
                AppLogs.MessageLog(ex.ToString(), ELogStatus.Information, false);
                MessageBox.Show("Ошибка при создании базы:\n" + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// While nomenclature is ticked, the individual group boxes are locked and forced on; each
        /// tick also fires that box's own handler, for example store forcing goods, partners,
        /// organizations and objects. Unticking only unlocks them and leaves their ticks.
        /// </summary>
        private void chbNomenclMid_CheckedChanged(object sender, EventArgs e)
        {
            chbStore.Enabled = !chbNomenclMid.Checked;
            chbGoods.Enabled = !chbNomenclMid.Checked;
            chbPartners.Enabled = !chbNomenclMid.Checked;
            chbUsers.Enabled = !chbNomenclMid.Checked;
            chbUsersRoles.Enabled = !chbNomenclMid.Checked;
            chbTables.Enabled = !chbNomenclMid.Checked;
            chbMenu.Enabled = !chbNomenclMid.Checked;
            chbRecipes.Enabled = !chbNomenclMid.Checked;
            chbSets.Enabled = !chbNomenclMid.Checked;
            chbSets.Enabled = !chbNomenclMid.Checked;
            chbEquipment.Enabled = !chbNomenclMid.Checked;
            chbSubscriptions.Enabled = !chbNomenclMid.Checked;
            chbRates.Enabled = !chbNomenclMid.Checked;
            chbModifiers.Enabled = !chbNomenclMid.Checked;
            chbAnalogs.Enabled = !chbNomenclMid.Checked;
            chbAttributes.Enabled = !chbNomenclMid.Checked;
            chbObjects.Enabled = !chbNomenclMid.Checked;
            chbOrganizations.Enabled = !chbNomenclMid.Checked;
            chbCertificates.Enabled = !chbNomenclMid.Checked;
            chbBonuses.Enabled = !chbNomenclMid.Checked;
            chbPrepayments.Enabled = !chbNomenclMid.Checked;

            if (!chbNomenclMid.Checked)
                return;

            chbStore.Checked = true;
            chbGoods.Checked = true;
            chbPartners.Checked = true;
            chbUsers.Checked = true;
            chbUsersRoles.Checked = true;
            chbTables.Checked = true;
            chbMenu.Checked = true;
            chbRecipes.Checked = true;
            chbSets.Checked = true;
            chbSets.Checked = true;
            chbEquipment.Checked = true;
            chbSubscriptions.Checked = true;
            chbRates.Checked = true;
            chbModifiers.Checked = true;
            chbAnalogs.Checked = true;
            chbAttributes.Checked = true;
            chbObjects.Checked = true;
            chbOrganizations.Checked = true;
            chbCertificates.Checked = true;
        }

        /// <summary>
        /// Roles need users, so ticking roles ticks users.
        /// </summary>
        private void chbUsersRoles_CheckedChanged(object sender, EventArgs e)
        {
            if (chbUsersRoles.Checked)
                chbUsers.Checked = true;
        }

        /// <summary>
        /// Unticking goods clears every group that depends on goods; those handlers react to
        /// unticking only where they cascade further.
        /// </summary>
        private void chbGoods_CheckedChanged(object sender, EventArgs e)
        {
            if (chbGoods.Checked)
                return;

            chbMenu.Checked = false;
            chbStore.Checked = false;
            chbRecipes.Checked = false;
            chbSets.Checked = false;
            chbSubscriptions.Checked = false;
            chbEquipment.Checked = false;
            chbRates.Checked = false;
            chbAnalogs.Checked = false;
            chbModifiers.Checked = false;
            chbEGAIS.Checked = false;
            chbSystemLoyality.Checked = false;
            chbAdvertistings.Checked = false;
            chbOperations.Checked = false;
            chbOrders.Checked = false;
            chbOtherData.Checked = false;
            chbAttributes.Checked = false;
            chbCertificates.Checked = false;
        }

        /// <summary>
        /// Shared handler for boxes that need goods: ticking any of them ticks goods.
        /// </summary>
        private void chbLinkGood_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
                chbGoods.Checked = true;
        }

        /// <summary>
        /// EGAIS data needs partners and goods.
        /// </summary>
        private void chbEGAIS_CheckedChanged(object sender, EventArgs e)
        {
            if (!chbEGAIS.Checked)
                return;

            chbPartners.Checked = true;
            chbGoods.Checked = true;
        }

        /// <summary>
        /// Configuration needs users.
        /// </summary>
        private void chbConfig_CheckedChanged(object sender, EventArgs e)
        {
            if (!chbConfig.Checked)
                return;

            chbUsers.Checked = true;
        }

        /// <summary>
        /// Loyalty data needs partners and goods.
        /// </summary>
        private void chbSystemLoyality_CheckedChanged(object sender, EventArgs e)
        {
            if (!chbSystemLoyality.Checked)
                return;

            chbPartners.Checked = true;
            chbGoods.Checked = true;
        }

        /// <summary>
        /// Scheduler data needs partners and users.
        /// </summary>
        private void chbSheduler_CheckedChanged(object sender, EventArgs e)
        {
            if (!chbSheduler.Checked)
                return;

            chbPartners.Checked = true;
            chbUsers.Checked = true;
        }

        /// <summary>
        /// "Other data" locks its sub-options while ticked and ticks them; unticking only unlocks
        /// them.
        /// </summary>
        private void chbOtherData_CheckedChanged(object sender, EventArgs e)
        {
            chbOperations.Enabled = !chbOtherData.Checked;
            chbEGAIS.Enabled = !chbOtherData.Checked;
            chbConfig.Enabled = !chbOtherData.Checked;
            chbNotifications.Enabled = !chbOtherData.Checked;
            chbSystemLoyality.Enabled = !chbOtherData.Checked;
            chbAdvertistings.Enabled = !chbOtherData.Checked;
            chbSheduler.Enabled = !chbOtherData.Checked;
            chbOrders.Enabled = !chbOtherData.Checked;

            if (!chbOtherData.Checked)
                return;

            chbOperations.Checked = true;
            chbEGAIS.Checked = true;
            chbConfig.Checked = true;
            chbNotifications.Checked = true;
            chbSystemLoyality.Checked = true;
            chbAdvertistings.Checked = true;
            chbSheduler.Checked = true;
        }

        /// <summary>
        /// Unticking partners clears every group that needs partners, including "other data", which
        /// in turn unlocks its sub-options.
        /// </summary>
        private void chbPartners_CheckedChanged(object sender, EventArgs e)
        {
            if (chbPartners.Checked)
                return;

            chbOtherData.Checked = false;
            chbSystemLoyality.Checked = false;
            chbSheduler.Checked = false;
            chbEGAIS.Checked = false;
            chbOperations.Checked = false;
            chbBonuses.Checked = false;
            chbPrepayments.Checked = false;
        }

        /// <summary>
        /// Unticking users clears the groups that need users, including roles.
        /// </summary>
        private void chbUsers_CheckedChanged(object sender, EventArgs e)
        {
            if (chbUsers.Checked)
                return;

            chbOtherData.Checked = false;
            chbUsersRoles.Checked = false;
            chbSheduler.Checked = false;
            chbConfig.Checked = false;
            chbOperations.Checked = false;
        }

        /// <summary>
        /// Unticking objects clears the groups listed here that depend on objects.
        /// </summary>
        private void chbObjects_CheckedChanged(object sender, EventArgs e)
        {
            if (chbObjects.Checked)
                return;

            chbOtherData.Checked = false;
            chbEGAIS.Checked = false;
            chbSheduler.Checked = false;
            chbOperations.Checked = false;
            chbSheduler.Checked = false;
            chbAdvertistings.Checked = false;
            chbSystemLoyality.Checked = false;
        }

        /// <summary>
        /// Unticking organizations clears "other data" and operations.
        /// </summary>
        private void chbOrganizations_CheckedChanged(object sender, EventArgs e)
        {
            if (chbOrganizations.Checked)
                return;

            chbOtherData.Checked = false;
            chbOperations.Checked = false;
        }

        /// <summary>
        /// Nomenclature is cleared first; its handler then unlocks the group boxes before their
        /// prerequisites are ticked here.
        /// </summary>
        private void chbOperations_CheckedChanged(object sender, EventArgs e)
        {
            if (!((CheckBox)sender).Checked)
                return;

            chbNomenclMid.Checked = false;
            chbGoods.Checked = true;
            chbPartners.Checked = true;
            chbUsers.Checked = true;
            chbOrganizations.Checked = true;
            chbObjects.Checked = true;
            chbTables.Checked = true;
        }

        /// <summary>
        /// Stock balances need goods, partners, organizations and objects.
        /// </summary>
        private void chbStore_CheckedChanged(object sender, EventArgs e)
        {
            if (!chbStore.Checked)
                return;

            chbGoods.Checked = true;
            chbPartners.Checked = true;
            chbOrganizations.Checked = true;
            chbObjects.Checked = true;
        }

        /// <summary>
        /// Shared handler for boxes that need partners: ticking any of them ticks partners.
        /// </summary>
        private void chbLinkPartner_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
                chbPartners.Checked = true;
        }

        /// <summary>
        /// One-time runtime setup of the form. Flat buttons with a 1-pixel fixed item size hide the
        /// tab headers, so pages change only through code such as ScenarioCard_Click.
        /// </summary>
        private void InitUiRuntime()
        {
            if (lnkMicDetails != null)
                lnkMicDetails.Visible = false;
            if (lnkMidDetails != null)
                lnkMidDetails.Visible = false;

            // Keeps the bottom buttons placed whenever the panel resizes; the direct call places
            // them once for the initial size.
            pBottom.Resize += (s, e) => LayoutBottomButtons();
            LayoutBottomButtons();
            UpdateWizardStep();
            UpdateBottomButtonStyles();

            WireConnectionRefreshUi();
            UpdateMicOptionsLayout();
            UpdateMidOptionsLayout();

            tcMain.Appearance = TabAppearance.FlatButtons;
            tcMain.ItemSize   = new Size(0, 1);
            tcMain.SizeMode   = TabSizeMode.Fixed;
            tcMain.TabStop    = false;
        }

        /// <summary>
        /// Each handler is removed before it is added, so calling this more than once never
        /// attaches the same handler twice; removing one that is not attached does nothing.
        /// </summary>
        private void WireConnectionRefreshUi()
        {
            cbDBNameOut.Enabled = true;
            cbDBNameIn.Enabled = true;

            cbDBNameOut.DropDown -= cbDBNameOut_DropDown;
            cbDBNameOut.DropDown += cbDBNameOut_DropDown;
            cbDBNameIn.DropDown -= cbDBNameIn_DropDown;
            cbDBNameIn.DropDown += cbDBNameIn_DropDown;

            tbServerIn.TextChanged -= ConnTargetParamsChanged;
            tbServerIn.TextChanged += ConnTargetParamsChanged;
            tbUserIn.TextChanged -= ConnTargetParamsChanged;
            tbUserIn.TextChanged += ConnTargetParamsChanged;
            tbPasswordIn.TextChanged -= ConnTargetParamsChanged;
            tbPasswordIn.TextChanged += ConnTargetParamsChanged;
            chbIsWinAuthIn.CheckedChanged -= ConnTargetParamsChanged;
            chbIsWinAuthIn.CheckedChanged += ConnTargetParamsChanged;
            cbTypeDBIn.SelectedIndexChanged -= ConnTargetParamsChanged;
            cbTypeDBIn.SelectedIndexChanged += ConnTargetParamsChanged;
            chbIsWinAuthOut.CheckedChanged -= ConnSourceParamsChanged;
            chbIsWinAuthOut.CheckedChanged += ConnSourceParamsChanged;
            cbTypeDBOut.SelectedIndexChanged -= ConnSourceParamsChanged;
            cbTypeDBOut.SelectedIndexChanged += ConnSourceParamsChanged;

            if (btnTestOut != null) btnTestOut.Visible = false;
            if (btnTestIn  != null) btnTestIn.Visible  = false;
        }

        /// <summary>
        /// Only ScenarioCard senders are handled. The card's Tag, converted to bool, becomes
        /// isMidMid, which must be set before ApplySourceDatabaseTypeOptions builds the source type
        /// list.
        /// </summary>
        private void ScenarioCard_Click(object sender, EventArgs e)
        {
            if (!(sender is ScenarioCard card))
                return;
            cardMicMid.Selected = ReferenceEquals(card, cardMicMid);
            cardMidMid.Selected = ReferenceEquals(card, cardMidMid);
            isMidMid = Convert.ToBoolean(card.Tag);
            tcMain.SelectedTab = tpConnection;
            btnStart.Enabled = true;
            gbMicroinvestDatabase.Text = isMidMid ? "Откуда (MiDays)" : "Откуда (Microinvest)";
            gbMiDaysDatabase.Text      = "Куда (MiDays)";
            ApplySourceDatabaseTypeOptions();
            RefreshNavChrome();
        }

        private void tcMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateWizardStep();
        }

        private void LayoutBottomButtons()
        {
            // Cancel sits 12 px from the left and Start 12 px from the right, both centred
            // vertically. Example: a 50 px panel and a 30 px button give y = 10.
            btnCancel.Location = new Point(12, (pBottom.Height - btnCancel.Height) / 2);
            btnStart.Location  = new Point(pBottom.Width - btnStart.Width - 12, (pBottom.Height - btnStart.Height) / 2);
        }

        private void UpdateBottomButtonStyles()
        {
            // While the worker is busy, Cancel is styled as a danger action and Start keeps its
            // current style.
            if (convertWorker != null && convertWorker.IsBusy)
                UiTheme.ApplyDanger(btnCancel);
            else
            {
                UiTheme.ApplySecondary(btnCancel);
                UiTheme.ApplyPrimary(btnStart);
            }
        }

        /// <summary>
        /// A failure hides the status label instead of showing an error. Success shows a dot
        /// followed by detail, or the default "connected" text when detail is empty.
        /// </summary>
        private void SetConnStatus(bool source, bool ok, string detail = null)
        {
            var lbl = source ? lblConnStatusOut : lblConnStatusIn;
            if (lbl == null)
                return;
            if (!ok)
            {
                lbl.Visible = false;
                lbl.Text = "";
                return;
            }
            lbl.ForeColor = UiTheme.Success;
            lbl.Text      = string.IsNullOrEmpty(detail) ? "● Подключено" : "● " + detail;
            lbl.Visible   = true;
            lbl.BringToFront();
        }
    }
}
