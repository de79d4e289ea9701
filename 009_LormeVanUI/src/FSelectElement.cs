using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Выбор структуры загружаемого файла
    /// </summary>
    public partial class FSelectElement : ThemeForm
    {
        /// <summary>
        /// Выбранная структура файла
        /// </summary>
        public EDataType DataType { get; private set; } = EDataType.BarcodeOnly;

        /// <summary>
        /// Конструктор
        /// </summary>
        public FSelectElement()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbBarcodeAndQuantity.Checked)
            {
                DataType = EDataType.BarcodeAndQuantity;
            }
            else if (rbGoodIDQuantity.Checked)
            {
                DataType = EDataType.GoodIDQuantity;
            }
            else
            {
                DataType = EDataType.BarcodeOnly;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
