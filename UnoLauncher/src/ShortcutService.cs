using System;
using System.IO;

namespace UnoLauncher
{
    /// <summary>
    /// Ярлык (.lnk) для запуска TeltaRexShop.exe с выбранными параметрами.
    /// </summary>
    public static class ShortcutService
    {
        public static string GetShortcutPath(string directory)
        {
            return Path.Combine(directory, "TeltaRex UNO.lnk");
        }

        /// <summary>
        /// Writes the .lnk through the Windows shell (WScript.Shell); an existing shortcut is
        /// overwritten.
        /// </summary>
        public static void CreateShortcut(string shortcutPath, string exePath, string arguments, string workingDirectory, string description)
        {
            var shellType = Type.GetTypeFromProgID("WScript.Shell")
                ?? throw new PlatformNotSupportedException("WScript.Shell недоступен.");
            dynamic shell = Activator.CreateInstance(shellType);
            var link = shell.CreateShortcut(shortcutPath);
            link.TargetPath = exePath;
            link.Arguments = arguments;
            link.WorkingDirectory = workingDirectory;
            link.Description = description;
            link.IconLocation = exePath + ",0";
            link.Save();
        }
    }
}
