namespace CylaRen
{
    partial class FCheckExcises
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCheckExcises));
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbRequest = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kgGrid = new Krypton.Toolkit.KryptonGroup();
            this.mdgvExcises = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.tlpForm.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgGrid.Panel)).BeginInit();
            this.kgGrid.Panel.SuspendLayout();
            this.kgGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mdgvExcises)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpForm
            // 
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpForm.Controls.Add(this.flpTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgGrid, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Margin = new System.Windows.Forms.Padding(2);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 2;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Size = new System.Drawing.Size(694, 417);
            this.tlpForm.TabIndex = 0;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.flpTop.Controls.Add(this.kbRequest);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(694, 50);
            this.flpTop.TabIndex = 61;
            // 
            // kbRequest
            // 
            this.kbRequest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbRequest.Enabled = false;
            this.kbRequest.Location = new System.Drawing.Point(3, 3);
            this.kbRequest.Name = "kbRequest";
            this.kbRequest.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbRequest.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbRequest.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbRequest.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRequest.Size = new System.Drawing.Size(200, 44);
            this.kbRequest.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbRequest.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbRequest.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbRequest.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRequest.StateCommon.Border.Rounding = 20F;
            this.kbRequest.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbRequest.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbRequest.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbRequest.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbRequest.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbRequest.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbRequest.StateTracking.Border.Rounding = 20F;
            this.kbRequest.TabIndex = 21;
            this.kbRequest.ToolTipValues.Description = "";
            this.kbRequest.ToolTipValues.EnableToolTips = true;
            this.kbRequest.ToolTipValues.Heading = "Запрос кодов маркировки";
            this.kbRequest.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbRequest.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbRequest.Values.Image")));
            this.kbRequest.Values.Text = "Запрос кодов";
            this.kbRequest.Click += new System.EventHandler(this.btnExcisesInfo_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbClose.Location = new System.Drawing.Point(209, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 23;
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.kbClose_Click);
            // 
            // kgGrid
            // 
            this.kgGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgGrid.Location = new System.Drawing.Point(3, 53);
            // 
            // kgGrid.Panel
            // 
            this.kgGrid.Panel.Controls.Add(this.mdgvExcises);
            this.kgGrid.Size = new System.Drawing.Size(688, 361);
            this.kgGrid.StateCommon.Border.Rounding = 4F;
            this.kgGrid.TabIndex = 0;
            // 
            // mdgvExcises
            // 
            this.mdgvExcises.AllowUserToAddRows = false;
            this.mdgvExcises.AllowUserToDeleteRows = false;
            this.mdgvExcises.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.mdgvExcises.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mdgvExcises.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mdgvExcises.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdgvExcises.Location = new System.Drawing.Point(0, 0);
            this.mdgvExcises.Margin = new System.Windows.Forms.Padding(2);
            this.mdgvExcises.Name = "mdgvExcises";
            this.mdgvExcises.ReadOnly = true;
            this.mdgvExcises.RowHeadersWidth = 51;
            this.mdgvExcises.RowTemplate.Height = 24;
            this.mdgvExcises.Size = new System.Drawing.Size(684, 357);
            this.mdgvExcises.TabIndex = 7;
            // 
            // FCheckExcises
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 420);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "fCheckExcises";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Text = "Получение списка всех марок";
            this.tlpForm.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgGrid.Panel)).EndInit();
            this.kgGrid.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgGrid)).EndInit();
            this.kgGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mdgvExcises)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private LormeVan.UI.Components.TeltaRexDataGridView mdgvExcises;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbRequest;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonGroup kgGrid;
    }
}
