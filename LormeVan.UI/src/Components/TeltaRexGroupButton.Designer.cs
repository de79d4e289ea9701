namespace LormeVan.UI.Components
{
    partial class TeltaRexGroupButton
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMain = new System.Windows.Forms.Label();
            this.kgForm = new Krypton.Toolkit.KryptonGroup();
            ((System.ComponentModel.ISupportInitialize)(this.kgForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgForm.Panel)).BeginInit();
            this.kgForm.Panel.SuspendLayout();
            this.kgForm.SuspendLayout();
            this.SuspendLayout();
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
            this.lblMain.Size = new System.Drawing.Size(104, 50);
            this.lblMain.TabIndex = 2;
            this.lblMain.Text = "Просто текст";
            this.lblMain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMain.Click += new System.EventHandler(this.btnTeltaRex_Click);
            this.lblMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ColorLabel_MouseDown);
            this.lblMain.MouseLeave += new System.EventHandler(this.ColorLabel_MouseLeave);
            this.lblMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ColorLabel_MouseMove);
            // 
            // kgForm
            // 
            this.kgForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgForm.Location = new System.Drawing.Point(1, 1);
            this.kgForm.Name = "kgForm";
            // 
            // kgForm.Panel
            // 
            this.kgForm.Panel.Controls.Add(this.lblMain);
            this.kgForm.Panel.Click += new System.EventHandler(this.btnTeltaRex_Click);
            this.kgForm.Size = new System.Drawing.Size(108, 54);
            this.kgForm.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgForm.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kgForm.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.TopCenter;
            this.kgForm.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.kgForm.StateCommon.Border.Color2 = System.Drawing.Color.Silver;
            this.kgForm.StateCommon.Border.DrawBorders = ((Krypton.Toolkit.PaletteDrawBorders)((((Krypton.Toolkit.PaletteDrawBorders.Top | Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | Krypton.Toolkit.PaletteDrawBorders.Left) 
            | Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kgForm.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Normal;
            this.kgForm.StateCommon.Border.Rounding = 4F;
            this.kgForm.TabIndex = 4;
            this.kgForm.Click += new System.EventHandler(this.btnTeltaRex_Click);
            // 
            // TeltaRexGroupButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.kgForm);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TeltaRexGroupButton";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(110, 56);
            this.Load += new System.EventHandler(this.TeltaRexButton_Load);
            this.Click += new System.EventHandler(this.btnTeltaRex_Click);
            this.MouseLeave += new System.EventHandler(this.ColorLabel_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ColorLabel_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.kgForm.Panel)).EndInit();
            this.kgForm.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgForm)).EndInit();
            this.kgForm.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMain;
        private Krypton.Toolkit.KryptonGroup kgForm;
    }
}
