/*
 * Exposes HTTP endpoints for a waiter client over the class's db context: partner search, a full
 * reference-data snapshot, barcodes, objects, user lookup by encrypted password, a database check,
 * per-object stop-list read, add and remove, table groups, hall layouts and waiter login. Most
 * reads use AsNoTracking. Adding to and removing from the stop list are the only actions that save
 * changes. Several actions turn exceptions into BadRequest with the message, while the table-group
 * read turns them into an empty list.
 */
using ZalmeTro.Models;
using ZalmeTro.Services;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ZalmeTro.Controllers
{
    public partial class OperationsController : Controller
    {
        /// <summary>Поиск партнёров для официанта</summary>
        [HttpGet("api/partners")]
        public async Task<ActionResult<List<PartnerSearchItem>>> SearchPartners(
            [FromQuery] string q = null,
            [FromQuery] int id = 0,
            [FromQuery] int take = 100)
        {
            // take is clamped to 1..100, so take=0 or a negative value gives one row and take=500
            // gives 100.
            if (take < 1)
            {
                take = 1;
            }

            if (take > 100)
            {
                take = 100;
            }

            try
            {
                // A positive id takes priority over q and skips the Status filter, so a partner
                // with Status 0 is still returned by id as a list of zero or one item.
                if (id > 0)
                {
                    PartnerSearchItem one = await db.PartnerLookups.AsNoTracking()
                        .Where(p => p.ID == id)
                        .Select(p => new PartnerSearchItem
                        {
                            ID = p.ID,
                            DisplayName = p.DisplayName ?? string.Empty,
                            Code = p.Code ?? string.Empty,
                            IdentityNumber = p.IdentityNumber ?? string.Empty,
                            Phone = p.Phone ?? string.Empty
                        })
                        .FirstOrDefaultAsync();

                    return one != null
                        ? new List<PartnerSearchItem> { one }
                        : new List<PartnerSearchItem>();
                }

                // A null or blank q skips the text filter and returns the first take active
                // partners by name.
                string search = (q ?? string.Empty).Trim();
                var query = db.PartnerLookups.AsNoTracking().Where(p => p.Status != 0);
                if (search.Length > 0)
                {
                    // The search text is matched as a substring of name, code or identity number.
                    // Phone is returned but not searched.
                    query = query.Where(p =>
                        (p.DisplayName != null && p.DisplayName.Contains(search))
                        || (p.Code != null && p.Code.Contains(search))
                        || (p.IdentityNumber != null && p.IdentityNumber.Contains(search)));
                }

                // Ordering before Take makes the cut follow display name. Null text fields become
                // empty strings in the projection, so clients receive no nulls.
                return await query
                    .OrderBy(p => p.DisplayName)
                    .Take(take)
                    .Select(p => new PartnerSearchItem
                    {
                        ID = p.ID,
                        DisplayName = p.DisplayName ?? string.Empty,
                        Code = p.Code ?? string.Empty,
                        IdentityNumber = p.IdentityNumber ?? string.Empty,
                        Phone = p.Phone ?? string.Empty
                    })
                    .ToListAsync();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        [HttpGet("api/all")]
        public async Task<ActionResult> GetAll()
        {
            try
            {
                // Each query is awaited before the next one starts, because a single DbContext
                // does not allow parallel operations. Excises are limited to active rows with a
                // non-blank FormB, goods to active rows, and quantities to rows with a nonzero
                // ObjectID.
                var alldatabase = new AllDataBase();
                alldatabase.BarcodesDict = await db.Barcodes.AsNoTracking().ToListAsync();
                alldatabase.ExcisesDict = await db.Excises.Where(x => (x.Status != 0) && !string.IsNullOrWhiteSpace(x.FormB)).AsNoTracking().ToListAsync();
                alldatabase.AttributesDict = await db.Attributes.AsNoTracking().ToListAsync();
                alldatabase.GoodsItems = await db.Goods.Where(x => x.Status != 0).AsNoTracking().ToListAsync();
                alldatabase.PriceGroups = await db.PricesGroups.AsNoTracking().ToListAsync();
                alldatabase.PriceItems = await db.Prices.AsNoTracking().ToListAsync();
                alldatabase.ObjectDict = await db.Objects.AsNoTracking().ToListAsync();
                alldatabase.Quantities = await db.Quantities.Where(x => x.ObjectID != 0).AsNoTracking().ToListAsync();
                alldatabase.UserDict = await db.Users.AsNoTracking().ToListAsync();

                alldatabase.FilesCheck = new List<FilesCollection>();

                // The users were loaded with AsNoTracking and nothing is saved, so clearing
                // Password affects only the returned data.
                foreach (UserDict item in alldatabase.UserDict)
                {
                    item.Password = null;
                }

                GetFiles(alldatabase.FilesCheck);

                return new ObjectResult(alldatabase);

            }
            catch (Exception e)
            {
                return BadRequest(e);
            }
        }

        private void GetFiles(List<FilesCollection> filesData)
        {
            // Clearing first means the list holds only the entries that ReadFiles adds during this
            // call.
            filesData.Clear();

            // Both folders sit under the machine-wide application data folder and are joined with
            // literal backslashes.
            string pathEDO = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\TeltaRex\LormeVan\uScan\FileEdo";
            string pathEGAIS = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\TeltaRex\LormeVan\uScan\FileEgais";

            // The early return happens only when both folders are missing. If one exists, both
            // paths are still passed to ReadFiles.
            if (System.IO.Directory.Exists(pathEDO) == false && System.IO.Directory.Exists(pathEGAIS) == false)
            {
                return;
            }

            ReadFiles(pathEDO, filesData);
            ReadFiles(pathEGAIS, filesData);
        }

        [HttpGet("api/allbarcodes")]
        public async Task<ActionResult> GetAllBarcodes()
        {
            var allBarcodes = await db.Barcodes.ToListAsync();

            return new ObjectResult(allBarcodes);
        }

        [HttpGet("api/objects")]
        public async Task<ActionResult> GetObjects()
        {
            var objects = await db.Objects.ToListAsync();

            if (objects == null)
            {
                return NotFound();
            }

            // Sorting happens in memory after the whole table has been loaded.
            return new ObjectResult(objects.OrderBy(x => x.ID));
        }

        [HttpGet("api/user/{password}")]
        public async Task<ActionResult> GetUser(string password)
        {
            var users = await db.Users.ToListAsync();

            if (users == null)
            {
                return Problem();
            }

            // All users are loaded and the route segment is compared for exact equality with
            // PasswordEncrypt. The first match is used.
            var user = users.FirstOrDefault(x => x.PasswordEncrypt == password);

            if (user == null)
            {
                return Problem();
            }

            // No SaveChanges runs in this action, so blanking Password changes only what is
            // serialized.
            user.Password = null;

            return new ObjectResult(user);
        }

        [HttpGet("api/checksettings")]
        public async Task<ActionResult> GetCheckConnection()
        {
            var connectString = db.Database.GetConnectionString();

            if (db.Database.CanConnect() == false)
            {
                return BadRequest("Нет подключения к базе данных [" + connectString + "]");
            }

            return new OkObjectResult(connectString);
        }

        [HttpGet("api/restaurant/stoplist/ids")]
        public async Task<ActionResult<List<int>>> GetStopListIds([FromQuery] int objectId)
        {
            // An objectId of zero or below is rejected before any query. Otherwise the result is
            // the GoodID of each stop-list row for that object, or an empty list.
            if (objectId <= 0)
            {
                return BadRequest("Некорректный objectId.");
            }

            try
            {
                return await db.GoodsStopList.AsNoTracking()
                    .Where(x => x.ObjectID == objectId)
                    .Select(x => x.GoodID)
                    .ToListAsync();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        [HttpPost("api/restaurant/addstoplist")]
        public async Task<ActionResult> AddStopList([FromBody] AddStopListRequest request)
        {
            if (request == null || request.ObjectId <= 0 || request.GoodId <= 0)
            {
                return BadRequest("Некорректные параметры.");
            }

            try
            {
                // Only the good is checked for existence. The ObjectId is not checked against
                // Objects.
                bool goodExists = await db.Goods.AsNoTracking()
                    .AnyAsync(g => g.ID == request.GoodId);

                if (goodExists == false)
                {
                    return BadRequest("Товар не найден.");
                }

                // An existing object/good pair returns Ok without adding a second row, so
                // repeating the request leaves one entry.
                bool alreadyExists = await db.GoodsStopList
                    .AnyAsync(x => x.ObjectID == request.ObjectId && x.GoodID == request.GoodId);

                if (alreadyExists)
                {
                    return Ok();
                }

                // A UserId of zero or below is stored as 0, a null Note as an empty string, and
                // CreatedDateTime uses the server's local time.
                var entity = new GoodsStopList
                {
                    GoodID = request.GoodId,
                    ObjectID = request.ObjectId,
                    CreatedDateTime = DateTime.Now,
                    UserID = request.UserId > 0 ? request.UserId : 0,
                    Note = request.Note ?? string.Empty
                };

                db.GoodsStopList.Add(entity);
                await db.SaveChangesAsync();

                return Ok();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        [HttpPost("api/restaurant/removestoplist")]
        public async Task<ActionResult> RemoveStopList([FromBody] RemoveStopListRequest request)
        {
            if (request == null || request.ObjectId <= 0 || request.GoodId <= 0)
            {
                return BadRequest("Некорректные параметры.");
            }

            try
            {
                var entity = await db.GoodsStopList
                    .FirstOrDefaultAsync(x => x.ObjectID == request.ObjectId && x.GoodID == request.GoodId);

                // Removing a pair that is absent also returns Ok. If several rows match, only the
                // first one found is removed.
                if (entity == null)
                {
                    return Ok();
                }

                db.GoodsStopList.Remove(entity);
                await db.SaveChangesAsync();

                return Ok();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>Группы столов (ресторан). Если таблицы нет в БД — пустой список.</summary>
        [HttpGet("api/restaurant/tablegroups")]
        public async Task<ActionResult<List<TableGroup>>> GetTableGroups()
        {
            try
            {
                // Groups are ordered by ParentID, then Name. Any exception, including a missing
                // table, produces an empty list with status 200.
                return await db.TablesGroups.AsNoTracking()
                    .OrderBy(g => g.ParentID).ThenBy(g => g.Name)
                    .ToListAsync();
            }
            catch
            {
                return Ok(new List<TableGroup>());
            }
        }

        /// <summary>Схемы залов и столов (Hall / Table в БД). Если нет таблиц — пустой список.</summary>
        [HttpGet("api/restaurant/tablelayout")]
        public ActionResult GetTableLayout()
        {
            // A null payload from TableLayoutReader becomes an empty JSON array rather than an
            // error status.
            var payload = TableLayoutReader.TryLoad(dbName);

            if (payload == null)
            {
                return Ok(Array.Empty<object>());
            }

            return Ok(payload);
        }

        [HttpPost("api/waiter/login")]
        public async Task<ActionResult> WaiterLogin([FromBody] WaiterLoginRequest request)
        {
            // Both Password and DeviceId must be non-blank before any database access.
            if (request == null
                || string.IsNullOrWhiteSpace(request.Password)
                || string.IsNullOrWhiteSpace(request.DeviceId))
            {
                return BadRequest("password and deviceId are required");
            }

            var users = await db.Users.AsNoTracking().ToListAsync();
            // The password is trimmed and compared in memory with PasswordEncrypt. An unknown
            // password returns 404 before the license tracker is called.
            var user = users.FirstOrDefault(x => x.PasswordEncrypt == request.Password.Trim());

            if (user == null)
            {
                return NotFound();
            }

            // The license result does not block login: an unlicensed device still gets Ok, with
            // IsLicensed false.
            bool isLicensed = WaiterLicenseTracker.TryLogin(request.DeviceId);
            bool canUseStopList = await WaiterUserPermissions.CanUseStopListAsync(db, user);
            bool forceOwnOrdersOnly = await WaiterUserPermissions.ForceOwnOrdersOnlyAsync(db, user);
            MultiServiceLog.Info(
                $"WaiterLogin: userId={user.ID} displayName='{user.DisplayName}' roleId={user.RoleID} " +
                $"deviceId='{request.DeviceId.Trim()}' isLicensed={isLicensed} canUseStopList={canUseStopList} " +
                $"forceOwnOrdersOnly={forceOwnOrdersOnly}");

            // The response carries only ID, RoleID and display name instead of the user entity.
            return Ok(new WaiterLoginResponse
            {
                User = new WaiterLoginUserDto
                {
                    ID = user.ID,
                    RoleID = user.RoleID,
                    DisplayName = user.DisplayName ?? string.Empty
                },
                IsLicensed = isLicensed,
                CanUseStopList = canUseStopList,
                ForceOwnOrdersOnly = forceOwnOrdersOnly
            });
        }
    }
}
