namespace LormeVan.UI
{
    partial class FDocuments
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
            this.lblPeriod = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.bsDocuments = new System.Windows.Forms.BindingSource(this.components);
            this.dgvDocuments = new System.Windows.Forms.DataGridView();
            this.colCreatedDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPartner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPaySum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocuments)).BeginInit();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.btnOK);
            this.flpTop.Controls.Add(this.btnClose);
            this.flpTop.Controls.Add(this.lblPeriod);
            this.flpTop.Controls.Add(this.dtpStart);
            this.flpTop.Controls.Add(this.dtpEnd);
            this.flpTop.Controls.Add(this.btnRefresh);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Size = new System.Drawing.Size(760, 44);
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
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = false;
            this.lblPeriod.Size = new System.Drawing.Size(60, 36);
            this.lblPeriod.TabIndex = 2;
            this.lblPeriod.Text = "Период";
            this.lblPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPeriod.Name = "lblPeriod";
            // 
            // dtpStart
            // 
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.dtpStart.Size = new System.Drawing.Size(110, 23);
            this.dtpStart.TabIndex = 3;
            this.dtpStart.Name = "dtpStart";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.dtpEnd.Size = new System.Drawing.Size(110, 23);
            this.dtpEnd.TabIndex = 4;
            this.dtpEnd.Name = "dtpEnd";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Size = new System.Drawing.Size(110, 36);
            this.btnRefresh.TabIndex = 5;
            this.btnRefresh.Text = "Обновить";
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // bsDocuments
            // 
            // 
            // dgvDocuments
            // 
            this.dgvDocuments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCreatedDateTime,
            this.colOperTypeName,
            this.colDocNumber,
            this.colPartner,
            this.colTotal,
            this.colPaySum,
            this.colNote});
            this.dgvDocuments.AllowUserToResizeRows = false;
            this.dgvDocuments.AutoGenerateColumns = false;
            this.dgvDocuments.BackgroundColor = System.Drawing.Color.White;
            this.dgvDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDocuments.RowHeadersVisible = false;
            this.dgvDocuments.TabIndex = 1;
            this.dgvDocuments.AllowUserToAddRows = false;
            this.dgvDocuments.AllowUserToDeleteRows = false;
            this.dgvDocuments.MultiSelect = false;
            this.dgvDocuments.ReadOnly = true;
            this.dgvDocuments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDocuments.Name = "dgvDocuments";
            this.dgvDocuments.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDocuments_CellDoubleClick);
            this.dgvDocuments.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvDocuments_CellFormatting);
            // 
            // colCreatedDateTime
            // 
            this.colCreatedDateTime.DataPropertyName = "CreatedDateTime";
            this.colCreatedDateTime.HeaderText = LormeVan.Resources.Lang.Дата;
            this.colCreatedDateTime.Name = "colCreatedDateTime";
            this.colCreatedDateTime.Width = 120;
            this.colCreatedDateTime.ReadOnly = true;
            this.colCreatedDateTime.DefaultCellStyle.Format = "dd.MM.yyyy HH:mm";
            // 
            // colOperTypeName
            // 
            this.colOperTypeName.DataPropertyName = "OperTypeName";
            this.colOperTypeName.HeaderText = LormeVan.Resources.Lang.Операция;
            this.colOperTypeName.Name = "colOperTypeName";
            this.colOperTypeName.Width = 130;
            this.colOperTypeName.ReadOnly = true;
            // 
            // colDocNumber
            // 
            this.colDocNumber.DataPropertyName = "DocNumber";
            this.colDocNumber.HeaderText = "Номер";
            this.colDocNumber.Name = "colDocNumber";
            this.colDocNumber.Width = 70;
            this.colDocNumber.ReadOnly = true;
            // 
            // colPartner
            // 
            this.colPartner.DataPropertyName = "PartnerID";
            this.colPartner.HeaderText = "Партнёр";
            this.colPartner.Name = "colPartner";
            this.colPartner.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPartner.ReadOnly = true;
            // 
            // colTotal
            // 
            this.colTotal.DataPropertyName = "Total";
            this.colTotal.HeaderText = LormeVan.Resources.Lang.Сумма;
            this.colTotal.Name = "colTotal";
            this.colTotal.Width = 90;
            this.colTotal.ReadOnly = true;
            this.colTotal.DefaultCellStyle.Format = "N2";
            // 
            // colPaySum
            // 
            this.colPaySum.DataPropertyName = "PaySum";
            this.colPaySum.HeaderText = "Оплачено";
            this.colPaySum.Name = "colPaySum";
            this.colPaySum.Width = 90;
            this.colPaySum.ReadOnly = true;
            this.colPaySum.DefaultCellStyle.Format = "N2";
            // 
            // colNote
            // 
            this.colNote.DataPropertyName = "Note";
            this.colNote.HeaderText = "Примечание";
            this.colNote.Name = "colNote";
            this.colNote.Width = 150;
            this.colNote.ReadOnly = true;
            // 
            // FDocuments
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.dgvDocuments);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FDocuments";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Документы";
            this.Load += new System.EventHandler(this.FDocuments_Load);
            this.Activated += new System.EventHandler(this.FDocuments_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocuments)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.BindingSource bsDocuments;
        private System.Windows.Forms.DataGridView dgvDocuments;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreatedDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPartner;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPaySum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNote;
    }
}
