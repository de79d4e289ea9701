namespace LormeVan.UI
{
    partial class FAttributes
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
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
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.dgvAttributes = new System.Windows.Forms.DataGridView();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExpirationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPriceIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPriceOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flpNew = new System.Windows.Forms.FlowLayoutPanel();
            this.lblNew = new System.Windows.Forms.Label();
            this.tbNewValue = new System.Windows.Forms.TextBox();
            this.dtpNewExpiration = new System.Windows.Forms.DateTimePicker();
            this.btnCreate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttributes)).BeginInit();
            this.flpTop.SuspendLayout();
            this.flpNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.btnOK);
            this.flpTop.Controls.Add(this.btnClose);
            this.flpTop.Controls.Add(this.tbSearch);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Size = new System.Drawing.Size(560, 44);
            this.flpTop.TabIndex = 0;
            this.flpTop.Name = "flpTop";
            // 
            // btnOK
            // 
            this.btnOK.Size = new System.Drawing.Size(150, 36);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Выбрать";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Size = new System.Drawing.Size(100, 36);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Закрыть";
            this.btnClose.Name = "btnClose";
            // 
            // tbSearch
            // 
            this.tbSearch.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
            this.tbSearch.Size = new System.Drawing.Size(200, 23);
            this.tbSearch.TabIndex = 2;
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.TextChanged += new System.EventHandler(this.tbSearch_TextChanged);
            // 
            // dgvAttributes
            // 
            this.dgvAttributes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colValue,
            this.colExpirationDate,
            this.colPriceIn,
            this.colPriceOut,
            this.colQuantity});
            this.dgvAttributes.AllowUserToResizeRows = false;
            this.dgvAttributes.AutoGenerateColumns = false;
            this.dgvAttributes.BackgroundColor = System.Drawing.Color.White;
            this.dgvAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAttributes.RowHeadersVisible = false;
            this.dgvAttributes.TabIndex = 1;
            this.dgvAttributes.AllowUserToAddRows = false;
            this.dgvAttributes.AllowUserToDeleteRows = false;
            this.dgvAttributes.ReadOnly = true;
            this.dgvAttributes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAttributes.Name = "dgvAttributes";
            this.dgvAttributes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttributes_CellDoubleClick);
            // 
            // colValue
            // 
            this.colValue.DataPropertyName = "Value";
            this.colValue.HeaderText = LormeVan.Resources.Lang.Характеристика;
            this.colValue.Name = "colValue";
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.ReadOnly = true;
            // 
            // colExpirationDate
            // 
            this.colExpirationDate.DataPropertyName = "ExpirationDate";
            this.colExpirationDate.HeaderText = "Срок годности";
            this.colExpirationDate.Name = "colExpirationDate";
            this.colExpirationDate.Width = 100;
            this.colExpirationDate.ReadOnly = true;
            this.colExpirationDate.DefaultCellStyle.Format = "d";
            // 
            // colPriceIn
            // 
            this.colPriceIn.DataPropertyName = "PriceIn";
            this.colPriceIn.HeaderText = "Цена закупки";
            this.colPriceIn.Name = "colPriceIn";
            this.colPriceIn.Width = 90;
            this.colPriceIn.ReadOnly = true;
            this.colPriceIn.DefaultCellStyle.Format = "N2";
            // 
            // colPriceOut
            // 
            this.colPriceOut.DataPropertyName = "PriceOut";
            this.colPriceOut.HeaderText = "Цена продажи";
            this.colPriceOut.Name = "colPriceOut";
            this.colPriceOut.Width = 90;
            this.colPriceOut.ReadOnly = true;
            this.colPriceOut.DefaultCellStyle.Format = "N2";
            // 
            // colQuantity
            // 
            this.colQuantity.DataPropertyName = "Quantity";
            this.colQuantity.HeaderText = LormeVan.Resources.Lang.Остаток;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Width = 80;
            this.colQuantity.ReadOnly = true;
            this.colQuantity.DefaultCellStyle.Format = "N3";
            // 
            // flpNew
            // 
            this.flpNew.Controls.Add(this.lblNew);
            this.flpNew.Controls.Add(this.tbNewValue);
            this.flpNew.Controls.Add(this.dtpNewExpiration);
            this.flpNew.Controls.Add(this.btnCreate);
            this.flpNew.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpNew.Size = new System.Drawing.Size(560, 44);
            this.flpNew.TabIndex = 2;
            this.flpNew.Name = "flpNew";
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = false;
            this.lblNew.Size = new System.Drawing.Size(140, 36);
            this.lblNew.TabIndex = 0;
            this.lblNew.Text = "Новая характеристика";
            this.lblNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNew.Name = "lblNew";
            // 
            // tbNewValue
            // 
            this.tbNewValue.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.tbNewValue.Size = new System.Drawing.Size(180, 23);
            this.tbNewValue.TabIndex = 1;
            this.tbNewValue.Name = "tbNewValue";
            // 
            // dtpNewExpiration
            // 
            this.dtpNewExpiration.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpNewExpiration.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.dtpNewExpiration.Size = new System.Drawing.Size(100, 23);
            this.dtpNewExpiration.TabIndex = 2;
            this.dtpNewExpiration.Name = "dtpNewExpiration";
            // 
            // btnCreate
            // 
            this.btnCreate.Size = new System.Drawing.Size(110, 36);
            this.btnCreate.TabIndex = 3;
            this.btnCreate.Text = LormeVan.Resources.Lang.Добавить;
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // FAttributes
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.dgvAttributes);
            this.Controls.Add(this.flpNew);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FAttributes";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LormeVan.Resources.Lang.Характеристика;
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttributes)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.flpNew.ResumeLayout(false);
            this.flpNew.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.DataGridView dgvAttributes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExpirationDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPriceIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPriceOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.FlowLayoutPanel flpNew;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.TextBox tbNewValue;
        private System.Windows.Forms.DateTimePicker dtpNewExpiration;
        private System.Windows.Forms.Button btnCreate;
    }
}
