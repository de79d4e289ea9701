using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Выбор свойства партнёра (автомобиль, оборудование) для операции
    /// </summary>
    public partial class FSelectPartnerProperty : ThemeForm
    {
        /// <summary>
        /// Данные операции
        /// </summary>
        private readonly OperationData opData;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="opData">Данные операции с выбранным партнёром</param>
        public FSelectPartnerProperty(OperationData opData)
        {
            InitializeComponent();
            this.opData = opData;
            PartnerProperty.GetAll(opData.Partner);
            dgvProperties.DataSource = opData.Partner.Properties;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!(dgvProperties.CurrentRow?.DataBoundItem is PartnerProperty property))
            {
                return;
            }
            // Номер (ID) выбранного свойства записывается в номер входящего документа операции: по нему печать находит свойство
            opData.DocInNote = property.ID.ToString();
            DialogResult = DialogResult.OK;
        }

        private void dgvProperties_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                btnOK_Click(sender, e);
            }
        }
    }
}
