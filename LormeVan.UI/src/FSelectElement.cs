/*
 * Lets the user choose the CSV layout of a loaded file. btnOK_Click maps the checked radio button
 * to an EDataType, stores it in DataType and sets DialogResult to OK, closing the modal dialog. On
 * Cancel, DataType keeps its initial Barcode value.
 */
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
        public EDataType DataType { get; private set; } = EDataType.Barcode;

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
                DataType = EDataType.BarcodeQuantity;
            }
            else if (rbGoodIDQuantity.Checked)
            {
                DataType = EDataType.CodeQuantity;
            }
            else
            {
                // The fallback covers rbBarcodeOnly, which the designer checks by default.
                DataType = EDataType.Barcode;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
