using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using System;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI
{
    /// <summary>
    /// Выбор устройства из списка устройств рабочего места
    /// </summary>
    public partial class FDictionaryDevices : Components.ThemeForm
    {
        /// <summary>
        /// Выбранное устройство
        /// </summary>
        public DeviceBase selectedDevice;

        /// <summary>
        /// Все устройства рабочего места
        /// </summary>
        public FDictionaryDevices()
        {
            InitializeComponent();
            DevicesRegistry.Load();
            lbDevices.DataSource = DevicesRegistry.AllDevices.ToList();
        }

        /// <summary>
        /// Устройства указанного типа
        /// </summary>
        /// <param name="deviceType">Тип устройства</param>
        public FDictionaryDevices(EDeviceType deviceType)
        {
            InitializeComponent();
            DevicesRegistry.Load();
            lbDevices.DataSource = DevicesRegistry.AllDevices.Where(d => d.GroupID == deviceType).ToList();
        }

        /// <summary>
        /// Кнопка "ОК"
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.selectedDevice = lbDevices.SelectedItem as DeviceBase;
            if (this.selectedDevice == null) return;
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
