using System;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Оплата документа по типам оплаты
    /// </summary>
    public partial class FPay : ThemeForm
    {
        /// <summary>
        /// Сумма документа
        /// </summary>
        public decimal TotalSum { get; set; }

        /// <summary>
        /// Сумма, оплаченная ранее
        /// </summary>
        public decimal PaySum { get; set; }

        /// <summary>
        /// Тип изменения (1 - оплата документа)
        /// </summary>
        public int TypeChange { get; set; }

        private readonly OperationData opData;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="opData">Данные операции: оплаты заполняются в opData.Payments</param>
        public FPay(OperationData opData)
        {
            InitializeComponent();
            this.opData = opData;
            bsPayments.DataSource = opData.Payments;
        }

        private void FPay_Shown(object sender, EventArgs e)
        {
            lblTotal.Text = string.Format("{0}: {1:N2}", Resources.Lang.Итого, TotalSum);
            lblPaid.Text = string.Format("Оплачено ранее: {0:N2}", PaySum);
            ShowRest();
        }

        /// <summary>
        /// Сдача (или остаток к оплате) по введённым суммам
        /// </summary>
        private void ShowRest()
        {
            decimal rest = opData.Payments.Sum(p => p.PaySum) + PaySum - TotalSum;
            lblRest.Text = rest >= 0
                ? string.Format("{0}: {1:N2}", Resources.Lang.Сдача, rest)
                : string.Format("Осталось оплатить: {0:N2}", -rest);
        }

        private void dgvPayments_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ShowRest();
        }

        private void dgvPayments_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dgvPayments.EndEdit();
            bsPayments.EndEdit();
            DialogResult = DialogResult.OK;
        }
    }
}
