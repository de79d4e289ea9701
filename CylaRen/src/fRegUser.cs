/*
 * Shows a fixed-size modal dialog that asks for an account token and a consent checkbox, and
 * closes with OK only after the consent box is ticked. The caller reads tockenTeltaRex once
 * ShowDialog returns OK; on Cancel the field keeps its empty initial value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CylaRen
{
    /// <summary>
    /// Регистрация пользователя в ЭДО: ввод токена учётной записи TeltaRex и согласие с офертой
    /// </summary>
    public class fRegUser : Form
    {
        /// <summary>
        /// Токен учётной записи TeltaRex
        /// </summary>
        public string tockenTeltaRex = string.Empty;

        private readonly TextBox tbTocken = new TextBox();
        private readonly CheckBox chbOffer = new CheckBox();

        public fRegUser(Models.UserRegistration.UserCert userCert)
        {
            Text = "Регистрация пользователя ЭДО";
            Size = new Size(460, 190);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;

            Label lblTocken = new Label { Text = "Токен учётной записи", AutoSize = true, Location = new Point(12, 15) };
            tbTocken.Location = new Point(12, 35);
            tbTocken.Width = 420;
            chbOffer.Text = "Согласен с условиями оферты";
            chbOffer.AutoSize = true;
            chbOffer.Location = new Point(12, 68);
            // btnOK has no DialogResult of its own, so clicking it or pressing Enter closes the
            // dialog only when btnOK_Click sets one, which is what lets the consent check keep it
            // open.
            Button btnOK = new Button { Text = "Регистрация", Location = new Point(256, 108), Size = new Size(90, 28) };
            Button btnCancel = new Button { Text = "Отмена", Location = new Point(352, 108), Size = new Size(80, 28), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;

            Controls.AddRange(new Control[] { lblTocken, tbTocken, chbOffer, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!chbOffer.Checked)
            {
                MessageBox.Show(this, "Для регистрации необходимо согласие с условиями оферты", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Surrounding spaces are cut, so "  abc " is stored as "abc"; an empty box is not
            // rejected and yields an empty token with OK.
            tockenTeltaRex = tbTocken.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
