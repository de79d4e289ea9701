using System;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Расчёт цены продажи строки операции по наценке
    /// </summary>
    public partial class FCalcPriceOutSpecial : ThemeForm
    {
        private readonly Operation operation;

        /// <summary>
        /// Пересчёт одного поля из другого идёт, пока не изменяется второе
        /// </summary>
        private bool isCalculating;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="opData">Данные операции</param>
        /// <param name="operation">Строка операции</param>
        public FCalcPriceOutSpecial(OperationData opData, Operation operation)
        {
            InitializeComponent();
            this.operation = operation;
            lblGoodName.Text = operation.Good.DisplayName;
            nudPriceIn.Value = Math.Min(nudPriceIn.Maximum, Math.Max(0, operation.PriceIn));

            // Наценка товара, а если она не задана - наценка ценовой группы операции
            decimal margin = operation.Good.Margin;
            if (margin == 0)
            {
                margin = TeltaRexData.PriceGroups.FirstOrDefault(pg => pg.ID == opData.PriceGroupID)?.Margin ?? 0;
            }
            nudMargin.Value = Math.Min(nudMargin.Maximum, Math.Max(nudMargin.Minimum, margin));
            // Заданная цена строки показывается как есть, наценка по ней пересчитывается
            if (operation.PriceOut > 0)
            {
                nudPriceOut.Value = Math.Min(nudPriceOut.Maximum, operation.PriceOut);
            }
        }

        private void nudMargin_ValueChanged(object sender, EventArgs e)
        {
            if (isCalculating)
            {
                return;
            }
            isCalculating = true;
            nudPriceOut.Value = Math.Min(nudPriceOut.Maximum, GlobalCommon.GetTotalWithMargin(nudPriceIn.Value, nudMargin.Value, 1));
            isCalculating = false;
        }

        private void nudPriceOut_ValueChanged(object sender, EventArgs e)
        {
            if (isCalculating || nudPriceIn.Value == 0)
            {
                return;
            }
            isCalculating = true;
            decimal margin = Math.Round((nudPriceOut.Value - nudPriceIn.Value) / nudPriceIn.Value * 100, 2);
            nudMargin.Value = Math.Min(nudMargin.Maximum, Math.Max(nudMargin.Minimum, margin));
            isCalculating = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            operation.PriceOut = nudPriceOut.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
