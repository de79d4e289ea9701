/*
 * Serves HTTP endpoints that read, claim, overwrite and delete restaurant orders, and that add or
 * fully replace their line items. Claiming is one conditional SQL UPDATE, so only the first caller
 * gets a nonzero row count; the order and user are then re-read to build a payload that is
 * broadcast and returned. Adding details checks the stop list for the order's ObjectID, merges
 * lines by ID, collects the changed quantities into a PrintModel, and queues that model in the
 * shared ordersforprint for each subscriber address before broadcasting it. Replacing details runs
 * in one transaction: delete the old rows, insert the base lines, save to obtain their IDs, then
 * insert modifiers that point to those IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Formatters;
using Swashbuckle.AspNetCore.Swagger;
using System.Text.Json.Serialization;
using System.Reflection;
using Microsoft.Extensions.Options;
using ZalmeTro.Models;
using Microsoft.AspNetCore.Authorization;
using NLog;
using NLog.Layouts;

namespace ZalmeTro.Controllers
{
    public partial class OperationsController : Controller
    {
        [HttpGet("api/restaurant/orderassignee")]
        public async Task<ActionResult> GetOrderAssignee([FromQuery] int orderID)
        {
            // Zero and negative IDs are answered with 400 before any query runs.
            if (orderID <= 0)
            {
                return BadRequest("orderID is required.");
            }

            var ord = await db.Orders.AsNoTracking().FirstOrDefaultAsync(x => x.ID == orderID);
            if (ord == null)
            {
                return NotFound();
            }

            // A UserID of 0 skips the user lookup and leaves displayName empty. A UserID whose
            // Users row is missing also gives an empty name rather than an error.
            int uid = ord.UserID;
            string displayName = string.Empty;
            if (uid > 0)
            {
                var u = await db.Users.AsNoTracking().FirstOrDefaultAsync(x => x.ID == uid);
                displayName = u == null ? string.Empty : u.DisplayName;
            }

            return Ok(new
            {
                orderId = ord.ID,
                userId = uid,
                displayName
            });
        }

        [HttpPost("api/restaurant/updateorder")]
        public async Task<ActionResult> UpdateOrder([FromBody] Orders order)
        {
            try
            {
                // Update marks every property of the posted entity as modified, so each column is
                // written from the request body; fields the client leaves out are saved with their
                // default values.
                db.Orders.Update(order);
                await db.SaveChangesAsync();

                return new ObjectResult(order);
            }
            catch (Exception ex)
            {
                return BadRequest(ex);
            }
        }

        /// <summary>
        /// Атомарный клейм заказа: однострочный UPDATE ... WHERE UserID IS NULL.
        /// Возвращает 200 с OrderId/UserId/DisplayName при успешном клейме и
        /// рассылает событие order:claimed всем подключённым клиентам.
        /// Возвращает 409 Conflict, если гонка проиграна (заказ уже занят другим).
        /// </summary>
        public class ClaimOrderRequest
        {
            public int OrderId { get; set; }
            public int UserId { get; set; }
        }

        [HttpPost("api/restaurant/claimorder")]
        public async Task<ActionResult> ClaimOrder([FromBody] ClaimOrderRequest req)
        {
            try
            {
                // Both IDs must be positive; a missing body binds to null and gets the same 400.
                if (req == null || req.OrderId <= 0 || req.UserId <= 0)
                {
                    return BadRequest("orderId and userId are required.");
                }

                // Атомарный клейм. WHERE UserID IS NULL — гарантия, что побеждает только один клиент.
                int rows = await db.Database.ExecuteSqlInterpolatedAsync(
                    $"UPDATE Orders SET UserID = {req.UserId} WHERE ID = {req.OrderId} AND (UserID = 0 OR UserID IS NULL)");

                // A row count of 0 covers two cases: the order already has a nonzero UserID, or no
                // order has this ID. Both get 409, so a wrong OrderId is also reported as a
                // conflict.
                if (rows <= 0)
                {
                    return Conflict("Order was already claimed.");
                }

                // The order is re-read after the raw UPDATE so that DocNumber and TableID come
                // from the stored row; NotFound is reached only if the row disappears between the
                // two statements.
                var ord = await db.Orders.AsNoTracking().FirstOrDefaultAsync(x => x.ID == req.OrderId);
                if (ord == null)
                {
                    return NotFound();
                }

                var user = await db.Users.AsNoTracking().FirstOrDefaultAsync(x => x.ID == req.UserId);

                // The same anonymous object is sent to both broadcasts and returned as the
                // response body, so every receiver sees identical fields.
                var payload = new
                {
                    orderId = ord.ID,
                    docNumber = ord.DocNumber,
                    tableId = ord.TableID,
                    userId = req.UserId,
                    displayName = user == null ? string.Empty : user.DisplayName
                };

                await BroadcastOrderClaimedAsync(payload);
                await BroadcastOrderClaimedToGuestAsync(ord.ID, payload);

                return Ok(payload);
            }
            catch (Exception ex)
            {
                return BadRequest(ex);
            }
        }

        [HttpPost("api/restaurant/deleteorder")]
        public async Task<ActionResult> DeleteOrder([FromBody] Orders order)
        {
            try
            {
                // The row is deleted by the key carried in the posted entity; the other posted
                // fields are not compared with the stored row.
                db.Orders.Remove(order);
                await db.SaveChangesAsync();

                return new ObjectResult(order);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.InnerException);
            }
        }

        [HttpPost("api/restaurant/addorderdetails")]
        public async Task<ActionResult> AddOrdersDetails([FromBody] List<OrdersDetails> ordersDetatils, [FromQuery] string source = null)
        {
            try
            {
                var printModel = new PrintModel();
                // Only the first line's OrderID is used to find the order, and every line is then
                // processed against it. An empty list makes FirstOrDefault return null, so the
                // property access throws and the outer catch answers 400 with the exception
                // message.
                var ord = await db.Orders.AsNoTracking().FirstOrDefaultAsync(x => x.ID == ordersDetatils.FirstOrDefault().OrderID);

                if (ord == null)
                {
                    return BadRequest("Заказ не найден.");
                }

                if (ord.Status == 6)
                {
                    return BadRequest("По заказу выдан пречек. Добавление позиций невозможно.");
                }

                // Проверка стоп-листа: блокируем добавление товаров, запрещённых в точке продаж (ObjectID)
                {
                    // Goods IDs from the lines and from their nested modificators go into one
                    // HashSet, so duplicates are queried once and non-positive IDs are skipped.
                    var goodIdsToCheck = new HashSet<int>();
                    foreach (var detail in ordersDetatils)
                    {
                        if (detail.GoodID > 0) goodIdsToCheck.Add(detail.GoodID);
                        if (detail.Modificators != null)
                            foreach (var mod in detail.Modificators)
                                if (mod.GoodID > 0) goodIdsToCheck.Add(mod.GoodID);
                    }
                    if (goodIdsToCheck.Count > 0)
                    {
                        var stoppedIds = await db.GoodsStopList.AsNoTracking()
                            .Where(x => x.ObjectID == ord.ObjectID && goodIdsToCheck.Contains(x.GoodID))
                            .Select(x => x.GoodID)
                            .ToListAsync();
                        if (stoppedIds.Count > 0)
                        {
                            // Names are looked up only to build the error text; a null DisplayName
                            // becomes "#" plus the ID. If no Goods rows match, the raw stopped IDs
                            // are listed instead.
                            var names = await db.Goods.AsNoTracking()
                                .Where(g => stoppedIds.Contains(g.ID))
                                .Select(g => g.DisplayName ?? ("#" + g.ID))
                                .ToListAsync();
                            var stopMsg = names.Count > 0
                                ? $"Товар в стоп-листе: {string.Join(", ", names)}"
                                : $"Товар в стоп-листе: {string.Join(", ", stoppedIds)}";
                            return BadRequest(stopMsg);
                        }
                    }
                }

                // The print header is copied from the stored order, not from the posted lines.
                printModel.OrderID = ord.ID;
                printModel.PartnerID = ord.PartnerID;
                printModel.CreatedUserID = ord.UserID;
                printModel.ObjectID = ord.ObjectID;
                printModel.TableID = ord.TableID;
                printModel.DocNumber = ord.DocNumber;
                printModel.SecondDocNumber = ord.SecondNumber;

                printModel.PrintItems = new List<PrintItem>();

                bool kitchenWork = false;
                foreach (var item in ordersDetatils)
                {
                    if (item.ID != 0)  // Если есть ID, то значит только обновляем количество и ценник
                    {
                        // This check and the read below are two separate queries. A posted ID with
                        // no stored row falls through to the new-line path at the bottom.
                        if (db.OrdersDetails.AsNoTracking().Any(x => x.ID == item.ID)) // Проверяем что она еще существует если нет то добавляем новую
                        {
                            var orderdetails= db.OrdersDetails.AsNoTracking().Where(x => x.ID == item.ID).FirstOrDefault();

                            if(orderdetails.Quantity!=item.Quantity) //Если колличество изменилось, то добавляем позицию в печать
                            {
                                // The printed quantity is the difference, not the new total. For
                                // example, stored 2 and posted 5 prints 3; stored 5 and posted 2
                                // prints -3. The price and note come from the posted item.
                                var printItem = new PrintItem() { ID = orderdetails.ID, GoodID = orderdetails.GoodID, AttributeID = orderdetails.AttributeID, Quantity = item.Quantity - orderdetails.Quantity, PriceOut = item.Price, Note = item.Note };
                                printModel.PrintItems.Add(printItem);
                            }

                            // Количество возросло → позиция в работе: статусы 5 и 6 сбрасываем в 1
                            bool quantityIncreased = item.Quantity > orderdetails.Quantity;

                            // The creation time, discount, attribute and reference are restored
                            // from the stored row, so client values for these fields are ignored
                            // on updates. Mark is taken from the client only when the stored Mark
                            // is null.
                            item.CreatedDateTime = orderdetails.CreatedDateTime;
                            item.Discount = orderdetails.Discount;
                            item.Mark = orderdetails.Mark is not null ? orderdetails.Mark : item.Mark;
                            item.AttributeID = orderdetails.AttributeID;
                            item.ReferenceID = orderdetails.ReferenceID;
                            item.Status = (quantityIncreased && (orderdetails.Status == ItemReady || orderdetails.Status == ItemIssued))
                                ? ItemNew
                                : orderdetails.Status;

                            if (quantityIncreased)
                                kitchenWork = true;

                            // The earlier reads use AsNoTracking, so no tracked instance with this
                            // key exists and Update can attach the posted item without a key
                            // conflict. The change is written by the SaveChangesAsync after the
                            // loop.
                            db.OrdersDetails.Update(item);
                            continue;
                        }
                    }

                    // This path runs for lines with ID 0 and for lines whose posted ID no longer
                    // exists; resetting the ID lets the database assign a new key.
                    item.ID = 0;       // Строка добавляется как новая, ключ назначит база
                    item.Status = ItemNew;   // 1 статус по умолчанию
                    item.CreatedDateTime = DateTime.Now;


                    kitchenWork = true;                   // Новая позиция → нужна кухонная работа


                    db.OrdersDetails.Add(item);
                    // Saving each new line at once fills item.ID, which the print item and the
                    // modifiers' ReferenceID need below.
                    await db.SaveChangesAsync();

                    var printItem1 = new PrintItem() { ID=item.ID, GoodID = item.GoodID, AttributeID = item.AttributeID, Quantity = item.Quantity, PriceOut= item.Price,Note=item.Note };
                    printModel.PrintItems.Add(printItem1);

                    // Modifiers are stored as OrdersDetails rows that reference their parent line.
                    // They are saved by the final SaveChangesAsync and get no print items of their
                    // own.
                    if (item.Modificators is not null)
                    {
                        foreach (var mod in item.Modificators)
                        {
                            mod.Status = ItemNew;
                            mod.ReferenceID = item.ID;
                            mod.CreatedDateTime = DateTime.Now;
                            db.OrdersDetails.Add(mod);
                        }
                    }
                }

                // Writes the pending updates for existing lines and the modifier rows added in the
                // loop.
                await db.SaveChangesAsync();

                int orderId = ordersDetatils.FirstOrDefault().OrderID;

                // Позиции ушли в работу — переводим заказ в статус 2, если он не в статусе 0, 5 или 6.
                if (kitchenWork)
                {
                    // This query is tracked, so changing Status and saving writes it. Orders in
                    // status 0, 5 or 6 keep their status, and an order already at 2 is not written
                    // again.
                    var ordAutoOcc = await db.Orders.FirstOrDefaultAsync(o => o.ID == orderId);
                    if (ordAutoOcc != null
                        && ordAutoOcc.Status != 0
                        && ordAutoOcc.Status != 5
                        && ordAutoOcc.Status != 6
                        && ordAutoOcc.Status != 2)
                    {
                        ordAutoOcc.Status = 2;
                        await db.SaveChangesAsync();
                    }
                }

                // Lines whose quantity did not change add no print item, so a request with no new
                // or changed lines queues and broadcasts nothing.
                if (printModel.PrintItems.Any())
                {
                    // The same PrintModel instance is appended to the queue for each subscriber
                    // address, and a queue entry is created the first time an address appears.
                    foreach (string address in subscribers)
                    {
                        var ownerpc = ordersforprint.FirstOrDefault(x => x.PC_IP == address);  // Проверяем подписчиков которые подключены

                        if (ownerpc != null)             // Если есть то добавляем новый заказ для печати
                        {
                            ownerpc.Messages.Add(printModel);
                        }
                        else
                        {
                            ownerpc = new OrdersFromPC();
                            ownerpc.PC_IP = address;
                            ownerpc.Messages = new List<PrintModel>();
                            ownerpc.Messages.Add(printModel);
                            ordersforprint.Add(ownerpc);
                        }
                    }

                    // Рассылаем уведомление о новых позициях подключённым клиентам.
                    await BroadcastNewOrderAsync(printModel);
                }

                // Гостевой поток: детали заказа обновлены клиентом — уведомляем сотрудников.
                if (string.Equals(source, "guest", StringComparison.OrdinalIgnoreCase))
                {
                    await BroadcastGuestOrderUpdatedAsync(printModel);
                }

                // The response is the posted list, with database-assigned IDs filled in for new
                // lines and their modifiers.
                return new ObjectResult(ordersDetatils);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        [HttpPost("api/restaurant/replaceorderdetails")]
        public async Task<ActionResult<ReplaceOrderDetailsResponse>> ReplaceOrderDetails([FromBody] ReplaceOrderDetailsRequest request)
        {
            try
            {
                var validationError = ValidateReplaceRequest(request);
                if (validationError != null)
                {
                    return BadRequest(validationError);
                }

                var orderId = request.Order.ID;
                // The order is tracked here because its header fields are changed and saved inside
                // the transaction below.
                var ord = await db.Orders.FirstOrDefaultAsync(x => x.ID == orderId);
                if (ord == null)
                {
                    return BadRequest("Заказ не найден.");
                }

                if (ord.Status == 6)
                {
                    return BadRequest("По заказу выдан пречек. Добавление позиций невозможно.");
                }

                // The stop-list check runs before the transaction, so a blocked good leaves the
                // order untouched.
                var goodIdsToCheck = CollectGoodIdsFromLines(request.Lines);
                var stopListError = await ValidateStopListForOrderAsync(ord, goodIdsToCheck);
                if (stopListError != null)
                {
                    return BadRequest(stopListError);
                }

                // One transaction covers both saves, so a failure while inserting modifiers also
                // undoes the deletion of the old rows.
                await using var transaction = await db.Database.BeginTransactionAsync();

                try
                {
                    // Обновляем заголовок заказа (счётчик гостей, кто правит, статус)
                    ord.Guests = request.Order.Guests;
                    // The header is overwritten from the request: a null MachineName is stored as
                    // an empty string, and Status is always set to 2, whatever it was before.
                    ord.UserID = request.Order.UserID;
                    ord.MachineName = request.Order.MachineName ?? string.Empty;
                    ord.Status = 2;

                    // Полностью заменяем строки заказа (не слияние старых ID).
                    var oldDetails = await db.OrdersDetails.Where(x => x.OrderID == orderId).ToListAsync();
                    // Every row with this OrderID is deleted, including modifier rows, because the
                    // request carries the complete new set of lines.
                    db.OrdersDetails.RemoveRange(oldDetails);

                    var baseEntities = new List<(OrdersDetails Detail, List<ReplaceOrderModifierDto> Mods)>();

                    foreach (var line in request.Lines)
                    {
                        var detail = MapReplaceLineToOrdersDetails(line, orderId);
                        db.OrdersDetails.Add(detail);
                        baseEntities.Add((detail, line.Modifiers ?? new List<ReplaceOrderModifierDto>()));
                    }

                    // This first save assigns IDs to the base lines; the modifiers inserted next
                    // need them as their parent reference.
                    await db.SaveChangesAsync();

                    foreach (var pair in baseEntities)
                    {
                        var detail = pair.Detail;
                        var mods = pair.Mods;
                        foreach (var modDto in mods)
                        {
                            db.OrdersDetails.Add(MapReplaceModifierToOrdersDetails(modDto, orderId, detail.ID));
                        }
                    }

                    await db.SaveChangesAsync();
                    await transaction.CommitAsync();
                }
                catch (Exception)
                {
                    // After the rollback the exception is rethrown, and the outer catch turns it
                    // into a 400 with its message.
                    await transaction.RollbackAsync();
                    throw;
                }

                // After the commit, the response is built from freshly read data rather than from
                // the posted request.
                var orderResponse = await db.Orders.AsNoTracking().FirstAsync(x => x.ID == orderId);
                var lines = await BuildOrderDetailsTreeAsync(orderId);

                return Ok(new ReplaceOrderDetailsResponse { Order = orderResponse, Lines = lines });
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Returns the first error message found, or null when the request passes. It requires an
        /// order with a positive ID and at least one line, and a positive GoodID and Quantity on
        /// every line and modifier. For example, a single line with Quantity 0 returns the quantity
        /// message, and an empty Lines list is refused with a pointer to updateorder.
        /// </summary>
        private static string ValidateReplaceRequest(ReplaceOrderDetailsRequest request)
        {
            if (request?.Order == null)
            {
                return "Не указан заказ.";
            }

            if (request.Order.ID <= 0)
            {
                return "Не указан идентификатор заказа.";
            }

            if (request.Lines == null || request.Lines.Count == 0)
            {
                return "Нельзя сохранить заказ без позиций. Для аннулирования используйте updateorder (Status=0).";
            }

            foreach (var line in request.Lines)
            {
                if (line.GoodID <= 0) return "Некорректный GoodID позиции.";
                if (line.Quantity <= 0) return "Количество позиции должно быть больше нуля.";
                if (line.Modifiers == null) continue;
                foreach (var mod in line.Modifiers)
                {
                    if (mod.GoodID <= 0) return "Некорректный GoodID модификатора.";
                    if (mod.Quantity <= 0) return "Количество модификатора должно быть больше нуля.";
                }
            }

            return null;
        }

        /// <summary>
        /// Gathers the line and modifier GoodIDs into one deduplicated set, skipping non-positive
        /// values. When called from ReplaceOrderDetails the lines have already passed
        /// ValidateReplaceRequest, so every ID is positive.
        /// </summary>
        private static HashSet<int> CollectGoodIdsFromLines(IEnumerable<ReplaceOrderLineDto> lines)
        {
            var ids = new HashSet<int>();
            foreach (var line in lines)
            {
                if (line.GoodID > 0) ids.Add(line.GoodID);
                if (line.Modifiers == null) continue;
                foreach (var mod in line.Modifiers)
                {
                    if (mod.GoodID > 0) ids.Add(mod.GoodID);
                }
            }
            return ids;
        }
    }
}
