/*
 * Builds and holds the runtime context of the ЭПД module. TryPrepare checks that a device is
 * given, loads the object cache when it is empty, and finds the device's object by ID. It then
 * makes sure the configured certificate is present and unexpired, letting the user pick another
 * and saving it to the device registry if not. Finally it packs the device settings and the object
 * into an EpdRuntimeContext, and every failure comes back as a result with Ok false and a message.
 * EpdModule keeps one context in a static property and builds the main form only when that context
 * has an object.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using ZalleDor.Models;

namespace ZalleDor
{
    public static class EpdDeviceBootstrap
    {
        public static EpdApiResult<EpdRuntimeContext> TryPrepare(EpdDevice device, IWin32Window owner)
        {
            if (device == null)
                return Fail("Не выбрано оборудование ЭПД.");

            // The object lookup below reads TeltaRexData.Objects again after this load, so the
            // load has to fill that cache.
            if (TeltaRexData.Objects == null || !TeltaRexData.Objects.Any())
                Object_v3.GetObjects();

            var obj = TeltaRexData.Objects.FirstOrDefault(o => o.ID == device.ObjectID);
            if (obj == null)
                return Fail("Не удалось получить объект из настроек оборудования ЭПД.");

            // Runs before the context is built because it may replace device.Sert, and the context
            // takes its thumbprint from device.Sert afterwards.
            if (!EnsureCertificate(device, owner, out var certError))
                return Fail(certError);

            return new EpdApiResult<EpdRuntimeContext>
            {
                Ok = true,
                Data = new EpdRuntimeContext
                {
                    CertificateThumbprint = device.Sert,
                    Object = obj,
                    IsMCHD = device.IsMCHD,
                    Inn = device.InnOrg,
                    IsTestContour = device.IsTestContur
                }
            };
        }

        private static EpdApiResult<EpdRuntimeContext> Fail(string error) =>
            new EpdApiResult<EpdRuntimeContext> { Ok = false, Error = error };

        private static bool EnsureCertificate(EpdDevice device, IWin32Window owner, out string error)
        {
            error = null;

            var certStatus = InspectConfiguredCertificate(device.Sert);
            if (!certStatus.IsUsable)
            {
                AppLogs.ShowInfo(certStatus.InfoMessage);
                // An unusable certificate is first explained by an info message, then the user
                // picks a replacement. Its thumbprint is written into the device, and the registry
                // is upserted and saved so later runs find it. A cancelled pick ends preparation
                // with an error.
                if (!TrySelectCertificate(owner, out var cert))
                {
                    error = "Сертификат не выбран.";
                    return false;
                }
                device.Sert = cert.Thumbprint;
                DevicesRegistry.Upsert(device);
                DevicesRegistry.Save();
            }

            return true;
        }

        private static ConfiguredCertificateStatus InspectConfiguredCertificate(string thumbprint)
        {
            if (string.IsNullOrWhiteSpace(thumbprint))
            {
                return new ConfiguredCertificateStatus
                {
                    IsUsable = false,
                    InfoMessage = "Для выбранного оборудования ЭПД не задан сертификат. Укажите КЭП для продолжения."
                };
            }

            // The thumbprint is normalized before lookup and appears in that form in the not-found
            // message.
            var normalized = Api.EpdCertificateStore.NormalizeThumbprint(thumbprint);
            var cert = Api.EpdCertificateStore.FindByThumbprint(normalized);
            if (cert == null)
            {
                return new ConfiguredCertificateStatus
                {
                    IsUsable = false,
                    InfoMessage =
                        "Сертификат, указанный в настройках ЭПД, не найден в личном хранилище Windows (CurrentUser\\My)." + Environment.NewLine + Environment.NewLine +
                        "Отпечаток: " + normalized + Environment.NewLine +
                        "Возможные причины: сертификат удалён, не установлен на этом компьютере или установлен в другое хранилище." + Environment.NewLine + Environment.NewLine +
                        "Выберите другой сертификат."
                };
            }

            // NotAfter is compared with local time, and equality already counts as expired.
            if (cert.NotAfter <= DateTime.Now)
            {
                return new ConfiguredCertificateStatus
                {
                    IsUsable = false,
                    InfoMessage =
                        "Срок действия сертификата, указанный в настройках ЭПД, истёк." + Environment.NewLine + Environment.NewLine +
                        FormatCertificateLabel(cert) + Environment.NewLine +
                        "Действовал до: " + cert.NotAfter.ToString("dd.MM.yyyy HH:mm") + Environment.NewLine + Environment.NewLine +
                        "Выберите действующий сертификат."
                };
            }

            return new ConfiguredCertificateStatus { IsUsable = true };
        }

        private static bool TrySelectCertificate(IWin32Window owner, out X509Certificate2 certificate)
        {
            certificate = null;
            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadOnly);
                try
                {
                    // Only certificates whose validity period includes now are offered; passing
                    // false for validOnly means the chain is not checked.
                    var collection = store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
                    var selected = UI.EpdCertificatePicker.SelectFromCollection(
                        collection,
                        "Сертификаты",
                        "Выберите сертификат пользователя для продолжения",
                        owner);
                    // The first certificate of the returned selection is taken; an empty
                    // selection, from cancelling or an empty store, gives a warning and false.
                    var cert = selected.OfType<X509Certificate2>().FirstOrDefault();
                    if (cert == null)
                    {
                        AppLogs.ShowWarning("В хранилище сертификатов нет подходящих КЭП.");
                        return false;
                    }

                    certificate = cert;
                    return true;
                }
                finally
                {
                    store.Close();
                }
            }
        }

        private static string FormatCertificateLabel(X509Certificate2 cert)
        {
            try
            {
                // Format(true) puts each part of the name on its own line, so the CN value runs
                // from after the first "CN=" to the next carriage return or the end:
                // "CN=Test\r\nO=Org" gives "Сертификат: Test".
                string subjectText = cert.SubjectName.Format(true) ?? cert.Subject ?? string.Empty;
                const string cnPrefix = "CN=";
                int cnIdx = subjectText.IndexOf(cnPrefix, StringComparison.OrdinalIgnoreCase);
                if (cnIdx >= 0)
                {
                    int start = cnIdx + cnPrefix.Length;
                    int endBreak = subjectText.IndexOf('\r', start);
                    int end = endBreak < 0 ? subjectText.Length : endBreak;
                    string cn = subjectText.Substring(start, end - start).Trim();
                    if (!string.IsNullOrWhiteSpace(cn))
                        return "Сертификат: " + cn;
                }
            }
            catch
            {
                // ignored
            }

            // Reached when no non-blank CN is found or parsing throws; falls back to the full
            // subject, or to the thumbprint when the subject is blank.
            return "Сертификат: " + (string.IsNullOrWhiteSpace(cert.Subject) ? cert.Thumbprint : cert.Subject);
        }

        private sealed class ConfiguredCertificateStatus
        {
            public bool IsUsable { get; set; }
            public string InfoMessage { get; set; }
        }
    }

    public static class EpdModule
    {
        /// <summary>
        /// Shared by all callers; changed only through SetContext or a non-null argument to
        /// CreateMain.
        /// </summary>
        public static EpdRuntimeContext CurrentContext { get; private set; }

        public static void SetContext(EpdRuntimeContext context) => CurrentContext = context;

        public static UI.fEpdMain CreateMain(EpdRuntimeContext context = null)
        {
            // A null argument keeps the context stored earlier. Without a context that has an
            // Object, a warning is shown and null is returned instead of a form.
            if (context != null)
                CurrentContext = context;

            if (CurrentContext?.Object == null)
            {
                AppLogs.ShowWarning("ЭПД: не задан объект в runtime-контексте. Проверьте настройки оборудования ЭПД.");
                return null;
            }

            return new UI.fEpdMain();
        }
    }
}
