namespace CylaRen
{
    partial class fCreateOutDoc
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fCreateOutDoc));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pBottom = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnSaveTemplate = new System.Windows.Forms.Button();
            this.btnLoadTemplate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.knMain = new Krypton.Navigator.KryptonNavigator();
            this.kpInfoSender = new Krypton.Navigator.KryptonPage();
            this.tlpInfoSender = new System.Windows.Forms.TableLayoutPanel();
            this.kgbShipperAddress = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpShipperAddress = new System.Windows.Forms.TableLayoutPanel();
            this.tbShipperAddress = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhShipperCodeRegion = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhShipperIndex = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhShipperHouse = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhShipperCity = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhShipperStreet = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhShipperNasPunkt = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhShipperRaion = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhShipperAppartament = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhShipperKorpus = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.kgbSenderFIO = new Krypton.Toolkit.KryptonGroupBox();
            this.mdtbhSenderSecondName = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhSenderName = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhSenderFam = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.cbSenderOrg = new System.Windows.Forms.ComboBox();
            this.lblSender = new System.Windows.Forms.Label();
            this.ktbSenderFullName = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSenderSelect = new Krypton.Toolkit.ButtonSpecAny();
            this.pnlShipper = new System.Windows.Forms.Panel();
            this.chbShipper = new System.Windows.Forms.CheckBox();
            this.lblShipper = new System.Windows.Forms.Label();
            this.ktbShipperFullName = new Krypton.Toolkit.KryptonTextBox();
            this.bsaShipperSelect = new Krypton.Toolkit.ButtonSpecAny();
            this.cbShipperOrg = new System.Windows.Forms.ComboBox();
            this.tbShipperINN = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.tbShipperKPP = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.kgbSenderAddress = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpSenderAddress = new System.Windows.Forms.TableLayoutPanel();
            this.tbSenderAddress = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhSenderCodeRegion = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhSenderIndex = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhSenderHouse = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhSenderCity = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhSenderStreet = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhSenderNasPunkt = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhSenderRaion = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhSenderAppartament = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhSenderKorpus = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.kgbShipperFIO = new Krypton.Toolkit.KryptonGroupBox();
            this.mdtbhShipperName = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhShipperSecondName = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhShipperFam = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.tbSenderEDO = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.tbSenderINN = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.tbSenderKPP = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.kpInfoShipment = new Krypton.Navigator.KryptonPage();
            this.tlpInfoShipment = new System.Windows.Forms.TableLayoutPanel();
            this.tbReleasingPost = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.kgbShipmentFIO = new Krypton.Toolkit.KryptonGroupBox();
            this.tbReleasingFam = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.tbReleasingName = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.tbReleasingSecondName = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.lblShip = new System.Windows.Forms.Label();
            this.lblOperationContains = new System.Windows.Forms.Label();
            this.lblTypeOperation = new System.Windows.Forms.Label();
            this.cbOperationContains = new System.Windows.Forms.ComboBox();
            this.tbOperationContains = new System.Windows.Forms.TextBox();
            this.dtpDateOperation = new System.Windows.Forms.DateTimePicker();
            this.lblParentDoc = new System.Windows.Forms.Label();
            this.tbParentDocName = new System.Windows.Forms.TextBox();
            this.tbParentDocNumber = new System.Windows.Forms.TextBox();
            this.dtpParentDocDate = new System.Windows.Forms.DateTimePicker();
            this.lblParentDocName = new System.Windows.Forms.Label();
            this.lblParentDocNumber = new System.Windows.Forms.Label();
            this.lblReleasing = new System.Windows.Forms.Label();
            this.lblDateOperation = new System.Windows.Forms.Label();
            this.tbTypeOperation = new System.Windows.Forms.TextBox();
            this.kpInfoSigner = new Krypton.Navigator.KryptonPage();
            this.tlpInfoSigner = new System.Windows.Forms.TableLayoutPanel();
            this.tbSignerPost = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.kgbSignerFIO = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbSignerSecondName = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.ktbSignerName = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.ktbSignerFam = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.tbCompanyName = new System.Windows.Forms.TextBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.tbSignerINN = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.lblSignerArea = new System.Windows.Forms.Label();
            this.lblSignerStatus = new System.Windows.Forms.Label();
            this.lblSignerFooting = new System.Windows.Forms.Label();
            this.cbSignerArea = new System.Windows.Forms.ComboBox();
            this.cbSignerStatus = new System.Windows.Forms.ComboBox();
            this.tbSignerFooting = new System.Windows.Forms.TextBox();
            this.cbSignerOrg = new System.Windows.Forms.ComboBox();
            this.lblSigner = new System.Windows.Forms.Label();
            this.lblHeaderSignerOrganization = new System.Windows.Forms.Label();
            this.tbRegistrationCert = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.kpInfoRecipient = new Krypton.Navigator.KryptonPage();
            this.tlpInfoRecipient = new System.Windows.Forms.TableLayoutPanel();
            this.kgbConsigneAddress = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpConsigneAddress = new System.Windows.Forms.TableLayoutPanel();
            this.tbConsigneAddress = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhConsigneCodeRegion = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhConsigneIndex = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhConsigneHouse = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhConsigneCity = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhConsigneStreet = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhConsigneNasPunkt = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhConsigneRaion = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhConsigneAppartament = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhConsigneKorpus = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.kgbConsigneFIO = new Krypton.Toolkit.KryptonGroupBox();
            this.mdtbhConsigneSecondName = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhConsigneName = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhConsigneFam = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.kgbBuyerFIO = new Krypton.Toolkit.KryptonGroupBox();
            this.mdtbhBuyerSecondName = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhBuyerName = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhBuyerFam = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.kgbBuyerAddress = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpBuyerAddress = new System.Windows.Forms.TableLayoutPanel();
            this.tbBuyerAddress = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhBuyerCodeRegion = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhBuyerIndex = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhBuyerHouse = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhBuyerCity = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhBuyerStreet = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhBuyerNasPunkt = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhBuyerRaion = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhBuyerAppartament = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.mdtbhBuyerKorpus = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.tbBuyerEDO = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.cbBuyerOrg = new System.Windows.Forms.ComboBox();
            this.pnlConsigne = new System.Windows.Forms.Panel();
            this.lblConsigne = new System.Windows.Forms.Label();
            this.lblBuyer = new System.Windows.Forms.Label();
            this.ktbBuyerFullName = new Krypton.Toolkit.KryptonTextBox();
            this.bsaBuyerSelect = new Krypton.Toolkit.ButtonSpecAny();
            this.cbConsigneOrg = new System.Windows.Forms.ComboBox();
            this.ktbConsigneFullName = new Krypton.Toolkit.KryptonTextBox();
            this.bsaConsigneSelect = new Krypton.Toolkit.ButtonSpecAny();
            this.tbBuyerINN = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.tbBuyerKPP = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.tbConsigneINN = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.tbConsigneKPP = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.kpInfoGoods = new Krypton.Navigator.KryptonPage();
            this.tlpInfoGoods = new System.Windows.Forms.TableLayoutPanel();
            this.lblTotalVat = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblTotalNotVat = new System.Windows.Forms.Label();
            this.lblTotalNotVatText = new System.Windows.Forms.Label();
            this.lblTotalVatText = new System.Windows.Forms.Label();
            this.lblTotalText = new System.Windows.Forms.Label();
            this.dgvGoods = new System.Windows.Forms.DataGridView();
            this.GoodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SumPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mdtbhSearchGood = new Krypton.Toolkit.KryptonTextBox();
            this.khgInfoDoc = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgHideInfoDoc = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tlpInfoDoc = new System.Windows.Forms.TableLayoutPanel();
            this.ktbContractIdentity = new TeltaRexControls.TeltaRexTextBoxHeader();
            this.kgbUPD = new Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ktbDocNumber = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSelectOperation = new Krypton.Toolkit.ButtonSpecAny();
            this.lblStatusUPD = new System.Windows.Forms.Label();
            this.cbStatusUPD = new System.Windows.Forms.ComboBox();
            this.dtpDateDoc = new System.Windows.Forms.DateTimePicker();
            this.kgbDocShipment = new Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ktbDocShipmentName = new Krypton.Toolkit.KryptonTextBox();
            this.ktbDocShipmentNumber = new Krypton.Toolkit.KryptonTextBox();
            this.dtpDocShipmentDate = new System.Windows.Forms.DateTimePicker();
            this.kgbPayDoc = new Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ktbPayDoc = new Krypton.Toolkit.KryptonTextBox();
            this.dtpDatePayDoc = new System.Windows.Forms.DateTimePicker();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpMain.SuspendLayout();
            this.pBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.knMain)).BeginInit();
            this.knMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpInfoSender)).BeginInit();
            this.kpInfoSender.SuspendLayout();
            this.tlpInfoSender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbShipperAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbShipperAddress.Panel)).BeginInit();
            this.kgbShipperAddress.Panel.SuspendLayout();
            this.kgbShipperAddress.SuspendLayout();
            this.tlpShipperAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSenderFIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSenderFIO.Panel)).BeginInit();
            this.kgbSenderFIO.Panel.SuspendLayout();
            this.kgbSenderFIO.SuspendLayout();
            this.pnlShipper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSenderAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSenderAddress.Panel)).BeginInit();
            this.kgbSenderAddress.Panel.SuspendLayout();
            this.kgbSenderAddress.SuspendLayout();
            this.tlpSenderAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbShipperFIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbShipperFIO.Panel)).BeginInit();
            this.kgbShipperFIO.Panel.SuspendLayout();
            this.kgbShipperFIO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpInfoShipment)).BeginInit();
            this.kpInfoShipment.SuspendLayout();
            this.tlpInfoShipment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbShipmentFIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbShipmentFIO.Panel)).BeginInit();
            this.kgbShipmentFIO.Panel.SuspendLayout();
            this.kgbShipmentFIO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpInfoSigner)).BeginInit();
            this.kpInfoSigner.SuspendLayout();
            this.tlpInfoSigner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSignerFIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSignerFIO.Panel)).BeginInit();
            this.kgbSignerFIO.Panel.SuspendLayout();
            this.kgbSignerFIO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpInfoRecipient)).BeginInit();
            this.kpInfoRecipient.SuspendLayout();
            this.tlpInfoRecipient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbConsigneAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbConsigneAddress.Panel)).BeginInit();
            this.kgbConsigneAddress.Panel.SuspendLayout();
            this.kgbConsigneAddress.SuspendLayout();
            this.tlpConsigneAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbConsigneFIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbConsigneFIO.Panel)).BeginInit();
            this.kgbConsigneFIO.Panel.SuspendLayout();
            this.kgbConsigneFIO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBuyerFIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBuyerFIO.Panel)).BeginInit();
            this.kgbBuyerFIO.Panel.SuspendLayout();
            this.kgbBuyerFIO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBuyerAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBuyerAddress.Panel)).BeginInit();
            this.kgbBuyerAddress.Panel.SuspendLayout();
            this.kgbBuyerAddress.SuspendLayout();
            this.tlpBuyerAddress.SuspendLayout();
            this.pnlConsigne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kpInfoGoods)).BeginInit();
            this.kpInfoGoods.SuspendLayout();
            this.tlpInfoGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgInfoDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgInfoDoc.Panel)).BeginInit();
            this.khgInfoDoc.Panel.SuspendLayout();
            this.khgInfoDoc.SuspendLayout();
            this.tlpInfoDoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbUPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbUPD.Panel)).BeginInit();
            this.kgbUPD.Panel.SuspendLayout();
            this.kgbUPD.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocShipment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocShipment.Panel)).BeginInit();
            this.kgbDocShipment.Panel.SuspendLayout();
            this.kgbDocShipment.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPayDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPayDoc.Panel)).BeginInit();
            this.kgbPayDoc.Panel.SuspendLayout();
            this.kgbPayDoc.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.pBottom, 0, 2);
            this.tlpMain.Controls.Add(this.knMain, 0, 1);
            this.tlpMain.Controls.Add(this.khgInfoDoc, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.Size = new System.Drawing.Size(1159, 773);
            this.tlpMain.TabIndex = 0;
            // 
            // pBottom
            // 
            this.pBottom.BackColor = System.Drawing.Color.White;
            this.pBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpMain.SetColumnSpan(this.pBottom, 2);
            this.pBottom.Controls.Add(this.btnNext);
            this.pBottom.Controls.Add(this.btnSaveTemplate);
            this.pBottom.Controls.Add(this.btnLoadTemplate);
            this.pBottom.Controls.Add(this.btnCancel);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBottom.Location = new System.Drawing.Point(0, 711);
            this.pBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(1159, 62);
            this.pBottom.TabIndex = 7;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.DarkOrange;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(948, 3);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(207, 54);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "Продолжить";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnSaveTemplate
            // 
            this.btnSaveTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveTemplate.BackColor = System.Drawing.Color.DarkGray;
            this.btnSaveTemplate.FlatAppearance.BorderSize = 0;
            this.btnSaveTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveTemplate.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSaveTemplate.ForeColor = System.Drawing.Color.White;
            this.btnSaveTemplate.Location = new System.Drawing.Point(768, 3);
            this.btnSaveTemplate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSaveTemplate.Name = "btnSaveTemplate";
            this.btnSaveTemplate.Size = new System.Drawing.Size(170, 54);
            this.btnSaveTemplate.TabIndex = 5;
            this.btnSaveTemplate.Text = "Сохранить шаблон";
            this.btnSaveTemplate.UseVisualStyleBackColor = false;
            this.btnSaveTemplate.Click += new System.EventHandler(this.btnSaveTemplate_Click);
            // 
            // btnLoadTemplate
            // 
            this.btnLoadTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadTemplate.BackColor = System.Drawing.Color.DarkGray;
            this.btnLoadTemplate.FlatAppearance.BorderSize = 0;
            this.btnLoadTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadTemplate.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnLoadTemplate.ForeColor = System.Drawing.Color.White;
            this.btnLoadTemplate.Location = new System.Drawing.Point(588, 3);
            this.btnLoadTemplate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLoadTemplate.Name = "btnLoadTemplate";
            this.btnLoadTemplate.Size = new System.Drawing.Size(170, 54);
            this.btnLoadTemplate.TabIndex = 7;
            this.btnLoadTemplate.Text = "Загрузить шаблон";
            this.btnLoadTemplate.UseVisualStyleBackColor = false;
            this.btnLoadTemplate.Click += new System.EventHandler(this.btnLoadTemplate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.Color.DarkGray;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(3, 2);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(207, 55);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // knMain
            // 
            this.knMain.AllowPageReorder = false;
            this.knMain.Bar.BarOrientation = Krypton.Toolkit.VisualOrientation.Left;
            this.knMain.Bar.ItemOrientation = Krypton.Toolkit.ButtonOrientation.FixedTop;
            this.knMain.Bar.ItemSizing = Krypton.Navigator.BarItemSizing.SameWidthAndHeight;
            this.knMain.Bar.TabBorderStyle = Krypton.Toolkit.TabBorderStyle.RoundedEqualSmall;
            this.knMain.Bar.TabStyle = Krypton.Toolkit.TabStyle.StandardProfile;
            this.knMain.Button.ButtonDisplayLogic = Krypton.Navigator.ButtonDisplayLogic.None;
            this.knMain.Button.CloseButtonDisplay = Krypton.Navigator.ButtonDisplay.Hide;
            this.tlpMain.SetColumnSpan(this.knMain, 2);
            this.knMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knMain.Location = new System.Drawing.Point(0, 260);
            this.knMain.Margin = new System.Windows.Forms.Padding(0);
            this.knMain.Name = "knMain";
            this.knMain.Pages.AddRange(new Krypton.Navigator.KryptonPage[] {
            this.kpInfoSender,
            this.kpInfoShipment,
            this.kpInfoSigner,
            this.kpInfoRecipient,
            this.kpInfoGoods});
            this.knMain.PaletteMode = ((global::Krypton.Toolkit.PaletteMode)(-1));
            this.knMain.SelectedIndex = 0;
            this.knMain.Size = new System.Drawing.Size(1159, 451);
            this.knMain.StateCommon.Tab.Content.Image.ImageH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.knMain.StateCommon.Tab.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.knMain.TabIndex = 9;
            this.knMain.Text = "kryptonNavigator1";
            this.knMain.SelectedPageChanged += new System.EventHandler(this.krb_Click);
            this.knMain.Selecting += new System.EventHandler<Krypton.Navigator.KryptonPageCancelEventArgs>(this.knMain_Selecting);
            this.knMain.Selected += new System.EventHandler<Krypton.Navigator.KryptonPageEventArgs>(this.knMain_Selected);
            // 
            // kpInfoSender
            // 
            this.kpInfoSender.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kpInfoSender.AutoScroll = true;
            this.kpInfoSender.Controls.Add(this.tlpInfoSender);
            this.kpInfoSender.Flags = 65534;
            this.kpInfoSender.ImageSmall = ((System.Drawing.Bitmap)(resources.GetObject("kpInfoSender.ImageSmall")));
            this.kpInfoSender.LastVisibleSet = true;
            this.kpInfoSender.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.kpInfoSender.MinimumSize = new System.Drawing.Size(67, 62);
            this.kpInfoSender.Name = "kpInfoSender";
            this.kpInfoSender.Size = new System.Drawing.Size(996, 449);
            this.kpInfoSender.Text = "Отправитель";
            this.kpInfoSender.ToolTipTitle = "Page ToolTip";
            this.kpInfoSender.UniqueName = "b311befb47d1473eb1a986a5b6e9b1e1";
            // 
            // tlpInfoSender
            // 
            this.tlpInfoSender.AutoSize = true;
            this.tlpInfoSender.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpInfoSender.BackColor = System.Drawing.Color.GhostWhite;
            this.tlpInfoSender.ColumnCount = 8;
            this.tlpInfoSender.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.tlpInfoSender.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpInfoSender.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpInfoSender.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpInfoSender.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.tlpInfoSender.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpInfoSender.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpInfoSender.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpInfoSender.Controls.Add(this.kgbShipperAddress, 4, 3);
            this.tlpInfoSender.Controls.Add(this.kgbSenderFIO, 2, 3);
            this.tlpInfoSender.Controls.Add(this.cbSenderOrg, 2, 1);
            this.tlpInfoSender.Controls.Add(this.lblSender, 0, 0);
            this.tlpInfoSender.Controls.Add(this.ktbSenderFullName, 0, 1);
            this.tlpInfoSender.Controls.Add(this.pnlShipper, 4, 0);
            this.tlpInfoSender.Controls.Add(this.ktbShipperFullName, 4, 1);
            this.tlpInfoSender.Controls.Add(this.cbShipperOrg, 6, 1);
            this.tlpInfoSender.Controls.Add(this.tbShipperINN, 4, 2);
            this.tlpInfoSender.Controls.Add(this.tbShipperKPP, 6, 2);
            this.tlpInfoSender.Controls.Add(this.kgbSenderAddress, 0, 3);
            this.tlpInfoSender.Controls.Add(this.kgbShipperFIO, 6, 3);
            this.tlpInfoSender.Controls.Add(this.tbSenderEDO, 3, 2);
            this.tlpInfoSender.Controls.Add(this.tbSenderINN, 0, 2);
            this.tlpInfoSender.Controls.Add(this.tbSenderKPP, 2, 2);
            this.tlpInfoSender.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpInfoSender.Location = new System.Drawing.Point(0, 0);
            this.tlpInfoSender.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tlpInfoSender.Name = "tlpInfoSender";
            this.tlpInfoSender.RowCount = 5;
            this.tlpInfoSender.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpInfoSender.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfoSender.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlpInfoSender.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 315F));
            this.tlpInfoSender.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInfoSender.Size = new System.Drawing.Size(996, 417);
            this.tlpInfoSender.TabIndex = 0;
            // 
            // kgbShipperAddress
            // 
            this.tlpInfoSender.SetColumnSpan(this.kgbShipperAddress, 2);
            this.kgbShipperAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbShipperAddress.Location = new System.Drawing.Point(500, 105);
            this.kgbShipperAddress.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.kgbShipperAddress.Name = "kgbShipperAddress";
            // 
            // kgbShipperAddress.Panel
            // 
            this.kgbShipperAddress.Panel.Controls.Add(this.tlpShipperAddress);
            this.tlpInfoSender.SetRowSpan(this.kgbShipperAddress, 2);
            this.kgbShipperAddress.Size = new System.Drawing.Size(246, 308);
            this.kgbShipperAddress.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kgbShipperAddress.TabIndex = 48;
            this.kgbShipperAddress.Values.Heading = "Адрес";
            // 
            // tlpShipperAddress
            // 
            this.tlpShipperAddress.AutoSize = true;
            this.tlpShipperAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpShipperAddress.ColumnCount = 4;
            this.tlpShipperAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpShipperAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpShipperAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpShipperAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpShipperAddress.Controls.Add(this.tbShipperAddress, 0, 5);
            this.tlpShipperAddress.Controls.Add(this.mdtbhShipperCodeRegion, 0, 0);
            this.tlpShipperAddress.Controls.Add(this.mdtbhShipperIndex, 2, 0);
            this.tlpShipperAddress.Controls.Add(this.mdtbhShipperHouse, 0, 4);
            this.tlpShipperAddress.Controls.Add(this.mdtbhShipperCity, 0, 1);
            this.tlpShipperAddress.Controls.Add(this.mdtbhShipperStreet, 0, 3);
            this.tlpShipperAddress.Controls.Add(this.mdtbhShipperNasPunkt, 2, 1);
            this.tlpShipperAddress.Controls.Add(this.mdtbhShipperRaion, 0, 2);
            this.tlpShipperAddress.Controls.Add(this.mdtbhShipperAppartament, 2, 4);
            this.tlpShipperAddress.Controls.Add(this.mdtbhShipperKorpus, 1, 4);
            this.tlpShipperAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpShipperAddress.Location = new System.Drawing.Point(0, 0);
            this.tlpShipperAddress.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tlpShipperAddress.Name = "tlpShipperAddress";
            this.tlpShipperAddress.RowCount = 6;
            this.tlpShipperAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpShipperAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpShipperAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpShipperAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpShipperAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpShipperAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpShipperAddress.Size = new System.Drawing.Size(242, 259);
            this.tlpShipperAddress.TabIndex = 0;
            // 
            // tbShipperAddress
            // 
            this.tbShipperAddress.BackColor = System.Drawing.Color.White;
            this.tbShipperAddress.BorderColor = System.Drawing.Color.DarkGray;
            this.tbShipperAddress.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpShipperAddress.SetColumnSpan(this.tbShipperAddress, 4);
            this.tbShipperAddress.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbShipperAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbShipperAddress.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbShipperAddress.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbShipperAddress.ForeColor = System.Drawing.Color.Black;
            this.tbShipperAddress.Location = new System.Drawing.Point(4, 222);
            this.tbShipperAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbShipperAddress.Name = "tbShipperAddress";
            this.tbShipperAddress.ReadOnly = false;
            this.tbShipperAddress.SelectionStart = 0;
            this.tbShipperAddress.Size = new System.Drawing.Size(234, 37);
            this.tbShipperAddress.TabIndex = 48;
            this.tbShipperAddress.TextInput = "";
            this.tbShipperAddress.TextPreview = "Адрес";
            this.tbShipperAddress.UseSystemPasswordChar = false;
            // 
            // mdtbhShipperCodeRegion
            // 
            this.mdtbhShipperCodeRegion.BackColor = System.Drawing.Color.White;
            this.mdtbhShipperCodeRegion.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhShipperCodeRegion.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpShipperAddress.SetColumnSpan(this.mdtbhShipperCodeRegion, 2);
            this.mdtbhShipperCodeRegion.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhShipperCodeRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhShipperCodeRegion.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperCodeRegion.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperCodeRegion.ForeColor = System.Drawing.Color.Black;
            this.mdtbhShipperCodeRegion.Location = new System.Drawing.Point(4, 0);
            this.mdtbhShipperCodeRegion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhShipperCodeRegion.Name = "mdtbhShipperCodeRegion";
            this.mdtbhShipperCodeRegion.ReadOnly = false;
            this.mdtbhShipperCodeRegion.SelectionStart = 0;
            this.mdtbhShipperCodeRegion.Size = new System.Drawing.Size(124, 44);
            this.mdtbhShipperCodeRegion.TabIndex = 27;
            this.mdtbhShipperCodeRegion.TextInput = "";
            this.mdtbhShipperCodeRegion.TextPreview = "Код региона";
            this.mdtbhShipperCodeRegion.UseSystemPasswordChar = false;
            // 
            // mdtbhShipperIndex
            // 
            this.mdtbhShipperIndex.BackColor = System.Drawing.Color.White;
            this.mdtbhShipperIndex.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhShipperIndex.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpShipperAddress.SetColumnSpan(this.mdtbhShipperIndex, 2);
            this.mdtbhShipperIndex.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhShipperIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhShipperIndex.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperIndex.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperIndex.ForeColor = System.Drawing.Color.Black;
            this.mdtbhShipperIndex.Location = new System.Drawing.Point(136, 0);
            this.mdtbhShipperIndex.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhShipperIndex.Name = "mdtbhShipperIndex";
            this.mdtbhShipperIndex.ReadOnly = false;
            this.mdtbhShipperIndex.SelectionStart = 0;
            this.mdtbhShipperIndex.Size = new System.Drawing.Size(102, 44);
            this.mdtbhShipperIndex.TabIndex = 28;
            this.mdtbhShipperIndex.TextInput = "";
            this.mdtbhShipperIndex.TextPreview = "Индекс";
            this.mdtbhShipperIndex.UseSystemPasswordChar = false;
            // 
            // mdtbhShipperHouse
            // 
            this.mdtbhShipperHouse.BackColor = System.Drawing.Color.White;
            this.mdtbhShipperHouse.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhShipperHouse.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhShipperHouse.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhShipperHouse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhShipperHouse.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperHouse.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperHouse.ForeColor = System.Drawing.Color.Black;
            this.mdtbhShipperHouse.Location = new System.Drawing.Point(4, 176);
            this.mdtbhShipperHouse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhShipperHouse.Name = "mdtbhShipperHouse";
            this.mdtbhShipperHouse.ReadOnly = false;
            this.mdtbhShipperHouse.SelectionStart = 0;
            this.mdtbhShipperHouse.Size = new System.Drawing.Size(52, 46);
            this.mdtbhShipperHouse.TabIndex = 33;
            this.mdtbhShipperHouse.TextInput = "";
            this.mdtbhShipperHouse.TextPreview = "Дом";
            this.mdtbhShipperHouse.UseSystemPasswordChar = false;
            // 
            // mdtbhShipperCity
            // 
            this.mdtbhShipperCity.BackColor = System.Drawing.Color.White;
            this.mdtbhShipperCity.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhShipperCity.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpShipperAddress.SetColumnSpan(this.mdtbhShipperCity, 2);
            this.mdtbhShipperCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhShipperCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhShipperCity.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperCity.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperCity.ForeColor = System.Drawing.Color.Black;
            this.mdtbhShipperCity.Location = new System.Drawing.Point(4, 44);
            this.mdtbhShipperCity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhShipperCity.Name = "mdtbhShipperCity";
            this.mdtbhShipperCity.ReadOnly = false;
            this.mdtbhShipperCity.SelectionStart = 0;
            this.mdtbhShipperCity.Size = new System.Drawing.Size(124, 44);
            this.mdtbhShipperCity.TabIndex = 29;
            this.mdtbhShipperCity.TextInput = "";
            this.mdtbhShipperCity.TextPreview = "Город";
            this.mdtbhShipperCity.UseSystemPasswordChar = false;
            // 
            // mdtbhShipperStreet
            // 
            this.mdtbhShipperStreet.BackColor = System.Drawing.Color.White;
            this.mdtbhShipperStreet.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhShipperStreet.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpShipperAddress.SetColumnSpan(this.mdtbhShipperStreet, 4);
            this.mdtbhShipperStreet.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhShipperStreet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhShipperStreet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperStreet.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperStreet.ForeColor = System.Drawing.Color.Black;
            this.mdtbhShipperStreet.Location = new System.Drawing.Point(4, 132);
            this.mdtbhShipperStreet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhShipperStreet.Name = "mdtbhShipperStreet";
            this.mdtbhShipperStreet.ReadOnly = false;
            this.mdtbhShipperStreet.SelectionStart = 0;
            this.mdtbhShipperStreet.Size = new System.Drawing.Size(234, 44);
            this.mdtbhShipperStreet.TabIndex = 32;
            this.mdtbhShipperStreet.TextInput = "";
            this.mdtbhShipperStreet.TextPreview = "Улица";
            this.mdtbhShipperStreet.UseSystemPasswordChar = false;
            // 
            // mdtbhShipperNasPunkt
            // 
            this.mdtbhShipperNasPunkt.BackColor = System.Drawing.Color.White;
            this.mdtbhShipperNasPunkt.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhShipperNasPunkt.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpShipperAddress.SetColumnSpan(this.mdtbhShipperNasPunkt, 2);
            this.mdtbhShipperNasPunkt.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhShipperNasPunkt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhShipperNasPunkt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperNasPunkt.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperNasPunkt.ForeColor = System.Drawing.Color.Black;
            this.mdtbhShipperNasPunkt.Location = new System.Drawing.Point(136, 44);
            this.mdtbhShipperNasPunkt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhShipperNasPunkt.Name = "mdtbhShipperNasPunkt";
            this.mdtbhShipperNasPunkt.ReadOnly = false;
            this.mdtbhShipperNasPunkt.SelectionStart = 0;
            this.mdtbhShipperNasPunkt.Size = new System.Drawing.Size(102, 44);
            this.mdtbhShipperNasPunkt.TabIndex = 30;
            this.mdtbhShipperNasPunkt.TextInput = "";
            this.mdtbhShipperNasPunkt.TextPreview = "Нас пункт";
            this.mdtbhShipperNasPunkt.UseSystemPasswordChar = false;
            // 
            // mdtbhShipperRaion
            // 
            this.mdtbhShipperRaion.BackColor = System.Drawing.Color.White;
            this.mdtbhShipperRaion.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhShipperRaion.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpShipperAddress.SetColumnSpan(this.mdtbhShipperRaion, 4);
            this.mdtbhShipperRaion.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhShipperRaion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhShipperRaion.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperRaion.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperRaion.ForeColor = System.Drawing.Color.Black;
            this.mdtbhShipperRaion.Location = new System.Drawing.Point(4, 88);
            this.mdtbhShipperRaion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhShipperRaion.Name = "mdtbhShipperRaion";
            this.mdtbhShipperRaion.ReadOnly = false;
            this.mdtbhShipperRaion.SelectionStart = 0;
            this.mdtbhShipperRaion.Size = new System.Drawing.Size(234, 44);
            this.mdtbhShipperRaion.TabIndex = 31;
            this.mdtbhShipperRaion.TextInput = "";
            this.mdtbhShipperRaion.TextPreview = "Район";
            this.mdtbhShipperRaion.UseSystemPasswordChar = false;
            // 
            // mdtbhShipperAppartament
            // 
            this.mdtbhShipperAppartament.BackColor = System.Drawing.Color.White;
            this.mdtbhShipperAppartament.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhShipperAppartament.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.tlpShipperAddress.SetColumnSpan(this.mdtbhShipperAppartament, 2);
            this.mdtbhShipperAppartament.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhShipperAppartament.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhShipperAppartament.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperAppartament.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperAppartament.ForeColor = System.Drawing.Color.Black;
            this.mdtbhShipperAppartament.Location = new System.Drawing.Point(136, 176);
            this.mdtbhShipperAppartament.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhShipperAppartament.Name = "mdtbhShipperAppartament";
            this.mdtbhShipperAppartament.ReadOnly = false;
            this.mdtbhShipperAppartament.SelectionStart = 0;
            this.mdtbhShipperAppartament.Size = new System.Drawing.Size(102, 46);
            this.mdtbhShipperAppartament.TabIndex = 35;
            this.mdtbhShipperAppartament.TextInput = "";
            this.mdtbhShipperAppartament.TextPreview = "Квартира";
            this.mdtbhShipperAppartament.UseSystemPasswordChar = false;
            // 
            // mdtbhShipperKorpus
            // 
            this.mdtbhShipperKorpus.BackColor = System.Drawing.Color.White;
            this.mdtbhShipperKorpus.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhShipperKorpus.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhShipperKorpus.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhShipperKorpus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdtbhShipperKorpus.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperKorpus.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhShipperKorpus.ForeColor = System.Drawing.Color.Black;
            this.mdtbhShipperKorpus.Location = new System.Drawing.Point(64, 176);
            this.mdtbhShipperKorpus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mdtbhShipperKorpus.Name = "mdtbhShipperKorpus";
            this.mdtbhShipperKorpus.ReadOnly = false;
            this.mdtbhShipperKorpus.SelectionStart = 0;
            this.mdtbhShipperKorpus.Size = new System.Drawing.Size(64, 46);
            this.mdtbhShipperKorpus.TabIndex = 34;
            this.mdtbhShipperKorpus.TextInput = "";
            this.mdtbhShipperKorpus.TextPreview = "Корпус";
            this.mdtbhShipperKorpus.UseSystemPasswordChar = false;
            // 
            // kgbSenderFIO
            // 
            this.tlpInfoSender.SetColumnSpan(this.kgbSenderFIO, 2);
            this.kgbSenderFIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbSenderFIO.Location = new System.Drawing.Point(258, 105);
            this.kgbSenderFIO.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.kgbSenderFIO.Name = "kgbSenderFIO";
            // 
            // kgbSenderFIO.Panel
            // 
            this.kgbSenderFIO.Panel.Controls.Add(this.mdtbhSenderSecondName);
            this.kgbSenderFIO.Panel.Controls.Add(this.mdtbhSenderName);
            this.kgbSenderFIO.Panel.Controls.Add(this.mdtbhSenderFam);
            this.kgbSenderFIO.Panel.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tlpInfoSender.SetRowSpan(this.kgbSenderFIO, 2);
            this.kgbSenderFIO.Size = new System.Drawing.Size(234, 308);
            this.kgbSenderFIO.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kgbSenderFIO.TabIndex = 46;
            this.kgbSenderFIO.Values.Heading = "ФИО";
            // 
            // mdtbhSenderSecondName
            // 
            this.mdtbhSenderSecondName.BackColor = System.Drawing.Color.White;
            this.mdtbhSenderSecondName.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhSenderSecondName.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhSenderSecondName.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhSenderSecondName.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdtbhSenderSecondName.Font = new System.Drawing.Font("Verdana", 9F);
            this.mdtbhSenderSecondName.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            this.mdtbhSenderSecondName.ForeColor = System.Drawing.Color.Black;
            this.mdtbhSenderSecondName.Location = new System.Drawing.Point(4, 88);
            this.mdtbhSenderSecondName.Margin = new System.Windows.Forms.Padding(0);
            this.mdtbhSenderSecondName.Name = "mdtbhSenderSecondName";
            this.mdtbhSenderSecondName.ReadOnly = true;
            this.mdtbhSenderSecondName.SelectionStart = 0;
            this.mdtbhSenderSecondName.Size = new System.Drawing.Size(222, 44);
            this.mdtbhSenderSecondName.TabIndex = 20;
            this.mdtbhSenderSecondName.TextInput = "";
            this.mdtbhSenderSecondName.TextPreview = "Отчество";
            this.mdtbhSenderSecondName.UseSystemPasswordChar = false;
            // 
            // mdtbhSenderName
            // 
            this.mdtbhSenderName.BackColor = System.Drawing.Color.White;
            this.mdtbhSenderName.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhSenderName.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhSenderName.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhSenderName.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdtbhSenderName.Font = new System.Drawing.Font("Verdana", 9F);
            this.mdtbhSenderName.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            this.mdtbhSenderName.ForeColor = System.Drawing.Color.Black;
            this.mdtbhSenderName.Location = new System.Drawing.Point(4, 44);
            this.mdtbhSenderName.Margin = new System.Windows.Forms.Padding(0);
            this.mdtbhSenderName.Name = "mdtbhSenderName";
            this.mdtbhSenderName.ReadOnly = true;
            this.mdtbhSenderName.SelectionStart = 0;
            this.mdtbhSenderName.Size = new System.Drawing.Size(222, 44);
            this.mdtbhSenderName.TabIndex = 19;
            this.mdtbhSenderName.TextInput = "";
            this.mdtbhSenderName.TextPreview = "Имя";
            this.mdtbhSenderName.UseSystemPasswordChar = false;
            // 
            // mdtbhSenderFam
            // 
            this.mdtbhSenderFam.BackColor = System.Drawing.Color.White;
            this.mdtbhSenderFam.BorderColor = System.Drawing.Color.DarkGray;
            this.mdtbhSenderFam.BorderColorNotActive = System.Drawing.Color.DarkGray;
            this.mdtbhSenderFam.Cursor = System.Windows.Forms.Cursors.Default;
            this.mdtbhSenderFam.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdtbhSenderFam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mdtbhSenderFam.FontTextPreview = new System.Drawing.Font("Verdana", 8.25F);
            this.mdtbhSenderFam.ForeColor = System.Drawing.Color.Black;
            this.mdtbhSenderFam.Location = new System.Drawing.Point(4, 0);
            this.mdtbhSenderFam.Margin = new System.Windows.Forms.Padding(0);
            this.mdtbhSenderFam.Name = "mdtbhSenderFam";
            this.mdtbhSenderFam.ReadOnly = true;
            this.mdtbhSenderFam.SelectionStart = 0;
            this.mdtbhSenderFam.Size = new System.Drawing.Size(222, 44);
            this.mdtbhSenderFam.TabIndex = 18;
            this.mdtbhSenderFam.TextInput = "";
            this.mdtbhSenderFam.TextPreview = "Фамилия";
            this.mdtbhSenderFam.UseSystemPasswordChar = false;
            // 
            // cbSenderOrg
            // 
            this.tlpInfoSender.SetColumnSpan(this.cbSenderOrg, 2);
            this.cbSenderOrg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSenderOrg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSenderOrg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbSenderOrg.FormattingEnabled = true;
            this.cbSenderOrg.Items.AddRange(new object[] {
            "ИП (Индивидуальный предприниматель)",
            "ООО (Организация)"});
            this.cbSenderOrg.Location = new System.Drawing.Point(257, 27);
            this.cbSenderOrg.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbSenderOrg.Name = "cbSenderOrg";
            this.cbSenderOrg.Size = new System.Drawing.Size(236, 26);
            this.cbSenderOrg.TabIndex = 45;
            this.cbSenderOrg.SelectedIndexChanged += new System.EventHandler(this.cbTypeOrg_SelectedIndexChanged);
            // 
            // lblSender
            // 
            this.lblSender.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tlpInfoSender.SetColumnSpan(this.lblSender, 4);
            this.lblSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSender.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSender.ForeColor = System.Drawing.Color.White;
            this.lblSender.Location = new System.Drawing.Point(0, 0);
            this.lblSender.Margin = new System.Windows.Forms.Padding(0);
            this.lblSender.Name = "lblSender";
            this.lblSender.Size = new System.Drawing.Size(496, 25);
            this.lblSender.TabIndex = 0;
            this.lblSender.Text = "Продавец";
            this.lblSender.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
