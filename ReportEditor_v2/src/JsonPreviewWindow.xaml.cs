/*
 * Shows two texts side by side in read-only AvalonEdit editors, built from the same diff rows so
 * both panes have equal line counts and row i sits on line i + 1 in each. Scrolling is mirrored:
 * the wheel handler moves both editors itself, and ScrollOffsetChanged copies offsets from one
 * editor to the other. _scrollSync suppresses the echo. The window works either as a save
 * confirmation returning DialogResult or as a plain preview with only a close button.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;

namespace ReportEditor_v2
{
    /// <summary>
    /// Два AvalonEdit-редактора рядом: слева/справа, подсветка различий, общий скролл.
    /// </summary>
    public partial class JsonPreviewWindow : Window
    {
        /// <summary>
        /// Set while a scroll is applied programmatically, then cleared later at Background
        /// dispatcher priority, so offset-change events raised by that scroll are ignored instead
        /// of bouncing back.
        /// </summary>
        private bool _scrollSync;

        private readonly TextEditor _left;
        private readonly TextEditor _right;

        public JsonPreviewWindow(string originalJson, string newJson, string? summary = null, bool allowSave = true)
        {
            InitializeComponent();
            _left = OriginalEditor;
            _right = NewEditor;

            var rows = JsonLineDiff.Compare(originalJson, newJson);
            var (total, removed, added) = JsonLineDiff.CountChanges(rows);

            var sb = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(summary))
                sb.Append(summary).Append(" · ");
            // Example: one replaced line gives "diff: −1 / +1 строк". When a summary is given, it
            // is prefixed along with a separator.
            if (total == 0)
                sb.Append("изменений нет");
            else
                sb.Append($"diff: −{removed} / +{added} строк");

            DataContext = new JsonPreviewViewModel(sb.ToString(), allowSave);
            Title = allowSave ? "Сравнение JSON перед сохранением" : "Предпросмотр JSON";

            SaveButton.Visibility = allowSave ? Visibility.Visible : Visibility.Collapsed;
            CancelButton.Content = allowSave ? "Отмена" : "Закрыть";

            ConfigureEditor(_left);
            ConfigureEditor(_right);

            // Removed rows leave an empty line on the right and added rows an empty line on the
            // left, keeping the panes aligned line for line.
            _left.Text  = BuildPane(rows, left: true);
            _right.Text = BuildPane(rows, left: false);

            DiffLineBackgroundRenderer.Apply(_left,  rows, true);
            DiffLineBackgroundRenderer.Apply(_right, rows, false);

            // Колесо мыши — у обоих редакторов должен быть обработчик до того, как AvalonEdit
            // перехватит PreviewMouseWheel и прокрутит только себя.
            _left.PreviewMouseWheel  += Editor_PreviewMouseWheel;
            _right.PreviewMouseWheel += Editor_PreviewMouseWheel;

            _left.TextArea.TextView.ScrollOffsetChanged += (_, _) => SyncFrom(_left, _right);
            _right.TextArea.TextView.ScrollOffsetChanged += (_, _) => SyncFrom(_right, _left);

            // Первый diff-блок на экран
            int first = rows.FindIndex(r => r.Kind != JsonLineDiff.Kind.Equal);
            if (first >= 0)
            {
                // Scrolling is deferred to Loaded, after the editors are laid out. ScrollToLine is
                // 1-based, hence first + 1.
                Loaded += (_, _) =>
                {
                    try
                    {
                        _scrollSync = true;
                        _left.ScrollToLine(first + 1);
                        _right.ScrollToLine(first + 1);
                    }
                    catch { }
                    finally { Dispatcher.BeginInvoke(new Action(() => _scrollSync = false), System.Windows.Threading.DispatcherPriority.Background); }
                };
            }
        }

        private static void ConfigureEditor(TextEditor editor)
        {
            editor.Options.EnableHyperlinks      = false;
            editor.Options.EnableEmailHyperlinks = false;
            editor.ShowLineNumbers               = true;
            editor.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            editor.VerticalScrollBarVisibility   = ScrollBarVisibility.Visible;
            // Режим просмотра: текст только для чтения, но колесо мыши и горизонтальная прокрутка работают.
            editor.IsReadOnly = true;
            editor.Focusable  = true;
        }

        private void Editor_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (sender is not TextEditor src) return;
            // AvalonEdit сам обрабатывает PreviewMouseWheel и крутит только себя; мы перехватываем
            // событие здесь (до AvalonEdit) и прокручиваем оба редактора одинаково.
            int delta = e.Delta;
            // The wheel delta is subtracted so a forward turn (positive Delta) moves up; the
            // offset is clamped at 0.
            double offset = src.VerticalOffset - delta;
            if (offset < 0) offset = 0;
            _scrollSync = true;
            try
            {
                src.ScrollToVerticalOffset(offset);
                var other = (src == _left) ? _right : _left;
                other.ScrollToVerticalOffset(offset);
                // Both editors get the source offset, not their own, so the panes land on the same
                // lines even if they had drifted.
                other.ScrollToHorizontalOffset(src.HorizontalOffset);
            }
            finally { Dispatcher.BeginInvoke(new Action(() => _scrollSync = false), System.Windows.Threading.DispatcherPriority.Background); }
            // Marked handled so AvalonEdit does not scroll the source editor a second time.
            e.Handled = true;
        }

        private void SyncFrom(TextEditor source, TextEditor target)
        {
            if (_scrollSync) return;
            double offset = source.VerticalOffset;
            double h = source.HorizontalOffset;
            // Skips work when the target is already within half a unit on both axes.
            if (Math.Abs(target.VerticalOffset - offset) < 0.5 && Math.Abs(target.HorizontalOffset - h) < 0.5) return;
            _scrollSync = true;
            try
            {
                target.ScrollToVerticalOffset(offset);
                target.ScrollToHorizontalOffset(h);
            }
            finally { Dispatcher.BeginInvoke(new Action(() => _scrollSync = false), System.Windows.Threading.DispatcherPriority.Background); }
        }

        /// <summary>
        /// Объединяет строки diff в текст; формат переводов строк фиксированный — `\n`.
        /// </summary>
        private static string BuildPane(List<JsonLineDiff.Row> rows, bool left)
        {
            var sb = new StringBuilder(Math.Max(64, rows.Count * 8));
            for (int i = 0; i < rows.Count; i++)
            {
                if (i > 0) sb.Append('\n');
                sb.Append(left ? rows[i].Left : rows[i].Right);
            }
            return sb.ToString();
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Setting DialogResult throws InvalidOperationException when the window was not
                // opened with ShowDialog; in that case it is closed directly.
                DialogResult = true;
            }
            catch (InvalidOperationException)
            {
                Close();
            }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // In preview mode there is no result to report, so the window just closes.
            if (SaveButton.Visibility != Visibility.Visible)
            {
                Close();
                return;
            }
            try
            {
                DialogResult = false;
            }
            catch (InvalidOperationException)
            {
                Close();
            }
        }
    }

    public sealed class JsonPreviewViewModel
    {
        /// <summary>
        /// Holds the summary line and the save flag for binding in the window.
        /// </summary>
        public JsonPreviewViewModel(string summary, bool allowSave)
        {
            Summary = summary;
            AllowSave = allowSave;
        }

        public string Summary { get; }
        public bool AllowSave { get; }
    }
}
