/*
 * Modal editor for free-text cargo marks, held as one mark per line. The constructor splits the
 * incoming text into trimmed, non-blank rows in _rows, adding a single «Отсутствует» placeholder
 * when none remain. It binds those rows through a BindingSource to a one-column grid where rows
 * can be added and deleted. The «Нет меток» button resets the rows to that placeholder. MarksText
 * turns the rows back into newline-joined text and drops the placeholder whenever real marks are
 * present.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor.UI
{
    public class fCargoMarksEdit : Form
    {
        /// <summary>
        /// Row type bound to the grid column through DataPropertyName "Text"; the default keeps
        /// Text non-null until the grid writes to it.
        /// </summary>
        private sealed class MarkRow
        {
            public string Text { get; set; } = "";
        }

        private readonly DataGridView _grid;
        private readonly BindingSource _binding = new BindingSource();
        /// <summary>
        /// _rows is the one store of marks: the grid edits it through _binding, the «Нет меток»
        /// handler rewrites it in place, and MarksText reads it.
        /// </summary>
        private readonly List<MarkRow> _rows = new List<MarkRow>();

        public fCargoMarksEdit(string marksText)
        {
            Text = "Метки груза";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(520, 380);
            Font = new Font("Segoe UI", 9f);
            BackColor = Color.White;

            // Example: "A\r\n  \r\nB " splits into "A", "  " and "B "; trimming and the length
            // check drop the blank piece, leaving rows "A" and "B".
            foreach (var line in (marksText ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var t = line.Trim();
                if (t.Length > 0)
                    _rows.Add(new MarkRow { Text = t });
            }

            if (_rows.Count == 0)
                _rows.Add(new MarkRow { Text = "Отсутствует" });

            _binding.DataSource = _rows;

            var lbl = new Label
            {
                Text = "Надписи и обозначения на грузе / таре (партия, «Хрупкое» и т.п.).\n" +
                       "Сюда не вносят коды Честного ЗНАКа — для ЧЗ на форме достаточно галки «маркированные товары».",
                Dock = DockStyle.Top,
                Height = 48,
                Padding = new Padding(12, 8, 12, 0),
                ForeColor = Color.FromArgb(85, 85, 85)
            };

            _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = true,
                AllowUserToDeleteRows = true,
                RowHeadersVisible = false,
                BackgroundColor = Color.White,
                BorderStyle = BorderStyle.FixedSingle,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                DataSource = _binding
            };

            _grid.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Text",
                HeaderText = "Метка / надпись",
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                MinimumWidth = 200
            });

            // Under Mono the grid moves from a row being added to a new one without committing it, and cancels it on the
            // way: the row is committed as its cell's edit ends.
            _grid.CellEndEdit += (_, __) => _binding.EndEdit();

            var panel = new Panel { Dock = DockStyle.Bottom, Height = 52, Padding = new Padding(12, 10, 12, 10) };
            var btnFont = new Font("Segoe UI", 9.75f);

            var ok = new Button
            {
                Text = "OK",
                DialogResult = DialogResult.OK,
                Width = 100,
                Height = 32,
                Dock = DockStyle.Right,
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.FromArgb(14, 116, 144),
                ForeColor = Color.White,
                Font = btnFont,
                Cursor = Cursors.Hand,
                UseVisualStyleBackColor = false
            };
            ok.FlatAppearance.BorderSize = 0;

            var cancel = new Button
            {
                Text = "Отмена",
                DialogResult = DialogResult.Cancel,
                Width = 100,
                Height = 32,
                Dock = DockStyle.Right,
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.Transparent,
                ForeColor = Color.FromArgb(85, 85, 85),
                Font = btnFont,
                Cursor = Cursors.Hand,
                UseVisualStyleBackColor = false
            };
            cancel.FlatAppearance.BorderSize = 0;

            var none = new Button
            {
                Text = "Нет меток",
                Width = 120,
                Height = 32,
                Dock = DockStyle.Left,
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.FromArgb(243, 244, 246),
                ForeColor = Color.FromArgb(55, 65, 81),
                Font = btnFont,
                Cursor = Cursors.Hand,
                UseVisualStyleBackColor = false
            };
            none.FlatAppearance.BorderSize = 1;
            none.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            // The button has no DialogResult, so the dialog stays open. ResetBindings is needed
            // because a plain List raises no change events, and without it the grid would keep
            // showing the old rows.
            none.Click += (_, __) =>
            {
                _rows.Clear();
                _rows.Add(new MarkRow { Text = "Отсутствует" });
                _binding.ResetBindings(false);
            };

            panel.Controls.Add(ok);
            panel.Controls.Add(cancel);
            panel.Controls.Add(none);

            var gridHost = new Panel { Dock = DockStyle.Fill, Padding = new Padding(12, 4, 12, 0) };
            gridHost.Controls.Add(_grid);

            // The Fill host is added before the Bottom panel and the Top label. WinForms docks
            // later-added controls first, so those two claim their strips and the grid area takes
            // the rest.
            Controls.Add(gridHost);
            Controls.Add(panel);
            Controls.Add(lbl);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string MarksText
        {
            get
            {
                // Commits a cell still being edited and then the pending row in the BindingSource,
                // so text typed but not yet left is included.
                _grid.EndEdit();
                _binding.EndEdit();
                var list = _rows
                    .Select(r => (r.Text ?? "").Trim())
                    .Where(s => s.Length > 0)
                    .ToList();

                if (list.Count == 0)
                    return "Отсутствует";
                // The placeholder is removed only when other marks are present, matched
                // case-insensitively: "Отсутствует" plus "Хрупкое" gives just "Хрупкое", while a
                // lone placeholder is kept as typed.
                if (list.Count > 1)
                    list = list.Where(s => !string.Equals(s, "Отсутствует", StringComparison.OrdinalIgnoreCase)).ToList();

                // The filter can still empty the list when every row is the placeholder, for
                // example two "Отсутствует" rows, so the canonical placeholder is returned then.
                return list.Count == 0 ? "Отсутствует" : string.Join(Environment.NewLine, list);
            }
        }
    }
}
