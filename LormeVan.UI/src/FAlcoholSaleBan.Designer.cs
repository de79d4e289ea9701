namespace LormeVan.UI
{
    partial class FAlcoholSaleBan
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FAlcoholSaleBan));
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kgbRanges = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpRanges = new System.Windows.Forms.TableLayoutPanel();
            this.flpRangeButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.kbAddRange = new Krypton.Toolkit.KryptonButton();
            this.kbRemoveRange = new Krypton.Toolkit.KryptonButton();
            this.dgvRanges = new System.Windows.Forms.DataGridView();
            this.colFrom = new LormeVan.UI.Components.CalendarColumn();
            this.colTo = new LormeVan.UI.Components.CalendarColumn();
            this.chbEnabled = new System.Windows.Forms.CheckBox();
            this.kgbGroups = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpGroups = new System.Windows.Forms.TableLayoutPanel();
            this.kbSelectGroups = new Krypton.Toolkit.KryptonButton();
            this.chbBlockAlcohol = new System.Windows.Forms.CheckBox();
            this.lblGroups = new System.Windows.Forms.Label();
            this.tlpForm.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbRanges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbRanges.Panel)).BeginInit();
            this.kgbRanges.Panel.SuspendLayout();
            this.kgbRanges.SuspendLayout();
            this.tlpRanges.SuspendLayout();
            this.flpRangeButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRanges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbGroups.Panel)).BeginInit();
            this.kgbGroups.Panel.SuspendLayout();
            this.kgbGroups.SuspendLayout();
            this.tlpGroups.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpForm
            // 
            this.tlpForm.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.ColumnCount = 2;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpForm.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tlpForm.Controls.Add(this.kgbRanges, 0, 2);
            this.tlpForm.Controls.Add(this.chbEnabled, 0, 1);
            this.tlpForm.Controls.Add(this.kgbGroups, 1, 2);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 3;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Size = new System.Drawing.Size(524, 421);
            this.tlpForm.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.kbSave);
            this.flowLayoutPanel1.Controls.Add(this.kbClose);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(524, 50);
            this.flowLayoutPanel1.TabIndex = 78;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSave.Location = new System.Drawing.Point(3, 3);
            this.kbSave.Name = "kbSave";
            //
            // kbSave.OverrideDefault.Back
            // 
            this.kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            //
            // kbSave.OverrideDefault.Border
            // 
            this.kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.Size = new System.Drawing.Size(202, 44);
            //
            // kbSave.StateCommon.Back
            // 
            this.kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            //
            // kbSave.StateCommon.Border
            // 
            this.kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateCommon.Border.Rounding = 20F;
            //
            // kbSave.StateCommon.Content.ShortText
            // 
            this.kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            //
            // kbSave.StateTracking.Back
            // 
            this.kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            //
            // kbSave.StateTracking.Border
            // 
            this.kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            //
            // kbSave.ToolTipValues
            // 
            this.kbSave.ToolTipValues.Description = "[F9]";
            this.kbSave.ToolTipValues.EnableToolTips = true;
            this.kbSave.ToolTipValues.Heading = "Сохранить и закрыть";
            this.kbSave.ToolTipValues.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            //
            // kbSave.Values
            // 
            this.kbSave.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new System.EventHandler(this.kbSave_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbClose.Location = new System.Drawing.Point(211, 3);
            this.kbClose.Name = "kbClose";
            //
            // kbClose.OverrideDefault.Back
            // 
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            //
            // kbClose.OverrideDefault.Border
            // 
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
            //
            // kbClose.StateCommon.Back
            // 
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            //
            // kbClose.StateCommon.Border
            // 
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            //
            // kbClose.StateCommon.Content.ShortText
            // 
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            //
            // kbClose.StateTracking.Back
            // 
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            //
            // kbClose.StateTracking.Border
            // 
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            //
            // kbClose.ToolTipValues
            // 
            this.kbClose.ToolTipValues.Description = "[ESC]";
            this.kbClose.ToolTipValues.EnableToolTips = true;
            this.kbClose.ToolTipValues.Heading = "Закрыть без сохранения";
            //
            // kbClose.Values
            // 
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.kbClose_Click);
            // 
            // kgbRanges
            // 
            this.kgbRanges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbRanges.Location = new System.Drawing.Point(3, 83);
            this.kgbRanges.Panel.Controls.Add(this.tlpRanges);
            this.kgbRanges.Size = new System.Drawing.Size(256, 335);
            this.kgbRanges.TabIndex = 3;
            this.kgbRanges.Values.Heading = "Периоды запрета";
            // 
            // tlpRanges
            // 
            this.tlpRanges.ColumnCount = 1;
            this.tlpRanges.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRanges.Controls.Add(this.flpRangeButtons, 0, 0);
            this.tlpRanges.Controls.Add(this.dgvRanges, 0, 1);
            this.tlpRanges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRanges.Location = new System.Drawing.Point(0, 0);
            this.tlpRanges.Name = "tlpRanges";
            this.tlpRanges.RowCount = 2;
            this.tlpRanges.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlpRanges.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRanges.Size = new System.Drawing.Size(252, 307);
            this.tlpRanges.TabIndex = 0;
            // 
            // flpRangeButtons
            // 
            this.flpRangeButtons.Controls.Add(this.kbAddRange);
            this.flpRangeButtons.Controls.Add(this.kbRemoveRange);
            this.flpRangeButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpRangeButtons.Location = new System.Drawing.Point(0, 0);
            this.flpRangeButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flpRangeButtons.Name = "flpRangeButtons";
            this.flpRangeButtons.Size = new System.Drawing.Size(252, 44);
            this.flpRangeButtons.TabIndex = 0;
            // 
            // kbAddRange
            // 
            this.kbAddRange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbAddRange.Location = new System.Drawing.Point(3, 3);
            this.kbAddRange.Name = "kbAddRange";
            //
            // kbAddRange.OverrideDefault.Back
            // 
            this.kbAddRange.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbAddRange.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            //
            // kbAddRange.OverrideDefault.Border
            // 
            this.kbAddRange.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbAddRange.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbAddRange.Size = new System.Drawing.Size(100, 36);
            //
            // kbAddRange.StateCommon.Back
            // 
            this.kbAddRange.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbAddRange.StateCommon.Back.Color2 = System.Drawing.Color.White;
            //
            // kbAddRange.StateCommon.Border
            // 
            this.kbAddRange.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbAddRange.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbAddRange.StateCommon.Border.Rounding = 20F;
            //
            // kbAddRange.StateCommon.Content.ShortText
            // 
            this.kbAddRange.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbAddRange.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbAddRange.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            //
            // kbAddRange.StateTracking.Back
            // 
            this.kbAddRange.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            //
            // kbAddRange.StateTracking.Border
            // 
            this.kbAddRange.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbAddRange.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbAddRange.StateTracking.Border.Rounding = 20F;
            this.kbAddRange.TabIndex = 23;
            //
            // kbAddRange.Values
            // 
            this.kbAddRange.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbAddRange.Values.Image = (System.Drawing.Image)resources.GetObject("kbAddRange.Values.Image");
            this.kbAddRange.Values.Text = "Добавить";
            this.kbAddRange.Click += new System.EventHandler(this.kbAddRange_Click);
            // 
            // kbRemoveRange
            // 
            this.kbRemoveRange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbRemoveRange.Location = new System.Drawing.Point(109, 3);
            this.kbRemoveRange.Name = "kbRemoveRange";
            //
            // kbRemoveRange.OverrideDefault.Back
            // 
            this.kbRemoveRange.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbRemoveRange.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            //
            // kbRemoveRange.OverrideDefault.Border
            // 
            this.kbRemoveRange.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbRemoveRange.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRemoveRange.OverrideDefault.Border.Rounding = 20F;
            this.kbRemoveRange.Size = new System.Drawing.Size(100, 36);
            //
            // kbRemoveRange.StateCommon.Back
            // 
            this.kbRemoveRange.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbRemoveRange.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            //
            // kbRemoveRange.StateCommon.Border
            // 
            this.kbRemoveRange.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbRemoveRange.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRemoveRange.StateCommon.Border.Rounding = 20F;
            //
            // kbRemoveRange.StateCommon.Content.ShortText
            // 
            this.kbRemoveRange.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbRemoveRange.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbRemoveRange.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            //
            // kbRemoveRange.StateTracking.Back
            // 
            this.kbRemoveRange.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            //
            // kbRemoveRange.StateTracking.Border
            // 
            this.kbRemoveRange.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbRemoveRange.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRemoveRange.StateTracking.Border.Rounding = 20F;
            this.kbRemoveRange.TabIndex = 24;
            //
            // kbRemoveRange.Values
            // 
            this.kbRemoveRange.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbRemoveRange.Values.Image = (System.Drawing.Image)resources.GetObject("kbRemoveRange.Values.Image");
            this.kbRemoveRange.Values.Text = "Удалить";
            this.kbRemoveRange.Click += new System.EventHandler(this.kbRemoveRange_Click);
            // 
            // dgvRanges
            // 
            this.dgvRanges.AllowUserToAddRows = false;
            this.dgvRanges.AllowUserToDeleteRows = false;
            this.dgvRanges.AllowUserToResizeColumns = false;
            this.dgvRanges.AllowUserToResizeRows = false;
            this.dgvRanges.BackgroundColor = System.Drawing.Color.White;
            this.dgvRanges.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRanges.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRanges.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFrom,
            this.colTo});
            this.dgvRanges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRanges.Location = new System.Drawing.Point(3, 47);
            this.dgvRanges.MultiSelect = false;
            this.dgvRanges.Name = "dgvRanges";
            this.dgvRanges.RowHeadersVisible = false;
            this.dgvRanges.RowHeadersWidth = 51;
            this.dgvRanges.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRanges.Size = new System.Drawing.Size(246, 257);
            this.dgvRanges.TabIndex = 1;
            // 
            // colFrom
            // 
            this.colFrom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFrom.DataPropertyName = "From";
            this.colFrom.HeaderText = "С";
            this.colFrom.MinimumWidth = 6;
            this.colFrom.Name = "colFrom";
            // 
            // colTo
            // 
            this.colTo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTo.DataPropertyName = "To";
            this.colTo.HeaderText = "По";
            this.colTo.MinimumWidth = 6;
            this.colTo.Name = "colTo";
            // 
            // chbEnabled
            // 
            this.tlpForm.SetColumnSpan(this.chbEnabled, 2);
            this.chbEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbEnabled.Location = new System.Drawing.Point(3, 53);
            this.chbEnabled.Name = "chbEnabled";
            this.chbEnabled.Size = new System.Drawing.Size(518, 24);
            this.chbEnabled.TabIndex = 0;
            this.chbEnabled.Text = "Блокировать продажи в фронте";
            this.chbEnabled.UseVisualStyleBackColor = true;
            // 
            // kgbGroups
            // 
            this.kgbGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbGroups.Location = new System.Drawing.Point(265, 83);
            this.kgbGroups.Panel.Controls.Add(this.tlpGroups);
            this.kgbGroups.Size = new System.Drawing.Size(256, 335);
            this.kgbGroups.TabIndex = 2;
            this.kgbGroups.Values.Heading = "Блокировать";
            // 
            // tlpGroups
            // 
            this.tlpGroups.ColumnCount = 2;
            this.tlpGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 163F));
            this.tlpGroups.Controls.Add(this.kbSelectGroups, 1, 0);
            this.tlpGroups.Controls.Add(this.chbBlockAlcohol, 0, 0);
            this.tlpGroups.Controls.Add(this.lblGroups, 0, 2);
            this.tlpGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroups.Location = new System.Drawing.Point(0, 0);
            this.tlpGroups.Name = "tlpGroups";
            this.tlpGroups.RowCount = 2;
            this.tlpGroups.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGroups.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpGroups.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroups.Size = new System.Drawing.Size(252, 307);
            this.tlpGroups.TabIndex = 0;
            // 
            // kbSelectGroups
            // 
            this.kbSelectGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbSelectGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kbSelectGroups.Location = new System.Drawing.Point(92, 3);
            this.kbSelectGroups.Name = "kbSelectGroups";
            this.tlpGroups.SetRowSpan(this.kbSelectGroups, 2);
            this.kbSelectGroups.Size = new System.Drawing.Size(157, 36);
            this.kbSelectGroups.TabIndex = 0;
            //
            // kbSelectGroups.StateCommon.Border
            // 
            this.kbSelectGroups.StateCommon.Border.Rounding = 20F;
            //
            // kbSelectGroups.Values
            // 
            this.kbSelectGroups.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbSelectGroups.Values.Text = "Группы для блокировки";
            this.kbSelectGroups.Click += new System.EventHandler(this.kbSelectGroups_Click);
            // 
            // chbBlockAlcohol
            // 
            this.chbBlockAlcohol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbBlockAlcohol.Location = new System.Drawing.Point(3, 3);
            this.chbBlockAlcohol.Name = "chbBlockAlcohol";
            this.tlpGroups.SetRowSpan(this.chbBlockAlcohol, 2);
            this.chbBlockAlcohol.Size = new System.Drawing.Size(83, 36);
            this.chbBlockAlcohol.TabIndex = 1;
            this.chbBlockAlcohol.Text = "Алкоголь";
            this.chbBlockAlcohol.UseVisualStyleBackColor = true;
            // 
            // lblGroups
            // 
            this.tlpGroups.SetColumnSpan(this.lblGroups, 2);
            this.lblGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroups.Location = new System.Drawing.Point(3, 42);
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblGroups.Size = new System.Drawing.Size(246, 265);
            this.lblGroups.TabIndex = 1;
            this.lblGroups.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FAlcoholSaleBan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 424);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FAlcoholSaleBan";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Запрет продажи по датам";
            this.tlpForm.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbRanges.Panel)).EndInit();
            this.kgbRanges.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbRanges)).EndInit();
            this.kgbRanges.ResumeLayout(false);
            this.tlpRanges.ResumeLayout(false);
            this.flpRangeButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRanges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbGroups.Panel)).EndInit();
            this.kgbGroups.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbGroups)).EndInit();
            this.kgbGroups.ResumeLayout(false);
            this.tlpGroups.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.CheckBox chbEnabled;
        private System.Windows.Forms.CheckBox chbBlockAlcohol;
        private Krypton.Toolkit.KryptonGroupBox kgbGroups;
        private System.Windows.Forms.TableLayoutPanel tlpGroups;
        private Krypton.Toolkit.KryptonButton kbSelectGroups;
        private System.Windows.Forms.Label lblGroups;
        private Krypton.Toolkit.KryptonGroupBox kgbRanges;
        private System.Windows.Forms.TableLayoutPanel tlpRanges;
        private System.Windows.Forms.FlowLayoutPanel flpRangeButtons;
        private System.Windows.Forms.DataGridView dgvRanges;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonButton kbAddRange;
        private Krypton.Toolkit.KryptonButton kbRemoveRange;
        private LormeVan.UI.Components.CalendarColumn colFrom;
        private LormeVan.UI.Components.CalendarColumn colTo;
    }
}
