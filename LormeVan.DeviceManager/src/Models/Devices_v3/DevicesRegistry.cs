/*
 * Keeps the workstation's device list in memory and writes it back to a JSON file whose name
 * follows the active configuration file. The list is loaded the first time it is needed. One lock
 * covers all access to the shared list. Reads return copies, and Upsert changes only the in-memory
 * list, so Save must be called to persist anything. On disk the list is split by device kind into
 * the DevicesFile lists, and on load those lists are merged back into one list in a fixed kind
 * order.
 */
using LormeVan.BusinesLogic;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Список устройств рабочего места, хранится в файле устройств (Devices.json или &lt;конфигурация&gt;_Devices.json)
    /// </summary>
    public static class DevicesRegistry
    {
        /// <summary>
        /// Guards devices; every member that reads, loads or changes the list takes this lock,
        /// including the first lazy load.
        /// </summary>
        private static readonly object sync = new object();
        /// <summary>
        /// Null until first access triggers LoadBase; after any load it is a list, possibly empty,
        /// so a missing or unreadable file does not cause a reload on every access.
        /// </summary>
        private static List<DeviceBase> devices;

        /// <summary>
        /// Содержимое файла устройств: по списку на каждый вид устройства
        /// </summary>
        private class DevicesFile
        {
            /// <summary>
            /// Each list starts empty, so a file that omits a kind still yields an empty list for
            /// it rather than null.
            /// </summary>
            public List<PrinterDevice> Printers { get; set; } = new List<PrinterDevice>();
            public List<ScaleDevice> Scales { get; set; } = new List<ScaleDevice>();
            public List<PosDevice> PosTerminals { get; set; } = new List<PosDevice>();
            public List<DisplayClientDevice> DisplayClients { get; set; } = new List<DisplayClientDevice>();
            public List<ControllerDevice> Controllers { get; set; } = new List<ControllerDevice>();
            public List<ScannerDevice> Scanners { get; set; } = new List<ScannerDevice>();
            public List<UtmDevice> Utm { get; set; } = new List<UtmDevice>();
            public List<EdoDevice> Edo { get; set; } = new List<EdoDevice>();
            public List<EpdDevice> Epd { get; set; } = new List<EpdDevice>();
            public List<VetisDevice> Vetis { get; set; } = new List<VetisDevice>();
            public List<LocalChzDevice> LocalChz { get; set; } = new List<LocalChzDevice>();
            public List<DmdkDevice> Dmdk { get; set; } = new List<DmdkDevice>();

            /// <summary>
            /// Flattens the twelve lists in a fixed kind order, printers first and Dmdk last, which
            /// becomes the order of the in-memory registry after a load.
            /// </summary>
            public IEnumerable<DeviceBase> All()
            {
                return Printers.Cast<DeviceBase>().Concat(Scales).Concat(PosTerminals).Concat(DisplayClients)
                    .Concat(Controllers).Concat(Scanners).Concat(Utm).Concat(Edo).Concat(Epd).Concat(Vetis)
                    .Concat(LocalChz).Concat(Dmdk);
            }

            /// <summary>
            /// Splits a mixed list back into per-kind lists for saving, keeping each kind's
            /// relative order; a device not of one of these twelve types is not written to the
            /// file.
            /// </summary>
            public static DevicesFile From(IEnumerable<DeviceBase> list)
            {
                var file = new DevicesFile();
                file.Printers.AddRange(list.OfType<PrinterDevice>());
                file.Scales.AddRange(list.OfType<ScaleDevice>());
                file.PosTerminals.AddRange(list.OfType<PosDevice>());
                file.DisplayClients.AddRange(list.OfType<DisplayClientDevice>());
                file.Controllers.AddRange(list.OfType<ControllerDevice>());
                file.Scanners.AddRange(list.OfType<ScannerDevice>());
                file.Utm.AddRange(list.OfType<UtmDevice>());
                file.Edo.AddRange(list.OfType<EdoDevice>());
                file.Epd.AddRange(list.OfType<EpdDevice>());
                file.Vetis.AddRange(list.OfType<VetisDevice>());
                file.LocalChz.AddRange(list.OfType<LocalChzDevice>());
                file.Dmdk.AddRange(list.OfType<DmdkDevice>());
                return file;
            }
        }

        /// <summary>
        /// Полный путь к файлу устройств. Для конфигурации "app_xxx.json" - app_xxx_Devices.json, иначе общий Devices.json
        /// </summary>
        public static string FilePath
        {
            get
            {
                // A blank or missing configuration name falls back to App.json, which has no app_
                // prefix and therefore maps to the shared Devices.json.
                string cfg = (AppSettings.configFile_v2 ?? string.Empty).Trim();
                if (string.IsNullOrWhiteSpace(cfg)) cfg = "App.json";
                string cfgBaseName = Path.GetFileNameWithoutExtension(cfg) ?? string.Empty;
                // The prefix test ignores case. Example: configuration app_shop.json gives base
                // name app_shop and file app_shop_Devices.json, while Main.json gives
                // Devices.json; both are appended directly to Paths.PathDataApp with no separator
                // added.
                return cfgBaseName.StartsWith("app_", StringComparison.OrdinalIgnoreCase)
                    ? Paths.PathDataApp + cfgBaseName + "_Devices.json"
                    : Paths.PathDataApp + "Devices.json";
            }
        }

        /// <summary>
        /// Все устройства рабочего места
        /// </summary>
        public static IEnumerable<DeviceBase> AllDevices
        {
            get
            {
                // Loads on first use, then returns a copy taken under the lock, so callers can
                // enumerate it while another thread runs Upsert or Load.
                lock (sync)
                {
                    if (devices == null) { LoadBase(); }
                    return devices.ToList();
                }
            }
        }

        /// <summary>
        /// Перечитать файл устройств
        /// </summary>
        public static void Load()
        {
            // Replaces the in-memory list with the file contents, discarding any Upsert that has
            // not been saved.
            lock (sync) { LoadBase(); }
        }

        private static void LoadBase()
        {
            // Reset first so that a missing file, a null deserialization result or an exception
            // leaves the registry empty rather than keeping the old list.
            devices = new List<DeviceBase>();
            try
            {
                string path = FilePath;
                if (!File.Exists(path)) { return; }
                var file = JsonConvert.DeserializeObject<DevicesFile>(File.ReadAllText(path));
                // Null entries inside the JSON arrays are dropped.
                if (file != null) { devices.AddRange(file.All().Where(d => d != null)); }
            }
            catch (Exception ex)
            {
                // Errors are only logged; callers see an empty list, not an exception.
                AppLogs.MessageLog(ex, "Method [DevicesRegistry.Load]", ELogStatus.Warning, false);
            }
        }

        /// <summary>
        /// Сохранить список устройств в файл
        /// </summary>
        public static bool Save()
        {
            lock (sync)
            {
                try
                {
                    // Without this load, devices would be null and DevicesFile.From would fail;
                    // with it, a save before any read writes back the file's current contents.
                    if (devices == null) { LoadBase(); }
                    string path = FilePath;
                    // Creates the data folder if needed; the whole file is then rewritten as
                    // indented JSON grouped by kind.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllText(path, JsonConvert.SerializeObject(DevicesFile.From(devices), Formatting.Indented));
                    return true;
                }
                catch (Exception ex)
                {
                    AppLogs.MessageLog(ex, "Method [DevicesRegistry.Save]", ELogStatus.Warning, false);
                    // False means the file was not written; the in-memory list is unchanged either
                    // way.
                    return false;
                }
            }
        }

        /// <summary>
        /// Добавить устройство или заменить устройство с тем же GUID
        /// </summary>
        public static void Upsert(DeviceBase device)
        {
            if (device == null) { return; }
            lock (sync)
            {
                if (devices == null) { LoadBase(); }
                // Matching uses exact string equality on GUID. A replacement keeps the old
                // position, and a new device goes to the end.
                int index = devices.FindIndex(d => d.GUID == device.GUID);
                if (index >= 0) { devices[index] = device; }
                else { devices.Add(device); }
            }
        }

        /// <summary>
        /// Устройства вида T
        /// </summary>
        public static IEnumerable<T> OfType<T>() where T : DeviceBase
        {
            return AllDevices.OfType<T>();
        }

        /// <summary>
        /// Используемые устройства вида T по приоритету
        /// </summary>
        public static IEnumerable<T> OfTypeActive<T>() where T : DeviceBase
        {
            // Keeps devices whose Status is true and sorts them by ascending Priority; OrderBy is
            // stable, so equal priorities keep registry order.
            return OfType<T>().Where(d => d.Status).OrderBy(d => d.Priority);
        }

        /// <summary>
        /// Устройство вида T по GUID (null, если не найдено)
        /// </summary>
        public static T FindByGuid<T>(string guid) where T : DeviceBase
        {
            // A blank GUID returns null without scanning; otherwise the result is the first device
            // of type T whose GUID is exactly equal, or null.
            if (string.IsNullOrWhiteSpace(guid)) { return null; }
            return OfType<T>().FirstOrDefault(d => d.GUID == guid);
        }
    }
}
