namespace LormeVan.UI
{
    partial class FPay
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
            this.kcbPrintFP = new System.Windows.Forms.CheckBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblPaid = new System.Windows.Forms.Label();
            this.bsPayments = new System.Windows.Forms.BindingSource(this.components);
            this.dgvPayments = new System.Windows.Forms.DataGridView();
            this.colPayType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPaySum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblRest = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bsPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayments)).BeginInit();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.btnOK);
            this.flpTop.Controls.Add(this.btnClose);
            this.flpTop.Controls.Add(this.kcbPrintFP);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Size = new System.Drawing.Size(520, 44);
            this.flpTop.TabIndex = 0;
            this.flpTop.Name = "flpTop";
            // 
            // btnOK
            // 
            this.btnOK.Size = new System.Drawing.Size(150, 36);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Оплатить";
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
            // kcbPrintFP
            // 
            this.kcbPrintFP.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.kcbPrintFP.AutoSize = true;
            this.kcbPrintFP.TabIndex = 2;
            this.kcbPrintFP.Text = "Печатать фискальный чек";
            this.kcbPrintFP.Name = "kcbPrintFP";
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTotal.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblTotal.Padding = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.lblTotal.Size = new System.Drawing.Size(520, 28);
            this.lblTotal.TabIndex = 1;
            this.lblTotal.Text = "Итого";
            this.lblTotal.Name = "lblTotal";
            // 
            // lblPaid
            // 
            this.lblPaid.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPaid.Padding = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.lblPaid.Size = new System.Drawing.Size(520, 24);
            this.lblPaid.TabIndex = 2;
            this.lblPaid.Text = "Оплачено ранее";
            this.lblPaid.Name = "lblPaid";
            // 
            // bsPayments
            // 
            // 
            // dgvPayments
            // 
            this.dgvPayments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPayType,
            this.colPaySum});
            this.dgvPayments.AllowUserToResizeRows = false;
            this.dgvPayments.AutoGenerateColumns = false;
            this.dgvPayments.BackgroundColor = System.Drawing.Color.White;
            this.dgvPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPayments.RowHeadersVisible = false;
            this.dgvPayments.TabIndex = 3;
            this.dgvPayments.AllowUserToAddRows = false;
            this.dgvPayments.AllowUserToDeleteRows = false;
            this.dgvPayments.DataSource = this.bsPayments;
            this.dgvPayments.Name = "dgvPayments";
            this.dgvPayments.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPayments_CellEndEdit);
            this.dgvPayments.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPayments_DataError);
            // 
            // colPayType
            // 
            this.colPayType.DataPropertyName = "Name";
            this.colPayType.HeaderText = LormeVan.Resources.Lang.ТипОплаты;
            this.colPayType.Name = "colPayType";
            this.colPayType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPayType.ReadOnly = true;
            // 
            // colPaySum
            // 
            this.colPaySum.DataPropertyName = "PaySum";
            this.colPaySum.HeaderText = LormeVan.Resources.Lang.Сумма;
            this.colPaySum.Name = "colPaySum";
            this.colPaySum.Width = 140;
            this.colPaySum.DefaultCellStyle.Format = "N2";
            // 
            // lblRest
            // 
            this.lblRest.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblRest.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblRest.Padding = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.lblRest.Size = new System.Drawing.Size(520, 30);
            this.lblRest.TabIndex = 4;
            this.lblRest.Text = LormeVan.Resources.Lang.Сдача;
            this.lblRest.Name = "lblRest";
            // 
            // FPay
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.Controls.Add(this.dgvPayments);
            this.Controls.Add(this.lblRest);
            this.Controls.Add(this.lblPaid);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FPay";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LormeVan.Resources.Lang.Оплата;
            this.Shown += new System.EventHandler(this.FPay_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPayments)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.CheckBox kcbPrintFP;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblPaid;
        private System.Windows.Forms.BindingSource bsPayments;
        private System.Windows.Forms.DataGridView dgvPayments;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPaySum;
        private System.Windows.Forms.Label lblRest;
    }
}
