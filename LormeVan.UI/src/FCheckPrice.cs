using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Ввод значения: количества, цены или скидки
    /// </summary>
    public partial class FCheckPrice : ThemeForm
    {
        /// <summary>
        /// Введённое значение (0, пока окно не закрыто кнопкой "ОК")
        /// </summary>
        public decimal NewValue { get; private set; }

        /// <summary>
        /// Наибольшее допустимое значение (0 - без ограничения)
        /// </summary>
        private readonly decimal maxValue;

        /// <summary>
        /// Ввод новой цены
        /// </summary>
        /// <param name="price">Текущая цена</param>
        public FCheckPrice(decimal price) : this(ETypeEnterValue.Цена, false, string.Empty, null, price)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="typeEnterValue">Что вводится</param>
        /// <param name="isNumPad">Показать цифровую клавиатуру</param>
        /// <param name="caption">Заголовок (по умолчанию наименование товара)</param>
        /// <param name="good">Товар</param>
        /// <param name="value">Начальное значение</param>
        /// <param name="maxValue">Наибольшее значение (0 - без ограничения)</param>
        public FCheckPrice(ETypeEnterValue typeEnterValue, bool isNumPad, string caption = "", Good_v3 good = null, decimal value = 0, decimal maxValue = 0)
        {
            InitializeComponent();
            this.maxValue = maxValue;

            if (typeEnterValue == ETypeEnterValue.Quantity)
            {
                lblValue.Text = Lang.Количество + (good == null ? string.Empty : ", " + good.MeasureMain);
            }
            else if (typeEnterValue == ETypeEnterValue.Percentage)
            {
                lblValue.Text = "Скидка, %";
            }
            else if (typeEnterValue == ETypeEnterValue.Цена)
            {
                lblValue.Text = "Цена";
            }
            else
            {
                lblValue.Text = Lang.Значение;
            }

            Text = !string.IsNullOrWhiteSpace(caption) ? caption : good?.DisplayName ?? lblValue.Text;
            tbValue.Text = value == 0 ? string.Empty : value.ToString();

            numPad.Visible = isNumPad;
            numPad.activeTextBox = tbValue;
            if (!isNumPad)
            {
                Height -= numPad.Height;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal value = ConvertString.ToDecimal(tbValue.Text);
            if (maxValue > 0 && value > maxValue)
            {
                tbValue.Text = maxValue.ToString();
                tbValue.SelectAll();
                return;
            }
            NewValue = value;
            DialogResult = DialogResult.OK;
        }

        private void tbValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Только цифры, разделитель и знак
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        private void FCheckPrice_Shown(object sender, EventArgs e)
        {
            tbValue.Select();
            tbValue.SelectAll();
        }
    }
}
