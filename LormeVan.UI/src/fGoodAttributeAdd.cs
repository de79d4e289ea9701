/*
 * Edits a goods attribute in a modal dialog. The constructor copies the attribute's fields into
 * the editors, taking the good's prices instead when the attribute is new. The OK handler writes
 * the trimmed values back into that same object and then closes with OK. Closing with the cancel
 * button leaves the object unchanged, because only the OK handler writes to it.
 */
using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Создание и редактирование характеристики товара (изменения записываются в переданный объект)
    /// </summary>
    public partial class fGoodAttributeAdd : ThemeForm
    {
        private readonly GoodAttribute_v3 attribute;
        private readonly int goodId;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="index">Номер характеристики в списке товара (0 - без номера)</param>
        /// <param name="good">Товар</param>
        /// <param name="attribute">Характеристика</param>
        /// <param name="edit">Редактирование существующей характеристики</param>
        public fGoodAttributeAdd(int index, Good_v3 good, GoodAttribute_v3 attribute, bool edit)
        {
            InitializeComponent();
            this.attribute = attribute;
            Text = (edit ? "Редактирование характеристики" : "Новая характеристика") + (index > 0 ? " №" + index : string.Empty) + ": " + good.DisplayName;

            tbValue.Text = attribute.Value;
            tbBarcode.Text = attribute.Barcode;
            tbMeasure.Text = attribute.Measure;
            tbGrouping.Text = attribute.Grouping;
            // A date at or below the picker's minimum leaves the box unchecked and Value
            // untouched, since assigning such a date would throw; this includes the
            // DateTime.MinValue the OK handler stores when no date is set.
            dtpExpirationDate.Checked = attribute.ExpirationDate > DateTimePicker.MinimumDateTime;
            if (dtpExpirationDate.Checked)
            {
                dtpExpirationDate.Value = attribute.ExpirationDate;
            }
            // Prices are clamped into 0..Maximum because NumericUpDown throws on values outside
            // its range, so a stored price of -5 shows as 0.
            nudPriceIn.Value = Math.Min(nudPriceIn.Maximum, Math.Max(0, edit ? attribute.PriceIn : good.PriceIn));
            nudPriceOut.Value = Math.Min(nudPriceOut.Maximum, Math.Max(0, edit ? attribute.PriceOut : good.PriceOut));
            goodId = good.ID;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank value keeps the dialog open with focus on that field, because DialogResult
            // is only set at the end of this handler.
            if (string.IsNullOrWhiteSpace(tbValue.Text))
            {
                tbValue.Select();
                return;
            }
            attribute.GoodID = goodId;
            attribute.Value = tbValue.Text.Trim();
            attribute.Barcode = tbBarcode.Text.Trim();
            attribute.Measure = tbMeasure.Text.Trim();
            attribute.Grouping = tbGrouping.Text.Trim();
            attribute.ExpirationDate = dtpExpirationDate.Checked ? dtpExpirationDate.Value.Date : DateTime.MinValue;
            attribute.PriceIn = nudPriceIn.Value;
            attribute.PriceOut = nudPriceOut.Value;
            // Add and Update write the prices from this list: the purchase and sale groups take the typed prices.
            var prices = attribute.Prices;
            prices.RemoveAll(p => p.PriceGroupID != (int)ESpecialPriceGroup.InPrice && p.PriceGroupID != (int)ESpecialPriceGroup.OutPrice);
            // After the removal only the two special groups remain, so every entry that is not the
            // purchase group is the sale group.
            prices.ForEach(p => p.Price = p.PriceGroupID == (int)ESpecialPriceGroup.InPrice ? attribute.PriceIn : attribute.PriceOut);
            DialogResult = DialogResult.OK;
        }
    }
}
