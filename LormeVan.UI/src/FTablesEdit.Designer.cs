namespace LormeVan.UI
{
    partial class FTablesEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTablesEdit));
            this.tlpGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.pCheck = new System.Windows.Forms.Panel();
            this.chbAutoCode = new System.Windows.Forms.CheckBox();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.nudPrice = new System.Windows.Forms.NumericUpDown();
            this.nudGuests = new System.Windows.Forms.NumericUpDown();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblGuests = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.tbLocation = new System.Windows.Forms.TextBox();
            this.cmsAdvanced = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiApplyForGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiApplyForAllGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblPrintName = new System.Windows.Forms.Label();
            this.tbDisplayName = new System.Windows.Forms.TextBox();
            this.tbPrintName = new System.Windows.Forms.TextBox();
            this.ttMainEdit = new System.Windows.Forms.ToolTip(this.components);
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kgbMain = new Krypton.Toolkit.KryptonGroupBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.tlpGeneral.SuspendLayout();
            this.pCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGuests)).BeginInit();
            this.cmsAdvanced.SuspendLayout();
            this.tlpForm.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain.Panel)).BeginInit();
            this.kgbMain.Panel.SuspendLayout();
            this.kgbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGeneral
            // 
            this.tlpGeneral.BackColor = System.Drawing.Color.Transparent;
            this.tlpGeneral.ColumnCount = 4;
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpGeneral.Controls.Add(this.pCheck, 1, 1);
            this.tlpGeneral.Controls.Add(this.cbStatus, 0, 9);
            this.tlpGeneral.Controls.Add(this.lblStatus, 0, 8);
            this.tlpGeneral.Controls.Add(this.nudPrice, 2, 7);
            this.tlpGeneral.Controls.Add(this.nudGuests, 0, 7);
            this.tlpGeneral.Controls.Add(this.lblPrice, 2, 6);
            this.tlpGeneral.Controls.Add(this.lblCode, 0, 0);
            this.tlpGeneral.Controls.Add(this.lblGuests, 0, 6);
            this.tlpGeneral.Controls.Add(this.lblLocation, 2, 0);
            this.tlpGeneral.Controls.Add(this.tbLocation, 2, 1);
            this.tlpGeneral.Controls.Add(this.tbCode, 0, 1);
            this.tlpGeneral.Controls.Add(this.tbNote, 0, 5);
            this.tlpGeneral.Controls.Add(this.lblDisplayName, 0, 2);
            this.tlpGeneral.Controls.Add(this.lblNote, 0, 4);
            this.tlpGeneral.Controls.Add(this.lblPrintName, 2, 2);
            this.tlpGeneral.Controls.Add(this.tbDisplayName, 0, 3);
            this.tlpGeneral.Controls.Add(this.tbPrintName, 2, 3);
            this.tlpGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGeneral.Location = new System.Drawing.Point(0, 0);
            this.tlpGeneral.Name = "tlpGeneral";
            this.tlpGeneral.RowCount = 10;
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGeneral.Size = new System.Drawing.Size(393, 242);
            this.tlpGeneral.TabIndex = 50;
            // 
            // pCheck
            // 
            this.pCheck.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pCheck.Controls.Add(this.chbAutoCode);
            this.pCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pCheck.Location = new System.Drawing.Point(163, 23);
            this.pCheck.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.pCheck.Name = "pCheck";
            this.pCheck.Size = new System.Drawing.Size(30, 21);
            this.pCheck.TabIndex = 51;
            // 
            // chbAutoCode
            // 
            this.chbAutoCode.AutoSize = true;
            this.chbAutoCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbAutoCode.Location = new System.Drawing.Point(8, 3);
            this.chbAutoCode.Name = "chbAutoCode";
            this.chbAutoCode.Size = new System.Drawing.Size(15, 14);
            this.chbAutoCode.TabIndex = 10;
            this.ttMainEdit.SetToolTip(this.chbAutoCode, "Автоматическая генерация кода");
            this.chbAutoCode.UseVisualStyleBackColor = true;
            this.chbAutoCode.CheckedChanged += new System.EventHandler(this.chbAutoCode_CheckedChanged);
            // 
            // cbStatus
            // 
            this.tlpGeneral.SetColumnSpan(this.cbStatus, 2);
            this.cbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Items.AddRange(new object[] {
            "Скрытый",
            "Доступен"});
            this.cbStatus.Location = new System.Drawing.Point(3, 218);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(190, 21);
            this.cbStatus.TabIndex = 15;
            // 
            // lblStatus
            // 
            this.tlpGeneral.SetColumnSpan(this.lblStatus, 2);
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStatus.Location = new System.Drawing.Point(3, 195);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(190, 20);
            this.lblStatus.TabIndex = 16;
            this.lblStatus.Text = "Состояние";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nudPrice
            // 
            this.nudPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpGeneral.SetColumnSpan(this.nudPrice, 2);
            this.nudPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudPrice.Location = new System.Drawing.Point(199, 171);
            this.nudPrice.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudPrice.Name = "nudPrice";
            this.nudPrice.Size = new System.Drawing.Size(191, 21);
            this.nudPrice.TabIndex = 47;
            // 
            // nudGuests
            // 
            this.nudGuests.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpGeneral.SetColumnSpan(this.nudGuests, 2);
            this.nudGuests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudGuests.Location = new System.Drawing.Point(3, 171);
            this.nudGuests.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudGuests.Name = "nudGuests";
            this.nudGuests.Size = new System.Drawing.Size(190, 21);
            this.nudGuests.TabIndex = 49;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.tlpGeneral.SetColumnSpan(this.lblPrice, 2);
            this.lblPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrice.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPrice.Location = new System.Drawing.Point(199, 148);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(191, 20);
            this.lblPrice.TabIndex = 46;
            this.lblPrice.Text = "Цена";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblCode
            // 
            this.lblCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCode.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCode.Location = new System.Drawing.Point(3, 0);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(157, 20);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Код";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblGuests
            // 
            this.lblGuests.AutoSize = true;
            this.tlpGeneral.SetColumnSpan(this.lblGuests, 2);
            this.lblGuests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuests.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGuests.Location = new System.Drawing.Point(3, 148);
            this.lblGuests.Name = "lblGuests";
            this.lblGuests.Size = new System.Drawing.Size(190, 20);
            this.lblGuests.TabIndex = 48;
            this.lblGuests.Text = "Гостей";
            this.lblGuests.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblLocation
            // 
            this.tlpGeneral.SetColumnSpan(this.lblLocation, 2);
            this.lblLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocation.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLocation.Location = new System.Drawing.Point(199, 0);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(191, 20);
            this.lblLocation.TabIndex = 42;
            this.lblLocation.Text = "Расположение";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ttMainEdit.SetToolTip(this.lblLocation, "Расположение, например: Этаж 1, Терасса, Зал обеденный");
            // 
            // tbLocation
            // 
            this.tbLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpGeneral.SetColumnSpan(this.tbLocation, 2);
            this.tbLocation.ContextMenuStrip = this.cmsAdvanced;
            this.tbLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLocation.Location = new System.Drawing.Point(199, 23);
            this.tbLocation.MaxLength = 50;
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.Size = new System.Drawing.Size(191, 21);
            this.tbLocation.TabIndex = 43;
            // 
            // cmsAdvanced
            // 
            this.cmsAdvanced.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsAdvanced.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiApplyForGroups,
            this.tsmiApplyForAllGoods});
            this.cmsAdvanced.Name = "cmsAdvanced";
            this.cmsAdvanced.Size = new System.Drawing.Size(264, 56);
            // 
            // tsmiApplyForGroups
            // 
            this.tsmiApplyForGroups.Name = "tsmiApplyForGroups";
            this.tsmiApplyForGroups.Size = new System.Drawing.Size(263, 26);
            this.tsmiApplyForGroups.Text = "Применить для столов из группы";
            this.tsmiApplyForGroups.Click += new System.EventHandler(this.UpdateData_Click);
            // 
            // tsmiApplyForAllGoods
            // 
            this.tsmiApplyForAllGoods.Image = global::LormeVan.UI.Properties.Resources.Table32;
            this.tsmiApplyForAllGoods.Name = "tsmiApplyForAllGoods";
            this.tsmiApplyForAllGoods.Size = new System.Drawing.Size(263, 26);
            this.tsmiApplyForAllGoods.Text = "Применить для всех столов";
            this.tsmiApplyForAllGoods.Click += new System.EventHandler(this.UpdateData_Click);
            // 
            // tbCode
            // 
            this.tbCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCode.Location = new System.Drawing.Point(3, 23);
            this.tbCode.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tbCode.MaxLength = 50;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(160, 21);
            this.tbCode.TabIndex = 1;
            this.tbCode.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // tbNote
            // 
            this.tbNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpGeneral.SetColumnSpan(this.tbNote, 4);
            this.tbNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbNote.Location = new System.Drawing.Point(3, 117);
            this.tbNote.MaxLength = 255;
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(387, 28);
            this.tbNote.TabIndex = 18;
            // 
            // lblDisplayName
            // 
            this.tlpGeneral.SetColumnSpan(this.lblDisplayName, 2);
            this.lblDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisplayName.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDisplayName.Location = new System.Drawing.Point(3, 47);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new System.Drawing.Size(190, 20);
            this.lblDisplayName.TabIndex = 2;
            this.lblDisplayName.Text = "Стол";
            this.lblDisplayName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblNote
            // 
            this.tlpGeneral.SetColumnSpan(this.lblNote, 4);
            this.lblNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNote.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNote.Location = new System.Drawing.Point(3, 94);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(387, 20);
            this.lblNote.TabIndex = 17;
            this.lblNote.Text = "Примечание";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblPrintName
            // 
            this.tlpGeneral.SetColumnSpan(this.lblPrintName, 2);
            this.lblPrintName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrintName.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPrintName.Location = new System.Drawing.Point(199, 47);
            this.lblPrintName.Name = "lblPrintName";
            this.lblPrintName.Size = new System.Drawing.Size(191, 20);
            this.lblPrintName.TabIndex = 4;
            this.lblPrintName.Text = "Имя для печати";
            this.lblPrintName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbDisplayName
            // 
            this.tbDisplayName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpGeneral.SetColumnSpan(this.tbDisplayName, 2);
            this.tbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDisplayName.Location = new System.Drawing.Point(3, 70);
            this.tbDisplayName.MaxLength = 255;
            this.tbDisplayName.Name = "tbDisplayName";
            this.tbDisplayName.Size = new System.Drawing.Size(190, 21);
            this.tbDisplayName.TabIndex = 3;
            this.tbDisplayName.TextChanged += new System.EventHandler(this.tbDisplayName_TextChanged);
            // 
            // tbPrintName
            // 
            this.tbPrintName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpGeneral.SetColumnSpan(this.tbPrintName, 2);
            this.tbPrintName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPrintName.Location = new System.Drawing.Point(199, 70);
            this.tbPrintName.MaxLength = 255;
            this.tbPrintName.Name = "tbPrintName";
            this.tbPrintName.Size = new System.Drawing.Size(191, 21);
            this.tbPrintName.TabIndex = 5;
            this.tbPrintName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // ttMainEdit
            // 
            this.ttMainEdit.AutoPopDelay = 5000;
            this.ttMainEdit.InitialDelay = 0;
            this.ttMainEdit.ReshowDelay = 100;
            // 
            // tlpForm
            // 
            this.tlpForm.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.flpTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgbMain, 0, 2);
            this.tlpForm.Controls.Add(this.lblHeader, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 3;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Size = new System.Drawing.Size(403, 334);
            this.tlpForm.TabIndex = 5;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(403, 50);
            this.flpTop.TabIndex = 75;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new System.Drawing.Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.Size = new System.Drawing.Size(202, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.Location = new System.Drawing.Point(211, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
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
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // kgbMain
            // 
            this.kgbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbMain.Location = new System.Drawing.Point(3, 83);
            this.kgbMain.Name = "kgbMain";
            this.kgbMain.PaletteMode = Krypton.Toolkit.PaletteMode.Global;
            // 
            // kgbMain.Panel
            // 
            this.kgbMain.Panel.Controls.Add(this.tlpGeneral);
            this.kgbMain.Size = new System.Drawing.Size(397, 248);
            this.kgbMain.TabIndex = 76;
            this.kgbMain.Values.Heading = "";
            // 
            // lblHeader
            // 
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblHeader.Location = new System.Drawing.Point(3, 50);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(397, 30);
            this.lblHeader.TabIndex = 77;
            this.lblHeader.Text = "Стол";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHeader.Click += new System.EventHandler(this.lblHeader_Click);
            // 
            // FTablesEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(409, 337);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FTablesEdit";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Стол";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FUsersEdit_FormClosing);
            this.Load += new System.EventHandler(this.FUsersEdit_Load);
            this.tlpGeneral.ResumeLayout(false);
            this.tlpGeneral.PerformLayout();
            this.pCheck.ResumeLayout(false);
            this.pCheck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGuests)).EndInit();
            this.cmsAdvanced.ResumeLayout(false);
            this.tlpForm.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain.Panel)).EndInit();
            this.kgbMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain)).EndInit();
            this.kgbMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tbPrintName;
        private System.Windows.Forms.Label lblPrintName;
        private System.Windows.Forms.TextBox tbDisplayName;
        private System.Windows.Forms.Label lblDisplayName;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.CheckBox chbAutoCode;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.ToolTip ttMainEdit;
        private System.Windows.Forms.TextBox tbLocation;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.ContextMenuStrip cmsAdvanced;
        private System.Windows.Forms.ToolStripMenuItem tsmiApplyForGroups;
        private System.Windows.Forms.ToolStripMenuItem tsmiApplyForAllGoods;
        private System.Windows.Forms.NumericUpDown nudPrice;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TableLayoutPanel tlpGeneral;
        private System.Windows.Forms.Panel pCheck;
        private System.Windows.Forms.NumericUpDown nudGuests;
        private System.Windows.Forms.Label lblGuests;
        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonGroupBox kgbMain;
        private System.Windows.Forms.Label lblHeader;
    }
}
