namespace LormeVan.UI
{
    partial class FDevicesEdit_v3
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDevicesEdit_v3));
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCheckedAllGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNotCheckedAllGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTemplate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsRemove = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.knMain = new Krypton.Navigator.KryptonNavigator();
            this.kpGeneral = new Krypton.Navigator.KryptonPage();
            this.kpReport = new Krypton.Navigator.KryptonPage();
            this.kpPrintGroups = new Krypton.Navigator.KryptonPage();
            this.kpOthers = new Krypton.Navigator.KryptonPage();
            this.kpTemplates = new Krypton.Navigator.KryptonPage();
            this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
            this.kgbType = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbTypeDevice = new Krypton.Toolkit.KryptonComboBox();
            this.kgbDisplayName = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbDisplayName = new Krypton.Toolkit.KryptonTextBox();
            this.pbLogoDevice = new System.Windows.Forms.PictureBox();
            this.kgbSerialNumber = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbSerialNumber = new Krypton.Toolkit.KryptonTextBox();
            this.kgbPriority = new Krypton.Toolkit.KryptonGroupBox();
            this.knudPriority = new Krypton.Toolkit.KryptonNumericUpDown();
            this.khgConnection = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgConnection = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgTest = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgDownloadDriver = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgIsUnloadDriver = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgHelp = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tlpOptions = new System.Windows.Forms.TableLayoutPanel();
            this.lblPrintType = new System.Windows.Forms.Label();
            this.cbPrintType = new System.Windows.Forms.ComboBox();
            this.lblTaxSystem = new System.Windows.Forms.Label();
            this.cbTaxSystem = new System.Windows.Forms.ComboBox();
            this.lblCodePage = new System.Windows.Forms.Label();
            this.cbCodePage = new System.Windows.Forms.ComboBox();
            this.lblPrinterName = new System.Windows.Forms.Label();
            this.cbPrinterName = new System.Windows.Forms.ComboBox();
            this.lblOrganization = new System.Windows.Forms.Label();
            this.ktbOrganization = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSelectOrganization = new Krypton.Toolkit.ButtonSpecAny();
            this.lblAskPrint = new System.Windows.Forms.Label();
            this.cbAskPrint = new System.Windows.Forms.ComboBox();
            this.chbIsPrintReports = new System.Windows.Forms.CheckBox();
            this.chbNotFiscalPrint = new System.Windows.Forms.CheckBox();
            this.chbElectronicReceipt = new System.Windows.Forms.CheckBox();
            this.bshgPosOptions = new Krypton.Toolkit.KryptonHeaderGroup();
            this.tlpAdv = new System.Windows.Forms.TableLayoutPanel();
            this.lblDepartmentPOS = new System.Windows.Forms.Label();
            this.nudDepartmentPOS = new System.Windows.Forms.NumericUpDown();
            this.lblTerminalID = new System.Windows.Forms.Label();
            this.tbPosTerminalID = new Krypton.Toolkit.KryptonTextBox();
            this.bsaHelpSerialNumberPos = new Krypton.Toolkit.ButtonSpecAny();
            this.kbReportX = new Krypton.Toolkit.KryptonButton();
            this.kbReportZ = new Krypton.Toolkit.KryptonButton();
            this.kbOpenDrawer = new Krypton.Toolkit.KryptonButton();
            this.kgbMoneyInOut = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbSumMoneyInOut = new Krypton.Toolkit.KryptonTextBox();
            this.bsaMoneyIn = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaMoneyOut = new Krypton.Toolkit.ButtonSpecAny();
            this.tlpPrintGroups = new System.Windows.Forms.TableLayoutPanel();
            this.chbAllPrintGroups = new System.Windows.Forms.CheckBox();
            this.tvGoodsGroups = new System.Windows.Forms.TreeView();
            this.tlpOthers = new System.Windows.Forms.TableLayoutPanel();
            this.pnlRepSettingsInfo = new System.Windows.Forms.Panel();
            this.lblWidthPaperInfo = new System.Windows.Forms.Label();
            this.pnlRepSettings = new System.Windows.Forms.Panel();
            this.lblWidthPaper = new System.Windows.Forms.Label();
            this.cbWidthPaper = new System.Windows.Forms.ComboBox();
            this.lblLeftMargin = new System.Windows.Forms.Label();
            this.nudLeftMargin = new System.Windows.Forms.NumericUpDown();
            this.lblRightMargin = new System.Windows.Forms.Label();
            this.nudRightMargin = new System.Windows.Forms.NumericUpDown();
            this.chbIsCut = new System.Windows.Forms.CheckBox();
            this.pLinkedDevice = new System.Windows.Forms.Panel();
            this.lblLinkedDevice = new System.Windows.Forms.Label();
            this.cbLinkedDevice = new System.Windows.Forms.ComboBox();
            this.pUserInfo = new System.Windows.Forms.Panel();
            this.lblInfoOptions = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.lblUserUniqueCode = new System.Windows.Forms.Label();
            this.tbUniqueCode = new System.Windows.Forms.TextBox();
            this.pPayType = new System.Windows.Forms.Panel();
            this.lblPayType = new System.Windows.Forms.Label();
            this.cbPayType = new System.Windows.Forms.ComboBox();
            this.lblInfoPayType = new System.Windows.Forms.Label();
            this.pVersionFFD = new System.Windows.Forms.Panel();
            this.lblVersionFFD = new System.Windows.Forms.Label();
            this.cbVersionFFD = new System.Windows.Forms.ComboBox();
            this.lblHelpVersionFFD = new System.Windows.Forms.Label();
            this.khgTemplateRight = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgNewTemplate = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgTestTemplate = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgOpenFolder = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dgvTemplates = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colApply = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.kryptonHeaderGroup1 = new Krypton.Toolkit.KryptonHeaderGroup();
            this.dgvTemplateStatus = new System.Windows.Forms.DataGridView();
            this.colTemplateType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTemplateStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsMain.SuspendLayout();
            this.cmsTemplate.SuspendLayout();
            this.cmsRemove.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpGeneral)).BeginInit();
            this.kpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpReport)).BeginInit();
            this.kpReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpPrintGroups)).BeginInit();
            this.kpPrintGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpOthers)).BeginInit();
            this.kpOthers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpTemplates)).BeginInit();
            this.kpTemplates.SuspendLayout();
            this.tlpCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbType)).BeginInit();
            this.kgbType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbTypeDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName)).BeginInit();
            this.kgbDisplayName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSerialNumber)).BeginInit();
            this.kgbSerialNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPriority)).BeginInit();
            this.kgbPriority.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knudPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgConnection)).BeginInit();
            this.khgConnection.SuspendLayout();
            this.tlpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bshgPosOptions)).BeginInit();
            this.bshgPosOptions.SuspendLayout();
            this.tlpAdv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDepartmentPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMoneyInOut)).BeginInit();
            this.kgbMoneyInOut.SuspendLayout();
            this.tlpPrintGroups.SuspendLayout();
            this.tlpOthers.SuspendLayout();
            this.pnlRepSettingsInfo.SuspendLayout();
            this.pnlRepSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightMargin)).BeginInit();
            this.pLinkedDevice.SuspendLayout();
            this.pUserInfo.SuspendLayout();
            this.pPayType.SuspendLayout();
            this.pVersionFFD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgTemplateRight)).BeginInit();
            this.khgTemplateRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemplateStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // ttMain
            // 
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCheckedAllGroups,
            this.tsmiNotCheckedAllGroups});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(260, 48);
            // 
            // tsmiCheckedAllGroups
            // 
            this.tsmiCheckedAllGroups.Name = "tsmiCheckedAllGroups";
            this.tsmiCheckedAllGroups.Size = new System.Drawing.Size(259, 22);
            this.tsmiCheckedAllGroups.Tag = "1";
            this.tsmiCheckedAllGroups.Text = "Отметить все группы";
            this.tsmiCheckedAllGroups.Click += new System.EventHandler(this.tsmiChecked_Click);
            // 
            // tsmiNotCheckedAllGroups
            // 
            this.tsmiNotCheckedAllGroups.Name = "tsmiNotCheckedAllGroups";
            this.tsmiNotCheckedAllGroups.Size = new System.Drawing.Size(259, 22);
            this.tsmiNotCheckedAllGroups.Tag = "0";
            this.tsmiNotCheckedAllGroups.Text = "Снять отметки со всех групп";
            this.tsmiNotCheckedAllGroups.Click += new System.EventHandler(this.tsmiChecked_Click);
            // 
            // cmsTemplate
            // 
            this.cmsTemplate.Name = "cmsTemplate";
            this.cmsTemplate.Size = new System.Drawing.Size(61, 4);
            // 
            // cmsRemove
            // 
            this.cmsRemove.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRemove});
            this.cmsRemove.Name = "cmsRemove";
            this.cmsRemove.Size = new System.Drawing.Size(130, 26);
            // 
            // tsmiRemove
            // 
            this.tsmiRemove.Name = "tsmiRemove";
            this.tsmiRemove.Size = new System.Drawing.Size(129, 22);
            this.tsmiRemove.Text = "Удалить";
            this.tsmiRemove.Click += new System.EventHandler(this.tsmiRemove_Click);
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(860, 50);
            this.flpTop.TabIndex = 1;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kbSave.Name = "kbSave";
            this.kbSave.Size = new System.Drawing.Size(170, 40);
            this.kbSave.TabIndex = 0;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kbClose.Name = "kbClose";
            this.kbClose.Size = new System.Drawing.Size(110, 40);
            this.kbClose.TabIndex = 1;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // knMain
            // 
            this.knMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knMain.Name = "knMain";
            this.knMain.Pages.AddRange(new Krypton.Navigator.KryptonPage[] {
            this.kpGeneral,
            this.kpReport,
            this.kpPrintGroups,
            this.kpOthers,
            this.kpTemplates});
            this.knMain.TabIndex = 0;
            // 
            // kpGeneral
            // 
            this.kpGeneral.Controls.Add(this.tlpCommon);
            this.kpGeneral.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpGeneral.Name = "kpGeneral";
            this.kpGeneral.Text = "Основная";
            // 
            // kpReport
            // 
            this.kpReport.Controls.Add(this.kbReportX);
            this.kpReport.Controls.Add(this.kbReportZ);
            this.kpReport.Controls.Add(this.kbOpenDrawer);
            this.kpReport.Controls.Add(this.kgbMoneyInOut);
            this.kpReport.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpReport.Name = "kpReport";
            this.kpReport.Text = "Управление";
            // 
            // kpPrintGroups
            // 
            this.kpPrintGroups.Controls.Add(this.tlpPrintGroups);
            this.kpPrintGroups.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpPrintGroups.Name = "kpPrintGroups";
            this.kpPrintGroups.Text = "Группы товаров";
            // 
            // kpOthers
            // 
            this.kpOthers.Controls.Add(this.tlpOthers);
            this.kpOthers.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpOthers.Name = "kpOthers";
            this.kpOthers.Text = "Разное";
            // 
            // kpTemplates
            // 
            this.kpTemplates.Controls.Add(this.khgTemplateRight);
            this.kpTemplates.Controls.Add(this.kryptonHeaderGroup1);
            this.kpTemplates.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpTemplates.Name = "kpTemplates";
            this.kpTemplates.Text = "Шаблон";
            // 
            // tlpCommon
            // 
            this.tlpCommon.AutoScroll = true;
            this.tlpCommon.ColumnCount = 3;
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpCommon.Controls.Add(this.kgbType, 0, 0);
            this.tlpCommon.Controls.Add(this.kgbDisplayName, 1, 0);
            this.tlpCommon.Controls.Add(this.pbLogoDevice, 2, 0);
            this.tlpCommon.SetRowSpan(this.pbLogoDevice, 2);
            this.tlpCommon.Controls.Add(this.kgbSerialNumber, 0, 1);
            this.tlpCommon.Controls.Add(this.kgbPriority, 1, 1);
            this.tlpCommon.Controls.Add(this.khgConnection, 0, 2);
            this.tlpCommon.SetColumnSpan(this.khgConnection, 3);
            this.tlpCommon.Controls.Add(this.bshgPosOptions, 0, 3);
            this.tlpCommon.SetColumnSpan(this.bshgPosOptions, 3);
            this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.RowCount = 4;
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.TabIndex = 0;
            // 
            // kgbType
            // 
            this.kgbType.Panel.Controls.Add(this.kcbTypeDevice);
            this.kgbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbType.Name = "kgbType";
            this.kgbType.TabIndex = 0;
            this.kgbType.Values.Heading = "Фискальный регистратор";
            // 
            // kcbTypeDevice
            // 
            this.kcbTypeDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbTypeDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbTypeDevice.Name = "kcbTypeDevice";
            this.kcbTypeDevice.TabIndex = 0;
            this.kcbTypeDevice.SelectionChangeCommitted += new System.EventHandler(this.cbTypeDevice_SelectionChangeCommitted);
            // 
            // kgbDisplayName
            // 
            this.kgbDisplayName.Panel.Controls.Add(this.ktbDisplayName);
            this.kgbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbDisplayName.Name = "kgbDisplayName";
            this.kgbDisplayName.TabIndex = 1;
            this.kgbDisplayName.Values.Heading = "Имя устройства";
            // 
            // ktbDisplayName
            // 
            this.ktbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbDisplayName.Name = "ktbDisplayName";
            this.ktbDisplayName.TabIndex = 0;
            // 
            // pbLogoDevice
            // 
            this.pbLogoDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogoDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLogoDevice.Name = "pbLogoDevice";
            this.pbLogoDevice.TabStop = false;
            // 
            // kgbSerialNumber
            // 
            this.kgbSerialNumber.Panel.Controls.Add(this.ktbSerialNumber);
            this.kgbSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbSerialNumber.Name = "kgbSerialNumber";
            this.kgbSerialNumber.TabIndex = 10;
            this.kgbSerialNumber.Values.Heading = "Серийный номер ФР или ФН";
            // 
            // ktbSerialNumber
            // 
            this.ktbSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbSerialNumber.Name = "ktbSerialNumber";
            this.ktbSerialNumber.TabIndex = 0;
            // 
            // kgbPriority
            // 
            this.kgbPriority.Panel.Controls.Add(this.knudPriority);
            this.kgbPriority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPriority.Name = "kgbPriority";
            this.kgbPriority.TabIndex = 11;
            this.kgbPriority.Values.Heading = "Приоритет";
            // 
            // knudPriority
            // 
            this.knudPriority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knudPriority.Name = "knudPriority";
            this.knudPriority.TabIndex = 0;
            // 
            // khgConnection
            // 
            this.khgConnection.ButtonSpecs.Add(this.bshgConnection);
            this.khgConnection.ButtonSpecs.Add(this.bshgTest);
            this.khgConnection.ButtonSpecs.Add(this.bshgDownloadDriver);
            this.khgConnection.ButtonSpecs.Add(this.bshgIsUnloadDriver);
            this.khgConnection.ButtonSpecs.Add(this.bshgHelp);
            this.khgConnection.Panel.Controls.Add(this.tlpOptions);
            this.khgConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgConnection.Name = "khgConnection";
            this.khgConnection.TabIndex = 20;
            this.khgConnection.ValuesPrimary.Heading = "Подключение";
            this.khgConnection.ValuesSecondary.Heading = "";
            // 
            // bshgConnection
            // 
            this.bshgConnection.Text = "Настроить";
            this.bshgConnection.Click += new System.EventHandler(this.btnOpenProperty_Click);
            // 
            // bshgTest
            // 
            this.bshgTest.Text = "Тест";
            this.bshgTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // bshgDownloadDriver
            // 
            this.bshgDownloadDriver.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgDownloadDriver.Text = "";
            this.bshgDownloadDriver.Click += new System.EventHandler(this.bshgDownloadDriver_Click);
            // 
            // bshgIsUnloadDriver
            // 
            this.bshgIsUnloadDriver.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.bshgIsUnloadDriver.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgIsUnloadDriver.Text = "Выгружать драйвер";
            this.bshgIsUnloadDriver.Visible = false;
            // 
            // bshgHelp
            // 
            this.bshgHelp.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgHelp.Text = "?";
            this.bshgHelp.Click += new System.EventHandler(this.bshgHelp_Click);
            // 
            // tlpOptions
            // 
            this.tlpOptions.ColumnCount = 4;
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOptions.Controls.Add(this.lblPrintType, 0, 0);
            this.tlpOptions.Controls.Add(this.cbPrintType, 1, 0);
            this.tlpOptions.Controls.Add(this.lblTaxSystem, 2, 0);
            this.tlpOptions.Controls.Add(this.cbTaxSystem, 3, 0);
            this.tlpOptions.Controls.Add(this.lblCodePage, 0, 1);
            this.tlpOptions.Controls.Add(this.cbCodePage, 1, 1);
            this.tlpOptions.Controls.Add(this.lblPrinterName, 2, 1);
            this.tlpOptions.Controls.Add(this.cbPrinterName, 3, 1);
            this.tlpOptions.Controls.Add(this.lblOrganization, 0, 2);
            this.tlpOptions.Controls.Add(this.ktbOrganization, 1, 2);
            this.tlpOptions.SetColumnSpan(this.ktbOrganization, 3);
            this.tlpOptions.Controls.Add(this.lblAskPrint, 0, 3);
            this.tlpOptions.Controls.Add(this.cbAskPrint, 1, 3);
            this.tlpOptions.Controls.Add(this.chbIsPrintReports, 2, 3);
            this.tlpOptions.SetColumnSpan(this.chbIsPrintReports, 2);
            this.tlpOptions.Controls.Add(this.chbNotFiscalPrint, 0, 4);
            this.tlpOptions.SetColumnSpan(this.chbNotFiscalPrint, 2);
            this.tlpOptions.Controls.Add(this.chbElectronicReceipt, 2, 4);
            this.tlpOptions.SetColumnSpan(this.chbElectronicReceipt, 2);
            this.tlpOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOptions.Name = "tlpOptions";
            this.tlpOptions.RowCount = 6;
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOptions.TabIndex = 0;
            // 
            // lblPrintType
            // 
            this.lblPrintType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrintType.Name = "lblPrintType";
            this.lblPrintType.TabIndex = 0;
            this.lblPrintType.Text = "Тип чека";
            this.lblPrintType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPrintType
            // 
            this.cbPrintType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPrintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintType.Name = "cbPrintType";
            this.cbPrintType.TabIndex = 1;
            // 
            // lblTaxSystem
            // 
            this.lblTaxSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxSystem.Name = "lblTaxSystem";
            this.lblTaxSystem.TabIndex = 0;
            this.lblTaxSystem.Text = "СНО";
            this.lblTaxSystem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbTaxSystem
            // 
            this.cbTaxSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTaxSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTaxSystem.Name = "cbTaxSystem";
            this.cbTaxSystem.TabIndex = 1;
            // 
            // lblCodePage
            // 
            this.lblCodePage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCodePage.Name = "lblCodePage";
            this.lblCodePage.TabIndex = 2;
            this.lblCodePage.Text = "Кодовая страница";
            this.lblCodePage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCodePage.Visible = false;
            // 
            // cbCodePage
            // 
            this.cbCodePage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCodePage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodePage.Name = "cbCodePage";
            this.cbCodePage.TabIndex = 3;
            this.cbCodePage.Visible = false;
            // 
            // lblPrinterName
            // 
            this.lblPrinterName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrinterName.Name = "lblPrinterName";
            this.lblPrinterName.TabIndex = 2;
            this.lblPrinterName.Text = "Принтер";
            this.lblPrinterName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPrinterName
            // 
            this.cbPrinterName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPrinterName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinterName.Name = "cbPrinterName";
            this.cbPrinterName.TabIndex = 3;
            this.cbPrinterName.SelectionChangeCommitted += new System.EventHandler(this.cbPrinterName_SelectionChangeCommitted);
            // 
            // lblOrganization
            // 
            this.lblOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrganization.Name = "lblOrganization";
            this.lblOrganization.Text = "Организация";
            this.lblOrganization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ktbOrganization
            // 
            this.ktbOrganization.ButtonSpecs.Add(this.bsaSelectOrganization);
            this.ktbOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbOrganization.Name = "ktbOrganization";
            this.ktbOrganization.ReadOnly = true;
            this.ktbOrganization.TabIndex = 5;
            // 
            // bsaSelectOrganization
            // 
            this.bsaSelectOrganization.Text = "...";
            this.bsaSelectOrganization.Click += new System.EventHandler(this.bsaSelectOrganization_Click);
            // 
            // lblAskPrint
            // 
            this.lblAskPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAskPrint.Name = "lblAskPrint";
            this.lblAskPrint.TabIndex = 6;
            this.lblAskPrint.Text = "Запрос на печать чека";
            this.lblAskPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbAskPrint
            // 
            this.cbAskPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAskPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAskPrint.Name = "cbAskPrint";
            this.cbAskPrint.TabIndex = 7;
            // 
            // chbIsPrintReports
            // 
            this.chbIsPrintReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbIsPrintReports.Name = "chbIsPrintReports";
            this.chbIsPrintReports.TabIndex = 8;
            this.chbIsPrintReports.Text = "Печатать отчёты";
            // 
            // chbNotFiscalPrint
            // 
            this.chbNotFiscalPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbNotFiscalPrint.Name = "chbNotFiscalPrint";
            this.chbNotFiscalPrint.TabIndex = 9;
            this.chbNotFiscalPrint.Text = "Только для нефискальной печати";
            this.chbNotFiscalPrint.CheckedChanged += new System.EventHandler(this.chbNotFiscalPrint_CheckedChanged);
            // 
            // chbElectronicReceipt
            // 
            this.chbElectronicReceipt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbElectronicReceipt.Name = "chbElectronicReceipt";
            this.chbElectronicReceipt.TabIndex = 10;
            this.chbElectronicReceipt.Text = "Только электронный чек";
            // 
            // bshgPosOptions
            // 
            this.bshgPosOptions.Panel.Controls.Add(this.tlpAdv);
            this.bshgPosOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bshgPosOptions.HeaderVisibleSecondary = false;
            this.bshgPosOptions.Name = "bshgPosOptions";
            this.bshgPosOptions.TabIndex = 30;
            this.bshgPosOptions.ValuesPrimary.Heading = "Банковский терминал";
            // 
            // tlpAdv
            // 
            this.tlpAdv.ColumnCount = 4;
            this.tlpAdv.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpAdv.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAdv.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpAdv.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAdv.Controls.Add(this.lblDepartmentPOS, 0, 0);
            this.tlpAdv.Controls.Add(this.nudDepartmentPOS, 1, 0);
            this.tlpAdv.Controls.Add(this.lblTerminalID, 2, 0);
            this.tlpAdv.Controls.Add(this.tbPosTerminalID, 3, 0);
            this.tlpAdv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAdv.Name = "tlpAdv";
            this.tlpAdv.RowCount = 2;
            this.tlpAdv.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAdv.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAdv.TabIndex = 0;
            // 
            // lblDepartmentPOS
            // 
            this.lblDepartmentPOS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDepartmentPOS.Name = "lblDepartmentPOS";
            this.lblDepartmentPOS.TabIndex = 0;
            this.lblDepartmentPOS.Text = "Отдел POS";
            this.lblDepartmentPOS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudDepartmentPOS
            // 
            this.nudDepartmentPOS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudDepartmentPOS.Name = "nudDepartmentPOS";
            this.nudDepartmentPOS.TabIndex = 1;
            // 
            // lblTerminalID
            // 
            this.lblTerminalID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTerminalID.Name = "lblTerminalID";
            this.lblTerminalID.TabIndex = 0;
            this.lblTerminalID.Text = "ID POS-терминала";
            this.lblTerminalID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPosTerminalID
            // 
            this.tbPosTerminalID.ButtonSpecs.Add(this.bsaHelpSerialNumberPos);
            this.tbPosTerminalID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPosTerminalID.Name = "tbPosTerminalID";
            this.tbPosTerminalID.TabIndex = 1;
            // 
            // bsaHelpSerialNumberPos
            // 
            this.bsaHelpSerialNumberPos.Text = "?";
            this.bsaHelpSerialNumberPos.Click += new System.EventHandler(this.bsaHelpSerialNumberPos_Click);
            // 
            // kbReportX
            // 
            this.kbReportX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbReportX.Location = new System.Drawing.Point(12, 12);
            this.kbReportX.Name = "kbReportX";
            this.kbReportX.Size = new System.Drawing.Size(160, 44);
            this.kbReportX.TabIndex = 0;
            this.kbReportX.Values.Text = "X-отчёт";
            this.kbReportX.Click += new System.EventHandler(this.btnXReport_Click);
            // 
            // kbReportZ
            // 
            this.kbReportZ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbReportZ.Location = new System.Drawing.Point(182, 12);
            this.kbReportZ.Name = "kbReportZ";
            this.kbReportZ.Size = new System.Drawing.Size(160, 44);
            this.kbReportZ.TabIndex = 1;
            this.kbReportZ.Values.Text = "Z-отчёт";
            this.kbReportZ.Click += new System.EventHandler(this.btnReportZ_Click);
            // 
            // kbOpenDrawer
            // 
            this.kbOpenDrawer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbOpenDrawer.Location = new System.Drawing.Point(352, 12);
            this.kbOpenDrawer.Name = "kbOpenDrawer";
            this.kbOpenDrawer.Size = new System.Drawing.Size(160, 44);
            this.kbOpenDrawer.TabIndex = 2;
            this.kbOpenDrawer.Values.Text = "Открыть ДЯ";
            this.kbOpenDrawer.Click += new System.EventHandler(this.btnOpenDriwer_Click);
            // 
            // kgbMoneyInOut
            // 
            this.kgbMoneyInOut.Panel.Controls.Add(this.ktbSumMoneyInOut);
            this.kgbMoneyInOut.Location = new System.Drawing.Point(12, 70);
            this.kgbMoneyInOut.Name = "kgbMoneyInOut";
            this.kgbMoneyInOut.Size = new System.Drawing.Size(500, 52);
            this.kgbMoneyInOut.TabIndex = 3;
            this.kgbMoneyInOut.Values.Heading = "Внесение / выплата";
            // 
            // ktbSumMoneyInOut
            // 
            this.ktbSumMoneyInOut.ButtonSpecs.Add(this.bsaMoneyIn);
            this.ktbSumMoneyInOut.ButtonSpecs.Add(this.bsaMoneyOut);
            this.ktbSumMoneyInOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbSumMoneyInOut.Name = "ktbSumMoneyInOut";
            this.ktbSumMoneyInOut.TabIndex = 0;
            this.ktbSumMoneyInOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSumMoneyInOut_KeyPress);
            // 
            // bsaMoneyIn
            // 
            this.bsaMoneyIn.Text = "Внесение";
            this.bsaMoneyIn.Click += new System.EventHandler(this.btnMoneyIn_Click);
            // 
            // bsaMoneyOut
            // 
            this.bsaMoneyOut.Text = "Выплата";
            this.bsaMoneyOut.Click += new System.EventHandler(this.btnMoneyOut_Click);
            // 
            // tlpPrintGroups
            // 
            this.tlpPrintGroups.ColumnCount = 1;
            this.tlpPrintGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrintGroups.Controls.Add(this.chbAllPrintGroups, 0, 0);
            this.tlpPrintGroups.Controls.Add(this.tvGoodsGroups, 0, 1);
            this.tlpPrintGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPrintGroups.Name = "tlpPrintGroups";
            this.tlpPrintGroups.RowCount = 2;
            this.tlpPrintGroups.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpPrintGroups.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrintGroups.TabIndex = 0;
            // 
            // chbAllPrintGroups
            // 
            this.chbAllPrintGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbAllPrintGroups.Name = "chbAllPrintGroups";
            this.chbAllPrintGroups.TabIndex = 0;
            this.chbAllPrintGroups.Text = "Все группы товаров передаются на печать";
            this.chbAllPrintGroups.CheckedChanged += new System.EventHandler(this.chbAllPrintGroups_CheckedChanged);
            // 
            // tvGoodsGroups
            // 
            this.tvGoodsGroups.CheckBoxes = true;
            this.tvGoodsGroups.ContextMenuStrip = this.cmsMain;
            this.tvGoodsGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGoodsGroups.Name = "tvGoodsGroups";
            this.tvGoodsGroups.TabIndex = 1;
            this.tvGoodsGroups.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvGoodsGroups_AfterCheck);
            // 
            // tlpOthers
            // 
            this.tlpOthers.AutoScroll = true;
            this.tlpOthers.ColumnCount = 1;
            this.tlpOthers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOthers.Controls.Add(this.pnlRepSettingsInfo, 0, 0);
            this.tlpOthers.Controls.Add(this.pnlRepSettings, 0, 1);
            this.tlpOthers.Controls.Add(this.pLinkedDevice, 0, 2);
            this.tlpOthers.Controls.Add(this.pUserInfo, 0, 3);
            this.tlpOthers.Controls.Add(this.pPayType, 0, 4);
            this.tlpOthers.Controls.Add(this.pVersionFFD, 0, 5);
            this.tlpOthers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOthers.Name = "tlpOthers";
            this.tlpOthers.RowCount = 7;
            this.tlpOthers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOthers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpOthers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpOthers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpOthers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpOthers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpOthers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOthers.TabIndex = 0;
            // 
            // pnlRepSettingsInfo
            // 
            this.pnlRepSettingsInfo.Controls.Add(this.lblWidthPaperInfo);
            this.pnlRepSettingsInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRepSettingsInfo.Name = "pnlRepSettingsInfo";
            this.pnlRepSettingsInfo.TabIndex = 0;
            // 
            // lblWidthPaperInfo
            // 
            this.lblWidthPaperInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWidthPaperInfo.Name = "lblWidthPaperInfo";
            this.lblWidthPaperInfo.Text = "Настройки печати отчётов на чековой ленте";
            this.lblWidthPaperInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlRepSettings
            // 
            this.pnlRepSettings.Controls.Add(this.lblWidthPaper);
            this.pnlRepSettings.Controls.Add(this.cbWidthPaper);
            this.pnlRepSettings.Controls.Add(this.lblLeftMargin);
            this.pnlRepSettings.Controls.Add(this.nudLeftMargin);
            this.pnlRepSettings.Controls.Add(this.lblRightMargin);
            this.pnlRepSettings.Controls.Add(this.nudRightMargin);
            this.pnlRepSettings.Controls.Add(this.chbIsCut);
            this.pnlRepSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRepSettings.Name = "pnlRepSettings";
            this.pnlRepSettings.TabIndex = 1;
            // 
            // lblWidthPaper
            // 
            this.lblWidthPaper.AutoSize = true;
            this.lblWidthPaper.Location = new System.Drawing.Point(3, 8);
            this.lblWidthPaper.Name = "lblWidthPaper";
            this.lblWidthPaper.Text = "Ширина ленты";
            // 
            // cbWidthPaper
            // 
            this.cbWidthPaper.Location = new System.Drawing.Point(130, 5);
            this.cbWidthPaper.Name = "cbWidthPaper";
            this.cbWidthPaper.Size = new System.Drawing.Size(80, 23);
            this.cbWidthPaper.TabIndex = 0;
            // 
            // lblLeftMargin
            // 
            this.lblLeftMargin.AutoSize = true;
            this.lblLeftMargin.Location = new System.Drawing.Point(230, 8);
            this.lblLeftMargin.Name = "lblLeftMargin";
            this.lblLeftMargin.Text = "Отступ слева";
            // 
            // nudLeftMargin
            // 
            this.nudLeftMargin.Location = new System.Drawing.Point(340, 5);
            this.nudLeftMargin.Name = "nudLeftMargin";
            this.nudLeftMargin.Size = new System.Drawing.Size(60, 23);
            this.nudLeftMargin.TabIndex = 1;
            // 
            // lblRightMargin
            // 
            this.lblRightMargin.AutoSize = true;
            this.lblRightMargin.Location = new System.Drawing.Point(420, 8);
            this.lblRightMargin.Name = "lblRightMargin";
            this.lblRightMargin.Text = "Отступ справа";
            // 
            // nudRightMargin
            // 
            this.nudRightMargin.Location = new System.Drawing.Point(530, 5);
            this.nudRightMargin.Name = "nudRightMargin";
            this.nudRightMargin.Size = new System.Drawing.Size(60, 23);
            this.nudRightMargin.TabIndex = 2;
            // 
            // chbIsCut
            // 
            this.chbIsCut.AutoSize = true;
            this.chbIsCut.Location = new System.Drawing.Point(6, 38);
            this.chbIsCut.Name = "chbIsCut";
            this.chbIsCut.TabIndex = 3;
            this.chbIsCut.Text = "Отрезать ленту";
            // 
            // pLinkedDevice
            // 
            this.pLinkedDevice.Controls.Add(this.lblLinkedDevice);
            this.pLinkedDevice.Controls.Add(this.cbLinkedDevice);
            this.pLinkedDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pLinkedDevice.Name = "pLinkedDevice";
            this.pLinkedDevice.TabIndex = 2;
            this.pLinkedDevice.Visible = false;
            // 
            // lblLinkedDevice
            // 
            this.lblLinkedDevice.AutoSize = true;
            this.lblLinkedDevice.Location = new System.Drawing.Point(3, 9);
            this.lblLinkedDevice.Name = "lblLinkedDevice";
            this.lblLinkedDevice.Text = "Связать с устройством";
            // 
            // cbLinkedDevice
            // 
            this.cbLinkedDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLinkedDevice.Location = new System.Drawing.Point(200, 6);
            this.cbLinkedDevice.Name = "cbLinkedDevice";
            this.cbLinkedDevice.Size = new System.Drawing.Size(300, 23);
            this.cbLinkedDevice.TabIndex = 0;
            // 
            // pUserInfo
            // 
            this.pUserInfo.Controls.Add(this.lblInfoOptions);
            this.pUserInfo.Controls.Add(this.lblUserName);
            this.pUserInfo.Controls.Add(this.tbUserName);
            this.pUserInfo.Controls.Add(this.lblUserUniqueCode);
            this.pUserInfo.Controls.Add(this.tbUniqueCode);
            this.pUserInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pUserInfo.Name = "pUserInfo";
            this.pUserInfo.TabIndex = 3;
            // 
            // lblInfoOptions
            // 
            this.lblInfoOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfoOptions.Name = "lblInfoOptions";
            this.lblInfoOptions.Size = new System.Drawing.Size(600, 36);
            this.lblInfoOptions.Text = "";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(3, 45);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "ФИО кассира";
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(200, 42);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(300, 23);
            this.tbUserName.TabIndex = 0;
            // 
            // lblUserUniqueCode
            // 
            this.lblUserUniqueCode.AutoSize = true;
            this.lblUserUniqueCode.Location = new System.Drawing.Point(3, 73);
            this.lblUserUniqueCode.Name = "lblUserUniqueCode";
            this.lblUserUniqueCode.Text = "ИНН кассира";
            // 
            // tbUniqueCode
            // 
            this.tbUniqueCode.Location = new System.Drawing.Point(200, 70);
            this.tbUniqueCode.Name = "tbUniqueCode";
            this.tbUniqueCode.Size = new System.Drawing.Size(300, 23);
            this.tbUniqueCode.TabIndex = 1;
            this.tbUniqueCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbUniqueCode_KeyPress);
            // 
            // pPayType
            // 
            this.pPayType.Controls.Add(this.lblPayType);
            this.pPayType.Controls.Add(this.cbPayType);
            this.pPayType.Controls.Add(this.lblInfoPayType);
            this.pPayType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPayType.Name = "pPayType";
            this.pPayType.TabIndex = 4;
            // 
            // lblPayType
            // 
            this.lblPayType.AutoSize = true;
            this.lblPayType.Location = new System.Drawing.Point(3, 9);
            this.lblPayType.Name = "lblPayType";
            this.lblPayType.Text = "Тип оплаты";
            // 
            // cbPayType
            // 
            this.cbPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPayType.Location = new System.Drawing.Point(200, 6);
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Size = new System.Drawing.Size(300, 23);
            this.cbPayType.TabIndex = 0;
            // 
            // lblInfoPayType
            // 
            this.lblInfoPayType.Location = new System.Drawing.Point(3, 38);
            this.lblInfoPayType.Name = "lblInfoPayType";
            this.lblInfoPayType.Size = new System.Drawing.Size(600, 28);
            this.lblInfoPayType.Text = "Тип оплаты, который передаётся в устройство";
            // 
            // pVersionFFD
            // 
            this.pVersionFFD.Controls.Add(this.lblVersionFFD);
            this.pVersionFFD.Controls.Add(this.cbVersionFFD);
            this.pVersionFFD.Controls.Add(this.lblHelpVersionFFD);
            this.pVersionFFD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pVersionFFD.Name = "pVersionFFD";
            this.pVersionFFD.TabIndex = 5;
            // 
            // lblVersionFFD
            // 
            this.lblVersionFFD.AutoSize = true;
            this.lblVersionFFD.Location = new System.Drawing.Point(3, 9);
            this.lblVersionFFD.Name = "lblVersionFFD";
            this.lblVersionFFD.Text = "Версия ФФД";
            // 
            // cbVersionFFD
            // 
            this.cbVersionFFD.Location = new System.Drawing.Point(200, 6);
            this.cbVersionFFD.Name = "cbVersionFFD";
            this.cbVersionFFD.Size = new System.Drawing.Size(120, 23);
            this.cbVersionFFD.TabIndex = 0;
            // 
            // lblHelpVersionFFD
            // 
            this.lblHelpVersionFFD.Location = new System.Drawing.Point(3, 38);
            this.lblHelpVersionFFD.Name = "lblHelpVersionFFD";
            this.lblHelpVersionFFD.Size = new System.Drawing.Size(600, 28);
            this.lblHelpVersionFFD.Text = "";
            // 
            // khgTemplateRight
            // 
            this.khgTemplateRight.ButtonSpecs.Add(this.bshgNewTemplate);
            this.khgTemplateRight.ButtonSpecs.Add(this.bshgTestTemplate);
            this.khgTemplateRight.ButtonSpecs.Add(this.bshgOpenFolder);
            this.khgTemplateRight.Panel.Controls.Add(this.dgvTemplates);
            this.khgTemplateRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgTemplateRight.HeaderVisibleSecondary = false;
            this.khgTemplateRight.Name = "khgTemplateRight";
            this.khgTemplateRight.TabIndex = 0;
            this.khgTemplateRight.ValuesPrimary.Heading = "Шаблоны";
            // 
            // bshgNewTemplate
            // 
            this.bshgNewTemplate.Text = "Создать";
            this.bshgNewTemplate.Click += new System.EventHandler(this.btnNewTemplate_Click);
            // 
            // bshgTestTemplate
            // 
            this.bshgTestTemplate.Text = "Тест";
            this.bshgTestTemplate.Click += new System.EventHandler(this.bshgTestTemplate_Click);
            // 
            // bshgOpenFolder
            // 
            this.bshgOpenFolder.Text = "Папка";
            this.bshgOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // dgvTemplates
            // 
            this.dgvTemplates.AllowUserToAddRows = false;
            this.dgvTemplates.AllowUserToDeleteRows = false;
            this.dgvTemplates.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvTemplates.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTemplates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTemplates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colApply,
            this.colEdit});
            this.dgvTemplates.ContextMenuStrip = this.cmsRemove;
            this.dgvTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTemplates.Name = "dgvTemplates";
            this.dgvTemplates.ReadOnly = true;
            this.dgvTemplates.RowHeadersVisible = false;
            this.dgvTemplates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTemplates.TabIndex = 0;
            this.dgvTemplates.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTemplates_CellClick);
            this.dgvTemplates.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTemplates_CellContentClick);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "Шаблон";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colApply
            // 
            this.colApply.HeaderText = "";
            this.colApply.Name = "colApply";
            this.colApply.Text = "Назначить";
            this.colApply.UseColumnTextForButtonValue = true;
            this.colApply.Width = 90;
            // 
            // colEdit
            // 
            this.colEdit.HeaderText = "";
            this.colEdit.Name = "colEdit";
            this.colEdit.Text = "...";
            this.colEdit.UseColumnTextForButtonValue = true;
            this.colEdit.Width = 40;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.dgvTemplateStatus);
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(320, 400);
            this.kryptonHeaderGroup1.TabIndex = 1;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Типы шаблонов";
            // 
            // dgvTemplateStatus
            // 
            this.dgvTemplateStatus.AllowUserToAddRows = false;
            this.dgvTemplateStatus.AllowUserToDeleteRows = false;
            this.dgvTemplateStatus.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTemplateStatus.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvTemplateStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTemplateStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTemplateStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTemplateType,
            this.colTemplateStatus});
            this.dgvTemplateStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTemplateStatus.Name = "dgvTemplateStatus";
            this.dgvTemplateStatus.ReadOnly = true;
            this.dgvTemplateStatus.RowHeadersVisible = false;
            this.dgvTemplateStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTemplateStatus.TabIndex = 0;
            // 
            // colTemplateType
            // 
            this.colTemplateType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colTemplateType.DataPropertyName = "Name";
            this.colTemplateType.HeaderText = "Тип";
            this.colTemplateType.Name = "colTemplateType";
            this.colTemplateType.ReadOnly = true;
            // 
            // colTemplateStatus
            // 
            this.colTemplateStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTemplateStatus.DataPropertyName = "Note";
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colTemplateStatus.DefaultCellStyle = dataGridViewCellStyle1;
            this.colTemplateStatus.HeaderText = "Назначение";
            this.colTemplateStatus.Name = "colTemplateStatus";
            this.colTemplateStatus.ReadOnly = true;
            // 
            // FDevicesEdit_v3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 640);
            this.Controls.Add(this.knMain);
            this.Controls.Add(this.flpTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(760, 560);
            this.Name = "FDevicesEdit_v3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Фискальный регистратор";
            this.Load += new System.EventHandler(this.FDevicesEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemplateStatus)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemplates)).EndInit();
            this.khgTemplateRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgTemplateRight)).EndInit();
            this.pVersionFFD.ResumeLayout(false);
            this.pPayType.ResumeLayout(false);
            this.pUserInfo.ResumeLayout(false);
            this.pLinkedDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudRightMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftMargin)).EndInit();
            this.pnlRepSettings.ResumeLayout(false);
            this.pnlRepSettingsInfo.ResumeLayout(false);
            this.tlpOthers.ResumeLayout(false);
            this.tlpPrintGroups.ResumeLayout(false);
            this.kgbMoneyInOut.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbMoneyInOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDepartmentPOS)).EndInit();
            this.tlpAdv.ResumeLayout(false);
            this.bshgPosOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bshgPosOptions)).EndInit();
            this.tlpOptions.ResumeLayout(false);
            this.khgConnection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knudPriority)).EndInit();
            this.kgbPriority.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPriority)).EndInit();
            this.kgbSerialNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoDevice)).EndInit();
            this.kgbDisplayName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcbTypeDevice)).EndInit();
            this.kgbType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbType)).EndInit();
            this.tlpCommon.ResumeLayout(false);
            this.kpTemplates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpTemplates)).EndInit();
            this.kpOthers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpOthers)).EndInit();
            this.kpPrintGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpPrintGroups)).EndInit();
            this.kpReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpReport)).EndInit();
            this.kpGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knMain)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.cmsRemove.ResumeLayout(false);
            this.cmsTemplate.ResumeLayout(false);
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
