namespace LormeVan.UI
{
    partial class FCalcPrice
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
            this.lblPriceGroup = new System.Windows.Forms.Label();
            this.cbPriceGroup = new System.Windows.Forms.ComboBox();
            this.lblMargin = new System.Windows.Forms.Label();
            this.nudMargin = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudMargin)).BeginInit();
            this.flpTop.SuspendLayout();
            this.tlpData.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.btnOK);
            this.flpTop.Controls.Add(this.btnClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Size = new System.Drawing.Size(440, 44);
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
            this.tlpData.Controls.Add(this.lblPriceGroup, 0, 0);
            this.tlpData.Controls.Add(this.cbPriceGroup, 1, 0);
            this.tlpData.Controls.Add(this.lblMargin, 0, 1);
            this.tlpData.Controls.Add(this.nudMargin, 1, 1);
            this.tlpData.ColumnCount = 2;
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpData.RowCount = 2;
            this.tlpData.TabIndex = 1;
            this.tlpData.Name = "tlpData";
            // 
            // lblPriceGroup
            // 
            this.lblPriceGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPriceGroup.AutoSize = true;
            this.lblPriceGroup.TabIndex = 0;
            this.lblPriceGroup.Text = "Ценовая группа";
            this.lblPriceGroup.Name = "lblPriceGroup";
            // 
            // cbPriceGroup
            // 
            this.cbPriceGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPriceGroup.TabIndex = 1;
            this.cbPriceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriceGroup.Name = "cbPriceGroup";
            this.cbPriceGroup.SelectedIndexChanged += new System.EventHandler(this.cbPriceGroup_SelectedIndexChanged);
            // 
            // lblMargin
            // 
            this.lblMargin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMargin.AutoSize = true;
            this.lblMargin.TabIndex = 2;
            this.lblMargin.Text = "Наценка, %";
            this.lblMargin.Name = "lblMargin";
            // 
            // nudMargin
            // 
            this.nudMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudMargin.TabIndex = 3;
            this.nudMargin.DecimalPlaces = 2;
            this.nudMargin.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudMargin.Name = "nudMargin";
            // 
            // FCalcPrice
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(440, 112);
            this.Controls.Add(this.tlpData);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FCalcPrice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Расчёт цен продажи по наценке";
            ((System.ComponentModel.ISupportInitialize)(this.nudMargin)).EndInit();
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
        private System.Windows.Forms.Label lblPriceGroup;
        private System.Windows.Forms.ComboBox cbPriceGroup;
        private System.Windows.Forms.Label lblMargin;
        private System.Windows.Forms.NumericUpDown nudMargin;
    }
}
