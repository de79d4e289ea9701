/*
 * Serves guest-page settings, the guest logo upload and the delivery of waiter calls and kitchen
 * orders. The constructor takes the database context and two SignalR hub contexts, and builds a
 * serialization folder path from the connection's database name. Devices register an identifier
 * into a lock-guarded subscriber list. The broadcast helpers copy that list and send one SignalR
 * message per device group. PCs poll POST endpoints that return their queued call or print
 * messages and then remove that PC's queue, so the next poll gets an empty 200 until new messages
 * arrive.
 */
using Microsoft.AspNetCore.Mvc;
using ZalmeTro.Hubs;
using ZalmeTro.Models;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using System.ServiceProcess;
using System.Text;
using ZalmeTro.Services;

namespace ZalmeTro.Controllers
{
    [ApiController]
    [Keyless]
    public partial class  OperationsController : Controller
    {
        /// <summary>
        /// Database context passed in through the constructor and used by the menu, history and
        /// call-waiter endpoints.
        /// </summary>
        private DatabaseContext db;
        /// <summary>
        /// Name of the database on the context's connection, read once in the constructor to build
        /// path.
        /// </summary>
        private string dbName;
        /// <summary>
        /// Base folder under the machine-wide application data directory; the trailing backslash
        /// lets path add subfolders by plain concatenation.
        /// </summary>
        private string PathDataApp = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\MiDays\LormeVan\";
        /// <summary>
        /// Serialization folder for the current database, ending in a backslash; a database named
        /// Cafe gives PathDataApp plus Serialization\Cafe\.
        /// </summary>
        string path;
        /// <summary>
        /// Hub the broadcast helpers use to reach waiter devices, one group per registered device
        /// id.
        /// </summary>
        private readonly IHubContext<WaiterHub> _waiterHub;
        /// <summary>
        /// Hub used only to push claim status to a guest's order-{orderId} group.
        /// </summary>
        private readonly IHubContext<GuestHub> _guestHub;
        // FormatAgent: upload жёстко ограничен 2 МБ — защита от злоупотребления.
        private const long MaxLogoBytes = 2 * 1024 * 1024;

        // Order item states. Keep in sync with PC MultiCommerce & WaiterMobileApp constants.
        private const int ItemCancel   = 0;
        private const int ItemNew      = 1;
        private const int ItemReady    = 5;
        private const int ItemIssued   = 6;
        // Резервация наследует паттерн из SchedulerService.CreateReservation: «Резервация: <имя>»,
        // LevelStatusOperationTypes.ID = 1006, скрытый класс reservationshandbooks(type=6).
        private const string ReservationNamePrefix = "Резервация: ";
        /// <summary>
        /// Scheduler type that marks a table reservation, the same TypeID 6 noted on the Scheduler
        /// model.
        /// </summary>
        private const byte SchedulerReservationTypeId = 6;
        // Replay-guard: максимальное окно перебора чужих карт в одном запросе.
        private const int PartnerCardDecryptScanCap = 5000;

        public OperationsController(DatabaseContext context, IHubContext<WaiterHub> waiterHub, IHubContext<GuestHub> guestHub)
        {
            db = context;
            _waiterHub = waiterHub;
            _guestHub = guestHub;
            // The connection's database name picks the serialization subfolder, so instances on
            // different databases get separate folders.
            dbName = db.Database.GetDbConnection().Database;
            path = $@"{PathDataApp}Serialization\{dbName}\";
        }

        #region Приём сообщения от ПК и получении списка сообщений
        /// <summary>
        /// Adds a device id to the subscriber list that every broadcast helper reads. Blank ids are
        /// ignored and ids are trimmed first, so " tab1 " and "tab1" register only once.
        /// </summary>
        internal static void WaiterRegisterDevice(string deviceId)
        {
            if (string.IsNullOrWhiteSpace(deviceId)) return;
            var id = deviceId.Trim();
            // The list is shared across requests, so the contains-check and the add run under one
            // lock and a concurrent duplicate cannot slip in between them.
            lock (lockObject)
            {
                if (subscribers.Contains(id)) return;
                subscribers.Add(id);
            }
        }

        /// <summary>
        /// Returns a copy made under the lock, so a broadcast can await its sends while other
        /// requests keep registering devices without changing the list under the loop.
        /// </summary>
        internal static List<string> WaiterGetSubscribersSnapshot()
        {
            lock (lockObject)
                return new List<string>(subscribers);
        }

        /// <summary>
        /// Sends the call under the event name callWaiter to each registered device's group, with a
        /// payload of message text, table id, type and the table's display name.
        /// </summary>
        internal async Task BroadcastCallWaiterAsync(NotificationModel message)
        {
            var payload = new
            {
                message = message.Message,
                tableId = message.TableID,
                type = message.Type,
                tableName = message.Table
            };
            // A send that fails for one device is swallowed so the remaining devices still get the
            // message; sends run one after another, not in parallel.
            foreach (var dev in WaiterGetSubscribersSnapshot())
            {
                try
                {
                    await _waiterHub.Clients.Group(dev).SendAsync("callWaiter", payload);
                }
                catch
                {
                    /* ignore */
                }
            }
        }

        /// <summary>
        /// Pushes a kitchen print model as newOrder to each registered device group, handling
        /// per-device failures the same way as the call broadcast.
        /// </summary>
        internal async Task BroadcastNewOrderAsync(PrintModel printModel)
        {
            foreach (var dev in WaiterGetSubscribersSnapshot())
            {
                try
                {
                    await _waiterHub.Clients.Group(dev).SendAsync("newOrder", printModel);
                }
                catch
                {
                    /* ignore */
                }
            }
        }

        /// <summary>
        /// Same loop as newOrder but under the event name guestOrderUpdated, so clients can tell a
        /// changed guest order from a new one.
        /// </summary>
        internal async Task BroadcastGuestOrderUpdatedAsync(PrintModel printModel)
        {
            foreach (var dev in WaiterGetSubscribersSnapshot())
            {
                try
                {
                    await _waiterHub.Clients.Group(dev).SendAsync("guestOrderUpdated", printModel);
                }
                catch
                {
                    /* ignore */
                }
            }
        }

        /// <summary>
        /// Forwards any payload as dishesReady; its shape is decided by the caller.
        /// </summary>
        internal async Task BroadcastDishesReadyAsync(object payload)
        {
            foreach (var dev in WaiterGetSubscribersSnapshot())
            {
                try { await _waiterHub.Clients.Group(dev).SendAsync("dishesReady", payload); }
                catch { /* ignore */ }
            }
        }

        /// <summary>PURCHASETRANSACTIONS.ID изменил статус (1 → 2). Состав не менялся.</summary>
        internal async Task BroadcastOrderClaimedAsync(object payload)
        {
            foreach (var dev in WaiterGetSubscribersSnapshot())
            {
                try { await _waiterHub.Clients.Group(dev).SendAsync("orderClaimed", payload); }
                catch { /* ignore */ }
            }
        }

        /// <summary>
        /// Пуш статуса claim/cancel в гостевой канал этого заказа. Группа `order-{orderId}`
        /// создана `GuestHub.JoinSpecificChatRoom`; WaiterMobileApp в неё не входит, чтобы
        /// не дублировать событие, которое официант уже получает в WaiterHub.
        /// </summary>
        internal Task BroadcastOrderClaimedToGuestAsync(int orderId, object payload)
        {
            // A non-positive order id skips the send and returns a completed task, so callers can
            // await it without their own check. Unlike the waiter broadcasts, a failed send here
            // is not caught and reaches the caller.
            if (orderId <= 0) return Task.CompletedTask;
            return _guestHub.Clients.Group($"order-{orderId}").SendAsync("orderClaimed", payload);
        }
        #endregion


        #region Настройки
        /// <summary>
        /// Registers a PC identifier as a subscriber, so later waiter calls queue a message for it
        /// and the broadcasts also target a hub group with that name.
        /// </summary>
        [HttpPost("api/registration")]
        public async Task RegistrationPC([FromBody] string pc_ip)
        {
            if (!notifications.Contains(new NotificationsFromPC { PC_IP = pc_ip }))
            {
                subscribers.Add(pc_ip);
            }
        }
        #endregion

        #region Страница гостя (настройки)

        /// <summary>
        /// Прочитать содержимое config-файла страницы гостя. Если файла нет - 404,
        /// чтобы фронт умел распознать «свежая система без конфига», взять дефолт
        /// и отдать его назад через POST.
        /// </summary>
        [HttpGet("api/restaurant/guestmenuconfig")]
        public async Task<IActionResult> GetGuestMenuConfig([FromServices] IWebHostEnvironment env)
        {
            try
            {
                var filePath = ResolveConfigPath(env);
                if (!System.IO.File.Exists(filePath)) return NotFound();
                // The file is read as text and not parsed, so the last saved content is returned
                // unchanged.
                var json = await System.IO.File.ReadAllTextAsync(filePath);
                // Возвращаем как raw JSON - так фронт получит валидный объект без лишнего escape.
                return Content(json, "application/json; charset=utf-8");
            }
            catch (Exception e)
            {
                // Any failure, including an empty WebRootPath reported by ResolveConfigPath,
                // becomes a 500 with the message text.
                return StatusCode(500, $"Не удалось прочитать конфиг: {e.Message}");
            }
        }

        /// <summary>
        /// Сохранить config страницы гостя атомарно (tmp + replace). Body - JSON как есть.
        /// </summary>
        [HttpPost("api/restaurant/guestmenuconfig")]
        public async Task<IActionResult> SaveGuestMenuConfig([FromBody] Newtonsoft.Json.Linq.JObject payload, [FromServices] IWebHostEnvironment env)
        {
            // A body that does not bind to a JSON object arrives as null and gets a 400 before any
            // file work.
            if (payload == null) return BadRequest("Пустое или невалидное JSON-тело.");

            try
            {
                var filePath = ResolveConfigPath(env);
                var dir = System.IO.Path.GetDirectoryName(filePath);
                // Creates the target folder if it is absent, so the temporary write below cannot
                // fail on a missing directory.
                if (!string.IsNullOrEmpty(dir) && !System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);

                // The body is serialized again with indentation, so the stored file has normalized
                // formatting rather than the exact bytes that were sent.
                var serialized = payload.ToString(Newtonsoft.Json.Formatting.Indented);
                var tmpPath = filePath + ".tmp";
                // UTF-8 without a byte-order mark, so the file starts directly with the JSON text.
                await System.IO.File.WriteAllTextAsync(tmpPath, serialized, new System.Text.UTF8Encoding(false));

                // Атомарная подмена.
                try
                {
                    // File.Replace needs an existing destination, so the first save falls back to
                    // Move; in both cases the config file itself is never written in place.
                    if (System.IO.File.Exists(filePath)) System.IO.File.Replace(tmpPath, filePath, null);
                    else System.IO.File.Move(tmpPath, filePath);
                }
                catch
                {
                    // If the swap fails, the temporary file is removed on a best-effort basis and
                    // the original exception is rethrown to the outer 500 handler.
                    if (System.IO.File.Exists(tmpPath))
                    {
                        try { System.IO.File.Delete(tmpPath); } catch { }
                    }
                    throw;
                }

                return Ok(new { ok = true });
            }
            catch (Exception e)
            {
                return StatusCode(500, $"Не удалось сохранить конфиг: {e.Message}");
            }
        }

        /// <summary>
        /// Used by both the config read and the config save; it throws when WebRootPath is empty,
        /// and both callers turn that into a 500.
        /// </summary>
        private static string ResolveConfigPath(IWebHostEnvironment env)
        {
            if (env == null || string.IsNullOrEmpty(env.WebRootPath))
                throw new InvalidOperationException("WebRootPath не настроен в окружении.");
            return System.IO.Path.Combine(env.WebRootPath, "guestmenu.config.json");
        }

        /// <summary>
        /// Закачать логотип для страницы гостя (меню).
        ///
        /// FormatAgent требования:
        ///  - file ≤ 2 МБ
        ///  - если в `wwwroot/brand/` уже есть старый логотип - удаляем
        ///  - имя сохранения = `logo{ext}` (ext по content-type)
        ///  - атомарная запись через tmp + File.Replace
        ///  - возвращаем URL с `?v=<unix-секунды>` для cache-busting
        ///
        /// Защита: content-type и размер проверяются независимо. Расширение берём
        /// по content-type whitelist'ой в `AllowedTypes` (case-insensitive).
        /// </summary>
        [HttpPost("api/restaurant/guestmenulogo")]
        [RequestSizeLimit(MaxLogoBytes + 64 * 1024)]  // +64 КБ запаса на multipart overhead
        public async Task<IActionResult> UploadGuestMenuLogo(IFormFile file, [FromServices] IWebHostEnvironment env)
        {
            // An empty file is rejected with 400 before the size and type checks.
            if (file == null || file.Length == 0)
                return BadRequest(new { error = "Файл не передан." });

            // Checks the file's declared length; the request-size attribute separately caps the
            // whole multipart body at 2 MB plus 64 KB. A 3 MB file gets 413, and the message
            // states the limit in whole megabytes, 2.
            if (file.Length > MaxLogoBytes)
                return StatusCode(StatusCodes.Status413PayloadTooLarge,
                    new { error = $"Слишком большой файл. Максимум — {MaxLogoBytes / 1024 / 1024} МБ." });

            // Если content-type не из списка разрешённых, полагаемся на
            // расширение в имени файла.
            string ext;
            // A known content type maps straight to an extension through AllowedTypes; a null
            // content type is looked up as an empty string. Only an unlisted type falls through to
            // the file-name check.
            if (!AllowedTypes.TryGetValue(file.ContentType ?? "", out ext))
            {
                // Fallback extension taken from the file name, lower-cased and without its dot, so
                // Logo.PNG gives png; it must be one of the allowed extensions.
                var byName = System.IO.Path.GetExtension(file.FileName ?? "").TrimStart('.').ToLowerInvariant();
                if (!AllowedTypes.Values.Contains(byName))
                    return StatusCode(StatusCodes.Status415UnsupportedMediaType,
                        new { error = "Поддерживаются только PNG, JPG, WEBP, SVG, GIF, ICO." });
                ext = byName;
            }

            try
            {
                // Checked inside the try, unlike in the config endpoints, and reported as a 500
                // with an error object.
                if (env == null || string.IsNullOrEmpty(env.WebRootPath))
                    return StatusCode(500, new { error = "WebRootPath не настроен в окружении." });

                var brandDir = System.IO.Path.Combine(env.WebRootPath, "brand");
                if (!System.IO.Directory.Exists(brandDir))
                    System.IO.Directory.CreateDirectory(brandDir);

                // Удаляем все существующие возможные логотипы (logo.png/jpg/webp/svg/ico/gif).
                // Удаляем заранее, чтобы File.Replace не споткнулся о расщепление (есть ли целевой файл или нет) -
                // так проще, чем делать обратную ветку через Move при Replace'ом, которая тоже падает если destination не существует.
                foreach (var existing in System.IO.Directory.EnumerateFiles(brandDir, "logo.*"))
                {
                    // Each existing logo.* is removed first, so switching from png to svg leaves a
                    // single logo; a delete that fails is ignored, and that file stays.
                    try { System.IO.File.Delete(existing); } catch { /* ignore locked */ }
                }

                // The name depends only on the extension, so the public URL stays
                // /brand/logo.<ext> across uploads.
                var newFileName = "logo." + ext;
                var savePath = System.IO.Path.Combine(brandDir, newFileName);
                var tmpPath  = savePath + ".tmp";

                // Сохраняем во временный файл, затем File.Replace (атомарно).
                await using (var stream = new System.IO.FileStream(tmpPath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    // The upload is streamed into the temporary file, and the using block closes
                    // it before the swap so Replace or Move can take the file.
                    await file.CopyToAsync(stream);
                }
                try
                {
                    // Old logos were just deleted, so the Move branch normally runs; Replace
                    // covers a same-named logo whose delete failed.
                    if (System.IO.File.Exists(savePath)) System.IO.File.Replace(tmpPath, savePath, null);
                    else System.IO.File.Move(tmpPath, savePath);
                }
                catch
                {
                    // если Replace/Move упал — удаляем временный файл
                    if (System.IO.File.Exists(tmpPath))
                    {
                        try { System.IO.File.Delete(tmpPath); } catch { }
                    }
                    throw;
                }

                // Cache-busting стабильный по фиксированному имени logo.<ext>.
                var version = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                // The version is Unix seconds and changes from one second to the next, so browsers
                // fetch the new logo even though the file name is fixed.
                var url = $"/brand/{newFileName}?v={version}";

                // Returns the cache-busting URL, the stored file name and the uploaded size in
                // bytes.
                return Ok(new { url, fileName = newFileName, size = file.Length });
            }
            catch (Exception e)
            {
                return StatusCode(500, new { error = $"Не удалось сохранить файл: {e.Message}" });
            }
        }
        #endregion
        #region Страница гостя (заказы)
        /// <summary>
        /// FormatAgent: Запрашиваем заказ. Получение заказа переносим из онРесолт выполнения в POST-метод
        /// Поэтому очистку заказа (получение + удаление из очереди) переносим в POST
        /// </summary>
        [HttpPost("api/restaurant/getneworder")]
        public async Task<IActionResult> GetPrintData([FromBody] string pc_ip)
        {
            try
            {
                // Takes the first queue for this PC id and then removes every entry with that id,
                // so each poll empties the queue and the next one gets an empty 200 until new
                // orders are queued.
                OrdersFromPC? orders = ordersforprint.FirstOrDefault(x => x.PC_IP == pc_ip);
                if (orders != null)
                {
                    ordersforprint.RemoveWhere(n => n.PC_IP == pc_ip);
                    return Ok(orders.Messages);
                }
                // With nothing queued the response is 200 with no body, not an empty list.
                return Ok();
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }
        #endregion
        #region Страница гостя (GetAllNotifications)
        [HttpGet("api/restaurant/getallnote")]
        public async Task<IActionResult> GetNotification([FromQuery] int type)
        {
            try
            {
                return Ok();
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        [HttpPost("api/restaurant/callwaiter")]
        public async Task ReceiveNotification([FromBody] NotificationModel message)
        {
            try
            {
                // The table must exist; an unknown TableID ends the request silently, with no
                // queue entry and no broadcast.
                var table = await db.Tables.AsNoTracking().FirstOrDefaultAsync(x => x.ID == message.TableID);
                if (table == null)
                    return;
                // The display name is copied onto the message so both polling PCs and hub clients
                // get a readable table name.
                message.Table = table.DisplayName;
                // Each subscriber gets the same message object added to its queue, and its queue
                // is created on first use.
                foreach (var sub in subscribers)
                {
                    var exgistingPcNotes = notifications.FirstOrDefault(x => x.PC_IP == sub);
                    if (exgistingPcNotes != null)
                    {
                        exgistingPcNotes.Messages.Add(message);
                    }
                    else
                    {
                        var item = new NotificationsFromPC();
                        item.PC_IP = sub;
                        item.Messages = new List<NotificationModel>();
                        item.Messages.Add(message);
                        notifications.Add(item);
                    }
                }
                // The hub push runs after the queues are filled, so polling PCs and pushed devices
                // both receive the call.
                await BroadcastCallWaiterAsync(message);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Follows the same read-then-remove pattern as the print queue: the PC's waiting calls are
        /// returned once and then removed.
        /// </summary>
        [HttpPost("api/restaurant/getcallwaiter")]
        public async Task<IActionResult> GetNotification([FromBody] string pc_ip)
        {
            try
            {
                NotificationsFromPC? notes = notifications.FirstOrDefault(x => x.PC_IP == pc_ip);
                if (notes != null)
                {
                    notifications.RemoveWhere(n => n.PC_IP == pc_ip);
                    return Ok(notes.Messages);
                }
                return Ok();
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }
        #endregion
    }
}
