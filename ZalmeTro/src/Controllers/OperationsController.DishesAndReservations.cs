/*
 * Serves restaurant floor and kitchen operations over HTTP: issuing ready dishes together with
 * their add-ons, relaying kitchen-ready notices, listing reservations for a period and finding
 * partners to attach to a reservation. Every action works through the controller's shared db
 * context and answers failures with a 400 response carrying the exception message. Partner search
 * takes one of three paths: a plain list ordered by name, a card-number path, or a text search.
 * The card-number path finds encrypted card numbers by exact match and by decrypting a capped
 * scan, then uses the text search to fill the remaining places. The static helpers at the end
 * extract digits and strip the guest-name prefix.
 */
using ZalmeTro.Models;
using LormeVan.BusinesLogic;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading.Tasks;

namespace ZalmeTro.Controllers
{
    public partial class OperationsController : Controller
    {
        /// <summary>
        /// Выдача блюд (кухня/бар): строки с дочерними допами — цепочками.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.HttpPost("api/restaurant/issuedish")]
        public async Task<Microsoft.AspNetCore.Mvc.ActionResult> IssueDishes([Microsoft.AspNetCore.Mvc.FromBody] IssueDishesRequest request)
        {
            try
            {
                // A missing or empty DetailIds list is rejected up front, so no request reaches
                // the save without dish IDs.
                if (request == null || request.OrderId <= 0 || request.DetailIds == null || request.DetailIds.Count == 0)
                    return BadRequest("Не указаны блюда.");

                // The order is read without tracking only to confirm that it exists and is still
                // active; only its lines are changed.
                Orders order = await db.Orders.AsNoTracking().FirstOrDefaultAsync(o => o.ID == request.OrderId);
                if (order == null)
                    return BadRequest("Заказ не найден.");
                if (!ActiveOrderStatuses.Contains((int)order.Status))
                    return BadRequest("Заказ уже закрыт.");

                // All lines of the order are loaded tracked in one query. The status changes below
                // are then written by a single SaveChangesAsync, and IDs that belong to other
                // orders are never found.
                List<OrdersDetails> allLines = await db.OrdersDetails.Where(x => x.OrderID == request.OrderId).ToListAsync();

                int issued = 0;
                // Distinct keeps a repeated ID from being counted twice. Only top-level lines
                // (ReferenceID 0) in ItemReady status are issued. Add-on IDs, unknown IDs and
                // lines in other states are skipped silently. For example, IDs [5, 5, 9], where 5
                // is ready and 9 is an add-on, give issued = 1.
                foreach (int id in request.DetailIds.Distinct())
                {
                    OrdersDetails line = allLines.FirstOrDefault(x => x.ID == id && x.ReferenceID == 0);
                    if (line == null || line.Status != ItemReady)
                        continue;

                    line.Status = ItemIssued;
                    issued++;

                    // Add-ons that point directly at the issued line follow it, except cancelled
                    // or already issued ones, which keep their status. Add-ons are not counted in
                    // issued.
                    foreach (OrdersDetails addon in allLines.Where(x => x.ReferenceID == line.ID))
                    {
                        if (addon.Status != ItemCancel && addon.Status != ItemIssued)
                            addon.Status = ItemIssued;
                    }
                }

                // Nothing is saved when no line qualified; the response is then 200 with issued =
                // 0.
                if (issued > 0)
                    await db.SaveChangesAsync();

                return Ok(new { issued });
            }
            catch (System.Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Кухня: уведомить обслугу о готовности блюд (возврат из цеха).
        /// </summary>
        [Microsoft.AspNetCore.Mvc.HttpPost("api/restaurant/kitchenready")]
        public async Task<Microsoft.AspNetCore.Mvc.ActionResult> NotifyKitchenReady([Microsoft.AspNetCore.Mvc.FromBody] KitchenReadyNotice notice)
        {
            try
            {
                if (notice == null || notice.OrderId <= 0)
                    return BadRequest("Не указан заказ.");

                // Blank and null names are dropped and the rest trimmed, so [" Soup ", "", null]
                // becomes ["Soup"].
                List<string> names = (notice.DishNames ?? new List<string>())
                    .Where(x => !string.IsNullOrWhiteSpace(x))
                    .Select(x => x.Trim())
                    .ToList();
                // With no usable names nothing is broadcast, but the call still succeeds.
                if (names.Count == 0)
                    return Ok();

                // The notice fields pass through unchanged except two: TableName is never null,
                // and DishNames is the cleaned list.
                await BroadcastDishesReadyAsync(new
                {
                    notice.ObjectId,
                    notice.OrderId,
                    TableName = notice.TableName ?? string.Empty,
                    notice.Number,
                    DishNames = names,
                    notice.Returned
                });
                return Ok();
            }
            catch (System.Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Список броней за период (дата начала брони в [from; to+1day)).
        /// </summary>
        [Microsoft.AspNetCore.Mvc.HttpGet("api/restaurant/reservations")]
        public async Task<Microsoft.AspNetCore.Mvc.ActionResult<List<ReservationListItem>>> GetReservations(
            [Microsoft.AspNetCore.Mvc.FromQuery] int objectId,
            [Microsoft.AspNetCore.Mvc.FromQuery] System.DateTime from,
            [Microsoft.AspNetCore.Mvc.FromQuery] System.DateTime to)
        {
            // These checks run outside the try, so their database errors are not translated by the
            // catch below.
            if (objectId <= 0)
                return BadRequest("Некорректный objectId.");

            // Times are dropped and the upper bound becomes the next midnight, exclusive. A
            // request from day D at 18:00 to day D+1 at 09:00 selects starts from D 00:00 up to,
            // but not including, D+2 00:00.
            System.DateTime fromDate = from.Date;
            System.DateTime toDate = to.Date;
            if (toDate < fromDate)
                return BadRequest("Параметр to раньше from.");

            if (!await db.Objects.AsNoTracking().AnyAsync(o => o.ID == objectId))
                return BadRequest("Объект не найден.");

            try
            {
                System.DateTime toExclusive = toDate.AddDays(1);

                // Only this object's reservation-type entries are selected, ordered by start, and
                // the response keeps that order.
                List<Scheduler> schedules = await db.Scheduler.AsNoTracking()
                    .Where(s => s.ObjectID == objectId && s.TypeID == SchedulerReservationTypeId
                        && s.StartDate >= fromDate && s.StartDate < toExclusive)
                    .OrderBy(s => s.StartDate)
                    .ToListAsync();

                // Tables and partners are fetched in one query each and then looked up by ID for
                // every row, instead of one query per reservation. Partner ID 0, a guest booking,
                // is left out of the partner query.
                var tableIds = schedules.Select(s => s.TableID).Distinct().ToList();
                Dictionary<int, Table> tables = await db.Tables.AsNoTracking()
                    .Where(t => tableIds.Contains(t.ID))
                    .ToDictionaryAsync(t => t.ID);

                var partnerIds = schedules.Where(s => s.PartnerID > 0).Select(s => s.PartnerID).Distinct().ToList();
                Dictionary<int, PartnerLookup> partners = await db.PartnerLookups.AsNoTracking()
                    .Where(p => partnerIds.Contains(p.ID))
                    .ToDictionaryAsync(p => p.ID);

                var rows = new List<ReservationListItem>(schedules.Count);
                foreach (Scheduler s in schedules)
                {
                    // A missing table or partner leaves null here, which becomes empty strings
                    // below rather than an error.
                    tables.TryGetValue(s.TableID, out Table tbl);
                    partners.TryGetValue(s.PartnerID, out PartnerLookup partner);

                    string guestName = ResolveReservationListGuestName(
                        s.PartnerID,
                        partner?.DisplayName,
                        s.Name,
                        ReservationNamePrefix);

                    // Guests stored as 0 is reported as 2. The text fields in the response are
                    // never null.
                    rows.Add(new ReservationListItem
                    {
                        Id = s.ID,
                        ObjectID = s.ObjectID,
                        TableID = s.TableID,
                        TableDisplayName = tbl?.DisplayName ?? string.Empty,
                        Location = tbl?.Location ?? string.Empty,
                        StartDate = s.StartDate,
                        PartnerID = s.PartnerID,
                        Name = guestName,
                        Description = s.Description ?? string.Empty,
                        Status = s.Status,
                        Guests = s.Guests > 0 ? s.Guests : (byte)2
                    });
                }

                return rows;
            }
            catch (System.Exception ex)
            {
                // The inner exception is checked first because database errors carry their text
                // there. Any message with "Guests" or "Invalid column name" is answered with the
                // Scheduler.Guests column hint.
                string msg = ex.InnerException?.Message ?? ex.Message;
                if (msg.IndexOf("Guests", System.StringComparison.OrdinalIgnoreCase) >= 0 ||
                    msg.IndexOf("Invalid column name", System.StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return BadRequest(
                        "На сервере не добавлена колонка Scheduler.Guests. Выполните скрипт ALTER_Scheduler_Add_Guests.sql.");
                }

                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Поиск партнеров для привязки к брони: без <paramref name="q"/> — первые <paramref name="take"/> по имени;
        /// если <paramref name="q"/> похож на номер карты (не содержит букв и признаков шаблона телефона) — точное совпадение
        /// по зашифрованному CardNumber, затем кандидаты с ненулевой картой с расшифровкой
        /// в памяти — частичное содержание цифр (длина запроса ≥ 4), дополненные текстовым поиском;
        /// иначе LIKE по отображаемому имени, телефону, коду.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.HttpGet("api/restaurant/partners")]
        public async Task<Microsoft.AspNetCore.Mvc.ActionResult<List<PartnerListItem>>> GetPartnersForReservation(
            [Microsoft.AspNetCore.Mvc.FromQuery] string q = null,
            [Microsoft.AspNetCore.Mvc.FromQuery] int take = 80)
        {
            // take is clamped to the range 1 to 200, so 0 becomes 1 and 500 becomes 200.
            if (take < 1) take = 1;
            if (take > 200) take = 200;

            try
            {
                // Because of trimming, a query of only spaces lists the first partners by name.
                string search = (q ?? string.Empty).Trim();

                if (search.Length == 0)
                {
                    return await db.PartnerLookups.AsNoTracking()
                        .OrderBy(p => p.DisplayName)
                        .Take(take)
                        .Select(p => new PartnerListItem
                        {
                            ID = p.ID,
                            DisplayName = p.DisplayName ?? string.Empty,
                            Phone = p.Phone ?? string.Empty,
                            Code = p.Code ?? string.Empty
                        })
                        .ToListAsync();
                }

                // For example, "1234 5678" takes the card path with digits 12345678, while "+7
                // 900" or "Anna 1234" go to the text search.
                if (TryGetCardDigitsQuery(search, out string cardDigits))
                {
                    // The digits are encrypted with the same parameters that are used for
                    // decryption below, and a stored CardNumber equal to the result counts as an
                    // exact match.
                    string encExact = Crypto.Encrypt(
                        cardDigits,
                        "PASSWORD_PLACEHOLDER",
                        "SALT_PLACEHOLDER",
                        "SHA1",
                        2,
                        "IV_PLACEHOLDER16",
                        256);

                    var exact = await db.PartnerLookups.AsNoTracking()
                        .Where(p => p.CardNumber == encExact)
                        .Select(p => new PartnerListItem
                        {
                            ID = p.ID,
                            DisplayName = p.DisplayName ?? string.Empty,
                            Phone = p.Phone ?? string.Empty,
                            Code = p.Code ?? string.Empty
                        })
                        .ToListAsync();

                    // seen holds every ID already placed, so neither the scan nor the text fill
                    // adds a partner twice.
                    var seen = new HashSet<int>(exact.Select(x => x.ID));
                    var cardRows = new List<PartnerListItem>(exact);

                    // Only the first PartnerCardDecryptScanCap partners with a card, ordered by
                    // ID, are decrypted. Partners beyond that are found only by the exact match or
                    // the text fill.
                    var scan = await db.PartnerLookups.AsNoTracking()
                        .Where(p => p.CardNumber != null && p.CardNumber != string.Empty)
                        .OrderBy(p => p.ID)
                        .Take(PartnerCardDecryptScanCap)
                        .ToListAsync();

                    foreach (PartnerLookup p in scan)
                    {
                        if (seen.Contains(p.ID)) continue;
                        // A partial match compares digits only. A stored "1234-5678-9012" matches
                        // the query 5678, and an empty decryption result is never matched.
                        string dec = Crypto.Decrypt(
                            p.CardNumber ?? string.Empty,
                            "PASSWORD_PLACEHOLDER",
                            "SALT_PLACEHOLDER",
                            "SHA1",
                            2,
                            "IV_PLACEHOLDER16",
                            256);
                        if (string.IsNullOrEmpty(dec)) continue;
                        if (!DigitsOnly(dec).Contains(cardDigits)) continue;
                        seen.Add(p.ID);
                        cardRows.Add(new PartnerListItem
                        {
                            ID = p.ID,
                            DisplayName = p.DisplayName ?? string.Empty,
                            Phone = p.Phone ?? string.Empty,
                            Code = p.Code ?? string.Empty
                        });
                    }

                    // Не ограничиваем ответ совпадениями по карте: дополняем текстовым поиском до лимита take.
                    List<PartnerListItem> textFill = await TextPartnerSearchAsync(search, take);
                    var ordered = new List<PartnerListItem>();
                    // Card matches come first, sorted by name case-insensitively in the current
                    // culture and cut at take. Text matches fill the remaining places in their own
                    // order. With take 80 and 3 card matches, up to 77 text rows follow.
                    foreach (var x in cardRows.OrderBy(x => x.DisplayName, System.StringComparer.CurrentCultureIgnoreCase))
                    {
                        if (ordered.Count >= take) break;
                        ordered.Add(x);
                    }
                    foreach (var other in textFill)
                    {
                        if (ordered.Count >= take) break;
                        if (seen.Contains(other.ID)) continue;
                        seen.Add(other.ID);
                        ordered.Add(other);
                    }

                    return ordered;
                }

                // Queries with letters, brackets, a plus sign or fewer than four digits use only
                // the text search.
                return await TextPartnerSearchAsync(search, take);
            }
            catch (System.Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Matches a substring of the display name, phone or code, ignoring null columns. The
        /// database does the ordering by name and the limit to take before the rows are projected.
        /// </summary>
        private System.Threading.Tasks.Task<List<PartnerListItem>> TextPartnerSearchAsync(string search, int take)
        {
            return db.PartnerLookups.AsNoTracking()
                .Where(p =>
                    (p.DisplayName != null && p.DisplayName.Contains(search))
                    || (p.Phone != null && p.Phone.Contains(search))
                    || (p.Code != null && p.Code.Contains(search)))
                .OrderBy(p => p.DisplayName)
                .Take(take)
                .Select(p => new PartnerListItem
                {
                    ID = p.ID,
                    DisplayName = p.DisplayName ?? string.Empty,
                    Phone = p.Phone ?? string.Empty,
                    Code = p.Code ?? string.Empty
                })
                .ToListAsync();
        }

        /// <summary>Запрос по номеру карты: есть хотя бы 4 цифры и нет букв (это не имя и не телефонный формат с плюсом/скобками).</summary>
        private static bool TryGetCardDigitsQuery(string trimmedSearch, out string digits)
        {
            // Digits are extracted first, so the length rule counts digits, not characters:
            // "12-34" passes and "12 3" doesn't.
            digits = DigitsOnly(trimmedSearch);
            if (digits.Length < 4) return false;
            // One letter, bracket or plus sign rejects the whole query whatever its digit count,
            // so "(900) 1234" is not a card query.
            foreach (char c in trimmedSearch)
            {
                if (char.IsLetter(c)) return false;
                if (c == '(' || c == ')' || c == '+') return false;
            }
            return true;
        }

        private static string DigitsOnly(string s)
        {
            // Characters are kept in order when char.IsDigit accepts them, so "a1-2 3" gives
            // "123". Null input or input without digits gives an empty string.
            if (string.IsNullOrEmpty(s)) return string.Empty;
            char[] arr = s.Where(char.IsDigit).ToArray();
            return arr.Length == 0 ? string.Empty : new string(arr);
        }

        /// <summary>
        /// Бронь партнёра: отдаём имя партнёра. Гостевая бронь: <c>PartnerID==0</c> и имя в БД с префиксом <see cref="ReservationNamePrefix"/>;
        /// отдаём без префикса.
        /// </summary>
        private static string ResolveReservationListGuestName(int partnerId, string partnerDisplayName, string schedulerName, string prefix)
        {
            // Null inputs become empty strings so the checks below cannot throw.
            partnerDisplayName = partnerDisplayName ?? string.Empty;
            schedulerName = schedulerName ?? string.Empty;

            // A linked partner always wins. If the partner wasn't found, its null name has become
            // an empty string, so the result is empty.
            if (partnerId > 0)
                return partnerDisplayName;

            // The prefix match is ordinal, and the prefix plus any spaces after it are cut: the
            // prefix followed by "  Anna" gives "Anna", and a name equal to the prefix gives an
            // empty string. Names without the prefix are returned as stored.
            if (schedulerName.Length > 0 && schedulerName.StartsWith(prefix, System.StringComparison.Ordinal))
            {
                if (schedulerName.Length <= prefix.Length)
                    return string.Empty;
                return schedulerName.Substring(prefix.Length).TrimStart();
            }

            return schedulerName;
        }

    }
}
