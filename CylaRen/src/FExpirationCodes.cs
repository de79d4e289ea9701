/*
 * Displays a read-only, full-row-select grid of codes in a themed dialog centered on its parent.
 * The constructor runs the layout setup first, then sets the given title and binds the given list
 * to four columns that read the Cis, Gtin, Expiration and State properties by name.
 */
namespace CylaRen {
    using System.Collections.Generic;
    using System.Windows.Forms;
    using LormeVan.UI.Components;

    /// <summary>
    /// Shows a caller-supplied list of codes with a caller-supplied window title.
    /// </summary>
    public class FExpirationCodes : ThemeForm {
        private System.ComponentModel.IContainer components = null;
        private TeltaRexDataGridView mdgvCodes;
        private DataGridViewTextBoxColumn colCis;
        private DataGridViewTextBoxColumn colGtin;
        private DataGridViewTextBoxColumn colExpiration;
        private DataGridViewTextBoxColumn colState;

        public FExpirationCodes(string title, List<ExpirationCodeView> codes) {
            InitializeComponent();
            // Set after InitializeComponent, which would otherwise overwrite it with the default
            // "Коды".
            this.Text = title;
            // The list is bound directly; columns come only from the designer since
            // AutoGenerateColumns is false.
            mdgvCodes.DataSource = codes;
        }

        /// <summary>
        /// The container is disposed only when disposing is true, and base.Dispose runs either way.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column widths follow FillWeight. The weights total 590, so the code column takes
        /// 260/590, about 44% of the 860-pixel width.
        /// </summary>
        private void InitializeComponent() {
            this.mdgvCodes = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.colCis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGtin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExpiration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mdgvCodes)).BeginInit();
            this.SuspendLayout();

            this.mdgvCodes.AllowUserToAddRows = false;
            this.mdgvCodes.AllowUserToDeleteRows = false;
            this.mdgvCodes.AllowUserToResizeRows = false;
            this.mdgvCodes.AutoGenerateColumns = false;
            this.mdgvCodes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.mdgvCodes.BackgroundColor = System.Drawing.Color.White;
            this.mdgvCodes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mdgvCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mdgvCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCis,
            this.colGtin,
            this.colExpiration,
            this.colState});
            this.mdgvCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdgvCodes.Location = new System.Drawing.Point(0, 0);
            this.mdgvCodes.MultiSelect = false;
            this.mdgvCodes.Name = "mdgvCodes";
            this.mdgvCodes.ReadOnly = true;
            this.mdgvCodes.RowHeadersVisible = false;
            this.mdgvCodes.RowTemplate.Height = 24;
            this.mdgvCodes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mdgvCodes.Size = new System.Drawing.Size(860, 520);
            this.mdgvCodes.TabIndex = 0;

            this.colCis.DataPropertyName = "Cis";
            this.colCis.FillWeight = 260F;
            this.colCis.HeaderText = "Код";
            this.colCis.Name = "colCis";
            this.colCis.ReadOnly = true;
            this.colCis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.colGtin.DataPropertyName = "Gtin";
            this.colGtin.FillWeight = 120F;
            this.colGtin.HeaderText = "GTIN";
            this.colGtin.Name = "colGtin";
            this.colGtin.ReadOnly = true;
            this.colGtin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.colExpiration.DataPropertyName = "Expiration";
            this.colExpiration.FillWeight = 90F;
            this.colExpiration.HeaderText = "Срок";
            this.colExpiration.Name = "colExpiration";
            this.colExpiration.ReadOnly = true;
            this.colExpiration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.colState.DataPropertyName = "State";
            this.colState.FillWeight = 120F;
            this.colState.HeaderText = "Состояние";
            this.colState.Name = "colState";
            this.colState.ReadOnly = true;
            this.colState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 520);
            this.Controls.Add(this.mdgvCodes);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FExpirationCodes";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Коды";

            ((System.ComponentModel.ISupportInitialize)(this.mdgvCodes)).EndInit();
            this.ResumeLayout(false);
        }
    }

    // ExpirationCodeView stands once, in FExpirationSnapshot.cs.
}
