/*
 * Groups the data shapes used around ready orders and order edits. A ready order holds its dishes,
 * and each dish holds its extras. A request to issue chosen lines names an order and its detail
 * ids. A request and response replace an order's lines, with modifiers nested under each line. A
 * kitchen notice lists dish names for a table. None of them holds logic.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZalmeTro.Models
{
    public class ReadyOrderDto
    {
        public int OrderId { get; set; }
        public int DocNumber { get; set; }
        public int SecondNumber { get; set; }
        public int TableId { get; set; }
        public string TableName { get; set; }
        public int UserId { get; set; }
        public int ReadyCount { get; set; }
        public int PendingCount { get; set; }
        public bool ReadyToIssue { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null until something assigns it, and readers must handle
        /// null as well as empty.
        /// </summary>
        public List<ReadyDishDto> Dishes { get; set; }
    }
    
    // Готовое блюдо заказа с допами
    public class ReadyDishDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public decimal Quantity { get; set; }
        public string Note { get; set; }
        public List<ReadyDishExtraDto> Extras { get; set; }
    }

    // Доп. инфо в готовом заказе: модификаторы и комментарий
    public class ReadyDishExtraDto
    {
        public string Name { get; set; }
        public decimal Quantity { get; set; }
        public string Note { get; set; }
    }

    // Запрос на выдачу позиции заказа
    public class IssueDishesRequest
    {
        public int OrderId { get; set; }
        /// <summary>
        /// Detail ids pick which lines of OrderId are issued; the list has no default and may
        /// arrive null.
        /// </summary>
        public List<int> DetailIds { get; set; }
    }

    public sealed class ReplaceOrderDetailsRequest
    {
        /// <summary>
        /// The request sends flat line DTOs, but the response returns the stored OrdersDetails rows
        /// along with the Orders record.
        /// </summary>
        public Orders Order { get; set; }
        public List<ReplaceOrderLineDto> Lines { get; set; }
    }

    public sealed class ReplaceOrderLineDto
    {
        public int GoodID { get; set; }
        public int AttributeID { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal Discount { get; set; }
        /// <summary>
        /// Note and Mark default to empty strings, so a field missing from the JSON gives empty
        /// text, not null.
        /// </summary>
        public string Note { get; set; } = string.Empty;
        public string Mark { get; set; } = string.Empty;
        /// <summary>
        /// Status defaults to 1 when the client omits it, and modifiers share the same default.
        /// </summary>
        public int Status { get; set; } = 1;
        public List<ReplaceOrderModifierDto> Modifiers { get; set; }
    }

    public sealed class ReplaceOrderModifierDto
    {
        public int GoodID { get; set; }
        public int AttributeID { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal Discount { get; set; }
        public string Note { get; set; } = string.Empty;
        public string Mark { get; set; } = string.Empty;
        public int Status { get; set; } = 1;
    }

    public sealed class ReplaceOrderDetailsResponse
    {
        public Orders Order { get; set; }
        public List<OrdersDetails> Lines { get; set; }
    }
    
    public class KitchenReadyNotice
    {
        public int ObjectId { get; set; }
        public int OrderId { get; set; }
        public string TableName { get; set; }
        public int Number { get; set; }
        public List<string> DishNames { get; set; }
    
        public bool Returned { get; set; }
    }
}
