namespace LormeVan.UI.Components
{
    partial class MiDaysDateChangeRounded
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiDaysDateChangeRounded));
            this.btnToday = new ButtonNotFocus();
            this.btnPrevDay = new ButtonNotFocus();
            this.kbPrevDay = new Krypton.Toolkit.KryptonButton();
            this.kbNextDay = new Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // btnToday
            // 
            this.btnToday.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btnToday.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnToday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnToday.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnToday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToday.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnToday.ForeColor = System.Drawing.Color.White;
            this.btnToday.Location = new System.Drawing.Point(64, 0);
            this.btnToday.Margin = new System.Windows.Forms.Padding(0);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(182, 64);
            this.btnToday.TabIndex = 17;
            this.btnToday.Text = "21 декабря 1987";
            this.btnToday.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnToday.UseVisualStyleBackColor = false;
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // btnPrevDay
            // 
            this.btnPrevDay.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnPrevDay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevDay.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnPrevDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevDay.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPrevDay.ForeColor = System.Drawing.Color.White;
            this.btnPrevDay.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevDay.Image")));
            this.btnPrevDay.Location = new System.Drawing.Point(208, 0);
            this.btnPrevDay.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrevDay.Name = "btnPrevDay";
            this.btnPrevDay.Size = new System.Drawing.Size(48, 64);
            this.btnPrevDay.TabIndex = 15;
            this.btnPrevDay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrevDay.UseVisualStyleBackColor = false;
            this.btnPrevDay.Click += new System.EventHandler(this.btnPrevDay_Click);
            // 
            // kbPrevDay
            // 
            this.kbPrevDay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbPrevDay.Dock = System.Windows.Forms.DockStyle.Left;
            this.kbPrevDay.Location = new System.Drawing.Point(0, 0);
            this.kbPrevDay.Name = "kbPrevDay";
            this.kbPrevDay.OverrideDefault.Back.Color1 = System.Drawing.Color.DarkSlateGray;
            this.kbPrevDay.OverrideDefault.Back.Color2 = System.Drawing.Color.DarkSlateGray;
            this.kbPrevDay.OverrideDefault.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbPrevDay.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.kbPrevDay.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbPrevDay.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbPrevDay.OverrideDefault.Border.Rounding = 4F;
            this.kbPrevDay.Size = new System.Drawing.Size(64, 64);
            this.kbPrevDay.StateCommon.Back.Color1 = System.Drawing.Color.DarkSlateGray;
            this.kbPrevDay.StateCommon.Back.Color2 = System.Drawing.Color.DarkSlateGray;
            this.kbPrevDay.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbPrevDay.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.kbPrevDay.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.TopBottomLeft;
            this.kbPrevDay.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbPrevDay.StateCommon.Border.Rounding = 4F;
            this.kbPrevDay.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.kbPrevDay.StateTracking.Border.Color2 = System.Drawing.Color.White;
            this.kbPrevDay.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbPrevDay.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbPrevDay.StateTracking.Border.Rounding = 4F;
            this.kbPrevDay.TabIndex = 18;
            this.kbPrevDay.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbPrevDay.Values.Image")));
            this.kbPrevDay.Values.Text = "";
            this.kbPrevDay.Click += new System.EventHandler(this.btnPrevDay_Click);
            // 
            // kbNextDay
            // 
            this.kbNextDay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbNextDay.Dock = System.Windows.Forms.DockStyle.Right;
            this.kbNextDay.Location = new System.Drawing.Point(246, 0);
            this.kbNextDay.Name = "kbNextDay";
            this.kbNextDay.OverrideDefault.Back.Color1 = System.Drawing.Color.DarkSlateGray;
            this.kbNextDay.OverrideDefault.Back.Color2 = System.Drawing.Color.DarkSlateGray;
            this.kbNextDay.OverrideDefault.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbNextDay.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.kbNextDay.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbNextDay.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbNextDay.OverrideDefault.Border.Rounding = 4F;
            this.kbNextDay.OverrideFocus.Back.Color1 = System.Drawing.Color.DarkSlateGray;
            this.kbNextDay.OverrideFocus.Back.Color2 = System.Drawing.Color.DarkSlateGray;
            this.kbNextDay.OverrideFocus.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbNextDay.OverrideFocus.Border.Color1 = System.Drawing.Color.White;
            this.kbNextDay.OverrideFocus.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbNextDay.OverrideFocus.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbNextDay.OverrideFocus.Border.Rounding = 4F;
            this.kbNextDay.Size = new System.Drawing.Size(64, 64);
            this.kbNextDay.StateCommon.Back.Color1 = System.Drawing.Color.DarkSlateGray;
            this.kbNextDay.StateCommon.Back.Color2 = System.Drawing.Color.DarkSlateGray;
            this.kbNextDay.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbNextDay.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.kbNextDay.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.TopBottomRight;
            this.kbNextDay.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbNextDay.StateCommon.Border.Rounding = 4F;
            this.kbNextDay.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.kbNextDay.StateTracking.Border.Color2 = System.Drawing.Color.White;
            this.kbNextDay.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbNextDay.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbNextDay.StateTracking.Border.Rounding = 4F;
            this.kbNextDay.TabIndex = 19;
            this.kbNextDay.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbNextDay.Values.Image")));
            this.kbNextDay.Values.Text = "";
            this.kbNextDay.Click += new System.EventHandler(this.btnNextDay_Click);
            // 
            // MiDaysDateChangeRounded
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnToday);
            this.Controls.Add(this.kbNextDay);
            this.Controls.Add(this.kbPrevDay);
            this.Controls.Add(this.btnPrevDay);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(310, 64);
            this.MinimumSize = new System.Drawing.Size(310, 64);
            this.Name = "MiDaysDateChangeRounded";
            this.Size = new System.Drawing.Size(310, 64);
            this.ResumeLayout(false);
        }

        #endregion

        private ButtonNotFocus btnToday;
        private ButtonNotFocus btnPrevDay;
        private Krypton.Toolkit.KryptonButton kbPrevDay;
        private Krypton.Toolkit.KryptonButton kbNextDay;
    }
}
