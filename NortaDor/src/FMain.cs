/*
 * Main window of a wizard that copies data from a source database (the "Out" fields) into a target
 * database (the "In" fields), where each side can be SQL Server or PostgreSQL. Editing connection
 * fields clears a cached fingerprint of those settings. Opening a database dropdown then
 * reconnects if the settings changed, rebuilds that side's model and provider, and lists the
 * server's databases. Start hands a ConvertWorkArgs to a BackgroundWorker, which runs one of two
 * conversion routines. Those routines report through ProgressStep and ProgressStatus, stop at
 * cancellation checkpoints, and write to the target through modelIn. Cancellation and errors end
 * in RunWorkerCompleted, which writes a failure report and offers to open it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using LormeVan.Database;
using LormeVan.BusinesLogic;
using Npgsql;

namespace NortaDor
{
    public partial class FMain : Form
    {
        /// <summary>
        /// Used only by QueryAll, to test a SQL Server connection string before the query runs.
        /// </summary>
        private DatabaseManager databaseManager;
        /// <summary>
        /// Target model, rebuilt on every target refresh. BulkInsTarget, ExecuteNonQueryTarget and
        /// IsTargetPostgres read its type and connection string, so a target refresh must succeed
        /// before anything writes to the target.
        /// </summary>
        private DatabaseManagerModel modelIn;
        private IDatabaseManager providerIn;
        /// <summary>
        /// Source model, rebuilt on every source refresh in the same way as modelIn.
        /// </summary>
        private DatabaseManagerModel modelOut;
        private IDatabaseManager providerOut;
        public string GoodsOptions = "";
        public bool isMidMid;
        public string connectMDIn = "";
        public string connectMDOut = "";
        private BackgroundWorker convertWorker;
        /// <summary>
        /// Latched cancellation flag. The worker thread sets it in ThrowIfConvertCancelled, and
        /// RunConvertInBackground resets it before each run. Because it is volatile, DoWork reads
        /// the current value after the conversion returns.
        /// </summary>
        private volatile bool convertCancelRequested;
        /// <summary>
        /// The cancel button's caption before a run, so it can be put back when the run ends.
        /// </summary>
        private string cancelButtonTextBeforeConvert;
        private ToolStripProgressBar tspProgress;
        /// <summary>
        /// Report for the current run. When it is present, TryWriteFailureReport marks it failed
        /// and writes it out after a cancel or an error.
        /// </summary>
        private ConvertReportBuilder convertReport;
        /// <summary>
        /// Path of the last written report. DoWork returns it as the result, and the failure
        /// dialogs open it.
        /// </summary>
        private string lastConvertReportPath;
        /// <summary>
        /// Step counter and expected total used in the "step N of M" prefix. Only ProgressStep
        /// advances the counter.
        /// </summary>
        private int convertProgressStep;
        private int convertProgressTotal;
        private bool convertProgressActive;
        /// <summary>
        /// Fingerprints of the source and target settings from the last successful database
        /// listing. Null means the next dropdown must query the server again.
        /// </summary>
        private string cachedDbListFingerprintOut;
        private string cachedDbListFingerprintIn;
        /// <summary>
        /// Re-entry guard for TryRefreshDatabaseList. It is cleared in that method's finally block.
        /// </summary>
        private bool refreshingDbList;

        private IContainer components;
        private TableLayoutPanel tlpMain;
        private WizardStepBar wizardStepBar;
        private Panel pProgressBanner;
        private Label lblProgressStep;
        private TextBox tbPasswordOut;
        private TextBox tbUserOut;
        private TextBox tbServerOut;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private TextBox tbPasswordIn;
        private TextBox tbServerIn;
        private TextBox tbUserIn;
        private Label label10;
        private Label label9;
        private Label lblDatabaseMiDays;
        private Label label8;
        private ComboBox cbDBNameOut;
        private ComboBox cbDBNameIn;
        private GroupBox gbGoods;
        private Button btnTestOut;
        private Button btnTestIn;
        private CheckBox chbOneSrv;
        private CheckBox chbAllInOp;
        private CheckBox chbAllGoods;
        private CheckBox chbAllIn;
        private LinkLabel lnkMicDetails;
        private FlowLayoutPanel flpMicOptionsTop;
        private StatusStrip ssInfo;
        private ToolStripStatusLabel tsslProgress;
        private HelpProvider helpProvider1;
        private TabControl tcMain;
        private TabPage tpConnection;
        private GroupBox gbMiDaysDatabase;
        private Label lblConnStatusIn;
        private GroupBox gbMicroinvestDatabase;
        private Label lblConnStatusOut;
        private TabPage tpOptionsMic;
        private TableLayoutPanel tlpOptions;
        private Panel pBottom;
        private Button btnCancel;
        private Button btnStart;
        private GroupBox gbOperations;
        private TableLayoutPanel tlpMicOpTypes;
        private CheckBox chbOpType12;
        private CheckBox chbOpType19;
        private CheckBox chbOpType13;
        private CheckBox chbOpType78;
        private CheckBox chbOpType4;
        private CheckBox chbOpType56;
        private CheckBox chbOpType2021;
        private CheckBox chbOpType34;
        private CheckBox chbOpType38;
        private CheckBox chbOpType3;
        private CheckBox chbOpType11;
        private CheckBox chbOpType2;
        private Label label1;
        private CheckBox chbOpType1;
        private CheckBox chbOpTypeALL;
        private TabPage tpSelectTypeconvert;
        private TableLayoutPanel tlpScenario;
        private Label lblScenarioIntro;
        private ScenarioCard cardMicMid;
        private ScenarioCard cardMidMid;
        private TabPage tpOptionsMid;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flpMidOptionsTop;
        private CheckBox chbAllInMid;
        private LinkLabel lnkMidDetails;
        private GroupBox gbOptions;
        private Panel pnlMidOptionsScroll;
        private TableLayoutPanel tlpMidOptionsStack;
        private TableLayoutPanel tlpMidCatalog;
        private TableLayoutPanel tlpMidOther;
        private CheckBox chbStore;
        private CheckBox chbNomenclMid;
        private Label lblInfo;
        private Label lblMicInfo;
        private Button btnCreateDatabase;
        private ToolTip ttMain;
        private CheckBox chbIsWinAuthOut;
        private CheckBox chbIsWinAuthIn;
        private CheckBox chbIsCheckDB;
        private CheckBox chbTables;
        private CheckBox chbPartners;
        private CheckBox chbGoods;
        private CheckBox chbUsersRoles;
        private CheckBox chbUsers;
        private CheckBox chbSets;
        private CheckBox chbRates;
        private CheckBox chbRecipes;
        private CheckBox chbSubscriptions;
        private CheckBox chbMenu;
        private CheckBox chbOtherData;
        private CheckBox chbEquipment;
        private TableLayoutPanel tlpConnMic;
        private TableLayoutPanel tlpConnMid;
        private CheckBox chbOperations;
        private CheckBox chbEGAIS;
        private CheckBox chbConfig;
        private CheckBox chbNotifications;
        private CheckBox chbAdvertistings;
        private CheckBox chbSystemLoyality;
        private CheckBox chbSheduler;
        private CheckBox chbAnalogs;
        private CheckBox chbModifiers;
        private CheckBox chbOrganizations;
        private CheckBox chbObjects;
        private CheckBox chbAttributes;
        private CheckBox chbBonuses;
        private CheckBox chbCertificates;
        private CheckBox chbOrders;
        private CheckBox chbPrepayments;
        private ComboBox cbTypeDBIn;
        private ComboBox cbTypeDBOut;

        /// <summary>
        /// Builds the form and, outside the designer, creates the database manager, selects the
        /// first database type on each side and sets up the worker and the runtime UI.
        /// </summary>
        public FMain()
        {
            InitializeComponent();
            // In the Visual Studio designer the usage mode is Designtime. Returning here leaves
            // the runtime-only objects null so the designer can still load the form.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return;
            databaseManager = new DatabaseManager();
            cbTypeDBIn.SelectedIndex = 0;
            cbTypeDBOut.SelectedIndex = 0;
            InitConvertWorker();
            InitUiRuntime();
        }

        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
            // Only row heights with SizeType.Absolute are multiplied. Percent and AutoSize rows
            // are multiplied by 1 and stay as they are. For example, a factor height of 1.25 turns
            // a 30-pixel absolute row into 37.5 pixels.
            base.ScaleControl(factor, specified);
            // Mono's TableLayoutPanel keeps its absolute rows when the form is scaled, so the last row
            // of a connection section («Создать новую базу», «Один сервер») fell below the section.
            if (Type.GetType("Mono.Runtime") != null)
                foreach (TableLayoutPanel tlp in new[] { tlpConnMic, tlpConnMid })
                    foreach (RowStyle row in tlp.RowStyles)
                        row.Height *= row.SizeType == SizeType.Absolute ? factor.Height : 1;
        }

        private void InitConvertWorker()
        {
            // The bar is hidden and in marquee mode until a run starts. Inserting it at index 0
            // places it before the other status items.
            tspProgress = new ToolStripProgressBar
            {
                Name = "tspProgress",
                Visible = false,
                Style = ProgressBarStyle.Marquee,
                MarqueeAnimationSpeed = 40,
                Width = 140
            };
            ssInfo.Items.Insert(0, tspProgress);

            // Progress reporting and cancellation support must both be enabled, or ReportProgress
            // and CancellationPending cannot be used.
            convertWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            convertWorker.DoWork += ConvertWorker_DoWork;
            // Because the worker is started from the UI thread, ProgressChanged runs on that
            // thread. Only string messages are shown, and the percent value is ignored.
            convertWorker.ProgressChanged += (s, e) =>
            {
                if (e.UserState is string message)
                    SetMessageProgress(message);
            };
            convertWorker.RunWorkerCompleted += ConvertWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Switches the controls between the running and idle states. When called from another
        /// thread, it re-invokes itself on the UI thread.
        /// </summary>
        private void SetConvertUiBusy(bool busy)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => SetConvertUiBusy(busy)));
                return;
            }
            btnStart.Enabled = !busy;
            tspProgress.Visible = busy;
            // Continuous style stops the marquee animation once the bar is hidden.
            tspProgress.Style = busy ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
            if (busy)
            {
                cancelButtonTextBeforeConvert = btnCancel.Text;
                btnCancel.Text = "Отмена";
                Cursor = Cursors.WaitCursor;
            }
            else
            {
                // Falls back to the fixed caption if no earlier caption was saved.
                btnCancel.Text = cancelButtonTextBeforeConvert ?? "Отмена";
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Cancellation checkpoint. It reacts to either the latched flag or the worker's
        /// CancellationPending, which is true after a cancel request.
        /// </summary>
        private void ThrowIfConvertCancelled()
        {
            if (convertCancelRequested || (convertWorker != null && convertWorker.CancellationPending))
            {
                // Latching the flag means DoWork still reports the run as cancelled, even if the
                // conversion returns normally after this point.
                convertCancelRequested = true;
                throw new OperationCanceledException();
            }
        }

        /// <summary>
        /// While the worker runs, messages go through ReportProgress so the label is updated on the
        /// UI thread. Otherwise they are shown directly.
        /// </summary>
        private void ReportConvertProgress(string message)
        {
            if (convertWorker != null && convertWorker.IsBusy)
                convertWorker.ReportProgress(0, message);
            else
                SetMessageProgress(message);
        }

        private void BeginConvertProgress(int totalSteps)
        {
            convertProgressStep = 0;
            // A negative total is clamped to 0. With a total of 0, the first ProgressStep raises
            // the total to 1 and shows "step 1 of 1".
            convertProgressTotal = Math.Max(0, totalSteps);
            convertProgressActive = true;
        }

        private void EndConvertProgress()
        {
            convertProgressActive = false;
        }

        /// <summary>
        /// Advances the step counter, logs the message and reports it. The cancellation check runs
        /// first, so a cancelled run stops before the next step is counted or shown.
        /// </summary>
        private void ProgressStep(string title)
        {
            ThrowIfConvertCancelled();
            convertProgressStep++;
            // The total grows when a run takes more steps than were counted beforehand. With a
            // total of 25, step 26 raises the total to 26 and shows "step 26 of 26".
            if (convertProgressTotal < convertProgressStep)
                convertProgressTotal = convertProgressStep;

            // The prefix appears only between BeginConvertProgress and EndConvertProgress. Outside
            // that window the title is shown alone.
            string message = convertProgressActive && convertProgressTotal > 0
                ? string.Format("Шаг {0} из {1} — {2}", convertProgressStep, convertProgressTotal, title)
                : title;
            AppLogs.MessageLog(message, ELogStatus.Information);
            ReportConvertProgress(message);
        }

        /// <summary>
        /// Reports a message under the current step number without advancing it, and without a
        /// cancellation check. Before the first step the title is shown without a prefix.
        /// </summary>
        private void ProgressStatus(string title)
        {
            string message = convertProgressActive && convertProgressTotal > 0 && convertProgressStep > 0
                ? string.Format("Шаг {0} из {1} — {2}", convertProgressStep, convertProgressTotal, title)
                : title;
            AppLogs.MessageLog(message, ELogStatus.Information);
            ReportConvertProgress(message);
        }

        /// <summary>
        /// Expected step count used for the total in the progress prefix. It is 17 base steps, plus
        /// 3 for a non-blank operation type, plus 1 each for recipes and production, plus 8 fixed.
        /// For example, a type of "1" with recipes but no production gives 17 + 3 + 1 + 8 = 29, and
        /// no options give 25.
        /// </summary>
        private static int CountMicConvertSteps(string operType, bool recipes, bool production)
        {
            int steps = 17;
            if (!string.IsNullOrWhiteSpace(operType))
                steps += 3;
            if (recipes)
                steps++;
            if (production)
                steps++;
            steps++;
            steps++;
            steps++;
            steps += 2;
            steps++;
            steps++;
            return steps;
        }

        private void RunConvertInBackground(ConvertWorkArgs args)
        {
            // Only one run at a time is allowed. RunWorkerAsync would throw if the worker were
            // already busy.
            if (convertWorker.IsBusy)
            {
                MessageBox.Show("Конвертация уже выполняется.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Resetting the flag keeps a cancel from the previous run from stopping this one at
            // its first checkpoint.
            convertCancelRequested = false;
            SetConvertUiBusy(true);
            SetMessageProgress("Запуск конвертации...");
            convertWorker.RunWorkerAsync(args);
        }

        /// <summary>
        /// Runs on a thread-pool thread. Any exception other than OperationCanceledException
        /// propagates and arrives in RunWorkerCompleted as e.Error.
        /// </summary>
        private void ConvertWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ConvertWorkArgs args = (ConvertWorkArgs)e.Argument;
            try
            {
                // IsMidMid chooses the conversion routine. Only the matching options in the args
                // are passed on.
                if (args.IsMidMid)
                    StartConvert_v2Mid(args.IsAllIn, args.IsStore);
                else
                    StartConvert_v2Mic(args.OperType, args.Recipes, args.Production);

                // A run that returns after cancellation was latched is reported as cancelled and
                // gets no result. A finished run returns the report path.
                if (convertCancelRequested)
                    e.Cancel = true;
                else
                    e.Result = lastConvertReportPath;
            }
            catch (OperationCanceledException)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. Progress mode and the idle UI are restored
        /// first, so the dialogs that follow appear on an idle form.
        /// </summary>
        private void ConvertWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            EndConvertProgress();
            SetConvertUiBusy(false);

            if (e.Cancelled)
            {
                SetMessageProgress("Конвертация отменена");
                // The cancel and error branches both write a failure report before offering to
                // open it, so the offer sees the newly written file.
                TryWriteFailureReport("Конвертация отменена пользователем.");
                MessageBox.Show("Конвертация прервана.\nБаза-приёмник может быть в неполном состоянии — лучше создать её заново и повторить перенос.",
                    "Отмена", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                OfferOpenReportAfterFailure("Отмена");
            }
            else if (e.Error != null)
            {
                SetMessageProgress("Ошибка конвертации");
                AppLogs.MessageLog(e.Error.ToString(), ELogStatus.Information);
                TryWriteFailureReport(e.Error.ToString());
                MessageBox.Show(e.Error.ToString(), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                OfferOpenReportAfterFailure("Ошибка конвертации");
            }
            else
            {
                SetMessageProgress("Готово");
            }
        }

        private bool HasConvertReportFile()
        {
            return !string.IsNullOrEmpty(lastConvertReportPath) && File.Exists(lastConvertReportPath);
        }

        /// <summary>
        /// Marks the report unfinished with the given reason and writes it. lastConvertReportPath
        /// then points to the new file. Nothing happens when no report exists. Errors are only
        /// logged, so the failure dialogs still appear.
        /// </summary>
        private void TryWriteFailureReport(string reason)
        {
            try
            {
                if (convertReport == null) return;
                convertReport.CompletedSuccessfully = false;
                convertReport.FailureMessage = reason;
                convertReport.Finished = DateTime.Now;
                lastConvertReportPath = convertReport.WriteReportFile();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog("Не удалось сохранить отчёт после сбоя: " + ex.Message, ELogStatus.Information);
            }
        }

        /// <summary>
        /// Asks only when the report file exists on disk. An error while opening it is shown as a
        /// warning instead of being thrown.
        /// </summary>
        private void OfferOpenReportAfterFailure(string caption)
        {
            if (!HasConvertReportFile())
                return;

            if (MessageBox.Show("Открыть отчёт о незавершённой конвертации в браузере?",
                    caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            try { OpenHtmlInBrowser(lastConvertReportPath); }
            catch (Exception ex)
            {
                MessageBox.Show("Не удалось открыть отчёт:\n" + ex.Message,
                    caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// SQL Server query into a DataTable. When the connection test fails, it shows a warning
        /// and returns a table with no columns and no rows.
        /// </summary>
        private DataTable QueryAll(string Query, string ConnectionString)
        {
            DataTable dt = new DataTable();
            if (!databaseManager.TestConnection(ConnectionString))
            {
                MessageBox.Show("Нет соединения с базой данных", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return dt;
            }
            using (SqlDataAdapter qryAdp = new SqlDataAdapter(Query, ConnectionString))
            {
                // A CommandTimeout of 0 means the command waits with no time limit.
                qryAdp.SelectCommand.CommandTimeout = 0;
                qryAdp.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// PostgreSQL counterpart of QueryAll. There is no connection test first, so connection and
        /// query errors are thrown to the caller. DataTable.Load takes its columns from the result
        /// set.
        /// </summary>
        private DataTable QueryAllPostgres(string Query, string ConnectionString)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(Query, conn))
                {
                    cmd.CommandTimeout = 0;
                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }

        #region Databases Names

        /// <summary>
        /// Binds a list of databases to the combo and tries to keep the chosen name. The preferred
        /// name wins, and the current text is used otherwise.
        /// </summary>
        private static void BindDbNameCombo(ComboBox combo, DataTable db, string preferName = null)
        {
            // Rebinding DataSource can change the combo's text, so the name is captured before
            // binding.
            string preserved = !string.IsNullOrWhiteSpace(preferName) ? preferName.Trim() : combo.Text?.Trim();
            combo.Enabled = true;
            combo.DataSource = db;
            combo.ValueMember = "dbid";
            combo.DisplayMember = "name";

            // With nothing to keep, the first row is selected. For the lists built here that row
            // is the blank entry.
            if (string.IsNullOrWhiteSpace(preserved))
            {
                if (combo.Items.Count > 0)
                    combo.SelectedIndex = 0;
                return;
            }

            // An exact match is selected. A DropDownList combo cannot show free text, so it falls
            // back to the first row, or to none when empty. An editable combo keeps the typed name
            // even when the server does not list it, for example a name not created yet.
            int index = combo.FindStringExact(preserved);
            if (index >= 0)
                combo.SelectedIndex = index;
            else if (combo.DropDownStyle == ComboBoxStyle.DropDownList)
                combo.SelectedIndex = combo.Items.Count > 0 ? 0 : -1;
            else
                combo.Text = preserved;
        }

        /// <summary>
        /// Same shape as the listing queries, including their blank first row, so a combo bound
        /// after a failed connection still has the dbid and name columns.
        /// </summary>
        private static DataTable EmptyDbNameTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("dbid", typeof(string));
            dt.Columns.Add("name", typeof(string));
            dt.Rows.Add("", "");
            return dt;
        }

        /// <summary>
        /// Joins the server, user, password, Windows-auth flag and database-type index of one side
        /// with "|", for example "srv|sa|pw|0|1". Server and user are trimmed but the password is
        /// not, so any change in the password changes the fingerprint.
        /// </summary>
        private string BuildConnFingerprint(bool source)
        {
            if (source)
                return string.Join("|",
                    tbServerOut.Text?.Trim() ?? "",
                    tbUserOut.Text?.Trim() ?? "",
                    tbPasswordOut.Text ?? "",
                    chbIsWinAuthOut.Checked ? "1" : "0",
                    cbTypeDBOut.SelectedIndex.ToString());
            return string.Join("|",
                tbServerIn.Text?.Trim() ?? "",
                tbUserIn.Text?.Trim() ?? "",
                tbPasswordIn.Text ?? "",
                chbIsWinAuthIn.Checked ? "1" : "0",
                cbTypeDBIn.SelectedIndex.ToString());
        }

        /// <summary>
        /// Forces the next dropdown of that side to reload, and passes false with no text to
        /// SetConnStatus for that side.
        /// </summary>
        private void InvalidateConnCache(bool source)
        {
            if (source)
                cachedDbListFingerprintOut = null;
            else
                cachedDbListFingerprintIn = null;
            SetConnStatus(source, false, null);
        }

        /// <summary>
        /// Loads the database list for the source side (true) or the target side (false). It
        /// returns true on success or when the cached fingerprint still matches. It returns false
        /// when blocked by the guard or when the server cannot be reached. When force is true, the
        /// cache check is skipped.
        /// </summary>
        private bool TryRefreshDatabaseList(bool source, bool force = false, bool showError = true)
        {
            // Guards against re-entry. Binding a combo or copying fields to the target can raise
            // change events that would start a second refresh while this one is still running.
            // While a conversion runs, the models it writes through are kept as they are.
            if (refreshingDbList || (convertWorker != null && convertWorker.IsBusy))
                return false;

            string fingerprint = BuildConnFingerprint(source);
            string cached = source ? cachedDbListFingerprintOut : cachedDbListFingerprintIn;
            // Cache hit: the settings have not changed since the last successful listing, so no
            // round trip to the server is needed.
            if (!force && !string.IsNullOrEmpty(cached) && cached == fingerprint)
                return true;

            refreshingDbList = true;
            // The wait cursor is shown for the refresh, and the previous cursor is restored in
            // finally.
            Cursor previous = Cursor.Current;
            bool enableOneSrv = false;
            bool needTargetRefresh = false;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (source)
                {
                    // The current name is captured before the model is rebuilt and the combo
                    // rebound, so it can be selected again afterwards.
                    string preserved = cbDBNameOut.Text?.Trim();
                    // Each refresh builds a new model and provider from the current fields,
                    // replacing those from the last refresh.
                    modelOut = PreparingModelOut(string.Empty);
                    providerOut = LormeVan.Database.DatabaseManager.Get(modelOut);

                    // On failure the cache is cleared, so the next dropdown tries again. The combo
                    // gets the blank table but keeps its name.
                    if (!providerOut.Test())
                    {
                        cachedDbListFingerprintOut = null;
                        BindDbNameCombo(cbDBNameOut, EmptyDbNameTable(), preserved);
                        SetConnStatus(true, false, null);
                        if (showError)
                            MessageBox.Show("Нет соединения с сервером баз данных", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    DataTable databaseListOut;
                    // Both queries put a blank row before the real databases. PostgreSQL lists
                    // non-template databases with the oid as the id. SQL Server lists sysdatabases
                    // without the system databases and the other names excluded here.
                    if (modelOut.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    {
                        databaseListOut = QueryAllPostgres(
                            "SELECT '' AS dbid, '' AS name UNION ALL " +
                            "SELECT oid::text AS dbid, datname AS name FROM pg_database WHERE datistemplate = false",
                            modelOut.ConnectionString);
                    }
                    else
                    {
                        databaseListOut = QueryAll(
                            "SELECT '' AS [dbid], '' AS [name] UNION ALL " +
                            "SELECT [dbid], [name] FROM [sysdatabases] WHERE [name] NOT IN ('master','tempdb','model','msdb', 'MicroinvestDatabasesCatalog', 'distribution')",
                            modelOut.ConnectionString);
                    }

                    BindDbNameCombo(cbDBNameOut, databaseListOut, preserved);
                    cachedDbListFingerprintOut = fingerprint;
                    SetConnStatus(true, true, "Подключено");

                    // In one-server mode, a successful source connection copies all settings to
                    // the target. The target is then refreshed from finally.
                    if (chbOneSrv.Checked)
                    {
                        chbIsWinAuthIn.Checked = chbIsWinAuthOut.Checked;
                        if (cbTypeDBOut.SelectedIndex >= 0)
                            cbTypeDBIn.SelectedIndex = cbTypeDBOut.SelectedIndex;
                        tbServerIn.Text = tbServerOut.Text;
                        tbUserIn.Text = tbUserOut.Text;
                        tbPasswordIn.Text = tbPasswordOut.Text;
                        enableOneSrv = true;
                    }
                    needTargetRefresh = true;
                    return true;
                }

                // Target branch. It repeats the source steps with the In controls and modelIn,
                // with no one-server copying.
                string preservedIn = cbDBNameIn.Text?.Trim();
                modelIn = PreparingModelIn(string.Empty);
                providerIn = LormeVan.Database.DatabaseManager.Get(modelIn);

                if (!providerIn.Test())
                {
                    cachedDbListFingerprintIn = null;
                    BindDbNameCombo(cbDBNameIn, EmptyDbNameTable(), preservedIn);
                    SetConnStatus(false, false, null);
                    if (showError)
                        MessageBox.Show("Нет соединения с сервером баз данных", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                DataTable databaseListIn;
                if (modelIn.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    databaseListIn = QueryAllPostgres(
                        "SELECT '' AS dbid, '' AS name UNION ALL " +
                        "SELECT oid::text AS dbid, datname AS name FROM pg_database WHERE datistemplate = false",
                        modelIn.ConnectionString);
                }
                else
                {
                    databaseListIn = QueryAll(
                        "SELECT '' AS [dbid], '' AS [name] UNION ALL " +
                        "SELECT [dbid], [name] FROM [sysdatabases] WHERE [name] NOT IN ('master','tempdb','model','msdb', 'MicroinvestDatabasesCatalog', 'distribution')",
                        modelIn.ConnectionString);
                }

                BindDbNameCombo(cbDBNameIn, databaseListIn, preservedIn);
                cachedDbListFingerprintIn = fingerprint;
                SetConnStatus(false, true, "Подключено");
                return true;
            }
            finally
            {
                Cursor.Current = previous;
                // The guard is cleared before the forced target refresh. Otherwise that nested
                // call would return false at once.
                refreshingDbList = false;
                // Both flags are set only on a successful source refresh in one-server mode. The
                // target refresh is forced because its fields have just been overwritten.
                if (enableOneSrv && needTargetRefresh)
                    TryRefreshDatabaseList(false, true, showError);
            }
        }

        /// <summary>
        /// Opening a dropdown is what loads the list. Without force, unchanged settings reuse the
        /// list already bound.
        /// </summary>
        private void cbDBNameOut_DropDown(object sender, EventArgs e)
        {
            TryRefreshDatabaseList(true, false, true);
        }

        private void cbDBNameIn_DropDown(object sender, EventArgs e)
        {
            TryRefreshDatabaseList(false, false, true);
        }

        /// <summary>
        /// Any change to a source setting invalidates the source cache. In one-server mode, only
        /// the field that raised the event is mirrored to the target, and then the target cache is
        /// invalidated too, because its settings have changed.
        /// </summary>
        private void ConnSourceParamsChanged(object sender, EventArgs e)
        {
            InvalidateConnCache(true);
            if (chbOneSrv.Checked)
            {
                if (sender == (object)tbServerOut) tbServerIn.Text = tbServerOut.Text;
                else if (sender == (object)tbUserOut) tbUserIn.Text = tbUserOut.Text;
                else if (sender == (object)tbPasswordOut) tbPasswordIn.Text = tbPasswordOut.Text;
                else if (sender == (object)chbIsWinAuthOut) chbIsWinAuthIn.Checked = chbIsWinAuthOut.Checked;
                else if (sender == (object)cbTypeDBOut && cbTypeDBOut.SelectedIndex >= 0) cbTypeDBIn.SelectedIndex = cbTypeDBOut.SelectedIndex;
                InvalidateConnCache(false);
            }
        }

        private void ConnTargetParamsChanged(object sender, EventArgs e)
        {
            InvalidateConnCache(false);
        }

		/// <summary>
		/// Checking the box locks the target server, user and password boxes and copies the source
		/// values. The text boxes are copied only if at least one source box has text, so an empty
		/// source does not wipe the target entries. Auth and database type are always copied.
		/// Unchecking the box unlocks the fields and keeps the copied values.
		/// </summary>
		private void chbOneSrv_CheckedChanged(object sender, EventArgs e)
        {
            if (chbOneSrv.Checked)
            {
                tbPasswordIn.Enabled = false;
                tbServerIn.Enabled = false;
                tbUserIn.Enabled = false;
                if (tbPasswordOut.Text != "" || tbServerOut.Text != "" || tbUserOut.Text != "")
                {
                    tbPasswordIn.Text = tbPasswordOut.Text;
                    tbServerIn.Text = tbServerOut.Text;
                    tbUserIn.Text = tbUserOut.Text;
                }
                chbIsWinAuthIn.Checked = chbIsWinAuthOut.Checked;
                if (cbTypeDBOut.SelectedIndex >= 0)
                    cbTypeDBIn.SelectedIndex = cbTypeDBOut.SelectedIndex;
                InvalidateConnCache(false);
            }
            else
            {
                tbPasswordIn.Enabled = true;
                tbServerIn.Enabled = true;
                tbUserIn.Enabled = true;
            }
        }

        /// <summary>
        /// The three text handlers pass their sender on, so ConnSourceParamsChanged can tell which
        /// field to mirror.
        /// </summary>
        private void tbSrvMiName_TextChanged(object sender, EventArgs e)
        {
            ConnSourceParamsChanged(sender, e);
        }

        private void tbUsrMiName_TextChanged(object sender, EventArgs e)
        {
            ConnSourceParamsChanged(sender, e);
        }

        private void tbPswMi_TextChanged(object sender, EventArgs e)
        {
            ConnSourceParamsChanged(sender, e);
        }

        private void chbAllInOp_CheckedChanged(object sender, EventArgs e)
        {
            // The two boxes stay opposite. Checking chbAllInOp clears chbAllGoods, and clearing
            // chbAllInOp checks it.
            chbAllGoods.Checked = !chbAllInOp.Checked;
        }

        #endregion

        /// <summary>
        /// A null model counts as not PostgreSQL, so the helpers below take the SQL Server branch.
        /// </summary>
        private bool IsTargetPostgres { get { return modelIn != null && modelIn.DatabaseType == (int)EDatabaseType.PostgreSQL; } }

        /// <summary>
        /// Bulk-copies a table into the target. A null or empty table is skipped. PostgreSQL
        /// receives the inverted flag (!keepIdentity), so keepIdentity false passes true. SQL
        /// Server picks BulkIns to keep identity values and BulkInsNoID otherwise.
        /// </summary>
        private void BulkInsTarget(DataTable dt, string tableName, bool keepIdentity = true)
        {
            if (dt == null || dt.Rows.Count == 0)
                return;
            if (IsTargetPostgres)
                BulkInsertPostgres(dt, tableName, modelIn.ConnectionString, !keepIdentity);
            else if (keepIdentity)
                BulkIns(dt, tableName, modelIn.ConnectionString);
            else
                BulkInsNoID(dt, tableName, modelIn.ConnectionString);
        }

        /// <summary>
        /// Runs one statement on the target with a new connection each time and no command timeout.
        /// The affected-row count is discarded.
        /// </summary>
        private void ExecuteNonQueryTarget(string sql)
        {
            if (IsTargetPostgres)
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(modelIn.ConnectionString))
                {
                    conn.Open();
                    using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
                    {
                        cmd.CommandTimeout = 0;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            else
            {
                using (SqlConnection conn = new SqlConnection(modelIn.ConnectionString))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        cmd.CommandTimeout = 0;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
