/*
 * Installs plugins listed in a JSON catalog, accepting only HTTPS links on one fixed host under
 * one path prefix. LoadCatalog fetches and parses the catalog. BuildRows merges entries by id into
 * one row per plugin and preselects the top-ranked build; SelectBuild and RefreshRowStatus keep
 * the row's label and install flag current, and ToInstallItem turns the choice into what Install
 * takes. Install downloads, checks SHA-256, extracts and deploys the DLLs, falling back to an
 * elevated PowerShell copy on access denied, and always removes its temp files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using Newtonsoft.Json;
using LormeVan.BusinesLogic.Models.Plugins;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Skачивание и установка плагинов из каталога (только доверенный URL).
    /// </summary>
    public static class PluginInstaller
    {
        /// <summary>
        /// IsAllowedUrl compares both constants ignoring case. The prefix ends with a slash, so a
        /// folder whose name only begins with the same text does not match.
        /// </summary>
        public const string AllowedHost = "storage.yandexcloud.net";
        public const string AllowedPathPrefix = "/teltarex-app-archive/";

        /// <summary>
        /// One client is shared for the class's lifetime, and every caller blocks on it
        /// synchronously.
        /// </summary>
        static readonly HttpClient Http = CreateHttpClient();

        /// <summary>
        /// Orders builds by version. Parseable versions compare numerically and rank above
        /// unparseable ones, which fall back to case-insensitive text order; null ranks lowest.
        /// </summary>
        private sealed class BuildVersionComparer : IComparer<PluginBuild>
        {
            public static readonly BuildVersionComparer Instance = new BuildVersionComparer();
            public int Compare(PluginBuild x, PluginBuild y)
            {
                if (ReferenceEquals(x, y)) return 0;
                if (x == null) return -1;
                if (y == null) return 1;
                var xTry = TryParseVersion(x.Version, out var xVersion);
                var yTry = TryParseVersion(y.Version, out var yVersion);
                // Comparing numerically ranks 1.10 above 1.9; plain text order would reverse them.
                if (xTry && yTry) return xVersion.CompareTo(yVersion);
                if (xTry) return 1;
                if (yTry) return -1;
                return string.Compare(x.Version, y.Version, StringComparison.OrdinalIgnoreCase);
            }
        }

        static HttpClient CreateHttpClient()
        {
            return new HttpClient { Timeout = TimeSpan.FromMinutes(5) };
        }

        /// <summary>
        /// Rejects anything that is not an absolute URI, not HTTPS, not on AllowedHost, or whose
        /// path does not start with AllowedPathPrefix. Null or empty input already fails at
        /// TryCreate.
        /// </summary>
        public static bool IsAllowedUrl(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
                return false;
            if (!string.Equals(uri.Scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
                return false;
            if (!string.Equals(uri.Host, AllowedHost, StringComparison.OrdinalIgnoreCase))
                return false;
            return uri.AbsolutePath.StartsWith(AllowedPathPrefix, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Скачивает catalog.json (URL задаётся CurrentSettings_v2). Бросает исключение, если загрузить не удалось.
        /// </summary>
        public static PluginCatalog LoadCatalog()
        {
            // The catalog URL comes from settings and must pass the same host and prefix rule as
            // plugin downloads.
            var catalogUrl = CurrentSettings_v2.UrlPluginsCatalog;
            if (!IsAllowedUrl(catalogUrl))
                throw new InvalidOperationException("URL каталога плагинов не входит в разрешённое хранилище.");

            try
            {
                // Only HttpRequestException is rewrapped below; a timeout or a JSON parse error
                // propagates as its own exception type.
                var json = Http.GetStringAsync(catalogUrl).GetAwaiter().GetResult();
                var catalog = JsonConvert.DeserializeObject<PluginCatalog>(json);
                // Empty text, a literal null and a document with no plugins list all end up here.
                if (catalog?.Plugins == null)
                    throw new InvalidOperationException("Некорректный catalog.json: нет списка plugins.");
                return catalog;
            }
            catch (HttpRequestException ex)
            {
                throw new InvalidOperationException("Не удалось загрузить каталог плагинов.\n" + catalogUrl, ex);
            }
        }

        /// <summary>
        /// В каталоге одна строка на плагин (лучшая сборка по сравнению версий).
        /// </summary>
        public static List<PluginCatalogRow> BuildRows(
            PluginCatalog catalog,
            IDictionary<string, string> loadedPluginVersions = null)
        {
            var rows = new List<PluginCatalogRow>();
            var localVersions = GetLocalVersions(loadedPluginVersions);

            // Entries without an id are dropped. Entries whose ids differ only in letter case
            // merge into one group, keyed by the first id seen.
            foreach (var group in catalog.Plugins
                         .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Id))
                         .GroupBy(p => p.Id, StringComparer.OrdinalIgnoreCase))
            {
                var builds = CollectBuilds(group).ToList();
                // A plugin with no build that has a URL gets no row at all.
                if (builds.Count == 0) continue;

                var first = group.First();
                // localVersion stays null for a plugin that is not loaded, and the row then shows
                // a dash instead.
                localVersions.TryGetValue(group.Key, out var localVersion);
                var row = new PluginCatalogRow
                {
                    Id = group.Key,
                    Title = first.Title ?? group.Key,
                    Description = first.Description,
                    Builds = builds,
                    LocalVersion = string.IsNullOrWhiteSpace(localVersion) ? "—" : localVersion
                };

                // Each row starts on the build the comparer ranks highest; SelectBuild also fills
                // in Status and CanInstall.
                SelectBuild(row, GetLatestBuild(builds));
                rows.Add(row);
            }

            // Titles are sorted with the default string comparer, so the order can depend on the
            // current culture.
            return rows.OrderBy(r => r.Title).ToList();
        }

        public static void SelectBuild(PluginCatalogRow row, PluginBuild build)
        {
            if (row == null || build == null)
                return;

            row.SelectedBuild = build;
            RefreshRowStatus(row);
        }

        public static void RefreshRowStatus(PluginCatalogRow row)
        {
            if (row == null) return;

            // The dash placeholder is turned back into null, so it never compares equal to a
            // catalog version.
            row.Status = row.SelectedBuild == null
                ? ""
                : ResolveStatus(row.LocalVersion == "—" ? null : row.LocalVersion, row.SelectedBuild.Version);
            // Install is offered only when the selected build's URL passes IsAllowedUrl, the same
            // check Install repeats before downloading.
            row.CanInstall = row.SelectedBuild != null
                             && !string.IsNullOrWhiteSpace(row.SelectedBuild.Url)
                             && IsAllowedUrl(row.SelectedBuild.Url);
        }

        public static PluginCatalogItem ToInstallItem(PluginCatalogRow row)
        {
            if (row?.SelectedBuild == null)
                return null;

            return new PluginCatalogItem
            {
                Id = row.Id,
                Title = row.Title,
                Description = row.Description,
                Version = row.SelectedBuild.Version,
                Url = row.SelectedBuild.Url,
                Sha256 = row.SelectedBuild.Sha256
            };
        }

        /// <summary>
        /// Flattens a group of catalog entries into builds. An entry's non-empty Builds list wins,
        /// minus builds with a blank URL; otherwise the entry's own Version, Url and Sha256 become
        /// a single build if it has a URL.
        /// </summary>
        static IEnumerable<PluginBuild> CollectBuilds(IEnumerable<PluginCatalogItem> items)
        {
            var builds = new List<PluginBuild>();

            foreach (var item in items)
            {
                if (item.Builds != null && item.Builds.Count > 0)
                {
                    builds.AddRange(item.Builds.Where(b => b != null && !string.IsNullOrWhiteSpace(b.Url)));
                    continue;
                }

                if (!string.IsNullOrWhiteSpace(item.Url))
                {
                    builds.Add(new PluginBuild
                    {
                        Version = item.Version,
                        Url = item.Url,
                        Sha256 = item.Sha256
                    });
                }
            }

            // Builds with the same version and URL, ignoring case, count as duplicates, and the
            // first one keeps its Sha256. The rest are sorted newest first.
            return builds
                .GroupBy(b => b.Version + "|" + b.Url, StringComparer.OrdinalIgnoreCase)
                .Select(g => g.First())
                .OrderByDescending(b => b, BuildVersionComparer.Instance);
        }

        static PluginBuild GetLatestBuild(IList<PluginBuild> builds)
        {
            return builds
                .OrderByDescending(b => b, BuildVersionComparer.Instance)
                .First();
        }

        /// <summary>
        /// Словарь id → версия для статуса в таблице каталога.
        /// Не сканирует папку Plugins.
        /// </summary>
        public static Dictionary<string, string> GetLocalVersions(IDictionary<string, string> loadedPluginVersions = null)
        {
            // Keys match ignoring case, to line up with the catalog ids. Blank keys are skipped,
            // and a null version becomes empty, which BuildRows shows as a dash.
            var versions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (loadedPluginVersions == null)
                return versions;

            foreach (var pair in loadedPluginVersions)
            {
                if (!string.IsNullOrWhiteSpace(pair.Key))
                    versions[pair.Key] = pair.Value ?? string.Empty;
            }

            return versions;
        }

        /// <summary>
        /// Picks the label: "Доступен" when there is no local version, "Установлен" for equal text,
        /// "Обновление" when the local version is numerically older, and "Другая версия" otherwise,
        /// including a newer local copy or an unparseable version.
        /// </summary>
        static string ResolveStatus(string localVersion, string catalogVersion)
        {
            if (string.IsNullOrWhiteSpace(localVersion))
                return "Доступен";

            if (string.Equals(localVersion, catalogVersion, StringComparison.OrdinalIgnoreCase))
                return "Установлен";

            // Example: local 1.2 against catalog 1.10 differs as text; numerically 1.2 is lower,
            // so the label is "Обновление".
            if (TryParseVersion(localVersion, out var local) && TryParseVersion(catalogVersion, out var cat))
            {
                if (local < cat)
                    return "Обновление";

                return "Другая версия";
            }

            return "Другая версия";
        }

        /// <summary>
        /// Accepts one to four dot-separated parts. A single part is padded with .0 because
        /// Version.TryParse needs at least two, so 3 becomes 3.0, while 1.2.3.4.5 is rejected
        /// before parsing.
        /// </summary>
        static bool TryParseVersion(string value, out Version version)
        {
            version = null;
            if (string.IsNullOrWhiteSpace(value))
                return false;

            var normalized = value.Trim();
            var parts = normalized.Split('.');
            if (parts.Length == 0 || parts.Length > 4)
                return false;

            while (parts.Length < 2)
            {
                normalized += ".0";
                parts = normalized.Split('.');
            }

            return Version.TryParse(normalized, out version);
        }

        /// <summary>
        /// Checks the id and URL before any download. All work then happens in two uniquely named
        /// temp paths, which the finally block removes whether the install succeeds or throws.
        /// </summary>
        public static void Install(PluginCatalogItem item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            if (string.IsNullOrWhiteSpace(item.Id))
                throw new InvalidOperationException("В каталоге не указан id плагина.");
            if (!IsAllowedUrl(item.Url))
                throw new InvalidOperationException("Ссылка на плагин не входит в разрешённое хранилище.");

            // Characters not allowed in file names become underscores so the id can appear in temp
            // names; the GUID keeps concurrent installs of the same plugin apart.
            var safeId = SanitizeId(item.Id);
            var tempZip = Path.Combine(Path.GetTempPath(), $"teltarex-plugin-{safeId}-{Guid.NewGuid():N}.zip");
            var extractDir = Path.Combine(Path.GetTempPath(), $"teltarex-plugin-{safeId}-{Guid.NewGuid():N}");

            try
            {
                DownloadFile(item.Url, tempZip);
                // This check runs before extraction, so a mismatched archive is never unpacked; a
                // catalog entry without a hash skips it.
                VerifySha256(tempZip, item.Sha256);
                Directory.CreateDirectory(extractDir);
                ZipFile.ExtractToDirectory(tempZip, extractDir);

                // Only DLLs are deployed, found at any depth in the archive; every other file
                // stays in the temp folder and is deleted with it.
                var dllFiles = Directory.GetFiles(extractDir, "*.dll", SearchOption.AllDirectories);
                if (dllFiles.Length == 0)
                    throw new InvalidOperationException("В архиве плагина нет DLL.");

                DeployDlls(dllFiles, Paths.GetPathPlugins);

                AppLogs.Info("Установлен плагин {0} ({1}) v{2}.", item.Title, item.Id, item.Version);
            }
            finally
            {
                TryDeleteFile(tempZip);
                TryDeleteDirectory(extractDir);
            }
        }

        /// <summary>
        /// Compared with NativeErrorCode when the elevation prompt is refused, so declining the
        /// prompt surfaces as a readable InvalidOperationException.
        /// </summary>
        private const int ErrorCancelled = 1223;

        /// <summary>
        /// Copies in-process first and repeats the whole copy elevated only when the exception
        /// chain shows access denied; any other error propagates unchanged.
        /// </summary>
        static void DeployDlls(string[] dllFiles, string targetDir)
        {
            try
            {
                DeployDllsDirect(dllFiles, targetDir);
            }
            catch (Exception ex) when (IsAccessDenied(ex))
            {
                DeployDllsElevated(dllFiles, targetDir);
            }
        }

        static void DeployDllsDirect(string[] dllFiles, string targetDir)
        {
            Directory.CreateDirectory(targetDir);
            foreach (var src in dllFiles)
            {
                var dest = Path.Combine(targetDir, Path.GetFileName(src));
                ReplaceFile(src, dest);
            }
        }

        static void DeployDllsElevated(string[] dllFiles, string targetDir)
        {
            var scriptPath = Path.Combine(Path.GetTempPath(), $"teltarex-plugin-deploy-{Guid.NewGuid():N}.ps1");
            var logPath = Path.Combine(Path.GetTempPath(), $"teltarex-plugin-deploy-{Guid.NewGuid():N}.log");

            try
            {
                var script = BuildDeployDllsScript(dllFiles, targetDir, logPath);
                // The script is written as UTF-8 with a byte order mark, so PowerShell reads
                // non-ASCII paths correctly.
                File.WriteAllText(scriptPath, script, new System.Text.UTF8Encoding(true));

                // runas requires UseShellExecute, which rules out capturing output, so errors come
                // back through the log file instead.
                var psi = new ProcessStartInfo
                {
                    FileName = "powershell.exe",
                    Arguments = $"-NoProfile -ExecutionPolicy Bypass -File \"{scriptPath}\"",
                    Verb = "runas",
                    UseShellExecute = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                };

                Process process;
                try
                {
                    process = Process.Start(psi);
                }
                catch (Win32Exception ex) when (ex.NativeErrorCode == ErrorCancelled)
                {
                    throw new InvalidOperationException("Установка отменена: не подтверждены права администратора.", ex);
                }

                if (process == null)
                    throw new InvalidOperationException("Не удалось запросить права администратора для установки плагина.");

                process.WaitForExit();

                // On failure the script writes its error to the log and exits with 1. The log text
                // is used when present; otherwise only the exit code is reported.
                if (process.ExitCode != 0)
                {
                    var details = TryReadAllText(logPath);
                    if (string.IsNullOrWhiteSpace(details))
                        throw new InvalidOperationException($"Не удалось скопировать плагин в папку Plugins (код {process.ExitCode}).");
                    throw new InvalidOperationException("Не удалось скопировать плагин в папку Plugins.\n" + details.Trim());
                }
            }
            finally
            {
                TryDeleteFile(scriptPath);
                TryDeleteFile(logPath);
            }
        }

        /// <summary>
        /// Builds a script that mirrors ReplaceFile for each DLL: create the target folder, remove
        /// an older .bak, move the existing file to .bak, delete it if the rename failed, then copy
        /// the new file over.
        /// </summary>
        static string BuildDeployDllsScript(string[] dllFiles, string targetDir, string logPath)
        {
            var ps = new System.Text.StringBuilder();
            ps.AppendLine("$ErrorActionPreference = 'Stop'");
            // Paths go inside single-quoted PowerShell strings, where nothing is expanded and only
            // apostrophes need doubling.
            ps.AppendLine($"$target = '{EscapePsSingleQuoted(targetDir)}'");
            ps.AppendLine($"$log = '{EscapePsSingleQuoted(logPath)}'");
            ps.AppendLine("$files = @(");
            for (int i = 0; i < dllFiles.Length; i++)
            {
                var comma = i < dllFiles.Length - 1 ? "," : string.Empty;
                ps.AppendLine("  '" + EscapePsSingleQuoted(dllFiles[i]) + "'" + comma);
            }

            ps.AppendLine(")");
            ps.AppendLine("try {");
            ps.AppendLine("  if (-not (Test-Path -LiteralPath $target)) { [IO.Directory]::CreateDirectory($target) | Out-Null }");
            ps.AppendLine("  foreach ($src in $files) {");
            ps.AppendLine("    $dest = Join-Path $target ([IO.Path]::GetFileName($src))");
            ps.AppendLine("    if (Test-Path -LiteralPath $dest) {");
            ps.AppendLine("      $bak = $dest + '.bak'");
            ps.AppendLine("      Remove-Item -LiteralPath $bak -Force -ErrorAction SilentlyContinue");
            ps.AppendLine("      Rename-Item -LiteralPath $dest -NewName ([IO.Path]::GetFileName($bak)) -Force -ErrorAction SilentlyContinue");
            ps.AppendLine("      if (Test-Path -LiteralPath $dest) { Remove-Item -LiteralPath $dest -Force -ErrorAction SilentlyContinue }");
            ps.AppendLine("    }");
            ps.AppendLine("    Copy-Item -LiteralPath $src -Destination $dest -Force");
            ps.AppendLine("  }");
            ps.AppendLine("  exit 0");
            ps.AppendLine("} catch {");
            // With the Stop preference, any failing command jumps to this catch, whose error
            // record is written to the log for DeployDllsElevated to read.
            ps.AppendLine("  $_ | Out-File -FilePath $log -Encoding utf8");
            ps.AppendLine("  exit 1");
            ps.AppendLine("}");

            return ps.ToString();
        }

        /// <summary>
        /// Keeps the previous DLL as name.bak, replacing any older backup. If the move throws, the
        /// original is deleted instead; if that fails too, File.Copy with overwrite makes the last
        /// attempt, and its error propagates.
        /// </summary>
        static void ReplaceFile(string sourceFile, string destFile)
        {
            if (File.Exists(destFile))
            {
                var backupFile = destFile + ".bak";
                TryDeleteFile(backupFile);
                try
                {
                    File.Move(destFile, backupFile);
                }
                catch
                {
                    TryDeleteFile(destFile);
                }
            }

            File.Copy(sourceFile, destFile, overwrite: true);
        }

        static string EscapePsSingleQuoted(string value)
        {
            // Null becomes empty and each apostrophe is doubled, so it's becomes it''s.
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Returns null for a missing file or any read error, so a failed log read never hides the
        /// failure being reported.
        /// </summary>
        static string TryReadAllText(string path)
        {
            try
            {
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                    return File.ReadAllText(path, System.Text.Encoding.UTF8);
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Walks the whole InnerException chain, since the denial may be wrapped; a Win32Exception
        /// with native code 5 counts as well.
        /// </summary>
        static bool IsAccessDenied(Exception ex)
        {
            for (var e = ex; e != null; e = e.InnerException)
            {
                if (e is UnauthorizedAccessException)
                    return true;
                if (e is IOException ioEx && ioEx.HResult == -2147024891) // ERROR_ACCESS_DENIED
                    return true;
                if (e is Win32Exception win32Ex && win32Ex.NativeErrorCode == 5)
                    return true;
            }

            return false;
        }

        static void DownloadFile(string url, string targetPath)
        {
            // The whole archive is held in memory before being written. A non-success status
            // throws HttpRequestException, which Install does not catch.
            var bytes = Http.GetByteArrayAsync(url).GetAwaiter().GetResult();
            File.WriteAllBytes(targetPath, bytes);
        }

        /// <summary>
        /// Returns at once when expected is blank. Otherwise the computed hash, as hex, is compared
        /// ignoring case against the expected value with its dashes and spaces stripped, so the
        /// forms AB-CD and ab cd both match.
        /// </summary>
        static void VerifySha256(string filePath, string expected)
        {
            if (string.IsNullOrWhiteSpace(expected))
                return;

            string actual;
            using (var sha = SHA256.Create())
            using (var stream = File.OpenRead(filePath))
                actual = BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", string.Empty);

            var normalized = expected.Trim().Replace("-", string.Empty).Replace(" ", string.Empty);
            if (!string.Equals(actual, normalized, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("Контрольная сумма архива плагина не совпадает с каталогом.");
        }

        static string SanitizeId(string id)
        {
            foreach (var c in Path.GetInvalidFileNameChars())
                id = id.Replace(c, '_');
            return id.Trim();
        }

        /// <summary>
        /// Every error is swallowed, so cleanup in a finally block cannot replace the exception
        /// already propagating.
        /// </summary>
        static void TryDeleteFile(string path)
        {
            try
            {
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                    File.Delete(path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes a folder with all its contents and ignores failures, as TryDeleteFile does.
        /// </summary>
        static void TryDeleteDirectory(string path)
        {
            try
            {
                if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
                    Directory.Delete(path, recursive: true);
            }
            catch
            {
            }
        }
    }
}
