namespace CylaRen
{
    partial class fRegOrganization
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fRegOrganization));
            this.lblKPP = new System.Windows.Forms.Label();
            this.lblINN = new System.Windows.Forms.Label();
            this.lblOrgName = new System.Windows.Forms.Label();
            this.lblMiddleName = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.tbKPP = new System.Windows.Forms.TextBox();
            this.tbINN = new System.Windows.Forms.TextBox();
            this.tbOrgName = new System.Windows.Forms.TextBox();
            this.tbMiddleName = new System.Windows.Forms.TextBox();
            this.tbFirstName = new System.Windows.Forms.TextBox();
            this.tbLastName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbAddress = new System.Windows.Forms.GroupBox();
            this.lblApartament = new System.Windows.Forms.Label();
            this.tbAppartament = new System.Windows.Forms.TextBox();
            this.lblHouse = new System.Windows.Forms.Label();
            this.lblBuilding = new System.Windows.Forms.Label();
            this.tbHouse = new System.Windows.Forms.TextBox();
            this.tbBuilding = new System.Windows.Forms.TextBox();
            this.lblStreet = new System.Windows.Forms.Label();
            this.tbStreet = new System.Windows.Forms.TextBox();
            this.lblZipCode = new System.Windows.Forms.Label();
            this.lblSettlement = new System.Windows.Forms.Label();
            this.tbZipCode = new System.Windows.Forms.TextBox();
            this.tbSettlement = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblDistrict = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.tbCity = new System.Windows.Forms.TextBox();
            this.tbDistrict = new System.Windows.Forms.TextBox();
            this.tbState = new System.Windows.Forms.TextBox();
            this.lblCodeNO = new System.Windows.Forms.Label();
            this.lblOGRN = new System.Windows.Forms.Label();
            this.tbCodeNO = new System.Windows.Forms.TextBox();
            this.tbOGRN = new System.Windows.Forms.TextBox();
            this.cbOrgType = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pBottomButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblLicOffer = new System.Windows.Forms.LinkLabel();
            this.chbLicens = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblcbOrgType = new System.Windows.Forms.Label();
            this.gbClient = new System.Windows.Forms.GroupBox();
            this.panel1.SuspendLayout();
            this.gbAddress.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.pBottomButtons.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gbClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblKPP
            // 
            this.lblKPP.AutoSize = true;
            this.lblKPP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblKPP.Location = new System.Drawing.Point(161, 54);
            this.lblKPP.Name = "lblKPP";
            this.lblKPP.Size = new System.Drawing.Size(38, 17);
            this.lblKPP.TabIndex = 23;
            this.lblKPP.Text = "КПП";
            // 
            // lblINN
            // 
            this.lblINN.AutoSize = true;
            this.lblINN.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblINN.Location = new System.Drawing.Point(11, 53);
            this.lblINN.Name = "lblINN";
            this.lblINN.Size = new System.Drawing.Size(39, 17);
            this.lblINN.TabIndex = 22;
            this.lblINN.Text = "ИНН";
            // 
            // lblOrgName
            // 
            this.lblOrgName.AutoSize = true;
            this.lblOrgName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOrgName.Location = new System.Drawing.Point(11, 7);
            this.lblOrgName.Name = "lblOrgName";
            this.lblOrgName.Size = new System.Drawing.Size(174, 17);
            this.lblOrgName.TabIndex = 21;
            this.lblOrgName.Text = "Название организации";
            // 
            // lblMiddleName
            // 
            this.lblMiddleName.AutoSize = true;
            this.lblMiddleName.Location = new System.Drawing.Point(439, 24);
            this.lblMiddleName.Name = "lblMiddleName";
            this.lblMiddleName.Size = new System.Drawing.Size(74, 17);
            this.lblMiddleName.TabIndex = 20;
            this.lblMiddleName.Text = "Отчество";
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(224, 25);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(37, 17);
            this.lblFirstName.TabIndex = 19;
            this.lblFirstName.Text = "Имя";
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(11, 25);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(72, 17);
            this.lblLastName.TabIndex = 18;
            this.lblLastName.Text = "Фамилия";
            // 
            // tbKPP
            // 
            this.tbKPP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKPP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbKPP.Location = new System.Drawing.Point(155, 72);
            this.tbKPP.MaxLength = 9;
            this.tbKPP.Name = "tbKPP";
            this.tbKPP.Size = new System.Drawing.Size(138, 24);
            this.tbKPP.TabIndex = 17;
            this.tbKPP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumber_KeyPress);
            // 
            // tbINN
            // 
            this.tbINN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbINN.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbINN.Location = new System.Drawing.Point(11, 72);
            this.tbINN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbINN.MaxLength = 12;
            this.tbINN.Name = "tbINN";
            this.tbINN.Size = new System.Drawing.Size(138, 24);
            this.tbINN.TabIndex = 16;
            this.tbINN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumber_KeyPress);
            // 
            // tbOrgName
            // 
            this.tbOrgName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbOrgName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOrgName.Location = new System.Drawing.Point(11, 25);
            this.tbOrgName.MaxLength = 100;
            this.tbOrgName.Name = "tbOrgName";
            this.tbOrgName.Size = new System.Drawing.Size(426, 24);
            this.tbOrgName.TabIndex = 15;
            // 
            // tbMiddleName
            // 
            this.tbMiddleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbMiddleName.Location = new System.Drawing.Point(443, 43);
            this.tbMiddleName.MaxLength = 50;
            this.tbMiddleName.Name = "tbMiddleName";
            this.tbMiddleName.Size = new System.Drawing.Size(281, 24);
            this.tbMiddleName.TabIndex = 14;
            // 
            // tbFirstName
            // 
            this.tbFirstName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFirstName.Location = new System.Drawing.Point(224, 43);
            this.tbFirstName.MaxLength = 50;
            this.tbFirstName.Name = "tbFirstName";
            this.tbFirstName.Size = new System.Drawing.Size(213, 24);
            this.tbFirstName.TabIndex = 13;
            // 
            // tbLastName
            // 
            this.tbLastName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbLastName.Location = new System.Drawing.Point(11, 43);
            this.tbLastName.MaxLength = 50;
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.Size = new System.Drawing.Size(207, 24);
            this.tbLastName.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbAddress);
            this.panel1.Location = new System.Drawing.Point(3, 196);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(733, 161);
            this.panel1.TabIndex = 0;
            // 
            // gbAddress
            // 
            this.gbAddress.Controls.Add(this.lblApartament);
            this.gbAddress.Controls.Add(this.tbAppartament);
            this.gbAddress.Controls.Add(this.lblHouse);
            this.gbAddress.Controls.Add(this.lblBuilding);
            this.gbAddress.Controls.Add(this.tbHouse);
            this.gbAddress.Controls.Add(this.tbBuilding);
            this.gbAddress.Controls.Add(this.lblStreet);
            this.gbAddress.Controls.Add(this.tbStreet);
            this.gbAddress.Controls.Add(this.lblZipCode);
            this.gbAddress.Controls.Add(this.lblSettlement);
            this.gbAddress.Controls.Add(this.tbZipCode);
            this.gbAddress.Controls.Add(this.tbSettlement);
            this.gbAddress.Controls.Add(this.lblCity);
            this.gbAddress.Controls.Add(this.lblDistrict);
            this.gbAddress.Controls.Add(this.lblState);
            this.gbAddress.Controls.Add(this.tbCity);
            this.gbAddress.Controls.Add(this.tbDistrict);
            this.gbAddress.Controls.Add(this.tbState);
            this.gbAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAddress.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbAddress.Location = new System.Drawing.Point(0, 0);
            this.gbAddress.Name = "gbAddress";
            this.gbAddress.Size = new System.Drawing.Size(733, 161);
            this.gbAddress.TabIndex = 31;
            this.gbAddress.TabStop = false;
            this.gbAddress.Text = "Адрес";
            this.gbAddress.Enter += new System.EventHandler(this.GbAddress_Enter);
            // 
            // lblApartament
            // 
            this.lblApartament.AutoSize = true;
            this.lblApartament.Location = new System.Drawing.Point(579, 111);
            this.lblApartament.Name = "lblApartament";
            this.lblApartament.Size = new System.Drawing.Size(123, 17);
            this.lblApartament.TabIndex = 48;
            this.lblApartament.Text = "Квартира, офис";
            // 
            // tbAppartament
            // 
            this.tbAppartament.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAppartament.Location = new System.Drawing.Point(579, 129);
            this.tbAppartament.Name = "tbAppartament";
            this.tbAppartament.Size = new System.Drawing.Size(146, 24);
            this.tbAppartament.TabIndex = 47;
            // 
            // lblHouse
            // 
            this.lblHouse.AutoSize = true;
            this.lblHouse.Location = new System.Drawing.Point(504, 111);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(37, 17);
            this.lblHouse.TabIndex = 46;
            this.lblHouse.Text = "Дом";
            // 
            // lblBuilding
            // 
            this.lblBuilding.AutoSize = true;
            this.lblBuilding.Location = new System.Drawing.Point(337, 111);
            this.lblBuilding.Name = "lblBuilding";
            this.lblBuilding.Size = new System.Drawing.Size(138, 17);
            this.lblBuilding.TabIndex = 45;
            this.lblBuilding.Text = "Строение, корпус";
            // 
            // tbHouse
            // 
            this.tbHouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbHouse.Location = new System.Drawing.Point(508, 129);
            this.tbHouse.Name = "tbHouse";
            this.tbHouse.Size = new System.Drawing.Size(65, 24);
            this.tbHouse.TabIndex = 44;
            // 
            // tbBuilding
            // 
            this.tbBuilding.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbBuilding.Location = new System.Drawing.Point(337, 129);
            this.tbBuilding.Name = "tbBuilding";
            this.tbBuilding.Size = new System.Drawing.Size(161, 24);
            this.tbBuilding.TabIndex = 43;
            // 
            // lblStreet
            // 
            this.lblStreet.AutoSize = true;
            this.lblStreet.Location = new System.Drawing.Point(12, 111);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(53, 17);
            this.lblStreet.TabIndex = 42;
            this.lblStreet.Text = "Улица";
            // 
            // tbStreet
            // 
            this.tbStreet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbStreet.Location = new System.Drawing.Point(12, 129);
            this.tbStreet.Name = "tbStreet";
            this.tbStreet.Size = new System.Drawing.Size(319, 24);
            this.tbStreet.TabIndex = 41;
            // 
            // lblZipCode
            // 
            this.lblZipCode.AutoSize = true;
            this.lblZipCode.Location = new System.Drawing.Point(8, 65);
            this.lblZipCode.Name = "lblZipCode";
            this.lblZipCode.Size = new System.Drawing.Size(61, 17);
            this.lblZipCode.TabIndex = 40;
            this.lblZipCode.Text = "Индекс";
            // 
            // lblSettlement
            // 
            this.lblSettlement.AutoSize = true;
            this.lblSettlement.Location = new System.Drawing.Point(444, 65);
            this.lblSettlement.Name = "lblSettlement";
            this.lblSettlement.Size = new System.Drawing.Size(80, 17);
            this.lblSettlement.TabIndex = 39;
            this.lblSettlement.Text = "Нас.пункт";
            // 
            // tbZipCode
            // 
            this.tbZipCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbZipCode.Location = new System.Drawing.Point(12, 83);
            this.tbZipCode.Name = "tbZipCode";
            this.tbZipCode.Size = new System.Drawing.Size(138, 24);
            this.tbZipCode.TabIndex = 38;
            this.tbZipCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumber_KeyPress);
            // 
            // tbSettlement
            // 
            this.tbSettlement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSettlement.Location = new System.Drawing.Point(444, 83);
            this.tbSettlement.Name = "tbSettlement";
            this.tbSettlement.Size = new System.Drawing.Size(281, 24);
            this.tbSettlement.TabIndex = 37;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(152, 65);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(52, 17);
            this.lblCity.TabIndex = 36;
            this.lblCity.Text = "Город";
            // 
            // lblDistrict
            // 
            this.lblDistrict.AutoSize = true;
            this.lblDistrict.Location = new System.Drawing.Point(333, 19);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(51, 17);
            this.lblDistrict.TabIndex = 35;
            this.lblDistrict.Text = "Район";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(8, 19);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(58, 17);
            this.lblState.TabIndex = 34;
            this.lblState.Text = "Регион";
            // 
            // tbCity
            // 
            this.tbCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCity.Location = new System.Drawing.Point(156, 83);
            this.tbCity.Name = "tbCity";
            this.tbCity.Size = new System.Drawing.Size(282, 24);
            this.tbCity.TabIndex = 33;
            // 
            // tbDistrict
            // 
            this.tbDistrict.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDistrict.Location = new System.Drawing.Point(337, 38);
            this.tbDistrict.Name = "tbDistrict";
            this.tbDistrict.Size = new System.Drawing.Size(387, 24);
            this.tbDistrict.TabIndex = 32;
            this.tbDistrict.TextChanged += new System.EventHandler(this.tbDistrict_TextChanged);
            // 
            // tbState
            // 
            this.tbState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbState.Location = new System.Drawing.Point(12, 38);
            this.tbState.Name = "tbState";
            this.tbState.Size = new System.Drawing.Size(319, 24);
            this.tbState.TabIndex = 31;
            // 
            // lblCodeNO
            // 
            this.lblCodeNO.AutoSize = true;
            this.lblCodeNO.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCodeNO.Location = new System.Drawing.Point(443, 55);
            this.lblCodeNO.Name = "lblCodeNO";
            this.lblCodeNO.Size = new System.Drawing.Size(180, 17);
            this.lblCodeNO.TabIndex = 30;
            this.lblCodeNO.Text = "Код налогового органа";
            // 
            // lblOGRN
            // 
            this.lblOGRN.AutoSize = true;
            this.lblOGRN.Location = new System.Drawing.Point(299, 54);
            this.lblOGRN.Name = "lblOGRN";
            this.lblOGRN.Size = new System.Drawing.Size(43, 16);
            this.lblOGRN.TabIndex = 29;
            this.lblOGRN.Text = "ОГРН";
            // 
            // tbCodeNO
            // 
            this.tbCodeNO.Location = new System.Drawing.Point(443, 73);
            this.tbCodeNO.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbCodeNO.MaxLength = 15;
            this.tbCodeNO.Name = "tbCodeNO";
            this.tbCodeNO.Size = new System.Drawing.Size(280, 22);
            this.tbCodeNO.TabIndex = 28;
            // 
            // tbOGRN
            // 
            this.tbOGRN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbOGRN.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOGRN.Location = new System.Drawing.Point(299, 72);
            this.tbOGRN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbOGRN.MaxLength = 15;
            this.tbOGRN.Name = "tbOGRN";
            this.tbOGRN.Size = new System.Drawing.Size(138, 24);
            this.tbOGRN.TabIndex = 27;
            this.tbOGRN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumber_KeyPress);
            // 
            // cbOrgType
            // 
            this.cbOrgType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrgType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbOrgType.FormattingEnabled = true;
            this.cbOrgType.Items.AddRange(new object[] {
            "Выберите тип организации",
            "ООО",
            "ИП"});
            this.cbOrgType.Location = new System.Drawing.Point(443, 25);
            this.cbOrgType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbOrgType.Name = "cbOrgType";
            this.cbOrgType.Size = new System.Drawing.Size(280, 25);
            this.cbOrgType.TabIndex = 26;
            this.cbOrgType.SelectedIndexChanged += new System.EventHandler(this.CbOrgType_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.ForestGreen;
            this.btnOK.Enabled = false;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(5, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(480, 53);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "Записать";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.pBottomButtons, 0, 4);
            this.tlpMain.Controls.Add(this.panel1, 0, 2);
            this.tlpMain.Controls.Add(this.panel2, 0, 3);
            this.tlpMain.Controls.Add(this.panel3, 0, 0);
            this.tlpMain.Controls.Add(this.gbClient, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpMain.Size = new System.Drawing.Size(739, 462);
            this.tlpMain.TabIndex = 14;
            // 
            // pBottomButtons
            // 
            this.pBottomButtons.BackColor = System.Drawing.Color.White;
            this.pBottomButtons.Controls.Add(this.btnCancel);
            this.pBottomButtons.Controls.Add(this.btnOK);
            this.pBottomButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBottomButtons.Location = new System.Drawing.Point(0, 400);
            this.pBottomButtons.Margin = new System.Windows.Forms.Padding(0);
            this.pBottomButtons.Name = "pBottomButtons";
            this.pBottomButtons.Size = new System.Drawing.Size(739, 62);
            this.pBottomButtons.TabIndex = 16;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Gray;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(492, 3);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(243, 54);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblLicOffer);
            this.panel2.Controls.Add(this.chbLicens);
            this.panel2.Location = new System.Drawing.Point(4, 364);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(731, 32);
            this.panel2.TabIndex = 13;
            // 
            // lblLicOffer
            // 
            this.lblLicOffer.AutoSize = true;
            this.lblLicOffer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLicOffer.Location = new System.Drawing.Point(200, 8);
            this.lblLicOffer.Name = "lblLicOffer";
            this.lblLicOffer.Size = new System.Drawing.Size(445, 17);
            this.lblLicOffer.TabIndex = 33;
            this.lblLicOffer.TabStop = true;
            this.lblLicOffer.Text = "Пользовательского соглашения Сервиса «Платформа ЭДО»";
            this.lblLicOffer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblLicOffer_LinkClicked);
            // 
            // chbLicens
            // 
            this.chbLicens.AutoSize = true;
            this.chbLicens.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbLicens.Location = new System.Drawing.Point(11, 7);
            this.chbLicens.Name = "chbLicens";
            this.chbLicens.Size = new System.Drawing.Size(170, 21);
            this.chbLicens.TabIndex = 32;
            this.chbLicens.Text = "Принимаю условия";
            this.chbLicens.UseVisualStyleBackColor = true;
            this.chbLicens.CheckedChanged += new System.EventHandler(this.ChbLicens_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblcbOrgType);
            this.panel3.Controls.Add(this.tbCodeNO);
            this.panel3.Controls.Add(this.lblCodeNO);
            this.panel3.Controls.Add(this.tbOrgName);
            this.panel3.Controls.Add(this.lblOGRN);
            this.panel3.Controls.Add(this.tbOGRN);
            this.panel3.Controls.Add(this.lblOrgName);
            this.panel3.Controls.Add(this.cbOrgType);
            this.panel3.Controls.Add(this.lblINN);
            this.panel3.Controls.Add(this.lblKPP);
            this.panel3.Controls.Add(this.tbINN);
            this.panel3.Controls.Add(this.tbKPP);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(4, 3);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(731, 105);
            this.panel3.TabIndex = 14;
            // 
            // lblcbOrgType
            // 
            this.lblcbOrgType.AutoSize = true;
            this.lblcbOrgType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblcbOrgType.Location = new System.Drawing.Point(443, 7);
            this.lblcbOrgType.Name = "lblcbOrgType";
            this.lblcbOrgType.Size = new System.Drawing.Size(134, 17);
            this.lblcbOrgType.TabIndex = 27;
            this.lblcbOrgType.Text = "Тип организации";
            // 
            // gbClient
            // 
            this.gbClient.Controls.Add(this.lblLastName);
            this.gbClient.Controls.Add(this.tbMiddleName);
            this.gbClient.Controls.Add(this.lblMiddleName);
            this.gbClient.Controls.Add(this.tbLastName);
            this.gbClient.Controls.Add(this.lblFirstName);
            this.gbClient.Controls.Add(this.tbFirstName);
            this.gbClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbClient.Location = new System.Drawing.Point(4, 114);
            this.gbClient.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbClient.Name = "gbClient";
            this.gbClient.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbClient.Size = new System.Drawing.Size(731, 76);
            this.gbClient.TabIndex = 15;
            this.gbClient.TabStop = false;
            this.gbClient.Text = "Собственник или материально ответственное лицо";
            // 
            // fRegOrganization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 462);
            this.Controls.Add(this.tlpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fOrganizationData";
            this.Text = "Данные организации";
            this.Load += new System.EventHandler(this.FOrganizationData_Load);
            this.panel1.ResumeLayout(false);
            this.gbAddress.ResumeLayout(false);
            this.gbAddress.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.pBottomButtons.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.gbClient.ResumeLayout(false);
            this.gbClient.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblKPP;
        private System.Windows.Forms.Label lblINN;
        private System.Windows.Forms.Label lblOrgName;
        private System.Windows.Forms.Label lblMiddleName;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox tbKPP;
        private System.Windows.Forms.TextBox tbINN;
        private System.Windows.Forms.TextBox tbOrgName;
        private System.Windows.Forms.TextBox tbMiddleName;
        private System.Windows.Forms.TextBox tbFirstName;
        private System.Windows.Forms.TextBox tbLastName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.ComboBox cbOrgType;
        private System.Windows.Forms.Label lblCodeNO;
        private System.Windows.Forms.Label lblOGRN;
        private System.Windows.Forms.TextBox tbCodeNO;
        private System.Windows.Forms.TextBox tbOGRN;
        private System.Windows.Forms.GroupBox gbAddress;
        private System.Windows.Forms.Label lblZipCode;
        private System.Windows.Forms.Label lblSettlement;
        private System.Windows.Forms.TextBox tbZipCode;
        private System.Windows.Forms.TextBox tbSettlement;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblDistrict;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.TextBox tbCity;
        private System.Windows.Forms.TextBox tbDistrict;
        private System.Windows.Forms.TextBox tbState;
        private System.Windows.Forms.Label lblHouse;
        private System.Windows.Forms.Label lblBuilding;
        private System.Windows.Forms.TextBox tbHouse;
        private System.Windows.Forms.TextBox tbBuilding;
        private System.Windows.Forms.Label lblStreet;
        private System.Windows.Forms.TextBox tbStreet;
        private System.Windows.Forms.Label lblApartament;
        private System.Windows.Forms.TextBox tbAppartament;
        private System.Windows.Forms.CheckBox chbLicens;
        private System.Windows.Forms.LinkLabel lblLicOffer;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblcbOrgType;
        private System.Windows.Forms.GroupBox gbClient;
        private System.Windows.Forms.Panel pBottomButtons;
        private System.Windows.Forms.Button btnCancel;
    }
}
