namespace LormeVan.UI
{
    partial class FChangeBonuses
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
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblSum = new System.Windows.Forms.Label();
            this.nudSum = new System.Windows.Forms.NumericUpDown();
            this.lblNote = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum)).BeginInit();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.btnOK);
            this.flpTop.Controls.Add(this.btnClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Size = new System.Drawing.Size(360, 44);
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
            // lblBalance
            // 
            this.lblBalance.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBalance.Padding = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblBalance.Size = new System.Drawing.Size(360, 26);
            this.lblBalance.TabIndex = 1;
            this.lblBalance.Text = "Бонусы";
            this.lblBalance.Name = "lblBalance";
            // 
            // lblSum
            // 
            this.lblSum.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSum.Padding = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblSum.Size = new System.Drawing.Size(360, 26);
            this.lblSum.TabIndex = 2;
            this.lblSum.Text = "Начислить (со знаком \"-\" списать)";
            this.lblSum.Name = "lblSum";
            // 
            // nudSum
            // 
            this.nudSum.DecimalPlaces = 2;
            this.nudSum.Dock = System.Windows.Forms.DockStyle.Top;
            this.nudSum.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this.nudSum.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            this.nudSum.Minimum = new decimal(new int[] { 1410065407, 2, 0, -2147483648 });
            this.nudSum.Size = new System.Drawing.Size(360, 33);
            this.nudSum.TabIndex = 3;
            this.nudSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSum.Name = "nudSum";
            // 
            // lblNote
            // 
            this.lblNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNote.Padding = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNote.Size = new System.Drawing.Size(360, 26);
            this.lblNote.TabIndex = 4;
            this.lblNote.Text = "Примечание";
            this.lblNote.Name = "lblNote";
            // 
            // tbNote
            // 
            this.tbNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbNote.Size = new System.Drawing.Size(360, 23);
            this.tbNote.TabIndex = 5;
            this.tbNote.Name = "tbNote";
            // 
            // FChangeBonuses
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(360, 190);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.nudSum);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FChangeBonuses";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Изменение бонусов";
            ((System.ComponentModel.ISupportInitialize)(this.nudSum)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lblSum;
        private System.Windows.Forms.NumericUpDown nudSum;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox tbNote;
    }
}
