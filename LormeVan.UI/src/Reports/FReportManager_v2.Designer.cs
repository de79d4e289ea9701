namespace LormeVan.UI.Reports
{
    partial class FReportManager_v2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FReportManager_v2));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlReport = new System.Windows.Forms.Panel();
            this.khgFilter = new Krypton.Toolkit.KryptonHeaderGroup();
            this.tvReport = new LormeVan.UI.Components.TreeViewDrawMode();
            this.ktbSearch = new Krypton.Toolkit.KryptonTextBox();
            this.bsaReportClear = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaReportSearch = new Krypton.Toolkit.ButtonSpecAny();
            this.chbTree = new System.Windows.Forms.CheckBox();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgFilter.Panel)).BeginInit();
            this.khgFilter.Panel.SuspendLayout();
            this.khgFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 262F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.pnlReport, 1, 0);
            this.tlpMain.Controls.Add(this.khgFilter, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(3, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(710, 599);
            this.tlpMain.TabIndex = 1;
            // 
            // pnlReport
            // 
            this.pnlReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReport.Location = new System.Drawing.Point(262, 0);
            this.pnlReport.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReport.Name = "pnlReport";
            this.pnlReport.Size = new System.Drawing.Size(448, 599);
            this.pnlReport.TabIndex = 6;
            // 
            // khgFilter
            // 
            this.khgFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgFilter.HeaderVisibleSecondary = false;
            this.khgFilter.Location = new System.Drawing.Point(0, 0);
            this.khgFilter.Margin = new System.Windows.Forms.Padding(0);
            // 
            // khgFilter.Panel
            // 
            this.khgFilter.Panel.AutoScroll = true;
            this.khgFilter.Panel.Controls.Add(this.tvReport);
            this.khgFilter.Panel.Controls.Add(this.ktbSearch);
            this.khgFilter.Panel.Controls.Add(this.chbTree);
            this.khgFilter.Panel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.khgFilter.Size = new System.Drawing.Size(262, 599);
            this.khgFilter.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.True;
            this.khgFilter.StateCommon.Border.Rounding = 4F;
            this.khgFilter.StateCommon.HeaderPrimary.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.khgFilter.StateCommon.HeaderPrimary.Content.LongText.Font = new System.Drawing.Font("Century Gothic", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgFilter.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgFilter.StateCommon.OverlayHeaders = Krypton.Toolkit.InheritBool.False;
            this.khgFilter.TabIndex = 5;
            this.khgFilter.ValuesPrimary.Heading = "Отчёт";
            this.khgFilter.ValuesPrimary.Image = null;
            this.khgFilter.ValuesSecondary.Heading = "";
            this.khgFilter.CollapsedChanged += new System.EventHandler(this.khgFilter_CollapsedChanged);
            this.khgFilter.DoubleClick += new System.EventHandler(this.khgFilter_DoubleClick);
            // 
            // tvReport
            // 
            this.tvReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvReport.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvReport.Location = new System.Drawing.Point(3, 25);
            this.tvReport.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.tvReport.Name = "tvReport";
            this.tvReport.Size = new System.Drawing.Size(252, 531);
            this.tvReport.TabIndex = 1;
            this.tvReport.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvReport_AfterSelect);
            this.tvReport.DoubleClick += new System.EventHandler(this.tvReport_DoubleClick);
            // 
            // ktbSearch
            // 
            this.ktbSearch.ButtonSpecs.Add(this.bsaReportClear);
            this.ktbSearch.ButtonSpecs.Add(this.bsaReportSearch);
            this.ktbSearch.CueHint.CueHintText = "Поиск отчёта";
            this.ktbSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.ktbSearch.Location = new System.Drawing.Point(3, 0);
            this.ktbSearch.Name = "ktbSearch";
            this.ktbSearch.Size = new System.Drawing.Size(252, 25);
            this.ktbSearch.StateCommon.Border.Rounding = 4F;
            this.ktbSearch.TabIndex = 0;
            this.ktbSearch.TextChanged += new System.EventHandler(this.tbSearch_TextChanged);
            // 
            // bsaReportClear
            // 
            this.bsaReportClear.Image = ((System.Drawing.Image)(resources.GetObject("bsaReportClear.Image")));
            this.bsaReportClear.UniqueName = "180c9f29e7374dbd98890e4d8cb22e68";
            this.bsaReportClear.Click += new System.EventHandler(this.btnClearSearch_Click);
            // 
            // bsaReportSearch
            // 
            this.bsaReportSearch.Image = ((System.Drawing.Image)(resources.GetObject("bsaReportSearch.Image")));
            this.bsaReportSearch.UniqueName = "aeaaa050a1924227acb3a0e5bb52ac51";
            this.bsaReportSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // chbTree
            // 
            this.chbTree.AutoSize = true;
            this.chbTree.BackColor = System.Drawing.Color.Transparent;
            this.chbTree.Checked = true;
            this.chbTree.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbTree.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chbTree.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbTree.Location = new System.Drawing.Point(3, 556);
            this.chbTree.Name = "chbTree";
            this.chbTree.Size = new System.Drawing.Size(252, 17);
            this.chbTree.TabIndex = 110;
            this.chbTree.Text = "В виде дерева";
            this.chbTree.UseVisualStyleBackColor = false;
            this.chbTree.CheckedChanged += new System.EventHandler(this.chbTree_CheckedChanged);
            // 
            // FReportManager_v2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 602);
            this.Controls.Add(this.tlpMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FReportManager_v2";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Text = "Подбор отчётов";
            this.Load += new System.EventHandler(this.ReportManager_Load);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgFilter.Panel)).EndInit();
            this.khgFilter.Panel.ResumeLayout(false);
            this.khgFilter.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgFilter)).EndInit();
            this.khgFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Krypton.Toolkit.KryptonHeaderGroup khgFilter;
        private System.Windows.Forms.CheckBox chbTree;
        private LormeVan.UI.Components.TreeViewDrawMode tvReport;
        private System.Windows.Forms.Panel pnlReport;
        private Krypton.Toolkit.KryptonTextBox ktbSearch;
        private Krypton.Toolkit.ButtonSpecAny bsaReportClear;
        private Krypton.Toolkit.ButtonSpecAny bsaReportSearch;
    }
}
