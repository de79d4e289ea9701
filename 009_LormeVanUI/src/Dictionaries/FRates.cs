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

        private void dgvRates_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
