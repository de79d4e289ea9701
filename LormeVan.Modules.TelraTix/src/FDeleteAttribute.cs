/*
 * Dialog for deleting items one after another by sticker barcode. Enter in the barcode box and the
 * Delete button both run the same steps: look up the barcode, ask for confirmation, remove the
 * item and log it. After a deletion the box is cleared and refocused for the next scan, and the
 * form stays open until it is closed with the button or Esc.
 */
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using System;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.Modules.TelraTix
{
    /// <summary>
    /// Удаление вещи МегаХенд по штрихкоду стикера
    /// </summary>
    public class FDeleteAttribute : Form
    {
        private Label lblBarcode;
        private TextBox tbBarcode;
        private Button btnDelete;
        private Button btnClose;

        /// <summary>
        /// Инициализация экземпляра <see cref="FDeleteAttribute"/>
        /// </summary>
        public FDeleteAttribute()
        {
            InitializeComponent();
        }

        private void tbBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;

            // Suppressing the key stops the Enter keystroke from reaching the text box after it
            // has started the deletion.
            e.SuppressKeyPress = true;
            DeleteAttribute(tbBarcode.Text.Trim());
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteAttribute(tbBarcode.Text.Trim());
        }

        /// <summary>
        /// Удаляет вещь с указанным штрихкодом после подтверждения пользователя
        /// </summary>
        private void DeleteAttribute(string barcode)
        {
            // Blank input is ignored silently, so pressing Enter on an empty box does nothing.
            if (string.IsNullOrWhiteSpace(barcode))
                return;

            GoodAttribute_v3.GetAll();
            // The attribute list is loaded first, and the first attribute whose barcode is exactly
            // equal is the one offered for deletion.
            GoodAttribute_v3 attribute = TeltaRexData.Attributes.FirstOrDefault(a => a.Barcode == barcode);

            if (attribute == null)
            {
                AppLogs.MessageLog($"Вещь со штрихкодом [{barcode}] не найдена", ELogStatus.Warning, true);
                // Selecting the text lets the next scan replace the barcode that was not found.
                tbBarcode.SelectAll();
                return;
            }

            // Any answer other than Yes leaves the item and the barcode box as they are.
            if (MessageBox.Show($"Удалить вещь [{attribute.Value}] со штрихкодом [{barcode}]?", Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            if (!attribute.Remove())
            {
                AppLogs.MessageLog($"Не удалось удалить вещь со штрихкодом [{barcode}]", ELogStatus.Critical, true);
                return;
            }

            // The deletion is logged only after Remove has reported success.
            ApplicationLog.Add("МегаХенд: удалена вещь со штрихкодом [{0}]", barcode);
            // Clearing and refocusing the box readies the form for the next sticker without
            // touching the mouse.
            tbBarcode.Clear();
            tbBarcode.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            lblBarcode = new Label();
            tbBarcode = new TextBox();
            btnDelete = new Button();
            btnClose = new Button();
            SuspendLayout();

            lblBarcode.Location = new System.Drawing.Point(12, 12);
            lblBarcode.Name = "lblBarcode";
            lblBarcode.Size = new System.Drawing.Size(150, 23);
            lblBarcode.Text = "Штрихкод стикера";
            tbBarcode.Location = new System.Drawing.Point(170, 9);
            tbBarcode.Name = "tbBarcode";
            tbBarcode.Size = new System.Drawing.Size(200, 23);
            tbBarcode.TabIndex = 0;
            tbBarcode.KeyDown += tbBarcode_KeyDown;

            btnDelete.BackColor = System.Drawing.Color.Firebrick;
            btnDelete.FlatStyle = FlatStyle.Flat;
            btnDelete.ForeColor = System.Drawing.Color.White;
            btnDelete.Location = new System.Drawing.Point(12, 50);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(170, 44);
            btnDelete.TabIndex = 1;
            btnDelete.Text = "Удалить";
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += btnDelete_Click;

            btnClose.BackColor = System.Drawing.Color.Gray;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.ForeColor = System.Drawing.Color.White;
            btnClose.Location = new System.Drawing.Point(200, 50);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(170, 44);
            btnClose.TabIndex = 2;
            btnClose.Text = "Закрыть (ESC)";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;

            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(384, 106);
            Controls.Add(lblBarcode);
            Controls.Add(tbBarcode);
            Controls.Add(btnDelete);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FDeleteAttribute";
            StartPosition = FormStartPosition.CenterParent;
            Text = "МегаХенд. Удаление вещи";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
