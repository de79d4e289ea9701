// Stand-in for FastColoredTextBoxNS.AutocompleteMenu (FastColoredTextBox): word completion list under the caret.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    /// <summary>List of completion words.</summary>
    public class AutocompleteListView : ListBox
    {
        internal List<string> Words { get; private set; } = new List<string>();

        public void SetAutocompleteItems(IEnumerable<string> items)
        {
            Words = items.Distinct().ToList();
        }
    }

    /// <summary>Drop-down that offers the words starting with the fragment before the caret.</summary>
    public class AutocompleteMenu : ToolStripDropDown
    {
        private readonly FastColoredTextBox tb;

        public AutocompleteMenu(FastColoredTextBox tb)
        {
            this.tb = tb;
            AutoClose = false;
            Padding = Padding.Empty;
            Items = new AutocompleteListView { Size = new Size(220, 120), IntegralHeight = false, BindingContext = new BindingContext() };
            base.Items.Add(new ToolStripControlHost(Items) { Padding = Padding.Empty, Margin = Padding.Empty, AutoSize = false, Size = Items.Size });
            Items.DoubleClick += (s, e) => Complete();
            tb.TextChanged += (s, e) => ShowMatches();
            tb.KeyDown += TextBoxKeyDown;
            tb.LostFocus += (s, e) => { if (!Items.Focused) Close(); };
        }

        public new AutocompleteListView Items { get; }

        public int MinFragmentLength { get; set; } = 2;

        private int FragmentStart()
        {
            int start = tb.SelectionStart;
            string text = tb.Text;
            // Only letters, digits and underscores count toward the fragment here; the library's
            // menu takes it by its SearchPattern, which by default also takes dots.
            while (start > 0 && (char.IsLetterOrDigit(text[start - 1]) || text[start - 1] == '_'))
                start--;
            return start;
        }

        /// <summary>
        /// Runs on every text change and shows the list at once; the library's menu waits for its
        /// AppearInterval first.
        /// </summary>
        private void ShowMatches()
        {
            int start = FragmentStart();
            string fragment = tb.Text.Substring(start, tb.SelectionStart - start);
            List<string> matches = fragment.Length < MinFragmentLength ? new List<string>()
                : Items.Words.Where(w => w.StartsWith(fragment, StringComparison.OrdinalIgnoreCase) && w.Length > fragment.Length).ToList();
            if (matches.Count == 0)
            {
                Close();
                return;
            }
            Items.DataSource = matches;
            Point caret = tb.GetPositionFromCharIndex(tb.SelectionStart);
            // Shown through Visible: Mono's Show gives the keyboard to the drop-down, and the keys belong to the editor.
            Location = tb.PointToScreen(new Point(caret.X, caret.Y + tb.Font.Height + 2));
            Visible = true;
            tb.Focus();
        }

        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (!Visible)
                return;
            switch (e.KeyCode)
            {
                case Keys.Down:
                    Items.SelectedIndex = Math.Min(Items.Items.Count - 1, Items.SelectedIndex + 1);
                    e.Handled = true;
                    break;
                case Keys.Up:
                    Items.SelectedIndex = Math.Max(0, Items.SelectedIndex - 1);
                    e.Handled = true;
                    break;
                case Keys.Enter:
                case Keys.Tab:
                    Complete();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Escape:
                    Close();
                    e.Handled = true;
                    break;
            }
        }

        private void Complete()
        {
            if (Items.SelectedItem is string word)
            {
                int start = FragmentStart();
                tb.Select(start, tb.SelectionStart - start);
                tb.SelectedText = word;
            }
            Close();
            tb.Focus();
        }
    }
}
