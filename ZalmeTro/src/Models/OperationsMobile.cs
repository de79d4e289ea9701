using Microsoft.AspNetCore.Mvc;
using ZalmeTro.Models;
using System.Text.Json;

namespace ZalmeTro.Models
{
    /// <summary>
    /// Line as sent by a mobile client; OperationsDict copies prices, ids, note and machine name
    /// from it.
    /// </summary>
    public class OperationsMobile
    {
        public int ObjectID { get; set; } // Id склада
        public int OperType { get; set; } // Id типа операции
        public decimal Quantity { get; set; } // Количество
        public decimal PriceOut { get; set; } // Цена реализации
        public decimal PriceIn { get; set; } // Закупочная цена
        public double Discount { get; set; } // Скидка
        public int GoodID { get; set; } // Id товара
        public int AttributeID { get; set; } // Id характеристики
        public int PartnerID { get; set; } // Id Партнера
        public string? DocInNote { get; set; } // Номер первичного документа
        /// <summary>
        /// The default value (year 1) counts as no document date when converted to an operation.
        /// </summary>
        public DateTime DocInDate { get; set; } // Дата первичного документа
        public DateTime CreatedDateTime { get; set; } // Дата документа
        public int DocNumber { get; set; } // Номер документа
        public int UserID { get; set; } // Id пользователя
        /// <summary>
        /// Non-nullable without a default, so a client omitting it leaves null despite the type.
        /// </summary>
        public string Note { get; set; } // Примечание
        public string MachineName { get; set; } // Имя компьютера
    }
}
