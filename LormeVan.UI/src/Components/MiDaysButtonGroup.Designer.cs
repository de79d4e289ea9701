namespace LormeVan.UI.Components
{
    partial class MiDaysButtonGroup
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblMain = new System.Windows.Forms.Label();
            this.tlpPanel = new System.Windows.Forms.TableLayoutPanel();
            this.kgMain = new Krypton.Toolkit.KryptonGroup();
            this.tlpPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgMain.Panel)).BeginInit();
            this.kgMain.Panel.SuspendLayout();
            this.kgMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMain
            // 
            this.lblMain.BackColor = System.Drawing.Color.Transparent;
            this.lblMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMain.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMain.Location = new System.Drawing.Point(1, 0);
            this.lblMain.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(132, 133);
            this.lblMain.TabIndex = 2;
            this.lblMain.Text = "Просто текст";
            this.lblMain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMain.Click += new System.EventHandler(this.btnMiDays_Click);
            this.lblMain.MouseLeave += new System.EventHandler(this.kgbMain_MouseLeave);
            this.lblMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.kgbMain_MouseMove);
            // 
            // tlpPanel
            // 
            this.tlpPanel.ColumnCount = 1;
            this.tlpPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPanel.Controls.Add(this.lblMain, 0, 0);
            this.tlpPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpPanel.Name = "tlpPanel";
            this.tlpPanel.RowCount = 1;
            this.tlpPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPanel.Size = new System.Drawing.Size(134, 134);
            this.tlpPanel.TabIndex = 4;
            this.tlpPanel.Click += new System.EventHandler(this.btnMiDays_Click);
            this.tlpPanel.MouseLeave += new System.EventHandler(this.kgbMain_MouseLeave);
            this.tlpPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.kgbMain_MouseMove);
            // 
            // kgMain
            // 
            this.kgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgMain.Location = new System.Drawing.Point(1, 1);
            this.kgMain.Name = "kgMain";
            // 
            // kgMain.Panel
            // 
            this.kgMain.Panel.Controls.Add(this.tlpPanel);
            this.kgMain.Panel.Click += new System.EventHandler(this.btnMiDays_Click);
            this.kgMain.Size = new System.Drawing.Size(148, 148);
            this.kgMain.StateCommon.Back.Color1 = System.Drawing.Color.Snow;
            this.kgMain.StateCommon.Back.Color2 = System.Drawing.Color.Snow;
            this.kgMain.StateCommon.Back.ImageAlign = Krypton.Toolkit.PaletteRectangleAlign.Control;
            this.kgMain.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            this.kgMain.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kgMain.StateCommon.Border.Rounding = 20F;
            this.kgMain.TabIndex = 5;
            this.kgMain.Click += new System.EventHandler(this.btnMiDays_Click);
            this.kgMain.MouseLeave += new System.EventHandler(this.kgbMain_MouseLeave);
            this.kgMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.kgbMain_MouseMove);
            // 
            // MiDaysButtonGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.kgMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "MiDaysButtonGroup";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Load += new System.EventHandler(this.MiDaysButton_Load);
            this.Click += new System.EventHandler(this.btnMiDays_Click);
            this.tlpPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgMain.Panel)).EndInit();
            this.kgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgMain)).EndInit();
            this.kgMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblMain;
        private System.Windows.Forms.TableLayoutPanel tlpPanel;
        private Krypton.Toolkit.KryptonGroup kgMain;
    }
}
