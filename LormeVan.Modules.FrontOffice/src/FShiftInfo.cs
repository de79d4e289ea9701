/*
 * Shows the shift totals from a Receipts object in a dialog, as a two-column list of labels and
 * values closed by an OK button. The rows are filled once in the constructor, in a fixed order:
 * shift times, receipt range, totals by kind, then breakdowns by payment type.
 */
using LormeVan.BusinesLogic;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.Modules.FrontOffice
{
    /// <summary>
    /// Итоги смены после X/Z отчёта: чеки, продажи, возвраты, внесения и выплаты
    /// </summary>
    public class FShiftInfo : Form
    {
        private readonly ListView lvInfo = new ListView();
        private readonly Button btnOK = new Button();

        /// <param name="receipts">Итоги смены из отчёта устройства</param>
        public FShiftInfo(Receipts receipts)
        {
            Text = "Итоги смены";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Size = new Size(520, 480);
            Font = new Font("Segoe UI", 12F);

            // Two headerless columns: the label on the left and the right-aligned value.
            lvInfo.Dock = DockStyle.Fill;
            lvInfo.View = View.Details;
            lvInfo.FullRowSelect = true;
            lvInfo.HeaderStyle = ColumnHeaderStyle.None;
            lvInfo.Columns.Add(string.Empty, 300);
            lvInfo.Columns.Add(string.Empty, 180, HorizontalAlignment.Right);

            // The button's DialogResult closes the form when it is shown with ShowDialog, and
            // AcceptButton makes Enter do the same.
            btnOK.Dock = DockStyle.Bottom;
            btnOK.Height = 56;
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            AcceptButton = btnOK;

            // The bottom-docked button is added last, so it is laid out first and takes its strip.
            // The list then fills the remaining space instead of extending under the button.
            Controls.Add(lvInfo);
            Controls.Add(btnOK);

            AddRow("Смена открыта", receipts.ShiftOpen.ToString("dd.MM.yyyy HH:mm"));
            AddRow("Смена (отчёт)", receipts.ShiftClose.ToString("dd.MM.yyyy HH:mm"));
            AddRow("Чеки", $"{receipts.FirstReceiptNumber} - {receipts.LastReceiptNumber}");
            // Each total shows its operation count in the label and its sum with two decimals in
            // the current culture.
            AddRow($"Продажи ({receipts.CountSales})", $"{receipts.TotalSale:0.00}");
            AddRow($"Возвраты ({receipts.CountRefunds})", $"{receipts.TotalRefund:0.00}");
            AddRow($"Внесения ({receipts.CountMoneyIn})", $"{receipts.TotalMoneyIn:0.00}");
            AddRow($"Выплаты ({receipts.CountMoneyOut})", $"{receipts.TotalMoneyOut:0.00}");
            // The per-payment-type breakdowns follow, indented by two spaces, with sales first and
            // then refunds. An empty collection adds no rows.
            foreach (Payment_v2 payment in receipts.TotalSalePayments)
                AddRow($"  продажи, вид оплаты {payment.PayType}", $"{payment.PaySum:0.00}");
            foreach (Payment_v2 payment in receipts.TotalRefundPayments)
                AddRow($"  возвраты, вид оплаты {payment.PayType}", $"{payment.PaySum:0.00}");
        }

        private void AddRow(string name, string value)
        {
            lvInfo.Items.Add(new ListViewItem(new[] { name, value }));
        }
    }
}
