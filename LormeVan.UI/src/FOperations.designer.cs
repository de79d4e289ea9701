namespace LormeVan.UI
{
    public partial class FOperations : LormeVan.UI.Components.ThemeForm
    {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FOperations));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ssOperations = new System.Windows.Forms.StatusStrip();
            this.tsddbPriceGroup = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslMarksInventory = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlpSummary = new System.Windows.Forms.TableLayoutPanel();
            this.chbViewPricesRules = new System.Windows.Forms.CheckBox();
            this.lblTotalNotVat = new System.Windows.Forms.Label();
            this.lblTotalVat = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.dgvOperation = new System.Windows.Forms.DataGridView();
            this.colOpen = new System.Windows.Forms.DataGridViewButtonColumn();
            this.kdbRefresh = new Krypton.Toolkit.KryptonDropButton();
            this.kcmMain = new Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuHeading1 = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuItems1 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kcmiRefresh = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kcmiRefreshCurrencies = new Krypton.Toolkit.KryptonContextMenuItem();
            this.ktbNote = new Krypton.Toolkit.KryptonTextBox();
            this.ofdImportFile = new System.Windows.Forms.OpenFileDialog();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.khgCommon = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgCommonArrow = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgReceiptEmailSMS = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgSelectAttribute = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgChangePrepay = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgEnterQuantity = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgPrintDocs = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgAutoSave = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
            this.flpCommonLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.kgbPartner = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbPartner = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSelectPartner = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaPartner = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbObject = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbObject = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSelectObject = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbTransferObject = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbTransferObject = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSelectTransferObject = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbEmployee = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbUser = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSelectUser = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbDocInNote = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbDocInNote = new Krypton.Toolkit.KryptonTextBox();
            this.bsaClearNoteTTN = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbOrganization = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbOrganization = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSelectOrganization = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbDocInDate = new Krypton.Toolkit.KryptonGroupBox();
            this.kdtpDocInDate = new Krypton.Toolkit.KryptonDateTimePicker();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.khgGridOperations = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgOpTotalMargin = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgOpTotalPriceOut = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgOpTotalPriceIn = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgOpQuantity = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgOpRowCount = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCreateAttribute = new System.Windows.Forms.ToolStripMenuItem();
            this.добавитьТоварыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFillGoodsFromGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFillGoodsWithMinQuantity = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiGroupingPositions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReCalcPriceCurrency = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSelectedGoodsInFile = new System.Windows.Forms.ToolStripMenuItem();
            this.khgGridSubOperations = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgSubOpTotalMargin = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgSubOpTotalPriceOut = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgSubOpTotalPriceIn = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgSubOpQuantity = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgSubOpRowCount = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dgvSubOperation = new System.Windows.Forms.DataGridView();
            this.colSubOpen = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.flpSpecial = new System.Windows.Forms.FlowLayoutPanel();
            this.kdbOptions = new Krypton.Toolkit.KryptonDropButton();
            this.kcmOptions = new Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems3 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kcmiDocFile = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kchbChangePrice = new Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.kchbFastCreateGood = new Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.kcbFullInventory = new Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.kchbMarksInventory = new Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.kbCalcPrice = new Krypton.Toolkit.KryptonButton();
            this.kbGroupsInventory = new Krypton.Toolkit.KryptonButton();
            this.pSearch = new System.Windows.Forms.Panel();
            this.ktbSearch = new Krypton.Toolkit.KryptonTextBox();
            this.bsaClear = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaSearch = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaSearchSetting = new Krypton.Toolkit.ButtonSpecAny();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSaveApply = new Krypton.Toolkit.KryptonButton();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.tlpDocument = new System.Windows.Forms.TableLayoutPanel();
            this.lblDocument = new System.Windows.Forms.Label();
            this.klLastEdit = new Krypton.Toolkit.KryptonLinkLabel();
            this.tlpBottom = new System.Windows.Forms.TableLayoutPanel();
            this.kgbNote = new Krypton.Toolkit.KryptonGroupBox();
            this.kgbDateOperation = new Krypton.Toolkit.KryptonGroupBox();
            this.kdtpDateOperation = new Krypton.Toolkit.KryptonDateTimePicker();
            this.tAutoSave = new System.Windows.Forms.Timer(this.components);
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.kryptonContextMenuItems2 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuHeading2 = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ssOperations.SuspendLayout();
            this.tlpSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOperation)).BeginInit();
            this.tlpForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgCommon.Panel)).BeginInit();
            this.khgCommon.Panel.SuspendLayout();
            this.khgCommon.SuspendLayout();
            this.tlpCommon.SuspendLayout();
            this.flpCommonLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner.Panel)).BeginInit();
            this.kgbPartner.Panel.SuspendLayout();
            this.kgbPartner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbObject.Panel)).BeginInit();
            this.kgbObject.Panel.SuspendLayout();
            this.kgbObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTransferObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTransferObject.Panel)).BeginInit();
            this.kgbTransferObject.Panel.SuspendLayout();
            this.kgbTransferObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbEmployee.Panel)).BeginInit();
            this.kgbEmployee.Panel.SuspendLayout();
            this.kgbEmployee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocInNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocInNote.Panel)).BeginInit();
            this.kgbDocInNote.Panel.SuspendLayout();
            this.kgbDocInNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization.Panel)).BeginInit();
            this.kgbOrganization.Panel.SuspendLayout();
            this.kgbOrganization.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocInDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocInDate.Panel)).BeginInit();
            this.kgbDocInDate.Panel.SuspendLayout();
            this.kgbDocInDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgGridOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgGridOperations.Panel)).BeginInit();
            this.khgGridOperations.Panel.SuspendLayout();
            this.khgGridOperations.SuspendLayout();
            this.cmsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgGridSubOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgGridSubOperations.Panel)).BeginInit();
            this.khgGridSubOperations.Panel.SuspendLayout();
            this.khgGridSubOperations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubOperation)).BeginInit();
            this.tlpTop.SuspendLayout();
            this.flpSpecial.SuspendLayout();
            this.pSearch.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.tlpDocument.SuspendLayout();
            this.tlpBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbNote.Panel)).BeginInit();
            this.kgbNote.Panel.SuspendLayout();
            this.kgbNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDateOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDateOperation.Panel)).BeginInit();
            this.kgbDateOperation.Panel.SuspendLayout();
            this.kgbDateOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // ssOperations
            // 
            this.ssOperations.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ssOperations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbPriceGroup,
            this.tsslStatus,
            this.tsslMarksInventory});
            this.ssOperations.Location = new System.Drawing.Point(0, 486);
            this.ssOperations.Name = "ssOperations";
            this.ssOperations.Size = new System.Drawing.Size(1291, 22);
            this.ssOperations.TabIndex = 4;
            this.ssOperations.Text = "statusStrip1";
            // 
            // tsddbPriceGroup
            // 
            this.tsddbPriceGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbPriceGroup.Enabled = false;
            this.tsddbPriceGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbPriceGroup.Name = "tsddbPriceGroup";
            this.tsddbPriceGroup.Size = new System.Drawing.Size(38, 20);
            this.tsddbPriceGroup.Text = "ЦГ:";
            this.tsddbPriceGroup.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsddbPriceGroup_DropDownItemClicked);
            // 
            // tsslStatus
            // 
            this.tsslStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsslStatus.ForeColor = System.Drawing.Color.White;
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(4, 17);
            // 
            // tsslMarksInventory
            // 
            this.tsslMarksInventory.BackColor = System.Drawing.Color.DarkOrange;
            this.tsslMarksInventory.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslMarksInventory.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.tsslMarksInventory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsslMarksInventory.ForeColor = System.Drawing.Color.White;
            this.tsslMarksInventory.Name = "tsslMarksInventory";
            this.tsslMarksInventory.Size = new System.Drawing.Size(126, 19);
            this.tsslMarksInventory.Text = "Переучёт по маркам";
            this.tsslMarksInventory.Visible = false;
            // 
            // tlpSummary
            // 
            this.tlpSummary.AutoSize = true;
            this.tlpSummary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpSummary.BackColor = System.Drawing.Color.Transparent;
            this.tlpSummary.ColumnCount = 1;
            this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSummary.Controls.Add(this.chbViewPricesRules, 0, 4);
            this.tlpSummary.Controls.Add(this.lblTotalNotVat, 0, 1);
            this.tlpSummary.Controls.Add(this.lblTotalVat, 0, 2);
            this.tlpSummary.Controls.Add(this.lblTotal, 0, 3);
            this.tlpSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSummary.Location = new System.Drawing.Point(846, 0);
            this.tlpSummary.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSummary.Name = "tlpSummary";
            this.tlpSummary.RowCount = 5;
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSummary.Size = new System.Drawing.Size(435, 112);
            this.tlpSummary.TabIndex = 42;
            // 
            // chbViewPricesRules
            // 
            this.chbViewPricesRules.AutoCheck = false;
            this.chbViewPricesRules.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbViewPricesRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbViewPricesRules.Enabled = false;
            this.chbViewPricesRules.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbViewPricesRules.Location = new System.Drawing.Point(3, 93);
            this.chbViewPricesRules.Margin = new System.Windows.Forms.Padding(3, 0, 6, 0);
            this.chbViewPricesRules.Name = "chbViewPricesRules";
            this.chbViewPricesRules.Size = new System.Drawing.Size(426, 19);
            this.chbViewPricesRules.TabIndex = 0;
            this.chbViewPricesRules.Text = "Применить правила";
            this.chbViewPricesRules.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttMain.SetToolTip(this.chbViewPricesRules, "Применение правил системы лояльности для просмотра результата");
            this.chbViewPricesRules.UseVisualStyleBackColor = true;
            this.chbViewPricesRules.Click += new System.EventHandler(this.tsbViewPricesRules_Click);
            // 
            // lblTotalNotVat
            // 
            this.lblTotalNotVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalNotVat.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTotalNotVat.ForeColor = System.Drawing.Color.DimGray;
            this.lblTotalNotVat.Location = new System.Drawing.Point(0, 18);
            this.lblTotalNotVat.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalNotVat.Name = "lblTotalNotVat";
            this.lblTotalNotVat.Size = new System.Drawing.Size(435, 25);
            this.lblTotalNotVat.TabIndex = 0;
            this.lblTotalNotVat.Text = "Сумма: 0.00";
            this.lblTotalNotVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalVat
            // 
            this.lblTotalVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalVat.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTotalVat.ForeColor = System.Drawing.Color.DimGray;
            this.lblTotalVat.Location = new System.Drawing.Point(0, 43);
            this.lblTotalVat.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalVat.Name = "lblTotalVat";
            this.lblTotalVat.Size = new System.Drawing.Size(435, 25);
            this.lblTotalVat.TabIndex = 1;
            this.lblTotalVat.Text = "НДС: 0.00";
            this.lblTotalVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotal.Font = new System.Drawing.Font("Century Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTotal.ForeColor = System.Drawing.Color.Black;
            this.lblTotal.Location = new System.Drawing.Point(0, 68);
            this.lblTotal.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(435, 25);
            this.lblTotal.TabIndex = 2;
            this.lblTotal.Text = "Итого: 0.00";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvOperation
            // 
            this.dgvOperation.AllowDrop = true;
            this.dgvOperation.AllowUserToAddRows = false;
            this.dgvOperation.AllowUserToOrderColumns = true;
            this.dgvOperation.AllowUserToResizeRows = false;
            this.dgvOperation.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvOperation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOperation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOperation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOpen});
            this.dgvOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOperation.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvOperation.Enabled = false;
            this.dgvOperation.Location = new System.Drawing.Point(0, 0);
            this.dgvOperation.Margin = new System.Windows.Forms.Padding(0);
            this.dgvOperation.Name = "dgvOperation";
            this.dgvOperation.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvOperation.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgvOperation.Size = new System.Drawing.Size(1281, 173);
            this.dgvOperation.TabIndex = 6;
            this.dgvOperation.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOperation_CellClick);
            this.dgvOperation.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellContentClick);
            this.dgvOperation.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOperation_CellEndEdit);
            this.dgvOperation.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOperation_CellMouseDoubleClick);
            this.dgvOperation.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOperation_CellMouseDown);
            this.dgvOperation.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvCurrent_CellValidating);
            this.dgvOperation.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOperation_ColumnHeaderMouseClick);
            this.dgvOperation.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvCurrent_DataError);
            this.dgvOperation.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvCurrent_EditingControlShowing);
            this.dgvOperation.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOperation_RowHeaderMouseClick);
            this.dgvOperation.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.DataGridView_RowPrePaint);
            this.dgvOperation.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvCurrent_UserDeletingRow);
            this.dgvOperation.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvOperation_DragDrop);
            this.dgvOperation.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvOperation_DragOver);
            this.dgvOperation.Layout += new System.Windows.Forms.LayoutEventHandler(this.dgvOperation_Layout);
            this.dgvOperation.Leave += new System.EventHandler(this.dgvOperation_Leave);
            this.dgvOperation.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvOperation_MouseClick);
            // 
            // colOpen
            // 
            this.colOpen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.NullValue = "...";
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.DarkOrange;
            this.colOpen.DefaultCellStyle = dataGridViewCellStyle1;
            this.colOpen.FillWeight = 20F;
            this.colOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colOpen.HeaderText = "";
            this.colOpen.MinimumWidth = 20;
            this.colOpen.Name = "colOpen";
            this.colOpen.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colOpen.Text = "";
            this.colOpen.Width = 20;
            // 
            // kdbRefresh
            // 
            this.kdbRefresh.KryptonContextMenu = this.kcmMain;
            this.kdbRefresh.Location = new System.Drawing.Point(496, 3);
            this.kdbRefresh.Name = "kdbRefresh";
            this.kdbRefresh.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kdbRefresh.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kdbRefresh.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbRefresh.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbRefresh.Size = new System.Drawing.Size(135, 44);
            this.kdbRefresh.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kdbRefresh.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kdbRefresh.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbRefresh.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbRefresh.StateCommon.Border.Rounding = 20F;
            this.kdbRefresh.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F);
            this.kdbRefresh.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kdbRefresh.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kdbRefresh.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kdbRefresh.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kdbRefresh.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbRefresh.StateTracking.Border.Rounding = 20F;
            this.kdbRefresh.TabIndex = 7;
            this.kdbRefresh.Values.DropDownArrowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.Empty);
            this.kdbRefresh.Values.Image = ((System.Drawing.Image)(resources.GetObject("kdbRefresh.Values.Image")));
            this.kdbRefresh.Values.Text = "Обновить";
            this.kdbRefresh.Click += new System.EventHandler(this.kdbRefresh_Click);
            // 
            // kcmMain
            // 
            this.kcmMain.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuHeading1,
            this.kryptonContextMenuItems1});
            // 
            // kryptonContextMenuHeading1
            // 
            this.kryptonContextMenuHeading1.Text = "Обновление";
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmiRefresh,
            this.kcmiRefreshCurrencies});
            // 
            // kcmiRefresh
            // 
            this.kcmiRefresh.Image = ((System.Drawing.Image)(resources.GetObject("kcmiRefresh.Image")));
            this.kcmiRefresh.Text = "Справочника товаров";
            // 
            // kcmiRefreshCurrencies
            // 
            this.kcmiRefreshCurrencies.Image = global::LormeVan.UI.Properties.Resources.Currency32;
            this.kcmiRefreshCurrencies.Text = "Курса валют";
            // 
            // ktbNote
            // 
            this.ktbNote.CueHint.Color1 = System.Drawing.Color.DarkGray;
            this.ktbNote.CueHint.CueHintText = "Примечание не указано";
            this.ktbNote.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbNote.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbNote.Location = new System.Drawing.Point(0, 0);
            this.ktbNote.MaxLength = 255;
            this.ktbNote.MinimumSize = new System.Drawing.Size(0, 21);
            this.ktbNote.Name = "ktbNote";
            this.ktbNote.Size = new System.Drawing.Size(1032, 21);
            this.ktbNote.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbNote.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbNote.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbNote.TabIndex = 44;
            // 
            // ofdImportFile
            // 
            this.ofdImportFile.Filter = "CSV файл|*.csv|Все файлы|*.*";
            // 
            // tlpForm
            // 
            this.tlpForm.AutoSize = true;
            this.tlpForm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.khgCommon, 0, 2);
            this.tlpForm.Controls.Add(this.scMain, 0, 3);
            this.tlpForm.Controls.Add(this.tlpTop, 0, 0);
            this.tlpForm.Controls.Add(this.tlpDocument, 0, 1);
            this.tlpForm.Controls.Add(this.tlpBottom, 0, 4);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(0, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tlpForm.RowCount = 5;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tlpForm.Size = new System.Drawing.Size(1291, 486);
            this.tlpForm.TabIndex = 8;
            // 
            // khgCommon
            // 
            this.khgCommon.AllowButtonSpecToolTipPriority = true;
            this.khgCommon.AllowButtonSpecToolTips = true;
            this.khgCommon.AutoCollapseArrow = false;
            this.khgCommon.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.bshgCommonArrow,
            this.bshgReceiptEmailSMS,
            this.bshgSelectAttribute,
            this.bshgChangePrepay,
            this.bshgEnterQuantity,
            this.bshgPrintDocs,
            this.bshgAutoSave});
            this.khgCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgCommon.HeaderVisiblePrimary = false;
            this.khgCommon.Location = new System.Drawing.Point(3, 80);
            this.khgCommon.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            // 
            // khgCommon.Panel
            // 
            this.khgCommon.Panel.Controls.Add(this.tlpCommon);
            this.khgCommon.Size = new System.Drawing.Size(1285, 140);
            this.khgCommon.StateCommon.Back.Color1 = System.Drawing.Color.Snow;
            this.khgCommon.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.khgCommon.StateCommon.Border.Rounding = 4F;
            this.khgCommon.StateCommon.HeaderPrimary.ButtonPadding = new System.Windows.Forms.Padding(0);
            this.khgCommon.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgCommon.StateCommon.HeaderPrimary.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.khgCommon.StateCommon.HeaderSecondary.Back.Color1 = System.Drawing.Color.Snow;
            this.khgCommon.StateCommon.HeaderSecondary.Back.Color2 = System.Drawing.Color.WhiteSmoke;
            this.khgCommon.StateCommon.HeaderSecondary.Border.Draw = Krypton.Toolkit.InheritBool.True;
            this.khgCommon.StateCommon.HeaderSecondary.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)(((Krypton.Toolkit.PaletteDrawBorders.Bottom | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.khgCommon.StateCommon.HeaderSecondary.Border.Rounding = 4F;
            this.khgCommon.StateCommon.HeaderSecondary.Content.LongText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgCommon.StateCommon.HeaderSecondary.Content.Padding = new System.Windows.Forms.Padding(-1, -1, 0, -1);
            this.khgCommon.StateCommon.HeaderSecondary.Content.ShortText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgCommon.StateCommon.HeaderSecondary.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.khgCommon.TabIndex = 0;
            this.khgCommon.ValuesPrimary.Heading = "Приход";
            this.khgCommon.ValuesPrimary.Image = null;
            this.khgCommon.ValuesSecondary.Heading = "";
            // 
            // bshgCommonArrow
            // 
            this.bshgCommonArrow.ToolTipTitle = "Свернуть\\развернуть панель";
            this.bshgCommonArrow.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            this.bshgCommonArrow.UniqueName = "4bbeb835bc954e22a8ec9e9aa7840803";
            this.bshgCommonArrow.Click += new System.EventHandler(this.bshgCommonArrow_Click);
            // 
            // bshgReceiptEmailSMS
            // 
            this.bshgReceiptEmailSMS.Checked = Krypton.Toolkit.ButtonCheckState.Checked;
            this.bshgReceiptEmailSMS.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgReceiptEmailSMS.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgReceiptEmailSMS.Image = ((System.Drawing.Image)(resources.GetObject("bshgReceiptEmailSMS.Image")));
            this.bshgReceiptEmailSMS.ImageStates.ImageCheckedNormal = ((System.Drawing.Image)(resources.GetObject("bshgReceiptEmailSMS.ImageStates.ImageCheckedNormal")));
            this.bshgReceiptEmailSMS.ImageStates.ImageCheckedTracking = ((System.Drawing.Image)(resources.GetObject("bshgReceiptEmailSMS.ImageStates.ImageCheckedTracking")));
            this.bshgReceiptEmailSMS.Text = "Электронный чек";
            this.bshgReceiptEmailSMS.ToolTipBody = "При установленной опции, при сохранении операции будет открыто окно для ввода emai" +
    "l или телефона клиента для отправки электронного чека.";
            this.bshgReceiptEmailSMS.ToolTipStyle = Krypton.Toolkit.LabelStyle.SuperTip;
            this.bshgReceiptEmailSMS.ToolTipTitle = "Электронный чек";
            this.bshgReceiptEmailSMS.UniqueName = "38239ffe1b1f43c5952148a50ed4ca0e";
            this.bshgReceiptEmailSMS.Visible = false;
            // 
            // bshgSelectAttribute
            // 
            this.bshgSelectAttribute.Checked = Krypton.Toolkit.ButtonCheckState.Checked;
            this.bshgSelectAttribute.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgSelectAttribute.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgSelectAttribute.Image = ((System.Drawing.Image)(resources.GetObject("bshgSelectAttribute.Image")));
            this.bshgSelectAttribute.ImageStates.ImageCheckedNormal = ((System.Drawing.Image)(resources.GetObject("bshgSelectAttribute.ImageStates.ImageCheckedNormal")));
            this.bshgSelectAttribute.ImageStates.ImageCheckedTracking = ((System.Drawing.Image)(resources.GetObject("bshgSelectAttribute.ImageStates.ImageCheckedTracking")));
            this.bshgSelectAttribute.Text = "Выбор характеристик";
            this.bshgSelectAttribute.ToolTipBody = "Опция отмечена:\r\nБудет доступен выбор характеристики товара при его добавлении.\r" +
    "\nОпция не отмечена:\r\nПосле выбора товара, характеристики для него будет создана" +
    " автоматически.";
            this.bshgSelectAttribute.ToolTipStyle = Krypton.Toolkit.LabelStyle.SuperTip;
            this.bshgSelectAttribute.ToolTipTitle = "Ручной выбор характеристики";
            this.bshgSelectAttribute.UniqueName = "1c53b1b7888f4e63a6848d683b539ac5";
            this.bshgSelectAttribute.Visible = false;
            // 
            // bshgChangePrepay
            // 
            this.bshgChangePrepay.Checked = Krypton.Toolkit.ButtonCheckState.Checked;
            this.bshgChangePrepay.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgChangePrepay.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgChangePrepay.Image = ((System.Drawing.Image)(resources.GetObject("bshgChangePrepay.Image")));
            this.bshgChangePrepay.ImageStates.ImageCheckedNormal = ((System.Drawing.Image)(resources.GetObject("bshgChangePrepay.ImageStates.ImageCheckedNormal")));
            this.bshgChangePrepay.ImageStates.ImageCheckedTracking = ((System.Drawing.Image)(resources.GetObject("bshgChangePrepay.ImageStates.ImageCheckedTracking")));
            this.bshgChangePrepay.Text = "Изменить предоплату";
            this.bshgChangePrepay.UniqueName = "15d1e95e1838498e978ae90650bb5c90";
            this.bshgChangePrepay.Visible = false;
            // 
            // bshgEnterQuantity
            // 
            this.bshgEnterQuantity.Checked = Krypton.Toolkit.ButtonCheckState.Checked;
            this.bshgEnterQuantity.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgEnterQuantity.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgEnterQuantity.Image = ((System.Drawing.Image)(resources.GetObject("bshgEnterQuantity.Image")));
            this.bshgEnterQuantity.ImageStates.ImageCheckedNormal = ((System.Drawing.Image)(resources.GetObject("bshgEnterQuantity.ImageStates.ImageCheckedNormal")));
            this.bshgEnterQuantity.ImageStates.ImageCheckedTracking = ((System.Drawing.Image)(resources.GetObject("bshgEnterQuantity.ImageStates.ImageCheckedTracking")));
            this.bshgEnterQuantity.Text = "Кол-во после штрихкода";
            this.bshgEnterQuantity.ToolTipBody = "При установленной опции после сканирования штрихкода и добавления товара в операц" +
    "ию будет открыто окно для ввода количества.";
            this.bshgEnterQuantity.ToolTipStyle = Krypton.Toolkit.LabelStyle.SuperTip;
            this.bshgEnterQuantity.ToolTipTitle = "Ввод количества после штрихкода";
            this.bshgEnterQuantity.UniqueName = "45051e0851aa4b8898a119177aa9f0fb";
            // 
            // bshgPrintDocs
            // 
            this.bshgPrintDocs.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.bshgPrintDocs.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgPrintDocs.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgPrintDocs.Image = ((System.Drawing.Image)(resources.GetObject("bshgPrintDocs.Image")));
            this.bshgPrintDocs.ImageStates.ImageCheckedNormal = ((System.Drawing.Image)(resources.GetObject("bshgPrintDocs.ImageStates.ImageCheckedNormal")));
            this.bshgPrintDocs.ImageStates.ImageCheckedTracking = ((System.Drawing.Image)(resources.GetObject("bshgPrintDocs.ImageStates.ImageCheckedTracking")));
            this.bshgPrintDocs.Text = "Печать документов";
            this.bshgPrintDocs.ToolTipBody = "При сохранении операции будут подготовлены печатные формы документов по текущей о" +
    "перации.";
            this.bshgPrintDocs.ToolTipStyle = Krypton.Toolkit.LabelStyle.SuperTip;
            this.bshgPrintDocs.ToolTipTitle = "Печать документов";
            this.bshgPrintDocs.UniqueName = "2d08ea35f9a6493c8ff1fd8d538249c9";
            // 
            // bshgAutoSave
            // 
            this.bshgAutoSave.Checked = Krypton.Toolkit.ButtonCheckState.Checked;
            this.bshgAutoSave.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgAutoSave.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgAutoSave.Image = ((System.Drawing.Image)(resources.GetObject("bshgAutoSave.Image")));
            this.bshgAutoSave.ImageStates.ImageCheckedNormal = ((System.Drawing.Image)(resources.GetObject("bshgAutoSave.ImageStates.ImageCheckedNormal")));
            this.bshgAutoSave.ImageStates.ImageCheckedTracking = ((System.Drawing.Image)(resources.GetObject("bshgAutoSave.ImageStates.ImageCheckedTracking")));
            this.bshgAutoSave.Text = "Автосохранение";
            this.bshgAutoSave.ToolTipBody = "При установленной опции выполняется автоматическое сохранение операции, как черно" +
    "вика, через определённый интервал времени";
            this.bshgAutoSave.ToolTipStyle = Krypton.Toolkit.LabelStyle.SuperTip;
            this.bshgAutoSave.ToolTipTitle = "Автоматическое сохранение";
            this.bshgAutoSave.UniqueName = "e9960468637c44f389576836b6651b14";
            // 
            // tlpCommon
            // 
            this.tlpCommon.AutoSize = true;
            this.tlpCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpCommon.BackColor = System.Drawing.Color.Transparent;
            this.tlpCommon.ColumnCount = 2;
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 846F));
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.Controls.Add(this.tlpSummary, 1, 0);
            this.tlpCommon.Controls.Add(this.flpCommonLeft, 0, 0);
            this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommon.Location = new System.Drawing.Point(0, 0);
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.RowCount = 1;
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.Size = new System.Drawing.Size(1281, 112);
            this.tlpCommon.TabIndex = 23;
            // 
            // flpCommonLeft
            // 
            this.flpCommonLeft.Controls.Add(this.kgbPartner);
            this.flpCommonLeft.Controls.Add(this.kgbObject);
            this.flpCommonLeft.Controls.Add(this.kgbTransferObject);
            this.flpCommonLeft.Controls.Add(this.kgbEmployee);
            this.flpCommonLeft.Controls.Add(this.kgbDocInNote);
            this.flpCommonLeft.Controls.Add(this.kgbOrganization);
            this.flpCommonLeft.Controls.Add(this.kgbDocInDate);
            this.flpCommonLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpCommonLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpCommonLeft.Location = new System.Drawing.Point(0, 0);
            this.flpCommonLeft.Margin = new System.Windows.Forms.Padding(0);
            this.flpCommonLeft.Name = "flpCommonLeft";
            this.flpCommonLeft.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.flpCommonLeft.Size = new System.Drawing.Size(846, 112);
            this.flpCommonLeft.TabIndex = 23;
            // 
            // kgbPartner
            // 
            this.kgbPartner.Location = new System.Drawing.Point(6, 3);
            // 
            // kgbPartner.Panel
            // 
            this.kgbPartner.Panel.Controls.Add(this.ktbPartner);
            this.kgbPartner.Size = new System.Drawing.Size(200, 48);
            this.kgbPartner.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbPartner.TabIndex = 43;
            this.kgbPartner.Values.Description = "33.500";
            this.kgbPartner.Values.Heading = "Партнёр";
            // 
            // ktbPartner
            // 
            this.ktbPartner.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ktbPartner.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ktbPartner.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaSelectPartner,
            this.bsaPartner});
            this.ktbPartner.CueHint.Color1 = System.Drawing.Color.DarkGray;
            this.ktbPartner.CueHint.CueHintText = "Партнёр не выбран";
            this.ktbPartner.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbPartner.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbPartner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbPartner.Location = new System.Drawing.Point(0, 0);
            this.ktbPartner.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ktbPartner.Name = "ktbPartner";
            this.ktbPartner.Size = new System.Drawing.Size(196, 22);
            this.ktbPartner.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbPartner.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbPartner.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbPartner.StateDisabled.Back.Color1 = System.Drawing.Color.White;
            this.ktbPartner.TabIndex = 1;
            this.ktbPartner.WordWrap = false;
            this.ktbPartner.Click += new System.EventHandler(this.TextBox_Click);
            this.ktbPartner.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPartner_KeyDown);
            // 
            // bsaSelectPartner
            // 
            this.bsaSelectPartner.Text = "...";
            this.bsaSelectPartner.UniqueName = "e553a2177fbb4ce0813cd6570925407e";
            this.bsaSelectPartner.Click += new System.EventHandler(this.btnSelectPartner_Click);
            // 
            // bsaPartner
            // 
            this.bsaPartner.Checked = Krypton.Toolkit.ButtonCheckState.Checked;
            this.bsaPartner.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bsaPartner.Image = ((System.Drawing.Image)(resources.GetObject("bsaPartner.Image")));
            this.bsaPartner.ImageStates.ImageCheckedNormal = ((System.Drawing.Image)(resources.GetObject("bsaPartner.ImageStates.ImageCheckedNormal")));
            this.bsaPartner.ImageStates.ImageCheckedTracking = ((System.Drawing.Image)(resources.GetObject("bsaPartner.ImageStates.ImageCheckedTracking")));
            this.bsaPartner.UniqueName = "0604e5aa37b742d1b0c782de86d3c9a6";
            // 
            // kgbObject
            // 
            this.kgbObject.Location = new System.Drawing.Point(6, 57);
            // 
            // kgbObject.Panel
            // 
            this.kgbObject.Panel.Controls.Add(this.ktbObject);
            this.kgbObject.Size = new System.Drawing.Size(200, 48);
            this.kgbObject.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbObject.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kgbObject.TabIndex = 44;
            this.kgbObject.Values.Heading = "Объект";
            // 
            // ktbObject
            // 
            this.ktbObject.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ktbObject.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ktbObject.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaSelectObject});
            this.ktbObject.CueHint.Color1 = System.Drawing.Color.DarkGray;
            this.ktbObject.CueHint.CueHintText = "Объект не выбран";
            this.ktbObject.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbObject.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbObject.Location = new System.Drawing.Point(0, 0);
            this.ktbObject.Name = "ktbObject";
            this.ktbObject.Size = new System.Drawing.Size(196, 22);
            this.ktbObject.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbObject.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbObject.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbObject.StateDisabled.Back.Color1 = System.Drawing.Color.White;
            this.ktbObject.TabIndex = 2;
            this.ktbObject.WordWrap = false;
            this.ktbObject.Click += new System.EventHandler(this.TextBox_Click);
            this.ktbObject.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectedObject_KeyDown);
            // 
            // bsaSelectObject
            // 
            this.bsaSelectObject.Text = "...";
            this.bsaSelectObject.UniqueName = "a96feb0be3cf40c3bf16912ed2392356";
            this.bsaSelectObject.Click += new System.EventHandler(this.btnSelectObject_Click);
            // 
            // kgbTransferObject
            // 
            this.kgbTransferObject.Location = new System.Drawing.Point(212, 3);
            // 
            // kgbTransferObject.Panel
            // 
            this.kgbTransferObject.Panel.Controls.Add(this.ktbTransferObject);
            this.kgbTransferObject.Size = new System.Drawing.Size(200, 48);
            this.kgbTransferObject.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbTransferObject.TabIndex = 25;
            this.kgbTransferObject.Values.Heading = "В объект";
            this.kgbTransferObject.Visible = false;
            // 
            // ktbTransferObject
            // 
            this.ktbTransferObject.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ktbTransferObject.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ktbTransferObject.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaSelectTransferObject});
            this.ktbTransferObject.CueHint.Color1 = System.Drawing.Color.Silver;
            this.ktbTransferObject.CueHint.CueHintText = "Объект не выбран";
            this.ktbTransferObject.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbTransferObject.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbTransferObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbTransferObject.Location = new System.Drawing.Point(0, 0);
            this.ktbTransferObject.Name = "ktbTransferObject";
            this.ktbTransferObject.Size = new System.Drawing.Size(196, 22);
            this.ktbTransferObject.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbTransferObject.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbTransferObject.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbTransferObject.StateDisabled.Back.Color1 = System.Drawing.Color.White;
            this.ktbTransferObject.TabIndex = 3;
            this.ktbTransferObject.WordWrap = false;
            this.ktbTransferObject.Click += new System.EventHandler(this.TextBox_Click);
            this.ktbTransferObject.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectedObject_KeyDown);
            // 
            // bsaSelectTransferObject
            // 
            this.bsaSelectTransferObject.Text = "...";
            this.bsaSelectTransferObject.UniqueName = "a879d70c87f4497b9e0cdf2867954708";
            this.bsaSelectTransferObject.Click += new System.EventHandler(this.btnSelectTransferObject_Click);
            // 
            // kgbEmployee
            // 
            this.kgbEmployee.Location = new System.Drawing.Point(212, 57);
            // 
            // kgbEmployee.Panel
            // 
            this.kgbEmployee.Panel.Controls.Add(this.ktbUser);
            this.kgbEmployee.Size = new System.Drawing.Size(200, 48);
            this.kgbEmployee.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbEmployee.TabIndex = 7;
            this.kgbEmployee.Values.Heading = "Консультант";
            // 
            // ktbUser
            // 
            this.ktbUser.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaSelectUser});
            this.ktbUser.CueHint.Color1 = System.Drawing.Color.DarkGray;
            this.ktbUser.CueHint.CueHintText = "Консультант не выбран";
            this.ktbUser.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbUser.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbUser.Location = new System.Drawing.Point(0, 0);
            this.ktbUser.Name = "ktbUser";
            this.ktbUser.Size = new System.Drawing.Size(196, 22);
            this.ktbUser.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbUser.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbUser.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbUser.StateDisabled.Back.Color1 = System.Drawing.Color.White;
            this.ktbUser.TabIndex = 4;
            this.ktbUser.Click += new System.EventHandler(this.TextBox_Click);
            this.ktbUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbUser_KeyDown);
            // 
            // bsaSelectUser
            // 
            this.bsaSelectUser.Text = "...";
            this.bsaSelectUser.UniqueName = "8b04d360e94648c09521e1a7cd6a47fc";
            this.bsaSelectUser.Click += new System.EventHandler(this.bsaSelectUser_Click);
            // 
            // kgbDocInNote
            // 
            this.kgbDocInNote.Location = new System.Drawing.Point(418, 3);
            // 
            // kgbDocInNote.Panel
            // 
            this.kgbDocInNote.Panel.Controls.Add(this.ktbDocInNote);
            this.kgbDocInNote.Size = new System.Drawing.Size(200, 48);
            this.kgbDocInNote.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbDocInNote.TabIndex = 25;
            this.kgbDocInNote.Values.Heading = "№ ТТН входящий";
            // 
            // ktbDocInNote
            // 
            this.ktbDocInNote.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaClearNoteTTN});
            this.ktbDocInNote.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbDocInNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbDocInNote.Location = new System.Drawing.Point(0, 0);
            this.ktbDocInNote.MaxLength = 50;
            this.ktbDocInNote.MinimumSize = new System.Drawing.Size(0, 24);
            this.ktbDocInNote.Name = "ktbDocInNote";
            this.ktbDocInNote.Size = new System.Drawing.Size(196, 24);
            this.ktbDocInNote.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbDocInNote.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbDocInNote.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbDocInNote.StateDisabled.Back.Color1 = System.Drawing.Color.White;
            this.ktbDocInNote.TabIndex = 46;
            this.ktbDocInNote.WordWrap = false;
            // 
            // bsaClearNoteTTN
            // 
            this.bsaClearNoteTTN.Image = ((System.Drawing.Image)(resources.GetObject("bsaClearNoteTTN.Image")));
            this.bsaClearNoteTTN.UniqueName = "b25baae5e82e43678d4b0ceeea987762";
            this.bsaClearNoteTTN.Click += new System.EventHandler(this.bsaClearNoteTTN_Click);
            // 
            // kgbOrganization
            // 
            this.kgbOrganization.Location = new System.Drawing.Point(418, 57);
            // 
            // kgbOrganization.Panel
            // 
            this.kgbOrganization.Panel.Controls.Add(this.ktbOrganization);
            this.kgbOrganization.Size = new System.Drawing.Size(200, 48);
            this.kgbOrganization.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbOrganization.TabIndex = 45;
            this.kgbOrganization.Values.Heading = "Организация";
            // 
            // ktbOrganization
            // 
            this.ktbOrganization.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ktbOrganization.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ktbOrganization.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaSelectOrganization});
            this.ktbOrganization.CueHint.Color1 = System.Drawing.Color.DarkGray;
            this.ktbOrganization.CueHint.CueHintText = "Организация не выбрана";
            this.ktbOrganization.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbOrganization.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbOrganization.Location = new System.Drawing.Point(0, 0);
            this.ktbOrganization.Name = "ktbOrganization";
            this.ktbOrganization.Size = new System.Drawing.Size(196, 22);
            this.ktbOrganization.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbOrganization.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbOrganization.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbOrganization.StateDisabled.Back.Color1 = System.Drawing.Color.White;
            this.ktbOrganization.TabIndex = 48;
            this.ktbOrganization.WordWrap = false;
            this.ktbOrganization.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ktbOrganization_KeyDown);
            // 
            // bsaSelectOrganization
            // 
            this.bsaSelectOrganization.Text = "...";
            this.bsaSelectOrganization.UniqueName = "a96feb0be3cf40c3bf16912ed2392356";
            this.bsaSelectOrganization.Click += new System.EventHandler(this.bsaSelectOrganization_Click);
            // 
            // kgbDocInDate
            // 
            this.kgbDocInDate.Location = new System.Drawing.Point(624, 3);
            // 
            // kgbDocInDate.Panel
            // 
            this.kgbDocInDate.Panel.Controls.Add(this.kdtpDocInDate);
            this.kgbDocInDate.Size = new System.Drawing.Size(200, 48);
            this.kgbDocInDate.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbDocInDate.TabIndex = 25;
            this.kgbDocInDate.Values.Heading = "Дата ТТН входящая";
            // 
            // kdtpDocInDate
            // 
            this.kdtpDocInDate.CalendarCloseOnTodayClick = true;
            this.kdtpDocInDate.CalendarTodayDate = new System.DateTime(0L);
            this.kdtpDocInDate.CalendarTodayText = "Сегодня:";
            this.kdtpDocInDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kdtpDocInDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.kdtpDocInDate.Location = new System.Drawing.Point(0, 0);
            this.kdtpDocInDate.MaxDate = new System.DateTime(3000, 12, 31, 0, 0, 0, 0);
            this.kdtpDocInDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.kdtpDocInDate.MinimumSize = new System.Drawing.Size(0, 24);
            this.kdtpDocInDate.Name = "kdtpDocInDate";
            this.kdtpDocInDate.Size = new System.Drawing.Size(196, 24);
            this.kdtpDocInDate.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kdtpDocInDate.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdtpDocInDate.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F);
            this.kdtpDocInDate.StateDisabled.Back.Color1 = System.Drawing.Color.White;
            this.kdtpDocInDate.TabIndex = 45;
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Location = new System.Drawing.Point(3, 226);
            this.scMain.Margin = new System.Windows.Forms.Padding(0);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.khgGridOperations);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.khgGridSubOperations);
            this.scMain.Panel2Collapsed = true;
            this.scMain.Size = new System.Drawing.Size(1285, 203);
            this.scMain.SplitterDistance = 56;
            this.scMain.SplitterWidth = 1;
            this.scMain.TabIndex = 8;
            // 
            // khgGridOperations
            // 
            this.khgGridOperations.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.bshgOpTotalMargin,
            this.bshgOpTotalPriceOut,
            this.bshgOpTotalPriceIn,
            this.bshgOpQuantity,
            this.bshgOpRowCount});
            this.khgGridOperations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgGridOperations.HeaderVisiblePrimary = false;
            this.khgGridOperations.Location = new System.Drawing.Point(0, 0);
            // 
            // khgGridOperations.Panel
            // 
            this.khgGridOperations.Panel.Controls.Add(this.dgvOperation);
            this.khgGridOperations.Size = new System.Drawing.Size(1285, 203);
            this.khgGridOperations.StateCommon.Back.Color1 = System.Drawing.Color.Gainsboro;
            this.khgGridOperations.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.khgGridOperations.StateCommon.Border.Rounding = 4F;
            this.khgGridOperations.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgGridOperations.StateCommon.HeaderPrimary.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.khgGridOperations.TabIndex = 9;
            this.khgGridOperations.ValuesPrimary.Heading = "Состовляющие и рецепты";
            this.khgGridOperations.ValuesPrimary.Image = null;
            this.khgGridOperations.ValuesSecondary.Heading = "";
            // 
            // bshgOpTotalMargin
            // 
            this.bshgOpTotalMargin.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgOpTotalMargin.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgOpTotalMargin.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgOpTotalMargin.Text = "Маржа: 0.00";
            this.bshgOpTotalMargin.UniqueName = "f88f2577cc924bc8b2af286162b303aa";
            // 
            // bshgOpTotalPriceOut
            // 
            this.bshgOpTotalPriceOut.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgOpTotalPriceOut.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgOpTotalPriceOut.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgOpTotalPriceOut.Text = "Сумма (розничные): 0.00";
            this.bshgOpTotalPriceOut.UniqueName = "6cd85284fba14f41bae63e1177cfda9b";
            // 
            // bshgOpTotalPriceIn
            // 
            this.bshgOpTotalPriceIn.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgOpTotalPriceIn.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgOpTotalPriceIn.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgOpTotalPriceIn.Text = "Сумма (приходные): 0.00";
            this.bshgOpTotalPriceIn.UniqueName = "ce90b703df2548838b3aaa874aa338f5";
            // 
            // bshgOpQuantity
            // 
            this.bshgOpQuantity.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgOpQuantity.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgOpQuantity.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgOpQuantity.Text = "Кол-во: 0.000";
            this.bshgOpQuantity.UniqueName = "2a4d2ddb35444d63bcbb7f26de8e238d";
            // 
            // bshgOpRowCount
            // 
            this.bshgOpRowCount.ContextMenuStrip = this.cmsMain;
            this.bshgOpRowCount.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgOpRowCount.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgOpRowCount.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgOpRowCount.Text = "Строк: 0";
            this.bshgOpRowCount.UniqueName = "4f87d7968c704f9fb9f16784e229784c";
            // 
            // cmsMain
            // 
            this.cmsMain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCreateAttribute,
            this.добавитьТоварыToolStripMenuItem,
            this.toolStripMenuItem3,
            this.tsmiGroupingPositions,
            this.tsmiReCalcPriceCurrency,
            this.toolStripMenuItem4,
            this.tsmiSelectedGoodsInFile});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(274, 146);
            // 
            // tsmiCreateAttribute
            // 
            this.tsmiCreateAttribute.Image = global::LormeVan.UI.Properties.Resources.Plus32;
            this.tsmiCreateAttribute.Name = "tsmiCreateAttribute";
            this.tsmiCreateAttribute.Size = new System.Drawing.Size(273, 26);
            this.tsmiCreateAttribute.Text = "Создать характеристику";
            this.tsmiCreateAttribute.Visible = false;
            this.tsmiCreateAttribute.Click += new System.EventHandler(this.btnCreateAttribute_Click);
            // 
            // добавитьТоварыToolStripMenuItem
            // 
            this.добавитьТоварыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFillGoodsFromGroups,
            this.tsmiFillGoodsWithMinQuantity});
            this.добавитьТоварыToolStripMenuItem.Image = global::LormeVan.UI.Properties.Resources.Goods;
            this.добавитьТоварыToolStripMenuItem.Name = "добавитьТоварыToolStripMenuItem";
            this.добавитьТоварыToolStripMenuItem.Size = new System.Drawing.Size(273, 26);
            this.добавитьТоварыToolStripMenuItem.Text = "Добавить товары";
            // 
            // tsmiFillGoodsFromGroups
            // 
            this.tsmiFillGoodsFromGroups.Image = global::LormeVan.UI.Properties.Resources.Goods;
            this.tsmiFillGoodsFromGroups.Name = "tsmiFillGoodsFromGroups";
            this.tsmiFillGoodsFromGroups.Size = new System.Drawing.Size(250, 26);
            this.tsmiFillGoodsFromGroups.Text = "Из групп";
            this.tsmiFillGoodsFromGroups.Click += new System.EventHandler(this.tsmiFillGoodsFromGroups_Click);
            // 
            // tsmiFillGoodsWithMinQuantity
            // 
            this.tsmiFillGoodsWithMinQuantity.Image = global::LormeVan.UI.Properties.Resources.GoodsQuantity;
            this.tsmiFillGoodsWithMinQuantity.Name = "tsmiFillGoodsWithMinQuantity";
            this.tsmiFillGoodsWithMinQuantity.Size = new System.Drawing.Size(250, 26);
            this.tsmiFillGoodsWithMinQuantity.Text = "По минимальному количеству";
            this.tsmiFillGoodsWithMinQuantity.Click += new System.EventHandler(this.tsmiFillGoodsWithMinQuantity_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(270, 6);
            // 
            // tsmiGroupingPositions
            // 
            this.tsmiGroupingPositions.Image = ((System.Drawing.Image)(resources.GetObject("tsmiGroupingPositions.Image")));
            this.tsmiGroupingPositions.Name = "tsmiGroupingPositions";
            this.tsmiGroupingPositions.ShortcutKeyDisplayString = "Ctrl + F12";
            this.tsmiGroupingPositions.Size = new System.Drawing.Size(273, 26);
            this.tsmiGroupingPositions.Text = "Сгруппировать позиции";
            this.tsmiGroupingPositions.Click += new System.EventHandler(this.tsmiGroupingPositions_Click);
            // 
            // tsmiReCalcPriceCurrency
            // 
            this.tsmiReCalcPriceCurrency.Image = global::LormeVan.UI.Properties.Resources.Currency32;
            this.tsmiReCalcPriceCurrency.Name = "tsmiReCalcPriceCurrency";
            this.tsmiReCalcPriceCurrency.Size = new System.Drawing.Size(273, 26);
            this.tsmiReCalcPriceCurrency.Text = "Пересчитать цены в другой валюте";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(270, 6);
            // 
            // tsmiSelectedGoodsInFile
            // 
            this.tsmiSelectedGoodsInFile.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSelectedGoodsInFile.Image")));
            this.tsmiSelectedGoodsInFile.Name = "tsmiSelectedGoodsInFile";
            this.tsmiSelectedGoodsInFile.Size = new System.Drawing.Size(273, 26);
            this.tsmiSelectedGoodsInFile.Text = "Заполнить из файла";
            this.tsmiSelectedGoodsInFile.Click += new System.EventHandler(this.tsmiSelectedGoodsInFile_Click);
            // 
            // khgGridSubOperations
            // 
            this.khgGridSubOperations.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.bshgSubOpTotalMargin,
            this.bshgSubOpTotalPriceOut,
            this.bshgSubOpTotalPriceIn,
            this.bshgSubOpQuantity,
            this.bshgSubOpRowCount});
            this.khgGridSubOperations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgGridSubOperations.Location = new System.Drawing.Point(0, 0);
            // 
            // khgGridSubOperations.Panel
            // 
            this.khgGridSubOperations.Panel.Controls.Add(this.dgvSubOperation);
            this.khgGridSubOperations.Size = new System.Drawing.Size(150, 46);
            this.khgGridSubOperations.StateCommon.Back.Color1 = System.Drawing.Color.Gainsboro;
            this.khgGridSubOperations.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.khgGridSubOperations.StateCommon.Border.Rounding = 4F;
            this.khgGridSubOperations.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgGridSubOperations.StateCommon.HeaderPrimary.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.khgGridSubOperations.TabIndex = 102;
            this.khgGridSubOperations.ValuesPrimary.Heading = "Результат или ингредиенты";
            this.khgGridSubOperations.ValuesPrimary.Image = null;
            this.khgGridSubOperations.ValuesSecondary.Heading = "";
            // 
            // bshgSubOpTotalMargin
            // 
            this.bshgSubOpTotalMargin.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgSubOpTotalMargin.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgSubOpTotalMargin.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgSubOpTotalMargin.Text = "Маржа: 0.00";
            this.bshgSubOpTotalMargin.UniqueName = "b8316ef8b38c458584cc5751398e11b5";
            // 
            // bshgSubOpTotalPriceOut
            // 
            this.bshgSubOpTotalPriceOut.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgSubOpTotalPriceOut.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgSubOpTotalPriceOut.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgSubOpTotalPriceOut.Text = "Сумма (розничные): 0.00";
            this.bshgSubOpTotalPriceOut.UniqueName = "4d910a3b33fe4d5ba2861efee6a0e49e";
            // 
            // bshgSubOpTotalPriceIn
            // 
            this.bshgSubOpTotalPriceIn.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgSubOpTotalPriceIn.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgSubOpTotalPriceIn.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgSubOpTotalPriceIn.Text = "Сумма (приходные): 0.00";
            this.bshgSubOpTotalPriceIn.UniqueName = "af4c1f7d79364dee9bd7e3a81466f4c8";
            // 
            // bshgSubOpQuantity
            // 
            this.bshgSubOpQuantity.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgSubOpQuantity.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgSubOpQuantity.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgSubOpQuantity.Text = "Кол-во: 0.000";
            this.bshgSubOpQuantity.UniqueName = "e8112121c53a47b3b0bbef8fb05a19e6";
            // 
            // bshgSubOpRowCount
            // 
            this.bshgSubOpRowCount.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgSubOpRowCount.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgSubOpRowCount.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgSubOpRowCount.Text = "Строк: 0";
            this.bshgSubOpRowCount.UniqueName = "430767359f6a43ecb156acea95f0186d";
            // 
            // dgvSubOperation
            // 
            this.dgvSubOperation.AllowUserToAddRows = false;
            this.dgvSubOperation.AllowUserToDeleteRows = false;
            this.dgvSubOperation.AllowUserToOrderColumns = true;
            this.dgvSubOperation.AllowUserToResizeRows = false;
            this.dgvSubOperation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSubOperation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSubOperation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSubOpen});
            this.dgvSubOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSubOperation.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvSubOperation.Enabled = false;
            this.dgvSubOperation.Location = new System.Drawing.Point(0, 0);
            this.dgvSubOperation.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSubOperation.Name = "dgvSubOperation";
            this.dgvSubOperation.ReadOnly = true;
            this.dgvSubOperation.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvSubOperation.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgvSubOperation.Size = new System.Drawing.Size(148, 0);
            this.dgvSubOperation.TabIndex = 100;
            this.dgvSubOperation.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOperation_CellClick);
            this.dgvSubOperation.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellContentClick);
            this.dgvSubOperation.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSubOperation_CellEndEdit);
            this.dgvSubOperation.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvCurrent_CellValidating);
            this.dgvSubOperation.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSubOperation_ColumnHeaderMouseClick);
            this.dgvSubOperation.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvCurrent_DataError);
            this.dgvSubOperation.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvCurrent_EditingControlShowing);
            this.dgvSubOperation.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOperation_RowHeaderMouseClick);
            this.dgvSubOperation.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.DataGridView_RowPrePaint);
            this.dgvSubOperation.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvCurrent_UserDeletingRow);
            // 
            // colSubOpen
            // 
            this.colSubOpen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.NullValue = "...";
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.DarkOrange;
            this.colSubOpen.DefaultCellStyle = dataGridViewCellStyle2;
            this.colSubOpen.FillWeight = 20F;
            this.colSubOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colSubOpen.HeaderText = "...";
            this.colSubOpen.MinimumWidth = 20;
            this.colSubOpen.Name = "colSubOpen";
            this.colSubOpen.ReadOnly = true;
            this.colSubOpen.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSubOpen.Width = 20;
            // 
            // tlpTop
            // 
            this.tlpTop.AutoSize = true;
            this.tlpTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpTop.ColumnCount = 3;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 341F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tlpTop.Controls.Add(this.flpSpecial, 1, 0);
            this.tlpTop.Controls.Add(this.pSearch, 2, 0);
            this.tlpTop.Controls.Add(this.flpTop, 0, 0);
            this.tlpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTop.Location = new System.Drawing.Point(3, 0);
            this.tlpTop.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 1;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.Size = new System.Drawing.Size(1285, 50);
            this.tlpTop.TabIndex = 9;
            // 
            // flpSpecial
            // 
            this.flpSpecial.Controls.Add(this.kdbOptions);
            this.flpSpecial.Controls.Add(this.kdbRefresh);
            this.flpSpecial.Controls.Add(this.kbCalcPrice);
            this.flpSpecial.Controls.Add(this.kbGroupsInventory);
            this.flpSpecial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSpecial.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpSpecial.Location = new System.Drawing.Point(341, 0);
            this.flpSpecial.Margin = new System.Windows.Forms.Padding(0);
            this.flpSpecial.Name = "flpSpecial";
            this.flpSpecial.Size = new System.Drawing.Size(704, 50);
            this.flpSpecial.TabIndex = 107;
            // 
            // kdbOptions
            // 
            this.kdbOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kdbOptions.KryptonContextMenu = this.kcmOptions;
            this.kdbOptions.Location = new System.Drawing.Point(637, 3);
            this.kdbOptions.Name = "kdbOptions";
            this.kdbOptions.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kdbOptions.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kdbOptions.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbOptions.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbOptions.Size = new System.Drawing.Size(64, 44);
            this.kdbOptions.Splitter = false;
            this.kdbOptions.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kdbOptions.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kdbOptions.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbOptions.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbOptions.StateCommon.Border.Rounding = 20F;
            this.kdbOptions.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F);
            this.kdbOptions.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kdbOptions.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kdbOptions.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbOptions.TabIndex = 107;
            this.kdbOptions.Values.DropDownArrowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.Empty);
            this.kdbOptions.Values.Image = ((System.Drawing.Image)(resources.GetObject("kdbOptions.Values.Image")));
            this.kdbOptions.Values.Text = "";
            // 
            // kcmOptions
            // 
            this.kcmOptions.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems3,
            this.kchbChangePrice,
            this.kchbFastCreateGood,
            this.kcbFullInventory,
            this.kchbMarksInventory});
            this.kcmOptions.StateCommon.ControlInner.Back.Color1 = System.Drawing.Color.White;
            this.kcmOptions.StateCommon.ControlInner.Back.Color2 = System.Drawing.Color.White;
            this.kcmOptions.StateCommon.ControlOuter.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kcmOptions.StateCommon.ControlOuter.Border.Rounding = 4F;
            this.kcmOptions.StateCommon.ItemImageColumn.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcmOptions.StateCommon.ItemImageColumn.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            // 
            // kryptonContextMenuItems3
            // 
            this.kryptonContextMenuItems3.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmiDocFile});
            // 
            // kcmiDocFile
            // 
            this.kcmiDocFile.Image = ((System.Drawing.Image)(resources.GetObject("kcmiDocFile.Image")));
            this.kcmiDocFile.Text = "Прикрепить файл";
            // 
            // kchbChangePrice
            // 
            this.kchbChangePrice.Text = "Изменять цены при сохранении";
            // 
            // kchbFastCreateGood
            // 
            this.kchbFastCreateGood.Text = "Быстрое создание товаров";
            // 
            // kcbFullInventory
            // 
            this.kcbFullInventory.Tag = "";
            this.kcbFullInventory.Text = "Полный переучёт";
            // 
            // kchbMarksInventory
            // 
            this.kchbMarksInventory.Text = "По маркам ЕГАИС";
            // 
            // kbCalcPrice
            // 
            this.kbCalcPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbCalcPrice.Location = new System.Drawing.Point(370, 3);
            this.kbCalcPrice.Name = "kbCalcPrice";
            this.kbCalcPrice.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbCalcPrice.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbCalcPrice.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbCalcPrice.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbCalcPrice.Size = new System.Drawing.Size(120, 44);
            this.kbCalcPrice.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbCalcPrice.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbCalcPrice.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbCalcPrice.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbCalcPrice.StateCommon.Border.Rounding = 20F;
            this.kbCalcPrice.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbCalcPrice.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbCalcPrice.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbCalcPrice.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbCalcPrice.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbCalcPrice.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbCalcPrice.StateTracking.Border.Rounding = 20F;
            this.kbCalcPrice.TabIndex = 113;
            this.kbCalcPrice.Tag = "";
            this.kbCalcPrice.ToolTipValues.Description = "Позволяет изменить цены товарам в операции по определённым условиям.";
            this.kbCalcPrice.ToolTipValues.EnableToolTips = true;
            this.kbCalcPrice.ToolTipValues.Heading = "Изменение цен";
            this.kbCalcPrice.ToolTipValues.Image = global::LormeVan.UI.Properties.Resources.GoodsQuantity;
            this.kbCalcPrice.Values.DropDownArrowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.Empty);
            this.kbCalcPrice.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbCalcPrice.Values.Image")));
            this.kbCalcPrice.Values.Text = "Смена цен";
            this.kbCalcPrice.Click += new System.EventHandler(this.tsmiCalcPrice_Click);
            // 
            // kbGroupsInventory
            // 
            this.kbGroupsInventory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbGroupsInventory.Location = new System.Drawing.Point(264, 3);
            this.kbGroupsInventory.Name = "kbGroupsInventory";
            this.kbGroupsInventory.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbGroupsInventory.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbGroupsInventory.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbGroupsInventory.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbGroupsInventory.Size = new System.Drawing.Size(100, 44);
            this.kbGroupsInventory.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbGroupsInventory.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbGroupsInventory.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbGroupsInventory.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbGroupsInventory.StateCommon.Border.Rounding = 20F;
            this.kbGroupsInventory.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbGroupsInventory.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbGroupsInventory.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbGroupsInventory.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbGroupsInventory.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbGroupsInventory.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbGroupsInventory.StateTracking.Border.Rounding = 20F;
            this.kbGroupsInventory.TabIndex = 114;
            this.kbGroupsInventory.Tag = "";
            this.kbGroupsInventory.ToolTipValues.Description = "Полный переучёт будет проведён только в рамках выбранных групп.";
            this.kbGroupsInventory.ToolTipValues.EnableToolTips = true;
            this.kbGroupsInventory.ToolTipValues.Heading = "Группы для переучёта";
            this.kbGroupsInventory.ToolTipValues.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.kbGroupsInventory.Values.DropDownArrowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.Empty);
            this.kbGroupsInventory.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbGroupsInventory.Values.Image")));
            this.kbGroupsInventory.Values.Text = "Группы";
            this.kbGroupsInventory.Visible = false;
            this.kbGroupsInventory.Click += new System.EventHandler(this.tsmiGroupsInventory_Click);
            // 
            // pSearch
            // 
            this.pSearch.BackColor = System.Drawing.Color.Transparent;
            this.pSearch.Controls.Add(this.ktbSearch);
            this.pSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSearch.Location = new System.Drawing.Point(1045, 0);
            this.pSearch.Margin = new System.Windows.Forms.Padding(0);
            this.pSearch.Name = "pSearch";
            this.pSearch.Size = new System.Drawing.Size(240, 50);
            this.pSearch.TabIndex = 106;
            // 
            // ktbSearch
            // 
            this.ktbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ktbSearch.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaClear,
            this.bsaSearch,
            this.bsaSearchSetting});
            this.ktbSearch.CueHint.Color1 = System.Drawing.Color.DimGray;
            this.ktbSearch.CueHint.CueHintText = "Поиск";
            this.ktbSearch.CueHint.Font = new System.Drawing.Font("Segoe UI Variable Display", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSearch.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbSearch.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbSearch.Location = new System.Drawing.Point(7, 10);
            this.ktbSearch.Name = "ktbSearch";
            this.ktbSearch.Size = new System.Drawing.Size(225, 31);
            this.ktbSearch.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbSearch.StateCommon.Border.Rounding = 4F;
            this.ktbSearch.StateCommon.Content.Font = new System.Drawing.Font("Segoe UI Variable Display", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSearch.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ktbSearch.TabIndex = 0;
            this.ktbSearch.WordWrap = false;
            // 
            // bsaClear
            // 
            this.bsaClear.Image = ((System.Drawing.Image)(resources.GetObject("bsaClear.Image")));
            this.bsaClear.UniqueName = "5af66001fa12478abb054e9a3a36d709";
            // 
            // bsaSearch
            // 
            this.bsaSearch.Image = ((System.Drawing.Image)(resources.GetObject("bsaSearch.Image")));
            this.bsaSearch.UniqueName = "3d5900441b10422fa318c89825575cfb";
            // 
            // bsaSearchSetting
            // 
            this.bsaSearchSetting.Image = ((System.Drawing.Image)(resources.GetObject("bsaSearchSetting.Image")));
            this.bsaSearchSetting.UniqueName = "d2ac8553a409482ea301bd87e53398e2";
            this.bsaSearchSetting.Visible = false;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.flpTop.Controls.Add(this.kbSaveApply);
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(341, 50);
            this.flpTop.TabIndex = 61;
            // 
            // kbSaveApply
            // 
            this.kbSaveApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSaveApply.Enabled = false;
            this.kbSaveApply.Location = new System.Drawing.Point(3, 3);
            this.kbSaveApply.Name = "kbSaveApply";
            this.kbSaveApply.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSaveApply.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSaveApply.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSaveApply.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSaveApply.Size = new System.Drawing.Size(200, 44);
            this.kbSaveApply.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSaveApply.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSaveApply.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSaveApply.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSaveApply.StateCommon.Border.Rounding = 20F;
            this.kbSaveApply.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSaveApply.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSaveApply.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSaveApply.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSaveApply.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSaveApply.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSaveApply.StateTracking.Border.Rounding = 20F;
            this.kbSaveApply.TabIndex = 21;
            this.kbSaveApply.ToolTipValues.Description = "[F9]";
            this.kbSaveApply.ToolTipValues.EnableToolTips = true;
            this.kbSaveApply.ToolTipValues.Heading = "Сохранить и провести";
            this.kbSaveApply.ToolTipValues.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSaveApply.Values.DropDownArrowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.Empty);
            this.kbSaveApply.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSaveApply.Values.Text = "Сохранить и провести";
            this.kbSaveApply.Click += new System.EventHandler(this.tsbSaveApply_Click);
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbSave.Enabled = false;
            this.kbSave.Location = new System.Drawing.Point(209, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.OverrideDefault.Border.Rounding = 20F;
            this.kbSave.Size = new System.Drawing.Size(116, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbSave.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 22;
            this.kbSave.ToolTipValues.Description = "Сохраняет документ, как черновик";
            this.kbSave.ToolTipValues.EnableToolTips = true;
            this.kbSave.ToolTipValues.Heading = "Сохранить";
            this.kbSave.ToolTipValues.Image = global::LormeVan.UI.Properties.Resources.btnSave;
            this.kbSave.Values.DropDownArrowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.Empty);
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSave;
            this.kbSave.Values.Text = "Сохранить";
            this.kbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tlpDocument
            // 
            this.tlpDocument.AutoSize = true;
            this.tlpDocument.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpDocument.ColumnCount = 2;
            this.tlpDocument.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDocument.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tlpDocument.Controls.Add(this.lblDocument, 0, 0);
            this.tlpDocument.Controls.Add(this.klLastEdit, 1, 0);
            this.tlpDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDocument.Location = new System.Drawing.Point(3, 50);
            this.tlpDocument.Margin = new System.Windows.Forms.Padding(0);
            this.tlpDocument.Name = "tlpDocument";
            this.tlpDocument.RowCount = 1;
            this.tlpDocument.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDocument.Size = new System.Drawing.Size(1285, 30);
            this.tlpDocument.TabIndex = 10;
            // 
            // lblDocument
            // 
            this.lblDocument.BackColor = System.Drawing.Color.Transparent;
            this.lblDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDocument.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDocument.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblDocument.Location = new System.Drawing.Point(3, 0);
            this.lblDocument.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(1042, 30);
            this.lblDocument.TabIndex = 14;
            this.lblDocument.Text = "Приход";
            this.lblDocument.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // klLastEdit
            // 
            this.klLastEdit.AutoSize = false;
            this.klLastEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.klLastEdit.Enabled = false;
            this.klLastEdit.Location = new System.Drawing.Point(1048, 0);
            this.klLastEdit.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.klLastEdit.Name = "klLastEdit";
            this.klLastEdit.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.DarkOrange;
            this.klLastEdit.Size = new System.Drawing.Size(234, 30);
            this.klLastEdit.StateCommon.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.klLastEdit.StateCommon.ShortText.MultiLine = Krypton.Toolkit.InheritBool.True;
            this.klLastEdit.StateCommon.ShortText.MultiLineH = Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.klLastEdit.StateCommon.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.klLastEdit.StateCommon.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.klLastEdit.TabIndex = 15;
            this.klLastEdit.Values.Text = "Редактировал:\r\nСупер пользователь";
            // 
            // tlpBottom
            // 
            this.tlpBottom.BackColor = System.Drawing.Color.Transparent;
            this.tlpBottom.ColumnCount = 2;
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 243F));
            this.tlpBottom.Controls.Add(this.kgbNote, 0, 0);
            this.tlpBottom.Controls.Add(this.kgbDateOperation, 1, 0);
            this.tlpBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBottom.Location = new System.Drawing.Point(3, 429);
            this.tlpBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBottom.Name = "tlpBottom";
            this.tlpBottom.RowCount = 1;
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottom.Size = new System.Drawing.Size(1285, 54);
            this.tlpBottom.TabIndex = 11;
            // 
            // kgbNote
            // 
            this.kgbNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbNote.Location = new System.Drawing.Point(3, 3);
            // 
            // kgbNote.Panel
            // 
            this.kgbNote.Panel.Controls.Add(this.ktbNote);
            this.kgbNote.Size = new System.Drawing.Size(1036, 48);
            this.kgbNote.TabIndex = 11;
            this.kgbNote.Values.Heading = "Примечание";
            // 
            // kgbDateOperation
            // 
            this.kgbDateOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbDateOperation.Location = new System.Drawing.Point(1045, 3);
            // 
            // kgbDateOperation.Panel
            // 
            this.kgbDateOperation.Panel.Controls.Add(this.kdtpDateOperation);
            this.kgbDateOperation.Size = new System.Drawing.Size(237, 48);
            this.kgbDateOperation.TabIndex = 12;
            this.kgbDateOperation.Values.Heading = "Дата операции";
            // 
            // kdtpDateOperation
            // 
            this.kdtpDateOperation.CustomFormat = "dd MMMM yyyy HH:mm:ss";
            this.kdtpDateOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kdtpDateOperation.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kdtpDateOperation.Location = new System.Drawing.Point(0, 0);
            this.kdtpDateOperation.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.kdtpDateOperation.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.kdtpDateOperation.Name = "kdtpDateOperation";
            this.kdtpDateOperation.Size = new System.Drawing.Size(233, 19);
            this.kdtpDateOperation.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kdtpDateOperation.TabIndex = 0;
            this.kdtpDateOperation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpDateOperation_KeyDown);
            this.kdtpDateOperation.Enter += new System.EventHandler(this.dtpDateOperation_Enter);
            this.kdtpDateOperation.Leave += new System.EventHandler(this.dtpDateOperation_Leave);
            // 
            // tAutoSave
            // 
            this.tAutoSave.Interval = 60000;
            this.tAutoSave.Tick += new System.EventHandler(this.tAutoSave_Tick);
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.NullValue = "...";
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.DarkOrange;
            this.dataGridViewButtonColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewButtonColumn1.FillWeight = 20F;
            this.dataGridViewButtonColumn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.MinimumWidth = 20;
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewButtonColumn1.Text = "";
            this.dataGridViewButtonColumn1.Width = 20;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.NullValue = "...";
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.DarkOrange;
            this.dataGridViewButtonColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewButtonColumn2.FillWeight = 20F;
            this.dataGridViewButtonColumn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dataGridViewButtonColumn2.HeaderText = "...";
            this.dataGridViewButtonColumn2.MinimumWidth = 20;
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.ReadOnly = true;
            this.dataGridViewButtonColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewButtonColumn2.Width = 20;
            // 
            // FOperations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1291, 508);
            this.Controls.Add(this.tlpForm);
            this.Controls.Add(this.ssOperations);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FOperations";
            this.ShowInTaskbar = false;
            this.Text = "FOperations";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FOperations_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FOperations_FormClosed);
            this.Load += new System.EventHandler(this.FOperations_Load);
            this.Shown += new System.EventHandler(this.FOperations_Shown);
            this.ssOperations.ResumeLayout(false);
            this.ssOperations.PerformLayout();
            this.tlpSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOperation)).EndInit();
            this.tlpForm.ResumeLayout(false);
            this.tlpForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgCommon.Panel)).EndInit();
            this.khgCommon.Panel.ResumeLayout(false);
            this.khgCommon.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgCommon)).EndInit();
            this.khgCommon.ResumeLayout(false);
            this.tlpCommon.ResumeLayout(false);
            this.tlpCommon.PerformLayout();
            this.flpCommonLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner.Panel)).EndInit();
            this.kgbPartner.Panel.ResumeLayout(false);
            this.kgbPartner.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner)).EndInit();
            this.kgbPartner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbObject.Panel)).EndInit();
            this.kgbObject.Panel.ResumeLayout(false);
            this.kgbObject.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbObject)).EndInit();
            this.kgbObject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbTransferObject.Panel)).EndInit();
            this.kgbTransferObject.Panel.ResumeLayout(false);
            this.kgbTransferObject.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTransferObject)).EndInit();
            this.kgbTransferObject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbEmployee.Panel)).EndInit();
            this.kgbEmployee.Panel.ResumeLayout(false);
            this.kgbEmployee.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbEmployee)).EndInit();
            this.kgbEmployee.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocInNote.Panel)).EndInit();
            this.kgbDocInNote.Panel.ResumeLayout(false);
            this.kgbDocInNote.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocInNote)).EndInit();
            this.kgbDocInNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization.Panel)).EndInit();
            this.kgbOrganization.Panel.ResumeLayout(false);
            this.kgbOrganization.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization)).EndInit();
            this.kgbOrganization.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocInDate.Panel)).EndInit();
            this.kgbDocInDate.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocInDate)).EndInit();
            this.kgbDocInDate.ResumeLayout(false);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgGridOperations.Panel)).EndInit();
            this.khgGridOperations.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgGridOperations)).EndInit();
            this.khgGridOperations.ResumeLayout(false);
            this.cmsMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgGridSubOperations.Panel)).EndInit();
            this.khgGridSubOperations.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgGridSubOperations)).EndInit();
            this.khgGridSubOperations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubOperation)).EndInit();
            this.tlpTop.ResumeLayout(false);
            this.flpSpecial.ResumeLayout(false);
            this.pSearch.ResumeLayout(false);
            this.pSearch.PerformLayout();
            this.flpTop.ResumeLayout(false);
            this.tlpDocument.ResumeLayout(false);
            this.tlpBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbNote.Panel)).EndInit();
            this.kgbNote.Panel.ResumeLayout(false);
            this.kgbNote.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbNote)).EndInit();
            this.kgbNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbDateOperation.Panel)).EndInit();
            this.kgbDateOperation.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbDateOperation)).EndInit();
            this.kgbDateOperation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
