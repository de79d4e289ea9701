/*
 * Loads the hall layout list from Maket.json in a per-database folder under the common application
 * data directory. Each hall's background image is attached inline as Base64. TryLoad builds the
 * path through GetMaketFilePath, logs every failure through MultiServiceLog and returns null for
 * it, so callers need only a null check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZalmeTro.Models;
using Newtonsoft.Json;

namespace ZalmeTro.Services;

/// <summary>Чтение макета залов из файла Maket.json.</summary>
internal static class TableLayoutReader
{
    /// <summary>
    /// Загружает данные макета из Maket.json.
    /// Фоны как Base64 кладутся в отдельное поле.
    /// </summary>
    public static List<HallMaketDto> TryLoad(string databaseName)
    {
        if (string.IsNullOrWhiteSpace(databaseName))
            return null;
        // Trimmed, so that " Main " and "Main" resolve to the same folder.
        string maketFile = GetMaketFilePath(databaseName.Trim());
        if (!File.Exists(maketFile))
        {
            MultiServiceLog.Info("TableLayout: file not found path='" + maketFile + "'");
            return null;
        }

        try
        {
            string json = File.ReadAllText(maketFile);
            List<HallMaketDto> halls = JsonConvert.DeserializeObject<List<HallMaketDto>>(json);
            // An empty JSON array or a literal null is handled like a missing file.
            if (halls == null || halls.Count == 0)
            {
                MultiServiceLog.Info("TableLayout: empty maket path='" + maketFile + "'");
                return null;
            }

            foreach (HallMaketDto h in halls)
            {
                if (string.IsNullOrWhiteSpace(h.PathBackgroundImage))
                    continue;
                // This try is per hall. An unreadable image is logged and skipped with its Base64
                // field left unchanged, and the remaining halls still load.
                try
                {
                    if (!File.Exists(h.PathBackgroundImage))
                        continue;
                    byte[] bytes = File.ReadAllBytes(h.PathBackgroundImage);
                    h.BackgroundImageBase64 = Convert.ToBase64String(bytes);
                }
                catch (Exception ex)
                {
                    MultiServiceLog.Info("TableLayout: background read failed location='" + h.Location + "' error=" + ex.Message);
                }
            }

            MultiServiceLog.Info($"TableLayout: loaded {halls.Count} hall(s) from '{maketFile}'");
            return halls;
        }
        catch (Exception ex)
        {
            // The outer catch covers read and JSON errors. A malformed file yields null instead of
            // a partial list.
            MultiServiceLog.Info("TableLayout: deserialize failed path='" + maketFile + "' error=" + ex.Message);
            return null;
        }
    }

    /// <summary>Путь к Maket.json по имени базы.</summary>
    public static string GetMaketFilePath(string databaseName)
    {
        // Example: database "Main" maps to
        // CommonApplicationData\TeltaRex\LormeVan\Makets\Main\Maket.json.
        string folder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "TeltaRex\\LormeVan\\Makets",
            databaseName);
        return Path.Combine(folder, "Maket.json");
    }
}
