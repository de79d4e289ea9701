namespace NortaVio.Models
{
    /// <summary>
    /// Мобильное приложение, ссылку на которое показывает окно FShowLink (имена совпадают с Tag пунктов меню).
    /// </summary>
    public enum EnumApplication
    {
        Other,
        uReports,
        TelteVia,
        TeltaRexGoCheckIn,
        uScan,
        uOrder,
        uWaiter
    }
}
