/*
 * Finds the target executable by building an ordered list of candidate paths and returning the
 * first one that exists. Candidates come in this order: next to the launcher, the path saved in
 * settings, build folders up to five levels upward, then fixed Program Files locations. Returns
 * null when no candidate qualifies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnoLauncher
{
    public static class ExeLocator
    {
        /// <summary>Ищет TeltaRexShop.exe: рядом с лаунчером, по сохранённому пути, в dev-папках репозитория, в Program Files.</summary>
        public static string TryFindTeltaRexShop()
        {
            var candidates = new List<string>();

            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            if (!string.IsNullOrEmpty(baseDir))
                candidates.Add(Path.Combine(baseDir, "TeltaRexShop.exe"));

            var saved = LauncherSettings.LoadSavedExePath();
            if (!string.IsNullOrWhiteSpace(saved))
                candidates.Add(saved);

            if (!string.IsNullOrEmpty(baseDir))
            {
                var parent = Directory.GetParent(baseDir);
                // Walks at most five directories upward from what GetParent returns for the base
                // directory. The loop stops early at a drive root, where Parent becomes null.
                for (var depth = 0; depth < 5 && parent != null; depth++, parent = parent.Parent)
                {
                    candidates.Add(Path.Combine(parent.FullName, "TeltaRexShop.exe"));
                    candidates.Add(Path.Combine(parent.FullName, "TeltaRexShop", "bin", "Debug", "net472", "TeltaRexShop.exe"));
                    candidates.Add(Path.Combine(parent.FullName, "TeltaRexShop", "bin", "Debug", "TeltaRexShop.exe"));
                    candidates.Add(Path.Combine(parent.FullName, "TeltaRexShop", "bin", "Release", "net472", "TeltaRexShop.exe"));
                    candidates.Add(Path.Combine(parent.FullName, "TeltaRexShop", "bin", "Release", "TeltaRexShop.exe"));
                }
            }

            var programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            var programFilesX86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            // The 32-bit folder is checked before the 64-bit one. Empty results from GetFolderPath
            // are skipped.
            foreach (var root in new[] { programFilesX86, programFiles }.Where(r => !string.IsNullOrEmpty(r)))
            {
                candidates.Add(Path.Combine(root, "TeltaRex", "TeltaRex Commerce", "TeltaRexShop.exe"));
                candidates.Add(Path.Combine(root, "TeltaRex", "LormeVan", "TeltaRexShop.exe"));
                candidates.Add(Path.Combine(root, "TeltaRex Commerce", "TeltaRexShop.exe"));
            }

            // Distinct ignores case, as Windows paths do, and keeps the first occurrence. Priority
            // therefore follows the insertion order above, and the first valid path wins.
            foreach (var path in candidates.Distinct(StringComparer.OrdinalIgnoreCase))
            {
                if (IsValidExe(path))
                    return path;
            }

            return null;
        }

        /// <summary>
        /// Checks only that the file exists and ends in .exe, not its file name. Any executable
        /// picked in the browse dialog therefore passes.
        /// </summary>
        public static bool IsValidExe(string path)
        {
            return !string.IsNullOrWhiteSpace(path)
                   && File.Exists(path)
                   && path.EndsWith(".exe", StringComparison.OrdinalIgnoreCase);
        }
    }
}
