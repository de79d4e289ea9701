/*
 * Collects static helpers used across the application: one lock-guarded SQL Server connection that
 * is reopened on demand, money arithmetic for margins, discounts, tax and rounding, image and QR
 * rendering, weight decoding from barcode templates, reflection-based property setting and
 * comparison, and startup of Hangfire background jobs. GetRoundSum and GetFloorSum both branch on
 * CurrentSettings_v2.MethodRound, so they must be read under the same setting. PreparingHangfire
 * configures storage, starts the server, then registers plugin jobs and the built-in recurring
 * jobs, and HangfireDispose stops that server. IsCheckServices probes the CheckServices entries
 * concurrently and writes each result into the ItemService objects, which log only status changes.
 */
using Hangfire;
using LormeVan.BusinesLogic.API.ChestnyZnak;
using LormeVan.BusinesLogic.TelraTix;
using LormeVan.Plugins;
using Newtonsoft.Json.Linq;
using NLog;
using NLog.LayoutRenderers;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Linq.Expressions;
using System.Media;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LormeVan.BusinesLogic
{
    public static class GlobalCommon
    {

        public const string APP_NAME = "TeltaRex UNO";
        public static bool isShutdownPC = true;
        /// <summary>
        /// Holds a single handler: RegisterHandler replaces any earlier one, and the field stays
        /// null until then, so callers must check it before invoking.
        /// </summary>
        public static AddProductHandler AddProduct;
        /// <summary>
        /// Shared by every caller of ConnectDb and replaced only under lockObj.
        /// </summary>
        private static SqlConnection sqlConnection;
        /// <summary>
        /// Set by PreparingHangfire and disposed by HangfireDispose; it stays null when Hangfire is
        /// disabled in settings.
        /// </summary>
        private static BackgroundJobServer hangfireServer;
        /// <summary>
        /// Получает количество используемых процессом объектов GUI.
        /// </summary>
        /// <param name="hProcess">Дескриптор процесса.</param>
        /// <param name="uiFlags">Тип ресурса GUI</param>
        /// <returns>Количество объектов</returns>
        [DllImport("User32", EntryPoint = "GetGuiResources")]
        private static extern int GetGuiResources(IntPtr hProcess, int uiFlags);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Returns two counts for the current process: index 0 holds the GDI object count (flag 0)
        /// and index 1 holds the USER object count (flag 1).
        /// </summary>
        public static int[] GetGuiUserObjects()
        {
            using (Process process = Process.GetCurrentProcess())
            {
                int gdiResources = GetGuiResources(process.Handle, 0);
                int userResources = GetGuiResources(process.Handle, 1);

                return new int[] { gdiResources, userResources };
            }
        }
        /// <summary>
        /// Converts the font size from points to whole pixels at the control's horizontal DPI,
        /// using 72 points per inch and rounding up. For example, 12 pt at 96 DPI gives 12 * 96 /
        /// 72 = 16 pixels.
        /// </summary>
        public static int GetSizeFontPixel(Control control, Font font)
        {
            using (Graphics graphics = control.CreateGraphics())
            {
                return (int)Math.Ceiling((font.SizeInPoints * graphics.DpiX) / 72);
            }
        }
        /// <summary>
        /// IsCheckServices updates these entries in place, so holders of the same ItemService
        /// objects see the new Response and IsStatus values.
        /// </summary>
        public static List<ItemService> CheckServices { get; set; } = new List<ItemService>();
        /// <summary>
        /// Returns the one shared connection and replaces it whenever it is null or in any state
        /// other than Open, such as Closed or Broken. The old object is closed and disposed before
        /// the new one is created.
        /// </summary>
        public static SqlConnection ConnectDb
        {
            get
            {
                lock (lockObj)
                {
                    try
                    {
                        // The check and the replacement run under lockObj, so two threads cannot
                        // both create a connection and leak one.
                        if (sqlConnection == null || sqlConnection.State != ConnectionState.Open)
                        {
                            sqlConnection?.Close();
                            sqlConnection?.Dispose();
                            sqlConnection = new SqlConnection(CurrentSettings_v2.ConnectionString);
                            sqlConnection.Open();
                        }

                        return sqlConnection;
                    }
                    catch (Exception ex)
                    {
                        AppLogs.MessageLog(ex, "Method [GlobalCommon.ConnectDb]");
                        // After a failure, callers can get back a connection that is not open. If
                        // Open threw, this is the new unopened object; if the constructor threw,
                        // it is the previous disposed object or null.
                        return sqlConnection;
                    }
                }
            }
        }
        /// <summary>
        /// Closes and drops the shared connection under the same lock as ConnectDb, so the next
        /// ConnectDb call opens a fresh connection.
        /// </summary>
        public static void CloseConnectDb()
        {
            lock (lockObj)
            {
                sqlConnection?.Close();
                sqlConnection?.Dispose();
                sqlConnection = null;
            }
        }
        /// <summary>
        /// Extension meant for repeated calls, for example while the cursor is held near a
        /// control's edge. It sends message 0x115 with wParam 1 when the cursor is within 20 pixels
        /// of the bottom edge or below it, and with wParam 0 when it is within 20 pixels of the top
        /// or above it. Otherwise it does nothing.
        /// </summary>
        public static void Scroll(this Control control)
        {
            Point p = control.PointToClient(Cursor.Position);
            if (p.Y + 20 > control.Height)
            {
                SendMessage(control.Handle, 0x115, (IntPtr)1, (IntPtr)0);
            }
            else if (p.Y < 20)
            {
                SendMessage(control.Handle, 0x115, (IntPtr)0, (IntPtr)0);
            }
        }
        /// <summary>
        /// Получения округления
        /// </summary>
        /// <param name="total"></param>
        /// <returns></returns>
        public static decimal GetRoundSum(decimal total)
        {
            decimal roundSum = 0;
            if (CurrentSettings_v2.MethodRound == 0)
            {
                return roundSum;
            }

            roundSum = total - Math.Floor(total);
            if (CurrentSettings_v2.MethodRound == 1)
            {
                if (total <= 1.00M)
                {
                    return 0.00M;
                }
            }
            else if (CurrentSettings_v2.MethodRound == 3)
            {
                //округление до знакомест
                roundSum = total - Math.Floor(total * 10) / 10;
                return roundSum;
            }
            else
            {
                // Example: 12.80 has a fractional part of 0.80, so the result is 0.30; 12.30 keeps
                // 0.30 as the result.
                roundSum = roundSum < 0.50M ? roundSum : roundSum - 0.50M;
            }

            return roundSum;
        }
        /// <summary>
        /// Получение строимость с учетом наценки
        /// </summary>
        /// <param name="price"></param>
        /// <param name="margin"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        public static decimal GetTotalWithMargin(decimal price, decimal margin, decimal quantity)
        {
            return Math.Round(((price + (price / 100 * margin)) * quantity), 2, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// Получение строимость с учетом скидки
        /// </summary>
        /// <param name="price"></param>
        /// <param name="discount"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        public static decimal GetTotalWithDiscount(decimal price, decimal discount, decimal quantity, bool isFront = false)
        {
            return Math.Round((isFront ? Math.Round((price - ((price / 100) * discount)), 2, MidpointRounding.AwayFromZero) : (price - ((price / 100) * discount))) * quantity, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Расчет налога
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        public static decimal CalcVat(decimal price, decimal vatValue)
        {
            return Math.Round(price - (price * vatValue / (100m + vatValue)), 10);
        }
        /// <summary>
        /// Округление строимости вниз
        /// </summary>
        /// <returns></returns>
        public static decimal GetFloorSum(decimal total)
        {
            if (CurrentSettings_v2.MethodRound == 0)
            {
                return total;
            }

            if (CurrentSettings_v2.MethodRound == 1)
            {
                if (total <= 1.00M)
                {
                    return total;
                }
                else
                {
                    return Math.Floor(total);
                }
            }
            else if (CurrentSettings_v2.MethodRound == 3)
            {
                return Math.Floor(total * 10) / 10;
            }
            else
            {
                if (total - Math.Floor(total) >= 0.50M)
                {
                    return Math.Floor(total) + 0.50M;
                }
                else
                {
                    return Math.Floor(total);
                }
            }
        }
        //------------------------------------------------
        //Ресайзинг изображения
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            if (image == null) return null;

            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var g = Graphics.FromImage(destImage))
            {
                g.CompositingMode = CompositingMode.SourceCopy;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                // Настраиваем изображение
                using (var wrapMode = new ImageAttributes())
                {
                    // Mirrored wrapping gives the bicubic filter real edge pixels to sample at the
                    // borders, so no faint halo is drawn around the image.
                    wrapMode.SetWrapMode(WrapMode.TileFlipXY);

                    // Рисуем изображение
                    g.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }
        /// <summary>
        /// Scales a raw weight by the decimal-point pattern in the product's barcode template.
        /// Barcode is used when it contains 'w', and BarcodeWeight is used only when it does not.
        /// The six characters from index 7 of a template of at least 13 characters choose the
        /// divisor. Example: "ww.www" turns 1234 into 1.234. A template with no match, or one that
        /// is too short, returns weight unchanged.
        /// </summary>
        public static decimal GetWeightQuantity(Good_v3 good, decimal weight)
        {
            string barcodeType = string.Empty;

            if (good.Barcode.Contains("w"))
            {
                barcodeType = good.Barcode.Length >= 13 ? good.Barcode.Substring(7, 6) : string.Empty;
            }
            else if (good.BarcodeWeight.Contains("w"))
            {
                barcodeType = good.BarcodeWeight.Length >= 13 ? good.BarcodeWeight.Substring(7, 6) : string.Empty;
            }

            switch (barcodeType)
            {
                case "w.wwww":
                    return weight / 10000;
                case "ww.www":
                    return weight / 1000;
                case "www.ww":
                    return weight / 100;
                case "wwww.w":
                    return weight / 10;
                case "wwwww":
                    return weight;
                default:
                    return weight;
            }
        }
        #region CompareObjects

        /// <summary>
        /// Compares only the public properties of obj1's runtime type by reading each one from both
        /// objects, so obj2 must have those same properties. It returns false when obj2 is null.
        /// object.Equals compares reference-type values that do not override Equals, such as nested
        /// objects or lists, by reference.
        /// </summary>
        public static bool CompareObjects(object obj1, object obj2)
        {
            if (obj2 == null)
            {
                return false;
            }

            PropertyInfo[] properties = obj1.GetType().GetProperties();
            foreach (PropertyInfo property in properties)
            {
                object value1 = property.GetValue(obj1);
                object value2 = property.GetValue(obj2);

                if (!object.Equals(value1, value2))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Renders the SVG file at its document size and, if asked, turns it 90 degrees clockwise.
        /// The caller owns the returned bitmap.
        /// </summary>
        public static Bitmap GetSvgImage(string path, bool isRotate = false)
        {
            var svgDocument = Svg.SvgDocument.Open(path);
            var bitmap = svgDocument.Draw();
            if (isRotate)
            {
                bitmap.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
            }

            return bitmap;
        }
        /// <summary>
        /// Returns the first installed codec whose FormatID matches the format's Guid, or null when
        /// none matches.
        /// </summary>
        public static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageDecoders())
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null for null or blank text. Otherwise it encodes the text at error-correction
        /// level Q and draws 20 pixels per module, so the image size grows with the length of the
        /// text.
        /// </summary>
        public static Bitmap GenerateQR(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return null;
            }

            // Создаем экземпляр генератора QR-кода
            var qRCodeGenerator = new QRCoder.QRCodeGenerator();

            // Генерируем QR-код на основе переданного URL
            var qRCodeData = qRCodeGenerator.CreateQrCode(url, QRCoder.QRCodeGenerator.ECCLevel.Q);

            // Создаем объект QRCode, который будет представлять созданный QR-код
            var qRCode = new QRCoder.QRCode(qRCodeData);

            // Получаем изображение (QR-код в виде Bitmap)
            var qrCodeBitmap = qRCode.GetGraphic(20);

            return qrCodeBitmap;
        }

        public static void RegisterHandler(AddProductHandler handler)
        {
            AddProduct = handler;
        }
        /// <summary>
        /// Guards sqlConnection in ConnectDb and CloseConnectDb.
        /// </summary>
        private static readonly object lockObj = new object();

        public delegate void AddProductHandler(int productId, decimal quantity, decimal price);

        /// <summary>
        /// Sets a public property of CurrentSettings_v2 from its string form; see the overload for
        /// the conversion rules.
        /// </summary>
        public static void SetStaticVariable(string name, string value)
        {
            SetStaticVariable(typeof(CurrentSettings_v2), name, value);
        }
        /// <summary>
        /// Looks up a public property by exact, case-sensitive name and sets it as a static
        /// property. An unknown name is silently ignored. Only string, bool and int properties are
        /// converted, through ConvertString; any other type is left unchanged and logged.
        /// </summary>
        public static void SetStaticVariable(Type typeCS, string name, string value)
        {

            PropertyInfo property = typeCS.GetProperty(name);
            if (property == null) return; // Поле не найдено

            // Преобразование значения в нужный тип и установка
            if (property.PropertyType == typeof(string))
            {
                property.SetValue(typeCS, value);
            }
            else if (property.PropertyType == typeof(bool))
            {
                property.SetValue(typeCS, ConvertString.ToBool(value));
            }
            else if (property.PropertyType == typeof(int))
            {
                property.SetValue(typeCS, ConvertString.ToInt(value, false));
            }
            else
            {
                AppLogs.MessageLog("Не удалось определить тип:" + name, ELogStatus.Information, false);
            }
        }
        public static void HangfireDispose()
        {
            if (hangfireServer == null) return;

            hangfireServer.Dispose();
        }
        /// <summary>
        /// Does nothing unless IsHangfire is set. Storage must be configured before the server is
        /// created and before any RecurringJob call, because both use the global storage. Fixed job
        /// IDs make AddOrUpdate replace the existing schedule on each start instead of adding
        /// duplicates. Errors are logged as critical and never rethrown.
        /// </summary>
        public static void PreparingHangfire()
        {
            try
            {
                if (!CurrentSettings_v2.IsHangfire) return;

                GlobalConfiguration.Configuration
                .UseSimpleAssemblyNameTypeSerializer()
                .UseRecommendedSerializerSettings()
                .UseSqlServerStorage(CurrentSettings_v2.ConnectionString);

                // Cron expressions are read in local time. Ignorable misfire handling skips runs
                // that were missed while no server was running instead of catching them up.
                var option = new RecurringJobOptions()
                {
                    TimeZone = TimeZoneInfo.Local,
                    MisfireHandling = MisfireHandlingMode.Ignorable
                };

                hangfireServer = new BackgroundJobServer(); // Запускает Hangfire сервер для выполнения задач вне потока UI

                // Регистрируем задачи из плагинов (если есть)
                RegisterPluginHangfireJobs();

                // The report job is scheduled only if at least one of the four chat IDs is set.
                // Its schedule comes from settings and is validated first, because an invalid
                // expression would throw.
                if (!string.IsNullOrWhiteSpace(CurrentSettings_v2.TelegramChatID) ||
                    !string.IsNullOrWhiteSpace(CurrentSettings_v2.MaxChatID) ||
                    !string.IsNullOrWhiteSpace(CurrentSettings_v2.TelegramGroupChatID) ||
                    !string.IsNullOrWhiteSpace(CurrentSettings_v2.MaxGroupChatID))
                {
                    // Проверяем корректность расписания Cron. Некорректное значение повторяющиеся
                    // задачи не регистрируется, что приводит к исключению CrontabException.
                    if (!HangfireCron.TryValidate(CurrentSettings_v2.TelegramSchedulerForSending, out var cronError))
                    {
                        AppLogs.MessageLog("Не корректное расписание Cron: " + cronError, ELogStatus.Critical);
                        // This return also skips the TelraTix and DeleteRevision registrations
                        // below, because an invalid report schedule stops all further setup.
                        return;
                    }

                    RecurringJob.AddOrUpdate(
                         "SendTelegramReport",
                         () => QuickReport.SendTelegram(),
                         CurrentSettings_v2.TelegramSchedulerForSending,
                         option
                           );
                }

                // The balance resend job runs every 15 minutes, and only when both IsSecondHand
                // and UseBonuses are on.
                if (CurrentSettings_v2.IsSecondHand && CurrentSettings_v2.UseBonuses)
                {
                    RecurringJob.AddOrUpdate(
                         "TelraTixResendBalance",
                         () => TelraTix_api.ReSendBalance(),
                         "*/15 * * * *",
                         option
                           );
                }

                // Registered on every start with Hangfire enabled, unless the report schedule
                // check returned early; it runs every 10 minutes.
                RecurringJob.AddOrUpdate(
                         "DeleteRevision",
                         () => Operations.DeleteRevision(),
                         "*/10 * * * *",
                         option
                           );
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GlobalCommon.PreparingHangfire]", ELogStatus.Critical);
            }
        }

        /// <summary>
        /// Находит все плагины, реализующие IPluginHangfire, создаёт свежий
        /// экземпляр каждого и просит его зарегистрировать свои задачи.
        /// Ошибка одного плагина не мешает регистрации остальных.
        /// </summary>
        private static void RegisterPluginHangfireJobs()
        {
            // Uses its own PluginManager instance and runs after the server has started, so plugin
            // jobs share the storage configured above. A failure while loading plugins skips every
            // plugin but does not stop PreparingHangfire.
            try
            {
                var pluginManager = new PluginManager();
                pluginManager.LoadPlugins();

                foreach (IPluginHangfire handler in pluginManager.Plugins.OfType<IPluginHangfire>())
                {
                    try
                    {
                        handler.RegisterRecurringJobs();
                    }
                    catch (Exception ex)
                    {
                        AppLogs.MessageLog(ex, "Ошибка регистрации Hangfire-задач плагина", ELogStatus.Critical);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Ошибка загрузки плагинов для Hangfire", ELogStatus.Critical);
            }
        }

        /// <summary>
        /// Returns false when the list is empty or any check throws, and true after every started
        /// check completes. Entries with ID 2 go to ChZMethods.GetHealthActiveCDN. Entries with ID
        /// 3 or 4 are not checked and keep their previous status. All other entries get an HTTP
        /// request to Host. Results are written into the entries, not returned.
        /// </summary>
        public static async Task<bool> IsCheckServices()
        {
            try
            {
                if (CheckServices.Count == 0)
                {
                    return false;
                }

                RestClient client = new RestClient();
                var cts = new System.Threading.CancellationTokenSource();
                List<Task> tasks = new List<Task>();

                foreach (var service in CheckServices)
                {
                    if (service.ID == 2)
                    {
                        Task<bool> task = ChZMethods.GetHealthActiveCDN(service);
                        tasks.Add(task);
                    }
                    else if (service.ID != 3 && service.ID != 4)
                    {
                        RestRequest request = new RestRequest(service.Host);

                        // All requests share one RestClient and run concurrently. Each
                        // continuation updates its own entry and then logs it if its Response
                        // changed.
                        Task taskReq = client.ExecuteTaskAsync(request, cts.Token).ContinueWith((respTask) =>
                        {
                            var response = respTask.Result;

                            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                            {
                                service.Response = "Доступен";
                                service.IsStatus = true;
                            }
                            else
                            {
                                // Any status other than 200 marks the entry unavailable. When a
                                // status description exists, it and the numeric code are appended,
                                // as in a description followed by (404).
                                service.Response = string.IsNullOrWhiteSpace(response.StatusDescription) ? "Не доступен" : $"Не доступен [{response.StatusDescription}]({((int)response.StatusCode)})";
                                service.IsStatus = false;
                            }
                            service.LogIfChanged();
                        });

                        tasks.Add(taskReq);
                    }
                }
                // If any task faults, WhenAll throws and the method logs and returns false, even
                // though other entries may already be updated.
                await Task.WhenAll(tasks);
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GlobalCommon.IsCheckServices]");
                return false;
            }

        }
    }
    /// <summary>
    /// Starts as available, so only a failed check changes the defaults.
    /// </summary>
    public class ItemService : ItemSimple
    {
        public string Host { get; set; }

        public string Response { get; set; } = "Доступен";
        public bool IsStatus { get; set; } = true;

        // Последнее записанное значение, чтобы не дублировать лог
        private string lastLoggedResponse;

        public ItemService(int id, string host)
        {
            ID = id;
            Host = host;
        }
        public ItemService(int id, string host, string name)
        {
            ID = id;
            Host = host;
            Name = name;
        }

        /// <summary>
        /// Пишет статус сервиса в лог только при изменении относительно предыдущей записи.
        /// Стабильно "Доступен" не спамит лог при каждом цикле проверки.
        /// </summary>
        /// <returns>true — строка попала в лог</returns>
        public bool LogIfChanged()
        {
            // Compares only Response, not IsStatus. Because lastLoggedResponse starts as null, the
            // first call logs unless Response has been set to null.
            if (string.Equals(lastLoggedResponse, Response, StringComparison.Ordinal))
            {
                return false;
            }

            lastLoggedResponse = Response;
            var message = $"{Name}({Host}): {Response}";
            if (IsStatus)
            {
                AppLogs.Info(message);
            }
            else
            {
                AppLogs.Warning(message);
            }

            return true;
        }
    }
}
