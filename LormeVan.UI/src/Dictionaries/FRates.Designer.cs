namespace LormeVan.UI.Dictionaries
{
    partial class FRates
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
            this.components = new System.ComponentModel.Container();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.bsRates = new System.Windows.Forms.BindingSource(this.components);
            this.dgvRates = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTable = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTimeStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimeEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsRates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRates)).BeginInit();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.btnOK);
            this.flpTop.Controls.Add(this.btnClose);
            this.flpTop.Controls.Add(this.btnAdd);
            this.flpTop.Controls.Add(this.btnRemove);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Size = new System.Drawing.Size(640, 44);
            this.flpTop.TabIndex = 0;
            this.flpTop.Name = "flpTop";
            // 
            // btnOK
            // 
            this.btnOK.Size = new System.Drawing.Size(150, 36);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Сохранить и закрыть";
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
            // btnAdd
            // 
            this.btnAdd.Size = new System.Drawing.Size(110, 36);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = LormeVan.Resources.Lang.Добавить;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Size = new System.Drawing.Size(110, 36);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = LormeVan.Resources.Lang.Удалить;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // bsRates
            // 
            // 
            // dgvRates
            // 
            this.dgvRates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colTable,
            this.colTimeStart,
            this.colTimeEnd,
            this.colPrice});
            this.dgvRates.AllowUserToResizeRows = false;
            this.dgvRates.AutoGenerateColumns = false;
            this.dgvRates.BackgroundColor = System.Drawing.Color.White;
            this.dgvRates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRates.RowHeadersWidth = 24;
            this.dgvRates.TabIndex = 1;
            this.dgvRates.AllowUserToAddRows = false;
            this.dgvRates.DataSource = this.bsRates;
            this.dgvRates.Name = "dgvRates";
            this.dgvRates.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvRates_DataError);
            this.dgvRates.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvRates_CellFormatting);
            this.dgvRates.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvRates_EditingControlShowing);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "Наименование";
            this.colName.Name = "colName";
            // 
            // colTable
            // 
            this.colTable.DataPropertyName = "TableID";
            this.colTable.DisplayMember = "DisplayName";
            this.colTable.HeaderText = "Стол";
            this.colTable.Name = "colTable";
            this.colTable.ValueMember = "ID";
            this.colTable.Width = 140;
            // 
            // colTimeStart
            // 
            this.colTimeStart.DataPropertyName = "TimeStart";
            this.colTimeStart.HeaderText = "Начало";
            this.colTimeStart.Name = "colTimeStart";
            this.colTimeStart.Width = 80;
            // 
            // colTimeEnd
            // 
            this.colTimeEnd.DataPropertyName = "TimeEnd";
            this.colTimeEnd.HeaderText = "Окончание";
            this.colTimeEnd.Name = "colTimeEnd";
            this.colTimeEnd.Width = 80;
            // 
            // colPrice
            // 
            this.colPrice.DataPropertyName = "Price";
            this.colPrice.HeaderText = "Цена";
            this.colPrice.Name = "colPrice";
            this.colPrice.Width = 90;
            // 
            // FRates
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.dgvRates);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FRates";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LormeVan.Resources.Lang.Тариф;
            ((System.ComponentModel.ISupportInitialize)(this.dgvRates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRates)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.BindingSource bsRates;
        private System.Windows.Forms.DataGridView dgvRates;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimeStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimeEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
    }
}
