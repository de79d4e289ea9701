/*
 * Binds two integers from the query keys opertype and objectid, so ?opertype=2&objectid=5 fills
 * both.
 */
using Microsoft.AspNetCore.Mvc;

namespace ZalmeTro.Models
{
    public class SomeModel
    {
        [FromQuery(Name = "opertype")]
        public int OperationType { get; set; }

        [FromQuery(Name = "objectid")]
        public int ObjectId { get; set; }
    }
}
