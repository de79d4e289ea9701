namespace LormeVan.UI.DialogForms
{
    partial class FPreviewOptionsGroups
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPreviewOptionsGroups));
            this.dgvMain = new LormeVan.UI.Components.GroupsOptionsTreeGridView();
            this.colName = new Krypton.Toolkit.Suite.Extended.TreeGridView.KryptonTreeGridColumn();
            this.colVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSearch = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSalePriceZero = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colHideQuantityZero = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colChangePrice = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kgbGrid = new Krypton.Toolkit.KryptonGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.tlpForm.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbGrid.Panel)).BeginInit();
            this.kgbGrid.Panel.SuspendLayout();
            this.kgbGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvMain
            // 
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.AllowUserToResizeColumns = true;
            this.dgvMain.AllowUserToResizeRows = false;
            this.dgvMain.BackgroundColor = System.Drawing.Color.White;
            this.dgvMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMain.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMain.ColumnHeadersHeight = 42;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colVisible,
            this.colSearch,
            this.colSalePriceZero,
            this.colHideQuantityZero,
            this.colChangePrice});
            this.dgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMain.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvMain.Location = new System.Drawing.Point(0, 0);
            this.dgvMain.Margin = new System.Windows.Forms.Padding(0);
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowHeadersVisible = false;
            this.dgvMain.RowHeadersWidth = 51;
            this.dgvMain.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.dgvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMain.ShowLines = true;
            this.dgvMain.Size = new System.Drawing.Size(968, 496);
            this.dgvMain.TabIndex = 0;
            this.dgvMain.HeaderContextMenu += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMain_ColumnHeaderMouseClick);
            this.dgvMain.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvMain_CurrentCellDirtyStateChanged);
            this.dgvMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellValueChanged);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DefaultNodeImage = null;
            this.colName.FillWeight = 200F;
            this.colName.HeaderText = "Группа";
            this.colName.MinimumWidth = 220;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colVisible
            // 
            this.colVisible.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colVisible.HeaderText = "В фронте";
            this.colVisible.MinimumWidth = 70;
            this.colVisible.Name = "colVisible";
            this.colVisible.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colVisible.ToolTipText = "Отображать группу в фронте";
            this.colVisible.Width = 80;
            // 
            // colSearch
            // 
            this.colSearch.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSearch.HeaderText = "Поиск";
            this.colSearch.MinimumWidth = 70;
            this.colSearch.Name = "colSearch";
            this.colSearch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSearch.ToolTipText = "Разрешён поиск товаров в фронте";
            this.colSearch.Width = 70;
            // 
            // colSalePriceZero
            // 
            this.colSalePriceZero.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSalePriceZero.HeaderText = "Цена 0";
            this.colSalePriceZero.MinimumWidth = 70;
            this.colSalePriceZero.Name = "colSalePriceZero";
            this.colSalePriceZero.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSalePriceZero.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSalePriceZero.ToolTipText = "Разрешена продажа с нулевой ценой";
            this.colSalePriceZero.Width = 70;
            // 
            // colHideQuantityZero
            // 
            this.colHideQuantityZero.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colHideQuantityZero.HeaderText = "Кол-во 0";
            this.colHideQuantityZero.MinimumWidth = 70;
            this.colHideQuantityZero.Name = "colHideQuantityZero";
            this.colHideQuantityZero.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colHideQuantityZero.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colHideQuantityZero.ToolTipText = "Скрывать товар с нулевым количеством";
            this.colHideQuantityZero.Width = 80;
            // 
            // colChangePrice
            // 
            this.colChangePrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colChangePrice.HeaderText = "Смена цены";
            this.colChangePrice.MinimumWidth = 80;
            this.colChangePrice.Name = "colChangePrice";
            this.colChangePrice.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colChangePrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChangePrice.ToolTipText = "Запрещено менять продажную цену при продаже";
            this.colChangePrice.Width = 90;
            // 
            // tlpForm
            // 
            this.tlpForm.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.flpTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgbGrid, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 2;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpForm.Size = new System.Drawing.Size(978, 558);
            this.tlpForm.TabIndex = 1;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.SetColumnSpan(this.flpTop, 2);
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(978, 50);
            this.flpTop.TabIndex = 58;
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
            this.kbSave.Size = new System.Drawing.Size(202, 44);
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
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // kgbGrid
            // 
            this.kgbGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbGrid.Location = new System.Drawing.Point(3, 53);
            this.kgbGrid.Name = "kgbGrid";
            this.kgbGrid.PaletteMode = Krypton.Toolkit.PaletteMode.Global;
            this.kgbGrid.Panel.Controls.Add(this.dgvMain);
            this.kgbGrid.Size = new System.Drawing.Size(972, 502);
            this.kgbGrid.TabIndex = 59;
            this.kgbGrid.Values.Heading = "";
            // 
            // FPreviewOptionsGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 480);
            this.Name = "FPreviewOptionsGroups";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Предпросмотр настроек групп";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.tlpForm.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbGrid.Panel)).EndInit();
            this.kgbGrid.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbGrid)).EndInit();
            this.kgbGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private LormeVan.UI.Components.GroupsOptionsTreeGridView dgvMain;
        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private Krypton.Toolkit.Suite.Extended.TreeGridView.KryptonTreeGridColumn colName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colVisible;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSearch;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSalePriceZero;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colHideQuantityZero;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colChangePrice;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonGroupBox kgbGrid;
    }
}
