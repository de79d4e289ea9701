namespace ZalmeTro.Models;

/// <summary>Сообщение «вызов официанта» со стола гостя.</summary>
public class NotificationModel
{
    public string? Message { get; set; }
    public int TableID { get; set; }
    public int Type { get; set; }
    public string? Table { get; set; }
}

/// <summary>Очередь сообщений для одного ПК (по имени, с которым ПК зарегистрировался).</summary>
public class NotificationsFromPC
{
    public string? PC_IP { get; set; }
    public List<NotificationModel> Messages { get; set; } = new();
}
