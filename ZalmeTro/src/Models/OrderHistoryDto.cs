namespace ZalmeTro.Models;

/// <summary>Заказ в истории официанта.</summary>
public class OrderHistoryDto
{
    public int Id { get; set; }
    public string DocNumber { get; set; } = string.Empty;
    public int TableId { get; set; }
    public int UserId { get; set; }
    public byte Status { get; set; }
    public DateTime CreatedDateTime { get; set; }
    public List<OrderHistoryLineDto> Lines { get; set; } = new();
}

/// <summary>Позиция заказа в истории.</summary>
public class OrderHistoryLineDto
{
    public string GoodName { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    public decimal Total { get; set; }
    public string Note { get; set; } = string.Empty;
    public int Status { get; set; }
    public int GoodID { get; set; }
    public List<OrderHistoryModDto> Modifiers { get; set; } = new();
}

/// <summary>Модификатор позиции в истории.</summary>
public class OrderHistoryModDto
{
    public string GoodName { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    public decimal Total { get; set; }
    public string Note { get; set; } = string.Empty;
    public int Status { get; set; }
    public int GoodID { get; set; }
}
