/*
 * Menu, ribbon, tree and tray handlers for the query console form. Most handlers only write
 * generated SQL into the active editor returned by GetFctb for the user to review and run.
 * Restore, object-text and analysis handlers also call ConsoleOptions.QueryProvider directly. The
 * select, update, insert and delete templates share QueryT, which reads the table's column nodes
 * from tvTables. The isClose flag links the exit and elevation paths to FormClosing, which
 * otherwise hides the window instead of closing it.
 */
using ConsoleQueryEditor.Controls;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using Console.Properties;
using Microsoft.Win32;
using FastColoredTextBoxNS;
using Krypton.Docking;
using Krypton.Navigator;
using Krypton.Toolkit;
using Krypton.Workspace;
using Krypton.Ribbon;

namespace Console
{
    public partial class fConsole_v2 : KryptonForm
    {
        private void btnRestoreBD_Click(object sender, EventArgs e)
        {
            // Selected index 2 gets only a warning saying PostgreSQL restore is unsupported; no
            // dialog opens and the editor is left unchanged.
            if (cbDataBaseType.SelectedIndex == 2)
            {
                MessageBox.Show("Восстановление базы данных PostgreSQL не поддерживается в данной версии консоли.",
                    "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var fctb = GetFctb();
            if (fctb == null) return;

            DataTable dtbranches = new DataTable();
            DataTable dtPath = new DataTable();

            string query;
            ofdFileName.Filter = "Файл бекапа БД|*.bak|Все файлы|*.*";
            string fileName = string.Empty;

            if (ofdFileName.ShowDialog() != DialogResult.OK) return;
            fileName = ofdFileName.FileName;
            // Single quotes are doubled so the path can sit inside the N'...' literals below, e.g.
            // D:\O'Neil.bak becomes D:\O''Neil.bak.
            var escapedFileName = fileName.Replace("'", "''");

            string message;

            var tabbranches = ConsoleOptions.QueryProvider.ExecuteBindingSource(
              $"RESTORE HEADERONLY FROM  DISK = N'{escapedFileName}' WITH  NOUNLOAD",
                out message, false);

            // A failed RESTORE comes back as a one-column message table with the server's error
            // text instead of the header columns.
            var header = (tabbranches?.DataSource as DataSet)?.Tables.Cast<DataTable>().FirstOrDefault();
            // Reaching this point needs a first table that has a Position column and at least one
            // row; otherwise the first cell of the message column is shown when that column
            // exists, or a generic read failure, and nothing is generated.
            if (header == null || !header.Columns.Contains("Position") || header.Rows.Count == 0)
            {
                MessageBox.Show(header != null && header.Columns.Contains("MessageInfoMiDaysQueries") ? header.Rows[0][0].ToString() : "Не удалось прочитать заголовок файла бекапа.",
                    "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Takes the highest backup-set Position in the file, so a file holding sets 1, 2 and 3
            // is restored with FILE = 3 in both the file-list query and the generated script.
            var position = (((DataSet)tabbranches.DataSource).Tables[0]).AsEnumerable()
                .Select(al => al.Field<dynamic>("Position"))
                .Distinct().ToList()
                .Max(x => x);

            query =
                $"RESTORE FILELISTONLY FROM DISK = N'{escapedFileName}' WITH NOUNLOAD, FILE = {position}";

            // FILELISTONLY supplies the logical file names, and the instance default data path
            // from SERVERPROPERTY gives the target folder passed into the restore script.
            dtbranches = ConsoleOptions.QueryProvider.ExecuteDataTable(query);
            query = ($"select SERVERPROPERTY('instancedefaultdatapath')");
            dtPath = ConsoleOptions.QueryProvider.ExecuteDataTable(query);

            // A script is produced only when the file list has exactly two rows; row 0's logical
            // name is passed as name and row 1's as imageName. Any other count leaves the editor
            // unchanged without a message.
            if (dtbranches.Rows.Count == 2)
            {
                var name = dtbranches.Rows[0]["Logicalname"].ToString();
                var imageName = dtbranches.Rows[1]["Logicalname"].ToString();
                var path = dtPath.Rows[0][0].ToString();
                var txt = textQuery.TxtRestoreDB(path, fileName, imageName, name, position);
                fctb.Text = txt.ToString();
            }
        }

        private void btnSettApp_Click(object sender, EventArgs e)
        {
            // The settings file lives under the common application data folder in a fixed
            // subfolder named after ConsoleOptions.AppName; if it is missing, the click does
            // nothing.
            var configFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                 @"\TeltaRex\LormeVan\" + ConsoleOptions.AppName;
            if (!File.Exists(configFile)) { return; }
            LoadSetApp(configFile);
        }

        private void btnAttachBD_Click(object sender, EventArgs e)
        {
            bool isAdmin;
            using (var id = WindowsIdentity.GetCurrent())
            {
                var principal = new WindowsPrincipal(id);
                isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
            }

            // Without administrator rights the user may relaunch the executable with the runas
            // verb and the --elevated-restart argument; Cancel returns without attaching.
            if (!isAdmin)
            {
                var message = !ConsoleOptions.isLanguageBg
                    ? "Программа запущена не от имени Администратора системы. Для выполнение данной функции могут потребоваться повышенные права. Попробовать перезапустить приложение от имени администратора"
                    : @"Програмата не се изпълнява от името на Администратора на системата. Тази функция може да изисква повишени права. Искате ли да рестартирате приложението от името на администратора?";
                if (MessageBox.Show(message, "Консоль", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) !=
                    DialogResult.OK)
                    return;

                var startInfo = new ProcessStartInfo
                {
                    Verb = "runas",
                    FileName = Application.ExecutablePath,
                    Arguments = "--elevated-restart",
                    UseShellExecute = true
                };

                try
                {
                    // If Process.Start throws, for example because the elevation prompt was
                    // declined, the current instance stays open and nothing more happens.
                    Process.Start(startInfo);
                }
                catch
                {
                    return;
                }

                // isClose is set before exiting so the FormClosing handler lets the form close
                // instead of minimizing it to the tray.
                isClose = true;
                Application.Exit();
                return;
            }
            ofdFileName.Multiselect = true;
            ofdFileName.Filter = "Файлы базы данных|*.mdf|Все файлы|*.*";
            if (ofdFileName.ShowDialog() != DialogResult.OK) return;

            foreach (var mdfFile in ofdFileName.FileNames)
            {
                // Each log path comes from replacing ".mdf" with "_log.ldf", and the database name
                // is the file name without ".mdf": C:\Data\Shop.mdf gives Shop and
                // C:\Data\Shop_log.ldf.
                var ldfFile = mdfFile.Replace(".mdf", "_log.ldf");
                var pathName = new FileInfo(mdfFile).Name.Replace(".mdf", "");

                // One attach script per selected file is appended to the existing editor text, so
                // selecting several files produces several scripts in order.
                GetFctb().Text += textQuery.TxtAttachDB(pathName, mdfFile, ldfFile).ToString();
            }
        }

        private void stmiSelect_Click(object sender, EventArgs e)
        {
            var fctb = GetFctb();
            QueryT(out string table,
                out string columnsselect,
                out string columnsupdate,
                out string columnsinsert);
            fctb.Text = "SELECT " + columnsselect + " FROM " + table;
        }

        private void QueryT(out string table, out string columnsselect, out string columnsupdate, out string columnsinsert)
        {
            // All four outputs start empty and stay empty unless the selected node is a direct
            // child of the tables node and has a Columns child.
            table                  = "";
            columnsselect = "";
            columnsinsert = "";
            columnsupdate = "";
            if (tvTables.SelectedNode.Parent == null) { return; }
            if (tvTables.SelectedNode.Parent.Name != DbTreeNodeTables) return;
            // Runs before the Columns child is looked up; if none exists afterwards, the outputs
            // stay empty.
            EnsureTableNodeLoaded(tvTables.SelectedNode);
            if (tvTables.SelectedNode.Nodes["Columns"] == null) { return; }
            var textString = tvTables.SelectedNode.Text;
            table = textString;
            if (textString.Split('.').Length > 1)
            {
                // Only the part after the first dot is bracketed and any further parts are
                // dropped, e.g. "dbo.Order Lines" becomes "dbo.[Order Lines]".
                table = textString.Split('.')[0] + ".[" + textString.Split('.')[1] + "]";
            }

            List<string> listselect = new List<string>();
            List<string> listinsert = new List<string>();
            List<string> listupdate = new List<string>();
            foreach (var n in tvTables.SelectedNode.Nodes["Columns"].Nodes)
            {
                // Every column goes into the SELECT list, and each node's Name is used as the
                // column name.
                listselect.Add(string.Format("[{0}] ", ((TreeNode)n).Name));

                // The column named exactly "ID" is left out of the SET and INSERT lists; the
                // node's Tag fills the type part of each placeholder, e.g. "[Price] = <Price,
                // money> ".
                if (((TreeNode) n).Name != "ID")
                {
                    {
                        listupdate.Add(string.Format("[{0}] = <{0}, {1}> ", ((TreeNode) n).Name, ((TreeNode) n).Tag));
                        listinsert.Add(string.Format("[{0}]", ((TreeNode) n).Name));
                    }
                }
            }


            columnsinsert = string.Join(",\n", listinsert);
            // The cleared list is reused in the next loop for the VALUES placeholders, in the same
            // column order as the names.
            listinsert.Clear();

            foreach (var n in tvTables.SelectedNode.Nodes["Columns"].Nodes)
            {
                if (((TreeNode) n).Name != "ID")
                {
                    listinsert.Add(string.Format("<{0}, {1}>", ((TreeNode) n).Name, ((TreeNode) n).Tag));
                }
            }

            columnsselect = string.Join(",\n", listselect);
            // Produces "([A],\n[B]) \n VALUES \n (<A, int>,\n<B, nvarchar>)" for columns A and B,
            // excluding ID.
            columnsinsert = string.Format("({0}) \n VALUES" + " \n ({1})", columnsinsert, string.Join(",\n", listinsert));
            columnsupdate = string.Join(",\n", listupdate);

        }

        private void tsmiUpdate_Click(object sender, EventArgs e)
        {
            var fctb = GetFctb();
            QueryT(out string table,
                out string columnsselect,
                out string columnsupdate,
                out string columnsinsert);
            // The flag picks the placeholder language for the WHERE clause: true gives the
            // Bulgarian text, false the Russian.
            if (ConsoleOptions.isLanguageBg)
            {
                fctb.Text = "UPDATE " + table + "\n SET \n" + columnsupdate +
                            "\n WHERE < условия за търсене,, >";
            }
            else
            {
                fctb.Text = "UPDATE " + table + "\n SET \n" + columnsupdate +
                            "\n WHERE < Условия поиска,,>";
            }
        }

        private void tsmiInsert_Click(object sender, EventArgs e)
        {
            var fctb = GetFctb();
            QueryT(out string table,
                out string columnsselect,
                out string columnsupdate,
                out string columnsinsert);
            fctb.Text = "INSERT INTO " + table + "\n " + columnsinsert;
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            var fctb = GetFctb();
            QueryT(out string table,
                out string columnsselect,
                out string columnsupdate,
                out string columnsinsert);
            if (ConsoleOptions.isLanguageBg)
            {
                fctb.Text = "DELETE FROM " + table + "\n WHERE < Условия за търсене,,>";
            }
            else
            {
                fctb.Text = "DELETE FROM " + table + "\n WHERE < Условия поиска,,>";
            }
        }

        private void tvTables_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Left clicks are ignored. A right click first selects the clicked node so the menu
            // acts on it; other buttons keep the current selection.
            if (e.Button == MouseButtons.Left) return;

            if (e.Button == MouseButtons.Right)
            {
                tvTables.SelectedNode = e.Node;
            }

            tvTables.SelectedNode = ((KryptonTreeView)sender).SelectedNode;
            if (((KryptonTreeView) sender).SelectedNode.Parent == null) { return; }
            // The table context menu opens only for direct children of the tables node, at the
            // click position in the tree.
            if (((KryptonTreeView)sender).SelectedNode.Parent.Name != DbTreeNodeTables) return;


            cmsDBTables.Show((Control)sender, e.Location);
        }

        private bool TypeNode(TreeNode Tr)
        {
            // Parent must be non-null, as the double-click handler checks first. True for views,
            // triggers, scalar and table functions, and both procedure groups.
            if (Tr.Parent.Name == DbTreeNodeViews) return true;
            if (Tr.Parent.Name == DbTreeNodeProcedures || Tr.Parent.Name == DbTreeNodeProceduresLegacy) return true;
            if (Tr.Parent.Name == DbTreeNodeTriggers) return true;
            if (Tr.Parent.Name == DbTreeNodeScalarFunction) return true;
            if (Tr.Parent.Name == DbTreeNodeTableFunction) return true;
            return false;
        }

        private void tvTables_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (((KryptonTreeView)sender).SelectedNode.Parent == null) { return; }

            if (!TypeNode(((KryptonTreeView)sender).SelectedNode)) { return; }

            // The provider builds a query from the object's node text; each result row's first
            // column becomes one line of the definition in the editor.
            var pr = ConsoleOptions.QueryProvider.GetSystemText(((KryptonTreeView)sender).SelectedNode.Text);
            var dt = ConsoleOptions.QueryProvider.ExecuteDataTable(pr);
            StringBuilder sb = new StringBuilder();

            foreach (DataRow dataRow in dt.Rows)
            {
                sb.AppendLine(dataRow[0].ToString());
            }

            // An empty or whitespace-only result leaves the editor as it was.
            if (string.IsNullOrWhiteSpace(sb.ToString())) { return; }
            var fctb = GetFctb();
            fctb.Text = sb.ToString();
        }

        private void fConsole_v2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unless isClose is set, the close is cancelled and the window is minimized and
            // removed from the taskbar, which keeps the app running in the tray.
            if (!isClose)
            {
                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;
                e.Cancel = true;
            }
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            isClose = true;
            Close();
        }

        private void fConsole_v2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // SystemEvents events are static, so the handler is removed here to stop them holding
            // a reference to the closed form.
            SystemEvents.UserPreferenceChanged -= OnSystemThemePreferenceChanged;
        }

        private void nfiTrayCons_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double clicks and single clicks with the left button both restore the window.
            if (e.Button == MouseButtons.Left)
            {
                RestoreFromTray();
            }
        }

        private void nfiTrayCons_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                RestoreFromTray();
            }
        }
        /// <summary>
        /// Выход из приложения
        /// </summary>
        private void bsamExit_Click(object sender, EventArgs e)
        {
            // Setting isClose first makes FormClosing allow the close.
            isClose = true;
            Close();
        }

        private void btnRepairDB_Click(object sender, EventArgs e)
        {
            var fctb = GetFctb();

            // The repair text is only placed in the editor; running it is left to the user.
            fctb.Text = textQuery.RepairDB();
        }

        private void btnServerReplName_Click(object sender, EventArgs e)
        {
            var fctb = GetFctb();
            // Compares @@SERVERNAME with SERVERPROPERTY('servername'); any mismatch is reported in
            // the cMessage column.
            fctb.Text =
                @"select @@servername as oldservername, serverproperty('servername') as newservername, case when @@servername<> serverproperty('servername') then '*** Error - Server name changed, replication will not work' else 'Replication friendly' end as cMessage";
        }

        private void btnRenameServer_Click(object sender, EventArgs e)
        {
            var fctb = GetFctb();

            // The flag works as in the template handlers: false gives the Russian text, true the
            // Bulgarian; the text becomes a literal in the else branch.
            string information = !ConsoleOptions.isLanguageBg ? "Изменение имени не требуется" : "Не се изисква промяна на името";
            // When the names differ, the script drops the old server entry with its logins and
            // re-adds the current name as the local server; otherwise it only selects the message.
            string sq =
                "Use Master\n" + "IF(select SERVERPROPERTY('ServerName')) <> (SELECT @@Servername )\n" +
                "begin\n" + "DECLARE @SQL VARCHAR(256), @oldsvrname varchar(128), @newsvrname varchar(128)\n" +
                "select @oldsvrname = cast(@@servername as varchar(128)), @newsvrname = cast(SERVERPROPERTY('ServerName') as varchar(128))\n" +
                "set @SQL = 'Sp_DropServer @server = ''' + @oldsvrname + ''', @droplogins =''droplogins'''\n" +
                "exec(@SQL)\n" +
                "SET @SQL = 'Sp_Addserver @server =''' + @newsvrname + ''', @local= ''LOCAL'' , @duplicate_ok = ''duplicate_OK'' '\n" +
                "exec(@SQL)\n" + "end\n" + "else\n" + "Select '" + information + "'";

            fctb.Text = sq;
        }

        private void btnUpdSysMerge_Click(object sender, EventArgs e)
        {
            var fctb = GetFctb();

            // Only articles with a non-null threshold get the new ranges and a threshold of 95;
            // the statement is not executed here.
            fctb.Text =
                "UPDATE SysMergeArticles SET [pub_range] = 1000000, [range] = 1000000, [threshold] = 95 WHERE [threshold] IS NOT NULL";
        }

        private void krgbAnalizDB_Click(object sender, EventArgs e)
        {
            var fctb = GetFctb();
            // Unlike the other template buttons, this one runs the analysis text immediately after
            // placing it in the editor.
            fctb.Text = autoRepairDB.AnalizDB();
            RunQuery(true);
        }

        private void cmsRepairFixDB_Click(object sender, EventArgs e)
        {
            kwcQuery.Show();
            // The clicked menu item's Tag is both the constructor argument and the form's Tag, and
            // its Text becomes the page title.
            fRepairDatabase repairBase = new fRepairDatabase(((KryptonContextMenuItem)sender).Tag.ToString())
            {
                Tag = ((KryptonContextMenuItem)sender).Tag,
                Text = ((KryptonContextMenuItem)sender).Text,
                TopLevel = false,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill,
                Visible = true
            };

            KryptonPage kp = new KryptonPage(repairBase.Text);

            ButtonSpecAny kryptonButtonSpecAny = new ButtonSpecAny
            {
                Type = PaletteButtonSpecStyle.Close,
                Image = Resources.Minus16
            };

            // The page's close button spec is wired to BtnClose_Click and shown with the Minus16
            // image.
            kryptonButtonSpecAny.Click += BtnClose_Click;
            kp.ButtonSpecs.Add(kryptonButtonSpecAny);

            kp.Controls.Add(repairBase);

            // Pages are never added to the options cell; if it is active, the query cell is
            // activated first.
            if (kwMain.ActiveCell == kwcOptions)
                kwMain.ActiveCell = kwcQuery;

            kwMain.ActiveCell.Pages.Add(kp);
            kwMain.ActiveCell.SelectedPage = kp;

            repairBase.Show();
        }

        private void krgbBackUp_Click(object sender, EventArgs e)
        {
            // isBackUp mirrors the ribbon button's checked state after each click.
            isBackUp = ((KryptonRibbonGroupButton)sender).Checked;
        }

        private void krgbBackUp_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        private static string[] GetAllKeys(string path)
        {
            ExeConfigurationFileMap exeConfigurationFileMap = new ExeConfigurationFileMap();
            try
            {
                exeConfigurationFileMap.ExeConfigFilename = path;
                // Any failure to open or read the mapped configuration, such as a bad path or
                // malformed XML, is swallowed and null is returned.
                return ConfigurationManager
                            .OpenMappedExeConfiguration(exeConfigurationFileMap, ConfigurationUserLevel.None)
                                .AppSettings.Settings.AllKeys;
            }
            catch { }
            return null;
        }

        private void kcmiReadConfig_Click(object sender, EventArgs e)
        {
            GetAllKeys(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                                    + @"\TeltaRex\LormeVan\" + ConsoleOptions.AppName);

            if (kwMain.ActiveCell == kwcOptions)
                kwMain.ActiveCell = kwcQuery;

            // A new query tab is added when the query cell has no selected page or the active
            // page's first control is not an fQuery.
            if (kwcQuery.SelectedPage == null || !(kwMain.ActivePage.Controls[0] is fQuery))
                Addtab();

            // The grid area is found by designer control names (kryptonWorkspace1,
            // kryptonWorkspaceCell2, kpGrid, kpMessage, tlpGrid, kryptonWorkspace2), so renaming
            // any of them breaks these lookups and casts.
            KryptonWorkspaceCell kc = (KryptonWorkspaceCell)(
                    (KryptonWorkspace)((fQuery)kwMain.ActivePage.Controls[0]).Controls["kryptonWorkspace1"])
                        .Controls["kryptonWorkspaceCell2"];

            var page = kc.Pages["kpGrid"];
            Control kmessage = kc.Pages["kpMessage"];
            ((KryptonTextBox)kmessage.Controls["krtbMessage"]).Clear();
            kc.SelectedPage = page;
            ((KryptonTextBox)kmessage.Controls["krtbMessage"]).Clear();

            KryptonWorkspace kw = (KryptonWorkspace)(((TableLayoutPanel)kc.SelectedPage.Controls["tlpGrid"]).Controls["kryptonWorkspace2"]);
            kc.SelectedPage = page;

            // Each click adds another cell with a page titled "1" to the grid workspace; earlier
            // cells are kept.
            KryptonWorkspaceCell kwc = new KryptonWorkspaceCell();
            kwc.NavigatorMode = NavigatorMode.HeaderGroupTab;

            kw.Root.Children.Add(kwc);

            KryptonPage kp = new KryptonPage("1");
            DataGridView dgv = new DataGridView();
            // The grid is bound to GetConfg() and made read-only, with no added, deleted or
            // reordered rows or columns.
            dgv.DataSource = GetConfg();
            dgv.Dock = DockStyle.Fill;
            dgv.DataError += dgv_DataError;

            WireGridSelectionBehavior(dgv);

            // Disable DataGridView Editing
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = false;

            // Customize Values
            dgv.CellFormatting += dgv_CellFormatting;

            dgv.Name = "dgvConfig";

            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.Wheat;
            kp.Controls.Add(dgv);
            kwc.Pages.Add(kp);

            // Sizing modes are set after the grid is placed on the page, so columns fill the page
            // width and rows grow to fit their content.
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.Refresh();
        }
    }
}
