/*
 * Entity mapped to the Scheduler table. A row with TypeID 6 is a table reservation that links an
 * object, table, partner and employee over a start-to-end time span.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ZalmeTro.Models;

/// <summary>Строка планировщика (бронь стола — <c>TypeID = 6</c>).</summary>
[Table("Scheduler")]
public class Scheduler
{
    [Key]
    [Column("ID")]
    public int ID { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public int ObjectID { get; set; }
    public int PartnerID { get; set; }
    public int EmployeeID { get; set; }
    public int TableID { get; set; }
    public int DocNumber { get; set; }
    public int TypeID { get; set; }
    public short Status { get; set; }
    /// <summary>
    /// The guest count is stored as a byte, so it ranges from 0 to 255.
    /// </summary>
    public byte Guests { get; set; }
}
