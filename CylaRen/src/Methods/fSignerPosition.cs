/*
 * Builds a small fixed-size modal dialog entirely in code that asks for the signer's position,
 * prefilled with the suggested text. The OK handler trims the input. Blank input shows a warning
 * and keeps the dialog open. Otherwise it stores the value in Position, sets DialogResult.OK and
 * closes. Cancel, or Escape through CancelButton, closes with DialogResult.Cancel. Callers should
 * check the ShowDialog result before reading Position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CylaRen.Methods
{
    /// <summary>
    /// Модальное окно запроса должности подписанта. Записывается в титул покупателя
    /// и в извещение о получении.
    /// </summary>
    public class fSignerPosition : Form
    {
        private readonly TextBox tbPosition;

        /// <summary>
        /// Stays null until OK accepts a non-blank value, because only the OK handler assigns it;
        /// after Cancel it remains null.
        /// </summary>
        public string Position { get; private set; }

        public fSignerPosition(string suggested)
        {
            this.Text                    = "Подписание";
            FormBorderStyle              = FormBorderStyle.FixedDialog;
            StartPosition                = FormStartPosition.CenterParent;
            MaximizeBox                  = false;
            MinimizeBox                  = false;
            ShowInTaskbar                = false;
            ClientSize                   = new Size(460, 210);
            Font                         = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));

            Label lblPrompt = new Label
            {
                AutoSize = false,
                Text     = "Должность",
                Location = new Point(16, 16),
                Size     = new Size(428, 22)
            };

            tbPosition = new TextBox
            {
                Location = new Point(16, 42),
                Size     = new Size(428, 24),
                MaxLength = 255,
                Text     = suggested ?? string.Empty
            };

            Label lblHint = new Label
            {
                AutoSize = false,
                Text     = "Должность будет записана в титул покупателя и в извещение о получении.",
                Location = new Point(16, 78),
                Size     = new Size(428, 48)
            };

            Button btnOk = new Button
            {
                Text      = "ОК",
                BackColor = Color.ForestGreen,
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Size      = new Size(180, 48),
                Location  = new Point(16, 146)
            };
            btnOk.FlatAppearance.BorderSize = 0;
            btnOk.Click += (s, e) =>
            {
                // Trimming makes whitespace-only input count as empty, and "  Director " is stored
                // as "Director".
                string val = (tbPosition.Text ?? string.Empty).Trim();
                if (val.Length == 0)
                {
                    MessageBox.Show(this, "Укажите должность.", "Подписание",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // No DialogResult has been set yet, so the modal dialog stays open for
                    // correction.
                    return;
                }
                Position     = val;
                DialogResult = DialogResult.OK;
                Close();
            };

            Button btnCancel = new Button
            {
                Text         = "Отмена",
                DialogResult = DialogResult.Cancel,
                BackColor    = Color.Gray,
                ForeColor    = Color.White,
                FlatStyle    = FlatStyle.Flat,
                Size         = new Size(180, 48),
                Location     = new Point(264, 146)
            };
            btnCancel.FlatAppearance.BorderSize = 0;

            // Enter runs the same validation as clicking OK, and Escape behaves like the Cancel
            // button.
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            Controls.Add(lblPrompt);
            Controls.Add(tbPosition);
            Controls.Add(lblHint);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);

            // Focus is moved only once the form is visible. Selecting all lets typing replace the
            // suggested text at once.
            this.Shown += (s, e) =>
            {
                tbPosition.Focus();
                tbPosition.SelectAll();
            };
        }
    }
}
