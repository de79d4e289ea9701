namespace LormeVan.Modules.FrontOffice {
    partial class FRequiredMarkMessage_Vertical {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRequiredMarkMessage_Vertical));
            this.kgbMain = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpMark = new System.Windows.Forms.TableLayoutPanel();
            this.lblInfoRight = new System.Windows.Forms.Label();
            this.lblInfoLeft = new System.Windows.Forms.Label();
            this.kgbPayCardInfo = new Krypton.Toolkit.KryptonGroupBox();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.tlpSpecial = new System.Windows.Forms.TableLayoutPanel();
            this.lblCommonInfo = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain.Panel)).BeginInit();
            this.kgbMain.Panel.SuspendLayout();
            this.kgbMain.SuspendLayout();
            this.tlpMark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPayCardInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPayCardInfo.Panel)).BeginInit();
            this.kgbPayCardInfo.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpSpecial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // kgbMain
            // 
            this.kgbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbMain.Location = new System.Drawing.Point(77, 77);
            this.kgbMain.Name = "kgbMain";
            // 
            // kgbMain.Panel
            // 
            this.kgbMain.Panel.Controls.Add(this.tlpMark);
            this.kgbMain.Size = new System.Drawing.Size(766, 766);
            this.kgbMain.StateCommon.Back.Color1 = System.Drawing.Color.Gainsboro;
            this.kgbMain.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.kgbMain.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kgbMain.StateCommon.Border.Rounding = 20F;
            this.kgbMain.TabIndex = 0;
            this.kgbMain.Values.Heading = "";
            // 
            // tlpMark
            // 
            this.tlpMark.BackColor = System.Drawing.Color.Transparent;
            this.tlpMark.ColumnCount = 3;
            this.tlpMark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 600F));
            this.tlpMark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMark.Controls.Add(this.lblInfoRight, 1, 2);
            this.tlpMark.Controls.Add(this.lblInfoLeft, 1, 0);
            this.tlpMark.Controls.Add(this.kgbPayCardInfo, 1, 1);
            this.tlpMark.Controls.Add(this.kbClose, 0, 3);
            this.tlpMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMark.Location = new System.Drawing.Point(0, 0);
            this.tlpMark.Name = "tlpMark";
            this.tlpMark.RowCount = 4;
            this.tlpMark.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMark.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 600F));
            this.tlpMark.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMark.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tlpMark.Size = new System.Drawing.Size(752, 752);
            this.tlpMark.TabIndex = 0;
            // 
            // lblInfoRight
            // 
            this.lblInfoRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfoRight.Font = new System.Drawing.Font("Century Gothic", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblInfoRight.Location = new System.Drawing.Point(79, 623);
            this.lblInfoRight.Name = "lblInfoRight";
            this.lblInfoRight.Size = new System.Drawing.Size(594, 23);
            this.lblInfoRight.TabIndex = 7;
            this.lblInfoRight.Text = "Находится:\r\n- Упаковке\r\n- На крышке";
            this.lblInfoRight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblInfoRight.Click += new System.EventHandler(this.ForFocus_Click);
            // 
            // lblInfoLeft
            // 
            this.lblInfoLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfoLeft.Font = new System.Drawing.Font("Century Gothic", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblInfoLeft.Location = new System.Drawing.Point(79, 0);
            this.lblInfoLeft.Name = "lblInfoLeft";
            this.lblInfoLeft.Size = new System.Drawing.Size(594, 23);
            this.lblInfoLeft.TabIndex = 6;
            this.lblInfoLeft.Text = "Сканируйте\r\nмарку";
            this.lblInfoLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblInfoLeft.Click += new System.EventHandler(this.ForFocus_Click);
            // 
            // kgbPayCardInfo
            // 
            this.kgbPayCardInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPayCardInfo.Location = new System.Drawing.Point(79, 26);
            this.kgbPayCardInfo.Name = "kgbPayCardInfo";
            this.kgbPayCardInfo.Size = new System.Drawing.Size(594, 594);
            this.kgbPayCardInfo.StateCommon.Back.GraphicsHint = Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.kgbPayCardInfo.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("kgbPayCardInfo.StateCommon.Back.Image")));
            this.kgbPayCardInfo.StateCommon.Back.ImageAlign = Krypton.Toolkit.PaletteRectangleAlign.Control;
            this.kgbPayCardInfo.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.kgbPayCardInfo.StateCommon.Border.Color1 = System.Drawing.Color.Transparent;
            this.kgbPayCardInfo.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kgbPayCardInfo.StateCommon.Border.Rounding = 100F;
            this.kgbPayCardInfo.TabIndex = 5;
            this.kgbPayCardInfo.Values.Heading = "";
            this.kgbPayCardInfo.Click += new System.EventHandler(this.ForFocus_Click);
            // 
            // kbClose
            // 
            this.tlpMark.SetColumnSpan(this.kbClose, 3);
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kbClose.Location = new System.Drawing.Point(3, 649);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.DarkOrange;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.DarkOrange;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbClose.OverrideDefault.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.Size = new System.Drawing.Size(746, 100);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.DarkOrange;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.DarkOrange;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbClose.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kbClose.StateCommon.Border.Rounding = 100F;
            this.kbClose.StateCommon.Border.Width = 2;
            this.kbClose.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 72F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.Hint = Krypton.Toolkit.PaletteTextHint.None;
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.TabIndex = 8;
            this.kbClose.Values.Text = "Понятно";
            this.kbClose.Click += new System.EventHandler(this.kbClose_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblHeader, 0, 0);
            this.tlpMain.Controls.Add(this.kgbMain, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(74, 0, 74, 0);
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(920, 846);
            this.tlpMain.TabIndex = 1;
            this.tlpMain.Click += new System.EventHandler(this.ForFocus_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader.Font = new System.Drawing.Font("Century Gothic", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblHeader.Location = new System.Drawing.Point(74, 0);
            this.lblHeader.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(772, 74);
            this.lblHeader.TabIndex = 3;
            this.lblHeader.Text = "Требуется марка";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblHeader.Click += new System.EventHandler(this.ForFocus_Click);
            // 
            // tlpSpecial
            // 
            this.tlpSpecial.BackColor = System.Drawing.Color.Transparent;
            this.tlpSpecial.ColumnCount = 5;
            this.tlpSpecial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpSpecial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpSpecial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSpecial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpSpecial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tlpSpecial.Controls.Add(this.lblCommonInfo, 2, 0);
            this.tlpSpecial.Controls.Add(this.pbLogo, 3, 0);
            this.tlpSpecial.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpSpecial.Location = new System.Drawing.Point(0, 846);
            this.tlpSpecial.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSpecial.Name = "tlpSpecial";
            this.tlpSpecial.RowCount = 1;
            this.tlpSpecial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSpecial.Size = new System.Drawing.Size(920, 74);
            this.tlpSpecial.TabIndex = 7;
            this.tlpSpecial.Click += new System.EventHandler(this.ForFocus_Click);
            // 
            // lblCommonInfo
            // 
            this.lblCommonInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblCommonInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCommonInfo.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCommonInfo.Location = new System.Drawing.Point(151, 0);
            this.lblCommonInfo.Name = "lblCommonInfo";
            this.lblCommonInfo.Size = new System.Drawing.Size(578, 74);
            this.lblCommonInfo.TabIndex = 1;
            this.lblCommonInfo.Text = "ℹ\uFE0F В случае затруднений обратитесь к сотруднику.";
            this.lblCommonInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCommonInfo.Click += new System.EventHandler(this.ForFocus_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(732, 0);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(100, 74);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 2;
            this.pbLogo.TabStop = false;
            this.pbLogo.Click += new System.EventHandler(this.ForFocus_Click);
            // 
            // tbBarcode
            // 
            this.tbBarcode.Location = new System.Drawing.Point(0, 0);
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(100, 20);
            this.tbBarcode.TabIndex = 8;
            this.tbBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBarcode_KeyDown);
            // 
            // FRequiredMarkMessage_Vertical
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(920, 920);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.tlpSpecial);
            this.Controls.Add(this.tbBarcode);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FRequiredMarkMessage_Vertical";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FRequiredMarkMessage";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain.Panel)).EndInit();
            this.kgbMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbMain)).EndInit();
            this.kgbMain.ResumeLayout(false);
            this.tlpMark.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPayCardInfo.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPayCardInfo)).EndInit();
            this.kgbPayCardInfo.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpSpecial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Krypton.Toolkit.KryptonGroupBox kgbMain;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpSpecial;
        private System.Windows.Forms.Label lblCommonInfo;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TableLayoutPanel tlpMark;
        private Krypton.Toolkit.KryptonGroupBox kgbPayCardInfo;
        private System.Windows.Forms.Label lblInfoLeft;
        private System.Windows.Forms.Label lblInfoRight;
        private Krypton.Toolkit.KryptonButton kbClose;
        private System.Windows.Forms.TextBox tbBarcode;

    }
}
