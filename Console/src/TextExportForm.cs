/*
 * Shows a piece of text in a window with syntax colouring and lets the user copy it or save it to
 * a file. The constructor builds every control. A FastColoredTextBox fills the form, and its
 * language is guessed from the text's first non-blank characters. A bottom panel holds three
 * right-docked buttons.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Console
{
	/// <summary>
	/// Простое окно просмотра/экспорта текста с Syntax highlight
	/// </summary>
	public sealed class TextExportForm : Form
	{
		private readonly FastColoredTextBoxNS.FastColoredTextBox _tb = new FastColoredTextBoxNS.FastColoredTextBox();
        private readonly System.Windows.Forms.Button _btnCopy = new System.Windows.Forms.Button();
        private readonly System.Windows.Forms.Button _btnSave = new System.Windows.Forms.Button();
		private readonly System.Windows.Forms.Button _btnClose = new System.Windows.Forms.Button();

		public TextExportForm(string title, string text)
		{
            this.Text = string.IsNullOrWhiteSpace(title) ? "Просмотр" : title;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(1000, 700);

            // Content
            this._tb.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tb.Font = new System.Drawing.Font("Consolas", 10);
            this._tb.WordWrap = false;
            this._tb.Language = DetectLanguage(text);
            this._tb.Text = text ?? string.Empty;

            // Bottom bar
            this._btnCopy.Text = "Копировать";
            this._btnCopy.Dock = DockStyle.Right;
            this._btnCopy.Width = 120;
            // Clipboard.SetText throws on an empty string, so copying is skipped when there is
            // nothing to copy.
            this._btnCopy.Click += (s, e) => { var s0=this._tb.Text ?? string.Empty; if (s0.Length > 0) Clipboard.SetText(s0); };

            this._btnSave.Text = "Сохранить…";
            this._btnSave.Dock = DockStyle.Right;
            this._btnSave.Width = 120;
            this._btnSave.Click += (s, e) => { SaveToFile(); };

            this._btnClose.Text = "Закрыть";
            this._btnClose.Dock = DockStyle.Right;
            this._btnClose.Width = 120;
            this._btnClose.Click += (s, e) => { Close(); };

			// With right docking, the control added last takes the far right, so the buttons read
			// Close, Save, Copy from left to right.
			var panel = new System.Windows.Forms.Panel { Dock = System.Windows.Forms.DockStyle.Bottom, Height = 40 };
			panel.Controls.Add(this._btnClose);
			panel.Controls.Add(this._btnSave);
			panel.Controls.Add(this._btnCopy);

			// The fill control is added before the panel so the panel is docked first and the text
			// box takes only the space above it.
			this.Controls.Add(this._tb);
			this.Controls.Add(panel);
        }

        /// <summary>
        /// Cancelling the dialog writes nothing. File.WriteAllText overwrites an existing file and
        /// writes UTF-8 without a byte order mark.
        /// </summary>
        private void SaveToFile()
        {
            using (var sfd = new SaveFileDialog())
            {
                sfd.Filter = "Text|*.txt|All files|*.*";
                if (sfd.ShowDialog() != DialogResult.OK)
                    return;

                File.WriteAllText(sfd.FileName, this._tb.Text ?? string.Empty);
            }
        }

        /// <summary>
        /// Looks only at the start of the trimmed text: '{' or '[' means JSON, shown with JS
        /// colouring; '&lt;' means XML; anything else is SQL. Blank text gets the Custom language.
        /// </summary>
        private static FastColoredTextBoxNS.Language DetectLanguage(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return FastColoredTextBoxNS.Language.Custom;

            // Very small heuristics
            var t = text.TrimStart();
            if (t.StartsWith("{") || t.StartsWith("["))
                return FastColoredTextBoxNS.Language.JS;

            if (t.StartsWith("<?xml") || t.StartsWith("<"))
                return FastColoredTextBoxNS.Language.XML;

            return FastColoredTextBoxNS.Language.SQL;
        }
	}
}
