/*
 * Compares the EFilterType enum built into the editor with the EFilterType declaration text in an
 * Enums.cs source file, and returns readable messages. Unless a path is given, the file is found
 * by walking up from candidate roots. The enum body is read with regular expressions, and only
 * members written with an explicit number are collected. The two sides are then compared by name
 * and value. On return the list holds a skip reason, the differences, or one OK line with the
 * member count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ReportEditor_v2
{
    /// <summary>
    /// Сверка <see cref="EFilterType"/> в редакторе с Enums.cs шаблонного движка (ZalvaLio).
    /// </summary>
    public static class EFilterTypeSync
    {
        /// <param name="enumsPath">Полный путь до Enums.cs или null — автопоиск.</param>
        public static List<string> CompareWithEnumsFile(string? enumsPath = null)
        {
            var issues = new List<string>();
            enumsPath ??= FindEnumsPath();
            if (enumsPath is null || !File.Exists(enumsPath))
            {
                issues.Add("Enums.cs не найден — сверка пропущена.");
                return issues;
            }

            var text = File.ReadAllText(enumsPath);
            // The lazy body stops at the first closing brace that starts its own line, and
            // Singleline lets the dot span newlines.
            var m = Regex.Match(text,
                @"enum\s+EFilterType\s*\{(?<body>.*?)\n\s*\}",
                RegexOptions.Singleline);
            if (!m.Success)
            {
                issues.Add("В Enums.cs не найден enum EFilterType.");
                return issues;
            }

            var body = m.Groups["body"].Value;
            var fromFile = new Dictionary<string, int>(StringComparer.Ordinal);
            // Multiline anchors ^ at each line. Members written without "= number" are not
            // collected and so are reported as missing from the file.
            foreach (Match line in Regex.Matches(body, @"^\s*([A-Za-z_][A-Za-z0-9_]*)\s*=\s*(-?\d+)", RegexOptions.Multiline))
            {
                var name = line.Groups[1].Value;
                // int.Parse throws on a value outside the Int32 range, and that exception reaches
                // the caller.
                var value = int.Parse(line.Groups[2].Value);
                // If a name appears twice, its last value is kept.
                fromFile[name] = value;
            }

            var fromEditor = Enum.GetValues(typeof(EFilterType))
                .Cast<EFilterType>()
                .ToDictionary(v => v.ToString(), v => (int)v);

            // For example, editor Date = 3 against file Date = 4 gives "Расхождение Date:
            // редактор=3, Enums.cs=4". Names present only in the file are reported by the next
            // loop.
            foreach (var kv in fromEditor)
            {
                if (!fromFile.TryGetValue(kv.Key, out var fileVal))
                    issues.Add($"Лишний в редакторе: {kv.Key} = {kv.Value}");
                else if (fileVal != kv.Value)
                    issues.Add($"Расхождение {kv.Key}: редактор={kv.Value}, Enums.cs={fileVal}");
            }

            foreach (var kv in fromFile)
            {
                if (!fromEditor.ContainsKey(kv.Key))
                    issues.Add($"Нет в редакторе: {kv.Key} = {kv.Value}");
            }

            if (issues.Count == 0)
                issues.Add($"OK: EFilterType совпадает с Enums.cs ({fromEditor.Count} значений).");

            return issues;
        }

        private static string? FindEnumsPath()
        {
            foreach (var root in ReportJsonStore.CandidateRoots())
            {
                var dir = root;
                for (var i = 0; i < 8 && !string.IsNullOrEmpty(dir); i++, dir = Directory.GetParent(dir)?.FullName)
                {
                    // The same fixed relative path is tried at the root and at up to seven
                    // ancestors, and the first existing file is returned.
                    var path = Path.Combine(dir, "ZalvaLio", "Enums", "Enums.cs");
                    if (File.Exists(path))
                        return path;
                }
            }

            return null;
        }
    }
}
