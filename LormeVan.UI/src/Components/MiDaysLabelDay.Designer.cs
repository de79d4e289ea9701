namespace LormeVan.UI.Components
{
    partial class MiDaysLabelDay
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
            this.lblDay = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblDay
            // 
            this.lblDay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDay.Font = new System.Drawing.Font("Century Gothic", 22.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDay.Location = new System.Drawing.Point(0, 0);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(150, 150);
            this.lblDay.TabIndex = 0;
            this.lblDay.Text = "01";
            this.lblDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDay.Click += new System.EventHandler(this.lblDay_Click);
            this.lblDay.MouseLeave += new System.EventHandler(this.lblDay_MouseLeave);
            this.lblDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblDay_MouseMove);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            // 
            // MiDaysLabelDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.lblDay);
            this.Name = "MiDaysLabelDay";
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Label lblDay;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
