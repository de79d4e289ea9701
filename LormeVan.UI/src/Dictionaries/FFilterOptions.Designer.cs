namespace LormeVan.UI.Dictionaries
{
    partial class FFilterOptions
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
            this.lblColumns = new System.Windows.Forms.Label();
            this.clbColumns = new System.Windows.Forms.CheckedListBox();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.lblFindCount = new System.Windows.Forms.Label();
            this.nudFindCount = new System.Windows.Forms.NumericUpDown();
            this.chbFindWithGroups = new System.Windows.Forms.CheckBox();
            this.chbFindMultipleWords = new System.Windows.Forms.CheckBox();
            this.chbBarcodesContains = new System.Windows.Forms.CheckBox();
            this.chbFindBarcodes = new System.Windows.Forms.CheckBox();
            this.chbFindBarcodeAttributes = new System.Windows.Forms.CheckBox();
            this.chbResetFilter = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudFindCount)).BeginInit();
            this.flpTop.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpTop
            // 
            this.flpTop.Controls.Add(this.btnOK);
            this.flpTop.Controls.Add(this.btnClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTop.Size = new System.Drawing.Size(420, 44);
            this.flpTop.TabIndex = 0;
            this.flpTop.Name = "flpTop";
            // 
            // btnOK
            // 
            this.btnOK.Size = new System.Drawing.Size(150, 36);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Сохранить и закрыть";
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
            // lblColumns
            // 
            this.lblColumns.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblColumns.Padding = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblColumns.Size = new System.Drawing.Size(420, 26);
            this.lblColumns.TabIndex = 1;
            this.lblColumns.Text = "Колонки для поиска";
            this.lblColumns.Name = "lblColumns";
            // 
            // clbColumns
            // 
            this.clbColumns.CheckOnClick = true;
            this.clbColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbColumns.IntegralHeight = false;
            this.clbColumns.TabIndex = 2;
            this.clbColumns.Name = "clbColumns";
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.nudFindCount);
            this.pnlOptions.Controls.Add(this.lblFindCount);
            this.pnlOptions.Controls.Add(this.chbResetFilter);
            this.pnlOptions.Controls.Add(this.chbFindBarcodeAttributes);
            this.pnlOptions.Controls.Add(this.chbFindBarcodes);
            this.pnlOptions.Controls.Add(this.chbBarcodesContains);
            this.pnlOptions.Controls.Add(this.chbFindMultipleWords);
            this.pnlOptions.Controls.Add(this.chbFindWithGroups);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOptions.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pnlOptions.Size = new System.Drawing.Size(420, 200);
            this.pnlOptions.TabIndex = 3;
            this.pnlOptions.Name = "pnlOptions";
            // 
            // lblFindCount
            // 
            this.lblFindCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFindCount.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lblFindCount.Size = new System.Drawing.Size(414, 24);
            this.lblFindCount.TabIndex = 0;
            this.lblFindCount.Text = "Количество загружаемых строк";
            this.lblFindCount.Name = "lblFindCount";
            // 
            // nudFindCount
            // 
            this.nudFindCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.nudFindCount.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudFindCount.Size = new System.Drawing.Size(414, 23);
            this.nudFindCount.TabIndex = 1;
            this.nudFindCount.Name = "nudFindCount";
            // 
            // chbFindWithGroups
            // 
            this.chbFindWithGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.chbFindWithGroups.Size = new System.Drawing.Size(414, 24);
            this.chbFindWithGroups.TabIndex = 2;
            this.chbFindWithGroups.Text = "Искать во вложенных группах";
            this.chbFindWithGroups.Name = "chbFindWithGroups";
            // 
            // chbFindMultipleWords
            // 
            this.chbFindMultipleWords.Dock = System.Windows.Forms.DockStyle.Top;
            this.chbFindMultipleWords.Size = new System.Drawing.Size(414, 24);
            this.chbFindMultipleWords.TabIndex = 3;
            this.chbFindMultipleWords.Text = "Искать по нескольким словам";
            this.chbFindMultipleWords.Name = "chbFindMultipleWords";
            // 
            // chbBarcodesContains
            // 
            this.chbBarcodesContains.Dock = System.Windows.Forms.DockStyle.Top;
            this.chbBarcodesContains.Size = new System.Drawing.Size(414, 24);
            this.chbBarcodesContains.TabIndex = 4;
            this.chbBarcodesContains.Text = "Штрихкод: поиск по части кода";
            this.chbBarcodesContains.Name = "chbBarcodesContains";
            // 
            // chbFindBarcodes
            // 
            this.chbFindBarcodes.Dock = System.Windows.Forms.DockStyle.Top;
            this.chbFindBarcodes.Size = new System.Drawing.Size(414, 24);
            this.chbFindBarcodes.TabIndex = 5;
            this.chbFindBarcodes.Text = "Искать по штрихкодам";
            this.chbFindBarcodes.Name = "chbFindBarcodes";
            // 
            // chbFindBarcodeAttributes
            // 
            this.chbFindBarcodeAttributes.Dock = System.Windows.Forms.DockStyle.Top;
            this.chbFindBarcodeAttributes.Size = new System.Drawing.Size(414, 24);
            this.chbFindBarcodeAttributes.TabIndex = 6;
            this.chbFindBarcodeAttributes.Text = "Искать по штрихкодам характеристик";
            this.chbFindBarcodeAttributes.Name = "chbFindBarcodeAttributes";
            // 
            // chbResetFilter
            // 
            this.chbResetFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.chbResetFilter.Size = new System.Drawing.Size(414, 24);
            this.chbResetFilter.TabIndex = 7;
            this.chbResetFilter.Text = "Сохранять фильтр при закрытии справочника";
            this.chbResetFilter.Name = "chbResetFilter";
            // 
            // FFilterOptions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 520);
            this.Controls.Add(this.clbColumns);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.lblColumns);
            this.Controls.Add(this.flpTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FFilterOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки поиска";
            ((System.ComponentModel.ISupportInitialize)(this.nudFindCount)).EndInit();
            this.flpTop.ResumeLayout(false);
            this.flpTop.PerformLayout();
            this.pnlOptions.ResumeLayout(false);
            this.pnlOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblColumns;
        private System.Windows.Forms.CheckedListBox clbColumns;
        private System.Windows.Forms.Panel pnlOptions;
        private System.Windows.Forms.Label lblFindCount;
        private System.Windows.Forms.NumericUpDown nudFindCount;
        private System.Windows.Forms.CheckBox chbFindWithGroups;
        private System.Windows.Forms.CheckBox chbFindMultipleWords;
        private System.Windows.Forms.CheckBox chbBarcodesContains;
        private System.Windows.Forms.CheckBox chbFindBarcodes;
        private System.Windows.Forms.CheckBox chbFindBarcodeAttributes;
        private System.Windows.Forms.CheckBox chbResetFilter;
    }
}
