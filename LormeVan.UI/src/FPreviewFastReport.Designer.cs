namespace LormeVan.UI
{
    partial class FPreviewFastReport
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.preview = new FastReport.Preview.PreviewControl();
            this.SuspendLayout();
            // 
            // preview
            // 
            this.preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preview.TabIndex = 0;
            this.preview.Name = "preview";
            // 
            // FPreviewFastReport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.preview);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FPreviewFastReport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Отчёт";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FastReport.Preview.PreviewControl preview;
    }
}
