namespace CylaRen
{
    partial class fWriteOffExcise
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fWriteOffExcise));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.khgMain = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgAutoFill = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgAddMark = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgCheckMarks = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgDocData = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tlpDoc = new System.Windows.Forms.TableLayoutPanel();
            this.dgvExcises = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.ktbExcise = new Krypton.Toolkit.KryptonTextBox();
            this.tsGoods = new System.Windows.Forms.ToolStrip();
            this.tsbSaveApply = new System.Windows.Forms.ToolStripButton();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgMain.Panel)).BeginInit();
            this.khgMain.Panel.SuspendLayout();
            this.khgMain.SuspendLayout();
            this.tlpDoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcises)).BeginInit();
            this.tsGoods.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.khgMain, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 27);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 465F));
            this.tlpMain.Size = new System.Drawing.Size(1149, 465);
            this.tlpMain.TabIndex = 0;
            // 
            // khgMain
            // 
            this.khgMain.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.bshgAutoFill,
            this.bshgAddMark,
            this.bshgCheckMarks,
            this.bshgDocData});
            this.khgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgMain.Location = new System.Drawing.Point(0, 0);
            this.khgMain.Margin = new System.Windows.Forms.Padding(0);
            this.khgMain.Name = "khgMain";
            this.khgMain.PaletteMode = Krypton.Toolkit.PaletteMode.Custom;
            // 
            // khgMain.Panel
            // 
            this.khgMain.Panel.Controls.Add(this.tlpDoc);
            this.khgMain.Size = new System.Drawing.Size(1149, 465);
            this.khgMain.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgMain.TabIndex = 10;
            this.khgMain.ValuesPrimary.Heading = "Подключение кеги к оборудованию для розлива";
            this.khgMain.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("khgMain.ValuesPrimary.Image")));
            this.khgMain.ValuesSecondary.Heading = "";
            // 
            // bshgAutoFill
            // 
            this.bshgAutoFill.Image = ((System.Drawing.Image)(resources.GetObject("bshgAutoFill.Image")));
            this.bshgAutoFill.Text = "Автозаполение";
            this.bshgAutoFill.UniqueName = "294826d0d212466e8bcbe5862f33a672";
            this.bshgAutoFill.Click += new System.EventHandler(this.btnAutoFill_Click);
            // 
            // bshgAddMark
            // 
            this.bshgAddMark.Image = ((System.Drawing.Image)(resources.GetObject("bshgAddMark.Image")));
            this.bshgAddMark.Text = "Добавить марку";
            this.bshgAddMark.UniqueName = "fe8bc8a437b04efabc04fcde2b1fda73";
            this.bshgAddMark.Click += new System.EventHandler(this.btnAddExcise_Click);
            // 
            // bshgCheckMarks
            // 
            this.bshgCheckMarks.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bshgCheckMarks.Enabled = Krypton.Toolkit.ButtonEnabled.True;
            this.bshgCheckMarks.HeaderLocation = Krypton.Toolkit.HeaderLocation.SecondaryHeader;
            this.bshgCheckMarks.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgCheckMarks.Text = "Проверка марок";
            this.bshgCheckMarks.UniqueName = "93635b98682d42a484364208520a9aff";
            this.bshgCheckMarks.Click += new System.EventHandler(this.btnCheckExcise_Click);
            // 
            // bshgDocData
            // 
            this.bshgDocData.Image = ((System.Drawing.Image)(resources.GetObject("bshgDocData.Image")));
            this.bshgDocData.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgDocData.Tag = "";
            this.bshgDocData.Text = "Сведения о документе";
            this.bshgDocData.UniqueName = "8c383f6de3a746758683c956b6bf6ec4";
            this.bshgDocData.Click += new System.EventHandler(this.bshgDocData_Click);
            // 
            // tlpDoc
            // 
            this.tlpDoc.ColumnCount = 1;
            this.tlpDoc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDoc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDoc.Controls.Add(this.dgvExcises, 0, 1);
            this.tlpDoc.Controls.Add(this.ktbExcise, 0, 0);
            this.tlpDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDoc.Location = new System.Drawing.Point(0, 0);
            this.tlpDoc.Name = "tlpDoc";
            this.tlpDoc.RowCount = 2;
            this.tlpDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDoc.Size = new System.Drawing.Size(1147, 391);
            this.tlpDoc.TabIndex = 7;
            // 
            // dgvExcises
            // 
            this.dgvExcises.AllowUserToAddRows = false;
            this.dgvExcises.AllowUserToDeleteRows = false;
            this.dgvExcises.AllowUserToResizeRows = false;
            this.dgvExcises.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExcises.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvExcises.Location = new System.Drawing.Point(3, 42);
            this.dgvExcises.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvExcises.Name = "dgvExcises";
            this.dgvExcises.RowHeadersWidth = 51;
            this.dgvExcises.RowTemplate.Height = 24;
            this.dgvExcises.Size = new System.Drawing.Size(1141, 347);
            this.dgvExcises.TabIndex = 6;
            this.dgvExcises.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvExcises_CellValidating);
            // 
            // ktbExcise
            // 
            this.ktbExcise.CueHint.CueHintText = "Введите марку";
            this.ktbExcise.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbExcise.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbExcise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbExcise.Location = new System.Drawing.Point(3, 3);
            this.ktbExcise.MinimumSize = new System.Drawing.Size(0, 40);
            this.ktbExcise.Name = "ktbExcise";
            this.ktbExcise.Size = new System.Drawing.Size(1141, 40);
            this.ktbExcise.TabIndex = 7;
            this.ktbExcise.ToolTipValues.Description = "";
            this.ktbExcise.WordWrap = false;
            this.ktbExcise.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ktbExcise_KeyDown);
            // 
            // tsGoods
            // 
            this.tsGoods.BackColor = System.Drawing.Color.White;
            this.tsGoods.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsGoods.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsGoods.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsGoods.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSaveApply});
            this.tsGoods.Location = new System.Drawing.Point(0, 0);
            this.tsGoods.Name = "tsGoods";
            this.tsGoods.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsGoods.Size = new System.Drawing.Size(1149, 27);
            this.tsGoods.TabIndex = 18;
            this.tsGoods.Text = "toolStrip1";
            // 
            // tsbSaveApply
            // 
            this.tsbSaveApply.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tsbSaveApply.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveApply.Image")));
            this.tsbSaveApply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveApply.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.tsbSaveApply.Name = "tsbSaveApply";
            this.tsbSaveApply.Size = new System.Drawing.Size(167, 24);
            this.tsbSaveApply.Text = "Сохранить и закрыть";
            this.tsbSaveApply.Click += new System.EventHandler(this.btnCreateDoc_Click);
            // 
            // fWriteOffExcise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1149, 492);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.tsGoods);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "fWriteOffExcise";
            this.Text = "Создание документа для ГИС МТ";
            this.Load += new System.EventHandler(this.fWriteOffExcise_Load);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgMain.Panel)).EndInit();
            this.khgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgMain)).EndInit();
            this.khgMain.ResumeLayout(false);
            this.tlpDoc.ResumeLayout(false);
            this.tlpDoc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcises)).EndInit();
            this.tsGoods.ResumeLayout(false);
            this.tsGoods.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private LormeVan.UI.Components.TeltaRexDataGridView dgvExcises;
        private Krypton.Toolkit.KryptonHeaderGroup khgMain;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgAddMark;
        private System.Windows.Forms.ToolStrip tsGoods;
        private System.Windows.Forms.ToolStripButton tsbSaveApply;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgCheckMarks;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgAutoFill;
        private System.Windows.Forms.TableLayoutPanel tlpDoc;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgDocData;
        private Krypton.Toolkit.KryptonTextBox ktbExcise;
    }
}
