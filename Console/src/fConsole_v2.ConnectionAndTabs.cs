/*
 * Handles the main form's startup, its query tabs and its database connection. Load reads a JSON
 * list of settings into the connection controls and opens one query tab. It then uses BeginInvoke
 * to queue a layout fix and a single background connect, so both run only after Load returns.
 * Connecting builds a connection string from the selected database type, tests it and fetches the
 * object catalog, server version and language on a worker thread. It then returns to the UI thread
 * to fill the object tables, the lazy object tree and the autocomplete keywords. Each tab is a
 * KryptonPage hosting an fQuery form, and WndProc takes WM_COPYDATA command lines that shut down,
 * activate, open a file or choose a config name.
 */
using ConsoleQueryEditor.Controls;
using Console.Services.Providers;
using Krypton.Navigator;
using Krypton.Toolkit;
using Krypton.Workspace;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static FastColoredTextBoxNS.AutocompleteMenu;
using System.Timers;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Data;

namespace Console
{
    public partial class fConsole_v2 : KryptonForm
    {
        /// <summary>
        /// Settings come from fileConfig when it exists. Otherwise Load falls back to a path under
        /// the common application data folder, and if that is also missing it fills default
        /// connection fields and hides the config menu entries.
        /// </summary>
        private void fConsole_v2_Load(object sender, EventArgs e)
        {
            Program.StartActivateListener(this);
            kwcOptions.Button.ButtonSpecs[0].Visible = false;
            kwcQuery.Button.ButtonSpecs[0].Visible = false;
            MarkStartup("Form.Load begin");
            
            if (File.Exists(fileConfig))
            {
                LoadSetApp(fileConfig);
                ConsoleOptions.isNoConfig = false;
            }                
            else
            {
                // fileConfig is reassigned so later code sees the fallback path. isNoConfig
                // becomes true even when the fallback file is then found, so the block below also
                // hides the settings button in that case.
                fileConfig = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\TeltaRex\\LormeVan\\Console\\" + ConsoleOptions.AppName;
                ConsoleOptions.isNoConfig = true;

                if (File.Exists(fileConfig))
                {                    
                    LoadSetApp(fileConfig);
                }
                else
                {
                    btnSettApp.Visible = false;
                    tbSrv.Text = "localhost";
                    tbUsr.Text = "sa";
                    tbPass.Text = "YOUR_PASSWORD";
                    cbDataBaseType.SelectedIndex = 0;
                    kcmiReadConfig.Visible = false;
                    kryptonContextMenuHeading3.Visible = false;
                }
            }

            // Either flag hides the settings button and the read-config menu items, whichever
            // branch above was taken.
            if (ConsoleOptions.isLanguageBg || ConsoleOptions.isNoConfig)
            {
                btnSettApp.Visible = false;
                kcmiReadConfig.Visible = false;
                kryptonContextMenuHeading3.Visible = false;
            }
            // The first tab is created here, before any file is opened. GetFctb below returns this
            // tab's editor because its text is still empty.
            Addtab();
            isBackUp = krgbBackUp.Checked;
            MarkStartup("Addtab done");
            
            // Deferred connection start: do not block form load.
            BeginInvoke(new Action(FixMainLayout));
            // This lambda runs from the message queue after Load has finished. _autoConnectStarted
            // makes sure only one auto-connect starts, and passing false keeps any failure silent.
            BeginInvoke(new Action(() =>
            {
                try
                {
                    if (_autoConnectStarted) return;
                    _autoConnectStarted = true;
                    _ = ConnectAndLoadMetadataAsync(false);
                }
                catch { }
            }));
            
            // openFile is set before Load runs, or later through WndProc. A blank value means
            // there is nothing to open at startup.
            if (string.IsNullOrWhiteSpace(openFile))
                return;

            GetFctb().Text = File.ReadAllText(openFile);
            MarkStartup("Open file loaded");
        }

        /// <summary>
        /// The file must hold a JSON array of Settings entries with Name and Value. ServerName,
        /// DatabaseName, DataBaseLogin, DataBasePassword and IsAuthWindowUser are matched by exact
        /// case, and their Value is read without a null check, so those entries must be present.
        /// </summary>
        private void LoadSetApp(string file)
        {
            List<Settings> settings = JsonConvert.DeserializeObject<List<Settings>>(File.ReadAllText(file));
            tbSrv.Text = settings.FirstOrDefault(x => x.Name == "ServerName").Value;
            cbDatabaseName.Text = settings.FirstOrDefault(x => x.Name == "DatabaseName").Value;
            tbUsr.Text = settings.FirstOrDefault(x => x.Name == "DataBaseLogin").Value;
            tbPass.Text = settings.FirstOrDefault(x => x.Name == "DataBasePassword").Value;

            // The main program writes this setting as "DatabaseType".
            string dataBaseType = settings.FirstOrDefault(x => string.Equals(x.Name, "DataBaseType", StringComparison.OrdinalIgnoreCase))?.Value;
            // DataBaseType is the only lookup that may be missing, and it then selects index 0.
            // For example, "2" selects index 2, which PreparingConnectionString treats as
            // PostgreSQL.
            cbDataBaseType.SelectedIndex = dataBaseType == null ? 0 : Convert.ToInt32(dataBaseType);
            // The flag is stored as an integer string, so "1" checks the Windows-user box and "0"
            // clears it.
            this.chbIsWinUser.Checked = Convert.ToBoolean(Convert.ToInt32(settings.FirstOrDefault(x => x.Name == "IsAuthWindowUser").Value));
            MarkStartup("Config applied (no auto connect)");
        }

        /// <summary>
        /// The options cell is shown first so the page can be toggled, and its first button spec is
        /// hidden again. When neither the connection page nor the tree page is visible, the whole
        /// cell is hidden.
        /// </summary>
        private void kcmiShowConnect_CheckedChanged(object sender, EventArgs e)
        {
            kwcOptions.Show();
            kwcOptions.Button.ButtonSpecs[0].Visible = false;
            kpConnection.Visible = kcmiShowConnect.Checked;
            if (kpConnection.Visible)
            {
                kwcOptions.SelectedPage = kpConnection;
            }
            if (!kpTreeBase.Visible && !kpConnection.Visible)
            {
                kwcOptions.Hide();
            }
        }

        /// <summary>
        /// This runs on Click rather than CheckedChanged, and it reads Checked as already toggled
        /// by the menu item. Otherwise it follows the same show/hide rules as the connection page.
        /// </summary>
        private void kcmiShowBDTree_Click(object sender, EventArgs e)
        {
            kwcOptions.Show();
            kwcOptions.Button.ButtonSpecs[0].Visible = false;
            kpTreeBase.Visible = kcmiShowBDTree.Checked;
            if (kpTreeBase.Visible)
            {
                kwcOptions.SelectedPage = kpTreeBase;
            }
            if (!kpTreeBase.Visible && !kpConnection.Visible)
            {
                kwcOptions.Hide();
            }
        }

        private void buttonSpecNavigator1_Click(object sender, EventArgs e)
        {
            Addtab();
        }

        /// <summary>
        /// Each tab hosts a borderless fQuery form, with TopLevel false, docked inside a new
        /// KryptonPage. The title number is the workspace-wide page count minus one, so pages in
        /// every cell count toward it. With 3 pages already open, the new tab gets number 2.
        /// </summary>
        public void Addtab()
        {
            kwcQuery.Show();
            fQuery fQuery = new fQuery
            {
                TopLevel = false,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill,
                Text = string.Format("{0} {1}",Translate.QueryNumber, kwMain.PageCount - 1),
                Visible = true
            };
            
            // The theme is applied before the form is placed on the page, so the tab appears with
            // the current light or dark look.
            fQuery.ApplyTheme(ConsoleTheme.IsDarkEffective);
            
            KryptonPage page = new KryptonPage(fQuery.Text);
            ButtonSpecAny btnClose = new ButtonSpecAny
            {
                Type = PaletteButtonSpecStyle.Close,
                Image = Properties.Resources.Minus16
            };
            // Each page gets its own close button. The handler is detached only after DelTab has
            // actually removed the page.
            btnClose.Click += BtnClose_Click;
            page.ButtonSpecs.Add(btnClose);
            page.Controls.Add(fQuery);

            // Query pages must never be added to the options cell. Whichever cell is active
            // receives the page, and the options cell is swapped for the query cell.
            if (kwMain.ActiveCell == kwcOptions)
                kwMain.ActiveCell = kwcQuery;

            kwMain.ActiveCell.Pages.Add(page);
            kwMain.ActiveCell.SelectedPage = page;
            fQuery.Show();
        }

        /// <summary>
        /// The sender is the page's ButtonSpec, and its Owner is the KryptonPage. If the tab
        /// refuses to close, the handler stays attached so the button keeps working.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            ButtonSpecAny button = (ButtonSpecAny)sender;
            KryptonPage page = (KryptonPage)button.Owner;
            
            if (DelTab(page))
            {
                button.Click -= BtnClose_Click;
            }
        }

        /// <summary>
        /// This button toggles between running and cancelling. While a query runs, it cancels
        /// through _runQueryCts; otherwise it starts RunQuery for the active fQuery tab. Pages that
        /// do not host a Form are ignored.
        /// </summary>
        private void krgbStart_Click(object sender, EventArgs e)
        {
            if (kwMain.ActiveCell == kwcOptions)
                kwMain.ActiveCell = kwcQuery;

            if (kwMain.ActivePage == null)
                return;

            if (!(kwMain.ActivePage.Controls[0] is Form))
                return;

            if (kwMain.ActivePage.Controls[0] is fQuery)
            {
                if (_isQueryRunning)
                {
                    _runQueryCts?.Cancel();
                }
                else
                {
                    RunQuery();
                }
            }
        }

        private void krgbAddTab_Click(object sender, EventArgs e)
        {
            Addtab();
        }

        /// <summary>
        /// DelTab returns true only when the page was disposed. The hosted form is closed first.
        /// For an fQuery, its isClose flag decides whether the tab goes; any other Form is always
        /// removed, and a page without a Form is left alone.
        /// </summary>
        private bool DelTab(KryptonPage kryptonPage)
        {
            if (kryptonPage.Controls.Count == 0)
                return false;

            Control control = kryptonPage.Controls[0];
            if (control is Form)
            {
                ((Form)control).Close();

                bool isClose = true;

                if (control is fQuery)
                    isClose = ((fQuery)control).isClose;

                if (isClose)
                {
                    KryptonGroupPanel kryptonGroupPanel = (KryptonGroupPanel)kryptonPage.Parent;
                    KryptonWorkspaceCell kryptonWorkspaceCell = kwMain.CellForPage(kryptonPage);

                    // If this is the last page in its cell, the cell is hidden before the page is
                    // disposed, so an empty cell is not left on screen.
                    if (kryptonWorkspaceCell.Pages.Count == 1)
                    {
                        kryptonWorkspaceCell.Hide();
                    }

                    kryptonPage.Dispose();
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// This acts on the query cell's selected page, not on whichever cell is active.
        /// </summary>
        private void krgbDelTab_Click(object sender, EventArgs e)
        {
            if (kwcQuery.SelectedPage == null)
                return;

            DelTab(kwcQuery.SelectedPage);
        }

        /// <summary>
        /// Index 0 builds a SQL Server string with either Windows or login/password authentication.
        /// Index 1 targets the fixed LocalDB instance, and index 2 builds a PostgreSQL string. For
        /// example, index 0 with server localhost, an empty name and SQL authentication gives Data
        /// Source = localhost; Initial Catalog = master plus the user, password and application
        /// name.
        /// </summary>
        public void PreparingConnectionString(string databaseName = "")
        {
            int dataBaseType = cbDataBaseType.SelectedIndex;

            switch (dataBaseType)
            {
                case 0:                    
                    databaseName = string.IsNullOrWhiteSpace(databaseName) ? "master" : databaseName;
                    ConsoleOptions.ConnectionString = chbIsWinUser.Checked
                                                      ? "Data Source = " + tbSrv.Text + "; Initial Catalog = " + databaseName + "; Integrated Security = true; Application Name=TeltaRexConsole"
                                                      : "Data Source = " + tbSrv.Text + "; Initial Catalog = " + databaseName + "; User Id = " + tbUsr.Text + "; Password = " + tbPass.Text + "; Application Name=TeltaRexConsole";
                    break;

                case 1:                    
                    databaseName = string.IsNullOrWhiteSpace(databaseName) ? "master" : databaseName;
                    ConsoleOptions.ConnectionString = "Server = (localdb)\\MSSQLLocalDB" 
                                                      + "; Database = " + databaseName
                                                      + "; Integrated Security = true; Application Name=TeltaRexConsole";
                    break;

                case 2:                    
                    databaseName = string.IsNullOrWhiteSpace(databaseName) ? "postgres" : databaseName;
                    ConsoleOptions.ConnectionString = "Host=" + tbSrv.Text + ";Username=" + tbUsr.Text + ";Password=" + tbPass.Text + ";Database=" + databaseName + ";ApplicationName=TeltaRexConsole";
                    break;

                // Any other index leaves the previous ConnectionString unchanged. DataBaseName and
                // the provider are still updated below.
                default:                
                    break;
            }
            ConsoleOptions.DataBaseName = databaseName;

            // dbType must be set before GetProvider, because the provider is chosen from it.
            QueryFactory.dbType = dataBaseType;
            ConsoleOptions.QueryProvider = QueryFactory.GetProvider();
        }

        /// <summary>
        /// The connection runs without being awaited, so the true returned here says nothing about
        /// whether it succeeded.
        /// </summary>
        public bool ConnectionDB(bool isMessageShow)
        {
            _ = ConnectAndLoadMetadataAsync(isMessageShow);
            return true;
        }

        /// <summary>
        /// The connection string is built on the UI thread because it reads the form's controls.
        /// The worker body then uses only ConsoleOptions and returns a tuple, so no control is
        /// touched off the UI thread.
        /// </summary>
        private async Task ConnectAndLoadMetadataAsync(bool isMessageShow)
        {
            try
            {
                MarkStartup("ConnectAndLoadMetadataAsync start");
                PreparingConnectionString(cbDatabaseName.Text);
                string dbName = cbDatabaseName.Text;

                var result = await Task.Run(() =>
                {
                    var sw = System.Diagnostics.Stopwatch.StartNew();

                    if (!ConsoleOptions.QueryProvider.TestConnection())
                    {
                        var msg = ConsoleOptions.isLanguageBg
                            ? "Връзката не е осъществена. Проверете въведените данни"
                            : "Подключение не выполнено. Проверьте введенные данные";

                        // Ms is the time spent on the worker and appears in the startup marker
                        // after the await.
                        return (Ok: false, Msg: msg, Ds: (DataSet)null, IsMi: false, Version: "", Lang: "", Ms: sw.ElapsedMilliseconds);
                    }

                    // 1) Всичко наведнъж
                    var ds = ConsoleOptions.QueryProvider.ExecuteDataSet(ConsoleOptions.QueryProvider.AllObjectsDB);

                    // 2) Следващия етап: малки заявки (по-бързо първо view)
                    var isMi = ConsoleOptions.QueryProvider.ExecuteScalarString(ConsoleOptions.QueryProvider.CheckMI) != null;
                    var version = ConsoleOptions.QueryProvider.ExecuteScalarString(ConsoleOptions.QueryProvider.VersionServer) ?? "";
                    var lang = ConsoleOptions.QueryProvider.ExecuteScalarString(ConsoleOptions.QueryProvider.LanguageServer) ?? "";

                    return (Ok: true, Msg: "", Ds: ds, IsMi: isMi, Version: version, Lang: lang, Ms: sw.ElapsedMilliseconds);
                });

                MarkStartup($"Metadata fetched ({result.Ms}ms)");

                // On failure the window title is reset with an empty server and database, and the
                // message box appears only for manual connects such as the one from bSave.
                if (!result.Ok)
                {
                    if (ConsoleOptions.isLanguageBg)
                    {
                        Text = string.Format("SQL Console. Speсial Edition For Telbebex Варна. Сървър: {0}, Базата: {1}", string.Empty, string.Empty);
                    }
                    else
                    {
                        Text = string.Format("Сервер: {0}, База данных: {1}", string.Empty, string.Empty);
                    }

                    if (isMessageShow)
                    {
                        MessageBox.Show(result.Msg, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    return;
                }

                // Apply UI updates on UI thread, but do actual DB work in background (DataSet -> DataTables).
                if (IsDisposed) return;
                // After the await the method may have resumed on another thread. BeginInvoke moves
                // all control and option updates back onto the form's thread, and the IsDisposed
                // check above stops this from being queued on a form that is already gone.
                BeginInvoke(new Action(() =>
                {
                    try
                    {
                        MarkStartup("UI bind begin");
                        InitAllObjectsTables(result.Ds);

                        ConsoleOptions.isServiceMi = result.IsMi;
                        ConsoleOptions.serverDbVersion = result.Version;
                        ConsoleOptions.serverDbLanguage = result.Lang;
                        // The combo box is synced with the type that QueryFactory reports.
                        cbDataBaseType.SelectedIndex = QueryFactory.DataBaseType();

                // When the flag is false, the tree is cleared and the keywords are reset, and no
                // objects are listed. The lazy tree is built only when the flag is true.
                if (!ConsoleOptions.isServiceMi)
                {
                    tvTables.Nodes.Clear();
                    ConsoleOptions.ResetKeywords();
                    MarkStartup("UI bind done (no MF)");
                    return;
                }

                        BuildDbTreeLazy();

                MarkStartup("UI bind done (MF)");
                    }
                    catch { }
                }));
            }
            catch (Exception ex)
            {
                if (isMessageShow) MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The BeforeExpand handler is attached only once, through _treeHooksInstalled, so
        /// rebuilding the tree on each reconnect does not stack handlers. EndUpdate sits in finally
        /// so redrawing resumes even if building fails.
        /// </summary>
        private void BuildDbTreeLazy()
        {
            try
            {
                if (!_treeHooksInstalled)
                {
                    tvTables.BeforeExpand += TvTables_BeforeExpand;
                    _treeHooksInstalled = true;
                }

                tvTables.BeginUpdate();
                try
                {
                    tvTables.Nodes.Clear();

                    // 1) Tables (root) + lazy columns via Tag
                    var tablesRoot = new TreeNode { Name = DbTreeNodeTables, Text = "Таблицы" };
                    tvTables.Nodes.Add(tablesRoot);

                    // Keywords: старт с кеш => после първо зареждане е мигновено
                    ConsoleOptions.ResetKeywords();
                    // Keywords start from the base list after ResetKeywords. Table and column
                    // names are then added once each; List.Contains is case-sensitive, so names
                    // that differ only in case are both kept.
                    var keywordList = new List<string>();
                    keywordList.AddRange(ConsoleOptions.keywords);

                    if (_dtTables != null)
                    {
                        foreach (DataRow rowTable in _dtTables.Rows)
                        {
                            var tableName = Convert.ToString(rowTable["Name"]);
                            int objectId;
                            // If the ID cannot be parsed, objectId stays 0.
                            int.TryParse(Convert.ToString(rowTable["ID"]), out objectId);

                            var nodeTable = new TreeNode { Text = tableName };
                            // Columns are not loaded here. The tag records the table id with
                            // Loaded set to false, and the placeholder child makes the node
                            // expandable until EnsureTableNodeLoaded fills it on expand.
                            nodeTable.Tag = new DbTableNodeTag
                            {
                                Id = objectId,
                                Name = tableName,
                                Loaded = false
                            };

                            // placeholder
                            nodeTable.Nodes.Add(new TreeNode { Text = "Загрузка..." });
                            tablesRoot.Nodes.Add(nodeTable);

                            if (!string.IsNullOrWhiteSpace(tableName) && !keywordList.Contains(tableName)) keywordList.Add(tableName);
                        }
                    }

                    // Импортираме колоните в keywords (без да ги зареждаме в дървото)
                    if (_dtColumns != null)
                    {
                        foreach (DataRow rowColumn in _dtColumns.Rows)
                        {
                            var columnName = Convert.ToString(rowColumn["Name"]);
                            if (!string.IsNullOrWhiteSpace(columnName) && !keywordList.Contains(columnName)) keywordList.Add(columnName);
                        }
                    }

                    ConsoleOptions.keywords = keywordList.ToArray();
                    // Each open query tab reloads its autocomplete list from the new keywords. A
                    // failure in one tab is ignored so the others still refresh.
                    foreach (var tabQuery in GetAllQueryTabs())
                    {
                        try { tabQuery.RefreshAutocompleteKeywords(); } catch { }
                    }

                    // 2) Other lists
                    AddSimpleListNode("Процедуры", DbTreeNodeProcedures, _dtProcedures);
                    AddSimpleListNode("Представления", DbTreeNodeViews, _dtViews);
                    AddSimpleListNode("Скалярные функции", DbTreeNodeScalarFunction, _dtScalarFunctions);
                    AddSimpleListNode("Табличные функции", DbTreeNodeTableFunction, _dtTableFunctions);
                }
                finally
                {
                    tvTables.EndUpdate();
                }
            }
            catch { }
        }

        /// <summary>
        /// The category node is added even when dt is null, so the category still shows, just
        /// empty. Each child's Text, Name and Tag all hold the object name.
        /// </summary>
        private void AddSimpleListNode(string title, string name, DataTable dt)
        {
            try
            {
                var node = new TreeNode { Name = name, Text = title };
                tvTables.Nodes.Add(node);
                if (dt == null) return;
                foreach (DataRow r in dt.Rows)
                {
                    var txt = Convert.ToString(r["Name"]);
                    node.Nodes.Add(new TreeNode { Text = txt, Name = txt, Tag = txt });
                }
            }
            catch { }
        }

        /// <summary>
        /// Every expand is passed to EnsureTableNodeLoaded, which is expected to fill the table's
        /// columns.
        /// </summary>
        private void TvTables_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                if (e?.Node == null) return;
                EnsureTableNodeLoaded(e.Node);
            }
            catch { }
        }

        /// <summary>
        /// This opens any .config file through ExeConfigurationFileMap. It returns null for a
        /// missing key or for an error while reading settings; the open call itself sits before the
        /// try.
        /// </summary>
        public static string ReadAppSettings(string File, string key)
        {
            ExeConfigurationFileMap configMap = new ExeConfigurationFileMap() { ExeConfigFilename = File };
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
            try
            {
                var settings = config.AppSettings.Settings;
                if (settings[key] == null)
                    return null;

                return settings[key].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// This is called without a name, so the connection targets master or postgres and the list
        /// can be fetched before any database is chosen. It also resets ConsoleOptions.DataBaseName
        /// to that default. The list is rebuilt on each drop-down from the lowercase name column.
        /// </summary>
        private void cbDatabaseName_DropDown(object sender, EventArgs e)
        {
            PreparingConnectionString();
            if (!ConsoleOptions.QueryProvider.TestConnection())
            {
                if (ConsoleOptions.isLanguageBg)
                {
                    MessageBox.Show("Няма връзка със сървъра MSSQL.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("Нет соединения с сервером MSSQL.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }

            DataTable databaseTable = ConsoleOptions.QueryProvider.ExecuteDataTable(ConsoleOptions.QueryProvider.AllDataBases);
            if (databaseTable == null) return;
            (sender as ComboBox).Items.Clear();

            foreach (DataRow r in databaseTable.Rows)
            {
                (sender as ComboBox).Items.Add(r["name"].ToString());
            }
        }

        /// <summary>
        /// Starts a manual connect, with failures reported in message boxes.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            _ = ConnectAndLoadMetadataAsync(true);
        }


        /// <summary>
        /// GetFctb opens a fresh tab when the active editor already holds text, so the backup
        /// script never overwrites an existing query.
        /// </summary>
        private void btnBackUp_Click(object sender, EventArgs e)
        {
            FastColoredTextBoxNS.FastColoredTextBox fctb = GetFctb();
            if (fctb == null) return;

            fctb.Text = textQuery.TxtBackupDB();
        }

        /// <summary>
        /// Loads the file named by openFile into an editor from GetFctb. It does nothing when
        /// openFile is blank or no longer exists.
        /// </summary>
        public void InsertTextIntoTextBox(string text)
        {
            if (string.IsNullOrWhiteSpace(openFile) || !File.Exists(openFile)) return;

            FastColoredTextBoxNS.FastColoredTextBox fctb = GetFctb();
            if (fctb == null)
                return;
            fctb.Text = File.ReadAllText(openFile);
        }

        /// <summary>
        /// The handle is passed to Program each time it is created, and replaced with IntPtr.Zero
        /// when the form closes, so Program always holds the current window handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Program.PublishMainWindowHandle(Handle);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Program.PublishMainWindowHandle(IntPtr.Zero);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Calls from other threads are re-posted to the form's thread. The window is then restored
        /// to Normal, shown if hidden, activated and brought to the front before the layout is
        /// fixed.
        /// </summary>
        internal void RestoreFromTray()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(RestoreFromTray));
                return;
            }

            ShowInTaskbar = true;
            WindowState = FormWindowState.Normal;
            if (!Visible)
            {
                Show();
            }
            Activate();
            BringToFront();
            FixMainLayout();
        }

        /// <summary>
        /// The WM_COPYDATA payload is read as a UTF-16 string. __shutdown__ sets isClose and queues
        /// Application.Exit, and __activate__ only restores the window. Any other text is a
        /// ';'-separated list of arguments.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_COPYDATA = 0x004A;
            if (m.Msg == WM_COPYDATA)
            {
                var copyData = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));
                var commandLine = Marshal.PtrToStringUni(copyData.lpData);
                if (string.IsNullOrEmpty(commandLine))
                {
                    base.WndProc(ref m);
                    return;
                }

                if (commandLine == "__shutdown__")
                {
                    isClose = true;
                    BeginInvoke(new Action(Application.Exit));
                    return;
                }

                if (commandLine == "__activate__")
                {
                    RestoreFromTray();
                    return;
                }

                RestoreFromTray();
                foreach (var arg in commandLine.Split(';'))
                {
                    if (string.IsNullOrWhiteSpace(arg))
                        continue;

                    // An existing path becomes openFile, and if several are given, the last one
                    // wins. Any other argument has '-', '/' and '\' removed and is lowercased; for
                    // example, "-App2" becomes "app2", which sets AppName to app2.json and updates
                    // fileConfig.
                    if (File.Exists(arg))
                    {
                        openFile = arg;
                    }
                    else
                    {
                        string listFile = arg;
                        listFile = listFile.Replace("-", "").Replace("/", "").Replace("\\", "");
                        listFile = listFile.ToLowerInvariant();

                        if (listFile.StartsWith("app"))
                        {
                            ConsoleOptions.AppName = listFile + ".json";
                            fileConfig = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\TeltaRex\\LormeVan\\" + ConsoleOptions.AppName;
                        }
                    }
                }

                InsertTextIntoTextBox(openFile);
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// The options cell is never used, and a tab is created when the active page does not hold
        /// an fQuery. If that still fails, the method returns null.
        /// </summary>
        public FastColoredTextBoxNS.FastColoredTextBox GetFctb(bool isRunQuery = false)
        {
            try
            {
                if (kwMain.ActiveCell == kwcOptions)
                    kwMain.ActiveCell = kwcQuery;

                if (kwcQuery.SelectedPage == null
                    || kwMain.ActivePage == null
                    || kwMain.ActivePage.Controls.Count < 1
                    || !(kwMain.ActivePage.Controls[0] is fQuery))
                {
                    Addtab();
                }

                if (kwMain.ActivePage == null
                    || kwMain.ActivePage.Controls.Count < 1
                    || !(kwMain.ActivePage.Controls[0] is fQuery))
                    return null;

                FastColoredTextBoxNS.FastColoredTextBox fctb = ((fQuery)kwMain.ActivePage.Controls[0]).QueryTextBox;

                // When the active editor already has text, a new tab is opened and the method
                // calls itself once with true, which returns the new empty editor without looping.
                // Passing true returns the active editor even when it holds text.
                if (!isRunQuery && !string.IsNullOrWhiteSpace(fctb.Text))
                {
                    Addtab();
                    return this.GetFctb(true);
                }

                return fctb;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return null;
            }
        }
    }
}
