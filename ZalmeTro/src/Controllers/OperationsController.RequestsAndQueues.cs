/*
 * Handles waiter-device licence heartbeats and logouts by delegating to WaiterLicenseTracker,
 * defines request types for reservations and the stop list, and holds the static in-memory state
 * that every controller instance shares: subscriber addresses, notifications and per-address print
 * queues. New orders are numbered per ObjectID under a process-wide async lock, so the read of
 * existing numbers and the save of the new order never interleave with another CreateOrder. Other
 * endpoints write barcode lists to timestamped files, gather EDO and EGAIS files through
 * ReadFiles, and return one of the in-memory collections chosen by a numeric type.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Microsoft.AspNetCore.StaticFiles;
using ZalmeTro.Models;
using ZalmeTro.Services;
using static System.Net.Mime.MediaTypeNames;

namespace ZalmeTro.Controllers
{
    public partial class OperationsController : Controller
    {
        /// <summary>Waiter mobile: heartbeat — returns whether an active licence exists for this device.</summary>
        [HttpPost("api/waiter/license/heartbeat")]
        public ActionResult WaiterLicenseHeartbeat([FromBody] WaiterLicenseHeartbeatRequest request)
        {
            // A null body or a blank DeviceId gets 400 before the tracker is called.
            if (request == null || string.IsNullOrWhiteSpace(request.DeviceId))
                return BadRequest("deviceId is required");
            // The tracker's boolean result is returned as IsLicensed, and the status is 200 even
            // when the device holds no licence.
            var licensed = WaiterLicenseTracker.TryHeartbeat(request.DeviceId);
            return Ok(new WaiterLicenseHeartbeatResponse { IsLicensed = licensed });
        }

        /// <summary>Waiter mobile: mark device as released.</summary>
        [HttpPost("api/waiter/logout")]
        public ActionResult WaiterLogout([FromBody] WaiterLicenseHeartbeatRequest request)
        {
            if (request == null || string.IsNullOrWhiteSpace(request.DeviceId))
                return BadRequest("deviceId is required");
            // The device is released by the same DeviceId used for heartbeats, and the endpoint
            // always answers 200 after a valid request.
            WaiterLicenseTracker.Release(request.DeviceId);
            return Ok();
        }

        // ClaimOrderRequest — в OperationsController.Orders.cs

        public sealed class CancelReservationRequest
        {
            public int ObjectId { get; set; }
            public int Id { get; set; }
        }

        public sealed class ArriveReservationRequest
        {
            public int ObjectId { get; set; }
            public int Id { get; set; }
        }

        public sealed class UpdateReservationRequest
        {
            public int Id { get; set; }
            public int ObjectId { get; set; }
            public int TableId { get; set; }
            public int PartnerId { get; set; }
            public string GuestLabel { get; set; }
            public string Description { get; set; }
            public byte Guests { get; set; }
            public DateTime StartDate { get; set; }
        }

        public sealed class AddStopListRequest
        {
            public int ObjectId { get; set; }
            public int GoodId { get; set; }
            public int UserId { get; set; }
            public string Note { get; set; }
        }

        public sealed class RemoveStopListRequest
        {
            public int ObjectId { get; set; }
            public int GoodId { get; set; }
        }

        /// <summary>
        /// These static collections live for the whole process and are shared by every request, so
        /// their contents are lost when the process restarts. In AddOrdersDetails, subscriber
        /// addresses are matched against OrdersFromPC.PC_IP to find each print queue.
        /// </summary>
        private static HashSet<NotificationsFromPC> notifications = new HashSet<NotificationsFromPC>();
        private static HashSet<OrdersFromPC> ordersforprint = new HashSet<OrdersFromPC>();
        private static HashSet<string> subscribers = new HashSet<string>();
        private static readonly object lockObject = new object();
        /// <summary>
        /// A SemaphoreSlim with one slot works as an async mutex, letting only one CreateOrder in
        /// this process compute and save numbers at a time.
        /// </summary>
        private static readonly SemaphoreSlim createOrderLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Keys are compared case-insensitively; image/jpeg and image/jpg both map to jpg, and both
        /// icon content types map to ico.
        /// </summary>
        private static readonly Dictionary<string, string> AllowedTypes = new(StringComparer.OrdinalIgnoreCase)
        {
            { "image/png", "png" },
            { "image/jpeg", "jpg" },
            { "image/jpg", "jpg" },
            { "image/webp", "webp" },
            { "image/svg+xml", "svg" },
            { "image/gif", "gif" },
            { "image/x-icon", "ico" },
            { "image/vnd.microsoft.icon", "ico" }
        };
        private static readonly int[] ActiveOrderStatuses = { 1, 2, 6, 8, 10, 11, 12, 13 };
        private static readonly TimeSpan ReservationLateWindow = TimeSpan.FromMinutes(30);


        /// <summary>Create a new order</summary>
        /// <returns>Result with new Order object</returns>
        [HttpPost("api/createOrder")]
        public async Task<ActionResult> CreateOrder([FromBody] Orders order)
        {
            // The wait happens before the try, so the finally block releases only a slot that was
            // actually acquired.
            await createOrderLock.WaitAsync();
            try
            {
                // The query is deferred, so Any, Max and OrderByDescending each run a separate
                // database query, all while the lock is held.
                var objectOrders = db.Orders.AsNoTracking().Where(x => x.ObjectID == order.ObjectID);
                if (objectOrders == null || !objectOrders.Any())
                {
                    // The first order of an object starts both numbers at 1.
                    order.DocNumber = 1;
                    order.SecondNumber = 1;
                }
                else
                {
                    // DocNumber keeps growing across all orders of the object; for example, a
                    // maximum of 57 gives 58.
                    order.DocNumber = objectOrders.Max(x => x.DocNumber) + 1;
                    // SecondNumber follows the most recently created order and wraps after 99. For
                    // example, 42 gives 43, and 99 gives 1.
                    int lastSecondNumber = objectOrders.OrderByDescending(order => order.CreatedDateTime).FirstOrDefault().SecondNumber;
                    if (lastSecondNumber >= 99)
                        order.SecondNumber = 1;
                    else
                        order.SecondNumber = lastSecondNumber + 1;
                }
                db.Orders.Add(order);
                await db.SaveChangesAsync();
                return new ObjectResult(order);
            }
            catch (Exception ex)
            {
                // The failure text is written to a file under the common application data folder.
                // WriteAllText replaces the file, so only the latest failure's message is kept,
                // with the inner exception's message preferred.
                string pathDB = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\MiDays\LormeVan\Services\MultiService\";
                if (!Directory.Exists(pathDB))
                {
                    Directory.CreateDirectory(pathDB);
                }
                if (!System.IO.File.Exists(pathDB + "lgg.txt"))
                {
                    System.IO.File.Create(pathDB + "lgg.txt").Dispose();
                }
                System.IO.File.WriteAllText(pathDB + "lgg.txt", ex.InnerException?.Message ?? ex.Message);

                return BadRequest(ex.Message);
            }
            finally
            {
                createOrderLock.Release();
            }
        }

            /// <summary>Save List names of barcodes from Android uScan</summary>
            /// <returns>Status Ok() ot BadRequest()</returns>
            [HttpPut("api/uScanUpdateBarcodes")]
        public async Task<ActionResult> UScanUpdateBarcodes(string FileName, [FromBody] List<string> listBarcodes)
        {
            try
            {

                // The file name is FileName, or a fixed prefix when FileName is blank, followed by
                // a timestamp down to the second.
                string pathDB = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\TeltaRex\LormeVan\uScan\";
                string nameFile = pathDB + "BarcodeCollection_" + DateTime.Now.ToString("yyyy-MM-dd_HH_mm_ss") + ".txt";
                if(!String.IsNullOrWhiteSpace(FileName)) 
                    nameFile = pathDB + FileName + "_" + DateTime.Now.ToString("yyyy-MM-dd_HH_mm_ss") + ".txt";
                // Both paths are normalized, so a FileName that resolves outside the folder, for
                // example through ".." segments, is refused before any directory or file is
                // created.
                string baseFullPath = Path.GetFullPath(pathDB);
                if (!Path.GetFullPath(nameFile).StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                    return BadRequest("Invalid file name");
                if (!Directory.Exists(pathDB))
                {
                    Directory.CreateDirectory(pathDB);
                }
                // Writes one barcode per line. A missing body throws here, and the catch turns it
                // into a 400 with the exception text.
                System.IO.File.WriteAllLines(nameFile, listBarcodes);
                return Ok();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message + " " + ex.InnerException?.ToString());
            }
        }


        /// <summary>Return List EDO and Egais dokument from Android uScan</summary>
        /// <returns>ActionResult FilesCollection</returns>
        [HttpGet("api/getEdoEgais")]
        public async Task<ActionResult> GetEdoEgais()
        {
            try
            {
                string pathDBEDO = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\TeltaRex\LormeVan\uScan\FileEdo";
                string pathDBEgais = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\TeltaRex\LormeVan\uScan\FileEgais";
                // NotFound is returned only when both folders are missing; if either exists, both
                // paths are passed to ReadFiles.
                if (!Directory.Exists(pathDBEDO) && !Directory.Exists(pathDBEgais))
                {
                    return NotFound("Нет доступных файлов.");
                }

                List<FilesCollection> fileCollection = new List<FilesCollection>();
                ReadFiles(pathDBEDO, fileCollection);
                ReadFiles(pathDBEgais, fileCollection);
                return Ok(fileCollection);
            }
            catch (Exception ex)
            {
                System.Reflection.MethodBase site = System.Reflection.MethodBase.GetCurrentMethod();
                String name = site.Name;
                return BadRequest(name + "\n" + ex.Message + " " + ex.InnerException?.ToString());
            }
        }

        /// <summary>Returns the queue selected by type</summary>
        /// <returns>OkResult() or BadRequest()</returns>
        [HttpDelete()]
        [Route("api/{type?}")]
        public async Task<IActionResult> GetQueueForDelete(int type)
        {
            try
            {
                // Type 1 returns the subscriber addresses, 2 the notifications and 3 the print
                // queues; any other value, including 0 when the segment is omitted, returns an
                // empty 200.
                switch (type)
                {
                    case 1: return Ok(subscribers);
                    case 2: return Ok(notifications);
                    case 3: return Ok(ordersforprint);
                    default: return Ok();
                }

            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }
	}
}
