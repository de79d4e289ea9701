namespace LormeVan.UI
{
    partial class FSelectElement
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
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbStructure = new System.Windows.Forms.GroupBox();
            this.rbBarcodeOnly = new System.Windows.Forms.RadioButton();
            this.rbBarcodeAndQuantity = new System.Windows.Forms.RadioButton();
            this.rbGoodIDQuantity = new System.Windows.Forms.RadioButton();
            this.flpTop.SuspendLayout();
            this.gbStructure.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.btnOK);
            this.flpTop.Controls.Add(this.btnClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Size = new System.Drawing.Size(360, 44);
            this.flpTop.TabIndex = 0;
            this.flpTop.Name = "flpTop";
            // 
            // btnOK
            // 
            this.btnOK.Size = new System.Drawing.Size(150, 36);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "ОК";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Size = new System.Drawing.Size(100, 36);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Закрыть";
            this.btnClose.Name = "btnClose";
            // 
            // gbStructure
            // 
            this.gbStructure.Controls.Add(this.rbGoodIDQuantity);
            this.gbStructure.Controls.Add(this.rbBarcodeAndQuantity);
            this.gbStructure.Controls.Add(this.rbBarcodeOnly);
            this.gbStructure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbStructure.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.gbStructure.TabIndex = 1;
            this.gbStructure.Text = "Структура файла CSV";
            this.gbStructure.Name = "gbStructure";
            // 
            // rbBarcodeOnly
            // 
            this.rbBarcodeOnly.Checked = true;
            this.rbBarcodeOnly.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbBarcodeOnly.Size = new System.Drawing.Size(344, 26);
            this.rbBarcodeOnly.TabIndex = 0;
            this.rbBarcodeOnly.Text = "Штрихкод";
            this.rbBarcodeOnly.Name = "rbBarcodeOnly";
            // 
            // rbBarcodeAndQuantity
            // 
            this.rbBarcodeAndQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbBarcodeAndQuantity.Size = new System.Drawing.Size(344, 26);
            this.rbBarcodeAndQuantity.TabIndex = 1;
            this.rbBarcodeAndQuantity.Text = "Штрихкод; Количество";
            this.rbBarcodeAndQuantity.Name = "rbBarcodeAndQuantity";
            // 
            // rbGoodIDQuantity
            // 
            this.rbGoodIDQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbGoodIDQuantity.Size = new System.Drawing.Size(344, 26);
            this.rbGoodIDQuantity.TabIndex = 2;
            this.rbGoodIDQuantity.Text = "Код товара; Количество";
            this.rbGoodIDQuantity.Name = "rbGoodIDQuantity";
            // 
            // FSelectElement
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(360, 150);
            this.Controls.Add(this.gbStructure);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FSelectElement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Загрузка из файла";
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.gbStructure.ResumeLayout(false);
            this.gbStructure.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gbStructure;
        private System.Windows.Forms.RadioButton rbBarcodeOnly;
        private System.Windows.Forms.RadioButton rbBarcodeAndQuantity;
        private System.Windows.Forms.RadioButton rbGoodIDQuantity;
    }
}
