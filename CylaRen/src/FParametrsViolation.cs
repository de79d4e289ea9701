/*
 * Collects a report period and a product-group code in a modal dialog and, on confirmation, writes
 * them into the public violation request for the caller to read after ShowDialog returns OK. A
 * caller may assign violation beforehand to have that object filled; otherwise the OK handler
 * creates one. Cancel closes the dialog and leaves violation unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CylaRen
{
    /// <summary>
    /// Параметры запроса отчёта об отклонениях (отклонённые чеки)
    /// </summary>
    public class FParametrsViolation : Form
    {
        /// <summary>
        /// Заполняемый запрос
        /// </summary>
        public Violation violation;

        private readonly DateTimePicker dtpStart = new DateTimePicker();
        private readonly DateTimePicker dtpEnd = new DateTimePicker();
        private readonly NumericUpDown nudProductGroup = new NumericUpDown();

        public FParametrsViolation()
        {
            Text = "Отчёт об отклонениях";
            Size = new Size(360, 230);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;

            Label lblStart = new Label { Text = "Период с", AutoSize = true, Location = new Point(12, 18) };
            dtpStart.Format = DateTimePickerFormat.Short;
            dtpStart.Location = new Point(170, 14);
            // The period defaults to the last seven days ending today; the two pickers are set
            // independently of each other.
            dtpStart.Value = DateTime.Today.AddDays(-7);
            Label lblEnd = new Label { Text = "по", AutoSize = true, Location = new Point(12, 50) };
            dtpEnd.Format = DateTimePickerFormat.Short;
            dtpEnd.Location = new Point(170, 46);
            dtpEnd.Value = DateTime.Today;
            Label lblGroup = new Label { Text = "Код товарной группы", AutoSize = true, Location = new Point(12, 82) };
            nudProductGroup.Location = new Point(170, 78);
            // Valid codes run from 0, the control's default minimum, to 1000; the field starts at
            // 15.
            nudProductGroup.Maximum = 1000;
            nudProductGroup.Value = 15;
            Button btnOK = new Button { Text = "Запросить", Location = new Point(152, 140), Size = new Size(90, 28) };
            // Only Cancel closes through its own DialogResult; OK has none, so the form stays open
            // until btnOK_Click sets the result.
            Button btnCancel = new Button { Text = "Отмена", Location = new Point(248, 140), Size = new Size(80, 28), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;

            Controls.AddRange(new Control[] { lblStart, dtpStart, lblEnd, dtpEnd, lblGroup, nudProductGroup, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (violation == null)
            {
                violation = new Violation();
            }
            // The name shows the dates as dd.MM.yyyy, while the period fields below use
            // yyyy-MM-dd; format and periodicity are always CSV and SINGLE.
            violation.name = "Отклонения " + dtpStart.Value.ToString("dd.MM.yyyy") + " - " + dtpEnd.Value.ToString("dd.MM.yyyy");
            violation.dataStartDate = dtpStart.Value.ToString("yyyy-MM-dd");
            violation.dataEndDate = dtpEnd.Value.ToString("yyyy-MM-dd");
            violation.format = "CSV";
            violation.periodicity = "SINGLE";
            // The decimal value is cast to int; with no decimal places configured it is always
            // whole.
            violation.productGroupCode = (int)nudProductGroup.Value;
            // Setting DialogResult closes the modal form, and only after every field of the
            // request is filled.
            DialogResult = DialogResult.OK;
        }
    }
}
