namespace LormeVan.UI
{
    partial class FBarcodeScannerEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBarcodeScannerEdit));
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.kgbConnection = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbConnection = new Krypton.Toolkit.KryptonComboBox();
            this.kgbDisplayName = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbDisplayName = new Krypton.Toolkit.KryptonTextBox();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kgbCommon = new Krypton.Toolkit.KryptonGroup();
            this.tlpCommon = new System.Windows.Forms.TableLayoutPanel();
            this.kgbKeyForGsSymbol = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbKeyForGsSymbol = new Krypton.Toolkit.KryptonComboBox();
            this.kgbSuffix = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbSuffix = new Krypton.Toolkit.KryptonComboBox();
            this.kgbHidMode = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbHidMode = new Krypton.Toolkit.KryptonComboBox();
            this.kgbHidDevice = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpHidDevice = new System.Windows.Forms.TableLayoutPanel();
            this.kcbHidDevice = new Krypton.Toolkit.KryptonComboBox();
            this.kbRefreshHid = new Krypton.Toolkit.KryptonButton();
            this.tlpForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbConnection.Panel)).BeginInit();
            this.kgbConnection.Panel.SuspendLayout();
            this.kgbConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName.Panel)).BeginInit();
            this.kgbDisplayName.Panel.SuspendLayout();
            this.kgbDisplayName.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCommon.Panel)).BeginInit();
            this.kgbCommon.Panel.SuspendLayout();
            this.kgbCommon.SuspendLayout();
            this.tlpCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbKeyForGsSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbKeyForGsSymbol.Panel)).BeginInit();
            this.kgbKeyForGsSymbol.Panel.SuspendLayout();
            this.kgbKeyForGsSymbol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbKeyForGsSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSuffix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSuffix.Panel)).BeginInit();
            this.kgbSuffix.Panel.SuspendLayout();
            this.kgbSuffix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbSuffix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbHidMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbHidMode.Panel)).BeginInit();
            this.kgbHidMode.Panel.SuspendLayout();
            this.kgbHidMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbHidMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbHidDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbHidDevice.Panel)).BeginInit();
            this.kgbHidDevice.Panel.SuspendLayout();
            this.kgbHidDevice.SuspendLayout();
            this.tlpHidDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbHidDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpForm
            // 
            this.tlpForm.ColumnCount = 2;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tlpForm.Controls.Add(this.kgbConnection, 1, 1);
            this.tlpForm.Controls.Add(this.kgbDisplayName, 0, 1);
            this.tlpForm.Controls.Add(this.flpTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgbCommon, 0, 2);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 3;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Size = new System.Drawing.Size(440, 261);
            this.tlpForm.TabIndex = 0;
            // 
            // kgbConnection
            // 
            this.kgbConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbConnection.Location = new System.Drawing.Point(319, 53);
            this.kgbConnection.Panel.Controls.Add(this.kcbConnection);
            this.kgbConnection.Size = new System.Drawing.Size(118, 44);
            this.kgbConnection.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbConnection.TabIndex = 58;
            this.kgbConnection.Values.Heading = "Подключение";
            // 
            // kcbConnection
            // 
            this.kcbConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbConnection.Location = new System.Drawing.Point(0, 0);
            this.kcbConnection.Name = "kcbConnection";
            this.kcbConnection.Size = new System.Drawing.Size(114, 23);
            this.kcbConnection.StateCommon.ComboBox.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcbConnection.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbConnection.TabIndex = 0;
            this.kcbConnection.SelectionChangeCommitted += new System.EventHandler(this.kcbConnection_SelectionChangeCommitted);
            // 
            // kgbDisplayName
            // 
            this.kgbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbDisplayName.Location = new System.Drawing.Point(3, 53);
            this.kgbDisplayName.Panel.Controls.Add(this.ktbDisplayName);
            this.kgbDisplayName.Size = new System.Drawing.Size(310, 44);
            this.kgbDisplayName.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbDisplayName.TabIndex = 57;
            this.kgbDisplayName.Values.Heading = "Название";
            // 
            // ktbDisplayName
            // 
            this.ktbDisplayName.CueHint.Padding = new System.Windows.Forms.Padding(0);
            this.ktbDisplayName.CueHint.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ktbDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbDisplayName.Location = new System.Drawing.Point(0, 0);
            this.ktbDisplayName.Name = "ktbDisplayName";
            this.ktbDisplayName.Size = new System.Drawing.Size(306, 20);
            this.ktbDisplayName.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.ktbDisplayName.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbDisplayName.StateCommon.Content.Padding = new System.Windows.Forms.Padding(2);
            this.ktbDisplayName.TabIndex = 53;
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
            this.flpTop.Size = new System.Drawing.Size(440, 50);
            this.flpTop.TabIndex = 56;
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
            this.kbSave.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbSave.Values.Image = global::LormeVan.UI.Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new System.EventHandler(this.kbSave_Click);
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
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.kbClose_Click);
            // 
            // kgbCommon
            // 
            this.tlpForm.SetColumnSpan(this.kgbCommon, 2);
            this.kgbCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbCommon.Location = new System.Drawing.Point(3, 103);
            this.kgbCommon.Panel.Controls.Add(this.tlpCommon);
            this.kgbCommon.Size = new System.Drawing.Size(434, 155);
            this.kgbCommon.StateCommon.Border.Rounding = 4F;
            this.kgbCommon.TabIndex = 58;
            // 
            // tlpCommon
            // 
            this.tlpCommon.BackColor = System.Drawing.Color.Transparent;
            this.tlpCommon.ColumnCount = 2;
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.23256F));
            this.tlpCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.76744F));
            this.tlpCommon.Controls.Add(this.kgbKeyForGsSymbol, 1, 0);
            this.tlpCommon.Controls.Add(this.kgbSuffix, 0, 0);
            this.tlpCommon.Controls.Add(this.kgbHidMode, 0, 1);
            this.tlpCommon.Controls.Add(this.kgbHidDevice, 0, 2);
            this.tlpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommon.Location = new System.Drawing.Point(0, 0);
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.RowCount = 3;
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpCommon.Size = new System.Drawing.Size(430, 151);
            this.tlpCommon.TabIndex = 0;
            // 
            // kgbKeyForGsSymbol
            // 
            this.kgbKeyForGsSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbKeyForGsSymbol.Location = new System.Drawing.Point(219, 3);
            this.kgbKeyForGsSymbol.Panel.Controls.Add(this.kcbKeyForGsSymbol);
            this.kgbKeyForGsSymbol.Size = new System.Drawing.Size(208, 44);
            this.kgbKeyForGsSymbol.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbKeyForGsSymbol.TabIndex = 60;
            this.kgbKeyForGsSymbol.Values.Heading = "GS символ (клавиша)";
            // 
            // kcbKeyForGsSymbol
            // 
            this.kcbKeyForGsSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbKeyForGsSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbKeyForGsSymbol.Location = new System.Drawing.Point(0, 0);
            this.kcbKeyForGsSymbol.Name = "kcbKeyForGsSymbol";
            this.kcbKeyForGsSymbol.Size = new System.Drawing.Size(204, 23);
            this.kcbKeyForGsSymbol.StateCommon.ComboBox.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcbKeyForGsSymbol.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbKeyForGsSymbol.TabIndex = 0;
            // 
            // kgbSuffix
            // 
            this.kgbSuffix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbSuffix.Location = new System.Drawing.Point(3, 3);
            this.kgbSuffix.Panel.Controls.Add(this.kcbSuffix);
            this.kgbSuffix.Size = new System.Drawing.Size(210, 44);
            this.kgbSuffix.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbSuffix.TabIndex = 59;
            this.kgbSuffix.Values.Heading = "Суффикс конца строки";
            // 
            // kcbSuffix
            // 
            this.kcbSuffix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbSuffix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbSuffix.Location = new System.Drawing.Point(0, 0);
            this.kcbSuffix.Name = "kcbSuffix";
            this.kcbSuffix.Size = new System.Drawing.Size(206, 23);
            this.kcbSuffix.StateCommon.ComboBox.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcbSuffix.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbSuffix.TabIndex = 0;
            // 
            // kgbHidMode
            // 
            this.tlpCommon.SetColumnSpan(this.kgbHidMode, 2);
            this.kgbHidMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbHidMode.Location = new System.Drawing.Point(3, 53);
            this.kgbHidMode.Panel.Controls.Add(this.kcbHidMode);
            this.kgbHidMode.Size = new System.Drawing.Size(424, 44);
            this.kgbHidMode.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbHidMode.TabIndex = 61;
            this.kgbHidMode.Values.Heading = "Режим USB-HID";
            // 
            // kcbHidMode
            // 
            this.kcbHidMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbHidMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbHidMode.Location = new System.Drawing.Point(0, 0);
            this.kcbHidMode.Name = "kcbHidMode";
            this.kcbHidMode.Size = new System.Drawing.Size(420, 23);
            this.kcbHidMode.StateCommon.ComboBox.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcbHidMode.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbHidMode.TabIndex = 0;
            this.kcbHidMode.SelectionChangeCommitted += new System.EventHandler(this.kcbHidMode_SelectionChangeCommitted);
            // 
            // kgbHidDevice
            // 
            this.tlpCommon.SetColumnSpan(this.kgbHidDevice, 2);
            this.kgbHidDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbHidDevice.Location = new System.Drawing.Point(3, 103);
            this.kgbHidDevice.Panel.Controls.Add(this.tlpHidDevice);
            this.kgbHidDevice.Size = new System.Drawing.Size(424, 44);
            this.kgbHidDevice.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbHidDevice.TabIndex = 62;
            this.kgbHidDevice.Values.Heading = "HID-устройство";
            // 
            // tlpHidDevice
            // 
            this.tlpHidDevice.ColumnCount = 2;
            this.tlpHidDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHidDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpHidDevice.Controls.Add(this.kcbHidDevice, 0, 0);
            this.tlpHidDevice.Controls.Add(this.kbRefreshHid, 1, 0);
            this.tlpHidDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHidDevice.Location = new System.Drawing.Point(0, 0);
            this.tlpHidDevice.Margin = new System.Windows.Forms.Padding(0);
            this.tlpHidDevice.Name = "tlpHidDevice";
            this.tlpHidDevice.RowCount = 1;
            this.tlpHidDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHidDevice.Size = new System.Drawing.Size(420, 20);
            this.tlpHidDevice.TabIndex = 0;
            // 
            // kcbHidDevice
            // 
            this.kcbHidDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbHidDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbHidDevice.Location = new System.Drawing.Point(0, 0);
            this.kcbHidDevice.Margin = new System.Windows.Forms.Padding(0);
            this.kcbHidDevice.Name = "kcbHidDevice";
            this.kcbHidDevice.Size = new System.Drawing.Size(384, 23);
            this.kcbHidDevice.StateCommon.ComboBox.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcbHidDevice.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbHidDevice.TabIndex = 0;
            // 
            // kbRefreshHid
            // 
            this.kbRefreshHid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbRefreshHid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kbRefreshHid.Location = new System.Drawing.Point(387, 0);
            this.kbRefreshHid.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.kbRefreshHid.Name = "kbRefreshHid";
            this.kbRefreshHid.Size = new System.Drawing.Size(33, 20);
            this.kbRefreshHid.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.kbRefreshHid.TabIndex = 1;
            this.kbRefreshHid.Values.Text = "↻";
            this.kbRefreshHid.Click += new System.EventHandler(this.kbRefreshHid_Click);
            // 
            // FBarcodeScannerEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 264);
            this.Controls.Add(this.tlpForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FBarcodeScannerEdit";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Сканер штрихкодов";
            this.Load += new System.EventHandler(this.FBarcodeScannerEdit_Load);
            this.tlpForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbConnection.Panel)).EndInit();
            this.kgbConnection.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbConnection)).EndInit();
            this.kgbConnection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName.Panel)).EndInit();
            this.kgbDisplayName.Panel.ResumeLayout(false);
            this.kgbDisplayName.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbDisplayName)).EndInit();
            this.kgbDisplayName.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbCommon.Panel)).EndInit();
            this.kgbCommon.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbCommon)).EndInit();
            this.kgbCommon.ResumeLayout(false);
            this.tlpCommon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbKeyForGsSymbol.Panel)).EndInit();
            this.kgbKeyForGsSymbol.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbKeyForGsSymbol)).EndInit();
            this.kgbKeyForGsSymbol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbKeyForGsSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSuffix.Panel)).EndInit();
            this.kgbSuffix.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbSuffix)).EndInit();
            this.kgbSuffix.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbSuffix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbHidMode.Panel)).EndInit();
            this.kgbHidMode.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbHidMode)).EndInit();
            this.kgbHidMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbHidMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbHidDevice.Panel)).EndInit();
            this.kgbHidDevice.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbHidDevice)).EndInit();
            this.kgbHidDevice.ResumeLayout(false);
            this.tlpHidDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbHidDevice)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonGroupBox kgbDisplayName;
        private Krypton.Toolkit.KryptonTextBox ktbDisplayName;
        private Krypton.Toolkit.KryptonGroup kgbCommon;
        private System.Windows.Forms.TableLayoutPanel tlpCommon;
        private Krypton.Toolkit.KryptonGroupBox kgbConnection;
        private Krypton.Toolkit.KryptonComboBox kcbConnection;
        private Krypton.Toolkit.KryptonGroupBox kgbSuffix;
        private Krypton.Toolkit.KryptonComboBox kcbSuffix;
        private Krypton.Toolkit.KryptonGroupBox kgbKeyForGsSymbol;
        private Krypton.Toolkit.KryptonComboBox kcbKeyForGsSymbol;
        private Krypton.Toolkit.KryptonGroupBox kgbHidMode;
        private Krypton.Toolkit.KryptonComboBox kcbHidMode;
        private Krypton.Toolkit.KryptonGroupBox kgbHidDevice;
        private System.Windows.Forms.TableLayoutPanel tlpHidDevice;
        private Krypton.Toolkit.KryptonComboBox kcbHidDevice;
        private Krypton.Toolkit.KryptonButton kbRefreshHid;
    }
}
