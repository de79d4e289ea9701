namespace LormeVan.UI
{
    partial class FConditionOptions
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
            this.lblFrom = new System.Windows.Forms.Label();
            this.pnlFrom = new System.Windows.Forms.Panel();
            this.lblTo = new System.Windows.Forms.Label();
            this.pnlTo = new System.Windows.Forms.Panel();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.cbPeriod = new System.Windows.Forms.ComboBox();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.nudFrom = new System.Windows.Forms.NumericUpDown();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.nudTo = new System.Windows.Forms.NumericUpDown();
            this.clbDays = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTo)).BeginInit();
            this.flpTop.SuspendLayout();
            this.tlpData.SuspendLayout();
            this.pnlFrom.SuspendLayout();
            this.pnlTo.SuspendLayout();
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
            // tlpData
            // 
            this.tlpData.Controls.Add(this.lblFrom, 0, 0);
            this.tlpData.Controls.Add(this.pnlFrom, 1, 0);
            this.tlpData.Controls.Add(this.lblTo, 0, 1);
            this.tlpData.Controls.Add(this.pnlTo, 1, 1);
            this.tlpData.Controls.Add(this.lblPeriod, 0, 2);
            this.tlpData.Controls.Add(this.cbPeriod, 1, 2);
            this.tlpData.ColumnCount = 2;
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpData.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpData.RowCount = 3;
            this.tlpData.TabIndex = 1;
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpData.Size = new System.Drawing.Size(420, 96);
            this.tlpData.Name = "tlpData";
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFrom.AutoSize = true;
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "От";
            this.lblFrom.Name = "lblFrom";
            // 
            // pnlFrom
            // 
            this.pnlFrom.Controls.Add(this.dtpFrom);
            this.pnlFrom.Controls.Add(this.nudFrom);
            this.pnlFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFrom.TabIndex = 1;
            this.pnlFrom.Name = "pnlFrom";
            // 
            // lblTo
            // 
            this.lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTo.AutoSize = true;
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "До";
            this.lblTo.Name = "lblTo";
            // 
            // pnlTo
            // 
            this.pnlTo.Controls.Add(this.dtpTo);
            this.pnlTo.Controls.Add(this.nudTo);
            this.pnlTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTo.TabIndex = 3;
            this.pnlTo.Name = "pnlTo";
            // 
            // lblPeriod
            // 
            this.lblPeriod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.TabIndex = 4;
            this.lblPeriod.Text = "Период оборота";
            this.lblPeriod.Name = "lblPeriod";
            // 
            // cbPeriod
            // 
            this.cbPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPeriod.TabIndex = 5;
            this.cbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPeriod.Name = "cbPeriod";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.Name = "dtpFrom";
            // 
            // nudFrom
            // 
            this.nudFrom.DecimalPlaces = 2;
            this.nudFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudFrom.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            this.nudFrom.TabIndex = 1;
            this.nudFrom.Name = "nudFrom";
            // 
            // dtpTo
            // 
            this.dtpTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpTo.TabIndex = 0;
            this.dtpTo.Name = "dtpTo";
            // 
            // nudTo
            // 
            this.nudTo.DecimalPlaces = 2;
            this.nudTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudTo.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            this.nudTo.TabIndex = 1;
            this.nudTo.Name = "nudTo";
            // 
            // clbDays
            // 
            this.clbDays.CheckOnClick = true;
            this.clbDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbDays.IntegralHeight = false;
            this.clbDays.TabIndex = 2;
            this.clbDays.Name = "clbDays";
            // 
            // FConditionOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.Controls.Add(this.clbDays);
            this.Controls.Add(this.tlpData);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FConditionOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Условие";
            ((System.ComponentModel.ISupportInitialize)(this.nudTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrom)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.tlpData.ResumeLayout(false);
            this.tlpData.PerformLayout();
            this.pnlFrom.ResumeLayout(false);
            this.pnlFrom.PerformLayout();
            this.pnlTo.ResumeLayout(false);
            this.pnlTo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TableLayoutPanel tlpData;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Panel pnlFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Panel pnlTo;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.ComboBox cbPeriod;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.NumericUpDown nudFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.NumericUpDown nudTo;
        private System.Windows.Forms.CheckedListBox clbDays;
    }
}
