namespace LormeVan.UI
{
    partial class FCurrenciesEdit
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
            this.tlpData = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.lblCodeISO = new System.Windows.Forms.Label();
            this.tbCodeISO = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.nudValue = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).BeginInit();
            this.flpTop.SuspendLayout();
            this.tlpData.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.btnOK);
            this.flpTop.Controls.Add(this.btnClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Size = new System.Drawing.Size(400, 44);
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
            // tlpData
            // 
            this.tlpData.Controls.Add(this.lblName, 0, 0);
            this.tlpData.Controls.Add(this.tbName, 1, 0);
            this.tlpData.Controls.Add(this.lblCode, 0, 1);
            this.tlpData.Controls.Add(this.tbCode, 1, 1);
            this.tlpData.Controls.Add(this.lblCodeISO, 0, 2);
            this.tlpData.Controls.Add(this.tbCodeISO, 1, 2);
            this.tlpData.Controls.Add(this.lblValue, 0, 3);
            this.tlpData.Controls.Add(this.nudValue, 1, 3);
            this.tlpData.ColumnCount = 2;
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpData.RowCount = 4;
            this.tlpData.TabIndex = 1;
            this.tlpData.Name = "tlpData";
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Наименование";
            this.lblName.Name = "lblName";
            // 
            // tbName
            // 
            this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbName.TabIndex = 1;
            this.tbName.Name = "tbName";
            // 
            // lblCode
            // 
            this.lblCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCode.AutoSize = true;
            this.lblCode.TabIndex = 2;
            this.lblCode.Text = "Код";
            this.lblCode.Name = "lblCode";
            // 
            // tbCode
            // 
            this.tbCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCode.TabIndex = 3;
            this.tbCode.Name = "tbCode";
            // 
            // lblCodeISO
            // 
            this.lblCodeISO.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCodeISO.AutoSize = true;
            this.lblCodeISO.TabIndex = 4;
            this.lblCodeISO.Text = "Код ISO";
            this.lblCodeISO.Name = "lblCodeISO";
            // 
            // tbCodeISO
            // 
            this.tbCodeISO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCodeISO.TabIndex = 5;
            this.tbCodeISO.MaxLength = 3;
            this.tbCodeISO.Name = "tbCodeISO";
            // 
            // lblValue
            // 
            this.lblValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValue.AutoSize = true;
            this.lblValue.TabIndex = 6;
            this.lblValue.Text = LormeVan.Resources.Lang.Курс;
            this.lblValue.Name = "lblValue";
            // 
            // nudValue
            // 
            this.nudValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudValue.TabIndex = 7;
            this.nudValue.DecimalPlaces = 4;
            this.nudValue.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            this.nudValue.Name = "nudValue";
            // 
            // FCurrenciesEdit
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(400, 172);
            this.Controls.Add(this.tlpData);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FCurrenciesEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LormeVan.Resources.Lang.Валюта;
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.tlpData.ResumeLayout(false);
            this.tlpData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TableLayoutPanel tlpData;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label lblCodeISO;
        private System.Windows.Forms.TextBox tbCodeISO;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.NumericUpDown nudValue;
    }
}
