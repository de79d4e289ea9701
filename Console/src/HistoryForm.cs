/*
 * Shows the session's query history in a read-only grid, newest first, and hands the full text of
 * a chosen entry back through a callback. The constructor takes a reversed copy of the list and
 * binds the grid to it. Double-clicking a row and pressing the insert button both end in
 * PickSelected, which calls the callback and then closes the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Console
{
    /// <summary>
    /// История запросов сеанса: последние сверху; выбранный запрос передаётся в редактор.
    /// </summary>
    public sealed class HistoryForm : Form
    {
        private readonly DataGridView _grid = new DataGridView();
        private readonly Button _btnInsert = new Button();
        private readonly Button _btnClose = new Button();
        /// <summary>
        /// Data source of the grid: a reversed copy, so the caller's list keeps its own order.
        /// </summary>
        private readonly List<QueryExecutionRecord> _records;
        private readonly Action<string> _onPick;

        public HistoryForm(List<QueryExecutionRecord> history, Action<string> onPick)
        {
            // A null history gives an empty grid rather than an error. Example: entries A, B and C
            // recorded in that order are shown as C, B, A.
            _records = (history ?? new List<QueryExecutionRecord>()).AsEnumerable().Reverse().ToList();
            _onPick = onPick;

            Text = "История запросов";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(1000, 600);

            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.MultiSelect = false;
            // Columns are declared by hand and bound by DataPropertyName, so only these seven
            // properties appear; FullQuery, which PickSelected hands back, is not shown.
            _grid.AutoGenerateColumns = false;
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "StartedAt", HeaderText = "Начало", DataPropertyName = "StartedAt", Width = 140 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Elapsed", HeaderText = "Время", DataPropertyName = "Elapsed", Width = 90 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Status", HeaderText = "Статус", DataPropertyName = "Status", Width = 80 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Database", HeaderText = "База данных", DataPropertyName = "Database", Width = 120 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Rows", HeaderText = "Строк", DataPropertyName = "Rows", Width = 70 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "QueryPreview", HeaderText = "Запрос", DataPropertyName = "QueryPreview", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Error", HeaderText = "Ошибка", DataPropertyName = "Error", Width = 200 });
            _grid.DataSource = _records;
            // RowIndex is -1 for a double-click on the header, and that case is ignored.
            _grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) PickSelected(); };

            _btnInsert.Text = "В редактор";
            _btnInsert.Dock = DockStyle.Right;
            _btnInsert.Width = 120;
            _btnInsert.Click += (s, e) => PickSelected();

            _btnClose.Text = "Закрыть";
            _btnClose.Dock = DockStyle.Right;
            _btnClose.Width = 120;
            _btnClose.Click += (s, e) => Close();

            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            bottom.Controls.Add(_btnClose);
            bottom.Controls.Add(_btnInsert);

            // The grid is added before the bottom panel so that the docked panel claims its strip
            // first and the filled grid does not run under it.
            Controls.Add(_grid);
            Controls.Add(bottom);
        }

        /// <summary>
        /// В редактор уходит полный текст выбранного запроса, после чего окно закрывается.
        /// </summary>
        private void PickSelected()
        {
            // Nothing happens when no row is current or the current row is not bound to a record.
            if (_grid.CurrentRow?.DataBoundItem is not QueryExecutionRecord record)
                return;
            _onPick?.Invoke(record.FullQuery);
            Close();
        }
    }
}
