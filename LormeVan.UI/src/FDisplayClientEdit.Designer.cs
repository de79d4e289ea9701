namespace LormeVan.UI
{
    partial class FDisplayClientEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDisplayClientEdit));
            this.lblClosePOS = new System.Windows.Forms.Label();
            this.tbClosePOS = new System.Windows.Forms.TextBox();
            this.chbLoadFonts = new System.Windows.Forms.CheckBox();
            this.lblTestLine2 = new System.Windows.Forms.Label();
            this.tbTestLine2 = new System.Windows.Forms.TextBox();
            this.tbTestLine1 = new System.Windows.Forms.TextBox();
            this.lblTest = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.cbTypeDevice = new System.Windows.Forms.ComboBox();
            this.tbDisplayName = new System.Windows.Forms.TextBox();
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.khgMain = new Krypton.Toolkit.KryptonHeaderGroup();
            this.bshgTest = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.bshgOpenProperty = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tlpText = new System.Windows.Forms.TableLayoutPanel();
            this.nudBrightness = new System.Windows.Forms.NumericUpDown();
            this.lblBrightness = new System.Windows.Forms.Label();
            this.tlpMain.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgMain.Panel)).BeginInit();
            this.khgMain.Panel.SuspendLayout();
            this.khgMain.SuspendLayout();
            this.tlpText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrightness)).BeginInit();
            this.SuspendLayout();
            // 
            // lblClosePOS
            // 
            this.lblClosePOS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClosePOS.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblClosePOS.Location = new System.Drawing.Point(3, 94);
            this.lblClosePOS.Name = "lblClosePOS";
            this.lblClosePOS.Size = new System.Drawing.Size(431, 20);
            this.lblClosePOS.TabIndex = 62;
            this.lblClosePOS.Text = "Текст для закрытой кассы";
            this.lblClosePOS.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbClosePOS
            // 
            this.tbClosePOS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbClosePOS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbClosePOS.Location = new System.Drawing.Point(3, 117);
            this.tbClosePOS.MaxLength = 20;
            this.tbClosePOS.Name = "tbClosePOS";
            this.tbClosePOS.Size = new System.Drawing.Size(431, 21);
            this.tbClosePOS.TabIndex = 61;
            this.tbClosePOS.Text = "Касса не работает";
            // 
            // chbLoadFonts
            // 
            this.chbLoadFonts.AutoSize = true;
            this.chbLoadFonts.BackColor = System.Drawing.Color.Transparent;
            this.chbLoadFonts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbLoadFonts.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbLoadFonts.Location = new System.Drawing.Point(3, 191);
            this.chbLoadFonts.Name = "chbLoadFonts";
            this.chbLoadFonts.Size = new System.Drawing.Size(431, 25);
            this.chbLoadFonts.TabIndex = 59;
            this.chbLoadFonts.Text = "Загружать шрифты";
            this.chbLoadFonts.UseVisualStyleBackColor = false;
            this.chbLoadFonts.Visible = false;
            // 
            // lblTestLine2
            // 
            this.lblTestLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTestLine2.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTestLine2.Location = new System.Drawing.Point(3, 47);
            this.lblTestLine2.Name = "lblTestLine2";
            this.lblTestLine2.Size = new System.Drawing.Size(431, 20);
            this.lblTestLine2.TabIndex = 58;
            this.lblTestLine2.Text = "Реклама (строка 2)";
            this.lblTestLine2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbTestLine2
            // 
            this.tbTestLine2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbTestLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTestLine2.Location = new System.Drawing.Point(3, 70);
            this.tbTestLine2.MaxLength = 20;
            this.tbTestLine2.Name = "tbTestLine2";
            this.tbTestLine2.Size = new System.Drawing.Size(431, 21);
            this.tbTestLine2.TabIndex = 57;
            this.tbTestLine2.Text = "www.teltarex.ru";
            // 
            // tbTestLine1
            // 
            this.tbTestLine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbTestLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTestLine1.Location = new System.Drawing.Point(3, 23);
            this.tbTestLine1.MaxLength = 255;
            this.tbTestLine1.Name = "tbTestLine1";
            this.tbTestLine1.Size = new System.Drawing.Size(431, 21);
            this.tbTestLine1.TabIndex = 54;
            this.tbTestLine1.Text = "TeltaRex UNO приветствует вас";
            // 
            // lblTest
            // 
            this.lblTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTest.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTest.Location = new System.Drawing.Point(3, 0);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new System.Drawing.Size(431, 20);
            this.lblTest.TabIndex = 55;
            this.lblTest.Text = "Реклама (строка 1)";
            this.lblTest.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblType
            // 
            this.lblType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblType.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblType.Location = new System.Drawing.Point(3, 50);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(217, 20);
            this.lblType.TabIndex = 52;
            this.lblType.Text = "Дисплей покупателя";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbTypeDevice
            // 
            this.cbTypeDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTypeDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypeDevice.FormattingEnabled = true;
            this.cbTypeDevice.Location = new System.Drawing.Point(3, 73);
            this.cbTypeDevice.Name = "cbTypeDevice";
            this.cbTypeDevice.Size = new System.Drawing.Size(217, 21);
            this.cbTypeDevice.TabIndex = 51;
            this.cbTypeDevice.SelectionChangeCommitted += new System.EventHandler(this.cbTypeDevice_SelectionChangeCommitted);
            // 
            // tbDisplayName
            // 
            this.tbDisplayName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDisplayName.Location = new System.Drawing.Point(226, 73);
            this.tbDisplayName.MaxLength = 255;
            this.tbDisplayName.Multiline = true;
            this.tbDisplayName.Name = "tbDisplayName";
            this.tbDisplayName.Size = new System.Drawing.Size(218, 21);
            this.tbDisplayName.TabIndex = 2;
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisplayName.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDisplayName.Location = new System.Drawing.Point(226, 50);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new System.Drawing.Size(218, 20);
            this.lblDisplayName.TabIndex = 2;
            this.lblDisplayName.Text = "Имя устройства";
            this.lblDisplayName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.lblDisplayName, 1, 1);
            this.tlpMain.Controls.Add(this.tbDisplayName, 1, 2);
            this.tlpMain.Controls.Add(this.lblType, 0, 1);
            this.tlpMain.Controls.Add(this.cbTypeDevice, 0, 2);
            this.tlpMain.Controls.Add(this.khgMain, 0, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(447, 364);
            this.tlpMain.TabIndex = 12;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.SetColumnSpan(this.flpTop, 2);
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(3, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(444, 50);
            this.flpTop.TabIndex = 54;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new System.Drawing.Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.Size = new System.Drawing.Size(202, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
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
            this.kbClose.OverrideDefault.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // khgMain
            // 
            this.khgMain.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.bshgTest,
            this.bshgOpenProperty});
            this.tlpMain.SetColumnSpan(this.khgMain, 2);
            this.khgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.khgMain.HeaderVisibleSecondary = false;
            this.khgMain.Location = new System.Drawing.Point(3, 100);
            this.khgMain.Name = "khgMain";
            // 
            // khgMain.Panel
            // 
            this.khgMain.Panel.Controls.Add(this.tlpText);
            this.khgMain.Size = new System.Drawing.Size(441, 261);
            this.khgMain.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.khgMain.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.khgMain.StateCommon.Border.Rounding = 4F;
            this.khgMain.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgMain.StateCommon.HeaderPrimary.Content.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.khgMain.StateCommon.HeaderPrimary.Content.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.khgMain.TabIndex = 53;
            this.khgMain.ValuesPrimary.Heading = "Подключение";
            this.khgMain.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("khgMain.ValuesPrimary.Image")));
            // 
            // bshgTest
            // 
            this.bshgTest.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgTest.Text = "Тест";
            this.bshgTest.ToolTipStyle = Krypton.Toolkit.LabelStyle.ToolTip;
            this.bshgTest.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Generic;
            this.bshgTest.UniqueName = "f5f79f87ad35406e8c33da4ac86437e2";
            this.bshgTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // bshgOpenProperty
            // 
            this.bshgOpenProperty.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bshgOpenProperty.Text = "Свойства драйвера";
            this.bshgOpenProperty.ToolTipStyle = Krypton.Toolkit.LabelStyle.ToolTip;
            this.bshgOpenProperty.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Generic;
            this.bshgOpenProperty.UniqueName = "1d83ba2a67b14fdfadd4582189105915";
            this.bshgOpenProperty.Click += new System.EventHandler(this.btnOpenProperty_Click);
            // 
            // tlpText
            // 
            this.tlpText.BackColor = System.Drawing.Color.Transparent;
            this.tlpText.ColumnCount = 1;
            this.tlpText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpText.Controls.Add(this.nudBrightness, 0, 7);
            this.tlpText.Controls.Add(this.tbClosePOS, 0, 5);
            this.tlpText.Controls.Add(this.chbLoadFonts, 0, 8);
            this.tlpText.Controls.Add(this.lblClosePOS, 0, 4);
            this.tlpText.Controls.Add(this.lblTest, 0, 0);
            this.tlpText.Controls.Add(this.tbTestLine1, 0, 1);
            this.tlpText.Controls.Add(this.tbTestLine2, 0, 3);
            this.tlpText.Controls.Add(this.lblTestLine2, 0, 2);
            this.tlpText.Controls.Add(this.lblBrightness, 0, 6);
            this.tlpText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpText.Location = new System.Drawing.Point(0, 0);
            this.tlpText.Name = "tlpText";
            this.tlpText.RowCount = 9;
            this.tlpText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpText.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpText.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpText.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpText.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpText.Size = new System.Drawing.Size(437, 219);
            this.tlpText.TabIndex = 60;
            // 
            // nudBrightness
            // 
            this.nudBrightness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudBrightness.Location = new System.Drawing.Point(3, 164);
            this.nudBrightness.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudBrightness.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudBrightness.Name = "nudBrightness";
            this.nudBrightness.Size = new System.Drawing.Size(85, 21);
            this.nudBrightness.TabIndex = 13;
            this.nudBrightness.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // lblBrightness
            // 
            this.lblBrightness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBrightness.Font = new System.Drawing.Font("Segoe UI Variable Display", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblBrightness.Location = new System.Drawing.Point(3, 141);
            this.lblBrightness.Name = "lblBrightness";
            this.lblBrightness.Size = new System.Drawing.Size(431, 20);
            this.lblBrightness.TabIndex = 63;
            this.lblBrightness.Text = "Яркость";
            this.lblBrightness.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // FDisplayClientEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(447, 364);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FDisplayClientEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Дисплей покупателя";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FDisplayClientEdit_FormClosing);
            this.Load += new System.EventHandler(this.FDevicesEdit_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgMain.Panel)).EndInit();
            this.khgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgMain)).EndInit();
            this.khgMain.ResumeLayout(false);
            this.tlpText.ResumeLayout(false);
            this.tlpText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrightness)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox tbDisplayName;
        private System.Windows.Forms.Label lblDisplayName;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbTypeDevice;
        private System.Windows.Forms.TextBox tbTestLine1;
        private System.Windows.Forms.Label lblTest;
        private System.Windows.Forms.Label lblTestLine2;
        private System.Windows.Forms.TextBox tbTestLine2;
        private System.Windows.Forms.CheckBox chbLoadFonts;
        private System.Windows.Forms.Label lblClosePOS;
        private System.Windows.Forms.TextBox tbClosePOS;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Krypton.Toolkit.KryptonHeaderGroup khgMain;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgOpenProperty;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgTest;
        private System.Windows.Forms.TableLayoutPanel tlpText;
        private System.Windows.Forms.Label lblBrightness;
        private System.Windows.Forms.NumericUpDown nudBrightness;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
    }
}
