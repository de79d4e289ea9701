namespace LormeVan.UI
{
    partial class FEquipmentEdit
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEquipmentEdit));
            this.knMain = new Krypton.Navigator.KryptonNavigator();
            this.kpMain = new Krypton.Navigator.KryptonPage();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.tbSerialNumber = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.lblWarrantyDate = new System.Windows.Forms.Label();
            this.dtpWarrantyDate = new System.Windows.Forms.DateTimePicker();
            this.lblLicenseDate = new System.Windows.Forms.Label();
            this.dtpLicenseDate = new System.Windows.Forms.DateTimePicker();
            this.lblOwner = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.tbLocation = new System.Windows.Forms.TextBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.tbModel = new System.Windows.Forms.TextBox();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.tbFirmware = new System.Windows.Forms.TextBox();
            this.tbOwner = new Krypton.Toolkit.KryptonTextBox();
            this.bsaClearPartner = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaOpenOwners = new Krypton.Toolkit.ButtonSpecAny();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.nudQuantity = new System.Windows.Forms.NumericUpDown();
            this.kpPartner = new Krypton.Navigator.KryptonPage();
            this.tlpOFD = new System.Windows.Forms.TableLayoutPanel();
            this.lblLogin = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbLogin = new System.Windows.Forms.TextBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.mtbPassword = new System.Windows.Forms.MaskedTextBox();
            this.ktbPartner = new Krypton.Toolkit.KryptonTextBox();
            this.buttonSpecAny1 = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaOpenPartners = new Krypton.Toolkit.ButtonSpecAny();
            this.lblPartner = new System.Windows.Forms.Label();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.kpEquipment = new Krypton.Navigator.KryptonPage();
            this.tlpEquipment = new System.Windows.Forms.TableLayoutPanel();
            this.ktbEquipment = new Krypton.Toolkit.KryptonTextBox();
            this.bsqEquipmentClear = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaOpenEquipment = new Krypton.Toolkit.ButtonSpecAny();
            this.lblEquipment = new System.Windows.Forms.Label();
            this.tsGoods = new System.Windows.Forms.ToolStrip();
            this.tsbSaveApply = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.knMain)).BeginInit();
            this.knMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpMain)).BeginInit();
            this.kpMain.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpPartner)).BeginInit();
            this.kpPartner.SuspendLayout();
            this.tlpOFD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpEquipment)).BeginInit();
            this.kpEquipment.SuspendLayout();
            this.tlpEquipment.SuspendLayout();
            this.tsGoods.SuspendLayout();
            this.SuspendLayout();
            // 
            // knMain
            // 
            this.knMain.AllowPageReorder = false;
            this.knMain.Bar.TabBorderStyle = Krypton.Toolkit.TabBorderStyle.OneNote;
            this.knMain.Bar.TabStyle = Krypton.Toolkit.TabStyle.OneNote;
            this.knMain.Button.CloseButtonDisplay = Krypton.Navigator.ButtonDisplay.Hide;
            this.knMain.Button.ContextButtonDisplay = Krypton.Navigator.ButtonDisplay.Hide;
            this.knMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knMain.Location = new System.Drawing.Point(0, 27);
            this.knMain.Name = "knMain";
            this.knMain.Pages.AddRange(new Krypton.Navigator.KryptonPage[] {
            this.kpMain,
            this.kpPartner,
            this.kpEquipment});
            this.knMain.PaletteMode = Krypton.Toolkit.PaletteMode.Global;
            this.knMain.SelectedIndex = 0;
            this.knMain.Size = new System.Drawing.Size(800, 326);
            this.knMain.TabIndex = 0;
            this.knMain.Text = "kryptonNavigator1";
            this.knMain.Selected += new System.EventHandler<Krypton.Navigator.KryptonPageEventArgs>(this.knMain_Selected);
            // 
            // kpMain
            // 
            this.kpMain.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kpMain.Controls.Add(this.tlpMain);
            this.kpMain.Flags = 65534;
            this.kpMain.LastVisibleSet = true;
            this.kpMain.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpMain.Name = "kpMain";
            this.kpMain.Size = new System.Drawing.Size(798, 295);
            this.kpMain.Text = "Основная";
            this.kpMain.ToolTipTitle = "Page ToolTip";
            this.kpMain.UniqueName = "6e9fb966f8994c9fbe135bd5bc727009";
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblSerialNumber, 0, 0);
            this.tlpMain.Controls.Add(this.tbSerialNumber, 0, 1);
            this.tlpMain.Controls.Add(this.lblStatus, 0, 10);
            this.tlpMain.Controls.Add(this.cbStatus, 0, 11);
            this.tlpMain.Controls.Add(this.lblType, 1, 10);
            this.tlpMain.Controls.Add(this.cbType, 1, 11);
            this.tlpMain.Controls.Add(this.lblDescription, 0, 8);
            this.tlpMain.Controls.Add(this.tbDescription, 0, 9);
            this.tlpMain.Controls.Add(this.lblWarrantyDate, 0, 4);
            this.tlpMain.Controls.Add(this.dtpWarrantyDate, 0, 5);
            this.tlpMain.Controls.Add(this.lblLicenseDate, 1, 4);
            this.tlpMain.Controls.Add(this.dtpLicenseDate, 1, 5);
            this.tlpMain.Controls.Add(this.lblOwner, 0, 2);
            this.tlpMain.Controls.Add(this.lblLocation, 1, 2);
            this.tlpMain.Controls.Add(this.tbLocation, 1, 3);
            this.tlpMain.Controls.Add(this.lblModel, 1, 0);
            this.tlpMain.Controls.Add(this.tbModel, 1, 1);
            this.tlpMain.Controls.Add(this.lblFirmware, 0, 6);
            this.tlpMain.Controls.Add(this.tbFirmware, 0, 7);
            this.tlpMain.Controls.Add(this.tbOwner, 0, 3);
            this.tlpMain.Controls.Add(this.lblQuantity, 1, 6);
            this.tlpMain.Controls.Add(this.nudQuantity, 1, 7);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 12;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMain.Size = new System.Drawing.Size(798, 295);
            this.tlpMain.TabIndex = 0;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSerialNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSerialNumber.Location = new System.Drawing.Point(3, 0);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(184, 20);
            this.lblSerialNumber.TabIndex = 1;
            this.lblSerialNumber.Text = "Серийный номер";
            this.lblSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSerialNumber
            // 
            this.tbSerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSerialNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSerialNumber.Location = new System.Drawing.Point(3, 23);
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.tbSerialNumber.Size = new System.Drawing.Size(184, 21);
            this.tbSerialNumber.TabIndex = 2;
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStatus.Location = new System.Drawing.Point(3, 249);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(184, 20);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Состояние";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Location = new System.Drawing.Point(3, 272);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(184, 21);
            this.cbStatus.TabIndex = 5;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblType.Location = new System.Drawing.Point(193, 249);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(184, 20);
            this.lblType.TabIndex = 6;
            this.lblType.Text = "Тип";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbType
            // 
            this.cbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(193, 272);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(184, 21);
            this.cbType.TabIndex = 7;
            this.cbType.SelectionChangeCommitted += new System.EventHandler(this.cbType_SelectionChangeCommitted);
            // 
            // lblDescription
            // 
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDescription.Location = new System.Drawing.Point(3, 190);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(184, 20);
            this.lblDescription.TabIndex = 8;
            this.lblDescription.Text = "Описание";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDescription
            // 
            this.tbDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpMain.SetColumnSpan(this.tbDescription, 3);
            this.tbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDescription.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbDescription.Location = new System.Drawing.Point(3, 213);
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(792, 33);
            this.tbDescription.TabIndex = 9;
            // 
            // lblWarrantyDate
            // 
            this.lblWarrantyDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWarrantyDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWarrantyDate.Location = new System.Drawing.Point(3, 98);
            this.lblWarrantyDate.Name = "lblWarrantyDate";
            this.lblWarrantyDate.Size = new System.Drawing.Size(184, 20);
            this.lblWarrantyDate.TabIndex = 10;
            this.lblWarrantyDate.Text = "Гарантия до";
            this.lblWarrantyDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpWarrantyDate
            // 
            this.dtpWarrantyDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpWarrantyDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtpWarrantyDate.Location = new System.Drawing.Point(3, 121);
            this.dtpWarrantyDate.Name = "dtpWarrantyDate";
            this.dtpWarrantyDate.Size = new System.Drawing.Size(184, 21);
            this.dtpWarrantyDate.TabIndex = 11;
            // 
            // lblLicenseDate
            // 
            this.lblLicenseDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLicenseDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLicenseDate.Location = new System.Drawing.Point(193, 98);
            this.lblLicenseDate.Name = "lblLicenseDate";
            this.lblLicenseDate.Size = new System.Drawing.Size(184, 20);
            this.lblLicenseDate.TabIndex = 12;
            this.lblLicenseDate.Text = "Лицензия ККТ";
            this.lblLicenseDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpLicenseDate
            // 
            this.dtpLicenseDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpLicenseDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtpLicenseDate.Location = new System.Drawing.Point(193, 121);
            this.dtpLicenseDate.Name = "dtpLicenseDate";
            this.dtpLicenseDate.Size = new System.Drawing.Size(184, 21);
            this.dtpLicenseDate.TabIndex = 13;
            // 
            // lblOwner
            // 
            this.lblOwner.AutoSize = true;
            this.lblOwner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOwner.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOwner.Location = new System.Drawing.Point(3, 46);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(184, 20);
            this.lblOwner.TabIndex = 14;
            this.lblOwner.Text = "Владелец";
            this.lblOwner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLocation
            // 
            this.tlpMain.SetColumnSpan(this.lblLocation, 2);
            this.lblLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLocation.Location = new System.Drawing.Point(193, 46);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(602, 20);
            this.lblLocation.TabIndex = 16;
            this.lblLocation.Text = "Место установки";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbLocation
            // 
            this.tbLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpMain.SetColumnSpan(this.tbLocation, 2);
            this.tbLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLocation.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbLocation.Location = new System.Drawing.Point(193, 69);
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.Size = new System.Drawing.Size(602, 26);
            this.tbLocation.TabIndex = 17;
            // 
            // lblModel
            // 
            this.tlpMain.SetColumnSpan(this.lblModel, 2);
            this.lblModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblModel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblModel.Location = new System.Drawing.Point(193, 0);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(602, 20);
            this.lblModel.TabIndex = 0;
            this.lblModel.Text = "Название";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbModel
            // 
            this.tbModel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbModel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpMain.SetColumnSpan(this.tbModel, 2);
            this.tbModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbModel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbModel.Location = new System.Drawing.Point(193, 23);
            this.tbModel.MaxLength = 255;
            this.tbModel.Name = "tbModel";
            this.tbModel.Size = new System.Drawing.Size(602, 21);
            this.tbModel.TabIndex = 3;
            // 
            // lblFirmware
            // 
            this.lblFirmware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFirmware.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFirmware.Location = new System.Drawing.Point(3, 144);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(184, 20);
            this.lblFirmware.TabIndex = 18;
            this.lblFirmware.Text = "Прошивка";
            this.lblFirmware.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbFirmware
            // 
            this.tbFirmware.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFirmware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFirmware.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbFirmware.Location = new System.Drawing.Point(3, 167);
            this.tbFirmware.Name = "tbFirmware";
            this.tbFirmware.Size = new System.Drawing.Size(184, 21);
            this.tbFirmware.TabIndex = 19;
            // 
            // tbOwner
            // 
            this.tbOwner.AllowButtonSpecToolTips = true;
            this.tbOwner.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaClearPartner,
            this.bsaOpenOwners});
            this.tbOwner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOwner.Location = new System.Drawing.Point(3, 69);
            this.tbOwner.Name = "tbOwner";
            this.tbOwner.ReadOnly = true;
            this.tbOwner.Size = new System.Drawing.Size(184, 26);
            this.tbOwner.TabIndex = 71;
            this.tbOwner.WordWrap = false;
            // 
            // bsaClearPartner
            // 
            this.bsaClearPartner.Image = ((System.Drawing.Image)(resources.GetObject("bsaClearPartner.Image")));
            this.bsaClearPartner.Style = Krypton.Toolkit.PaletteButtonStyle.Inherit;
            this.bsaClearPartner.ToolTipImage = global::LormeVan.UI.Properties.Resources.ClearTable;
            this.bsaClearPartner.ToolTipStyle = Krypton.Toolkit.LabelStyle.ToolTip;
            this.bsaClearPartner.ToolTipTitle = "Удаление партнёра";
            this.bsaClearPartner.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Generic;
            this.bsaClearPartner.UniqueName = "306d364016da4ffe8265ebb300bab1eb";
            this.bsaClearPartner.Click += new System.EventHandler(this.bsaClearPartner_Click);
            // 
            // bsaOpenOwners
            // 
            this.bsaOpenOwners.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaOpenOwners.Text = "...";
            this.bsaOpenOwners.ToolTipStyle = Krypton.Toolkit.LabelStyle.ToolTip;
            this.bsaOpenOwners.ToolTipTitle = "Выбор партнёра из справочника";
            this.bsaOpenOwners.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Generic;
            this.bsaOpenOwners.UniqueName = "543240a82c034aa0b42800c884716fd9";
            this.bsaOpenOwners.Click += new System.EventHandler(this.bsaOpenOwner_Click);
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQuantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblQuantity.Location = new System.Drawing.Point(193, 144);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(184, 20);
            this.lblQuantity.TabIndex = 72;
            this.lblQuantity.Text = "Срок (в днях)";
            this.lblQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudQuantity
            // 
            this.nudQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudQuantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudQuantity.Location = new System.Drawing.Point(193, 167);
            this.nudQuantity.Name = "nudQuantity";
            this.nudQuantity.Size = new System.Drawing.Size(184, 21);
            this.nudQuantity.TabIndex = 73;
            // 
            // kpPartner
            // 
            this.kpPartner.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kpPartner.Controls.Add(this.tlpOFD);
            this.kpPartner.Flags = 65534;
            this.kpPartner.LastVisibleSet = true;
            this.kpPartner.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpPartner.Name = "kpPartner";
            this.kpPartner.Size = new System.Drawing.Size(798, 295);
            this.kpPartner.Text = "ОФД";
            this.kpPartner.ToolTipTitle = "Page ToolTip";
            this.kpPartner.UniqueName = "0baee5dc732e46c79469f53b3e822710";
            // 
            // tlpOFD
            // 
            this.tlpOFD.BackColor = System.Drawing.Color.Transparent;
            this.tlpOFD.ColumnCount = 4;
            this.tlpOFD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpOFD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpOFD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpOFD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpOFD.Controls.Add(this.lblLogin, 0, 4);
            this.tlpOFD.Controls.Add(this.lblPassword, 1, 4);
            this.tlpOFD.Controls.Add(this.tbLogin, 0, 5);
            this.tlpOFD.Controls.Add(this.lblStartDate, 0, 2);
            this.tlpOFD.Controls.Add(this.mtbPassword, 1, 5);
            this.tlpOFD.Controls.Add(this.ktbPartner, 0, 1);
            this.tlpOFD.Controls.Add(this.lblPartner, 0, 0);
            this.tlpOFD.Controls.Add(this.dtpStartDate, 0, 3);
            this.tlpOFD.Controls.Add(this.lblEndDate, 1, 2);
            this.tlpOFD.Controls.Add(this.dtpEndDate, 1, 3);
            this.tlpOFD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOFD.Location = new System.Drawing.Point(0, 0);
            this.tlpOFD.Name = "tlpOFD";
            this.tlpOFD.RowCount = 7;
            this.tlpOFD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpOFD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpOFD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpOFD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpOFD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpOFD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpOFD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOFD.Size = new System.Drawing.Size(798, 295);
            this.tlpOFD.TabIndex = 0;
            // 
            // lblLogin
            // 
            this.lblLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogin.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLogin.Location = new System.Drawing.Point(3, 98);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(193, 20);
            this.lblLogin.TabIndex = 26;
            this.lblLogin.Text = "Логин";
            this.lblLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPassword
            // 
            this.lblPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPassword.Location = new System.Drawing.Point(202, 98);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(193, 20);
            this.lblPassword.TabIndex = 27;
            this.lblPassword.Text = "Пароль";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbLogin
            // 
            this.tbLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLogin.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbLogin.Location = new System.Drawing.Point(3, 121);
            this.tbLogin.Name = "tbLogin";
            this.tbLogin.Size = new System.Drawing.Size(193, 21);
            this.tbLogin.TabIndex = 28;
            // 
            // lblStartDate
            // 
            this.lblStartDate.BackColor = System.Drawing.Color.Transparent;
            this.lblStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStartDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStartDate.Location = new System.Drawing.Point(3, 52);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(193, 20);
            this.lblStartDate.TabIndex = 24;
            this.lblStartDate.Text = "С";
            this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtbPassword
            // 
            this.mtbPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtbPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtbPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mtbPassword.Location = new System.Drawing.Point(202, 121);
            this.mtbPassword.Name = "mtbPassword";
            this.mtbPassword.Size = new System.Drawing.Size(193, 21);
            this.mtbPassword.TabIndex = 29;
            this.mtbPassword.UseSystemPasswordChar = true;
            // 
            // ktbPartner
            // 
            this.ktbPartner.AllowButtonSpecToolTips = true;
            this.ktbPartner.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecAny1,
            this.bsaOpenPartners});
            this.tlpOFD.SetColumnSpan(this.ktbPartner, 2);
            this.ktbPartner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbPartner.Location = new System.Drawing.Point(3, 23);
            this.ktbPartner.Name = "ktbPartner";
            this.ktbPartner.ReadOnly = true;
            this.ktbPartner.Size = new System.Drawing.Size(392, 26);
            this.ktbPartner.TabIndex = 72;
            this.ktbPartner.WordWrap = false;
            // 
            // buttonSpecAny1
            // 
            this.buttonSpecAny1.Image = ((System.Drawing.Image)(resources.GetObject("buttonSpecAny1.Image")));
            this.buttonSpecAny1.Style = Krypton.Toolkit.PaletteButtonStyle.Inherit;
            this.buttonSpecAny1.ToolTipImage = global::LormeVan.UI.Properties.Resources.ClearTable;
            this.buttonSpecAny1.ToolTipStyle = Krypton.Toolkit.LabelStyle.ToolTip;
            this.buttonSpecAny1.ToolTipTitle = "Удаление партнёра";
            this.buttonSpecAny1.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Generic;
            this.buttonSpecAny1.UniqueName = "306d364016da4ffe8265ebb300bab1eb";
            // 
            // bsaOpenPartners
            // 
            this.bsaOpenPartners.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaOpenPartners.Text = "...";
            this.bsaOpenPartners.ToolTipStyle = Krypton.Toolkit.LabelStyle.ToolTip;
            this.bsaOpenPartners.ToolTipTitle = "Выбор партнёра из справочника";
            this.bsaOpenPartners.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Generic;
            this.bsaOpenPartners.UniqueName = "543240a82c034aa0b42800c884716fd9";
            this.bsaOpenPartners.Click += new System.EventHandler(this.bsaOpenPartner_Click);
            // 
            // lblPartner
            // 
            this.tlpOFD.SetColumnSpan(this.lblPartner, 2);
            this.lblPartner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPartner.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPartner.Location = new System.Drawing.Point(3, 0);
            this.lblPartner.Name = "lblPartner";
            this.lblPartner.Size = new System.Drawing.Size(392, 20);
            this.lblPartner.TabIndex = 22;
            this.lblPartner.Text = "ОФД";
            this.lblPartner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpStartDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtpStartDate.Location = new System.Drawing.Point(3, 75);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(193, 21);
            this.dtpStartDate.TabIndex = 25;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEndDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblEndDate.Location = new System.Drawing.Point(202, 52);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(193, 20);
            this.lblEndDate.TabIndex = 73;
            this.lblEndDate.Text = "До";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpEndDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtpEndDate.Location = new System.Drawing.Point(202, 75);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(193, 21);
            this.dtpEndDate.TabIndex = 74;
            // 
            // kpEquipment
            // 
            this.kpEquipment.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kpEquipment.Controls.Add(this.tlpEquipment);
            this.kpEquipment.Flags = 65534;
            this.kpEquipment.LastVisibleSet = true;
            this.kpEquipment.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpEquipment.Name = "kpEquipment";
            this.kpEquipment.Size = new System.Drawing.Size(798, 295);
            this.kpEquipment.Text = "ФН";
            this.kpEquipment.ToolTipTitle = "Page ToolTip";
            this.kpEquipment.UniqueName = "10e090ebfd06493fbf57bc1b35a1a7e8";
            // 
            // tlpEquipment
            // 
            this.tlpEquipment.BackColor = System.Drawing.Color.Transparent;
            this.tlpEquipment.ColumnCount = 4;
            this.tlpEquipment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpEquipment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpEquipment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpEquipment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpEquipment.Controls.Add(this.ktbEquipment, 0, 1);
            this.tlpEquipment.Controls.Add(this.lblEquipment, 0, 0);
            this.tlpEquipment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEquipment.Location = new System.Drawing.Point(0, 0);
            this.tlpEquipment.Name = "tlpEquipment";
            this.tlpEquipment.RowCount = 3;
            this.tlpEquipment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpEquipment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpEquipment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEquipment.Size = new System.Drawing.Size(798, 295);
            this.tlpEquipment.TabIndex = 0;
            // 
            // ktbEquipment
            // 
            this.ktbEquipment.AllowButtonSpecToolTips = true;
            this.ktbEquipment.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsqEquipmentClear,
            this.bsaOpenEquipment});
            this.tlpEquipment.SetColumnSpan(this.ktbEquipment, 2);
            this.ktbEquipment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbEquipment.Location = new System.Drawing.Point(3, 23);
            this.ktbEquipment.Name = "ktbEquipment";
            this.ktbEquipment.ReadOnly = true;
            this.ktbEquipment.Size = new System.Drawing.Size(392, 26);
            this.ktbEquipment.TabIndex = 73;
            this.ktbEquipment.WordWrap = false;
            // 
            // bsqEquipmentClear
            // 
            this.bsqEquipmentClear.Image = ((System.Drawing.Image)(resources.GetObject("bsqEquipmentClear.Image")));
            this.bsqEquipmentClear.Style = Krypton.Toolkit.PaletteButtonStyle.Inherit;
            this.bsqEquipmentClear.ToolTipImage = global::LormeVan.UI.Properties.Resources.ClearTable;
            this.bsqEquipmentClear.ToolTipStyle = Krypton.Toolkit.LabelStyle.ToolTip;
            this.bsqEquipmentClear.ToolTipTitle = "Удаление партнёра";
            this.bsqEquipmentClear.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Generic;
            this.bsqEquipmentClear.UniqueName = "306d364016da4ffe8265ebb300bab1eb";
            this.bsqEquipmentClear.Click += new System.EventHandler(this.bsqEquipmentClear_Click);
            // 
            // bsaOpenEquipment
            // 
            this.bsaOpenEquipment.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaOpenEquipment.Text = "...";
            this.bsaOpenEquipment.ToolTipStyle = Krypton.Toolkit.LabelStyle.ToolTip;
            this.bsaOpenEquipment.ToolTipTitle = "Выбор партнёра из справочника";
            this.bsaOpenEquipment.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Generic;
            this.bsaOpenEquipment.UniqueName = "543240a82c034aa0b42800c884716fd9";
            this.bsaOpenEquipment.Click += new System.EventHandler(this.bsaOpenEquipment_Click);
            // 
            // lblEquipment
            // 
            this.tlpEquipment.SetColumnSpan(this.lblEquipment, 2);
            this.lblEquipment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEquipment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblEquipment.Location = new System.Drawing.Point(3, 0);
            this.lblEquipment.Name = "lblEquipment";
            this.lblEquipment.Size = new System.Drawing.Size(392, 20);
            this.lblEquipment.TabIndex = 0;
            this.lblEquipment.Text = "Фискальный накопитель";
            this.lblEquipment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsGoods
            // 
            this.tsGoods.BackColor = System.Drawing.Color.White;
            this.tsGoods.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsGoods.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsGoods.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsGoods.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSaveApply});
            this.tsGoods.Location = new System.Drawing.Point(0, 0);
            this.tsGoods.Name = "tsGoods";
            this.tsGoods.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsGoods.Size = new System.Drawing.Size(800, 27);
            this.tsGoods.TabIndex = 14;
            this.tsGoods.Text = "toolStrip1";
            // 
            // tsbSaveApply
            // 
            this.tsbSaveApply.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tsbSaveApply.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.tsbSaveApply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveApply.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.tsbSaveApply.Name = "tsbSaveApply";
            this.tsbSaveApply.Size = new System.Drawing.Size(144, 24);
            this.tsbSaveApply.Text = "Сохранить и закрыть";
            this.tsbSaveApply.Click += new System.EventHandler(this.tsbSaveApply_Click);
            // 
            // FEquipmentEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 353);
            this.Controls.Add(this.knMain);
            this.Controls.Add(this.tsGoods);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FEquipmentEdit";
            this.Text = "Оборудование - Beta";
            this.Load += new System.EventHandler(this.FEquipmentEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.knMain)).EndInit();
            this.knMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpMain)).EndInit();
            this.kpMain.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpPartner)).EndInit();
            this.kpPartner.ResumeLayout(false);
            this.tlpOFD.ResumeLayout(false);
            this.tlpOFD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpEquipment)).EndInit();
            this.kpEquipment.ResumeLayout(false);
            this.tlpEquipment.ResumeLayout(false);
            this.tlpEquipment.PerformLayout();
            this.tsGoods.ResumeLayout(false);
            this.tsGoods.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Krypton.Navigator.KryptonNavigator knMain;
        private Krypton.Navigator.KryptonPage kpMain;
        private System.Windows.Forms.ToolStrip tsGoods;
        private System.Windows.Forms.ToolStripButton tsbSaveApply;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.TextBox tbSerialNumber;
        private System.Windows.Forms.TextBox tbModel;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label lblWarrantyDate;
        private System.Windows.Forms.DateTimePicker dtpWarrantyDate;
        private System.Windows.Forms.Label lblLicenseDate;
        private System.Windows.Forms.DateTimePicker dtpLicenseDate;
        private System.Windows.Forms.Label lblOwner;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox tbLocation;
        private Krypton.Navigator.KryptonPage kpPartner;
        private System.Windows.Forms.TableLayoutPanel tlpOFD;
        private System.Windows.Forms.Label lblPartner;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblLogin;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tbLogin;
        private System.Windows.Forms.MaskedTextBox mtbPassword;
        private System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.TextBox tbFirmware;
        private Krypton.Toolkit.KryptonTextBox tbOwner;
        private Krypton.Toolkit.ButtonSpecAny bsaClearPartner;
        private Krypton.Toolkit.ButtonSpecAny bsaOpenOwners;
        private Krypton.Toolkit.KryptonTextBox ktbPartner;
        private Krypton.Toolkit.ButtonSpecAny buttonSpecAny1;
        private Krypton.Toolkit.ButtonSpecAny bsaOpenPartners;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private Krypton.Navigator.KryptonPage kpEquipment;
        private System.Windows.Forms.TableLayoutPanel tlpEquipment;
        private Krypton.Toolkit.KryptonTextBox ktbEquipment;
        private Krypton.Toolkit.ButtonSpecAny bsqEquipmentClear;
        private Krypton.Toolkit.ButtonSpecAny bsaOpenEquipment;
        private System.Windows.Forms.Label lblEquipment;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.NumericUpDown nudQuantity;
    }
}
