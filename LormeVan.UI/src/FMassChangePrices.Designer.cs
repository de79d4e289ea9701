namespace LormeVan.UI
{
    partial class FMassChangePrices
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
            this.lblPercent = new System.Windows.Forms.Label();
            this.nudPercent = new System.Windows.Forms.NumericUpDown();
            this.btnApplyPercent = new System.Windows.Forms.Button();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.dgvPrices = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.nudPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrices)).BeginInit();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.btnOK);
            this.flpTop.Controls.Add(this.btnClose);
            this.flpTop.Controls.Add(this.lblPercent);
            this.flpTop.Controls.Add(this.nudPercent);
            this.flpTop.Controls.Add(this.btnApplyPercent);
            this.flpTop.Controls.Add(this.tbSearch);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Size = new System.Drawing.Size(800, 44);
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
            // lblPercent
            // 
            this.lblPercent.AutoSize = false;
            this.lblPercent.Size = new System.Drawing.Size(110, 36);
            this.lblPercent.TabIndex = 2;
            this.lblPercent.Text = "Изменить на, %";
            this.lblPercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPercent.Name = "lblPercent";
            // 
            // nudPercent
            // 
            this.nudPercent.DecimalPlaces = 2;
            this.nudPercent.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.nudPercent.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.nudPercent.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudPercent.Size = new System.Drawing.Size(80, 23);
            this.nudPercent.TabIndex = 3;
            this.nudPercent.Name = "nudPercent";
            // 
            // btnApplyPercent
            // 
            this.btnApplyPercent.Size = new System.Drawing.Size(110, 36);
            this.btnApplyPercent.TabIndex = 4;
            this.btnApplyPercent.Text = "Применить";
            this.btnApplyPercent.Name = "btnApplyPercent";
            this.btnApplyPercent.Click += new System.EventHandler(this.btnApplyPercent_Click);
            // 
            // tbSearch
            // 
            this.tbSearch.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
            this.tbSearch.Size = new System.Drawing.Size(200, 23);
            this.tbSearch.TabIndex = 5;
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.TextChanged += new System.EventHandler(this.tbSearch_TextChanged);
            // 
            // dgvPrices
            // 
            this.dgvPrices.AllowUserToResizeRows = false;
            this.dgvPrices.AutoGenerateColumns = false;
            this.dgvPrices.BackgroundColor = System.Drawing.Color.White;
            this.dgvPrices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPrices.RowHeadersWidth = 24;
            this.dgvPrices.TabIndex = 1;
            this.dgvPrices.AllowUserToAddRows = false;
            this.dgvPrices.AllowUserToDeleteRows = false;
            this.dgvPrices.Name = "dgvPrices";
            this.dgvPrices.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPrices_DataError);
            // 
            // FMassChangePrices
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.dgvPrices);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FMassChangePrices";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Массовое изменение цен";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPercent)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.NumericUpDown nudPercent;
        private System.Windows.Forms.Button btnApplyPercent;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.DataGridView dgvPrices;
    }
}
