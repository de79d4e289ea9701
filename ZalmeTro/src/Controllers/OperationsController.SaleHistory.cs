/*
 * Returns an object's recent orders as history items for an HTTP GET, optionally narrowed to one
 * waiter. The orders are read first, capped by take. Their order IDs and table IDs then drive two
 * more untracked queries, one for table display names and one for detail lines. The results are
 * joined in memory into OrderHistoryApiItem values. Any exception becomes a 400 response carrying
 * its message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using ZalmeTro.Models;

namespace ZalmeTro.Controllers
{
    public partial class OperationsController : Controller
    {
        [HttpGet("sale/history/{objectId}/{take}")]
        public async Task<ActionResult> GetSaleHistoryApi(
            int objectId,
            int take = 30,
            int? waiterUserId = null)
        {
            try
            {
                if (objectId <= 0)
                {
                    return BadRequest("Некорректный objectId.");
                }

                // take is clamped to the range 1 to 500, so 0 becomes 1 and 1000 becomes 500.
                if (take < 1)
                {
                    take = 1;
                }
                if (take > 500)
                {
                    take = 500;
                }

                var q = db.Orders.AsNoTracking().Where(o => o.ObjectID == objectId);
                // A null, zero or negative waiterUserId leaves the waiter filter off.
                if (waiterUserId is int uid && uid > 0)
                {
                    q = q.Where(o => o.UserID == uid);
                }

                // Orders with status 5 or 0 sort ahead of all others, and each group is ordered
                // newest first by creation time.
                var orders = await q
                    .OrderByDescending(o => o.Status == 5 || o.Status == 0)
                    .ThenByDescending(o => o.CreatedDateTime)
                    .Take(take)
                    .ToListAsync();

                // Returning early skips the two follow-up queries that would otherwise run with
                // empty ID lists.
                if (orders.Count == 0)
                {
                    return new ObjectResult(new List<OrderHistoryApiItem>());
                }

                var orderIds = orders.Select(o => o.ID).ToList();
                var tableIds = orders.Select(o => o.TableID).Distinct().ToList();

                var tableNames = await db.Tables.AsNoTracking()
                    .Where(t => tableIds.Contains(t.ID))
                    .ToDictionaryAsync(t => t.ID, t => t.DisplayName ?? string.Empty);

                // Only detail rows with ReferenceID 0 count toward an order's sum, each adding
                // Quantity × Price − Discount, for example 2 × 150 − 20 = 280.
                var lines = await db.OrdersDetails.AsNoTracking()
                    .Where(d => orderIds.Contains(d.OrderID) && d.ReferenceID == 0)
                    .Select(d => new { d.OrderID, Line = d.Quantity * d.Price - d.Discount })
                    .ToListAsync();

                var sumByOrder = lines.GroupBy(x => x.OrderID)
                    .ToDictionary(g => g.Key, g => (decimal?)g.Sum(x => x.Line));

                var list = new List<OrderHistoryApiItem>(orders.Count);
                foreach (var o in orders)
                {
                    // A table ID not found in Tables yields an empty TableName.
                    tableNames.TryGetValue(o.TableID, out var tableName);
                    // An order with no counted lines keeps a null Sum rather than zero.
                    sumByOrder.TryGetValue(o.ID, out var sum);
                    // A close date in year 1900 or earlier is reported as null.
                    DateTime? closed = o.ClosedDateTime.Year <= 1900 ? null : (DateTime?)o.ClosedDateTime;

                    list.Add(new OrderHistoryApiItem
                    {
                        Id = o.ID,
                        DocNumber = o.DocNumber,
                        TableId = o.TableID,
                        TableName = tableName ?? string.Empty,
                        CreatedDateTime = o.CreatedDateTime,
                        ClosedDateTime = closed,
                        Sum = sum,
                        Status = o.Status,
                        IsPaid = o.IsPaid
                    });
                }

                return new ObjectResult(list);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }
    }
}
