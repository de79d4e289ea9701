using LormeVan.UI.Components;

namespace LormeVan.Modules.ObleVia
{
    partial class fTypeDocs
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private Krypton.Toolkit.KryptonGroup kgMain;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSaveAndClose;
        private Krypton.Toolkit.KryptonButton kbClose;
        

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fTypeDocs));
            dgvData = new System.Windows.Forms.DataGridView();
            colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tlpForm = new System.Windows.Forms.TableLayoutPanel();
            kgMain = new Krypton.Toolkit.KryptonGroup();
            flpTop = new System.Windows.Forms.FlowLayoutPanel();
            kbSaveAndClose = new Krypton.Toolkit.KryptonButton();
            kbClose = new Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)dgvData).BeginInit();
            tlpForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kgMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kgMain.Panel).BeginInit();
            kgMain.Panel.SuspendLayout();
            kgMain.SuspendLayout();
            flpTop.SuspendLayout();
            SuspendLayout();
            // 
            // dgvData
            // 
            dgvData.AllowUserToResizeColumns = false;
            dgvData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Wheat;
            dgvData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvData.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvData.ColumnHeadersVisible = false;
            dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colID, colName });
            dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvData.Location = new System.Drawing.Point(0, 0);
            dgvData.MultiSelect = false;
            dgvData.Name = "dgvData";
            dgvData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgvData.RowHeadersWidth = 23;
            dgvData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvData.Size = new System.Drawing.Size(337, 217);
            dgvData.TabIndex = 13;
            dgvData.CellEndEdit += dgvPricesGroups_CellEndEdit;
            dgvData.CellValidating += dgvPricesGroups_CellValidating;
            dgvData.CellBeginEdit += dgvPricesGroups_CellBeginEdit;
            dgvData.UserDeletingRow += dgvPricesGroups_UserDeletingRow;
            // 
            // colID
            // 
            colID.DataPropertyName = "ID";
            colID.HeaderText = "ID";
            colID.MinimumWidth = 6;
            colID.Name = "colID";
            colID.Visible = false;
            colID.Width = 125;
            // 
            // colName
            // 
            colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colName.DataPropertyName = "Name";
            colName.HeaderText = "Имя ценовой группы";
            colName.MinimumWidth = 6;
            colName.Name = "colName";
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "ID";
            dataGridViewTextBoxColumn1.HeaderText = "ID";
            dataGridViewTextBoxColumn1.MinimumWidth = 6;
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.Visible = false;
            dataGridViewTextBoxColumn1.Width = 125;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn2.DataPropertyName = "Name";
            dataGridViewTextBoxColumn2.HeaderText = "Имя ценовой группы";
            dataGridViewTextBoxColumn2.MinimumWidth = 6;
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.Visible = false;
            // 
            // tlpForm
            // 
            tlpForm.ColumnCount = 1;
            tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpForm.Controls.Add(flpTop, 0, 0);
            tlpForm.Controls.Add(kgMain, 0, 1);
            tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpForm.Location = new System.Drawing.Point(3, 0);
            tlpForm.Name = "tlpForm";
            tlpForm.RowCount = 2;
            tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpForm.Size = new System.Drawing.Size(347, 277);
            tlpForm.TabIndex = 14;
            // 
            // kgMain
            // 
            kgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            kgMain.Location = new System.Drawing.Point(3, 53);
            // 
            // kgMain.Panel
            // 
            kgMain.Panel.Controls.Add(dgvData);
            kgMain.Size = new System.Drawing.Size(341, 221);
            kgMain.StateCommon.Border.Rounding = 4F;
            kgMain.TabIndex = 0;
            // 
            // flpTop
            // 
            flpTop.BackColor = System.Drawing.Color.Transparent;
            flpTop.Controls.Add(kbSaveAndClose);
            flpTop.Controls.Add(kbClose);
            flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            flpTop.Location = new System.Drawing.Point(0, 0);
            flpTop.Margin = new System.Windows.Forms.Padding(0);
            flpTop.Name = "flpTop";
            flpTop.Size = new System.Drawing.Size(347, 50);
            flpTop.TabIndex = 22;
            // 
            // kbSaveAndClose
            // 
            kbSaveAndClose.Cursor = System.Windows.Forms.Cursors.Hand;
            kbSaveAndClose.Location = new System.Drawing.Point(3, 3);
            kbSaveAndClose.Name = "kbSaveAndClose";
            kbSaveAndClose.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            kbSaveAndClose.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            kbSaveAndClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbSaveAndClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSaveAndClose.Size = new System.Drawing.Size(200, 44);
            kbSaveAndClose.StateCommon.Back.Color1 = System.Drawing.Color.White;
            kbSaveAndClose.StateCommon.Back.Color2 = System.Drawing.Color.White;
            kbSaveAndClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbSaveAndClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSaveAndClose.StateCommon.Border.Rounding = 20F;
            kbSaveAndClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            kbSaveAndClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            kbSaveAndClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Near;
            kbSaveAndClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            kbSaveAndClose.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            kbSaveAndClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSaveAndClose.StateTracking.Border.Rounding = 20F;
            kbSaveAndClose.TabIndex = 21;
            kbSaveAndClose.ToolTipValues.Description = "[F9]";
            kbSaveAndClose.ToolTipValues.EnableToolTips = true;
            kbSaveAndClose.ToolTipValues.Heading = "Сохранить и закрыть";
            kbSaveAndClose.ToolTipValues.Image = (System.Drawing.Image)resources.GetObject("resource.Image");
            kbSaveAndClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            kbSaveAndClose.Values.Image = (System.Drawing.Image)resources.GetObject("kbSave.Values.Image");
            kbSaveAndClose.Values.Text = "Сохранить и закрыть";
            kbSaveAndClose.Click += btnOK_Click;
            // 
            // kbClose
            // 
            kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            kbClose.Location = new System.Drawing.Point(209, 3);
            kbClose.Name = "kbClose";
            kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.OverrideDefault.Border.Rounding = 20F;
            kbClose.Size = new System.Drawing.Size(94, 44);
            kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.StateCommon.Border.Rounding = 20F;
            kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Near;
            kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.StateTracking.Border.Rounding = 20F;
            kbClose.TabIndex = 22;
            kbClose.ToolTipValues.Description = "[ESC]";
            kbClose.ToolTipValues.EnableToolTips = true;
            kbClose.ToolTipValues.Heading = "Закрыть без сохранения";
            kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            kbClose.Values.Text = "Закрыть";
            kbClose.Click += btnCancel_Click;
            // 
            // fTypeDocs
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(353, 280);
            Controls.Add(tlpForm);
            Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fTypeDocs";
            Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Типы документов";
            Load += FPricesGroups_Load;
            ((System.ComponentModel.ISupportInitialize)dgvData).EndInit();
            tlpForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgMain.Panel).EndInit();
            kgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kgMain).EndInit();
            kgMain.ResumeLayout(false);
            flpTop.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
