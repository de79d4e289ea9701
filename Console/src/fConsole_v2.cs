/*
 * Builds the main window of a database query console: the constructor lays out the form, sets up
 * the query menu and theme, and fills the recent-documents list from a per-machine folder. The
 * database tree is filled lazily, with InitAllObjectsTables caching one DataSet's tables and
 * EnsureTableNodeLoaded adding column and trigger children to a table node on first use. Layout is
 * done by hand: FixMainLayout places the ribbon and workspace on every resize and when the form is
 * first shown. Theme changes all go through ApplyUiTheme, whether they come from the menu
 * (SetThemePreference) or from Windows (OnSystemThemePreferenceChanged), and it restyles the
 * panels, the tree and every open query editor. The query menu also opens the history, execution
 * plan and profiler windows, and flips the statistics and safe-mode flags that query runs read.
 */
using ConsoleQueryEditor.Controls;
using FastColoredTextBoxNS;
using Krypton.Docking;
using Krypton.Navigator;
using Krypton.Ribbon;
using Krypton.Toolkit;
using Krypton.Workspace;
using Microsoft.Win32;
using Newtonsoft.Json;
using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;

namespace Console
{
    public partial class fConsole_v2 : KryptonForm
    {
        /// <summary>
        /// Names of the group nodes in the database tree. EnsureTableNodeLoaded gives the per-table
        /// triggers group the DbTreeNodeTriggers name.
        /// </summary>
        private const string DbTreeNodeTables = "Tables";
        private const string DbTreeNodeViews = "Views";
        private const string DbTreeNodeProcedures = "Procedures";
        private const string DbTreeNodeProceduresLegacy = "Procedurs";
        private const string DbTreeNodeTriggers = "Triggers";
        private const string DbTreeNodeScalarFunction = "ScalarFunction";
        private const string DbTreeNodeTableFunction = "TableFunction";

        /// <summary>
        /// Form-wide configuration object, public so other code can reach it.
        /// </summary>
        public Configuration config;
        private bool isClose = false;

        private string[] args;
        public string openFile;

        /// <summary>
        /// Токен для отмены текущего выполняемого запроса.
        /// </summary>
        private CancellationTokenSource _runQueryCts;
        private bool _isQueryRunning;
        private ToolStripProgressBar _queryProgressBar;
        private ToolStripButton _stopQueryButton;

        /// <summary>
        /// Off by default and reset by InitQueryUiControls. The STATISTICS IO/TIME menu item sets
        /// it from its check state.
        /// </summary>
        private bool _useStatisticsIoTime;

        private FindReplaceForm _findReplaceForm;
        private bool _awaitingCtrlKChord;
        private DateTime _ctrlKPressedAt;
        private bool _autoConnectStarted;
        private bool _treeHooksInstalled;

        /// <summary>
        /// Tables cached by InitAllObjectsTables from one object-list DataSet.
        /// EnsureTableNodeLoaded reads the column and trigger tables when a table node is opened.
        /// </summary>
        private DataTable _dtTables;
        private DataTable _dtColumns;
        private DataTable _dtTriggers;
        private DataTable _dtViews;
        private DataTable _dtProcedures;
        private DataTable _dtTableFunctions;
        private DataTable _dtScalarFunctions;

        /// <summary>
        /// The recent-documents folder under the common application data directory. The constructor
        /// lists it to fill the ribbon's recent list.
        /// </summary>
        private AutoRepairDB autoRepairDB = new AutoRepairDB();
        private TextQuery textQuery = new TextQuery();
        private string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\TeltaRex\\LormeVan\\Console";
        private string fileConfig = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\TeltaRex\\LormeVan\\" + ConsoleOptions.AppName;
        /// <summary>
        /// Starts on. The Safe mode menu item reads its check state into this field.
        /// </summary>
        private bool _safeMode = true;

        /// <summary>
        /// Делать бекап перед исправлением базы (кнопка "Сделать Бекап БД").
        /// </summary>
        public static bool isBackUp;

        /// <summary>
        /// Подключена база MI: то же, что ConsoleOptions.isServiceMi, который ставится при подключении.
        /// </summary>
        public static bool isMicroI => ConsoleOptions.isServiceMi;

        /// <summary>
        /// Query run records, passed as a live list to HistoryForm. Picking an entry there copies
        /// its text into the current editor.
        /// </summary>
        private readonly List<QueryExecutionRecord> _history = new List<QueryExecutionRecord>();
        /// <summary>
        /// Starts timing as soon as the form object is built, before the constructor body runs.
        /// </summary>
        private readonly Stopwatch _startupSw = Stopwatch.StartNew();

        public fConsole_v2(string[] args)
        {
            // Set before InitializeComponent and GetControlText, so both see the non-Bulgarian
            // language setting.
            ConsoleOptions.isLanguageBg = false;
            InitializeComponent();
            MarkStartup("InitializeComponent");
            GetControlText();
            InitQueryUiControls();
            MarkStartup("InitQueryUiControls");

            // Creating the folder first keeps DirectoryInfo.GetFiles from failing on a first run.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            // Последние открытые файлы (не более 10)
            int count = 1;
            var files = new DirectoryInfo(path).GetFiles().OrderByDescending(f => f.LastWriteTime).ToList();
            foreach (FileInfo file in files)
            {
                // Each entry shows the bare file name and keeps the full path in Tag. Krrd_Click
                // gets that path back from the Tag.
                var recentDoc = new KryptonRibbonRecentDoc();
                recentDoc.Text = Path.GetFileName(file.Name);
                recentDoc.Tag = file.FullName;
                recentDoc.Click += Krrd_Click;
                krbMain.RibbonFileAppButton.AppButtonRecentDocs.Add(recentDoc);
                count++;
                if (count > 10)
                    break;
            }
            MarkStartup("RecentDocs");
        }

        private void MarkStartup(string step)
        {
        }

        /// <summary>
        /// Раскладывает наборы AllObjectsDB по таблицам объектов в их постоянном порядке.
        /// </summary>
        private void InitAllObjectsTables(DataSet ds)
        {
            // Returns null when ds is null or holds too few tables. For example, a DataSet with
            // three tables fills tables, columns and triggers, and leaves views, procedures and
            // both function tables null.
            DataTable Table(int index) => ds != null && ds.Tables.Count > index ? ds.Tables[index] : null;
            _dtTables = Table(0);
            _dtColumns = Table(1);
            _dtTriggers = Table(2);
            _dtViews = Table(3);
            _dtProcedures = Table(4);
            _dtTableFunctions = Table(5);
            _dtScalarFunctions = Table(6);
        }

        /// <summary>
        /// Fills a table node's children the first time it is needed. Nodes whose Tag is not a
        /// DbTableNodeTag, or is already marked Loaded, are left alone.
        /// </summary>
        private void EnsureTableNodeLoaded(TreeNode tableNode)
        {
            try
            {
                if (tableNode == null) return;
                var tag = tableNode.Tag as DbTableNodeTag;
                if (tag == null) return;
                if (tag.Loaded) return;

                // Removes whatever children the node had before, so the real groups replace any
                // placeholder.
                tableNode.Nodes.Clear();

                var columnsNode = new TreeNode { Name = "Columns", Text = "Столбцы" };
                tableNode.Nodes.Add(columnsNode);
                if (_dtColumns != null)
                {
                    DataRow[] columnRows;
                    // The filter is built from tag.Id. If Select throws, the group is left empty
                    // instead of aborting the load.
                    try { columnRows = _dtColumns.Select(string.Format("ID = {0}", tag.Id)); }
                    catch { columnRows = Array.Empty<DataRow>(); }

                    foreach (DataRow row in columnRows)
                    {
                        string name = Convert.ToString(row["Name"]);
                        string dataType = Convert.ToString(row["DataType"]);
                        string nullable = Convert.ToString(row["NULLable"]);
                        // For example, a row with Name "Code", DataType "int" and NULLable text X
                        // is shown as "Code (int, X)". The node keeps the bare data type in its
                        // Tag.
                        columnsNode.Nodes.Add(new TreeNode
                        {
                            Text = name + " (" + dataType + ", " + nullable + ")",
                            Name = name,
                            Tag = dataType
                        });
                    }
                }

                var triggersNode = new TreeNode { Name = DbTreeNodeTriggers, Text = "Триггеры" };
                tableNode.Nodes.Add(triggersNode);
                if (_dtTriggers != null)
                {
                    DataRow[] triggerRows;
                    // Triggers are matched to the table through their parent_obj column.
                    try { triggerRows = _dtTriggers.Select(string.Format("parent_obj = {0}", tag.Id)); }
                    catch { triggerRows = Array.Empty<DataRow>(); }

                    foreach (DataRow row in triggerRows)
                    {
                        string name = Convert.ToString(row["Name"]);
                        triggersNode.Nodes.Add(new TreeNode { Text = name, Name = name, Tag = name });
                    }
                }

                // Loaded is set only after both groups are built. If anything above throws, the
                // catch leaves the flag false and the next call rebuilds the node from scratch.
                tag.Loaded = true;
                tableNode.Tag = tag;
            }
            catch { }
        }

        /// <summary>
        /// Runs once from the constructor, right after InitializeComponent. Every failure is
        /// swallowed, so startup goes on even if part of this setup fails.
        /// </summary>
        private void InitQueryUiControls()
        {
            try
            {
                _useStatisticsIoTime = false;
                // The kssInfo strip is hidden, disabled and taken out of the form's controls.
                if (kssInfo != null)
                {
                    kssInfo.Visible = false;
                    kssInfo.Enabled = false;
                    if (Controls.Contains(kssInfo))
                        Controls.Remove(kssInfo);
                }

                AddQueryMenuToAppButton();

                // The saved preference is loaded before ApplyUiTheme, which reads it.
                ConsoleTheme.LoadPreference();
                ApplyUiTheme();

                FixMainLayout();
                // Layout is redone on each resize and on first show. Sizes measured during
                // construction may not be final yet.
                Resize += (_, __) => FixMainLayout();
                Shown += (_, __) => { FixMainLayout(); };
                // This is a static Windows event, and the handler may run on another thread.
                // OnSystemThemePreferenceChanged moves the work back to the UI thread.
                SystemEvents.UserPreferenceChanged += OnSystemThemePreferenceChanged;
            }
            catch { }
        }

        /// <summary>
        /// Adds a running label and a Stop button to a grid page, once per page. The returned
        /// QueryGridUiTag replaces the page's Tag and keeps the old Tag in PrevTag. A later call
        /// finds the tag and returns it without adding buttons again.
        /// </summary>
        private QueryGridUiTag EnsureGridButtonSpecs(KryptonPage pGrid)
        {
            if (pGrid == null) return null;

            var existing = pGrid.Tag as QueryGridUiTag;
            if (existing != null) return existing;

            var uiTag = new QueryGridUiTag { PrevTag = pGrid.Tag };

            // Hidden at first. The tag keeps it so query code can show it while a run is in
            // progress.
            var runningSpec = new ButtonSpecAny
            {
                Text = "Выполняется…",
                Enabled = ButtonEnabled.Container,
                Visible = false,
                UniqueName = Guid.NewGuid().ToString("N")
            };

            // Each spec gets a fresh GUID as its UniqueName, so specs on different pages never
            // share a name.
            var stopSpec = new ButtonSpecAny
            {
                Text = "Стоп",
                Enabled = ButtonEnabled.Container,
                Visible = true,
                UniqueName = Guid.NewGuid().ToString("N")
            };
            // Cancels whichever run currently owns _runQueryCts. Nothing happens when no run is
            // active and the field is null.
            stopSpec.Click += (s, e) => _runQueryCts?.Cancel();

            uiTag.RunningSpec = runningSpec;
            uiTag.StopSpec = stopSpec;

            try
            {
                pGrid.ButtonSpecs.Add(runningSpec);
                pGrid.ButtonSpecs.Add(stopSpec);
            }
            catch { }

            // The tag is stored even if adding the specs failed. Later calls will not retry adding
            // them.
            pGrid.Tag = uiTag;
            return uiTag;
        }

        /// <summary>
        /// Fallback ribbon height that MeasureRibbonHeight returns when no real size can be
        /// measured.
        /// </summary>
        private const int DefaultRibbonHeight = 136;

        /// <summary>
        /// Adds a query group and a view group to the ribbon's application menu. It does nothing if
        /// the ribbon or its menu collection is missing.
        /// </summary>
        private void AddQueryMenuToAppButton()
        {
            try
            {
                if (krbMain?.RibbonFileAppButton?.AppButtonMenuItems == null) return;

                var header = new KryptonContextMenuHeading { Text = "Запросы" };
                // Each check item starts from the current field value and writes its Checked state
                // back to that field on click.
                var miStats = new KryptonContextMenuItem { Text = "STATISTICS IO/TIME (MSSQL)", CheckOnClick = true, Checked = _useStatisticsIoTime };
                miStats.Click += (s, e) => _useStatisticsIoTime = miStats.Checked;

                var miSafe = new KryptonContextMenuItem { Text = "Безопасный режим", CheckOnClick = true, Checked = _safeMode };
                miSafe.Click += (s, e) => _safeMode = miSafe.Checked;

                var miHistory = new KryptonContextMenuItem { Text = "История запросов" };
                miHistory.Click += (s, e) => ShowHistory();

                var miPlan = new KryptonContextMenuItem { Text = "План выполнения…" };
                miPlan.Click += (s, e) => ShowExecutionPlan();

                var miProfiler = new KryptonContextMenuItem { Text = "Профайлер (XE)" };
                miProfiler.Click += (s, e) => ShowProfiler();

                var viewHeader = new KryptonContextMenuHeading { Text = "Вид" };
                // The three theme items are kept in fields so that UpdateThemeMenuChecks can keep
                // exactly one of them checked, whichever was clicked.
                _miThemeSystem = new KryptonContextMenuItem { Text = "Тема: как в системе", CheckOnClick = true, Checked = ConsoleTheme.Preference == ConsoleThemeMode.System };
                _miThemeSystem.Click += (s, e) => SetThemePreference(ConsoleThemeMode.System);

                _miThemeLight = new KryptonContextMenuItem { Text = "Тема: светлая", CheckOnClick = true, Checked = ConsoleTheme.Preference == ConsoleThemeMode.Light };
                _miThemeLight.Click += (s, e) => SetThemePreference(ConsoleThemeMode.Light);

                _miThemeDark = new KryptonContextMenuItem { Text = "Тема: тёмная", CheckOnClick = true, Checked = ConsoleTheme.Preference == ConsoleThemeMode.Dark };
                _miThemeDark.Click += (s, e) => SetThemePreference(ConsoleThemeMode.Dark);

                krbMain.RibbonFileAppButton.AppButtonMenuItems.AddRange(new KryptonContextMenuItemBase[]
                {
                    header, miStats, miSafe, miHistory, miPlan, miProfiler, viewHeader, _miThemeSystem, _miThemeLight, _miThemeDark
                });
            }
            catch { }
        }

        private KryptonContextMenuItem _miThemeSystem;
        private KryptonContextMenuItem _miThemeLight;
        private KryptonContextMenuItem _miThemeDark;

        /// <summary>
        /// The order matters. The preference is saved first, and both the menu checks and
        /// ApplyUiTheme then read ConsoleTheme.Preference.
        /// </summary>
        private void SetThemePreference(ConsoleThemeMode mode)
        {
            ConsoleTheme.SavePreference(mode);
            UpdateThemeMenuChecks();
            ApplyUiTheme();
        }

        /// <summary>
        /// Every item is recomputed from the stored preference, so clicking one theme item unchecks
        /// the other two.
        /// </summary>
        private void UpdateThemeMenuChecks()
        {
            if (_miThemeSystem != null) _miThemeSystem.Checked = ConsoleTheme.Preference == ConsoleThemeMode.System;
            if (_miThemeLight != null) _miThemeLight.Checked = ConsoleTheme.Preference == ConsoleThemeMode.Light;
            if (_miThemeDark != null) _miThemeDark.Checked = ConsoleTheme.Preference == ConsoleThemeMode.Dark;
        }

        /// <summary>
        /// Reacts only when the user chose to follow the system theme, and only to General or Color
        /// changes. Other categories such as fonts are ignored.
        /// </summary>
        private void OnSystemThemePreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            if (ConsoleTheme.Preference != ConsoleThemeMode.System) return;
            if (e.Category != UserPreferenceCategory.General && e.Category != UserPreferenceCategory.Color) return;
            // Not on the UI thread: BeginInvoke queues ApplyUiTheme on the form's thread and
            // returns without waiting.
            if (InvokeRequired) { BeginInvoke((Action)ApplyUiTheme); return; }
            ApplyUiTheme();
        }

        /// <summary>
        /// Works out dark or light once through IsDarkEffective and uses the same answer for every
        /// control it restyles. Exceptions are swallowed, so the form can end up partly restyled.
        /// </summary>
        private void ApplyUiTheme()
        {
            try
            {
                bool dark = ConsoleTheme.IsDarkEffective;
                if (kmGlobal != null)
                    kmGlobal.GlobalPaletteMode = ConsoleTheme.GetKryptonPalette(dark);

                if (tlpConnection != null) ConsoleTheme.ApplyConnectionPanel(tlpConnection, dark);
                if (kpConnection != null) ConsoleTheme.ApplyConnectionPanel(kpConnection, dark);
                if (tvTables != null) ConsoleTheme.ApplyTreeView(tvTables, dark);

                ApplyThemeToOpenQueries(dark);
            }
            catch { }
        }

        /// <summary>
        /// Only pages whose first control is an fQuery editor are restyled. Other pages are
        /// skipped.
        /// </summary>
        private void ApplyThemeToOpenQueries(bool dark)
        {
            try
            {
                if (kwcQuery?.Pages == null) return;
                foreach (KryptonPage page in kwcQuery.Pages)
                {
                    if (page.Controls.Count <= 0) continue;
                    var fq = page.Controls[0] as ConsoleQueryEditor.Controls.fQuery;
                    fq?.ApplyTheme(dark);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns 0 when the ribbon is missing or hidden, so the workspace then fills the whole
        /// client area.
        /// </summary>
        private int MeasureRibbonHeight()
        {
            if (krbMain == null || !krbMain.Visible)
                return 0;
            try
            {
                // Forcing layout first makes Height up to date before it is read.
                krbMain.PerformLayout();
                if (krbMain.Height > 0)
                    return krbMain.Height;
                // If the ribbon has no height yet, it asks for its preferred size at a width of at
                // least 100. A client width of 60, for example, is measured as 100.
                int w = Math.Max(100, ClientSize.Width);
                Size preferred = krbMain.GetPreferredSize(new Size(w, 0));
                if (preferred.Height > 0)
                    return preferred.Height;
            }
            catch { }
            return DefaultRibbonHeight;
        }

        /// <summary>
        /// Places the ribbon and workspace by hand instead of docking them. Both are undocked and
        /// given explicit bounds from the measured ribbon height.
        /// </summary>
        private void FixMainLayout()
        {
            try
            {
                if (kwMain == null)
                    return;

                int headerH = MeasureRibbonHeight();

                if (krbMain != null && Controls.Contains(krbMain))
                {
                    krbMain.Visible = true;
                    krbMain.Dock = DockStyle.None;
                    krbMain.SetBounds(0, 0, ClientSize.Width, headerH);
                    // Brought to the front so the ribbon is drawn over anything that overlaps the
                    // top strip.
                    krbMain.BringToFront();
                }

                kwMain.Dock = DockStyle.None;
                // For example, a client area of 800 by 600 with a 136-pixel ribbon puts the
                // workspace at y 136 with height 464. Math.Max keeps the height from going
                // negative when the window is shorter than the ribbon.
                kwMain.SetBounds(0, headerH, ClientSize.Width, Math.Max(0, ClientSize.Height - headerH));
                kwMain.PerformLayout();
            }
            catch { }
        }

        private void ShowHistory()
        {
            // Opens the history modally. The callback puts the chosen query text into the editor
            // returned by GetFctb(true), and does nothing if that returns null.
            try { new HistoryForm(_history, q => { var fctb = GetFctb(true); if (fctb != null) fctb.Text = q; }).ShowDialog(this); }
            catch (System.Exception ex) { System.Windows.Forms.MessageBox.Show(ex.ToString()); }
        }

        /// <summary>
        /// Builds an execution plan for the selected text, or for the whole editor text when
        /// nothing is selected. Empty text does nothing. Any exception is shown in full in a
        /// message box.
        /// </summary>
        private void ShowExecutionPlan()
        {
            try
            {
                // Database type index 2 is turned away with an information message before any SQL
                // is read.
                if (cbDataBaseType.SelectedIndex == 2)
                {
                    MessageBox.Show("План выполнения реализован пока только для MSSQL.", "Console", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                var fctb = GetFctb(true);
                if (fctb == null) return;
                var sql = string.IsNullOrWhiteSpace(fctb.SelectedText) ? fctb.Text : fctb.SelectedText;
                if (string.IsNullOrWhiteSpace(sql)) return;

                var answer = MessageBox.Show(
                    "Какой план нужен?\r\n\r\nДа = Actual (STATISTICS XML, выполнит запрос)\r\nНет = Estimated (SHOWPLAN_XML, без выполнения)",
                    "План выполнения",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                // Yes means the actual plan, which runs the query and so asks for a second
                // confirmation. No means the estimated plan, which does not run the query.
                var actual = answer == DialogResult.Yes;
                if (actual && MessageBox.Show("Будет выполнен запрос. Продолжить?", "План выполнения (Actual)",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    return;
                var xml = actual
                    ? SqlExecutionPlan.GetActualPlanXml(ConsoleOptions.ConnectionString, sql)
                    : SqlExecutionPlan.GetEstimatedPlanXml(ConsoleOptions.ConnectionString, sql);
                // Missing-index hints and up to 60 top operators are taken from the same plan XML
                // and shown together in ExecutionPlanForm.
                var missing = SqlExecutionPlan.ExtractMissingIndexes(xml);
                var ops = SqlExecutionPlan.ExtractTopOperators(xml, 60);
                var modeTitle = actual ? "Actual (STATISTICS XML)" : "Estimated (SHOWPLAN_XML)";
                var f = new ExecutionPlanForm(xml, missing, ops, modeTitle, actual);
                f.ShowDialog(this);
            }
            catch (System.Exception ex) { MessageBox.Show(ex.ToString()); }
        }

        private IContainer components;
        private KryptonDockingManager kdmMain;
        private KryptonWorkspace kwMain;
        private KryptonContextMenuMonthCalendar kryptonContextMenuMonthCalendar1;
        /// <summary>
        /// Workspace cell holding the query pages. ApplyThemeToOpenQueries expects an fQuery editor
        /// as a page's first control.
        /// </summary>
        private KryptonWorkspaceCell kwcQuery;
        private KryptonPage kryptonPage1;
        private KryptonPage kryptonPage2;
        private KryptonPage kryptonPage3;
        private KryptonWorkspaceCell kwcOptions;
        private KryptonPage kpTreeBase;
        private KryptonWorkspaceCell kryptonWorkspaceCell1;
        private KryptonPage kryptonPage4;
        private KryptonPage kryptonPage5;
        private KryptonContextMenuItem kryptonContextMenuItem2;
        private KryptonContextMenuItem kryptonContextMenuItem1;
        private KryptonPage kpConnection;
        private ButtonSpecAppMenu buttonSpecAppMenu1;
        private ButtonSpecAppMenu buttonSpecAppMenu2;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private ButtonSpecAppMenu buttonSpecAppMenu3;
        private ButtonSpecAppMenu buttonSpecAppMenu4;
        private ButtonSpecAppMenu buttonSpecAppMenu5;
        private ButtonSpecAppMenu buttonSpecAppMenu6;
        private ButtonSpecAppMenu buttonSpecAppMenu7;
        private ButtonSpecAppMenu buttonSpecAppMenu8;
        /// <summary>
        /// Main ribbon. FixMainLayout measures it and places it at the top of the client area.
        /// </summary>
        private KryptonRibbon krbMain;
        private KryptonContextMenuHeading kryptonContextMenuHeading2;
        private KryptonContextMenuItem kcmiShowConnect;
        private KryptonContextMenuItem kcmiShowBDTree;
        private ButtonSpecNavigator btnsnAddTab;
        private KryptonRibbonTab krtAction;
        private KryptonRibbonGroup kryptonRibbonGroup1;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton krgbStart;
        private KryptonRibbonGroupButton krgbAddTab;
        private KryptonRibbonGroupButton krgbDelTab;
        /// <summary>
        /// Database object tree. ApplyUiTheme styles it, and its table nodes are filled by
        /// EnsureTableNodeLoaded.
        /// </summary>
        private KryptonTreeView tvTables;
        private TableLayoutPanel tlpConnection;
        private Panel panel1;
        private ComboBox cbDatabaseName;
        private Label lblServer;
        private TextBox tbSrv;
        private Label lblBase;
        private Label lblUser;
        private TextBox tbPass;
        private TextBox tbUsr;
        private Label lblPassword;
        private Button bSave;
        private KryptonContextMenuHeading kryptonContextMenuHeading3;
        private KryptonContextMenuItem kcmiReadConfig;
        private OpenFileDialog ofdFileName;
        private Button btnSettApp;
        private TextBox tbSQLVersText;
        private ContextMenuStrip cmsDBTables;
        private ToolStripMenuItem stmiSelect;
        private ToolStripMenuItem tsmiUpdate;
        private ToolStripMenuItem tsmiInsert;
        private ToolStripMenuItem tsmiDelete;
        private NotifyIcon nfiTrayCons;
        private ContextMenuStrip cmsClosed;
        private ToolStripMenuItem tsmiExit;
        private KryptonContextMenuCheckButton kryptonContextMenuCheckButton1;
        private KryptonContextMenuRadioButton kryptonContextMenuRadioButton1;
        private ButtonSpecAppMenu bsamExit;
        /// <summary>
        /// Status strip that InitQueryUiControls hides and removes from the form's controls at
        /// startup.
        /// </summary>
        private ToolStrip kssInfo;
        private ToolStripStatusLabel tsslCurRow;
        private ToolStripLabel tsslAllRow;
        private KryptonRibbonTab krbQueries;
        private KryptonRibbonGroup kryptonRibbonGroup2;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private KryptonRibbonGroupButton btnBackUp;
        private KryptonRibbonGroupButton btnRestoreDB;
        private KryptonRibbonGroupButton btnAttachDB;
        private KryptonRibbonGroup kryptonRibbonGroup3;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton btnServerReplName;
        private KryptonRibbonGroupButton btnRenameServer;
        private KryptonRibbonGroupButton btnUpdSysMerge;
        private KryptonRibbonGroup kryptonRibbonGroup4;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private KryptonRibbonGroupButton btnRepairBD;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private KryptonRibbonTab krtbAutoRepairDB;
        private KryptonRibbonGroup kryptonRibbonGroup5;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;
        private KryptonRibbonGroupButton krgbAnalizDB;
        private KryptonRibbonGroupComboBox kryptonRibbonGroupComboBox1;
        private KryptonRibbonGroupComboBox kryptonRibbonGroupComboBox2;
        private KryptonRibbonGroupComboBox kryptonRibbonGroupComboBox3;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
        private KryptonRibbonGroupButton krgbNomenclature;
        private KryptonRibbonGroupButton krgbOperation;
        private KryptonRibbonGroupButton krgbSystem;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple8;
        private KryptonRibbonGroupButton krgbDataBase;
        private KryptonRibbonGroupButton krgbBackUp;
        private KryptonRibbonGroupCheckBox kryptonRibbonGroupCheckBox1;
        private KryptonContextMenu kcmNomenclature;
        private KryptonContextMenuItems kryptonContextMenuItems3;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuItem kryptonContextMenuItem3;
        private KryptonContextMenuColorColumns kryptonContextMenuColorColumns1;
        private KryptonContextMenuImageSelect kryptonContextMenuImageSelect1;
        private KryptonContextMenuItem kryptonContextMenuItem5;
        private KryptonContextMenuItem cmsGoodsCode;
        private KryptonContextMenuItem cmsGoodWeightBarcode;
        private KryptonContextMenuItem cmsGoodOtherFix;
        private KryptonContextMenuItem cmsGoodNoGroup;
        private KryptonContextMenuItem cmsGoodNoOperation;
        private KryptonContextMenuItem cmsGoodStatus;
        private KryptonContextMenuItem cmsGoodVatGroup;
        private KryptonContextMenuItem cmsGoodMeasure;
        private KryptonContextMenuItem cmsDoubleGoods;
        private KryptonContextMenuItem cmsDoublePartners;
        private KryptonContextMenuItem cmsPartnersCode;
        private KryptonContextMenuItem cmsDoubleRecipes;
        private KryptonContextMenuItem cmsRecipesNoIngredients;
        private KryptonContextMenu kcmOperations;
        private KryptonContextMenuItems kryptonContextMenuItems4;
        private KryptonContextMenuItem kryptonContextMenuItem6;
        private KryptonContextMenuItem kryptonContextMenuItem7;
        private KryptonContextMenu kcmSystem;
        private KryptonContextMenuItems kryptonContextMenuItems5;
        private KryptonContextMenuItem kryptonContextMenuItem8;
        private KryptonContextMenuItem kryptonContextMenuItem9;
        private KryptonContextMenuItem kryptonContextMenuItem10;
        private KryptonContextMenu kcmOther;
        private KryptonContextMenuItems kryptonContextMenuItems6;
        private KryptonContextMenuItem kryptonContextMenuItem11;
        private KryptonContextMenuItem kryptonContextMenuItem12;
        private KryptonContextMenuItem kryptonContextMenuItem13;
        private KryptonContextMenuItem kryptonContextMenuItem4;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator3;
        private KryptonContextMenuItem kryptonContextMenuItem14;
        private ButtonSpecAppMenu bsamHelp;
        private CheckBox chbIsWinUser;
        /// <summary>
        /// Database type selector. ShowExecutionPlan reads its SelectedIndex to decide whether a
        /// plan can be built.
        /// </summary>
        private ComboBox cbDataBaseType;
        private Label lblDataBaseType;
        /// <summary>
        /// Krypton manager whose global palette ApplyUiTheme switches between light and dark.
        /// </summary>
        private KryptonManager kmGlobal;
    }
}
