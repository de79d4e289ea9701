/*
 * Maps rows of the Tables table. The NotMapped members carry order details attached to a table at
 * runtime and are never read from or written to the database.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ZalmeTro.Models
{
    [Table("Tables")]
    public class Table
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string DisplayName { get; set; }
        public string PrintName { get; set; }
        public decimal Price { get; set; }
        public string Location { get; set; }
        public string Note { get; set; }
        public int GroupID { get; set; }
        public int Status { get; set; }

        /// <summary>
        /// EF skips the properties from here down, so after a load they hold their defaults (false,
        /// 0, null) until code sets them.
        /// </summary>
        [NotMapped]
        public bool isOrder { get; set; }
        [NotMapped]
        public int OrderID { get; set; }
        [NotMapped]
        public string UserName { get; set; }
        [NotMapped]
        public int UserID { get; set; }
        [NotMapped]
        public OrderStatus OrdStatus { get; set; }
    }
}
