/*
 * Shows a block of text in a resizable dialog, with syntax highlighting picked from how the text
 * begins. The editor fills the window, and a bottom strip holds buttons that copy the whole text
 * to the clipboard or close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Console
{
    public sealed class CellViewerForm : Form
    {
        private readonly FastColoredTextBoxNS.FastColoredTextBox _tb = new FastColoredTextBoxNS.FastColoredTextBox();
        private readonly Button _btnCopy = new Button();
        private readonly Button _btnClose = new Button();

        public CellViewerForm(string title, string text)
        {
            Text = string.IsNullOrWhiteSpace(title) ? "Просмотр" : title;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(900, 600);

            _tb.Dock = DockStyle.Fill;
            _tb.Font = new Font("Consolas", 10f);
            _tb.WordWrap = false;
            // The language is chosen from the raw argument, so null or blank text gets Custom
            // highlighting.
            _tb.Language = TextExportForm_DetectLanguage(text);
            _tb.Text = text ?? string.Empty;

            _btnCopy.Text = "Копировать";
            _btnCopy.Dock = DockStyle.Right;
            _btnCopy.Width = 120;
            // Copying is skipped for empty text because Clipboard.SetText throws on an empty
            // string.
            _btnCopy.Click += (s, e) => { if (!string.IsNullOrEmpty(_tb.Text)) Clipboard.SetText(_tb.Text); };

            _btnClose.Text = "Закрыть";
            _btnClose.Dock = DockStyle.Right;
            _btnClose.Width = 120;
            _btnClose.Click += (s, e) => Close();

            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            bottom.Controls.Add(_btnClose);
            bottom.Controls.Add(_btnCopy);

            Controls.Add(_tb);
            // The bottom panel is added after the Fill editor, so it takes its strip first and the
            // editor fills what remains.
            Controls.Add(bottom);
        }

        /// <summary>
        /// Looks only at the first non-blank character. For example, "  [1,2]" gives JS,
        /// "&lt;a/&gt;" gives XML, and "UPDATE t" or any other text gives SQL.
        /// </summary>
        private static FastColoredTextBoxNS.Language TextExportForm_DetectLanguage(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return FastColoredTextBoxNS.Language.Custom;
            var t = text.TrimStart();
            if (t.StartsWith("{") || t.StartsWith("[")) return FastColoredTextBoxNS.Language.JS;
            if (t.StartsWith("<?xml") || t.StartsWith("<")) return FastColoredTextBoxNS.Language.XML;
            return FastColoredTextBoxNS.Language.SQL;
        }
    }
}
