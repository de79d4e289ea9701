/*
 * Builds a query tab as a form: an SQL editor on top and, below it, a results page with a status
 * line and a messages page, laid out through nested Krypton workspace cells. The tab does not run
 * queries itself. Its context menu raises OnExecuteRequested, and the owner reports back through
 * SetGridInfoText and SetSelectedGridRowCount, whose three fields are merged into one status
 * label. The editing helpers work on character offsets into QueryTextBox.Text, and
 * GetSelectedLines widens a selection to whole lines for the line-based ones. Closing the tab
 * offers to save a non-empty query and can cancel the close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Console;
using FastColoredTextBoxNS;
using Krypton.Navigator;
using Krypton.Toolkit;
using Krypton.Workspace;

namespace ConsoleQueryEditor.Controls
{
    /// <summary>
    /// Вкладка запроса: редактор SQL сверху, снизу страницы "Результат" (гриды наборов) и "Сообщение".
    /// Главное окно находит дочерние элементы по именам, поэтому имена менять нельзя.
    /// </summary>
    public class fQuery : Form
    {
        private KryptonWorkspace kryptonWorkspace1;
        private KryptonWorkspaceCell kryptonWorkspaceCell1;
        private KryptonWorkspaceCell kryptonWorkspaceCell2;
        private KryptonPage kpQuery;
        private KryptonPage kpGrid;
        private KryptonPage kpMessage;
        private TableLayoutPanel tlpGrid;
        /// <summary>
        /// Holds the result grids inside the results page; nothing in this class adds cells to it.
        /// </summary>
        private KryptonWorkspace kryptonWorkspace2;
        private Label lblGridInfo;
        private KryptonTextBox krtbMessage;
        private ContextMenuStrip cmsQuery;
        /// <summary>
        /// Attached to QueryTextBox; its items come from RefreshAutocompleteKeywords.
        /// </summary>
        private AutocompleteMenu autocompleteMenu;

        /// <summary>
        /// These parts are kept between calls so that SetGridInfoText can change one part and keep
        /// the other; blank parts are dropped when the label is rebuilt.
        /// </summary>
        private string _gridStatus = string.Empty;
        private string _gridInfo = string.Empty;
        /// <summary>
        /// Row count of the set that was last clicked; while it is null, it is left out of the
        /// status line.
        /// </summary>
        private int? _selectedGridRows;

        /// <summary>
        /// Редактор текста запроса.
        /// </summary>
        public FastColoredTextBox QueryTextBox { get; private set; }

        /// <summary>
        /// false, если пользователь отменил закрытие вкладки.
        /// </summary>
        public bool isClose = true;

        /// <summary>
        /// Запрос на выполнение (или отмену) из самой вкладки.
        /// </summary>
        public event EventHandler OnExecuteRequested;

        public fQuery()
        {
            // Must run first, because autocompleteMenu is created inside InitializeComponent and
            // the next call uses it.
            InitializeComponent();
            RefreshAutocompleteKeywords();
        }

        /// <summary>
        /// Creates and wires every control in code. A vertical workspace puts the editor cell above
        /// a cell holding the results and messages pages. The results page is a two-row table: the
        /// grid workspace takes the remaining height and the status label gets a fixed 22-pixel
        /// row. The results page is selected at start, and the context-menu item only raises
        /// OnExecuteRequested.
        /// </summary>
        private void InitializeComponent()
        {
            QueryTextBox = new FastColoredTextBox();
            kryptonWorkspace1 = new KryptonWorkspace();
            kryptonWorkspaceCell1 = new KryptonWorkspaceCell();
            kryptonWorkspaceCell2 = new KryptonWorkspaceCell();
            kpQuery = new KryptonPage();
            kpGrid = new KryptonPage();
            kpMessage = new KryptonPage();
            tlpGrid = new TableLayoutPanel();
            kryptonWorkspace2 = new KryptonWorkspace();
            lblGridInfo = new Label();
            krtbMessage = new KryptonTextBox();
            cmsQuery = new ContextMenuStrip();

            // QueryTextBox
            QueryTextBox.Name = "QueryTextBox";
            QueryTextBox.Dock = DockStyle.Fill;
            QueryTextBox.Language = Language.SQL;
            QueryTextBox.WordWrap = false;
            QueryTextBox.CommentPrefix = "--";
            QueryTextBox.Font = new Font("Consolas", 10F);
            QueryTextBox.ContextMenuStrip = cmsQuery;
            autocompleteMenu = new AutocompleteMenu(QueryTextBox);

            cmsQuery.Items.Add("Выполнить (F5)", null, (s, e) => OnExecuteRequested?.Invoke(this, EventArgs.Empty));

            // kpQuery
            kpQuery.Name = "kpQuery";
            kpQuery.Text = Translate.krbQueries;
            kpQuery.Controls.Add(QueryTextBox);

            // kryptonWorkspace2: ячейки с гридами наборов
            kryptonWorkspace2.Name = "kryptonWorkspace2";
            kryptonWorkspace2.Dock = DockStyle.Fill;

            // lblGridInfo
            lblGridInfo.Name = "lblGridInfo";
            lblGridInfo.Dock = DockStyle.Fill;
            lblGridInfo.TextAlign = ContentAlignment.MiddleLeft;

            // tlpGrid
            tlpGrid.Name = "tlpGrid";
            tlpGrid.Dock = DockStyle.Fill;
            tlpGrid.ColumnCount = 1;
            tlpGrid.RowCount = 2;
            tlpGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpGrid.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpGrid.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            tlpGrid.Controls.Add(kryptonWorkspace2, 0, 0);
            tlpGrid.Controls.Add(lblGridInfo, 0, 1);

            // kpGrid
            kpGrid.Name = "kpGrid";
            kpGrid.Text = Translate.kpGrid;
            kpGrid.Controls.Add(tlpGrid);

            // krtbMessage
            krtbMessage.Name = "krtbMessage";
            krtbMessage.Dock = DockStyle.Fill;
            krtbMessage.Multiline = true;
            krtbMessage.ReadOnly = true;
            krtbMessage.ScrollBars = ScrollBars.Both;
            krtbMessage.WordWrap = false;
            krtbMessage.Font = new Font("Consolas", 10F);

            // kpMessage
            kpMessage.Name = "kpMessage";
            kpMessage.Text = Translate.kpMessage;
            kpMessage.Controls.Add(krtbMessage);

            // kryptonWorkspaceCell1: редактор
            kryptonWorkspaceCell1.Name = "kryptonWorkspaceCell1";
            kryptonWorkspaceCell1.Pages.Add(kpQuery);

            // kryptonWorkspaceCell2: результат и сообщения
            kryptonWorkspaceCell2.Name = "kryptonWorkspaceCell2";
            kryptonWorkspaceCell2.Pages.AddRange(new[] { kpGrid, kpMessage });
            kryptonWorkspaceCell2.SelectedPage = kpGrid;

            // kryptonWorkspace1: редактор над результатом
            kryptonWorkspace1.Name = "kryptonWorkspace1";
            kryptonWorkspace1.Dock = DockStyle.Fill;
            kryptonWorkspace1.Root.Orientation = Orientation.Vertical;
            kryptonWorkspace1.Root.Children.AddRange(new System.ComponentModel.Component[] { kryptonWorkspaceCell1, kryptonWorkspaceCell2 });

            // fQuery
            Controls.Add(kryptonWorkspace1);
            Name = "fQuery";
            ClientSize = new Size(800, 600);
            FormClosing += fQuery_FormClosing;
        }

        /// <summary>
        /// При закрытии вкладки пользователем предлагается сохранить непустой запрос; отмена оставляет вкладку.
        /// </summary>
        private void fQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reset on every close attempt so that a cancel from an earlier attempt does not stay
            // in effect.
            isClose = true;
            // Closes started by code, by Windows or by the owner form are never prompted, and
            // neither is an empty or whitespace-only query.
            if (e.CloseReason != CloseReason.UserClosing || string.IsNullOrWhiteSpace(QueryTextBox.Text))
                return;

            var answer = MessageBox.Show(Translate.SaveQuery, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Yes saves and closes, No closes without saving, and Cancel keeps the tab.
            if (answer == DialogResult.Yes)
            {
                using var sfd = new SaveFileDialog { Filter = "SQL|*.sql|Все файлы|*.*", DefaultExt = "sql" };
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(sfd.FileName, QueryTextBox.Text);
                    return;
                }
                // Cancelling the save dialog is treated like Cancel below, so the tab stays open
                // with its text.
                answer = DialogResult.Cancel;
            }

            if (answer == DialogResult.Cancel)
            {
                // isClose and e.Cancel are set together, so the field matches the outcome of this
                // attempt.
                isClose = false;
                e.Cancel = true;
            }
        }

        public void ApplyTheme(bool dark)
        {
            // Only the editor, the message box and the status label are recolored; nothing else on
            // the tab is changed here.
            Color back = dark ? Color.FromArgb(30, 30, 30) : SystemColors.Window;
            Color fore = dark ? Color.Gainsboro : SystemColors.WindowText;
            QueryTextBox.BackColor = back;
            QueryTextBox.ForeColor = fore;
            QueryTextBox.SelectionColor = dark ? Color.FromArgb(51, 153, 255) : SystemColors.Highlight;
            krtbMessage.BackColor = back;
            krtbMessage.ForeColor = fore;
            lblGridInfo.BackColor = dark ? Color.FromArgb(45, 45, 48) : SystemColors.Control;
            lblGridInfo.ForeColor = dark ? Color.Gainsboro : SystemColors.ControlText;
        }

        /// <summary>
        /// Строка состояния под гридами: null оставляет прежнее значение части.
        /// </summary>
        public void SetGridInfoText(string status, string info)
        {
            if (status != null) _gridStatus = status;
            if (info != null) _gridInfo = info;
            UpdateGridInfo();
        }

        /// <summary>
        /// Число строк набора, по которому щёлкнули; null убирает его из строки состояния.
        /// </summary>
        public void SetSelectedGridRowCount(int? rows)
        {
            _selectedGridRows = rows;
            UpdateGridInfo();
        }

        private void UpdateGridInfo()
        {
            // The order is fixed: status, then info, then the row count. Example: status "Готово",
            // empty info and 1500 rows give "Готово  |  Строк в наборе: 1 500" under Russian
            // culture, since N0 uses the current culture's group separator and no decimals.
            var parts = new List<string> { _gridStatus, _gridInfo };
            if (_selectedGridRows.HasValue)
                parts.Add($"Строк в наборе: {_selectedGridRows.Value:N0}");
            lblGridInfo.Text = string.Join("  |  ", parts.Where(p => !string.IsNullOrWhiteSpace(p)));
        }

        /// <summary>
        /// Слова автодополнения берутся из ConsoleOptions.keywords (ключевые слова и имена объектов базы).
        /// </summary>
        public void RefreshAutocompleteKeywords()
        {
            // Loads the menu from ConsoleOptions.keywords; the constructor calls it once.
            autocompleteMenu.Items.SetAutocompleteItems(ConsoleOptions.keywords);
        }

        /// <summary>
        /// Начало первой и конец последней строки, которых касается выделение.
        /// </summary>
        private void GetSelectedLines(out int start, out int end)
        {
            // Offsets index QueryTextBox.Text. Example with "ab\ncd\nef": a caret inside "cd"
            // gives start 3 and end 5. Selecting "ab\n" from 0 gives start 0 and end 2, because
            // the trailing break is dropped before the search.
            string text = QueryTextBox.Text;
            int selStart = QueryTextBox.SelectionStart;
            int selEnd = selStart + QueryTextBox.SelectionLength;
            // A selection ending right after a line break does not take in the next line.
            if (QueryTextBox.SelectionLength > 0 && selEnd > 0 && text[selEnd - 1] == '\n')
                selEnd--;
            // At offset 0 there is nothing before the caret, so LastIndexOf is never called with a
            // negative start index. Otherwise the line starts just after the previous break, or at
            // 0 when there is none (-1 + 1).
            start = selStart == 0 ? 0 : text.LastIndexOf('\n', selStart - 1) + 1;
            end = text.IndexOf('\n', selEnd);
            // With no later break, the last line runs to the end of the text. Otherwise a '\r'
            // before the break is excluded, so CRLF endings stay outside the block.
            if (end < 0) end = text.Length;
            else if (end > 0 && text[end - 1] == '\r') end--;
        }

        /// <summary>
        /// Rewrites every line touched by the selection through change and puts the whole block
        /// back with one SelectedText assignment. Lines are split on '\n' only, so with CRLF text
        /// every line but the last keeps its '\r' at the end, and the join restores it. The new
        /// block is left selected, so a second comment or uncomment acts on the same lines.
        /// </summary>
        private void ReplaceLines(Func<string, string> change)
        {
            GetSelectedLines(out int start, out int end);
            string block = QueryTextBox.Text.Substring(start, end - start);
            string[] lines = block.Split('\n');
            string result = string.Join("\n", lines.Select(change));
            QueryTextBox.Select(start, end - start);
            QueryTextBox.SelectedText = result;
            QueryTextBox.Select(start, result.Length);
        }

        /// <summary>
        /// Ctrl+K, C: строки выделения комментируются префиксом "--".
        /// </summary>
        public void CommentSelection()
        {
            // Example: "select 1" becomes "--select 1"; empty lines inside the block get the
            // prefix too.
            ReplaceLines(line => QueryTextBox.CommentPrefix + line);
        }

        /// <summary>
        /// Ctrl+K, U: с начала строк выделения снимается префикс "--" (после отступа).
        /// </summary>
        public void UncommentSelection()
        {
            string prefix = QueryTextBox.CommentPrefix;
            ReplaceLines(line =>
            {
                // The indent of leading spaces and tabs is measured so that the prefix is looked
                // for after it and the indent is kept: "    --x" becomes "    x", while "x -- y"
                // is unchanged.
                int indent = line.Length - line.TrimStart(' ', '\t').Length;
                return string.CompareOrdinal(line, indent, prefix, 0, prefix.Length) == 0 ? line.Remove(indent, prefix.Length) : line;
            });
        }

        /// <summary>
        /// Ctrl+Shift+U: ключевые слова SQL в верхний регистр; строки в кавычках и комментарии не меняются.
        /// Именами объектов базы считаются слова списка, записанные не заглавными буквами, - их регистр не трогается.
        /// </summary>
        public void UppercaseKeywords()
        {
            // Only list entries written fully in upper case count as keywords, and the lookup
            // ignores case. Mixed- or lower-case entries are taken as object names and left alone.
            // Example: with "SELECT" and "FROM" in the list, "select id from t" becomes "SELECT id
            // FROM t".
            var keywords = new HashSet<string>(ConsoleOptions.keywords.Where(k => k == k.ToUpperInvariant()), StringComparer.OrdinalIgnoreCase);
            string text = QueryTextBox.Text;
            // The order of the alternatives matters. A quoted literal (with '' inside it), a line
            // comment or a block comment is matched whole before the word branch, so words inside
            // them never reach the word branch. Singleline lets a block comment span lines.
            string result = Regex.Replace(text, @"'(?:[^']|'')*'|--[^\n]*|/\*.*?\*/|\b\w+\b", m =>
                keywords.Contains(m.Value) ? m.Value.ToUpperInvariant() : m.Value, RegexOptions.Singleline);
            if (result == text)
                return;
            // Upper-casing keeps the text length, so the old selection offsets still point at the
            // same characters after the whole text is replaced.
            int selStart = QueryTextBox.SelectionStart;
            int selLength = QueryTextBox.SelectionLength;
            QueryTextBox.Text = result;
            QueryTextBox.Select(selStart, selLength);
        }

        /// <summary>
        /// Ctrl+G: переход к строке с указанным номером.
        /// </summary>
        public void GoToLine()
        {
            // The line count is the number of '\n' characters plus one, so a text ending in a
            // break counts an empty last line.
            string text = QueryTextBox.Text;
            int lineCount = text.Count(c => c == '\n') + 1;
            using var form = new Form
            {
                Text = "Перейти к строке",
                StartPosition = FormStartPosition.CenterParent,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false,
                MinimizeBox = false,
                ShowInTaskbar = false,
                ClientSize = new Size(300, 90)
            };
            var lbl = new Label { Left = 12, Top = 12, Width = 276, Text = $"Номер строки (1 - {lineCount}):" };
            // The bounds 1..lineCount guarantee that the search loop below always finds enough
            // line breaks.
            var nud = new NumericUpDown { Left = 12, Top = 34, Width = 276, Minimum = 1, Maximum = lineCount, Value = 1 };
            var ok = new Button { Text = "OK", Left = 112, Top = 60, Width = 85, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Отмена", Left = 203, Top = 60, Width = 85, DialogResult = DialogResult.Cancel };
            form.Controls.AddRange(new Control[] { lbl, nud, ok, cancel });
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            // Any result other than OK, including closing the dialog, leaves the caret where it
            // was.
            if (form.ShowDialog(this) != DialogResult.OK)
                return;

            int index = 0;
            for (int line = 1; line < (int)nud.Value; line++)
                index = text.IndexOf('\n', index) + 1;
            // A zero-length selection puts the caret at the line start; DoSelectionVisible scrolls
            // it into view before focus returns to the editor.
            QueryTextBox.Select(index, 0);
            QueryTextBox.DoSelectionVisible();
            QueryTextBox.Focus();
        }

        /// <summary>
        /// Ctrl+D: выделенный текст повторяется сразу за выделением, без выделения - текущая строка под ней.
        /// </summary>
        public void DuplicateLineOrSelection()
        {
            // With a selection, the copy is inserted right after it and becomes the new selection.
            // Example: in "abc" with "b" selected, the text becomes "abbc" and the second "b" is
            // selected.
            if (QueryTextBox.SelectionLength > 0)
            {
                string selected = QueryTextBox.SelectedText;
                int end = QueryTextBox.SelectionStart + QueryTextBox.SelectionLength;
                QueryTextBox.Select(end, 0);
                QueryTextBox.SelectedText = selected;
                QueryTextBox.Select(end, selected.Length);
                return;
            }

            // With no selection, GetSelectedLines yields only the caret's line, without its
            // terminator.
            GetSelectedLines(out int start, out int lineEnd);
            string line = QueryTextBox.Text.Substring(start, lineEnd - start);
            int caret = QueryTextBox.SelectionStart;
            QueryTextBox.Select(lineEnd, 0);
            QueryTextBox.SelectedText = "\n" + line;
            // The caret moves by the line length plus the inserted break, which keeps its column
            // on the copy. Example: "ab\ncd" with the caret at 1 becomes "ab\nab\ncd", and the
            // caret goes to 4, column 1 of the new line.
            QueryTextBox.Select(caret + line.Length + 1, 0);
        }
    }
}
