/*
 * Looks up a certificate in the current user's personal store by thumbprint and reads a person's
 * surname, first name and patronymic from its subject. It prefers the SN and G attributes and
 * falls back to splitting the common name. SuggestIpName then joins those parts into a draft
 * individual-entrepreneur name.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace ZalleDor.Api
{
    /// <summary>Поиск сертификата и ФИО из Subject.</summary>
    internal static class EpdCertificateStore
    {
        /// <summary>
        /// Removes every space and upper-cases the result, so "ab cd" and "ABCD" compare equal;
        /// null becomes an empty string.
        /// </summary>
        public static string NormalizeThumbprint(string thumbprint)
        {
            return (thumbprint ?? string.Empty).Replace(" ", string.Empty).ToUpperInvariant();
        }

        public static X509Certificate2 FindByThumbprint(string thumbprint)
        {
            var hash = NormalizeThumbprint(thumbprint);
            // An empty thumbprint can never match, so the store is not opened at all.
            if (string.IsNullOrEmpty(hash)) return null;
            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadOnly);
                try
                {
                    foreach (var cert in store.Certificates)
                    {
                        // The comparison ignores case. The first certificate with the same
                        // thumbprint is returned, and null is returned when none matches.
                        if (string.Equals(cert.Thumbprint, hash, StringComparison.OrdinalIgnoreCase))
                            return cert;
                    }
                }
                finally
                {
                    store.Close();
                }
            }
            return null;
        }

        public static bool TryParsePerson(X509Certificate2 cert, out string last, out string first, out string middle, out string commonName)
        {
            // All outputs start empty, so every return path leaves them defined, including a null
            // certificate or a caught exception.
            last = first = middle = commonName = "";
            if (cert == null) return false;
            try
            {
                commonName = (cert.GetNameInfo(X509NameType.SimpleName, false) ?? "").Trim();
                var formatted = cert.SubjectName.Format(true) ?? "";
                // Format(true) puts each subject attribute on its own line, so SN= and G= are
                // matched at the start of a line. The G value is split on spaces: the first word
                // is the first name and the second is the patronymic.
                foreach (var line in formatted.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (line.StartsWith("SN=", StringComparison.OrdinalIgnoreCase))
                        last = line.Substring(3).Trim();
                    else if (line.StartsWith("G=", StringComparison.OrdinalIgnoreCase))
                    {
                        var g = line.Substring(2).Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (g.Length >= 1) first = g[0];
                        if (g.Length >= 2) middle = g[1];
                    }
                }

                if (string.IsNullOrWhiteSpace(last) && !string.IsNullOrWhiteSpace(commonName))
                {
                    var parts = commonName.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // This fallback runs only when SN gave no surname. A common name of two or
                    // more words is used only if its first word contains neither "ООО" nor "АО".
                    // For example, "A B C" gives last A, first B and middle C.
                    if (parts.Length >= 2 &&
                        parts[0].IndexOf("ООО", StringComparison.OrdinalIgnoreCase) < 0 &&
                        parts[0].IndexOf("АО", StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        last = parts[0];
                        first = parts[1];
                        if (parts.Length >= 3) middle = parts[2];
                    }
                }

                // Success needs both a surname and a first name; the patronymic may stay empty.
                return !string.IsNullOrWhiteSpace(last) && !string.IsNullOrWhiteSpace(first);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>Черновая форма «ИП Фамилия Имя Отчество» для подсказки.</summary>
        public static string SuggestIpName(string last, string first, string middle)
        {
            // If all three parts are blank, the result is an empty string rather than a bare "ИП "
            // prefix.
            var full = (last + " " + first + " " + middle).Trim();
            if (string.IsNullOrWhiteSpace(full)) return "";
            return "ИП " + full;
        }
    }
}
