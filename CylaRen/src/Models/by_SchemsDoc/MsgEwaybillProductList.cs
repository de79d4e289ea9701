namespace CylaRen.Models.by_SchemsDoc
{
    /// <summary>
    /// Строка накладной; количество и суммы приходят строками
    /// </summary>
    public class MsgEwaybillProductList
    {
        public int position { get; set; }
        public string fullName { get; set; }
        public string gtin { get; set; }
        public string quantityDespatch { get; set; }
        public string vatRate { get; set; }
        public string amountWithVat { get; set; }
    }
}
