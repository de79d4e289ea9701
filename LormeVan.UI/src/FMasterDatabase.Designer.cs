using LormeVan.UI.Components;

namespace LormeVan.UI {
    /// <summary>
    /// Мастер настройки базы данных
    /// </summary>
    public partial class FMasterDatabase : ThemeForm {

        /// <summary>
        /// Navigator opens on kpStart; SelectedIndex 2 depends on the Pages order.
        /// </summary>
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FMasterDatabase));
            this.tlpMain = new global::System.Windows.Forms.TableLayoutPanel();
            this.kgbLanguage = new global::Krypton.Toolkit.KryptonGroupBox();
            this.kcbLanguage = new global::Krypton.Toolkit.KryptonComboBox();
            this.kgbCountry = new global::Krypton.Toolkit.KryptonGroupBox();
            this.kcbCountry = new global::Krypton.Toolkit.KryptonComboBox();
            this.pBottom = new global::System.Windows.Forms.Panel();
            this.kbSave = new global::Krypton.Toolkit.KryptonButton();
            this.kbBack = new global::Krypton.Toolkit.KryptonButton();
            this.chbOpenMasterDatabase = new global::System.Windows.Forms.CheckBox();
            this.lblProductName = new global::System.Windows.Forms.Label();
            this.kgbConnection = new global::Krypton.Toolkit.KryptonGroupBox();
            this.tlpConnection = new global::System.Windows.Forms.TableLayoutPanel();
            this.kbTestDatabase = new global::Krypton.Toolkit.KryptonButton();
            this.chbAuthWindowUser = new global::System.Windows.Forms.CheckBox();
            this.kgbDatabaseType = new global::Krypton.Toolkit.KryptonGroupBox();
            this.kcbDatabaseType = new global::Krypton.Toolkit.KryptonComboBox();
            this.kgbServer = new global::Krypton.Toolkit.KryptonGroupBox();
            this.ktbServer = new global::Krypton.Toolkit.KryptonTextBox();
            this.kgbUser = new global::Krypton.Toolkit.KryptonGroupBox();
            this.ktbUser = new global::Krypton.Toolkit.KryptonTextBox();
            this.kgbPassword = new global::Krypton.Toolkit.KryptonGroupBox();
            this.ktbPassword = new global::Krypton.Toolkit.KryptonTextBox();
            this.knMain = new global::Krypton.Navigator.KryptonNavigator();
            this.kpSelectDB = new global::Krypton.Navigator.KryptonPage();
            this.kgbSelectDB = new global::Krypton.Toolkit.KryptonGroupBox();
            this.lbDatabases = new global::System.Windows.Forms.ListBox();
            this.kpDownload = new global::Krypton.Navigator.KryptonPage();
            this.tlpDownload = new global::System.Windows.Forms.TableLayoutPanel();
            this.btnHelpBackup = new global::System.Windows.Forms.Button();
            this.btnHelpLocalDB = new global::System.Windows.Forms.Button();
            this.btnDownloadLocalDB = new global::System.Windows.Forms.Button();
            this.btnSQLAndFTP = new global::System.Windows.Forms.Button();
            this.btnDownLoad = new global::System.Windows.Forms.Button();
            this.pnlDownLoad = new global::System.Windows.Forms.Panel();
            this.tlpProgressDownload = new global::System.Windows.Forms.TableLayoutPanel();
            this.labelX3 = new global::System.Windows.Forms.Label();
            this.labelX2 = new global::System.Windows.Forms.Label();
            this.labelX1 = new global::System.Windows.Forms.Label();
            this.progressBarX1 = new global::System.Windows.Forms.ProgressBar();
            this.label1 = new global::System.Windows.Forms.Label();
            this.btnHelpMSSQL = new global::System.Windows.Forms.Button();
            this.kpStart = new global::Krypton.Navigator.KryptonPage();
            this.kbSqlBackup = new global::Krypton.Toolkit.KryptonButton();
            this.kbFirstInstall = new global::Krypton.Toolkit.KryptonButton();
            this.kbCreateDatabase = new global::Krypton.Toolkit.KryptonButton();
            this.kbSelectDatabase = new global::Krypton.Toolkit.KryptonButton();
            this.kpCreateDB = new global::Krypton.Navigator.KryptonPage();
            this.tlpCreateDB = new global::System.Windows.Forms.TableLayoutPanel();
            this.tlpDatabaseName = new global::System.Windows.Forms.TableLayoutPanel();
            this.kbCreateAndSetting = new global::Krypton.Toolkit.KryptonButton();
            this.kbCreate = new global::Krypton.Toolkit.KryptonButton();
            this.kgbDatabaseName = new global::Krypton.Toolkit.KryptonGroupBox();
            this.ktbDatabaseName = new global::Krypton.Toolkit.KryptonTextBox();
            this.kgbFirstSettings = new global::Krypton.Toolkit.KryptonGroupBox();
            this.tlpFirstSettings = new global::System.Windows.Forms.TableLayoutPanel();
            this.lblInfo = new global::System.Windows.Forms.Label();
            this.btnTables = new global::Krypton.Toolkit.KryptonButton();
            this.kgbFrontMode = new global::Krypton.Toolkit.KryptonGroupBox();
            this.kcbInterface = new global::Krypton.Toolkit.KryptonComboBox();
            this.krbUser = new global::Krypton.Toolkit.KryptonButton();
            this.krbPartners = new global::Krypton.Toolkit.KryptonButton();
            this.krbObjects = new global::Krypton.Toolkit.KryptonButton();
            this.krbOrganization = new global::Krypton.Toolkit.KryptonButton();
            this.tlpMain.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbLanguage)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbLanguage.Panel)).BeginInit();
            this.kgbLanguage.Panel.SuspendLayout();
            this.kgbLanguage.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kcbLanguage)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbCountry)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbCountry.Panel)).BeginInit();
            this.kgbCountry.Panel.SuspendLayout();
            this.kgbCountry.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kcbCountry)).BeginInit();
            this.pBottom.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbConnection)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbConnection.Panel)).BeginInit();
            this.kgbConnection.Panel.SuspendLayout();
            this.kgbConnection.SuspendLayout();
            this.tlpConnection.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbDatabaseType)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbDatabaseType.Panel)).BeginInit();
            this.kgbDatabaseType.Panel.SuspendLayout();
            this.kgbDatabaseType.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kcbDatabaseType)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbServer)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbServer.Panel)).BeginInit();
            this.kgbServer.Panel.SuspendLayout();
            this.kgbServer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbUser)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbUser.Panel)).BeginInit();
            this.kgbUser.Panel.SuspendLayout();
            this.kgbUser.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbPassword)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbPassword.Panel)).BeginInit();
            this.kgbPassword.Panel.SuspendLayout();
            this.kgbPassword.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.knMain)).BeginInit();
            this.knMain.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kpSelectDB)).BeginInit();
            this.kpSelectDB.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbSelectDB)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbSelectDB.Panel)).BeginInit();
            this.kgbSelectDB.Panel.SuspendLayout();
            this.kgbSelectDB.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kpDownload)).BeginInit();
            this.kpDownload.SuspendLayout();
            this.tlpDownload.SuspendLayout();
            this.pnlDownLoad.SuspendLayout();
            this.tlpProgressDownload.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kpStart)).BeginInit();
            this.kpStart.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kpCreateDB)).BeginInit();
            this.kpCreateDB.SuspendLayout();
            this.tlpCreateDB.SuspendLayout();
            this.tlpDatabaseName.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbDatabaseName)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbDatabaseName.Panel)).BeginInit();
            this.kgbDatabaseName.Panel.SuspendLayout();
            this.kgbDatabaseName.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbFirstSettings)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbFirstSettings.Panel)).BeginInit();
            this.kgbFirstSettings.Panel.SuspendLayout();
            this.kgbFirstSettings.SuspendLayout();
            this.tlpFirstSettings.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbFrontMode)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbFrontMode.Panel)).BeginInit();
            this.kgbFrontMode.Panel.SuspendLayout();
            this.kgbFrontMode.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kcbInterface)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = global::System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 128F));
            this.tlpMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 128F));
            this.tlpMain.Controls.Add(this.kgbLanguage, 2, 0);
            this.tlpMain.Controls.Add(this.kgbCountry, 1, 0);
            this.tlpMain.Controls.Add(this.pBottom, 0, 4);
            this.tlpMain.Controls.Add(this.chbOpenMasterDatabase, 0, 3);
            this.tlpMain.Controls.Add(this.lblProductName, 0, 0);
            this.tlpMain.Controls.Add(this.kgbConnection, 0, 1);
            this.tlpMain.Controls.Add(this.knMain, 0, 2);
            this.tlpMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new global::System.Drawing.Point(3, 0);
            this.tlpMain.Margin = new global::System.Windows.Forms.Padding(2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 83F));
            this.tlpMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.Size = new global::System.Drawing.Size(717, 463);
            this.tlpMain.TabIndex = 0;
            // 
            // kgbLanguage
            // 
            this.kgbLanguage.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kgbLanguage.Location = new global::System.Drawing.Point(592, 3);
            // 
            // kgbLanguage.Panel
            // 
            this.kgbLanguage.Panel.Controls.Add(this.kcbLanguage);
            this.kgbLanguage.Size = new global::System.Drawing.Size(122, 44);
            this.kgbLanguage.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kgbLanguage.TabIndex = 37;
            this.kgbLanguage.Values.Heading = "Язык";
            // 
            // kcbLanguage
            // 
            this.kcbLanguage.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kcbLanguage.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbLanguage.DropDownWidth = 118;
            this.kcbLanguage.IntegralHeight = false;
            this.kcbLanguage.Location = new global::System.Drawing.Point(0, 0);
            this.kcbLanguage.Name = "kcbLanguage";
            this.kcbLanguage.Size = new global::System.Drawing.Size(118, 20);
            this.kcbLanguage.StateCommon.ComboBox.Border.Draw = global::Krypton.Toolkit.InheritBool.False;
            this.kcbLanguage.StateCommon.ComboBox.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kcbLanguage.StateCommon.ComboBox.Content.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbLanguage.TabIndex = 0;
            this.kcbLanguage.SelectionChangeCommitted += new global::System.EventHandler(this.cbSelectLanguage_SelectionChangeCommitted);
            // 
            // kgbCountry
            // 
            this.kgbCountry.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kgbCountry.Location = new global::System.Drawing.Point(464, 3);
            // 
            // kgbCountry.Panel
            // 
            this.kgbCountry.Panel.Controls.Add(this.kcbCountry);
            this.kgbCountry.Size = new global::System.Drawing.Size(122, 44);
            this.kgbCountry.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kgbCountry.TabIndex = 38;
            this.kgbCountry.Values.Heading = "Страна";
            // 
            // kcbCountry
            // 
            this.kcbCountry.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kcbCountry.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbCountry.DropDownWidth = 121;
            this.kcbCountry.IntegralHeight = false;
            this.kcbCountry.Location = new global::System.Drawing.Point(0, 0);
            this.kcbCountry.Name = "kcbCountry";
            this.kcbCountry.Size = new global::System.Drawing.Size(118, 20);
            this.kcbCountry.StateCommon.ComboBox.Border.Draw = global::Krypton.Toolkit.InheritBool.False;
            this.kcbCountry.StateCommon.ComboBox.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kcbCountry.StateCommon.ComboBox.Content.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbCountry.TabIndex = 25;
            // 
            // pBottom
            // 
            this.pBottom.BackColor = global::System.Drawing.Color.Transparent;
            this.tlpMain.SetColumnSpan(this.pBottom, 3);
            this.pBottom.Controls.Add(this.kbSave);
            this.pBottom.Controls.Add(this.kbBack);
            this.pBottom.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pBottom.Location = new global::System.Drawing.Point(0, 413);
            this.pBottom.Margin = new global::System.Windows.Forms.Padding(0);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new global::System.Drawing.Size(717, 50);
            this.pBottom.TabIndex = 9;
            // 
            // kbSave
            // 
            this.kbSave.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.kbSave.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new global::System.Drawing.Point(586, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = global::System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = global::System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Border.Color1 = global::System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbSave.Size = new global::System.Drawing.Size(128, 44);
            this.kbSave.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = global::System.Drawing.Color.White;
            this.kbSave.StateCommon.Border.Color1 = global::System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.Image.ImageH = global::Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kbSave.StateCommon.Content.ShortText.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateTracking.Back.Color1 = global::System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = global::System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 24;
            this.kbSave.Values.DropDownArrowColor = global::System.Drawing.Color.Empty;
            this.kbSave.Values.Image = ((global::System.Drawing.Image)(resources.GetObject("kbSave.Values.Image")));
            this.kbSave.Values.Text = "Сохранить";
            this.kbSave.Visible = false;
            this.kbSave.Click += new global::System.EventHandler(this.btnOK_Click);
            // 
            // kbBack
            // 
            this.kbBack.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.kbBack.Location = new global::System.Drawing.Point(3, 3);
            this.kbBack.Name = "kbBack";
            this.kbBack.OverrideDefault.Back.Color1 = global::System.Drawing.Color.Transparent;
            this.kbBack.OverrideDefault.Back.Color2 = global::System.Drawing.Color.Transparent;
            this.kbBack.OverrideDefault.Border.Color1 = global::System.Drawing.Color.Gainsboro;
            this.kbBack.OverrideDefault.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbBack.OverrideDefault.Border.Rounding = 20F;
            this.kbBack.Size = new global::System.Drawing.Size(128, 44);
            this.kbBack.StateCommon.Back.Color1 = global::System.Drawing.Color.Transparent;
            this.kbBack.StateCommon.Back.Color2 = global::System.Drawing.Color.Transparent;
            this.kbBack.StateCommon.Border.Color1 = global::System.Drawing.Color.Gainsboro;
            this.kbBack.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbBack.StateCommon.Border.Rounding = 20F;
            this.kbBack.StateCommon.Content.Image.ImageH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbBack.StateCommon.Content.ShortText.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbBack.StateCommon.Content.ShortText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbBack.StateCommon.Content.ShortText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbBack.StateTracking.Back.Color1 = global::System.Drawing.Color.Transparent;
            this.kbBack.StateTracking.Border.Color1 = global::System.Drawing.Color.Firebrick;
            this.kbBack.StateTracking.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbBack.StateTracking.Border.Rounding = 20F;
            this.kbBack.TabIndex = 23;
            this.kbBack.Values.DropDownArrowColor = global::System.Drawing.Color.Empty;
            this.kbBack.Values.Image = ((global::System.Drawing.Image)(resources.GetObject("kbBack.Values.Image")));
            this.kbBack.Values.Text = "Закрыть";
            this.kbBack.Click += new global::System.EventHandler(this.btnBack_Click);
            // 
            // chbOpenMasterDatabase
            // 
            this.chbOpenMasterDatabase.Checked = true;
            this.chbOpenMasterDatabase.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.tlpMain.SetColumnSpan(this.chbOpenMasterDatabase, 3);
            this.chbOpenMasterDatabase.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.chbOpenMasterDatabase.Location = new global::System.Drawing.Point(3, 393);
            this.chbOpenMasterDatabase.Margin = new global::System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chbOpenMasterDatabase.Name = "chbOpenMasterDatabase";
            this.chbOpenMasterDatabase.Size = new global::System.Drawing.Size(714, 20);
            this.chbOpenMasterDatabase.TabIndex = 32;
            this.chbOpenMasterDatabase.Text = "Открывать мастер настройки базы данных при потери связи";
            this.chbOpenMasterDatabase.UseVisualStyleBackColor = true;
            // 
            // lblProductName
            // 
            this.lblProductName.BackColor = global::System.Drawing.Color.Transparent;
            this.lblProductName.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblProductName.Font = new global::System.Drawing.Font("Century Gothic", 14.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblProductName.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblProductName.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProductName.Location = new global::System.Drawing.Point(0, 0);
            this.lblProductName.Margin = new global::System.Windows.Forms.Padding(0);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblProductName.Size = new global::System.Drawing.Size(461, 50);
            this.lblProductName.TabIndex = 26;
            this.lblProductName.Text = "Мастер настройки базы данных";
            this.lblProductName.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kgbConnection
            // 
            this.tlpMain.SetColumnSpan(this.kgbConnection, 3);
            this.kgbConnection.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kgbConnection.Location = new global::System.Drawing.Point(3, 53);
            // 
            // kgbConnection.Panel
            // 
            this.kgbConnection.Panel.Controls.Add(this.tlpConnection);
            this.kgbConnection.Size = new global::System.Drawing.Size(711, 77);
            this.kgbConnection.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kgbConnection.TabIndex = 33;
            this.kgbConnection.Values.Heading = "Настройки соединения";
            // 
            // tlpConnection
            // 
            this.tlpConnection.BackColor = global::System.Drawing.Color.Transparent;
            this.tlpConnection.ColumnCount = 6;
            this.tlpConnection.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpConnection.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpConnection.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpConnection.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpConnection.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpConnection.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 101F));
            this.tlpConnection.Controls.Add(this.kbTestDatabase, 5, 0);
            this.tlpConnection.Controls.Add(this.chbAuthWindowUser, 2, 0);
            this.tlpConnection.Controls.Add(this.kgbDatabaseType, 0, 0);
            this.tlpConnection.Controls.Add(this.kgbServer, 1, 0);
            this.tlpConnection.Controls.Add(this.kgbUser, 3, 0);
            this.tlpConnection.Controls.Add(this.kgbPassword, 4, 0);
            this.tlpConnection.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tlpConnection.Location = new global::System.Drawing.Point(0, 0);
            this.tlpConnection.Margin = new global::System.Windows.Forms.Padding(2);
            this.tlpConnection.Name = "tlpConnection";
            this.tlpConnection.RowCount = 2;
            this.tlpConnection.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpConnection.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConnection.Size = new global::System.Drawing.Size(707, 53);
            this.tlpConnection.TabIndex = 8;
            // 
            // kbTestDatabase
            // 
            this.kbTestDatabase.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.kbTestDatabase.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kbTestDatabase.Location = new global::System.Drawing.Point(606, 3);
            this.kbTestDatabase.Name = "kbTestDatabase";
            this.kbTestDatabase.OverrideDefault.Back.Color1 = global::System.Drawing.Color.White;
            this.kbTestDatabase.OverrideDefault.Back.Color2 = global::System.Drawing.Color.White;
            this.kbTestDatabase.OverrideDefault.Border.Color1 = global::System.Drawing.Color.Gainsboro;
            this.kbTestDatabase.OverrideDefault.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbTestDatabase.Size = new global::System.Drawing.Size(98, 44);
            this.kbTestDatabase.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kbTestDatabase.StateCommon.Back.Color2 = global::System.Drawing.Color.White;
            this.kbTestDatabase.StateCommon.Border.Color1 = global::System.Drawing.Color.Gainsboro;
            this.kbTestDatabase.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbTestDatabase.StateCommon.Border.Rounding = 20F;
            this.kbTestDatabase.StateCommon.Content.ShortText.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbTestDatabase.StateCommon.Content.ShortText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbTestDatabase.StateCommon.Content.ShortText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbTestDatabase.StateTracking.Back.Color1 = global::System.Drawing.Color.Transparent;
            this.kbTestDatabase.StateTracking.Border.Color1 = global::System.Drawing.Color.DarkOrange;
            this.kbTestDatabase.StateTracking.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbTestDatabase.StateTracking.Border.Rounding = 20F;
            this.kbTestDatabase.TabIndex = 22;
            this.kbTestDatabase.Values.DropDownArrowColor = global::System.Drawing.Color.Empty;
            this.kbTestDatabase.Values.Image = ((global::System.Drawing.Image)(resources.GetObject("kbTestDatabase.Values.Image")));
            this.kbTestDatabase.Values.Text = "Тест";
            this.kbTestDatabase.Click += new global::System.EventHandler(this.btnTestDatabase_Click);
            // 
            // chbAuthWindowUser
            // 
            this.chbAuthWindowUser.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.chbAuthWindowUser.Location = new global::System.Drawing.Point(249, 0);
            this.chbAuthWindowUser.Margin = new global::System.Windows.Forms.Padding(0);
            this.chbAuthWindowUser.Name = "chbAuthWindowUser";
            this.chbAuthWindowUser.Padding = new global::System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chbAuthWindowUser.Size = new global::System.Drawing.Size(96, 50);
            this.chbAuthWindowUser.TabIndex = 15;
            this.chbAuthWindowUser.Text = "Аккаунт Windows";
            this.chbAuthWindowUser.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.chbAuthWindowUser.UseVisualStyleBackColor = true;
            this.chbAuthWindowUser.CheckedChanged += new global::System.EventHandler(this.chbAuthWindowUser_CheckedChanged);
            // 
            // kgbDatabaseType
            // 
            this.kgbDatabaseType.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kgbDatabaseType.Location = new global::System.Drawing.Point(3, 3);
            // 
            // kgbDatabaseType.Panel
            // 
            this.kgbDatabaseType.Panel.Controls.Add(this.kcbDatabaseType);
            this.kgbDatabaseType.Size = new global::System.Drawing.Size(114, 44);
            this.kgbDatabaseType.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kgbDatabaseType.TabIndex = 2;
            this.kgbDatabaseType.Values.Heading = "Тип сервера";
            // 
            // kcbDatabaseType
            // 
            this.kcbDatabaseType.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kcbDatabaseType.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbDatabaseType.DropDownWidth = 106;
            this.kcbDatabaseType.IntegralHeight = false;
            this.kcbDatabaseType.Items.AddRange(new object[] {
            "MSSQL",
            "MSSQL (LocalDB)",
            "PostgreSQL"});
            this.kcbDatabaseType.Location = new global::System.Drawing.Point(0, 0);
            this.kcbDatabaseType.Margin = new global::System.Windows.Forms.Padding(3, 1, 3, 3);
            this.kcbDatabaseType.Name = "kcbDatabaseType";
            this.kcbDatabaseType.Size = new global::System.Drawing.Size(110, 20);
            this.kcbDatabaseType.StateCommon.ComboBox.Border.Draw = global::Krypton.Toolkit.InheritBool.False;
            this.kcbDatabaseType.StateCommon.ComboBox.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kcbDatabaseType.StateCommon.ComboBox.Content.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbDatabaseType.TabIndex = 3;
            this.kcbDatabaseType.SelectionChangeCommitted += new global::System.EventHandler(this.kcbDatabaseType_SelectionChangeCommitted);
            // 
            // kgbServer
            // 
            this.kgbServer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kgbServer.Location = new global::System.Drawing.Point(123, 3);
            // 
            // kgbServer.Panel
            // 
            this.kgbServer.Panel.Controls.Add(this.ktbServer);
            this.kgbServer.Size = new global::System.Drawing.Size(123, 44);
            this.kgbServer.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kgbServer.TabIndex = 3;
            this.kgbServer.Values.Heading = "Сервер";
            // 
            // ktbServer
            // 
            this.ktbServer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ktbServer.Location = new global::System.Drawing.Point(0, 0);
            this.ktbServer.Name = "ktbServer";
            this.ktbServer.Size = new global::System.Drawing.Size(119, 21);
            this.ktbServer.StateCommon.Border.Draw = global::Krypton.Toolkit.InheritBool.False;
            this.ktbServer.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.ktbServer.TabIndex = 16;
            this.ktbServer.Text = "localhost";
            // 
            // kgbUser
            // 
            this.kgbUser.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kgbUser.Location = new global::System.Drawing.Point(348, 3);
            // 
            // kgbUser.Panel
            // 
            this.kgbUser.Panel.Controls.Add(this.ktbUser);
            this.kgbUser.Size = new global::System.Drawing.Size(123, 44);
            this.kgbUser.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kgbUser.TabIndex = 16;
            this.kgbUser.Values.Heading = "Пользователь";
            // 
            // ktbUser
            // 
            this.ktbUser.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ktbUser.Location = new global::System.Drawing.Point(0, 0);
            this.ktbUser.Name = "ktbUser";
            this.ktbUser.Size = new global::System.Drawing.Size(119, 21);
            this.ktbUser.StateCommon.Border.Draw = global::Krypton.Toolkit.InheritBool.False;
            this.ktbUser.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.ktbUser.TabIndex = 0;
            this.ktbUser.Text = "sa";
            // 
            // kgbPassword
            // 
            this.kgbPassword.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kgbPassword.Location = new global::System.Drawing.Point(477, 3);
            // 
            // kgbPassword.Panel
            // 
            this.kgbPassword.Panel.Controls.Add(this.ktbPassword);
            this.kgbPassword.Size = new global::System.Drawing.Size(123, 44);
            this.kgbPassword.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kgbPassword.TabIndex = 17;
            this.kgbPassword.Values.Heading = "Пароль";
            // 
            // ktbPassword
            // 
            this.ktbPassword.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ktbPassword.Location = new global::System.Drawing.Point(0, 0);
            this.ktbPassword.Name = "ktbPassword";
            this.ktbPassword.Size = new global::System.Drawing.Size(119, 21);
            this.ktbPassword.StateCommon.Border.Draw = global::Krypton.Toolkit.InheritBool.False;
            this.ktbPassword.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.ktbPassword.TabIndex = 0;
            this.ktbPassword.Text = "<DB_PASSWORD>";
            // 
            // knMain
            // 
            this.tlpMain.SetColumnSpan(this.knMain, 3);
            this.knMain.ControlKryptonFormFeatures = false;
            this.knMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.knMain.Location = new global::System.Drawing.Point(3, 136);
            this.knMain.NavigatorMode = global::Krypton.Navigator.NavigatorMode.HeaderGroup;
            this.knMain.Owner = null;
            this.knMain.PageBackStyle = global::Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.knMain.Pages.AddRange(new global::Krypton.Navigator.KryptonPage[] {
            this.kpSelectDB,
            this.kpDownload,
            this.kpStart,
            this.kpCreateDB});
            this.knMain.SelectedIndex = 2;
            this.knMain.Size = new global::System.Drawing.Size(711, 254);
            this.knMain.StateCommon.HeaderGroup.Back.Color1 = global::System.Drawing.Color.Transparent;
            this.knMain.StateCommon.Page.Color1 = global::System.Drawing.Color.Transparent;
            this.knMain.StateCommon.Page.Color2 = global::System.Drawing.Color.Transparent;
            this.knMain.StateCommon.Panel.Color1 = global::System.Drawing.Color.Transparent;
            this.knMain.StateCommon.Panel.Color2 = global::System.Drawing.Color.Transparent;
            this.knMain.TabIndex = 34;
            // 
            // kpSelectDB
            // 
            this.kpSelectDB.AutoHiddenSlideSize = new global::System.Drawing.Size(200, 200);
            this.kpSelectDB.Controls.Add(this.kgbSelectDB);
            this.kpSelectDB.Flags = 65534;
            this.kpSelectDB.LastVisibleSet = true;
            this.kpSelectDB.MinimumSize = new global::System.Drawing.Size(50, 50);
            this.kpSelectDB.Name = "kpSelectDB";
            this.kpSelectDB.Size = new global::System.Drawing.Size(711, 254);
            this.kpSelectDB.Text = "kryptonPage1";
            this.kpSelectDB.ToolTipTitle = "Page ToolTip";
            this.kpSelectDB.UniqueName = "9b1424094bce4e36a6751ae27c4c892d";
            // 
            // kgbSelectDB
            // 
            this.kgbSelectDB.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kgbSelectDB.Location = new global::System.Drawing.Point(0, 0);
            // 
            // kgbSelectDB.Panel
            // 
            this.kgbSelectDB.Panel.Controls.Add(this.lbDatabases);
            this.kgbSelectDB.Size = new global::System.Drawing.Size(711, 254);
            this.kgbSelectDB.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kgbSelectDB.TabIndex = 3;
            this.kgbSelectDB.Values.Heading = "Выберите базу данных";
            // 
            // lbDatabases
            // 
            this.lbDatabases.BackColor = global::System.Drawing.Color.White;
            this.lbDatabases.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.lbDatabases.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lbDatabases.FormattingEnabled = true;
            this.lbDatabases.ItemHeight = 15;
            this.lbDatabases.Location = new global::System.Drawing.Point(0, 0);
            this.lbDatabases.Name = "lbDatabases";
            this.lbDatabases.Size = new global::System.Drawing.Size(707, 230);
            this.lbDatabases.TabIndex = 2;
            this.lbDatabases.SelectedValueChanged += new global::System.EventHandler(this.lbDatabases_SelectedValueChanged);
            // 
            // kpDownload
            // 
            this.kpDownload.AutoHiddenSlideSize = new global::System.Drawing.Size(200, 200);
            this.kpDownload.Controls.Add(this.tlpDownload);
            this.kpDownload.Flags = 65534;
            this.kpDownload.LastVisibleSet = true;
            this.kpDownload.MinimumSize = new global::System.Drawing.Size(50, 50);
            this.kpDownload.Name = "kpDownload";
            this.kpDownload.Size = new global::System.Drawing.Size(711, 254);
            this.kpDownload.Text = "kryptonPage2";
            this.kpDownload.ToolTipTitle = "Page ToolTip";
            this.kpDownload.UniqueName = "f3fb2ab28a754b4988a5e685cef3674e";
            // 
            // tlpDownload
            // 
            this.tlpDownload.ColumnCount = 3;
            this.tlpDownload.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDownload.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDownload.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpDownload.Controls.Add(this.btnHelpBackup, 2, 2);
            this.tlpDownload.Controls.Add(this.btnHelpLocalDB, 2, 1);
            this.tlpDownload.Controls.Add(this.btnDownloadLocalDB, 0, 1);
            this.tlpDownload.Controls.Add(this.btnSQLAndFTP, 0, 2);
            this.tlpDownload.Controls.Add(this.btnDownLoad, 0, 0);
            this.tlpDownload.Controls.Add(this.pnlDownLoad, 0, 3);
            this.tlpDownload.Controls.Add(this.btnHelpMSSQL, 2, 0);
            this.tlpDownload.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tlpDownload.Location = new global::System.Drawing.Point(0, 0);
            this.tlpDownload.Margin = new global::System.Windows.Forms.Padding(0);
            this.tlpDownload.Name = "tlpDownload";
            this.tlpDownload.RowCount = 5;
            this.tlpDownload.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpDownload.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpDownload.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpDownload.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 118F));
            this.tlpDownload.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDownload.Size = new global::System.Drawing.Size(711, 254);
            this.tlpDownload.TabIndex = 7;
            // 
            // btnHelpBackup
            // 
            this.btnHelpBackup.BackColor = global::System.Drawing.Color.YellowGreen;
            this.btnHelpBackup.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnHelpBackup.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnHelpBackup.FlatAppearance.BorderSize = 0;
            this.btnHelpBackup.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnHelpBackup.Font = new global::System.Drawing.Font("Verdana", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelpBackup.ForeColor = global::System.Drawing.Color.White;
            this.btnHelpBackup.Location = new global::System.Drawing.Point(680, 66);
            this.btnHelpBackup.Margin = new global::System.Windows.Forms.Padding(0, 2, 0, 2);
            this.btnHelpBackup.Name = "btnHelpBackup";
            this.btnHelpBackup.Size = new global::System.Drawing.Size(31, 28);
            this.btnHelpBackup.TabIndex = 17;
            this.btnHelpBackup.Text = "?";
            this.btnHelpBackup.UseVisualStyleBackColor = false;
            this.btnHelpBackup.Visible = false;
            this.btnHelpBackup.Click += new global::System.EventHandler(this.btnHelpBackup_Click);
            // 
            // btnHelpLocalDB
            // 
            this.btnHelpLocalDB.BackColor = global::System.Drawing.Color.SteelBlue;
            this.btnHelpLocalDB.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnHelpLocalDB.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnHelpLocalDB.FlatAppearance.BorderSize = 0;
            this.btnHelpLocalDB.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnHelpLocalDB.Font = new global::System.Drawing.Font("Verdana", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelpLocalDB.ForeColor = global::System.Drawing.Color.White;
            this.btnHelpLocalDB.Location = new global::System.Drawing.Point(680, 34);
            this.btnHelpLocalDB.Margin = new global::System.Windows.Forms.Padding(0, 2, 0, 2);
            this.btnHelpLocalDB.Name = "btnHelpLocalDB";
            this.btnHelpLocalDB.Size = new global::System.Drawing.Size(31, 28);
            this.btnHelpLocalDB.TabIndex = 16;
            this.btnHelpLocalDB.Text = "?";
            this.btnHelpLocalDB.UseVisualStyleBackColor = false;
            this.btnHelpLocalDB.Visible = false;
            this.btnHelpLocalDB.Click += new global::System.EventHandler(this.btnHelpLocalDB_Click);
            // 
            // btnDownloadLocalDB
            // 
            this.btnDownloadLocalDB.BackColor = global::System.Drawing.Color.SteelBlue;
            this.tlpDownload.SetColumnSpan(this.btnDownloadLocalDB, 2);
            this.btnDownloadLocalDB.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnDownloadLocalDB.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnDownloadLocalDB.FlatAppearance.BorderSize = 0;
            this.btnDownloadLocalDB.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnDownloadLocalDB.Font = new global::System.Drawing.Font("Century Gothic", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDownloadLocalDB.ForeColor = global::System.Drawing.Color.White;
            this.btnDownloadLocalDB.Location = new global::System.Drawing.Point(2, 34);
            this.btnDownloadLocalDB.Margin = new global::System.Windows.Forms.Padding(2);
            this.btnDownloadLocalDB.Name = "btnDownloadLocalDB";
            this.btnDownloadLocalDB.Size = new global::System.Drawing.Size(676, 28);
            this.btnDownloadLocalDB.TabIndex = 13;
            this.btnDownloadLocalDB.Text = "Скачать и установить MSSQL LocalDB 2014 (не для работы по сети)";
            this.btnDownloadLocalDB.UseVisualStyleBackColor = false;
            this.btnDownloadLocalDB.Visible = false;
            this.btnDownloadLocalDB.Click += new global::System.EventHandler(this.btnDownloadLocalDB_Click);
            // 
            // btnSQLAndFTP
            // 
            this.btnSQLAndFTP.BackColor = global::System.Drawing.Color.YellowGreen;
            this.tlpDownload.SetColumnSpan(this.btnSQLAndFTP, 2);
            this.btnSQLAndFTP.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnSQLAndFTP.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnSQLAndFTP.FlatAppearance.BorderColor = global::System.Drawing.Color.Silver;
            this.btnSQLAndFTP.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnSQLAndFTP.Font = new global::System.Drawing.Font("Century Gothic", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSQLAndFTP.ForeColor = global::System.Drawing.Color.White;
            this.btnSQLAndFTP.Location = new global::System.Drawing.Point(2, 66);
            this.btnSQLAndFTP.Margin = new global::System.Windows.Forms.Padding(2);
            this.btnSQLAndFTP.Name = "btnSQLAndFTP";
            this.btnSQLAndFTP.Size = new global::System.Drawing.Size(676, 28);
            this.btnSQLAndFTP.TabIndex = 14;
            this.btnSQLAndFTP.Text = "Скачать и установить архиватор баз данных uBackup";
            this.btnSQLAndFTP.UseVisualStyleBackColor = false;
            this.btnSQLAndFTP.Visible = false;
            this.btnSQLAndFTP.Click += new global::System.EventHandler(this.btnSQLAndFTP_Click);
            // 
            // btnDownLoad
            // 
            this.btnDownLoad.BackColor = global::System.Drawing.Color.DarkOrange;
            this.tlpDownload.SetColumnSpan(this.btnDownLoad, 2);
            this.btnDownLoad.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnDownLoad.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnDownLoad.FlatAppearance.BorderSize = 0;
            this.btnDownLoad.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnDownLoad.Font = new global::System.Drawing.Font("Century Gothic", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDownLoad.ForeColor = global::System.Drawing.Color.White;
            this.btnDownLoad.Location = new global::System.Drawing.Point(2, 2);
            this.btnDownLoad.Margin = new global::System.Windows.Forms.Padding(2);
            this.btnDownLoad.Name = "btnDownLoad";
            this.btnDownLoad.Size = new global::System.Drawing.Size(676, 28);
            this.btnDownLoad.TabIndex = 12;
            this.btnDownLoad.Text = "Скачать и установить MSSQL Server 2014 Express";
            this.btnDownLoad.UseVisualStyleBackColor = false;
            this.btnDownLoad.Visible = false;
            this.btnDownLoad.Click += new global::System.EventHandler(this.btnDownLoad_Click);
            // 
            // pnlDownLoad
            // 
            this.tlpDownload.SetColumnSpan(this.pnlDownLoad, 3);
            this.pnlDownLoad.Controls.Add(this.tlpProgressDownload);
            this.pnlDownLoad.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnlDownLoad.Location = new global::System.Drawing.Point(0, 96);
            this.pnlDownLoad.Margin = new global::System.Windows.Forms.Padding(0);
            this.pnlDownLoad.Name = "pnlDownLoad";
            this.pnlDownLoad.Size = new global::System.Drawing.Size(711, 118);
            this.pnlDownLoad.TabIndex = 13;
            this.pnlDownLoad.Visible = false;
            // 
            // tlpProgressDownload
            // 
            this.tlpProgressDownload.ColumnCount = 2;
            this.tlpProgressDownload.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProgressDownload.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpProgressDownload.Controls.Add(this.labelX3, 0, 2);
            this.tlpProgressDownload.Controls.Add(this.labelX2, 0, 1);
            this.tlpProgressDownload.Controls.Add(this.labelX1, 1, 3);
            this.tlpProgressDownload.Controls.Add(this.progressBarX1, 0, 3);
            this.tlpProgressDownload.Controls.Add(this.label1, 0, 0);
            this.tlpProgressDownload.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tlpProgressDownload.Location = new global::System.Drawing.Point(0, 0);
            this.tlpProgressDownload.Margin = new global::System.Windows.Forms.Padding(2);
            this.tlpProgressDownload.Name = "tlpProgressDownload";
            this.tlpProgressDownload.RowCount = 4;
            this.tlpProgressDownload.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpProgressDownload.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpProgressDownload.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpProgressDownload.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProgressDownload.Size = new global::System.Drawing.Size(711, 118);
            this.tlpProgressDownload.TabIndex = 17;
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.labelX3.Font = new global::System.Drawing.Font("Segoe UI Variable Display", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelX3.Location = new global::System.Drawing.Point(2, 48);
            this.labelX3.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new global::System.Drawing.Size(662, 16);
            this.labelX3.TabIndex = 18;
            this.labelX3.Text = "Размер";
            this.labelX3.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.labelX2.Font = new global::System.Drawing.Font("Segoe UI Variable Display", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelX2.Location = new global::System.Drawing.Point(2, 32);
            this.labelX2.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new global::System.Drawing.Size(662, 16);
            this.labelX2.TabIndex = 17;
            this.labelX2.Text = "Скорость";
            this.labelX2.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.labelX1.Font = new global::System.Drawing.Font("Segoe UI Variable Display", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelX1.Location = new global::System.Drawing.Point(666, 64);
            this.labelX1.Margin = new global::System.Windows.Forms.Padding(0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new global::System.Drawing.Size(45, 54);
            this.labelX1.TabIndex = 16;
            this.labelX1.Text = "Прогресс";
            this.labelX1.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBarX1
            // 
            this.progressBarX1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.progressBarX1.Location = new global::System.Drawing.Point(2, 66);
            this.progressBarX1.Margin = new global::System.Windows.Forms.Padding(2);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new global::System.Drawing.Size(662, 50);
            this.progressBarX1.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.tlpProgressDownload.SetColumnSpan(this.label1, 2);
            this.label1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new global::System.Drawing.Font("Century Gothic", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new global::System.Drawing.Point(2, 0);
            this.label1.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(707, 32);
            this.label1.TabIndex = 15;
            this.label1.Text = "После завершения загрузки установка начнется автоматически";
            this.label1.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnHelpMSSQL
            // 
            this.btnHelpMSSQL.BackColor = global::System.Drawing.Color.DarkOrange;
            this.btnHelpMSSQL.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnHelpMSSQL.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnHelpMSSQL.FlatAppearance.BorderSize = 0;
            this.btnHelpMSSQL.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnHelpMSSQL.Font = new global::System.Drawing.Font("Verdana", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelpMSSQL.ForeColor = global::System.Drawing.Color.White;
            this.btnHelpMSSQL.Location = new global::System.Drawing.Point(680, 2);
            this.btnHelpMSSQL.Margin = new global::System.Windows.Forms.Padding(0, 2, 0, 2);
            this.btnHelpMSSQL.Name = "btnHelpMSSQL";
            this.btnHelpMSSQL.Size = new global::System.Drawing.Size(31, 28);
            this.btnHelpMSSQL.TabIndex = 15;
            this.btnHelpMSSQL.Text = "?";
            this.btnHelpMSSQL.UseVisualStyleBackColor = false;
            this.btnHelpMSSQL.Visible = false;
            this.btnHelpMSSQL.Click += new global::System.EventHandler(this.btnHelpMSSQL_Click);
            // 
            // kpStart
            // 
            this.kpStart.AutoHiddenSlideSize = new global::System.Drawing.Size(200, 200);
            this.kpStart.Controls.Add(this.kbSqlBackup);
            this.kpStart.Controls.Add(this.kbFirstInstall);
            this.kpStart.Controls.Add(this.kbCreateDatabase);
            this.kpStart.Controls.Add(this.kbSelectDatabase);
            this.kpStart.Flags = 65534;
            this.kpStart.LastVisibleSet = true;
            this.kpStart.MinimumSize = new global::System.Drawing.Size(50, 50);
            this.kpStart.Name = "kpStart";
            this.kpStart.Size = new global::System.Drawing.Size(711, 254);
            this.kpStart.StateCommon.Page.Color1 = global::System.Drawing.Color.Transparent;
            this.kpStart.StateCommon.Page.Color2 = global::System.Drawing.Color.Transparent;
            this.kpStart.Text = "";
            this.kpStart.ToolTipTitle = "Page ToolTip";
            this.kpStart.UniqueName = "8be973edae374c1285340800a2da395c";
            // 
            // kbSqlBackup
            // 
            this.kbSqlBackup.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.kbSqlBackup.Location = new global::System.Drawing.Point(7, 188);
            this.kbSqlBackup.Name = "kbSqlBackup";
            this.kbSqlBackup.OverrideDefault.Back.Color1 = global::System.Drawing.Color.SlateGray;
            this.kbSqlBackup.OverrideDefault.Back.Color2 = global::System.Drawing.Color.SlateGray;
            this.kbSqlBackup.OverrideDefault.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbSqlBackup.OverrideDefault.Border.Rounding = 6F;
            this.kbSqlBackup.Size = new global::System.Drawing.Size(696, 55);
            this.kbSqlBackup.StateCommon.Back.Color1 = global::System.Drawing.Color.SlateGray;
            this.kbSqlBackup.StateCommon.Back.Color2 = global::System.Drawing.Color.SlateGray;
            this.kbSqlBackup.StateCommon.Border.ColorAngle = 1F;
            this.kbSqlBackup.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbSqlBackup.StateCommon.Border.Rounding = 6F;
            this.kbSqlBackup.StateCommon.Content.Image.ImageH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbSqlBackup.StateCommon.Content.Image.ImageV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbSqlBackup.StateCommon.Content.LongText.Color1 = global::System.Drawing.Color.White;
            this.kbSqlBackup.StateCommon.Content.LongText.Color2 = global::System.Drawing.Color.White;
            this.kbSqlBackup.StateCommon.Content.LongText.Font = new global::System.Drawing.Font("Verdana", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSqlBackup.StateCommon.Content.LongText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbSqlBackup.StateCommon.Content.LongText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kbSqlBackup.StateCommon.Content.ShortText.Color1 = global::System.Drawing.Color.White;
            this.kbSqlBackup.StateCommon.Content.ShortText.Color2 = global::System.Drawing.Color.White;
            this.kbSqlBackup.StateCommon.Content.ShortText.Font = new global::System.Drawing.Font("Century Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSqlBackup.StateCommon.Content.ShortText.MultiLine = global::Krypton.Toolkit.InheritBool.True;
            this.kbSqlBackup.StateCommon.Content.ShortText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbSqlBackup.StateCommon.Content.ShortText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbSqlBackup.TabIndex = 17;
            this.kbSqlBackup.Tag = "1";
            this.kbSqlBackup.Values.DropDownArrowColor = global::System.Drawing.Color.Empty;
            this.kbSqlBackup.Values.ExtraText = "Скачивание и установка утилиты \"uBackup\" для резервного копирования базы данных";
            this.kbSqlBackup.Values.Image = ((global::System.Drawing.Image)(resources.GetObject("kbSqlBackup.Values.Image")));
            this.kbSqlBackup.Values.Text = "Установка uBackup";
            this.kbSqlBackup.Click += new global::System.EventHandler(this.kbSqlBackup_Click);
            // 
            // kbFirstInstall
            // 
            this.kbFirstInstall.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.kbFirstInstall.Location = new global::System.Drawing.Point(7, 5);
            this.kbFirstInstall.Name = "kbFirstInstall";
            this.kbFirstInstall.OverrideDefault.Back.Color1 = global::System.Drawing.Color.SlateBlue;
            this.kbFirstInstall.OverrideDefault.Back.Color2 = global::System.Drawing.Color.SlateBlue;
            this.kbFirstInstall.OverrideDefault.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbFirstInstall.OverrideDefault.Border.Rounding = 6F;
            this.kbFirstInstall.Size = new global::System.Drawing.Size(696, 55);
            this.kbFirstInstall.StateCommon.Back.Color1 = global::System.Drawing.Color.SlateBlue;
            this.kbFirstInstall.StateCommon.Back.Color2 = global::System.Drawing.Color.SlateBlue;
            this.kbFirstInstall.StateCommon.Border.ColorAngle = 1F;
            this.kbFirstInstall.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbFirstInstall.StateCommon.Border.Rounding = 6F;
            this.kbFirstInstall.StateCommon.Content.Image.ImageH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbFirstInstall.StateCommon.Content.Image.ImageV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbFirstInstall.StateCommon.Content.LongText.Color1 = global::System.Drawing.Color.White;
            this.kbFirstInstall.StateCommon.Content.LongText.Color2 = global::System.Drawing.Color.White;
            this.kbFirstInstall.StateCommon.Content.LongText.Font = new global::System.Drawing.Font("Verdana", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbFirstInstall.StateCommon.Content.LongText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbFirstInstall.StateCommon.Content.LongText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kbFirstInstall.StateCommon.Content.ShortText.Color1 = global::System.Drawing.Color.White;
            this.kbFirstInstall.StateCommon.Content.ShortText.Color2 = global::System.Drawing.Color.White;
            this.kbFirstInstall.StateCommon.Content.ShortText.Font = new global::System.Drawing.Font("Century Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbFirstInstall.StateCommon.Content.ShortText.MultiLine = global::Krypton.Toolkit.InheritBool.True;
            this.kbFirstInstall.StateCommon.Content.ShortText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbFirstInstall.StateCommon.Content.ShortText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbFirstInstall.TabIndex = 14;
            this.kbFirstInstall.Tag = "1";
            this.kbFirstInstall.Values.DropDownArrowColor = global::System.Drawing.Color.Empty;
            this.kbFirstInstall.Values.ExtraText = "Скачивание и установка MSSQL Server, настройка подключения к серверу и создание б" +
    "азы данных";
            this.kbFirstInstall.Values.Image = ((global::System.Drawing.Image)(resources.GetObject("kbFirstInstall.Values.Image")));
            this.kbFirstInstall.Values.Text = "Первая установка сервера базы данных";
            this.kbFirstInstall.Click += new global::System.EventHandler(this.kbFirstInstall_Click);
            // 
            // kbCreateDatabase
            // 
            this.kbCreateDatabase.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.kbCreateDatabase.Location = new global::System.Drawing.Point(7, 127);
            this.kbCreateDatabase.Name = "kbCreateDatabase";
            this.kbCreateDatabase.OverrideDefault.Back.Color1 = global::System.Drawing.Color.ForestGreen;
            this.kbCreateDatabase.OverrideDefault.Back.Color2 = global::System.Drawing.Color.ForestGreen;
            this.kbCreateDatabase.OverrideDefault.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbCreateDatabase.OverrideDefault.Border.Rounding = 6F;
            this.kbCreateDatabase.Size = new global::System.Drawing.Size(696, 55);
            this.kbCreateDatabase.StateCommon.Back.Color1 = global::System.Drawing.Color.ForestGreen;
            this.kbCreateDatabase.StateCommon.Back.Color2 = global::System.Drawing.Color.ForestGreen;
            this.kbCreateDatabase.StateCommon.Border.ColorAngle = 1F;
            this.kbCreateDatabase.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbCreateDatabase.StateCommon.Border.Rounding = 6F;
            this.kbCreateDatabase.StateCommon.Content.Image.ImageH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbCreateDatabase.StateCommon.Content.Image.ImageV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbCreateDatabase.StateCommon.Content.LongText.Color1 = global::System.Drawing.Color.White;
            this.kbCreateDatabase.StateCommon.Content.LongText.Color2 = global::System.Drawing.Color.White;
            this.kbCreateDatabase.StateCommon.Content.LongText.Font = new global::System.Drawing.Font("Verdana", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbCreateDatabase.StateCommon.Content.LongText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbCreateDatabase.StateCommon.Content.LongText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kbCreateDatabase.StateCommon.Content.ShortText.Color1 = global::System.Drawing.Color.White;
            this.kbCreateDatabase.StateCommon.Content.ShortText.Color2 = global::System.Drawing.Color.White;
            this.kbCreateDatabase.StateCommon.Content.ShortText.Font = new global::System.Drawing.Font("Century Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbCreateDatabase.StateCommon.Content.ShortText.MultiLine = global::Krypton.Toolkit.InheritBool.True;
            this.kbCreateDatabase.StateCommon.Content.ShortText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbCreateDatabase.StateCommon.Content.ShortText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbCreateDatabase.TabIndex = 16;
            this.kbCreateDatabase.Tag = "1";
            this.kbCreateDatabase.Values.DropDownArrowColor = global::System.Drawing.Color.Empty;
            this.kbCreateDatabase.Values.ExtraText = "Создание новой базы данных и первичная настройка";
            this.kbCreateDatabase.Values.Image = ((global::System.Drawing.Image)(resources.GetObject("kbCreateDatabase.Values.Image")));
            this.kbCreateDatabase.Values.Text = "Создание новой базы данных";
            this.kbCreateDatabase.Click += new global::System.EventHandler(this.kbCreateDatabase_Click);
            // 
            // kbSelectDatabase
            // 
            this.kbSelectDatabase.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.kbSelectDatabase.Location = new global::System.Drawing.Point(7, 66);
            this.kbSelectDatabase.Name = "kbSelectDatabase";
            this.kbSelectDatabase.OverrideDefault.Back.Color1 = global::System.Drawing.Color.YellowGreen;
            this.kbSelectDatabase.OverrideDefault.Back.Color2 = global::System.Drawing.Color.YellowGreen;
            this.kbSelectDatabase.OverrideDefault.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbSelectDatabase.OverrideDefault.Border.Rounding = 6F;
            this.kbSelectDatabase.Size = new global::System.Drawing.Size(696, 55);
            this.kbSelectDatabase.StateCommon.Back.Color1 = global::System.Drawing.Color.YellowGreen;
            this.kbSelectDatabase.StateCommon.Back.Color2 = global::System.Drawing.Color.YellowGreen;
            this.kbSelectDatabase.StateCommon.Border.ColorAngle = 1F;
            this.kbSelectDatabase.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbSelectDatabase.StateCommon.Border.Rounding = 6F;
            this.kbSelectDatabase.StateCommon.Content.Image.ImageH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbSelectDatabase.StateCommon.Content.Image.ImageV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbSelectDatabase.StateCommon.Content.LongText.Color1 = global::System.Drawing.Color.White;
            this.kbSelectDatabase.StateCommon.Content.LongText.Color2 = global::System.Drawing.Color.White;
            this.kbSelectDatabase.StateCommon.Content.LongText.Font = new global::System.Drawing.Font("Verdana", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSelectDatabase.StateCommon.Content.LongText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbSelectDatabase.StateCommon.Content.LongText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kbSelectDatabase.StateCommon.Content.ShortText.Color1 = global::System.Drawing.Color.White;
            this.kbSelectDatabase.StateCommon.Content.ShortText.Color2 = global::System.Drawing.Color.White;
            this.kbSelectDatabase.StateCommon.Content.ShortText.Font = new global::System.Drawing.Font("Century Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSelectDatabase.StateCommon.Content.ShortText.MultiLine = global::Krypton.Toolkit.InheritBool.True;
            this.kbSelectDatabase.StateCommon.Content.ShortText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbSelectDatabase.StateCommon.Content.ShortText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kbSelectDatabase.TabIndex = 15;
            this.kbSelectDatabase.Tag = "1";
            this.kbSelectDatabase.Values.DropDownArrowColor = global::System.Drawing.Color.Empty;
            this.kbSelectDatabase.Values.ExtraText = "Настройка подключения к существующему MSSQL Server и базе данных";
            this.kbSelectDatabase.Values.Image = ((global::System.Drawing.Image)(resources.GetObject("kbSelectDatabase.Values.Image")));
            this.kbSelectDatabase.Values.Text = "Подключение к существующей базе данных";
            this.kbSelectDatabase.Click += new global::System.EventHandler(this.kbSelectDatabase_Click);
            // 
            // kpCreateDB
            // 
            this.kpCreateDB.AutoHiddenSlideSize = new global::System.Drawing.Size(200, 200);
            this.kpCreateDB.Controls.Add(this.tlpCreateDB);
            this.kpCreateDB.Flags = 65534;
            this.kpCreateDB.LastVisibleSet = true;
            this.kpCreateDB.MinimumSize = new global::System.Drawing.Size(50, 50);
            this.kpCreateDB.Name = "kpCreateDB";
            this.kpCreateDB.Size = new global::System.Drawing.Size(711, 254);
            this.kpCreateDB.Text = "kryptonPage1";
            this.kpCreateDB.ToolTipTitle = "Page ToolTip";
            this.kpCreateDB.UniqueName = "e5eecff702a84b85a383b3b1b0fdd23f";
            // 
            // tlpCreateDB
            // 
            this.tlpCreateDB.BackColor = global::System.Drawing.Color.Transparent;
            this.tlpCreateDB.ColumnCount = 1;
            this.tlpCreateDB.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCreateDB.Controls.Add(this.tlpDatabaseName, 0, 0);
            this.tlpCreateDB.Controls.Add(this.kgbFirstSettings, 0, 1);
            this.tlpCreateDB.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tlpCreateDB.Location = new global::System.Drawing.Point(0, 0);
            this.tlpCreateDB.Margin = new global::System.Windows.Forms.Padding(2);
            this.tlpCreateDB.Name = "tlpCreateDB";
            this.tlpCreateDB.RowCount = 2;
            this.tlpCreateDB.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpCreateDB.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCreateDB.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCreateDB.Size = new global::System.Drawing.Size(711, 254);
            this.tlpCreateDB.TabIndex = 0;
            // 
            // tlpDatabaseName
            // 
            this.tlpDatabaseName.ColumnCount = 3;
            this.tlpDatabaseName.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 252F));
            this.tlpDatabaseName.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDatabaseName.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDatabaseName.Controls.Add(this.kbCreateAndSetting, 2, 0);
            this.tlpDatabaseName.Controls.Add(this.kbCreate, 1, 0);
            this.tlpDatabaseName.Controls.Add(this.kgbDatabaseName, 0, 0);
            this.tlpDatabaseName.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tlpDatabaseName.Location = new global::System.Drawing.Point(0, 0);
            this.tlpDatabaseName.Margin = new global::System.Windows.Forms.Padding(0);
            this.tlpDatabaseName.Name = "tlpDatabaseName";
            this.tlpDatabaseName.RowCount = 1;
            this.tlpDatabaseName.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDatabaseName.Size = new global::System.Drawing.Size(711, 56);
            this.tlpDatabaseName.TabIndex = 1;
            // 
            // kbCreateAndSetting
            // 
            this.kbCreateAndSetting.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.kbCreateAndSetting.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kbCreateAndSetting.Location = new global::System.Drawing.Point(484, 9);
            this.kbCreateAndSetting.Margin = new global::System.Windows.Forms.Padding(3, 9, 3, 3);
            this.kbCreateAndSetting.Name = "kbCreateAndSetting";
            this.kbCreateAndSetting.OverrideDefault.Back.Color1 = global::System.Drawing.Color.White;
            this.kbCreateAndSetting.OverrideDefault.Back.Color2 = global::System.Drawing.Color.White;
            this.kbCreateAndSetting.OverrideDefault.Border.Color1 = global::System.Drawing.Color.Gainsboro;
            this.kbCreateAndSetting.OverrideDefault.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbCreateAndSetting.Size = new global::System.Drawing.Size(224, 44);
            this.kbCreateAndSetting.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kbCreateAndSetting.StateCommon.Back.Color2 = global::System.Drawing.Color.White;
            this.kbCreateAndSetting.StateCommon.Border.Color1 = global::System.Drawing.Color.Gainsboro;
            this.kbCreateAndSetting.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbCreateAndSetting.StateCommon.Border.Rounding = 20F;
            this.kbCreateAndSetting.StateCommon.Content.ShortText.Font = new global::System.Drawing.Font("Segoe UI Variable Display", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbCreateAndSetting.StateCommon.Content.ShortText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbCreateAndSetting.StateCommon.Content.ShortText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbCreateAndSetting.StateTracking.Back.Color1 = global::System.Drawing.Color.Transparent;
            this.kbCreateAndSetting.StateTracking.Border.Color1 = global::System.Drawing.Color.DarkOrange;
            this.kbCreateAndSetting.StateTracking.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbCreateAndSetting.StateTracking.Border.Rounding = 20F;
            this.kbCreateAndSetting.TabIndex = 24;
            this.kbCreateAndSetting.Values.DropDownArrowColor = global::System.Drawing.Color.Empty;
            this.kbCreateAndSetting.Values.Image = ((global::System.Drawing.Image)(resources.GetObject("kbCreateAndSetting.Values.Image")));
            this.kbCreateAndSetting.Values.Text = "Создать и настроить";
            this.kbCreateAndSetting.Click += new global::System.EventHandler(this.btnCreateDBAndStepMaster_Click);
            // 
            // kbCreate
            // 
            this.kbCreate.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.kbCreate.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kbCreate.Location = new global::System.Drawing.Point(255, 9);
            this.kbCreate.Margin = new global::System.Windows.Forms.Padding(3, 9, 3, 3);
            this.kbCreate.Name = "kbCreate";
            this.kbCreate.OverrideDefault.Back.Color1 = global::System.Drawing.Color.White;
            this.kbCreate.OverrideDefault.Back.Color2 = global::System.Drawing.Color.White;
            this.kbCreate.OverrideDefault.Border.Color1 = global::System.Drawing.Color.Gainsboro;
            this.kbCreate.OverrideDefault.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbCreate.Size = new global::System.Drawing.Size(223, 44);
            this.kbCreate.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kbCreate.StateCommon.Back.Color2 = global::System.Drawing.Color.White;
            this.kbCreate.StateCommon.Border.Color1 = global::System.Drawing.Color.Gainsboro;
            this.kbCreate.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbCreate.StateCommon.Border.Rounding = 20F;
            this.kbCreate.StateCommon.Content.ShortText.Font = new global::System.Drawing.Font("Segoe UI Variable Display", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbCreate.StateCommon.Content.ShortText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbCreate.StateCommon.Content.ShortText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbCreate.StateTracking.Back.Color1 = global::System.Drawing.Color.Transparent;
            this.kbCreate.StateTracking.Border.Color1 = global::System.Drawing.Color.DarkOrange;
            this.kbCreate.StateTracking.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kbCreate.StateTracking.Border.Rounding = 20F;
            this.kbCreate.TabIndex = 23;
            this.kbCreate.Values.DropDownArrowColor = global::System.Drawing.Color.Empty;
            this.kbCreate.Values.Image = ((global::System.Drawing.Image)(resources.GetObject("kbCreate.Values.Image")));
            this.kbCreate.Values.Text = "Создать";
            this.kbCreate.Click += new global::System.EventHandler(this.btnCreate_Click);
            // 
            // kgbDatabaseName
            // 
            this.kgbDatabaseName.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kgbDatabaseName.Location = new global::System.Drawing.Point(3, 3);
            // 
            // kgbDatabaseName.Panel
            // 
            this.kgbDatabaseName.Panel.Controls.Add(this.ktbDatabaseName);
            this.kgbDatabaseName.Size = new global::System.Drawing.Size(246, 50);
            this.kgbDatabaseName.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kgbDatabaseName.TabIndex = 18;
            this.kgbDatabaseName.Values.Heading = "Имя базы данных";
            // 
            // ktbDatabaseName
            // 
            this.ktbDatabaseName.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ktbDatabaseName.Location = new global::System.Drawing.Point(0, 0);
            this.ktbDatabaseName.Name = "ktbDatabaseName";
            this.ktbDatabaseName.Size = new global::System.Drawing.Size(242, 21);
            this.ktbDatabaseName.StateCommon.Border.Draw = global::Krypton.Toolkit.InheritBool.False;
            this.ktbDatabaseName.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.ktbDatabaseName.TabIndex = 0;
            // 
            // kgbFirstSettings
            // 
            this.kgbFirstSettings.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kgbFirstSettings.Location = new global::System.Drawing.Point(3, 59);
            // 
            // kgbFirstSettings.Panel
            // 
            this.kgbFirstSettings.Panel.Controls.Add(this.tlpFirstSettings);
            this.kgbFirstSettings.Panel.Padding = new global::System.Windows.Forms.Padding(3, 0, 3, 0);
            this.kgbFirstSettings.Size = new global::System.Drawing.Size(705, 192);
            this.kgbFirstSettings.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kgbFirstSettings.TabIndex = 2;
            this.kgbFirstSettings.Values.Heading = "Первичная настройка";
            this.kgbFirstSettings.Visible = false;
            // 
            // tlpFirstSettings
            // 
            this.tlpFirstSettings.ColumnCount = 4;
            this.tlpFirstSettings.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFirstSettings.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFirstSettings.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFirstSettings.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFirstSettings.Controls.Add(this.lblInfo, 0, 2);
            this.tlpFirstSettings.Controls.Add(this.btnTables, 1, 1);
            this.tlpFirstSettings.Controls.Add(this.kgbFrontMode, 0, 1);
            this.tlpFirstSettings.Controls.Add(this.krbUser, 3, 0);
            this.tlpFirstSettings.Controls.Add(this.krbPartners, 2, 0);
            this.tlpFirstSettings.Controls.Add(this.krbObjects, 1, 0);
            this.tlpFirstSettings.Controls.Add(this.krbOrganization, 0, 0);
            this.tlpFirstSettings.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tlpFirstSettings.Location = new global::System.Drawing.Point(3, 0);
            this.tlpFirstSettings.Margin = new global::System.Windows.Forms.Padding(0);
            this.tlpFirstSettings.Name = "tlpFirstSettings";
            this.tlpFirstSettings.RowCount = 3;
            this.tlpFirstSettings.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpFirstSettings.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpFirstSettings.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFirstSettings.Size = new global::System.Drawing.Size(695, 168);
            this.tlpFirstSettings.TabIndex = 26;
            // 
            // lblInfo
            // 
            this.tlpFirstSettings.SetColumnSpan(this.lblInfo, 4);
            this.lblInfo.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Font = new global::System.Drawing.Font("Century Gothic", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblInfo.Location = new global::System.Drawing.Point(2, 128);
            this.lblInfo.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new global::System.Drawing.Size(691, 40);
            this.lblInfo.TabIndex = 15;
            this.lblInfo.Text = "Первоначальную настройку можно сделать и позднее из интерфейса программы";
            this.lblInfo.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.lblInfo.Visible = false;
            // 
            // btnTables
            // 
            this.btnTables.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnTables.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnTables.Location = new global::System.Drawing.Point(173, 64);
            this.btnTables.Margin = new global::System.Windows.Forms.Padding(0, 0, 2, 1);
            this.btnTables.Name = "btnTables";
            this.btnTables.OverrideDefault.Back.Color1 = global::System.Drawing.Color.DarkGray;
            this.btnTables.OverrideDefault.Back.Color2 = global::System.Drawing.Color.DarkGray;
            this.btnTables.Size = new global::System.Drawing.Size(171, 63);
            this.btnTables.StateCommon.Back.Color1 = global::System.Drawing.Color.SlateGray;
            this.btnTables.StateCommon.Back.Color2 = global::System.Drawing.Color.LightSlateGray;
            this.btnTables.StateCommon.Border.ColorAngle = 1F;
            this.btnTables.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.btnTables.StateCommon.Border.Rounding = 4F;
            this.btnTables.StateCommon.Content.Image.ImageH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnTables.StateCommon.Content.Image.ImageV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnTables.StateCommon.Content.LongText.Color1 = global::System.Drawing.Color.White;
            this.btnTables.StateCommon.Content.LongText.Color2 = global::System.Drawing.Color.White;
            this.btnTables.StateCommon.Content.LongText.Font = new global::System.Drawing.Font("Verdana", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTables.StateCommon.Content.LongText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnTables.StateCommon.Content.LongText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnTables.StateCommon.Content.ShortText.Color1 = global::System.Drawing.Color.White;
            this.btnTables.StateCommon.Content.ShortText.Color2 = global::System.Drawing.Color.White;
            this.btnTables.StateCommon.Content.ShortText.Font = new global::System.Drawing.Font("Century Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTables.StateCommon.Content.ShortText.MultiLine = global::Krypton.Toolkit.InheritBool.True;
            this.btnTables.StateCommon.Content.ShortText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnTables.StateCommon.Content.ShortText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnTables.TabIndex = 17;
            this.btnTables.Tag = "4";
            this.btnTables.Values.DropDownArrowColor = global::System.Drawing.Color.Empty;
            this.btnTables.Values.ExtraText = "Добавление столов";
            this.btnTables.Values.Image = global::LormeVan.UI.Properties.Resources.Table32;
            this.btnTables.Values.Text = "Столы";
            this.btnTables.Visible = false;
            this.btnTables.Click += new global::System.EventHandler(this.btnTables_Click);
            // 
            // kgbFrontMode
            // 
            this.kgbFrontMode.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.kgbFrontMode.Location = new global::System.Drawing.Point(3, 67);
            // 
            // kgbFrontMode.Panel
            // 
            this.kgbFrontMode.Panel.Controls.Add(this.kcbInterface);
            this.kgbFrontMode.Size = new global::System.Drawing.Size(167, 58);
            this.kgbFrontMode.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
            this.kgbFrontMode.TabIndex = 27;
            this.kgbFrontMode.Values.Heading = "Режим фронта";
            // 
            // kcbInterface
            // 
            this.kcbInterface.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbInterface.DropDownWidth = 163;
            this.kcbInterface.IntegralHeight = false;
            this.kcbInterface.Location = new global::System.Drawing.Point(0, 4);
            this.kcbInterface.Name = "kcbInterface";
            this.kcbInterface.Size = new global::System.Drawing.Size(163, 20);
            this.kcbInterface.StateCommon.ComboBox.Border.Draw = global::Krypton.Toolkit.InheritBool.False;
            this.kcbInterface.StateCommon.ComboBox.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.kcbInterface.StateCommon.ComboBox.Content.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbInterface.TabIndex = 25;
            this.kcbInterface.SelectionChangeCommitted += new global::System.EventHandler(this.cbInterface_SelectionChangeCommitted);
            // 
            // krbUser
            // 
            this.krbUser.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.krbUser.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.krbUser.Location = new global::System.Drawing.Point(519, 0);
            this.krbUser.Margin = new global::System.Windows.Forms.Padding(0, 0, 2, 1);
            this.krbUser.Name = "krbUser";
            this.krbUser.OverrideDefault.Back.Color1 = global::System.Drawing.Color.DarkGray;
            this.krbUser.OverrideDefault.Back.Color2 = global::System.Drawing.Color.DarkGray;
            this.krbUser.Size = new global::System.Drawing.Size(174, 63);
            this.krbUser.StateCommon.Back.Color1 = global::System.Drawing.Color.SlateGray;
            this.krbUser.StateCommon.Back.Color2 = global::System.Drawing.Color.LightSlateGray;
            this.krbUser.StateCommon.Border.ColorAngle = 1F;
            this.krbUser.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.krbUser.StateCommon.Border.Rounding = 4F;
            this.krbUser.StateCommon.Content.Image.ImageH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbUser.StateCommon.Content.Image.ImageV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbUser.StateCommon.Content.LongText.Color1 = global::System.Drawing.Color.White;
            this.krbUser.StateCommon.Content.LongText.Color2 = global::System.Drawing.Color.White;
            this.krbUser.StateCommon.Content.LongText.Font = new global::System.Drawing.Font("Century Gothic", 7.8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.krbUser.StateCommon.Content.LongText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbUser.StateCommon.Content.LongText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.krbUser.StateCommon.Content.ShortText.Color1 = global::System.Drawing.Color.White;
            this.krbUser.StateCommon.Content.ShortText.Color2 = global::System.Drawing.Color.White;
            this.krbUser.StateCommon.Content.ShortText.Font = new global::System.Drawing.Font("Century Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.krbUser.StateCommon.Content.ShortText.MultiLine = global::Krypton.Toolkit.InheritBool.True;
            this.krbUser.StateCommon.Content.ShortText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbUser.StateCommon.Content.ShortText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbUser.TabIndex = 16;
            this.krbUser.Tag = "4";
            this.krbUser.Values.DropDownArrowColor = global::System.Drawing.Color.Empty;
            this.krbUser.Values.ExtraText = "Изменение пользователя";
            this.krbUser.Values.Image = ((global::System.Drawing.Image)(resources.GetObject("krbUser.Values.Image")));
            this.krbUser.Values.Text = "Пользователь";
            this.krbUser.Click += new global::System.EventHandler(this.krb_Click);
            // 
            // krbPartners
            // 
            this.krbPartners.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.krbPartners.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.krbPartners.Location = new global::System.Drawing.Point(346, 0);
            this.krbPartners.Margin = new global::System.Windows.Forms.Padding(0, 0, 2, 1);
            this.krbPartners.Name = "krbPartners";
            this.krbPartners.OverrideDefault.Back.Color1 = global::System.Drawing.Color.DarkGray;
            this.krbPartners.OverrideDefault.Back.Color2 = global::System.Drawing.Color.DarkGray;
            this.krbPartners.Size = new global::System.Drawing.Size(171, 63);
            this.krbPartners.StateCommon.Back.Color1 = global::System.Drawing.Color.SlateGray;
            this.krbPartners.StateCommon.Back.Color2 = global::System.Drawing.Color.LightSlateGray;
            this.krbPartners.StateCommon.Border.ColorAngle = 1F;
            this.krbPartners.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.krbPartners.StateCommon.Border.Rounding = 4F;
            this.krbPartners.StateCommon.Content.Image.ImageH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbPartners.StateCommon.Content.Image.ImageV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbPartners.StateCommon.Content.LongText.Color1 = global::System.Drawing.Color.White;
            this.krbPartners.StateCommon.Content.LongText.Color2 = global::System.Drawing.Color.White;
            this.krbPartners.StateCommon.Content.LongText.Font = new global::System.Drawing.Font("Century Gothic", 7.8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.krbPartners.StateCommon.Content.LongText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbPartners.StateCommon.Content.LongText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.krbPartners.StateCommon.Content.ShortText.Color1 = global::System.Drawing.Color.White;
            this.krbPartners.StateCommon.Content.ShortText.Color2 = global::System.Drawing.Color.White;
            this.krbPartners.StateCommon.Content.ShortText.Font = new global::System.Drawing.Font("Century Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.krbPartners.StateCommon.Content.ShortText.MultiLine = global::Krypton.Toolkit.InheritBool.True;
            this.krbPartners.StateCommon.Content.ShortText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbPartners.StateCommon.Content.ShortText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbPartners.TabIndex = 15;
            this.krbPartners.Tag = "3";
            this.krbPartners.Values.DropDownArrowColor = global::System.Drawing.Color.Empty;
            this.krbPartners.Values.ExtraText = "Изменение партнёра";
            this.krbPartners.Values.Image = ((global::System.Drawing.Image)(resources.GetObject("krbPartners.Values.Image")));
            this.krbPartners.Values.Text = "Партнёр";
            this.krbPartners.Click += new global::System.EventHandler(this.krb_Click);
            // 
            // krbObjects
            // 
            this.krbObjects.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.krbObjects.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.krbObjects.Location = new global::System.Drawing.Point(173, 0);
            this.krbObjects.Margin = new global::System.Windows.Forms.Padding(0, 0, 2, 1);
            this.krbObjects.Name = "krbObjects";
            this.krbObjects.OverrideDefault.Back.Color1 = global::System.Drawing.Color.DarkGray;
            this.krbObjects.OverrideDefault.Back.Color2 = global::System.Drawing.Color.DarkGray;
            this.krbObjects.Size = new global::System.Drawing.Size(171, 63);
            this.krbObjects.StateCommon.Back.Color1 = global::System.Drawing.Color.SlateGray;
            this.krbObjects.StateCommon.Back.Color2 = global::System.Drawing.Color.LightSlateGray;
            this.krbObjects.StateCommon.Border.ColorAngle = 1F;
            this.krbObjects.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.krbObjects.StateCommon.Border.Rounding = 4F;
            this.krbObjects.StateCommon.Content.Image.ImageH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbObjects.StateCommon.Content.Image.ImageV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbObjects.StateCommon.Content.LongText.Color1 = global::System.Drawing.Color.White;
            this.krbObjects.StateCommon.Content.LongText.Color2 = global::System.Drawing.Color.White;
            this.krbObjects.StateCommon.Content.LongText.Font = new global::System.Drawing.Font("Century Gothic", 7.8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.krbObjects.StateCommon.Content.LongText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbObjects.StateCommon.Content.LongText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.krbObjects.StateCommon.Content.ShortText.Color1 = global::System.Drawing.Color.White;
            this.krbObjects.StateCommon.Content.ShortText.Color2 = global::System.Drawing.Color.White;
            this.krbObjects.StateCommon.Content.ShortText.Font = new global::System.Drawing.Font("Century Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.krbObjects.StateCommon.Content.ShortText.MultiLine = global::Krypton.Toolkit.InheritBool.True;
            this.krbObjects.StateCommon.Content.ShortText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbObjects.StateCommon.Content.ShortText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbObjects.TabIndex = 14;
            this.krbObjects.Tag = "2";
            this.krbObjects.Values.DropDownArrowColor = global::System.Drawing.Color.Empty;
            this.krbObjects.Values.ExtraText = "Изменение объекта";
            this.krbObjects.Values.Image = ((global::System.Drawing.Image)(resources.GetObject("krbObjects.Values.Image")));
            this.krbObjects.Values.Text = "Объект";
            this.krbObjects.Click += new global::System.EventHandler(this.krb_Click);
            // 
            // krbOrganization
            // 
            this.krbOrganization.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.krbOrganization.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.krbOrganization.Location = new global::System.Drawing.Point(0, 0);
            this.krbOrganization.Margin = new global::System.Windows.Forms.Padding(0, 0, 2, 1);
            this.krbOrganization.Name = "krbOrganization";
            this.krbOrganization.OverrideDefault.Back.Color1 = global::System.Drawing.Color.DarkGray;
            this.krbOrganization.OverrideDefault.Back.Color2 = global::System.Drawing.Color.DarkGray;
            this.krbOrganization.Size = new global::System.Drawing.Size(171, 63);
            this.krbOrganization.StateCommon.Back.Color1 = global::System.Drawing.Color.SlateGray;
            this.krbOrganization.StateCommon.Back.Color2 = global::System.Drawing.Color.LightSlateGray;
            this.krbOrganization.StateCommon.Border.ColorAngle = 1F;
            this.krbOrganization.StateCommon.Border.DrawBorders = ((global::Krypton.Toolkit.PaletteDrawBorders)(((global::Krypton.Toolkit.PaletteDrawBorders.Top | global::Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | (global::Krypton.Toolkit.PaletteDrawBorders.Left | global::Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.krbOrganization.StateCommon.Border.Rounding = 4F;
            this.krbOrganization.StateCommon.Content.Image.ImageH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbOrganization.StateCommon.Content.Image.ImageV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbOrganization.StateCommon.Content.LongText.Color1 = global::System.Drawing.Color.White;
            this.krbOrganization.StateCommon.Content.LongText.Color2 = global::System.Drawing.Color.White;
            this.krbOrganization.StateCommon.Content.LongText.Font = new global::System.Drawing.Font("Century Gothic", 7.8F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.krbOrganization.StateCommon.Content.LongText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbOrganization.StateCommon.Content.LongText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.krbOrganization.StateCommon.Content.ShortText.Color1 = global::System.Drawing.Color.White;
            this.krbOrganization.StateCommon.Content.ShortText.Color2 = global::System.Drawing.Color.White;
            this.krbOrganization.StateCommon.Content.ShortText.Font = new global::System.Drawing.Font("Century Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.krbOrganization.StateCommon.Content.ShortText.MultiLine = global::Krypton.Toolkit.InheritBool.True;
            this.krbOrganization.StateCommon.Content.ShortText.TextH = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbOrganization.StateCommon.Content.ShortText.TextV = global::Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.krbOrganization.TabIndex = 13;
            this.krbOrganization.Tag = "1";
            this.krbOrganization.Values.DropDownArrowColor = global::System.Drawing.Color.Empty;
            this.krbOrganization.Values.ExtraText = "Изменение организации";
            this.krbOrganization.Values.Image = ((global::System.Drawing.Image)(resources.GetObject("krbOrganization.Values.Image")));
            this.krbOrganization.Values.Text = "Организация";
            this.krbOrganization.Click += new global::System.EventHandler(this.krb_Click);
            // 
            // FMasterDatabase
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.ClientSize = new global::System.Drawing.Size(723, 466);
            this.Controls.Add(this.tlpMain);
            this.Font = new global::System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new global::System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FMasterDatabase";
            this.Padding = new global::System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Мастер настройки базы данных";
            this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.FMasterDataBase_FormClosed);
            this.Load += new global::System.EventHandler(this.FMasterDataBase_Load);
            this.tlpMain.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbLanguage.Panel)).EndInit();
            this.kgbLanguage.Panel.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbLanguage)).EndInit();
            this.kgbLanguage.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kcbLanguage)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbCountry.Panel)).EndInit();
            this.kgbCountry.Panel.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbCountry)).EndInit();
            this.kgbCountry.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kcbCountry)).EndInit();
            this.pBottom.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbConnection.Panel)).EndInit();
            this.kgbConnection.Panel.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbConnection)).EndInit();
            this.kgbConnection.ResumeLayout(false);
            this.tlpConnection.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbDatabaseType.Panel)).EndInit();
            this.kgbDatabaseType.Panel.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbDatabaseType)).EndInit();
            this.kgbDatabaseType.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kcbDatabaseType)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbServer.Panel)).EndInit();
            this.kgbServer.Panel.ResumeLayout(false);
            this.kgbServer.Panel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbServer)).EndInit();
            this.kgbServer.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbUser.Panel)).EndInit();
            this.kgbUser.Panel.ResumeLayout(false);
            this.kgbUser.Panel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbUser)).EndInit();
            this.kgbUser.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbPassword.Panel)).EndInit();
            this.kgbPassword.Panel.ResumeLayout(false);
            this.kgbPassword.Panel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbPassword)).EndInit();
            this.kgbPassword.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.knMain)).EndInit();
            this.knMain.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kpSelectDB)).EndInit();
            this.kpSelectDB.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbSelectDB.Panel)).EndInit();
            this.kgbSelectDB.Panel.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbSelectDB)).EndInit();
            this.kgbSelectDB.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kpDownload)).EndInit();
            this.kpDownload.ResumeLayout(false);
            this.tlpDownload.ResumeLayout(false);
            this.pnlDownLoad.ResumeLayout(false);
            this.tlpProgressDownload.ResumeLayout(false);
            this.tlpProgressDownload.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kpStart)).EndInit();
            this.kpStart.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kpCreateDB)).EndInit();
            this.kpCreateDB.ResumeLayout(false);
            this.tlpCreateDB.ResumeLayout(false);
            this.tlpDatabaseName.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbDatabaseName.Panel)).EndInit();
            this.kgbDatabaseName.Panel.ResumeLayout(false);
            this.kgbDatabaseName.Panel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbDatabaseName)).EndInit();
            this.kgbDatabaseName.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbFirstSettings.Panel)).EndInit();
            this.kgbFirstSettings.Panel.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbFirstSettings)).EndInit();
            this.kgbFirstSettings.ResumeLayout(false);
            this.tlpFirstSettings.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbFrontMode.Panel)).EndInit();
            this.kgbFrontMode.Panel.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kgbFrontMode)).EndInit();
            this.kgbFrontMode.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.kcbInterface)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
