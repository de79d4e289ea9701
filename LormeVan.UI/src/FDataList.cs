using System;
using System.ComponentModel;
using System.Linq;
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
                // Mono's grid ticks a box only for a bool value: the column shows the status as one.
                dgvData.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "IsStatus", HeaderText = "Активна", Width = 70 });
                // Копия списка: изменения попадают в базу только при сохранении
                bsData.DataSource = new BindingList<PriceGroup>(priceGroups.BeginEdit());
                // A group typed into the new row is active.
                bsData.AddingNew += (sender, e) => e.NewObject = new PriceGroup { Status = 1 };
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
            // Mono's grid leaves a blank row behind each time it enters its new row: new rows with no name are not saved,
            // and are taken out unseen by the grid, which would enter its new row again.
            bsData.RaiseListChangedEvents = false;
            PropertyDescriptorCollection properties = bsData.GetItemProperties(null);
            foreach (object blank in bsData.List.Cast<object>()
                .Where(item => (int)properties["ID"].GetValue(item) == 0 && string.IsNullOrEmpty(properties["Name"].GetValue(item) as string)).ToList())
            {
                bsData.Remove(blank);
            }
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

        private void dgvData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Under Mono the grid moves from a row being added to a new one without committing it, and cancels it on
            // the way: the row is committed as its cell's edit ends.
            bsData.EndEdit();
        }

        private void dgvData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
