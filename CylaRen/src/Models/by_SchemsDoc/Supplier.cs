/*
 * Holds a party's numeric id, GLN, name, address, UNP and contact phone, all settable without
 * validation.
 */
namespace CylaRen.Models.by_SchemsDoc
{
    public class Supplier
    {
        public int id { get; set; }
        public string gln { get; set; }
        public string name { get; set; }
        public string address { get; set; }
        public string unp { get; set; }
        public string contactPhone { get; set; }
    }
}
