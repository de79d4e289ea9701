namespace LormeVan.UI
{
    partial class FPartnerPropertyAutoEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPartnerPropertyAutoEdit));
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.kgbNumber = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbCarNumber = new Krypton.Toolkit.KryptonTextBox();
            this.kgbCommon = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
            this.kgbBrand = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbBrand = new Krypton.Toolkit.KryptonTextBox();
            this.kgbBodyNumber = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbBodyNumber = new Krypton.Toolkit.KryptonTextBox();
            this.kgbEngineNumber = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbEngineNumber = new Krypton.Toolkit.KryptonTextBox();
            this.kgbChassis = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbChassis = new Krypton.Toolkit.KryptonTextBox();
            this.kgbKm = new Krypton.Toolkit.KryptonGroupBox();
            this.knudKm = new Krypton.Toolkit.KryptonNumericUpDown();
            this.kgbCreateYear = new Krypton.Toolkit.KryptonGroupBox();
            this.kdtpCreateYear = new Krypton.Toolkit.KryptonDateTimePicker();
            this.kgbVIN = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbVIN = new Krypton.Toolkit.KryptonTextBox();
            this.bsaGetInfoVIN = new Krypton.Toolkit.ButtonSpecAny();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.tlpForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbNumber.Panel)).BeginInit();
            this.kgbNumber.Panel.SuspendLayout();
            this.kgbNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCommon.Panel)).BeginInit();
            this.kgbCommon.Panel.SuspendLayout();
            this.kgbCommon.SuspendLayout();
            this.tlpCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBrand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBrand.Panel)).BeginInit();
            this.kgbBrand.Panel.SuspendLayout();
            this.kgbBrand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBodyNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBodyNumber.Panel)).BeginInit();
            this.kgbBodyNumber.Panel.SuspendLayout();
            this.kgbBodyNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbEngineNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbEngineNumber.Panel)).BeginInit();
            this.kgbEngineNumber.Panel.SuspendLayout();
            this.kgbEngineNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbChassis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbChassis.Panel)).BeginInit();
            this.kgbChassis.Panel.SuspendLayout();
            this.kgbChassis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbKm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbKm.Panel)).BeginInit();
            this.kgbKm.Panel.SuspendLayout();
            this.kgbKm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCreateYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCreateYear.Panel)).BeginInit();
            this.kgbCreateYear.Panel.SuspendLayout();
            this.kgbCreateYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbVIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbVIN.Panel)).BeginInit();
            this.kgbVIN.Panel.SuspendLayout();
            this.kgbVIN.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpForm
            // 
            this.tlpForm.ColumnCount = 2;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.flpTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgbNumber, 0, 1);
            this.tlpForm.Controls.Add(this.kgbCommon, 0, 2);
            this.tlpForm.Controls.Add(this.kgbVIN, 1, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Margin = new System.Windows.Forms.Padding(4);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 3;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpForm.Size = new System.Drawing.Size(610, 290);
            this.tlpForm.TabIndex = 0;
            // 
            // kgbNumber
            // 
            this.kgbNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbNumber.Location = new System.Drawing.Point(4, 54);
            this.kgbNumber.Margin = new System.Windows.Forms.Padding(4);
            // 
            // kgbNumber.Panel
            // 
            this.kgbNumber.Panel.Controls.Add(this.ktbCarNumber);
            this.kgbNumber.Size = new System.Drawing.Size(179, 44);
            this.kgbNumber.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbNumber.TabIndex = 1;
            this.kgbNumber.Values.Heading = "Номер";
            // 
            // ktbCarNumber
            // 
            this.ktbCarNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbCarNumber.Location = new System.Drawing.Point(0, 0);
            this.ktbCarNumber.Margin = new System.Windows.Forms.Padding(4);
            this.ktbCarNumber.MaxLength = 15;
            this.ktbCarNumber.Name = "ktbCarNumber";
            this.ktbCarNumber.Size = new System.Drawing.Size(175, 21);
            this.ktbCarNumber.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbCarNumber.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbCarNumber.TabIndex = 0;
            // 
            // kgbCommon
            // 
            this.tlpForm.SetColumnSpan(this.kgbCommon, 2);
            this.kgbCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbCommon.Location = new System.Drawing.Point(4, 106);
            this.kgbCommon.Margin = new System.Windows.Forms.Padding(4);
            // 
            // kgbCommon.Panel
            // 
            this.kgbCommon.Panel.Controls.Add(this.tlpCommon);
            this.kgbCommon.Size = new System.Drawing.Size(602, 180);
            this.kgbCommon.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbCommon.TabIndex = 14;
            this.kgbCommon.Values.Heading = "Дополнительно";
            // 
            // tlpCommon
            // 
            this.tlpCommon.BackColor = System.Drawing.Color.Transparent;
            this.tlpCommon.ColumnCount = 4;
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCommon.Controls.Add(this.kgbBrand, 0, 0);
            this.tlpCommon.Controls.Add(this.kgbBodyNumber, 0, 1);
            this.tlpCommon.Controls.Add(this.kgbEngineNumber, 2, 1);
            this.tlpCommon.Controls.Add(this.kgbChassis, 0, 2);
            this.tlpCommon.Controls.Add(this.kgbKm, 2, 2);
            this.tlpCommon.Controls.Add(this.kgbCreateYear, 3, 2);
            this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommon.Location = new System.Drawing.Point(0, 0);
            this.tlpCommon.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.RowCount = 4;
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommon.Size = new System.Drawing.Size(598, 156);
            this.tlpCommon.TabIndex = 14;
            // 
            // kgbBrand
            // 
            this.tlpCommon.SetColumnSpan(this.kgbBrand, 4);
            this.kgbBrand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbBrand.Location = new System.Drawing.Point(4, 4);
            this.kgbBrand.Margin = new System.Windows.Forms.Padding(4);
            // 
            // kgbBrand.Panel
            // 
            this.kgbBrand.Panel.Controls.Add(this.ktbBrand);
            this.kgbBrand.Size = new System.Drawing.Size(590, 44);
            this.kgbBrand.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbBrand.TabIndex = 0;
            this.kgbBrand.Values.Heading = "Марка";
            // 
            // ktbBrand
            // 
            this.ktbBrand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbBrand.Location = new System.Drawing.Point(0, 0);
            this.ktbBrand.Margin = new System.Windows.Forms.Padding(4);
            this.ktbBrand.MaxLength = 45;
            this.ktbBrand.Name = "ktbBrand";
            this.ktbBrand.Size = new System.Drawing.Size(586, 21);
            this.ktbBrand.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbBrand.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbBrand.TabIndex = 1;
            // 
            // kgbBodyNumber
            // 
            this.tlpCommon.SetColumnSpan(this.kgbBodyNumber, 2);
            this.kgbBodyNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbBodyNumber.Location = new System.Drawing.Point(4, 56);
            this.kgbBodyNumber.Margin = new System.Windows.Forms.Padding(4);
            // 
            // kgbBodyNumber.Panel
            // 
            this.kgbBodyNumber.Panel.Controls.Add(this.ktbBodyNumber);
            this.kgbBodyNumber.Size = new System.Drawing.Size(290, 44);
            this.kgbBodyNumber.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbBodyNumber.TabIndex = 0;
            this.kgbBodyNumber.Values.Heading = "Номер кузова";
            // 
            // ktbBodyNumber
            // 
            this.ktbBodyNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbBodyNumber.Location = new System.Drawing.Point(0, 0);
            this.ktbBodyNumber.Margin = new System.Windows.Forms.Padding(4);
            this.ktbBodyNumber.MaxLength = 17;
            this.ktbBodyNumber.Name = "ktbBodyNumber";
            this.ktbBodyNumber.Size = new System.Drawing.Size(286, 21);
            this.ktbBodyNumber.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbBodyNumber.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbBodyNumber.TabIndex = 1;
            // 
            // kgbEngineNumber
            // 
            this.tlpCommon.SetColumnSpan(this.kgbEngineNumber, 2);
            this.kgbEngineNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbEngineNumber.Location = new System.Drawing.Point(302, 56);
            this.kgbEngineNumber.Margin = new System.Windows.Forms.Padding(4);
            // 
            // kgbEngineNumber.Panel
            // 
            this.kgbEngineNumber.Panel.Controls.Add(this.ktbEngineNumber);
            this.kgbEngineNumber.Size = new System.Drawing.Size(292, 44);
            this.kgbEngineNumber.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbEngineNumber.TabIndex = 1;
            this.kgbEngineNumber.Values.Heading = "Номер двигателя";
            // 
            // ktbEngineNumber
            // 
            this.ktbEngineNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbEngineNumber.Location = new System.Drawing.Point(0, 0);
            this.ktbEngineNumber.Margin = new System.Windows.Forms.Padding(4);
            this.ktbEngineNumber.MaxLength = 25;
            this.ktbEngineNumber.Name = "ktbEngineNumber";
            this.ktbEngineNumber.Size = new System.Drawing.Size(288, 21);
            this.ktbEngineNumber.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbEngineNumber.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbEngineNumber.TabIndex = 0;
            // 
            // kgbChassis
            // 
            this.tlpCommon.SetColumnSpan(this.kgbChassis, 2);
            this.kgbChassis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbChassis.Location = new System.Drawing.Point(4, 108);
            this.kgbChassis.Margin = new System.Windows.Forms.Padding(4);
            // 
            // kgbChassis.Panel
            // 
            this.kgbChassis.Panel.Controls.Add(this.ktbChassis);
            this.kgbChassis.Size = new System.Drawing.Size(290, 44);
            this.kgbChassis.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbChassis.TabIndex = 2;
            this.kgbChassis.Values.Heading = "Номер шасси";
            // 
            // ktbChassis
            // 
            this.ktbChassis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbChassis.Location = new System.Drawing.Point(0, 0);
            this.ktbChassis.Margin = new System.Windows.Forms.Padding(4);
            this.ktbChassis.MaxLength = 17;
            this.ktbChassis.Name = "ktbChassis";
            this.ktbChassis.Size = new System.Drawing.Size(286, 21);
            this.ktbChassis.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbChassis.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbChassis.TabIndex = 0;
            // 
            // kgbKm
            // 
            this.kgbKm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbKm.Location = new System.Drawing.Point(302, 108);
            this.kgbKm.Margin = new System.Windows.Forms.Padding(4);
            // 
            // kgbKm.Panel
            // 
            this.kgbKm.Panel.Controls.Add(this.knudKm);
            this.kgbKm.Size = new System.Drawing.Size(141, 44);
            this.kgbKm.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbKm.TabIndex = 3;
            this.kgbKm.Values.Heading = "Пробег (км)";
            // 
            // knudKm
            // 
            this.knudKm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knudKm.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.knudKm.Location = new System.Drawing.Point(0, 0);
            this.knudKm.Margin = new System.Windows.Forms.Padding(4);
            this.knudKm.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.knudKm.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.knudKm.Name = "knudKm";
            this.knudKm.Size = new System.Drawing.Size(137, 20);
            this.knudKm.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.knudKm.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.knudKm.StateCommon.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.knudKm.TabIndex = 0;
            this.knudKm.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // kgbCreateYear
            // 
            this.kgbCreateYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbCreateYear.Location = new System.Drawing.Point(451, 108);
            this.kgbCreateYear.Margin = new System.Windows.Forms.Padding(4);
            // 
            // kgbCreateYear.Panel
            // 
            this.kgbCreateYear.Panel.Controls.Add(this.kdtpCreateYear);
            this.kgbCreateYear.Size = new System.Drawing.Size(143, 44);
            this.kgbCreateYear.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbCreateYear.TabIndex = 4;
            this.kgbCreateYear.Values.Heading = "Год выпуска";
            // 
            // kdtpCreateYear
            // 
            this.kdtpCreateYear.CalendarTodayDate = new System.DateTime(2025, 12, 25, 0, 0, 0, 0);
            this.kdtpCreateYear.CalendarTodayText = "Сегодня:";
            this.kdtpCreateYear.CustomFormat = "yyyy";
            this.kdtpCreateYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kdtpCreateYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kdtpCreateYear.Location = new System.Drawing.Point(0, 0);
            this.kdtpCreateYear.Margin = new System.Windows.Forms.Padding(4);
            this.kdtpCreateYear.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.kdtpCreateYear.Name = "kdtpCreateYear";
            this.kdtpCreateYear.ShowUpDown = true;
            this.kdtpCreateYear.Size = new System.Drawing.Size(139, 19);
            this.kdtpCreateYear.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kdtpCreateYear.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kdtpCreateYear.TabIndex = 0;
            // 
            // kgbVIN
            // 
            this.kgbVIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbVIN.Location = new System.Drawing.Point(191, 54);
            this.kgbVIN.Margin = new System.Windows.Forms.Padding(4);
            // 
            // kgbVIN.Panel
            // 
            this.kgbVIN.Panel.Controls.Add(this.ktbVIN);
            this.kgbVIN.Size = new System.Drawing.Size(415, 44);
            this.kgbVIN.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbVIN.TabIndex = 15;
            this.kgbVIN.Values.Heading = "VIN";
            // 
            // ktbVIN
            // 
            this.ktbVIN.ButtonSpecs.Add(this.bsaGetInfoVIN);
            this.ktbVIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbVIN.Location = new System.Drawing.Point(0, 0);
            this.ktbVIN.Margin = new System.Windows.Forms.Padding(4);
            this.ktbVIN.MaxLength = 17;
            this.ktbVIN.Name = "ktbVIN";
            this.ktbVIN.Size = new System.Drawing.Size(411, 21);
            this.ktbVIN.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbVIN.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktbVIN.TabIndex = 0;
            this.ktbVIN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ktbVIN_KeyDown);
            // 
            // bsaGetInfoVIN
            // 
            this.bsaGetInfoVIN.Image = ((System.Drawing.Image)(resources.GetObject("bsaGetInfoVIN.Image")));
            this.bsaGetInfoVIN.UniqueName = "e572b35665564c17a0f416aea42e95d2";
            this.bsaGetInfoVIN.Click += new System.EventHandler(this.bsaGetInfoVIN_Click);
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.SetColumnSpan(this.flpTop, 2);
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(610, 50);
            this.flpTop.TabIndex = 78;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new System.Drawing.Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.Size = new System.Drawing.Size(202, 44);
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            this.kbSave.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbClose.Location = new System.Drawing.Point(211, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) | Krypton.Toolkit.PaletteDrawBorders.Left) | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FPartnerPropertyAutoEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 293);
            this.Controls.Add(this.tlpForm);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FPartnerPropertyAutoEdit";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Автомобиль";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FPartnerPropertyAutoEdit_KeyDown);
            this.tlpForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbNumber.Panel)).EndInit();
            this.kgbNumber.Panel.ResumeLayout(false);
            this.kgbNumber.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbNumber)).EndInit();
            this.kgbNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbCommon.Panel)).EndInit();
            this.kgbCommon.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbCommon)).EndInit();
            this.kgbCommon.ResumeLayout(false);
            this.tlpCommon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbBrand.Panel)).EndInit();
            this.kgbBrand.Panel.ResumeLayout(false);
            this.kgbBrand.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBrand)).EndInit();
            this.kgbBrand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbBodyNumber.Panel)).EndInit();
            this.kgbBodyNumber.Panel.ResumeLayout(false);
            this.kgbBodyNumber.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbBodyNumber)).EndInit();
            this.kgbBodyNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbEngineNumber.Panel)).EndInit();
            this.kgbEngineNumber.Panel.ResumeLayout(false);
            this.kgbEngineNumber.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbEngineNumber)).EndInit();
            this.kgbEngineNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbChassis.Panel)).EndInit();
            this.kgbChassis.Panel.ResumeLayout(false);
            this.kgbChassis.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbChassis)).EndInit();
            this.kgbChassis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbKm.Panel)).EndInit();
            this.kgbKm.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbKm)).EndInit();
            this.kgbKm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbCreateYear.Panel)).EndInit();
            this.kgbCreateYear.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbCreateYear)).EndInit();
            this.kgbCreateYear.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbVIN.Panel)).EndInit();
            this.kgbVIN.Panel.ResumeLayout(false);
            this.kgbVIN.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbVIN)).EndInit();
            this.kgbVIN.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.TableLayoutPanel tlpCommon;
        private Krypton.Toolkit.KryptonGroupBox kgbBrand;
        private Krypton.Toolkit.KryptonTextBox ktbBrand;
        private Krypton.Toolkit.KryptonGroupBox kgbNumber;
        private Krypton.Toolkit.KryptonTextBox ktbCarNumber;
        private Krypton.Toolkit.KryptonGroupBox kgbBodyNumber;
        private Krypton.Toolkit.KryptonTextBox ktbBodyNumber;
        private Krypton.Toolkit.KryptonGroupBox kgbCommon;
        private Krypton.Toolkit.KryptonGroupBox kgbEngineNumber;
        private Krypton.Toolkit.KryptonTextBox ktbEngineNumber;
        private Krypton.Toolkit.KryptonGroupBox kgbVIN;
        private Krypton.Toolkit.KryptonTextBox ktbVIN;
        private Krypton.Toolkit.ButtonSpecAny bsaGetInfoVIN;
        private Krypton.Toolkit.KryptonGroupBox kgbChassis;
        private Krypton.Toolkit.KryptonTextBox ktbChassis;
        private Krypton.Toolkit.KryptonGroupBox kgbKm;
        private Krypton.Toolkit.KryptonNumericUpDown knudKm;
        private Krypton.Toolkit.KryptonGroupBox kgbCreateYear;
        private Krypton.Toolkit.KryptonDateTimePicker kdtpCreateYear;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
    }
}
