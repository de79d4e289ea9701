namespace LormeVan.UI
{
    partial class FOrganizationsEdit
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FOrganizationsEdit));
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.chbAutoCode = new System.Windows.Forms.CheckBox();
            this.pbCheck = new System.Windows.Forms.PictureBox();
            this.btnGetDataOrganization = new System.Windows.Forms.Button();
            this.tbTaxNumber = new System.Windows.Forms.TextBox();
            this.lblTaxNumber = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.lblIdentityNumber = new System.Windows.Forms.Label();
            this.tbIdentityNumber = new System.Windows.Forms.TextBox();
            this.tbPrintName = new System.Windows.Forms.TextBox();
            this.lblPrintName = new System.Windows.Forms.Label();
            this.tbDisplayName = new System.Windows.Forms.TextBox();
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.tpContacts = new System.Windows.Forms.TabPage();
            this.tbAddressBusiness = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lblAddressBusiness = new System.Windows.Forms.Label();
            this.lblAccountant = new System.Windows.Forms.Label();
            this.cbAccountant = new System.Windows.Forms.ComboBox();
            this.lblDirector = new System.Windows.Forms.Label();
            this.cbDirector = new System.Windows.Forms.ComboBox();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.tpAdvanced = new System.Windows.Forms.TabPage();
            this.lblToken = new System.Windows.Forms.Label();
            this.tbToken = new System.Windows.Forms.TextBox();
            this.cbTaxSystem = new System.Windows.Forms.ComboBox();
            this.lblTaxSystem = new System.Windows.Forms.Label();
            this.lblVatGroup = new System.Windows.Forms.Label();
            this.cbVatsGroups = new System.Windows.Forms.ComboBox();
            this.tbUniqueCode = new System.Windows.Forms.TextBox();
            this.lblUniqueCode = new System.Windows.Forms.Label();
            this.lblRegistrationNumber = new System.Windows.Forms.Label();
            this.tbRegistrationNumber = new System.Windows.Forms.TextBox();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.tpBank = new System.Windows.Forms.TabPage();
            this.tbBankAddress = new System.Windows.Forms.TextBox();
            this.lblBankAddress = new System.Windows.Forms.Label();
            this.tbRecipientCode = new System.Windows.Forms.TextBox();
            this.lblRecipientCode = new System.Windows.Forms.Label();
            this.btnGetDataBankSWIFT = new System.Windows.Forms.Button();
            this.tbBankSWIFT = new System.Windows.Forms.TextBox();
            this.lblSWIFT = new System.Windows.Forms.Label();
            this.btnGetDataBankCode = new System.Windows.Forms.Button();
            this.tbPublicCode = new System.Windows.Forms.TextBox();
            this.lblPublicCode = new System.Windows.Forms.Label();
            this.tbClassifierCode = new System.Windows.Forms.TextBox();
            this.lblClassifierCode = new System.Windows.Forms.Label();
            this.tbBankAccount2 = new System.Windows.Forms.TextBox();
            this.lblBankAccount2 = new System.Windows.Forms.Label();
            this.tbBankAccount = new System.Windows.Forms.TextBox();
            this.lblBankAccount = new System.Windows.Forms.Label();
            this.tbBankCode = new System.Windows.Forms.TextBox();
            this.lblBankCode = new System.Windows.Forms.Label();
            this.tbBankName = new System.Windows.Forms.TextBox();
            this.lblBankName = new System.Windows.Forms.Label();
            this.tpOthersContacts = new System.Windows.Forms.TabPage();
            this.dgvContacts = new System.Windows.Forms.DataGridView();
            this.colIDContacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPartnerIDContacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNameContacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPhoneContacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmailContacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPositionContacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpProperty = new System.Windows.Forms.TabPage();
            this.dgvPropery = new System.Windows.Forms.DataGridView();
            this.colIDProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodeProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNameProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPartnerIDProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTypeProperty = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ttOrganizationsEdit = new System.Windows.Forms.ToolTip(this.components);
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.tcMain.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheck)).BeginInit();
            this.tpContacts.SuspendLayout();
            this.tpAdvanced.SuspendLayout();
            this.tpBank.SuspendLayout();
            this.tpOthersContacts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContacts)).BeginInit();
            this.tpProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPropery)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpGeneral);
            this.tcMain.Controls.Add(this.tpContacts);
            this.tcMain.Controls.Add(this.tpAdvanced);
            this.tcMain.Controls.Add(this.tpBank);
            this.tcMain.Controls.Add(this.tpOthersContacts);
            this.tcMain.Controls.Add(this.tpProperty);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(3, 53);
            this.tcMain.Multiline = true;
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(436, 312);
            this.tcMain.TabIndex = 4;
            this.tcMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tcMain_Selecting);
            // 
            // tpGeneral
            // 
            this.tpGeneral.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpGeneral.Controls.Add(this.chbAutoCode);
            this.tpGeneral.Controls.Add(this.pbCheck);
            this.tpGeneral.Controls.Add(this.btnGetDataOrganization);
            this.tpGeneral.Controls.Add(this.tbTaxNumber);
            this.tpGeneral.Controls.Add(this.lblTaxNumber);
            this.tpGeneral.Controls.Add(this.label1);
            this.tpGeneral.Controls.Add(this.cbStatus);
            this.tpGeneral.Controls.Add(this.lblIdentityNumber);
            this.tpGeneral.Controls.Add(this.tbIdentityNumber);
            this.tpGeneral.Controls.Add(this.tbPrintName);
            this.tpGeneral.Controls.Add(this.lblPrintName);
            this.tpGeneral.Controls.Add(this.tbDisplayName);
            this.tpGeneral.Controls.Add(this.lblDisplayName);
            this.tpGeneral.Controls.Add(this.tbCode);
            this.tpGeneral.Controls.Add(this.lblCode);
            this.tpGeneral.Location = new System.Drawing.Point(4, 40);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(428, 261);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "Основная";
            // 
            // chbAutoCode
            // 
            this.chbAutoCode.AutoSize = true;
            this.chbAutoCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbAutoCode.Location = new System.Drawing.Point(193, 23);
            this.chbAutoCode.Name = "chbAutoCode";
            this.chbAutoCode.Size = new System.Drawing.Size(15, 14);
            this.chbAutoCode.TabIndex = 10;
            this.chbAutoCode.UseVisualStyleBackColor = true;
            this.chbAutoCode.CheckedChanged += new System.EventHandler(this.chbAutoCode_CheckedChanged);
            // 
            // pbCheck
            // 
            this.pbCheck.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCheck.Location = new System.Drawing.Point(183, 19);
            this.pbCheck.Name = "pbCheck";
            this.pbCheck.Size = new System.Drawing.Size(33, 21);
            this.pbCheck.TabIndex = 41;
            this.pbCheck.TabStop = false;
            this.pbCheck.Click += new System.EventHandler(this.pbCheck_Click);
            // 
            // btnGetDataOrganization
            // 
            this.btnGetDataOrganization.BackColor = System.Drawing.Color.DarkOrange;
            this.btnGetDataOrganization.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetDataOrganization.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnGetDataOrganization.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetDataOrganization.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnGetDataOrganization.ForeColor = System.Drawing.Color.White;
            this.btnGetDataOrganization.Image = global::LormeVan.UI.Properties.Resources.RefreshWhite16;
            this.btnGetDataOrganization.Location = new System.Drawing.Point(183, 99);
            this.btnGetDataOrganization.Name = "btnGetDataOrganization";
            this.btnGetDataOrganization.Size = new System.Drawing.Size(33, 21);
            this.btnGetDataOrganization.TabIndex = 33;
            this.btnGetDataOrganization.UseVisualStyleBackColor = false;
            this.btnGetDataOrganization.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // tbTaxNumber
            // 
            this.tbTaxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbTaxNumber.Location = new System.Drawing.Point(222, 99);
            this.tbTaxNumber.MaxLength = 9;
            this.tbTaxNumber.Name = "tbTaxNumber";
            this.tbTaxNumber.Size = new System.Drawing.Size(204, 21);
            this.tbTaxNumber.TabIndex = 24;
            this.tbTaxNumber.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.tbTaxNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumber_KeyPress);
            // 
            // lblTaxNumber
            // 
            this.lblTaxNumber.AutoSize = true;
            this.lblTaxNumber.Location = new System.Drawing.Point(221, 83);
            this.lblTaxNumber.Name = "lblTaxNumber";
            this.lblTaxNumber.Size = new System.Drawing.Size(31, 13);
            this.lblTaxNumber.TabIndex = 23;
            this.lblTaxNumber.Text = "КПП";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Состояние";
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Items.AddRange(new object[] {
            "Скрытый",
            "Доступен"});
            this.cbStatus.Location = new System.Drawing.Point(10, 139);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(206, 21);
            this.cbStatus.TabIndex = 15;
            // 
            // lblIdentityNumber
            // 
            this.lblIdentityNumber.AutoSize = true;
            this.lblIdentityNumber.Location = new System.Drawing.Point(8, 83);
            this.lblIdentityNumber.Name = "lblIdentityNumber";
            this.lblIdentityNumber.Size = new System.Drawing.Size(31, 13);
            this.lblIdentityNumber.TabIndex = 12;
            this.lblIdentityNumber.Text = "ИНН";
            // 
            // tbIdentityNumber
            // 
            this.tbIdentityNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbIdentityNumber.Location = new System.Drawing.Point(10, 99);
            this.tbIdentityNumber.MaxLength = 12;
            this.tbIdentityNumber.Name = "tbIdentityNumber";
            this.tbIdentityNumber.Size = new System.Drawing.Size(174, 21);
            this.tbIdentityNumber.TabIndex = 11;
            this.tbIdentityNumber.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.tbIdentityNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbIdentityNumber_KeyDown);
            this.tbIdentityNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumber_KeyPress);
            // 
            // tbPrintName
            // 
            this.tbPrintName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPrintName.Location = new System.Drawing.Point(222, 59);
            this.tbPrintName.MaxLength = 255;
            this.tbPrintName.Name = "tbPrintName";
            this.tbPrintName.Size = new System.Drawing.Size(204, 21);
            this.tbPrintName.TabIndex = 5;
            this.tbPrintName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblPrintName
            // 
            this.lblPrintName.AutoSize = true;
            this.lblPrintName.Location = new System.Drawing.Point(220, 43);
            this.lblPrintName.Name = "lblPrintName";
            this.lblPrintName.Size = new System.Drawing.Size(99, 13);
            this.lblPrintName.TabIndex = 4;
            this.lblPrintName.Text = "Имя для печати";
            // 
            // tbDisplayName
            // 
            this.tbDisplayName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDisplayName.Location = new System.Drawing.Point(10, 59);
            this.tbDisplayName.MaxLength = 255;
            this.tbDisplayName.Name = "tbDisplayName";
            this.tbDisplayName.Size = new System.Drawing.Size(206, 21);
            this.tbDisplayName.TabIndex = 3;
            this.tbDisplayName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.AutoSize = true;
            this.lblDisplayName.Location = new System.Drawing.Point(8, 43);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new System.Drawing.Size(84, 13);
            this.lblDisplayName.TabIndex = 2;
            this.lblDisplayName.Text = "Организация";
            // 
            // tbCode
            // 
            this.tbCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCode.Location = new System.Drawing.Point(10, 19);
            this.tbCode.MaxLength = 50;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(174, 21);
            this.tbCode.TabIndex = 1;
            this.tbCode.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.tbCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCode_KeyDown);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(8, 3);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(30, 13);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Код";
            // 
            // tpContacts
            // 
            this.tpContacts.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpContacts.Controls.Add(this.tbAddressBusiness);
            this.tpContacts.Controls.Add(this.lblAddress);
            this.tpContacts.Controls.Add(this.tbAddress);
            this.tpContacts.Controls.Add(this.lblAddressBusiness);
            this.tpContacts.Controls.Add(this.lblAccountant);
            this.tpContacts.Controls.Add(this.cbAccountant);
            this.tpContacts.Controls.Add(this.lblDirector);
            this.tpContacts.Controls.Add(this.cbDirector);
            this.tpContacts.Controls.Add(this.tbEmail);
            this.tpContacts.Controls.Add(this.lblEmail);
            this.tpContacts.Controls.Add(this.tbPhone);
            this.tpContacts.Controls.Add(this.lblPhone);
            this.tpContacts.Location = new System.Drawing.Point(4, 40);
            this.tpContacts.Name = "tpContacts";
            this.tpContacts.Padding = new System.Windows.Forms.Padding(3);
            this.tpContacts.Size = new System.Drawing.Size(428, 261);
            this.tpContacts.TabIndex = 3;
            this.tpContacts.Text = "Контакты";
            // 
            // tbAddressBusiness
            // 
            this.tbAddressBusiness.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tbAddressBusiness.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbAddressBusiness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAddressBusiness.Location = new System.Drawing.Point(6, 99);
            this.tbAddressBusiness.MaxLength = 255;
            this.tbAddressBusiness.Multiline = true;
            this.tbAddressBusiness.Name = "tbAddressBusiness";
            this.tbAddressBusiness.Size = new System.Drawing.Size(416, 42);
            this.tbAddressBusiness.TabIndex = 40;
            this.tbAddressBusiness.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(8, 144);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(122, 13);
            this.lblAddress.TabIndex = 39;
            this.lblAddress.Text = "Фактический адрес";
            // 
            // tbAddress
            // 
            this.tbAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAddress.Location = new System.Drawing.Point(6, 160);
            this.tbAddress.MaxLength = 255;
            this.tbAddress.Multiline = true;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(416, 42);
            this.tbAddress.TabIndex = 38;
            // 
            // lblAddressBusiness
            // 
            this.lblAddressBusiness.AutoSize = true;
            this.lblAddressBusiness.Location = new System.Drawing.Point(8, 83);
            this.lblAddressBusiness.Name = "lblAddressBusiness";
            this.lblAddressBusiness.Size = new System.Drawing.Size(127, 13);
            this.lblAddressBusiness.TabIndex = 37;
            this.lblAddressBusiness.Text = "Юридический адрес";
            // 
            // lblAccountant
            // 
            this.lblAccountant.AutoSize = true;
            this.lblAccountant.Location = new System.Drawing.Point(217, 43);
            this.lblAccountant.Name = "lblAccountant";
            this.lblAccountant.Size = new System.Drawing.Size(67, 13);
            this.lblAccountant.TabIndex = 36;
            this.lblAccountant.Text = "Бухгалтер";
            // 
            // cbAccountant
            // 
            this.cbAccountant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccountant.FormattingEnabled = true;
            this.cbAccountant.Items.AddRange(new object[] {
            "Скрытый",
            "Доступен"});
            this.cbAccountant.Location = new System.Drawing.Point(217, 59);
            this.cbAccountant.Name = "cbAccountant";
            this.cbAccountant.Size = new System.Drawing.Size(205, 21);
            this.cbAccountant.TabIndex = 35;
            // 
            // lblDirector
            // 
            this.lblDirector.AutoSize = true;
            this.lblDirector.Location = new System.Drawing.Point(8, 43);
            this.lblDirector.Name = "lblDirector";
            this.lblDirector.Size = new System.Drawing.Size(62, 13);
            this.lblDirector.TabIndex = 34;
            this.lblDirector.Text = "Директор";
            // 
            // cbDirector
            // 
            this.cbDirector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDirector.FormattingEnabled = true;
            this.cbDirector.Items.AddRange(new object[] {
            "Скрытый",
            "Доступен"});
            this.cbDirector.Location = new System.Drawing.Point(6, 59);
            this.cbDirector.Name = "cbDirector";
            this.cbDirector.Size = new System.Drawing.Size(205, 21);
            this.cbDirector.TabIndex = 33;
            // 
            // tbEmail
            // 
            this.tbEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbEmail.Location = new System.Drawing.Point(217, 19);
            this.tbEmail.MaxLength = 50;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(205, 21);
            this.tbEmail.TabIndex = 13;
            this.tbEmail.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(217, 3);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(38, 13);
            this.lblEmail.TabIndex = 12;
            this.lblEmail.Text = "Email";
            // 
            // tbPhone
            // 
            this.tbPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPhone.Location = new System.Drawing.Point(6, 19);
            this.tbPhone.MaxLength = 50;
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(205, 21);
            this.tbPhone.TabIndex = 11;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(8, 3);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(58, 13);
            this.lblPhone.TabIndex = 10;
            this.lblPhone.Text = "Телефон";
            // 
            // tpAdvanced
            // 
            this.tpAdvanced.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpAdvanced.Controls.Add(this.lblToken);
            this.tpAdvanced.Controls.Add(this.tbToken);
            this.tpAdvanced.Controls.Add(this.cbTaxSystem);
            this.tpAdvanced.Controls.Add(this.lblTaxSystem);
            this.tpAdvanced.Controls.Add(this.lblVatGroup);
            this.tpAdvanced.Controls.Add(this.cbVatsGroups);
            this.tpAdvanced.Controls.Add(this.tbUniqueCode);
            this.tpAdvanced.Controls.Add(this.lblUniqueCode);
            this.tpAdvanced.Controls.Add(this.lblRegistrationNumber);
            this.tpAdvanced.Controls.Add(this.tbRegistrationNumber);
            this.tpAdvanced.Controls.Add(this.tbNote);
            this.tpAdvanced.Controls.Add(this.lblNote);
            this.tpAdvanced.Location = new System.Drawing.Point(4, 40);
            this.tpAdvanced.Name = "tpAdvanced";
            this.tpAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tpAdvanced.Size = new System.Drawing.Size(428, 261);
            this.tpAdvanced.TabIndex = 1;
            this.tpAdvanced.Text = "Расширенная";
            // 
            // lblToken
            // 
            this.lblToken.AutoSize = true;
            this.lblToken.Location = new System.Drawing.Point(8, 83);
            this.lblToken.Name = "lblToken";
            this.lblToken.Size = new System.Drawing.Size(87, 13);
            this.lblToken.TabIndex = 60;
            this.lblToken.Text = "Токен (ключ)";
            // 
            // tbToken
            // 
            this.tbToken.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbToken.Location = new System.Drawing.Point(6, 99);
            this.tbToken.MaxLength = 50;
            this.tbToken.Name = "tbToken";
            this.tbToken.Size = new System.Drawing.Size(416, 21);
            this.tbToken.TabIndex = 59;
            // 
            // cbTaxSystem
            // 
            this.cbTaxSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTaxSystem.Enabled = false;
            this.cbTaxSystem.FormattingEnabled = true;
            this.cbTaxSystem.Location = new System.Drawing.Point(217, 59);
            this.cbTaxSystem.Name = "cbTaxSystem";
            this.cbTaxSystem.Size = new System.Drawing.Size(205, 21);
            this.cbTaxSystem.TabIndex = 58;
            this.cbTaxSystem.Visible = false;
            // 
            // lblTaxSystem
            // 
            this.lblTaxSystem.AutoSize = true;
            this.lblTaxSystem.Enabled = false;
            this.lblTaxSystem.Location = new System.Drawing.Point(219, 43);
            this.lblTaxSystem.Name = "lblTaxSystem";
            this.lblTaxSystem.Size = new System.Drawing.Size(164, 13);
            this.lblTaxSystem.TabIndex = 57;
            this.lblTaxSystem.Text = "Система налогообложения";
            this.lblTaxSystem.Visible = false;
            // 
            // lblVatGroup
            // 
            this.lblVatGroup.AutoSize = true;
            this.lblVatGroup.Location = new System.Drawing.Point(8, 43);
            this.lblVatGroup.Name = "lblVatGroup";
            this.lblVatGroup.Size = new System.Drawing.Size(77, 13);
            this.lblVatGroup.TabIndex = 54;
            this.lblVatGroup.Text = "Группа НДС";
            // 
            // cbVatsGroups
            // 
            this.cbVatsGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVatsGroups.DropDownWidth = 300;
            this.cbVatsGroups.FormattingEnabled = true;
            this.cbVatsGroups.Location = new System.Drawing.Point(6, 59);
            this.cbVatsGroups.MaxDropDownItems = 6;
            this.cbVatsGroups.Name = "cbVatsGroups";
            this.cbVatsGroups.Size = new System.Drawing.Size(205, 21);
            this.cbVatsGroups.TabIndex = 53;
            // 
            // tbUniqueCode
            // 
            this.tbUniqueCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbUniqueCode.Location = new System.Drawing.Point(217, 19);
            this.tbUniqueCode.MaxLength = 50;
            this.tbUniqueCode.Name = "tbUniqueCode";
            this.tbUniqueCode.Size = new System.Drawing.Size(205, 21);
            this.tbUniqueCode.TabIndex = 32;
            this.tbUniqueCode.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblUniqueCode
            // 
            this.lblUniqueCode.AutoSize = true;
            this.lblUniqueCode.Location = new System.Drawing.Point(217, 3);
            this.lblUniqueCode.Name = "lblUniqueCode";
            this.lblUniqueCode.Size = new System.Drawing.Size(106, 13);
            this.lblUniqueCode.TabIndex = 31;
            this.lblUniqueCode.Text = "Уникальный код";
            // 
            // lblRegistrationNumber
            // 
            this.lblRegistrationNumber.AutoSize = true;
            this.lblRegistrationNumber.Location = new System.Drawing.Point(8, 3);
            this.lblRegistrationNumber.Name = "lblRegistrationNumber";
            this.lblRegistrationNumber.Size = new System.Drawing.Size(37, 13);
            this.lblRegistrationNumber.TabIndex = 30;
            this.lblRegistrationNumber.Text = "ОГРН";
            // 
            // tbRegistrationNumber
            // 
            this.tbRegistrationNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbRegistrationNumber.Location = new System.Drawing.Point(6, 19);
            this.tbRegistrationNumber.MaxLength = 50;
            this.tbRegistrationNumber.Name = "tbRegistrationNumber";
            this.tbRegistrationNumber.Size = new System.Drawing.Size(205, 21);
            this.tbRegistrationNumber.TabIndex = 29;
            // 
            // tbNote
            // 
            this.tbNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNote.Location = new System.Drawing.Point(6, 141);
            this.tbNote.MaxLength = 255;
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(416, 42);
            this.tbNote.TabIndex = 18;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(8, 125);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(78, 13);
            this.lblNote.TabIndex = 17;
            this.lblNote.Text = "Примечание";
            // 
            // tpBank
            // 
            this.tpBank.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpBank.Controls.Add(this.tbBankAddress);
            this.tpBank.Controls.Add(this.lblBankAddress);
            this.tpBank.Controls.Add(this.tbRecipientCode);
            this.tpBank.Controls.Add(this.lblRecipientCode);
            this.tpBank.Controls.Add(this.btnGetDataBankSWIFT);
            this.tpBank.Controls.Add(this.tbBankSWIFT);
            this.tpBank.Controls.Add(this.lblSWIFT);
            this.tpBank.Controls.Add(this.btnGetDataBankCode);
            this.tpBank.Controls.Add(this.tbPublicCode);
            this.tpBank.Controls.Add(this.lblPublicCode);
            this.tpBank.Controls.Add(this.tbClassifierCode);
            this.tpBank.Controls.Add(this.lblClassifierCode);
            this.tpBank.Controls.Add(this.tbBankAccount2);
            this.tpBank.Controls.Add(this.lblBankAccount2);
            this.tpBank.Controls.Add(this.tbBankAccount);
            this.tpBank.Controls.Add(this.lblBankAccount);
            this.tpBank.Controls.Add(this.tbBankCode);
            this.tpBank.Controls.Add(this.lblBankCode);
            this.tpBank.Controls.Add(this.tbBankName);
            this.tpBank.Controls.Add(this.lblBankName);
            this.tpBank.Location = new System.Drawing.Point(4, 40);
            this.tpBank.Name = "tpBank";
            this.tpBank.Padding = new System.Windows.Forms.Padding(3);
            this.tpBank.Size = new System.Drawing.Size(428, 268);
            this.tpBank.TabIndex = 2;
            this.tpBank.Text = "Банк";
            // 
            // tbBankAddress
            // 
            this.tbBankAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tbBankAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbBankAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbBankAddress.Location = new System.Drawing.Point(8, 221);
            this.tbBankAddress.MaxLength = 255;
            this.tbBankAddress.Multiline = true;
            this.tbBankAddress.Name = "tbBankAddress";
            this.tbBankAddress.Size = new System.Drawing.Size(416, 42);
            this.tbBankAddress.TabIndex = 43;
            // 
            // lblBankAddress
            // 
            this.lblBankAddress.AutoSize = true;
            this.lblBankAddress.Location = new System.Drawing.Point(5, 205);
            this.lblBankAddress.Name = "lblBankAddress";
            this.lblBankAddress.Size = new System.Drawing.Size(43, 13);
            this.lblBankAddress.TabIndex = 42;
            this.lblBankAddress.Text = "Адрес";
            // 
            // tbRecipientCode
            // 
            this.tbRecipientCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbRecipientCode.Location = new System.Drawing.Point(8, 181);
            this.tbRecipientCode.MaxLength = 50;
            this.tbRecipientCode.Name = "tbRecipientCode";
            this.tbRecipientCode.Size = new System.Drawing.Size(205, 21);
            this.tbRecipientCode.TabIndex = 41;
            // 
            // lblRecipientCode
            // 
            this.lblRecipientCode.AutoSize = true;
            this.lblRecipientCode.Location = new System.Drawing.Point(5, 165);
            this.lblRecipientCode.Name = "lblRecipientCode";
            this.lblRecipientCode.Size = new System.Drawing.Size(114, 13);
            this.lblRecipientCode.TabIndex = 40;
            this.lblRecipientCode.Text = "Код бенефициара";
            // 
            // btnGetDataBankSWIFT
            // 
            this.btnGetDataBankSWIFT.BackColor = System.Drawing.Color.DarkOrange;
            this.btnGetDataBankSWIFT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetDataBankSWIFT.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnGetDataBankSWIFT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetDataBankSWIFT.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnGetDataBankSWIFT.ForeColor = System.Drawing.Color.White;
            this.btnGetDataBankSWIFT.Image = global::LormeVan.UI.Properties.Resources.RefreshWhite16;
            this.btnGetDataBankSWIFT.Location = new System.Drawing.Point(391, 21);
            this.btnGetDataBankSWIFT.Name = "btnGetDataBankSWIFT";
            this.btnGetDataBankSWIFT.Size = new System.Drawing.Size(33, 21);
            this.btnGetDataBankSWIFT.TabIndex = 37;
            this.btnGetDataBankSWIFT.UseVisualStyleBackColor = false;
            this.btnGetDataBankSWIFT.Click += new System.EventHandler(this.btnGetDataBankSWIFT_Click);
            // 
            // tbBankSWIFT
            // 
            this.tbBankSWIFT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbBankSWIFT.Location = new System.Drawing.Point(219, 21);
            this.tbBankSWIFT.MaxLength = 50;
            this.tbBankSWIFT.Name = "tbBankSWIFT";
            this.tbBankSWIFT.Size = new System.Drawing.Size(173, 21);
            this.tbBankSWIFT.TabIndex = 36;
            this.tbBankSWIFT.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.tbBankSWIFT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSWIFT_KeyDown);
            // 
            // lblSWIFT
            // 
            this.lblSWIFT.AutoSize = true;
            this.lblSWIFT.Location = new System.Drawing.Point(216, 5);
            this.lblSWIFT.Name = "lblSWIFT";
            this.lblSWIFT.Size = new System.Drawing.Size(44, 13);
            this.lblSWIFT.TabIndex = 35;
            this.lblSWIFT.Text = "SWIFT";
            // 
            // btnGetDataBankCode
            // 
            this.btnGetDataBankCode.BackColor = System.Drawing.Color.DarkOrange;
            this.btnGetDataBankCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetDataBankCode.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnGetDataBankCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetDataBankCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnGetDataBankCode.ForeColor = System.Drawing.Color.White;
            this.btnGetDataBankCode.Image = global::LormeVan.UI.Properties.Resources.RefreshWhite16;
            this.btnGetDataBankCode.Location = new System.Drawing.Point(180, 21);
            this.btnGetDataBankCode.Name = "btnGetDataBankCode";
            this.btnGetDataBankCode.Size = new System.Drawing.Size(33, 21);
            this.btnGetDataBankCode.TabIndex = 34;
            this.btnGetDataBankCode.UseVisualStyleBackColor = false;
            this.btnGetDataBankCode.Click += new System.EventHandler(this.btnGetDataBankCode_Click);
            // 
            // tbPublicCode
            // 
            this.tbPublicCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPublicCode.Location = new System.Drawing.Point(219, 141);
            this.tbPublicCode.MaxLength = 50;
            this.tbPublicCode.Name = "tbPublicCode";
            this.tbPublicCode.Size = new System.Drawing.Size(205, 21);
            this.tbPublicCode.TabIndex = 19;
            // 
            // lblPublicCode
            // 
            this.lblPublicCode.AutoSize = true;
            this.lblPublicCode.Location = new System.Drawing.Point(216, 125);
            this.lblPublicCode.Name = "lblPublicCode";
            this.lblPublicCode.Size = new System.Drawing.Size(41, 13);
            this.lblPublicCode.TabIndex = 18;
            this.lblPublicCode.Text = "ОКПО";
            // 
            // tbClassifierCode
            // 
            this.tbClassifierCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbClassifierCode.Location = new System.Drawing.Point(8, 141);
            this.tbClassifierCode.MaxLength = 50;
            this.tbClassifierCode.Name = "tbClassifierCode";
            this.tbClassifierCode.Size = new System.Drawing.Size(205, 21);
            this.tbClassifierCode.TabIndex = 17;
            // 
            // lblClassifierCode
            // 
            this.lblClassifierCode.AutoSize = true;
            this.lblClassifierCode.Location = new System.Drawing.Point(5, 125);
            this.lblClassifierCode.Name = "lblClassifierCode";
            this.lblClassifierCode.Size = new System.Drawing.Size(40, 13);
            this.lblClassifierCode.TabIndex = 16;
            this.lblClassifierCode.Text = "ОКПД";
            // 
            // tbBankAccount2
            // 
            this.tbBankAccount2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbBankAccount2.Location = new System.Drawing.Point(219, 101);
            this.tbBankAccount2.MaxLength = 50;
            this.tbBankAccount2.Name = "tbBankAccount2";
            this.tbBankAccount2.Size = new System.Drawing.Size(205, 21);
            this.tbBankAccount2.TabIndex = 15;
            // 
            // lblBankAccount2
            // 
            this.lblBankAccount2.AutoSize = true;
            this.lblBankAccount2.Location = new System.Drawing.Point(216, 85);
            this.lblBankAccount2.Name = "lblBankAccount2";
            this.lblBankAccount2.Size = new System.Drawing.Size(153, 13);
            this.lblBankAccount2.TabIndex = 14;
            this.lblBankAccount2.Text = "Корреспондентский счет";
            // 
            // tbBankAccount
            // 
            this.tbBankAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbBankAccount.Location = new System.Drawing.Point(8, 101);
            this.tbBankAccount.MaxLength = 50;
            this.tbBankAccount.Name = "tbBankAccount";
            this.tbBankAccount.Size = new System.Drawing.Size(205, 21);
            this.tbBankAccount.TabIndex = 13;
            this.tbBankAccount.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblBankAccount
            // 
            this.lblBankAccount.AutoSize = true;
            this.lblBankAccount.Location = new System.Drawing.Point(5, 85);
            this.lblBankAccount.Name = "lblBankAccount";
            this.lblBankAccount.Size = new System.Drawing.Size(98, 13);
            this.lblBankAccount.TabIndex = 12;
            this.lblBankAccount.Text = "Расчетный счет";
            // 
            // tbBankCode
            // 
            this.tbBankCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbBankCode.Location = new System.Drawing.Point(8, 21);
            this.tbBankCode.MaxLength = 50;
            this.tbBankCode.Name = "tbBankCode";
            this.tbBankCode.Size = new System.Drawing.Size(173, 21);
            this.tbBankCode.TabIndex = 11;
            this.tbBankCode.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.tbBankCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBankCode_KeyDown);
            // 
            // lblBankCode
            // 
            this.lblBankCode.AutoSize = true;
            this.lblBankCode.Location = new System.Drawing.Point(5, 5);
            this.lblBankCode.Name = "lblBankCode";
            this.lblBankCode.Size = new System.Drawing.Size(31, 13);
            this.lblBankCode.TabIndex = 10;
            this.lblBankCode.Text = "БИК";
            // 
            // tbBankName
            // 
            this.tbBankName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbBankName.Location = new System.Drawing.Point(8, 61);
            this.tbBankName.MaxLength = 255;
            this.tbBankName.Name = "tbBankName";
            this.tbBankName.Size = new System.Drawing.Size(416, 21);
            this.tbBankName.TabIndex = 9;
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.Location = new System.Drawing.Point(5, 45);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(36, 13);
            this.lblBankName.TabIndex = 8;
            this.lblBankName.Text = "Банк";
            // 
            // tpOthersContacts
            // 
            this.tpOthersContacts.Controls.Add(this.dgvContacts);
            this.tpOthersContacts.Location = new System.Drawing.Point(4, 40);
            this.tpOthersContacts.Name = "tpOthersContacts";
            this.tpOthersContacts.Padding = new System.Windows.Forms.Padding(3);
            this.tpOthersContacts.Size = new System.Drawing.Size(428, 261);
            this.tpOthersContacts.TabIndex = 4;
            this.tpOthersContacts.Text = "Другие контакты";
            this.tpOthersContacts.UseVisualStyleBackColor = true;
            // 
            // dgvContacts
            // 
            this.dgvContacts.AllowUserToResizeRows = false;
            this.dgvContacts.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIDContacts,
            this.colPartnerIDContacts,
            this.colNameContacts,
            this.colPhoneContacts,
            this.colEmailContacts,
            this.colPositionContacts});
            this.dgvContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvContacts.Location = new System.Drawing.Point(3, 3);
            this.dgvContacts.MultiSelect = false;
            this.dgvContacts.Name = "dgvContacts";
            this.dgvContacts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvContacts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvContacts.Size = new System.Drawing.Size(422, 255);
            this.dgvContacts.TabIndex = 3;
            this.dgvContacts.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvContacts_UserDeletingRow);
            // 
            // colIDContacts
            // 
            this.colIDContacts.DataPropertyName = "ID";
            this.colIDContacts.HeaderText = "ID";
            this.colIDContacts.MinimumWidth = 6;
            this.colIDContacts.Name = "colIDContacts";
            this.colIDContacts.Visible = false;
            this.colIDContacts.Width = 125;
            // 
            // colPartnerIDContacts
            // 
            this.colPartnerIDContacts.DataPropertyName = "PartnerID";
            this.colPartnerIDContacts.HeaderText = "PartnerID";
            this.colPartnerIDContacts.MinimumWidth = 6;
            this.colPartnerIDContacts.Name = "colPartnerIDContacts";
            this.colPartnerIDContacts.Visible = false;
            this.colPartnerIDContacts.Width = 125;
            // 
            // colNameContacts
            // 
            this.colNameContacts.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNameContacts.DataPropertyName = "Name";
            dataGridViewCellStyle1.NullValue = null;
            this.colNameContacts.DefaultCellStyle = dataGridViewCellStyle1;
            this.colNameContacts.HeaderText = "Имя";
            this.colNameContacts.MaxInputLength = 255;
            this.colNameContacts.MinimumWidth = 6;
            this.colNameContacts.Name = "colNameContacts";
            // 
            // colPhoneContacts
            // 
            this.colPhoneContacts.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colPhoneContacts.DataPropertyName = "Phone";
            this.colPhoneContacts.HeaderText = "Телефон";
            this.colPhoneContacts.MaxInputLength = 50;
            this.colPhoneContacts.MinimumWidth = 6;
            this.colPhoneContacts.Name = "colPhoneContacts";
            this.colPhoneContacts.Width = 83;
            // 
            // colEmailContacts
            // 
            this.colEmailContacts.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colEmailContacts.DataPropertyName = "Email";
            this.colEmailContacts.HeaderText = "Email";
            this.colEmailContacts.MaxInputLength = 50;
            this.colEmailContacts.MinimumWidth = 6;
            this.colEmailContacts.Name = "colEmailContacts";
            this.colEmailContacts.Width = 63;
            // 
            // colPositionContacts
            // 
            this.colPositionContacts.DataPropertyName = "Position";
            this.colPositionContacts.HeaderText = "Должность";
            this.colPositionContacts.MaxInputLength = 255;
            this.colPositionContacts.Name = "colPositionContacts";
            // 
            // tpProperty
            // 
            this.tpProperty.Controls.Add(this.dgvPropery);
            this.tpProperty.Location = new System.Drawing.Point(4, 40);
            this.tpProperty.Name = "tpProperty";
            this.tpProperty.Padding = new System.Windows.Forms.Padding(3);
            this.tpProperty.Size = new System.Drawing.Size(428, 261);
            this.tpProperty.TabIndex = 5;
            this.tpProperty.Text = "Имущество";
            this.tpProperty.UseVisualStyleBackColor = true;
            // 
            // dgvPropery
            // 
            this.dgvPropery.AllowUserToResizeRows = false;
            this.dgvPropery.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPropery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPropery.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIDProperty,
            this.colCodeProperty,
            this.colNameProperty,
            this.colPartnerIDProperty,
            this.colTypeProperty});
            this.dgvPropery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPropery.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPropery.Location = new System.Drawing.Point(3, 3);
            this.dgvPropery.MultiSelect = false;
            this.dgvPropery.Name = "dgvPropery";
            this.dgvPropery.RowHeadersWidth = 25;
            this.dgvPropery.Size = new System.Drawing.Size(422, 255);
            this.dgvPropery.TabIndex = 1;
            this.dgvPropery.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPropery_CellClick);
            this.dgvPropery.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvPropery_DefaultValuesNeeded);
            this.dgvPropery.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPropery_RowHeaderMouseClick);
            this.dgvPropery.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvPropery_UserDeletingRow);
            // 
            // colIDProperty
            // 
            this.colIDProperty.DataPropertyName = "ID";
            this.colIDProperty.HeaderText = "ID";
            this.colIDProperty.MinimumWidth = 6;
            this.colIDProperty.Name = "colIDProperty";
            this.colIDProperty.ReadOnly = true;
            this.colIDProperty.Visible = false;
            this.colIDProperty.Width = 125;
            // 
            // colCodeProperty
            // 
            this.colCodeProperty.DataPropertyName = "Code";
            this.colCodeProperty.HeaderText = "Код";
            this.colCodeProperty.MaxInputLength = 50;
            this.colCodeProperty.MinimumWidth = 6;
            this.colCodeProperty.Name = "colCodeProperty";
            this.colCodeProperty.Width = 125;
            // 
            // colNameProperty
            // 
            this.colNameProperty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNameProperty.DataPropertyName = "Name";
            this.colNameProperty.HeaderText = "Наименование";
            this.colNameProperty.MaxInputLength = 255;
            this.colNameProperty.MinimumWidth = 6;
            this.colNameProperty.Name = "colNameProperty";
            // 
            // colPartnerIDProperty
            // 
            this.colPartnerIDProperty.DataPropertyName = "PartnerID";
            this.colPartnerIDProperty.HeaderText = "PartnerID";
            this.colPartnerIDProperty.MinimumWidth = 6;
            this.colPartnerIDProperty.Name = "colPartnerIDProperty";
            this.colPartnerIDProperty.ReadOnly = true;
            this.colPartnerIDProperty.Visible = false;
            this.colPartnerIDProperty.Width = 125;
            // 
            // colTypeProperty
            // 
            this.colTypeProperty.DataPropertyName = "TypeID";
            dataGridViewCellStyle2.NullValue = null;
            this.colTypeProperty.DefaultCellStyle = dataGridViewCellStyle2;
            this.colTypeProperty.HeaderText = "Тип";
            this.colTypeProperty.MinimumWidth = 6;
            this.colTypeProperty.Name = "colTypeProperty";
            this.colTypeProperty.Width = 125;
            // 
            // ttOrganizationsEdit
            // 
            this.ttOrganizationsEdit.AutoPopDelay = 5000;
            this.ttOrganizationsEdit.InitialDelay = 0;
            this.ttOrganizationsEdit.ReshowDelay = 100;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.tcMain, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(442, 368);
            this.tlpMain.TabIndex = 4;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(3, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(439, 50);
            this.flpTop.TabIndex = 78;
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
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.Size = new System.Drawing.Size(202, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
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
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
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
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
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
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FOrganizationsEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(442, 368);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FOrganizationsEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Организация";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FOrganizationsEdit_FormClosing);
            this.Load += new System.EventHandler(this.FOrganizationsEdit_Load);
            this.tcMain.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.tpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheck)).EndInit();
            this.tpContacts.ResumeLayout(false);
            this.tpContacts.PerformLayout();
            this.tpAdvanced.ResumeLayout(false);
            this.tpAdvanced.PerformLayout();
            this.tpBank.ResumeLayout(false);
            this.tpBank.PerformLayout();
            this.tpOthersContacts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvContacts)).EndInit();
            this.tpProperty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPropery)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.TextBox tbPrintName;
        private System.Windows.Forms.Label lblPrintName;
        private System.Windows.Forms.TextBox tbDisplayName;
        private System.Windows.Forms.Label lblDisplayName;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TabPage tpAdvanced;
        private System.Windows.Forms.CheckBox chbAutoCode;
        private System.Windows.Forms.Label lblIdentityNumber;
        private System.Windows.Forms.TextBox tbIdentityNumber;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.TextBox tbTaxNumber;
        private System.Windows.Forms.Label lblTaxNumber;
        private System.Windows.Forms.TabPage tpBank;
        private System.Windows.Forms.TextBox tbBankAccount2;
        private System.Windows.Forms.Label lblBankAccount2;
        private System.Windows.Forms.TextBox tbBankAccount;
        private System.Windows.Forms.Label lblBankAccount;
        private System.Windows.Forms.TextBox tbBankCode;
        private System.Windows.Forms.Label lblBankCode;
        private System.Windows.Forms.TextBox tbBankName;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.TextBox tbPublicCode;
        private System.Windows.Forms.Label lblPublicCode;
        private System.Windows.Forms.TextBox tbClassifierCode;
        private System.Windows.Forms.Label lblClassifierCode;
        private System.Windows.Forms.Button btnGetDataOrganization;
        private System.Windows.Forms.TextBox tbBankSWIFT;
        private System.Windows.Forms.Label lblSWIFT;
        private System.Windows.Forms.Button btnGetDataBankCode;
        private System.Windows.Forms.Button btnGetDataBankSWIFT;
        private System.Windows.Forms.TabPage tpContacts;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox tbPhone;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblAccountant;
        private System.Windows.Forms.ComboBox cbAccountant;
        private System.Windows.Forms.Label lblDirector;
        private System.Windows.Forms.ComboBox cbDirector;
        private System.Windows.Forms.TextBox tbAddressBusiness;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lblAddressBusiness;
        private System.Windows.Forms.TextBox tbUniqueCode;
        private System.Windows.Forms.Label lblUniqueCode;
        private System.Windows.Forms.Label lblRegistrationNumber;
        private System.Windows.Forms.TextBox tbRegistrationNumber;
        private System.Windows.Forms.PictureBox pbCheck;
        private System.Windows.Forms.ToolTip ttOrganizationsEdit;
        private System.Windows.Forms.Label lblVatGroup;
        private System.Windows.Forms.ComboBox cbVatsGroups;
        private System.Windows.Forms.ComboBox cbTaxSystem;
        private System.Windows.Forms.Label lblTaxSystem;
        private System.Windows.Forms.TextBox tbRecipientCode;
        private System.Windows.Forms.Label lblRecipientCode;
        private System.Windows.Forms.TextBox tbBankAddress;
        private System.Windows.Forms.Label lblBankAddress;
        private System.Windows.Forms.TabPage tpOthersContacts;
        private System.Windows.Forms.DataGridView dgvContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIDContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPartnerIDContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNameContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPhoneContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmailContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPositionContacts;
        private System.Windows.Forms.TabPage tpProperty;
        private System.Windows.Forms.DataGridView dgvPropery;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIDProperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodeProperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNameProperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPartnerIDProperty;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTypeProperty;
        private System.Windows.Forms.Label lblToken;
        private System.Windows.Forms.TextBox tbToken;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
    }
}
