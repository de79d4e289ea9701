/*
 * Finds an external Console.exe and passes it a SQL query through a temporary file. FindConsoleExe
 * checks a fixed list of Debug and Release build paths under each candidate root and up to seven
 * of its parent directories. If none exists, it falls back to a Console.exe beside this assembly.
 * OpenQuery writes the query with a comment header to a timestamped UTF-8 file under the temp
 * folder. It then launches the executable with that file path as its only argument.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace ReportEditor_v2
{
    public static class ConsoleLauncher
    {
        public static string? FindConsoleExe()
        {
            // The first existing path wins, so at each directory level Debug builds are preferred
            // over Release.
            var candidates = new[]
            {
                Path.Combine("Console", "Console", "bin", "Debug", "Console.exe"),
                Path.Combine("Console", "Console", "bin", "Release", "Console.exe"),
                Path.Combine("Console", "bin", "Debug", "Console.exe"),
                Path.Combine("Console", "bin", "Release", "Console.exe"),
            };

            foreach (var root in ReportJsonStore.CandidateRoots())
            {
                var dir = root;
                // Checks the root itself plus up to seven ancestors. The loop also stops early
                // when GetParent returns null at a drive root.
                for (int i = 0; i < 8 && !string.IsNullOrEmpty(dir); i++, dir = Directory.GetParent(dir)?.FullName)
                {
                    foreach (var rel in candidates)
                    {
                        var path = Path.Combine(dir, rel);
                        if (File.Exists(path)) return path;
                    }
                }
            }

            // Any exception while building or checking this path is ignored, and the method then
            // returns null.
            try
            {
                var near = Path.Combine(
                    Path.GetDirectoryName(typeof(ConsoleLauncher).Assembly.Location) ?? "",
                    "Console.exe");
                if (File.Exists(near)) return near;
            }
            catch { }

            return null;
        }

        public static void OpenQuery(string sql, string? hintName = null)
        {
            if (string.IsNullOrWhiteSpace(sql))
                throw new InvalidOperationException("Текст запроса пустой.");

            var exe = FindConsoleExe()
                ?? throw new FileNotFoundException(
                    "Не найден Console.exe.\n" +
                    @"Ожидается: Console\Console\bin\Debug\Console.exe (соберите проект Console).");

            var dir = Path.Combine(Path.GetTempPath(), "ReportEditor_v2");
            Directory.CreateDirectory(dir);

            // A hint made only of blanks or characters that clean down to nothing falls back to
            // "query".
            var safeName = MakeSafeFileName(hintName) ?? "query";
            var path = Path.Combine(dir, $"{safeName}_{DateTime.Now:yyyyMMdd_HHmmss}.sql");

            var content = new StringBuilder();
            content.AppendLine("-- ReportEditor v2 → Console");
            if (!string.IsNullOrWhiteSpace(hintName))
                content.AppendLine("-- " + hintName);
            content.AppendLine($"-- {DateTime.Now:G}");
            content.AppendLine("-- Filters filled with sample values for execution.");
            content.AppendLine();
            content.Append(sql.TrimEnd());
            content.AppendLine();

            // UTF8Encoding(false) writes the file without a byte order mark.
            File.WriteAllText(path, content.ToString(), new UTF8Encoding(false));

            // The path is quoted so that a temp folder containing spaces still arrives as one
            // argument. The working directory is the executable's own folder.
            var psi = new ProcessStartInfo
            {
                FileName = exe,
                Arguments = $"\"{path}\"",
                UseShellExecute = true,
                WorkingDirectory = Path.GetDirectoryName(exe) ?? Environment.CurrentDirectory,
            };
            Process.Start(psi);
        }

        private static string? MakeSafeFileName(string? name)
        {
            if (string.IsNullOrWhiteSpace(name)) return null;
            var invalid = Path.GetInvalidFileNameChars();
            // Each character not allowed in file names becomes '_', and the result is trimmed and
            // cut to 40 characters. For example, "Sales: Q1/Q2" becomes "Sales_ Q1_Q2".
            var clean = new string(name.Select(ch => invalid.Contains(ch) ? '_' : ch).ToArray()).Trim();
            if (clean.Length > 40) clean = clean.Substring(0, 40);
            return clean.Length == 0 ? null : clean;
        }
    }
}
