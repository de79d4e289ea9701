/*
 * Groups table names, queries and a note for a database change under one integer version number.
 */
namespace LormeVan.Database
{
    using System.Collections.Generic;

    public class ItemChange
    {
        public int Version { get; set; }
       
        public string[] TablesForCreated { get; set; }

        public List<ItemQuery> Queries { get; set; }

        public string Note { get; set; }
    }
}
