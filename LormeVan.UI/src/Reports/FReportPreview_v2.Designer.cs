namespace LormeVan.UI.Reports
{
    partial class FReportPreview_v2
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FReportPreview_v2));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.kscFilters = new Krypton.Toolkit.KryptonSplitContainer();
            this.khgFilterFavorits = new Krypton.Toolkit.KryptonHeaderGroup();
            this.btnShowFilters = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tlpFiltersFavorit = new System.Windows.Forms.TableLayoutPanel();
            this.khgFilters = new Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tlpFilters = new System.Windows.Forms.TableLayoutPanel();
            this.khgDiagram = new Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup2 = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.pnlDiagram = new System.Windows.Forms.Panel();
            this.khgSelectFilter = new Krypton.Toolkit.KryptonHeaderGroup();
            this.btnFilterShow = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.pInfoFilters = new System.Windows.Forms.Panel();
            this.tlpInfoFilters = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSelectFilter = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.khgInfo = new Krypton.Toolkit.KryptonHeaderGroup();
            this.btnInfoShow = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.pFilter = new System.Windows.Forms.Panel();
            this.tlpRight = new System.Windows.Forms.TableLayoutPanel();
            this.pTotal = new System.Windows.Forms.Panel();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.khgReport = new Krypton.Toolkit.KryptonHeaderGroup();
            this.ktbSelectedText = new Krypton.Toolkit.KryptonTextBox();
            this.bsaYandex = new Krypton.Toolkit.ButtonSpecAny();
            this.pnlOptions = new Krypton.Toolkit.KryptonPanel();
            this.btnEditTemplate = new System.Windows.Forms.Button();
            this.btnReloadReport = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.cmsTypeReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsOptionsGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOptionsGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlternativeRowColor = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPrint = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiLabelPricePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLabelPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTablePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUseGridColumnWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiExportXML = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.ttComboText = new System.Windows.Forms.ToolTip(this.components);
            this.kcmColumnProp = new Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuHeading1 = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.kcmBackColor = new Krypton.Toolkit.KryptonContextMenuColorColumns();
            this.kryptonContextMenuHeading2 = new Krypton.Toolkit.KryptonContextMenuHeading();
            this.kcmFontColor = new Krypton.Toolkit.KryptonContextMenuColorColumns();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpenGood = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenAttribute = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenPartner = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenObjects = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenOrganizations = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenUser = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLine1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOpenOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateDocCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateOperations = new System.Windows.Forms.ToolStripMenuItem();
            this.sfdExport = new System.Windows.Forms.SaveFileDialog();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.pSearch = new System.Windows.Forms.Panel();
            this.ktbSearch = new Krypton.Toolkit.KryptonTextBox();
            this.bsaClear = new Krypton.Toolkit.ButtonSpecAny();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbApply = new Krypton.Toolkit.KryptonButton();
            this.kdbReportTypes = new Krypton.Toolkit.KryptonDropButton();
            this.flpSpecial = new System.Windows.Forms.FlowLayoutPanel();
            this.kdbOptions = new Krypton.Toolkit.KryptonDropButton();
            this.kdbExport = new Krypton.Toolkit.KryptonDropButton();
            this.kdbPrint = new Krypton.Toolkit.KryptonDropButton();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kscFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kscFilters.Panel1)).BeginInit();
            this.kscFilters.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kscFilters.Panel2)).BeginInit();
            this.kscFilters.Panel2.SuspendLayout();
            this.kscFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgFilterFavorits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgFilterFavorits.Panel)).BeginInit();
            this.khgFilterFavorits.Panel.SuspendLayout();
            this.khgFilterFavorits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgFilters.Panel)).BeginInit();
            this.khgFilters.Panel.SuspendLayout();
            this.khgFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgDiagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgDiagram.Panel)).BeginInit();
            this.khgDiagram.Panel.SuspendLayout();
            this.khgDiagram.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgSelectFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgSelectFilter.Panel)).BeginInit();
            this.khgSelectFilter.Panel.SuspendLayout();
            this.khgSelectFilter.SuspendLayout();
            this.pInfoFilters.SuspendLayout();
            this.tlpInfoFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgInfo.Panel)).BeginInit();
            this.khgInfo.Panel.SuspendLayout();
            this.khgInfo.SuspendLayout();
            this.pFilter.SuspendLayout();
            this.tlpRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgReport.Panel)).BeginInit();
            this.khgReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOptions)).BeginInit();
            this.pnlOptions.SuspendLayout();
            this.cmsOptionsGrid.SuspendLayout();
            this.cmsPrint.SuspendLayout();
            this.cmsExport.SuspendLayout();
            this.cmsMain.SuspendLayout();
            this.tlpForm.SuspendLayout();
            this.tlpTop.SuspendLayout();
            this.pSearch.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.flpSpecial.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 264F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 206F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 206F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpMain.Controls.Add(this.kscFilters, 0, 0);
            this.tlpMain.Controls.Add(this.khgDiagram, 1, 1);
            this.tlpMain.Controls.Add(this.khgSelectFilter, 3, 0);
            this.tlpMain.Controls.Add(this.khgInfo, 2, 0);
            this.tlpMain.Controls.Add(this.khgReport, 1, 0);
            this.tlpMain.Controls.Add(this.ktbSelectedText, 1, 2);
            this.tlpMain.Controls.Add(this.pnlOptions, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 50);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpMain.Size = new System.Drawing.Size(1112, 425);
            this.tlpMain.TabIndex = 0;
            // 
            // kscFilters
            // 
            this.kscFilters.Cursor = System.Windows.Forms.Cursors.Default;
            this.kscFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kscFilters.Location = new System.Drawing.Point(3, 3);
            this.kscFilters.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // kscFilters.Panel1
            // 
            this.kscFilters.Panel1.Controls.Add(this.khgFilterFavorits);
            // 
            // kscFilters.Panel2
            // 
            this.kscFilters.Panel2.Controls.Add(this.khgFilters);
            this.tlpMain.SetRowSpan(this.kscFilters, 2);
            this.kscFilters.Size = new System.Drawing.Size(258, 384);
            this.kscFilters.SplitterDistance = 236;
            this.kscFilters.TabIndex = 12;
            // 
            // khgFilterFavorits
            // 
            this.khgFilterFavorits.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnShowFilters});
            this.khgFilterFavorits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgFilterFavorits.Location = new System.Drawing.Point(0, 0);
            this.khgFilterFavorits.Margin = new System.Windows.Forms.Padding(0);
            // 
            // khgFilterFavorits.Panel
            // 
            this.khgFilterFavorits.Panel.AutoScroll = true;
            this.khgFilterFavorits.Panel.Controls.Add(this.tlpFiltersFavorit);
            this.khgFilterFavorits.Panel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.khgFilterFavorits.Size = new System.Drawing.Size(258, 236);
            this.khgFilterFavorits.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.khgFilterFavorits.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.khgFilterFavorits.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.True;
            this.khgFilterFavorits.StateCommon.Border.Rounding = 4F;
            this.khgFilterFavorits.StateCommon.HeaderPrimary.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.khgFilterFavorits.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgFilterFavorits.StateCommon.HeaderSecondary.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)(((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.khgFilterFavorits.StateCommon.OverlayHeaders = Krypton.Toolkit.InheritBool.False;
            this.khgFilterFavorits.TabIndex = 14;
            this.khgFilterFavorits.ValuesPrimary.Heading = "Фильтры";
            this.khgFilterFavorits.ValuesPrimary.Image = null;
            this.khgFilterFavorits.ValuesSecondary.Heading = "";
            this.khgFilterFavorits.CollapsedChanged += new System.EventHandler(this.khgFilterFavorit_CollapsedChanged);
            // 
            // btnShowFilters
            // 
            this.btnShowFilters.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            this.btnShowFilters.UniqueName = "btnShow";
            // 
            // tlpFiltersFavorit
            // 
            this.tlpFiltersFavorit.AutoSize = true;
            this.tlpFiltersFavorit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpFiltersFavorit.BackColor = System.Drawing.Color.Transparent;
            this.tlpFiltersFavorit.ColumnCount = 2;
            this.tlpFiltersFavorit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.tlpFiltersFavorit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFiltersFavorit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpFiltersFavorit.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpFiltersFavorit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tlpFiltersFavorit.Location = new System.Drawing.Point(3, 0);
            this.tlpFiltersFavorit.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFiltersFavorit.Name = "tlpFiltersFavorit";
            this.tlpFiltersFavorit.RowCount = 1;
            this.tlpFiltersFavorit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpFiltersFavorit.Size = new System.Drawing.Size(250, 203);
            this.tlpFiltersFavorit.TabIndex = 4;
            // 
            // khgFilters
            // 
            this.khgFilters.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.khgFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgFilters.Location = new System.Drawing.Point(0, 0);
            this.khgFilters.Margin = new System.Windows.Forms.Padding(0);
            // 
            // khgFilters.Panel
            // 
            this.khgFilters.Panel.AutoScroll = true;
            this.khgFilters.Panel.Controls.Add(this.tlpFilters);
            this.khgFilters.Panel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.khgFilters.Size = new System.Drawing.Size(258, 143);
            this.khgFilters.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.khgFilters.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.khgFilters.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.True;
            this.khgFilters.StateCommon.Border.Rounding = 4F;
            this.khgFilters.StateCommon.HeaderPrimary.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.khgFilters.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgFilters.StateCommon.HeaderSecondary.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)(((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.khgFilters.StateCommon.OverlayHeaders = Krypton.Toolkit.InheritBool.False;
            this.khgFilters.TabIndex = 16;
            this.khgFilters.ValuesPrimary.Heading = "Доп. фильтры";
            this.khgFilters.ValuesPrimary.Image = null;
            this.khgFilters.ValuesSecondary.Heading = "";
            this.khgFilters.CollapsedChanged += new System.EventHandler(this.khgFilters_CollapsedChanged);
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            this.buttonSpecHeaderGroup1.UniqueName = "btnShow";
            // 
            // tlpFilters
            // 
            this.tlpFilters.AutoSize = true;
            this.tlpFilters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpFilters.BackColor = System.Drawing.Color.Transparent;
            this.tlpFilters.ColumnCount = 2;
            this.tlpFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.tlpFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpFilters.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tlpFilters.Location = new System.Drawing.Point(3, 0);
            this.tlpFilters.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFilters.Name = "tlpFilters";
            this.tlpFilters.RowCount = 1;
            this.tlpFilters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpFilters.Size = new System.Drawing.Size(250, 110);
            this.tlpFilters.TabIndex = 4;
            // 
            // khgDiagram
            // 
            this.khgDiagram.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
            this.khgDiagram.Collapsed = true;
            this.khgDiagram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgDiagram.HeaderVisibleSecondary = false;
            this.khgDiagram.Location = new System.Drawing.Point(267, 195);
            this.khgDiagram.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            // 
            // khgDiagram.Panel
            // 
            this.khgDiagram.Panel.Controls.Add(this.pnlDiagram);
            this.khgDiagram.Size = new System.Drawing.Size(430, 195);
            this.khgDiagram.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.khgDiagram.StateCommon.Border.Rounding = 4F;
            this.khgDiagram.StateCommon.OverlayHeaders = Krypton.Toolkit.InheritBool.False;
            this.khgDiagram.StateNormal.HeaderPrimary.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgDiagram.StateNormal.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.khgDiagram.StateNormal.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.khgDiagram.TabIndex = 8;
            this.khgDiagram.ValuesPrimary.Heading = "Диаграмма";
            this.khgDiagram.ValuesPrimary.Image = null;
            this.khgDiagram.CollapsedChanged += new System.EventHandler(this.khgDiagram_CollapsedChanged);
            this.khgDiagram.DoubleClick += new System.EventHandler(this.khgDiagram_DoubleClick);
            // 
            // buttonSpecHeaderGroup2
            // 
            this.buttonSpecHeaderGroup2.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            this.buttonSpecHeaderGroup2.UniqueName = "btnInfoShow";
            // 
            // pnlDiagram
            // 
            this.pnlDiagram.BackColor = System.Drawing.Color.Transparent;
            this.pnlDiagram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDiagram.Location = new System.Drawing.Point(0, 0);
            this.pnlDiagram.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlDiagram.Name = "pnlDiagram";
            this.pnlDiagram.Size = new System.Drawing.Size(148, 80);
            this.pnlDiagram.TabIndex = 0;
            // 
            // khgSelectFilter
            // 
            this.khgSelectFilter.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnFilterShow});
            this.khgSelectFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgSelectFilter.HeaderVisibleSecondary = false;
            this.khgSelectFilter.Location = new System.Drawing.Point(909, 0);
            this.khgSelectFilter.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // khgSelectFilter.Panel
            // 
            this.khgSelectFilter.Panel.Controls.Add(this.pInfoFilters);
            this.tlpMain.SetRowSpan(this.khgSelectFilter, 3);
            this.khgSelectFilter.Size = new System.Drawing.Size(203, 425);
            this.khgSelectFilter.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.True;
            this.khgSelectFilter.StateCommon.Border.Rounding = 4F;
            this.khgSelectFilter.StateCommon.HeaderPrimary.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.khgSelectFilter.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgSelectFilter.StateCommon.OverlayHeaders = Krypton.Toolkit.InheritBool.False;
            this.khgSelectFilter.TabIndex = 7;
            this.khgSelectFilter.ValuesPrimary.Heading = "Активные фильтры";
            this.khgSelectFilter.ValuesPrimary.Image = null;
            this.khgSelectFilter.CollapsedChanged += new System.EventHandler(this.khgSelectFilter_CollapsedChanged);
            this.khgSelectFilter.DoubleClick += new System.EventHandler(this.khgSelectFilter_DoubleClick);
            // 
            // btnFilterShow
            // 
            this.btnFilterShow.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowRight;
            this.btnFilterShow.UniqueName = "btnFilterShow";
            // 
            // pInfoFilters
            // 
            this.pInfoFilters.BackColor = System.Drawing.Color.Transparent;
            this.pInfoFilters.Controls.Add(this.tlpInfoFilters);
            this.pInfoFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pInfoFilters.Location = new System.Drawing.Point(0, 0);
            this.pInfoFilters.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pInfoFilters.Name = "pInfoFilters";
            this.pInfoFilters.Size = new System.Drawing.Size(199, 394);
            this.pInfoFilters.TabIndex = 6;
            // 
            // tlpInfoFilters
            // 
            this.tlpInfoFilters.AutoSize = true;
            this.tlpInfoFilters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpInfoFilters.BackColor = System.Drawing.Color.Transparent;
            this.tlpInfoFilters.ColumnCount = 1;
            this.tlpInfoFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInfoFilters.Controls.Add(this.pnlSelectFilter, 0, 0);
            this.tlpInfoFilters.Controls.Add(this.pictureBox1, 0, 1);
            this.tlpInfoFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInfoFilters.Location = new System.Drawing.Point(0, 0);
            this.tlpInfoFilters.Margin = new System.Windows.Forms.Padding(0);
            this.tlpInfoFilters.Name = "tlpInfoFilters";
            this.tlpInfoFilters.RowCount = 2;
            this.tlpInfoFilters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInfoFilters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpInfoFilters.Size = new System.Drawing.Size(199, 394);
            this.tlpInfoFilters.TabIndex = 5;
            // 
            // pnlSelectFilter
            // 
            this.pnlSelectFilter.AllowDrop = true;
            this.pnlSelectFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlSelectFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlSelectFilter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSelectFilter.Name = "pnlSelectFilter";
            this.pnlSelectFilter.Size = new System.Drawing.Size(199, 394);
            this.pnlSelectFilter.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 394);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(199, 1);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // khgInfo
            // 
            this.khgInfo.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnInfoShow});
            this.khgInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgInfo.HeaderVisibleSecondary = false;
            this.khgInfo.Location = new System.Drawing.Point(700, 0);
            this.khgInfo.Margin = new System.Windows.Forms.Padding(0);
            // 
            // khgInfo.Panel
            // 
            this.khgInfo.Panel.Controls.Add(this.pFilter);
            this.tlpMain.SetRowSpan(this.khgInfo, 3);
            this.khgInfo.Size = new System.Drawing.Size(206, 425);
            this.khgInfo.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.True;
            this.khgInfo.StateCommon.Border.Rounding = 4F;
            this.khgInfo.StateCommon.HeaderPrimary.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.khgInfo.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgInfo.StateCommon.OverlayHeaders = Krypton.Toolkit.InheritBool.False;
            this.khgInfo.TabIndex = 2;
            this.khgInfo.ValuesPrimary.Heading = "Информация";
            this.khgInfo.ValuesPrimary.Image = null;
            this.khgInfo.CollapsedChanged += new System.EventHandler(this.khgInfo_CollapsedChanged);
            // 
            // btnInfoShow
            // 
            this.btnInfoShow.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowRight;
            this.btnInfoShow.UniqueName = "btnInfoShow";
            // 
            // pFilter
            // 
            this.pFilter.BackColor = System.Drawing.Color.Transparent;
            this.pFilter.Controls.Add(this.tlpRight);
            this.pFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pFilter.Location = new System.Drawing.Point(0, 0);
            this.pFilter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pFilter.Name = "pFilter";
            this.pFilter.Size = new System.Drawing.Size(202, 394);
            this.pFilter.TabIndex = 6;
            // 
            // tlpRight
            // 
            this.tlpRight.AutoSize = true;
            this.tlpRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpRight.BackColor = System.Drawing.Color.Transparent;
            this.tlpRight.ColumnCount = 1;
            this.tlpRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight.Controls.Add(this.pTotal, 0, 0);
            this.tlpRight.Controls.Add(this.pbPreview, 0, 1);
            this.tlpRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRight.Location = new System.Drawing.Point(0, 0);
            this.tlpRight.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRight.Name = "tlpRight";
            this.tlpRight.RowCount = 2;
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpRight.Size = new System.Drawing.Size(202, 394);
            this.tlpRight.TabIndex = 5;
            // 
            // pTotal
            // 
            this.pTotal.AllowDrop = true;
            this.pTotal.AutoScroll = true;
            this.pTotal.BackColor = System.Drawing.Color.Transparent;
            this.pTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTotal.Location = new System.Drawing.Point(0, 0);
            this.pTotal.Margin = new System.Windows.Forms.Padding(0);
            this.pTotal.Name = "pTotal";
            this.pTotal.Size = new System.Drawing.Size(202, 394);
            this.pTotal.TabIndex = 3;
            // 
            // pbPreview
            // 
            this.pbPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbPreview.Location = new System.Drawing.Point(0, 394);
            this.pbPreview.Margin = new System.Windows.Forms.Padding(0);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(202, 1);
            this.pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPreview.TabIndex = 0;
            this.pbPreview.TabStop = false;
            this.pbPreview.Click += new System.EventHandler(this.pbPreview_Click);
            // 
            // khgReport
            // 
            this.khgReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgReport.HeaderStyleSecondary = Krypton.Toolkit.HeaderStyle.Form;
            this.khgReport.Location = new System.Drawing.Point(267, 0);
            this.khgReport.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.khgReport.Size = new System.Drawing.Size(430, 192);
            this.khgReport.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.khgReport.StateCommon.Border.Rounding = 4F;
            this.khgReport.StateCommon.HeaderPrimary.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.khgReport.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgReport.StateCommon.OverlayHeaders = Krypton.Toolkit.InheritBool.False;
            this.khgReport.TabIndex = 3;
            this.khgReport.ValuesPrimary.Heading = "Отчет";
            this.khgReport.ValuesPrimary.Image = null;
            // 
            // ktbSelectedText
            // 
            this.ktbSelectedText.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaYandex});
            this.ktbSelectedText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbSelectedText.Location = new System.Drawing.Point(267, 393);
            this.ktbSelectedText.Name = "ktbSelectedText";
            this.ktbSelectedText.Size = new System.Drawing.Size(430, 32);
            this.ktbSelectedText.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbSelectedText.StateCommon.Border.Rounding = 4F;
            this.ktbSelectedText.StateCommon.Content.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSelectedText.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-1, 3, -1, 3);
            this.ktbSelectedText.TabIndex = 9;
            // 
            // bsaYandex
            // 
            this.bsaYandex.Image = ((System.Drawing.Image)(resources.GetObject("bsaYandex.Image")));
            this.bsaYandex.Text = "Найдётся всё";
            this.bsaYandex.UniqueName = "6a0332d5dd9743a7a864c8c241364a7d";
            this.bsaYandex.Click += new System.EventHandler(this.baYandexSearch_Click);
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.btnEditTemplate);
            this.pnlOptions.Controls.Add(this.btnReloadReport);
            this.pnlOptions.Controls.Add(this.btnClear);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptions.Location = new System.Drawing.Point(3, 393);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(258, 29);
            this.pnlOptions.TabIndex = 11;
            // 
            // btnEditTemplate
            // 
            this.btnEditTemplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditTemplate.FlatAppearance.BorderSize = 0;
            this.btnEditTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditTemplate.Image = global::LormeVan.UI.Properties.Resources.DocumentEdit;
            this.btnEditTemplate.Location = new System.Drawing.Point(129, 0);
            this.btnEditTemplate.Name = "btnEditTemplate";
            this.btnEditTemplate.Size = new System.Drawing.Size(43, 29);
            this.btnEditTemplate.TabIndex = 2;
            this.btnEditTemplate.UseVisualStyleBackColor = true;
            this.btnEditTemplate.Click += new System.EventHandler(this.btnEditTemplate_Click);
            // 
            // btnReloadReport
            // 
            this.btnReloadReport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReloadReport.FlatAppearance.BorderSize = 0;
            this.btnReloadReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReloadReport.Image = ((System.Drawing.Image)(resources.GetObject("btnReloadReport.Image")));
            this.btnReloadReport.Location = new System.Drawing.Point(172, 0);
            this.btnReloadReport.Name = "btnReloadReport";
            this.btnReloadReport.Size = new System.Drawing.Size(43, 29);
            this.btnReloadReport.TabIndex = 1;
            this.btnReloadReport.UseVisualStyleBackColor = true;
            this.btnReloadReport.Click += new System.EventHandler(this.btnReloadReport_Click);
            // 
            // btnClear
            // 
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Image = global::LormeVan.UI.Properties.Resources.ClearTable;
            this.btnClear.Location = new System.Drawing.Point(215, 0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(43, 29);
            this.btnClear.TabIndex = 0;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cmsTypeReport
            // 
            this.cmsTypeReport.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsTypeReport.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsTypeReport.Name = "cmsTypeReport";
            this.cmsTypeReport.Size = new System.Drawing.Size(61, 4);
            this.cmsTypeReport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsmiTypeReport_DropDownItemClicked);
            // 
            // cmsOptionsGrid
            // 
            this.cmsOptionsGrid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsOptionsGrid.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsOptionsGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOptionsGrid,
            this.tsmiAlternativeRowColor});
            this.cmsOptionsGrid.Name = "cmsOptionsGrid";
            this.cmsOptionsGrid.Size = new System.Drawing.Size(246, 56);
            this.cmsOptionsGrid.Opening += new System.ComponentModel.CancelEventHandler(this.cmsOptionsGrid_Opening);
            // 
            // tsmiOptionsGrid
            // 
            this.tsmiOptionsGrid.Name = "tsmiOptionsGrid";
            this.tsmiOptionsGrid.Size = new System.Drawing.Size(245, 26);
            this.tsmiOptionsGrid.Text = "Настройки";
            this.tsmiOptionsGrid.Click += new System.EventHandler(this.tsmiOptionsGrid_Click);
            // 
            // tsmiAlternativeRowColor
            // 
            this.tsmiAlternativeRowColor.Checked = true;
            this.tsmiAlternativeRowColor.CheckOnClick = true;
            this.tsmiAlternativeRowColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiAlternativeRowColor.Name = "tsmiAlternativeRowColor";
            this.tsmiAlternativeRowColor.Size = new System.Drawing.Size(245, 26);
            this.tsmiAlternativeRowColor.Text = "Чередовать цвета строк";
            this.tsmiAlternativeRowColor.CheckedChanged += new System.EventHandler(this.kcmchbEnableAlternStyle_CheckedChanged);
            // 
            // cmsPrint
            // 
            this.cmsPrint.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsPrint.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsPrint.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLabelPricePrint,
            this.tsmiLabelPrint,
            this.tsmiTablePrint,
            this.tsmiShowPreview});
            this.cmsPrint.Name = "cmsOptionsGrid";
            this.cmsPrint.Size = new System.Drawing.Size(184, 100);
            // 
            // tsmiLabelPricePrint
            // 
            this.tsmiLabelPricePrint.Name = "tsmiLabelPricePrint";
            this.tsmiLabelPricePrint.Size = new System.Drawing.Size(183, 24);
            this.tsmiLabelPricePrint.Text = "Ценник";
            this.tsmiLabelPricePrint.Click += new System.EventHandler(this.tsmiLabelPricePrint_Click);
            // 
            // tsmiLabelPrint
            // 
            this.tsmiLabelPrint.Name = "tsmiLabelPrint";
            this.tsmiLabelPrint.Size = new System.Drawing.Size(183, 24);
            this.tsmiLabelPrint.Text = "Этикетка";
            this.tsmiLabelPrint.Click += new System.EventHandler(this.tsmiLabelPrint_Click);
            // 
            // tsmiTablePrint
            // 
            this.tsmiTablePrint.Name = "tsmiTablePrint";
            this.tsmiTablePrint.Size = new System.Drawing.Size(183, 24);
            this.tsmiTablePrint.Text = "Таблица";
            this.tsmiTablePrint.Click += new System.EventHandler(this.tsmiTablePrint_Click);
            // 
            // tsmiShowPreview
            // 
            this.tsmiShowPreview.CheckOnClick = true;
            this.tsmiShowPreview.Name = "tsmiShowPreview";
            this.tsmiShowPreview.Size = new System.Drawing.Size(249, 24);
            this.tsmiShowPreview.Text = "Предпросмотр";
            // 
            // tsmiUseGridColumnWidth
            // 
            this.tsmiUseGridColumnWidth.CheckOnClick = true;
            this.tsmiUseGridColumnWidth.Name = "tsmiUseGridColumnWidth";
            this.tsmiUseGridColumnWidth.Size = new System.Drawing.Size(249, 24);
            this.tsmiUseGridColumnWidth.Text = "Ширина как в таблице";
            // 
            // cmsExport
            // 
            this.cmsExport.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsExport.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExportXML,
            this.tsmiExportCSV,
            this.tsmiExportExcel});
            this.cmsExport.Name = "cmsOptionsGrid";
            this.cmsExport.Size = new System.Drawing.Size(113, 76);
            // 
            // tsmiExportXML
            // 
            this.tsmiExportXML.Name = "tsmiExportXML";
            this.tsmiExportXML.Size = new System.Drawing.Size(112, 24);
            this.tsmiExportXML.Text = "XML";
            this.tsmiExportXML.Click += new System.EventHandler(this.tsmiExportXML_Click);
            // 
            // tsmiExportCSV
            // 
            this.tsmiExportCSV.Name = "tsmiExportCSV";
            this.tsmiExportCSV.Size = new System.Drawing.Size(112, 24);
            this.tsmiExportCSV.Text = "CSV";
            this.tsmiExportCSV.Click += new System.EventHandler(this.tsmiExportCSV_Click);
            // 
            // tsmiExportExcel
            // 
            this.tsmiExportExcel.Name = "tsmiExportExcel";
            this.tsmiExportExcel.Size = new System.Drawing.Size(112, 24);
            this.tsmiExportExcel.Text = "Excel";
            this.tsmiExportExcel.Click += new System.EventHandler(this.tsmiExportExcel_Click);
            // 
            // ttMain
            // 
            this.ttMain.AutoPopDelay = 5000;
            this.ttMain.InitialDelay = 0;
            this.ttMain.ReshowDelay = 100;
            this.ttMain.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // kcmColumnProp
            // 
            this.kcmColumnProp.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuHeading1,
            this.kcmBackColor,
            this.kryptonContextMenuHeading2,
            this.kcmFontColor});
            this.kcmColumnProp.Opening += new System.ComponentModel.CancelEventHandler(this.kcmColumnProp_Opening);
            // 
            // kryptonContextMenuHeading1
            // 
            this.kryptonContextMenuHeading1.Tag = "";
            this.kryptonContextMenuHeading1.Text = "Цвет столбца";
            // 
            // kcmBackColor
            // 
            this.kcmBackColor.SelectedColor = System.Drawing.Color.Empty;
            this.kcmBackColor.SelectedColorChanged += new System.EventHandler<Krypton.Toolkit.ColorEventArgs>(this.kcmBackColor_SelectedColorChanged);
            // 
            // kryptonContextMenuHeading2
            // 
            this.kryptonContextMenuHeading2.Tag = "";
            this.kryptonContextMenuHeading2.Text = "Цвет текста";
            // 
            // kcmFontColor
            // 
            this.kcmFontColor.SelectedColor = System.Drawing.Color.Empty;
            this.kcmFontColor.SelectedColorChanged += new System.EventHandler<Krypton.Toolkit.ColorEventArgs>(this.kcmFontColor_SelectedColorChanged);
            // 
            // cmsMain
            // 
            this.cmsMain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenGood,
            this.tsmiOpenAttribute,
            this.tsmiOpenPartner,
            this.tsmiOpenObjects,
            this.tsmiOpenOrganizations,
            this.tsmiOpenUser,
            this.tsmiLine1,
            this.tsmiOpenOperation,
            this.tsmiCreateDocCopy,
            this.tsmiCreateOperations});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(258, 244);
            this.cmsMain.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMain_Opening);
            // 
            // tsmiOpenGood
            // 
            this.tsmiOpenGood.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOpenGood.Image")));
            this.tsmiOpenGood.Name = "tsmiOpenGood";
            this.tsmiOpenGood.Size = new System.Drawing.Size(257, 26);
            this.tsmiOpenGood.Text = "Показать товар";
            this.tsmiOpenGood.Click += new System.EventHandler(this.tsmiOpenGood_Click);
            // 
            // tsmiOpenAttribute
            // 
            this.tsmiOpenAttribute.Name = "tsmiOpenAttribute";
            this.tsmiOpenAttribute.Size = new System.Drawing.Size(257, 26);
            this.tsmiOpenAttribute.Text = "Показать характеристику";
            this.tsmiOpenAttribute.Click += new System.EventHandler(this.tsmiOpenAttribute_Click);
            // 
            // tsmiOpenPartner
            // 
            this.tsmiOpenPartner.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOpenPartner.Image")));
            this.tsmiOpenPartner.Name = "tsmiOpenPartner";
            this.tsmiOpenPartner.Size = new System.Drawing.Size(257, 26);
            this.tsmiOpenPartner.Text = "Показать партнёра";
            this.tsmiOpenPartner.Click += new System.EventHandler(this.tsmiOpenPartner_Click);
            // 
            // tsmiOpenObjects
            // 
            this.tsmiOpenObjects.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOpenObjects.Image")));
            this.tsmiOpenObjects.Name = "tsmiOpenObjects";
            this.tsmiOpenObjects.Size = new System.Drawing.Size(257, 26);
            this.tsmiOpenObjects.Text = "Показать объект";
            this.tsmiOpenObjects.Click += new System.EventHandler(this.tsmiOpenObjects_Click);
            // 
            // tsmiOpenOrganizations
            // 
            this.tsmiOpenOrganizations.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOpenOrganizations.Image")));
            this.tsmiOpenOrganizations.Name = "tsmiOpenOrganizations";
            this.tsmiOpenOrganizations.Size = new System.Drawing.Size(257, 26);
            this.tsmiOpenOrganizations.Text = "Показать организацию";
            this.tsmiOpenOrganizations.Click += new System.EventHandler(this.tsmiOpenOrganizations_Click);
            // 
            // tsmiOpenUser
            // 
            this.tsmiOpenUser.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOpenUser.Image")));
            this.tsmiOpenUser.Name = "tsmiOpenUser";
            this.tsmiOpenUser.Size = new System.Drawing.Size(257, 26);
            this.tsmiOpenUser.Text = "Показать пользователя";
            this.tsmiOpenUser.Click += new System.EventHandler(this.tsmiOpenUser_Click);
            // 
            // tsmiLine1
            // 
            this.tsmiLine1.Name = "tsmiLine1";
            this.tsmiLine1.Size = new System.Drawing.Size(254, 6);
            // 
            // tsmiOpenOperation
            // 
            this.tsmiOpenOperation.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOpenOperation.Image")));
            this.tsmiOpenOperation.Name = "tsmiOpenOperation";
            this.tsmiOpenOperation.Size = new System.Drawing.Size(257, 26);
            this.tsmiOpenOperation.Text = "Показать операцию";
            this.tsmiOpenOperation.Click += new System.EventHandler(this.tsmiOpenOperation_Click);
            // 
            // tsmiCreateDocCopy
            // 
            this.tsmiCreateDocCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsmiCreateDocCopy.Image")));
            this.tsmiCreateDocCopy.Name = "tsmiCreateDocCopy";
            this.tsmiCreateDocCopy.Size = new System.Drawing.Size(257, 26);
            this.tsmiCreateDocCopy.Text = "Создать на основании";
            this.tsmiCreateDocCopy.Click += new System.EventHandler(this.tsmiCreateDocCopy_Click);
            // 
            // tsmiCreateOperations
            // 
            this.tsmiCreateOperations.Name = "tsmiCreateOperations";
            this.tsmiCreateOperations.Size = new System.Drawing.Size(257, 26);
            this.tsmiCreateOperations.Text = "Создать операцию";
            this.tsmiCreateOperations.Click += new System.EventHandler(this.tsmiCreateOperations_Click);
            // 
            // sfdExport
            // 
            this.sfdExport.Filter = "XML|*.xml|CSV|*.csv|Excel|*.xlsx|Все файлы|*.*";
            // 
            // tlpForm
            // 
            this.tlpForm.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.tlpTop, 0, 0);
            this.tlpForm.Controls.Add(this.tlpMain, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 2;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Size = new System.Drawing.Size(1112, 475);
            this.tlpForm.TabIndex = 5;
            // 
            // tlpTop
            // 
            this.tlpTop.ColumnCount = 3;
            this.tlpForm.SetColumnSpan(this.tlpTop, 2);
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 351F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 274F));
            this.tlpTop.Controls.Add(this.pSearch, 2, 0);
            this.tlpTop.Controls.Add(this.flpTop, 0, 0);
            this.tlpTop.Controls.Add(this.flpSpecial, 1, 0);
            this.tlpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTop.Location = new System.Drawing.Point(0, 0);
            this.tlpTop.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 1;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.Size = new System.Drawing.Size(1112, 50);
            this.tlpTop.TabIndex = 105;
            // 
            // pSearch
            // 
            this.pSearch.BackColor = System.Drawing.Color.Transparent;
            this.pSearch.Controls.Add(this.ktbSearch);
            this.pSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSearch.Location = new System.Drawing.Point(838, 0);
            this.pSearch.Margin = new System.Windows.Forms.Padding(0);
            this.pSearch.Name = "pSearch";
            this.pSearch.Size = new System.Drawing.Size(274, 50);
            this.pSearch.TabIndex = 105;
            // 
            // ktbSearch
            // 
            this.ktbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ktbSearch.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaClear});
            this.ktbSearch.CueHint.Color1 = System.Drawing.Color.DimGray;
            this.ktbSearch.CueHint.CueHintText = "Поиск";
            this.ktbSearch.CueHint.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ktbSearch.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbSearch.Location = new System.Drawing.Point(8, 10);
            this.ktbSearch.Name = "ktbSearch";
            this.ktbSearch.Size = new System.Drawing.Size(257, 36);
            this.ktbSearch.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbSearch.StateCommon.Border.Rounding = 4F;
            this.ktbSearch.StateCommon.Content.Font = new System.Drawing.Font("Segoe UI Variable Display", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ktbSearch.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ktbSearch.TabIndex = 0;
            this.ktbSearch.WordWrap = false;
            this.ktbSearch.TextChanged += new System.EventHandler(this.ktbSearch_TextChanged);
            // 
            // bsaClear
            // 
            this.bsaClear.Image = ((System.Drawing.Image)(resources.GetObject("bsaClear.Image")));
            this.bsaClear.UniqueName = "5af66001fa12478abb054e9a3a36d709";
            this.bsaClear.Click += new System.EventHandler(this.bsaClear_Click);
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.flpTop.Controls.Add(this.kbApply);
            this.flpTop.Controls.Add(this.kdbReportTypes);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(351, 50);
            this.flpTop.TabIndex = 104;
            // 
            // kbApply
            // 
            this.kbApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbApply.Location = new System.Drawing.Point(3, 3);
            this.kbApply.Name = "kbApply";
            this.kbApply.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbApply.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbApply.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbApply.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbApply.Size = new System.Drawing.Size(200, 44);
            this.kbApply.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbApply.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbApply.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbApply.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbApply.StateCommon.Border.Rounding = 20F;
            this.kbApply.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbApply.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbApply.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbApply.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbApply.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbApply.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbApply.StateTracking.Border.Rounding = 20F;
            this.kbApply.TabIndex = 23;
            this.kbApply.Tag = "Изменить";
            this.kbApply.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbApply.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbApply.Values.Image")));
            this.kbApply.Values.Text = "Сформировать";
            this.kbApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // kdbReportTypes
            // 
            this.kdbReportTypes.ContextMenuStrip = this.cmsTypeReport;
            this.kdbReportTypes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kdbReportTypes.Location = new System.Drawing.Point(209, 3);
            this.kdbReportTypes.Name = "kdbReportTypes";
            this.kdbReportTypes.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kdbReportTypes.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kdbReportTypes.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbReportTypes.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbReportTypes.Size = new System.Drawing.Size(88, 44);
            this.kdbReportTypes.Splitter = false;
            this.kdbReportTypes.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kdbReportTypes.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kdbReportTypes.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbReportTypes.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbReportTypes.StateCommon.Border.Rounding = 20F;
            this.kdbReportTypes.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F);
            this.kdbReportTypes.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kdbReportTypes.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kdbReportTypes.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbReportTypes.TabIndex = 108;
            this.kdbReportTypes.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kdbReportTypes.Values.Image = ((System.Drawing.Image)(resources.GetObject("kdbReportTypes.Values.Image")));
            this.kdbReportTypes.Values.Text = "Вид";
            this.kdbReportTypes.Visible = false;
            // 
            // flpSpecial
            // 
            this.flpSpecial.Controls.Add(this.kdbOptions);
            this.flpSpecial.Controls.Add(this.kdbExport);
            this.flpSpecial.Controls.Add(this.kdbPrint);
            this.flpSpecial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSpecial.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpSpecial.Location = new System.Drawing.Point(351, 0);
            this.flpSpecial.Margin = new System.Windows.Forms.Padding(0);
            this.flpSpecial.Name = "flpSpecial";
            this.flpSpecial.Size = new System.Drawing.Size(487, 50);
            this.flpSpecial.TabIndex = 106;
            // 
            // kdbOptions
            // 
            this.kdbOptions.ContextMenuStrip = this.cmsOptionsGrid;
            this.kdbOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kdbOptions.Location = new System.Drawing.Point(418, 3);
            this.kdbOptions.Name = "kdbOptions";
            this.kdbOptions.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kdbOptions.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kdbOptions.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbOptions.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbOptions.Size = new System.Drawing.Size(66, 44);
            this.kdbOptions.Splitter = false;
            this.kdbOptions.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kdbOptions.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kdbOptions.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbOptions.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbOptions.StateCommon.Border.Rounding = 20F;
            this.kdbOptions.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F);
            this.kdbOptions.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kdbOptions.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kdbOptions.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbOptions.TabIndex = 107;
            this.kdbOptions.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kdbOptions.Values.Image = ((System.Drawing.Image)(resources.GetObject("kdbOptions.Values.Image")));
            this.kdbOptions.Values.Text = "";
            // 
            // kdbExport
            // 
            this.kdbExport.ContextMenuStrip = this.cmsExport;
            this.kdbExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kdbExport.Location = new System.Drawing.Point(346, 3);
            this.kdbExport.Name = "kdbExport";
            this.kdbExport.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kdbExport.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kdbExport.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbExport.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbExport.Size = new System.Drawing.Size(66, 44);
            this.kdbExport.Splitter = false;
            this.kdbExport.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kdbExport.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kdbExport.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbExport.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbExport.StateCommon.Border.Rounding = 20F;
            this.kdbExport.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F);
            this.kdbExport.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kdbExport.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kdbExport.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbExport.TabIndex = 110;
            this.kdbExport.ToolTipValues.Description = "";
            this.kdbExport.ToolTipValues.Heading = "Экспорт";
            this.kdbExport.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kdbExport.Values.Image = ((System.Drawing.Image)(resources.GetObject("kdbExport.Values.Image")));
            this.kdbExport.Values.Text = "";
            // 
            // kdbPrint
            // 
            this.kdbPrint.ContextMenuStrip = this.cmsPrint;
            this.kdbPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kdbPrint.Location = new System.Drawing.Point(274, 3);
            this.kdbPrint.Name = "kdbPrint";
            this.kdbPrint.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kdbPrint.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kdbPrint.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbPrint.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbPrint.Size = new System.Drawing.Size(66, 44);
            this.kdbPrint.Splitter = false;
            this.kdbPrint.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kdbPrint.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kdbPrint.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kdbPrint.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbPrint.StateCommon.Border.Rounding = 20F;
            this.kdbPrint.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F);
            this.kdbPrint.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kdbPrint.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kdbPrint.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdbPrint.TabIndex = 109;
            this.kdbPrint.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kdbPrint.Values.Image = ((System.Drawing.Image)(resources.GetObject("kdbPrint.Values.Image")));
            this.kdbPrint.Values.Text = "";
            // 
            // FReportPreview_v2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1118, 478);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FReportPreview_v2";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Text = "FReportPreview_v2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FReportPreview_v2_FormClosing);
            this.Load += new System.EventHandler(this.FReportPreview_v2_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FReportPreview_v2_KeyDown);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kscFilters.Panel1)).EndInit();
            this.kscFilters.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kscFilters.Panel2)).EndInit();
            this.kscFilters.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kscFilters)).EndInit();
            this.kscFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgFilterFavorits.Panel)).EndInit();
            this.khgFilterFavorits.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgFilterFavorits)).EndInit();
            this.khgFilterFavorits.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgFilters.Panel)).EndInit();
            this.khgFilters.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgFilters)).EndInit();
            this.khgFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgDiagram.Panel)).EndInit();
            this.khgDiagram.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgDiagram)).EndInit();
            this.khgDiagram.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgSelectFilter.Panel)).EndInit();
            this.khgSelectFilter.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgSelectFilter)).EndInit();
            this.khgSelectFilter.ResumeLayout(false);
            this.pInfoFilters.ResumeLayout(false);
            this.pInfoFilters.PerformLayout();
            this.tlpInfoFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgInfo.Panel)).EndInit();
            this.khgInfo.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgInfo)).EndInit();
            this.khgInfo.ResumeLayout(false);
            this.pFilter.ResumeLayout(false);
            this.pFilter.PerformLayout();
            this.tlpRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgReport.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgReport)).EndInit();
            this.khgReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlOptions)).EndInit();
            this.pnlOptions.ResumeLayout(false);
            this.cmsOptionsGrid.ResumeLayout(false);
            this.cmsPrint.ResumeLayout(false);
            this.cmsExport.ResumeLayout(false);
            this.cmsMain.ResumeLayout(false);
            this.tlpForm.ResumeLayout(false);
            this.tlpTop.ResumeLayout(false);
            this.pSearch.ResumeLayout(false);
            this.pSearch.PerformLayout();
            this.flpTop.ResumeLayout(false);
            this.flpSpecial.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
