/*
 * Holds one extra field as a name, code and value string triple.
 */
namespace CylaRen.Models.by_SchemsDoc
{
    public class ExtraFieldList
    {
        public string fieldName { get; set; }
        public string fieldCode { get; set; }
        public string fieldValue { get; set; }
    }
}
