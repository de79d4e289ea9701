namespace LormeVan.Modules.FrontOffice
{
    /// <summary>
    /// Как показывать занятые столы на плане зала
    /// </summary>
    public enum EBlockingTable
    {
        /// <summary>
        /// Занятый стол выделен цветом, но выбрать его можно
        /// </summary>
        None,
        /// <summary>
        /// Занятый стол заблокирован
        /// </summary>
        Block,
        /// <summary>
        /// Бронирование: занятый стол выделен цветом, выбрать его можно
        /// </summary>
        Booking
    }
}
