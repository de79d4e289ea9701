/*
 * Builds absolute endpoint URLs for the EPD API host and the EDO host from settings. Every
 * property and method recomputes its string on each call, so the test-or-production choice follows
 * IsTest at that moment and nothing is cached.
 */
namespace ZalleDor.Api {
    public static class UrlEpd {
        /// <summary>Если задано, переопределяет выбор тестового контура.</summary>
        public static bool? ForceIsTest { get; set; }

        /// <summary>True — песочница; false — production.</summary>
        public static bool IsTest {
            get {
                // An explicit ForceIsTest wins over the context; a missing context falls back to
                // false, meaning production.
                if (ForceIsTest.HasValue)
                    return ForceIsTest.Value;
                return EpdModule.CurrentContext?.IsTestContour ?? false;
            }
        }

        public static string ApiHost => IsTest
            ? LormeVan.BusinesLogic.CurrentSettings_v2.HostEpdApiTest
            : LormeVan.BusinesLogic.CurrentSettings_v2.HostEpdApi;

        public static string ApiV1 => ApiHost + "/transedm/public/api/v1";
        public static string UserApiV1 => ApiHost + "/user/public/api/v1";

        public static string UsersMe => UserApiV1 + "/users/me";

        /// <summary>
        /// Uses the same IsTest flag as ApiHost, so both hosts always switch together.
        /// </summary>
        public static string EdoHost => IsTest
            ? LormeVan.BusinesLogic.CurrentSettings_v2.HostEpdEdoTest
            : LormeVan.BusinesLogic.CurrentSettings_v2.HostEpdEdo;

        public static string EdoSubscribers => EdoHost + "/subscriber/public/api/v3/subscribers";

        public static string EpdLicense => ApiHost + "/edm-billing/public/api/v4/epd/license";

        /// <summary>
        /// A new one-element array is created on every access.
        /// </summary>
        public static string[] SignatureTokenUrlCandidates => new[] {
            EdoHost + "/security/public/api/v3/oauth/token"
        };

        public static string Etrns => ApiV1 + "/etrns";

        /// <summary>
        /// For example, EtrnsBySubscriber(5) gives Etrns + "?subscriber-id=5&amp;number=-20".
        /// </summary>
        public static string EtrnsBySubscriber(long subscriberId, int number = -20) =>
            $"{Etrns}?subscriber-id={subscriberId}&number={number}";

        public static string Etrn(long id) => $"{Etrns}/{id}";

        public static string EtrnDocuments(long etrnId) => $"{Etrns}/{etrnId}/documents";

        public static string EtrnDocument(long etrnId, string type) =>
            $"{Etrns}/{etrnId}/documents/{type}";

        public static string EtrnSignature(long etrnId, string type) =>
            $"{Etrns}/{etrnId}/documents/{type}/signature";

        public static string EtrnActions(long etrnId) => $"{Etrns}/{etrnId}/actions";

        /// <summary>
        /// This path is built on ApiV1, not under the etrns path.
        /// </summary>
        public static string DocumentContent(long documentId) =>
            $"{ApiV1}/documents/{documentId}/content";
    }
}
