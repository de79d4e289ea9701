/*
 * Hosts an Extended Events profiling session in a window. Start creates a SqlXeProfiler for the
 * connection string, optionally limited to the database id from the supplied callback, and a
 * one-second timer then re-reads the whole event buffer into the grid. Stop and closing the window
 * both halt the timer, take a final read and dispose the profiler. A null _profiler is the shared
 * signal that no session runs, and every handler checks it first.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Console
{
    /// <summary>
    /// Окно профайлера SQL Server (Extended Events): старт и стоп сессии, события обновляются раз в секунду.
    /// </summary>
    public sealed class ProfilerForm : Form
    {
        private readonly string _connectionString;
        /// <summary>
        /// Called only when Start is pressed with the checkbox ticked, so the database id is taken
        /// at that moment and not when the window is built.
        /// </summary>
        private readonly Func<int> _getDbId;
        private readonly DataGridView _grid = new DataGridView();
        private readonly Button _btnStart = new Button();
        private readonly Button _btnStop = new Button();
        private readonly CheckBox _chbCurrentDb = new CheckBox();
        private readonly Label _lblInfo = new Label();
        /// <summary>
        /// This is a Windows Forms timer, so Tick and the grid update run on the UI thread; it
        /// starts only after a session has started.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 1000 };
        private SqlXeProfiler _profiler;

        public ProfilerForm(string connectionString, Func<int> getDbId)
        {
            _connectionString = connectionString;
            _getDbId = getDbId;

            Text = "Профайлер (XE)";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(1200, 700);

            _btnStart.Text = "Старт";
            _btnStart.Width = 100;
            _btnStart.Dock = DockStyle.Left;
            _btnStart.Click += (s, e) => StartProfiler();

            _btnStop.Text = "Стоп";
            _btnStop.Width = 100;
            _btnStop.Dock = DockStyle.Left;
            _btnStop.Enabled = false;
            _btnStop.Click += (s, e) => StopProfiler();

            _chbCurrentDb.Text = "Только текущая база";
            _chbCurrentDb.Checked = true;
            _chbCurrentDb.Width = 170;
            _chbCurrentDb.Dock = DockStyle.Left;

            _lblInfo.Dock = DockStyle.Fill;
            _lblInfo.TextAlign = ContentAlignment.MiddleLeft;

            // Docked children are laid out in reverse order of adding, so Start ends up leftmost,
            // then Stop and the checkbox, and the label added first fills what is left.
            var top = new Panel { Dock = DockStyle.Top, Height = 36 };
            top.Controls.Add(_lblInfo);
            top.Controls.Add(_chbCurrentDb);
            top.Controls.Add(_btnStop);
            top.Controls.Add(_btnStart);

            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.CellDoubleClick += (s, e) =>
            {
                // RowIndex is -1 for a header click, and rows without SQL text open nothing.
                if (e.RowIndex >= 0 && _grid.Rows[e.RowIndex].DataBoundItem is ProfilerEvent ev && !string.IsNullOrWhiteSpace(ev.SqlText))
                    new CellViewerForm(ev.EventName, ev.SqlText).ShowDialog(this);
            };

            // The grid is added before the top panel so the panel docks first and the grid fills
            // the space below it.
            Controls.Add(_grid);
            Controls.Add(top);

            _timer.Tick += (s, e) => ReadEvents();
            FormClosing += (s, e) => StopProfiler();
        }

        private void StartProfiler()
        {
            try
            {
                int? dbId = _chbCurrentDb.Checked ? _getDbId() : (int?)null;
                _profiler = new SqlXeProfiler(_connectionString);
                _profiler.Start(dbId);
                _btnStart.Enabled = false;
                _btnStop.Enabled = true;
                _chbCurrentDb.Enabled = false;
                _lblInfo.Text = "Сессия: " + _profiler.SessionName;
                _timer.Start();
            }
            catch (Exception ex)
            {
                // Leaving the field null keeps the timer, Stop and FormClosing handlers inert
                // after a failed start.
                _profiler = null;
                MessageBox.Show(ex.Message, "Профайлер", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Сессия на сервере останавливается и удаляется; показанные события остаются в окне.
        /// </summary>
        private void StopProfiler()
        {
            // The timer stops first so no tick fires during disposal; the early return also covers
            // closing the window when no session was started.
            _timer.Stop();
            if (_profiler == null)
                return;
            // One last read keeps on screen the events captured since the previous tick.
            ReadEvents();
            _profiler.Dispose();
            _profiler = null;
            _btnStart.Enabled = true;
            _btnStop.Enabled = false;
            _chbCurrentDb.Enabled = true;
        }

        /// <summary>
        /// Буфер сессии читается целиком, поэтому список заменяется, а не дополняется; новые события сверху.
        /// </summary>
        private void ReadEvents()
        {
            if (_profiler == null)
                return;
            try
            {
                var events = _profiler.ReadEvents().OrderByDescending(x => x.Timestamp).ToList();
                _grid.DataSource = events;
                _lblInfo.Text = $"Сессия: {_profiler.SessionName}  |  Событий: {events.Count}";
            }
            catch (Exception ex)
            {
                // An error stops only the timer; the session stays, and Stop remains enabled to
                // end it.
                _timer.Stop();
                MessageBox.Show(ex.Message, "Профайлер", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
