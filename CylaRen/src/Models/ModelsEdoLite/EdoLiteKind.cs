namespace CylaRen.Models.ModelsEdoLite
{
    /// <summary>
    /// Вид входящего документа
    /// </summary>
    public enum EdoLiteKind
    {
        Upd,
        Ukd,
        Other
    }
}
