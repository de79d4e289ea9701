/*
 * Lets the user pick one or more characteristics (batches) of a row's good from a searchable grid,
 * or describe a new one. The constructor loads the good's characteristics once and, when store
 * data is given, fills in each one's quantity. ShowAttributes then rebinds the grid from that
 * cached list on every search change. The caller reads the outcome after DialogResult.OK: either
 * selectedAttributes or, when isNewAttribute is true, goodAttribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Выбор характеристик (партий) товара или создание новой
    /// </summary>
    public partial class FAttributes : ThemeForm
    {
        /// <summary>
        /// Выбранные характеристики
        /// </summary>
        public List<GoodAttribute_v3> selectedAttributes;

        /// <summary>
        /// Создана новая характеристика (она в goodAttribute, в базу ещё не записана)
        /// </summary>
        public bool isNewAttribute;

        /// <summary>
        /// Новая характеристика
        /// </summary>
        public GoodAttribute_v3 goodAttribute;

        private readonly Item item;
        private readonly List<GoodAttribute_v3> attributes;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="item">Товар строки</param>
        /// <param name="opData">Данные операции (остатки объекта)</param>
        /// <param name="textSearch">Текст поиска</param>
        public FAttributes(Item item, OperationData opData = null, string textSearch = "")
        {
            InitializeComponent();
            this.item = item;
            Text = item.Good.DisplayName;
            // The cached list is filtered only here; later searches narrow this list and never
            // reread the source.
            attributes = TeltaRexData.Attributes.Where(a => a.GoodID == item.Good.ID).ToList();
            if (opData?.store != null)
            {
                foreach (GoodAttribute_v3 attribute in attributes)
                {
                    // These are the same objects held in the source collection, so the quantity
                    // written here is visible there too.
                    attribute.Quantity = GoodStore.GetQuantity(opData.store, item.Good.ID, attribute.ID);
                }
            }
            dtpNewExpiration.Value = DateTime.Today;
            // Текст поиска предлагается как значение новой характеристики
            tbNewValue.Text = textSearch;
            ShowAttributes();
        }

        private void ShowAttributes()
        {
            string search = tbSearch.Text.Trim();
            // A null Value counts as empty, and an empty search shows every row; for example, the
            // search "ab" matches "Lab-1".
            dgvAttributes.DataSource = attributes.Where(a => search.Length == 0 || (a.Value ?? string.Empty).IndexOf(search, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
        }

        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            ShowAttributes();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Rows are sorted by grid position, so the result order does not depend on the order
            // they were clicked.
            selectedAttributes = dgvAttributes.SelectedRows.Cast<DataGridViewRow>()
                .OrderBy(r => r.Index)
                .Select(r => (GoodAttribute_v3)r.DataBoundItem)
                .ToList();
            if (selectedAttributes.Count == 0)
            {
                // With nothing selected, the dialog simply stays open.
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void dgvAttributes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex is the header row, so double-clicking it does not confirm.
            if (e.RowIndex >= 0)
            {
                btnOK_Click(sender, e);
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tbNewValue.Text))
            {
                tbNewValue.Select();
                return;
            }
            // The new characteristic takes its prices from the good and keeps only the date part
            // of the chosen expiry.
            goodAttribute = new GoodAttribute_v3
            {
                GoodID = item.Good.ID,
                Value = tbNewValue.Text.Trim(),
                ExpirationDate = dtpNewExpiration.Value.Date,
                PriceIn = item.Good.PriceIn,
                PriceOut = item.Good.PriceOut
            };
            isNewAttribute = true;
            DialogResult = DialogResult.OK;
        }
    }
}
