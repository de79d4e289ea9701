/*
 * Dialog that sets sale prices from purchase prices plus a margin percent, either for the rows of
 * an operation or for the whole goods catalogue. The constructor loads the price groups into the
 * combo box. Picking a group copies its margin into the margin box. On OK, each item's own
 * non-zero margin wins over the form's margin. Operation rows get a new PriceOut. In catalogue
 * mode every good with a purchase price gets a price in the chosen group, and the run is logged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Расчёт цен продажи от цены закупки по наценке
    /// </summary>
    public partial class FCalcPrice : ThemeForm
    {
        /// <summary>
        /// Строки операции (null - расчёт цен товаров справочника)
        /// </summary>
        private readonly BindingSource bsOperations;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="priceGroupId">Ценовая группа</param>
        /// <param name="typeOperation">Тип операции (0 - справочник)</param>
        /// <param name="bsOperations">Строки операции или null для справочника товаров</param>
        public FCalcPrice(int priceGroupId, int typeOperation, BindingSource bsOperations)
        {
            InitializeComponent();
            this.bsOperations = bsOperations;
            cbPriceGroup.ValueMember = nameof(PriceGroup.ID);
            cbPriceGroup.DisplayMember = nameof(PriceGroup.Name);
            // Removed groups are filtered out, so they cannot be picked; the list is fixed when
            // the form is built.
            cbPriceGroup.DataSource = TeltaRexData.PriceGroups.Where(pg => pg.Status != (byte)EStatus.Removed).ToList();
            cbPriceGroup.SelectedValue = priceGroupId;
        }

        private void cbPriceGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPriceGroup.SelectedItem is PriceGroup priceGroup)
            {
                // NumericUpDown throws on values outside its range, so the group margin is
                // clamped: 150000 becomes the Maximum 100000, and a negative margin becomes the
                // Minimum, 0 here.
                nudMargin.Value = Math.Min(nudMargin.Maximum, Math.Max(nudMargin.Minimum, priceGroup.Margin));
            }
        }

        /// <summary>
        /// Наценка товара, а если она не задана (0%) - наценка из формы
        /// </summary>
        private decimal GetMargin(Good_v3 good)
        {
            // A good with margin 10 gives 10 whatever the form shows; a good with margin 0, or no
            // good, takes the form value, e.g. 25.
            return good != null && good.Margin != 0 ? good.Margin : nudMargin.Value;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no group selected nothing is written and the dialog stays open.
            if (!(cbPriceGroup.SelectedItem is PriceGroup priceGroup))
            {
                return;
            }

            if (bsOperations != null)
            {
                foreach (Operation op in bsOperations)
                {
                    // Rows without a real good (null or ID 0) are skipped and keep their current
                    // PriceOut.
                    if (op.Good == null || op.Good.ID == 0)
                    {
                        continue;
                    }
                    op.PriceOut = GlobalCommon.GetTotalWithMargin(op.PriceIn, GetMargin(op.Good), 1);
                }
            }
            else
            {
                int count = 0;
                // Goods with a purchase price of zero or less are skipped; the list is copied
                // before any price is changed.
                foreach (Good_v3 good in TeltaRexData.Goods.Where(g => g.PriceIn > 0).ToList())
                {
                    Price_v3.ChangePrice(good.ID, GlobalCommon.GetTotalWithMargin(good.PriceIn, GetMargin(good), 1), priceGroup.ID, 2, priceGroup.Name);
                    count++;
                }
                // The count covers every good passed to ChangePrice, whether or not its price
                // differed.
                ApplicationLog.Add("Рассчитаны цены по наценке: ценовая группа {0}, товаров {1}", priceGroup.Name, count);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
