/*
 * Shows a query execution plan in a modal-style window: tabs with a missing-index grid and an
 * operator grid sit above a read-only-styled XML editor, with action buttons along the bottom. The
 * constructor normalises null inputs to empty values, binds both grids directly to the supplied
 * tables, and enables the index actions only when missing-index rows exist. Both CREATE INDEX
 * actions share one path: resolve the selected grid row to its DataRow, pass it to
 * SqlExecutionPlan.BuildCreateIndexScript, then either copy the script or show it in a
 * TextExportForm. The raw XML is kept in one field and used for display, clipboard copy and saving
 * as a .sqlplan file.
 */
#pragma warning disable CS8600
#pragma warning disable CS8601
#pragma warning disable CS8618
#pragma warning disable CS8625
#pragma warning disable CS8632

using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FastColoredTextBoxNS;

namespace Console
{
    public sealed class ExecutionPlanForm : Form
    {
        /// <summary>
        /// Never null after construction, so the copy and save handlers can use it without checks.
        /// </summary>
        private readonly string _xml;
        /// <summary>
        /// Never null: a null argument becomes an empty table, which makes the row-count checks in
        /// the constructor and the index lookup in GetSelectedMissingRow work without null guards.
        /// </summary>
        private readonly DataTable _missing;
        private readonly DataTable _ops;

        private readonly FastColoredTextBox _tbXml = new FastColoredTextBox();
        private readonly SplitContainer _split = new SplitContainer();
        private readonly TabControl _tabs = new TabControl();
        private readonly TabPage _tpMissing = new TabPage("Отсутствующие индексы");
        private readonly TabPage _tpOperators = new TabPage("Топ операторов");
        private readonly DataGridView _gridMissing = new DataGridView();
        private readonly DataGridView _gridOps = new DataGridView();
        private readonly Label _lblMissing = new Label();
        private readonly Label _lblMode = new Label();
        private readonly Label _lblOps = new Label();

        private readonly Button _btnCopyXml = new Button();
        private readonly Button _btnSaveSqlplan = new Button();
        private readonly Button _btnCopyCreateIndex = new Button();
        private readonly Button _btnOpenCreateIndex = new Button();
        private readonly Button _btnClose = new Button();

        /// <summary>
        /// The mode string and queryExecuted flag only feed the mode label; they do not change what
        /// the form does.
        /// </summary>
        public ExecutionPlanForm(string xml, DataTable missingIndexes, DataTable topOperators, string mode, bool queryExecuted)
        {
            _xml = xml ?? string.Empty;
            _missing = missingIndexes ?? new DataTable();
            _ops = topOperators ?? new DataTable();

            Text = "План выполнения";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(1200, 800);

            _split.Dock = DockStyle.Fill;
            _split.Orientation = Orientation.Horizontal;
            // The splitter position is applied on Load, once the docked container has its real
            // size inside the form, rather than against its initial size during construction.
            Load += (s, e) => _split.SplitterDistance = 260;

            _gridMissing.Dock = DockStyle.Fill;
            _gridMissing.ReadOnly = true;
            _gridMissing.AllowUserToAddRows = false;
            _gridMissing.AllowUserToDeleteRows = false;
            _gridMissing.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _gridMissing.DataSource = _missing;
            _gridMissing.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _gridMissing.MultiSelect = false;

            var menu = new ContextMenuStrip();
            // The context menu and the bottom buttons call the same two methods, so both act on
            // the grid's current row.
            menu.Items.Add("Copy CREATE INDEX", null, (s, e) => CopyCreateIndex());
            menu.Items.Add("Open CREATE INDEX…", null, (s, e) => OpenCreateIndex());
            _gridMissing.ContextMenuStrip = menu;

            _lblMissing.Dock = DockStyle.Top;
            _lblMissing.Height = 22;
            _lblMissing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            _lblMissing.Padding = new Padding(6, 0, 0, 0);
            _lblMissing.Text = $"Отсутствующие индексы: {_missing.Rows.Count}";

            _lblMode.Dock = DockStyle.Top;
            _lblMode.Height = 22;
            _lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            _lblMode.Padding = new Padding(6, 0, 0, 0);
            var suffix = queryExecuted ? " (запрос выполнен)" : " (запрос НЕ выполнялся)";
            _lblMode.Text = "Режим: " + (mode ?? string.Empty) + suffix;

            _lblOps.Dock = DockStyle.Top;
            _lblOps.Height = 22;
            _lblOps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            _lblOps.Padding = new Padding(6, 0, 0, 0);
            _lblOps.Text = $"Операторов: {_ops.Rows.Count}";

            _gridOps.Dock = DockStyle.Fill;
            _gridOps.ReadOnly = true;
            _gridOps.AllowUserToAddRows = false;
            _gridOps.AllowUserToDeleteRows = false;
            _gridOps.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _gridOps.DataSource = _ops;

            _tabs.Dock = DockStyle.Fill;
            _tabs.TabPages.Add(_tpMissing);
            _tabs.TabPages.Add(_tpOperators);

            // Docking runs from the last-added control to the first, so _lblMode takes the top
            // edge first, _lblMissing sits below it, and the Fill grid gets what remains; adding
            // the grid last would let it cover the labels.
            _tpMissing.Controls.Add(_gridMissing);
            _tpMissing.Controls.Add(_lblMissing);
            _tpMissing.Controls.Add(_lblMode);

            _tpOperators.Controls.Add(_gridOps);
            _tpOperators.Controls.Add(_lblOps);

            _tbXml.Dock = DockStyle.Fill;
            _tbXml.Font = new System.Drawing.Font("Consolas", 9.5f);
            _tbXml.Language = Language.XML;
            _tbXml.WordWrap = false;
            _tbXml.Text = _xml;

            _split.Panel1.Controls.Add(_tabs);
            _split.Panel2.Controls.Add(_tbXml);

            _btnCopyXml.Text = "Копировать XML";
            _btnCopyXml.Dock = DockStyle.Right;
            _btnCopyXml.Width = 140;
            // Clipboard.SetText throws on a null or empty string, so an empty plan is skipped
            // rather than copied.
            _btnCopyXml.Click += (s, e) =>
            {
                if (!string.IsNullOrEmpty(_xml))
                {
                    Clipboard.SetText(_xml);
                }
            };

            _btnSaveSqlplan.Text = "Сохранить .sqlplan…";
            _btnSaveSqlplan.Dock = DockStyle.Right;
            _btnSaveSqlplan.Width = 170;
            _btnSaveSqlplan.Click += (s, e) => SaveSqlplan();

            _btnCopyCreateIndex.Text = "Копировать CREATE INDEX";
            _btnCopyCreateIndex.Dock = DockStyle.Right;
            _btnCopyCreateIndex.Width = 160;
            _btnCopyCreateIndex.Click += (s, e) => CopyCreateIndex();

            _btnOpenCreateIndex.Text = "Открыть CREATE INDEX…";
            _btnOpenCreateIndex.Dock = DockStyle.Right;
            _btnOpenCreateIndex.Width = 170;
            _btnOpenCreateIndex.Click += (s, e) => OpenCreateIndex();

            _btnClose.Text = "Закрыть";
            _btnClose.Dock = DockStyle.Right;
            _btnClose.Width = 110;
            _btnClose.Click += (s, e) => Close();

            // The Right-docked buttons are laid out in reverse order of adding, so _btnCopyXml
            // ends up rightmost and _btnClose leftmost in the row.
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 42 };
            bottom.Controls.Add(_btnClose);
            bottom.Controls.Add(_btnOpenCreateIndex);
            bottom.Controls.Add(_btnCopyCreateIndex);
            bottom.Controls.Add(_btnSaveSqlplan);
            bottom.Controls.Add(_btnCopyXml);

            // The bottom panel is added after the Fill split, so it is docked first and the split
            // fills the space above it.
            Controls.Add(_split);
            Controls.Add(bottom);

            // enable/disable action buttons
            if (_missing.Rows.Count == 0)
            {
                _btnCopyCreateIndex.Enabled = false;
                _btnOpenCreateIndex.Enabled = false;
                _lblMissing.Text = "Отсутствующие индексы: 0 (не найдены в плане)";
            }

            if (_ops.Rows.Count == 0)
            {
                _lblOps.Text = "Операторов: 0 (не извлечено)";
            }
        }

        /// <summary>
        /// Returns null when nothing usable is selected, and callers treat null as "do nothing".
        /// </summary>
        private DataRow GetSelectedMissingRow()
        {
            try
            {
                if (_gridMissing.CurrentRow == null)
                {
                    return null;
                }

                // The bound DataRowView yields the exact underlying row even when the grid is
                // sorted, where grid position and table position can differ.
                if (_gridMissing.CurrentRow.DataBoundItem is DataRowView view)
                {
                    return view.Row;
                }

                // For example, a CurrentRow index of 2 with three table rows returns Rows[2],
                // while an index of 3 falls outside the range and returns null.
                var idx = _gridMissing.CurrentRow.Index;
                // Fallback when the row is not bound to a view: the grid index is mapped straight
                // onto the table's rows.
                if (idx < 0 || idx >= _missing.Rows.Count)
                {
                    return null;
                }

                return _missing.Rows[idx];
            }
            catch
            {
                return null;
            }
        }

        private void CopyCreateIndex()
        {
            var row = GetSelectedMissingRow();
            if (row == null)
            {
                return;
            }

            // A blank or whitespace-only script is treated as nothing to copy, which also keeps
            // Clipboard.SetText from receiving an empty string.
            var script = SqlExecutionPlan.BuildCreateIndexScript(row);
            if (!string.IsNullOrWhiteSpace(script))
            {
                Clipboard.SetText(script);
            }
        }

        private void OpenCreateIndex()
        {
            var row = GetSelectedMissingRow();
            if (row == null)
            {
                return;
            }

            var script = SqlExecutionPlan.BuildCreateIndexScript(row);
            // Same guard as the copy path, so an empty dialog is never opened.
            if (string.IsNullOrWhiteSpace(script))
            {
                return;
            }

            var frm = new TextExportForm("CREATE INDEX script", script);
            // Passing this as owner keeps the script window modal over the plan form.
            frm.ShowDialog(this);
        }

        private void SaveSqlplan()
        {
            using (var dlg = new SaveFileDialog())
            {
                // DefaultExt appends .sqlplan when the user types a file name without an
                // extension.
                dlg.Filter = "SQL Server Execution Plan (*.sqlplan)|*.sqlplan|All files|*.*";
                dlg.DefaultExt = "sqlplan";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // Writes the XML exactly as passed in, even if it is empty, overwriting any
                // existing file at the chosen path.
                File.WriteAllText(dlg.FileName, _xml);
            }
        }
    }
}
