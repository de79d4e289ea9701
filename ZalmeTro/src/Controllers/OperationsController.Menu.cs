using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using ZalmeTro.Models;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;

namespace ZalmeTro.Controllers
{
  public partial class OperationsController : Controller
  {
    [HttpGet("api/restaurant/allmenu")]
    public async Task<ActionResult> GetAllMenu ([FromQuery] int objectid = 0, [FromQuery] string? scope = null, [FromQuery] bool isImageGroup = false, [FromQuery] bool isImageGood = false)
    {
      try
      {
        // 1. Whitelist by scope
        var resolved = ResolveMenuScope(scope, objectid);
        var effectiveObjectId = resolved.ObjectId;
        var waiterMenuIds = resolved.AllowedMenuIds;

        // menu goods IDs (distinct) used to query goods and properties
        var menuGoods = await db.MenuGoods.AsNoTracking().ToListAsync();
        var menuGoodsIDs = menuGoods.Select(x => x.GoodID).Distinct().ToList();
        
        // all goods for the menu in a single query
        var goodsInMenu = await db.Goods.AsNoTracking().Where(x => menuGoodsIDs.Contains(x.ID)).ToListAsync();
        
        // properties for all menu goods in a single query (TypeID 17 = Color, 19 = FontColor)
        var goodsProperties = await db.GoodsProperties
          .AsNoTracking()
          .Where(x => menuGoodsIDs.Contains(x.GoodID) && (x.TypeID == 17 || x.TypeID == 19))
          .ToListAsync();
        
        if (isImageGood)
        {
          // load images only when needed
          var goodImages = await db.GoodsImages.AsNoTracking().Where(x => menuGoodsIDs.Contains(x.GoodID)).ToListAsync();
        
          // Only the first image per good is kept; goods without an image end up with null.
          var imageByGood = goodImages
            .GroupBy(x => x.GoodID)
            .ToDictionary(g => g.Key, g => g.Select(v => v.ImageData).FirstOrDefault());
          
          foreach (var g in goodsInMenu)
            g.ImageData = imageByGood.TryGetValue(g.ID, out var img) ? img : null;
        }
        
        // all menus
        var allMenus = await db.Menu.AsNoTracking().ToListAsync();
        
        // 1.1 Apply the waiter's menu whitelist
        List<MenuDict> menu = allMenus;

        // A null waiterMenuIds means no whitelist applies and every menu is returned; an empty
        // list filters out every menu and group.
        if (waiterMenuIds != null)
          menu = menu.Where(m => waiterMenuIds.Contains(m.ID)).ToList();

        // groups for all menus
        var groups = await db.MenuGroup.AsNoTracking().Where(x => x.MenuID != 0).ToListAsync();
        
        if (waiterMenuIds != null)
          groups = groups.Where(g => waiterMenuIds.Contains(g.MenuID)).ToList();

        // group image extraction (optional)
        if (!isImageGroup)
        {
          // Group image data is cleared here rather than left out of the query, so it is still
          // read from the database.
          foreach (var g in groups)
            g.ImageData = null;
        }

        // price group of the object
        var pgid = 2;

        // An objectid of 0 or an unknown object keeps the default price group 2.
        if (effectiveObjectId != 0)
        {
          var objectDict = await db.Objects.AsNoTracking().FirstOrDefaultAsync(x => x.ID == effectiveObjectId);

          if (objectDict != null)
            pgid = objectDict.PriceGroupID;
        }

        // Read price data for all determined goods once (key - goodID -> price)
        var prices = await db.Prices.AsNoTracking().Where(x => x.PriceGroupID == pgid && menuGoodsIDs.Contains(x.GoodID)).ToListAsync();
        // Only rows for the resolved price group are kept, so a good with no price row in that
        // group gets PriceOut 0 further down.

        // Price, colour and image queries have already run when this check is made, so an empty
        // menu list or group list still costs those reads before the empty result is returned.
        if (!menu.Any() || !groups.Any())
          return Ok(new List<MenuDict>());

        // Prepare lookups to avoid calling the database inside loops
        var priceByGood = prices.GroupBy(x => x.GoodID).ToDictionary(g => g.Key, g => g.Select(v => v.Price).FirstOrDefault());
        
        // TypeID 17 holds the background colour and 19 holds the font colour, and only the first
        // value per good is used for each.
        var colorByGood = goodsProperties.Where(x => x.TypeID == 17).GroupBy(x => x.GoodID).ToDictionary(g => g.Key, g => g.Select(v => v.Value).FirstOrDefault());
        
        var fontByGood = goodsProperties.Where(x => x.TypeID == 19).GroupBy(x => x.GoodID).ToDictionary(g => g.Key, g => g.Select(v => v.Value).FirstOrDefault());

        // represent goods as a dictionary by ID for quick copying
        var goodsById = goodsInMenu.ToDictionary(x => x.ID, x => x);

        // group menu goods by group ID
        var menuGoodsByGroup = menuGoods.GroupBy(x => x.MenuGroupID).ToDictionary(g => g.Key, g => g.Select(v => v.GoodID).Distinct().ToList());

        // group groups by menu
        var groupsByMenu = groups.GroupBy(x => x.MenuID).ToDictionary(g => g.Key, g => g.ToList());

        // Build result
        foreach (var m in menu)
        {
          // groups for this menu - if missing, assign root (-1)
          m.Groups = groupsByMenu.TryGetValue(m.ID, out var mg) ? mg : groups.Where(x => x.MenuID == -1).ToList();

          // The same group and good objects can be reached from more than one menu, because
          // ListGoods and prices are assigned on shared instances taken from goodsById.
          foreach (var items in m.Groups)
          {
            // A group with no linked goods gets only the goods whose ID is -1, which is usually
            // none.
            if (!menuGoodsByGroup.TryGetValue(items.ID, out var gidsInGroup) || gidsInGroup.Count == 0)
            {
              items.ListGoods = goodsInMenu.Where(x => x.ID == -1).ToList();
              continue;
            }

            // goods for the group (in the same order)
            items.ListGoods = gidsInGroup.Where(gid => goodsById.ContainsKey(gid)).Select(gid => goodsById[gid]).ToList();

            // set price and colors for each good
            foreach (var v in items.ListGoods)
            {
              // When several price rows exist for one good, only the first one read is used.
              v.PriceOut = priceByGood.TryGetValue(v.ID, out var p) ? p : 0;
              v.Color = colorByGood.TryGetValue(v.ID, out var c) ? c : null;
              v.FontColor = fontByGood.TryGetValue(v.ID, out var fc) ? fc : null;
            }
          }
        }

        return Ok(menu);
      }
      catch (Exception ex)
      {
        // Any exception, including database failures, is returned as a 400 response with the
        // exception object as its body.
        return BadRequest(ex);
      }
    }

  }
}
