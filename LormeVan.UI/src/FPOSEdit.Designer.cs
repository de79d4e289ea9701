namespace LormeVan.UI
{
    partial class FPOSEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPOSEdit));
            this.chbControlReport = new System.Windows.Forms.CheckBox();
            this.lblCodeISO = new System.Windows.Forms.Label();
            this.tbCodeISO = new System.Windows.Forms.TextBox();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.khgConnection = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgRegDLL = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgConnection = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgDownloadDriver = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tlpConnect = new System.Windows.Forms.TableLayoutPanel();
            this.pbLogoDevice = new System.Windows.Forms.PictureBox();
            this.lblMerchantId = new System.Windows.Forms.Label();
            this.tbMerchantId = new System.Windows.Forms.TextBox();
            this.tpReport = new System.Windows.Forms.TabPage();
            this.kbControlPrint = new Krypton.Toolkit.KryptonButton();
            this.kbControlPrintX = new Krypton.Toolkit.KryptonButton();
            this.kbReportZ = new Krypton.Toolkit.KryptonButton();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kgbDisplayName = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbDisplayName = new Krypton.Toolkit.KryptonTextBox();
            this.kgbSerialNumber = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbSerialNumber = new Krypton.Toolkit.KryptonTextBox();
            this.kgbType = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbTypeDevice = new Krypton.Toolkit.KryptonComboBox();
            this.lblQrId = new System.Windows.Forms.Label();
            this.tbQrId = new System.Windows.Forms.TextBox();
            this.lblDcEncoding = new System.Windows.Forms.Label();
            this.cbDcEncoding = new System.Windows.Forms.ComboBox();
            this.tcMain.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgConnection.Panel)).BeginInit();
            this.khgConnection.Panel.SuspendLayout();
            this.khgConnection.SuspendLayout();
            this.tlpConnect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoDevice)).BeginInit();
            this.tpReport.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName.Panel)).BeginInit();
            this.kgbDisplayName.Panel.SuspendLayout();
            this.kgbDisplayName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSerialNumber.Panel)).BeginInit();
            this.kgbSerialNumber.Panel.SuspendLayout();
            this.kgbSerialNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbType.Panel)).BeginInit();
            this.kgbType.Panel.SuspendLayout();
            this.kgbType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbTypeDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // chbControlReport
            // 
            this.chbControlReport.BackColor = System.Drawing.Color.Transparent;
            this.chbControlReport.Checked = true;
            this.chbControlReport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tlpMain.SetColumnSpan(this.chbControlReport, 3);
            this.chbControlReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbControlReport.Location = new System.Drawing.Point(3, 309);
            this.chbControlReport.Name = "chbControlReport";
            this.chbControlReport.Size = new System.Drawing.Size(571, 24);
            this.chbControlReport.TabIndex = 54;
            this.chbControlReport.Text = "Запись полного отчёта в лог перед снятием сверки итогов.";
            this.chbControlReport.UseVisualStyleBackColor = false;
            // 
            // lblCodeISO
            // 
            this.lblCodeISO.BackColor = System.Drawing.Color.Transparent;
            this.lblCodeISO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCodeISO.Location = new System.Drawing.Point(137, 3);
            this.lblCodeISO.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblCodeISO.Name = "lblCodeISO";
            this.lblCodeISO.Size = new System.Drawing.Size(128, 17);
            this.lblCodeISO.TabIndex = 49;
            this.lblCodeISO.Text = "Код валюты";
            this.lblCodeISO.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbCodeISO
            // 
            this.tbCodeISO.AutoCompleteCustomSource.AddRange(new string[] {
            "RUB",
            "EUR",
            "USD",
            "CNY"});
            this.tbCodeISO.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbCodeISO.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbCodeISO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCodeISO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCodeISO.Location = new System.Drawing.Point(137, 23);
            this.tbCodeISO.MaxLength = 3;
            this.tbCodeISO.Name = "tbCodeISO";
            this.tbCodeISO.Size = new System.Drawing.Size(128, 23);
            this.tbCodeISO.TabIndex = 50;
            // 
            // tcMain
            // 
            this.tlpMain.SetColumnSpan(this.tcMain, 3);
            this.tcMain.Controls.Add(this.tpGeneral);
            this.tcMain.Controls.Add(this.tpReport);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(3, 103);
            this.tcMain.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(573, 200);
            this.tcMain.TabIndex = 4;
            // 
            // tpGeneral
            // 
            this.tpGeneral.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpGeneral.Controls.Add(this.khgConnection);
            this.tpGeneral.Location = new System.Drawing.Point(4, 24);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Size = new System.Drawing.Size(565, 172);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "Основная";
            // 
            // khgConnection
            // 
            this.khgConnection.ButtonSpecs.Add(this.bshgRegDLL);
            this.khgConnection.ButtonSpecs.Add(this.bshgConnection);
            this.khgConnection.ButtonSpecs.Add(this.bshgDownloadDriver);
            this.khgConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgConnection.Location = new System.Drawing.Point(0, 0);
            this.khgConnection.Margin = new System.Windows.Forms.Padding(0);
            // 
            // khgConnection.Panel
            // 
            this.khgConnection.Panel.Controls.Add(this.tlpConnect);
            this.khgConnection.Size = new System.Drawing.Size(565, 172);
            this.khgConnection.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgConnection.TabIndex = 64;
            this.khgConnection.ValuesPrimary.Heading = "Подключение";
            this.khgConnection.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("khgConnection.ValuesPrimary.Image")));
            this.khgConnection.ValuesSecondary.Heading = "";
            // 
            // bshgRegDLL
            // 
            this.bshgRegDLL.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgRegDLL.Text = "Регистрация DLL";
            this.bshgRegDLL.UniqueName = "c7acb61240744279a7c9824b63c33eb0";
            this.bshgRegDLL.Click += new System.EventHandler(this.btnRegDLL_Click);
            // 
            // bshgConnection
            // 
            this.bshgConnection.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgConnection.Text = "Настроить";
            this.bshgConnection.UniqueName = "7c126e4a8ef249fdbcf8dd8c3fc99fe4";
            this.bshgConnection.Click += new System.EventHandler(this.bshgConnection_Click);
            // 
            // bshgDownloadDriver
            // 
            this.bshgDownloadDriver.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgDownloadDriver.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgDownloadDriver.Text = "Скачать драйвер";
            this.bshgDownloadDriver.UniqueName = "c38ef7434b604f8ba069f3c28d6b3fee";
            this.bshgDownloadDriver.Click += new System.EventHandler(this.bshgDownloadDriver_Click);
            // 
            // tlpConnect
            // 
            this.tlpConnect.BackColor = System.Drawing.Color.Transparent;
            this.tlpConnect.ColumnCount = 4;
            this.tlpConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpConnect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpConnect.Controls.Add(this.pbLogoDevice, 0, 0);
            this.tlpConnect.Controls.Add(this.lblCodeISO, 1, 0);
            this.tlpConnect.Controls.Add(this.tbCodeISO, 1, 1);
            this.tlpConnect.Controls.Add(this.lblMerchantId, 2, 0);
            this.tlpConnect.Controls.Add(this.tbMerchantId, 2, 1);
            this.tlpConnect.Controls.Add(this.lblQrId, 3, 0);
            this.tlpConnect.Controls.Add(this.tbQrId, 3, 1);
            this.tlpConnect.Controls.Add(this.lblDcEncoding, 2, 0);
            this.tlpConnect.Controls.Add(this.cbDcEncoding, 2, 1);
            this.tlpConnect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpConnect.Location = new System.Drawing.Point(0, 0);
            this.tlpConnect.Name = "tlpConnect";
            this.tlpConnect.RowCount = 3;
            this.tlpConnect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConnect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConnect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConnect.Size = new System.Drawing.Size(563, 106);
            this.tlpConnect.TabIndex = 41;
            // 
            // pbLogoDevice
            // 
            this.pbLogoDevice.BackColor = System.Drawing.Color.White;
            this.pbLogoDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogoDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLogoDevice.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbLogoDevice.ErrorImage")));
            this.pbLogoDevice.Location = new System.Drawing.Point(0, 0);
            this.pbLogoDevice.Margin = new System.Windows.Forms.Padding(0);
            this.pbLogoDevice.Name = "pbLogoDevice";
            this.tlpConnect.SetRowSpan(this.pbLogoDevice, 3);
            this.pbLogoDevice.Size = new System.Drawing.Size(134, 106);
            this.pbLogoDevice.TabIndex = 40;
            this.pbLogoDevice.TabStop = false;
            // 
            // lblMerchantId
            // 
            this.lblMerchantId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMerchantId.Location = new System.Drawing.Point(271, 0);
            this.lblMerchantId.Name = "lblMerchantId";
            this.lblMerchantId.Size = new System.Drawing.Size(141, 20);
            this.lblMerchantId.TabIndex = 51;
            this.lblMerchantId.Text = "Merchant Id";
            this.lblMerchantId.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbMerchantId
            // 
            this.tbMerchantId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbMerchantId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMerchantId.Location = new System.Drawing.Point(271, 23);
            this.tbMerchantId.Name = "tbMerchantId";
            this.tbMerchantId.Size = new System.Drawing.Size(141, 23);
            this.tbMerchantId.TabIndex = 52;
            // 
            // lblDcEncoding
            // 
            this.lblDcEncoding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDcEncoding.Location = new System.Drawing.Point(271, 0);
            this.lblDcEncoding.Name = "lblDcEncoding";
            this.lblDcEncoding.Size = new System.Drawing.Size(141, 20);
            this.lblDcEncoding.TabIndex = 53;
            this.lblDcEncoding.Text = "Кодировка ответа";
            this.lblDcEncoding.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblDcEncoding.Visible = false;
            // 
            // cbDcEncoding
            // 
            this.cbDcEncoding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDcEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDcEncoding.Location = new System.Drawing.Point(271, 23);
            this.cbDcEncoding.Name = "cbDcEncoding";
            this.cbDcEncoding.Size = new System.Drawing.Size(141, 23);
            this.cbDcEncoding.TabIndex = 54;
            this.cbDcEncoding.Visible = false;
            // 
            // tpReport
            // 
            this.tpReport.Controls.Add(this.kbControlPrint);
            this.tpReport.Controls.Add(this.kbControlPrintX);
            this.tpReport.Controls.Add(this.kbReportZ);
            this.tpReport.Location = new System.Drawing.Point(4, 24);
            this.tpReport.Name = "tpReport";
            this.tpReport.Padding = new System.Windows.Forms.Padding(3);
            this.tpReport.Size = new System.Drawing.Size(565, 116);
            this.tpReport.TabIndex = 1;
            this.tpReport.Text = "Управление";
            this.tpReport.UseVisualStyleBackColor = true;
            // 
            // kbControlPrint
            // 
            this.kbControlPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbControlPrint.Location = new System.Drawing.Point(449, 6);
            this.kbControlPrint.Name = "kbControlPrint";
            this.kbControlPrint.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbControlPrint.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbControlPrint.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbControlPrint.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbControlPrint.Size = new System.Drawing.Size(110, 64);
            this.kbControlPrint.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(242, 242, 249);
            this.kbControlPrint.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(242, 242, 249);
            this.kbControlPrint.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbControlPrint.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbControlPrint.StateCommon.Border.Rounding = 10F;
            this.kbControlPrint.StateCommon.Content.Image.ImageH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbControlPrint.StateCommon.Content.Image.ImageV = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbControlPrint.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbControlPrint.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbControlPrint.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbControlPrint.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbControlPrint.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbControlPrint.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbControlPrint.StateTracking.Border.Rounding = 20F;
            this.kbControlPrint.TabIndex = 48;
            this.kbControlPrint.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbControlPrint.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbControlPrint.Values.Image")));
            this.kbControlPrint.Values.Text = "Полный отчёт";
            this.kbControlPrint.Click += new System.EventHandler(this.btnControlPrint_Click);
            // 
            // kbControlPrintX
            // 
            this.kbControlPrintX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbControlPrintX.Location = new System.Drawing.Point(334, 6);
            this.kbControlPrintX.Name = "kbControlPrintX";
            this.kbControlPrintX.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbControlPrintX.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbControlPrintX.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbControlPrintX.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbControlPrintX.Size = new System.Drawing.Size(110, 64);
            this.kbControlPrintX.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(242, 242, 249);
            this.kbControlPrintX.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(242, 242, 249);
            this.kbControlPrintX.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbControlPrintX.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbControlPrintX.StateCommon.Border.Rounding = 10F;
            this.kbControlPrintX.StateCommon.Content.Image.ImageH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbControlPrintX.StateCommon.Content.Image.ImageV = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbControlPrintX.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbControlPrintX.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbControlPrintX.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbControlPrintX.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbControlPrintX.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbControlPrintX.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbControlPrintX.StateTracking.Border.Rounding = 20F;
            this.kbControlPrintX.TabIndex = 47;
            this.kbControlPrintX.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbControlPrintX.Values.Image = global::LormeVan.UI.Properties.Resources.ReportX;
            this.kbControlPrintX.Values.Text = "Краткий отчёт";
            this.kbControlPrintX.Click += new System.EventHandler(this.btnControlPrintX_Click_Click);
            // 
            // kbReportZ
            // 
            this.kbReportZ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbReportZ.Location = new System.Drawing.Point(5, 6);
            this.kbReportZ.Name = "kbReportZ";
            this.kbReportZ.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbReportZ.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbReportZ.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbReportZ.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbReportZ.Size = new System.Drawing.Size(110, 64);
            this.kbReportZ.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(242, 242, 249);
            this.kbReportZ.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(242, 242, 249);
            this.kbReportZ.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbReportZ.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbReportZ.StateCommon.Border.Rounding = 10F;
            this.kbReportZ.StateCommon.Content.Image.ImageH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbReportZ.StateCommon.Content.Image.ImageV = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbReportZ.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbReportZ.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbReportZ.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbReportZ.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbReportZ.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbReportZ.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbReportZ.StateTracking.Border.Rounding = 20F;
            this.kbReportZ.TabIndex = 46;
            this.kbReportZ.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbReportZ.Values.Image = global::LormeVan.UI.Properties.Resources.POSTerminal32;
            this.kbReportZ.Values.Text = "Сверка итогов";
            this.kbReportZ.Click += new System.EventHandler(this.btnReportZ_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.kgbDisplayName, 1, 1);
            this.tlpMain.Controls.Add(this.kgbSerialNumber, 2, 1);
            this.tlpMain.Controls.Add(this.chbControlReport, 0, 3);
            this.tlpMain.Controls.Add(this.kgbType, 0, 1);
            this.tlpMain.Controls.Add(this.tcMain, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(3, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMain.Size = new System.Drawing.Size(577, 336);
            this.tlpMain.TabIndex = 12;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.SetColumnSpan(this.flpTop, 3);
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(577, 50);
            this.flpTop.TabIndex = 55;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new System.Drawing.Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.Size = new System.Drawing.Size(173, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            this.kbSave.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.Location = new System.Drawing.Point(182, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(81, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // kgbDisplayName
            // 
            this.kgbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbDisplayName.Location = new System.Drawing.Point(195, 53);
            // 
            // kgbDisplayName.Panel
            // 
            this.kgbDisplayName.Panel.Controls.Add(this.ktbDisplayName);
            this.kgbDisplayName.Size = new System.Drawing.Size(186, 44);
            this.kgbDisplayName.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbDisplayName.TabIndex = 24;
            this.kgbDisplayName.Values.Heading = "Имя устройства";
            // 
            // ktbDisplayName
            // 
            this.ktbDisplayName.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbDisplayName.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbDisplayName.Location = new System.Drawing.Point(0, 0);
            this.ktbDisplayName.Name = "ktbDisplayName";
            this.ktbDisplayName.Size = new System.Drawing.Size(182, 20);
            this.ktbDisplayName.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.ktbDisplayName.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbDisplayName.StateCommon.Content.Padding = new System.Windows.Forms.Padding(2);
            this.ktbDisplayName.TabIndex = 53;
            // 
            // kgbSerialNumber
            // 
            this.kgbSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbSerialNumber.Location = new System.Drawing.Point(387, 53);
            // 
            // kgbSerialNumber.Panel
            // 
            this.kgbSerialNumber.Panel.Controls.Add(this.ktbSerialNumber);
            this.kgbSerialNumber.Size = new System.Drawing.Size(187, 44);
            this.kgbSerialNumber.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbSerialNumber.TabIndex = 24;
            this.kgbSerialNumber.Values.Heading = "Серийный (Terminal Id)";
            // 
            // ktbSerialNumber
            // 
            this.ktbSerialNumber.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbSerialNumber.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbSerialNumber.Location = new System.Drawing.Point(0, 0);
            this.ktbSerialNumber.Name = "ktbSerialNumber";
            this.ktbSerialNumber.Size = new System.Drawing.Size(183, 20);
            this.ktbSerialNumber.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbSerialNumber.StateCommon.Content.Padding = new System.Windows.Forms.Padding(2);
            this.ktbSerialNumber.TabIndex = 54;
            // 
            // kgbType
            // 
            this.kgbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbType.Location = new System.Drawing.Point(3, 53);
            // 
            // kgbType.Panel
            // 
            this.kgbType.Panel.Controls.Add(this.kcbTypeDevice);
            this.kgbType.Size = new System.Drawing.Size(186, 44);
            this.kgbType.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbType.TabIndex = 24;
            this.kgbType.Values.Heading = "Терминал";
            // 
            // kcbTypeDevice
            // 
            this.kcbTypeDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbTypeDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbTypeDevice.DropDownWidth = 188;
            this.kcbTypeDevice.IntegralHeight = false;
            this.kcbTypeDevice.Location = new System.Drawing.Point(0, 0);
            this.kcbTypeDevice.Name = "kcbTypeDevice";
            this.kcbTypeDevice.Size = new System.Drawing.Size(182, 23);
            this.kcbTypeDevice.StateCommon.ComboBox.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcbTypeDevice.StateCommon.ComboBox.Content.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kcbTypeDevice.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbTypeDevice.TabIndex = 49;
            this.kcbTypeDevice.SelectionChangeCommitted += new System.EventHandler(this.cbTypeDevice_SelectionChangeCommitted);
            // 
            // lblQrId
            // 
            this.lblQrId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQrId.Location = new System.Drawing.Point(418, 0);
            this.lblQrId.Name = "lblQrId";
            this.lblQrId.Size = new System.Drawing.Size(142, 20);
            this.lblQrId.TabIndex = 53;
            this.lblQrId.Text = "QR Id";
            this.lblQrId.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbQrId
            // 
            this.tbQrId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbQrId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbQrId.Location = new System.Drawing.Point(418, 23);
            this.tbQrId.Name = "tbQrId";
            this.tbQrId.Size = new System.Drawing.Size(142, 23);
            this.tbQrId.TabIndex = 54;
            // 
            // FPOSEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.ClientSize = new System.Drawing.Size(583, 339);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FPOSEdit";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "POS Терминал";
            this.Load += new System.EventHandler(this.FDevicesEdit_Load);
            this.tcMain.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgConnection.Panel)).EndInit();
            this.khgConnection.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgConnection)).EndInit();
            this.khgConnection.ResumeLayout(false);
            this.tlpConnect.ResumeLayout(false);
            this.tlpConnect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoDevice)).EndInit();
            this.tpReport.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName.Panel)).EndInit();
            this.kgbDisplayName.Panel.ResumeLayout(false);
            this.kgbDisplayName.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName)).EndInit();
            this.kgbDisplayName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbSerialNumber.Panel)).EndInit();
            this.kgbSerialNumber.Panel.ResumeLayout(false);
            this.kgbSerialNumber.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSerialNumber)).EndInit();
            this.kgbSerialNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbType.Panel)).EndInit();
            this.kgbType.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbType)).EndInit();
            this.kgbType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbTypeDevice)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpReport;
        private System.Windows.Forms.TextBox tbCodeISO;
        private System.Windows.Forms.Label lblCodeISO;
        private System.Windows.Forms.CheckBox chbControlReport;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TabPage tpGeneral;
        private Krypton.Toolkit.KryptonHeaderGroup khgConnection;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgRegDLL;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgConnection;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgDownloadDriver;
        private System.Windows.Forms.PictureBox pbLogoDevice;
        private System.Windows.Forms.TableLayoutPanel tlpConnect;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonButton kbControlPrintX;
        private Krypton.Toolkit.KryptonButton kbReportZ;
        private Krypton.Toolkit.KryptonButton kbControlPrint;
        private Krypton.Toolkit.KryptonGroupBox kgbType;
        private Krypton.Toolkit.KryptonComboBox kcbTypeDevice;
        private Krypton.Toolkit.KryptonGroupBox kgbDisplayName;
        private Krypton.Toolkit.KryptonTextBox ktbDisplayName;
        private Krypton.Toolkit.KryptonGroupBox kgbSerialNumber;
        private Krypton.Toolkit.KryptonTextBox ktbSerialNumber;
        private System.Windows.Forms.Label lblMerchantId;
        private System.Windows.Forms.TextBox tbMerchantId;
        private System.Windows.Forms.Label lblQrId;
        private System.Windows.Forms.TextBox tbQrId;
        private System.Windows.Forms.Label lblDcEncoding;
        private System.Windows.Forms.ComboBox cbDcEncoding;
    }
}
