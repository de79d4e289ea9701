namespace CylaRen.Models.by_SchemsDoc
{
    /// <summary>
    /// Единица измерения строки счёта
    /// </summary>
    public class Uom
    {
    }
}
