namespace LormeVan.Modules.ObleVia
{
    partial class FContracts
    {
        #region Переменные

        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Krypton.Navigator.KryptonPage kryptonPage1;
        private Krypton.Navigator.KryptonPage kryptonPage2;
        private Krypton.Navigator.KryptonPage kryptonPage3;
        private Krypton.Navigator.KryptonPage kryptonPage4;
        private Krypton.Navigator.KryptonPage kryptonPage6;
        private Krypton.Navigator.KryptonPage kryptonPage7;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.DataGridView dgvDocs;
        private Krypton.Toolkit.KryptonTextBox ktbPartner;
        private Krypton.Toolkit.ButtonSpecAny btnSelectPartner;
        private Krypton.Toolkit.KryptonTextBox ktbOrganization;
        private Krypton.Toolkit.ButtonSpecAny btnSelectOrganization;
        private Krypton.Toolkit.KryptonTextBox ktbDocNumber;
        private Krypton.Toolkit.ButtonSpecAny btnClearPartner;
        private System.Windows.Forms.TableLayoutPanel tlpCreatedDoc;
        private Krypton.Toolkit.ButtonSpecAny btnClearOrganization;
        private System.Windows.Forms.ContextMenuStrip cmsOptDoc;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintCurDoc;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpGoods;
        private System.Windows.Forms.TabPage tpPrint;
        private System.Windows.Forms.Panel pnlPrint;
        private System.Windows.Forms.TableLayoutPanel tlpGoods;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private System.Windows.Forms.Button btnQuantity;
        private System.Windows.Forms.Button btnPrice;
        private System.Windows.Forms.Button btnDiscount;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridView dgvGoods;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNameWithNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalSpecial;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditDoc;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateOffer;
        private Krypton.Toolkit.KryptonHeaderGroup khgDocs;
        private Krypton.Toolkit.KryptonHeaderGroup khgGoods;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bsaSave;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bsaView;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bsaCancel;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgClear;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgDiscountDoc;
        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocStartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocEndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        #endregion

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FContracts));
            this.kryptonPage1 = new Krypton.Navigator.KryptonPage();
            this.kryptonPage2 = new Krypton.Navigator.KryptonPage();
            this.kryptonPage3 = new Krypton.Navigator.KryptonPage();
            this.kryptonPage4 = new Krypton.Navigator.KryptonPage();
            this.kryptonPage6 = new Krypton.Navigator.KryptonPage();
            this.kryptonPage7 = new Krypton.Navigator.KryptonPage();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.kgbPartner = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbPartner = new Krypton.Toolkit.KryptonTextBox();
            this.btnSelectPartner = new Krypton.Toolkit.ButtonSpecAny();
            this.btnClearPartner = new Krypton.Toolkit.ButtonSpecAny();
            this.khgDocs = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bsaSave = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bsaView = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bsaCancel = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dgvDocs = new System.Windows.Forms.DataGridView();
            this.DocType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsOptDoc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPrintCurDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateOffer = new System.Windows.Forms.ToolStripMenuItem();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpGoods = new System.Windows.Forms.TabPage();
            this.tlpGoods = new System.Windows.Forms.TableLayoutPanel();
            this.khgGoods = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgDiscountDoc = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgClear = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dgvGoods = new System.Windows.Forms.DataGridView();
            this.colNameWithNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotalSpecial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kgButtons = new Krypton.Toolkit.KryptonGroup();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnQuantity = new System.Windows.Forms.Button();
            this.btnPrice = new System.Windows.Forms.Button();
            this.btnDiscount = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.tpPrint = new System.Windows.Forms.TabPage();
            this.pnlPrint = new System.Windows.Forms.Panel();
            this.kgCreateDoc = new Krypton.Toolkit.KryptonGroup();
            this.tlpCreatedDoc = new System.Windows.Forms.TableLayoutPanel();
            this.kgbDocNumber = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbDocNumber = new Krypton.Toolkit.KryptonTextBox();
            this.kgbPeriod = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpPeriod = new System.Windows.Forms.TableLayoutPanel();
            this.tlpRangeTop = new System.Windows.Forms.TableLayoutPanel();
            this.llOthers = new System.Windows.Forms.LinkLabel();
            this.llYesterday = new System.Windows.Forms.LinkLabel();
            this.llWeek = new System.Windows.Forms.LinkLabel();
            this.llToday = new System.Windows.Forms.LinkLabel();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.lblRangeMax = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblRangeMin = new System.Windows.Forms.Label();
            this.kgbOrganization = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbOrganization = new Krypton.Toolkit.KryptonTextBox();
            this.btnSelectOrganization = new Krypton.Toolkit.ButtonSpecAny();
            this.btnClearOrganization = new Krypton.Toolkit.ButtonSpecAny();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.pSearch = new System.Windows.Forms.Panel();
            this.ktbSearch = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSearch = new Krypton.Toolkit.ButtonSpecAny();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kdbAdd = new Krypton.Toolkit.KryptonDropButton();
            this.kcmCreate = new Krypton.Toolkit.KryptonContextMenu();
            this.kcmiCreateOptions = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem1 = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem2 = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem3 = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem4 = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem5 = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem6 = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem7 = new Krypton.Toolkit.KryptonContextMenuItem();
            this.flpSpecial = new System.Windows.Forms.FlowLayoutPanel();
            this.kdbOptions = new Krypton.Toolkit.KryptonDropButton();
            this.ksmSettings = new Krypton.Toolkit.KryptonContextMenu();
            this.ksmiSettingItems = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kcmiTypes = new Krypton.Toolkit.KryptonContextMenuItem();
            this.cmsRange = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi1Range = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi2Range = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi3Range = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi4Range = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage7)).BeginInit();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner.Panel)).BeginInit();
            this.kgbPartner.Panel.SuspendLayout();
            this.kgbPartner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgDocs.Panel)).BeginInit();
            this.khgDocs.Panel.SuspendLayout();
            this.khgDocs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocs)).BeginInit();
            this.cmsOptDoc.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpGoods.SuspendLayout();
            this.tlpGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgGoods.Panel)).BeginInit();
            this.khgGoods.Panel.SuspendLayout();
            this.khgGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgButtons.Panel)).BeginInit();
            this.kgButtons.Panel.SuspendLayout();
            this.kgButtons.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.tpPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgCreateDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgCreateDoc.Panel)).BeginInit();
            this.kgCreateDoc.Panel.SuspendLayout();
            this.kgCreateDoc.SuspendLayout();
            this.tlpCreatedDoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocNumber.Panel)).BeginInit();
            this.kgbDocNumber.Panel.SuspendLayout();
            this.kgbDocNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPeriod.Panel)).BeginInit();
            this.kgbPeriod.Panel.SuspendLayout();
            this.kgbPeriod.SuspendLayout();
            this.tlpPeriod.SuspendLayout();
            this.tlpRangeTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization.Panel)).BeginInit();
            this.kgbOrganization.Panel.SuspendLayout();
            this.kgbOrganization.SuspendLayout();
            this.tlpForm.SuspendLayout();
            this.tlpTop.SuspendLayout();
            this.pSearch.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.flpSpecial.SuspendLayout();
            this.cmsRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPage1
            // 
            this.kryptonPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage1.Flags = 65534;
            this.kryptonPage1.LastVisibleSet = true;
            this.kryptonPage1.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage1.Name = "kryptonPage1";
            this.kryptonPage1.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage1.Text = "kryptonPage1";
            this.kryptonPage1.ToolTipTitle = "Page ToolTip";
            this.kryptonPage1.UniqueName = "2c6cbb41d3f843189ce192875a1e11e3";
            // 
            // kryptonPage2
            // 
            this.kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage2.Flags = 65534;
            this.kryptonPage2.LastVisibleSet = true;
            this.kryptonPage2.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage2.Name = "kryptonPage2";
            this.kryptonPage2.Size = new System.Drawing.Size(248, 119);
            this.kryptonPage2.Text = "kryptonPage2";
            this.kryptonPage2.ToolTipTitle = "Page ToolTip";
            this.kryptonPage2.UniqueName = "ed2dff89f00e4fde95d6385a7d649568";
            // 
            // kryptonPage3
            // 
            this.kryptonPage3.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage3.Flags = 65534;
            this.kryptonPage3.LastVisibleSet = true;
            this.kryptonPage3.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage3.Name = "kryptonPage3";
            this.kryptonPage3.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage3.Text = "kryptonPage3";
            this.kryptonPage3.ToolTipTitle = "Page ToolTip";
            this.kryptonPage3.UniqueName = "245432f3e64c45838b245a0decdad2a0";
            // 
            // kryptonPage4
            // 
            this.kryptonPage4.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage4.Flags = 65534;
            this.kryptonPage4.LastVisibleSet = true;
            this.kryptonPage4.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage4.Name = "kryptonPage4";
            this.kryptonPage4.Size = new System.Drawing.Size(248, 119);
            this.kryptonPage4.Text = "kryptonPage4";
            this.kryptonPage4.ToolTipTitle = "Page ToolTip";
            this.kryptonPage4.UniqueName = "7fdc181aa6c34703969be6e49981f7c2";
            // 
            // kryptonPage6
            // 
            this.kryptonPage6.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage6.Flags = 65534;
            this.kryptonPage6.LastVisibleSet = true;
            this.kryptonPage6.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage6.Name = "kryptonPage6";
            this.kryptonPage6.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage6.Text = "kryptonPage6";
            this.kryptonPage6.ToolTipTitle = "Page ToolTip";
            this.kryptonPage6.UniqueName = "275bafdbcdd040b58d2c8223d08cac2c";
            // 
            // kryptonPage7
            // 
            this.kryptonPage7.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage7.Flags = 65534;
            this.kryptonPage7.LastVisibleSet = true;
            this.kryptonPage7.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage7.Name = "kryptonPage7";
            this.kryptonPage7.Size = new System.Drawing.Size(248, 119);
            this.kryptonPage7.Text = "kryptonPage7";
            this.kryptonPage7.ToolTipTitle = "Page ToolTip";
            this.kryptonPage7.UniqueName = "f9d398ce333a462b994d7a09e17c6a68";
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.kgbPartner, 0, 0);
            this.tlpMain.Controls.Add(this.khgDocs, 0, 2);
            this.tlpMain.Controls.Add(this.tcMain, 1, 0);
            this.tlpMain.Controls.Add(this.kgCreateDoc, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(2, 52);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(728, 403);
            this.tlpMain.TabIndex = 9;
            // 
            // kgbPartner
            // 
            this.kgbPartner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPartner.Location = new System.Drawing.Point(3, 3);
            // 
            // 
            // 
            this.kgbPartner.Panel.Controls.Add(this.ktbPartner);
            this.kgbPartner.Size = new System.Drawing.Size(358, 47);
            this.kgbPartner.TabIndex = 1;
            this.kgbPartner.Values.Heading = "Партнёр";
            // 
            // ktbPartner
            // 
            this.ktbPartner.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.btnSelectPartner,
            this.btnClearPartner});
            this.ktbPartner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbPartner.Location = new System.Drawing.Point(0, 0);
            this.ktbPartner.Name = "ktbPartner";
            this.ktbPartner.Size = new System.Drawing.Size(354, 22);
            this.ktbPartner.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbPartner.StateDisabled.Back.Color1 = System.Drawing.Color.White;
            this.ktbPartner.TabIndex = 2;
            // 
            // btnSelectPartner
            // 
            this.btnSelectPartner.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnSelectPartner.Style = Krypton.Toolkit.PaletteButtonStyle.Custom1;
            this.btnSelectPartner.Text = "...";
            this.btnSelectPartner.UniqueName = "3b9b9eee836c47988487105bed0c1022";
            this.btnSelectPartner.Click += new System.EventHandler(this.btnSelectPartner_Click);
            // 
            // btnClearPartner
            // 
            this.btnClearPartner.Image = ((System.Drawing.Image)(resources.GetObject("btnClearPartner.Image")));
            this.btnClearPartner.Style = Krypton.Toolkit.PaletteButtonStyle.Custom1;
            this.btnClearPartner.UniqueName = "3b9fc24835644240b7ace573973997e6";
            this.btnClearPartner.Click += new System.EventHandler(this.btnClearPartner_Click);
            // 
            // khgDocs
            // 
            this.khgDocs.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.bsaSave,
            this.bsaView,
            this.bsaCancel});
            this.khgDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgDocs.HeaderVisiblePrimary = false;
            this.khgDocs.HeaderVisibleSecondary = false;
            this.khgDocs.Location = new System.Drawing.Point(3, 169);
            // 
            // 
            // 
            this.khgDocs.Panel.Controls.Add(this.dgvDocs);
            this.khgDocs.Name = "khgDocs";
            this.khgDocs.Size = new System.Drawing.Size(358, 231);
            this.khgDocs.StateCommon.Border.Rounding = 4F;
            this.khgDocs.StateCommon.HeaderPrimary.Border.Rounding = 4F;
            this.khgDocs.StateCommon.HeaderPrimary.Content.LongText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgDocs.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.khgDocs.StateCommon.OverlayHeaders = Krypton.Toolkit.InheritBool.True;
            this.khgDocs.TabIndex = 19;
            this.khgDocs.ValuesPrimary.Heading = "Договора";
            this.khgDocs.ValuesPrimary.Image = null;
            // 
            // bsaSave
            // 
            this.bsaSave.Image = ((System.Drawing.Image)(resources.GetObject("bsaSave.Image")));
            this.bsaSave.Text = "Сохранить";
            this.bsaSave.UniqueName = "5481e0cf5ec440b188d9a67af96b4fde";
            this.bsaSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // bsaView
            // 
            this.bsaView.Image = ((System.Drawing.Image)(resources.GetObject("bsaView.Image")));
            this.bsaView.Text = "Просмотр";
            this.bsaView.UniqueName = "1c3740229b6841069de379d1eeb738cb";
            this.bsaView.Click += new System.EventHandler(this.btnCreatePrint_Click);
            // 
            // bsaCancel
            // 
            this.bsaCancel.Image = ((System.Drawing.Image)(resources.GetObject("bsaCancel.Image")));
            this.bsaCancel.Text = "Отмена";
            this.bsaCancel.UniqueName = "a86f90bc95a449e6baffbc93779a912c";
            this.bsaCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgvDocs
            // 
            this.dgvDocs.AllowUserToAddRows = false;
            this.dgvDocs.AllowUserToDeleteRows = false;
            this.dgvDocs.AllowUserToResizeRows = false;
            this.dgvDocs.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvDocs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDocs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDocs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DocType,
            this.DocNumber,
            this.DocStartDate,
            this.DocEndDate,
            this.Status});
            this.dgvDocs.ContextMenuStrip = this.cmsOptDoc;
            this.dgvDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDocs.Location = new System.Drawing.Point(0, 0);
            this.dgvDocs.Margin = new System.Windows.Forms.Padding(2);
            this.dgvDocs.Name = "dgvDocs";
            this.dgvDocs.ReadOnly = true;
            this.dgvDocs.RowHeadersVisible = false;
            this.dgvDocs.RowHeadersWidth = 51;
            this.dgvDocs.RowTemplate.Height = 24;
            this.dgvDocs.Size = new System.Drawing.Size(354, 227);
            this.dgvDocs.TabIndex = 0;
            // 
            // DocType
            // 
            this.DocType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.DocType.DataPropertyName = "DocTypeName";
            this.DocType.HeaderText = "Тип документа";
            this.DocType.MinimumWidth = 6;
            this.DocType.Name = "DocType";
            this.DocType.ReadOnly = true;
            this.DocType.Width = 104;
            // 
            // DocNumber
            // 
            this.DocNumber.DataPropertyName = "DocNumber";
            this.DocNumber.HeaderText = "№ док-та";
            this.DocNumber.MinimumWidth = 6;
            this.DocNumber.Name = "DocNumber";
            this.DocNumber.ReadOnly = true;
            this.DocNumber.Width = 125;
            // 
            // DocStartDate
            // 
            this.DocStartDate.DataPropertyName = "DocStartDate";
            this.DocStartDate.HeaderText = "Дата начала";
            this.DocStartDate.MinimumWidth = 6;
            this.DocStartDate.Name = "DocStartDate";
            this.DocStartDate.ReadOnly = true;
            this.DocStartDate.Width = 125;
            // 
            // DocEndDate
            // 
            this.DocEndDate.DataPropertyName = "DocEndDate";
            this.DocEndDate.HeaderText = "Дата окончания";
            this.DocEndDate.MinimumWidth = 6;
            this.DocEndDate.Name = "DocEndDate";
            this.DocEndDate.ReadOnly = true;
            this.DocEndDate.Width = 125;
            // 
            // Status
            // 
            this.Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Status.DataPropertyName = "DocStatus";
            this.Status.HeaderText = "Статус док-та";
            this.Status.MinimumWidth = 6;
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // cmsOptDoc
            // 
            this.cmsOptDoc.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsOptDoc.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsOptDoc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPrintCurDoc,
            this.tsmiEditDoc,
            this.tsmiCreateOffer});
            this.cmsOptDoc.Name = "cmsOptDoc";
            this.cmsOptDoc.Size = new System.Drawing.Size(155, 70);
            // 
            // tsmiPrintCurDoc
            // 
            this.tsmiPrintCurDoc.Name = "tsmiPrintCurDoc";
            this.tsmiPrintCurDoc.Size = new System.Drawing.Size(154, 22);
            this.tsmiPrintCurDoc.Text = "Распечатать";
            this.tsmiPrintCurDoc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsmiPrintCurDoc_MouseDown);
            // 
            // tsmiEditDoc
            // 
            this.tsmiEditDoc.Name = "tsmiEditDoc";
            this.tsmiEditDoc.Size = new System.Drawing.Size(154, 22);
            this.tsmiEditDoc.Text = "Редактировать";
            this.tsmiEditDoc.Click += new System.EventHandler(this.tsmiEditDoc_Click);
            // 
            // tsmiCreateOffer
            // 
            this.tsmiCreateOffer.Name = "tsmiCreateOffer";
            this.tsmiCreateOffer.Size = new System.Drawing.Size(154, 22);
            this.tsmiCreateOffer.Text = "Создать счёт";
            this.tsmiCreateOffer.Click += new System.EventHandler(this.tsmiCreateOffer_Click);
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpGoods);
            this.tcMain.Controls.Add(this.tpPrint);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(364, 0);
            this.tcMain.Margin = new System.Windows.Forms.Padding(0);
            this.tcMain.Name = "tcMain";
            this.tlpMain.SetRowSpan(this.tcMain, 3);
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(364, 403);
            this.tcMain.TabIndex = 17;
            // 
            // tpGoods
            // 
            this.tpGoods.Controls.Add(this.tlpGoods);
            this.tpGoods.Location = new System.Drawing.Point(4, 24);
            this.tpGoods.Name = "tpGoods";
            this.tpGoods.Size = new System.Drawing.Size(356, 375);
            this.tpGoods.TabIndex = 0;
            this.tpGoods.Text = "Товары";
            this.tpGoods.UseVisualStyleBackColor = true;
            // 
            // tlpGoods
            // 
            this.tlpGoods.ColumnCount = 2;
            this.tlpGoods.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGoods.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpGoods.Controls.Add(this.khgGoods, 0, 0);
            this.tlpGoods.Controls.Add(this.kgButtons, 1, 0);
            this.tlpGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGoods.Location = new System.Drawing.Point(0, 0);
            this.tlpGoods.Name = "tlpGoods";
            this.tlpGoods.RowCount = 1;
            this.tlpGoods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGoods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 375F));
            this.tlpGoods.Size = new System.Drawing.Size(356, 375);
            this.tlpGoods.TabIndex = 0;
            // 
            // khgGoods
            // 
            this.khgGoods.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.bshgDiscountDoc,
            this.bshgClear});
            this.khgGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.khgGoods.Panel.Controls.Add(this.dgvGoods);
            this.khgGoods.Location = new System.Drawing.Point(3, 3);
            this.khgGoods.Name = "khgGoods";
            this.khgGoods.Size = new System.Drawing.Size(244, 369);
            this.khgGoods.StateCommon.Border.Rounding = 4F;
            this.khgGoods.StateCommon.HeaderSecondary.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.khgGoods.StateCommon.OverlayHeaders = Krypton.Toolkit.InheritBool.False;
            this.khgGoods.TabIndex = 5;
            this.khgGoods.ValuesPrimary.Heading = "";
            this.khgGoods.ValuesPrimary.Image = null;
            this.khgGoods.ValuesSecondary.Heading = "Итого: 0.00";
            // 
            // bshgDiscountDoc
            // 
            this.bshgDiscountDoc.Image = ((System.Drawing.Image)(resources.GetObject("bshgDiscountDoc.Image")));
            this.bshgDiscountDoc.Text = "Скидка на документ";
            this.bshgDiscountDoc.UniqueName = "514916c2a6a743c2b7b609f2286b24d4";
            this.bshgDiscountDoc.Click += new System.EventHandler(this.bshgDiscountDoc_Click);
            // 
            // bshgClear
            // 
            this.bshgClear.Image = ((System.Drawing.Image)(resources.GetObject("bshgClear.Image")));
            this.bshgClear.ToolTipTitle = "Очистить";
            this.bshgClear.UniqueName = "fdb01a7a65744454a9ee06fdd7566ade";
            this.bshgClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // dgvGoods
            // 
            this.dgvGoods.AllowUserToAddRows = false;
            this.dgvGoods.AllowUserToDeleteRows = false;
            this.dgvGoods.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvGoods.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNameWithNote,
            this.colTotalSpecial});
            this.dgvGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGoods.Location = new System.Drawing.Point(0, 0);
            this.dgvGoods.Margin = new System.Windows.Forms.Padding(2);
            this.dgvGoods.Name = "dgvGoods";
            this.dgvGoods.ReadOnly = true;
            this.dgvGoods.RowHeadersVisible = false;
            this.dgvGoods.RowHeadersWidth = 51;
            this.dgvGoods.RowTemplate.Height = 24;
            this.dgvGoods.Size = new System.Drawing.Size(242, 315);
            this.dgvGoods.TabIndex = 3;
            // 
            // colNameWithNote
            // 
            this.colNameWithNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNameWithNote.DataPropertyName = "NameWithNote";
            this.colNameWithNote.HeaderText = "Наименование с примечанием";
            this.colNameWithNote.MinimumWidth = 6;
            this.colNameWithNote.Name = "colNameWithNote";
            this.colNameWithNote.ReadOnly = true;
            // 
            // colTotalSpecial
            // 
            this.colTotalSpecial.DataPropertyName = "TotalSpecial";
            this.colTotalSpecial.HeaderText = "Итого";
            this.colTotalSpecial.MinimumWidth = 6;
            this.colTotalSpecial.Name = "colTotalSpecial";
            this.colTotalSpecial.ReadOnly = true;
            this.colTotalSpecial.Width = 125;
            // 
            // kgButtons
            // 
            this.kgButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgButtons.Location = new System.Drawing.Point(253, 3);
            // 
            // 
            // 
            this.kgButtons.Panel.Controls.Add(this.flpButtons);
            this.kgButtons.Size = new System.Drawing.Size(100, 369);
            this.kgButtons.StateCommon.Border.Rounding = 4F;
            this.kgButtons.TabIndex = 6;
            // 
            // flpButtons
            // 
            this.flpButtons.Controls.Add(this.btnQuantity);
            this.flpButtons.Controls.Add(this.btnPrice);
            this.flpButtons.Controls.Add(this.btnDiscount);
            this.flpButtons.Controls.Add(this.btnDelete);
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpButtons.Location = new System.Drawing.Point(0, 0);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new System.Drawing.Size(96, 365);
            this.flpButtons.TabIndex = 0;
            // 
            // btnQuantity
            // 
            this.btnQuantity.BackColor = System.Drawing.Color.OliveDrab;
            this.btnQuantity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuantity.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnQuantity.ForeColor = System.Drawing.Color.White;
            this.btnQuantity.Location = new System.Drawing.Point(2, 2);
            this.btnQuantity.Margin = new System.Windows.Forms.Padding(2);
            this.btnQuantity.Name = "btnQuantity";
            this.btnQuantity.Size = new System.Drawing.Size(92, 36);
            this.btnQuantity.TabIndex = 0;
            this.btnQuantity.Text = "Кол-во";
            this.btnQuantity.UseVisualStyleBackColor = false;
            this.btnQuantity.Click += new System.EventHandler(this.btnQuantity_Click);
            // 
            // btnPrice
            // 
            this.btnPrice.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btnPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrice.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPrice.ForeColor = System.Drawing.Color.White;
            this.btnPrice.Location = new System.Drawing.Point(2, 42);
            this.btnPrice.Margin = new System.Windows.Forms.Padding(2);
            this.btnPrice.Name = "btnPrice";
            this.btnPrice.Size = new System.Drawing.Size(92, 36);
            this.btnPrice.TabIndex = 1;
            this.btnPrice.Text = "Цена";
            this.btnPrice.UseVisualStyleBackColor = false;
            this.btnPrice.Click += new System.EventHandler(this.btnPrice_Click);
            // 
            // btnDiscount
            // 
            this.btnDiscount.BackColor = System.Drawing.Color.DarkOrange;
            this.btnDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiscount.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDiscount.ForeColor = System.Drawing.Color.White;
            this.btnDiscount.Image = ((System.Drawing.Image)(resources.GetObject("btnDiscount.Image")));
            this.btnDiscount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDiscount.Location = new System.Drawing.Point(2, 82);
            this.btnDiscount.Margin = new System.Windows.Forms.Padding(2);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.Size = new System.Drawing.Size(92, 36);
            this.btnDiscount.TabIndex = 2;
            this.btnDiscount.Text = "Скидка";
            this.btnDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDiscount.UseVisualStyleBackColor = false;
            this.btnDiscount.Click += new System.EventHandler(this.btnDiscount_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Firebrick;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(3, 123);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(91, 36);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Удалить";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tpPrint
            // 
            this.tpPrint.Controls.Add(this.pnlPrint);
            this.tpPrint.Location = new System.Drawing.Point(4, 24);
            this.tpPrint.Margin = new System.Windows.Forms.Padding(2);
            this.tpPrint.Name = "tpPrint";
            this.tpPrint.Padding = new System.Windows.Forms.Padding(2);
            this.tpPrint.Size = new System.Drawing.Size(356, 375);
            this.tpPrint.TabIndex = 1;
            this.tpPrint.Text = "Просмотр и печать";
            this.tpPrint.UseVisualStyleBackColor = true;
            // 
            // pnlPrint
            // 
            this.pnlPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPrint.Location = new System.Drawing.Point(2, 2);
            this.pnlPrint.Margin = new System.Windows.Forms.Padding(2);
            this.pnlPrint.Name = "pnlPrint";
            this.pnlPrint.Size = new System.Drawing.Size(352, 371);
            this.pnlPrint.TabIndex = 18;
            // 
            // kgCreateDoc
            // 
            this.kgCreateDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgCreateDoc.Location = new System.Drawing.Point(3, 56);
            // 
            // 
            // 
            this.kgCreateDoc.Panel.Controls.Add(this.tlpCreatedDoc);
            this.kgCreateDoc.Size = new System.Drawing.Size(358, 107);
            this.kgCreateDoc.StateCommon.Border.Rounding = 4F;
            this.kgCreateDoc.TabIndex = 20;
            // 
            // tlpCreatedDoc
            // 
            this.tlpCreatedDoc.BackColor = System.Drawing.Color.Transparent;
            this.tlpCreatedDoc.ColumnCount = 2;
            this.tlpCreatedDoc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 241F));
            this.tlpCreatedDoc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCreatedDoc.Controls.Add(this.kgbDocNumber, 1, 1);
            this.tlpCreatedDoc.Controls.Add(this.kgbPeriod, 0, 0);
            this.tlpCreatedDoc.Controls.Add(this.kgbOrganization, 1, 0);
            this.tlpCreatedDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCreatedDoc.Location = new System.Drawing.Point(0, 0);
            this.tlpCreatedDoc.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCreatedDoc.Name = "tlpCreatedDoc";
            this.tlpCreatedDoc.RowCount = 2;
            this.tlpCreatedDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpCreatedDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCreatedDoc.Size = new System.Drawing.Size(354, 103);
            this.tlpCreatedDoc.TabIndex = 16;
            this.tlpCreatedDoc.Visible = false;
            // 
            // kgbDocNumber
            // 
            this.kgbDocNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbDocNumber.Location = new System.Drawing.Point(244, 56);
            // 
            // 
            // 
            this.kgbDocNumber.Panel.Controls.Add(this.ktbDocNumber);
            this.kgbDocNumber.Size = new System.Drawing.Size(107, 44);
            this.kgbDocNumber.TabIndex = 4;
            this.kgbDocNumber.Values.Heading = "Номер документа";
            // 
            // ktbDocNumber
            // 
            this.ktbDocNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbDocNumber.Location = new System.Drawing.Point(0, 0);
            this.ktbDocNumber.Name = "ktbDocNumber";
            this.ktbDocNumber.Size = new System.Drawing.Size(103, 21);
            this.ktbDocNumber.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbDocNumber.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbDocNumber.StateCommon.Content.Padding = new System.Windows.Forms.Padding(3);
            this.ktbDocNumber.TabIndex = 10;
            this.ktbDocNumber.WordWrap = false;
            this.ktbDocNumber.TextChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // kgbPeriod
            // 
            this.kgbPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPeriod.Location = new System.Drawing.Point(3, 3);
            // 
            // 
            // 
            this.kgbPeriod.Panel.Controls.Add(this.tlpPeriod);
            this.tlpCreatedDoc.SetRowSpan(this.kgbPeriod, 2);
            this.kgbPeriod.Size = new System.Drawing.Size(235, 97);
            this.kgbPeriod.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbPeriod.TabIndex = 26;
            this.kgbPeriod.Values.Heading = "Период";
            // 
            // tlpPeriod
            // 
            this.tlpPeriod.BackColor = System.Drawing.Color.Transparent;
            this.tlpPeriod.ColumnCount = 2;
            this.tlpPeriod.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPeriod.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPeriod.Controls.Add(this.tlpRangeTop, 0, 0);
            this.tlpPeriod.Controls.Add(this.dtpEnd, 1, 2);
            this.tlpPeriod.Controls.Add(this.lblRangeMax, 0, 2);
            this.tlpPeriod.Controls.Add(this.dtpStart, 1, 1);
            this.tlpPeriod.Controls.Add(this.lblRangeMin, 0, 1);
            this.tlpPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPeriod.Location = new System.Drawing.Point(0, 0);
            this.tlpPeriod.Name = "tlpPeriod";
            this.tlpPeriod.RowCount = 4;
            this.tlpPeriod.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpPeriod.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPeriod.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPeriod.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPeriod.Size = new System.Drawing.Size(231, 73);
            this.tlpPeriod.TabIndex = 0;
            // 
            // tlpRangeTop
            // 
            this.tlpRangeTop.ColumnCount = 4;
            this.tlpPeriod.SetColumnSpan(this.tlpRangeTop, 2);
            this.tlpRangeTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpRangeTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpRangeTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpRangeTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpRangeTop.Controls.Add(this.llOthers, 3, 0);
            this.tlpRangeTop.Controls.Add(this.llYesterday, 1, 0);
            this.tlpRangeTop.Controls.Add(this.llWeek, 2, 0);
            this.tlpRangeTop.Controls.Add(this.llToday, 0, 0);
            this.tlpRangeTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRangeTop.Location = new System.Drawing.Point(0, 0);
            this.tlpRangeTop.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRangeTop.Name = "tlpRangeTop";
            this.tlpRangeTop.RowCount = 1;
            this.tlpRangeTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRangeTop.Size = new System.Drawing.Size(231, 16);
            this.tlpRangeTop.TabIndex = 17;
            // 
            // llOthers
            // 
            this.llOthers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llOthers.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.llOthers.LinkColor = System.Drawing.Color.DarkOrange;
            this.llOthers.Location = new System.Drawing.Point(174, 0);
            this.llOthers.Name = "llOthers";
            this.llOthers.Size = new System.Drawing.Size(54, 16);
            this.llOthers.TabIndex = 6;
            this.llOthers.TabStop = true;
            this.llOthers.Tag = "12";
            this.llOthers.Text = "Другой";
            this.llOthers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llOthers.Click += new System.EventHandler(this.llOthers_Click);
            // 
            // llYesterday
            // 
            this.llYesterday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llYesterday.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.llYesterday.LinkColor = System.Drawing.Color.DarkOrange;
            this.llYesterday.Location = new System.Drawing.Point(60, 0);
            this.llYesterday.Name = "llYesterday";
            this.llYesterday.Size = new System.Drawing.Size(51, 16);
            this.llYesterday.TabIndex = 5;
            this.llYesterday.TabStop = true;
            this.llYesterday.Tag = "11";
            this.llYesterday.Text = "Вчера";
            this.llYesterday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llYesterday.Click += new System.EventHandler(this.btnkv_Click);
            // 
            // llWeek
            // 
            this.llWeek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llWeek.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.llWeek.LinkColor = System.Drawing.Color.DarkOrange;
            this.llWeek.Location = new System.Drawing.Point(117, 0);
            this.llWeek.Name = "llWeek";
            this.llWeek.Size = new System.Drawing.Size(51, 16);
            this.llWeek.TabIndex = 1;
            this.llWeek.TabStop = true;
            this.llWeek.Tag = "12";
            this.llWeek.Text = "Неделя";
            this.llWeek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llWeek.Click += new System.EventHandler(this.btnkv_Click);
            // 
            // llToday
            // 
            this.llToday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llToday.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.llToday.LinkColor = System.Drawing.Color.DarkOrange;
            this.llToday.Location = new System.Drawing.Point(3, 0);
            this.llToday.Name = "llToday";
            this.llToday.Size = new System.Drawing.Size(51, 16);
            this.llToday.TabIndex = 4;
            this.llToday.TabStop = true;
            this.llToday.Tag = "10";
            this.llToday.Text = "Сегодня";
            this.llToday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llToday.Click += new System.EventHandler(this.btnkv_Click);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpEnd.Location = new System.Drawing.Point(31, 48);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.dtpEnd.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(197, 23);
            this.dtpEnd.TabIndex = 3;
            this.dtpEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
            // 
            // lblRangeMax
            // 
            this.lblRangeMax.BackColor = System.Drawing.Color.DimGray;
            this.lblRangeMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRangeMax.ForeColor = System.Drawing.Color.White;
            this.lblRangeMax.Location = new System.Drawing.Point(3, 48);
            this.lblRangeMax.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.lblRangeMax.Name = "lblRangeMax";
            this.lblRangeMax.Size = new System.Drawing.Size(28, 22);
            this.lblRangeMax.TabIndex = 4;
            this.lblRangeMax.Text = "До";
            this.lblRangeMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpStart
            // 
            this.dtpStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpStart.Location = new System.Drawing.Point(31, 19);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.dtpStart.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(197, 23);
            this.dtpStart.TabIndex = 3;
            this.dtpStart.Value = new System.DateTime(2026, 1, 1, 0, 0, 0, 0);
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            // 
            // lblRangeMin
            // 
            this.lblRangeMin.BackColor = System.Drawing.Color.DimGray;
            this.lblRangeMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRangeMin.ForeColor = System.Drawing.Color.White;
            this.lblRangeMin.Location = new System.Drawing.Point(3, 19);
            this.lblRangeMin.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.lblRangeMin.Name = "lblRangeMin";
            this.lblRangeMin.Size = new System.Drawing.Size(28, 22);
            this.lblRangeMin.TabIndex = 4;
            this.lblRangeMin.Text = "С";
            this.lblRangeMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // kgbOrganization
            // 
            this.kgbOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbOrganization.Location = new System.Drawing.Point(244, 3);
            // 
            // 
            // 
            this.kgbOrganization.Panel.Controls.Add(this.ktbOrganization);
            this.kgbOrganization.Size = new System.Drawing.Size(107, 47);
            this.kgbOrganization.TabIndex = 4;
            this.kgbOrganization.Values.Heading = "Организация";
            // 
            // ktbOrganization
            // 
            this.ktbOrganization.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.btnSelectOrganization,
            this.btnClearOrganization});
            this.ktbOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbOrganization.Location = new System.Drawing.Point(0, 0);
            this.ktbOrganization.Name = "ktbOrganization";
            this.ktbOrganization.Size = new System.Drawing.Size(103, 22);
            this.ktbOrganization.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbOrganization.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbOrganization.TabIndex = 11;
            this.ktbOrganization.TextChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // btnSelectOrganization
            // 
            this.btnSelectOrganization.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnSelectOrganization.Style = Krypton.Toolkit.PaletteButtonStyle.Custom1;
            this.btnSelectOrganization.Text = "...";
            this.btnSelectOrganization.UniqueName = "3b9b9eee836c47988487105bed0c1022";
            this.btnSelectOrganization.Click += new System.EventHandler(this.btnSelectOrganization_Click);
            // 
            // btnClearOrganization
            // 
            this.btnClearOrganization.Image = ((System.Drawing.Image)(resources.GetObject("btnClearOrganization.Image")));
            this.btnClearOrganization.Style = Krypton.Toolkit.PaletteButtonStyle.Custom1;
            this.btnClearOrganization.UniqueName = "3b9fc24835644240b7ace573973997e6";
            this.btnClearOrganization.Click += new System.EventHandler(this.btnClearOrganization_Click);
            // 
            // tlpForm
            // 
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.tlpTop, 0, 0);
            this.tlpForm.Controls.Add(this.tlpMain, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 2;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Size = new System.Drawing.Size(732, 457);
            this.tlpForm.TabIndex = 10;
            // 
            // tlpTop
            // 
            this.tlpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpTop.ColumnCount = 3;
            this.tlpForm.SetColumnSpan(this.tlpTop, 2);
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tlpTop.Controls.Add(this.pSearch, 2, 0);
            this.tlpTop.Controls.Add(this.flpTop, 0, 0);
            this.tlpTop.Controls.Add(this.flpSpecial, 1, 0);
            this.tlpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTop.Location = new System.Drawing.Point(0, 0);
            this.tlpTop.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 1;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.Size = new System.Drawing.Size(732, 50);
            this.tlpTop.TabIndex = 105;
            // 
            // pSearch
            // 
            this.pSearch.BackColor = System.Drawing.Color.Transparent;
            this.pSearch.Controls.Add(this.ktbSearch);
            this.pSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSearch.Location = new System.Drawing.Point(492, 0);
            this.pSearch.Margin = new System.Windows.Forms.Padding(0);
            this.pSearch.Name = "pSearch";
            this.pSearch.Size = new System.Drawing.Size(240, 50);
            this.pSearch.TabIndex = 105;
            // 
            // ktbSearch
            // 
            this.ktbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ktbSearch.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaSearch});
            this.ktbSearch.CueHint.Color1 = System.Drawing.Color.DimGray;
            this.ktbSearch.CueHint.CueHintText = "Поиск товара";
            this.ktbSearch.CueHint.Font = new System.Drawing.Font("Segoe UI Variable Display", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSearch.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbSearch.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbSearch.Location = new System.Drawing.Point(5, 10);
            this.ktbSearch.Name = "ktbSearch";
            this.ktbSearch.Size = new System.Drawing.Size(228, 31);
            this.ktbSearch.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbSearch.StateCommon.Border.Rounding = 4F;
            this.ktbSearch.StateCommon.Content.Font = new System.Drawing.Font("Segoe UI Variable Display", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSearch.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ktbSearch.TabIndex = 0;
            this.ktbSearch.WordWrap = false;
            this.ktbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ktbSearch_KeyDown);
            // 
            // bsaSearch
            // 
            this.bsaSearch.Image = ((System.Drawing.Image)(resources.GetObject("bsaSearch.Image")));
            this.bsaSearch.UniqueName = "3d5900441b10422fa318c89825575cfb";
            this.bsaSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.flpTop.Controls.Add(this.kdbAdd);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(329, 50);
            this.flpTop.TabIndex = 104;
            // 
            // kdbAdd
            // 
            this.kdbAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.kdbAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kdbAdd.KryptonContextMenu = this.kcmCreate;
            this.kdbAdd.Location = new System.Drawing.Point(3, 3);
            this.kdbAdd.Name = "kdbAdd";
            this.kdbAdd.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kdbAdd.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kdbAdd.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbAdd.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbAdd.Size = new System.Drawing.Size(200, 44);
            this.kdbAdd.Splitter = false;
            this.kdbAdd.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kdbAdd.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kdbAdd.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbAdd.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbAdd.StateCommon.Border.Rounding = 20F;
            this.kdbAdd.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kdbAdd.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kdbAdd.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kdbAdd.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbAdd.TabIndex = 25;
            this.kdbAdd.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kdbAdd.Values.Image = ((System.Drawing.Image)(resources.GetObject("kdbAdd.Values.Image")));
            this.kdbAdd.Values.Text = "Выдать документ";
            // 
            // kcmCreate
            // 
            this.kcmCreate.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmiCreateOptions});
            this.kcmCreate.StateCommon.ControlOuter.Border.Rounding = 4F;
            // 
            // flpSpecial
            // 
            this.flpSpecial.Controls.Add(this.kdbOptions);
            this.flpSpecial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSpecial.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpSpecial.Location = new System.Drawing.Point(329, 0);
            this.flpSpecial.Margin = new System.Windows.Forms.Padding(0);
            this.flpSpecial.Name = "flpSpecial";
            this.flpSpecial.Size = new System.Drawing.Size(163, 50);
            this.flpSpecial.TabIndex = 106;
            // 
            // kdbOptions
            // 
            this.kdbOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kdbOptions.KryptonContextMenu = this.ksmSettings;
            this.kdbOptions.Location = new System.Drawing.Point(94, 3);
            this.kdbOptions.Name = "kdbOptions";
            this.kdbOptions.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kdbOptions.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kdbOptions.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbOptions.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbOptions.Size = new System.Drawing.Size(66, 44);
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
            this.kdbOptions.TabIndex = 108;
            this.kdbOptions.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kdbOptions.Values.Image = ((System.Drawing.Image)(resources.GetObject("kdbOptions.Values.Image")));
            this.kdbOptions.Values.Text = "";
            // 
            // ksmSettings
            // 
            this.ksmSettings.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.ksmiSettingItems});
            this.ksmSettings.StateCommon.ControlOuter.Border.Rounding = 4F;
            // 
            // ksmiSettingItems
            // 
            this.ksmiSettingItems.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kcmiTypes});
            // 
            // kcmiTypes
            // 
            this.kcmiTypes.Image = global::LormeVan.Modules.ObleVia.Properties.Resources.Editing;
            this.kcmiTypes.Text = "Типы документов";
            // 
            // cmsRange
            // 
            this.cmsRange.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsRange.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi1Range,
            this.tsmi2Range,
            this.tsmi3Range,
            this.tsmi4Range});
            this.cmsRange.Name = "cmsRange";
            this.cmsRange.Size = new System.Drawing.Size(127, 92);
            // 
            // tsmi1Range
            // 
            this.tsmi1Range.Name = "tsmi1Range";
            this.tsmi1Range.Size = new System.Drawing.Size(126, 22);
            this.tsmi1Range.Tag = "1";
            this.tsmi1Range.Text = "1 квартал";
            this.tsmi1Range.Click += new System.EventHandler(this.btnkv_Click);
            // 
            // tsmi2Range
            // 
            this.tsmi2Range.Name = "tsmi2Range";
            this.tsmi2Range.Size = new System.Drawing.Size(126, 22);
            this.tsmi2Range.Tag = "2";
            this.tsmi2Range.Text = "2 квартал";
            this.tsmi2Range.Click += new System.EventHandler(this.btnkv_Click);
            // 
            // tsmi3Range
            // 
            this.tsmi3Range.Name = "tsmi3Range";
            this.tsmi3Range.Size = new System.Drawing.Size(126, 22);
            this.tsmi3Range.Tag = "3";
            this.tsmi3Range.Text = "3 квартал";
            this.tsmi3Range.Click += new System.EventHandler(this.btnkv_Click);
            // 
            // tsmi4Range
            // 
            this.tsmi4Range.Name = "tsmi4Range";
            this.tsmi4Range.Size = new System.Drawing.Size(126, 22);
            this.tsmi4Range.Tag = "4";
            this.tsmi4Range.Text = "4 квартал";
            this.tsmi4Range.Click += new System.EventHandler(this.btnkv_Click);
            // 
            // FContracts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 460);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FContracts";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Text = "Договора";
            this.Load += new System.EventHandler(this.fContracts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage7)).EndInit();
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner.Panel)).EndInit();
            this.kgbPartner.Panel.ResumeLayout(false);
            this.kgbPartner.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner)).EndInit();
            this.kgbPartner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgDocs.Panel)).EndInit();
            this.khgDocs.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgDocs)).EndInit();
            this.khgDocs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocs)).EndInit();
            this.cmsOptDoc.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tpGoods.ResumeLayout(false);
            this.tlpGoods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgGoods.Panel)).EndInit();
            this.khgGoods.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgGoods)).EndInit();
            this.khgGoods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgButtons.Panel)).EndInit();
            this.kgButtons.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgButtons)).EndInit();
            this.kgButtons.ResumeLayout(false);
            this.flpButtons.ResumeLayout(false);
            this.tpPrint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgCreateDoc.Panel)).EndInit();
            this.kgCreateDoc.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgCreateDoc)).EndInit();
            this.kgCreateDoc.ResumeLayout(false);
            this.tlpCreatedDoc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocNumber.Panel)).EndInit();
            this.kgbDocNumber.Panel.ResumeLayout(false);
            this.kgbDocNumber.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDocNumber)).EndInit();
            this.kgbDocNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPeriod.Panel)).EndInit();
            this.kgbPeriod.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPeriod)).EndInit();
            this.kgbPeriod.ResumeLayout(false);
            this.tlpPeriod.ResumeLayout(false);
            this.tlpRangeTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization.Panel)).EndInit();
            this.kgbOrganization.Panel.ResumeLayout(false);
            this.kgbOrganization.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization)).EndInit();
            this.kgbOrganization.ResumeLayout(false);
            this.tlpForm.ResumeLayout(false);
            this.tlpTop.ResumeLayout(false);
            this.pSearch.ResumeLayout(false);
            this.pSearch.PerformLayout();
            this.flpTop.ResumeLayout(false);
            this.flpSpecial.ResumeLayout(false);
            this.cmsRange.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Krypton.Toolkit.KryptonGroupBox kgbPartner;
        private Krypton.Toolkit.KryptonGroupBox kgbOrganization;
        private Krypton.Toolkit.KryptonGroupBox kgbDocNumber;
        private Krypton.Toolkit.KryptonGroup kgButtons;
        private Krypton.Toolkit.KryptonGroup kgCreateDoc;
        private Krypton.Toolkit.KryptonContextMenu ksmSettings;
        private Krypton.Toolkit.KryptonContextMenuItems ksmiSettingItems;
        private Krypton.Toolkit.KryptonContextMenuItem kcmiTypes;
        private Krypton.Toolkit.KryptonGroupBox kgbPeriod;
        private System.Windows.Forms.TableLayoutPanel tlpPeriod;
        private System.Windows.Forms.TableLayoutPanel tlpRangeTop;
        private System.Windows.Forms.LinkLabel llOthers;
        private System.Windows.Forms.LinkLabel llYesterday;
        private System.Windows.Forms.LinkLabel llWeek;
        private System.Windows.Forms.LinkLabel llToday;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label lblRangeMax;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblRangeMin;
        private System.Windows.Forms.ContextMenuStrip cmsRange;
        private System.Windows.Forms.ToolStripMenuItem tsmi1Range;
        private System.Windows.Forms.ToolStripMenuItem tsmi2Range;
        private System.Windows.Forms.ToolStripMenuItem tsmi3Range;
        private System.Windows.Forms.ToolStripMenuItem tsmi4Range;
        private Krypton.Toolkit.KryptonContextMenu kcmCreate;
        private Krypton.Toolkit.KryptonContextMenuItems kcmiCreateOptions;
        private Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem1;
        private Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem2;
        private Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem3;
        private Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem4;
        private Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem5;
        private Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem6;
        private Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem7;
        private System.Windows.Forms.TableLayoutPanel tlpTop;
        private System.Windows.Forms.Panel pSearch;
        private Krypton.Toolkit.KryptonTextBox ktbSearch;
        private Krypton.Toolkit.ButtonSpecAny bsaSearch;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonDropButton kdbAdd;
        private System.Windows.Forms.FlowLayoutPanel flpSpecial;
        private Krypton.Toolkit.KryptonDropButton kdbOptions;
    }
}
