using System.Windows.Forms;
namespace LormeVan.UI
{
    partial class FDMDKEdit
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox tbDisplayName;
        private Label lblDisplayName;
        private Label lblIPPort;
        private TextBox tbIPPort;
        private TableLayoutPanel tlpMain;
        private Krypton.Toolkit.KryptonHeaderGroup khgMain;
        private Krypton.Toolkit.ButtonSpecHeaderGroup bshgStatus;
        private TableLayoutPanel tlpOld;
        private FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDMDKEdit));
            lblIPPort = new Label();
            tbIPPort = new TextBox();
            tbDisplayName = new TextBox();
            lblDisplayName = new Label();
            tlpMain = new TableLayoutPanel();
            flpTop = new FlowLayoutPanel();
            kbSave = new Krypton.Toolkit.KryptonButton();
            kbClose = new Krypton.Toolkit.KryptonButton();
            khgMain = new Krypton.Toolkit.KryptonHeaderGroup();
            bshgStatus = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            tlpOld = new TableLayoutPanel();
            tlpMain.SuspendLayout();
            flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)khgMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)khgMain.Panel).BeginInit();
            khgMain.Panel.SuspendLayout();
            khgMain.SuspendLayout();
            tlpOld.SuspendLayout();
            SuspendLayout();
            // 
            // lblIPPort
            // 
            tlpOld.SetColumnSpan(lblIPPort, 2);
            lblIPPort.Dock = DockStyle.Fill;
            lblIPPort.Location = new System.Drawing.Point(3, 0);
            lblIPPort.Name = "lblIPPort";
            lblIPPort.Size = new System.Drawing.Size(391, 20);
            lblIPPort.TabIndex = 6;
            lblIPPort.Text = "ТМ (IP:Port)";
            lblIPPort.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbIPPort
            // 
            tbIPPort.BorderStyle = BorderStyle.FixedSingle;
            tlpOld.SetColumnSpan(tbIPPort, 2);
            tbIPPort.Dock = DockStyle.Fill;
            tbIPPort.Location = new System.Drawing.Point(3, 23);
            tbIPPort.MaxLength = 255;
            tbIPPort.Name = "tbIPPort";
            tbIPPort.Size = new System.Drawing.Size(391, 21);
            tbIPPort.TabIndex = 5;
            tbIPPort.Text = "localhost:15243";
            // 
            // tbDisplayName
            // 
            tbDisplayName.BorderStyle = BorderStyle.FixedSingle;
            tbDisplayName.Dock = DockStyle.Fill;
            tbDisplayName.Location = new System.Drawing.Point(3, 73);
            tbDisplayName.MaxLength = 255;
            tbDisplayName.Name = "tbDisplayName";
            tbDisplayName.Size = new System.Drawing.Size(399, 21);
            tbDisplayName.TabIndex = 2;
            // 
            // lblDisplayName
            // 
            lblDisplayName.Dock = DockStyle.Fill;
            lblDisplayName.Location = new System.Drawing.Point(3, 50);
            lblDisplayName.Name = "lblDisplayName";
            lblDisplayName.Size = new System.Drawing.Size(399, 20);
            lblDisplayName.TabIndex = 2;
            lblDisplayName.Text = "Название";
            lblDisplayName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(flpTop, 0, 0);
            tlpMain.Controls.Add(khgMain, 0, 3);
            tlpMain.Controls.Add(lblDisplayName, 0, 1);
            tlpMain.Controls.Add(tbDisplayName, 0, 2);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 4;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.Size = new System.Drawing.Size(405, 192);
            tlpMain.TabIndex = 12;
            // 
            // flpTop
            // 
            flpTop.BackColor = System.Drawing.Color.Transparent;
            tlpMain.SetColumnSpan(flpTop, 2);
            flpTop.Controls.Add(kbSave);
            flpTop.Controls.Add(kbClose);
            flpTop.Dock = DockStyle.Fill;
            flpTop.Location = new System.Drawing.Point(3, 0);
            flpTop.Margin = new Padding(3, 0, 0, 0);
            flpTop.Name = "flpTop";
            flpTop.Size = new System.Drawing.Size(402, 50);
            flpTop.TabIndex = 55;
            // 
            // kbSave
            // 
            kbSave.Cursor = Cursors.Hand;
            kbSave.Location = new System.Drawing.Point(3, 3);
            kbSave.Name = "kbSave";
            kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            kbSave.OverrideDefault.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbSave.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSave.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            kbSave.Size = new System.Drawing.Size(202, 44);
            kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            kbSave.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbSave.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSave.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            kbSave.StateCommon.Border.Rounding = 20F;
            kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            kbSave.StateCommon.Content.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbSave.StateCommon.Content.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            kbSave.StateTracking.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSave.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            kbSave.StateTracking.Border.Rounding = 20F;
            kbSave.TabIndex = 21;
            kbSave.Values.Image = LormeVan.UI.Properties.Resources.btnSaveOK;
            kbSave.Values.Text = "Сохранить и закрыть";
            kbSave.Click += btnSave_Click;
            // 
            // kbClose
            // 
            kbClose.Cursor = Cursors.Hand;
            kbClose.Location = new System.Drawing.Point(211, 3);
            kbClose.Name = "kbClose";
            kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            kbClose.OverrideDefault.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            kbClose.OverrideDefault.Border.Rounding = 20F;
            kbClose.Size = new System.Drawing.Size(94, 44);
            kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            kbClose.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            kbClose.StateCommon.Border.Rounding = 20F;
            kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            kbClose.StateCommon.Content.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbClose.StateCommon.Content.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            kbClose.StateTracking.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            kbClose.StateTracking.Border.Rounding = 20F;
            kbClose.TabIndex = 22;
            kbClose.Values.Text = "Закрыть";
            kbClose.Click += btnCancel_Click;
            // 
            // khgMain
            // 
            khgMain.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] { bshgStatus });
            khgMain.Dock = DockStyle.Fill;
            khgMain.HeaderVisibleSecondary = false;
            khgMain.Location = new System.Drawing.Point(3, 100);
            khgMain.Name = "khgMain";
            khgMain.PaletteMode = Krypton.Toolkit.PaletteMode.Global;
            // 
            // khgMain.Panel
            // 
            khgMain.Panel.Controls.Add(tlpOld);
            khgMain.Size = new System.Drawing.Size(399, 89);
            khgMain.StateCommon.HeaderPrimary.Content.Padding = new Padding(3);
            khgMain.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            khgMain.StateCommon.HeaderPrimary.Content.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            khgMain.StateCommon.HeaderPrimary.Content.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            khgMain.TabIndex = 16;
            khgMain.ValuesPrimary.Heading = "Настройки";
            khgMain.ValuesPrimary.Image = (System.Drawing.Image)resources.GetObject("khgMain.ValuesPrimary.Image");
            // 
            // bshgStatus
            // 
            bshgStatus.Style = Krypton.Toolkit.PaletteButtonStyle.Standalone;
            bshgStatus.Text = "Состояние";
            bshgStatus.ToolTipStyle = Krypton.Toolkit.LabelStyle.ToolTip;
            bshgStatus.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Generic;
            bshgStatus.UniqueName = "2a59c9c37f6941d3b9d8f3a0c2d68355";
            bshgStatus.Click += bshgStatus_Click;
            // 
            // tlpOld
            // 
            tlpOld.BackColor = System.Drawing.Color.Transparent;
            tlpOld.ColumnCount = 2;
            tlpOld.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpOld.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpOld.Controls.Add(tbIPPort, 0, 1);
            tlpOld.Controls.Add(lblIPPort, 0, 0);
            tlpOld.Dock = DockStyle.Fill;
            tlpOld.Location = new System.Drawing.Point(0, 0);
            tlpOld.Name = "tlpOld";
            tlpOld.RowCount = 3;
            tlpOld.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpOld.RowStyles.Add(new RowStyle());
            tlpOld.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpOld.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpOld.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpOld.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpOld.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpOld.Size = new System.Drawing.Size(397, 48);
            tlpOld.TabIndex = 14;
            // 
            // FDMDKEdit
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(242, 242, 249);
            ClientSize = new System.Drawing.Size(405, 192);
            Controls.Add(tlpMain);
            Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FDMDKEdit";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "ТМ (ДМДК)";
            Load += FDevicesEdit_Load;
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)khgMain.Panel).EndInit();
            khgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)khgMain).EndInit();
            khgMain.ResumeLayout(false);
            tlpOld.ResumeLayout(false);
            tlpOld.PerformLayout();
            ResumeLayout(false);
        }
    }
}
