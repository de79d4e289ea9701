using Krypton.Toolkit;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI
{
    partial class FVatsGroupsEdit
    {
        private IContainer components;
        private CheckBox chbAutoCode;
        private TextBox tbCode;
        private Label lblCode;
        private TextBox tbDisplayName;
        private Label lblDisplayName;
        private Label lblVAT;
        private TextBox tbVatValue;
        private ToolTip ttVatsGroupsEdit;
        private TableLayoutPanel tlpMain;
        private FlowLayoutPanel flpTop;
        private KryptonButton kbSave;
        private KryptonButton kbClose;
        private TableLayoutPanel tlpCommon;
        private Panel pCheck;
        private KryptonGroupBox kgbMain;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FVatsGroupsEdit));
            this.chbAutoCode = new CheckBox();
            this.tbCode = new TextBox();
            this.lblCode = new Label();
            this.tbDisplayName = new TextBox();
            this.lblDisplayName = new Label();
            this.lblVAT = new Label();
            this.tbVatValue = new TextBox();
            this.ttVatsGroupsEdit = new ToolTip(this.components);
            this.tlpMain = new TableLayoutPanel();
            this.tlpCommon = new TableLayoutPanel();
            this.pCheck = new Panel();
            this.flpTop = new FlowLayoutPanel();
            this.kbSave = new KryptonButton();
            this.kbClose = new KryptonButton();
            this.kgbMain = new KryptonGroupBox();
            this.tlpMain.SuspendLayout();
            this.tlpCommon.SuspendLayout();
            this.pCheck.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((ISupportInitialize)this.kgbMain).BeginInit();
            ((ISupportInitialize)this.kgbMain.Panel).BeginInit();
            this.kgbMain.Panel.SuspendLayout();
            this.kgbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbAutoCode
            // 
            this.chbAutoCode.AutoSize = true;
            this.chbAutoCode.BackColor = Color.Transparent;
            this.chbAutoCode.Cursor = Cursors.Hand;
            this.chbAutoCode.FlatAppearance.BorderSize = 0;
            this.chbAutoCode.Location = new Point(7, 3);
            this.chbAutoCode.Name = "chbAutoCode";
            this.chbAutoCode.Size = new Size(15, 14);
            this.chbAutoCode.TabIndex = 43;
            this.chbAutoCode.UseVisualStyleBackColor = false;
            this.chbAutoCode.CheckedChanged += new System.EventHandler(this.chbAutoCode_CheckedChanged);
            // 
            // tbCode
            // 
            this.tbCode.BorderStyle = BorderStyle.FixedSingle;
            this.tbCode.Dock = DockStyle.Fill;
            this.tbCode.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.tbCode.Location = new Point(3, 23);
            this.tbCode.Margin = new Padding(3, 3, 0, 3);
            this.tbCode.MaxLength = 50;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new Size(143, 21);
            this.tbCode.TabIndex = 42;
            this.tbCode.TextChanged += new System.EventHandler(this.tbCode_TextChanged);
            // 
            // lblCode
            // 
            this.lblCode.BackColor = Color.Transparent;
            this.lblCode.Dock = DockStyle.Fill;
            this.lblCode.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblCode.Location = new Point(3, 0);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(140, 20);
            this.lblCode.TabIndex = 41;
            this.lblCode.Text = "Код";
            this.lblCode.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tbDisplayName
            // 
            this.tbDisplayName.BorderStyle = BorderStyle.FixedSingle;
            this.tlpCommon.SetColumnSpan(this.tbDisplayName, 3);
            this.tbDisplayName.Dock = DockStyle.Fill;
            this.tbDisplayName.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.tbDisplayName.Location = new Point(3, 70);
            this.tbDisplayName.MaxLength = 255;
            this.tbDisplayName.Name = "tbDisplayName";
            this.tbDisplayName.Size = new Size(319, 21);
            this.tbDisplayName.TabIndex = 45;
            this.tbDisplayName.TextChanged += new System.EventHandler(this.tbDisplayName_TextChanged);
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.BackColor = Color.Transparent;
            this.tlpCommon.SetColumnSpan(this.lblDisplayName, 3);
            this.lblDisplayName.Dock = DockStyle.Fill;
            this.lblDisplayName.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblDisplayName.Location = new Point(3, 47);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new Size(319, 20);
            this.lblDisplayName.TabIndex = 46;
            this.lblDisplayName.Text = "Наименовение";
            this.lblDisplayName.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblVAT
            // 
            this.lblVAT.BackColor = Color.Transparent;
            this.lblVAT.Dock = DockStyle.Fill;
            this.lblVAT.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.lblVAT.Location = new Point(182, 0);
            this.lblVAT.Name = "lblVAT";
            this.lblVAT.Size = new Size(140, 20);
            this.lblVAT.TabIndex = 47;
            this.lblVAT.Text = "Ставка";
            this.lblVAT.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tbVatValue
            // 
            this.tbVatValue.BorderStyle = BorderStyle.FixedSingle;
            this.tbVatValue.Dock = DockStyle.Fill;
            this.tbVatValue.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.tbVatValue.Location = new Point(182, 23);
            this.tbVatValue.MaxLength = 6;
            this.tbVatValue.Name = "tbVatValue";
            this.tbVatValue.Size = new Size(140, 21);
            this.tbVatValue.TabIndex = 48;
            this.tbVatValue.Text = "20";
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.kgbMain, 0, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.Size = new Size(335, 157);
            this.tlpMain.TabIndex = 49;
            // 
            // tlpCommon
            // 
            this.tlpCommon.BackColor = Color.Transparent;
            this.tlpCommon.ColumnCount = 3;
            this.tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 33F));
            this.tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpCommon.Controls.Add(this.lblCode, 0, 0);
            this.tlpCommon.Controls.Add(this.lblVAT, 2, 0);
            this.tlpCommon.Controls.Add(this.tbDisplayName, 0, 3);
            this.tlpCommon.Controls.Add(this.tbVatValue, 2, 1);
            this.tlpCommon.Controls.Add(this.lblDisplayName, 0, 2);
            this.tlpCommon.Controls.Add(this.tbCode, 0, 1);
            this.tlpCommon.Controls.Add(this.pCheck, 1, 1);
            this.tlpCommon.Dock = DockStyle.Fill;
            this.tlpCommon.Location = new Point(0, 0);
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.RowCount = 5;
            this.tlpCommon.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpCommon.RowStyles.Add(new RowStyle());
            this.tlpCommon.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpCommon.RowStyles.Add(new RowStyle());
            this.tlpCommon.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpCommon.Size = new Size(325, 95);
            this.tlpCommon.TabIndex = 50;
            // 
            // pCheck
            // 
            this.pCheck.BorderStyle = BorderStyle.FixedSingle;
            this.pCheck.Controls.Add(this.chbAutoCode);
            this.pCheck.Dock = DockStyle.Fill;
            this.pCheck.Location = new Point(146, 23);
            this.pCheck.Margin = new Padding(0, 3, 3, 3);
            this.pCheck.Name = "pCheck";
            this.pCheck.Size = new Size(30, 21);
            this.pCheck.TabIndex = 49;
            this.pCheck.Click += new System.EventHandler(this.pbCheck_Click);
            // 
            // flpTop
            // 
            this.flpTop.BackColor = Color.Transparent;
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = DockStyle.Fill;
            this.flpTop.Location = new Point(3, 0);
            this.flpTop.Margin = new Padding(3, 0, 0, 0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new Size(332, 50);
            this.flpTop.TabIndex = 77;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = Cursors.Hand;
            this.kbSave.Location = new Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = Color.White;
            this.kbSave.OverrideDefault.Back.ImageStyle = PaletteImageStyle.Inherit;
            this.kbSave.OverrideDefault.Border.Color1 = Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kbSave.OverrideDefault.Border.ImageStyle = PaletteImageStyle.Inherit;
            this.kbSave.Size = new Size(202, 44);
            this.kbSave.StateCommon.Back.Color1 = Color.White;
            this.kbSave.StateCommon.Back.Color2 = Color.White;
            this.kbSave.StateCommon.Back.ImageStyle = PaletteImageStyle.Inherit;
            this.kbSave.StateCommon.Border.Color1 = Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kbSave.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.kbSave.StateCommon.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
            this.kbSave.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.Trim = PaletteTextTrim.Inherit;
            this.kbSave.StateTracking.Back.Color1 = Color.Transparent;
            this.kbSave.StateTracking.Back.ImageStyle = PaletteImageStyle.Inherit;
            this.kbSave.StateTracking.Border.Color1 = Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kbSave.StateTracking.Border.ImageStyle = PaletteImageStyle.Inherit;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            this.kbSave.Values.Image = Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = Cursors.Hand;
            this.kbClose.Location = new Point(211, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = Color.Transparent;
            this.kbClose.OverrideDefault.Back.ImageStyle = PaletteImageStyle.Inherit;
            this.kbClose.OverrideDefault.Border.Color1 = Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kbClose.OverrideDefault.Border.ImageStyle = PaletteImageStyle.Inherit;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = Color.Transparent;
            this.kbClose.StateCommon.Back.ImageStyle = PaletteImageStyle.Inherit;
            this.kbClose.StateCommon.Border.Color1 = Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kbClose.StateCommon.Border.ImageStyle = PaletteImageStyle.Inherit;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.kbClose.StateCommon.Content.ShortText.ImageStyle = PaletteImageStyle.Inherit;
            this.kbClose.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.Trim = PaletteTextTrim.Inherit;
            this.kbClose.StateTracking.Back.Color1 = Color.Transparent;
            this.kbClose.StateTracking.Back.ImageStyle = PaletteImageStyle.Inherit;
            this.kbClose.StateTracking.Border.Color1 = Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kbClose.StateTracking.Border.ImageStyle = PaletteImageStyle.Inherit;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // kgbMain
            // 
            this.kgbMain.CaptionStyle = LabelStyle.GroupBoxCaption;
            this.kgbMain.Dock = DockStyle.Fill;
            this.kgbMain.GroupBackStyle = PaletteBackStyle.ControlClient;
            this.kgbMain.GroupBorderStyle = PaletteBorderStyle.ControlClient;
            this.kgbMain.Location = new Point(3, 53);
            this.kgbMain.Name = "kgbMain";
            this.kgbMain.PaletteMode = PaletteMode.Global;
            this.kgbMain.Panel.Controls.Add(this.tlpCommon);
            this.kgbMain.Size = new Size(329, 101);
            this.kgbMain.TabIndex = 78;
            this.kgbMain.Values.Heading = "";
            // 
            // FVatsGroupsEdit
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(242, 242, 249);
            this.ClientSize = new Size(335, 157);
            this.Controls.Add(this.tlpMain);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FVatsGroupsEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Группа НДС";
            this.Load += new System.EventHandler(this.FVatsGroupsEdit_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpCommon.ResumeLayout(false);
            this.tlpCommon.PerformLayout();
            this.pCheck.ResumeLayout(false);
            this.pCheck.PerformLayout();
            this.flpTop.ResumeLayout(false);
            ((ISupportInitialize)this.kgbMain.Panel).EndInit();
            this.kgbMain.Panel.ResumeLayout(false);
            ((ISupportInitialize)this.kgbMain).EndInit();
            this.kgbMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
