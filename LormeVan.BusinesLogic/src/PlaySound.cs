/*
 * Plays configured sound files through the Windows MCI interface and converts sound paths between
 * the form stored in settings and full paths. The three public sound methods pass a stored path to
 * Play, which resolves it against the application base directory with ResolvePath. ToStoredPath
 * does the reverse, storing a file under that directory relative to it. A missing file is logged
 * once for each stored path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace LormeVan.BusinesLogic
{
    public static class PlaySound
    {
        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        private static extern int mciSendString(string Command, StringBuilder Result, int ResultLength, IntPtr hwndCallback);

        /// <summary>
        /// Stored paths already reported as missing, compared case-insensitively; the set lives for
        /// the whole process.
        /// </summary>
        private static readonly HashSet<string> missingLogged = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public static void GetGoodSound()
        {
            Play(CurrentSettings_v2.SoundGoodPath);
        }

        public static void GetErrorSound()
        {
            Play(CurrentSettings_v2.SoundErrorPath);
        }

        public static void GetFinishSound()
        {
            Play(CurrentSettings_v2.SoundFinishPath);
        }

        /// <summary>
        /// Example: with base directory C:\App and full path C:\App\Sounds\ok.mp3, this returns
        /// .\Sounds\ok.mp3. Paths outside the base directory come back as full paths.
        /// </summary>
        public static string ToStoredPath(string fullPath)
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string fullName = Path.GetFullPath(fullPath);
            // Appending the separator keeps a sibling folder such as C:\AppData from matching the
            // base C:\App.
            string prefix = baseDirectory + Path.DirectorySeparatorChar.ToString();
            if (fullName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                return ".\\" + fullName.Substring(prefix.Length);
            }
            return fullName;
        }

        public static string ResolvePath(string storedPath)
        {
            if (string.IsNullOrWhiteSpace(storedPath))
            {
                return string.Empty;
            }
            if (Path.IsPathRooted(storedPath))
            {
                return storedPath;
            }
            string relativePath = storedPath;
            // Both slash styles of the dot prefix are stripped before combining with the base
            // directory.
            if (relativePath.StartsWith(".\\") || relativePath.StartsWith("./"))
            {
                relativePath = relativePath.Substring(2);
            }
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativePath));
        }

        private static void Play(string storedPath)
        {
            try
            {
                if (!CurrentSettings_v2.UseOtherSounds)
                {
                    return;
                }
                string fullPath = ResolvePath(storedPath);
                if (string.IsNullOrWhiteSpace(fullPath) || !File.Exists(fullPath))
                {
                    LogMissing(storedPath);
                    return;
                }
                // Closing the shared alias first stops a sound still playing, so the new file can
                // reuse the alias.
                mciSendString("close MediaFile", null, 0, IntPtr.Zero);
                mciSendString(string.Format("open \"{0}\" type mpegvideo alias MediaFile", fullPath), null, 0, IntPtr.Zero);
                mciSendString("play MediaFile", null, 0, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method: [PlaySound.Play]", ELogStatus.Information);
            }
        }

        private static void LogMissing(string storedPath)
        {
            // A null path is keyed as an empty string, so null and empty share one log entry.
            string key = storedPath ?? string.Empty;
            if (!missingLogged.Add(key))
            {
                return;
            }
            AppLogs.MessageLog(string.IsNullOrWhiteSpace(storedPath)
                    ? "Не указан файл дополнительного звука"
                    : "Файл дополнительного звука не найден: " + storedPath,
                ELogStatus.Warning, false);
        }
    }
}
