namespace LormeVan.UI
{
    partial class FMaxBenefitRow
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
            this.lblStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.lblPercent = new System.Windows.Forms.Label();
            this.nudPercent = new System.Windows.Forms.NumericUpDown();
            this.lblDays = new System.Windows.Forms.Label();
            this.flpDays = new System.Windows.Forms.FlowLayoutPanel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblGoodsMode = new System.Windows.Forms.Label();
            this.cbGoodsMode = new System.Windows.Forms.ComboBox();
            this.chbMon = new System.Windows.Forms.CheckBox();
            this.chbTue = new System.Windows.Forms.CheckBox();
            this.chbWed = new System.Windows.Forms.CheckBox();
            this.chbThu = new System.Windows.Forms.CheckBox();
            this.chbFri = new System.Windows.Forms.CheckBox();
            this.chbSat = new System.Windows.Forms.CheckBox();
            this.chbSun = new System.Windows.Forms.CheckBox();
            this.lblGroups = new System.Windows.Forms.Label();
            this.clbGroups = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudPercent)).BeginInit();
            this.flpTop.SuspendLayout();
            this.tlpData.SuspendLayout();
            this.flpDays.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.btnOK);
            this.flpTop.Controls.Add(this.btnClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Size = new System.Drawing.Size(500, 44);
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
            this.tlpData.Controls.Add(this.lblStatus, 0, 0);
            this.tlpData.Controls.Add(this.cbStatus, 1, 0);
            this.tlpData.Controls.Add(this.lblPercent, 0, 1);
            this.tlpData.Controls.Add(this.nudPercent, 1, 1);
            this.tlpData.Controls.Add(this.lblDays, 0, 2);
            this.tlpData.Controls.Add(this.flpDays, 1, 2);
            this.tlpData.Controls.Add(this.lblFrom, 0, 3);
            this.tlpData.Controls.Add(this.dtpFrom, 1, 3);
            this.tlpData.Controls.Add(this.lblTo, 0, 4);
            this.tlpData.Controls.Add(this.dtpTo, 1, 4);
            this.tlpData.Controls.Add(this.lblGoodsMode, 0, 5);
            this.tlpData.Controls.Add(this.cbGoodsMode, 1, 5);
            this.tlpData.ColumnCount = 2;
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpData.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpData.RowCount = 6;
            this.tlpData.TabIndex = 1;
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpData.Size = new System.Drawing.Size(500, 184);
            this.tlpData.Name = "tlpData";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.AutoSize = true;
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Льготная категория";
            this.lblStatus.Name = "lblStatus";
            // 
            // cbStatus
            // 
            this.cbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbStatus.TabIndex = 1;
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Name = "cbStatus";
            // 
            // lblPercent
            // 
            this.lblPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPercent.AutoSize = true;
            this.lblPercent.TabIndex = 2;
            this.lblPercent.Text = "Скидка, %";
            this.lblPercent.Name = "lblPercent";
            // 
            // nudPercent
            // 
            this.nudPercent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudPercent.TabIndex = 3;
            this.nudPercent.DecimalPlaces = 2;
            this.nudPercent.Name = "nudPercent";
            // 
            // lblDays
            // 
            this.lblDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDays.AutoSize = true;
            this.lblDays.TabIndex = 4;
            this.lblDays.Text = "Дни недели";
            this.lblDays.Name = "lblDays";
            // 
            // flpDays
            // 
            this.flpDays.Controls.Add(this.chbMon);
            this.flpDays.Controls.Add(this.chbTue);
            this.flpDays.Controls.Add(this.chbWed);
            this.flpDays.Controls.Add(this.chbThu);
            this.flpDays.Controls.Add(this.chbFri);
            this.flpDays.Controls.Add(this.chbSat);
            this.flpDays.Controls.Add(this.chbSun);
            this.flpDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpDays.TabIndex = 5;
            this.flpDays.Name = "flpDays";
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFrom.AutoSize = true;
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "Время с";
            this.lblFrom.Name = "lblFrom";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFrom.TabIndex = 7;
            this.dtpFrom.CustomFormat = "HH:mm";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.ShowUpDown = true;
            this.dtpFrom.Name = "dtpFrom";
            // 
            // lblTo
            // 
            this.lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTo.AutoSize = true;
            this.lblTo.TabIndex = 8;
            this.lblTo.Text = "Время по";
            this.lblTo.Name = "lblTo";
            // 
            // dtpTo
            // 
            this.dtpTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpTo.TabIndex = 9;
            this.dtpTo.CustomFormat = "HH:mm";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.ShowUpDown = true;
            this.dtpTo.Name = "dtpTo";
            // 
            // lblGoodsMode
            // 
            this.lblGoodsMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGoodsMode.AutoSize = true;
            this.lblGoodsMode.TabIndex = 10;
            this.lblGoodsMode.Text = "Товары";
            this.lblGoodsMode.Name = "lblGoodsMode";
            // 
            // cbGoodsMode
            // 
            this.cbGoodsMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbGoodsMode.TabIndex = 11;
            this.cbGoodsMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGoodsMode.Name = "cbGoodsMode";
            // 
            // chbMon
            // 
            this.chbMon.AutoSize = true;
            this.chbMon.TabIndex = 0;
            this.chbMon.Text = "пн";
            this.chbMon.Name = "chbMon";
            // 
            // chbTue
            // 
            this.chbTue.AutoSize = true;
            this.chbTue.TabIndex = 1;
            this.chbTue.Text = "вт";
            this.chbTue.Name = "chbTue";
            // 
            // chbWed
            // 
            this.chbWed.AutoSize = true;
            this.chbWed.TabIndex = 2;
            this.chbWed.Text = "ср";
            this.chbWed.Name = "chbWed";
            // 
            // chbThu
            // 
            this.chbThu.AutoSize = true;
            this.chbThu.TabIndex = 3;
            this.chbThu.Text = "чт";
            this.chbThu.Name = "chbThu";
            // 
            // chbFri
            // 
            this.chbFri.AutoSize = true;
            this.chbFri.TabIndex = 4;
            this.chbFri.Text = "пт";
            this.chbFri.Name = "chbFri";
            // 
            // chbSat
            // 
            this.chbSat.AutoSize = true;
            this.chbSat.TabIndex = 5;
            this.chbSat.Text = "сб";
            this.chbSat.Name = "chbSat";
            // 
            // chbSun
            // 
            this.chbSun.AutoSize = true;
            this.chbSun.TabIndex = 6;
            this.chbSun.Text = "вс";
            this.chbSun.Name = "chbSun";
            // 
            // lblGroups
            // 
            this.lblGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroups.Padding = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblGroups.Size = new System.Drawing.Size(460, 26);
            this.lblGroups.TabIndex = 2;
            this.lblGroups.Text = "Группы товаров";
            this.lblGroups.Name = "lblGroups";
            // 
            // clbGroups
            // 
            this.clbGroups.CheckOnClick = true;
            this.clbGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbGroups.IntegralHeight = false;
            this.clbGroups.TabIndex = 3;
            this.clbGroups.Name = "clbGroups";
            // 
            // FMaxBenefitRow
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(500, 460);
            this.Controls.Add(this.clbGroups);
            this.Controls.Add(this.lblGroups);
            this.Controls.Add(this.tlpData);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FMaxBenefitRow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Правило льготы MAX";
            ((System.ComponentModel.ISupportInitialize)(this.nudPercent)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.tlpData.ResumeLayout(false);
            this.tlpData.PerformLayout();
            this.flpDays.ResumeLayout(false);
            this.flpDays.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TableLayoutPanel tlpData;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.NumericUpDown nudPercent;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.FlowLayoutPanel flpDays;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblGoodsMode;
        private System.Windows.Forms.ComboBox cbGoodsMode;
        private System.Windows.Forms.CheckBox chbMon;
        private System.Windows.Forms.CheckBox chbTue;
        private System.Windows.Forms.CheckBox chbWed;
        private System.Windows.Forms.CheckBox chbThu;
        private System.Windows.Forms.CheckBox chbFri;
        private System.Windows.Forms.CheckBox chbSat;
        private System.Windows.Forms.CheckBox chbSun;
        private System.Windows.Forms.Label lblGroups;
        private System.Windows.Forms.CheckedListBox clbGroups;
    }
}
