using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Krypton.Toolkit;

namespace IxvaTo {
    partial class FServiceReportFilter {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblMachineName;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.DateTimePicker dtpDateStart;
        private System.Windows.Forms.DateTimePicker dtpDateEnd;
        private KryptonTextBox ktbMessage;
        private KryptonComboBox kcbSource;
        private KryptonComboBox kcbMachineName;
        private KryptonTextBox ktbUserName;
        private ButtonSpecAny bsaSelectUser;
        private ButtonSpecAny bsaUserClear;
        private KryptonDropButton kcbStatus;

        private KryptonContextMenu kcmStatus;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuMonthCalendar kryptonContextMenuMonthCalendar1;
        private KryptonContextMenuItems kcmMenuStatus;
        private KryptonContextMenuItems kryptonContextMenuItems3;
        private KryptonContextMenuItem kryptonContextMenuItem1;

        private System.Windows.Forms.DataGridView kdgvReport;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreatedDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMachineName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessage;

        private KryptonGroupBox kgbSource;
        private KryptonGroup kgbData;

        private FlowLayoutPanel flpTop;
        private KryptonButton kbPreparing;

        [DllImport("Shell32.dll", EntryPoint = "SHGetStockIconInfo")]
        public static extern int SHGetStockIconInfo(SHSTOCKICONID siid, SHGSI uFlags, ref SHSTOCKICONINFO psii);
        #region KryptonContextMenu
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHSTOCKICONINFO
        {
            public uint cbSize;
            public IntPtr hIcon;
            public int iSysIconIndex;
            public int iIcon;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szPath;
        };
        /// <summary>
        /// Options flags for the SHGetStockIconInfo() function.
        /// </summary>
        [Flags]
        public enum SHGSI : uint {
            SHGSI_ICONLOCATION = 0x000000000,
            SHGSI_ICON = 0x000000100,
            SHGSI_SYSICONINDEX = 0x000004000,
            SHGSI_LINKOVERLAY = 0x000008000,
            SHGSI_SELECTED = 0x000010000,
            SHGSI_LARGEICON = 0x000000000,
            SHGSI_SMALLICON = 0x000000001,
            SHGSI_SHELLICONSIZE = 0x000000004
        };
        public enum SHSTOCKICONID : uint
        {
            SIID_INFO = 79,
            SIID_WARNING = 78,
            SIID_ERROR = 80,
            SIID_INTERNET = 104
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FServiceReportFilter));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.kgbData = new Krypton.Toolkit.KryptonGroup();
            this.kdgvReport = new System.Windows.Forms.DataGridView();
            this.colCreatedDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessageSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMachineName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kgbSource = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbSource = new Krypton.Toolkit.KryptonComboBox();
            this.lblMachineName = new System.Windows.Forms.Label();
            this.kcbMachineName = new Krypton.Toolkit.KryptonComboBox();
            this.ktbMessage = new Krypton.Toolkit.KryptonTextBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.dtpDateStart = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dtpDateEnd = new System.Windows.Forms.DateTimePicker();
            this.lblStatus = new System.Windows.Forms.Label();
            this.kcbStatus = new Krypton.Toolkit.KryptonDropButton();
            this.kcmStatus = new Krypton.Toolkit.KryptonContextMenu();
            this.kcmMenuStatus = new Krypton.Toolkit.KryptonContextMenuItems();
            this.ktbUserName = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSelectUser = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaUserClear = new Krypton.Toolkit.ButtonSpecAny();
            this.kryptonContextMenuItems1 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItems2 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuMonthCalendar1 = new Krypton.Toolkit.KryptonContextMenuMonthCalendar();
            this.kryptonContextMenuItems3 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem1 = new Krypton.Toolkit.KryptonContextMenuItem();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbPreparing = new Krypton.Toolkit.KryptonButton();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbData.Panel)).BeginInit();
            this.kgbData.Panel.SuspendLayout();
            this.kgbData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kdgvReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSource.Panel)).BeginInit();
            this.kgbSource.Panel.SuspendLayout();
            this.kgbSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcbMachineName)).BeginInit();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.kgbData, 0, 5);
            this.tlpMain.Controls.Add(this.kgbSource, 0, 6);
            this.tlpMain.Controls.Add(this.lblMachineName, 2, 1);
            this.tlpMain.Controls.Add(this.kcbMachineName, 3, 1);
            this.tlpMain.Controls.Add(this.ktbMessage, 1, 4);
            this.tlpMain.Controls.Add(this.lblStartDate, 0, 1);
            this.tlpMain.Controls.Add(this.lblMessage, 0, 4);
            this.tlpMain.Controls.Add(this.dtpDateStart, 1, 1);
            this.tlpMain.Controls.Add(this.lblEndDate, 0, 2);
            this.tlpMain.Controls.Add(this.dtpDateEnd, 1, 2);
            this.tlpMain.Controls.Add(this.lblStatus, 2, 2);
            this.tlpMain.Controls.Add(this.kcbStatus, 3, 2);
            this.tlpMain.Controls.Add(this.ktbUserName, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tlpMain.Location = new System.Drawing.Point(3, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 7;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpMain.Size = new System.Drawing.Size(647, 363);
            this.tlpMain.TabIndex = 0;
            // 
            // kgbData
            // 
            this.tlpMain.SetColumnSpan(this.kgbData, 4);
            this.kgbData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbData.Location = new System.Drawing.Point(3, 169);
            // 
            // kgbData.Panel
            // 
            this.kgbData.Panel.Controls.Add(this.kdgvReport);
            this.kgbData.Size = new System.Drawing.Size(641, 138);
            this.kgbData.StateCommon.Border.Rounding = 4F;
            this.kgbData.TabIndex = 17;
            // 
            // kdgvReport
            // 
            this.kdgvReport.AllowUserToAddRows = false;
            this.kdgvReport.AllowUserToDeleteRows = false;
            this.kdgvReport.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Wheat;
            this.kdgvReport.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.kdgvReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.kdgvReport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.kdgvReport.ColumnHeadersHeight = 36;
            this.kdgvReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCreatedDateTime,
            this.colStatus,
            this.colMessageSource,
            this.colDisplayName,
            this.colMachineName,
            this.colMessage});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.kdgvReport.DefaultCellStyle = dataGridViewCellStyle2;
            this.kdgvReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kdgvReport.Location = new System.Drawing.Point(0, 0);
            this.kdgvReport.Margin = new System.Windows.Forms.Padding(2);
            this.kdgvReport.Name = "kdgvReport";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.kdgvReport.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.kdgvReport.RowHeadersVisible = false;
            this.kdgvReport.RowHeadersWidth = 51;
            this.kdgvReport.RowTemplate.Height = 24;
            this.kdgvReport.Size = new System.Drawing.Size(637, 134);
            this.kdgvReport.TabIndex = 16;
            // 
            // colCreatedDateTime
            // 
            this.colCreatedDateTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colCreatedDateTime.DataPropertyName = "CreatedDateTime";
            dataGridViewCellStyle5.Format = "G";
            dataGridViewCellStyle5.NullValue = null;
            this.colCreatedDateTime.DefaultCellStyle = dataGridViewCellStyle5;
            this.colCreatedDateTime.HeaderText = "Дата/время";
            this.colCreatedDateTime.MinimumWidth = 6;
            this.colCreatedDateTime.Name = "colCreatedDateTime";
            this.colCreatedDateTime.ReadOnly = true;
            this.colCreatedDateTime.Width = 95;
            // 
            // colStatus
            // 
            this.colStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "Статус";
            this.colStatus.MinimumWidth = 6;
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 66;
            // 
            // colMessageSource
            // 
            this.colMessageSource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colMessageSource.DataPropertyName = "MessageSource";
            this.colMessageSource.HeaderText = "Источник";
            this.colMessageSource.MinimumWidth = 6;
            this.colMessageSource.Name = "colMessageSource";
            this.colMessageSource.ReadOnly = true;
            this.colMessageSource.Width = 80;
            // 
            // colDisplayName
            // 
            this.colDisplayName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colDisplayName.DataPropertyName = "DisplayName";
            this.colDisplayName.HeaderText = "Пользователь";
            this.colDisplayName.MinimumWidth = 6;
            this.colDisplayName.Name = "colDisplayName";
            this.colDisplayName.ReadOnly = true;
            this.colDisplayName.Width = 105;
            // 
            // colMachineName
            // 
            this.colMachineName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colMachineName.DataPropertyName = "MachineName";
            this.colMachineName.HeaderText = "Имя ПК";
            this.colMachineName.MinimumWidth = 6;
            this.colMachineName.Name = "colMachineName";
            this.colMachineName.ReadOnly = true;
            this.colMachineName.Width = 67;
            // 
            // colMessage
            // 
            this.colMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMessage.DataPropertyName = "Message";
            this.colMessage.HeaderText = "Сообщение";
            this.colMessage.MinimumWidth = 6;
            this.colMessage.Name = "colMessage";
            this.colMessage.ReadOnly = true;
            // 
            // kgbSource
            // 
            this.tlpMain.SetColumnSpan(this.kgbSource, 4);
            this.kgbSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbSource.Location = new System.Drawing.Point(3, 313);
            // 
            // kgbSource.Panel
            // 
            this.kgbSource.Panel.Controls.Add(this.kcbSource);
            this.kgbSource.Size = new System.Drawing.Size(641, 47);
            this.kgbSource.TabIndex = 1;
            this.kgbSource.Values.Heading = "Источник";
            // 
            // kcbSource
            // 
            this.kcbSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbSource.DropDownWidth = 194;
            this.kcbSource.IntegralHeight = false;
            this.kcbSource.Location = new System.Drawing.Point(0, 0);
            this.kcbSource.Name = "kcbSource";
            this.kcbSource.Size = new System.Drawing.Size(637, 23);
            this.kcbSource.StateCommon.ComboBox.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcbSource.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbSource.StateCommon.Item.Border.Rounding = 4F;
            this.kcbSource.TabIndex = 11;
            this.kcbSource.SelectedIndexChanged += new System.EventHandler(this.kcbSource_SelectedIndexChanged);
            // 
            // lblMachineName
            // 
            this.lblMachineName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMachineName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMachineName.Location = new System.Drawing.Point(325, 50);
            this.lblMachineName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMachineName.Name = "lblMachineName";
            this.lblMachineName.Size = new System.Drawing.Size(91, 28);
            this.lblMachineName.TabIndex = 2;
            this.lblMachineName.Text = "Имя ПК";
            this.lblMachineName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kcbMachineName
            // 
            this.kcbMachineName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbMachineName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbMachineName.DropDownWidth = 194;
            this.kcbMachineName.IntegralHeight = false;
            this.kcbMachineName.Location = new System.Drawing.Point(421, 53);
            this.kcbMachineName.Name = "kcbMachineName";
            this.kcbMachineName.Size = new System.Drawing.Size(223, 22);
            this.kcbMachineName.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbMachineName.TabIndex = 9;
            this.kcbMachineName.SelectionChangeCommitted += new System.EventHandler(this.kcbMachineName_SelectionChangeCommitted);
            // 
            // ktbMessage
            // 
            this.tlpMain.SetColumnSpan(this.ktbMessage, 3);
            this.ktbMessage.CueHint.CueHintText = "Для частичного совпадения поставьте символ % в начале или конце строки";
            this.ktbMessage.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbMessage.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbMessage.Location = new System.Drawing.Point(98, 141);
            this.ktbMessage.Name = "ktbMessage";
            this.ktbMessage.Size = new System.Drawing.Size(546, 23);
            this.ktbMessage.TabIndex = 13;
            this.ktbMessage.WordWrap = false;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStartDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStartDate.Location = new System.Drawing.Point(2, 50);
            this.lblStartDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(91, 28);
            this.lblStartDate.TabIndex = 0;
            this.lblStartDate.Text = "От даты";
            this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMessage.Location = new System.Drawing.Point(2, 138);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(91, 28);
            this.lblMessage.TabIndex = 6;
            this.lblMessage.Text = "Сообщение";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDateStart
            // 
            this.dtpDateStart.CustomFormat = "dd MMMM yyyy HH:mm";
            this.dtpDateStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDateStart.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtpDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateStart.Location = new System.Drawing.Point(98, 53);
            this.dtpDateStart.Name = "dtpDateStart";
            this.dtpDateStart.ShowCheckBox = true;
            this.dtpDateStart.Size = new System.Drawing.Size(222, 22);
            this.dtpDateStart.TabIndex = 7;
            this.dtpDateStart.ValueChanged += new System.EventHandler(this.dtpDateStart_ValueChanged);
            // 
            // lblEndDate
            // 
            this.lblEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEndDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblEndDate.Location = new System.Drawing.Point(2, 78);
            this.lblEndDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(91, 28);
            this.lblEndDate.TabIndex = 1;
            this.lblEndDate.Text = "До даты";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDateEnd
            // 
            this.dtpDateEnd.CustomFormat = "dd MMMM yyyy HH:mm";
            this.dtpDateEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDateEnd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtpDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateEnd.Location = new System.Drawing.Point(98, 81);
            this.dtpDateEnd.Name = "dtpDateEnd";
            this.dtpDateEnd.ShowCheckBox = true;
            this.dtpDateEnd.Size = new System.Drawing.Size(222, 22);
            this.dtpDateEnd.TabIndex = 8;
            this.dtpDateEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStatus.Location = new System.Drawing.Point(325, 78);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(91, 28);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "Статус";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kcbStatus
            // 
            this.kcbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbStatus.KryptonContextMenu = this.kcmStatus;
            this.kcbStatus.Location = new System.Drawing.Point(421, 81);
            this.kcbStatus.Name = "kcbStatus";
            this.kcbStatus.Size = new System.Drawing.Size(223, 22);
            this.kcbStatus.Splitter = false;
            this.kcbStatus.TabIndex = 15;
            this.kcbStatus.Values.DropDownArrowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.Empty);
            this.kcbStatus.Values.Text = "";
            // 
            // kcmStatus
            // 
            this.kcmStatus.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmMenuStatus});
            this.kcmStatus.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.kcmStatus_Closed);
            // 
            // ktbUserName
            // 
            this.ktbUserName.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaSelectUser,
            this.bsaUserClear});
            this.tlpMain.SetColumnSpan(this.ktbUserName, 4);
            this.ktbUserName.CueHint.CueHintText = "Выберите пользователя";
            this.ktbUserName.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbUserName.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbUserName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbUserName.Location = new System.Drawing.Point(3, 109);
            this.ktbUserName.Name = "ktbUserName";
            this.ktbUserName.ReadOnly = true;
            this.ktbUserName.Size = new System.Drawing.Size(641, 26);
            this.ktbUserName.TabIndex = 10;
            this.ktbUserName.WordWrap = false;
            // 
            // bsaSelectUser
            // 
            this.bsaSelectUser.Style = Krypton.Toolkit.PaletteButtonStyle.Alternate;
            this.bsaSelectUser.Text = "...";
            this.bsaSelectUser.UniqueName = "12898032c3c14b61ab1207788191ac3f";
            this.bsaSelectUser.Click += new System.EventHandler(this.bsaSelectUser_Click);
            // 
            // bsaUserClear
            // 
            this.bsaUserClear.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaUserClear.Text = "X";
            this.bsaUserClear.UniqueName = "996570cd300c4ac48df10e2644052a17";
            this.bsaUserClear.Click += new System.EventHandler(this.bsaUserClear_Click);
            // 
            // kryptonContextMenuItems3
            // 
            this.kryptonContextMenuItems3.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem1});
            // 
            // kryptonContextMenuItem1
            // 
            this.kryptonContextMenuItem1.Text = "Menu Item";
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.SetColumnSpan(this.flpTop, 4);
            this.flpTop.Controls.Add(this.kbPreparing);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(647, 50);
            this.flpTop.TabIndex = 24;
            // 
            // kbPreparing
            // 
            this.kbPreparing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbPreparing.Location = new System.Drawing.Point(3, 3);
            this.kbPreparing.Name = "kbPreparing";
            this.kbPreparing.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbPreparing.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbPreparing.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbPreparing.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbPreparing.Size = new System.Drawing.Size(200, 44);
            this.kbPreparing.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbPreparing.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbPreparing.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbPreparing.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbPreparing.StateCommon.Border.Rounding = 20F;
            this.kbPreparing.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbPreparing.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbPreparing.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbPreparing.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbPreparing.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbPreparing.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbPreparing.StateTracking.Border.Rounding = 20F;
            this.kbPreparing.TabIndex = 21;
            this.kbPreparing.Values.DropDownArrowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.Empty);
            this.kbPreparing.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbPreparing.Values.Image")));
            this.kbPreparing.Values.Text = "Сформировать";
            this.kbPreparing.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // FServiceReportFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 366);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FServiceReportFilter";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Text = "Служебный отчет";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbData.Panel)).EndInit();
            this.kgbData.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbData)).EndInit();
            this.kgbData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kdgvReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSource.Panel)).EndInit();
            this.kgbSource.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbSource)).EndInit();
            this.kgbSource.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcbMachineName)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
