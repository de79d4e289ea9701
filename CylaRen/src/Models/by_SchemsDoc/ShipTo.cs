namespace CylaRen.Models.by_SchemsDoc
{
    /// <summary>
    /// Пункт разгрузки накладной
    /// </summary>
    public class ShipTo
    {
        public string contact { get; set; }
    }
}
