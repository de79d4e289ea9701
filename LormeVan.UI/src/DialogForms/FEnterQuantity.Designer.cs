namespace LormeVan.UI.DialogForms
{
    partial class FEnterQuantity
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
            this.lblPrompt = new System.Windows.Forms.Label();
            this.nudValue = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).BeginInit();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.btnOK);
            this.flpTop.Controls.Add(this.btnClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Size = new System.Drawing.Size(320, 44);
            this.flpTop.TabIndex = 0;
            this.flpTop.Name = "flpTop";
            // 
            // btnOK
            // 
            this.btnOK.Size = new System.Drawing.Size(150, 36);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "ОК";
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
            // lblPrompt
            // 
            this.lblPrompt.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPrompt.Padding = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblPrompt.Size = new System.Drawing.Size(320, 26);
            this.lblPrompt.TabIndex = 1;
            this.lblPrompt.Text = "Значение";
            this.lblPrompt.Name = "lblPrompt";
            // 
            // nudValue
            // 
            this.nudValue.DecimalPlaces = 3;
            this.nudValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.nudValue.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this.nudValue.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            this.nudValue.Minimum = new decimal(new int[] { 1410065407, 2, 0, -2147483648 });
            this.nudValue.Size = new System.Drawing.Size(320, 33);
            this.nudValue.TabIndex = 2;
            this.nudValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudValue.Name = "nudValue";
            // 
            // FEnterQuantity
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(320, 110);
            this.Controls.Add(this.nudValue);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FEnterQuantity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ввод значения";
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.NumericUpDown nudValue;
    }
}
