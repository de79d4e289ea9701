using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;

namespace StandIns.Tests
{
    /// <summary>
    /// A qualified certificate of an organisation (its INN in OID 1.2.643.100.4) with its key, put into the
    /// user's store by Mono's certmgr (the PKCS#12 uses the legacy encryption Mono reads); removed at the end.
    /// </summary>
    public sealed class TestCertificate : IDisposable
    {
        private readonly string workDir = Path.Combine(Path.GetTempPath(), "certtest_" + Guid.NewGuid().ToString("N"));

        public X509Certificate2 Certificate { get; }

        /// <param name="subject">The subject's lines of the openssl request, e.g. "CN = ООО Продавец".</param>
        public TestCertificate(string subject, string inn)
        {
            Directory.CreateDirectory(workDir);
            File.WriteAllText(Path.Combine(workDir, "req.cnf"),
                "oid_section = oids\n[oids]\ninnle = 1.2.643.100.4\n[req]\ndistinguished_name = dn\nprompt = no\nstring_mask = utf8only\nutf8 = yes\n" +
                "[dn]\n" + subject + "\ninnle = " + inn + "\n");
            // Mono reads a key whose private exponent is shorter than its modulus, or one of whose CRT exponents and
            // coefficient is shorter than half of it, without its CRT values and can't sign with it ("Incomplete private
            // key - missing CRT"); openssl makes such a key about once in twenty.
            do Run("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -config req.cnf -days 30");
            while (Shorter(Run("openssl", "rsa -in key.pem -noout -text"), ("privateExponent", 511), ("exponent1", 255), ("exponent2", 255), ("coefficient", 255)));
            Run("openssl", "pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -in cert.pem -inkey key.pem -out cert.pfx -passout pass:test");
            Run("certmgr", "-add -c -p test My cert.pfx");
            Certificate = new X509Certificate2(Path.Combine(workDir, "cert.pem"));
        }

        /// <summary>Whether a value of openssl's key text has fewer hex digits than its least full length.</summary>
        private static bool Shorter(string key, params (string Name, int Digits)[] values) =>
            Array.Exists(values, v => Regex.Replace(Regex.Match(key, v.Name + @":((\s*[0-9a-f]{2}:?)+)").Groups[1].Value, "[^0-9a-f]", "").TrimStart('0').Length < v.Digits);

        private string Run(string file, string arguments)
        {
            var psi = new ProcessStartInfo(file, arguments) { WorkingDirectory = workDir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var process = Process.Start(psi))
            {
                string text = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException(file + " " + arguments + "\n" + text);
                return text;
            }
        }

        public void Dispose()
        {
            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                foreach (var installed in store.Certificates.Find(X509FindType.FindByThumbprint, Certificate.Thumbprint, false))
                    store.Remove(installed);
            }
            Directory.Delete(workDir, true);
        }
    }
}
