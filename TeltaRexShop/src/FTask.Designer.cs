namespace LormeVan
{
    partial class FTask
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTask));
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbCreateAndClose = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.kgbStartDate = new Krypton.Toolkit.KryptonGroupBox();
            this.kdtpStartDate = new Krypton.Toolkit.KryptonDateTimePicker();
            this.kgbTaskType = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbTaskType = new Krypton.Toolkit.KryptonComboBox();
            this.kgbTaskName = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbTaskName = new Krypton.Toolkit.KryptonTextBox();
            this.kgbPartner = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbPartner = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSelectPartner = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbUser = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbUser = new Krypton.Toolkit.KryptonTextBox();
            this.bsaSelectUser = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbDescription = new Krypton.Toolkit.KryptonGroupBox();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.kgbEndDate = new Krypton.Toolkit.KryptonGroupBox();
            this.kdtpEndDate = new Krypton.Toolkit.KryptonDateTimePicker();
            this.kgMain = new Krypton.Toolkit.KryptonGroup();
            this.tlpForm.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbStartDate.Panel)).BeginInit();
            this.kgbStartDate.Panel.SuspendLayout();
            this.kgbStartDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTaskType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTaskType.Panel)).BeginInit();
            this.kgbTaskType.Panel.SuspendLayout();
            this.kgbTaskType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbTaskType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTaskName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTaskName.Panel)).BeginInit();
            this.kgbTaskName.Panel.SuspendLayout();
            this.kgbTaskName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner.Panel)).BeginInit();
            this.kgbPartner.Panel.SuspendLayout();
            this.kgbPartner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbUser.Panel)).BeginInit();
            this.kgbUser.Panel.SuspendLayout();
            this.kgbUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDescription.Panel)).BeginInit();
            this.kgbDescription.Panel.SuspendLayout();
            this.kgbDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbEndDate.Panel)).BeginInit();
            this.kgbEndDate.Panel.SuspendLayout();
            this.kgbEndDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgMain.Panel)).BeginInit();
            this.kgMain.Panel.SuspendLayout();
            this.kgMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpForm
            // 
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.flpTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgMain, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 2;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpForm.Size = new System.Drawing.Size(567, 307);
            this.tlpForm.TabIndex = 15;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.flpTop.Controls.Add(this.kbCreateAndClose);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(3, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(564, 50);
            this.flpTop.TabIndex = 22;
            // 
            // kbCreateAndClose
            // 
            this.kbCreateAndClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbCreateAndClose.Location = new System.Drawing.Point(3, 3);
            this.kbCreateAndClose.Name = "kbCreateAndClose";
            this.kbCreateAndClose.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbCreateAndClose.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbCreateAndClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbCreateAndClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbCreateAndClose.Size = new System.Drawing.Size(200, 44);
            this.kbCreateAndClose.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbCreateAndClose.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbCreateAndClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbCreateAndClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbCreateAndClose.StateCommon.Border.Rounding = 20F;
            this.kbCreateAndClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbCreateAndClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbCreateAndClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbCreateAndClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbCreateAndClose.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbCreateAndClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbCreateAndClose.StateTracking.Border.Rounding = 20F;
            this.kbCreateAndClose.TabIndex = 21;
            this.kbCreateAndClose.ToolTipValues.Description = "[F9]";
            this.kbCreateAndClose.ToolTipValues.EnableToolTips = true;
            this.kbCreateAndClose.ToolTipValues.Heading = "Создать и закрыть";
            this.kbCreateAndClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbCreateAndClose.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbCreateAndClose.Values.Image")));
            this.kbCreateAndClose.Values.Text = "Создать и закрыть";
            this.kbCreateAndClose.Click += new System.EventHandler(this.btnSave_Click);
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
            this.kbClose.ToolTipValues.Description = "[ESC]";
            this.kbClose.ToolTipValues.EnableToolTips = true;
            this.kbClose.ToolTipValues.Heading = "Закрыть";
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMain.Controls.Add(this.kgbStartDate, 0, 1);
            this.tlpMain.Controls.Add(this.kgbTaskType, 3, 0);
            this.tlpMain.Controls.Add(this.kgbTaskName, 0, 0);
            this.tlpMain.Controls.Add(this.kgbPartner, 2, 2);
            this.tlpMain.Controls.Add(this.kgbUser, 0, 2);
            this.tlpMain.Controls.Add(this.kgbDescription, 0, 3);
            this.tlpMain.Controls.Add(this.kgbEndDate, 2, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(557, 247);
            this.tlpMain.TabIndex = 73;
            // 
            // kgbStartDate
            // 
            this.tlpMain.SetColumnSpan(this.kgbStartDate, 2);
            this.kgbStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbStartDate.Location = new System.Drawing.Point(3, 56);
            // 
            // kgbStartDate.Panel
            // 
            this.kgbStartDate.Panel.Controls.Add(this.kdtpStartDate);
            this.kgbStartDate.Size = new System.Drawing.Size(272, 47);
            this.kgbStartDate.TabIndex = 78;
            this.kgbStartDate.Values.Heading = "Начинается";
            // 
            // kdtpStartDate
            // 
            this.kdtpStartDate.CalendarCloseOnTodayClick = true;
            this.kdtpStartDate.CalendarTodayDate = new System.DateTime(((long)(0)));
            this.kdtpStartDate.CalendarTodayText = "Сегодня:";
            this.kdtpStartDate.CustomFormat = "dd MMMM yyyy HH:mm";
            this.kdtpStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kdtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kdtpStartDate.Location = new System.Drawing.Point(0, 0);
            this.kdtpStartDate.MaxDate = new System.DateTime(3000, 12, 31, 0, 0, 0, 0);
            this.kdtpStartDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.kdtpStartDate.MinimumSize = new System.Drawing.Size(0, 24);
            this.kdtpStartDate.Name = "kdtpStartDate";
            this.kdtpStartDate.Size = new System.Drawing.Size(268, 24);
            this.kdtpStartDate.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kdtpStartDate.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kdtpStartDate.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F);
            this.kdtpStartDate.TabIndex = 45;
            // 
            // kgbTaskType
            // 
            this.kgbTaskType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbTaskType.Location = new System.Drawing.Point(420, 3);
            // 
            // kgbTaskType.Panel
            // 
            this.kgbTaskType.Panel.Controls.Add(this.kcbTaskType);
            this.kgbTaskType.Size = new System.Drawing.Size(134, 47);
            this.kgbTaskType.TabIndex = 77;
            this.kgbTaskType.Tag = "";
            this.kgbTaskType.Values.Heading = "Тип";
            // 
            // kcbTaskType
            // 
            this.kcbTaskType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbTaskType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbTaskType.DropDownWidth = 290;
            this.kcbTaskType.Location = new System.Drawing.Point(0, 0);
            this.kcbTaskType.Name = "kcbTaskType";
            this.kcbTaskType.Size = new System.Drawing.Size(130, 23);
            this.kcbTaskType.StateCommon.ComboBox.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcbTaskType.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbTaskType.TabIndex = 0;
            // 
            // kgbTaskName
            // 
            this.tlpMain.SetColumnSpan(this.kgbTaskName, 3);
            this.kgbTaskName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbTaskName.Location = new System.Drawing.Point(3, 3);
            // 
            // kgbTaskName.Panel
            // 
            this.kgbTaskName.Panel.Controls.Add(this.ktbTaskName);
            this.kgbTaskName.Size = new System.Drawing.Size(411, 47);
            this.kgbTaskName.TabIndex = 76;
            this.kgbTaskName.Tag = "";
            this.kgbTaskName.Values.Heading = "Задача";
            // 
            // ktbTaskName
            // 
            this.ktbTaskName.AllowButtonSpecToolTips = true;
            this.ktbTaskName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbTaskName.Location = new System.Drawing.Point(0, 0);
            this.ktbTaskName.Name = "ktbTaskName";
            this.ktbTaskName.Size = new System.Drawing.Size(407, 21);
            this.ktbTaskName.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbTaskName.TabIndex = 70;
            // 
            // kgbPartner
            // 
            this.tlpMain.SetColumnSpan(this.kgbPartner, 2);
            this.kgbPartner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPartner.Location = new System.Drawing.Point(281, 109);
            // 
            // kgbPartner.Panel
            // 
            this.kgbPartner.Panel.Controls.Add(this.ktbPartner);
            this.kgbPartner.Size = new System.Drawing.Size(273, 47);
            this.kgbPartner.TabIndex = 74;
            this.kgbPartner.Tag = "";
            this.kgbPartner.Values.Heading = "Партнёр";
            // 
            // ktbPartner
            // 
            this.ktbPartner.AllowButtonSpecToolTips = true;
            this.ktbPartner.ButtonSpecs.Add(this.bsaSelectPartner);
            this.ktbPartner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbPartner.Location = new System.Drawing.Point(0, 0);
            this.ktbPartner.Name = "ktbPartner";
            this.ktbPartner.Size = new System.Drawing.Size(269, 24);
            this.ktbPartner.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbPartner.TabIndex = 70;
            this.ktbPartner.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPartner_KeyDown);
            // 
            // bsaSelectPartner
            // 
            this.bsaSelectPartner.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaSelectPartner.Text = "...";
            this.bsaSelectPartner.ToolTipTitle = "Выбор партнёра из справочника";
            this.bsaSelectPartner.UniqueName = "543240a82c034aa0b42800c884716fd9";
            this.bsaSelectPartner.Click += new System.EventHandler(this.btnSelectPartner_Click);
            // 
            // kgbUser
            // 
            this.tlpMain.SetColumnSpan(this.kgbUser, 2);
            this.kgbUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbUser.Location = new System.Drawing.Point(3, 109);
            // 
            // kgbUser.Panel
            // 
            this.kgbUser.Panel.Controls.Add(this.ktbUser);
            this.kgbUser.Size = new System.Drawing.Size(272, 47);
            this.kgbUser.TabIndex = 72;
            this.kgbUser.Tag = "";
            this.kgbUser.Values.Heading = "Консультант";
            // 
            // ktbUser
            // 
            this.ktbUser.AllowButtonSpecToolTips = true;
            this.ktbUser.ButtonSpecs.Add(this.bsaSelectUser);
            this.ktbUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbUser.Location = new System.Drawing.Point(0, 0);
            this.ktbUser.Name = "ktbUser";
            this.ktbUser.Size = new System.Drawing.Size(268, 24);
            this.ktbUser.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbUser.TabIndex = 70;
            this.ktbUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbEmployee_KeyDown);
            // 
            // bsaSelectUser
            // 
            this.bsaSelectUser.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.bsaSelectUser.Text = "...";
            this.bsaSelectUser.ToolTipTitle = "Выбор партнёра из справочника";
            this.bsaSelectUser.UniqueName = "543240a82c034aa0b42800c884716fd9";
            this.bsaSelectUser.Click += new System.EventHandler(this.btnSelectUser_Click);
            // 
            // kgbDescription
            // 
            this.tlpMain.SetColumnSpan(this.kgbDescription, 4);
            this.kgbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbDescription.Location = new System.Drawing.Point(3, 162);
            // 
            // kgbDescription.Panel
            // 
            this.kgbDescription.Panel.Controls.Add(this.tbDescription);
            this.kgbDescription.Size = new System.Drawing.Size(551, 82);
            this.kgbDescription.TabIndex = 75;
            this.kgbDescription.Values.Heading = "Описание";
            // 
            // tbDescription
            // 
            this.tbDescription.BackColor = System.Drawing.Color.White;
            this.tbDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDescription.Location = new System.Drawing.Point(0, 0);
            this.tbDescription.MaxLength = 255;
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(547, 58);
            this.tbDescription.TabIndex = 35;
            // 
            // kgbEndDate
            // 
            this.tlpMain.SetColumnSpan(this.kgbEndDate, 2);
            this.kgbEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbEndDate.Location = new System.Drawing.Point(281, 56);
            // 
            // kgbEndDate.Panel
            // 
            this.kgbEndDate.Panel.Controls.Add(this.kdtpEndDate);
            this.kgbEndDate.Size = new System.Drawing.Size(273, 47);
            this.kgbEndDate.TabIndex = 79;
            this.kgbEndDate.Values.Heading = "Заканчивается";
            // 
            // kdtpEndDate
            // 
            this.kdtpEndDate.CalendarCloseOnTodayClick = true;
            this.kdtpEndDate.CalendarTodayDate = new System.DateTime(((long)(0)));
            this.kdtpEndDate.CalendarTodayText = "Сегодня:";
            this.kdtpEndDate.CustomFormat = "dd MMMM yyyy HH:mm";
            this.kdtpEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kdtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kdtpEndDate.Location = new System.Drawing.Point(0, 0);
            this.kdtpEndDate.MaxDate = new System.DateTime(3000, 12, 31, 0, 0, 0, 0);
            this.kdtpEndDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.kdtpEndDate.MinimumSize = new System.Drawing.Size(0, 24);
            this.kdtpEndDate.Name = "kdtpEndDate";
            this.kdtpEndDate.Size = new System.Drawing.Size(269, 24);
            this.kdtpEndDate.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kdtpEndDate.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kdtpEndDate.StateCommon.Content.Font = new System.Drawing.Font("Verdana", 9F);
            this.kdtpEndDate.TabIndex = 45;
            // 
            // kgMain
            // 
            this.kgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgMain.Location = new System.Drawing.Point(3, 53);
            // 
            // kgMain.Panel
            // 
            this.kgMain.Panel.Controls.Add(this.tlpMain);
            this.kgMain.Size = new System.Drawing.Size(561, 251);
            this.kgMain.StateCommon.Border.Rounding = 4F;
            this.kgMain.TabIndex = 23;
            // 
            // FTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 310);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FTask";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Новая задача";
            this.Load += new System.EventHandler(this.FTask_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FTask_KeyDown);
            this.tlpForm.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbStartDate.Panel)).EndInit();
            this.kgbStartDate.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbStartDate)).EndInit();
            this.kgbStartDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbTaskType.Panel)).EndInit();
            this.kgbTaskType.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbTaskType)).EndInit();
            this.kgbTaskType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbTaskType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTaskName.Panel)).EndInit();
            this.kgbTaskName.Panel.ResumeLayout(false);
            this.kgbTaskName.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbTaskName)).EndInit();
            this.kgbTaskName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner.Panel)).EndInit();
            this.kgbPartner.Panel.ResumeLayout(false);
            this.kgbPartner.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPartner)).EndInit();
            this.kgbPartner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbUser.Panel)).EndInit();
            this.kgbUser.Panel.ResumeLayout(false);
            this.kgbUser.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbUser)).EndInit();
            this.kgbUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbDescription.Panel)).EndInit();
            this.kgbDescription.Panel.ResumeLayout(false);
            this.kgbDescription.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDescription)).EndInit();
            this.kgbDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbEndDate.Panel)).EndInit();
            this.kgbEndDate.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbEndDate)).EndInit();
            this.kgbEndDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgMain.Panel)).EndInit();
            this.kgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgMain)).EndInit();
            this.kgMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbCreateAndClose;
        private Krypton.Toolkit.KryptonButton kbClose;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Krypton.Toolkit.KryptonGroupBox kgbUser;
        private Krypton.Toolkit.KryptonTextBox ktbUser;
        private Krypton.Toolkit.ButtonSpecAny bsaSelectUser;
        private Krypton.Toolkit.KryptonGroupBox kgbPartner;
        private Krypton.Toolkit.KryptonTextBox ktbPartner;
        private Krypton.Toolkit.ButtonSpecAny bsaSelectPartner;
        private Krypton.Toolkit.KryptonGroupBox kgbDescription;
        private Krypton.Toolkit.KryptonGroupBox kgbTaskName;
        private Krypton.Toolkit.KryptonTextBox ktbTaskName;
        private Krypton.Toolkit.KryptonGroupBox kgbTaskType;
        private Krypton.Toolkit.KryptonComboBox kcbTaskType;
        private Krypton.Toolkit.KryptonGroupBox kgbStartDate;
        private Krypton.Toolkit.KryptonDateTimePicker kdtpStartDate;
        private Krypton.Toolkit.KryptonGroupBox kgbEndDate;
        private Krypton.Toolkit.KryptonDateTimePicker kdtpEndDate;
        private Krypton.Toolkit.KryptonGroup kgMain;
    }
}
