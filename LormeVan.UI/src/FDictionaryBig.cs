/*
 * Lets the user pick one entry from the users, objects or partners held in TeltaRexData. The
 * constructor builds a fixed list of name/entry pairs once. Each edit of the search box re-filters
 * that list into the list box, and choosing an entry sets selectedItem and closes with OK.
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
    /// Выбор элемента справочника (пользователи, объекты, партнёры) крупным списком
    /// </summary>
    public partial class FDictionaryBig : ThemeForm
    {
        /// <summary>
        /// Выбранный элемент
        /// </summary>
        public object selectedItem;

        /// <summary>
        /// Все элементы справочника: отображаемое имя и сам элемент
        /// </summary>
        private readonly List<KeyValuePair<string, object>> items;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="typeData">Справочник</param>
        public FDictionaryBig(ECodeDataType typeData)
        {
            InitializeComponent();
            switch (typeData)
            {
                case ECodeDataType.Users:
                    Text = "Пользователи";
                    // Only users whose Status equals Available are offered; objects and partners
                    // are listed unfiltered.
                    items = TeltaRexData.Users.Where(u => u.Status == (int)EDictionaryStatus.Available).Select(u => new KeyValuePair<string, object>(u.DisplayName, u)).ToList();
                    break;
                case ECodeDataType.Objects:
                    Text = "Объекты";
                    items = TeltaRexData.Objects.Select(o => new KeyValuePair<string, object>(o.DisplayName, o)).ToList();
                    break;
                // Any value other than Users and Objects ends up here.
                default:
                    Text = "Партнёры";
                    items = TeltaRexData.Partners.Select(p => new KeyValuePair<string, object>(p.DisplayName, p)).ToList();
                    break;
            }
            // Each row is bound as a KeyValuePair, so "Key" shows the name while the whole pair
            // stays the bound item.
            lbItems.DisplayMember = "Key";
            ShowItems();
        }

        private void ShowItems()
        {
            string search = tbSearch.Text.Trim();
            // Case-insensitive substring match on the trimmed text. An empty box shows everything,
            // and a null name matches only an empty search. For example, "ива" matches "Иванов".
            lbItems.DataSource = items.Where(i => search.Length == 0 || (i.Key ?? string.Empty).IndexOf(search, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
        }

        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            ShowItems();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If nothing is selected, for example because the filter left no rows, the dialog
            // stays open.
            if (lbItems.SelectedItem == null)
            {
                return;
            }
            // Unwraps the pair so the caller gets the entry itself.
            selectedItem = ((KeyValuePair<string, object>)lbItems.SelectedItem).Value;
            DialogResult = DialogResult.OK;
        }
    }
}
