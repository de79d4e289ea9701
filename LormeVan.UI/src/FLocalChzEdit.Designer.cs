namespace LormeVan.UI
{
    partial class FLocalChzEdit
    {
        /// <summary>
        /// Обязательная переменная конструктора.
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

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLocalChzEdit));
            this.tlpOld = new System.Windows.Forms.TableLayoutPanel();
            this.tbIpPort = new System.Windows.Forms.TextBox();
            this.lblCompanyGUID = new System.Windows.Forms.Label();
            this.tbPasswordApi = new System.Windows.Forms.TextBox();
            this.tbLoginApi = new System.Windows.Forms.TextBox();
            this.tbApiKey = new System.Windows.Forms.TextBox();
            this.lblApiKey = new System.Windows.Forms.Label();
            this.lblLoginApi = new System.Windows.Forms.Label();
            this.lblPasswordApi = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.ktbOrganization = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSelectOrganization = new Krypton.Toolkit.ButtonSpecAny();
            this.lblOrganization = new System.Windows.Forms.Label();
            this.khgMain = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgInit = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgStatus = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.kcbVersion = new Krypton.Toolkit.KryptonComboBox();
            this.tlpOld.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgMain.Panel)).BeginInit();
            this.khgMain.Panel.SuspendLayout();
            this.khgMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbVersion)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpOld
            // 
            this.tlpOld.BackColor = System.Drawing.Color.Transparent;
            this.tlpOld.ColumnCount = 2;
            this.tlpOld.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOld.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOld.Controls.Add(this.tbIpPort, 0, 1);
            this.tlpOld.Controls.Add(this.lblCompanyGUID, 0, 0);
            this.tlpOld.Controls.Add(this.tbPasswordApi, 1, 5);
            this.tlpOld.Controls.Add(this.tbLoginApi, 0, 5);
            this.tlpOld.Controls.Add(this.tbApiKey, 0, 3);
            this.tlpOld.Controls.Add(this.lblApiKey, 0, 2);
            this.tlpOld.Controls.Add(this.lblLoginApi, 0, 4);
            this.tlpOld.Controls.Add(this.lblPasswordApi, 1, 4);
            this.tlpOld.Controls.Add(this.kcbVersion, 1, 1);
            this.tlpOld.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOld.Location = new System.Drawing.Point(0, 0);
            this.tlpOld.Name = "tlpOld";
            this.tlpOld.RowCount = 7;
            this.tlpOld.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpOld.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpOld.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpOld.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpOld.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpOld.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpOld.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOld.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpOld.Size = new System.Drawing.Size(409, 143);
            this.tlpOld.TabIndex = 14;
            // 
            // tbIpPort
            // 
            this.tbIpPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbIpPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbIpPort.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbIpPort.Location = new System.Drawing.Point(3, 23);
            this.tbIpPort.Name = "tbIpPort";
            this.tbIpPort.Size = new System.Drawing.Size(198, 22);
            this.tbIpPort.TabIndex = 27;
            // 
            // lblCompanyGUID
            // 
            this.lblCompanyGUID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCompanyGUID.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCompanyGUID.Location = new System.Drawing.Point(3, 0);
            this.lblCompanyGUID.Name = "lblCompanyGUID";
            this.lblCompanyGUID.Size = new System.Drawing.Size(198, 20);
            this.lblCompanyGUID.TabIndex = 26;
            this.lblCompanyGUID.Text = "Адрес ЛМ (IP:Port)";
            this.lblCompanyGUID.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbPasswordApi
            // 
            this.tbPasswordApi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPasswordApi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPasswordApi.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbPasswordApi.Location = new System.Drawing.Point(207, 119);
            this.tbPasswordApi.Name = "tbPasswordApi";
            this.tbPasswordApi.Size = new System.Drawing.Size(199, 22);
            this.tbPasswordApi.TabIndex = 20;
            // 
            // tbLoginApi
            // 
            this.tbLoginApi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbLoginApi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLoginApi.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbLoginApi.Location = new System.Drawing.Point(3, 119);
            this.tbLoginApi.Name = "tbLoginApi";
            this.tbLoginApi.Size = new System.Drawing.Size(198, 22);
            this.tbLoginApi.TabIndex = 18;
            // 
            // tbApiKey
            // 
            this.tbApiKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpOld.SetColumnSpan(this.tbApiKey, 2);
            this.tbApiKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbApiKey.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbApiKey.Location = new System.Drawing.Point(3, 71);
            this.tbApiKey.Name = "tbApiKey";
            this.tbApiKey.ReadOnly = true;
            this.tbApiKey.Size = new System.Drawing.Size(403, 22);
            this.tbApiKey.TabIndex = 16;
            // 
            // lblApiKey
            // 
            this.tlpOld.SetColumnSpan(this.lblApiKey, 2);
            this.lblApiKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblApiKey.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblApiKey.Location = new System.Drawing.Point(3, 48);
            this.lblApiKey.Name = "lblApiKey";
            this.lblApiKey.Size = new System.Drawing.Size(403, 20);
            this.lblApiKey.TabIndex = 15;
            this.lblApiKey.Text = "API ключ (берётся из настроек или организации)";
            this.lblApiKey.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblLoginApi
            // 
            this.lblLoginApi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoginApi.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLoginApi.Location = new System.Drawing.Point(3, 96);
            this.lblLoginApi.Name = "lblLoginApi";
            this.lblLoginApi.Size = new System.Drawing.Size(198, 20);
            this.lblLoginApi.TabIndex = 17;
            this.lblLoginApi.Text = "Логин";
            this.lblLoginApi.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblPasswordApi
            // 
            this.lblPasswordApi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPasswordApi.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPasswordApi.Location = new System.Drawing.Point(207, 96);
            this.lblPasswordApi.Name = "lblPasswordApi";
            this.lblPasswordApi.Size = new System.Drawing.Size(199, 20);
            this.lblPasswordApi.TabIndex = 19;
            this.lblPasswordApi.Text = "Пароль";
            this.lblPasswordApi.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblName.Location = new System.Drawing.Point(3, 50);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(202, 20);
            this.lblName.TabIndex = 13;
            this.lblName.Text = "Название";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbName.Font = new System.Drawing.Font("Verdana", 10.3F);
            this.tbName.Location = new System.Drawing.Point(3, 73);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(202, 24);
            this.tbName.TabIndex = 14;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.ktbOrganization, 1, 2);
            this.tlpMain.Controls.Add(this.lblOrganization, 1, 1);
            this.tlpMain.Controls.Add(this.lblName, 0, 1);
            this.tlpMain.Controls.Add(this.tbName, 0, 2);
            this.tlpMain.Controls.Add(this.khgMain, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(417, 290);
            this.tlpMain.TabIndex = 15;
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
            this.flpTop.Size = new System.Drawing.Size(414, 50);
            this.flpTop.TabIndex = 67;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new System.Drawing.Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.Size = new System.Drawing.Size(202, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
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
            this.kbClose.Location = new System.Drawing.Point(211, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ktbOrganization
            // 
            this.ktbOrganization.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ktbOrganization.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ktbOrganization.ButtonSpecs.Add(this.bsaSelectOrganization);
            this.ktbOrganization.CueHint.Color1 = System.Drawing.Color.DarkGray;
            this.ktbOrganization.CueHint.CueHintText = "Организация не выбрана";
            this.ktbOrganization.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbOrganization.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbOrganization.Location = new System.Drawing.Point(211, 73);
            this.ktbOrganization.Name = "ktbOrganization";
            this.ktbOrganization.ReadOnly = true;
            this.ktbOrganization.Size = new System.Drawing.Size(203, 24);
            this.ktbOrganization.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
            this.ktbOrganization.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbOrganization.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbOrganization.TabIndex = 50;
            this.ktbOrganization.WordWrap = false;
            // 
            // bsaSelectOrganization
            // 
            this.bsaSelectOrganization.Text = "...";
            this.bsaSelectOrganization.UniqueName = "a96feb0be3cf40c3bf16912ed2392356";
            this.bsaSelectOrganization.Click += new System.EventHandler(this.bsaSelectOrganization_Click);
            // 
            // lblOrganization
            // 
            this.lblOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrganization.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOrganization.Location = new System.Drawing.Point(211, 50);
            this.lblOrganization.Name = "lblOrganization";
            this.lblOrganization.Size = new System.Drawing.Size(203, 20);
            this.lblOrganization.TabIndex = 66;
            this.lblOrganization.Text = "Организация";
            this.lblOrganization.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // khgMain
            // 
            this.khgMain.ButtonSpecs.Add(this.bshgInit);
            this.khgMain.ButtonSpecs.Add(this.bshgStatus);
            this.tlpMain.SetColumnSpan(this.khgMain, 2);
            this.khgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgMain.HeaderVisibleSecondary = false;
            this.khgMain.Location = new System.Drawing.Point(3, 103);
            // 
            // khgMain.Panel
            // 
            this.khgMain.Panel.Controls.Add(this.tlpOld);
            this.khgMain.Size = new System.Drawing.Size(411, 184);
            this.khgMain.StateCommon.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(3);
            this.khgMain.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgMain.TabIndex = 15;
            this.khgMain.ValuesPrimary.Heading = "Настройки";
            this.khgMain.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("khgMain.ValuesPrimary.Image")));
            // 
            // bshgInit
            // 
            this.bshgInit.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgInit.Text = "Инициализация";
            this.bshgInit.UniqueName = "1c20da0b84a943dcab64344b4231bddb";
            this.bshgInit.Click += new System.EventHandler(this.bshgInit_Click);
            // 
            // bshgStatus
            // 
            this.bshgStatus.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgStatus.Text = "Состояние";
            this.bshgStatus.UniqueName = "2a59c9c37f6941d3b9d8f3a0c2d68355";
            this.bshgStatus.Click += new System.EventHandler(this.bshgStatus_Click);
            // 
            // kcbVersion
            // 
            this.kcbVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbVersion.DropDownWidth = 199;
            this.kcbVersion.Items.AddRange(new object[] {
            "1.5.X",
            "2.X"});
            this.kcbVersion.Location = new System.Drawing.Point(207, 23);
            this.kcbVersion.Name = "kcbVersion";
            this.kcbVersion.Size = new System.Drawing.Size(199, 22);
            this.kcbVersion.StateCommon.ComboBox.Border.Color1 = System.Drawing.Color.DimGray;
            this.kcbVersion.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbVersion.TabIndex = 28;
            // 
            // FLocalChzEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(417, 290);
            this.Controls.Add(this.tlpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FLocalChzEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Локальный модуль ЧЗ";
            this.Load += new System.EventHandler(this.FLocalChzEdit_Load);
            this.tlpOld.ResumeLayout(false);
            this.tlpOld.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgMain.Panel)).EndInit();
            this.khgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgMain)).EndInit();
            this.khgMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbVersion)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpOld;
        private System.Windows.Forms.TextBox tbIpPort;
        private System.Windows.Forms.Label lblCompanyGUID;
        private System.Windows.Forms.TextBox tbPasswordApi;
        private System.Windows.Forms.TextBox tbLoginApi;
        private System.Windows.Forms.TextBox tbApiKey;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblApiKey;
        private System.Windows.Forms.Label lblLoginApi;
        private System.Windows.Forms.Label lblPasswordApi;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Krypton.Toolkit.KryptonHeaderGroup khgMain;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgInit;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgStatus;
        private System.Windows.Forms.Label lblOrganization;
        private Krypton.Toolkit.KryptonTextBox ktbOrganization;
        private Krypton.Toolkit.ButtonSpecAny bsaSelectOrganization;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonComboBox kcbVersion;
    }
}
