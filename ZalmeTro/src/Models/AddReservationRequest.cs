using Microsoft.AspNetCore.Mvc;
using ZalmeTro.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace ZalmeTro.Models;

// заявка на бронирование столов
public class AddReservationRequest
{
    public int ObjectId { get; set; }
    public int TableId { get; set; }
    /// <summary>
    /// Defaults to two guests when the request omits the field; byte caps the count at 255.
    /// </summary>
    public byte Guests { get; set; } = 2;

    /// <summary>Связанный партнёр (<c>Partners.ID</c>).</summary>
    public int PartnerId { get; set; }

    /// <summary>
    /// Отображаемое имя гостя в списке.
    /// </summary>
    public string? GuestLabel { get; set; }

    public string? Description { get; set; }
    /// <summary>
    /// StartDate carries no time zone information here; it is taken as sent.
    /// </summary>
    public DateTime StartDate { get; set; }
}
