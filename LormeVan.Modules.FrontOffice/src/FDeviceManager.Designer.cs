using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LormeVan.UI.Components;

namespace LormeVan.Modules.FrontOffice
{
    partial class FDeviceManager
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var cellStyle = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(FDeviceManager));
            btnCancel = new Button();
            tlpMain = new TableLayoutPanel();
            lblCaption = new Label();
            dgvDeviceManager = new DataGridView();
            colName = new DataGridViewTextBoxColumn();
            colGroupName = new DataGridViewTextBoxColumn();
            pMoneyInOut = new Panel();
            tbSum = new TextBox();
            btnMoneyIn = new ButtonNotFocus();
            btnMoneyOut = new ButtonNotFocus();
            lblSum = new Label();
            flpButtons = new FlowLayoutPanel();
            btnLoadScale = new ButtonNotFocus();
            btnReportX = new ButtonNotFocus();
            btnReportZ = new ButtonNotFocus();
            btnTerminalReportZ = new ButtonNotFocus();
            btnTerminalReportX = new ButtonNotFocus();
            btnTerminalControlReport = new ButtonNotFocus();
            teltaRexNumPad1 = new TeltaRexNumPad();
            tlpMain.SuspendLayout();
            ((ISupportInitialize) dgvDeviceManager).BeginInit();
            pMoneyInOut.SuspendLayout();
            flpButtons.SuspendLayout();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.AccessibleDescription = "Отмена";
            btnCancel.BackColor = Color.Firebrick;
            tlpMain.SetColumnSpan(btnCancel, 2);
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.Dock = DockStyle.Fill;
            btnCancel.FlatAppearance.BorderColor = Color.White;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnCancel.ForeColor = Color.White;
            btnCancel.Image = (Image) resources.GetObject("btnCancel.Image");
            btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancel.Location = new Point(0, 447);
            btnCancel.Margin = new Padding(0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(386, 57);
            btnCancel.TabIndex = 7;
            btnCancel.TabStop = false;
            btnCancel.Text = "Отмена (ESC)";
            btnCancel.TextAlign = ContentAlignment.MiddleRight;
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += btnCancel_Click;
            // 
            // tlpMain
            // 
            tlpMain.BackColor = Color.Gainsboro;
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 194F));
            tlpMain.Controls.Add(btnCancel, 0, 5);
            tlpMain.Controls.Add(lblCaption, 0, 0);
            tlpMain.Controls.Add(dgvDeviceManager, 0, 1);
            tlpMain.Controls.Add(pMoneyInOut, 0, 3);
            tlpMain.Controls.Add(flpButtons, 0, 2);
            tlpMain.Controls.Add(teltaRexNumPad1, 1, 1);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(2, 0);
            tlpMain.Margin = new Padding(0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 6;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 258F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 57F));
            tlpMain.Size = new Size(386, 504);
            tlpMain.TabIndex = 8;
            // 
            // lblCaption
            // 
            lblCaption.BackColor = Color.FromArgb(26, 26, 26);
            tlpMain.SetColumnSpan(lblCaption, 2);
            lblCaption.Dock = DockStyle.Fill;
            lblCaption.Font = new Font("Century Gothic", 18F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblCaption.ForeColor = Color.White;
            lblCaption.ImageAlign = ContentAlignment.MiddleLeft;
            lblCaption.Location = new Point(0, 0);
            lblCaption.Margin = new Padding(0);
            lblCaption.Name = "lblCaption";
            lblCaption.Size = new Size(386, 56);
            lblCaption.TabIndex = 8;
            lblCaption.Text = "Панель управления";
            lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dgvDeviceManager
            // 
            dgvDeviceManager.AllowUserToAddRows = false;
            dgvDeviceManager.AllowUserToDeleteRows = false;
            dgvDeviceManager.AllowUserToResizeColumns = false;
            dgvDeviceManager.AllowUserToResizeRows = false;
            dgvDeviceManager.BackgroundColor = Color.WhiteSmoke;
            dgvDeviceManager.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDeviceManager.ColumnHeadersVisible = false;
            dgvDeviceManager.Columns.AddRange(new DataGridViewColumn[] {colName, colGroupName});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.Goldenrod;
            cellStyle.SelectionForeColor = Color.White;
            cellStyle.WrapMode = DataGridViewTriState.False;
            dgvDeviceManager.DefaultCellStyle = cellStyle;
            dgvDeviceManager.Dock = DockStyle.Fill;
            dgvDeviceManager.Location = new Point(0, 56);
            dgvDeviceManager.Margin = new Padding(0);
            dgvDeviceManager.MultiSelect = false;
            dgvDeviceManager.Name = "dgvDeviceManager";
            dgvDeviceManager.ReadOnly = true;
            dgvDeviceManager.RowHeadersVisible = false;
            dgvDeviceManager.RowTemplate.Height = 32;
            dgvDeviceManager.ScrollBars = ScrollBars.Vertical;
            dgvDeviceManager.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvDeviceManager.Size = new Size(192, 258);
            dgvDeviceManager.TabIndex = 11;
            // 
            // colName
            // 
            colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colName.DataPropertyName = "Name";
            colName.HeaderText = "Имя";
            colName.Name = "colName";
            colName.ReadOnly = true;
            // 
            // colGroupName
            // 
            colGroupName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colGroupName.DataPropertyName = "GroupName";
            colGroupName.HeaderText = "Группа";
            colGroupName.Name = "colGroupName";
            colGroupName.ReadOnly = true;
            // 
            // pMoneyInOut
            // 
            pMoneyInOut.BorderStyle = BorderStyle.FixedSingle;
            tlpMain.SetColumnSpan(pMoneyInOut, 2);
            pMoneyInOut.Controls.Add(tbSum);
            pMoneyInOut.Controls.Add(btnMoneyIn);
            pMoneyInOut.Controls.Add(btnMoneyOut);
            pMoneyInOut.Controls.Add(lblSum);
            pMoneyInOut.Dock = DockStyle.Fill;
            pMoneyInOut.Location = new Point(0, 380);
            pMoneyInOut.Margin = new Padding(0);
            pMoneyInOut.Name = "pMoneyInOut";
            pMoneyInOut.Size = new Size(386, 66);
            pMoneyInOut.TabIndex = 12;
            // 
            // tbSum
            // 
            tbSum.BorderStyle = BorderStyle.FixedSingle;
            tbSum.Font = new Font("Century Gothic", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            tbSum.Location = new Point(4, 25);
            tbSum.MaxLength = 10;
            tbSum.Name = "tbSum";
            tbSum.Size = new Size(121, 33);
            tbSum.TabIndex = 8;
            tbSum.Text = "0.00";
            tbSum.KeyPress += tbSum_KeyPress;
            tbSum.Validating += tbSum_Validating;
            // 
            // btnMoneyIn
            // 
            btnMoneyIn.BackColor = Color.DarkOrange;
            btnMoneyIn.Cursor = Cursors.Hand;
            btnMoneyIn.FlatAppearance.BorderColor = Color.White;
            btnMoneyIn.FlatStyle = FlatStyle.Flat;
            btnMoneyIn.Font = new Font("Century Gothic", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnMoneyIn.ForeColor = Color.White;
            btnMoneyIn.Location = new Point(128, 0);
            btnMoneyIn.Margin = new Padding(0);
            btnMoneyIn.Name = "btnMoneyIn";
            btnMoneyIn.Size = new Size(128, 64);
            btnMoneyIn.TabIndex = 6;
            btnMoneyIn.Tag = "";
            btnMoneyIn.Text = "Внесение";
            btnMoneyIn.UseVisualStyleBackColor = false;
            btnMoneyIn.Click += btnMoneyIn_Click;
            // 
            // btnMoneyOut
            // 
            btnMoneyOut.BackColor = Color.Gray;
            btnMoneyOut.Cursor = Cursors.Hand;
            btnMoneyOut.FlatAppearance.BorderColor = Color.White;
            btnMoneyOut.FlatStyle = FlatStyle.Flat;
            btnMoneyOut.Font = new Font("Century Gothic", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnMoneyOut.ForeColor = Color.White;
            btnMoneyOut.Location = new Point(256, 0);
            btnMoneyOut.Margin = new Padding(0);
            btnMoneyOut.Name = "btnMoneyOut";
            btnMoneyOut.Size = new Size(128, 64);
            btnMoneyOut.TabIndex = 7;
            btnMoneyOut.Tag = "";
            btnMoneyOut.Text = "Снятие";
            btnMoneyOut.UseVisualStyleBackColor = false;
            btnMoneyOut.Click += btnMoneyOut_Click;
            // 
            // lblSum
            // 
            lblSum.AutoSize = true;
            lblSum.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblSum.Location = new Point(1, 5);
            lblSum.Name = "lblSum";
            lblSum.Size = new Size(70, 21);
            lblSum.TabIndex = 9;
            lblSum.Text = "Сумма";
            // 
            // flpButtons
            // 
            flpButtons.BorderStyle = BorderStyle.FixedSingle;
            tlpMain.SetColumnSpan(flpButtons, 2);
            flpButtons.Controls.Add(btnLoadScale);
            flpButtons.Controls.Add(btnReportX);
            flpButtons.Controls.Add(btnReportZ);
            flpButtons.Controls.Add(btnTerminalReportZ);
            flpButtons.Controls.Add(btnTerminalReportX);
            flpButtons.Controls.Add(btnTerminalControlReport);
            flpButtons.Dock = DockStyle.Fill;
            flpButtons.Location = new Point(0, 314);
            flpButtons.Margin = new Padding(0);
            flpButtons.Name = "flpButtons";
            flpButtons.Size = new Size(386, 66);
            flpButtons.TabIndex = 13;
            // 
            // btnLoadScale
            // 
            btnLoadScale.BackColor = Color.Silver;
            btnLoadScale.Cursor = Cursors.Hand;
            btnLoadScale.FlatAppearance.BorderColor = Color.White;
            btnLoadScale.FlatStyle = FlatStyle.Flat;
            btnLoadScale.Font = new Font("Century Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnLoadScale.Image = (Image) resources.GetObject("btnLoadScale.Image");
            btnLoadScale.Location = new Point(0, 0);
            btnLoadScale.Margin = new Padding(0);
            btnLoadScale.Name = "btnLoadScale";
            btnLoadScale.Size = new Size(128, 64);
            btnLoadScale.TabIndex = 6;
            btnLoadScale.Tag = "";
            btnLoadScale.Text = "Загрузка весов";
            btnLoadScale.TextImageRelation = TextImageRelation.TextBeforeImage;
            btnLoadScale.UseVisualStyleBackColor = false;
            btnLoadScale.Click += btnLoadScale_Click;
            // 
            // btnReportX
            // 
            btnReportX.BackColor = Color.Silver;
            btnReportX.Cursor = Cursors.Hand;
            btnReportX.FlatAppearance.BorderColor = Color.White;
            btnReportX.FlatStyle = FlatStyle.Flat;
            btnReportX.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnReportX.Image = (Image) resources.GetObject("btnReportX.Image");
            btnReportX.Location = new Point(128, 0);
            btnReportX.Margin = new Padding(0);
            btnReportX.Name = "btnReportX";
            btnReportX.Size = new Size(128, 64);
            btnReportX.TabIndex = 1;
            btnReportX.Tag = "";
            btnReportX.Text = "X отчёт";
            btnReportX.TextImageRelation = TextImageRelation.TextBeforeImage;
            btnReportX.UseVisualStyleBackColor = false;
            btnReportX.Click += btnReportX_Click;
            // 
            // btnReportZ
            // 
            btnReportZ.BackColor = Color.Silver;
            btnReportZ.Cursor = Cursors.Hand;
            btnReportZ.FlatAppearance.BorderColor = Color.White;
            btnReportZ.FlatStyle = FlatStyle.Flat;
            btnReportZ.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnReportZ.Image = (Image) resources.GetObject("btnReportZ.Image");
            btnReportZ.Location = new Point(256, 0);
            btnReportZ.Margin = new Padding(0);
            btnReportZ.Name = "btnReportZ";
            btnReportZ.Size = new Size(128, 64);
            btnReportZ.TabIndex = 2;
            btnReportZ.Tag = "";
            btnReportZ.Text = "Z отчёт";
            btnReportZ.TextImageRelation = TextImageRelation.TextBeforeImage;
            btnReportZ.UseVisualStyleBackColor = false;
            btnReportZ.Click += btnReportZ_Click;
            // 
            // btnTerminalReportZ
            // 
            btnTerminalReportZ.BackColor = Color.BurlyWood;
            btnTerminalReportZ.Cursor = Cursors.Hand;
            btnTerminalReportZ.FlatAppearance.BorderColor = Color.White;
            btnTerminalReportZ.FlatStyle = FlatStyle.Flat;
            btnTerminalReportZ.Font = new Font("Century Gothic", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnTerminalReportZ.Location = new Point(0, 64);
            btnTerminalReportZ.Margin = new Padding(0);
            btnTerminalReportZ.Name = "btnTerminalReportZ";
            btnTerminalReportZ.Size = new Size(128, 64);
            btnTerminalReportZ.TabIndex = 3;
            btnTerminalReportZ.Tag = "";
            btnTerminalReportZ.Text = "Сверка итогов";
            btnTerminalReportZ.UseVisualStyleBackColor = false;
            btnTerminalReportZ.Click += btnTerminalReportZ_Click;
            // 
            // btnTerminalReportX
            // 
            btnTerminalReportX.BackColor = Color.BurlyWood;
            btnTerminalReportX.Cursor = Cursors.Hand;
            btnTerminalReportX.FlatAppearance.BorderColor = Color.White;
            btnTerminalReportX.FlatStyle = FlatStyle.Flat;
            btnTerminalReportX.Font = new Font("Century Gothic", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnTerminalReportX.Location = new Point(128, 64);
            btnTerminalReportX.Margin = new Padding(0);
            btnTerminalReportX.Name = "btnTerminalReportX";
            btnTerminalReportX.Size = new Size(128, 64);
            btnTerminalReportX.TabIndex = 4;
            btnTerminalReportX.Tag = "";
            btnTerminalReportX.Text = "Краткий отчёт";
            btnTerminalReportX.UseVisualStyleBackColor = false;
            btnTerminalReportX.Click += btnTerminalReportX_Click;
            // 
            // btnTerminalControlReport
            // 
            btnTerminalControlReport.BackColor = Color.BurlyWood;
            btnTerminalControlReport.Cursor = Cursors.Hand;
            btnTerminalControlReport.FlatAppearance.BorderColor = Color.White;
            btnTerminalControlReport.FlatStyle = FlatStyle.Flat;
            btnTerminalControlReport.Font = new Font("Century Gothic", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnTerminalControlReport.Location = new Point(256, 64);
            btnTerminalControlReport.Margin = new Padding(0);
            btnTerminalControlReport.Name = "btnTerminalControlReport";
            btnTerminalControlReport.Size = new Size(128, 64);
            btnTerminalControlReport.TabIndex = 5;
            btnTerminalControlReport.Tag = "";
            btnTerminalControlReport.Text = "Полный отчет";
            btnTerminalControlReport.UseVisualStyleBackColor = false;
            btnTerminalControlReport.Click += btnTerminalControlReport_Click;
            // 
            // teltaRexNumPad1
            // 
            teltaRexNumPad1.AdvButton = null;
            teltaRexNumPad1.AdvNumButtons = "0.25;0.75;0.33;1.25;0.4;1.5;0.5;1.75";
            teltaRexNumPad1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            teltaRexNumPad1.BorderStyle = BorderStyle.FixedSingle;
            teltaRexNumPad1.Dock = DockStyle.Fill;
            teltaRexNumPad1.IsBanknotes = false;
            teltaRexNumPad1.IsEnabledAdvButton = true;
            teltaRexNumPad1.IsFiveSubtract = false;
            teltaRexNumPad1.Location = new Point(192, 56);
            teltaRexNumPad1.Margin = new Padding(0);
            teltaRexNumPad1.Name = "teltaRexNumPad1";
            teltaRexNumPad1.Size = new Size(194, 258);
            teltaRexNumPad1.SizeButtons = 64;
            teltaRexNumPad1.TabIndex = 14;
            teltaRexNumPad1.TypeNumPad = TeltaRexNumPad.ETypeNumPad.Numeric;
            // 
            // FDeviceManager
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = Color.Gainsboro;
            ClientSize = new Size(390, 504);
            Controls.Add(tlpMain);
            Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon) resources.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FDeviceManager";
            Padding = new Padding(2, 0, 2, 0);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Панель управления";
            Load += FDeviceManager_Load;
            KeyDown += FDeviceManager_KeyDown;
            tlpMain.ResumeLayout(false);
            ((ISupportInitialize) dgvDeviceManager).EndInit();
            pMoneyInOut.ResumeLayout(false);
            pMoneyInOut.PerformLayout();
            flpButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        private Button btnCancel;
        private TableLayoutPanel tlpMain;
        private Label lblCaption;
        private DataGridView dgvDeviceManager;
        private Panel pMoneyInOut;
        private FlowLayoutPanel flpButtons;
        private ButtonNotFocus btnReportX;
        private ButtonNotFocus btnReportZ;
        private ButtonNotFocus btnTerminalReportZ;
        private ButtonNotFocus btnTerminalReportX;
        private ButtonNotFocus btnTerminalControlReport;
        private ButtonNotFocus btnLoadScale;
        private TextBox tbSum;
        private ButtonNotFocus btnMoneyIn;
        private ButtonNotFocus btnMoneyOut;
        private Label lblSum;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colGroupName;
        private TeltaRexNumPad teltaRexNumPad1;
    }
}
