/*
 * Serves the restaurant menu and table state as read-only endpoints over the shared db context.
 * GetAllGoods and GetAllallmodifiers narrow menu goods in the same way through ResolveMenuScope.
 * The guest or waiter scope yields a set of menu IDs, which becomes a set of menu group IDs and
 * then the good IDs of MenuGoods rows, while no scope leaves every menu good in play. GetAllGoods
 * then prices each menu good and each modifier good from one price group. GetAllTables marks
 * tables from orders in a fixed set of statuses, and the order-detail endpoint nests modifier
 * lines under their parent lines by ReferenceID.
 */
using ZalmeTro.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace ZalmeTro.Controllers
{
    public partial class OperationsController : Controller
    {
        //============================= Меню по службам ================================
        [HttpGet("api/restaurant/allgoods")]
        public async Task<ActionResult> GetAllGoods(
            [FromQueryAttribute] int objectid = 0,
            [FromQueryAttribute] string? scope = null)
        {
            try
            {
                // effectiveObjectId differs from objectid only for the guest scope, where it comes
                // from the runtime settings; allowedMenuIds is null when no scope filter applies.
                var (effectiveObjectId, allowedMenuIds) = ResolveMenuScope(scope, objectid);
                // Null here means no filter at all, which is different from an empty set: an empty
                // set lets no group through.
                HashSet<int>? allowedGroupIds = null;
                if (allowedMenuIds != null)
                {
                    var groupIds = await db.MenuGroup.AsNoTracking()
                        .Where(g => allowedMenuIds.Contains(g.MenuID))
                        .Select(g => g.ID)
                        .ToListAsync();
                    allowedGroupIds = new HashSet<int>(groupIds);
                }

                // With allowedGroupIds null every MenuGoods row counts; with an empty set no row
                // passes, and the method ends in the bad-request branch below.
                var menuGoodsQuery = db.MenuGoods.AsNoTracking();
                if (allowedGroupIds != null)
                    menuGoodsQuery = menuGoodsQuery.Where(mg => allowedGroupIds.Contains(mg.MenuGroupID));

                // Distinct collapses a good that sits in several groups, e.g. good 7 listed in
                // groups 3 and 4 yields the single ID 7.
                var menuGoodsIDs = await menuGoodsQuery.Select(menuGoods => menuGoods.GoodID).Distinct().ToListAsync();

                var goodsInMenu = await db.Goods.AsNoTracking().Where(goods => menuGoodsIDs.Contains(goods.ID)).ToListAsync();
                // ToListAsync never returns null, so in practice this branch fires when no good
                // passes the scope or none of the IDs matches a Goods row.
                if (menuGoodsIDs == null || !menuGoodsIDs.Any() || goodsInMenu == null || !goodsInMenu.Any())
                    return BadRequest("Меню видимо не создано");

                // Price group 2 is used unless a known object supplies its own; an objectid of 0,
                // or one with no Objects row, keeps that default.
                int pgid = 2;
                if (effectiveObjectId != 0)
                {
                    var currentObject = await db.Objects.AsNoTracking().Where(x => x.ID == effectiveObjectId).ToListAsync();
                    if (currentObject != null && currentObject.Any())
                    {
                        pgid = currentObject.FirstOrDefault().PriceGroupID;
                    }
                }

                // Only prices of the chosen group for menu goods are loaded; when a good has
                // several rows in the group the first one found wins, and a good with none gets a
                // null PriceOut.
                var prices = await db.Prices.AsNoTracking().Where(x => (x.PriceGroupID == pgid && (menuGoodsIDs.Contains(x.GoodID)))).ToListAsync();

                List<GoodsDict> ListGoods = new List<GoodsDict>();
                foreach (var good in goodsInMenu)
                {
                    // PriceOut is set on an untracked entity, so it only shapes the response and
                    // is not written back.
                    good.PriceOut = prices.FirstOrDefault(x => x.GoodID == good.ID)?.Price;
                    ListGoods.Add(good);
                }

                // Modifiers are goods too: each GoodsModifiers row links a menu good to a modifier
                // good, and the Contains query below returns each modifier's Goods row once even
                // if several menu goods share it.
                var modifiers = await db.GoodsModifiers.AsNoTracking().Where(x => (menuGoodsIDs.Contains(x.GoodID))).Select(x => x.ModifierID).ToListAsync();
                var goodsInMod = await db.Goods.AsNoTracking().Where(goods => modifiers.Contains(goods.ID)).ToListAsync();
                // prices is reused for the modifier pass, with the same price group as the menu
                // goods.
                prices = await db.Prices.AsNoTracking().Where(x => (x.PriceGroupID == pgid && (modifiers.Contains(x.GoodID)))).ToListAsync();

                foreach (var good in goodsInMod)
                {
                    good.PriceOut = prices.FirstOrDefault(x => x.GoodID == good.ID)?.Price;
                    ListGoods.Add(good);
                }


                return new ObjectResult(ListGoods);// вернем всю инфу
            }

            catch (Exception ex)
            {
                return BadRequest(ex);
            }
        }


        [HttpGet("api/restaurant/allmodifiers")]
        public async Task<ActionResult> GetAllallmodifiers(
            [FromQueryAttribute] int objectid = 0,
            [FromQueryAttribute] string? scope = null)
        {
            try
            {
                // Only the menu filter matters here; the object ID the scope resolves to is
                // discarded.
                var (_, allowedMenuIds) = ResolveMenuScope(scope, objectid);
                HashSet<int>? allowedGroupIds = null;
                if (allowedMenuIds != null)
                {
                    var groupIds = await db.MenuGroup.AsNoTracking()
                        .Where(g => allowedMenuIds.Contains(g.MenuID))
                        .Select(g => g.ID)
                        .ToListAsync();
                    allowedGroupIds = new HashSet<int>(groupIds);
                }

                var menuGoodsQuery = db.MenuGoods.AsNoTracking();
                if (allowedGroupIds != null)
                    menuGoodsQuery = menuGoodsQuery.Where(mg => allowedGroupIds.Contains(mg.MenuGroupID));

                var menuGoodsIDs = await menuGoodsQuery.Select(menuGoods => menuGoods.GoodID).Distinct().ToListAsync();

                // Returns the raw link rows for in-scope goods, without prices; an empty scope
                // gives an empty list rather than the bad request GetAllGoods returns.
                var goodmod = await db.GoodsModifiers.AsNoTracking().Where(x => (menuGoodsIDs.Contains(x.GoodID))).ToListAsync();
                return new ObjectResult(goodmod);
            }

            catch (Exception ex)
            {
                return BadRequest(ex);
            }
        }

        /// <summary>
        /// Compares scope case-insensitively. Guest takes both the object and the menus from
        /// ServiceRuntimeSettings.Current, and waiter keeps the caller's objectid but restricts the
        /// menus. Any other value, null included, returns the caller's objectid with null, meaning
        /// no menu filter.
        /// </summary>
        private static (int ObjectId, HashSet<int>? AllowedMenuIds) ResolveMenuScope(string? scope, int queryObjectId)
        {
            if (string.Equals(scope, "guest", StringComparison.OrdinalIgnoreCase))
            {
                var cfg = ServiceRuntimeSettings.Current;
                return (cfg.ObjectGuestMenu, MenuIdFilter.Parse(cfg.MenuGuestMenu));
            }
            if (string.Equals(scope, "waiter", StringComparison.OrdinalIgnoreCase))
            {
                var cfg = ServiceRuntimeSettings.Current;
                return (queryObjectId, MenuIdFilter.Parse(cfg.MenuUWaiter));
            }
            return (queryObjectId, null);
        }

        //============================= Столы ================================
        [HttpGet("api/restaurant/allTables/{objectid}")]
        public async Task<ActionResult<Table>> GetAllTables(int objectid)
        {
            try
            {
                // Tables are loaded with tracking and changed in memory to carry order info; this
                // method never saves them.
                var tables = await db.Tables.ToListAsync();
                // Orders are limited to the object and to a fixed set of status codes and sorted
                // newest first, so FirstOrDefault in the loop picks each table's latest such
                // order.
                var orders = await db.Orders.AsNoTracking().Where(x => (x.Status == 1 || x.Status == 11 || x.Status == 12 || x.Status == 13 || x.Status == 10 || x.Status == 6 || x.Status == 2 || x.Status == 8) && x.ObjectID == objectid).OrderByDescending(x => x.CreatedDateTime).ToListAsync();
                // Users and every order detail row are read whole and matched in memory.
                var users = await db.Users.AsNoTracking().ToListAsync();
                var orderDetails = await db.OrdersDetails.AsNoTracking().ToListAsync();
                if (tables == null)
                {
                    return NotFound();
                }

                // Every table is returned; a table without a matching order keeps its stored
                // values.
                foreach (var table in tables)
                {
                    var ord = orders.FirstOrDefault(x => x.TableID == table.ID && x.ObjectID == objectid);
                    if (ord != null)
                    {
                        table.OrderID = ord.ID;
                        table.isOrder = true;
                        var user = users.FirstOrDefault(x => x.ID == ord.UserID);
                        // A missing user gives an empty name and UserID 0 instead of failing.
                        table.UserName = user == null ? string.Empty : user.DisplayName;
                        table.UserID = user == null ? 0 : user.ID;
                        // Status 6 is checked first: the table gets Precheque and its Price is not
                        // summed.
                        if (ord.Status == 6)
                        { // пречек
                            table.OrdStatus = OrderStatus.Precheque;
                        }
                        else
                        {
                            var ordersMinDetailsCheck = orderDetails.Any(x => x.OrderID == ord.ID);
                            if (ordersMinDetailsCheck)
                            {
                                // Price sums Price × Quantity over all lines of the order,
                                // modifier lines included, e.g. 2 × 150 plus 1 × 30 gives 330.
                                table.Price = orderDetails.Where(x => x.OrderID == ord.ID).Sum(x => x.Price * x.Quantity);
                                table.OrdStatus = OrderStatus.OrderNoEmpty;
                            }
                            else
                            {
                                table.OrdStatus = OrderStatus.OrderEmpty;
                            }
                        }


                    }
                }

                return new ObjectResult(tables);
            }
            catch (Exception ex)
            {
                return BadRequest(ex);
            }
        }

        // =================== Детали по order offline=======================
        [HttpGet("api/restaurant/ordersdetails")]
        public async Task<ActionResult<OrdersDetails>> GetOrdersDetails([FromQueryAttribute] int orderID)
        {
            // One order's lines are read at once; lines with ReferenceID 0 are top level, and the
            // rest hold the ID of their parent line.
            var ordersDetails = db.OrdersDetails.AsNoTracking().Where(x => x.OrderID == orderID).ToList();
            var mainLines = ordersDetails.Where(x => x.ReferenceID == 0);

            // mainLines is a lazy filter over ordersDetails, so the loop and the serializer
            // enumerate the same entity objects and the Modificators assigned here reach the
            // response.
            foreach (var item in mainLines)
            {
                var modif = ordersDetails.Where(x => x.ReferenceID == item.ID);
                if (modif != null)
                    if (modif.Any())
                        item.Modificators = modif.ToList();
            }

            return new ObjectResult(mainLines);
        }

        [HttpGet("api/restaurant/order")]
        public async Task<ActionResult<Orders>> GetOrder([FromQueryAttribute] int orderID)
        {
            // Returns the order, or a null body when no row has that ID.
            return new ObjectResult(await db.Orders.AsNoTracking().FirstOrDefaultAsync(x => x.ID == orderID));
        }
    }
}
