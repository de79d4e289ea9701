// Stands in for the CryptoPro CSP tool csptest.exe: "-sfsign -sign" makes a CMS signature (attached, or detached
// with -detached; the certificate inside with -add) with the key of the thumbprint given by -my, written as Base64.
// Its keys are test certificates it makes itself ("-mkcert -subject <name>", which also puts the certificate into the
// user's certificate store) and keeps in its keys folder; "-install" records it as installed for the programs that
// look for CryptoPro in the uninstall list of the registry and makes their temp folder C:\Windows\Temp in the current folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace CryptoProStandIn
{
    internal static class Program
    {
        private static string KeysDirectory => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "keys");

        private static int Main(string[] args)
        {
            var options = Parse(args);
            try
            {
                if (options.ContainsKey("-install")) return Install();
                if (options.ContainsKey("-mkcert")) return MakeCertificate(options);
                if (options.ContainsKey("-sfsign") && options.ContainsKey("-sign")) return Sign(options);
                Console.Error.WriteLine("Usage: csptest -sfsign -sign [-add] [-detached] -in <file> -out <file> -my <thumbprint>");
                return 1;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("[ErrorCode: 0x80090008] " + e.Message);
                return 2;
            }
        }

        private static Dictionary<string, string> Parse(string[] args)
        {
            var options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith("-")) continue;
                bool hasValue = i + 1 < args.Length && !args[i + 1].StartsWith("-");
                options[args[i]] = hasValue ? args[++i] : string.Empty;
            }
            return options;
        }

        private static int Sign(Dictionary<string, string> options)
        {
            string thumbprint = options.TryGetValue("-my", out var t) ? t.Replace(" ", string.Empty).ToUpperInvariant() : string.Empty;
            string file = Path.Combine(KeysDirectory, thumbprint);
            if (thumbprint.Length == 0 || !File.Exists(file + ".cer") || !File.Exists(file + ".key"))
            {
                Console.Error.WriteLine("Certificate with thumbprint " + thumbprint + " not found in the key store");
                return 3;
            }
            var key = new RSACryptoServiceProvider();
            key.FromXmlString(File.ReadAllText(file + ".key"));
            var certificate = new X509Certificate2(File.ReadAllBytes(file + ".cer")).CopyWithPrivateKey(key);
            byte[] data = File.ReadAllBytes(WindowsPath(options["-in"]));
            var cms = new SignedCms(new ContentInfo(data), options.ContainsKey("-detached"));
            var signer = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, certificate)
            {
                IncludeOption = options.ContainsKey("-add") ? X509IncludeOption.EndCertOnly : X509IncludeOption.None
            };
            signer.SignedAttributes.Add(new Pkcs9SigningTime(DateTime.UtcNow));
            cms.ComputeSignature(signer, true);
            File.WriteAllText(WindowsPath(options["-out"]), Convert.ToBase64String(cms.Encode(), Base64FormattingOptions.InsertLineBreaks));
            Console.WriteLine("[ErrorCode: 0x00000000]");
            return 0;
        }

        /// <summary>A self-signed RSA certificate with its key (certificate and key files named by the thumbprint) in the keys folder; the certificate goes into the user's store.</summary>
        private static int MakeCertificate(Dictionary<string, string> options)
        {
            string subject = options.TryGetValue("-subject", out var s) && s.Length > 0 ? s : "CN=Test";
            RSACryptoServiceProvider key;
            X509Certificate2 certificate;
            // Mono's CopyWithPrivateKey, which Sign uses, gives some keys back as none, and the signature then fails
            // ("Incomplete private key - missing CRT"); such a key is made again.
            do certificate = new X509Certificate2(TestCertificate.Make(subject, key = new RSACryptoServiceProvider(2048)));
            while (certificate.CopyWithPrivateKey(key).GetRSAPrivateKey() == null);
            Directory.CreateDirectory(KeysDirectory);
            File.WriteAllBytes(Path.Combine(KeysDirectory, certificate.Thumbprint + ".cer"), certificate.RawData);
            File.WriteAllText(Path.Combine(KeysDirectory, certificate.Thumbprint + ".key"), key.ToXmlString(true));
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(certificate);
            store.Close();
            Console.WriteLine(certificate.Thumbprint);
            return 0;
        }

        private static int Install()
        {
            using (var uninstall = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\CryptoPro CSP"))
            {
                uninstall.SetValue("DisplayName", "КриптоПро CSP");
                uninstall.SetValue("InstallLocation", AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            }
            // The programs' "C:\Windows\Temp\x" is relative to their working directory on Linux: Mono (MONO_IOMAP=all) opens
            // it as "C:/Windows/Temp/x" but File.Exists looks for a folder named "C:\Windows\Temp"; here, in the folder the
            // programs start in, the first is made and the second links to it.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Directory.CreateDirectory("C:/Windows/Temp");
                symlink("C:/Windows/Temp", "C:\\Windows\\Temp");
            }
            Console.WriteLine(AppDomain.CurrentDomain.BaseDirectory);
            return 0;
        }

        /// <summary>
        /// A drive path ("C:\Windows\Temp\x") as the calling program sees it: on Linux such a path is relative to the
        /// caller's working directory, so it is taken from there (the caller is the first parent that is not cmd).
        /// </summary>
        private static string WindowsPath(string path)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix || path.Length < 3 || path[1] != ':' || (path[2] != '\\' && path[2] != '/'))
                return path;
            int pid = ParentOf(System.Diagnostics.Process.GetCurrentProcess().Id);
            while (pid > 1 && File.ReadAllText($"/proc/{pid}/cmdline").Contains("CmdStandIn.exe"))
                pid = ParentOf(pid);
            return Path.Combine(ReadLink($"/proc/{pid}/cwd"), path);
        }

        private static int ParentOf(int pid)
        {
            string stat = File.ReadAllText($"/proc/{pid}/stat");
            return int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string target, string link);

        [DllImport("libc", EntryPoint = "readlink", SetLastError = true)]
        private static extern int readlink(string path, byte[] buffer, int size);

        private static string ReadLink(string path)
        {
            var buffer = new byte[4096];
            int length = readlink(path, buffer, buffer.Length);
            return length > 0 ? Encoding.UTF8.GetString(buffer, 0, length) : Environment.CurrentDirectory;
        }

    }
}
