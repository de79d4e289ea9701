namespace ZalmeTro.Models;

/// <summary>Состояние заказа на столе.</summary>
public enum OrderStatus
{
    /// <summary>Выдан пречек.</summary>
    Precheque,
    /// <summary>В заказе есть позиции.</summary>
    OrderNoEmpty,
    /// <summary>Заказ без позиций.</summary>
    OrderEmpty
}
