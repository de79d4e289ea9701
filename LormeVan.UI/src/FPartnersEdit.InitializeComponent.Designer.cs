namespace LormeVan.UI
{
    partial class FPartnersEdit
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPartnersEdit));
            this.ttPartnersEdit = new System.Windows.Forms.ToolTip(this.components);
            this.cmsCommon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiApplyForGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiApplyForAllPartners = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kbAddProperty = new Krypton.Toolkit.KryptonButton();
            this.tlpName = new System.Windows.Forms.TableLayoutPanel();
            this.kcbBan = new Krypton.Toolkit.KryptonCheckBox();
            this.ktbDisplayNameTop = new Krypton.Toolkit.KryptonTextBox();
            this.kcbVisible = new Krypton.Toolkit.KryptonCheckBox();
            this.knMain = new Krypton.Navigator.KryptonNavigator();
            this.kpSummury = new Krypton.Navigator.KryptonPage();
            this.kpMain = new Krypton.Navigator.KryptonPage();
            this.kpProperty = new Krypton.Navigator.KryptonPage();
            this.knSummary = new Krypton.Navigator.KryptonNavigator();
            this.kpSummaryData = new Krypton.Navigator.KryptonPage();
            this.kpDocuments = new Krypton.Navigator.KryptonPage();
            this.kpEquipment = new Krypton.Navigator.KryptonPage();
            this.tlpBalance = new System.Windows.Forms.TableLayoutPanel();
            this.lblDataTxt = new System.Windows.Forms.Label();
            this.lblSummaryINN = new System.Windows.Forms.Label();
            this.tbSummaryINN = new System.Windows.Forms.TextBox();
            this.lblSummaryPhone = new System.Windows.Forms.Label();
            this.tbSummaryPhone = new System.Windows.Forms.TextBox();
            this.lblSummaryEmail = new System.Windows.Forms.Label();
            this.tbSummaryEmail = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDolg = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblOborotAll = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblOborotMonth = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblLastSale = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblBonuses = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbBalance = new System.Windows.Forms.Label();
            this.tlpPricesHistory = new System.Windows.Forms.TableLayoutPanel();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnGetPartnersDoc = new System.Windows.Forms.Button();
            this.btnCreateNewDoc = new System.Windows.Forms.Button();
            this.dgvPartnerDocs = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.dgvEquipment = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.colDeviceSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceLicenseDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.knCommon = new Krypton.Navigator.KryptonNavigator();
            this.kpCommon = new Krypton.Navigator.KryptonPage();
            this.kpContacts = new Krypton.Navigator.KryptonPage();
            this.kpBank = new Krypton.Navigator.KryptonPage();
            this.kpAdvanced = new Krypton.Navigator.KryptonPage();
            this.kpOtherContacts = new Krypton.Navigator.KryptonPage();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.kgbCode = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbCode = new Krypton.Toolkit.KryptonTextBox();
            this.bsaAutoCode = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbDisplayName = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbDisplayName = new Krypton.Toolkit.KryptonTextBox();
            this.kgbPrintName = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbPrintName = new Krypton.Toolkit.KryptonTextBox();
            this.kgbIdentityNumber = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbIdentityNumber = new Krypton.Toolkit.KryptonTextBox();
            this.bsaGetDataOrganization = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbTaxNumber = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbTaxNumber = new Krypton.Toolkit.KryptonTextBox();
            this.kgbRegistrationNumber = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbRegistrationNumber = new Krypton.Toolkit.KryptonTextBox();
            this.kgbUniqueCode = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbUniqueCode = new Krypton.Toolkit.KryptonTextBox();
            this.kgbType = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbType = new Krypton.Toolkit.KryptonComboBox();
            this.kgbStatus = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbStatus = new Krypton.Toolkit.KryptonComboBox();
            this.kgbPriceGroup = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbPriceGroup = new Krypton.Toolkit.KryptonComboBox();
            this.kgbVatGroups = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbVatGroups = new Krypton.Toolkit.KryptonComboBox();
            this.kgbCardNumber = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbCardNumber = new Krypton.Toolkit.KryptonTextBox();
            this.bsaGenerateCardNumber = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbDiscount = new Krypton.Toolkit.KryptonGroupBox();
            this.knudDiscount = new Krypton.Toolkit.KryptonNumericUpDown();
            this.kgbBirthday = new Krypton.Toolkit.KryptonGroupBox();
            this.kdtpBirthday = new Krypton.Toolkit.KryptonDateTimePicker();
            this.kgbOptions2 = new Krypton.Toolkit.KryptonGroupBox();
            this.chbDefaultClient = new System.Windows.Forms.CheckBox();
            this.kgbNote = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbNote = new Krypton.Toolkit.KryptonTextBox();
            this.tlpContacts = new System.Windows.Forms.TableLayoutPanel();
            this.lblPhone = new System.Windows.Forms.Label();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lblAddressBusiness = new System.Windows.Forms.Label();
            this.tbAddressBusiness = new System.Windows.Forms.TextBox();
            this.lblDirector = new System.Windows.Forms.Label();
            this.tbDirector = new System.Windows.Forms.TextBox();
            this.lblAccountant = new System.Windows.Forms.Label();
            this.tbAccountant = new System.Windows.Forms.TextBox();
            this.lblResponsiblePerson = new System.Windows.Forms.Label();
            this.tbResponsiblePerson = new System.Windows.Forms.TextBox();
            this.tlpBank = new System.Windows.Forms.TableLayoutPanel();
            this.lblBankCode = new System.Windows.Forms.Label();
            this.tbBankCode = new System.Windows.Forms.TextBox();
            this.btnGetDataBankCode = new System.Windows.Forms.Button();
            this.lblSWIFT = new System.Windows.Forms.Label();
            this.tbBankSWIFT = new System.Windows.Forms.TextBox();
            this.btnGetDataBankSWIFT = new System.Windows.Forms.Button();
            this.lblBankName = new System.Windows.Forms.Label();
            this.tbBankName = new System.Windows.Forms.TextBox();
            this.lblBankAddress = new System.Windows.Forms.Label();
            this.tbBankAddress = new System.Windows.Forms.TextBox();
            this.lblBankAccount = new System.Windows.Forms.Label();
            this.tbBankAccount = new System.Windows.Forms.TextBox();
            this.lblBankAccount2 = new System.Windows.Forms.Label();
            this.tbBankAccount2 = new System.Windows.Forms.TextBox();
            this.tlpAdvanced = new System.Windows.Forms.TableLayoutPanel();
            this.lblClassifierCode = new System.Windows.Forms.Label();
            this.tbClassifierCode = new System.Windows.Forms.TextBox();
            this.lblPublicCode = new System.Windows.Forms.Label();
            this.tbPublicCode = new System.Windows.Forms.TextBox();
            this.lblRecipientCode = new System.Windows.Forms.Label();
            this.tbRecipientCode = new System.Windows.Forms.TextBox();
            this.dgvContacts = new System.Windows.Forms.DataGridView();
            this.colIDContacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPartnerIDContacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNameContacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPhoneContacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmailContacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPositionContacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kgProperty = new Krypton.Toolkit.KryptonGroup();
            this.dgvPropery = new System.Windows.Forms.DataGridView();
            this.colCodeProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNameProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTypeProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPropertyEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colPropertyRemove = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cmsCommon.SuspendLayout();
            this.tlpForm.SuspendLayout();
            this.tlpTop.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.tlpName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpSummury)).BeginInit();
            this.kpSummury.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpMain)).BeginInit();
            this.kpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpProperty)).BeginInit();
            this.kpProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpSummaryData)).BeginInit();
            this.kpSummaryData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpDocuments)).BeginInit();
            this.kpDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpEquipment)).BeginInit();
            this.kpEquipment.SuspendLayout();
            this.tlpBalance.SuspendLayout();
            this.tlpPricesHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartnerDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.knCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpCommon)).BeginInit();
            this.kpCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpContacts)).BeginInit();
            this.kpContacts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpBank)).BeginInit();
            this.kpBank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpAdvanced)).BeginInit();
            this.kpAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpOtherContacts)).BeginInit();
            this.kpOtherContacts.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCode)).BeginInit();
            this.kgbCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName)).BeginInit();
            this.kgbDisplayName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPrintName)).BeginInit();
            this.kgbPrintName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbIdentityNumber)).BeginInit();
            this.kgbIdentityNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTaxNumber)).BeginInit();
            this.kgbTaxNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbRegistrationNumber)).BeginInit();
            this.kgbRegistrationNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbUniqueCode)).BeginInit();
            this.kgbUniqueCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbType)).BeginInit();
            this.kgbType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbStatus)).BeginInit();
            this.kgbStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPriceGroup)).BeginInit();
            this.kgbPriceGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbPriceGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbVatGroups)).BeginInit();
            this.kgbVatGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbVatGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCardNumber)).BeginInit();
            this.kgbCardNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDiscount)).BeginInit();
            this.kgbDiscount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knudDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBirthday)).BeginInit();
            this.kgbBirthday.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOptions2)).BeginInit();
            this.kgbOptions2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbNote)).BeginInit();
            this.kgbNote.SuspendLayout();
            this.tlpContacts.SuspendLayout();
            this.tlpBank.SuspendLayout();
            this.tlpAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgProperty)).BeginInit();
            this.kgProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPropery)).BeginInit();
            this.SuspendLayout();
            // 
            // ttPartnersEdit
            // 
            // 
            // cmsCommon
            // 
            this.cmsCommon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiApplyForGroups,
            this.tsmiApplyForAllPartners});
            this.cmsCommon.Name = "cmsCommon";
            this.cmsCommon.Size = new System.Drawing.Size(300, 52);
            // 
            // tsmiApplyForGroups
            // 
            this.tsmiApplyForGroups.Name = "tsmiApplyForGroups";
            this.tsmiApplyForGroups.Size = new System.Drawing.Size(299, 22);
            this.tsmiApplyForGroups.Text = "Применить для партнёров из группы";
            this.tsmiApplyForGroups.Click += new System.EventHandler(this.UpdateGlobalData_Click);
            // 
            // tsmiApplyForAllPartners
            // 
            this.tsmiApplyForAllPartners.Name = "tsmiApplyForAllPartners";
            this.tsmiApplyForAllPartners.Size = new System.Drawing.Size(299, 22);
            this.tsmiApplyForAllPartners.Text = "Применить для всех партнёров";
            this.tsmiApplyForAllPartners.Click += new System.EventHandler(this.UpdateGlobalData_Click);
            // 
            // tlpForm
            // 
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.tlpTop, 0, 0);
            this.tlpForm.Controls.Add(this.tlpName, 0, 1);
            this.tlpForm.Controls.Add(this.knMain, 0, 2);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 3;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.TabIndex = 0;
            // 
            // tlpTop
            // 
            this.tlpTop.ColumnCount = 1;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.Controls.Add(this.flpTop, 0, 0);
            this.tlpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTop.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 1;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.TabIndex = 0;
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Controls.Add(this.kbAddProperty);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.flpTop.Name = "flpTop";
            this.flpTop.TabIndex = 0;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kbSave.Name = "kbSave";
            this.kbSave.Size = new System.Drawing.Size(110, 40);
            this.kbSave.TabIndex = 0;
            this.kbSave.Values.Text = "Сохранить";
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
            // kbAddProperty
            // 
            this.kbAddProperty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbAddProperty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kbAddProperty.Name = "kbAddProperty";
            this.kbAddProperty.Size = new System.Drawing.Size(150, 40);
            this.kbAddProperty.TabIndex = 2;
            this.kbAddProperty.Values.Text = "Добавить свойство";
            this.kbAddProperty.Visible = false;
            this.kbAddProperty.Click += new System.EventHandler(this.tsbAddProperty_Click);
            // 
            // tlpName
            // 
            this.tlpName.ColumnCount = 3;
            this.tlpName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpName.Controls.Add(this.kcbBan, 0, 0);
            this.tlpName.Controls.Add(this.ktbDisplayNameTop, 1, 0);
            this.tlpName.Controls.Add(this.kcbVisible, 2, 0);
            this.tlpName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tlpName.Name = "tlpName";
            this.tlpName.RowCount = 1;
            this.tlpName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpName.TabIndex = 1;
            // 
            // kcbBan
            // 
            this.kcbBan.AutoCheck = false;
            this.kcbBan.AutoSize = true;
            this.kcbBan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbBan.Name = "kcbBan";
            this.kcbBan.TabIndex = 0;
            this.kcbBan.Text = "Чёрный список";
            this.kcbBan.Click += new System.EventHandler(this.kcbBan_Click);
            // 
            // ktbDisplayNameTop
            // 
            this.ktbDisplayNameTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbDisplayNameTop.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.ktbDisplayNameTop.Name = "ktbDisplayNameTop";
            this.ktbDisplayNameTop.TabIndex = 1;
            // 
            // kcbVisible
            // 
            this.kcbVisible.AutoCheck = false;
            this.kcbVisible.AutoSize = true;
            this.kcbVisible.Checked = true;
            this.kcbVisible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbVisible.Name = "kcbVisible";
            this.kcbVisible.TabIndex = 2;
            this.kcbVisible.Text = "Доступен";
            this.kcbVisible.Click += new System.EventHandler(this.kcbVisible_Click);
            // 
            // knMain
            // 
            this.knMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knMain.Name = "knMain";
            this.knMain.Pages.AddRange(new Krypton.Navigator.KryptonPage[] {
            this.kpSummury,
            this.kpMain,
            this.kpProperty});
            this.knMain.SelectedIndex = 1;
            this.knMain.TabIndex = 2;
            this.knMain.Selected += new System.EventHandler<Krypton.Navigator.KryptonPageEventArgs>(this.knMain_Selected);
            // 
            // kpSummury
            // 
            this.kpSummury.Controls.Add(this.knSummary);
            this.kpSummury.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpSummury.Name = "kpSummury";
            this.kpSummury.Text = "Сводка";
            // 
            // kpMain
            // 
            this.kpMain.Controls.Add(this.knCommon);
            this.kpMain.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpMain.Name = "kpMain";
            this.kpMain.Text = "Основные";
            // 
            // kpProperty
            // 
            this.kpProperty.Controls.Add(this.kgProperty);
            this.kpProperty.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpProperty.Name = "kpProperty";
            this.kpProperty.Text = "Свойства";
            // 
            // knSummary
            // 
            this.knSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knSummary.Name = "knSummary";
            this.knSummary.Pages.AddRange(new Krypton.Navigator.KryptonPage[] {
            this.kpSummaryData,
            this.kpDocuments,
            this.kpEquipment});
            this.knSummary.SelectedIndex = 0;
            this.knSummary.TabIndex = 0;
            this.knSummary.Selected += new System.EventHandler<Krypton.Navigator.KryptonPageEventArgs>(this.knSummary_Selected);
            // 
            // kpSummaryData
            // 
            this.kpSummaryData.Controls.Add(this.tlpBalance);
            this.kpSummaryData.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpSummaryData.Name = "kpSummaryData";
            this.kpSummaryData.Text = "Данные";
            // 
            // kpDocuments
            // 
            this.kpDocuments.Controls.Add(this.tlpPricesHistory);
            this.kpDocuments.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpDocuments.Name = "kpDocuments";
            this.kpDocuments.Text = "Документы";
            // 
            // kpEquipment
            // 
            this.kpEquipment.Controls.Add(this.dgvEquipment);
            this.kpEquipment.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpEquipment.Name = "kpEquipment";
            this.kpEquipment.Text = "Оборудование";
            this.kpEquipment.Visible = false;
            // 
            // tlpBalance
            // 
            this.tlpBalance.ColumnCount = 2;
            this.tlpBalance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tlpBalance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBalance.Controls.Add(this.lblDataTxt, 0, 0);
            this.tlpBalance.SetColumnSpan(this.lblDataTxt, 2);
            this.tlpBalance.Controls.Add(this.lblSummaryINN, 0, 1);
            this.tlpBalance.Controls.Add(this.tbSummaryINN, 1, 1);
            this.tlpBalance.Controls.Add(this.lblSummaryPhone, 0, 2);
            this.tlpBalance.Controls.Add(this.tbSummaryPhone, 1, 2);
            this.tlpBalance.Controls.Add(this.lblSummaryEmail, 0, 3);
            this.tlpBalance.Controls.Add(this.tbSummaryEmail, 1, 3);
            this.tlpBalance.Controls.Add(this.label2, 0, 4);
            this.tlpBalance.Controls.Add(this.lblDolg, 1, 4);
            this.tlpBalance.Controls.Add(this.label3, 0, 5);
            this.tlpBalance.Controls.Add(this.lblOborotAll, 1, 5);
            this.tlpBalance.Controls.Add(this.label4, 0, 6);
            this.tlpBalance.Controls.Add(this.lblOborotMonth, 1, 6);
            this.tlpBalance.Controls.Add(this.label5, 0, 7);
            this.tlpBalance.Controls.Add(this.lblLastSale, 1, 7);
            this.tlpBalance.Controls.Add(this.label6, 0, 8);
            this.tlpBalance.Controls.Add(this.lblBonuses, 1, 8);
            this.tlpBalance.Controls.Add(this.label7, 0, 9);
            this.tlpBalance.Controls.Add(this.tbBalance, 1, 9);
            this.tlpBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBalance.Name = "tlpBalance";
            this.tlpBalance.RowCount = 11;
            this.tlpBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBalance.TabIndex = 0;
            // 
            // lblDataTxt
            // 
            this.lblDataTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDataTxt.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDataTxt.Name = "lblDataTxt";
            this.lblDataTxt.Text = "Сводные данные по партнёру";
            this.lblDataTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSummaryINN
            // 
            this.lblSummaryINN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSummaryINN.Name = "lblSummaryINN";
            this.lblSummaryINN.TabIndex = 2;
            this.lblSummaryINN.Text = "ИНН";
            this.lblSummaryINN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSummaryINN
            // 
            this.tbSummaryINN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSummaryINN.Name = "tbSummaryINN";
            this.tbSummaryINN.ReadOnly = true;
            this.tbSummaryINN.TabIndex = 3;
            // 
            // lblSummaryPhone
            // 
            this.lblSummaryPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSummaryPhone.Name = "lblSummaryPhone";
            this.lblSummaryPhone.TabIndex = 4;
            this.lblSummaryPhone.Text = "Телефон";
            this.lblSummaryPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSummaryPhone
            // 
            this.tbSummaryPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSummaryPhone.Name = "tbSummaryPhone";
            this.tbSummaryPhone.ReadOnly = true;
            this.tbSummaryPhone.TabIndex = 5;
            // 
            // lblSummaryEmail
            // 
            this.lblSummaryEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSummaryEmail.Name = "lblSummaryEmail";
            this.lblSummaryEmail.TabIndex = 6;
            this.lblSummaryEmail.Text = "E-mail";
            this.lblSummaryEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSummaryEmail
            // 
            this.tbSummaryEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSummaryEmail.Name = "tbSummaryEmail";
            this.tbSummaryEmail.ReadOnly = true;
            this.tbSummaryEmail.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.TabIndex = 8;
            this.label2.Text = "Долг";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDolg
            // 
            this.lblDolg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDolg.Name = "lblDolg";
            this.lblDolg.TabIndex = 9;
            this.lblDolg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Name = "label3";
            this.label3.TabIndex = 10;
            this.label3.Text = "Оборот за всё время";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOborotAll
            // 
            this.lblOborotAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOborotAll.Name = "lblOborotAll";
            this.lblOborotAll.TabIndex = 11;
            this.lblOborotAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Name = "label4";
            this.label4.TabIndex = 12;
            this.label4.Text = "Оборот за месяц";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOborotMonth
            // 
            this.lblOborotMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOborotMonth.Name = "lblOborotMonth";
            this.lblOborotMonth.TabIndex = 13;
            this.lblOborotMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Name = "label5";
            this.label5.TabIndex = 14;
            this.label5.Text = "Последняя продажа";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastSale
            // 
            this.lblLastSale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLastSale.Name = "lblLastSale";
            this.lblLastSale.TabIndex = 15;
            this.lblLastSale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Name = "label6";
            this.label6.TabIndex = 16;
            this.label6.Text = "Бонусы";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBonuses
            // 
            this.lblBonuses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBonuses.Name = "lblBonuses";
            this.lblBonuses.TabIndex = 17;
            this.lblBonuses.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Name = "label7";
            this.label7.TabIndex = 18;
            this.label7.Text = "Предоплата";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBalance
            // 
            this.tbBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBalance.Name = "tbBalance";
            this.tbBalance.TabIndex = 19;
            this.tbBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpPricesHistory
            // 
            this.tlpPricesHistory.ColumnCount = 5;
            this.tlpPricesHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpPricesHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpPricesHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpPricesHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpPricesHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPricesHistory.Controls.Add(this.dtpStart, 0, 0);
            this.tlpPricesHistory.Controls.Add(this.label11, 1, 0);
            this.tlpPricesHistory.Controls.Add(this.dtpEnd, 2, 0);
            this.tlpPricesHistory.Controls.Add(this.btnGetPartnersDoc, 3, 0);
            this.tlpPricesHistory.Controls.Add(this.btnCreateNewDoc, 4, 0);
            this.tlpPricesHistory.Controls.Add(this.dgvPartnerDocs, 0, 1);
            this.tlpPricesHistory.SetColumnSpan(this.dgvPartnerDocs, 5);
            this.tlpPricesHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPricesHistory.Name = "tlpPricesHistory";
            this.tlpPricesHistory.RowCount = 2;
            this.tlpPricesHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpPricesHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPricesHistory.TabIndex = 0;
            // 
            // dtpStart
            // 
            this.dtpStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.ShowCheckBox = true;
            this.dtpStart.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Name = "label11";
            this.label11.Text = "—";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.ShowCheckBox = true;
            this.dtpEnd.TabIndex = 1;
            // 
            // btnGetPartnersDoc
            // 
            this.btnGetPartnersDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGetPartnersDoc.Name = "btnGetPartnersDoc";
            this.btnGetPartnersDoc.TabIndex = 2;
            this.btnGetPartnersDoc.Text = "Показать";
            this.btnGetPartnersDoc.Click += new System.EventHandler(this.btnGetPartnersDoc_Click);
            // 
            // btnCreateNewDoc
            // 
            this.btnCreateNewDoc.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCreateNewDoc.Name = "btnCreateNewDoc";
            this.btnCreateNewDoc.TabIndex = 3;
            this.btnCreateNewDoc.Text = "Создать документ";
            this.btnCreateNewDoc.Width = 150;
            this.btnCreateNewDoc.Click += new System.EventHandler(this.btnCreateNewDoc_Click);
            // 
            // dgvPartnerDocs
            // 
            this.dgvPartnerDocs.AllowUserToAddRows = false;
            this.dgvPartnerDocs.AllowUserToDeleteRows = false;
            this.dgvPartnerDocs.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvPartnerDocs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPartnerDocs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPartnerDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPartnerDocs.Name = "dgvPartnerDocs";
            this.dgvPartnerDocs.ReadOnly = true;
            this.dgvPartnerDocs.RowHeadersVisible = false;
            this.dgvPartnerDocs.TabIndex = 4;
            // 
            // dgvEquipment
            // 
            this.dgvEquipment.AllowUserToAddRows = false;
            this.dgvEquipment.AllowUserToDeleteRows = false;
            this.dgvEquipment.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvEquipment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEquipment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEquipment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDeviceSerialNumber,
            this.colDeviceModel,
            this.colDeviceLicenseDate,
            this.colDeviceEndDate,
            this.colDeviceType});
            this.dgvEquipment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipment.Name = "dgvEquipment";
            this.dgvEquipment.ReadOnly = true;
            this.dgvEquipment.RowHeadersVisible = false;
            this.dgvEquipment.TabIndex = 0;
            // 
            // colDeviceSerialNumber
            // 
            this.colDeviceSerialNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colDeviceSerialNumber.DataPropertyName = "SerialNumber";
            this.colDeviceSerialNumber.HeaderText = "Заводской номер";
            this.colDeviceSerialNumber.Name = "colDeviceSerialNumber";
            this.colDeviceSerialNumber.ReadOnly = true;
            // 
            // colDeviceModel
            // 
            this.colDeviceModel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDeviceModel.DataPropertyName = "Model";
            this.colDeviceModel.HeaderText = "Модель";
            this.colDeviceModel.Name = "colDeviceModel";
            this.colDeviceModel.ReadOnly = true;
            // 
            // colDeviceLicenseDate
            // 
            this.colDeviceLicenseDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colDeviceLicenseDate.DataPropertyName = "LicenseDate";
            this.colDeviceLicenseDate.HeaderText = "Дата лицензии";
            this.colDeviceLicenseDate.Name = "colDeviceLicenseDate";
            this.colDeviceLicenseDate.ReadOnly = true;
            // 
            // colDeviceEndDate
            // 
            this.colDeviceEndDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colDeviceEndDate.DataPropertyName = "EndDate";
            this.colDeviceEndDate.HeaderText = "Окончание";
            this.colDeviceEndDate.Name = "colDeviceEndDate";
            this.colDeviceEndDate.ReadOnly = true;
            // 
            // colDeviceType
            // 
            this.colDeviceType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colDeviceType.DataPropertyName = "TypeName";
            this.colDeviceType.HeaderText = "Тип";
            this.colDeviceType.Name = "colDeviceType";
            this.colDeviceType.ReadOnly = true;
            // 
            // knCommon
            // 
            this.knCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knCommon.Name = "knCommon";
            this.knCommon.Pages.AddRange(new Krypton.Navigator.KryptonPage[] {
            this.kpCommon,
            this.kpContacts,
            this.kpBank,
            this.kpAdvanced,
            this.kpOtherContacts});
            this.knCommon.SelectedIndex = 0;
            this.knCommon.TabIndex = 0;
            this.knCommon.Selected += new System.EventHandler<Krypton.Navigator.KryptonPageEventArgs>(this.knCommon_Selected);
            // 
            // kpCommon
            // 
            this.kpCommon.Controls.Add(this.tlpMain);
            this.kpCommon.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpCommon.Name = "kpCommon";
            this.kpCommon.Text = "Общие";
            // 
            // kpContacts
            // 
            this.kpContacts.Controls.Add(this.tlpContacts);
            this.kpContacts.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpContacts.Name = "kpContacts";
            this.kpContacts.Text = "Контакты";
            // 
            // kpBank
            // 
            this.kpBank.Controls.Add(this.tlpBank);
            this.kpBank.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpBank.Name = "kpBank";
            this.kpBank.Text = "Банк";
            // 
            // kpAdvanced
            // 
            this.kpAdvanced.Controls.Add(this.tlpAdvanced);
            this.kpAdvanced.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpAdvanced.Name = "kpAdvanced";
            this.kpAdvanced.Text = "Другие";
            // 
            // kpOtherContacts
            // 
            this.kpOtherContacts.Controls.Add(this.dgvContacts);
            this.kpOtherContacts.MinimumSize = new System.Drawing.Size(50, 50);
            this.kpOtherContacts.Name = "kpOtherContacts";
            this.kpOtherContacts.Text = "Контактные лица";
            // 
            // tlpMain
            // 
            this.tlpMain.AutoScroll = true;
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.Controls.Add(this.kgbCode, 0, 0);
            this.tlpMain.Controls.Add(this.kgbDisplayName, 1, 0);
            this.tlpMain.SetColumnSpan(this.kgbDisplayName, 3);
            this.tlpMain.Controls.Add(this.kgbPrintName, 0, 1);
            this.tlpMain.SetColumnSpan(this.kgbPrintName, 4);
            this.tlpMain.Controls.Add(this.kgbIdentityNumber, 0, 2);
            this.tlpMain.Controls.Add(this.kgbTaxNumber, 1, 2);
            this.tlpMain.Controls.Add(this.kgbRegistrationNumber, 2, 2);
            this.tlpMain.Controls.Add(this.kgbUniqueCode, 3, 2);
            this.tlpMain.Controls.Add(this.kgbType, 0, 3);
            this.tlpMain.Controls.Add(this.kgbStatus, 1, 3);
            this.tlpMain.Controls.Add(this.kgbPriceGroup, 2, 3);
            this.tlpMain.Controls.Add(this.kgbVatGroups, 3, 3);
            this.tlpMain.Controls.Add(this.kgbCardNumber, 0, 4);
            this.tlpMain.Controls.Add(this.kgbDiscount, 1, 4);
            this.tlpMain.Controls.Add(this.kgbBirthday, 2, 4);
            this.tlpMain.Controls.Add(this.kgbOptions2, 3, 4);
            this.tlpMain.Controls.Add(this.kgbNote, 0, 5);
            this.tlpMain.SetColumnSpan(this.kgbNote, 4);
            this.tlpMain.SetRowSpan(this.kgbNote, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 7;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.TabIndex = 0;
            // 
            // kgbCode
            // 
            this.kgbCode.Panel.Controls.Add(this.ktbCode);
            this.kgbCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbCode.Name = "kgbCode";
            this.kgbCode.TabIndex = 0;
            this.kgbCode.Values.Heading = "Код";
            // 
            // ktbCode
            // 
            this.ktbCode.ButtonSpecs.Add(this.bsaAutoCode);
            this.ktbCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbCode.Name = "ktbCode";
            this.ktbCode.TabIndex = 0;
            this.ktbCode.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.ktbCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCode_KeyDown);
            // 
            // bsaAutoCode
            // 
            this.bsaAutoCode.Checked = Krypton.Toolkit.ButtonCheckState.Checked;
            this.bsaAutoCode.Text = "Авто";
            this.bsaAutoCode.ToolTipTitle = "Автоматический код";
            this.bsaAutoCode.Click += new System.EventHandler(this.chbAutoCode_CheckedChanged);
            // 
            // kgbDisplayName
            // 
            this.kgbDisplayName.Panel.Controls.Add(this.ktbDisplayName);
            this.kgbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbDisplayName.Name = "kgbDisplayName";
            this.kgbDisplayName.TabIndex = 1;
            this.kgbDisplayName.Values.Heading = "Наименование";
            // 
            // ktbDisplayName
            // 
            this.ktbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbDisplayName.Name = "ktbDisplayName";
            this.ktbDisplayName.TabIndex = 0;
            this.ktbDisplayName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // kgbPrintName
            // 
            this.kgbPrintName.Panel.Controls.Add(this.ktbPrintName);
            this.kgbPrintName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPrintName.Name = "kgbPrintName";
            this.kgbPrintName.TabIndex = 10;
            this.kgbPrintName.Values.Heading = "Наименование для печати";
            // 
            // ktbPrintName
            // 
            this.ktbPrintName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbPrintName.Name = "ktbPrintName";
            this.ktbPrintName.TabIndex = 0;
            this.ktbPrintName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // kgbIdentityNumber
            // 
            this.kgbIdentityNumber.Panel.Controls.Add(this.ktbIdentityNumber);
            this.kgbIdentityNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbIdentityNumber.Name = "kgbIdentityNumber";
            this.kgbIdentityNumber.TabIndex = 20;
            this.kgbIdentityNumber.Values.Heading = "ИНН";
            // 
            // ktbIdentityNumber
            // 
            this.ktbIdentityNumber.ButtonSpecs.Add(this.bsaGetDataOrganization);
            this.ktbIdentityNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbIdentityNumber.Name = "ktbIdentityNumber";
            this.ktbIdentityNumber.TabIndex = 0;
            this.ktbIdentityNumber.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.ktbIdentityNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbIdentityNumber_KeyDown);
            this.ktbIdentityNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumber_KeyPress);
            // 
            // bsaGetDataOrganization
            // 
            this.bsaGetDataOrganization.Text = "...";
            this.bsaGetDataOrganization.ToolTipTitle = "Заполнить по ИНН";
            this.bsaGetDataOrganization.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // kgbTaxNumber
            // 
            this.kgbTaxNumber.Panel.Controls.Add(this.ktbTaxNumber);
            this.kgbTaxNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbTaxNumber.Name = "kgbTaxNumber";
            this.kgbTaxNumber.TabIndex = 21;
            this.kgbTaxNumber.Values.Heading = "КПП";
            // 
            // ktbTaxNumber
            // 
            this.ktbTaxNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbTaxNumber.Name = "ktbTaxNumber";
            this.ktbTaxNumber.TabIndex = 0;
            this.ktbTaxNumber.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.ktbTaxNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumber_KeyPress);
            // 
            // kgbRegistrationNumber
            // 
            this.kgbRegistrationNumber.Panel.Controls.Add(this.ktbRegistrationNumber);
            this.kgbRegistrationNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbRegistrationNumber.Name = "kgbRegistrationNumber";
            this.kgbRegistrationNumber.TabIndex = 22;
            this.kgbRegistrationNumber.Values.Heading = "ОГРН";
            // 
            // ktbRegistrationNumber
            // 
            this.ktbRegistrationNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbRegistrationNumber.Name = "ktbRegistrationNumber";
            this.ktbRegistrationNumber.TabIndex = 0;
            // 
            // kgbUniqueCode
            // 
            this.kgbUniqueCode.Panel.Controls.Add(this.ktbUniqueCode);
            this.kgbUniqueCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbUniqueCode.Name = "kgbUniqueCode";
            this.kgbUniqueCode.TabIndex = 23;
            this.kgbUniqueCode.Values.Heading = "Уникальный код";
            // 
            // ktbUniqueCode
            // 
            this.ktbUniqueCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbUniqueCode.Name = "ktbUniqueCode";
            this.ktbUniqueCode.TabIndex = 0;
            this.ktbUniqueCode.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // kgbType
            // 
            this.kgbType.Panel.Controls.Add(this.kcbType);
            this.kgbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbType.Name = "kgbType";
            this.kgbType.TabIndex = 30;
            this.kgbType.Values.Heading = "Тип";
            // 
            // kcbType
            // 
            this.kcbType.ContextMenuStrip = this.cmsCommon;
            this.kcbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbType.Name = "kcbType";
            this.kcbType.TabIndex = 0;
            this.kcbType.SelectionChangeCommitted += new System.EventHandler(this.kcbType_SelectionChangeCommitted);
            // 
            // kgbStatus
            // 
            this.kgbStatus.Panel.Controls.Add(this.kcbStatus);
            this.kgbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbStatus.Name = "kgbStatus";
            this.kgbStatus.TabIndex = 31;
            this.kgbStatus.Values.Heading = "Состояние";
            // 
            // kcbStatus
            // 
            this.kcbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbStatus.Name = "kcbStatus";
            this.kcbStatus.TabIndex = 0;
            this.kcbStatus.SelectionChangeCommitted += new System.EventHandler(this.kcbStatus_SelectionChangeCommitted);
            // 
            // kgbPriceGroup
            // 
            this.kgbPriceGroup.Panel.Controls.Add(this.kcbPriceGroup);
            this.kgbPriceGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPriceGroup.Name = "kgbPriceGroup";
            this.kgbPriceGroup.TabIndex = 32;
            this.kgbPriceGroup.Values.Heading = "Ценовая группа";
            // 
            // kcbPriceGroup
            // 
            this.kcbPriceGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbPriceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbPriceGroup.Name = "kcbPriceGroup";
            this.kcbPriceGroup.TabIndex = 0;
            // 
            // kgbVatGroups
            // 
            this.kgbVatGroups.Panel.Controls.Add(this.kcbVatGroups);
            this.kgbVatGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbVatGroups.Name = "kgbVatGroups";
            this.kgbVatGroups.TabIndex = 33;
            this.kgbVatGroups.Values.Heading = "Группа НДС";
            // 
            // kcbVatGroups
            // 
            this.kcbVatGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbVatGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbVatGroups.Name = "kcbVatGroups";
            this.kcbVatGroups.TabIndex = 0;
            // 
            // kgbCardNumber
            // 
            this.kgbCardNumber.Panel.Controls.Add(this.ktbCardNumber);
            this.kgbCardNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbCardNumber.Name = "kgbCardNumber";
            this.kgbCardNumber.TabIndex = 40;
            this.kgbCardNumber.Values.Heading = "Номер карты";
            // 
            // ktbCardNumber
            // 
            this.ktbCardNumber.ButtonSpecs.Add(this.bsaGenerateCardNumber);
            this.ktbCardNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbCardNumber.Name = "ktbCardNumber";
            this.ktbCardNumber.TabIndex = 0;
            this.ktbCardNumber.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // bsaGenerateCardNumber
            // 
            this.bsaGenerateCardNumber.Text = "...";
            this.bsaGenerateCardNumber.ToolTipTitle = "Сгенерировать номер карты";
            this.bsaGenerateCardNumber.Click += new System.EventHandler(this.btnGenerateCardNumber_Click);
            // 
            // kgbDiscount
            // 
            this.kgbDiscount.Panel.Controls.Add(this.knudDiscount);
            this.kgbDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbDiscount.Name = "kgbDiscount";
            this.kgbDiscount.TabIndex = 41;
            this.kgbDiscount.Values.Heading = "Скидка, %";
            // 
            // knudDiscount
            // 
            this.knudDiscount.ContextMenuStrip = this.cmsCommon;
            this.knudDiscount.DecimalPlaces = 2;
            this.knudDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knudDiscount.Name = "knudDiscount";
            this.knudDiscount.TabIndex = 0;
            this.knudDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudDiscount_KeyPress);
            // 
            // kgbBirthday
            // 
            this.kgbBirthday.Panel.Controls.Add(this.kdtpBirthday);
            this.kgbBirthday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbBirthday.Name = "kgbBirthday";
            this.kgbBirthday.TabIndex = 42;
            this.kgbBirthday.Values.Heading = "День рождения";
            // 
            // kdtpBirthday
            // 
            this.kdtpBirthday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kdtpBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.kdtpBirthday.Name = "kdtpBirthday";
            this.kdtpBirthday.TabIndex = 0;
            // 
            // kgbOptions2
            // 
            this.kgbOptions2.Panel.Controls.Add(this.chbDefaultClient);
            this.kgbOptions2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbOptions2.Name = "kgbOptions2";
            this.kgbOptions2.TabIndex = 43;
            this.kgbOptions2.Values.Heading = "Опции";
            // 
            // chbDefaultClient
            // 
            this.chbDefaultClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbDefaultClient.Name = "chbDefaultClient";
            this.chbDefaultClient.TabIndex = 0;
            this.chbDefaultClient.Text = "Клиент по умолчанию";
            // 
            // kgbNote
            // 
            this.kgbNote.Panel.Controls.Add(this.ktbNote);
            this.kgbNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbNote.Name = "kgbNote";
            this.kgbNote.TabIndex = 50;
            this.kgbNote.Values.Heading = "Примечание";
            // 
            // ktbNote
            // 
            this.ktbNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbNote.Multiline = true;
            this.ktbNote.Name = "ktbNote";
            this.ktbNote.TabIndex = 0;
            // 
            // tlpContacts
            // 
            this.tlpContacts.ColumnCount = 2;
            this.tlpContacts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpContacts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContacts.Controls.Add(this.lblPhone, 0, 0);
            this.tlpContacts.Controls.Add(this.tbPhone, 1, 0);
            this.tlpContacts.Controls.Add(this.lblEmail, 0, 1);
            this.tlpContacts.Controls.Add(this.tbEmail, 1, 1);
            this.tlpContacts.Controls.Add(this.lblAddress, 0, 2);
            this.tlpContacts.Controls.Add(this.tbAddress, 1, 2);
            this.tlpContacts.Controls.Add(this.lblAddressBusiness, 0, 3);
            this.tlpContacts.Controls.Add(this.tbAddressBusiness, 1, 3);
            this.tlpContacts.Controls.Add(this.lblDirector, 0, 4);
            this.tlpContacts.Controls.Add(this.tbDirector, 1, 4);
            this.tlpContacts.Controls.Add(this.lblAccountant, 0, 5);
            this.tlpContacts.Controls.Add(this.tbAccountant, 1, 5);
            this.tlpContacts.Controls.Add(this.lblResponsiblePerson, 0, 6);
            this.tlpContacts.Controls.Add(this.tbResponsiblePerson, 1, 6);
            this.tlpContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpContacts.Name = "tlpContacts";
            this.tlpContacts.RowCount = 8;
            this.tlpContacts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpContacts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpContacts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpContacts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpContacts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpContacts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpContacts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpContacts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContacts.TabIndex = 0;
            // 
            // lblPhone
            // 
            this.lblPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.TabIndex = 0;
            this.lblPhone.Text = "Телефон";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPhone
            // 
            this.tbPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.TabIndex = 1;
            // 
            // lblEmail
            // 
            this.lblEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.TabIndex = 2;
            this.lblEmail.Text = "E-mail";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbEmail
            // 
            this.tbEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.TabIndex = 3;
            this.tbEmail.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.TabIndex = 4;
            this.lblAddress.Text = "Юридический адрес";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAddress
            // 
            this.tbAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.TabIndex = 5;
            // 
            // lblAddressBusiness
            // 
            this.lblAddressBusiness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAddressBusiness.Name = "lblAddressBusiness";
            this.lblAddressBusiness.TabIndex = 6;
            this.lblAddressBusiness.Text = "Фактический адрес";
            this.lblAddressBusiness.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAddressBusiness
            // 
            this.tbAddressBusiness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAddressBusiness.Name = "tbAddressBusiness";
            this.tbAddressBusiness.TabIndex = 7;
            // 
            // lblDirector
            // 
            this.lblDirector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDirector.Name = "lblDirector";
            this.lblDirector.TabIndex = 8;
            this.lblDirector.Text = "Руководитель";
            this.lblDirector.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDirector
            // 
            this.tbDirector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDirector.Name = "tbDirector";
            this.tbDirector.TabIndex = 9;
            // 
            // lblAccountant
            // 
            this.lblAccountant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAccountant.Name = "lblAccountant";
            this.lblAccountant.TabIndex = 10;
            this.lblAccountant.Text = "Бухгалтер";
            this.lblAccountant.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAccountant
            // 
            this.tbAccountant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAccountant.Name = "tbAccountant";
            this.tbAccountant.TabIndex = 11;
            // 
            // lblResponsiblePerson
            // 
            this.lblResponsiblePerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResponsiblePerson.Name = "lblResponsiblePerson";
            this.lblResponsiblePerson.TabIndex = 12;
            this.lblResponsiblePerson.Text = "Ответственное лицо";
            this.lblResponsiblePerson.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbResponsiblePerson
            // 
            this.tbResponsiblePerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbResponsiblePerson.Name = "tbResponsiblePerson";
            this.tbResponsiblePerson.TabIndex = 13;
            // 
            // tlpBank
            // 
            this.tlpBank.ColumnCount = 3;
            this.tlpBank.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpBank.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBank.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpBank.Controls.Add(this.lblBankCode, 0, 0);
            this.tlpBank.Controls.Add(this.tbBankCode, 1, 0);
            this.tlpBank.Controls.Add(this.btnGetDataBankCode, 2, 0);
            this.tlpBank.Controls.Add(this.lblSWIFT, 0, 1);
            this.tlpBank.Controls.Add(this.tbBankSWIFT, 1, 1);
            this.tlpBank.Controls.Add(this.btnGetDataBankSWIFT, 2, 1);
            this.tlpBank.Controls.Add(this.lblBankName, 0, 2);
            this.tlpBank.Controls.Add(this.tbBankName, 1, 2);
            this.tlpBank.Controls.Add(this.lblBankAddress, 0, 3);
            this.tlpBank.Controls.Add(this.tbBankAddress, 1, 3);
            this.tlpBank.Controls.Add(this.lblBankAccount, 0, 4);
            this.tlpBank.Controls.Add(this.tbBankAccount, 1, 4);
            this.tlpBank.Controls.Add(this.lblBankAccount2, 0, 5);
            this.tlpBank.Controls.Add(this.tbBankAccount2, 1, 5);
            this.tlpBank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBank.Name = "tlpBank";
            this.tlpBank.RowCount = 7;
            this.tlpBank.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBank.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBank.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBank.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBank.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBank.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBank.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBank.TabIndex = 0;
            // 
            // lblBankCode
            // 
            this.lblBankCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBankCode.Name = "lblBankCode";
            this.lblBankCode.TabIndex = 0;
            this.lblBankCode.Text = "БИК";
            this.lblBankCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBankCode
            // 
            this.tbBankCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBankCode.Name = "tbBankCode";
            this.tbBankCode.TabIndex = 1;
            this.tbBankCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GetDataBank_KeyDown);
            this.tbBankCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumber_KeyPress);
            this.tbBankCode.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // btnGetDataBankCode
            // 
            this.btnGetDataBankCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGetDataBankCode.Name = "btnGetDataBankCode";
            this.btnGetDataBankCode.Text = "...";
            this.btnGetDataBankCode.Click += new System.EventHandler(this.btnGetDataBankCode_Click);
            // 
            // lblSWIFT
            // 
            this.lblSWIFT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSWIFT.Name = "lblSWIFT";
            this.lblSWIFT.TabIndex = 2;
            this.lblSWIFT.Text = "SWIFT";
            this.lblSWIFT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBankSWIFT
            // 
            this.tbBankSWIFT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBankSWIFT.Name = "tbBankSWIFT";
            this.tbBankSWIFT.TabIndex = 3;
            this.tbBankSWIFT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GetDataBank_KeyDown);
            this.tbBankSWIFT.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // btnGetDataBankSWIFT
            // 
            this.btnGetDataBankSWIFT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGetDataBankSWIFT.Name = "btnGetDataBankSWIFT";
            this.btnGetDataBankSWIFT.Text = "...";
            this.btnGetDataBankSWIFT.Click += new System.EventHandler(this.btnGetDataBankSWIFT_Click);
            // 
            // lblBankName
            // 
            this.lblBankName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.TabIndex = 4;
            this.lblBankName.Text = "Банк";
            this.lblBankName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBankName
            // 
            this.tbBankName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBankName.Name = "tbBankName";
            this.tbBankName.TabIndex = 5;
            // 
            // lblBankAddress
            // 
            this.lblBankAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBankAddress.Name = "lblBankAddress";
            this.lblBankAddress.TabIndex = 6;
            this.lblBankAddress.Text = "Адрес банка";
            this.lblBankAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBankAddress
            // 
            this.tbBankAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBankAddress.Name = "tbBankAddress";
            this.tbBankAddress.TabIndex = 7;
            // 
            // lblBankAccount
            // 
            this.lblBankAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBankAccount.Name = "lblBankAccount";
            this.lblBankAccount.TabIndex = 8;
            this.lblBankAccount.Text = "Расчётный счёт";
            this.lblBankAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBankAccount
            // 
            this.tbBankAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBankAccount.Name = "tbBankAccount";
            this.tbBankAccount.TabIndex = 9;
            this.tbBankAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumber_KeyPress);
            this.tbBankAccount.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblBankAccount2
            // 
            this.lblBankAccount2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBankAccount2.Name = "lblBankAccount2";
            this.lblBankAccount2.TabIndex = 10;
            this.lblBankAccount2.Text = "Корр. счёт";
            this.lblBankAccount2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBankAccount2
            // 
            this.tbBankAccount2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBankAccount2.Name = "tbBankAccount2";
            this.tbBankAccount2.TabIndex = 11;
            this.tbBankAccount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumber_KeyPress);
            // 
            // tlpAdvanced
            // 
            this.tlpAdvanced.ColumnCount = 2;
            this.tlpAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAdvanced.Controls.Add(this.lblClassifierCode, 0, 0);
            this.tlpAdvanced.Controls.Add(this.tbClassifierCode, 1, 0);
            this.tlpAdvanced.Controls.Add(this.lblPublicCode, 0, 1);
            this.tlpAdvanced.Controls.Add(this.tbPublicCode, 1, 1);
            this.tlpAdvanced.Controls.Add(this.lblRecipientCode, 0, 2);
            this.tlpAdvanced.Controls.Add(this.tbRecipientCode, 1, 2);
            this.tlpAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAdvanced.Name = "tlpAdvanced";
            this.tlpAdvanced.RowCount = 4;
            this.tlpAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAdvanced.TabIndex = 0;
            // 
            // lblClassifierCode
            // 
            this.lblClassifierCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClassifierCode.Name = "lblClassifierCode";
            this.lblClassifierCode.TabIndex = 0;
            this.lblClassifierCode.Text = "ОКПО";
            this.lblClassifierCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbClassifierCode
            // 
            this.tbClassifierCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbClassifierCode.Name = "tbClassifierCode";
            this.tbClassifierCode.TabIndex = 1;
            // 
            // lblPublicCode
            // 
            this.lblPublicCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPublicCode.Name = "lblPublicCode";
            this.lblPublicCode.TabIndex = 2;
            this.lblPublicCode.Text = "ОКВЭД";
            this.lblPublicCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPublicCode
            // 
            this.tbPublicCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPublicCode.Name = "tbPublicCode";
            this.tbPublicCode.TabIndex = 3;
            // 
            // lblRecipientCode
            // 
            this.lblRecipientCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRecipientCode.Name = "lblRecipientCode";
            this.lblRecipientCode.TabIndex = 4;
            this.lblRecipientCode.Text = "Код получателя";
            this.lblRecipientCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbRecipientCode
            // 
            this.tbRecipientCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRecipientCode.Name = "tbRecipientCode";
            this.tbRecipientCode.TabIndex = 5;
            // 
            // dgvContacts
            // 
            this.dgvContacts.AllowUserToAddRows = true;
            this.dgvContacts.AllowUserToDeleteRows = true;
            this.dgvContacts.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIDContacts,
            this.colPartnerIDContacts,
            this.colNameContacts,
            this.colPhoneContacts,
            this.colEmailContacts,
            this.colPositionContacts});
            this.dgvContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvContacts.Name = "dgvContacts";
            this.dgvContacts.RowHeadersVisible = true;
            this.dgvContacts.TabIndex = 0;
            this.dgvContacts.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvContacts_UserDeletingRow);
            // 
            // colIDContacts
            // 
            this.colIDContacts.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colIDContacts.DataPropertyName = "ID";
            this.colIDContacts.HeaderText = "ID";
            this.colIDContacts.Name = "colIDContacts";
            this.colIDContacts.Visible = false;
            // 
            // colPartnerIDContacts
            // 
            this.colPartnerIDContacts.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPartnerIDContacts.DataPropertyName = "PartnerID";
            this.colPartnerIDContacts.HeaderText = "PartnerID";
            this.colPartnerIDContacts.Name = "colPartnerIDContacts";
            this.colPartnerIDContacts.Visible = false;
            // 
            // colNameContacts
            // 
            this.colNameContacts.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNameContacts.DataPropertyName = "Name";
            this.colNameContacts.HeaderText = "Контактное лицо";
            this.colNameContacts.Name = "colNameContacts";
            this.colNameContacts.Visible = true;
            // 
            // colPhoneContacts
            // 
            this.colPhoneContacts.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPhoneContacts.DataPropertyName = "Phone";
            this.colPhoneContacts.HeaderText = "Телефон";
            this.colPhoneContacts.Name = "colPhoneContacts";
            this.colPhoneContacts.Visible = true;
            // 
            // colEmailContacts
            // 
            this.colEmailContacts.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEmailContacts.DataPropertyName = "Email";
            this.colEmailContacts.HeaderText = "E-mail";
            this.colEmailContacts.Name = "colEmailContacts";
            this.colEmailContacts.Visible = true;
            // 
            // colPositionContacts
            // 
            this.colPositionContacts.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPositionContacts.DataPropertyName = "Position";
            this.colPositionContacts.HeaderText = "Должность";
            this.colPositionContacts.Name = "colPositionContacts";
            this.colPositionContacts.Visible = true;
            // 
            // kgProperty
            // 
            this.kgProperty.Panel.Controls.Add(this.dgvPropery);
            this.kgProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgProperty.Name = "kgProperty";
            this.kgProperty.TabIndex = 0;
            // 
            // dgvPropery
            // 
            this.dgvPropery.AllowUserToAddRows = false;
            this.dgvPropery.AllowUserToDeleteRows = false;
            this.dgvPropery.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvPropery.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPropery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPropery.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodeProperty,
            this.colNameProperty,
            this.colTypeProperty,
            this.colPropertyEdit,
            this.colPropertyRemove});
            this.dgvPropery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPropery.Name = "dgvPropery";
            this.dgvPropery.ReadOnly = true;
            this.dgvPropery.RowHeadersVisible = false;
            this.dgvPropery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPropery.TabIndex = 0;
            this.dgvPropery.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPropery_CellClick);
            // 
            // colCodeProperty
            // 
            this.colCodeProperty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colCodeProperty.DataPropertyName = "Code";
            this.colCodeProperty.HeaderText = "Код";
            this.colCodeProperty.Name = "colCodeProperty";
            // 
            // colNameProperty
            // 
            this.colNameProperty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNameProperty.DataPropertyName = "View";
            this.colNameProperty.HeaderText = "Свойство";
            this.colNameProperty.Name = "colNameProperty";
            // 
            // colTypeProperty
            // 
            this.colTypeProperty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colTypeProperty.DataPropertyName = "TypeView";
            this.colTypeProperty.HeaderText = "Тип";
            this.colTypeProperty.Name = "colTypeProperty";
            // 
            // colPropertyEdit
            // 
            this.colPropertyEdit.HeaderText = "";
            this.colPropertyEdit.Name = "colPropertyEdit";
            this.colPropertyEdit.Text = "...";
            this.colPropertyEdit.UseColumnTextForButtonValue = true;
            this.colPropertyEdit.Width = 40;
            // 
            // colPropertyRemove
            // 
            this.colPropertyRemove.HeaderText = "";
            this.colPropertyRemove.Name = "colPropertyRemove";
            this.colPropertyRemove.Text = "X";
            this.colPropertyRemove.UseColumnTextForButtonValue = true;
            this.colPropertyRemove.Width = 30;
            // 
            // FPartnersEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 560);
            this.Controls.Add(this.tlpForm);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 480);
            this.Name = "FPartnersEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Партнёр";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FPartnersEdit_FormClosing);
            this.Load += new System.EventHandler(this.FPartnersEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPropery)).EndInit();
            this.kgProperty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContacts)).EndInit();
            this.tlpAdvanced.ResumeLayout(false);
            this.tlpBank.ResumeLayout(false);
            this.tlpContacts.ResumeLayout(false);
            this.kgbNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbNote)).EndInit();
            this.kgbOptions2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbOptions2)).EndInit();
            this.kgbBirthday.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbBirthday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knudDiscount)).EndInit();
            this.kgbDiscount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbDiscount)).EndInit();
            this.kgbCardNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbCardNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcbVatGroups)).EndInit();
            this.kgbVatGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbVatGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcbPriceGroup)).EndInit();
            this.kgbPriceGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPriceGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcbStatus)).EndInit();
            this.kgbStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kcbType)).EndInit();
            this.kgbType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbType)).EndInit();
            this.kgbUniqueCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbUniqueCode)).EndInit();
            this.kgbRegistrationNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbRegistrationNumber)).EndInit();
            this.kgbTaxNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbTaxNumber)).EndInit();
            this.kgbIdentityNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbIdentityNumber)).EndInit();
            this.kgbPrintName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPrintName)).EndInit();
            this.kgbDisplayName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName)).EndInit();
            this.kgbCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbCode)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.kpOtherContacts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpOtherContacts)).EndInit();
            this.kpAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpAdvanced)).EndInit();
            this.kpBank.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpBank)).EndInit();
            this.kpContacts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpContacts)).EndInit();
            this.kpCommon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartnerDocs)).EndInit();
            this.tlpPricesHistory.ResumeLayout(false);
            this.tlpBalance.ResumeLayout(false);
            this.kpEquipment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpEquipment)).EndInit();
            this.kpDocuments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpDocuments)).EndInit();
            this.kpSummaryData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpSummaryData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knSummary)).EndInit();
            this.kpProperty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpProperty)).EndInit();
            this.kpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpMain)).EndInit();
            this.kpSummury.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kpSummury)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knMain)).EndInit();
            this.tlpName.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.tlpTop.ResumeLayout(false);
            this.tlpForm.ResumeLayout(false);
            this.cmsCommon.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
