/*
 * Builds a price-editing grid for all goods, with an old and a new column for each active price
 * group, capped at ten groups. The grid is bound to a filtered copy of one shared list of change
 * records. Search text rebuilds that filtered copy. The percent button fills new prices for the
 * rows currently shown. Saving walks the full list and writes every new price that differs from
 * the old one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using ZalvaLio.Models;

namespace LormeVan.UI
{
    /// <summary>
    /// Массовое изменение цен товаров по ценовым группам
    /// </summary>
    public partial class FMassChangePrices : ThemeForm
    {
        /// <summary>
        /// Модель больше 10 цен не показывает
        /// </summary>
        private const int MaxPrices = 10;

        /// <summary>
        /// Holds one change record per good for the form's lifetime; filtered grid views share
        /// these objects, so edits survive changes to the search text.
        /// </summary>
        private readonly List<GoodPriceChange> goods;

        /// <summary>
        /// Конструктор
        /// </summary>
        public FMassChangePrices()
        {
            InitializeComponent();
            // Removed groups are skipped and only the first MaxPrices are kept; a group's position
            // in this list is the index i used in the column property names.
            var groups = TeltaRexData.PriceGroups.Where(pg => pg.Status != (byte)EStatus.Removed).Take(MaxPrices).ToList();

            dgvPrices.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(GoodPriceChange.Code), HeaderText = "Код", ReadOnly = true, Width = 70 });
            dgvPrices.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(GoodPriceChange.DisplayName), HeaderText = "Наименование", ReadOnly = true, Width = 260 });
            for (int i = 0; i < groups.Count; i++)
            {
                // Each group adds a read-only old-price column, then an editable new-price column,
                // both bound by the price_{i} property names.
                dgvPrices.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = $"price_{i}_old", HeaderText = groups[i].Name, ReadOnly = true, Width = 90 });
                dgvPrices.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = $"price_{i}_new", HeaderText = groups[i].Name + " (новая)", Width = 90 });
            }

            // A good with no entry for a group in PriceIndex gets 0 as its old price.
            goods = TeltaRexData.Goods.Select(g => new GoodPriceChange
            {
                good = g,
                PricesForChanges = groups.Select(pg => new PriceForChange
                {
                    ID = pg.ID,
                    Name = pg.Name,
                    OldPrice = TeltaRexData.PriceIndex.TryGetValue((g.ID, pg.ID), out decimal price) ? price : 0
                }).ToList()
            }).ToList();
            ShowGoods();
        }

        private void ShowGoods()
        {
            string search = tbSearch.Text.Trim();
            // Matches name or code by substring, ignoring case in the current culture; null fields
            // count as empty, and empty search shows every good.
            dgvPrices.DataSource = goods.Where(g => search.Length == 0
                || (g.DisplayName ?? string.Empty).IndexOf(search, StringComparison.CurrentCultureIgnoreCase) >= 0
                || (g.Code ?? string.Empty).IndexOf(search, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
        }

        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            ShowGoods();
        }

        /// <summary>
        /// Новая цена показанных товаров = старая цена, изменённая на процент
        /// </summary>
        private void btnApplyPercent_Click(object sender, EventArgs e)
        {
            // The cast holds because ShowGoods always binds a List, so only goods matching the
            // current search are changed.
            foreach (GoodPriceChange good in (List<GoodPriceChange>)dgvPrices.DataSource)
            {
                foreach (PriceForChange price in good.PricesForChanges)
                {
                    // For example, old 123.45 at 10% gives 123.45 + 1.2345 × 10 = 135.795, rounded
                    // away from zero to 135.80.
                    price.NewPrice = Math.Round(price.OldPrice + price.OldPrice / 100 * nudPercent.Value, 2, MidpointRounding.AwayFromZero);
                }
            }
            // Refresh redraws the grid so the values set directly on the records show up.
            dgvPrices.Refresh();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited so its value reaches NewPrice before the loop
            // reads it.
            dgvPrices.EndEdit();
            int count = 0;
            // Walks all goods, not only the filtered ones, so edits made under an earlier search
            // are saved too.
            foreach (GoodPriceChange good in goods)
            {
                // A null NewPrice means the price was never set, and a value equal to the old
                // price is skipped.
                foreach (PriceForChange price in good.PricesForChanges.Where(p => p.NewPrice.HasValue && p.NewPrice.Value != p.OldPrice))
                {
                    Price_v3.ChangePrice(good.ID, price.NewPrice.Value, price.ID, 2, price.Name);
                    count++;
                }
            }
            ApplicationLog.Add("Массовое изменение цен: изменено цен {0}", count);
            // Setting DialogResult closes the modal form with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handling this event keeps the grid from showing its default error dialog for invalid
        /// cell input.
        /// </summary>
        private void dgvPrices_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
