/*
 * Shows a read-only grid of expiration counts per product group from an ExpirationSnapshot, with a
 * status line saying whether any group has remarks. The constructor stores the snapshot, builds
 * the controls, then binds it. Binding turns each group row into an ExpirationGroupView, which
 * precomputes display strings and an Alarm flag; CellFormatting uses that flag to tint rows.
 * Double-clicking a row filters the stored snapshot's codes by that group's Code and opens them in
 * a modal FExpirationCodes dialog, or shows a message box when none match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace CylaRen
{
    public class FExpirationSnapshot : LormeVan.UI.Components.ThemeForm
    {
        /// <summary>
        /// Kept so the double-click handler can read Codes after binding. When it is null, the grid
        /// is empty and double-clicks do nothing.
        /// </summary>
        private readonly ExpirationSnapshot _snapshot;
        private IContainer components;
        private TableLayoutPanel tlpForm;
        private TableLayoutPanel tlpTop;
        private Label lblStatus;
        private Krypton.Toolkit.KryptonGroup kgGrid;
        private LormeVan.UI.Components.TeltaRexDataGridView mdgvGroups;
        private DataGridViewTextBoxColumn colTitle;
        private DataGridViewTextBoxColumn colTotal;
        private DataGridViewTextBoxColumn colExpired;
        private DataGridViewTextBoxColumn colWithin7;
        private DataGridViewTextBoxColumn colWithin30;
        private DataGridViewTextBoxColumn colOver12;
        private DataGridViewTextBoxColumn colOver12Percent;
        private DataGridViewTextBoxColumn colNote;

        public FExpirationSnapshot(ExpirationSnapshot snapshot)
        {
            _snapshot = snapshot;
            InitializeComponent();
            // Must follow InitializeComponent, because binding writes to lblStatus and mdgvGroups,
            // which are created there.
            BindSnapshot(_snapshot);
        }

        private void BindSnapshot(ExpirationSnapshot snapshot)
        {
            bool hasRemarks = HasRemarks(snapshot);
            lblStatus.Text = hasRemarks ? "Есть замечания" : "Замечаний нет";
            lblStatus.ForeColor = hasRemarks ? Color.Firebrick : Color.DimGray;
            // A null snapshot or Groups sets DataSource to null, leaving an empty grid beside the
            // "no remarks" status.
            mdgvGroups.DataSource = snapshot?.Groups?.Select(ExpirationGroupView.From).ToList();
        }

        /// <summary>
        /// Broader than Alarm: a group with only a non-blank note counts as a remark, but its row
        /// is not tinted.
        /// </summary>
        private static bool HasRemarks(ExpirationSnapshot snapshot)
        {
            return snapshot?.Groups != null
                && snapshot.Groups.Any(row => row.Expired > 0 || row.Within7 > 0 || !string.IsNullOrWhiteSpace(row.Note));
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Skips the header row (index -1) and any index outside the row collection.
            if (e.RowIndex < 0 || e.RowIndex >= mdgvGroups.Rows.Count)
            {
                return;
            }

            var view = mdgvGroups.Rows[e.RowIndex].DataBoundItem as ExpirationGroupView;
            if (view == null || !view.Alarm)
            {
                return;
            }

            // The selection colour is darker so a selected alarm row still stands out.
            e.CellStyle.BackColor = Color.FromArgb(255, 205, 210);
            e.CellStyle.SelectionBackColor = Color.FromArgb(240, 160, 170);
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || _snapshot == null)
            {
                return;
            }

            object boundItem = mdgvGroups.Rows[e.RowIndex].DataBoundItem;
            var view = boundItem as ExpirationGroupView;
            if (view == null)
            {
                return;
            }

            // Codes are matched by ProductGroup against the view's Code. They are ordered by the
            // raw date string, which follows date order for yyyy-MM-dd text, and then by Cis.
            List<ExpirationCodeView> codes = _snapshot.Codes
                .Where(code => code.ProductGroup == view.Code)
                .OrderBy(code => code.ExpirationDate)
                .ThenBy(code => code.Cis)
                .Select(code => new ExpirationCodeView
                {
                    Cis = code.Cis,
                    Gtin = code.Gtin,
                    Expiration = FormatDate(code.ExpirationDate),
                    State = BucketText(code.Bucket)
                })
                .ToList();
            if (codes.Count == 0)
            {
                // Falls back to the group's note when no codes match.
                string message = string.IsNullOrWhiteSpace(view.Note) ? "Проблемных кодов нет" : view.Note;
                MessageBox.Show(this, message, view.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The using block disposes the dialog once ShowDialog returns.
            using (var form = new FExpirationCodes(view.Title, codes))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Example: "2024-03-05" becomes "05.03.2024". Any value not in exactly that form, null
        /// included, is returned unchanged.
        /// </summary>
        private static string FormatDate(string value)
        {
            DateTime date;
            if (DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
            }
            return value;
        }

        private static string BucketText(string bucket)
        {
            switch (bucket)
            {
                case "expired": return "Просрочено";
                case "d7": return "До 7 дней";
                case "d30": return "До 30 дней";
                // Unknown keys, null included, are shown as they are.
                default: return bucket;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed 56-pixel status row above the grid. With AutoGenerateColumns off, only
        /// the eight declared columns appear, each bound by DataPropertyName to an
        /// ExpirationGroupView property.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpForm = new TableLayoutPanel();
            this.tlpTop = new TableLayoutPanel();
            this.lblStatus = new Label();
            this.kgGrid = new Krypton.Toolkit.KryptonGroup();
            this.mdgvGroups = new LormeVan.UI.Components.TeltaRexDataGridView();
            this.colTitle = new DataGridViewTextBoxColumn();
            this.colTotal = new DataGridViewTextBoxColumn();
            this.colExpired = new DataGridViewTextBoxColumn();
            this.colWithin7 = new DataGridViewTextBoxColumn();
            this.colWithin30 = new DataGridViewTextBoxColumn();
            this.colOver12 = new DataGridViewTextBoxColumn();
            this.colOver12Percent = new DataGridViewTextBoxColumn();
            this.colNote = new DataGridViewTextBoxColumn();
            this.tlpForm.SuspendLayout();
            this.tlpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.kgGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.kgGrid.Panel).BeginInit();
            this.kgGrid.Panel.SuspendLayout();
            this.kgGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.mdgvGroups).BeginInit();
            this.SuspendLayout();
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.tlpTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgGrid, 0, 1);
            this.tlpForm.Dock = DockStyle.Fill;
            this.tlpForm.Location = new Point(3, 0);
            this.tlpForm.Margin = new Padding(0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 2;
            this.tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.tlpForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpForm.Size = new Size(1174, 677);
            this.tlpForm.TabIndex = 0;
            this.tlpTop.ColumnCount = 1;
            this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpTop.Controls.Add(this.lblStatus, 0, 0);
            this.tlpTop.Dock = DockStyle.Fill;
            this.tlpTop.Location = new Point(0, 0);
            this.tlpTop.Margin = new Padding(0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 1;
            this.tlpTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpTop.Size = new Size(1174, 56);
            this.tlpTop.TabIndex = 0;
            this.lblStatus.Dock = DockStyle.Fill;
            this.lblStatus.ForeColor = Color.DimGray;
            this.lblStatus.Location = new Point(3, 0);
            this.lblStatus.Margin = new Padding(12, 0, 8, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(1166, 56);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.kgGrid.Dock = DockStyle.Fill;
            this.kgGrid.Location = new Point(3, 59);
            this.kgGrid.Panel.Controls.Add(this.mdgvGroups);
            this.kgGrid.Size = new Size(1168, 615);
            this.kgGrid.StateCommon.Border.Rounding = 4F;
            this.kgGrid.TabIndex = 1;
            this.mdgvGroups.AllowUserToAddRows = false;
            this.mdgvGroups.AllowUserToDeleteRows = false;
            this.mdgvGroups.AllowUserToResizeRows = false;
            this.mdgvGroups.AutoGenerateColumns = false;
            this.mdgvGroups.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.mdgvGroups.BackgroundColor = Color.White;
            this.mdgvGroups.BorderStyle = BorderStyle.None;
            this.mdgvGroups.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mdgvGroups.Columns.AddRange(new DataGridViewColumn[] {
            this.colTitle, this.colTotal, this.colExpired, this.colWithin7, this.colWithin30,
            this.colOver12, this.colOver12Percent, this.colNote});
            this.mdgvGroups.Dock = DockStyle.Fill;
            this.mdgvGroups.Location = new Point(0, 0);
            this.mdgvGroups.MultiSelect = false;
            this.mdgvGroups.Name = "mdgvGroups";
            this.mdgvGroups.ReadOnly = true;
            this.mdgvGroups.RowHeadersVisible = false;
            this.mdgvGroups.RowTemplate.Height = 24;
            this.mdgvGroups.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.mdgvGroups.Size = new Size(1164, 611);
            this.mdgvGroups.TabIndex = 0;
            this.mdgvGroups.CellDoubleClick += Grid_CellDoubleClick;
            this.mdgvGroups.CellFormatting += Grid_CellFormatting;
            this.colTitle.DataPropertyName = "Title";
            this.colTitle.FillWeight = 260F;
            this.colTitle.HeaderText = "Товарная группа";
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            this.colTitle.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colTotal.DataPropertyName = "Total";
            this.colTotal.DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight };
            this.colTotal.FillWeight = 70F;
            this.colTotal.HeaderText = "Всего";
            this.colTotal.Name = "colTotal";
            this.colTotal.ReadOnly = true;
            this.colTotal.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colExpired.DataPropertyName = "Expired";
            this.colExpired.DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight };
            this.colExpired.FillWeight = 90F;
            this.colExpired.HeaderText = "Просрочено";
            this.colExpired.Name = "colExpired";
            this.colExpired.ReadOnly = true;
            this.colExpired.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colWithin7.DataPropertyName = "Within7";
            this.colWithin7.DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight };
            this.colWithin7.FillWeight = 120F;
            this.colWithin7.HeaderText = "Истекает до 7 дней";
            this.colWithin7.Name = "colWithin7";
            this.colWithin7.ReadOnly = true;
            this.colWithin7.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colWithin30.DataPropertyName = "Within30";
            this.colWithin30.DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight };
            this.colWithin30.FillWeight = 130F;
            this.colWithin30.HeaderText = "Истекает до 30 дней";
            this.colWithin30.Name = "colWithin30";
            this.colWithin30.ReadOnly = true;
            this.colWithin30.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colOver12.DataPropertyName = "Over12";
            this.colOver12.DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight };
            this.colOver12.FillWeight = 100F;
            this.colOver12.HeaderText = "12+ месяцев";
            this.colOver12.Name = "colOver12";
            this.colOver12.ReadOnly = true;
            this.colOver12.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colOver12Percent.DataPropertyName = "Over12Percent";
            this.colOver12Percent.DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight };
            this.colOver12Percent.FillWeight = 80F;
            this.colOver12Percent.HeaderText = "12+ %";
            this.colOver12Percent.Name = "colOver12Percent";
            this.colOver12Percent.ReadOnly = true;
            this.colOver12Percent.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colNote.DataPropertyName = "Note";
            this.colNote.FillWeight = 220F;
            this.colNote.HeaderText = "Примечание";
            this.colNote.Name = "colNote";
            this.colNote.ReadOnly = true;
            this.colNote.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1180, 680);
            this.Controls.Add(this.tlpForm);
            this.Font = new Font("Segoe UI", 9F);
            this.MinimumSize = new Size(980, 520);
            this.Name = "FExpirationSnapshot";
            this.Padding = new Padding(3, 0, 3, 3);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Сроки годности";
            this.tlpForm.ResumeLayout(false);
            this.tlpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.kgGrid.Panel).EndInit();
            this.kgGrid.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.kgGrid).EndInit();
            this.kgGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.mdgvGroups).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// One grid row, built from an ExpirationGroupRow by From.
    /// </summary>
    public class ExpirationGroupView
    {
        public string Code { get; set; }
        public string Title { get; set; }
        public int Total { get; set; }
        public int Expired { get; set; }
        public int Within7 { get; set; }
        public int Within30 { get; set; }
        public string Over12 { get; set; }
        public string Over12Percent { get; set; }
        public string Note { get; set; }
        public bool Alarm { get; set; }

        public static ExpirationGroupView From(ExpirationGroupRow row)
        {
            // Zero or negative counts show as "-".
            string months = row.Over12Months > 0 ? row.Over12Months.ToString(CultureInfo.InvariantCulture) : "-";
            // The Total check avoids division by zero. Example: 3 of a Total of 40 gives 3*100/40
            // = 7.5, shown as "7.5 %".
            string percent = row.Total > 0 && row.Over12Months > 0
                ? ((decimal)row.Over12Months * 100m / row.Total).ToString("0.0", CultureInfo.InvariantCulture) + " %"
                : "-";
            return new ExpirationGroupView
            {
                Code = row.Code,
                Title = row.Title,
                Total = row.Total,
                Expired = row.Expired,
                Within7 = row.Within7,
                Within30 = row.Within30,
                Over12 = months,
                Over12Percent = percent,
                Note = row.Note,
                Alarm = row.Expired > 0 || row.Within7 > 0
            };
        }
    }

    /// <summary>
    /// One row for FExpirationCodes, holding the formatted date and the bucket text from
    /// BucketText.
    /// </summary>
    public class ExpirationCodeView
    {
        public string Cis { get; set; }
        public string Gtin { get; set; }
        public string Expiration { get; set; }
        public string State { get; set; }
    }
}
