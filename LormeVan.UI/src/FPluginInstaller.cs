/*
 * Shows the plugin catalog in a grid, lets the user pick a build for each row and downloads the
 * chosen one. RefreshCatalog loads the catalog through PluginInstaller into _rows and binds it.
 * Grid selection then drives the version combo and the install button, and both read the selected
 * row through CurrentRow. Picking a build writes it back into the row via SelectBuild;
 * _suppressVersionEvents guards this while the combo is refilled. A successful install sets
 * NeedRestart and closes the form with OK, and the install button, a row double-click and F9 all
 * go through InstallSelected.
 */
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.Models.Plugins;
using LormeVan.UI.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI
{
    /// <summary>
    /// Dialog that lists catalog plugins, lets the user pick a build and installs it. NeedRestart
    /// and DialogResult tell the caller whether anything was installed.
    /// </summary>
    public class FPluginInstaller : ThemeForm
    {
        private bool _suppressVersionEvents;
        private IContainer components;
        private TableLayoutPanel tlpForm;
        private FlowLayoutPanel flpTop;
        private KryptonButton kbInstall;
        private KryptonButton kbRefresh;
        private KryptonButton kbClose;
        private KryptonGroupBox kgbMain;
        private DataGridView dgvPlugins;
        private DataGridViewTextBoxColumn colTitle;
        private DataGridViewTextBoxColumn colVersion;
        private DataGridViewTextBoxColumn colLocalVersion;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewTextBoxColumn colDescription;
        private Label lblStatus;
        private TableLayoutPanel tlpTop;
        private KryptonComboBox kcbVersion;
        /// <summary>
        /// Set only after PluginInstaller.Install returns without throwing.
        /// </summary>
        public bool NeedRestart { get; private set; }
        /// <summary>
        /// Replaced as a whole on every load or failed load. Starting empty means CurrentRow is
        /// null before the first catalog arrives.
        /// </summary>
        private List<PluginCatalogRow> _rows = new List<PluginCatalogRow>();

        public FPluginInstaller(IDictionary<string, string> loadedPluginVersions = null)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The catalog loads here, after InitializeComponent has built the controls, so the grid is
        /// filled before the form is first shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshCatalog();
        }

        private void RefreshCatalog()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                lblStatus.Text = "Загрузка каталога…";
                // Lets the status text and wait cursor paint before the blocking catalog load on
                // the UI thread.
                Application.DoEvents();

                var catalog = PluginInstaller.LoadCatalog();
                _rows = PluginInstaller.BuildRows(catalog);
                BindGrid();
                lblStatus.Text = $"Найдено плагинов: {_rows.Count}";
            }
            catch (Exception ex)
            {
                // On failure the grid is bound to an empty list, so stale rows from an earlier
                // load are not left selectable.
                _rows = new List<PluginCatalogRow>();
                BindGrid();
                lblStatus.Text = "Не удалось загрузить каталог.";
                AppLogs.MessageLog(ex, "Ошибка загрузки каталога плагинов.", ELogStatus.Critical);
            }
            finally
            {
                // Runs on success and failure alike, so the combo and the install button always
                // match whatever the grid now holds, including an empty list.
                Cursor = Cursors.Default;
                UpdateVersionCombo();
                UpdateInstallButton();
            }
        }

        private void BindGrid()
        {
            // Only the designer columns, matched by DataPropertyName, are shown.
            dgvPlugins.AutoGenerateColumns = false;
            // Clearing first forces the grid to rebuild its rows even if the same list instance is
            // assigned again.
            dgvPlugins.DataSource = null;
            dgvPlugins.DataSource = _rows;
        }

        /// <summary>
        /// Null when the grid has no current row.
        /// </summary>
        private PluginCatalogRow CurrentRow => dgvPlugins.CurrentRow?.DataBoundItem as PluginCatalogRow;

        private void UpdateVersionCombo()
        {
            // Clearing and refilling the list raises SelectedIndexChanged. Without this flag, that
            // handler would call SelectBuild with whatever item passes through, replacing the
            // row's chosen build.
            _suppressVersionEvents = true;
            try
            {
                kcbVersion.Items.Clear();
                var row = CurrentRow;
                // With no current row, or a row without builds, the combo is left empty and
                // disabled. The finally block still clears the flag.
                if (row?.Builds == null || row.Builds.Count == 0)
                {
                    kcbVersion.Enabled = false;
                    return;
                }

                foreach (var build in row.Builds)
                    kcbVersion.Items.Add(build);

                // Restores the build chosen earlier for this row, otherwise the first build.
                kcbVersion.SelectedItem = row.SelectedBuild ?? row.Builds.FirstOrDefault();
                // A disabled combo still shows the selected build; only switching builds is
                // blocked.
                kcbVersion.Enabled = row.HasMultipleBuilds;
            }
            finally
            {
                _suppressVersionEvents = false;
            }
        }

        private void UpdateInstallButton()
        {
            var row = CurrentRow;
            // Disabled when no row is current or the row reports that it cannot be installed.
            kbInstall.Enabled = row != null && row.CanInstall;
            kbInstall.Values.Text = "Скачать";
        }

        private void RefreshCurrentRowInGrid()
        {
            if (CurrentRow == null || dgvPlugins.CurrentRow == null) return;
            // Repaints the row so its bound cells pick up values changed by SelectBuild.
            dgvPlugins.InvalidateRow(dgvPlugins.CurrentRow.Index);
        }

        /// <summary>
        /// InitializeComponent hides this button, so F5 in OnKeyDown is the visible way to reach
        /// the same RefreshCatalog.
        /// </summary>
        private void kbRefresh_Click(object sender, EventArgs e)
        {
            RefreshCatalog();
        }

        private void kbInstall_Click(object sender, EventArgs e)
        {
            InstallSelected();
        }

        private void cmbVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressVersionEvents) return;
            var row = CurrentRow;
            // A null selection, or an item that is not a PluginBuild, leaves the row unchanged.
            if (row == null || !(kcbVersion.SelectedItem is PluginBuild build)) return;

            // SelectBuild changes the row itself. The grid row is therefore repainted, and the
            // install button is re-evaluated for the new build.
            PluginInstaller.SelectBuild(row, build);
            RefreshCurrentRowInGrid();
            UpdateInstallButton();
        }

        private void InstallSelected()
        {
            var row = CurrentRow;
            var item = PluginInstaller.ToInstallItem(row);
            // If no install item comes back, this returns without a message. An uninstallable row
            // instead gets the notice below.
            if (item == null) return;

            if (!row.CanInstall)
            {
                MessageBox.Show("Плагин «" + row.Title + "» сейчас нельзя скачать.",
                    "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                kbInstall.Enabled = false;
                lblStatus.Text = $"Скачивание «{row.Title}» ({item.Version})…";
                // As in RefreshCatalog, this lets the status text and the disabled button paint
                // before the blocking download.
                Application.DoEvents();

                PluginInstaller.Install(item);
                NeedRestart = true;

                MessageBox.Show("Плагин «" + row.Title + "» установлен.\n" +
                    "Перезапустите UNO, чтобы он появился на вкладке «Плагины».",
                    "Готово", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // One install per opening: after a success the form ends with OK and NeedRestart
                // is already true.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The form stays open after a failure, so the user can pick another build or
                // retry, and NeedRestart keeps its previous value.
                lblStatus.Text = "Ошибка установки.";
                AppLogs.MessageLog(ex,
                    $"Не удалось установить плагин «{row.Title}».",
                    ELogStatus.Critical);
                // The button was disabled before the download, so its state is recomputed after a
                // failure.
                UpdateInstallButton();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void kbClose_Click(object sender, EventArgs e)
        {
            // Reports OK once an install has succeeded, so the caller knows a restart is needed.
            DialogResult = NeedRestart ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        private void dgvPlugins_SelectionChanged(object sender, EventArgs e)
        {
            UpdateVersionCombo();
            UpdateInstallButton();
        }

        private void dgvPlugins_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is a header double-click, which must not start an install.
            if (e.RowIndex >= 0) InstallSelected();
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while the grid has focus.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape goes through kbClose_Click, so it sets DialogResult the same way the Close
            // button does.
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                kbClose_Click(this, EventArgs.Empty);
                return;
            }

            if (e.KeyCode == Keys.F5)
            {
                RefreshCatalog();
                return;
            }

            // F9 runs the same checks as the button and double-click, so an uninstallable row only
            // shows the notice.
            if (e.KeyCode == Keys.F9)
                InstallSelected();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// tlpForm stacks three rows: a 50 px top bar, the grid, which takes the remaining height,
        /// and a 28 px bottom row with lblStatus and the version combo in a fixed 134 px column.
        /// Only the title, version and description columns are added to the grid. With Fill sizing,
        /// their weights of 140:70:200 split the 774 px grid into about 264, 132 and 378 px.
        /// kcbVersion uses DropDownList, so only listed builds can be chosen. kbInstall starts
        /// disabled until UpdateInstallButton finds an installable row.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FPluginInstaller));
            tlpForm = new TableLayoutPanel();
            tlpTop = new TableLayoutPanel();
            flpTop = new FlowLayoutPanel();
            kbInstall = new KryptonButton();
            kbClose = new KryptonButton();
            kbRefresh = new KryptonButton();
            kgbMain = new KryptonGroupBox();
            dgvPlugins = new DataGridView();
            colTitle = new DataGridViewTextBoxColumn();
            colVersion = new DataGridViewTextBoxColumn();
            colLocalVersion = new DataGridViewTextBoxColumn();
            colStatus = new DataGridViewTextBoxColumn();
            colDescription = new DataGridViewTextBoxColumn();
            lblStatus = new Label();
            kcbVersion = new KryptonComboBox();
            tlpForm.SuspendLayout();
            tlpTop.SuspendLayout();
            flpTop.SuspendLayout();
            ((ISupportInitialize)kgbMain).BeginInit();
            ((ISupportInitialize)kgbMain.Panel).BeginInit();
            kgbMain.Panel.SuspendLayout();
            kgbMain.SuspendLayout();
            ((ISupportInitialize)dgvPlugins).BeginInit();
            ((ISupportInitialize)kcbVersion).BeginInit();
            SuspendLayout();
            // 
            // tlpForm
            // 
            tlpForm.BackColor = Color.Transparent;
            tlpForm.ColumnCount = 2;
            tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 134F));
            tlpForm.Controls.Add(tlpTop, 0, 0);
            tlpForm.Controls.Add(kgbMain, 0, 1);
            tlpForm.Controls.Add(lblStatus, 0, 2);
            tlpForm.Controls.Add(kcbVersion, 1, 2);
            tlpForm.Dock = DockStyle.Fill;
            tlpForm.Location = new Point(3, 0);
            tlpForm.Name = "tlpForm";
            tlpForm.RowCount = 3;
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpForm.Size = new Size(784, 458);
            tlpForm.TabIndex = 0;
            // 
            // tlpTop
            // 
            tlpTop.ColumnCount = 2;
            tlpForm.SetColumnSpan(tlpTop, 2);
            tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            tlpTop.Controls.Add(flpTop, 0, 0);
            tlpTop.Controls.Add(kbRefresh, 1, 0);
            tlpTop.Dock = DockStyle.Fill;
            tlpTop.Location = new Point(0, 0);
            tlpTop.Margin = new Padding(0);
            tlpTop.Name = "tlpTop";
            tlpTop.RowCount = 1;
            tlpTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpTop.Size = new Size(784, 50);
            tlpTop.TabIndex = 1;
            // 
            // flpTop
            // 
            flpTop.BackColor = Color.Transparent;
            flpTop.Controls.Add(kbInstall);
            flpTop.Controls.Add(kbClose);
            flpTop.Dock = DockStyle.Fill;
            flpTop.Location = new Point(0, 0);
            flpTop.Margin = new Padding(0);
            flpTop.Name = "flpTop";
            flpTop.Size = new Size(616, 50);
            flpTop.TabIndex = 0;
            // 
            // kbInstall
            // 
            kbInstall.Cursor = Cursors.Hand;
            kbInstall.Enabled = false;
            kbInstall.Location = new Point(3, 3);
            kbInstall.Name = "kbInstall";
            kbInstall.OverrideDefault.Back.Color1 = Color.White;
            kbInstall.OverrideDefault.Back.Color2 = Color.White;
            kbInstall.OverrideDefault.Border.Color1 = Color.Gainsboro;
            kbInstall.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            kbInstall.Size = new Size(200, 44);
            kbInstall.StateCommon.Back.Color1 = Color.White;
            kbInstall.StateCommon.Back.Color2 = Color.White;
            kbInstall.StateCommon.Border.Color1 = Color.Gainsboro;
            kbInstall.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kbInstall.StateCommon.Border.Rounding = 20F;
            kbInstall.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F);
            kbInstall.TabIndex = 0;
            kbInstall.ToolTipValues.Description = "Скачать выбранный плагин и установить в папку Plugins";
            kbInstall.ToolTipValues.EnableToolTips = true;
            kbInstall.ToolTipValues.Heading = "Скачать";
            kbInstall.ToolTipValues.Image = (Image)resources.GetObject("resource.Image");
            kbInstall.Values.DropDownArrowColor = Color.Empty;
            kbInstall.Values.Image = (Image)resources.GetObject("kbInstall.Values.Image");
            kbInstall.Values.Text = "Скачать";
            kbInstall.Click += kbInstall_Click;
            // 
            // kbClose
            // 
            kbClose.Cursor = Cursors.Hand;
            kbClose.Location = new Point(209, 3);
            kbClose.Name = "kbClose";
            kbClose.OverrideDefault.Back.Color1 = Color.Transparent;
            kbClose.OverrideDefault.Back.Color2 = Color.Transparent;
            kbClose.OverrideDefault.Border.Color1 = Color.Gainsboro;
            kbClose.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            kbClose.Size = new Size(94, 44);
            kbClose.StateCommon.Back.Color1 = Color.Transparent;
            kbClose.StateCommon.Back.Color2 = Color.Transparent;
            kbClose.StateCommon.Border.Color1 = Color.Gainsboro;
            kbClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kbClose.StateCommon.Border.Rounding = 20F;
            kbClose.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F);
            kbClose.StateTracking.Border.Color1 = Color.Firebrick;
            kbClose.TabIndex = 2;
            kbClose.Values.DropDownArrowColor = Color.Empty;
            kbClose.Values.Text = "Закрыть";
            kbClose.Click += kbClose_Click;
            // 
            // kbRefresh
            // 
            kbRefresh.Cursor = Cursors.Hand;
            kbRefresh.Dock = DockStyle.Fill;
            kbRefresh.Location = new Point(619, 3);
            kbRefresh.Name = "kbRefresh";
            kbRefresh.OverrideDefault.Back.Color1 = Color.White;
            kbRefresh.OverrideDefault.Back.Color2 = Color.White;
            kbRefresh.OverrideDefault.Border.Color1 = Color.Gainsboro;
            kbRefresh.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            kbRefresh.Size = new Size(162, 44);
            kbRefresh.StateCommon.Back.Color1 = Color.White;
            kbRefresh.StateCommon.Back.Color2 = Color.White;
            kbRefresh.StateCommon.Border.Color1 = Color.Gainsboro;
            kbRefresh.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kbRefresh.StateCommon.Border.Rounding = 20F;
            kbRefresh.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F);
            kbRefresh.TabIndex = 1;
            kbRefresh.Values.DropDownArrowColor = Color.Empty;
            kbRefresh.Values.Image = (Image)resources.GetObject("kbRefresh.Values.Image");
            kbRefresh.Values.Text = "Обновить список";
            kbRefresh.Visible = false;
            kbRefresh.Click += kbRefresh_Click;
            // 
            // kgbMain
            // 
            tlpForm.SetColumnSpan(kgbMain, 2);
            kgbMain.Dock = DockStyle.Fill;
            kgbMain.Location = new Point(3, 53);
            kgbMain.Panel.Controls.Add(dgvPlugins);
            kgbMain.Size = new Size(778, 374);
            kgbMain.StateCommon.Back.Color1 = Color.White;
            kgbMain.TabIndex = 1;
            kgbMain.Values.Heading = "Доступные плагины";
            // 
            // dgvPlugins
            // 
            dgvPlugins.AllowUserToAddRows = false;
            dgvPlugins.AllowUserToDeleteRows = false;
            dgvPlugins.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvPlugins.BackgroundColor = Color.White;
            dgvPlugins.BorderStyle = BorderStyle.None;
            dgvPlugins.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPlugins.Columns.AddRange(new DataGridViewColumn[] { colTitle, colVersion, colDescription });
            dgvPlugins.Dock = DockStyle.Fill;
            dgvPlugins.Location = new Point(0, 0);
            dgvPlugins.MultiSelect = false;
            dgvPlugins.Name = "dgvPlugins";
            dgvPlugins.ReadOnly = true;
            dgvPlugins.RowHeadersVisible = false;
            dgvPlugins.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPlugins.Size = new Size(774, 350);
            dgvPlugins.TabIndex = 0;
            dgvPlugins.CellDoubleClick += dgvPlugins_CellDoubleClick;
            dgvPlugins.SelectionChanged += dgvPlugins_SelectionChanged;
            // 
            // colTitle
            // 
            colTitle.DataPropertyName = "Title";
            colTitle.FillWeight = 140F;
            colTitle.HeaderText = "Название";
            colTitle.Name = "colTitle";
            colTitle.ReadOnly = true;
            // 
            // colVersion
            // 
            colVersion.DataPropertyName = "Version";
            colVersion.FillWeight = 70F;
            colVersion.HeaderText = "Версия";
            colVersion.Name = "colVersion";
            colVersion.ReadOnly = true;
            // 
            // colLocalVersion
            // 
            colLocalVersion.DataPropertyName = "LocalVersion";
            colLocalVersion.FillWeight = 70F;
            colLocalVersion.HeaderText = "Установлен";
            colLocalVersion.Name = "colLocalVersion";
            colLocalVersion.ReadOnly = true;
            colLocalVersion.Visible = false;
            // 
            // colStatus
            // 
            colStatus.DataPropertyName = "Status";
            colStatus.FillWeight = 90F;
            colStatus.HeaderText = "Статус";
            colStatus.Name = "colStatus";
            colStatus.ReadOnly = true;
            colStatus.Visible = false;
            // 
            // colDescription
            // 
            colDescription.DataPropertyName = "Description";
            colDescription.FillWeight = 200F;
            colDescription.HeaderText = "Описание";
            colDescription.Name = "colDescription";
            colDescription.ReadOnly = true;
            // 
            // lblStatus
            // 
            lblStatus.Dock = DockStyle.Fill;
            lblStatus.Location = new Point(3, 430);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(644, 28);
            lblStatus.TabIndex = 2;
            lblStatus.Text = " ";
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // kcbVersion
            // 
            kcbVersion.Dock = DockStyle.Fill;
            kcbVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            kcbVersion.Location = new Point(653, 433);
            kcbVersion.Name = "kcbVersion";
            kcbVersion.Size = new Size(128, 22);
            kcbVersion.StateCommon.ComboBox.Border.Rounding = 4F;
            kcbVersion.StateCommon.ComboBox.Content.TextH = PaletteRelativeAlign.Near;
            kcbVersion.TabIndex = 3;
            kcbVersion.ToolTipValues.Description = "Версия плагина для загрузки совместимой версии";
            kcbVersion.ToolTipValues.EnableToolTips = true;
            kcbVersion.ToolTipValues.Heading = "Совместимость";
            kcbVersion.ToolTipValues.ShowIntervalDelay = 500;
            kcbVersion.SelectedIndexChanged += cmbVersion_SelectedIndexChanged;
            // 
            // FPluginInstaller
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(790, 461);
            Controls.Add(tlpForm);
            Font = new Font("Segoe UI", 9F);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimizeBox = false;
            MinimumSize = new Size(640, 400);
            Name = "FPluginInstaller";
            Padding = new Padding(3, 0, 3, 3);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Центр плагинов";
            tlpForm.ResumeLayout(false);
            tlpTop.ResumeLayout(false);
            flpTop.ResumeLayout(false);
            ((ISupportInitialize)kgbMain.Panel).EndInit();
            kgbMain.Panel.ResumeLayout(false);
            ((ISupportInitialize)kgbMain).EndInit();
            kgbMain.ResumeLayout(false);
            ((ISupportInitialize)dgvPlugins).EndInit();
            ((ISupportInitialize)kcbVersion).EndInit();
            ResumeLayout(false);
        }
    }
}
