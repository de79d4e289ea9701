// Stands in for the outside web services the program calls (one route group per service); listens on 127.0.0.1.
// Start: dotnet ServiceStandIns.dll --urls "http://127.0.0.1:<port>;https://127.0.0.1:<port2>"
// An https address is served with a self-signed certificate for 127.0.0.1 and localhost.
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using ServiceStandIns;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.ConfigureKestrel(kestrel => kestrel.ConfigureHttpsDefaults(https => https.ServerCertificate = SelfSignedCertificate()));
var app = builder.Build();

app.MapVetis();
app.MapDadata();
app.MapTeltaRexBarcodes();
app.MapOlegon();
app.MapNct();
app.MapCbr();
app.MapDbVin();
app.MapUds();
app.MapSamoSale();
app.MapRxLoyalty();
app.MapMaxbonus();
app.MapTelraTixCards();
app.MapTelegram();
app.MapMax();
app.MapTargetSms();
app.MapUpdates();
app.MapPlatforma();
app.MapWorldTime();
app.MapChestnyZnak();
app.MapEdoLite();
app.MapPlatformaEdo();
app.MapCtt();
app.MapBidmart();
app.MapSCCrypto();
app.MapPotok();

app.Run();

// Made at the first start and kept beside the program (localhost.pfx, and localhost.crt to trust it once).
static X509Certificate2 SelfSignedCertificate()
{
    var file = Path.Combine(AppContext.BaseDirectory, "localhost.pfx");
    if (File.Exists(file))
        return X509CertificateLoader.LoadPkcs12FromFile(file, null);
    using var key = RSA.Create(2048);
    var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
    var names = new SubjectAlternativeNameBuilder();
    names.AddIpAddress(IPAddress.Loopback);
    names.AddDnsName("localhost");
    request.CertificateExtensions.Add(names.Build());
    using var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
    var pfx = certificate.Export(X509ContentType.Pfx);
    File.WriteAllText(Path.ChangeExtension(file, ".crt"), certificate.ExportCertificatePem());
    // Written aside and renamed, so that a server starting at the same time reads the whole file or none.
    var written = file + "." + Environment.ProcessId;
    File.WriteAllBytes(written, pfx);
    File.Move(written, file, true);
    return X509CertificateLoader.LoadPkcs12(pfx, null);
}
