/*
 * Handles order-line work for the restaurant. It checks the stop list, maps replacement DTOs to
 * OrdersDetails rows, deletes a line and queues a print message for the removal, reports one
 * table's order state, writes log rows, and builds history and ready-dish views. Order lines form
 * a two-level tree: rows with ReferenceID 0 are main lines and modifier rows carry their parent's
 * ID, and BuildOrderDetailsTreeAsync, GetOrdersHistory and GetReadyDishes each rebuild that tree
 * in memory. DeleteOrdersDetails appends its print message to the shared ordersforprint entry of
 * every subscriber and then broadcasts it.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using ZalmeTro.Models;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using System.Reflection;
using System.Security.Cryptography;
using System.Net.Http.Headers;
using System.Threading.Tasks;


namespace ZalmeTro.Controllers
{
    public partial class OperationsController : Controller
    {
        /// <summary>
        /// Проверка стоп-листа для добавляемых товаров. Возвращает описание нарушения или null, если можно добавлять.
        /// </summary>
        private async Task<string> ValidateStopListForOrderAsync(Orders ord, HashSet<int> goodIds)
        {
            // An empty set returns at once without a query; a null result means the goods may be
            // added.
            if (goodIds.Count == 0)
                return null;
            // Stop entries belong to one object, so only entries for the order's ObjectID count.
            var stoppedIds = await db.GoodsStopList.AsNoTracking()
                .Where(x => x.ObjectID == ord.ObjectID && goodIds.Contains(x.GoodID))
                .Select(x => x.GoodID)
                .ToListAsync();
            if (stoppedIds.Count == 0)
                return null;
            // A stopped good with no DisplayName is named # plus its ID, e.g. #42.
            var names = await db.Goods.AsNoTracking()
                .Where(g => stoppedIds.Contains(g.ID))
                .Select(g => g.DisplayName ?? ("#" + g.ID))
                .ToListAsync();
            // If none of the stopped IDs has a Goods row, the raw IDs are listed instead, e.g. IDs
            // 5 and 9 give "5, 9".
            var listText = names.Count > 0 ? string.Join(", ", names) : string.Join(", ", stoppedIds);
            return "Товар в стоп-листе: " + listText;
        }

        /// <summary>
        /// Builds an unsaved main line: ID 0 leaves the key unset and ReferenceID 0 marks the line
        /// as top level; a null Mark or Note becomes empty, and the timestamp is local server time.
        /// </summary>
        private static OrdersDetails MapReplaceLineToOrdersDetails(ReplaceOrderLineDto line, int orderId)
        {
            return new OrdersDetails
            {
                ID = 0,
                OrderID = orderId,
                ReferenceID = 0,
                GoodID = line.GoodID,
                AttributeID = line.AttributeID,
                Mark = line.Mark ?? string.Empty,
                Quantity = line.Quantity,
                Price = line.Price,
                Discount = line.Discount,
                Note = line.Note ?? string.Empty,
                Status = line.Status,
                CreatedDateTime = DateTime.Now
            };
        }

        /// <summary>
        /// Same mapping for a modifier, except ReferenceID takes parentId, so the parent line must
        /// be saved first for the link to point at a real row.
        /// </summary>
        private static OrdersDetails MapReplaceModifierToOrdersDetails(ReplaceOrderModifierDto mod, int orderId, int parentId)
        {
            return new OrdersDetails
            {
                ID = 0,
                OrderID = orderId,
                ReferenceID = parentId,
                GoodID = mod.GoodID,
                AttributeID = mod.AttributeID,
                Mark = mod.Mark ?? string.Empty,
                Quantity = mod.Quantity,
                Price = mod.Price,
                Discount = mod.Discount,
                Note = mod.Note ?? string.Empty,
                Status = mod.Status,
                CreatedDateTime = DateTime.Now
            };
        }

        /// <summary>
        /// Loads one order's lines untracked and returns only the main lines, each with
        /// Modificators set when it has child rows; rows whose parent is itself a modifier are not
        /// included.
        /// </summary>
        private async Task<List<OrdersDetails>> BuildOrderDetailsTreeAsync(int orderId)
        {
            var list = await db.OrdersDetails.AsNoTracking().Where(x => x.OrderID == orderId).ToListAsync();
            var roots = list.Where(x => x.ReferenceID == 0).ToList();
            foreach (var item in roots)
            {
                var mods = list.Where(x => x.ReferenceID == item.ID).ToList();
                if (mods.Count > 0) item.Modificators = mods;
            }
            return roots;
        }

        /// <summary>
        /// Удаление из заказа одной позиции
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/restaurant/deleteorderdetails")]
        public async Task<ActionResult> DeleteOrdersDetails([FromBody] OrdersDetails order)
        {
            try
            {
                PrintModel printModel = new PrintModel();
                // If no order matches, ord is null and the property access below throws before
                // anything is deleted.
                var ord = db.Orders.AsNoTracking().FirstOrDefaultAsync(x => x.ID == order.OrderID).Result;
                printModel.OrderID = ord.ID;
                printModel.PartnerID = ord.PartnerID;
                printModel.CreatedUserID = ord.UserID;
                printModel.ObjectID = ord.ObjectID;
                printModel.TableID = ord.TableID;
                printModel.DocNumber = ord.DocNumber;
                printModel.SecondDocNumber = ord.SecondNumber;
                printModel.PrintItems = new List<PrintItem>();

                // Remove attaches the posted entity by its key and deletes that row, so the body
                // must carry the line's ID; the other posted fields are used as sent for the print
                // item.
                db.OrdersDetails.Remove(order);
                await db.SaveChangesAsync();
                
                // Quantity is negated so the print message describes a removal, e.g. a deleted
                // line of 2 prints as -2.
                var printItem = new PrintItem
                {
                    ID = order.ID,
                    GoodID = order.GoodID,
                    AttributeID = order.AttributeID,
                    Quantity = -order.Quantity,
                    PriceOut = order.Price,
                    Note = order.Note,
                };
                printModel.PrintItems.Add(printItem);
                //отправка на печать на пк
                if (printModel.PrintItems.Any())
                { 
                    // Each subscriber key gets the same printModel appended to its OrdersFromPC
                    // entry, and an entry is created the first time a key is seen.
                    foreach (var sub in subscribers)
                    {
                        var m = ordersforprint.FirstOrDefault(x => x.PC_IP == sub);
                        if (m != null)
                        {
                            m.Messages.Add(printModel);
                        }
                        else
                        {
                            m = new OrdersFromPC();
                            m.PC_IP = sub;
                            m.Messages = new List<PrintModel>() { printModel };
                            ordersforprint.Add(m);
                        }
                    }

                    // After being queued for every subscriber, the message is broadcast once.
                    await BroadcastNewOrderAsync(printModel);
                }
                return new ObjectResult(order);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.InnerException);
            }
        }

        /// <summary>
        /// Загрузка 1-ого стола 
        /// </summary>
        /// <param name="tableID">ID стола</param>
        /// <param name="objectid">ID объекта</param>
        /// <param name="orderID">ID заказа, если 0 - то игнорировать его (например обычная проверка каждого стола или одного, если кликнули на него) </param>
        /// <returns></returns>
        [HttpGet]
        [Route("api/restaurant/oneTableStatus")]
        public async Task<ActionResult<Table>> GetStatusTables([FromQuery] int tableID, [FromQuery] int objectid, [FromQuery] int orderID)
        {
            try
            {
                Orders order;
                // With orderID 0 the newest order on the table by CreatedDateTime is taken;
                // otherwise that exact order must also be on this table and object, and both cases
                // require one of the listed statuses.
                if (orderID == 0)
                    order = await db.Orders.AsNoTracking().OrderByDescending(x => x.CreatedDateTime)
                        .FirstOrDefaultAsync(x => (x.Status == 1 || x.Status == 11 || x.Status == 12 || x.Status == 13 || x.Status == 10 || x.Status == 6 || x.Status == 2 || x.Status == 8) && x.TableID == tableID && x.ObjectID == objectid);
                else
                    order = await db.Orders.AsNoTracking().FirstOrDefaultAsync(x => (x.Status == 1 || x.Status == 11 || x.Status == 12 || x.Status == 13 || x.Status == 10 || x.Status == 6 || x.Status == 2 || x.Status == 8) && x.TableID == tableID && x.ObjectID == objectid && x.ID == orderID);

                // The table is tracked, and the fields set below only shape the response; no save
                // follows.
                var table = await db.Tables.FirstOrDefaultAsync(x => x.ID == tableID);
                // With no matching order the stored table is returned unchanged; a missing table
                // gives a null body.
                if (order == null)
                {
                    return new ObjectResult(table);
                }
                if (table == null)
                {
                    return new ObjectResult(table);
                }

                // Every detail row of every order is loaded, then tested against this order only.
                var orderdetails = await db.OrdersDetails.AsNoTracking().ToListAsync();

                table.OrdStatus = OrderStatus.OrderEmpty;
                table.OrderID = order.ID;
                table.isOrder = true;

                if (order.Status == 6) // статус пречек - синий
                    table.OrdStatus = OrderStatus.Precheque;
                else if (orderdetails.Any(x => x.OrderID == order.ID)) // если в заказе есть блюда то статус - красный
                    table.OrdStatus = OrderStatus.OrderNoEmpty;
                else // иначе статус - желтый
                    table.OrdStatus = OrderStatus.OrderEmpty;

                return new ObjectResult(table);
            }
            catch (Exception ex)
            {
                return BadRequest(ex);
            }
        }

        /// <summary>
        /// Добавить запись в лог
        /// </summary>
        /// <param name="log">Записываемый лог</param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/restaurant/addlog")]
        public async Task<ActionResult> AddLog([FromBody] ApplicationLog log)
        {
            try
            {
                // Saves the posted log row as given and returns it, including any key the save
                // assigns.
                db.ApplicationLog.Add(log);
                await db.SaveChangesAsync();
                return new ObjectResult(log);
            }
            catch (Exception ex)
            {
                return BadRequest(ex);
            }
        }

        /// <summary>
        /// История заказов по объекту (последние 100).
        /// </summary>
        [HttpGet]
        [Route("api/restaurant/ordershistory")]
        public async Task<ActionResult> GetOrdersHistory([FromQuery] int objectId, [FromQuery] int? waiterUserId = null, [FromQuery] int take = 100)
        {
            try
            {
                // Orders come newest first by ID, optionally only one waiter's, and are capped at
                // take as passed.
                var list = await db.Orders.AsNoTracking()
                    .Where(x => x.ObjectID == objectId && (!waiterUserId.HasValue || x.UserID == waiterUserId.Value))
                    .OrderByDescending(x => x.ID)
                    .Take(take)
                    .ToListAsync();

                var dtoList = new List<OrderHistoryDto>();
                foreach (var order in list)
                {
                    // Details and the full map of good names are read again for each order in the
                    // loop.
                    var details = await db.OrdersDetails.AsNoTracking().Where(x => x.OrderID == order.ID).ToListAsync();
                    var names = (await db.Goods.AsNoTracking().Select(x => new { x.ID, x.DisplayName }).ToListAsync()).ToDictionary(x => x.ID, x => x.DisplayName);
                    // Main lines are listed in ID order, each followed by its modifiers in ID
                    // order.
                    var roots = details.Where(x => x.ReferenceID == 0).OrderBy(x => x.ID).ToList();
                    var dto = new OrderHistoryDto
                    {
                        Id = order.ID,
                        DocNumber = order.DocNumber.ToString(),
                        TableId = order.TableID,
                        UserId = order.UserID,
                        Status = order.Status,
                        CreatedDateTime = order.CreatedDateTime,
                        Lines = new List<OrderHistoryLineDto>()
                    };
                    foreach (var line in roots)
                    {
                        // A good missing from Goods is named # plus its ID, e.g. #17; a null
                        // DisplayName becomes an empty string.
                        if (!names.TryGetValue(line.GoodID, out var goodName)) goodName = "#" + line.GoodID;
                        var lineDto = new OrderHistoryLineDto
                        {
                            GoodName = goodName ?? string.Empty,
                            Quantity = line.Quantity,
                            Total = line.Price * line.Quantity,
                            Note = line.Note ?? string.Empty,
                            Status = line.Status,
							GoodID = line.GoodID
                        };
                        var mods = details.Where(x => x.ReferenceID == line.ID).OrderBy(x => x.ID).ToList();
                        foreach (var m in mods)
                        {
                            if (!names.TryGetValue(m.GoodID, out var modName)) modName = "#" + m.GoodID;
                            // A modifier keeps its own Price × Quantity total, e.g. 2 × 20 = 40,
                            // and that total is not added into the line Total.
                            lineDto.Modifiers.Add(new OrderHistoryModDto { GoodName = modName ?? string.Empty, Quantity = m.Quantity, Total = m.Price * m.Quantity, Note = m.Note ?? string.Empty,
								GoodID = m.GoodID, Status = m.Status });
                        }
                        dto.Lines.Add(lineDto);
                    }
                    dtoList.Add(dto);
                }
                return new ObjectResult(dtoList);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Блюда к выдаче (статус Е): по заказам объекта, для таблицы «Блюда к выдаче».
        /// </summary>
        [HttpGet]
        [Route("api/restaurant/readydishes")]
        public async Task<ActionResult> GetReadyDishes([FromQuery] int objectId)
        {
            try
            {
                if (objectId <= 0)
                {
                    return BadRequest("Некорректный objectId.");
                }

                // Uses the same status set as the table views, so this view covers the orders a
                // table shows as occupied.
                var orders = await db.Orders
                    .AsNoTracking()
                    .Where(o => o.ObjectID == objectId
                        && (o.Status == 1 || o.Status == 2 || o.Status == 6 || o.Status == 8 || o.Status == 10 || o.Status == 11 || o.Status == 12 || o.Status == 13))
                    .ToListAsync();

                if (orders.Count == 0)
                {
                    return new ObjectResult(new List<ReadyOrderDto>());
                }

                var orderIds = orders.Select(o => o.ID).ToList();
                // Lines with status ItemCancel are dropped here, so they are left out of every
                // count and list below.
                var details = await db.OrdersDetails
                    .AsNoTracking()
                    .Where(d => orderIds.Contains(d.OrderID) && d.Status != ItemCancel)
                    .ToListAsync();

                var goodIds = details.Select(d => d.GoodID).Distinct().ToList();
                var names = await db.Goods
                    .AsNoTracking()
                    .Where(g => goodIds.Contains(g.ID))
                    .ToDictionaryAsync(g => g.ID, g => g.DisplayName ?? string.Empty);

                // Table names are looked up once per distinct table; an unknown table gets an
                // empty name.
                var tableIds = orders.Select(o => o.TableID).Distinct().ToList();
                var tables = await db.Tables
                    .AsNoTracking()
                    .Where(t => tableIds.Contains(t.ID))
                    .ToDictionaryAsync(t => t.ID, t => t.DisplayName ?? string.Empty);

                var result = new List<ReadyOrderDto>();
                foreach (var order in orders)
                {
                    var orderDetails = details.Where(d => d.OrderID == order.ID).ToList();
                    var roots = orderDetails.Where(d => d.ReferenceID == 0).ToList();
                    // Only main lines count; an order with no ready main line is skipped entirely.
                    var readyCount = roots.Count(d => d.Status == ItemReady);
                    if (readyCount == 0)
                    {
                        continue;
                    }
                    // ReadyToIssue requires no main line in ItemNew, while lines in other statuses
                    // do not block it; e.g. 2 ready and 0 new gives true, 2 ready and 1 new gives
                    // false.
                    var pendingCount = roots.Count(d => d.Status == ItemNew);
                    tables.TryGetValue(order.TableID, out var tableName);

                    var item = new ReadyOrderDto
                    {
                        OrderId = order.ID,
                        DocNumber = order.DocNumber,
                        SecondNumber = order.SecondNumber,
                        TableId = order.TableID,
                        TableName = tableName ?? string.Empty,
                        UserId = order.UserID,
                        ReadyCount = readyCount,
                        PendingCount = pendingCount,
                        ReadyToIssue = pendingCount == 0,
                        Dishes = new List<ReadyDishDto>()
                    };

                    // Only ready main lines are listed, in ID order; their non-cancelled modifiers
                    // become Extras, and a modifier whose good is unknown gets an empty name.
                    foreach (var dish in roots.Where(d => d.Status == ItemReady).OrderBy(d => d.ID))
                    {
                        names.TryGetValue(dish.GoodID, out var dishName);
                        var extras = new List<ReadyDishExtraDto>();
                        foreach (var ex in orderDetails.Where(x => x.ReferenceID == dish.ID && x.Status != ItemCancel).OrderBy(x => x.ID))
                        {
                            names.TryGetValue(ex.GoodID, out var exName);
                            extras.Add(new ReadyDishExtraDto
                            {
                                Name = exName ?? string.Empty,
                                Quantity = ex.Quantity,
                                Note = ex.Note ?? string.Empty
                            });
                        }

                        item.Dishes.Add(new ReadyDishDto
                        {
                            Id = dish.ID,
                            Name = string.IsNullOrWhiteSpace(dishName) ? "#" + dish.GoodID : dishName,
                            Quantity = dish.Quantity,
                            Note = dish.Note ?? string.Empty,
                            Extras = extras
                        });
                    }
                    result.Add(item);
                }

                return new ObjectResult(result);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }
    }
}
