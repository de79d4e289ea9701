namespace LormeVan.UI
{
    partial class FQuantity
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
            this.dgvQuantity = new System.Windows.Forms.DataGridView();
            this.colObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flpBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuantity)).BeginInit();
            this.flpBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvQuantity
            // 
            this.dgvQuantity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colObject,
            this.colQuantity});
            this.dgvQuantity.AllowUserToAddRows = false;
            this.dgvQuantity.AllowUserToDeleteRows = false;
            this.dgvQuantity.AutoGenerateColumns = false;
            this.dgvQuantity.BackgroundColor = System.Drawing.Color.White;
            this.dgvQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvQuantity.ReadOnly = true;
            this.dgvQuantity.RowHeadersVisible = false;
            this.dgvQuantity.TabIndex = 0;
            this.dgvQuantity.Name = "dgvQuantity";
            // 
            // colObject
            // 
            this.colObject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colObject.DataPropertyName = "ObjectName";
            this.colObject.HeaderText = LormeVan.Resources.Lang.Объект;
            this.colObject.Name = "colObject";
            // 
            // colQuantity
            // 
            this.colQuantity.DataPropertyName = "Quantity";
            this.colQuantity.HeaderText = LormeVan.Resources.Lang.Остаток;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Width = 120;
            // 
            // flpBottom
            // 
            this.flpBottom.Controls.Add(this.btnClose);
            this.flpBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpBottom.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpBottom.Size = new System.Drawing.Size(420, 44);
            this.flpBottom.TabIndex = 1;
            this.flpBottom.Name = "flpBottom";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Size = new System.Drawing.Size(120, 36);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Закрыть";
            this.btnClose.Name = "btnClose";
            // 
            // FQuantity
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.dgvQuantity);
            this.Controls.Add(this.flpBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FQuantity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LormeVan.Resources.Lang.Остатки;
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuantity)).EndInit();
            this.flpBottom.ResumeLayout(false);
            this.flpBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colObject;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.FlowLayoutPanel flpBottom;
        private System.Windows.Forms.Button btnClose;
    }
}
