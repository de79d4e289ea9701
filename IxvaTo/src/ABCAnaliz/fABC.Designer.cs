namespace IxvaTo.ABCAnaliz {
    partial class fABC {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ( ) {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fABC));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbPreparing = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kbHelp = new Krypton.Toolkit.KryptonButton();
            this.ktbObject = new Krypton.Toolkit.KryptonTextBox();
            this.bsaObject = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaRemoveObjects = new Krypton.Toolkit.ButtonSpecAny();
            this.ktbGoodsGroups = new Krypton.Toolkit.KryptonTextBox();
            this.bsaGoodsGroups = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaRemoveGoodsGroups = new Krypton.Toolkit.ButtonSpecAny();
            this.lblGoodsGroups = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dtpDateStart = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dtpDateEnd = new System.Windows.Forms.DateTimePicker();
            this.lblObject = new System.Windows.Forms.Label();
            this.cbRealQuantity = new System.Windows.Forms.ComboBox();
            this.chkShowXyz = new System.Windows.Forms.CheckBox();
            this.kgData = new Krypton.Toolkit.KryptonGroup();
            this.dgvReport = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.GoodCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRealQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PercentFromSalesQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AbcQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesPriceOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PercentFromSalesPriceOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AbcSalesPriceOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XyzPair = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Scatter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kgQuantity = new Krypton.Toolkit.KryptonGroup();
            this.chartQuantity = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.kgTotal = new Krypton.Toolkit.KryptonGroup();
            this.chartTotal = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tlpMain.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgData.Panel)).BeginInit();
            this.kgData.Panel.SuspendLayout();
            this.kgData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgQuantity.Panel)).BeginInit();
            this.kgQuantity.Panel.SuspendLayout();
            this.kgQuantity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgTotal.Panel)).BeginInit();
            this.kgTotal.Panel.SuspendLayout();
            this.kgTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartTotal)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.ktbObject, 3, 2);
            this.tlpMain.Controls.Add(this.ktbGoodsGroups, 3, 1);
            this.tlpMain.Controls.Add(this.lblGoodsGroups, 2, 1);
            this.tlpMain.Controls.Add(this.lblStartDate, 0, 1);
            this.tlpMain.Controls.Add(this.dtpDateStart, 1, 1);
            this.tlpMain.Controls.Add(this.lblEndDate, 0, 2);
            this.tlpMain.Controls.Add(this.dtpDateEnd, 1, 2);
            this.tlpMain.Controls.Add(this.lblObject, 2, 2);
            this.tlpMain.Controls.Add(this.cbRealQuantity, 0, 3);
            this.tlpMain.Controls.Add(this.chkShowXyz, 2, 3);
            this.tlpMain.Controls.Add(this.kgData, 0, 4);
            this.tlpMain.Controls.Add(this.kgQuantity, 3, 4);
            this.tlpMain.Controls.Add(this.kgTotal, 3, 5);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tlpMain.Location = new System.Drawing.Point(3, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Size = new System.Drawing.Size(776, 458);
            this.tlpMain.TabIndex = 1;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.SetColumnSpan(this.flpTop, 3);
            this.flpTop.Controls.Add(this.kbPreparing);
            this.flpTop.Controls.Add(this.kbClose);
            this.tlpMain.Controls.Add(this.kbHelp, 3, 0);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(776, 50);
            this.flpTop.TabIndex = 23;
            // 
            // kbPreparing
            // 
            this.kbPreparing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbPreparing.Location = new System.Drawing.Point(3, 3);
            this.kbPreparing.Name = "kbPreparing";
            this.kbPreparing.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbPreparing.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbPreparing.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbPreparing.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbPreparing.Size = new System.Drawing.Size(200, 44);
            this.kbPreparing.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbPreparing.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbPreparing.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbPreparing.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbPreparing.StateCommon.Border.Rounding = 20F;
            this.kbPreparing.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbPreparing.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbPreparing.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbPreparing.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbPreparing.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbPreparing.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbPreparing.StateTracking.Border.Rounding = 20F;
            this.kbPreparing.TabIndex = 21;
            this.kbPreparing.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbPreparing.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbPreparing.Values.Image")));
            this.kbPreparing.Values.Text = "Сформировать";
            this.kbPreparing.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.Location = new System.Drawing.Point(209, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(44, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.ToolTipValues.Description = "";
            this.kbClose.ToolTipValues.EnableToolTips = true;
            this.kbClose.ToolTipValues.Heading = "Сохранить в Excel";
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbClose.Values.Image")));
            this.kbClose.Values.Text = "";
            this.kbClose.Click += new System.EventHandler(this.tsbImportExcel_Click);
            // 
            // kbHelp
            // 
            this.kbHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kbHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbHelp.Location = new System.Drawing.Point(210, 3);
            this.kbHelp.Margin = new System.Windows.Forms.Padding(0, 3, 6, 0);
            this.kbHelp.Name = "kbHelp";
            this.kbHelp.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbHelp.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbHelp.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbHelp.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbHelp.Size = new System.Drawing.Size(44, 44);
            this.kbHelp.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbHelp.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbHelp.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbHelp.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbHelp.StateCommon.Border.Rounding = 20F;
            this.kbHelp.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.kbHelp.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.kbHelp.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbHelp.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbHelp.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbHelp.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbHelp.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbHelp.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbHelp.StateTracking.Border.Rounding = 20F;
            this.kbHelp.StateTracking.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.kbHelp.TabIndex = 23;
            this.kbHelp.ToolTipValues.Description = "";
            this.kbHelp.ToolTipValues.EnableToolTips = true;
            this.kbHelp.ToolTipValues.Heading = "Справка";
            this.kbHelp.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbHelp.Values.Text = "?";
            this.kbHelp.Click += new System.EventHandler(this.kbHelp_Click);
            // 
            // ktbObject
            // 
            this.ktbObject.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaObject,
            this.bsaRemoveObjects});
            this.ktbObject.CueHint.CueHintText = "Выберите объект";
            this.ktbObject.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbObject.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbObject.Location = new System.Drawing.Point(500, 81);
            this.ktbObject.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ktbObject.Name = "ktbObject";
            this.ktbObject.ReadOnly = true;
            this.ktbObject.Size = new System.Drawing.Size(272, 26);
            this.ktbObject.TabIndex = 18;
            this.ktbObject.WordWrap = false;
            // 
            // bsaObject
            // 
            this.bsaObject.Style = Krypton.Toolkit.PaletteButtonStyle.Alternate;
            this.bsaObject.Text = "...";
            this.bsaObject.UniqueName = "12898032c3c14b61ab1207788191ac3f";
            this.bsaObject.Click += new System.EventHandler(this.bsaObject_Click);
            // 
            // bsaRemoveObjects
            // 
            this.bsaRemoveObjects.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaRemoveObjects.Text = "X";
            this.bsaRemoveObjects.UniqueName = "996570cd300c4ac48df10e2644052a17";
            this.bsaRemoveObjects.Click += new System.EventHandler(this.bsaRemoveObjects_Click);
            // 
            // ktbGoodsGroups
            // 
            this.ktbGoodsGroups.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.bsaGoodsGroups,
            this.bsaRemoveGoodsGroups});
            this.ktbGoodsGroups.CueHint.CueHintText = "Выберите группы товаров";
            this.ktbGoodsGroups.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbGoodsGroups.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbGoodsGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbGoodsGroups.Location = new System.Drawing.Point(500, 53);
            this.ktbGoodsGroups.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ktbGoodsGroups.Name = "ktbGoodsGroups";
            this.ktbGoodsGroups.ReadOnly = true;
            this.ktbGoodsGroups.Size = new System.Drawing.Size(272, 26);
            this.ktbGoodsGroups.TabIndex = 17;
            this.ktbGoodsGroups.WordWrap = false;
            // 
            // bsaGoodsGroups
            // 
            this.bsaGoodsGroups.Style = Krypton.Toolkit.PaletteButtonStyle.Alternate;
            this.bsaGoodsGroups.Text = "...";
            this.bsaGoodsGroups.UniqueName = "12898032c3c14b61ab1207788191ac3f";
            this.bsaGoodsGroups.Click += new System.EventHandler(this.bsaGoodsGroups_Click);
            // 
            // bsaRemoveGoodsGroups
            // 
            this.bsaRemoveGoodsGroups.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaRemoveGoodsGroups.Text = "X";
            this.bsaRemoveGoodsGroups.UniqueName = "996570cd300c4ac48df10e2644052a17";
            this.bsaRemoveGoodsGroups.Click += new System.EventHandler(this.bsaRemoveGoodsGroups_Click);
            // 
            // lblGoodsGroups
            // 
            this.lblGoodsGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGoodsGroups.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGoodsGroups.Location = new System.Drawing.Point(377, 50);
            this.lblGoodsGroups.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGoodsGroups.Name = "lblGoodsGroups";
            this.lblGoodsGroups.Size = new System.Drawing.Size(117, 28);
            this.lblGoodsGroups.TabIndex = 2;
            this.lblGoodsGroups.Text = "Группы товаров";
            this.lblGoodsGroups.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStartDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStartDate.Location = new System.Drawing.Point(2, 50);
            this.lblStartDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(91, 28);
            this.lblStartDate.TabIndex = 0;
            this.lblStartDate.Text = "От даты";
            this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDateStart
            // 
            this.dtpDateStart.CustomFormat = "dd MMMM yyyy";
            this.dtpDateStart.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtpDateStart.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtpDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateStart.Location = new System.Drawing.Point(99, 53);
            this.dtpDateStart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dtpDateStart.Name = "dtpDateStart";
            this.dtpDateStart.ShowCheckBox = true;
            this.dtpDateStart.Size = new System.Drawing.Size(200, 22);
            this.dtpDateStart.TabIndex = 7;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEndDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblEndDate.Location = new System.Drawing.Point(2, 78);
            this.lblEndDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(91, 28);
            this.lblEndDate.TabIndex = 1;
            this.lblEndDate.Text = "До даты";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDateEnd
            // 
            this.dtpDateEnd.CustomFormat = "dd MMMM yyyy";
            this.dtpDateEnd.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtpDateEnd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dtpDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateEnd.Location = new System.Drawing.Point(99, 81);
            this.dtpDateEnd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dtpDateEnd.Name = "dtpDateEnd";
            this.dtpDateEnd.ShowCheckBox = true;
            this.dtpDateEnd.Size = new System.Drawing.Size(200, 22);
            this.dtpDateEnd.TabIndex = 8;
            // 
            // lblObject
            // 
            this.lblObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblObject.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblObject.Location = new System.Drawing.Point(377, 78);
            this.lblObject.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new System.Drawing.Size(117, 28);
            this.lblObject.TabIndex = 5;
            this.lblObject.Text = "Объект";
            this.lblObject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbRealQuantity
            // 
            this.tlpMain.SetColumnSpan(this.cbRealQuantity, 2);
            this.cbRealQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbRealQuantity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRealQuantity.FormattingEnabled = true;
            this.cbRealQuantity.Items.AddRange(new object[] {
            "Не отображать текущие количества.",
            "Остатки на конец периода.",
            "Остатки на сегодня."});
            this.cbRealQuantity.Location = new System.Drawing.Point(2, 108);
            this.cbRealQuantity.Margin = new System.Windows.Forms.Padding(2);
            this.cbRealQuantity.Name = "cbRealQuantity";
            this.cbRealQuantity.Size = new System.Drawing.Size(371, 21);
            this.cbRealQuantity.TabIndex = 22;
            // 
            // chkShowXyz
            // 
            this.chkShowXyz.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.chkShowXyz, 2);
            this.chkShowXyz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkShowXyz.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkShowXyz.Location = new System.Drawing.Point(377, 108);
            this.chkShowXyz.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.chkShowXyz.Name = "chkShowXyz";
            this.chkShowXyz.Size = new System.Drawing.Size(180, 28);
            this.chkShowXyz.TabIndex = 27;
            this.chkShowXyz.Text = "Отобразить XYZ";
            this.chkShowXyz.UseVisualStyleBackColor = true;
            // 
            // kgData
            // 
            this.tlpMain.SetColumnSpan(this.kgData, 3);
            this.kgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgData.Location = new System.Drawing.Point(3, 137);
            // 
            // 
            // 
            this.kgData.Panel.Controls.Add(this.dgvReport);
            this.tlpMain.SetRowSpan(this.kgData, 2);
            this.kgData.Size = new System.Drawing.Size(490, 318);
            this.kgData.StateCommon.Border.Rounding = 4F;
            this.kgData.TabIndex = 24;
            // 
            // dgvReport
            // 
            this.dgvReport.AllowUserToAddRows = false;
            this.dgvReport.AllowUserToDeleteRows = false;
            this.dgvReport.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Wheat;
            this.dgvReport.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvReport.ColumnHeadersHeight = 36;
            this.dgvReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodCode,
            this.GoodName,
            this.colRealQuantity,
            this.SalesQuantity,
            this.PercentFromSalesQuantity,
            this.AbcQuantity,
            this.SalesPriceOut,
            this.PercentFromSalesPriceOut,
            this.AbcSalesPriceOut,
            this.XyzPair,
            this.Scatter});
            this.dgvReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvReport.Location = new System.Drawing.Point(0, 0);
            this.dgvReport.Margin = new System.Windows.Forms.Padding(2);
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.ReadOnly = true;
            this.dgvReport.RowHeadersVisible = false;
            this.dgvReport.RowHeadersWidth = 51;
            this.dgvReport.RowTemplate.Height = 24;
            this.dgvReport.Size = new System.Drawing.Size(486, 314);
            this.dgvReport.TabIndex = 16;
            this.dgvReport.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvReport_RowPostPaint);
            // 
            // GoodCode
            // 
            this.GoodCode.DataPropertyName = "GoodCode";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.GoodCode.DefaultCellStyle = dataGridViewCellStyle2;
            this.GoodCode.HeaderText = "Код";
            this.GoodCode.MinimumWidth = 6;
            this.GoodCode.Name = "GoodCode";
            this.GoodCode.ReadOnly = true;
            this.GoodCode.Width = 72;
            // 
            // GoodName
            // 
            this.GoodName.DataPropertyName = "GoodName";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.GoodName.DefaultCellStyle = dataGridViewCellStyle3;
            this.GoodName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.GoodName.HeaderText = "Наименование";
            this.GoodName.MinimumWidth = 180;
            this.GoodName.Name = "GoodName";
            this.GoodName.ReadOnly = true;
            this.GoodName.Width = 280;
            // 
            // colRealQuantity
            // 
            this.colRealQuantity.DataPropertyName = "RealQuantity";
            this.colRealQuantity.HeaderText = "Количество на дату";
            this.colRealQuantity.MinimumWidth = 6;
            this.colRealQuantity.Name = "colRealQuantity";
            this.colRealQuantity.ReadOnly = true;
            this.colRealQuantity.Visible = false;
            this.colRealQuantity.Width = 125;
            // 
            // SalesQuantity
            // 
            this.SalesQuantity.DataPropertyName = "SalesQuantity";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N3";
            this.SalesQuantity.DefaultCellStyle = dataGridViewCellStyle4;
            this.SalesQuantity.HeaderText = "Количество";
            this.SalesQuantity.MinimumWidth = 6;
            this.SalesQuantity.Name = "SalesQuantity";
            this.SalesQuantity.ReadOnly = true;
            this.SalesQuantity.Width = 125;
            // 
            // PercentFromSalesQuantity
            // 
            this.PercentFromSalesQuantity.DataPropertyName = "PercentFromSalesQuantity";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "P2";
            this.PercentFromSalesQuantity.DefaultCellStyle = dataGridViewCellStyle5;
            this.PercentFromSalesQuantity.HeaderText = "Доля количества";
            this.PercentFromSalesQuantity.HeaderCell.ToolTipText = "Процент от общего объема продаж";
            this.PercentFromSalesQuantity.MinimumWidth = 6;
            this.PercentFromSalesQuantity.Name = "PercentFromSalesQuantity";
            this.PercentFromSalesQuantity.ReadOnly = true;
            this.PercentFromSalesQuantity.Width = 110;
            // 
            // AbcQuantity
            // 
            this.AbcQuantity.DataPropertyName = "AbcQuantity";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AbcQuantity.DefaultCellStyle = dataGridViewCellStyle6;
            this.AbcQuantity.HeaderText = "По количеству";
            this.AbcQuantity.HeaderCell.ToolTipText = "Группа по количеству";
            this.AbcQuantity.MinimumWidth = 6;
            this.AbcQuantity.Name = "AbcQuantity";
            this.AbcQuantity.ReadOnly = true;
            this.AbcQuantity.Width = 100;
            // 
            // SalesPriceOut
            // 
            this.SalesPriceOut.DataPropertyName = "SalesPriceOut";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.SalesPriceOut.DefaultCellStyle = dataGridViewCellStyle7;
            this.SalesPriceOut.HeaderText = "Сумма выручки";
            this.SalesPriceOut.MinimumWidth = 6;
            this.SalesPriceOut.Name = "SalesPriceOut";
            this.SalesPriceOut.ReadOnly = true;
            this.SalesPriceOut.Width = 125;
            // 
            // PercentFromSalesPriceOut
            // 
            this.PercentFromSalesPriceOut.DataPropertyName = "PercentFromSalesPriceOut";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "P2";
            this.PercentFromSalesPriceOut.DefaultCellStyle = dataGridViewCellStyle8;
            this.PercentFromSalesPriceOut.HeaderText = "Доля выручки";
            this.PercentFromSalesPriceOut.HeaderCell.ToolTipText = "Процент от общего объёма выручки";
            this.PercentFromSalesPriceOut.MinimumWidth = 6;
            this.PercentFromSalesPriceOut.Name = "PercentFromSalesPriceOut";
            this.PercentFromSalesPriceOut.ReadOnly = true;
            this.PercentFromSalesPriceOut.Width = 100;
            // 
            // AbcSalesPriceOut
            // 
            this.AbcSalesPriceOut.DataPropertyName = "AbcSalesPriceOut";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AbcSalesPriceOut.DefaultCellStyle = dataGridViewCellStyle9;
            this.AbcSalesPriceOut.HeaderText = "По выручке";
            this.AbcSalesPriceOut.HeaderCell.ToolTipText = "Группа по выручке";
            this.AbcSalesPriceOut.MinimumWidth = 6;
            this.AbcSalesPriceOut.Name = "AbcSalesPriceOut";
            this.AbcSalesPriceOut.ReadOnly = true;
            this.AbcSalesPriceOut.Width = 90;
            // 
            // XyzPair
            // 
            this.XyzPair.DataPropertyName = "XyzPair";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.XyzPair.DefaultCellStyle = dataGridViewCellStyle10;
            this.XyzPair.HeaderText = "XYZ";
            this.XyzPair.MinimumWidth = 6;
            this.XyzPair.Name = "XyzPair";
            this.XyzPair.ReadOnly = true;
            this.XyzPair.Visible = false;
            this.XyzPair.Width = 70;
            // 
            // Scatter
            // 
            this.Scatter.DataPropertyName = "Scatter";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "P1";
            this.Scatter.DefaultCellStyle = dataGridViewCellStyle11;
            this.Scatter.HeaderText = "Разброс, %";
            this.Scatter.MinimumWidth = 6;
            this.Scatter.Name = "Scatter";
            this.Scatter.ReadOnly = true;
            this.Scatter.Visible = false;
            this.Scatter.Width = 90;
            // 
            // kgQuantity
            // 
            this.kgQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgQuantity.Location = new System.Drawing.Point(499, 137);
            // 
            // 
            // 
            this.kgQuantity.Panel.Controls.Add(this.chartQuantity);
            this.kgQuantity.Size = new System.Drawing.Size(274, 156);
            this.kgQuantity.StateCommon.Border.Rounding = 4F;
            this.kgQuantity.TabIndex = 25;
            // 
            // chartQuantity
            // 
            chartArea1.Name = "ChartArea1";
            this.chartQuantity.ChartAreas.Add(chartArea1);
            this.chartQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chartQuantity.Legends.Add(legend1);
            this.chartQuantity.Location = new System.Drawing.Point(0, 0);
            this.chartQuantity.Margin = new System.Windows.Forms.Padding(2);
            this.chartQuantity.Name = "chartQuantity";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chartQuantity.Series.Add(series1);
            this.chartQuantity.Size = new System.Drawing.Size(270, 152);
            this.chartQuantity.TabIndex = 20;
            this.chartQuantity.Text = "ABC анализ по количеству";
            // 
            // kgTotal
            // 
            this.kgTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgTotal.Location = new System.Drawing.Point(499, 299);
            // 
            // 
            // 
            this.kgTotal.Panel.Controls.Add(this.chartTotal);
            this.kgTotal.Size = new System.Drawing.Size(274, 156);
            this.kgTotal.StateCommon.Border.Rounding = 4F;
            this.kgTotal.TabIndex = 26;
            // 
            // chartTotal
            // 
            chartArea2.Name = "ChartArea1";
            this.chartTotal.ChartAreas.Add(chartArea2);
            this.chartTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Name = "Legend1";
            this.chartTotal.Legends.Add(legend2);
            this.chartTotal.Location = new System.Drawing.Point(0, 0);
            this.chartTotal.Margin = new System.Windows.Forms.Padding(2);
            this.chartTotal.Name = "chartTotal";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.chartTotal.Series.Add(series2);
            this.chartTotal.Size = new System.Drawing.Size(270, 152);
            this.chartTotal.TabIndex = 21;
            this.chartTotal.Text = "ABC анализ по сумме";
            this.chartTotal.TextAntiAliasingQuality = System.Windows.Forms.DataVisualization.Charting.TextAntiAliasingQuality.Normal;
            // 
            // fABC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 461);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "fABC";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Text = "ABC-XYZ анализ";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgData.Panel)).EndInit();
            this.kgData.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgData)).EndInit();
            this.kgData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgQuantity.Panel)).EndInit();
            this.kgQuantity.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgQuantity)).EndInit();
            this.kgQuantity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgTotal.Panel)).EndInit();
            this.kgTotal.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgTotal)).EndInit();
            this.kgTotal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartTotal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblGoodsGroups;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.DateTimePicker dtpDateStart;
        private LormeVan.UI.Components.TeltaRexDataGridView dgvReport;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.DateTimePicker dtpDateEnd;
        private System.Windows.Forms.Label lblObject;
        private Krypton.Toolkit.KryptonTextBox ktbGoodsGroups;
        private Krypton.Toolkit.ButtonSpecAny bsaGoodsGroups;
        private Krypton.Toolkit.ButtonSpecAny bsaRemoveGoodsGroups;
        private Krypton.Toolkit.KryptonTextBox ktbObject;
        private Krypton.Toolkit.ButtonSpecAny bsaObject;
        private Krypton.Toolkit.ButtonSpecAny bsaRemoveObjects;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartQuantity;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTotal;
        private System.Windows.Forms.ComboBox cbRealQuantity;
        private System.Windows.Forms.CheckBox chkShowXyz;
		private System.Windows.Forms.DataGridViewTextBoxColumn GoodCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn GoodName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colRealQuantity;
		private System.Windows.Forms.DataGridViewTextBoxColumn SalesQuantity;
		private System.Windows.Forms.DataGridViewTextBoxColumn PercentFromSalesQuantity;
		private System.Windows.Forms.DataGridViewTextBoxColumn AbcQuantity;
		private System.Windows.Forms.DataGridViewTextBoxColumn SalesPriceOut;
		private System.Windows.Forms.DataGridViewTextBoxColumn PercentFromSalesPriceOut;
		private System.Windows.Forms.DataGridViewTextBoxColumn AbcSalesPriceOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn XyzPair;
        private System.Windows.Forms.DataGridViewTextBoxColumn Scatter;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbPreparing;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonButton kbHelp;
        private Krypton.Toolkit.KryptonGroup kgData;
        private Krypton.Toolkit.KryptonGroup kgQuantity;
        private Krypton.Toolkit.KryptonGroup kgTotal;
    }
}
