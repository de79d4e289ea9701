/*
 * Serves HTTP endpoints for restaurant table reservations stored as Scheduler rows, for saving
 * stock operations, goods, barcodes and prices, and for reading per-good minimum quantities, plus
 * a helper that collects excise codes from files. Add and update reservation share the same
 * validation chain: the object and table must exist, and either the partner exists or a guest
 * label is given. The row name is ReservationNamePrefix plus the trimmed label, and the end time
 * is always the start plus ReservationLateWindow. Cancel, arrive and update find a row by id,
 * object id and the reservation type id together. Every endpoint works on the shared db context
 * and persists with one SaveChangesAsync call.
 */
using ZalmeTro.Models;
using System.Data;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Cors;
using static System.Net.WebRequestMethods;
using Newtonsoft.Json;
using File = System.IO.File;
using System.Reflection.Metadata.Ecma335;

namespace ZalmeTro.Controllers
{
    public partial class OperationsController : Controller
    {
        /// <summary>
        /// Checks run cheapest first: body shape, then database existence of object, table and
        /// partner, so an invalid id is rejected before any query.
        /// </summary>
        [HttpPost("api/restaurant/addreservation")]
        public async Task<ActionResult> AddReservation([FromBody] AddReservationRequest body)
        {
            if (body == null)
                return BadRequest("Тело запроса пустое.");
            if (body.ObjectId <= 0)
                return BadRequest("Некорректный ObjectId.");
            if (body.TableId <= 0)
                return BadRequest("Некорректный TableId.");
            // Only zero is rejected here, so any non-zero Guests value passes this check.
            if (body.Guests == 0)
                return BadRequest("Укажите число гостей.");

            bool objectExists = await db.Objects.AsNoTracking().AnyAsync(o => o.ID == body.ObjectId);
            if (!objectExists)
                return BadRequest("Объект не найден.");
            bool tableExists = await db.Tables.AsNoTracking().AnyAsync(t => t.ID == body.TableId);
            if (!tableExists)
                return BadRequest("Стол не найден.");

            // PartnerId 0 means no partner, and a non-blank GuestLabel is then required; a
            // positive id must exist in PartnerLookups.
            if (body.PartnerId < 0)
                return BadRequest("Некорректный PartnerId.");
            if (body.PartnerId > 0)
            {
                bool partnerExists = await db.PartnerLookups.AsNoTracking().AnyAsync(p => p.ID == body.PartnerId);
                if (!partnerExists)
                    return BadRequest("Партнёр не найден.");
            }
            else if (string.IsNullOrWhiteSpace(body.GuestLabel))
                return BadRequest("При отсутствии партнёра заполните текст для поля имени (guestLabel).");

            // With a partner the label may be null, so the name becomes the prefix alone; a
            // combined name of, say, 300 characters is cut to its first 255.
            var rawLabel = body.GuestLabel == null ? string.Empty : body.GuestLabel.Trim();
            var name = ReservationNamePrefix + rawLabel;
            if (name.Length > 255)
                name = name.Substring(0, 255);

            var description = string.IsNullOrEmpty(body.Description) ? string.Empty : body.Description.Trim();
            var start = body.StartDate;
            // The client sends no end time; it is always derived, so a start of 19:00 ends at
            // 19:00 plus the late window.
            var end = start.Add(ReservationLateWindow);

            // Status codes used in this file are 2 on creation, 0 on cancel and 1 on arrival;
            // EmployeeID and DocNumber start at 0 for reservations.
            var row = new Scheduler
            {
                Name = name,
                Description = description,
                StartDate = start,
                EndDate = end,
                ObjectID = body.ObjectId,
                PartnerID = body.PartnerId,
                EmployeeID = 0,
                TableID = body.TableId,
                DocNumber = 0,
                TypeID = SchedulerReservationTypeId,
                Status = 2,
                Guests = body.Guests
            };

            try
            {
                db.Scheduler.Add(row);
                await db.SaveChangesAsync();
                // The response body is the entity as it stands after saving.
                return Ok(row);
            }
            catch (Exception ex)
            {
                // Provider errors are usually wrapped, so the inner message is checked first; any
                // mention of Guests or an unknown column is reported as the missing Guests column,
                // while other failures return the outer message.
                var msg = ex.InnerException?.Message ?? ex.Message;
                if (msg.IndexOf("Guests", StringComparison.OrdinalIgnoreCase) >= 0 ||
                    msg.IndexOf("Invalid column name", StringComparison.OrdinalIgnoreCase) >= 0)
                    return BadRequest(
                        "На сервере не добавлена колонка Scheduler.Guests. Выполните скрипт ALTER_Scheduler_Add_Guests.sql.");
                return BadRequest(ex.Message);
            }
        }

        [HttpPost("api/restaurant/cancelreservation")]
        public async Task<ActionResult> CancelReservation([FromBody] CancelReservationRequest body)
        {
            if (body == null)
                return BadRequest("Тело запроса пустое.");
            if (body.ObjectId <= 0)
                return BadRequest("Некорректный ObjectId.");
            if (body.Id <= 0)
                return BadRequest("Некорректный id.");

            // Filtering by object and type as well as id means a row of another object, or a
            // non-reservation row with that id, gives 404.
            var row = await db.Scheduler.FirstOrDefaultAsync(s =>
                s.ID == body.Id && s.ObjectID == body.ObjectId && s.TypeID == SchedulerReservationTypeId);
            if (row == null)
                return NotFound("Бронь не найдена.");

            // The row is kept and only its status changes; no current status is checked, so
            // repeating the call or cancelling an arrived booking also succeeds.
            row.Status = 0;
            db.Scheduler.Update(row);
            await db.SaveChangesAsync();
            return Ok();
        }

        [HttpPost("api/restaurant/arrivereservation")]
        public async Task<ActionResult> ArriveReservation([FromBody] ArriveReservationRequest body)
        {
            if (body == null)
                return BadRequest("Тело запроса пустое.");
            if (body.ObjectId <= 0)
                return BadRequest("Некорректный ObjectId.");
            if (body.Id <= 0)
                return BadRequest("Некорректный id.");

            var row = await db.Scheduler.FirstOrDefaultAsync(s =>
                s.ID == body.Id && s.ObjectID == body.ObjectId && s.TypeID == SchedulerReservationTypeId);
            if (row == null)
                return NotFound("Бронь не найдена.");

            // Marks the guest as arrived; like cancel, it accepts a row in any status.
            row.Status = 1;
            db.Scheduler.Update(row);
            await db.SaveChangesAsync();
            return Ok();
        }

        /// <summary>
        /// Validation matches AddReservation, but the reservation itself is looked up last, so a
        /// bad table id yields 400 even when the reservation does not exist.
        /// </summary>
        [HttpPost("api/restaurant/updatereservation")]
        public async Task<ActionResult> UpdateReservation([FromBody] UpdateReservationRequest body)
        {
            if (body == null)
                return BadRequest("Тело запроса пустое.");
            if (body.ObjectId <= 0)
                return BadRequest("Некорректный ObjectId.");
            if (body.Id <= 0)
                return BadRequest("Некорректный id.");
            if (body.TableId <= 0)
                return BadRequest("Некорректный TableId.");
            if (body.Guests == 0)
                return BadRequest("Укажите число гостей.");
            if (body.PartnerId < 0)
                return BadRequest("Некорректный PartnerId.");

            bool objectExists = await db.Objects.AsNoTracking().AnyAsync(o => o.ID == body.ObjectId);
            if (!objectExists)
                return BadRequest("Объект не найден.");
            bool tableExists = await db.Tables.AsNoTracking().AnyAsync(t => t.ID == body.TableId);
            if (!tableExists)
                return BadRequest("Стол не найден.");

            if (body.PartnerId > 0)
            {
                bool partnerExists = await db.PartnerLookups.AsNoTracking().AnyAsync(p => p.ID == body.PartnerId);
                if (!partnerExists)
                    return BadRequest("Партнёр не найден.");
            }
            else if (string.IsNullOrWhiteSpace(body.GuestLabel))
                return BadRequest("При отсутствии партнёра заполните текст для поля имени (guestLabel).");

            var existing = await db.Scheduler.FirstOrDefaultAsync(s =>
                s.ID == body.Id && s.ObjectID == body.ObjectId && s.TypeID == SchedulerReservationTypeId);
            if (existing == null)
                return NotFound("Бронь не найдена.");

            var rawLabel = body.GuestLabel == null ? string.Empty : body.GuestLabel.Trim();
            var name = ReservationNamePrefix + rawLabel;
            if (name.Length > 255)
                name = name.Substring(0, 255);

            var description = string.IsNullOrEmpty(body.Description) ? string.Empty : body.Description.Trim();
            var start = body.StartDate;
            var end = start.Add(ReservationLateWindow);

            // ObjectID, TypeID, Status, EmployeeID and DocNumber keep their stored values; every
            // other reservation field is overwritten, including clearing the description when none
            // is sent.
            existing.Name = name;
            existing.Description = description;
            existing.StartDate = start;
            existing.EndDate = end;
            existing.TableID = body.TableId;
            existing.PartnerID = body.PartnerId;
            existing.Guests = body.Guests;
            // Status не меняем.

            db.Scheduler.Update(existing);
            await db.SaveChangesAsync();
            return Ok();
        }

        /// <summary>
        /// All lines of one request form one document: its number is the highest DocNumber for this
        /// operation type and object plus one (existing 5 and 7 give 8), or 1 if none exist.
        /// </summary>
        [HttpPost("api/saveoperation")]
        public async Task<ActionResult> SaveOperations([FromQuery] SomeModel model, [FromBody] List<OperationsMobile> listop)
        {
            try
            {
                if (listop == null)
                    return BadRequest("listop == null");
                var baseOp = db.Operations.Where(x => x.OperType == model.OperationType && x.ObjectID == model.ObjectId);
                int docNum = baseOp.Any() ? baseOp.Max(x => x.DocNumber) + 1 : 1;

                // Takes DocPrefix from the object, or "rer" when the object is not found.
                string docPref = db.Objects.FirstOrDefault(x => x.ID == model.ObjectId) == null ? "rer" : db.Objects.FirstOrDefault(x => x.ID == model.ObjectId).DocPrefix;

                // Type 4 writes two rows per line: a Sign -1 row whose Quantity is the current
                // stock at this object, and a Sign 1 row with the requested quantity.
                if (model.OperationType == 4)//перемещение
                {
                    foreach (OperationsMobile opm in listop)
                    {
                        OperationsDict op = new OperationsDict(opm, model) { DocNumber = docNum, DocPrefix = docPref, Sign = -1 };
                        var op1 = db.Quantities.FirstOrDefault(x => x.GoodID == opm.GoodID && x.AttributeID == opm.AttributeID && x.ObjectID == model.ObjectId);
                        op.Quantity = op1 == null ? 0 : (decimal)op1.Quantity;
                        // Total is (requested quantity minus stock) times PriceIn, and both rows
                        // carry it: stock 3, quantity 5, price 10 gives 20; missing stock counts
                        // as 0.
                        var total = ((op.Quantity * (-1)) + opm.Quantity) * opm.PriceIn;
                        op.Total = total;
                        db.Operations.Add(op);
                        OperationsDict opPlus = new OperationsDict(opm, model) { DocNumber = docNum, DocPrefix = docPref, Sign = 1, Quantity = opm.Quantity, Total = total };
                        db.Operations.Add(opPlus);
                    }
                }
                else
                    foreach (OperationsMobile opm in listop)
                    {
                        // Type 1 gets Sign 1 and every other type Sign 0; type 19 values the line
                        // at PriceOut, others at PriceIn, so quantity 2 at PriceOut 50 gives 100.
                        OperationsDict op = new OperationsDict(opm, model) { DocNumber = docNum, DocPrefix = docPref,
                        Sign = model.OperationType == 1 ? 1 : 0, Quantity = opm.Quantity,
                                Total = model.OperationType == 19 ? opm.Quantity * opm.PriceOut : opm.Quantity * opm.PriceIn
                            };
                        db.Operations.Add(op);
                    }
                // All added rows are sent in one call, and the response echoes the request list,
                // not the saved rows.
                await db.SaveChangesAsync();
                return new ObjectResult(listop);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }
        
        [HttpPost("api/savegood")]
        public async Task<ActionResult> SaveGood([FromBody]GoodsDict good)
        {
            try
            {
                // The existence check is untracked so that no loaded copy with the same key is
                // attached when the incoming object is passed to Update; ID 0 or an unknown ID
                // inserts.
                if (good.ID > 0 && db.Goods.AsNoTracking().Any(x => x.ID == good.ID))
                    db.Goods.Update(good);
                else
                {
                    db.Goods.Add(good);
                }
                await db.SaveChangesAsync();
                return new ObjectResult(good);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        [HttpPost("api/savebarcode")]
        public async Task<ActionResult> SaveBarcode([FromBody] BarcodesDict brcd)
        {
            try
            {
                // Always inserts; there is no lookup for an existing barcode, so a repeat relies
                // on database constraints to fail.
                db.Barcodes.Add(brcd);
                await db.SaveChangesAsync();
                return new ObjectResult(brcd);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        [HttpPost("api/saveprice")]
        public async Task<ActionResult> SavePrice([FromBody] PricesDict price)
        {
            try
            {
                // Unlike SaveGood there is no positive-ID test: any ID already in Prices updates,
                // anything else inserts.
                if (db.Prices.AsNoTracking().Any(x => x.ID == price.ID))
                    db.Prices.Update(price);
                else
                {
                    db.Prices.Add(price);
                }
                await db.SaveChangesAsync();
                return new ObjectResult(price);
            }
            catch (Exception ex)
            {
                // The inner exception is appended because provider errors often carry their detail
                // there.
                return BadRequest(ex.Message + " " + ex.InnerException);
            }
        }

        /// <summary>
        /// Does nothing if the directory is missing; otherwise each file that yields at least one
        /// code is appended to filesData and moved to the BackUp subfolder, while empty or unparsed
        /// files stay where they are.
        /// </summary>
        private void ReadFiles(string directory, List<FilesCollection> filesData)
        {
            if (!Directory.Exists(directory))
                return;

            string backUpDir = Path.Combine(directory, "BackUp");
            if (!Directory.Exists(backUpDir))
                Directory.CreateDirectory(backUpDir);

            foreach (string filePath in Directory.GetFiles(directory))
            {
                string fileName = Path.GetFileName(filePath);
                List<FileCheckLine> lines = TryReadFileCheckLines(filePath);
                if (lines == null || lines.Count == 0)
                    continue;
                filesData.Add(new FilesCollection() { FullName = fileName, Content = lines });

                string destPath = Path.Combine(backUpDir, fileName);
                // File.Move without an overwrite flag throws if BackUp already holds a file with
                // this name.
                System.IO.File.Move(filePath, destPath);
            }
        }

        /// <summary>Акцизные коды построчно или JSON с полями Name + Excise.</summary>
        private static List<FileCheckLine> TryReadFileCheckLines(string filePath)
        {
            // The extension alone picks the format, case-insensitively; every non-.json file is
            // read as one excise code per non-blank line with an empty name.
            string ext = Path.GetExtension(filePath);
            if (string.Equals(ext, ".json", StringComparison.OrdinalIgnoreCase))
            {
                string json = System.IO.File.ReadAllText(filePath);
                var doc = Newtonsoft.Json.JsonConvert.DeserializeObject<FileCheckDocument>(json);
                // A null result is treated by ReadFiles the same as an empty list.
                if (doc?.Content == null)
                    return null;
                // Entries without an Excise value are dropped; a null Name becomes empty and both
                // fields are trimmed.
                return doc.Content
                    .Where(x => x != null && !string.IsNullOrWhiteSpace(x.Excise))
                    .Select(x => new FileCheckLine
                    {
                        Name = x.Name?.Trim() ?? string.Empty,
                        Excise = x.Excise.Trim()
                    })
                    .ToList();
            }

            return System.IO.File.ReadAllLines(filePath)
                .Where(line => !string.IsNullOrWhiteSpace(line))
                .Select(line => new FileCheckLine { Name = string.Empty, Excise = line.Trim() })
                .ToList();
        }

        [HttpGet("api/goodsbelowmin")]
        public async Task<ActionResult<List<MinQuantityItem>>> GoodsBelowMin([FromQuery] int objectId)
        {
            // A non-positive id gives an empty list with success, not an error.
            if (objectId <= 0)
                return new List<MinQuantityItem>();

            try
            {
                // На уровне ObjectID может быть по нескольку строк на GoodID.
                // Берем сумму минимума по строкам.
                var rows = await db.GoodsQuantityControls.AsNoTracking()
                    .Where(x => x.ObjectID == objectId)
                    .ToListAsync();

                // Grouping runs in memory after loading; rows with minimums 2 and 3 for one good
                // give 5, and goods summing to zero or less are dropped. Stock levels are not read
                // here.
                var result = rows
                    .GroupBy(x => x.GoodID)
                    .Select(g => new MinQuantityItem
                    {
                        GoodID = g.Key,
                        MinQuantity = (decimal)g.Sum(x => x.Quantity)
                    })
                    .Where(x => x.MinQuantity > 0)
                    .ToList();

                return result;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }
    }
}
