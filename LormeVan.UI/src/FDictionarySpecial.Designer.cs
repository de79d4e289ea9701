namespace LormeVan.UI
{
    partial class FDictionarySpecial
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDictionarySpecial));
            this.pTopInfo = new System.Windows.Forms.Panel();
            this.lblFilter = new System.Windows.Forms.Label();
            this.cbFilter = new System.Windows.Forms.ComboBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.scDictionary = new System.Windows.Forms.SplitContainer();
            this.tvDictionary = new System.Windows.Forms.TreeView();
            this.dgvDictionarySpecial = new System.Windows.Forms.DataGridView();
            this.cmsDictionarySpecial = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRemoveRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbEdit = new Krypton.Toolkit.KryptonButton();
            this.kbRemove = new Krypton.Toolkit.KryptonButton();
            this.kgbGrid = new Krypton.Toolkit.KryptonGroupBox();
            this.pTopInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scDictionary)).BeginInit();
            this.scDictionary.Panel1.SuspendLayout();
            this.scDictionary.Panel2.SuspendLayout();
            this.scDictionary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDictionarySpecial)).BeginInit();
            this.cmsDictionarySpecial.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbGrid.Panel)).BeginInit();
            this.kgbGrid.Panel.SuspendLayout();
            this.kgbGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // pTopInfo
            // 
            this.pTopInfo.Controls.Add(this.lblFilter);
            this.pTopInfo.Controls.Add(this.cbFilter);
            this.pTopInfo.Controls.Add(this.lblSearch);
            this.pTopInfo.Controls.Add(this.tbSearch);
            this.pTopInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTopInfo.Location = new System.Drawing.Point(0, 50);
            this.pTopInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pTopInfo.Name = "pTopInfo";
            this.pTopInfo.Size = new System.Drawing.Size(578, 1);
            this.pTopInfo.TabIndex = 2;
            this.pTopInfo.Visible = false;
            // 
            // lblFilter
            // 
            this.lblFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(6, 8);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(49, 13);
            this.lblFilter.TabIndex = 3;
            this.lblFilter.Text = "Фильтр";
            // 
            // cbFilter
            // 
            this.cbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilter.FormattingEnabled = true;
            this.cbFilter.Items.AddRange(new object[] {
            "Все",
            "Активные",
            "Неактивные"});
            this.cbFilter.Location = new System.Drawing.Point(79, 3);
            this.cbFilter.Name = "cbFilter";
            this.cbFilter.Size = new System.Drawing.Size(230, 21);
            this.cbFilter.TabIndex = 2;
            this.cbFilter.SelectionChangeCommitted += new System.EventHandler(this.cbFilter_SelectionChangeCommitted);
            // 
            // lblSearch
            // 
            this.lblSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(339, 8);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(42, 13);
            this.lblSearch.TabIndex = 1;
            this.lblSearch.Text = "Поиск";
            // 
            // tbSearch
            // 
            this.tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSearch.Location = new System.Drawing.Point(387, 5);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(179, 21);
            this.tbSearch.TabIndex = 0;
            this.tbSearch.TextChanged += new System.EventHandler(this.tbSearch_TextChanged);
            // 
            // scDictionary
            // 
            this.scDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scDictionary.Location = new System.Drawing.Point(3, 53);
            this.scDictionary.Name = "scDictionary";
            // 
            // scDictionary.Panel1
            // 
            this.scDictionary.Panel1.Controls.Add(this.tvDictionary);
            // 
            // scDictionary.Panel2
            // 
            this.scDictionary.Panel2.Controls.Add(this.kgbGrid);
            this.scDictionary.Size = new System.Drawing.Size(572, 302);
            this.scDictionary.SplitterDistance = 186;
            this.scDictionary.TabIndex = 99;
            this.scDictionary.TabStop = false;
            // 
            // tvDictionary
            // 
            this.tvDictionary.AllowDrop = true;
            this.tvDictionary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDictionary.FullRowSelect = true;
            this.tvDictionary.HideSelection = false;
            this.tvDictionary.HotTracking = true;
            this.tvDictionary.Location = new System.Drawing.Point(0, 0);
            this.tvDictionary.Name = "tvDictionary";
            this.tvDictionary.ShowNodeToolTips = true;
            this.tvDictionary.Size = new System.Drawing.Size(186, 302);
            this.tvDictionary.TabIndex = 0;
            this.tvDictionary.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDictionary_AfterSelect);
            // 
            // dgvDictionarySpecial
            // 
            this.dgvDictionarySpecial.AllowUserToAddRows = false;
            this.dgvDictionarySpecial.AllowUserToDeleteRows = false;
            this.dgvDictionarySpecial.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Wheat;
            this.dgvDictionarySpecial.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDictionarySpecial.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.dgvDictionarySpecial.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDictionarySpecial.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvDictionarySpecial.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDictionarySpecial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDictionarySpecial.Location = new System.Drawing.Point(0, 0);
            this.dgvDictionarySpecial.MultiSelect = false;
            this.dgvDictionarySpecial.Name = "dgvDictionarySpecial";
            this.dgvDictionarySpecial.ReadOnly = true;
            this.dgvDictionarySpecial.RowHeadersVisible = false;
            this.dgvDictionarySpecial.RowHeadersWidth = 51;
            this.dgvDictionarySpecial.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDictionarySpecial.Size = new System.Drawing.Size(378, 296);
            this.dgvDictionarySpecial.TabIndex = 1;
            this.dgvDictionarySpecial.DataSourceChanged += new System.EventHandler(this.dgvDictionarySpecial_DataSourceChanged);
            this.dgvDictionarySpecial.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDictionarySpecial_CellDoubleClick);
            this.dgvDictionarySpecial.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwDictionary_CellMouseClick);
            this.dgvDictionarySpecial.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvDictionarySpecial_RowStateChanged);
            this.dgvDictionarySpecial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDictionarySpecial_KeyDown);
            // 
            // cmsDictionarySpecial
            // 
            this.cmsDictionarySpecial.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsDictionarySpecial.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddRecord,
            this.tsmiEditRecord,
            this.toolStripMenuItem2,
            this.tsmiStatus,
            this.toolStripMenuItem1,
            this.tsmiRemoveRecord});
            this.cmsDictionarySpecial.Name = "cmsDictionary";
            this.cmsDictionarySpecial.Size = new System.Drawing.Size(178, 120);
            this.cmsDictionarySpecial.Opening += new System.ComponentModel.CancelEventHandler(this.cmsDictionarySpecial_Opening);
            // 
            // tsmiAddRecord
            // 
            this.tsmiAddRecord.Image = global::LormeVan.UI.Properties.Resources.Add24;
            this.tsmiAddRecord.Name = "tsmiAddRecord";
            this.tsmiAddRecord.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.tsmiAddRecord.Size = new System.Drawing.Size(177, 26);
            this.tsmiAddRecord.Text = "Создать";
            this.tsmiAddRecord.Click += new System.EventHandler(this.AddRecord_Click);
            // 
            // tsmiEditRecord
            // 
            this.tsmiEditRecord.Image = global::LormeVan.UI.Properties.Resources.DocumentEdit;
            this.tsmiEditRecord.Name = "tsmiEditRecord";
            this.tsmiEditRecord.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.tsmiEditRecord.Size = new System.Drawing.Size(177, 26);
            this.tsmiEditRecord.Text = "Редактировать";
            this.tsmiEditRecord.Click += new System.EventHandler(this.Edit_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(174, 6);
            // 
            // tsmiStatus
            // 
            this.tsmiStatus.Checked = true;
            this.tsmiStatus.CheckOnClick = true;
            this.tsmiStatus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiStatus.Name = "tsmiStatus";
            this.tsmiStatus.Size = new System.Drawing.Size(177, 26);
            this.tsmiStatus.Text = "Включен";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(174, 6);
            // 
            // tsmiRemoveRecord
            // 
            this.tsmiRemoveRecord.Image = global::LormeVan.UI.Properties.Resources.Remove24;
            this.tsmiRemoveRecord.Name = "tsmiRemoveRecord";
            this.tsmiRemoveRecord.ShortcutKeyDisplayString = "";
            this.tsmiRemoveRecord.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.tsmiRemoveRecord.Size = new System.Drawing.Size(177, 26);
            this.tsmiRemoveRecord.Text = "Удалить";
            this.tsmiRemoveRecord.Click += new System.EventHandler(this.Remove_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.scDictionary, 0, 2);
            this.tlpMain.Controls.Add(this.pTopInfo, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(3, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(578, 358);
            this.tlpMain.TabIndex = 100;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbEdit);
            this.flpTop.Controls.Add(this.kbRemove);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(578, 50);
            this.flpTop.TabIndex = 105;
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
            this.kbSave.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.Size = new System.Drawing.Size(128, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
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
            this.kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 25;
            this.kbSave.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbSave.Values.Image")));
            this.kbSave.Values.Text = "Создать";
            this.kbSave.Click += new System.EventHandler(this.AddRecord_Click);
            // 
            // kbEdit
            // 
            this.kbEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbEdit.Location = new System.Drawing.Point(137, 3);
            this.kbEdit.Name = "kbEdit";
            this.kbEdit.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbEdit.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbEdit.OverrideDefault.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbEdit.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbEdit.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbEdit.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbEdit.Size = new System.Drawing.Size(44, 44);
            this.kbEdit.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbEdit.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbEdit.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbEdit.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbEdit.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbEdit.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbEdit.StateCommon.Border.Rounding = 20F;
            this.kbEdit.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbEdit.StateCommon.Content.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbEdit.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbEdit.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbEdit.StateCommon.Content.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.kbEdit.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbEdit.StateTracking.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbEdit.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbEdit.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbEdit.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbEdit.StateTracking.Border.Rounding = 20F;
            this.kbEdit.TabIndex = 23;
            this.kbEdit.Tag = "Изменить";
            this.kbEdit.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbEdit.Values.Image")));
            this.kbEdit.Values.Text = "";
            this.kbEdit.Click += new System.EventHandler(this.Edit_Click);
            // 
            // kbRemove
            // 
            this.kbRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbRemove.Location = new System.Drawing.Point(187, 3);
            this.kbRemove.Name = "kbRemove";
            this.kbRemove.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbRemove.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbRemove.OverrideDefault.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbRemove.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbRemove.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRemove.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbRemove.OverrideDefault.Border.Rounding = 20F;
            this.kbRemove.Size = new System.Drawing.Size(44, 44);
            this.kbRemove.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbRemove.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbRemove.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbRemove.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbRemove.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRemove.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbRemove.StateCommon.Border.Rounding = 20F;
            this.kbRemove.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbRemove.StateCommon.Content.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbRemove.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbRemove.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbRemove.StateCommon.Content.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.kbRemove.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbRemove.StateTracking.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbRemove.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbRemove.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRemove.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbRemove.StateTracking.Border.Rounding = 20F;
            this.kbRemove.TabIndex = 22;
            this.kbRemove.Tag = "Удалить";
            this.kbRemove.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbRemove.Values.Image")));
            this.kbRemove.Values.Text = "";
            this.kbRemove.Click += new System.EventHandler(this.Remove_Click);
            // 
            // kgbGrid
            // 
            this.kgbGrid.CaptionStyle = Krypton.Toolkit.LabelStyle.GroupBoxCaption;
            this.kgbGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbGrid.GroupBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
            this.kgbGrid.GroupBorderStyle = Krypton.Toolkit.PaletteBorderStyle.ControlAlternate;
            this.kgbGrid.Location = new System.Drawing.Point(0, 0);
            this.kgbGrid.Name = "kgbGrid";
            this.kgbGrid.PaletteMode = Krypton.Toolkit.PaletteMode.Global;
            // 
            // kgbGrid.Panel
            // 
            this.kgbGrid.Panel.Controls.Add(this.dgvDictionarySpecial);
            this.kgbGrid.Size = new System.Drawing.Size(382, 302);
            this.kgbGrid.TabIndex = 0;
            this.kgbGrid.Values.Heading = "";
            // 
            // FDictionarySpecial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FDictionarySpecial";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FDictionary";
            this.Load += new System.EventHandler(this.FDictionary_Load);
            this.pTopInfo.ResumeLayout(false);
            this.pTopInfo.PerformLayout();
            this.scDictionary.Panel1.ResumeLayout(false);
            this.scDictionary.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scDictionary)).EndInit();
            this.scDictionary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDictionarySpecial)).EndInit();
            this.cmsDictionarySpecial.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbGrid.Panel)).EndInit();
            this.kgbGrid.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbGrid)).EndInit();
            this.kgbGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pTopInfo;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.SplitContainer scDictionary;
        private System.Windows.Forms.TreeView tvDictionary;
        private System.Windows.Forms.DataGridView dgvDictionarySpecial;
        private System.Windows.Forms.ContextMenuStrip cmsDictionarySpecial;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddRecord;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditRecord;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveRecord;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatus;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.ComboBox cbFilter;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbEdit;
        private Krypton.Toolkit.KryptonButton kbRemove;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonGroupBox kgbGrid;
    }
}
