namespace LormeVan.Modules.FrontOffice
{
    partial class FDisplayClient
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDisplayClient));
            this.tMain = new System.Windows.Forms.Timer(this.components);
            this.vspAdvertising = new AForge.Controls.VideoSourcePlayer();
            this.pSpecial = new System.Windows.Forms.Panel();
            this.lblBottom = new System.Windows.Forms.Label();
            this.pbQR = new System.Windows.Forms.PictureBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.pSpecial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbQR)).BeginInit();
            this.SuspendLayout();
            // 
            // tMain
            // 
            this.tMain.Interval = 5000;
            this.tMain.Tick += new System.EventHandler(this.tMain_Tick);
            // 
            // vspAdvertising
            // 
            this.vspAdvertising.BackColor = System.Drawing.Color.Black;
            this.vspAdvertising.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vspAdvertising.Location = new System.Drawing.Point(0, 0);
            this.vspAdvertising.Name = "vspAdvertising";
            this.vspAdvertising.Size = new System.Drawing.Size(784, 541);
            this.vspAdvertising.TabIndex = 25;
            this.vspAdvertising.VideoSource = null;
            this.vspAdvertising.Visible = false;
            this.vspAdvertising.Click += new System.EventHandler(this.vspAdvertising_Click);
            // 
            // pSpecial
            // 
            this.pSpecial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pSpecial.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pSpecial.Controls.Add(this.lblBottom);
            this.pSpecial.Controls.Add(this.pbQR);
            this.pSpecial.Controls.Add(this.lblHeader);
            this.pSpecial.Location = new System.Drawing.Point(177, 0);
            this.pSpecial.Name = "pSpecial";
            this.pSpecial.Padding = new System.Windows.Forms.Padding(2);
            this.pSpecial.Size = new System.Drawing.Size(416, 541);
            this.pSpecial.TabIndex = 26;
            this.pSpecial.Visible = false;
            // 
            // lblBottom
            // 
            this.lblBottom.BackColor = System.Drawing.Color.Gray;
            this.lblBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblBottom.Font = new System.Drawing.Font("Century Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblBottom.ForeColor = System.Drawing.Color.White;
            this.lblBottom.Location = new System.Drawing.Point(2, 475);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(412, 64);
            this.lblBottom.TabIndex = 2;
            this.lblBottom.Text = "Сканируйте QR в приложение вашего банка";
            this.lblBottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbQR
            // 
            this.pbQR.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbQR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbQR.Location = new System.Drawing.Point(34, 94);
            this.pbQR.Name = "pbQR";
            this.pbQR.Size = new System.Drawing.Size(353, 353);
            this.pbQR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbQR.TabIndex = 1;
            this.pbQR.TabStop = false;
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.YellowGreen;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Font = new System.Drawing.Font("Century Gothic", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHeader.ForeColor = System.Drawing.Color.White;
            this.lblHeader.Image = ((System.Drawing.Image)(resources.GetObject("lblHeader.Image")));
            this.lblHeader.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHeader.Location = new System.Drawing.Point(2, 2);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(412, 64);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "СБП";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FDisplayClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 541);
            this.Controls.Add(this.pSpecial);
            this.Controls.Add(this.vspAdvertising);
            this.Name = "FDisplayClient";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Дисплей покупателя";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FDisplayClient_FormClosing);
            this.Load += new System.EventHandler(this.FDisplayClient_Load);
            this.pSpecial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbQR)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer tMain;
        private AForge.Controls.VideoSourcePlayer vspAdvertising;
        private System.Windows.Forms.Panel pSpecial;
        private System.Windows.Forms.Label lblBottom;
        private System.Windows.Forms.PictureBox pbQR;
        private System.Windows.Forms.Label lblHeader;
    }
}
