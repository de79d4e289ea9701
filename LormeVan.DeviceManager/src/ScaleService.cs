/*
 * Provides scale weighing and PLU export for scales. GoodsForScale filters the shared goods list
 * down to weighed items of the device's groups and formats one semicolon-separated line for each.
 * Programming then writes those lines either to plu.csv in a folder or through
 * ScaleStandIn.Upload. The async and all-devices wrappers route the result text back through a
 * DeviceResponseHost. The count from the last export is kept in one static field that
 * WithLoadSummary reads, so the summary reflects whichever device was programmed most recently.
 */
using DeviceStandIns;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace LormeVan.DeviceManager
{
    /// <summary>
    /// Весы: получение веса и выгрузка весовых товаров
    /// </summary>
    public static class ScaleService
    {
        /// <summary>
        /// Count of goods written by the most recent successful Programming call on any device. It
        /// stays 0 until the first export and keeps its old value when a later call throws before
        /// assigning it.
        /// </summary>
        private static int lastLoaded;

        /// <summary>
        /// Модели весов
        /// </summary>
        public static List<DeviceItem> ModelScales => Enum.GetValues(typeof(EModelScale)).Cast<EModelScale>()
            .Select(m => new DeviceItem((int)m, m.GetDescription())).ToList();

        /// <summary>
        /// Вес на весах с номером index среди используемых, кг
        /// </summary>
        public static decimal GetWeight(int index = 0)
        {
            return ScaleStandIn.GetWeight();
        }

        /// <summary>
        /// Строки PLU для весов: весовые товары групп весов с ценой
        /// </summary>
        public static List<string> GoodsForScale(ScaleDevice device)
        {
            // GoodGroups is split on commas or semicolons, so "3, 7;9" yields [3, 7, 9]. A null or
            // empty setting yields no groups, which later means no group filter at all.
            var groups = (device.GoodGroups ?? string.Empty)
                .Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(g => ConvertString.ToInt(g.Trim())).ToList();
            // Goods are loaded only when the shared list is null or empty, using price group 2
            // when the device has none set. A list that is already loaded is reused as it is.
            if (TeltaRexData.Goods == null || TeltaRexData.Goods.Count == 0)
            {
                TeltaRexData.LoadGoods(device.PriceGroupID == 0 ? 2 : device.PriceGroupID);
            }
            var lines = new List<string>();
            foreach (Good_v3 good in TeltaRexData.Goods ?? Enumerable.Empty<Good_v3>())
            {
                if (!good.IsMeasureWeight) { continue; }
                if (groups.Count > 0 && !groups.Contains(good.GroupID)) { continue; }
                // IsCodeInPLU picks the good's Code as the PLU, otherwise its numeric ID. Each
                // line is PLU;Code;name;price, for example 12;0450;Apples;89.90, with the price
                // always in invariant format and the name falling back to DisplayName.
                string plu = device.IsCodeInPLU ? good.Code : good.ID.ToString();
                lines.Add(string.Join(";", plu, good.Code, good.PrintName ?? good.DisplayName, good.PriceOut.ToString("0.00", CultureInfo.InvariantCulture)));
            }
            return lines;
        }

        /// <summary>
        /// Выгрузка товаров в весы (или в файл папки весов)
        /// </summary>
        public static bool Programming(ScaleDevice device, IDeviceResponse host)
        {
            try
            {
                List<string> lines = GoodsForScale(device);
                // File export creates the folder when it is missing and overwrites plu.csv.
                // Without a configured folder, the devices path is used.
                if (device.IsExportFile)
                {
                    string folder = string.IsNullOrWhiteSpace(device.PathFolder) ? Paths.GetPathDevices : device.PathFolder;
                    Directory.CreateDirectory(folder);
                    File.WriteAllLines(Path.Combine(folder, "plu.csv"), lines);
                    lastLoaded = lines.Count;
                }
                else
                {
                    // The output folder is set before Upload. The device is identified by Name, or
                    // by GUID when Name is blank.
                    StandInOutput.Folder = Paths.GetPathPrintReceipt;
                    lastLoaded = ScaleStandIn.Upload(string.IsNullOrWhiteSpace(device.Name) ? device.GUID : device.Name, lines);
                }
                host?.SetResponse(device.Name + ": загружено товаров " + lastLoaded);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including file I/O, is reported to host and logged as a warning,
                // and false is returned instead of rethrowing.
                host?.SetResponse(ex.Message);
                AppLogs.MessageLog(ex, "Method [ScaleService.Programming]", ELogStatus.Warning, false);
                return false;
            }
        }

        public static Task<bool> ProgrammingAsync(ScaleDevice device, DataTemplate data)
        {
            // Runs Programming on a thread-pool thread and copies the host's response text into
            // data.Response before the task completes.
            return Task.Run(() =>
            {
                var host = new DeviceResponseHost(device.GUID, device.Name);
                bool result = Programming(device, host);
                data.Response = host.Response;
                return result;
            });
        }

        /// <summary>
        /// Выгрузка во все используемые весы; результат - текст для пользователя
        /// </summary>
        public static string ProgrammingAll()
        {
            var scales = DevicesRegistry.OfTypeActive<ScaleDevice>().ToList();
            if (scales.Count == 0) { return "Нет используемых весов"; }
            var result = new List<string>();
            foreach (var scale in scales)
            {
                var host = new DeviceResponseHost(scale.GUID, scale.Name);
                // On success the host response is used as is, since it already starts with the
                // device name. On failure the name is prefixed to the error message.
                result.Add(Programming(scale, host) ? host.Response : scale.Name + ": " + host.Response);
            }
            return string.Join(Environment.NewLine, result);
        }

        /// <summary>
        /// Сообщение с числом товаров последней выгрузки
        /// </summary>
        public static string WithLoadSummary(string message)
        {
            return message + Environment.NewLine + "Загружено товаров: " + lastLoaded;
        }
    }

    /// <summary>
    /// Получение веса по параметрам формы настройки весов
    /// </summary>
    public static class SPHandler
    {
        public static decimal GetScaleWeight(int connectType, int model, string com, int baudRate, string ipPort, int timeOut, string deviceId, decimal tare, int divider)
        {
            return ScaleStandIn.GetWeight() - tare;
        }
    }
}
