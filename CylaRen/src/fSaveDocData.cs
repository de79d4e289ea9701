/*
 * Collects who accepted the cargo and the receiver's seal number in a modal dialog, and hands them
 * back through the public fields once the dialog ends with OK. The contact is required and the
 * seal number is not; Cancel leaves both fields empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CylaRen
{
    /// <summary>
    /// Данные получателя для подписания накладной: контакт (кто принял груз) и номер пломбы
    /// </summary>
    public class fSaveDocData : Form
    {
        /// <summary>
        /// Контакт получателя
        /// </summary>
        public string shipToContact = string.Empty;
        /// <summary>
        /// Номер пломбы получателя
        /// </summary>
        public string receiverSealNumber = string.Empty;

        private readonly TextBox tbContact = new TextBox();
        private readonly TextBox tbSeal = new TextBox();

        public fSaveDocData()
        {
            Text = "Данные получателя";
            Size = new Size(420, 200);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;

            Label lblContact = new Label { Text = "Груз принял (ФИО, должность)", AutoSize = true, Location = new Point(12, 12) };
            tbContact.Location = new Point(12, 32);
            tbContact.Width = 380;
            Label lblSeal = new Label { Text = "Номер пломбы", AutoSize = true, Location = new Point(12, 62) };
            tbSeal.Location = new Point(12, 82);
            tbSeal.Width = 380;
            // Without a DialogResult on btnOK the form stays open until btnOK_Click sets one, so a
            // failed check simply returns.
            Button btnOK = new Button { Text = "OK", Location = new Point(216, 118), Size = new Size(85, 28) };
            Button btnCancel = new Button { Text = "Отмена", Location = new Point(307, 118), Size = new Size(85, 28), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;

            Controls.AddRange(new Control[] { lblContact, tbContact, lblSeal, tbSeal, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Text made only of spaces, such as "   ", counts as missing, so the message is shown,
            // nothing is stored and the dialog stays open.
            if (string.IsNullOrWhiteSpace(tbContact.Text))
            {
                MessageBox.Show(this, "Укажите, кто принял груз", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Both values are kept exactly as typed, without trimming.
            shipToContact = tbContact.Text;
            // No check here: an empty seal number is accepted.
            receiverSealNumber = tbSeal.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
