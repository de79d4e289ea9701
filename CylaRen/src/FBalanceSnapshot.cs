/*
 * Shows a stock balance snapshot as a read-only grid with a status label above it. The constructor
 * builds the controls and then binds the snapshot. Binding sets the label's text and colour from
 * HasRemarks and fills the grid from BuildRows, which flattens groups and their items into
 * BalanceItemView rows. Grid_CellFormatting then tints any row whose Alarm flag is set.
 */
namespace CylaRen {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using LormeVan.UI.Components;

    public class FBalanceSnapshot : ThemeForm {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpForm;
        private TableLayoutPanel tlpTop;
        private Label lblStatus;
        private Krypton.Toolkit.KryptonGroup kgGrid;
        private TeltaRexDataGridView mdgvItems;
        private DataGridViewTextBoxColumn colTitle;
        private DataGridViewTextBoxColumn colGtin;
        private DataGridViewTextBoxColumn colQuantity;
        private DataGridViewTextBoxColumn colNote;

        public FBalanceSnapshot(BalanceSnapshot snapshot) {
            InitializeComponent();
            BindSnapshot(snapshot);
        }

        private void BindSnapshot(BalanceSnapshot snapshot) {
            // A null snapshot counts as having no remarks, so the label shows the neutral text in
            // gray.
            bool hasRemarks = snapshot != null && snapshot.HasRemarks();
            lblStatus.Text = hasRemarks ? "Есть замечания" : "Замечаний нет";
            lblStatus.ForeColor = hasRemarks ? Color.Firebrick : Color.DimGray;
            mdgvItems.DataSource = BuildRows(snapshot);
        }

        private static List<BalanceItemView> BuildRows(BalanceSnapshot snapshot) {
            var result = new List<BalanceItemView>();
            if (snapshot == null || snapshot.Groups == null) {
                return result;
            }

            // Items are keyed by ProductGroup, with null mapped to an empty string so they match
            // groups whose Code is null. The comparison is ordinal, so keys differing only in case
            // do not match. Items whose product group matches no group code are never shown.
            var itemsByProductGroup = (snapshot.Items ?? new List<BalanceItemRow>())
                .GroupBy(item => item.ProductGroup ?? string.Empty)
                .ToDictionary(group => group.Key, group => group.ToList(), StringComparer.Ordinal);

            foreach (var group in snapshot.Groups) {
                string productGroup = group.Code ?? string.Empty;
                if (!itemsByProductGroup.TryGetValue(productGroup, out var items) || items.Count == 0) {
                    // A group with no items gets one summary row, but only if it has a nonzero
                    // Total or a note. For example, Total 5 with no note gives Gtin "-", Quantity
                    // 5 and no alarm.
                    if (group.Total != 0 || !string.IsNullOrWhiteSpace(group.Note)) {
                        result.Add(new BalanceItemView {
                            Title = group.Title,
                            Gtin = group.Total == 0 ? string.Empty : "-",
                            Quantity = group.Total,
                            Note = group.Note,
                            Alarm = !string.IsNullOrWhiteSpace(group.Note)
                        });
                    }
                    continue;
                }

                // The group note and alarm go only on the first item row, so a group with three
                // items shows its note once.
                bool first = true;
                foreach (var item in items) {
                    result.Add(new BalanceItemView {
                        Title = group.Title,
                        Gtin = item.Gtin,
                        Quantity = item.Quantity,
                        Note = first ? group.Note : null,
                        Alarm = first && !string.IsNullOrWhiteSpace(group.Note)
                    });
                    first = false;
                }
            }
            return result;
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // Skips indexes outside the bound rows, such as the -1 the grid uses for header cells.
            if (e.RowIndex < 0 || e.RowIndex >= mdgvItems.Rows.Count) {
                return;
            }

            var item = mdgvItems.Rows[e.RowIndex].DataBoundItem as BalanceItemView;
            if (item == null || !item.Alarm) {
                return;
            }
            // Alarm rows get a pink background, with a darker shade when selected.
            e.CellStyle.BackColor = Color.FromArgb(255, 205, 210);
            e.CellStyle.SelectionBackColor = Color.FromArgb(240, 160, 170);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.kgGrid = new Krypton.Toolkit.KryptonGroup();
            this.mdgvItems = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGtin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpForm.SuspendLayout();
            this.tlpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgGrid.Panel)).BeginInit();
            this.kgGrid.Panel.SuspendLayout();
            this.kgGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mdgvItems)).BeginInit();
            this.SuspendLayout();

            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.tlpTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgGrid, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Margin = new System.Windows.Forms.Padding(0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 2;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Size = new System.Drawing.Size(1174, 677);
            this.tlpForm.TabIndex = 0;

            this.tlpTop.ColumnCount = 1;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.Controls.Add(this.lblStatus, 0, 0);
            this.tlpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTop.Location = new System.Drawing.Point(0, 0);
            this.tlpTop.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 1;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.Size = new System.Drawing.Size(1174, 56);
            this.tlpTop.TabIndex = 0;

            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.Location = new System.Drawing.Point(3, 0);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(12, 0, 8, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(1166, 56);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.kgGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgGrid.Location = new System.Drawing.Point(3, 59);
            this.kgGrid.Panel.Controls.Add(this.mdgvItems);
            this.kgGrid.Size = new System.Drawing.Size(1168, 615);
            this.kgGrid.StateCommon.Border.Rounding = 4F;
            this.kgGrid.TabIndex = 1;

            this.mdgvItems.AllowUserToAddRows = false;
            this.mdgvItems.AllowUserToDeleteRows = false;
            this.mdgvItems.AllowUserToResizeRows = false;
            this.mdgvItems.AutoGenerateColumns = false;
            this.mdgvItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.mdgvItems.BackgroundColor = System.Drawing.Color.White;
            this.mdgvItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mdgvItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mdgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTitle,
            this.colGtin,
            this.colQuantity,
            this.colNote});
            this.mdgvItems.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            this.mdgvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdgvItems.Location = new System.Drawing.Point(0, 0);
            this.mdgvItems.MultiSelect = false;
            this.mdgvItems.Name = "mdgvItems";
            this.mdgvItems.ReadOnly = true;
            this.mdgvItems.RowHeadersVisible = false;
            this.mdgvItems.RowTemplate.Height = 24;
            this.mdgvItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mdgvItems.Size = new System.Drawing.Size(1164, 611);
            this.mdgvItems.TabIndex = 0;

            this.colTitle.DataPropertyName = "Title";
            this.colTitle.FillWeight = 280F;
            this.colTitle.HeaderText = "Товарная группа";
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            this.colTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.colGtin.DataPropertyName = "Gtin";
            this.colGtin.FillWeight = 140F;
            this.colGtin.HeaderText = "GTIN";
            this.colGtin.Name = "colGtin";
            this.colGtin.ReadOnly = true;
            this.colGtin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.colQuantity.DataPropertyName = "Quantity";
            this.colQuantity.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle {
            Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight
        };
            this.colQuantity.FillWeight = 90F;
            this.colQuantity.HeaderText = "Количество";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            this.colQuantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.colNote.DataPropertyName = "Note";
            this.colNote.FillWeight = 260F;
            this.colNote.HeaderText = "Примечание";
            this.colNote.Name = "colNote";
            this.colNote.ReadOnly = true;
            this.colNote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 680);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.MinimumSize = new System.Drawing.Size(980, 520);
            this.Name = "FBalanceSnapshot";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Остаток кодов";

            this.tlpForm.ResumeLayout(false);
            this.tlpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgGrid.Panel)).EndInit();
            this.kgGrid.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgGrid)).EndInit();
            this.kgGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mdgvItems)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Property names must match the columns' DataPropertyName values, because the grid does not
    /// generate columns itself.
    /// </summary>
    public class BalanceItemView {
        public string Title { get; set; }
        public string Gtin { get; set; }
        public int Quantity { get; set; }
        public string Note { get; set; }
        public bool Alarm { get; set; }
    }
}
