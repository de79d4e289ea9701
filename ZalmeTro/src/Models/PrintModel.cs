namespace ZalmeTro.Models;

/// <summary>Заказ для печати на кухне (новые или изменённые позиции).</summary>
public class PrintModel
{
    public int OrderID { get; set; }
    public int PartnerID { get; set; }
    public int CreatedUserID { get; set; }
    public int ObjectID { get; set; }
    public int TableID { get; set; }
    public int DocNumber { get; set; }
    public int SecondDocNumber { get; set; }
    public List<PrintItem> PrintItems { get; set; } = new();
}

/// <summary>Позиция заказа для печати; отрицательное количество — удаление.</summary>
public class PrintItem
{
    public int ID { get; set; }
    public int GoodID { get; set; }
    public int AttributeID { get; set; }
    public decimal Quantity { get; set; }
    public decimal PriceOut { get; set; }
    public string? Note { get; set; }
}

/// <summary>Очередь заказов на печать для одного ПК.</summary>
public class OrdersFromPC
{
    public string? PC_IP { get; set; }
    public List<PrintModel> Messages { get; set; } = new();
}
