/*
 * Defines the JSON shapes exchanged with a document service and a signing service, plus urlEdo,
 * which builds the endpoint addresses from CurrentSettings_v2. AuthorizationRequest reads
 * credentials from settings on each construction, while urlEdo reads host and test mode once, when
 * its static fields first initialize. SignInfo and SignResponse carry data to and from the signer,
 * and NullValueHandling.Ignore keeps unset alternatives out of the request. ResponseInfo builds
 * the signed-response body in one of two ways: as an object for a serializer, or as hand-built
 * JSON text with its own string escaping.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CylaRen.Models.ModelsCttBy
{
    public class AuthorizationRequest
    {
        /// <summary>
        /// Read from settings at every construction, so a settings change takes effect on the next
        /// request object.
        /// </summary>
        public string username { get; set; } = LormeVan.BusinesLogic.CurrentSettings_v2.EDOLogin;
        public string password { get; set; } = LormeVan.BusinesLogic.CurrentSettings_v2.EDOPassword;
    }

    public class AuthorizationAnswer
    {
        public string uuid { get; set; }
        public List<UserRole> userRoles { get; set; }
        public string userType { get; set; }
    }

    public class UserRole
    {
        public string id { get; set; }
        public string description { get; set; }
    }
    public class Certificate
    {
        public string IssuerName { get; set; }
        public DateTime NotAfter { get; set; }
        public DateTime NotAfterISO8601 { get; set; }
        public DateTime NotBefore { get; set; }
        public DateTime NotBeforeISO8601 { get; set; }
        public string PubKeyID { get; set; }
        public string SubjectName { get; set; }
    }
    public class AllCerificates
    {
        public int ErrorCode { get; set; }
        public List<Certificate> Certificates { get; set; }
    }
    public class DateDocuments
    {
        /// <summary>
        /// The default window covers the three months up to construction, in local time; AddMonths
        /// clamps the day, so a start computed on the 31st falls on the last day of a shorter
        /// month.
        /// </summary>
        public DateTime documentDateStart { get; set; } = DateTime.Now.AddMonths(-3);
        public DateTime documentDateEnd { get; set; } = DateTime.Now;
        /// <summary>
        /// The empty-string default makes documentNumber serialize as "" rather than null when
        /// unset, while processingStatusList stays null.
        /// </summary>
        public string documentNumber { get; set; } = string.Empty;
        public ProcessingStatusList[] processingStatusList { get; set; }

    }
    public class ProcessingStatusList
    {
        public string emp { get; set; }
    }

    /// <summary>
    /// One row of DocumentsCtt.content. Newtonsoft assigns only the properties present in the
    /// input, so isInDoc, typeDoc, messageType and deliveryPlace keep their initializer values when
    /// the JSON leaves them out.
    /// </summary>
    public class ItemDocumentsCtt
    {
        public int id { get; set; }
        public ProcessingStatus processingStatus { get; set; }
        /// <summary>
        /// StatusidEdo and StatusEdo read through processingStatus without a null check, so
        /// processingStatus must be set before either is read. A serializer writing this object
        /// reads them too, so an instance without a status throws when serialized.
        /// </summary>
        public string StatusidEdo { get { return processingStatus.id; } }
        public string StatusEdo { get { return processingStatus.name; } }
        public bool isInDoc { get; set; } = true;
        public DateTime dateTime { get; set; }
        public string documentNumber { get; set; }
        public string documentDate { get; set; }
        public int senderId { get; set; }
        public string sender { get; set; }
        public int receiverId { get; set; }
        public string receiver { get; set; }
        public double totalAmountWithoutVat { get; set; }
        public double totalAmountWithVat { get; set; }
        public double totalAmountVat { get; set; }
        public int totalLine { get; set; }
        public double totalQuantity { get; set; }
        public string typeDoc { get; set; } = string.Empty;
        public bool read { get; set; }
        public bool readByPartner { get; set; }
        public string messageType { get; set; } = string.Empty;
        public string deliveryPlace { get; set; } = string.Empty;
    }

    public class Pageable
    {
        public Sort sort { get; set; }
        public int offset { get; set; }
        public int pageNumber { get; set; }
        public int pageSize { get; set; }
        public bool paged { get; set; }
        public bool unpaged { get; set; }
    }

    public class ProcessingStatus
    {
        public string id { get; set; }
        public string name { get; set; }
    }
    /// <summary>
    /// One page of a document list. last, totalPages and totalElements tell a caller whether more
    /// pages exist beyond the rows in content.
    /// </summary>
    public class DocumentsCtt
    {
        public List<ItemDocumentsCtt> content { get; set; }
        public Pageable pageable { get; set; }
        public bool last { get; set; }
        public int totalPages { get; set; }
        public int totalElements { get; set; }
        public int number { get; set; }
        public Sort sort { get; set; }
        public int size { get; set; }
        public bool first { get; set; }
        public int numberOfElements { get; set; }
        public bool empty { get; set; }
    }
    public class Sort
    {
        public bool sorted { get; set; }
        public bool unsorted { get; set; }
        public bool empty { get; set; }
    }

    public class Auth
    {
        public int CryptoType { get; set; }
        public string KeyID { get; set; }
        public string Password { get; set; }
    }

    public class SignCryptoAttribute
    {
        public string OID { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// Request body posted to urlSignDoc. Data is a List&lt;byte&gt;, which Newtonsoft writes as a
    /// JSON array of numbers rather than base64 text, and DataB64 is the string alternative; with
    /// NullValueHandling.Ignore an unset one is left out, so a caller sets only one. The two bool
    /// options carry no such attribute and are always written.
    /// </summary>
    public class SignInfo
    {
        public Auth Auth { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<byte> Data { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DataB64 { get; set; }

        public bool OptAddAllCert { get; set; }
        public bool OptAddCert { get; set; }

        /// <summary>
        /// A null list is omitted from the JSON, while an empty list is written as [].
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<SignCryptoAttribute> Attributes { get; set; }
    }

    public class SignResponse
    {
        public int ErrorCode { get; set; }

        /// <summary>
        /// Like SignInfo.Data, this binds to a JSON array of numbers, and ResultB64 is the text
        /// form.
        /// </summary>
        public List<byte> Result { get; set; }

        public string ResultB64 { get; set; }

        public SignInfoResponse SignInfo { get; set; }
    }

    public class SignInfoResponse
    {
        public string HashAlg { get; set; }
        public string IssuerName { get; set; }
        public string IssuerSerial { get; set; }
        public string PubKeyID { get; set; }
        public string Serial { get; set; }
        /// <summary>
        /// Sign holds the signature as a list of integers, not bytes, so a value above 255 in the
        /// input still binds.
        /// </summary>
        public List<int> Sign { get; set; }
        public string SignAlg { get; set; }
        public DateTime SignDateTime { get; set; }
        public DateTime SignDateTimeISO8601 { get; set; }
        public string SignVersion { get; set; }
        public string SubjectName { get; set; }
        public DateTime notAfter { get; set; }
        public DateTime notAfterISO8601 { get; set; }
        public DateTime notBefore { get; set; }
        public DateTime notBeforeISO8601 { get; set; }
    }

    /// <summary>
    /// Static field initializers run in textual order on first use of urlEdo, so url and url_vers
    /// must stay above every field that interpolates them; a field moved above url would see null
    /// and produce a path starting with "/api". The fields are computed once and are public and
    /// writable, so later settings changes or assignments to url do not rebuild the other fields.
    /// The methods do read url and url_vers on each call.
    /// </summary>
    public static class urlEdo
    {
        public static string url = LormeVan.BusinesLogic.CurrentSettings_v2.EDOIsTestContur ? LormeVan.BusinesLogic.CurrentSettings_v2.HostCttTest : LormeVan.BusinesLogic.CurrentSettings_v2.HostCtt;
        /// <summary>
        /// Only in test mode do the paths gain a version segment: with host H, urlGetUUID is
        /// H/api/v1/authentication/authenticate, and otherwise H/api/authentication/authenticate.
        /// </summary>
        public static string url_vers = LormeVan.BusinesLogic.CurrentSettings_v2.EDOIsTestContur ? "/v1" : "";
        public static string urlGetUUID = $"{url}/api{url_vers}/authentication/authenticate";
        public static string UserProfile = $"{url}/api{url_vers}/user/profile";
        public static string OrganizationProfile = $"{url}/api{url_vers}/organization";
        /// <summary>
        /// Maps typeDoc to a message-type segment. EINVOICE and any unmatched value, null included,
        /// give BLRINV. EWAYBILL gives BLRWBR with isWithSign and BLRWBL without, and a non-blank
        /// msgType replaces either one; msgType is ignored for other types. The match is
        /// case-sensitive, so "ewaybill" falls to the default. For example, SendDraft(5,
        /// "EWAYBILL", true) ends in /activemq/send/BLRWBR/5.
        /// </summary>
        public static string SendDraft(int id, string typeDoc, bool isWithSign = false, string msgType = "")
        {
            string type_mess = string.Empty;
            switch (typeDoc)
            {
                case "EINVOICE":
                    type_mess = "BLRINV";
                    break;
                case "EWAYBILL":
                    type_mess = isWithSign ? "BLRWBR" : "BLRWBL";
                    if (!string.IsNullOrWhiteSpace(msgType))
                        type_mess = msgType;
                    break;
                default:
                    type_mess = "BLRINV";
                    break;
            }
            return $"{url}/api{url_vers}/activemq/send/{type_mess}/{id}";
        }
        /// <summary>
        /// typeDoc is upper-cased here and in the methods below, so "ewaybill" and "EWAYBILL" give
        /// the same path; a null typeDoc throws on ToUpper.
        /// </summary>
        public static string urlResponseSaveSigned(string typeDoc)
        {
            return url + "/api" + url_vers + "/" + typeDoc.ToUpper() + "/draft/response/validateAndSaveSigned";
        }
        public static string urlDraftSaveSigned(string typeDoc)
        {
            return url + "/api" + url_vers + "/" + typeDoc.ToUpper() + "/draft/saveSigned";
        }
        public static string urlDraftWaybillSaveSigned(string typeDoc, int idDoc)
        {
            return $"{url}/api{url_vers}/{typeDoc.ToUpper()}/draft/response/{idDoc}";
        }
        public static string urlDraftWaybillSaveSignedIsValidate(string typeDoc, int idDoc)
        {
            // Delegates to urlDraftWaybillResponseUpdate with validation on, which gives the path
            // ending in /draft/response/update?isValidate=true.
            return urlDraftWaybillResponseUpdate(typeDoc, true);
        }
        public static string urlDraftWaybillResponseUpdate(string typeDoc, bool isValidate)
        {
            // The lower-case literals are written out because bool.ToString returns "True" or
            // "False".
            string validade = (isValidate) ? "true" : "false";
            return url + "/api" + url_vers + "/" + typeDoc.ToUpper() + "/draft/response/update?isValidate=" + validade;
        }
        public static string urlDraftWaybillFindXML(string typeDoc, int idDoc, bool base64 = false)
        {
            // With base64 set, the query follows the id: id 9 gives .../findXml/9?base64=true.
            // Otherwise nothing follows the id.
            string isbase64 = (base64) ? "?base64=true" : string.Empty;
            return $"{url}/api{url_vers}/{typeDoc.ToUpper()}/draft/response/findXml/{idDoc}{isbase64}";
        }
        public static string urlCreate2650OnEwaybill(string typeDoc)
        {
            return $"{url}/api{url_vers}/draft/blrapn/{typeDoc.ToUpper()}/create2650OnEwaybill";
        }
        public static string urlSaveSigned2650OnEwaybillAndSendByActiveMq(string typeDoc)
        {
            return $"{url}/api{url_vers}/draft/blrapn/{typeDoc.ToUpper()}/saveSigned2650OnEwaybillAndSendByActiveMq";
        }
        public static string urlsaveBasedOnEwaybill(string typeDoc, int idDoc)
        {
            return $"{url}/api{url_vers}/{typeDoc.ToUpper()}/draft/response/saveBasedOnEwaybill/{idDoc}";
        }
        public static string GetDocs(string typeDoc)
        {
            // Page 1 and size 50 are fixed in the string, so a call always asks for the first 50
            // items; GetDocs_list builds the same URL.
            return $"{url}/api{url_vers}/{typeDoc.ToUpper()}/ALL/filteredPage?page=1&size=50";
        }
        public static string GetDocs_list(string typeDoc)
        {
            return $"{url}/api{url_vers}/{typeDoc.ToUpper()}/ALL/filteredPage?page=1&size=50";
        }
        public static string GetOneDoc(string typeDoc, int id)
        {
            return $"{url}/api{url_vers}/{typeDoc.ToUpper()}/{id}";
        }

        /// <summary>
        /// This and the three addresses after it put /api/ directly after the host without
        /// url_vers, so in test mode they lack the /v1 segment that the addresses above carry.
        /// urlGetXMLDraft and urlGetXMLResponse build the same URL.
        /// </summary>
        public static string urlGetXMLDraft(string typeDoc) => $"{url}/api/{typeDoc.ToUpper()}/draft/createWithValidation";
        public static string urlGetJsonDocDraft(string typeDoc, int docID)
            => $"{url}/api/{typeDoc.ToUpper()}/draft/{docID}";
        public static string urlGetJsonDocResponse(string typeDoc, int docID)
            => $"{url}/api/{typeDoc.ToUpper()}/{docID}/response";
        public static string urlGetXMLResponse(string typeDoc) => $"{url}/api/{typeDoc.ToUpper()}/draft/createWithValidation";
        public static string urlExportXML = $"{url}/api/export/createFormatDocuments?exportFormatType=PDF";

        /// <summary>
        /// Points at the signing service of the HostSCCrypto setting (by default on the local
        /// machine, port 9999), regardless of the test-server setting.
        /// </summary>
        public static string urlSignDoc = LormeVan.BusinesLogic.CurrentSettings_v2.HostSCCrypto + "/SCCrypto/ra/signd";
        /// <summary>
        /// Built from the same HostSCCrypto base as urlSignDoc.
        /// </summary>
        public static string urlGetSertificate = LormeVan.BusinesLogic.CurrentSettings_v2.HostSCCrypto + "/SCCrypto/ra/certs";

        /// <summary>
        /// These two use another path scheme: a fixed v3 and no /api prefix or url_vers.
        /// </summary>
        public static string urlGetDocFlows = $"{url}/document/public/api/v3/document-flows";
        public static string urlGetRecipient = $"{url}/subscriber/public/api/v3/subscribers";

    }

    public class UserProfile
    {
        public string login { get; set; }
        public string lastName { get; set; }
        public string firstName { get; set; }
        public string email { get; set; }
        public string userStatus { get; set; }
        public DateTime updateProfile { get; set; }
        public DateTime lastAuthorization { get; set; }
        public string edsProxyPort { get; set; }
        public bool checkUnp { get; set; }
    }

    public class OrganizationProfile
    {        
        public string directorFullName { get; set; }
        public string contactLastName { get; set; }
        public string contactFirstName { get; set; }
        public string contactMiddleName { get; set; }
        public string contactPhone { get; set; }
        public string contactEmail { get; set; }
        public string bankCode { get; set; }
        public string bankName { get; set; }
        public string bankAddress { get; set; }
        public string accountNumber { get; set; }
        public int id { get; set; }
        public string gln { get; set; }
        public string legalName { get; set; }
        public string name { get; set; }
        public string unp { get; set; }
        public string addressFull { get; set; }
        public string nsiMnsName { get; set; }
        public DateTime dateUpdate { get; set; }
        public string ewaybillProviderCode { get; set; }
        public int locationNumberType { get; set; }
    }

    /// <summary>
    /// Carries the XML in three forms: xmlBody as text, xmlByteDate as a number array and xmlBase64
    /// as text. The object-typed fields accept any JSON value, which Newtonsoft stores as a string,
    /// a JToken or null.
    /// </summary>
    public class XmlInfo
    {
        public string xmlBody { get; set; }
        public int id { get; set; }
        public string subjectName { get; set; }
        public string publicId { get; set; }
        public List<byte> xmlByteDate { get; set; }
        public string xmlBase64 { get; set; }
        public bool successful { get; set; }
        public object errorDescription { get; set; }
        public object documentType { get; set; }
        public object documentId { get; set; }
    }
    public class ResponseInfo
    {
        /// <summary>
        /// xml ответа покупателя в формате base_64
        /// </summary>
        public string xmlBody { get; set; }
        /// <summary>
        /// The serializer writes id as a JSON number, while BuildValidateAndSaveSignedJson writes
        /// it as a quoted string.
        /// </summary>
        public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<byte> signature { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string signatureBase64 { get; set; }

        /// <summary>
        /// Turns an empty signature list into null so that NullValueHandling.Ignore drops it;
        /// signatureBase64 is never set here, so it is dropped as well. For example, id 7, xmlBody
        /// "x" and an empty list serialize in declaration order as {"xmlBody":"x","id":7}.
        /// </summary>
        public static ResponseInfo CreateForLegacy(int id, string xmlBody, List<byte> signatureBytes)
            => new ResponseInfo
            {
                id = id,
                xmlBody = xmlBody,
                signature = signatureBytes != null && signatureBytes.Count > 0 ? signatureBytes : null
            };

        /// <summary>
        /// Produces exactly what CreateForLegacy produces for the same arguments.
        /// </summary>
        public static ResponseInfo CreateSigned(int id, string xmlBody, List<byte> signatureBytes)
            => CreateForLegacy(id, xmlBody, signatureBytes);

        /// <summary>
        /// JSON для POST .../{DOC}/draft/response/validateAndSaveSigned — как в MiDays v_1.0:
        /// без xmlBody: {"id":"…","signatureBase64":"…"} — через кавычки, как у PHP string(docId).
        /// </summary>
        public static string BuildValidateAndSaveSignedJson(int id, string signatureJsonValue, string xmlBody = null)
        {
            // An xmlBody that is null, empty or whitespace is left out. A null or empty
            // signatureJsonValue is also left out; otherwise it is placed between quotes
            // unescaped, so it must hold no quote or backslash, which base64 text meets. For
            // example, id 12 with "QUJD" gives {"id":"12","signatureBase64":"QUJD"}.
            if (string.IsNullOrWhiteSpace(xmlBody))
            {
                if (string.IsNullOrEmpty(signatureJsonValue))
                    return $"{{\"id\":\"{id}\"}}";
                return $"{{\"id\":\"{id}\",\"signatureBase64\":\"{signatureJsonValue}\"}}";
            }

            // Only the XML is escaped, so a line break in it becomes the two characters \n inside
            // the JSON string.
            var escapedXml = EscapeJsonString(xmlBody);
            if (string.IsNullOrEmpty(signatureJsonValue))
                return $"{{\"id\":\"{id}\",\"xmlBody\":\"{escapedXml}\"}}";
            return $"{{\"id\":\"{id}\",\"xmlBody\":\"{escapedXml}\",\"signatureBase64\":\"{signatureJsonValue}\"}}";
        }

        /// <summary>
        /// Экранирование строки для JSON (как в PHP json_encode для фрагмента строки)
        /// </summary>
        public static string EscapeJsonString(string value)
        {
            // Null and empty inputs are returned as they are, so null in gives null out.
            if (string.IsNullOrEmpty(value))
                return value;

            // The extra 32 is only an initial capacity; the builder grows when escapes need more
            // room.
            var builder = new System.Text.StringBuilder(value.Length + 32);
            foreach (var ch in value)
            {
                switch (ch)
                {
                    case '\\':
                        builder.Append("\\\\");
                        break;
                    case '"':
                        builder.Append("\\\"");
                        break;
                    // JSON readers decode the \/ escape back to a plain slash.
                    case '/':
                        builder.Append("\\/");
                        break;
                    case '\b':
                        builder.Append("\\b");
                        break;
                    case '\f':
                        builder.Append("\\f");
                        break;
                    case '\n':
                        builder.Append("\\n");
                        break;
                    case '\r':
                        builder.Append("\\r");
                        break;
                    case '\t':
                        builder.Append("\\t");
                        break;
                    default:
                        if (ch < 0x20)
                            builder.AppendFormat("\\u{0:X4}", (int)ch);
                        else
                            builder.Append(ch);
                        break;
                }
            }
            return builder.ToString();
        }
    }
}
