using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LormeVan.Resources;

namespace LormeVan.UI
{
    public partial class FGlobalProduction
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FGlobalProduction));
            this.tlpCommon = new TableLayoutPanel();
            this.chbPrintDoc = new CheckBox();
            this.dtpStoreProduction = new DateTimePicker();
            this.lblStoreProduction = new Label();
            this.lblObject = new Label();
            this.cbData = new ComboBox();
            this.lblDescription = new Label();
            this.flpTop = new FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.tlpMain = new TableLayoutPanel();
            this.kgbMain = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpCommon.SuspendLayout();
            this.flpTop.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((ISupportInitialize)(this.kgbMain)).BeginInit();
            ((ISupportInitialize)(this.kgbMain.Panel)).BeginInit();
            this.kgbMain.Panel.SuspendLayout();
            this.kgbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpCommon
            // 
            this.tlpCommon.BackColor = Color.Transparent;
            this.tlpCommon.ColumnCount = 2;
            this.tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpCommon.Controls.Add(this.chbPrintDoc, 0, 2);
            this.tlpCommon.Controls.Add(this.dtpStoreProduction, 1, 1);
            this.tlpCommon.Controls.Add(this.lblStoreProduction, 1, 0);
            this.tlpCommon.Controls.Add(this.lblObject, 0, 0);
            this.tlpCommon.Controls.Add(this.cbData, 0, 1);
            this.tlpCommon.Dock = DockStyle.Fill;
            this.tlpCommon.Location = new Point(0, 0);
            this.tlpCommon.Name = "tlpCommon";
            this.tlpCommon.RowCount = 4;
            this.tlpCommon.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpCommon.RowStyles.Add(new RowStyle());
            this.tlpCommon.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpCommon.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpCommon.Size = new Size(484, 73);
            this.tlpCommon.TabIndex = 14;
            // 
            // chbPrintDoc
            // 
            this.tlpCommon.SetColumnSpan(this.chbPrintDoc, 2);
            this.chbPrintDoc.Dock = DockStyle.Fill;
            this.chbPrintDoc.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.chbPrintDoc.Location = new Point(3, 51);
            this.chbPrintDoc.Name = "chbPrintDoc";
            this.chbPrintDoc.Size = new Size(478, 19);
            this.chbPrintDoc.TabIndex = 16;
            this.chbPrintDoc.Text = "Печать документа производства";
            this.chbPrintDoc.UseVisualStyleBackColor = true;
            // 
            // dtpStoreProduction
            // 
            this.dtpStoreProduction.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtpStoreProduction.Dock = DockStyle.Fill;
            this.dtpStoreProduction.Format = DateTimePickerFormat.Custom;
            this.dtpStoreProduction.Location = new Point(245, 23);
            this.dtpStoreProduction.Name = "dtpStoreProduction";
            this.dtpStoreProduction.Size = new Size(236, 21);
            this.dtpStoreProduction.TabIndex = 17;
            // 
            // lblStoreProduction
            // 
            this.lblStoreProduction.Dock = DockStyle.Fill;
            this.lblStoreProduction.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblStoreProduction.Location = new Point(245, 0);
            this.lblStoreProduction.Name = "lblStoreProduction";
            this.lblStoreProduction.Size = new Size(236, 20);
            this.lblStoreProduction.TabIndex = 18;
            this.lblStoreProduction.Text = "Производство на дату";
            this.lblStoreProduction.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblObject
            // 
            this.lblObject.Dock = DockStyle.Fill;
            this.lblObject.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblObject.Location = new Point(3, 0);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new Size(236, 20);
            this.lblObject.TabIndex = 15;
            this.lblObject.Text = "Объект";
            this.lblObject.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cbData
            // 
            this.cbData.Dock = DockStyle.Fill;
            this.cbData.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbData.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.cbData.FormattingEnabled = true;
            this.cbData.Items.AddRange(new object[] {
            "Штрихкод",
            "Штрихкод + Количество",
            "ID товара + Количество"});
            this.cbData.Location = new Point(3, 23);
            this.cbData.Name = "cbData";
            this.cbData.Size = new Size(236, 22);
            this.cbData.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = Color.Transparent;
            this.lblDescription.Dock = DockStyle.Fill;
            this.lblDescription.Font = new Font("Century Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblDescription.Location = new Point(3, 135);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(488, 70);
            this.lblDescription.TabIndex = 14;
            this.lblDescription.Text = resources.GetString("lblDescription.Text");
            this.lblDescription.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = Color.Transparent;
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = DockStyle.Fill;
            this.flpTop.Location = new Point(0, 0);
            this.flpTop.Margin = new Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new Size(494, 50);
            this.flpTop.TabIndex = 59;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = Cursors.Hand;
            this.kbSave.Location = new Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = Color.White;
            this.kbSave.OverrideDefault.Border.Color1 = Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.Size = new Size(200, 44);
            this.kbSave.StateCommon.Back.Color1 = Color.White;
            this.kbSave.StateCommon.Back.Color2 = Color.White;
            this.kbSave.StateCommon.Border.Color1 = Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateTracking.Back.Color1 = Color.Transparent;
            this.kbSave.StateTracking.Border.Color1 = Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            this.kbSave.ToolTipValues.Description = "[F9]";
            this.kbSave.ToolTipValues.EnableToolTips = true;
            this.kbSave.ToolTipValues.Heading = "Выполнить и закрыть";
            this.kbSave.Values.DropDownArrowColor = Color.Empty;
            this.kbSave.Values.Image = (Image)resources.GetObject("kbSave.Values.Image");
            this.kbSave.Values.Text = "Выполнить и закрыть";
            this.kbSave.Click += new EventHandler(this.btnOK_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = Cursors.Hand;
            this.kbClose.Location = new Point(209, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.ToolTipValues.Description = "[ESC]";
            this.kbClose.ToolTipValues.EnableToolTips = true;
            this.kbClose.ToolTipValues.Heading = "Закрыть";
            this.kbClose.Values.DropDownArrowColor = Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new EventHandler(this.btnCancel_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.kgbMain, 0, 1);
            this.tlpMain.Controls.Add(this.lblDescription, 0, 2);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(3, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tlpMain.Size = new Size(494, 205);
            this.tlpMain.TabIndex = 15;
            // 
            // kgbMain
            // 
            this.kgbMain.Dock = DockStyle.Fill;
            this.kgbMain.Location = new Point(3, 53);
            // 
            // kgbMain.Panel
            // 
            this.kgbMain.Panel.Controls.Add(this.tlpCommon);
            this.kgbMain.Size = new Size(488, 79);
            this.kgbMain.TabIndex = 60;
            this.kgbMain.Values.Heading = "";
            // 
            // FGlobalProduction
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(242, 242, 249);
            this.ClientSize = new Size(500, 208);
            this.Controls.Add(this.tlpMain);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FGlobalProduction";
            this.Padding = new Padding(3, 0, 3, 3);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Массовое производство";
            this.tlpCommon.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            ((ISupportInitialize)(this.kgbMain.Panel)).EndInit();
            this.kgbMain.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kgbMain)).EndInit();
            this.kgbMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private TableLayoutPanel tlpCommon;
        private Label lblDescription;
        private Label lblObject;
        private ComboBox cbData;
        private CheckBox chbPrintDoc;
        private Label lblStoreProduction;
        private DateTimePicker dtpStoreProduction;
        private FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private TableLayoutPanel tlpMain;
        private Krypton.Toolkit.KryptonGroupBox kgbMain;
    }
}
