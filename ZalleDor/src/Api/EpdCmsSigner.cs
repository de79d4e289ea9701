/*
 * Produces a detached CMS/PKCS#7 signature over a byte array in one of two ways. It either signs
 * in-process with SignedCms or runs CryptoPro's csptest.exe on temporary files, which its log
 * calls the second CMS format. Both signing methods log problems and return null instead of
 * throwing. csptest is located first through the Windows uninstall registry entries, then in the
 * default CryptoPro folders. IsInvalidSignatureResponse picks out an API 400 reply that rejects
 * the signature, so a caller can tell that case from other errors.
 */
using System;
using System.IO;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using ZalleDor.Models;

namespace ZalleDor.Api
{
    /// <summary>
    /// Отсоединённая CMS/PKCS#7-подпись для ЭПД: через SignedCms или через csptest КриптоПро.
    /// </summary>
    internal static class EpdCmsSigner
    {
        /// <summary>
        /// Returns the encoded SignedCms bytes. It returns null for empty data, a missing
        /// certificate or any signing error, and such errors are logged as critical.
        /// </summary>
        public static byte[] SignDetachedDotNet(byte[] data, X509Certificate2 certificate)
        {
            if (data == null || data.Length == 0 || certificate == null) return null;
            try
            {
                var content = new ContentInfo(data);
                var signed = new SignedCms(content, detached: true);
                // The signer is identified by issuer and serial number. Detached mode keeps the
                // signed data itself out of the encoded message.
                var signer = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, certificate);
                signed.ComputeSignature(signer);
                var encoded = signed.Encode();
                return encoded;
            }
            catch (System.Exception ex)
            {
                LormeVan.BusinesLogic.AppLogs.MessageLog(ex, "ЭПД: CMS SignedCms", LormeVan.BusinesLogic.ELogStatus.Critical, false, true);
                return null;
            }
        }

        /// <summary>
        /// Needs csptest.exe from an installed CryptoPro CSP. It returns null with a warning when
        /// the tool or its output is missing.
        /// </summary>
        public static byte[] SignDetachedCsptest(byte[] data, X509Certificate2 certificate)
        {
            if (data == null || data.Length == 0 || certificate == null) return null;
            var dir = FindCryptoProDir();
            if (string.IsNullOrWhiteSpace(dir))
            {
                LormeVan.BusinesLogic.AppLogs.Warning("ЭПД: КриптоПро CSP не найден — второй формат CMS недоступен.");
                return null;
            }

            var csptest = Path.Combine(dir, "csptest.exe");
            if (!File.Exists(csptest))
            {
                LormeVan.BusinesLogic.AppLogs.Warning("ЭПД: csptest.exe не найден в " + dir);
                return null;
            }

            // A new GUID gives each call its own file names. The .sig output sits next to the
            // input, and both files are deleted in finally whatever the outcome.
            var tempIn = Path.Combine(@"C:\Windows\Temp", "epd_" + Guid.NewGuid().ToString("N") + ".bin");
            var tempOut = tempIn + ".sig";
            try
            {
                File.WriteAllBytes(tempIn, data);
                var thumb = (certificate.Thumbprint ?? "").Replace(" ", "");
                // Only the thumbprint, with spaces removed, is passed to csptest after -my; the
                // certificate object itself is not handed to the process.
                var args = $"-sfsign -sign -add -detached -in \"{tempIn}\" -out \"{tempOut}\" -my {thumb}";
                var psi = new System.Diagnostics.ProcessStartInfo
                {
                    FileName = csptest,
                    Arguments = args,
                    WorkingDirectory = dir,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true
                };
                var proc = new System.Diagnostics.Process { StartInfo = psi };
                proc.Start();
                // Waits at most 90 000 ms. On timeout the process is killed, any kill error is
                // ignored, and null is returned.
                if (!proc.WaitForExit(90000))
                {
                    try { proc.Kill(); } catch { }
                    LormeVan.BusinesLogic.AppLogs.Warning("ЭПД: csptest не завершился за 90 с.");
                    return null;
                }

                // A missing or zero-length output file counts as failure whatever the exit code.
                // The exit code and standard error are used only in the warning text.
                if (!File.Exists(tempOut) || new FileInfo(tempOut).Length == 0)
                {
                    var err = "";
                    try { err = proc.StandardError.ReadToEnd(); } catch { }
                    LormeVan.BusinesLogic.AppLogs.Warning("ЭПД: csptest не создал подпись. code=" + proc.ExitCode
                        + (string.IsNullOrWhiteSpace(err) ? "" : "\n" + err));
                    return null;
                }

                // Подпись в .sig может быть Base64-текстом; иначе читаем как есть.
                try
                {
                    // The output is first read as Base64 text with line breaks removed. If
                    // decoding throws, the raw file bytes are returned instead.
                    var b64 = File.ReadAllText(tempOut).Trim().Replace("\r", "").Replace("\n", "");
                    return Convert.FromBase64String(b64);
                }
                catch { }

                return File.ReadAllBytes(tempOut);
            }
            catch (System.Exception ex)
            {
                LormeVan.BusinesLogic.AppLogs.MessageLog(ex, "ЭПД: CMS csptest", LormeVan.BusinesLogic.ELogStatus.Critical, false, true);
                return null;
            }
            finally
            {
                try { if (File.Exists(tempIn)) File.Delete(tempIn); } catch { }
                try { if (File.Exists(tempOut)) File.Delete(tempOut); } catch { }
            }
        }

        /// <summary>
        /// Returns true only for a failed result with HTTP 400 whose error text or body contains
        /// one of three invalid-signature markers. Success, null and any other status code give
        /// false.
        /// </summary>
        public static bool IsInvalidSignatureResponse(EpdApiResult result)
        {
            if (result == null || result.Ok) return false;
            if (result.StatusCode != System.Net.HttpStatusCode.BadRequest) return false;
            // Upper-casing the combined text lets the ordinal search match the upper-case markers
            // whatever case the server used, including the Cyrillic marker.
            var text = (result.Error + " " + result.Content).ToUpperInvariant();
            return text.IndexOf("NO_VALID_SIGNATURE", StringComparison.Ordinal) >= 0 ||
                   text.IndexOf("SIGNATURE IS NOT VALID", StringComparison.Ordinal) >= 0 ||
                   text.IndexOf("ПОДПИСЬ ДОКУМЕНТА НЕ ВАЛИДНА", StringComparison.Ordinal) >= 0;
        }

        private static string FindCryptoProDir()
        {
            // Checks both the Russian and the English display name. A registry location is used
            // only if that folder exists.
            foreach (var name in new[] { "КриптоПро CSP", "CryptoPro CSP" })
            {
                var loc = UninstallLocation(name);
                if (!string.IsNullOrWhiteSpace(loc) && Directory.Exists(loc)) return loc;
            }

            // Falls back to the standard 64-bit and 32-bit install folders, each accepted only
            // when csptest.exe is actually present there.
            foreach (var p in new[]
            {
                @"C:\Program Files\Crypto Pro\CSP",
                @"C:\Program Files (x86)\Crypto Pro\CSP"
            })
            {
                if (File.Exists(Path.Combine(p, "csptest.exe"))) return p;
            }

            return null;
        }

        private static string UninstallLocation(string displayName)
        {
            try
            {
                // Searches the 64-bit registry view before the 32-bit one. It returns the
                // InstallLocation of the first uninstall entry whose DisplayName matches exactly;
                // errors are logged and yield null.
                foreach (var view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
                {
                    using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                    using (var uninst = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"))
                    {
                        if (uninst == null) continue;
                        foreach (var sub in uninst.GetSubKeyNames())
                        {
                            using (var key = uninst.OpenSubKey(sub))
                            {
                                if (key?.GetValue("DisplayName")?.ToString() != displayName) continue;
                                if (key.GetValue("InstallLocation") is string loc && !string.IsNullOrWhiteSpace(loc))
                                    return loc;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LormeVan.BusinesLogic.AppLogs.MessageLog(ex, "ЭПД: поиск КриптоПро в реестре", LormeVan.BusinesLogic.ELogStatus.Critical, false, true);
            }

            return null;
        }
    }
}
