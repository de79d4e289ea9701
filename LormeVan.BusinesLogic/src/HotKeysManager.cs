/*
 * Holds the hotkey table in memory as one bindable list and keeps it in step with a JSON file.
 * Load tries the JSON file first, then a one-time import from the legacy XML file, then the
 * built-in defaults. It then adds any newer actions the file lacks, and saves only when the data
 * was migrated or grew. The settings dialog edits a cloned copy and checks it for conflicts with
 * the FindByValue overloads. Items stays the same list instance throughout, so WinForms bindings
 * made to it remain valid after a reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using LormeVan.Resources;
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Управление быстрыми клавишами: JSON, список, сброс, конфликты.
    /// </summary>
    public static class HotKeysManager
    {
        /// <summary>
        /// Serializes Load and Save. Load calls Save while it still holds the lock, which works
        /// because Monitor locks are reentrant on the same thread.
        /// </summary>
        private static readonly object Sync = new object();

        public static string FilePath => Paths.PathDataApp + "HotKeysManager.json";

        /// <summary>
        /// Путь к старому XML для разовой миграции.
        /// </summary>
        public static string LegacyXmlPath => Paths.PathDataApp + "HotKeysManager.xml";

        /// <summary>
        /// Журнал горячих клавиш в памяти (правки не затрагивают файл без <see cref="Save"/>).
        /// </summary>
        public static BindingList<HotKeyItem> Items { get; private set; } = new BindingList<HotKeyItem>();

        /// <summary>
        /// Загрузить список: JSON → миграция из XML → резерв значений по умолчанию.
        /// При <paramref name="isDefault"/>=true сразу подставляет стандартный набор.
        /// </summary>
        public static void Load(bool isDefault = false)
        {
            lock (Sync)
            {
                // A reset to defaults skips the disk entirely and writes nothing; the file changes
                // only when Save is called later.
                if (isDefault)
                {
                    ReplaceAll(CreateDefaults());
                    return;
                }

                // An empty list counts as a failure as well, because TryLoadFromJson drops entries
                // with no Action and may return zero items.
                List<HotKeyItem> loaded = TryLoadFromJson(FilePath);
                bool migrationNeeded = false;

                if (loaded == null || loaded.Count == 0)
                {
                    // The XML import runs only when the JSON gives nothing, so once a JSON file
                    // with entries exists, the XML is ignored.
                    loaded = TryLoadFromLegacyXml(LegacyXmlPath);
                    migrationNeeded = loaded != null && loaded.Count > 0;
                }

                // Defaults chosen here are not saved, so the JSON file stays absent until
                // something calls Save.
                if (loaded == null || loaded.Count == 0)
                {
                    ReplaceAll(CreateDefaults());
                    return;
                }

                // The count taken before EnsureNewKeys shows whether actions were added. For
                // example, a file with 40 entries that lacks BonusesPay grows to 41, and that
                // triggers Save.
                int countBefore = loaded.Count;
                EnsureNewKeys(loaded);
                ReplaceAll(loaded);
                // A successful migration is written out at once, and that Save also overwrites a
                // JSON file that failed to parse.
                if (migrationNeeded || loaded.Count > countBefore)
                {
                    Save();
                }
            }
        }

        /// <summary>
        /// Сохранить текущий список в JSON.
        /// </summary>
        public static void Save()
        {
            lock (Sync)
            {
                // Creates the data folder on the first save; the call does nothing if the folder
                // already exists.
                Directory.CreateDirectory(Paths.PathDataApp);
                // Serializes a list of clones taken from Items, not the bound items themselves.
                string json = JsonConvert.SerializeObject(
                    Items.Select(i => i.Clone()).ToList(),
                    Newtonsoft.Json.Formatting.Indented);
                // The whole file is rewritten each time.
                File.WriteAllText(FilePath, json);
            }
        }

        /// <summary>
        /// Полная замена списка (обновляет привязку к таблицам/биндингам WinForms).
        /// </summary>
        public static void ReplaceAll(IEnumerable<HotKeyItem> items)
        {
            // Turning events off keeps bound grids from redrawing for every Clear and Add.
            // ResetBindings then sends a single Reset notification.
            Items.RaiseListChangedEvents = false;
            Items.Clear();
            // The incoming items are added as they are, without cloning, so Items then holds the
            // caller's objects.
            foreach (HotKeyItem item in items)
            {
                Items.Add(item);
            }
            Items.RaiseListChangedEvents = true;
            Items.ResetBindings();
        }

        /// <summary>
        /// Копия списка для интерфейса настроек (изменения не трогают первоисточник до нажатия «Сохранить»).
        /// </summary>
        public static BindingList<HotKeyItem> CreateEditableCopy()
        {
            var copy = new BindingList<HotKeyItem>();
            foreach (HotKeyItem item in Items)
            {
                // Clones mean that edits in the dialog leave Items untouched until the copy is
                // passed back and saved.
                HotKeyItem clone = item.Clone();
                // Defaults are created with an empty ActionName, so the display name is filled
                // from the Action key here.
                if (string.IsNullOrWhiteSpace(clone.ActionName))
                {
                    clone.ActionName = Translate_v2.Get(clone.Action);
                }

                copy.Add(clone);
            }

            return copy;
        }

        /// <summary>
        /// Найти пункт по сочетанию клавиш (без учёта регистра). Пустое или «None» — null.
        /// </summary>
        public static HotKeyItem FindByValue(string hotKey)
        {
            // "None" is what HotKeyConverter returns for combinations that can't be assigned, so
            // unassigned entries never count as duplicates of each other.
            if (string.IsNullOrWhiteSpace(hotKey) || String.Equals(hotKey, "None", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            // Only the first match is returned, and the comparison ignores case, so "ctrl+b" finds
            // "Ctrl+B".
            return Items.FirstOrDefault(i =>
                !string.IsNullOrWhiteSpace(i.Value) &&
                String.Equals(i.Value, hotKey, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Найти пункт по ключу действия (без учёта регистра).
        /// </summary>
        public static HotKeyItem FindByAction(string action)
        {
            if (string.IsNullOrWhiteSpace(action))
            {
                return null;
            }

            // The first entry whose Action matches, ignoring case, is returned.
            return Items.FirstOrDefault(i => String.Equals(i.Action, action, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Конфликт по горячей клавише в заданном списке (например копии для диалога настроек).
        /// </summary>
        public static HotKeyItem FindByValue(IEnumerable<HotKeyItem> source, string hotKey, HotKeyItem exclude = null)
        {
            if (string.IsNullOrWhiteSpace(hotKey) || String.Equals(hotKey, "None", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            if (source == null)
            {
                return null;
            }

            // The exclusion compares references, so the entry being edited doesn't conflict with
            // itself. For that reason, exclude must be an object taken from source, not from
            // Items.
            return source.FirstOrDefault(i =>
                !ReferenceEquals(i, exclude) &&
                !string.IsNullOrWhiteSpace(i.Value) &&
                String.Equals(i.Value, hotKey, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Полный набор по умолчанию.
        /// </summary>
        public static List<HotKeyItem> CreateDefaults()
        {
            // IDs are not contiguous (6 and 35 to 38 are absent), so an ID is not a position in
            // the list.
            return new List<HotKeyItem>
            {
                New(1, "Discount", "Ctrl+Subtract"),
                New(2, "DiscountReceipt", "Ctrl+Divide"),
                New(3, "ChangePrice", "Ctrl+Add"),
                New(4, "ChangeQuantity", "Ctrl+Multiply"),
                New(5, "ClearOperation", "Ctrl+Delete"),
                New(7, "GetCatchReceipt", "Ctrl+F5"),
                New(8, "MoneyIn", "Ctrl+F6"),
                New(9, "MoneyOut", "Ctrl+F8"),
                New(10, "NotFiscalPrint", "Ctrl+F9"),
                New(11, "MultiPay", "Ctrl+F11"),
                New(12, "OpenFavourites", "Ctrl+B"),
                New(13, "OpenDrawer", "Ctrl+D"),
                New(14, "OpenClientEmailSMS", "Ctrl+E"),
                New(15, "OpenImage", "Ctrl+I"),
                New(16, "OpenDeviceManager", "Ctrl+L"),
                New(17, "OpenDocuments", "Ctrl+M"),
                New(18, "SelectObject", "Ctrl+O"),
                New(19, "OpenNote", "Ctrl+N"),
                New(20, "SelectPartner", "Ctrl+P"),
                New(21, "TerminalReportZ", "Ctrl+T"),
                New(22, "ChangeUser", "Ctrl+U"),
                New(23, "GetScaleWeight", "Ctrl+W"),
                New(24, "ReportX", "Ctrl+X"),
                New(25, "ReportZ", "Ctrl+Z"),
                New(26, "CloseShop", "Alt+F8"),
                New(27, "RefundClient", "Alt+F9"),
                New(28, "IsPrintFP", "Alt+F10"),
                New(29, "OpenAndNewDeferReceipt", "F2"),
                New(30, "ViewPriceRules", "F3"),
                New(31, "ChangeGoodName", "F4"),
                New(32, "RefreshData", "F5"),
                New(33, "CashPay", "F9"),
                New(34, "CreditCartPay", "F11"),
                New(39, "DeletePosition", "Delete"),
                New(40, "OpenDictionaryGoods", "Insert"),
                New(41, "OpenBottle", "Alt+E"),
                New(42, "LoadScale", "Alt+U"),
                New(43, "EGAIS_DemoMode", "Ctrl+Alt+A"),
                New(44, "EGAIS_ViewDocUTM", "Ctrl+Alt+U"),
                New(45, "EGAIS_SendDoc", "Ctrl+Alt+F9"),
                New(46, "EGAIS_DocSaveFiles", "Ctrl+Alt+C"),
                New(47, "EGAIS_OpenViewMarks", "Ctrl+Alt+E"),
                New(48, "ShutdownPC", "Ctrl+Alt+F12"),
                New(49, "OpenAdvPanel", "Alt+Q"),
                New(50, "OpenInformation", "F12"),
                New(51, "ChangeMeasureQuantity", "Ctrl+R"),
                New(52, "BonusesPay", "F7")
            };
        }

        private static HotKeyItem New(int id, string action, string value)
        {
            // ActionName starts empty and is filled in for display by CreateEditableCopy.
            return new HotKeyItem { ID = id, Action = action, ActionName = String.Empty, Value = value };
        }

        /// <summary>
        /// Добавляет в загруженный список пункты, появившиеся в новых версиях, если в файле их ещё нет.
        /// Так обновление увидит уже внесённые пользователем горячие клавиши, а новые действия подтянутся со значениями по умолчанию.
        /// </summary>
        private static void EnsureNewKeys(List<HotKeyItem> items)
        {
            void AddIfMissing(int id, string action, string value)
            {
                // Presence is judged by Action alone, ignoring case, so an action the user has
                // rebound keeps its own Value.
                if (items.Any(i => String.Equals(i.Action, action, StringComparison.OrdinalIgnoreCase)))
                {
                    return;
                }

                // New actions are appended at the end with their default Value.
                items.Add(New(id, action, value));
            }

            // These calls repeat the last twelve default entries, IDs 41 to 52.
            AddIfMissing(41, "OpenBottle", "Alt+E");
            AddIfMissing(42, "LoadScale", "Alt+U");
            AddIfMissing(43, "EGAIS_DemoMode", "Ctrl+Alt+A");
            AddIfMissing(44, "EGAIS_ViewDocUTM", "Ctrl+Alt+U");
            AddIfMissing(45, "EGAIS_SendDoc", "Ctrl+Alt+F9");
            AddIfMissing(46, "EGAIS_DocSaveFiles", "Ctrl+Alt+C");
            AddIfMissing(47, "EGAIS_OpenViewMarks", "Ctrl+Alt+E");
            AddIfMissing(48, "ShutdownPC", "Ctrl+Alt+F12");
            AddIfMissing(49, "OpenAdvPanel", "Alt+Q");
            AddIfMissing(50, "OpenInformation", "F12");
            AddIfMissing(51, "ChangeMeasureQuantity", "Ctrl+R");
            AddIfMissing(52, "BonusesPay", "F7");
        }

        /// <summary>
        /// Полная загрузка из JSON.
        /// </summary>
        /// <param name="path">Путь к JSON-файлу.</param>
        /// <returns>Список пунктов или null при отсутствии/ошибке.</returns>
        private static List<HotKeyItem> TryLoadFromJson(string path)
        {
            try
            {
                // A missing file or a blank file returns null, which lets Load fall back to the
                // XML file.
                if (!File.Exists(path))
                {
                    return null;
                }

                string json = File.ReadAllText(path);
                if (string.IsNullOrWhiteSpace(json))
                {
                    return null;
                }

                List<HotKeyItem> deserializedList = JsonConvert.DeserializeObject<List<HotKeyItem>>(json);
                // If the JSON text is the literal null, deserialization yields null, and the ?.
                // operator returns null too. Null entries and entries without an Action are
                // dropped.
                return deserializedList
                    ?.Where(i => i != null && !string.IsNullOrWhiteSpace(i.Action))
                    .Select(i => i.Clone())
                    .ToList();
            }
            catch (Exception ex)
            {
                // Any read or parse error is logged and treated like a missing file.
                AppLogs.MessageLog(ex, "Method [HotKeysManager.TryLoadFromJson]", ELogStatus.Information, false, true);
                return null;
            }
        }

        /// <summary>
        /// Одноразовая миграция из старого HotKeysManager.xml (ID, Action [строка ключа], Value).
        /// </summary>
        /// <param name="path">Путь к старому файлу HotKeysManager.xml.</param>
        /// <returns>Список пунктов или null при отсутствии файла/ошибке.</returns>
        private static List<HotKeyItem> TryLoadFromLegacyXml(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return null;
                }

                var ds = new DataSet();
                // DTDs are refused and no resolver is set, so external DTDs and entities are not
                // fetched or expanded.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(path, settings))
                {
                    // DataSet.ReadXml works out its tables from the element structure of the file.
                    ds.ReadXml(reader);
                }

                DataTable table = null;
                // A table named "HotKeys" is preferred. Otherwise a table is used only when it is
                // the only one; several unnamed tables give null.
                if (ds.Tables.Contains("HotKeys"))
                {
                    table = ds.Tables["HotKeys"];
                }
                else if (ds.Tables.Count == 1)
                {
                    table = ds.Tables[0];
                }

                if (table == null || table.Rows.Count == 0)
                {
                    return null;
                }

                var list = new List<HotKeyItem>();
                foreach (DataRow row in table.Rows)
                {
                    // Rows with no Action column, or with a blank Action, are skipped.
                    string actionKey = row.Table.Columns.Contains("Action") ? row["Action"]?.ToString() : null;
                    if (string.IsNullOrWhiteSpace(actionKey))
                    {
                        continue;
                    }

                    // If the ID column is missing or holds no number, TryParse leaves id at 0.
                    int.TryParse(row.Table.Columns.Contains("ID") ? row["ID"]?.ToString() : "0", out int id);
                    list.Add(new HotKeyItem
                    {
                        ID = id,
                        Action = actionKey,
                        Value = row.Table.Columns.Contains("Value")
                            ? row["Value"]?.ToString() ?? "None"
                            : "None"
                    });
                }

                // An XML file with no usable rows is treated the same as a missing file.
                return list.Count > 0 ? list : null;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [HotKeysManager.TryLoadFromLegacyXml]", ELogStatus.Information, false, true);
                return null;
            }
        }
    }
}
