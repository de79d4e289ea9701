namespace LormeVan.Modules.TelraTix
{
    partial class FMHTransfer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMHTransfer));
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpTransferIn = new System.Windows.Forms.TabPage();
            this.tlpTransferIn = new System.Windows.Forms.TableLayoutPanel();
            this.lblTransferCity = new System.Windows.Forms.Label();
            this.btnTransferIn = new System.Windows.Forms.Button();
            this.dtpExpDate = new System.Windows.Forms.DateTimePicker();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.tbGrouping = new System.Windows.Forms.TextBox();
            this.tbTransferCity = new System.Windows.Forms.TextBox();
            this.lblGrouping = new System.Windows.Forms.Label();
            this.lblGoodsGroups = new System.Windows.Forms.Label();
            this.tbGoodsGroups = new System.Windows.Forms.TextBox();
            this.tpTransferOut = new System.Windows.Forms.TabPage();
            this.lblDocListInfo = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.tbDokList = new System.Windows.Forms.TextBox();
            this.lblDokList = new System.Windows.Forms.Label();
            this.ofdOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.tcMain.SuspendLayout();
            this.tpTransferIn.SuspendLayout();
            this.tlpTransferIn.SuspendLayout();
            this.tpTransferOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tcMain.Controls.Add(this.tpTransferIn);
            this.tcMain.Controls.Add(this.tpTransferOut);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.ItemSize = new System.Drawing.Size(0, 1);
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Margin = new System.Windows.Forms.Padding(0);
            this.tcMain.Name = "tcMain";
            this.tcMain.Padding = new System.Drawing.Point(0, 0);
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(373, 368);
            this.tcMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tcMain.TabIndex = 0;
            this.tcMain.TabStop = false;
            // 
            // tpTransferIn
            // 
            this.tpTransferIn.Controls.Add(this.tlpTransferIn);
            this.tpTransferIn.Location = new System.Drawing.Point(4, 5);
            this.tpTransferIn.Margin = new System.Windows.Forms.Padding(0);
            this.tpTransferIn.Name = "tpTransferIn";
            this.tpTransferIn.Size = new System.Drawing.Size(365, 359);
            this.tpTransferIn.TabIndex = 0;
            this.tpTransferIn.Text = "Прием товара";
            this.tpTransferIn.UseVisualStyleBackColor = true;
            // 
            // tlpTransferIn
            // 
            this.tlpTransferIn.ColumnCount = 1;
            this.tlpTransferIn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransferIn.Controls.Add(this.lblTransferCity, 0, 0);
            this.tlpTransferIn.Controls.Add(this.btnTransferIn, 0, 9);
            this.tlpTransferIn.Controls.Add(this.dtpExpDate, 0, 8);
            this.tlpTransferIn.Controls.Add(this.lblInfo, 0, 6);
            this.tlpTransferIn.Controls.Add(this.lblExpDate, 0, 7);
            this.tlpTransferIn.Controls.Add(this.tbGrouping, 0, 5);
            this.tlpTransferIn.Controls.Add(this.tbTransferCity, 0, 1);
            this.tlpTransferIn.Controls.Add(this.lblGrouping, 0, 4);
            this.tlpTransferIn.Controls.Add(this.lblGoodsGroups, 0, 2);
            this.tlpTransferIn.Controls.Add(this.tbGoodsGroups, 0, 3);
            this.tlpTransferIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTransferIn.Location = new System.Drawing.Point(0, 0);
            this.tlpTransferIn.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTransferIn.Name = "tlpTransferIn";
            this.tlpTransferIn.RowCount = 10;
            this.tlpTransferIn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTransferIn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpTransferIn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTransferIn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpTransferIn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTransferIn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpTransferIn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tlpTransferIn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTransferIn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpTransferIn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransferIn.Size = new System.Drawing.Size(365, 359);
            this.tlpTransferIn.TabIndex = 10;
            // 
            // lblTransferCity
            // 
            this.lblTransferCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTransferCity.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTransferCity.Location = new System.Drawing.Point(0, 0);
            this.lblTransferCity.Margin = new System.Windows.Forms.Padding(0);
            this.lblTransferCity.Name = "lblTransferCity";
            this.lblTransferCity.Size = new System.Drawing.Size(365, 25);
            this.lblTransferCity.TabIndex = 8;
            this.lblTransferCity.Text = "Перемещение из";
            this.lblTransferCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTransferIn
            // 
            this.btnTransferIn.BackColor = System.Drawing.Color.DarkOrange;
            this.btnTransferIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTransferIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransferIn.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTransferIn.ForeColor = System.Drawing.Color.White;
            this.btnTransferIn.Location = new System.Drawing.Point(3, 259);
            this.btnTransferIn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnTransferIn.Name = "btnTransferIn";
            this.btnTransferIn.Size = new System.Drawing.Size(359, 98);
            this.btnTransferIn.TabIndex = 0;
            this.btnTransferIn.Text = "Выберите файл";
            this.btnTransferIn.UseVisualStyleBackColor = false;
            this.btnTransferIn.Click += new System.EventHandler(this.btnTransferIn_Click);
            // 
            // dtpExpDate
            // 
            this.dtpExpDate.CalendarFont = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtpExpDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpExpDate.Location = new System.Drawing.Point(3, 229);
            this.dtpExpDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtpExpDate.Name = "dtpExpDate";
            this.dtpExpDate.Size = new System.Drawing.Size(359, 22);
            this.dtpExpDate.TabIndex = 4;
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.AntiqueWhite;
            this.lblInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblInfo.Location = new System.Drawing.Point(0, 165);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(365, 37);
            this.lblInfo.TabIndex = 5;
            this.lblInfo.Text = "Оставьте эти поля пустыми, если данные совпадают с тем, что в файле.";
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExpDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblExpDate.Location = new System.Drawing.Point(3, 202);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(359, 25);
            this.lblExpDate.TabIndex = 3;
            this.lblExpDate.Text = "Дата выкладки";
            this.lblExpDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbGrouping
            // 
            this.tbGrouping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbGrouping.Location = new System.Drawing.Point(3, 137);
            this.tbGrouping.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbGrouping.Name = "tbGrouping";
            this.tbGrouping.Size = new System.Drawing.Size(359, 22);
            this.tbGrouping.TabIndex = 7;
            // 
            // tbTransferCity
            // 
            this.tbTransferCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbTransferCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTransferCity.Location = new System.Drawing.Point(3, 27);
            this.tbTransferCity.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbTransferCity.Name = "tbTransferCity";
            this.tbTransferCity.Size = new System.Drawing.Size(359, 22);
            this.tbTransferCity.TabIndex = 9;
            // 
            // lblGrouping
            // 
            this.lblGrouping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGrouping.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGrouping.Location = new System.Drawing.Point(3, 110);
            this.lblGrouping.Name = "lblGrouping";
            this.lblGrouping.Size = new System.Drawing.Size(359, 25);
            this.lblGrouping.TabIndex = 6;
            this.lblGrouping.Text = "Номер цикла";
            this.lblGrouping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGoodsGroups
            // 
            this.lblGoodsGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGoodsGroups.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGoodsGroups.Location = new System.Drawing.Point(0, 55);
            this.lblGoodsGroups.Margin = new System.Windows.Forms.Padding(0);
            this.lblGoodsGroups.Name = "lblGoodsGroups";
            this.lblGoodsGroups.Size = new System.Drawing.Size(365, 25);
            this.lblGoodsGroups.TabIndex = 1;
            this.lblGoodsGroups.Text = "Группа товаров";
            this.lblGoodsGroups.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbGoodsGroups
            // 
            this.tbGoodsGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbGoodsGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbGoodsGroups.Location = new System.Drawing.Point(3, 82);
            this.tbGoodsGroups.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbGoodsGroups.Name = "tbGoodsGroups";
            this.tbGoodsGroups.Size = new System.Drawing.Size(359, 22);
            this.tbGoodsGroups.TabIndex = 2;
            // 
            // tpTransferOut
            // 
            this.tpTransferOut.Controls.Add(this.lblDocListInfo);
            this.tpTransferOut.Controls.Add(this.btnStart);
            this.tpTransferOut.Controls.Add(this.tbDokList);
            this.tpTransferOut.Controls.Add(this.lblDokList);
            this.tpTransferOut.Location = new System.Drawing.Point(4, 5);
            this.tpTransferOut.Margin = new System.Windows.Forms.Padding(0);
            this.tpTransferOut.Name = "tpTransferOut";
            this.tpTransferOut.Size = new System.Drawing.Size(365, 359);
            this.tpTransferOut.TabIndex = 1;
            this.tpTransferOut.Text = "Отправка товара";
            this.tpTransferOut.UseVisualStyleBackColor = true;
            // 
            // lblDocListInfo
            // 
            this.lblDocListInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocListInfo.AutoSize = true;
            this.lblDocListInfo.BackColor = System.Drawing.Color.AntiqueWhite;
            this.lblDocListInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDocListInfo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDocListInfo.Location = new System.Drawing.Point(227, 46);
            this.lblDocListInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDocListInfo.Name = "lblDocListInfo";
            this.lblDocListInfo.Size = new System.Drawing.Size(116, 19);
            this.lblDocListInfo.TabIndex = 3;
            this.lblDocListInfo.Text = "Через запятую";
            this.lblDocListInfo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.DarkOrange;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnStart.ForeColor = System.Drawing.Color.White;
            this.btnStart.Location = new System.Drawing.Point(5, 283);
            this.btnStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(352, 69);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "Выгрузить";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // tbDokList
            // 
            this.tbDokList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDokList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDokList.Location = new System.Drawing.Point(7, 22);
            this.tbDokList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbDokList.Name = "tbDokList";
            this.tbDokList.Size = new System.Drawing.Size(349, 22);
            this.tbDokList.TabIndex = 1;
            this.tbDokList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDokList_KeyPress);
            // 
            // lblDokList
            // 
            this.lblDokList.AutoSize = true;
            this.lblDokList.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDokList.Location = new System.Drawing.Point(3, 2);
            this.lblDokList.Name = "lblDokList";
            this.lblDokList.Size = new System.Drawing.Size(237, 18);
            this.lblDokList.TabIndex = 0;
            this.lblDokList.Text = "Номера документов списания";
            // 
            // FMHTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 368);
            this.Controls.Add(this.tcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FMHTransfer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Перемещение";
            this.tcMain.ResumeLayout(false);
            this.tpTransferIn.ResumeLayout(false);
            this.tlpTransferIn.ResumeLayout(false);
            this.tlpTransferIn.PerformLayout();
            this.tpTransferOut.ResumeLayout(false);
            this.tpTransferOut.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpTransferIn;
        private System.Windows.Forms.TabPage tpTransferOut;
        private System.Windows.Forms.Button btnTransferIn;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.TextBox tbDokList;
        private System.Windows.Forms.Label lblDokList;
        private System.Windows.Forms.OpenFileDialog ofdOpenFile;
        private System.Windows.Forms.DateTimePicker dtpExpDate;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.TextBox tbGoodsGroups;
        private System.Windows.Forms.Label lblGoodsGroups;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.TextBox tbGrouping;
        private System.Windows.Forms.Label lblGrouping;
        private System.Windows.Forms.TextBox tbTransferCity;
        private System.Windows.Forms.Label lblTransferCity;
        private System.Windows.Forms.TableLayoutPanel tlpTransferIn;
        private System.Windows.Forms.Label lblDocListInfo;
    }
}
