namespace LormeVan.UI
{
    partial class fGoodAttributeAdd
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
            this.lblValue = new System.Windows.Forms.Label();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.lblMeasure = new System.Windows.Forms.Label();
            this.tbMeasure = new System.Windows.Forms.TextBox();
            this.lblGrouping = new System.Windows.Forms.Label();
            this.tbGrouping = new System.Windows.Forms.TextBox();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.dtpExpirationDate = new System.Windows.Forms.DateTimePicker();
            this.lblPriceIn = new System.Windows.Forms.Label();
            this.nudPriceIn = new System.Windows.Forms.NumericUpDown();
            this.lblPriceOut = new System.Windows.Forms.Label();
            this.nudPriceOut = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceIn)).BeginInit();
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
            this.flpTop.Size = new System.Drawing.Size(420, 44);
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
            this.tlpData.Controls.Add(this.lblValue, 0, 0);
            this.tlpData.Controls.Add(this.tbValue, 1, 0);
            this.tlpData.Controls.Add(this.lblBarcode, 0, 1);
            this.tlpData.Controls.Add(this.tbBarcode, 1, 1);
            this.tlpData.Controls.Add(this.lblMeasure, 0, 2);
            this.tlpData.Controls.Add(this.tbMeasure, 1, 2);
            this.tlpData.Controls.Add(this.lblGrouping, 0, 3);
            this.tlpData.Controls.Add(this.tbGrouping, 1, 3);
            this.tlpData.Controls.Add(this.lblExpirationDate, 0, 4);
            this.tlpData.Controls.Add(this.dtpExpirationDate, 1, 4);
            this.tlpData.Controls.Add(this.lblPriceIn, 0, 5);
            this.tlpData.Controls.Add(this.nudPriceIn, 1, 5);
            this.tlpData.Controls.Add(this.lblPriceOut, 0, 6);
            this.tlpData.Controls.Add(this.nudPriceOut, 1, 6);
            this.tlpData.ColumnCount = 2;
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpData.RowCount = 7;
            this.tlpData.TabIndex = 1;
            this.tlpData.Name = "tlpData";
            // 
            // lblValue
            // 
            this.lblValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValue.AutoSize = true;
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = LormeVan.Resources.Lang.Значение;
            this.lblValue.Name = "lblValue";
            // 
            // tbValue
            // 
            this.tbValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbValue.TabIndex = 1;
            this.tbValue.Name = "tbValue";
            // 
            // lblBarcode
            // 
            this.lblBarcode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.TabIndex = 2;
            this.lblBarcode.Text = "Штрихкод";
            this.lblBarcode.Name = "lblBarcode";
            // 
            // tbBarcode
            // 
            this.tbBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBarcode.TabIndex = 3;
            this.tbBarcode.Name = "tbBarcode";
            // 
            // lblMeasure
            // 
            this.lblMeasure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMeasure.AutoSize = true;
            this.lblMeasure.TabIndex = 4;
            this.lblMeasure.Text = "Единица измерения";
            this.lblMeasure.Name = "lblMeasure";
            // 
            // tbMeasure
            // 
            this.tbMeasure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMeasure.TabIndex = 5;
            this.tbMeasure.Name = "tbMeasure";
            // 
            // lblGrouping
            // 
            this.lblGrouping.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGrouping.AutoSize = true;
            this.lblGrouping.TabIndex = 6;
            this.lblGrouping.Text = "Группировка";
            this.lblGrouping.Name = "lblGrouping";
            // 
            // tbGrouping
            // 
            this.tbGrouping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbGrouping.TabIndex = 7;
            this.tbGrouping.Name = "tbGrouping";
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExpirationDate.AutoSize = true;
            this.lblExpirationDate.TabIndex = 8;
            this.lblExpirationDate.Text = "Срок годности";
            this.lblExpirationDate.Name = "lblExpirationDate";
            // 
            // dtpExpirationDate
            // 
            this.dtpExpirationDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpExpirationDate.TabIndex = 9;
            this.dtpExpirationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpExpirationDate.ShowCheckBox = true;
            this.dtpExpirationDate.Name = "dtpExpirationDate";
            // 
            // lblPriceIn
            // 
            this.lblPriceIn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPriceIn.AutoSize = true;
            this.lblPriceIn.TabIndex = 10;
            this.lblPriceIn.Text = "Цена закупки";
            this.lblPriceIn.Name = "lblPriceIn";
            // 
            // nudPriceIn
            // 
            this.nudPriceIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudPriceIn.TabIndex = 11;
            this.nudPriceIn.DecimalPlaces = 2;
            this.nudPriceIn.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            this.nudPriceIn.Name = "nudPriceIn";
            // 
            // lblPriceOut
            // 
            this.lblPriceOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPriceOut.AutoSize = true;
            this.lblPriceOut.TabIndex = 12;
            this.lblPriceOut.Text = "Цена продажи";
            this.lblPriceOut.Name = "lblPriceOut";
            // 
            // nudPriceOut
            // 
            this.nudPriceOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudPriceOut.TabIndex = 13;
            this.nudPriceOut.DecimalPlaces = 2;
            this.nudPriceOut.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            this.nudPriceOut.Name = "nudPriceOut";
            // 
            // fGoodAttributeAdd
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 262);
            this.Controls.Add(this.tlpData);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fGoodAttributeAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LormeVan.Resources.Lang.Характеристика;
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceOut)).EndInit();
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
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox tbValue;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.TextBox tbBarcode;
        private System.Windows.Forms.Label lblMeasure;
        private System.Windows.Forms.TextBox tbMeasure;
        private System.Windows.Forms.Label lblGrouping;
        private System.Windows.Forms.TextBox tbGrouping;
        private System.Windows.Forms.Label lblExpirationDate;
        private System.Windows.Forms.DateTimePicker dtpExpirationDate;
        private System.Windows.Forms.Label lblPriceIn;
        private System.Windows.Forms.NumericUpDown nudPriceIn;
        private System.Windows.Forms.Label lblPriceOut;
        private System.Windows.Forms.NumericUpDown nudPriceOut;
    }
}
