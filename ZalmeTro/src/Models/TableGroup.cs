/*
 * Maps rows of the TablesGroups table, each a named group with a ParentID link.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ZalmeTro.Models
{
    [Table("TablesGroups")]
    public sealed class TableGroup
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public int ParentID { get; set; }
    }
}
