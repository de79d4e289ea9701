/*
 * Shows candidate good names in a list and returns the one picked. The constructor fills the list
 * and preselects the first entry. btnOK_Click, also wired to a double-click on the list, copies
 * the selection into selectedName and closes with OK.
 */
using System;
using System.Windows.Forms;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Выбор наименования товара из найденных вариантов
    /// </summary>
    public partial class FSelectGoodName : ThemeForm
    {
        /// <summary>
        /// Выбранное наименование
        /// </summary>
        public string selectedName;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="names">Варианты наименований</param>
        public FSelectGoodName(string[] names)
        {
            InitializeComponent();
            lbNames.Items.AddRange(names);
            if (lbNames.Items.Count > 0)
            {
                lbNames.SelectedIndex = 0;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lbNames.SelectedItem == null)
            {
                // With no selection the dialog stays open and selectedName remains null.
                return;
            }
            selectedName = lbNames.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
