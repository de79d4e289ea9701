using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LormeVan.BusinesLogic;

namespace LormeVan.UI
{
    /// <summary>
    /// Выбор значения
    /// </summary>
    public partial class FSelectValue : Components.ThemeForm
    {
        /// <summary>
        /// Выбранное значение
        /// </summary>
        public int selectedItem;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="items">Список значений</param>
        public FSelectValue(List<ItemSimple> items)
        {
            InitializeComponent();
            // Members are set before DataSource so binding uses ID and Name from the first load.
            this.kcbData.ValueMember = "ID";
            this.kcbData.DisplayMember = "Name";
            this.kcbData.DataSource = items;
        }

        /// <summary>
        /// Кнопка "ОК"
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // With an empty list SelectedValue is null and the selection is refused; otherwise it holds an int ID.
            if (this.kcbData.SelectedValue == null)
            {
                return;
            }
            this.selectedItem = (int)this.kcbData.SelectedValue;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Привязка клавиатуры
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Действие внутри формы
            if (e.KeyCode == Keys.F9)
            {
                // F9 and Escape reuse the button handlers; both ignore sender and e, so null is
                // passed.
                this.btnOK_Click(null, null);
            }
            // Выход
            else if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel_Click(null, null);
            }
        }

        /// <summary>
        /// Отмена
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
