/*
 * Builds a fixed-size order tile that shows the customer order number in large white digits. The
 * tile is green when the status is PreparingEnd and grey for every other status.
 */
using LormeVan.BusinesLogic;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.Modules.FrontOffice.Components
{
    /// <summary>
    /// Плитка номера заказа на табло заказов (ожидает / готов)
    /// </summary>
    public class TeltaRexOrderStatus : UserControl
    {
        private readonly Label lblNumber = new Label();

        /// <param name="secondNumber">Номер заказа для покупателя</param>
        /// <param name="status">Статус заказа</param>
        public TeltaRexOrderStatus(int secondNumber, EOrderStatus status)
        {
            Size = new Size(160, 90);
            Margin = new Padding(6);
            // Only PreparingEnd counts as ready. Every other status, including values added later,
            // gets the waiting colour.
            BackColor = status == EOrderStatus.PreparingEnd ? Color.SeaGreen : Color.DimGray;

            lblNumber.Dock = DockStyle.Fill;
            lblNumber.TextAlign = ContentAlignment.MiddleCenter;
            lblNumber.Font = new Font("Century Gothic", 36F, FontStyle.Bold);
            lblNumber.ForeColor = Color.White;
            lblNumber.Text = secondNumber.ToString();

            Controls.Add(lblNumber);
        }
    }
}
