namespace LormeVan.Modules.TelraTix
{
    partial class FDocumentEdit
    {
        /// <summary>
        /// Контейнер компонентов формы
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        /// <param name="disposing">true, если управляемые ресурсы должны быть освобождены</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Инициализация элементов формы
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDocumentEdit));
            this.tbDokList = new System.Windows.Forms.TextBox();
            this.lblDokList = new System.Windows.Forms.Label();
            this.btnLoadDok = new System.Windows.Forms.Button();
            this.tbGroupingList = new System.Windows.Forms.TextBox();
            this.lblGroupingList = new System.Windows.Forms.Label();
            this.lblNewGrouping = new System.Windows.Forms.Label();
            this.tbNewGrouping = new System.Windows.Forms.TextBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.btnExpDate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpExpDate = new System.Windows.Forms.DateTimePicker();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tsslnfoCaption = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslInfoDoc = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlpMain.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbDokList
            // 
            this.tbDokList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDokList.Location = new System.Drawing.Point(3, 27);
            this.tbDokList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbDokList.Name = "tbDokList";
            this.tbDokList.Size = new System.Drawing.Size(331, 22);
            this.tbDokList.TabIndex = 0;
            this.tbDokList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDokList_KeyPress);
            // 
            // lblDokList
            // 
            this.lblDokList.AutoSize = true;
            this.lblDokList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDokList.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDokList.Location = new System.Drawing.Point(3, 0);
            this.lblDokList.Name = "lblDokList";
            this.lblDokList.Size = new System.Drawing.Size(331, 25);
            this.lblDokList.TabIndex = 1;
            this.lblDokList.Text = "Номера документов";
            this.lblDokList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLoadDok
            // 
            this.btnLoadDok.BackColor = System.Drawing.Color.DarkOrange;
            this.btnLoadDok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoadDok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadDok.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnLoadDok.ForeColor = System.Drawing.Color.White;
            this.btnLoadDok.Location = new System.Drawing.Point(337, 0);
            this.btnLoadDok.Margin = new System.Windows.Forms.Padding(0);
            this.btnLoadDok.Name = "btnLoadDok";
            this.tlpMain.SetRowSpan(this.btnLoadDok, 2);
            this.btnLoadDok.Size = new System.Drawing.Size(176, 55);
            this.btnLoadDok.TabIndex = 2;
            this.btnLoadDok.Text = "Подгрузить";
            this.btnLoadDok.UseVisualStyleBackColor = false;
            this.btnLoadDok.Click += new System.EventHandler(this.btnLoadDok_Click);
            // 
            // tbGroupingList
            // 
            this.tlpMain.SetColumnSpan(this.tbGroupingList, 2);
            this.tbGroupingList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbGroupingList.Location = new System.Drawing.Point(3, 82);
            this.tbGroupingList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbGroupingList.Multiline = true;
            this.tbGroupingList.Name = "tbGroupingList";
            this.tbGroupingList.Size = new System.Drawing.Size(507, 210);
            this.tbGroupingList.TabIndex = 3;
            // 
            // lblGroupingList
            // 
            this.lblGroupingList.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lblGroupingList, 2);
            this.lblGroupingList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroupingList.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGroupingList.Location = new System.Drawing.Point(3, 55);
            this.lblGroupingList.Name = "lblGroupingList";
            this.lblGroupingList.Size = new System.Drawing.Size(507, 25);
            this.lblGroupingList.TabIndex = 4;
            this.lblGroupingList.Text = "Номера циклов в выбранных документах:";
            this.lblGroupingList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNewGrouping
            // 
            this.lblNewGrouping.AutoSize = true;
            this.lblNewGrouping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNewGrouping.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNewGrouping.Location = new System.Drawing.Point(3, 294);
            this.lblNewGrouping.Name = "lblNewGrouping";
            this.lblNewGrouping.Size = new System.Drawing.Size(331, 25);
            this.lblNewGrouping.TabIndex = 6;
            this.lblNewGrouping.Text = "Изменить цикл на";
            this.lblNewGrouping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNewGrouping
            // 
            this.tbNewGrouping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbNewGrouping.Location = new System.Drawing.Point(3, 321);
            this.tbNewGrouping.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbNewGrouping.Name = "tbNewGrouping";
            this.tbNewGrouping.Size = new System.Drawing.Size(331, 22);
            this.tbNewGrouping.TabIndex = 5;
            // 
            // btnGo
            // 
            this.btnGo.BackColor = System.Drawing.Color.DarkOrange;
            this.btnGo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnGo.ForeColor = System.Drawing.Color.White;
            this.btnGo.Location = new System.Drawing.Point(340, 296);
            this.btnGo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnGo.Name = "btnGo";
            this.tlpMain.SetRowSpan(this.btnGo, 2);
            this.btnGo.Size = new System.Drawing.Size(170, 51);
            this.btnGo.TabIndex = 9;
            this.btnGo.Text = "Применить";
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tlpMain.Controls.Add(this.btnExpDate, 1, 7);
            this.tlpMain.Controls.Add(this.label1, 0, 7);
            this.tlpMain.Controls.Add(this.lblDokList, 0, 0);
            this.tlpMain.Controls.Add(this.btnGo, 1, 4);
            this.tlpMain.Controls.Add(this.tbDokList, 0, 1);
            this.tlpMain.Controls.Add(this.btnLoadDok, 1, 0);
            this.tlpMain.Controls.Add(this.lblGroupingList, 0, 2);
            this.tlpMain.Controls.Add(this.tbNewGrouping, 0, 5);
            this.tlpMain.Controls.Add(this.lblNewGrouping, 0, 4);
            this.tlpMain.Controls.Add(this.tbGroupingList, 0, 3);
            this.tlpMain.Controls.Add(this.dtpExpDate, 0, 8);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(4);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 9;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMain.Size = new System.Drawing.Size(513, 424);
            this.tlpMain.TabIndex = 10;
            // 
            // btnExpDate
            // 
            this.btnExpDate.BackColor = System.Drawing.Color.DarkOrange;
            this.btnExpDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExpDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExpDate.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnExpDate.ForeColor = System.Drawing.Color.White;
            this.btnExpDate.Location = new System.Drawing.Point(340, 371);
            this.btnExpDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExpDate.Name = "btnExpDate";
            this.tlpMain.SetRowSpan(this.btnExpDate, 2);
            this.btnExpDate.Size = new System.Drawing.Size(170, 51);
            this.btnExpDate.TabIndex = 11;
            this.btnExpDate.Text = "Применить";
            this.btnExpDate.UseVisualStyleBackColor = false;
            this.btnExpDate.Click += new System.EventHandler(this.btnExpDate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(3, 369);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(331, 25);
            this.label1.TabIndex = 10;
            this.label1.Text = "Изменить дату выкладки на";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // dtpExpDate
            // 
            this.dtpExpDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpExpDate.Location = new System.Drawing.Point(3, 397);
            this.dtpExpDate.Name = "dtpExpDate";
            this.dtpExpDate.Size = new System.Drawing.Size(331, 22);
            this.dtpExpDate.TabIndex = 12;
            // 
            // ssMain
            // 
            this.ssMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslnfoCaption,
            this.tsslInfoDoc});
            this.ssMain.Location = new System.Drawing.Point(0, 424);
            this.ssMain.Name = "ssMain";
            this.ssMain.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.ssMain.Size = new System.Drawing.Size(513, 26);
            this.ssMain.TabIndex = 11;
            this.ssMain.Text = "statusStrip1";
            // 
            // tsslnfoCaption
            // 
            this.tsslnfoCaption.Name = "tsslnfoCaption";
            this.tsslnfoCaption.Size = new System.Drawing.Size(297, 20);
            this.tsslnfoCaption.Text = "Суммарная информация по документам:";
            // 
            // tsslInfoDoc
            // 
            this.tsslInfoDoc.Name = "tsslInfoDoc";
            this.tsslInfoDoc.Size = new System.Drawing.Size(0, 20);
            // 
            // FDocumentEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 450);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.ssMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FDocumentEdit";
            this.Text = "Изменение цикла в документе";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbDokList;
        private System.Windows.Forms.Label lblDokList;
        private System.Windows.Forms.Button btnLoadDok;
        private System.Windows.Forms.TextBox tbGroupingList;
        private System.Windows.Forms.Label lblGroupingList;
        private System.Windows.Forms.Label lblNewGrouping;
        private System.Windows.Forms.TextBox tbNewGrouping;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.ToolStripStatusLabel tsslnfoCaption;
        private System.Windows.Forms.ToolStripStatusLabel tsslInfoDoc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnExpDate;
        private System.Windows.Forms.DateTimePicker dtpExpDate;
    }
}
