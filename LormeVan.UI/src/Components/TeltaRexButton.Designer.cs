namespace LormeVan.UI.Components
{
    partial class TeltaRexButton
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
            this.pbBackground = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblMain = new System.Windows.Forms.Label();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackground)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.pMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbBackground
            // 
            this.pbBackground.BackColor = System.Drawing.Color.Transparent;
            this.pbBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbBackground.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBackground.Location = new System.Drawing.Point(1, 1);
            this.pbBackground.Margin = new System.Windows.Forms.Padding(0);
            this.pbBackground.Name = "pbBackground";
            this.pbBackground.Size = new System.Drawing.Size(108, 54);
            this.pbBackground.TabIndex = 0;
            this.pbBackground.TabStop = false;
            this.pbBackground.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ColorLabel_MouseDown);
            this.pbBackground.MouseLeave += new System.EventHandler(this.ColorLabel_MouseLeave);
            this.pbBackground.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ColorLabel_MouseMove);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.DarkOrange;
            this.lblInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblInfo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblInfo.ForeColor = System.Drawing.Color.White;
            this.lblInfo.Location = new System.Drawing.Point(0, 0);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(32, 15);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "0.00";
            this.lblInfo.Click += new System.EventHandler(this.btnTeltaRex_Click);
            this.lblInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ColorLabel_MouseDown);
            this.lblInfo.MouseLeave += new System.EventHandler(this.ColorLabel_MouseLeave);
            this.lblInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ColorLabel_MouseMove);
            // 
            // lblMain
            // 
            this.lblMain.BackColor = System.Drawing.Color.Transparent;
            this.lblMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMain.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMain.Location = new System.Drawing.Point(0, 0);
            this.lblMain.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(108, 39);
            this.lblMain.TabIndex = 2;
            this.lblMain.Text = "Просто текст";
            this.lblMain.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblMain.Click += new System.EventHandler(this.btnTeltaRex_Click);
            this.lblMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ColorLabel_MouseDown);
            this.lblMain.MouseLeave += new System.EventHandler(this.ColorLabel_MouseLeave);
            this.lblMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ColorLabel_MouseMove);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblInfo, 0, 0);
            this.tlpMain.Controls.Add(this.pMain, 0, 1);
            this.tlpMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(1, 1);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(108, 54);
            this.tlpMain.TabIndex = 3;
            this.tlpMain.Click += new System.EventHandler(this.btnTeltaRex_Click);
            this.tlpMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ColorLabel_MouseDown);
            this.tlpMain.MouseLeave += new System.EventHandler(this.ColorLabel_MouseLeave);
            this.tlpMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ColorLabel_MouseMove);
            // 
            // pMain
            // 
            this.pMain.Controls.Add(this.lblMain);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 15);
            this.pMain.Margin = new System.Windows.Forms.Padding(0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(108, 39);
            this.pMain.TabIndex = 3;
            this.pMain.Click += new System.EventHandler(this.btnTeltaRex_Click);
            this.pMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ColorLabel_MouseDown);
            this.pMain.MouseLeave += new System.EventHandler(this.ColorLabel_MouseLeave);
            this.pMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ColorLabel_MouseMove);
            // 
            // TeltaRexButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.pbBackground);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TeltaRexButton";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(110, 56);
            this.Load += new System.EventHandler(this.TeltaRexButton_Load);
            this.Click += new System.EventHandler(this.btnTeltaRex_Click);
            this.MouseLeave += new System.EventHandler(this.ColorLabel_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ColorLabel_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pbBackground)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.pMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pbBackground;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblMain;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel pMain;
    }
}
