namespace NortaVio
{
    partial class FMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMain));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pBottom = new System.Windows.Forms.Panel();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pOptions = new System.Windows.Forms.Panel();
            this.llDownloadApp = new System.Windows.Forms.LinkLabel();
            this.llService = new System.Windows.Forms.LinkLabel();
            this.pConnectionString = new System.Windows.Forms.Panel();
            this.tbConnectionString = new System.Windows.Forms.TextBox();
            this.lblConnectionString = new System.Windows.Forms.Label();
            this.dgvMain = new System.Windows.Forms.DataGridView();
            this.cmsSelectApp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPriceChecker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGoCheckIN = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUScan = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUWaiter = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsServicePages = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiServiceCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGuestMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCallWaiter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGuestMenuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpMain.SuspendLayout();
            this.pBottom.SuspendLayout();
            this.pOptions.SuspendLayout();
            this.pConnectionString.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.cmsSelectApp.SuspendLayout();
            this.cmsServicePages.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.pBottom, 0, 4);
            this.tlpMain.Controls.Add(this.lblCaption, 0, 0);
            this.tlpMain.Controls.Add(this.pOptions, 0, 1);
            this.tlpMain.Controls.Add(this.pConnectionString, 0, 2);
            this.tlpMain.Controls.Add(this.dgvMain, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(4);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpMain.Size = new System.Drawing.Size(877, 362);
            this.tlpMain.TabIndex = 15;
            // 
            // pBottom
            // 
            this.pBottom.BackColor = System.Drawing.Color.White;
            this.pBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBottom.Controls.Add(this.btnRemove);
            this.pBottom.Controls.Add(this.btnStop);
            this.pBottom.Controls.Add(this.btnStart);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBottom.Location = new System.Drawing.Point(0, 300);
            this.pBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(877, 62);
            this.pBottom.TabIndex = 13;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.BackColor = System.Drawing.Color.Gray;
            this.btnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnRemove.ForeColor = System.Drawing.Color.White;
            this.btnRemove.Location = new System.Drawing.Point(512, 2);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(4);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(180, 54);
            this.btnRemove.TabIndex = 13;
            this.btnRemove.Text = "Удалить";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.BackColor = System.Drawing.Color.Tomato;
            this.btnStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStop.FlatAppearance.BorderSize = 0;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnStop.ForeColor = System.Drawing.Color.White;
            this.btnStop.Location = new System.Drawing.Point(695, 2);
            this.btnStop.Margin = new System.Windows.Forms.Padding(4);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(176, 54);
            this.btnStop.TabIndex = 11;
            this.btnStop.Text = "Остановить";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.YellowGreen;
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.FlatAppearance.BorderSize = 0;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnStart.ForeColor = System.Drawing.Color.White;
            this.btnStart.Location = new System.Drawing.Point(3, 2);
            this.btnStart.Margin = new System.Windows.Forms.Padding(4);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(180, 54);
            this.btnStart.TabIndex = 12;
            this.btnStart.Text = "Запустить";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(877, 62);
            this.lblCaption.TabIndex = 17;
            this.lblCaption.Text = "Управление службами";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pOptions
            // 
            this.pOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pOptions.Controls.Add(this.llDownloadApp);
            this.pOptions.Controls.Add(this.llService);
            this.pOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pOptions.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pOptions.Location = new System.Drawing.Point(0, 62);
            this.pOptions.Margin = new System.Windows.Forms.Padding(0);
            this.pOptions.Name = "pOptions";
            this.pOptions.Size = new System.Drawing.Size(877, 39);
            this.pOptions.TabIndex = 18;
            // 
            // llDownloadApp
            // 
            this.llDownloadApp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llDownloadApp.AutoSize = true;
            this.llDownloadApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llDownloadApp.Location = new System.Drawing.Point(4, 11);
            this.llDownloadApp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llDownloadApp.Name = "llDownloadApp";
            this.llDownloadApp.Size = new System.Drawing.Size(171, 18);
            this.llDownloadApp.TabIndex = 3;
            this.llDownloadApp.TabStop = true;
            this.llDownloadApp.Text = "Скачать приложение";
            this.llDownloadApp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDownloadApp_LinkClicked);
            // 
            // llService
            // 
            this.llService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llService.AutoSize = true;
            this.llService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llService.Location = new System.Drawing.Point(628, 11);
            this.llService.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llService.Name = "llService";
            this.llService.Size = new System.Drawing.Size(214, 18);
            this.llService.TabIndex = 2;
            this.llService.TabStop = true;
            this.llService.Text = "Открыть страницу сервиса";
            this.llService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llService_LinkClicked);
            // 
            // pConnectionString
            // 
            this.pConnectionString.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pConnectionString.Controls.Add(this.tbConnectionString);
            this.pConnectionString.Controls.Add(this.lblConnectionString);
            this.pConnectionString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pConnectionString.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pConnectionString.Location = new System.Drawing.Point(0, 101);
            this.pConnectionString.Margin = new System.Windows.Forms.Padding(0);
            this.pConnectionString.Name = "pConnectionString";
            this.pConnectionString.Size = new System.Drawing.Size(877, 39);
            this.pConnectionString.TabIndex = 19;
            // 
            // tbConnectionString
            // 
            this.tbConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbConnectionString.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbConnectionString.Location = new System.Drawing.Point(207, 5);
            this.tbConnectionString.Margin = new System.Windows.Forms.Padding(4);
            this.tbConnectionString.Name = "tbConnectionString";
            this.tbConnectionString.Size = new System.Drawing.Size(665, 26);
            this.tbConnectionString.TabIndex = 3;
            // 
            // lblConnectionString
            // 
            this.lblConnectionString.AutoSize = true;
            this.lblConnectionString.Location = new System.Drawing.Point(4, 9);
            this.lblConnectionString.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConnectionString.Name = "lblConnectionString";
            this.lblConnectionString.Size = new System.Drawing.Size(179, 18);
            this.lblConnectionString.TabIndex = 2;
            this.lblConnectionString.Text = "Строка подключения:";
            // 
            // dgvMain
            // 
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.AllowUserToResizeColumns = false;
            this.dgvMain.AllowUserToResizeRows = false;
            this.dgvMain.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStatus,
            this.colName,
            this.colPort,
            this.colDescription});
            this.dgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMain.EnableHeadersVisualStyles = false;
            this.dgvMain.Location = new System.Drawing.Point(4, 144);
            this.dgvMain.Margin = new System.Windows.Forms.Padding(4);
            this.dgvMain.MultiSelect = false;
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowHeadersVisible = false;
            this.dgvMain.RowHeadersWidth = 51;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.AntiqueWhite;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvMain.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMain.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dgvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMain.Size = new System.Drawing.Size(869, 152);
            this.dgvMain.TabIndex = 20;
            // 
            // cmsSelectApp
            // 
            this.cmsSelectApp.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsSelectApp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPriceChecker,
            this.tsmiGoCheckIN,
            this.tsmiUScan,
            this.tsmiUOrder,
            this.tsmiUWaiter});
            this.cmsSelectApp.Name = "cmsSelectApp";
            this.cmsSelectApp.Size = new System.Drawing.Size(163, 124);
            // 
            // tsmiPriceChecker
            // 
            this.tsmiPriceChecker.Name = "tsmiPriceChecker";
            this.tsmiPriceChecker.Size = new System.Drawing.Size(162, 24);
            this.tsmiPriceChecker.Tag = "TelteVia";
            this.tsmiPriceChecker.Text = "PriceChecker";
            this.tsmiPriceChecker.Click += new System.EventHandler(this.tsmiSelectApp_Click);
            // 
            // tsmiGoCheckIN
            // 
            this.tsmiGoCheckIN.Name = "tsmiGoCheckIN";
            this.tsmiGoCheckIN.Size = new System.Drawing.Size(162, 24);
            this.tsmiGoCheckIN.Tag = "TeltaRexGoCheckIn";
            this.tsmiGoCheckIN.Text = "GoCheckIn";
            this.tsmiGoCheckIN.Click += new System.EventHandler(this.tsmiSelectApp_Click);
            // 
            // tsmiUScan
            // 
            this.tsmiUScan.Name = "tsmiUScan";
            this.tsmiUScan.Size = new System.Drawing.Size(162, 24);
            this.tsmiUScan.Tag = "uScan";
            this.tsmiUScan.Text = "uScan";
            this.tsmiUScan.Click += new System.EventHandler(this.tsmiSelectApp_Click);
            // 
            // tsmiUOrder
            // 
            this.tsmiUOrder.Name = "tsmiUOrder";
            this.tsmiUOrder.Size = new System.Drawing.Size(162, 24);
            this.tsmiUOrder.Tag = "uOrder";
            this.tsmiUOrder.Text = "uOrder";
            this.tsmiUOrder.Click += new System.EventHandler(this.tsmiSelectApp_Click);
            // 
            // tsmiUWaiter
            // 
            this.tsmiUWaiter.Name = "tsmiUWaiter";
            this.tsmiUWaiter.Size = new System.Drawing.Size(162, 24);
            this.tsmiUWaiter.Tag = "uWaiter";
            this.tsmiUWaiter.Text = "uWaiter";
            this.tsmiUWaiter.Click += new System.EventHandler(this.tsmiSelectApp_Click);
            // 
            // cmsServicePages
            // 
            this.cmsServicePages.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsServicePages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiServiceCheck,
            this.tsmiGuestMenu,
            this.tsmiCallWaiter,
            this.tsmiGuestMenuSettings});
            this.cmsServicePages.Name = "cmsServicePages";
            this.cmsServicePages.Size = new System.Drawing.Size(310, 100);
            // 
            // tsmiServiceCheck
            // 
            this.tsmiServiceCheck.Name = "tsmiServiceCheck";
            this.tsmiServiceCheck.Size = new System.Drawing.Size(309, 24);
            this.tsmiServiceCheck.Tag = "";
            this.tsmiServiceCheck.Text = "Проверка сервиса";
            this.tsmiServiceCheck.Click += new System.EventHandler(this.tsmiServicePage_Click);
            // 
            // tsmiGuestMenu
            // 
            this.tsmiGuestMenu.Name = "tsmiGuestMenu";
            this.tsmiGuestMenu.Size = new System.Drawing.Size(309, 24);
            this.tsmiGuestMenu.Tag = "/guestmenu";
            this.tsmiGuestMenu.Text = "Показать меню для гостей";
            this.tsmiGuestMenu.Click += new System.EventHandler(this.tsmiServicePage_Click);
            // 
            // tsmiCallWaiter
            // 
            this.tsmiCallWaiter.Name = "tsmiCallWaiter";
            this.tsmiCallWaiter.Size = new System.Drawing.Size(309, 24);
            this.tsmiCallWaiter.Tag = "/callwaiter";
            this.tsmiCallWaiter.Text = "Показать вызов официанта";
            this.tsmiCallWaiter.Click += new System.EventHandler(this.tsmiServicePage_Click);
            // 
            // tsmiGuestMenuSettings
            // 
            this.tsmiGuestMenuSettings.Name = "tsmiGuestMenuSettings";
            this.tsmiGuestMenuSettings.Size = new System.Drawing.Size(309, 24);
            this.tsmiGuestMenuSettings.Tag = "/guestmenu-settings.html";
            this.tsmiGuestMenuSettings.Text = "Открыть настройки меню для гостей";
            this.tsmiGuestMenuSettings.Click += new System.EventHandler(this.tsmiServicePage_Click);
            // 
            // colStatus
            // 
            this.colStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "Состояние";
            this.colStatus.MinimumWidth = 6;
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 113;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "Имя";
            this.colName.MinimumWidth = 6;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 66;
            // 
            // colPort
            // 
            this.colPort.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colPort.DataPropertyName = "Port";
            this.colPort.HeaderText = "Порт";
            this.colPort.MinimumWidth = 6;
            this.colPort.Name = "colPort";
            this.colPort.Width = 72;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.HeaderText = "Описание";
            this.colDescription.MinimumWidth = 6;
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // FMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(877, 362);
            this.Controls.Add(this.tlpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FMain";
            this.Text = "TeltaRex Manager Services";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.pBottom.ResumeLayout(false);
            this.pOptions.ResumeLayout(false);
            this.pOptions.PerformLayout();
            this.pConnectionString.ResumeLayout(false);
            this.pConnectionString.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.cmsSelectApp.ResumeLayout(false);
            this.cmsServicePages.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel pBottom;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Panel pOptions;
        private System.Windows.Forms.Panel pConnectionString;
        private System.Windows.Forms.TextBox tbConnectionString;
        private System.Windows.Forms.Label lblConnectionString;
        private System.Windows.Forms.LinkLabel llService;
        private System.Windows.Forms.DataGridView dgvMain;
        private System.Windows.Forms.LinkLabel llDownloadApp;
        private System.Windows.Forms.ContextMenuStrip cmsSelectApp;
        private System.Windows.Forms.ToolStripMenuItem tsmiPriceChecker;
        private System.Windows.Forms.ToolStripMenuItem tsmiGoCheckIN;
        private System.Windows.Forms.ToolStripMenuItem tsmiUScan;
        private System.Windows.Forms.ToolStripMenuItem tsmiUOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmiUWaiter;
        private System.Windows.Forms.ContextMenuStrip cmsServicePages;
        private System.Windows.Forms.ToolStripMenuItem tsmiServiceCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmiGuestMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiCallWaiter;
        private System.Windows.Forms.ToolStripMenuItem tsmiGuestMenuSettings;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
    }
}
