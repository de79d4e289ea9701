using System;

namespace LormeVan.Modules.TelraTix
{
    /// <summary>
    /// Стикер (вещь) для перемещения между магазинами МегаХенд.
    /// Порядок свойств задаёт колонки файла Excel: A - Displayname, B - Weight, C - Barcode,
    /// D - Price, E - TypeID, F - Grouping, G - GroupName, H - ExpirationDate.
    /// </summary>
    public class TelraTixGood
    {
        /// <summary>
        /// Наименование товара
        /// </summary>
        public string Displayname { get; set; }

        /// <summary>
        /// Вес (значение характеристики)
        /// </summary>
        public string Weight { get; set; }

        /// <summary>
        /// Штрихкод стикера
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// Продажная цена
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// Тип характеристики
        /// </summary>
        public int TypeID { get; set; }

        /// <summary>
        /// Номер цикла
        /// </summary>
        public string Grouping { get; set; }

        /// <summary>
        /// Путь группы товара
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// Дата выкладки
        /// </summary>
        public DateTime ExpirationDate { get; set; }
    }
}
