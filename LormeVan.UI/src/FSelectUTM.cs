/*
 * A dialog that lists the given certificate table in a read-only grid where only one whole row can
 * be selected, with a masked password box shown only when askPassword is set. OK, Enter or a
 * double-click on a data row copies the first cell of the current row into certificate and the
 * typed text into password, then closes the dialog with OK. The caller shows the form modally and
 * should read the two public fields only after an OK result. Cancel or Escape leaves both fields
 * as empty strings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI
{
    /// <summary>
    /// Выбор сертификата (и ввод пароля к нему) из списка службы криптографии
    /// </summary>
    public class FSelectUTM : Components.ThemeForm
    {
        /// <summary>
        /// Идентификатор выбранного сертификата (первый столбец таблицы)
        /// </summary>
        public string certificate = string.Empty;
        /// <summary>
        /// Введённый пароль
        /// </summary>
        public string password = string.Empty;

        /// <summary>
        /// The grid and the password box are fields because btnOK_Click reads them after the
        /// constructor has finished. The other controls exist only inside the constructor.
        /// </summary>
        private readonly DataGridView dgvCertificates = new DataGridView();
        private readonly TextBox tbPassword = new TextBox();

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="certificates">Сертификаты: идентификатор и имя владельца</param>
        /// <param name="askPassword">Запросить пароль</param>
        public FSelectUTM(DataTable certificates, bool askPassword = false)
        {
            Text = "Выбор сертификата";
            Size = new Size(640, 360);
            StartPosition = FormStartPosition.CenterParent;

            dgvCertificates.Dock = DockStyle.Fill;
            dgvCertificates.ReadOnly = true;
            dgvCertificates.AllowUserToAddRows = false;
            dgvCertificates.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCertificates.MultiSelect = false;
            dgvCertificates.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvCertificates.DataSource = certificates;
            // Header cells report RowIndex -1, so a double-click on a column header does not
            // confirm the dialog.
            dgvCertificates.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnOK_Click(s, e); };

            Panel pBottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Label lblPassword = new Label { Text = "Пароль", AutoSize = true, Location = new Point(8, 12), Visible = askPassword };
            tbPassword.UseSystemPasswordChar = true;
            tbPassword.Location = new Point(70, 8);
            tbPassword.Width = 200;
            // The label and the box are always added but stay hidden unless askPassword is set. In
            // that case the box stays empty and password is confirmed as an empty string.
            tbPassword.Visible = askPassword;
            Button btnOK = new Button { Text = "OK", Anchor = AnchorStyles.Right | AnchorStyles.Top, Location = new Point(440, 6), Size = new Size(85, 28) };
            Button btnCancel = new Button { Text = "Отмена", Anchor = AnchorStyles.Right | AnchorStyles.Top, Location = new Point(531, 6), Size = new Size(85, 28), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            pBottom.Controls.AddRange(new Control[] { lblPassword, tbPassword, btnOK, btnCancel });

            // WinForms docks controls in reverse z-order, and the panel added last docks first. So
            // the panel takes the bottom strip and the Fill grid gets the rest.
            Controls.Add(dgvCertificates);
            Controls.Add(pBottom);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With an empty table there is no current row, so OK does nothing and the dialog stays
            // open.
            if (dgvCertificates.CurrentRow == null)
            {
                return;
            }
            // Convert.ToString turns a null or DBNull cell into an empty string instead of
            // throwing.
            certificate = Convert.ToString(dgvCertificates.CurrentRow.Cells[0].Value);
            password = tbPassword.Text;
            // Setting DialogResult closes the modal form and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }
    }
}
