/*
 * Plain data holder for an identifier, a name and a status flag, all set through one constructor.
 */
namespace ZalvaLio.Models
{
    public class ItemAdv
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public bool IsStatus { get; set; }

        public ItemAdv(string id, string name, bool isStatus)
        {
            ID = id;
            Name = name;
            IsStatus = isStatus;
        }
    }
}
