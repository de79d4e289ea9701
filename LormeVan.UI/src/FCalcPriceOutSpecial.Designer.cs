namespace LormeVan.UI
{
    partial class FCalcPriceOutSpecial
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
            this.lblGood = new System.Windows.Forms.Label();
            this.lblGoodName = new System.Windows.Forms.Label();
            this.lblPriceIn = new System.Windows.Forms.Label();
            this.nudPriceIn = new System.Windows.Forms.NumericUpDown();
            this.lblMargin = new System.Windows.Forms.Label();
            this.nudMargin = new System.Windows.Forms.NumericUpDown();
            this.lblPriceOut = new System.Windows.Forms.Label();
            this.nudPriceOut = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceOut)).BeginInit();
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
            this.tlpData.Controls.Add(this.lblGood, 0, 0);
            this.tlpData.Controls.Add(this.lblGoodName, 1, 0);
            this.tlpData.Controls.Add(this.lblPriceIn, 0, 1);
            this.tlpData.Controls.Add(this.nudPriceIn, 1, 1);
            this.tlpData.Controls.Add(this.lblMargin, 0, 2);
            this.tlpData.Controls.Add(this.nudMargin, 1, 2);
            this.tlpData.Controls.Add(this.lblPriceOut, 0, 3);
            this.tlpData.Controls.Add(this.nudPriceOut, 1, 3);
            this.tlpData.ColumnCount = 2;
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpData.RowCount = 4;
            this.tlpData.TabIndex = 1;
            this.tlpData.Name = "tlpData";
            // 
            // lblGood
            // 
            this.lblGood.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGood.AutoSize = true;
            this.lblGood.TabIndex = 0;
            this.lblGood.Text = "Товар";
            this.lblGood.Name = "lblGood";
            // 
            // lblGoodName
            // 
            this.lblGoodName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGoodName.TabIndex = 1;
            this.lblGoodName.AutoEllipsis = true;
            this.lblGoodName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGoodName.Name = "lblGoodName";
            // 
            // lblPriceIn
            // 
            this.lblPriceIn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPriceIn.AutoSize = true;
            this.lblPriceIn.TabIndex = 2;
            this.lblPriceIn.Text = "Цена закупки";
            this.lblPriceIn.Name = "lblPriceIn";
            // 
            // nudPriceIn
            // 
            this.nudPriceIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudPriceIn.TabIndex = 3;
            this.nudPriceIn.DecimalPlaces = 2;
            this.nudPriceIn.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            this.nudPriceIn.ReadOnly = true;
            this.nudPriceIn.Name = "nudPriceIn";
            // 
            // lblMargin
            // 
            this.lblMargin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMargin.AutoSize = true;
            this.lblMargin.TabIndex = 4;
            this.lblMargin.Text = "Наценка, %";
            this.lblMargin.Name = "lblMargin";
            // 
            // nudMargin
            // 
            this.nudMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudMargin.TabIndex = 5;
            this.nudMargin.DecimalPlaces = 2;
            this.nudMargin.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudMargin.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.nudMargin.Name = "nudMargin";
            this.nudMargin.ValueChanged += new System.EventHandler(this.nudMargin_ValueChanged);
            // 
            // lblPriceOut
            // 
            this.lblPriceOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPriceOut.AutoSize = true;
            this.lblPriceOut.TabIndex = 6;
            this.lblPriceOut.Text = "Цена продажи";
            this.lblPriceOut.Name = "lblPriceOut";
            // 
            // nudPriceOut
            // 
            this.nudPriceOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudPriceOut.TabIndex = 7;
            this.nudPriceOut.DecimalPlaces = 2;
            this.nudPriceOut.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            this.nudPriceOut.Name = "nudPriceOut";
            this.nudPriceOut.ValueChanged += new System.EventHandler(this.nudPriceOut_ValueChanged);
            // 
            // FCalcPriceOutSpecial
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(440, 172);
            this.Controls.Add(this.tlpData);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FCalcPriceOutSpecial";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Расчёт цены продажи";
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceIn)).EndInit();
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
        private System.Windows.Forms.Label lblGood;
        private System.Windows.Forms.Label lblGoodName;
        private System.Windows.Forms.Label lblPriceIn;
        private System.Windows.Forms.NumericUpDown nudPriceIn;
        private System.Windows.Forms.Label lblMargin;
        private System.Windows.Forms.NumericUpDown nudMargin;
        private System.Windows.Forms.Label lblPriceOut;
        private System.Windows.Forms.NumericUpDown nudPriceOut;
    }
}
