/*
 * A borderless message dialog with a caption, text and up to three buttons. The caller sets the
 * public text fields after construction and before showing the form, because they are read once in
 * OnLoad. OnLoad builds only the buttons that have text and falls back to a single OK button. A
 * click stores the button's result in eDialogResult and DialogResult, then closes the form.
 */
using LormeVan.BusinesLogic;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI
{
    /// <summary>
    /// Сообщение для фронта: заголовок, текст и до трёх кнопок (применить, ок, отмена)
    /// </summary>
    public class FMessageBox : Form
    {
        /// <summary>
        /// These fields are applied only in OnLoad, so changing them after the form is shown has no
        /// effect.
        /// </summary>
        public string caption = string.Empty;
        public string message = string.Empty;
        public string textOk = string.Empty;
        public string textApply = string.Empty;
        public string textCancel = string.Empty;
        /// <summary>
        /// Нажатая кнопка (Отмена, пока ничего не нажато)
        /// </summary>
        public EDialogResult eDialogResult = EDialogResult.Cancel;

        private readonly Label lblCaption = new Label();
        private readonly Label lblMessage = new Label();
        private readonly FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        public FMessageBox(OperationData opData)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            BackColor = Color.White;
            Size = new Size(560, 300);
            Padding = new Padding(16);
            Font = new Font("Segoe UI", 12F);

            lblCaption.Dock = DockStyle.Top;
            lblCaption.Height = 40;
            lblCaption.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.Height = 60;
            flpButtons.FlowDirection = FlowDirection.RightToLeft;

            // Docked controls are laid out from the last one added back to the first. The caption
            // takes the top, the buttons take the bottom, and the message fills whatever space is
            // left.
            Controls.Add(lblMessage);
            Controls.Add(flpButtons);
            Controls.Add(lblCaption);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblCaption.Text = caption;
            // The caption is hidden when it is empty, so the message gets its height.
            lblCaption.Visible = !string.IsNullOrEmpty(caption);
            lblMessage.Text = message;
            // Buttons are right to left: cancel, ok, apply. Without any text one OK button is shown.
            AddButton(textCancel, EDialogResult.Cancel);
            AddButton(textOk, EDialogResult.OK);
            AddButton(textApply, EDialogResult.Yes);
            // When all three texts are empty, the dialog still gets one OK button and can be
            // closed.
            if (flpButtons.Controls.Count == 0)
            {
                AddButton("OK", EDialogResult.OK);
            }
        }

        /// <summary>
        /// Empty text skips the button. Each button closes over its own result value for the click
        /// handler.
        /// </summary>
        private void AddButton(string text, EDialogResult result)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            Button button = new Button { Text = text, AutoSize = true, MinimumSize = new Size(120, 48) };
            button.Click += (s, e) =>
            {
                eDialogResult = result;
                // The standard result is converted by numeric value, so callers reading either
                // DialogResult or eDialogResult get the same answer.
                DialogResult = (DialogResult)result;
                Close();
            };
            flpButtons.Controls.Add(button);
        }
    }
}
