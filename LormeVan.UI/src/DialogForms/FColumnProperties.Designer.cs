namespace LormeVan.UI.DialogForms
{
    partial class FColumnProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FColumnProperties));
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kgbSumColumn = new Krypton.Toolkit.KryptonGroupBox();
            this.lbSumColumn = new System.Windows.Forms.ListBox();
            this.khSumColumn = new Krypton.Toolkit.KryptonHeader();
            this.bsaSumColumnDown = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaSumColumnUp = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbUnVisibleColumn = new Krypton.Toolkit.KryptonGroupBox();
            this.lbUnVisibleColumn = new System.Windows.Forms.ListBox();
            this.khUnvisibleColumn = new Krypton.Toolkit.KryptonHeader();
            this.bsaVisibleColumnRight = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaVisibleColumnLeft = new Krypton.Toolkit.ButtonSpecAny();
            this.kgbVisibleColumn = new Krypton.Toolkit.KryptonGroupBox();
            this.lbVisibleColumn = new System.Windows.Forms.ListBox();
            this.khVisibleColumn = new Krypton.Toolkit.KryptonHeader();
            this.bsaOrderColumnDown = new Krypton.Toolkit.ButtonSpecAny();
            this.bsaOrderColumnUp = new Krypton.Toolkit.ButtonSpecAny();
            this.tlpForm.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSumColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSumColumn.Panel)).BeginInit();
            this.kgbSumColumn.Panel.SuspendLayout();
            this.kgbSumColumn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbUnVisibleColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbUnVisibleColumn.Panel)).BeginInit();
            this.kgbUnVisibleColumn.Panel.SuspendLayout();
            this.kgbUnVisibleColumn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbVisibleColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbVisibleColumn.Panel)).BeginInit();
            this.kgbVisibleColumn.Panel.SuspendLayout();
            this.kgbVisibleColumn.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpForm
            // 
            this.tlpForm.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.ColumnCount = 4;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpForm.Controls.Add(this.flpTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgbSumColumn, 0, 2);
            this.tlpForm.Controls.Add(this.kgbUnVisibleColumn, 2, 1);
            this.tlpForm.Controls.Add(this.kgbVisibleColumn, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 3;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpForm.Size = new System.Drawing.Size(758, 518);
            this.tlpForm.TabIndex = 0;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.SetColumnSpan(this.flpTop, 4);
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(758, 50);
            this.flpTop.TabIndex = 57;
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
            this.kbSave.Click += new System.EventHandler(this.btnOK_Click);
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
            this.kbClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // kgbSumColumn
            // 
            this.tlpForm.SetColumnSpan(this.kgbSumColumn, 4);
            this.kgbSumColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbSumColumn.Location = new System.Drawing.Point(3, 380);
            // 
            // kgbSumColumn.Panel
            // 
            this.kgbSumColumn.Panel.Controls.Add(this.lbSumColumn);
            this.kgbSumColumn.Panel.Controls.Add(this.khSumColumn);
            this.kgbSumColumn.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kgbSumColumn.Size = new System.Drawing.Size(752, 135);
            this.kgbSumColumn.TabIndex = 58;
            this.kgbSumColumn.Values.Heading = "Суммирующиеся столбцы";
            // 
            // lbSumColumn
            // 
            this.lbSumColumn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbSumColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSumColumn.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSumColumn.FormattingEnabled = true;
            this.lbSumColumn.ItemHeight = 14;
            this.lbSumColumn.Location = new System.Drawing.Point(3, 28);
            this.lbSumColumn.Name = "lbSumColumn";
            this.lbSumColumn.Size = new System.Drawing.Size(742, 80);
            this.lbSumColumn.TabIndex = 1;
            // 
            // khSumColumn
            // 
            this.khSumColumn.ButtonSpecs.Add(this.bsaSumColumnDown);
            this.khSumColumn.ButtonSpecs.Add(this.bsaSumColumnUp);
            this.khSumColumn.Dock = System.Windows.Forms.DockStyle.Top;
            this.khSumColumn.Location = new System.Drawing.Point(3, 3);
            this.khSumColumn.Name = "khSumColumn";
            this.khSumColumn.Size = new System.Drawing.Size(742, 25);
            this.khSumColumn.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.True;
            this.khSumColumn.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.Bottom;
            this.khSumColumn.StateCommon.Content.LongText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khSumColumn.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khSumColumn.TabIndex = 10;
            this.khSumColumn.Values.Description = "Суммирование";
            this.khSumColumn.Values.Heading = "";
            this.khSumColumn.Values.Image = null;
            // 
            // bsaSumColumnDown
            // 
            this.bsaSumColumnDown.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bsaSumColumnDown.Image = ((System.Drawing.Image)(resources.GetObject("bsaSumColumnDown.Image")));
            this.bsaSumColumnDown.UniqueName = "7d96145dca0d4d5f9725ce77353a1441";
            this.bsaSumColumnDown.Click += new System.EventHandler(this.btnSumCol_Click);
            // 
            // bsaSumColumnUp
            // 
            this.bsaSumColumnUp.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.bsaSumColumnUp.Image = ((System.Drawing.Image)(resources.GetObject("bsaSumColumnUp.Image")));
            this.bsaSumColumnUp.UniqueName = "0d1098b0f4a54a5880cc814c7ee0d61e";
            this.bsaSumColumnUp.Click += new System.EventHandler(this.btnNoSumCol_Click);
            // 
            // kgbUnVisibleColumn
            // 
            this.tlpForm.SetColumnSpan(this.kgbUnVisibleColumn, 2);
            this.kgbUnVisibleColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbUnVisibleColumn.Location = new System.Drawing.Point(387, 53);
            // 
            // kgbUnVisibleColumn.Panel
            // 
            this.kgbUnVisibleColumn.Panel.Controls.Add(this.lbUnVisibleColumn);
            this.kgbUnVisibleColumn.Panel.Controls.Add(this.khUnvisibleColumn);
            this.kgbUnVisibleColumn.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kgbUnVisibleColumn.Size = new System.Drawing.Size(368, 321);
            this.kgbUnVisibleColumn.TabIndex = 59;
            this.kgbUnVisibleColumn.Values.Heading = "Скрытые столбцы";
            // 
            // lbUnVisibleColumn
            // 
            this.lbUnVisibleColumn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbUnVisibleColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbUnVisibleColumn.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbUnVisibleColumn.FormattingEnabled = true;
            this.lbUnVisibleColumn.ItemHeight = 14;
            this.lbUnVisibleColumn.Location = new System.Drawing.Point(28, 3);
            this.lbUnVisibleColumn.Name = "lbUnVisibleColumn";
            this.lbUnVisibleColumn.Size = new System.Drawing.Size(333, 291);
            this.lbUnVisibleColumn.TabIndex = 1;
            // 
            // khUnvisibleColumn
            // 
            this.khUnvisibleColumn.ButtonSpecs.Add(this.bsaVisibleColumnRight);
            this.khUnvisibleColumn.ButtonSpecs.Add(this.bsaVisibleColumnLeft);
            this.khUnvisibleColumn.Dock = System.Windows.Forms.DockStyle.Left;
            this.khUnvisibleColumn.Location = new System.Drawing.Point(3, 3);
            this.khUnvisibleColumn.Name = "khUnvisibleColumn";
            this.khUnvisibleColumn.Orientation = Krypton.Toolkit.VisualOrientation.Left;
            this.khUnvisibleColumn.Size = new System.Drawing.Size(25, 291);
            this.khUnvisibleColumn.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.True;
            this.khUnvisibleColumn.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.Bottom;
            this.khUnvisibleColumn.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khUnvisibleColumn.TabIndex = 9;
            this.khUnvisibleColumn.Values.Description = "";
            this.khUnvisibleColumn.Values.Heading = "Отображение";
            this.khUnvisibleColumn.Values.Image = null;
            // 
            // bsaVisibleColumnRight
            // 
            this.bsaVisibleColumnRight.Image = ((System.Drawing.Image)(resources.GetObject("bsaVisibleColumnRight.Image")));
            this.bsaVisibleColumnRight.UniqueName = "7d96145dca0d4d5f9725ce77353a1441";
            this.bsaVisibleColumnRight.Click += new System.EventHandler(this.btnUnVisible_Click);
            // 
            // bsaVisibleColumnLeft
            // 
            this.bsaVisibleColumnLeft.Image = ((System.Drawing.Image)(resources.GetObject("bsaVisibleColumnLeft.Image")));
            this.bsaVisibleColumnLeft.UniqueName = "0d1098b0f4a54a5880cc814c7ee0d61e";
            this.bsaVisibleColumnLeft.Click += new System.EventHandler(this.btnVisible_Click);
            // 
            // kgbVisibleColumn
            // 
            this.tlpForm.SetColumnSpan(this.kgbVisibleColumn, 2);
            this.kgbVisibleColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbVisibleColumn.Location = new System.Drawing.Point(3, 53);
            // 
            // kgbVisibleColumn.Panel
            // 
            this.kgbVisibleColumn.Panel.Controls.Add(this.lbVisibleColumn);
            this.kgbVisibleColumn.Panel.Controls.Add(this.khVisibleColumn);
            this.kgbVisibleColumn.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kgbVisibleColumn.Size = new System.Drawing.Size(378, 321);
            this.kgbVisibleColumn.TabIndex = 60;
            this.kgbVisibleColumn.Values.Heading = "Видимые столбцы";
            // 
            // lbVisibleColumn
            // 
            this.lbVisibleColumn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbVisibleColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbVisibleColumn.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbVisibleColumn.FormattingEnabled = true;
            this.lbVisibleColumn.ItemHeight = 14;
            this.lbVisibleColumn.Location = new System.Drawing.Point(28, 3);
            this.lbVisibleColumn.Name = "lbVisibleColumn";
            this.lbVisibleColumn.Size = new System.Drawing.Size(343, 291);
            this.lbVisibleColumn.TabIndex = 2;
            // 
            // khVisibleColumn
            // 
            this.khVisibleColumn.ButtonSpecs.Add(this.bsaOrderColumnDown);
            this.khVisibleColumn.ButtonSpecs.Add(this.bsaOrderColumnUp);
            this.khVisibleColumn.Dock = System.Windows.Forms.DockStyle.Left;
            this.khVisibleColumn.Location = new System.Drawing.Point(3, 3);
            this.khVisibleColumn.Name = "khVisibleColumn";
            this.khVisibleColumn.Orientation = Krypton.Toolkit.VisualOrientation.Left;
            this.khVisibleColumn.Size = new System.Drawing.Size(25, 291);
            this.khVisibleColumn.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.True;
            this.khVisibleColumn.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.Bottom;
            this.khVisibleColumn.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khVisibleColumn.TabIndex = 8;
            this.khVisibleColumn.Values.Description = "";
            this.khVisibleColumn.Values.Heading = "Порядок";
            this.khVisibleColumn.Values.Image = null;
            // 
            // bsaOrderColumnDown
            // 
            this.bsaOrderColumnDown.Image = ((System.Drawing.Image)(resources.GetObject("bsaOrderColumnDown.Image")));
            this.bsaOrderColumnDown.UniqueName = "7d96145dca0d4d5f9725ce77353a1441";
            this.bsaOrderColumnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // bsaOrderColumnUp
            // 
            this.bsaOrderColumnUp.Image = ((System.Drawing.Image)(resources.GetObject("bsaOrderColumnUp.Image")));
            this.bsaOrderColumnUp.UniqueName = "0d1098b0f4a54a5880cc814c7ee0d61e";
            this.bsaOrderColumnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // FColumnProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(764, 521);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("Verdana", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FColumnProperties";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Text = "Свойства столбцов таблицы";
            this.Load += new System.EventHandler(this.FColumnProperties_Load);
            this.tlpForm.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbSumColumn.Panel)).EndInit();
            this.kgbSumColumn.Panel.ResumeLayout(false);
            this.kgbSumColumn.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbSumColumn)).EndInit();
            this.kgbSumColumn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbUnVisibleColumn.Panel)).EndInit();
            this.kgbUnVisibleColumn.Panel.ResumeLayout(false);
            this.kgbUnVisibleColumn.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbUnVisibleColumn)).EndInit();
            this.kgbUnVisibleColumn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbVisibleColumn.Panel)).EndInit();
            this.kgbVisibleColumn.Panel.ResumeLayout(false);
            this.kgbVisibleColumn.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbVisibleColumn)).EndInit();
            this.kgbVisibleColumn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.ListBox lbSumColumn;
        private System.Windows.Forms.ListBox lbUnVisibleColumn;
        private System.Windows.Forms.ListBox lbVisibleColumn;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonGroupBox kgbSumColumn;
        private Krypton.Toolkit.KryptonGroupBox kgbUnVisibleColumn;
        private Krypton.Toolkit.KryptonGroupBox kgbVisibleColumn;
        private Krypton.Toolkit.KryptonHeader khVisibleColumn;
        private Krypton.Toolkit.ButtonSpecAny bsaOrderColumnDown;
        private Krypton.Toolkit.ButtonSpecAny bsaOrderColumnUp;
        private Krypton.Toolkit.KryptonHeader khUnvisibleColumn;
        private Krypton.Toolkit.ButtonSpecAny bsaVisibleColumnRight;
        private Krypton.Toolkit.ButtonSpecAny bsaVisibleColumnLeft;
        private Krypton.Toolkit.KryptonHeader khSumColumn;
        private Krypton.Toolkit.ButtonSpecAny bsaSumColumnDown;
        private Krypton.Toolkit.ButtonSpecAny bsaSumColumnUp;
    }
}
