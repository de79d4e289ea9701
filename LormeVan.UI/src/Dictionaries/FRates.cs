using System;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI.Dictionaries
{
    /// <summary>
    /// Тарифы столов (время и цена)
    /// </summary>
    public partial class FRates : ThemeForm
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public FRates()
        {
            InitializeComponent();
            colTable.DataSource = TeltaRexData.Tables.ToList();
            Rate.GetAll();
            bsRates.DataSource = TeltaRexData.Rates;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dgvRates.EndEdit();
            bsRates.EndEdit();
            foreach (Rate rate in TeltaRexData.Rates.ToList())
            {
                if (!rate.AddUpdate())
                {
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var table = TeltaRexData.Tables.FirstOrDefault();
            bsRates.Add(table == null ? new Rate() : new Rate(table));
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (bsRates.Current is Rate rate && rate.Remove())
            {
                bsRates.RemoveCurrent();
            }
        }

        // Mono's combo cells neither show their item by DisplayMember, nor open the editor on it, nor take the picked
        // item back by ValueMember: the table column shows the table's name, its editor opens on the rate's table, and
        // the table picked there goes into the cell when Mono cannot read the name back.
        private void dgvRates_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == colTable.Index && e.Value is int id)
                e.Value = TeltaRexData.Tables.FirstOrDefault(t => t.ID == id)?.DisplayName;
        }

        private void dgvRates_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is ComboBox box)
                box.SelectedValue = dgvRates.CurrentCell.Value;
        }

        private void dgvRates_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.ColumnIndex == colTable.Index && dgvRates.EditingControl is ComboBox box && box.SelectedValue is int id)
            {
                dgvRates.CancelEdit();
                dgvRates[e.ColumnIndex, e.RowIndex].Value = id;
            }
        }
    }
}
