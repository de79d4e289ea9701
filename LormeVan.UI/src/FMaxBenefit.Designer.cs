namespace LormeVan.UI
{
    partial class FMaxBenefit
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonButton kbHelp;

        private Krypton.Toolkit.KryptonGroupBox kgbRows;
        private System.Windows.Forms.TableLayoutPanel tlpRows;
        private System.Windows.Forms.FlowLayoutPanel flpRowButtons;
        private Krypton.Toolkit.KryptonButton kbAddRow;
        private Krypton.Toolkit.KryptonButton kbEditRow;
        private Krypton.Toolkit.KryptonButton kbRemoveRow;
        private System.Windows.Forms.DataGridView dgvRows;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWhen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoods;
        private System.Windows.Forms.Label lblHint;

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
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kbHelp = new Krypton.Toolkit.KryptonButton();
            this.kgbRows = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpRows = new System.Windows.Forms.TableLayoutPanel();
            this.flpRowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.kbAddRow = new Krypton.Toolkit.KryptonButton();
            this.kbEditRow = new Krypton.Toolkit.KryptonButton();
            this.kbRemoveRow = new Krypton.Toolkit.KryptonButton();
            this.dgvRows = new System.Windows.Forms.DataGridView();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWhen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoods = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblHint = new System.Windows.Forms.Label();
            this.tlpForm.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbRows.Panel)).BeginInit();
            this.kgbRows.Panel.SuspendLayout();
            this.kgbRows.SuspendLayout();
            this.tlpRows.SuspendLayout();
            this.flpRowButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRows)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpForm
            // 
            this.tlpForm.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.pnlTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgbRows, 0, 1);
            this.tlpForm.Controls.Add(this.lblHint, 0, 2);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(8, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 3;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpForm.Size = new System.Drawing.Size(844, 548);
            this.tlpForm.TabIndex = 0;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.flowLayoutPanel1);
            this.pnlTop.Controls.Add(this.kbHelp);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.pnlTop.Size = new System.Drawing.Size(844, 52);
            this.pnlTop.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.kbSave);
            this.flowLayoutPanel1.Controls.Add(this.kbClose);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(844, 52);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new System.Drawing.Point(0, 0);
            this.kbSave.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.kbSave.Name = "kbSave";
            this.kbSave.Size = new System.Drawing.Size(180, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 1;
            this.kbSave.ToolTipValues.Description = "[F9]";
            this.kbSave.ToolTipValues.EnableToolTips = true;
            this.kbSave.ToolTipValues.Heading = "Сохранить и закрыть";
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить";
            this.kbSave.Click += new System.EventHandler(this.kbSave_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbClose.Location = new System.Drawing.Point(188, 0);
            this.kbClose.Margin = new System.Windows.Forms.Padding(0);
            this.kbClose.Name = "kbClose";
            this.kbClose.Size = new System.Drawing.Size(110, 44);
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 2;
            this.kbClose.ToolTipValues.Description = "[ESC]";
            this.kbClose.ToolTipValues.EnableToolTips = true;
            this.kbClose.ToolTipValues.Heading = "Закрыть без сохранения";
            this.kbClose.Values.Text = "Отмена";
            this.kbClose.Click += new System.EventHandler(this.kbClose_Click);
            // 
            // kbHelp
            // 
            this.kbHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbHelp.Dock = System.Windows.Forms.DockStyle.Right;
            this.kbHelp.Location = new System.Drawing.Point(800, 4);
            this.kbHelp.Name = "kbHelp";
            this.kbHelp.Size = new System.Drawing.Size(44, 44);
            this.kbHelp.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbHelp.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbHelp.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbHelp.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbHelp.StateCommon.Border.Rounding = 22F;
            this.kbHelp.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-4);
            this.kbHelp.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbHelp.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbHelp.StateTracking.Border.Rounding = 22F;
            this.kbHelp.TabIndex = 3;
            this.kbHelp.ToolTipValues.EnableToolTips = true;
            this.kbHelp.Values.Image = global::LormeVan.UI.Properties.Resources.Help32;
            this.kbHelp.Values.Text = "";
            this.kbHelp.Click += new System.EventHandler(this.kbHelp_Click);
            // 
            // kgbRows
            // 
            this.kgbRows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbRows.Location = new System.Drawing.Point(3, 187);
            this.kgbRows.Name = "kgbRows";
            // 
            // kgbRows.Panel
            // 
            this.kgbRows.Panel.Controls.Add(this.tlpRows);
            this.kgbRows.Size = new System.Drawing.Size(838, 358);
            this.kgbRows.TabIndex = 5;
            this.kgbRows.Values.Heading = "Правила";
            // 
            // tlpRows
            // 
            this.tlpRows.ColumnCount = 1;
            this.tlpRows.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRows.Controls.Add(this.flpRowButtons, 0, 0);
            this.tlpRows.Controls.Add(this.dgvRows, 0, 1);
            this.tlpRows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRows.Location = new System.Drawing.Point(0, 0);
            this.tlpRows.Name = "tlpRows";
            this.tlpRows.RowCount = 2;
            this.tlpRows.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlpRows.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRows.Size = new System.Drawing.Size(834, 330);
            this.tlpRows.TabIndex = 0;
            // 
            // flpRowButtons
            // 
            this.flpRowButtons.Controls.Add(this.kbAddRow);
            this.flpRowButtons.Controls.Add(this.kbEditRow);
            this.flpRowButtons.Controls.Add(this.kbRemoveRow);
            this.flpRowButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpRowButtons.Location = new System.Drawing.Point(0, 0);
            this.flpRowButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flpRowButtons.Name = "flpRowButtons";
            this.flpRowButtons.Size = new System.Drawing.Size(834, 44);
            this.flpRowButtons.TabIndex = 0;
            // 
            // kbAddRow
            // 
            this.kbAddRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbAddRow.Location = new System.Drawing.Point(3, 3);
            this.kbAddRow.Name = "kbAddRow";
            this.kbAddRow.Size = new System.Drawing.Size(120, 36);
            this.kbAddRow.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbAddRow.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbAddRow.StateCommon.Border.Rounding = 16F;
            this.kbAddRow.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbAddRow.TabIndex = 0;
            this.kbAddRow.Values.Image = global::LormeVan.UI.Properties.Resources.Add24;
            this.kbAddRow.Values.Text = "Добавить";
            this.kbAddRow.Click += new System.EventHandler(this.kbAddRow_Click);
            // 
            // kbEditRow
            // 
            this.kbEditRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbEditRow.Location = new System.Drawing.Point(129, 3);
            this.kbEditRow.Name = "kbEditRow";
            this.kbEditRow.Size = new System.Drawing.Size(120, 36);
            this.kbEditRow.StateCommon.Border.Rounding = 16F;
            this.kbEditRow.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbEditRow.TabIndex = 1;
            this.kbEditRow.Values.Text = "Изменить";
            this.kbEditRow.Click += new System.EventHandler(this.kbEditRow_Click);
            // 
            // kbRemoveRow
            // 
            this.kbRemoveRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbRemoveRow.Location = new System.Drawing.Point(255, 3);
            this.kbRemoveRow.Name = "kbRemoveRow";
            this.kbRemoveRow.Size = new System.Drawing.Size(110, 36);
            this.kbRemoveRow.StateCommon.Border.Rounding = 16F;
            this.kbRemoveRow.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbRemoveRow.TabIndex = 1;
            this.kbRemoveRow.Values.Text = "Удалить";
            this.kbRemoveRow.Click += new System.EventHandler(this.kbRemoveRow_Click);
            // 
            // dgvRows
            // 
            this.dgvRows.AllowUserToAddRows = false;
            this.dgvRows.AllowUserToDeleteRows = false;
            this.dgvRows.AllowUserToResizeRows = false;
            this.dgvRows.BackgroundColor = System.Drawing.Color.White;
            this.dgvRows.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRows.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvRows.ColumnHeadersHeight = 32;
            this.dgvRows.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRows.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStatus,
            this.colPercent,
            this.colWhen,
            this.colGoods});
            this.dgvRows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRows.EnableHeadersVisualStyles = false;
            this.dgvRows.GridColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.dgvRows.Location = new System.Drawing.Point(3, 47);
            this.dgvRows.MultiSelect = false;
            this.dgvRows.Name = "dgvRows";
            this.dgvRows.ReadOnly = true;
            this.dgvRows.RowHeadersVisible = false;
            this.dgvRows.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRows.Size = new System.Drawing.Size(828, 184);
            this.dgvRows.TabIndex = 1;
            this.dgvRows.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRows_CellDoubleClick);
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "StatusText";
            this.colStatus.HeaderText = "Статус";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 140;
            // 
            // colPercent
            // 
            this.colPercent.DataPropertyName = "PercentText";
            this.colPercent.HeaderText = "Скидка, %";
            this.colPercent.Name = "colPercent";
            this.colPercent.ReadOnly = true;
            this.colPercent.Width = 80;
            // 
            // colWhen
            // 
            this.colWhen.DataPropertyName = "WhenText";
            this.colWhen.HeaderText = "Когда";
            this.colWhen.Name = "colWhen";
            this.colWhen.ReadOnly = true;
            this.colWhen.Width = 220;
            // 
            // colGoods
            // 
            this.colGoods.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colGoods.DataPropertyName = "GoodsText";
            this.colGoods.HeaderText = "Товары";
            this.colGoods.Name = "colGoods";
            this.colGoods.ReadOnly = true;
            // 
            // lblHint
            // 
            this.lblHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHint.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lblHint.Location = new System.Drawing.Point(3, 512);
            this.lblHint.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lblHint.Name = "lblHint";
            this.lblHint.Padding = new System.Windows.Forms.Padding(4, 8, 4, 0);
            this.lblHint.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblHint.Size = new System.Drawing.Size(828, 50);
            this.lblHint.TabIndex = 2;
            this.lblHint.Text = "Если подошло несколько правил, берётся больший процент. Со скидкой по лояльности " +
    "тоже берётся больший, они не складываются.";
            // 
            // FMaxBenefit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.kbClose;
            this.ClientSize = new System.Drawing.Size(860, 552);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FMaxBenefit";
            this.Padding = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Льгота MAX";
            this.tlpForm.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbRows.Panel)).EndInit();
            this.kgbRows.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbRows)).EndInit();
            this.kgbRows.ResumeLayout(false);
            this.tlpRows.ResumeLayout(false);
            this.flpRowButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRows)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
