namespace LormeVan.Modules.FrontOffice
{
    partial class FMaketEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // TableLayoutPanel
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        // Панель для кнопок
        private System.Windows.Forms.Panel pBottomButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnTables;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.ComboBox cbLocation;
        // Центральная часть формы
        private LormeVan.UI.Components.PanelBuffered pCenter;
        // Стандартные контролы
        private System.Windows.Forms.ColorDialog cdMain;
        private System.Windows.Forms.OpenFileDialog ofdImage;
        // ContextMenuStrip для кнопок со столами и для пустой формы
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiBackgroundImage;
        private System.Windows.Forms.Label lblMaketSize;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditPaint;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveImage;
        private System.Windows.Forms.CheckBox chbGrid;
        private System.Windows.Forms.NumericUpDown nudGrid;
        private System.Windows.Forms.ToolStripMenuItem tsmiSizeTable;
        private System.Windows.Forms.ToolStripMenuItem tsmiSizeSquare;
        private System.Windows.Forms.ToolStripMenuItem tsmiSizeRectangleVertical;
        private System.Windows.Forms.ToolStripMenuItem tsmiSizeRectangleHorizontal;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmiSizeLongVertical;
        private System.Windows.Forms.ToolStripMenuItem tsmiSizeLongHorizontal;
        private System.Windows.Forms.ToolStripMenuItem tsmiDefaultSize;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpMain;
        private System.Windows.Forms.TabPage tpOptions;
        private System.Windows.Forms.TableLayoutPanel tlpOptions;
        private System.Windows.Forms.Label lblSizeDefault;
        private System.Windows.Forms.NumericUpDown nudSizeDefaultHeight;
        private System.Windows.Forms.NumericUpDown nudSizeDefaultWidth;
        private System.Windows.Forms.ToolStripMenuItem tsmiSizeTableLast;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox chbIsNameOrCode;
        private System.Windows.Forms.CheckBox chbIsImageButton;
        private System.Windows.Forms.Button btnTableColor;
        private System.Windows.Forms.ToolStripMenuItem tsmiImageTable;
        private System.Windows.Forms.ToolStripMenuItem tsmiImageTableSquare2Seat;
        private System.Windows.Forms.ToolStripMenuItem tsmiImageTableRectangle4Seat;
        private System.Windows.Forms.ToolStripMenuItem tsmiImageTableRectangle6Seat;
        private System.Windows.Forms.ToolStripMenuItem tsmiImageTableSquare4Seat;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.Button btnSizeForAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveTable;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem tsmiRectangleWithSofa;
        private System.Windows.Forms.ToolStripMenuItem tsmiSeat;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMaketEditor));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpMain = new System.Windows.Forms.TabPage();
            this.btnTables = new System.Windows.Forms.Button();
            this.lblLocation = new System.Windows.Forms.Label();
            this.cbLocation = new System.Windows.Forms.ComboBox();
            this.tpOptions = new System.Windows.Forms.TabPage();
            this.tlpOptions = new System.Windows.Forms.TableLayoutPanel();
            this.chbGrid = new System.Windows.Forms.CheckBox();
            this.nudGrid = new System.Windows.Forms.NumericUpDown();
            this.lblSizeDefault = new System.Windows.Forms.Label();
            this.nudSizeDefaultHeight = new System.Windows.Forms.NumericUpDown();
            this.nudSizeDefaultWidth = new System.Windows.Forms.NumericUpDown();
            this.btnSizeForAll = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnTableColor = new System.Windows.Forms.Button();
            this.chbIsImageButton = new System.Windows.Forms.CheckBox();
            this.chbIsNameOrCode = new System.Windows.Forms.CheckBox();
            this.lblMaketSize = new System.Windows.Forms.Label();
            this.pBottomButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pCenter = new LormeVan.UI.Components.PanelBuffered();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSizeTableLast = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSizeTable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDefaultSize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSizeSquare = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSizeRectangleVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSizeRectangleHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSizeLongVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSizeLongHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImageTable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImageTableSquare2Seat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImageTableSquare4Seat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiImageTableRectangle4Seat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImageTableRectangle6Seat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRectangleWithSofa = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSeat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveTable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBackgroundImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditPaint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveImage = new System.Windows.Forms.ToolStripMenuItem();
            this.cdMain = new System.Windows.Forms.ColorDialog();
            this.ofdImage = new System.Windows.Forms.OpenFileDialog();
            this.tlpMain.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpMain.SuspendLayout();
            this.tpOptions.SuspendLayout();
            this.tlpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeDefaultHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeDefaultWidth)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.pBottomButtons.SuspendLayout();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tcMain, 0, 0);
            this.tlpMain.Controls.Add(this.lblMaketSize, 0, 1);
            this.tlpMain.Controls.Add(this.pBottomButtons, 0, 3);
            this.tlpMain.Controls.Add(this.pCenter, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.Size = new System.Drawing.Size(672, 551);
            this.tlpMain.TabIndex = 0;
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpMain);
            this.tcMain.Controls.Add(this.tpOptions);
            this.tcMain.Controls.Add(this.tabPage1);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Margin = new System.Windows.Forms.Padding(0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(672, 76);
            this.tcMain.TabIndex = 17;
            // 
            // tpMain
            // 
            this.tpMain.Controls.Add(this.btnTables);
            this.tpMain.Controls.Add(this.lblLocation);
            this.tpMain.Controls.Add(this.cbLocation);
            this.tpMain.Location = new System.Drawing.Point(4, 22);
            this.tpMain.Name = "tpMain";
            this.tpMain.Size = new System.Drawing.Size(664, 50);
            this.tpMain.TabIndex = 0;
            this.tpMain.Text = "Основные";
            this.tpMain.UseVisualStyleBackColor = true;
            // 
            // btnTables
            // 
            this.btnTables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTables.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTables.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnTables.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTables.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTables.ForeColor = System.Drawing.Color.Black;
            this.btnTables.Image = global::LormeVan.Modules.FrontOffice.Properties.Resources.Table_v2_32;
            this.btnTables.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTables.Location = new System.Drawing.Point(3, 3);
            this.btnTables.Name = "btnTables";
            this.btnTables.Size = new System.Drawing.Size(93, 44);
            this.btnTables.TabIndex = 13;
            this.btnTables.Text = "Столы";
            this.btnTables.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTables.UseVisualStyleBackColor = false;
            this.btnTables.Click += new System.EventHandler(this.btnTables_Click);
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(99, 9);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(92, 13);
            this.lblLocation.TabIndex = 1;
            this.lblLocation.Text = "Расположение";
            // 
            // cbLocation
            // 
            this.cbLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLocation.FormattingEnabled = true;
            this.cbLocation.Location = new System.Drawing.Point(102, 26);
            this.cbLocation.Name = "cbLocation";
            this.cbLocation.Size = new System.Drawing.Size(179, 21);
            this.cbLocation.TabIndex = 0;
            this.cbLocation.SelectionChangeCommitted += new System.EventHandler(this.cbLocation_SelectionChangeCommitted);
            // 
            // tpOptions
            // 
            this.tpOptions.Controls.Add(this.tlpOptions);
            this.tpOptions.Location = new System.Drawing.Point(4, 22);
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.Size = new System.Drawing.Size(664, 50);
            this.tpOptions.TabIndex = 1;
            this.tpOptions.Text = "В дизайнере";
            this.tpOptions.UseVisualStyleBackColor = true;
            // 
            // tlpOptions
            // 
            this.tlpOptions.ColumnCount = 5;
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOptions.Controls.Add(this.chbGrid, 3, 0);
            this.tlpOptions.Controls.Add(this.nudGrid, 3, 1);
            this.tlpOptions.Controls.Add(this.lblSizeDefault, 0, 0);
            this.tlpOptions.Controls.Add(this.nudSizeDefaultHeight, 1, 1);
            this.tlpOptions.Controls.Add(this.nudSizeDefaultWidth, 0, 1);
            this.tlpOptions.Controls.Add(this.btnSizeForAll, 2, 0);
            this.tlpOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOptions.Location = new System.Drawing.Point(0, 0);
            this.tlpOptions.Name = "tlpOptions";
            this.tlpOptions.RowCount = 3;
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOptions.Size = new System.Drawing.Size(664, 50);
            this.tlpOptions.TabIndex = 20;
            // 
            // chbGrid
            // 
            this.chbGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbGrid.Location = new System.Drawing.Point(318, 0);
            this.chbGrid.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chbGrid.Name = "chbGrid";
            this.chbGrid.Size = new System.Drawing.Size(97, 23);
            this.chbGrid.TabIndex = 15;
            this.chbGrid.Text = "Сетка";
            this.chbGrid.UseVisualStyleBackColor = true;
            this.chbGrid.Click += new System.EventHandler(this.chbGrid_Click);
            // 
            // nudGrid
            // 
            this.nudGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudGrid.Location = new System.Drawing.Point(318, 26);
            this.nudGrid.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudGrid.Name = "nudGrid";
            this.nudGrid.Size = new System.Drawing.Size(94, 21);
            this.nudGrid.TabIndex = 16;
            this.nudGrid.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudGrid.ValueChanged += new System.EventHandler(this.nudGrid_ValueChanged);
            // 
            // lblSizeDefault
            // 
            this.tlpOptions.SetColumnSpan(this.lblSizeDefault, 2);
            this.lblSizeDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSizeDefault.Location = new System.Drawing.Point(3, 0);
            this.lblSizeDefault.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSizeDefault.Name = "lblSizeDefault";
            this.lblSizeDefault.Size = new System.Drawing.Size(197, 23);
            this.lblSizeDefault.TabIndex = 17;
            this.lblSizeDefault.Text = "Размер стола по умолчанию";
            this.lblSizeDefault.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudSizeDefaultHeight
            // 
            this.nudSizeDefaultHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudSizeDefaultHeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudSizeDefaultHeight.Location = new System.Drawing.Point(103, 26);
            this.nudSizeDefaultHeight.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.nudSizeDefaultHeight.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nudSizeDefaultHeight.Name = "nudSizeDefaultHeight";
            this.nudSizeDefaultHeight.Size = new System.Drawing.Size(94, 21);
            this.nudSizeDefaultHeight.TabIndex = 19;
            this.nudSizeDefaultHeight.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // nudSizeDefaultWidth
            // 
            this.nudSizeDefaultWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudSizeDefaultWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudSizeDefaultWidth.Location = new System.Drawing.Point(3, 26);
            this.nudSizeDefaultWidth.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.nudSizeDefaultWidth.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nudSizeDefaultWidth.Name = "nudSizeDefaultWidth";
            this.nudSizeDefaultWidth.Size = new System.Drawing.Size(94, 21);
            this.nudSizeDefaultWidth.TabIndex = 18;
            this.nudSizeDefaultWidth.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // btnSizeForAll
            // 
            this.btnSizeForAll.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSizeForAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSizeForAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSizeForAll.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnSizeForAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSizeForAll.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.btnSizeForAll.ForeColor = System.Drawing.Color.Black;
            this.btnSizeForAll.Location = new System.Drawing.Point(203, 3);
            this.btnSizeForAll.Name = "btnSizeForAll";
            this.tlpOptions.SetRowSpan(this.btnSizeForAll, 2);
            this.btnSizeForAll.Size = new System.Drawing.Size(109, 44);
            this.btnSizeForAll.TabIndex = 20;
            this.btnSizeForAll.Text = "Установить всем столам";
            this.btnSizeForAll.UseVisualStyleBackColor = false;
            this.btnSizeForAll.Click += new System.EventHandler(this.btnSizeForAll_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnTableColor);
            this.tabPage1.Controls.Add(this.chbIsImageButton);
            this.tabPage1.Controls.Add(this.chbIsNameOrCode);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(664, 50);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "План столов";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnTableColor
            // 
            this.btnTableColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTableColor.BackColor = System.Drawing.Color.DarkOrange;
            this.btnTableColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTableColor.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnTableColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTableColor.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTableColor.ForeColor = System.Drawing.Color.White;
            this.btnTableColor.Location = new System.Drawing.Point(3, 3);
            this.btnTableColor.Name = "btnTableColor";
            this.btnTableColor.Size = new System.Drawing.Size(93, 44);
            this.btnTableColor.TabIndex = 2;
            this.btnTableColor.Text = "Цвет столов";
            this.btnTableColor.UseVisualStyleBackColor = false;
            this.btnTableColor.Click += new System.EventHandler(this.btnTableColor_Click);
            // 
            // chbIsImageButton
            // 
            this.chbIsImageButton.AutoSize = true;
            this.chbIsImageButton.Location = new System.Drawing.Point(102, 29);
            this.chbIsImageButton.Name = "chbIsImageButton";
            this.chbIsImageButton.Size = new System.Drawing.Size(174, 17);
            this.chbIsImageButton.TabIndex = 1;
            this.chbIsImageButton.Text = "Изображения для столов";
            this.chbIsImageButton.UseVisualStyleBackColor = true;
            this.chbIsImageButton.Click += new System.EventHandler(this.chbIsImageButton_Click);
            // 
            // chbIsNameOrCode
            // 
            this.chbIsNameOrCode.AutoSize = true;
            this.chbIsNameOrCode.Location = new System.Drawing.Point(102, 7);
            this.chbIsNameOrCode.Name = "chbIsNameOrCode";
            this.chbIsNameOrCode.Size = new System.Drawing.Size(157, 17);
            this.chbIsNameOrCode.TabIndex = 0;
            this.chbIsNameOrCode.Text = "Показывать имя стола";
            this.chbIsNameOrCode.UseVisualStyleBackColor = true;
            this.chbIsNameOrCode.Click += new System.EventHandler(this.chbIsNameOrCode_Click);
            // 
            // lblMaketSize
            // 
            this.lblMaketSize.BackColor = System.Drawing.Color.AntiqueWhite;
            this.lblMaketSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMaketSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaketSize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMaketSize.Location = new System.Drawing.Point(0, 76);
            this.lblMaketSize.Margin = new System.Windows.Forms.Padding(0);
            this.lblMaketSize.Name = "lblMaketSize";
            this.lblMaketSize.Size = new System.Drawing.Size(672, 24);
            this.lblMaketSize.TabIndex = 14;
            this.lblMaketSize.Text = "Размер схемы: 440 x 440";
            this.lblMaketSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pBottomButtons
            // 
            this.pBottomButtons.BackColor = System.Drawing.Color.White;
            this.pBottomButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBottomButtons.Controls.Add(this.btnCancel);
            this.pBottomButtons.Controls.Add(this.btnSave);
            this.pBottomButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBottomButtons.Location = new System.Drawing.Point(0, 501);
            this.pBottomButtons.Margin = new System.Windows.Forms.Padding(0);
            this.pBottomButtons.Name = "pBottomButtons";
            this.pBottomButtons.Size = new System.Drawing.Size(672, 50);
            this.pBottomButtons.TabIndex = 13;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Gray;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(486, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(182, 44);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.DarkOrange;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(2, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(182, 44);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pCenter
            // 
            this.pCenter.BackColor = System.Drawing.Color.Transparent;
            this.pCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pCenter.ContextMenuStrip = this.cmsMain;
            this.pCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pCenter.Location = new System.Drawing.Point(0, 100);
            this.pCenter.Margin = new System.Windows.Forms.Padding(0);
            this.pCenter.Name = "pCenter";
            this.pCenter.Size = new System.Drawing.Size(672, 401);
            this.pCenter.TabIndex = 15;
            // 
            // cmsMain
            // 
            this.cmsMain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSizeTableLast,
            this.tsmiSizeTable,
            this.tsmiImageTable,
            this.tsmiRemoveTable,
            this.tsmiBackgroundImage,
            this.tsmiEditPaint,
            this.tsmiRemoveImage});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(214, 180);
            this.cmsMain.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMain_Opening);
            // 
            // tsmiSizeTableLast
            // 
            this.tsmiSizeTableLast.Name = "tsmiSizeTableLast";
            this.tsmiSizeTableLast.Size = new System.Drawing.Size(213, 22);
            this.tsmiSizeTableLast.Tag = "40;40";
            this.tsmiSizeTableLast.Text = "Последний размер стола";
            this.tsmiSizeTableLast.Click += new System.EventHandler(this.tsmiSizeChange_Click);
            // 
            // tsmiSizeTable
            // 
            this.tsmiSizeTable.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDefaultSize,
            this.toolStripMenuItem4,
            this.tsmiSizeSquare,
            this.tsmiSizeRectangleVertical,
            this.tsmiSizeRectangleHorizontal,
            this.toolStripMenuItem3,
            this.tsmiSizeLongVertical,
            this.tsmiSizeLongHorizontal});
            this.tsmiSizeTable.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSizeTable.Image")));
            this.tsmiSizeTable.Name = "tsmiSizeTable";
            this.tsmiSizeTable.Size = new System.Drawing.Size(213, 22);
            this.tsmiSizeTable.Text = "Размер";
            // 
            // tsmiDefaultSize
            // 
            this.tsmiDefaultSize.Name = "tsmiDefaultSize";
            this.tsmiDefaultSize.Size = new System.Drawing.Size(180, 22);
            this.tsmiDefaultSize.Text = "По умолчанию";
            this.tsmiDefaultSize.Click += new System.EventHandler(this.tsmiDefaultSize_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmiSizeSquare
            // 
            this.tsmiSizeSquare.Name = "tsmiSizeSquare";
            this.tsmiSizeSquare.Size = new System.Drawing.Size(180, 22);
            this.tsmiSizeSquare.Tag = "40;40";
            this.tsmiSizeSquare.Text = "40 x 40";
            this.tsmiSizeSquare.Click += new System.EventHandler(this.tsmiSizeChange_Click);
            // 
            // tsmiSizeRectangleVertical
            // 
            this.tsmiSizeRectangleVertical.Name = "tsmiSizeRectangleVertical";
            this.tsmiSizeRectangleVertical.Size = new System.Drawing.Size(180, 22);
            this.tsmiSizeRectangleVertical.Tag = "40;60";
            this.tsmiSizeRectangleVertical.Text = "40 x 60";
            this.tsmiSizeRectangleVertical.Click += new System.EventHandler(this.tsmiSizeChange_Click);
            // 
            // tsmiSizeRectangleHorizontal
            // 
            this.tsmiSizeRectangleHorizontal.Name = "tsmiSizeRectangleHorizontal";
            this.tsmiSizeRectangleHorizontal.Size = new System.Drawing.Size(180, 22);
            this.tsmiSizeRectangleHorizontal.Tag = "60;40";
            this.tsmiSizeRectangleHorizontal.Text = "60 x 40";
            this.tsmiSizeRectangleHorizontal.Click += new System.EventHandler(this.tsmiSizeChange_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmiSizeLongVertical
            // 
            this.tsmiSizeLongVertical.Name = "tsmiSizeLongVertical";
            this.tsmiSizeLongVertical.Size = new System.Drawing.Size(180, 22);
            this.tsmiSizeLongVertical.Tag = "80;120";
            this.tsmiSizeLongVertical.Text = "80 x 120";
            this.tsmiSizeLongVertical.Click += new System.EventHandler(this.tsmiSizeChange_Click);
            // 
            // tsmiSizeLongHorizontal
            // 
            this.tsmiSizeLongHorizontal.Name = "tsmiSizeLongHorizontal";
            this.tsmiSizeLongHorizontal.Size = new System.Drawing.Size(180, 22);
            this.tsmiSizeLongHorizontal.Tag = "120;80";
            this.tsmiSizeLongHorizontal.Text = "120 x 80";
            this.tsmiSizeLongHorizontal.Click += new System.EventHandler(this.tsmiSizeChange_Click);
            // 
            // tsmiImageTable
            // 
            this.tsmiImageTable.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiImageTableSquare2Seat,
            this.tsmiImageTableSquare4Seat,
            this.toolStripMenuItem5,
            this.tsmiImageTableRectangle4Seat,
            this.tsmiImageTableRectangle6Seat,
            this.toolStripMenuItem6,
            this.tsmiRectangleWithSofa,
            this.tsmiSeat});
            this.tsmiImageTable.Image = global::LormeVan.Modules.FrontOffice.Properties.Resources.FileImage;
            this.tsmiImageTable.Name = "tsmiImageTable";
            this.tsmiImageTable.Size = new System.Drawing.Size(213, 22);
            this.tsmiImageTable.Text = "Изображение";
            // 
            // tsmiImageTableSquare2Seat
            // 
            this.tsmiImageTableSquare2Seat.Name = "tsmiImageTableSquare2Seat";
            this.tsmiImageTableSquare2Seat.Size = new System.Drawing.Size(218, 22);
            this.tsmiImageTableSquare2Seat.Tag = "SquareSeat2";
            this.tsmiImageTableSquare2Seat.Text = "Квадратный (2 места)";
            this.tsmiImageTableSquare2Seat.Click += new System.EventHandler(this.tsmiImageTableChange_Click);
            // 
            // tsmiImageTableSquare4Seat
            // 
            this.tsmiImageTableSquare4Seat.Name = "tsmiImageTableSquare4Seat";
            this.tsmiImageTableSquare4Seat.Size = new System.Drawing.Size(218, 22);
            this.tsmiImageTableSquare4Seat.Tag = "SquareSeat4";
            this.tsmiImageTableSquare4Seat.Text = "Квадратный (4 места)";
            this.tsmiImageTableSquare4Seat.Click += new System.EventHandler(this.tsmiImageTableChange_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(215, 6);
            // 
            // tsmiImageTableRectangle4Seat
            // 
            this.tsmiImageTableRectangle4Seat.Name = "tsmiImageTableRectangle4Seat";
            this.tsmiImageTableRectangle4Seat.Size = new System.Drawing.Size(218, 22);
            this.tsmiImageTableRectangle4Seat.Tag = "RectangleSeat4";
            this.tsmiImageTableRectangle4Seat.Text = "Прямоугольный (4 места)";
            this.tsmiImageTableRectangle4Seat.Click += new System.EventHandler(this.tsmiImageTableChange_Click);
            // 
            // tsmiImageTableRectangle6Seat
            // 
            this.tsmiImageTableRectangle6Seat.Name = "tsmiImageTableRectangle6Seat";
            this.tsmiImageTableRectangle6Seat.Size = new System.Drawing.Size(218, 22);
            this.tsmiImageTableRectangle6Seat.Tag = "RectangleSeat6";
            this.tsmiImageTableRectangle6Seat.Text = "Прямоугольный (6 мест)";
            this.tsmiImageTableRectangle6Seat.Click += new System.EventHandler(this.tsmiImageTableChange_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(215, 6);
            // 
            // tsmiRectangleWithSofa
            // 
            this.tsmiRectangleWithSofa.Name = "tsmiRectangleWithSofa";
            this.tsmiRectangleWithSofa.Size = new System.Drawing.Size(218, 22);
            this.tsmiRectangleWithSofa.Tag = "RectangleWithSofa";
            this.tsmiRectangleWithSofa.Text = "Прямоугольный (диван)";
            this.tsmiRectangleWithSofa.Click += new System.EventHandler(this.tsmiImageTableChange_Click);
            // 
            // tsmiSeat
            // 
            this.tsmiSeat.Name = "tsmiSeat";
            this.tsmiSeat.Size = new System.Drawing.Size(218, 22);
            this.tsmiSeat.Tag = "Seat";
            this.tsmiSeat.Text = "Стул (1 место)";
            this.tsmiSeat.Click += new System.EventHandler(this.tsmiImageTableChange_Click);
            // 
            // tsmiRemoveTable
            // 
            this.tsmiRemoveTable.Image = global::LormeVan.Modules.FrontOffice.Properties.Resources.ClearTable;
            this.tsmiRemoveTable.Name = "tsmiRemoveTable";
            this.tsmiRemoveTable.Size = new System.Drawing.Size(213, 22);
            this.tsmiRemoveTable.Text = "Удалить стол";
            this.tsmiRemoveTable.Click += new System.EventHandler(this.tsmiRemoveTable_Click);
            // 
            // tsmiBackgroundImage
            // 
            this.tsmiBackgroundImage.Image = global::LormeVan.Modules.FrontOffice.Properties.Resources.FileImage;
            this.tsmiBackgroundImage.Name = "tsmiBackgroundImage";
            this.tsmiBackgroundImage.Size = new System.Drawing.Size(213, 22);
            this.tsmiBackgroundImage.Text = "Фоновое изображение";
            this.tsmiBackgroundImage.Click += new System.EventHandler(this.tsmiBackgroundImage_Click);
            // 
            // tsmiEditPaint
            // 
            this.tsmiEditPaint.Image = global::LormeVan.Modules.FrontOffice.Properties.Resources.Edit32;
            this.tsmiEditPaint.Name = "tsmiEditPaint";
            this.tsmiEditPaint.Size = new System.Drawing.Size(213, 22);
            this.tsmiEditPaint.Text = "Редактировать в Paint";
            this.tsmiEditPaint.Click += new System.EventHandler(this.tsmiEditPaint_Click);
            // 
            // tsmiRemoveImage
            // 
            this.tsmiRemoveImage.Image = global::LormeVan.Modules.FrontOffice.Properties.Resources.ClearTable;
            this.tsmiRemoveImage.Name = "tsmiRemoveImage";
            this.tsmiRemoveImage.Size = new System.Drawing.Size(213, 22);
            this.tsmiRemoveImage.Text = "Удалить фон";
            this.tsmiRemoveImage.Click += new System.EventHandler(this.tsmiRemoveImage_Click);
            // 
            // ofdImage
            // 
            this.ofdImage.Filter = "JPEG|*.jpeg|PNG|*.png|Все файлы|*.*";
            // 
            // FMaketEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(672, 551);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FMaketEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Редактор плана";
            this.SizeChanged += new System.EventHandler(this.FMaketEditor_SizeChanged);
            this.tlpMain.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tpMain.ResumeLayout(false);
            this.tpMain.PerformLayout();
            this.tpOptions.ResumeLayout(false);
            this.tlpOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeDefaultHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeDefaultWidth)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.pBottomButtons.ResumeLayout(false);
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
