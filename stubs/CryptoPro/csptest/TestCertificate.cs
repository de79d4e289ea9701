// Part of the csptest stand-in: the DER form of a self-signed X.509 v3 test certificate (sha256WithRSAEncryption).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace CryptoProStandIn
{
    internal static class TestCertificate
    {
        private static readonly Dictionary<string, string> Names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["CN"] = "2.5.4.3", ["SN"] = "2.5.4.4", ["G"] = "2.5.4.42", ["T"] = "2.5.4.12", ["O"] = "2.5.4.10", ["OU"] = "2.5.4.11",
            ["C"] = "2.5.4.6", ["L"] = "2.5.4.7", ["S"] = "2.5.4.8", ["E"] = "1.2.840.113549.1.9.1",
            ["INN"] = "1.2.643.3.131.1.1", ["ИНН"] = "1.2.643.3.131.1.1", ["INNLE"] = "1.2.643.100.4", ["ИНН ЮЛ"] = "1.2.643.100.4",
            ["OGRN"] = "1.2.643.100.1", ["SNILS"] = "1.2.643.100.3"
        };

        public static byte[] Make(string subject, RSACryptoServiceProvider key)
        {
            var p = key.ExportParameters(false);
            byte[] algorithm = Sequence(Oid("1.2.840.113549.1.1.11"), new byte[] { 0x05, 0x00 });
            byte[] name = Name(subject);
            byte[] publicKey = Sequence(Sequence(Oid("1.2.840.113549.1.1.1"), new byte[] { 0x05, 0x00 }),
                                        BitString(Sequence(Integer(p.Modulus), Integer(p.Exponent))));
            var serial = new byte[16];
            using (var random = RandomNumberGenerator.Create()) random.GetBytes(serial);
            serial[0] &= 0x7F;
            byte[] tbs = Sequence(Tag(0xA0, Integer(new byte[] { 2 })), Integer(serial), algorithm, name,
                                  Sequence(Time(DateTime.UtcNow.AddDays(-1)), Time(DateTime.UtcNow.AddYears(1))), name, publicKey);
            byte[] signature = key.SignData(tbs, "SHA256");
            return Sequence(tbs, algorithm, BitString(signature));
        }

        /// <summary>"CN=..., INN=..., OID.1.2.3=..." as a Name: one RDN per part, the values as UTF8String (C as PrintableString).</summary>
        private static byte[] Name(string subject)
        {
            var rdns = new List<byte[]>();
            foreach (var part in subject.Split(','))
            {
                var kv = part.Split(new[] { '=' }, 2);
                if (kv.Length != 2) continue;
                string key = kv[0].Trim(), value = kv[1].Trim();
                string oid = key.StartsWith("OID.", StringComparison.OrdinalIgnoreCase) ? key.Substring(4) : Names.TryGetValue(key, out var o) ? o : null;
                if (oid == null) throw new ArgumentException("Unknown name part " + key);
                byte[] text = Tag(key == "C" ? (byte)0x13 : (byte)0x0C, Encoding.UTF8.GetBytes(value));
                rdns.Add(Tag(0x31, Sequence(Oid(oid), text)));
            }
            return Sequence(rdns.ToArray());
        }

        private static byte[] Time(DateTime time) => Tag(0x17, Encoding.ASCII.GetBytes(time.ToString("yyMMddHHmmss") + "Z"));

        private static byte[] Integer(byte[] value)
        {
            int skip = 0;
            while (skip < value.Length - 1 && value[skip] == 0) skip++;
            var bytes = value.Skip(skip).ToArray();
            return Tag(0x02, (bytes[0] & 0x80) != 0 ? new byte[] { 0 }.Concat(bytes).ToArray() : bytes);
        }

        private static byte[] BitString(byte[] value) => Tag(0x03, new byte[] { 0 }.Concat(value).ToArray());

        private static byte[] Oid(string oid)
        {
            var parts = oid.Split('.').Select(long.Parse).ToArray();
            var bytes = new List<byte> { (byte)(parts[0] * 40 + parts[1]) };
            foreach (var part in parts.Skip(2))
            {
                var chunk = new Stack<byte>();
                long v = part;
                chunk.Push((byte)(v & 0x7F));
                while ((v >>= 7) > 0) chunk.Push((byte)(0x80 | (v & 0x7F)));
                bytes.AddRange(chunk);
            }
            return Tag(0x06, bytes.ToArray());
        }

        private static byte[] Sequence(params byte[][] items) => Tag(0x30, items.SelectMany(i => i).ToArray());

        private static byte[] Tag(byte tag, byte[] content)
        {
            var length = new List<byte>();
            if (content.Length < 0x80) length.Add((byte)content.Length);
            else
            {
                var bytes = BitConverter.GetBytes(content.Length).Reverse().SkipWhile(b => b == 0).ToArray();
                length.Add((byte)(0x80 | bytes.Length));
                length.AddRange(bytes);
            }
            return new[] { tag }.Concat(length).Concat(content).ToArray();
        }
    }
}
