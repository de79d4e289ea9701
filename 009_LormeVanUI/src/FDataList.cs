using System;
using System.ComponentModel;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Редактирование простого списка: ценовые группы или типы дополнительных свойств товаров
    /// </summary>
    public partial class FDataList : ThemeForm
    {
        private readonly ECodeDataType typeData;
        private readonly PriceGroup priceGroups = new PriceGroup();
        private readonly PropertyType propertyTypes = new PropertyType();

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="typeData">Group - ценовые группы, ExtraFieldTypes - типы свойств товаров</param>
        public FDataList(ECodeDataType typeData)
        {
            InitializeComponent();
            this.typeData = typeData;
            dgvData.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Наименование", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            if (typeData == ECodeDataType.Group)
            {
                Text = "Ценовые группы";
                dgvData.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Margin", HeaderText = "Наценка, %", Width = 100 });
                dgvData.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "Status", HeaderText = "Активна", Width = 70, TrueValue = (byte)1, FalseValue = (byte)0 });
                // Копия списка: изменения попадают в базу только при сохранении
                bsData.DataSource = new BindingList<PriceGroup>(priceGroups.BeginEdit());
            }
            else
            {
                Text = "Типы свойств товаров";
                // Список типов при старте не загружается
                PropertyType.GetAll();
                bsData.DataSource = new BindingList<PropertyType>(propertyTypes.BeginEdit());
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dgvData.EndEdit();
            bsData.EndEdit();
            if (typeData == ECodeDataType.Group)
            {
                priceGroups.EndEdit();
            }
            else
            {
                propertyTypes.EndEdit();
            }
            DialogResult = DialogResult.OK;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (bsData.Current != null)
            {
                bsData.RemoveCurrent();
            }
        }

        private void dgvData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
