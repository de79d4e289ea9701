// Stands in for the local signing service SCCrypto (a signing device on the workplace): the list of its keys and
// signing with them. Its keys are test certificates it makes itself.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps the keys it is asked to make (through /SCCrypto/keys: owner name, UNP and password) in memory: a self-signed
/// test certificate with its private key per key, identified by the hash of its public key. signd makes a detached
/// CMS over the data sent, only with the key's password, and with the signed attributes (OID, text) it is given.
/// </summary>
public static class SCCrypto
{
    sealed record Key(string Id, X509Certificate2 Certificate, string Password);

    static readonly ConcurrentDictionary<string, Key> Keys = new();

    /// <summary>The service names its fields in PascalCase (ErrorCode, ResultB64, Certificates).</summary>
    static readonly System.Text.Json.JsonSerializerOptions Pascal = new() { PropertyNamingPolicy = null };

    public static void MapSCCrypto(this IEndpointRouteBuilder app)
    {
        var sc = app.MapGroup("/SCCrypto");
        sc.MapPost("/keys", (JsonObject body) =>
        {
            using var rsa = RSA.Create(2048);
            var subject = new X500DistinguishedName($"CN={(string)body["name"]}, OID.1.2.112.1.2.1.1.1.1.2={(string)body["unp"]}");
            var request = new CertificateRequest(subject, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            using var made = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
            var certificate = X509CertificateLoader.LoadPkcs12(made.Export(X509ContentType.Pfx), null);
            var id = Convert.ToHexString(SHA1.HashData(certificate.GetPublicKey()));
            Keys[id] = new Key(id, certificate, (string)body["password"] ?? string.Empty);
            return Json(new { PubKeyID = id, SubjectName = certificate.Subject });
        });

        var ra = sc.MapGroup("/ra");
        ra.MapMethods("/signd", new[] { "OPTIONS" }, () => Results.Ok());
        ra.MapGet("/certs", () => Json(new
        {
            ErrorCode = 0,
            Certificates = Keys.Values.Select(k => new
            {
                IssuerName = k.Certificate.Issuer, NotAfter = k.Certificate.NotAfter, NotAfterISO8601 = k.Certificate.NotAfter.ToUniversalTime(),
                NotBefore = k.Certificate.NotBefore, NotBeforeISO8601 = k.Certificate.NotBefore.ToUniversalTime(), PubKeyID = k.Id, SubjectName = k.Certificate.Subject
            })
        }));
        ra.MapPost("/signd", (JsonObject body) =>
        {
            var auth = body["Auth"];
            if (!Keys.TryGetValue((string)auth?["KeyID"] ?? string.Empty, out var key))
                return Json(new { ErrorCode = 2, ErrorMessage = "Key not found: " + (string)auth?["KeyID"] });
            if (((string)auth["Password"] ?? string.Empty) != key.Password)
                return Json(new { ErrorCode = 6, ErrorMessage = "Wrong password" });
            byte[] data = body["DataB64"] is JsonValue b64 ? Convert.FromBase64String((string)b64)
                : body["Data"] is JsonArray bytes ? bytes.Select(b => (byte)(int)b).ToArray() : null;
            if (data == null || data.Length == 0)
                return Json(new { ErrorCode = 3, ErrorMessage = "No data to sign" });

            var signer = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, key.Certificate)
            {
                IncludeOption = (bool?)body["OptAddCert"] == false && (bool?)body["OptAddAllCert"] != true ? X509IncludeOption.None : X509IncludeOption.EndCertOnly
            };
            signer.SignedAttributes.Add(new Pkcs9SigningTime(DateTime.UtcNow));
            foreach (var attribute in body["Attributes"]?.AsArray().OfType<JsonObject>() ?? Enumerable.Empty<JsonObject>())
                signer.SignedAttributes.Add(new AsnEncodedData(new Oid((string)attribute["OID"]), Utf8String((string)attribute["Text"])));
            var cms = new SignedCms(new ContentInfo(data), true);
            cms.ComputeSignature(signer);
            var signature = cms.Encode();
            return Json(new
            {
                ErrorCode = 0, ResultB64 = Convert.ToBase64String(signature),
                SignInfo = new
                {
                    HashAlg = "SHA256", IssuerName = key.Certificate.Issuer, IssuerSerial = key.Certificate.SerialNumber, PubKeyID = key.Id, Serial = key.Certificate.SerialNumber,
                    SignAlg = "RSA", SignDateTime = DateTime.Now, SignDateTimeISO8601 = DateTime.UtcNow, SignVersion = "1", SubjectName = key.Certificate.Subject,
                    notAfter = key.Certificate.NotAfter, notBefore = key.Certificate.NotBefore
                }
            });
        });
    }

    static IResult Json(object value) => Results.Json(value, Pascal);

    /// <summary>DER UTF8String of the attribute text.</summary>
    static byte[] Utf8String(string text)
    {
        var writer = new System.Formats.Asn1.AsnWriter(System.Formats.Asn1.AsnEncodingRules.DER);
        writer.WriteCharacterString(System.Formats.Asn1.UniversalTagNumber.UTF8String, text ?? string.Empty);
        return writer.Encode();
    }
}
