#region Using

#endregion

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Класс - товары и цены для изменения
    /// </summary>
    public class PriceForChange
    {
        /// <summary>
        /// Идентификатор товара
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Наименование товара
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Старая цена
        /// </summary>
        public decimal OldPrice { get; set; }

        /// <summary>
        /// Новая цена
        /// </summary>
        public decimal? NewPrice { get; set; }
    }
}
