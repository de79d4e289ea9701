/*
 * Pairs a document type ID with the name that GetTypeName looks up.
 */
namespace LormeVan.Modules.ObleVia
{
    public class DocumentsTypes
    {
        public string Name { get; set; }
        public int ID { get; set; }
    }
}
