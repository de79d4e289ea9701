/*
 * Persists two launcher settings, the executable path and the shortcut folder, each as a
 * single-value UTF-8 text file in the per-user local application data folder. Reads and writes
 * swallow every exception. A missing or unreadable file therefore reads as null, and a failed save
 * is silently lost.
 */
using System;
using System.IO;
using System.Text;

namespace UnoLauncher
{
    public static class LauncherSettings
    {
        private static string SettingsDir =>
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "TeltaRex",
                "UnoLauncher");

        private static string ExePathFile => Path.Combine(SettingsDir, "exe-path.txt");

        private static string ShortcutDirFile => Path.Combine(SettingsDir, "shortcut-dir.txt");

        public static string LoadSavedExePath()
        {
            return ReadLine(ExePathFile);
        }

        public static void SaveExePath(string path)
        {
            WriteLine(ExePathFile, path);
        }

        public static string GetShortcutDirectory()
        {
            var dir = ReadLine(ShortcutDirFile);
            // A saved folder that no longer exists is ignored in favour of the desktop folder.
            if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
                return dir;

            return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        }

        public static void SaveShortcutDirectory(string path)
        {
            WriteLine(ShortcutDirFile, path);
        }

        private static string ReadLine(string file)
        {
            try
            {
                if (!File.Exists(file))
                    return null;

                // Trim drops surrounding whitespace and line breaks, so a hand-edited file with a
                // trailing newline still yields the bare path. Whitespace-only content counts as
                // absent.
                var value = File.ReadAllText(file, Encoding.UTF8).Trim();
                return string.IsNullOrWhiteSpace(value) ? null : value;
            }
            catch
            {
                return null;
            }
        }

        private static void WriteLine(string file, string value)
        {
            try
            {
                Directory.CreateDirectory(SettingsDir);
                // Null is written as an empty file, which ReadLine later reports as null.
                File.WriteAllText(file, value ?? string.Empty, Encoding.UTF8);
            }
            catch
            {
                // не блокируем запуск из-за настроек
            }
        }
    }
}
