namespace CylaRen
{
    partial class fEDOConnectorMain
    {
        #region Код, автоматически созданный конструктором форм Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpInfoTop = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTxtSelectedEDO = new System.Windows.Forms.Label();
            this.lblSelectedEDO = new System.Windows.Forms.Label();
            this.lblTxtCurrentFID = new System.Windows.Forms.Label();
            this.lblCurrentCert = new System.Windows.Forms.Label();
            this.lblCertDate = new System.Windows.Forms.Label();
            this.lblTxtCurrentObject = new System.Windows.Forms.Label();
            this.lblCurrentObject = new System.Windows.Forms.Label();
            this.lblIDClients = new System.Windows.Forms.Label();
            this.lblTarif = new System.Windows.Forms.Label();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpFormalDoc = new System.Windows.Forms.TabPage();
            this.tlpCenter = new System.Windows.Forms.TableLayoutPanel();
            this.flpNavigations = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDocType = new System.Windows.Forms.Label();
            this.chbViewAcceptedDocs = new System.Windows.Forms.CheckBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.dgvFormalDocs = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.colOperNumberBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoice_function = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvoice_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colinvoice_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvoice_seller_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoice_seller_inn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoice_seller_kpp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatusEdo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatusDB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSignNoPurchase = new System.Windows.Forms.ToolStripMenuItem();
            this.просмотретьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLine1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSavePDF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveXML = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLine2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRefreshCurrentDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenAsNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tpUnFormalDoc = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.chbNoViewUnFormal = new System.Windows.Forms.CheckBox();
            this.lblStatusUnformal = new System.Windows.Forms.Label();
            this.dgvUnFormalDocs = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpBelarusDoc = new System.Windows.Forms.TabPage();
            this.tlpCtt = new System.Windows.Forms.TableLayoutPanel();
            this.khgDocs = new Krypton.Toolkit.KryptonHeaderGroup();
            this.khEINVOICE = new Krypton.Toolkit.KryptonHeader();
            this.khEINVOICEPMT = new Krypton.Toolkit.KryptonHeader();
            this.khTRANSIT = new Krypton.Toolkit.KryptonHeader();
            this.khEDOCUMENT = new Krypton.Toolkit.KryptonHeader();
            this.khOrders = new Krypton.Toolkit.KryptonHeader();
            this.khDESADV = new Krypton.Toolkit.KryptonHeader();
            this.khEWAYBILL = new Krypton.Toolkit.KryptonHeader();
            this.khMain = new Krypton.Toolkit.KryptonHeader();
            this.bsaInDoc = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaOutDoc = new Krypton.Toolkit.ButtonSpecAny();
            this.flpBelarusFilters = new System.Windows.Forms.FlowLayoutPanel();
            this.chbHideSignedBelarusDocs = new System.Windows.Forms.CheckBox();
            this.dgvDoc = new System.Windows.Forms.DataGridView();
            this.DateDoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocumentNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Receiver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deliveryPlace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalVat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusIdEdo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusEdo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpOutDoc = new System.Windows.Forms.TabPage();
            this.dgvOutDocs = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.colOutBaseDocNmumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsOutDoc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpenDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRefreshDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenPathXML = new System.Windows.Forms.ToolStripMenuItem();
            this.pBottom = new System.Windows.Forms.Panel();
            this.btnCreateDoc = new System.Windows.Forms.Button();
            this.btnEditDoc = new System.Windows.Forms.Button();
            this.btnViewDoc = new System.Windows.Forms.Button();
            this.btnSign = new System.Windows.Forms.Button();
            this.btnRefreshDocs = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormalDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnFormalDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutDocs)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.flpInfoTop.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpFormalDoc.SuspendLayout();
            this.tlpCenter.SuspendLayout();
            this.flpNavigations.SuspendLayout();
            this.tpUnFormalDoc.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tpBelarusDoc.SuspendLayout();
            this.tlpCtt.SuspendLayout();
            this.khgDocs.SuspendLayout();
            this.flpBelarusFilters.SuspendLayout();
            this.tpOutDoc.SuspendLayout();
            this.cmsMain.SuspendLayout();
            this.cmsOutDoc.SuspendLayout();
            this.pBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.flpInfoTop, 0, 0);
            this.tlpMain.Controls.Add(this.tcMain, 0, 1);
            this.tlpMain.Controls.Add(this.pBottom, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpMain.Size = new System.Drawing.Size(1184, 661);
            this.tlpMain.TabIndex = 0;
            // 
            // flpInfoTop
            // 
            this.flpInfoTop.AutoSize = true;
            this.flpInfoTop.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblTxtSelectedEDO, this.lblSelectedEDO, this.lblTxtCurrentFID, this.lblCurrentCert, this.lblCertDate,
            this.lblTxtCurrentObject, this.lblCurrentObject, this.lblIDClients, this.lblTarif});
            this.flpInfoTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpInfoTop.Name = "flpInfoTop";
            this.flpInfoTop.TabIndex = 0;
            // 
            // lblTxtSelectedEDO
            // 
            this.lblTxtSelectedEDO.AutoSize = true;
            this.lblTxtSelectedEDO.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblTxtSelectedEDO.Name = "lblTxtSelectedEDO";
            this.lblTxtSelectedEDO.Text = "ЭДО:";
            // 
            // lblSelectedEDO
            // 
            this.lblSelectedEDO.AutoSize = true;
            this.lblSelectedEDO.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSelectedEDO.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblSelectedEDO.Name = "lblSelectedEDO";
            this.lblSelectedEDO.Text = "Не выбрано";
            this.lblSelectedEDO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelectedEDO.Click += new System.EventHandler(this.lblSelectedEDO_Click);
            // 
            // lblTxtCurrentFID
            // 
            this.lblTxtCurrentFID.AutoSize = true;
            this.lblTxtCurrentFID.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblTxtCurrentFID.Name = "lblTxtCurrentFID";
            this.lblTxtCurrentFID.Text = "Сертификат:";
            // 
            // lblCurrentCert
            // 
            this.lblCurrentCert.AutoSize = true;
            this.lblCurrentCert.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCurrentCert.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblCurrentCert.Name = "lblCurrentCert";
            this.lblCurrentCert.Text = "Сертификат не выбран";
            // 
            // lblCertDate
            // 
            this.lblCertDate.AutoSize = true;
            this.lblCertDate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblCertDate.Name = "lblCertDate";
            this.lblCertDate.Text = "";
            // 
            // lblTxtCurrentObject
            // 
            this.lblTxtCurrentObject.AutoSize = true;
            this.lblTxtCurrentObject.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblTxtCurrentObject.Name = "lblTxtCurrentObject";
            this.lblTxtCurrentObject.Text = "Объект:";
            // 
            // lblCurrentObject
            // 
            this.lblCurrentObject.AutoSize = true;
            this.lblCurrentObject.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCurrentObject.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblCurrentObject.Name = "lblCurrentObject";
            this.lblCurrentObject.Text = "";
            // 
            // lblIDClients
            // 
            this.lblIDClients.AutoSize = true;
            this.lblIDClients.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblIDClients.Name = "lblIDClients";
            this.lblIDClients.Text = "";
            this.lblIDClients.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblIDClients_MouseDown);
            // 
            // lblTarif
            // 
            this.lblTarif.AutoSize = true;
            this.lblTarif.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblTarif.Name = "lblTarif";
            this.lblTarif.Text = "";
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpFormalDoc);
            this.tcMain.Controls.Add(this.tpUnFormalDoc);
            this.tcMain.Controls.Add(this.tpBelarusDoc);
            this.tcMain.Controls.Add(this.tpOutDoc);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.TabIndex = 1;
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
            // 
            // tpFormalDoc
            // 
            this.tpFormalDoc.Controls.Add(this.tlpCenter);
            this.tpFormalDoc.Name = "tpFormalDoc";
            this.tpFormalDoc.Padding = new System.Windows.Forms.Padding(3);
            this.tpFormalDoc.Text = "Формализованные документы";
            this.tpFormalDoc.UseVisualStyleBackColor = true;
            // 
            // tpUnFormalDoc
            // 
            this.tpUnFormalDoc.Controls.Add(this.tableLayoutPanel2);
            this.tpUnFormalDoc.Name = "tpUnFormalDoc";
            this.tpUnFormalDoc.Padding = new System.Windows.Forms.Padding(3);
            this.tpUnFormalDoc.Text = "Неформализованные документы";
            this.tpUnFormalDoc.UseVisualStyleBackColor = true;
            // 
            // tpBelarusDoc
            // 
            this.tpBelarusDoc.Controls.Add(this.tlpCtt);
            this.tpBelarusDoc.Name = "tpBelarusDoc";
            this.tpBelarusDoc.Padding = new System.Windows.Forms.Padding(3);
            this.tpBelarusDoc.Text = "Документы";
            this.tpBelarusDoc.UseVisualStyleBackColor = true;
            // 
            // tpOutDoc
            // 
            this.tpOutDoc.Controls.Add(this.dgvOutDocs);
            this.tpOutDoc.Name = "tpOutDoc";
            this.tpOutDoc.Padding = new System.Windows.Forms.Padding(3);
            this.tpOutDoc.Text = "Исходящие документы";
            this.tpOutDoc.UseVisualStyleBackColor = true;
            // 
            // tlpCenter
            // 
            this.tlpCenter.ColumnCount = 1;
            this.tlpCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCenter.Controls.Add(this.flpNavigations, 0, 0);
            this.tlpCenter.Controls.Add(this.dgvFormalDocs, 0, 1);
            this.tlpCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCenter.Name = "tlpCenter";
            this.tlpCenter.RowCount = 2;
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dgvUnFormalDocs, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // flpNavigations
            // 
            this.flpNavigations.AutoSize = true;
            this.flpNavigations.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblDocType, this.chbViewAcceptedDocs, this.lblInfo });
            this.flpNavigations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpNavigations.Name = "flpNavigations";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.chbNoViewUnFormal, this.lblStatusUnformal });
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // flpBelarusFilters
            // 
            this.flpBelarusFilters.AutoSize = true;
            this.flpBelarusFilters.Controls.AddRange(new System.Windows.Forms.Control[] { this.chbHideSignedBelarusDocs });
            this.flpBelarusFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBelarusFilters.Name = "flpBelarusFilters";
            // 
            // lblDocType
            // 
            this.lblDocType.AutoSize = true;
            this.lblDocType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDocType.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblDocType.Name = "lblDocType";
            this.lblDocType.Text = "Входящие документы";
            // 
            // chbViewAcceptedDocs
            // 
            this.chbViewAcceptedDocs.AutoSize = true;
            this.chbViewAcceptedDocs.Name = "chbViewAcceptedDocs";
            this.chbViewAcceptedDocs.Text = "Показывать принятые документы";
            this.chbViewAcceptedDocs.UseVisualStyleBackColor = true;
            this.chbViewAcceptedDocs.CheckedChanged += new System.EventHandler(this.chbViewAcceptedDocs_CheckedChanged);
            // 
            // chbNoViewUnFormal
            // 
            this.chbNoViewUnFormal.AutoSize = true;
            this.chbNoViewUnFormal.Name = "chbNoViewUnFormal";
            this.chbNoViewUnFormal.Text = "Скрыть обработанные";
            this.chbNoViewUnFormal.UseVisualStyleBackColor = true;
            this.chbNoViewUnFormal.CheckedChanged += new System.EventHandler(this.chbNoViewUnFormal_CheckedChanged);
            // 
            // chbHideSignedBelarusDocs
            // 
            this.chbHideSignedBelarusDocs.AutoSize = true;
            this.chbHideSignedBelarusDocs.Name = "chbHideSignedBelarusDocs";
            this.chbHideSignedBelarusDocs.Text = "Скрыть подписанные";
            this.chbHideSignedBelarusDocs.UseVisualStyleBackColor = true;
            this.chbHideSignedBelarusDocs.CheckedChanged += new System.EventHandler(this.chbHideSignedBelarusDocs_CheckedChanged);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Text = "";
            // 
            // lblStatusUnformal
            // 
            this.lblStatusUnformal.AutoSize = true;
            this.lblStatusUnformal.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblStatusUnformal.Name = "lblStatusUnformal";
            this.lblStatusUnformal.Text = "";
            // 
            // dgvFormalDocs
            // 
            this.dgvFormalDocs.AllowUserToAddRows = false;
            this.dgvFormalDocs.AllowUserToDeleteRows = false;
            this.dgvFormalDocs.AllowUserToResizeRows = false;
            this.dgvFormalDocs.BackgroundColor = System.Drawing.Color.White;
            this.dgvFormalDocs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFormalDocs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOperNumberBase,
            this.docType,
            this.invoice_function,
            this.colInvoice_num,
            this.colinvoice_date,
            this.colInvoice_seller_name,
            this.invoice_seller_inn,
            this.invoice_seller_kpp,
            this.colSum,
            this.colVat,
            this.colStatusEdo,
            this.colStatusDB});
            this.dgvFormalDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFormalDocs.MultiSelect = false;
            this.dgvFormalDocs.Name = "dgvFormalDocs";
            this.dgvFormalDocs.ReadOnly = true;
            this.dgvFormalDocs.RowHeadersVisible = false;
            this.dgvFormalDocs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFormalDocs.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvFormalDocs_DataError);
            this.dgvFormalDocs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            // 
            // colOperNumberBase
            // 
            this.colOperNumberBase.DataPropertyName = "BaseDocNumer";
            this.colOperNumberBase.HeaderText = "№ в базе";
            this.colOperNumberBase.Name = "colOperNumberBase";
            this.colOperNumberBase.ReadOnly = true;
            this.colOperNumberBase.Width = 70;
            // 
            // docType
            // 
            this.docType.DataPropertyName = "type";
            this.docType.HeaderText = "Тип";
            this.docType.Name = "docType";
            this.docType.ReadOnly = true;
            this.docType.Width = 80;
            // 
            // invoice_function
            // 
            this.invoice_function.DataPropertyName = "invoice_function";
            this.invoice_function.HeaderText = "Функция";
            this.invoice_function.Name = "invoice_function";
            this.invoice_function.ReadOnly = true;
            this.invoice_function.Width = 80;
            // 
            // colInvoice_num
            // 
            this.colInvoice_num.DataPropertyName = "invoice_num";
            this.colInvoice_num.HeaderText = "Номер";
            this.colInvoice_num.Name = "colInvoice_num";
            this.colInvoice_num.ReadOnly = true;
            this.colInvoice_num.Width = 90;
            // 
            // colinvoice_date
            // 
            this.colinvoice_date.DataPropertyName = "invoice_date";
            this.colinvoice_date.HeaderText = "Дата";
            this.colinvoice_date.Name = "colinvoice_date";
            this.colinvoice_date.ReadOnly = true;
            this.colinvoice_date.Width = 80;
            // 
            // colInvoice_seller_name
            // 
            this.colInvoice_seller_name.DataPropertyName = "invoice_seller_name";
            this.colInvoice_seller_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colInvoice_seller_name.HeaderText = "Продавец";
            this.colInvoice_seller_name.Name = "colInvoice_seller_name";
            this.colInvoice_seller_name.ReadOnly = true;
            // 
            // invoice_seller_inn
            // 
            this.invoice_seller_inn.DataPropertyName = "invoice_seller_inn";
            this.invoice_seller_inn.HeaderText = "ИНН";
            this.invoice_seller_inn.Name = "invoice_seller_inn";
            this.invoice_seller_inn.ReadOnly = true;
            this.invoice_seller_inn.Width = 100;
            // 
            // invoice_seller_kpp
            // 
            this.invoice_seller_kpp.DataPropertyName = "invoice_seller_kpp";
            this.invoice_seller_kpp.HeaderText = "КПП";
            this.invoice_seller_kpp.Name = "invoice_seller_kpp";
            this.invoice_seller_kpp.ReadOnly = true;
            this.invoice_seller_kpp.Width = 90;
            // 
            // colSum
            // 
            this.colSum.DataPropertyName = "sum";
            this.colSum.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "N2" };
            this.colSum.HeaderText = "Сумма";
            this.colSum.Name = "colSum";
            this.colSum.ReadOnly = true;
            this.colSum.Width = 90;
            // 
            // colVat
            // 
            this.colVat.DataPropertyName = "vat";
            this.colVat.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "N2" };
            this.colVat.HeaderText = "НДС";
            this.colVat.Name = "colVat";
            this.colVat.ReadOnly = true;
            this.colVat.Width = 80;
            // 
            // colStatusEdo
            // 
            this.colStatusEdo.DataPropertyName = "status";
            this.colStatusEdo.HeaderText = "Статус ЭДО";
            this.colStatusEdo.Name = "colStatusEdo";
            this.colStatusEdo.ReadOnly = true;
            this.colStatusEdo.Width = 120;
            // 
            // colStatusDB
            // 
            this.colStatusDB.DataPropertyName = "Status";
            this.colStatusDB.HeaderText = "Статус в базе";
            this.colStatusDB.Name = "colStatusDB";
            this.colStatusDB.ReadOnly = true;
            this.colStatusDB.Width = 120;
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.просмотретьToolStripMenuItem, this.tsmiSignNoPurchase, this.tsmiLine1, this.tsmiSavePDF, this.tsmiSaveXML,
            this.tsmiLine2, this.tsmiRefreshCurrentDocument, this.tsmiOpenAsNew});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMain_Opening);
            // 
            // просмотретьToolStripMenuItem
            // 
            this.просмотретьToolStripMenuItem.Name = "просмотретьToolStripMenuItem";
            this.просмотретьToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.просмотретьToolStripMenuItem.Text = "Просмотреть";
            this.просмотретьToolStripMenuItem.Click += new System.EventHandler(this.просмотретьToolStripMenuItem_Click);
            // 
            // tsmiSignNoPurchase
            // 
            this.tsmiSignNoPurchase.Name = "tsmiSignNoPurchase";
            this.tsmiSignNoPurchase.Size = new System.Drawing.Size(280, 22);
            this.tsmiSignNoPurchase.Text = "Подписать без создания прихода";
            this.tsmiSignNoPurchase.Click += new System.EventHandler(this.tsmiSignNoPurchase_Click);
            // 
            // tsmiSavePDF
            // 
            this.tsmiSavePDF.Name = "tsmiSavePDF";
            this.tsmiSavePDF.Size = new System.Drawing.Size(280, 22);
            this.tsmiSavePDF.Text = "Сохранить в PDF";
            this.tsmiSavePDF.Click += new System.EventHandler(this.tsmiSavePDF_Click);
            // 
            // tsmiSaveXML
            // 
            this.tsmiSaveXML.Name = "tsmiSaveXML";
            this.tsmiSaveXML.Size = new System.Drawing.Size(280, 22);
            this.tsmiSaveXML.Text = "Сохранить в XML";
            this.tsmiSaveXML.Click += new System.EventHandler(this.tsmiSaveXML_Click);
            // 
            // tsmiRefreshCurrentDocument
            // 
            this.tsmiRefreshCurrentDocument.Name = "tsmiRefreshCurrentDocument";
            this.tsmiRefreshCurrentDocument.Size = new System.Drawing.Size(280, 22);
            this.tsmiRefreshCurrentDocument.Text = "Обновить документ";
            this.tsmiRefreshCurrentDocument.Click += new System.EventHandler(this.tsmiRefreshCurrentDocument_Click);
            // 
            // tsmiOpenAsNew
            // 
            this.tsmiOpenAsNew.Name = "tsmiOpenAsNew";
            this.tsmiOpenAsNew.Size = new System.Drawing.Size(280, 22);
            this.tsmiOpenAsNew.Text = "Открыть как новый";
            this.tsmiOpenAsNew.Click += new System.EventHandler(this.tsmiOpenAsNew_Click);
            // 
            // tsmiLine1
            // 
            this.tsmiLine1.Name = "tsmiLine1";
            // 
            // tsmiLine2
            // 
            this.tsmiLine2.Name = "tsmiLine2";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // dgvUnFormalDocs
            // 
            this.dgvUnFormalDocs.AllowUserToAddRows = false;
            this.dgvUnFormalDocs.AllowUserToDeleteRows = false;
            this.dgvUnFormalDocs.AllowUserToResizeRows = false;
            this.dgvUnFormalDocs.BackgroundColor = System.Drawing.Color.White;
            this.dgvUnFormalDocs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUnFormalDocs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10});
            this.dgvUnFormalDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUnFormalDocs.MultiSelect = false;
            this.dgvUnFormalDocs.Name = "dgvUnFormalDocs";
            this.dgvUnFormalDocs.ReadOnly = true;
            this.dgvUnFormalDocs.RowHeadersVisible = false;
            this.dgvUnFormalDocs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUnFormalDocs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "invoice_num";
            this.dataGridViewTextBoxColumn3.HeaderText = "Номер";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 120;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "type";
            this.dataGridViewTextBoxColumn4.HeaderText = "Тип";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 120;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "UnformalSellerName";
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "Отправитель";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "status";
            this.dataGridViewTextBoxColumn9.HeaderText = "Статус ЭДО";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 140;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "Status";
            this.dataGridViewTextBoxColumn10.HeaderText = "Статус в базе";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 140;
            // 
            // tlpCtt
            // 
            this.tlpCtt.ColumnCount = 2;
            this.tlpCtt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tlpCtt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCtt.Controls.Add(this.khgDocs, 0, 0);
            this.tlpCtt.Controls.Add(this.khMain, 1, 0);
            this.tlpCtt.Controls.Add(this.flpBelarusFilters, 1, 1);
            this.tlpCtt.Controls.Add(this.dgvDoc, 1, 2);
            this.tlpCtt.SetRowSpan(this.khgDocs, 3);
            this.tlpCtt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCtt.Name = "tlpCtt";
            this.tlpCtt.RowCount = 3;
            this.tlpCtt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpCtt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCtt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // khgDocs
            // 
            this.khgDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgDocs.Name = "khgDocs";
            // 
            // khgDocs.Panel
            // 
            this.khgDocs.Panel.Controls.Add(this.khEWAYBILL);
            this.khgDocs.Panel.Controls.Add(this.khDESADV);
            this.khgDocs.Panel.Controls.Add(this.khEDOCUMENT);
            this.khgDocs.Panel.Controls.Add(this.khTRANSIT);
            this.khgDocs.Panel.Controls.Add(this.khEINVOICEPMT);
            this.khgDocs.Panel.Controls.Add(this.khEINVOICE);
            this.khgDocs.Panel.Controls.Add(this.khOrders);
            this.khgDocs.HeaderVisibleSecondary = false;
            this.khgDocs.ValuesPrimary.Heading = "Документы";
            // 
            // khOrders
            // 
            this.khOrders.Cursor = System.Windows.Forms.Cursors.Hand;
            this.khOrders.Dock = System.Windows.Forms.DockStyle.Top;
            this.khOrders.Name = "khOrders";
            this.khOrders.Size = new System.Drawing.Size(196, 31);
            this.khOrders.Tag = "Orders";
            this.khOrders.Values.Description = "";
            this.khOrders.Values.Heading = "Заказы";
            this.khOrders.Click += new System.EventHandler(this.kh_Click);
            // 
            // khEINVOICE
            // 
            this.khEINVOICE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.khEINVOICE.Dock = System.Windows.Forms.DockStyle.Top;
            this.khEINVOICE.Name = "khEINVOICE";
            this.khEINVOICE.Size = new System.Drawing.Size(196, 31);
            this.khEINVOICE.Tag = "EINVOICE";
            this.khEINVOICE.Values.Description = "";
            this.khEINVOICE.Values.Heading = "ЭСЧФ";
            this.khEINVOICE.Click += new System.EventHandler(this.kh_Click);
            // 
            // khEINVOICEPMT
            // 
            this.khEINVOICEPMT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.khEINVOICEPMT.Dock = System.Windows.Forms.DockStyle.Top;
            this.khEINVOICEPMT.Name = "khEINVOICEPMT";
            this.khEINVOICEPMT.Size = new System.Drawing.Size(196, 31);
            this.khEINVOICEPMT.Tag = "EINVOICEPMT";
            this.khEINVOICEPMT.Values.Description = "";
            this.khEINVOICEPMT.Values.Heading = "Счета на оплату";
            this.khEINVOICEPMT.Click += new System.EventHandler(this.kh_Click);
            // 
            // khTRANSIT
            // 
            this.khTRANSIT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.khTRANSIT.Dock = System.Windows.Forms.DockStyle.Top;
            this.khTRANSIT.Name = "khTRANSIT";
            this.khTRANSIT.Size = new System.Drawing.Size(196, 31);
            this.khTRANSIT.Tag = "TRANSIT";
            this.khTRANSIT.Values.Description = "";
            this.khTRANSIT.Values.Heading = "Транзитные накладные";
            this.khTRANSIT.Click += new System.EventHandler(this.kh_Click);
            // 
            // khEDOCUMENT
            // 
            this.khEDOCUMENT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.khEDOCUMENT.Dock = System.Windows.Forms.DockStyle.Top;
            this.khEDOCUMENT.Name = "khEDOCUMENT";
            this.khEDOCUMENT.Size = new System.Drawing.Size(196, 31);
            this.khEDOCUMENT.Tag = "EDOCUMENT";
            this.khEDOCUMENT.Values.Description = "";
            this.khEDOCUMENT.Values.Heading = "Прочие документы";
            this.khEDOCUMENT.Click += new System.EventHandler(this.kh_Click);
            // 
            // khDESADV
            // 
            this.khDESADV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.khDESADV.Dock = System.Windows.Forms.DockStyle.Top;
            this.khDESADV.Name = "khDESADV";
            this.khDESADV.Size = new System.Drawing.Size(196, 31);
            this.khDESADV.Tag = "DESADV";
            this.khDESADV.Values.Description = "";
            this.khDESADV.Values.Heading = "Уведомления об отгрузке";
            this.khDESADV.Click += new System.EventHandler(this.kh_Click);
            // 
            // khEWAYBILL
            // 
            this.khEWAYBILL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.khEWAYBILL.Dock = System.Windows.Forms.DockStyle.Top;
            this.khEWAYBILL.Name = "khEWAYBILL";
            this.khEWAYBILL.Size = new System.Drawing.Size(196, 31);
            this.khEWAYBILL.Tag = "EWAYBILL";
            this.khEWAYBILL.Values.Description = "";
            this.khEWAYBILL.Values.Heading = "Электронные накладные";
            this.khEWAYBILL.Click += new System.EventHandler(this.kh_Click);
            // 
            // khMain
            // 
            this.khMain.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] { this.bsaInDoc, this.bsaOutDoc });
            this.khMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khMain.Name = "khMain";
            this.khMain.Tag = "Orders";
            this.khMain.Values.Description = "";
            this.khMain.Values.Heading = "Заказы";
            // 
            // bsaInDoc
            // 
            this.bsaInDoc.Text = "Входящие документы";
            this.bsaInDoc.UniqueName = "bsaInDoc";
            this.bsaInDoc.Click += new System.EventHandler(this.bsaInDoc_Click);
            // 
            // bsaOutDoc
            // 
            this.bsaOutDoc.Text = "Исходящие документы";
            this.bsaOutDoc.UniqueName = "bsaOutDoc";
            this.bsaOutDoc.Click += new System.EventHandler(this.bsaOutDoc_Click);
            // 
            // dgvDoc
            // 
            this.dgvDoc.AllowUserToAddRows = false;
            this.dgvDoc.AllowUserToDeleteRows = false;
            this.dgvDoc.AllowUserToResizeRows = false;
            this.dgvDoc.BackgroundColor = System.Drawing.Color.White;
            this.dgvDoc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDoc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DateDoc,
            this.idDoc,
            this.DocumentNumber,
            this.Sender,
            this.Receiver,
            this.deliveryPlace,
            this.TotalSum,
            this.TotalVat,
            this.StatusIdEdo,
            this.StatusEdo});
            this.dgvDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDoc.MultiSelect = false;
            this.dgvDoc.Name = "dgvDoc";
            this.dgvDoc.ReadOnly = true;
            this.dgvDoc.RowHeadersVisible = false;
            this.dgvDoc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // DateDoc
            // 
            this.DateDoc.DataPropertyName = "documentDate";
            this.DateDoc.HeaderText = "Дата";
            this.DateDoc.Name = "DateDoc";
            this.DateDoc.ReadOnly = true;
            this.DateDoc.Width = 90;
            // 
            // idDoc
            // 
            this.idDoc.DataPropertyName = "id";
            this.idDoc.HeaderText = "ИД";
            this.idDoc.Name = "idDoc";
            this.idDoc.ReadOnly = true;
            this.idDoc.Width = 70;
            // 
            // DocumentNumber
            // 
            this.DocumentNumber.DataPropertyName = "documentNumber";
            this.DocumentNumber.HeaderText = "Номер";
            this.DocumentNumber.Name = "DocumentNumber";
            this.DocumentNumber.ReadOnly = true;
            this.DocumentNumber.Width = 110;
            // 
            // Sender
            // 
            this.Sender.DataPropertyName = "sender";
            this.Sender.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Sender.HeaderText = "Отправитель";
            this.Sender.Name = "Sender";
            this.Sender.ReadOnly = true;
            // 
            // Receiver
            // 
            this.Receiver.DataPropertyName = "receiver";
            this.Receiver.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Receiver.HeaderText = "Получатель";
            this.Receiver.Name = "Receiver";
            this.Receiver.ReadOnly = true;
            // 
            // deliveryPlace
            // 
            this.deliveryPlace.DataPropertyName = "deliveryPlace";
            this.deliveryPlace.HeaderText = "Место доставки";
            this.deliveryPlace.Name = "deliveryPlace";
            this.deliveryPlace.ReadOnly = true;
            this.deliveryPlace.Width = 140;
            // 
            // TotalSum
            // 
            this.TotalSum.DataPropertyName = "totalAmountWithVat";
            this.TotalSum.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "N2" };
            this.TotalSum.HeaderText = "Сумма с НДС";
            this.TotalSum.Name = "TotalSum";
            this.TotalSum.ReadOnly = true;
            this.TotalSum.Width = 100;
            // 
            // TotalVat
            // 
            this.TotalVat.DataPropertyName = "totalAmountVat";
            this.TotalVat.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "N2" };
            this.TotalVat.HeaderText = "НДС";
            this.TotalVat.Name = "TotalVat";
            this.TotalVat.ReadOnly = true;
            this.TotalVat.Width = 90;
            // 
            // StatusIdEdo
            // 
            this.StatusIdEdo.DataPropertyName = "StatusidEdo";
            this.StatusIdEdo.HeaderText = "Код статуса";
            this.StatusIdEdo.Name = "StatusIdEdo";
            this.StatusIdEdo.ReadOnly = true;
            this.StatusIdEdo.Width = 80;
            // 
            // StatusEdo
            // 
            this.StatusEdo.DataPropertyName = "StatusEdo";
            this.StatusEdo.HeaderText = "Статус";
            this.StatusEdo.Name = "StatusEdo";
            this.StatusEdo.ReadOnly = true;
            this.StatusEdo.Width = 140;
            // 
            // dgvOutDocs
            // 
            this.dgvOutDocs.AllowUserToAddRows = false;
            this.dgvOutDocs.AllowUserToDeleteRows = false;
            this.dgvOutDocs.AllowUserToResizeRows = false;
            this.dgvOutDocs.BackgroundColor = System.Drawing.Color.White;
            this.dgvOutDocs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOutDocs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOutBaseDocNmumber,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17});
            this.dgvOutDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOutDocs.MultiSelect = false;
            this.dgvOutDocs.Name = "dgvOutDocs";
            this.dgvOutDocs.ReadOnly = true;
            this.dgvOutDocs.RowHeadersVisible = false;
            this.dgvOutDocs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOutDocs.ContextMenuStrip = this.cmsOutDoc;
            this.dgvOutDocs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DgvColumnVisible);
            // 
            // colOutBaseDocNmumber
            // 
            this.colOutBaseDocNmumber.DataPropertyName = "DocNumberBaseOp";
            this.colOutBaseDocNmumber.HeaderText = "№ продажи";
            this.colOutBaseDocNmumber.Name = "colOutBaseDocNmumber";
            this.colOutBaseDocNmumber.ReadOnly = true;
            this.colOutBaseDocNmumber.Width = 90;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "DocNumber";
            this.dataGridViewTextBoxColumn8.HeaderText = "№ документа";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 90;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "DocNumberXML";
            this.dataGridViewTextBoxColumn11.HeaderText = "Номер в УПД";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Width = 110;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "CreatedDateTime";
            this.dataGridViewTextBoxColumn12.HeaderText = "Дата";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Width = 120;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "StatusText";
            this.dataGridViewTextBoxColumn13.HeaderText = "Статус";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Width = 140;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.DataPropertyName = "Note";
            this.dataGridViewTextBoxColumn16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn16.HeaderText = "Примечание";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.DataPropertyName = "Response";
            this.dataGridViewTextBoxColumn17.HeaderText = "Ответ оператора";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Width = 200;
            // 
            // cmsOutDoc
            // 
            this.cmsOutDoc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenDoc, this.toolStripSeparator1, this.tsmiRefreshDoc, this.tsmiOpenPathXML});
            this.cmsOutDoc.Name = "cmsOutDoc";
            this.cmsOutDoc.Opening += new System.ComponentModel.CancelEventHandler(this.cmsOutDoc_Opening);
            // 
            // tsmiOpenDoc
            // 
            this.tsmiOpenDoc.Name = "tsmiOpenDoc";
            this.tsmiOpenDoc.Size = new System.Drawing.Size(280, 22);
            this.tsmiOpenDoc.Text = "Открыть документ";
            this.tsmiOpenDoc.Click += new System.EventHandler(this.tsmiOpenDoc_Click);
            // 
            // tsmiRefreshDoc
            // 
            this.tsmiRefreshDoc.Name = "tsmiRefreshDoc";
            this.tsmiRefreshDoc.Size = new System.Drawing.Size(280, 22);
            this.tsmiRefreshDoc.Text = "Обновить статус";
            this.tsmiRefreshDoc.Click += new System.EventHandler(this.tsmiRefreshDoc_Click);
            // 
            // tsmiOpenPathXML
            // 
            this.tsmiOpenPathXML.Name = "tsmiOpenPathXML";
            this.tsmiOpenPathXML.Size = new System.Drawing.Size(280, 22);
            this.tsmiOpenPathXML.Text = "Открыть папку с XML";
            this.tsmiOpenPathXML.Click += new System.EventHandler(this.tsmiOpenPathXML_Click);
            // 
            // pBottom
            // 
            this.pBottom.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnCreateDoc, this.btnEditDoc, this.btnViewDoc, this.btnSign, this.btnRefreshDocs });
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBottom.Name = "pBottom";
            // 
            // btnCreateDoc
            // 
            this.btnCreateDoc.Location = new System.Drawing.Point(6, 8);
            this.btnCreateDoc.Name = "btnCreateDoc";
            this.btnCreateDoc.Size = new System.Drawing.Size(170, 32);
            this.btnCreateDoc.Text = "Создать документ";
            this.btnCreateDoc.UseVisualStyleBackColor = true;
            this.btnCreateDoc.Click += new System.EventHandler(this.btnCreateDoc_Click);
            // 
            // btnEditDoc
            // 
            this.btnEditDoc.Location = new System.Drawing.Point(182, 8);
            this.btnEditDoc.Name = "btnEditDoc";
            this.btnEditDoc.Size = new System.Drawing.Size(170, 32);
            this.btnEditDoc.Text = "Редактировать";
            this.btnEditDoc.UseVisualStyleBackColor = true;
            this.btnEditDoc.Click += new System.EventHandler(this.btnEditDoc_Click);
            // 
            // btnViewDoc
            // 
            this.btnViewDoc.Location = new System.Drawing.Point(358, 8);
            this.btnViewDoc.Name = "btnViewDoc";
            this.btnViewDoc.Size = new System.Drawing.Size(170, 32);
            this.btnViewDoc.Text = "Просмотреть";
            this.btnViewDoc.UseVisualStyleBackColor = true;
            this.btnViewDoc.Click += new System.EventHandler(this.btnViewDoc_Click);
            // 
            // btnSign
            // 
            this.btnSign.Location = new System.Drawing.Point(534, 8);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(170, 32);
            this.btnSign.Text = "Подписать";
            this.btnSign.UseVisualStyleBackColor = true;
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // btnRefreshDocs
            // 
            this.btnRefreshDocs.Location = new System.Drawing.Point(710, 8);
            this.btnRefreshDocs.Name = "btnRefreshDocs";
            this.btnRefreshDocs.Size = new System.Drawing.Size(170, 32);
            this.btnRefreshDocs.Text = "Обновить";
            this.btnRefreshDocs.UseVisualStyleBackColor = true;
            this.btnRefreshDocs.Click += new System.EventHandler(this.btnRefreshDocs_Click);
            // 
            // fEDOConnectorMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(900, 500);
            this.Name = "fEDOConnectorMain";
            this.Text = "ЭДО";
            this.Load += new System.EventHandler(this.fEDOConnectorMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormalDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnFormalDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutDocs)).EndInit();
            this.pBottom.ResumeLayout(false);
            this.pBottom.PerformLayout();
            this.cmsOutDoc.ResumeLayout(false);
            this.cmsOutDoc.PerformLayout();
            this.cmsMain.ResumeLayout(false);
            this.cmsMain.PerformLayout();
            this.tpOutDoc.ResumeLayout(false);
            this.tpOutDoc.PerformLayout();
            this.flpBelarusFilters.ResumeLayout(false);
            this.flpBelarusFilters.PerformLayout();
            this.khgDocs.ResumeLayout(false);
            this.khgDocs.PerformLayout();
            this.tlpCtt.ResumeLayout(false);
            this.tlpCtt.PerformLayout();
            this.tpBelarusDoc.ResumeLayout(false);
            this.tpBelarusDoc.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tpUnFormalDoc.ResumeLayout(false);
            this.tpUnFormalDoc.PerformLayout();
            this.flpNavigations.ResumeLayout(false);
            this.flpNavigations.PerformLayout();
            this.tlpCenter.ResumeLayout(false);
            this.tlpCenter.PerformLayout();
            this.tpFormalDoc.ResumeLayout(false);
            this.tpFormalDoc.PerformLayout();
            this.tcMain.ResumeLayout(false);
            this.tcMain.PerformLayout();
            this.flpInfoTop.ResumeLayout(false);
            this.flpInfoTop.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
