/*
 * Tax combo item; ID and Name match ValueMember and DisplayMember.
 */
namespace LormeVan.UI
{
    public sealed class ChequeTaxOption
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
