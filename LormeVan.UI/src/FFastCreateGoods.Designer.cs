namespace LormeVan.UI
{
    partial class FFastCreateGoods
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FFastCreateGoods));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kbSearch = new Krypton.Toolkit.KryptonButton();
            this.kgbSearch = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbSearch = new Krypton.Toolkit.KryptonTextBox();
            this.kgbTable = new Krypton.Toolkit.KryptonGroupBox();
            this.dgvDictionary = new System.Windows.Forms.DataGridView();
            this.colDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMeasure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPriceOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpMain.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSearch.Panel)).BeginInit();
            this.kgbSearch.Panel.SuspendLayout();
            this.kgbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTable.Panel)).BeginInit();
            this.kgbTable.Panel.SuspendLayout();
            this.kgbTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDictionary)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.kbSearch, 1, 1);
            this.tlpMain.Controls.Add(this.kgbSearch, 0, 1);
            this.tlpMain.Controls.Add(this.kgbTable, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(3, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(827, 406);
            this.tlpMain.TabIndex = 14;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.SetColumnSpan(this.flpTop, 2);
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(827, 50);
            this.flpTop.TabIndex = 57;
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
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Создать и закрыть";
            this.kbSave.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.Location = new System.Drawing.Point(209, 3);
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
            this.kbClose.ToolTipValues.Description = "[ESC]";
            this.kbClose.ToolTipValues.EnableToolTips = true;
            this.kbClose.ToolTipValues.Heading = "Закрыть";
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // kbSearch
            // 
            this.kbSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kbSearch.Location = new System.Drawing.Point(716, 53);
            this.kbSearch.Name = "kbSearch";
            this.kbSearch.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSearch.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSearch.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSearch.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSearch.Size = new System.Drawing.Size(108, 44);
            this.kbSearch.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSearch.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSearch.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSearch.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSearch.StateCommon.Border.Rounding = 20F;
            this.kbSearch.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSearch.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSearch.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSearch.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSearch.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSearch.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSearch.StateTracking.Border.Rounding = 20F;
            this.kbSearch.TabIndex = 23;
            this.kbSearch.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbSearch.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbSearch.Values.Image")));
            this.kbSearch.Values.Text = "Поиск";
            this.kbSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // kgbSearch
            // 
            this.kgbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbSearch.Location = new System.Drawing.Point(3, 53);
            // 
            // kgbSearch.Panel
            // 
            this.kgbSearch.Panel.Controls.Add(this.ktbSearch);
            this.kgbSearch.Panel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.kgbSearch.Size = new System.Drawing.Size(707, 44);
            this.kgbSearch.TabIndex = 59;
            this.kgbSearch.Values.Heading = "";
            // 
            // ktbSearch
            // 
            this.ktbSearch.CueHint.Color1 = System.Drawing.Color.LightGray;
            this.ktbSearch.CueHint.CueHintText = "Сканируйте или введите штрихкод";
            this.ktbSearch.CueHint.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSearch.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbSearch.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbSearch.Location = new System.Drawing.Point(0, 6);
            this.ktbSearch.Name = "ktbSearch";
            this.ktbSearch.Size = new System.Drawing.Size(703, 27);
            this.ktbSearch.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbSearch.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.ktbSearch.StateCommon.Content.Font = new System.Drawing.Font("Segoe UI Variable Display", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSearch.TabIndex = 58;
            this.ktbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyDown);
            // 
            // kgbTable
            // 
            this.tlpMain.SetColumnSpan(this.kgbTable, 2);
            this.kgbTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbTable.Location = new System.Drawing.Point(3, 103);
            // 
            // kgbTable.Panel
            // 
            this.kgbTable.Panel.Controls.Add(this.dgvDictionary);
            this.kgbTable.Size = new System.Drawing.Size(821, 300);
            this.kgbTable.TabIndex = 60;
            this.kgbTable.Values.Heading = "";
            // 
            // dgvDictionary
            // 
            this.dgvDictionary.AllowUserToAddRows = false;
            this.dgvDictionary.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Wheat;
            this.dgvDictionary.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDictionary.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.dgvDictionary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDictionary.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvDictionary.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvDictionary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDictionary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDisplayName,
            this.colMeasure,
            this.colBarcode,
            this.colPriceOut});
            this.dgvDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDictionary.Location = new System.Drawing.Point(0, 0);
            this.dgvDictionary.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.dgvDictionary.MultiSelect = false;
            this.dgvDictionary.Name = "dgvDictionary";
            this.dgvDictionary.RowHeadersVisible = false;
            this.dgvDictionary.RowHeadersWidth = 51;
            this.dgvDictionary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvDictionary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDictionary.ShowCellErrors = false;
            this.dgvDictionary.ShowCellToolTips = false;
            this.dgvDictionary.ShowEditingIcon = false;
            this.dgvDictionary.ShowRowErrors = false;
            this.dgvDictionary.Size = new System.Drawing.Size(817, 294);
            this.dgvDictionary.TabIndex = 3;
            this.dgvDictionary.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvDictionary_EditingControlShowing);
            // 
            // colDisplayName
            // 
            this.colDisplayName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDisplayName.DataPropertyName = "Name";
            this.colDisplayName.HeaderText = "Имя";
            this.colDisplayName.Name = "colDisplayName";
            // 
            // colMeasure
            // 
            this.colMeasure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colMeasure.DataPropertyName = "Measure";
            this.colMeasure.HeaderText = "Ед.изм.";
            this.colMeasure.Name = "colMeasure";
            this.colMeasure.ReadOnly = true;
            this.colMeasure.Width = 71;
            // 
            // colBarcode
            // 
            this.colBarcode.DataPropertyName = "Barcode";
            this.colBarcode.HeaderText = "Штрихкод";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.ReadOnly = true;
            // 
            // colPriceOut
            // 
            this.colPriceOut.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colPriceOut.DataPropertyName = "Price";
            this.colPriceOut.HeaderText = "Цена";
            this.colPriceOut.MaxInputLength = 10;
            this.colPriceOut.Name = "colPriceOut";
            this.colPriceOut.Width = 60;
            // 
            // FFastCreateGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(833, 409);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FFastCreateGoods";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Быстрое создание товаров";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FFastCreateGoods_FormClosing);
            this.Load += new System.EventHandler(this.FFastCreateGoods_Load);
            this.tlpMain.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbSearch.Panel)).EndInit();
            this.kgbSearch.Panel.ResumeLayout(false);
            this.kgbSearch.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSearch)).EndInit();
            this.kgbSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbTable.Panel)).EndInit();
            this.kgbTable.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbTable)).EndInit();
            this.kgbTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDictionary)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.DataGridView dgvDictionary;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMeasure;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBarcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPriceOut;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonTextBox ktbSearch;
        private Krypton.Toolkit.KryptonButton kbSearch;
        private Krypton.Toolkit.KryptonGroupBox kgbSearch;
        private Krypton.Toolkit.KryptonGroupBox kgbTable;
    }
}
