namespace LormeVan.UI
{
    partial class FControllerEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FControllerEdit));
            this.tpReport = new System.Windows.Forms.TabPage();
            this.tlpPrintGroups = new System.Windows.Forms.TableLayoutPanel();
            this.chbAllGroups = new System.Windows.Forms.CheckBox();
            this.tvGroups = new System.Windows.Forms.TreeView();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
            this.pConnectionType = new System.Windows.Forms.Panel();
            this.cbConnectionType = new System.Windows.Forms.ComboBox();
            this.lblConnectionType = new System.Windows.Forms.Label();
            this.btnTestOn = new System.Windows.Forms.Button();
            this.btnTestOff = new System.Windows.Forms.Button();
            this.pEthernet = new System.Windows.Forms.Panel();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbIPPort = new System.Windows.Forms.TextBox();
            this.lblIPPort = new System.Windows.Forms.Label();
            this.pCOM = new System.Windows.Forms.Panel();
            this.cbBaudRate = new System.Windows.Forms.ComboBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.cbCOMNumber = new System.Windows.Forms.ComboBox();
            this.lblCOMNumber = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.cbTypeDevice = new System.Windows.Forms.ComboBox();
            this.tbDisplayName = new System.Windows.Forms.TextBox();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.tpReport.SuspendLayout();
            this.tlpPrintGroups.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.tlpCommon.SuspendLayout();
            this.pConnectionType.SuspendLayout();
            this.pEthernet.SuspendLayout();
            this.pCOM.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpReport
            // 
            this.tpReport.Controls.Add(this.tlpPrintGroups);
            this.tpReport.Location = new System.Drawing.Point(4, 22);
            this.tpReport.Name = "tpReport";
            this.tpReport.Size = new System.Drawing.Size(399, 194);
            this.tpReport.TabIndex = 1;
            this.tpReport.Text = "Группы";
            this.tpReport.UseVisualStyleBackColor = true;
            // 
            // tlpPrintGroups
            // 
            this.tlpPrintGroups.ColumnCount = 1;
            this.tlpPrintGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrintGroups.Controls.Add(this.chbAllGroups, 0, 0);
            this.tlpPrintGroups.Controls.Add(this.tvGroups, 0, 1);
            this.tlpPrintGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPrintGroups.Location = new System.Drawing.Point(0, 0);
            this.tlpPrintGroups.Margin = new System.Windows.Forms.Padding(0);
            this.tlpPrintGroups.Name = "tlpPrintGroups";
            this.tlpPrintGroups.RowCount = 2;
            this.tlpPrintGroups.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPrintGroups.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrintGroups.Size = new System.Drawing.Size(399, 194);
            this.tlpPrintGroups.TabIndex = 46;
            // 
            // chbAllGroups
            // 
            this.chbAllGroups.BackColor = System.Drawing.Color.Transparent;
            this.chbAllGroups.Checked = true;
            this.chbAllGroups.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAllGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbAllGroups.FlatAppearance.BorderSize = 0;
            this.chbAllGroups.Location = new System.Drawing.Point(3, 3);
            this.chbAllGroups.Name = "chbAllGroups";
            this.chbAllGroups.Size = new System.Drawing.Size(393, 19);
            this.chbAllGroups.TabIndex = 43;
            this.chbAllGroups.Text = "Все группы столов";
            this.chbAllGroups.UseVisualStyleBackColor = false;
            this.chbAllGroups.CheckedChanged += new System.EventHandler(this.chbAllGroups_CheckedChanged);
            // 
            // tvGroups
            // 
            this.tvGroups.AllowDrop = true;
            this.tvGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvGroups.CheckBoxes = true;
            this.tvGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGroups.Enabled = false;
            this.tvGroups.FullRowSelect = true;
            this.tvGroups.HideSelection = false;
            this.tvGroups.HotTracking = true;
            this.tvGroups.LabelEdit = true;
            this.tvGroups.Location = new System.Drawing.Point(3, 28);
            this.tvGroups.Name = "tvGroups";
            this.tvGroups.ShowNodeToolTips = true;
            this.tvGroups.Size = new System.Drawing.Size(393, 163);
            this.tvGroups.TabIndex = 1;
            // 
            // tcMain
            // 
            this.tlpMain.SetColumnSpan(this.tcMain, 2);
            this.tcMain.Controls.Add(this.tpGeneral);
            this.tcMain.Controls.Add(this.tpReport);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tcMain.Location = new System.Drawing.Point(3, 100);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(407, 220);
            this.tcMain.TabIndex = 12;
            // 
            // tpGeneral
            // 
            this.tpGeneral.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpGeneral.Controls.Add(this.tlpCommon);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(399, 194);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "Основная";
            // 
            // tlpCommon
            // 
            this.tlpCommon.ColumnCount = 2;
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCommon.Controls.Add(this.pConnectionType, 0, 0);
            this.tlpCommon.Controls.Add(this.btnTestOn, 0, 3);
            this.tlpCommon.Controls.Add(this.btnTestOff, 1, 3);
            this.tlpCommon.Controls.Add(this.pEthernet, 0, 1);
            this.tlpCommon.Controls.Add(this.pCOM, 0, 2);
            this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommon.Location = new System.Drawing.Point(3, 3);
            this.tlpCommon.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.RowCount = 4;
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCommon.Size = new System.Drawing.Size(393, 188);
            this.tlpCommon.TabIndex = 44;
            // 
            // pConnectionType
            // 
            this.tlpCommon.SetColumnSpan(this.pConnectionType, 2);
            this.pConnectionType.Controls.Add(this.cbConnectionType);
            this.pConnectionType.Controls.Add(this.lblConnectionType);
            this.pConnectionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pConnectionType.Location = new System.Drawing.Point(0, 0);
            this.pConnectionType.Margin = new System.Windows.Forms.Padding(0);
            this.pConnectionType.Name = "pConnectionType";
            this.pConnectionType.Size = new System.Drawing.Size(393, 46);
            this.pConnectionType.TabIndex = 13;
            // 
            // cbConnectionType
            // 
            this.cbConnectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConnectionType.FormattingEnabled = true;
            this.cbConnectionType.Items.AddRange(new object[] {
            "COM (RS232\\USBtoCOM)",
            "Ethernet (LAN)"});
            this.cbConnectionType.Location = new System.Drawing.Point(3, 18);
            this.cbConnectionType.Name = "cbConnectionType";
            this.cbConnectionType.Size = new System.Drawing.Size(193, 21);
            this.cbConnectionType.TabIndex = 45;
            this.cbConnectionType.SelectionChangeCommitted += new System.EventHandler(this.cbConnectionType_SelectionChangeCommitted);
            // 
            // lblConnectionType
            // 
            this.lblConnectionType.AutoSize = true;
            this.lblConnectionType.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblConnectionType.Location = new System.Drawing.Point(3, 3);
            this.lblConnectionType.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblConnectionType.Name = "lblConnectionType";
            this.lblConnectionType.Size = new System.Drawing.Size(104, 16);
            this.lblConnectionType.TabIndex = 45;
            this.lblConnectionType.Text = "Тип подключения";
            // 
            // btnTestOn
            // 
            this.btnTestOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTestOn.BackColor = System.Drawing.Color.OliveDrab;
            this.btnTestOn.FlatAppearance.BorderSize = 0;
            this.btnTestOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTestOn.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTestOn.ForeColor = System.Drawing.Color.White;
            this.btnTestOn.Location = new System.Drawing.Point(3, 141);
            this.btnTestOn.Name = "btnTestOn";
            this.btnTestOn.Size = new System.Drawing.Size(190, 43);
            this.btnTestOn.TabIndex = 40;
            this.btnTestOn.Tag = "1";
            this.btnTestOn.Text = "Включить столы \r\n(тест)";
            this.btnTestOn.UseVisualStyleBackColor = false;
            this.btnTestOn.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnTestOff
            // 
            this.btnTestOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTestOff.BackColor = System.Drawing.Color.Tomato;
            this.btnTestOff.FlatAppearance.BorderSize = 0;
            this.btnTestOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTestOff.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTestOff.ForeColor = System.Drawing.Color.White;
            this.btnTestOff.Location = new System.Drawing.Point(199, 141);
            this.btnTestOff.Name = "btnTestOff";
            this.btnTestOff.Size = new System.Drawing.Size(191, 43);
            this.btnTestOff.TabIndex = 43;
            this.btnTestOff.Tag = "0";
            this.btnTestOff.Text = "Отключить столы \r\n(тест)";
            this.btnTestOff.UseVisualStyleBackColor = false;
            this.btnTestOff.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // pEthernet
            // 
            this.tlpCommon.SetColumnSpan(this.pEthernet, 2);
            this.pEthernet.Controls.Add(this.tbPassword);
            this.pEthernet.Controls.Add(this.lblPassword);
            this.pEthernet.Controls.Add(this.tbIPPort);
            this.pEthernet.Controls.Add(this.lblIPPort);
            this.pEthernet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pEthernet.Location = new System.Drawing.Point(0, 46);
            this.pEthernet.Margin = new System.Windows.Forms.Padding(0);
            this.pEthernet.Name = "pEthernet";
            this.pEthernet.Size = new System.Drawing.Size(393, 46);
            this.pEthernet.TabIndex = 46;
            this.pEthernet.Visible = false;
            // 
            // tbPassword
            // 
            this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbPassword.Location = new System.Drawing.Point(202, 20);
            this.tbPassword.MaxLength = 64;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(102, 21);
            this.tbPassword.TabIndex = 44;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPassword.Location = new System.Drawing.Point(199, 3);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(48, 16);
            this.lblPassword.TabIndex = 45;
            this.lblPassword.Text = "Пароль";
            // 
            // tbIPPort
            // 
            this.tbIPPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbIPPort.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbIPPort.Location = new System.Drawing.Point(3, 20);
            this.tbIPPort.MaxLength = 255;
            this.tbIPPort.Name = "tbIPPort";
            this.tbIPPort.Size = new System.Drawing.Size(193, 21);
            this.tbIPPort.TabIndex = 41;
            this.tbIPPort.Text = "192.168.0.254";
            // 
            // lblIPPort
            // 
            this.lblIPPort.AutoSize = true;
            this.lblIPPort.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIPPort.Location = new System.Drawing.Point(3, 3);
            this.lblIPPort.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblIPPort.Name = "lblIPPort";
            this.lblIPPort.Size = new System.Drawing.Size(41, 16);
            this.lblIPPort.TabIndex = 42;
            this.lblIPPort.Text = "IP:Port";
            // 
            // pCOM
            // 
            this.tlpCommon.SetColumnSpan(this.pCOM, 2);
            this.pCOM.Controls.Add(this.cbBaudRate);
            this.pCOM.Controls.Add(this.lblBaudRate);
            this.pCOM.Controls.Add(this.cbCOMNumber);
            this.pCOM.Controls.Add(this.lblCOMNumber);
            this.pCOM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pCOM.Location = new System.Drawing.Point(0, 92);
            this.pCOM.Margin = new System.Windows.Forms.Padding(0);
            this.pCOM.Name = "pCOM";
            this.pCOM.Size = new System.Drawing.Size(393, 46);
            this.pCOM.TabIndex = 47;
            this.pCOM.Visible = false;
            // 
            // cbBaudRate
            // 
            this.cbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaudRate.FormattingEnabled = true;
            this.cbBaudRate.Location = new System.Drawing.Point(94, 19);
            this.cbBaudRate.Name = "cbBaudRate";
            this.cbBaudRate.Size = new System.Drawing.Size(102, 21);
            this.cbBaudRate.TabIndex = 45;
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblBaudRate.Location = new System.Drawing.Point(91, 3);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(59, 16);
            this.lblBaudRate.TabIndex = 43;
            this.lblBaudRate.Text = "Скорость";
            // 
            // cbCOMNumber
            // 
            this.cbCOMNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCOMNumber.FormattingEnabled = true;
            this.cbCOMNumber.Location = new System.Drawing.Point(3, 19);
            this.cbCOMNumber.Name = "cbCOMNumber";
            this.cbCOMNumber.Size = new System.Drawing.Size(85, 21);
            this.cbCOMNumber.TabIndex = 44;
            // 
            // lblCOMNumber
            // 
            this.lblCOMNumber.AutoSize = true;
            this.lblCOMNumber.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCOMNumber.Location = new System.Drawing.Point(3, 3);
            this.lblCOMNumber.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblCOMNumber.Name = "lblCOMNumber";
            this.lblCOMNumber.Size = new System.Drawing.Size(35, 16);
            this.lblCOMNumber.TabIndex = 42;
            this.lblCOMNumber.Text = "COM";
            // 
            // lblType
            // 
            this.lblType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblType.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblType.Location = new System.Drawing.Point(3, 50);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(200, 20);
            this.lblType.TabIndex = 39;
            this.lblType.Text = "Контроллер";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisplayName.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDisplayName.Location = new System.Drawing.Point(209, 50);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new System.Drawing.Size(201, 20);
            this.lblDisplayName.TabIndex = 2;
            this.lblDisplayName.Text = "Имя устройства";
            this.lblDisplayName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbTypeDevice
            // 
            this.cbTypeDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTypeDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypeDevice.FormattingEnabled = true;
            this.cbTypeDevice.Items.AddRange(new object[] {
            "АТОЛ ДТО 8"});
            this.cbTypeDevice.Location = new System.Drawing.Point(3, 73);
            this.cbTypeDevice.Name = "cbTypeDevice";
            this.cbTypeDevice.Size = new System.Drawing.Size(200, 21);
            this.cbTypeDevice.TabIndex = 38;
            this.cbTypeDevice.SelectionChangeCommitted += new System.EventHandler(this.cbTypeDevice_SelectionChangeCommitted);
            // 
            // tbDisplayName
            // 
            this.tbDisplayName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDisplayName.Location = new System.Drawing.Point(209, 73);
            this.tbDisplayName.MaxLength = 255;
            this.tbDisplayName.Name = "tbDisplayName";
            this.tbDisplayName.Size = new System.Drawing.Size(201, 20);
            this.tbDisplayName.TabIndex = 2;
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.tcMain, 0, 3);
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.lblType, 0, 1);
            this.tlpMain.Controls.Add(this.tbDisplayName, 1, 2);
            this.tlpMain.Controls.Add(this.cbTypeDevice, 0, 2);
            this.tlpMain.Controls.Add(this.lblDisplayName, 1, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(413, 323);
            this.tlpMain.TabIndex = 14;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.SetColumnSpan(this.flpTop, 2);
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(3, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(410, 50);
            this.flpTop.TabIndex = 55;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new System.Drawing.Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Right) 
            | Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kbSave.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.Size = new System.Drawing.Size(202, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Right) 
            | Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kbSave.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Right) 
            | Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kbSave.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.Location = new System.Drawing.Point(211, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Right) 
            | Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kbClose.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Right) 
            | Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kbClose.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Right) 
            | Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kbClose.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FControllerEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(413, 323);
            this.Controls.Add(this.tlpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FControllerEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Контроллер";
            this.Load += new System.EventHandler(this.FControllerEdit_Load);
            this.tpReport.ResumeLayout(false);
            this.tlpPrintGroups.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.tlpCommon.ResumeLayout(false);
            this.pConnectionType.ResumeLayout(false);
            this.pConnectionType.PerformLayout();
            this.pEthernet.ResumeLayout(false);
            this.pEthernet.PerformLayout();
            this.pCOM.ResumeLayout(false);
            this.pCOM.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tpReport;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbTypeDevice;
        private System.Windows.Forms.TextBox tbDisplayName;
        private System.Windows.Forms.Label lblDisplayName;
        private System.Windows.Forms.Button btnTestOn;
        private System.Windows.Forms.TableLayoutPanel tlpPrintGroups;
        private System.Windows.Forms.CheckBox chbAllGroups;
        private System.Windows.Forms.TreeView tvGroups;
        private System.Windows.Forms.TextBox tbIPPort;
        private System.Windows.Forms.Label lblIPPort;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Button btnTestOff;
        private System.Windows.Forms.TableLayoutPanel tlpCommon;
        private System.Windows.Forms.ComboBox cbConnectionType;
        private System.Windows.Forms.Label lblConnectionType;
        private System.Windows.Forms.Panel pEthernet;
        private System.Windows.Forms.Panel pCOM;
        private System.Windows.Forms.ComboBox cbBaudRate;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.ComboBox cbCOMNumber;
        private System.Windows.Forms.Label lblCOMNumber;
        private System.Windows.Forms.Panel pConnectionType;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
    }
}
