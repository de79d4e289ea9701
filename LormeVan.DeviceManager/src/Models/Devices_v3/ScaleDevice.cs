using LormeVan.BusinesLogic;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Весы
    /// </summary>
    public class ScaleDevice : DeviceBase
    {
        public ScaleDevice()
        {
            GroupID = EDeviceType.Scale;
        }

        /// <summary>
        /// Делитель веса
        /// </summary>
        public int Divider { get; set; } = 1000;

        /// <summary>
        /// Группы товаров для выгрузки (через запятую)
        /// </summary>
        public string GoodGroups { get; set; }

        /// <summary>
        /// Код товара в PLU
        /// </summary>
        public bool IsCodeInPLU { get; set; }

        /// <summary>
        /// Выгрузка в файл
        /// </summary>
        public bool IsExportFile { get; set; }

        /// <summary>
        /// Папка для выгрузки в файл
        /// </summary>
        public string PathFolder { get; set; }

        /// <summary>
        /// Группа цен для выгрузки
        /// </summary>
        public int PriceGroupID { get; set; }
    }
}
