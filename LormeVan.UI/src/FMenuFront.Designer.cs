namespace LormeVan.UI
{
    partial class FMenuFront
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMenuFront));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.kgbLeft = new Krypton.Toolkit.KryptonGroupBox();
            this.khgGroups = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgCreateGroup = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tvDictionary = new LormeVan.UI.Components.TreeViewDrawMode();
            this.cmsGroups = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCreateGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateSubGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRenameGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiProperiesGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPreviewOptionsGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveAllGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGroupLine2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRemoveGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.kgbRight = new Krypton.Toolkit.KryptonGroupBox();
            this.khgPositions = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgGoods = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dgvDictionary = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.colDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMeasure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPriceOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kgbTop = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.kgbTemplate = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbTemplate = new Krypton.Toolkit.KryptonComboBox();
            this.flpTemplate = new System.Windows.Forms.FlowLayoutPanel();
            this.kbNewTempalte = new Krypton.Toolkit.KryptonButton();
            this.kbEditTemplate = new Krypton.Toolkit.KryptonButton();
            this.kbRemoveTemplate = new Krypton.Toolkit.KryptonButton();
            this.kbPrintMenu = new Krypton.Toolkit.KryptonButton();
            this.chbStatus = new System.Windows.Forms.CheckBox();
            this.lblValidityDate = new System.Windows.Forms.Label();
            this.dtpValidityDate = new System.Windows.Forms.DateTimePicker();
            this.kgbNote = new Krypton.Toolkit.KryptonGroupBox();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.tlpForm.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbLeft.Panel)).BeginInit();
            this.kgbLeft.Panel.SuspendLayout();
            this.kgbLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgGroups.Panel)).BeginInit();
            this.khgGroups.Panel.SuspendLayout();
            this.khgGroups.SuspendLayout();
            this.cmsGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbRight.Panel)).BeginInit();
            this.kgbRight.Panel.SuspendLayout();
            this.kgbRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgPositions.Panel)).BeginInit();
            this.khgPositions.Panel.SuspendLayout();
            this.khgPositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDictionary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTop.Panel)).BeginInit();
            this.kgbTop.Panel.SuspendLayout();
            this.kgbTop.SuspendLayout();
            this.tlpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTemplate.Panel)).BeginInit();
            this.kgbTemplate.Panel.SuspendLayout();
            this.kgbTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbTemplate)).BeginInit();
            this.flpTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbNote.Panel)).BeginInit();
            this.kgbNote.Panel.SuspendLayout();
            this.kgbNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpForm
            // 
            this.tlpForm.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.flpTop, 0, 0);
            this.tlpForm.Controls.Add(this.scMain, 0, 2);
            this.tlpForm.Controls.Add(this.kgbTop, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 3;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpForm.Size = new System.Drawing.Size(624, 505);
            this.tlpForm.TabIndex = 14;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(624, 50);
            this.flpTop.TabIndex = 22;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new System.Drawing.Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.Size = new System.Drawing.Size(200, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            this.kbSave.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbSave.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbSave.Values.Image")));
            this.kbSave.Values.Text = "Закрыть";
            this.kbSave.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.Location = new System.Drawing.Point(3, 176);
            this.scMain.Name = "scMain";
            this.scMain.Panel1.Controls.Add(this.kgbLeft);
            this.scMain.Panel2.Controls.Add(this.kgbRight);
            this.scMain.Size = new System.Drawing.Size(618, 326);
            this.scMain.SplitterDistance = 225;
            this.scMain.TabIndex = 13;
            // 
            // kgbLeft
            // 
            this.kgbLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbLeft.Location = new System.Drawing.Point(0, 0);
            this.kgbLeft.Panel.Controls.Add(this.khgGroups);
            this.kgbLeft.Size = new System.Drawing.Size(225, 326);
            this.kgbLeft.TabIndex = 3;
            this.kgbLeft.Values.Heading = "";
            // 
            // khgGroups
            // 
            this.khgGroups.ButtonSpecs.Add(this.bshgCreateGroup);
            this.khgGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgGroups.HeaderVisibleSecondary = false;
            this.khgGroups.Location = new System.Drawing.Point(0, 0);
            this.khgGroups.Panel.Controls.Add(this.tvDictionary);
            this.khgGroups.Size = new System.Drawing.Size(221, 320);
            this.khgGroups.StateCommon.HeaderPrimary.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.Bottom;
            this.khgGroups.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgGroups.TabIndex = 3;
            this.khgGroups.ValuesPrimary.Heading = "Группы";
            this.khgGroups.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("khgGroups.ValuesPrimary.Image")));
            // 
            // bshgCreateGroup
            // 
            this.bshgCreateGroup.Image = ((System.Drawing.Image)(resources.GetObject("bshgCreateGroup.Image")));
            this.bshgCreateGroup.Text = "Добавить";
            this.bshgCreateGroup.UniqueName = "c99ebc0fe0b343a482db95399a3be99f";
            this.bshgCreateGroup.Click += new System.EventHandler(this.tsmiCreateGroup_Click);
            // 
            // tvDictionary
            // 
            this.tvDictionary.AllowDrop = true;
            this.tvDictionary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvDictionary.ContextMenuStrip = this.cmsGroups;
            this.tvDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDictionary.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvDictionary.FullRowSelect = true;
            this.tvDictionary.HideSelection = false;
            this.tvDictionary.HotTracking = true;
            this.tvDictionary.LabelEdit = true;
            this.tvDictionary.Location = new System.Drawing.Point(0, 0);
            this.tvDictionary.Name = "tvDictionary";
            this.tvDictionary.ShowNodeToolTips = true;
            this.tvDictionary.Size = new System.Drawing.Size(219, 284);
            this.tvDictionary.TabIndex = 1;
            this.tvDictionary.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvDictionary_AfterLabelEdit);
            this.tvDictionary.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDictionary_AfterSelect);
            this.tvDictionary.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvDictionary_NodeMouseClick);
            this.tvDictionary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvDictionary_KeyDown);
            // 
            // cmsGroups
            // 
            this.cmsGroups.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsGroups.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsGroups.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCreateGroup,
            this.tsmiCreateSubGroup,
            this.tsmiRenameGroup,
            this.toolStripMenuItem1,
            this.tsmiProperiesGroup,
            this.tsmiPreviewOptionsGroups,
            this.tsmiRemoveAllGoods,
            this.tsmiGroupLine2,
            this.tsmiRemoveGroup});
            this.cmsGroups.Name = "cmsGroups";
            this.cmsGroups.Size = new System.Drawing.Size(246, 198);
            // 
            // tsmiCreateGroup
            // 
            this.tsmiCreateGroup.Image = global::LormeVan.UI.Properties.Resources.Add24;
            this.tsmiCreateGroup.Name = "tsmiCreateGroup";
            this.tsmiCreateGroup.Size = new System.Drawing.Size(245, 26);
            this.tsmiCreateGroup.Text = "Создать группу";
            this.tsmiCreateGroup.Click += new System.EventHandler(this.tsmiCreateGroup_Click);
            // 
            // tsmiCreateSubGroup
            // 
            this.tsmiCreateSubGroup.Name = "tsmiCreateSubGroup";
            this.tsmiCreateSubGroup.Size = new System.Drawing.Size(245, 26);
            this.tsmiCreateSubGroup.Text = "Создать подгруппу";
            this.tsmiCreateSubGroup.Click += new System.EventHandler(this.tsmiCreateSubGroup_Click);
            // 
            // tsmiRenameGroup
            // 
            this.tsmiRenameGroup.Name = "tsmiRenameGroup";
            this.tsmiRenameGroup.Size = new System.Drawing.Size(245, 26);
            this.tsmiRenameGroup.Text = "Переименовать";
            this.tsmiRenameGroup.Click += new System.EventHandler(this.tsmiRenameGroup_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(242, 6);
            this.toolStripMenuItem1.Visible = false;
            // 
            // tsmiProperiesGroup
            // 
            this.tsmiProperiesGroup.Name = "tsmiProperiesGroup";
            this.tsmiProperiesGroup.Size = new System.Drawing.Size(245, 26);
            this.tsmiProperiesGroup.Text = "Свойства";
            this.tsmiProperiesGroup.Click += new System.EventHandler(this.tsmiProperiesGroup_Click);
            // 
            // tsmiPreviewOptionsGroups
            // 
            this.tsmiPreviewOptionsGroups.Name = "tsmiPreviewOptionsGroups";
            this.tsmiPreviewOptionsGroups.Size = new System.Drawing.Size(245, 26);
            this.tsmiPreviewOptionsGroups.Text = "Просмотр всех";
            this.tsmiPreviewOptionsGroups.Visible = false;
            // 
            // tsmiRemoveAllGoods
            // 
            this.tsmiRemoveAllGoods.Image = ((System.Drawing.Image)(resources.GetObject("tsmiRemoveAllGoods.Image")));
            this.tsmiRemoveAllGoods.Name = "tsmiRemoveAllGoods";
            this.tsmiRemoveAllGoods.Size = new System.Drawing.Size(245, 26);
            this.tsmiRemoveAllGoods.Text = "Удалить все товары из группы";
            this.tsmiRemoveAllGoods.Click += new System.EventHandler(this.tsmiRemoveAllGoods_Click);
            // 
            // tsmiGroupLine2
            // 
            this.tsmiGroupLine2.Name = "tsmiGroupLine2";
            this.tsmiGroupLine2.Size = new System.Drawing.Size(242, 6);
            // 
            // tsmiRemoveGroup
            // 
            this.tsmiRemoveGroup.Image = global::LormeVan.UI.Properties.Resources.Remove24;
            this.tsmiRemoveGroup.Name = "tsmiRemoveGroup";
            this.tsmiRemoveGroup.Size = new System.Drawing.Size(245, 26);
            this.tsmiRemoveGroup.Text = "Удалить";
            this.tsmiRemoveGroup.Click += new System.EventHandler(this.tsmiRemoveGroup_Click);
            // 
            // kgbRight
            // 
            this.kgbRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbRight.Location = new System.Drawing.Point(0, 0);
            this.kgbRight.Panel.Controls.Add(this.khgPositions);
            this.kgbRight.Size = new System.Drawing.Size(389, 326);
            this.kgbRight.TabIndex = 0;
            this.kgbRight.Values.Heading = "";
            // 
            // khgPositions
            // 
            this.khgPositions.ButtonSpecs.Add(this.bshgGoods);
            this.khgPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgPositions.HeaderVisibleSecondary = false;
            this.khgPositions.Location = new System.Drawing.Point(0, 0);
            this.khgPositions.Panel.Controls.Add(this.dgvDictionary);
            this.khgPositions.Size = new System.Drawing.Size(385, 320);
            this.khgPositions.StateCommon.HeaderPrimary.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.Bottom;
            this.khgPositions.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgPositions.TabIndex = 3;
            this.khgPositions.ValuesPrimary.Heading = "Товары";
            this.khgPositions.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("khgPositions.ValuesPrimary.Image")));
            // 
            // bshgGoods
            // 
            this.bshgGoods.Image = ((System.Drawing.Image)(resources.GetObject("bshgGoods.Image")));
            this.bshgGoods.Text = "Добавить";
            this.bshgGoods.UniqueName = "6b39346553924408a1646fc7fed20020";
            this.bshgGoods.Click += new System.EventHandler(this.btnOpenDictionary_Click);
            // 
            // dgvDictionary
            // 
            this.dgvDictionary.AllowUserToAddRows = false;
            this.dgvDictionary.AllowUserToDeleteRows = false;
            this.dgvDictionary.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Wheat;
            this.dgvDictionary.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDictionary.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.dgvDictionary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDictionary.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvDictionary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDictionary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDisplayName,
            this.colMeasure,
            this.colPriceOut});
            this.dgvDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDictionary.Location = new System.Drawing.Point(0, 0);
            this.dgvDictionary.Name = "dgvDictionary";
            this.dgvDictionary.ReadOnly = true;
            this.dgvDictionary.RowHeadersVisible = false;
            this.dgvDictionary.RowHeadersWidth = 51;
            this.dgvDictionary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvDictionary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDictionary.Size = new System.Drawing.Size(383, 283);
            this.dgvDictionary.TabIndex = 2;
            this.dgvDictionary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDictionary_KeyDown);
            // 
            // colDisplayName
            // 
            this.colDisplayName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDisplayName.DataPropertyName = "DisplayName";
            this.colDisplayName.HeaderText = "Имя";
            this.colDisplayName.MinimumWidth = 6;
            this.colDisplayName.Name = "colDisplayName";
            this.colDisplayName.ReadOnly = true;
            // 
            // colMeasure
            // 
            this.colMeasure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colMeasure.DataPropertyName = "MeasureMain";
            this.colMeasure.HeaderText = "Ед. изм.";
            this.colMeasure.MinimumWidth = 6;
            this.colMeasure.Name = "colMeasure";
            this.colMeasure.ReadOnly = true;
            this.colMeasure.Width = 79;
            // 
            // colPriceOut
            // 
            this.colPriceOut.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colPriceOut.DataPropertyName = "PriceOut";
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.colPriceOut.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPriceOut.HeaderText = "Цена";
            this.colPriceOut.MinimumWidth = 6;
            this.colPriceOut.Name = "colPriceOut";
            this.colPriceOut.ReadOnly = true;
            this.colPriceOut.Width = 62;
            // 
            // kgbTop
            // 
            this.kgbTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbTop.Location = new System.Drawing.Point(3, 53);
            this.kgbTop.Panel.Controls.Add(this.tlpTop);
            this.kgbTop.Size = new System.Drawing.Size(618, 117);
            this.kgbTop.TabIndex = 23;
            this.kgbTop.Values.Heading = "";
            // 
            // tlpTop
            // 
            this.tlpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpTop.ColumnCount = 4;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 279F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.Controls.Add(this.kgbTemplate, 0, 0);
            this.tlpTop.Controls.Add(this.flpTemplate, 0, 2);
            this.tlpTop.Controls.Add(this.chbStatus, 2, 1);
            this.tlpTop.Controls.Add(this.lblValidityDate, 2, 2);
            this.tlpTop.Controls.Add(this.dtpValidityDate, 2, 3);
            this.tlpTop.Controls.Add(this.kgbNote, 1, 0);
            this.tlpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTop.Location = new System.Drawing.Point(0, 0);
            this.tlpTop.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 4;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.Size = new System.Drawing.Size(614, 111);
            this.tlpTop.TabIndex = 0;
            // 
            // kgbTemplate
            // 
            this.kgbTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbTemplate.Location = new System.Drawing.Point(3, 3);
            this.kgbTemplate.Panel.Controls.Add(this.kcbTemplate);
            this.tlpTop.SetRowSpan(this.kgbTemplate, 2);
            this.kgbTemplate.Size = new System.Drawing.Size(273, 50);
            this.kgbTemplate.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kgbTemplate.TabIndex = 3;
            this.kgbTemplate.Values.Heading = "Шаблон";
            // 
            // kcbTemplate
            // 
            this.kcbTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbTemplate.DropDownWidth = 269;
            this.kcbTemplate.IntegralHeight = false;
            this.kcbTemplate.Location = new System.Drawing.Point(0, 0);
            this.kcbTemplate.Name = "kcbTemplate";
            this.kcbTemplate.Size = new System.Drawing.Size(269, 26);
            this.kcbTemplate.StateCommon.ComboBox.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcbTemplate.StateCommon.ComboBox.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kcbTemplate.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbTemplate.TabIndex = 0;
            // 
            // flpTemplate
            // 
            this.flpTemplate.Controls.Add(this.kbNewTempalte);
            this.flpTemplate.Controls.Add(this.kbEditTemplate);
            this.flpTemplate.Controls.Add(this.kbRemoveTemplate);
            this.flpTemplate.Controls.Add(this.kbPrintMenu);
            this.flpTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTemplate.Location = new System.Drawing.Point(0, 59);
            this.flpTemplate.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flpTemplate.Name = "flpTemplate";
            this.tlpTop.SetRowSpan(this.flpTemplate, 2);
            this.flpTemplate.Size = new System.Drawing.Size(279, 52);
            this.flpTemplate.TabIndex = 14;
            // 
            // kbNewTempalte
            // 
            this.kbNewTempalte.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbNewTempalte.Location = new System.Drawing.Point(3, 3);
            this.kbNewTempalte.Name = "kbNewTempalte";
            this.kbNewTempalte.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbNewTempalte.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbNewTempalte.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbNewTempalte.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbNewTempalte.Size = new System.Drawing.Size(111, 44);
            this.kbNewTempalte.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.kbNewTempalte.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.kbNewTempalte.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbNewTempalte.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbNewTempalte.StateCommon.Border.Rounding = 20F;
            this.kbNewTempalte.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbNewTempalte.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbNewTempalte.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbNewTempalte.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbNewTempalte.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbNewTempalte.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbNewTempalte.StateTracking.Border.Rounding = 20F;
            this.kbNewTempalte.TabIndex = 23;
            this.kbNewTempalte.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbNewTempalte.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbNewTempalte.Values.Image")));
            this.kbNewTempalte.Values.Text = "Создать";
            this.kbNewTempalte.Click += new System.EventHandler(this.btnNewTempalte_Click);
            // 
            // kbEditTemplate
            // 
            this.kbEditTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbEditTemplate.Location = new System.Drawing.Point(120, 3);
            this.kbEditTemplate.Name = "kbEditTemplate";
            this.kbEditTemplate.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbEditTemplate.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbEditTemplate.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbEditTemplate.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbEditTemplate.Size = new System.Drawing.Size(44, 44);
            this.kbEditTemplate.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.kbEditTemplate.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.kbEditTemplate.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbEditTemplate.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbEditTemplate.StateCommon.Border.Rounding = 20F;
            this.kbEditTemplate.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbEditTemplate.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbEditTemplate.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbEditTemplate.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbEditTemplate.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbEditTemplate.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbEditTemplate.StateTracking.Border.Rounding = 20F;
            this.kbEditTemplate.TabIndex = 24;
            this.kbEditTemplate.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbEditTemplate.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbEditTemplate.Values.Image")));
            this.kbEditTemplate.Values.Text = "";
            this.kbEditTemplate.Click += new System.EventHandler(this.btnEditTemplate_Click);
            // 
            // kbRemoveTemplate
            // 
            this.kbRemoveTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbRemoveTemplate.Location = new System.Drawing.Point(170, 3);
            this.kbRemoveTemplate.Name = "kbRemoveTemplate";
            this.kbRemoveTemplate.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbRemoveTemplate.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbRemoveTemplate.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbRemoveTemplate.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRemoveTemplate.Size = new System.Drawing.Size(44, 44);
            this.kbRemoveTemplate.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbRemoveTemplate.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbRemoveTemplate.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbRemoveTemplate.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRemoveTemplate.StateCommon.Border.Rounding = 20F;
            this.kbRemoveTemplate.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbRemoveTemplate.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbRemoveTemplate.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbRemoveTemplate.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbRemoveTemplate.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbRemoveTemplate.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRemoveTemplate.StateTracking.Border.Rounding = 20F;
            this.kbRemoveTemplate.TabIndex = 25;
            this.kbRemoveTemplate.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbRemoveTemplate.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbRemoveTemplate.Values.Image")));
            this.kbRemoveTemplate.Values.Text = "";
            this.kbRemoveTemplate.Click += new System.EventHandler(this.btnRemoveTemplate_Click);
            // 
            // kbPrintMenu
            // 
            this.kbPrintMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbPrintMenu.Location = new System.Drawing.Point(220, 3);
            this.kbPrintMenu.Name = "kbPrintMenu";
            this.kbPrintMenu.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbPrintMenu.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbPrintMenu.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbPrintMenu.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbPrintMenu.Size = new System.Drawing.Size(44, 44);
            this.kbPrintMenu.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.kbPrintMenu.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.kbPrintMenu.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbPrintMenu.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbPrintMenu.StateCommon.Border.Rounding = 20F;
            this.kbPrintMenu.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbPrintMenu.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbPrintMenu.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbPrintMenu.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbPrintMenu.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbPrintMenu.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbPrintMenu.StateTracking.Border.Rounding = 20F;
            this.kbPrintMenu.TabIndex = 26;
            this.kbPrintMenu.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbPrintMenu.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbPrintMenu.Values.Image")));
            this.kbPrintMenu.Values.Text = "";
            this.kbPrintMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPrintMenu_MouseDown);
            // 
            // chbStatus
            // 
            this.chbStatus.Checked = true;
            this.chbStatus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbStatus.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbStatus.Location = new System.Drawing.Point(463, 34);
            this.chbStatus.Name = "chbStatus";
            this.chbStatus.Size = new System.Drawing.Size(146, 19);
            this.chbStatus.TabIndex = 17;
            this.chbStatus.Text = "Меню доступно";
            this.chbStatus.UseVisualStyleBackColor = true;
            // 
            // lblValidityDate
            // 
            this.lblValidityDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValidityDate.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblValidityDate.Location = new System.Drawing.Point(463, 56);
            this.lblValidityDate.Name = "lblValidityDate";
            this.lblValidityDate.Size = new System.Drawing.Size(146, 25);
            this.lblValidityDate.TabIndex = 18;
            this.lblValidityDate.Text = "Срок действия до";
            this.lblValidityDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtpValidityDate
            // 
            this.dtpValidityDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpValidityDate.Location = new System.Drawing.Point(463, 84);
            this.dtpValidityDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpValidityDate.Name = "dtpValidityDate";
            this.dtpValidityDate.Size = new System.Drawing.Size(146, 21);
            this.dtpValidityDate.TabIndex = 19;
            this.dtpValidityDate.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // kgbNote
            // 
            this.kgbNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbNote.Location = new System.Drawing.Point(282, 3);
            this.kgbNote.Panel.Controls.Add(this.tbNote);
            this.tlpTop.SetRowSpan(this.kgbNote, 4);
            this.kgbNote.Size = new System.Drawing.Size(175, 105);
            this.kgbNote.TabIndex = 20;
            this.kgbNote.Values.Heading = "Описание";
            // 
            // tbNote
            // 
            this.tbNote.BackColor = System.Drawing.Color.White;
            this.tbNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbNote.Location = new System.Drawing.Point(0, 0);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(171, 81);
            this.tbNote.TabIndex = 0;
            // 
            // FMenuFront
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(630, 508);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FMenuFront";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Своё меню";
            this.Load += new System.EventHandler(this.FMenuFront_Load);
            this.tlpForm.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbLeft.Panel)).EndInit();
            this.kgbLeft.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbLeft)).EndInit();
            this.kgbLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgGroups.Panel)).EndInit();
            this.khgGroups.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgGroups)).EndInit();
            this.khgGroups.ResumeLayout(false);
            this.cmsGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbRight.Panel)).EndInit();
            this.kgbRight.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbRight)).EndInit();
            this.kgbRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgPositions.Panel)).EndInit();
            this.khgPositions.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgPositions)).EndInit();
            this.khgPositions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDictionary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTop.Panel)).EndInit();
            this.kgbTop.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbTop)).EndInit();
            this.kgbTop.ResumeLayout(false);
            this.tlpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbTemplate.Panel)).EndInit();
            this.kgbTemplate.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbTemplate)).EndInit();
            this.kgbTemplate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbTemplate)).EndInit();
            this.flpTemplate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbNote.Panel)).EndInit();
            this.kgbNote.Panel.ResumeLayout(false);
            this.kgbNote.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbNote)).EndInit();
            this.kgbNote.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.TableLayoutPanel tlpTop;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.FlowLayoutPanel flpTemplate;
        private System.Windows.Forms.SplitContainer scMain;
        private LormeVan.UI.Components.TreeViewDrawMode tvDictionary;
        private LormeVan.UI.Components.TeltaRexDataGridView dgvDictionary;
        private System.Windows.Forms.ContextMenuStrip cmsGroups;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateSubGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmiRenameGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiProperiesGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmiPreviewOptionsGroups;
        private System.Windows.Forms.ToolStripSeparator tsmiGroupLine2;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMeasure;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPriceOut;
        private System.Windows.Forms.CheckBox chbStatus;
        private Krypton.Toolkit.KryptonHeaderGroup khgPositions;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgGoods;
        private System.Windows.Forms.Label lblValidityDate;
        private System.Windows.Forms.DateTimePicker dtpValidityDate;
        private Krypton.Toolkit.KryptonHeaderGroup khgGroups;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgCreateGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveAllGoods;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonGroupBox kgbTop;
        private Krypton.Toolkit.KryptonButton kbNewTempalte;
        private Krypton.Toolkit.KryptonButton kbEditTemplate;
        private Krypton.Toolkit.KryptonButton kbRemoveTemplate;
        private Krypton.Toolkit.KryptonButton kbPrintMenu;
        private Krypton.Toolkit.KryptonGroupBox kgbNote;
        private Krypton.Toolkit.KryptonGroupBox kgbLeft;
        private Krypton.Toolkit.KryptonGroupBox kgbRight;
        private Krypton.Toolkit.KryptonGroupBox kgbTemplate;
        private Krypton.Toolkit.KryptonComboBox kcbTemplate;
    }
}
