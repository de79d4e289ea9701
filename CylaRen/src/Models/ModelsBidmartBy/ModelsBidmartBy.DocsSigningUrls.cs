/*
 * Declares the Bidmart-side models for document lists, signing requests and profiles, and builds
 * the operator's endpoint addresses. Most models are empty subclasses of the ModelsCttBy types, so
 * they keep the same JSON shape under Bidmart names. SignInfo is the one request model with its
 * own shape. urlEdo derives every address from one base url. Fixed addresses are built once when
 * the class first initializes, while the methods read url at each call.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CylaRen.Models.ModelsBidmartBy
{
    // Те же модели, что у СТТ (ModelsCttBy); здесь только наследники и то, что у Бидмарт своё.

    public class ItemDocumentsBidmart : ModelsCttBy.ItemDocumentsCtt { }

    public class DocumentsBidmart
    {
        public List<ItemDocumentsBidmart> content { get; set; }
    }

    public class Auth : ModelsCttBy.Auth { }

    public class SignCryptoAttribute : ModelsCttBy.SignCryptoAttribute { }

    /// <summary>
    /// Sign request body. Because of the null-ignore settings, Data, DataB64 and Attributes are
    /// left out of the JSON when null, so a caller can send only the byte list or only the base64
    /// text. The two bool options are always written, with false when not set.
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

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<SignCryptoAttribute> Attributes { get; set; }
    }

    public class SignResponse : ModelsCttBy.SignResponse { }

    public class UserProfile : ModelsCttBy.UserProfile { }

    public class OrganizationProfile : ModelsCttBy.OrganizationProfile { }

    public class XmlInfo : ModelsCttBy.XmlInfo { }

    public class ResponseInfo : ModelsCttBy.ResponseInfo { }

    /// <summary>
    /// Адреса оператора; базовый адрес берётся из настройки HostEdoBidmart
    /// </summary>
    public static class urlEdo
    {
        /// <summary>
        /// Static initializers run in textual order, so this must stay above the fields that use
        /// it. If it were moved below them, they would interpolate null as an empty string and
        /// produce paths like "/api/user/profile". The fields below keep the value url had at
        /// initialization; only the methods see a later reassignment.
        /// </summary>
        public static string url = LormeVan.BusinesLogic.CurrentSettings_v2.HostEdoBidmart;
        public static string urlGetUUID = $"{url}/api/authentication/authenticate";
        public static string UserProfile = $"{url}/api/user/profile";
        public static string OrganizationProfile = $"{url}/api/organization";
        /// <summary>
        /// Picks the message type from typeDoc. For "EWAYBILL" (case-sensitive), isWithSign chooses
        /// BLRWBR over BLRWBL, and a non-blank msgType replaces either one. Any other typeDoc,
        /// including null, gives BLRINV and ignores both flags. Example: SendDraft(15, "EWAYBILL")
        /// gives {url}/api/activemq/send/BLRWBL/15.
        /// </summary>
        public static string SendDraft(int id, string typeDoc, bool isWithSign = false, string msgType = "")
        {
            string type_mess = string.Empty;
            switch (typeDoc)
            {
                case "EWAYBILL":
                    type_mess = isWithSign ? "BLRWBR" : "BLRWBL";
                    if (!string.IsNullOrWhiteSpace(msgType))
                        type_mess = msgType;
                    break;
                default:
                    type_mess = "BLRINV";
                    break;
            }
            return $"{url}/api/activemq/send/{type_mess}/{id}";
        }
        /// <summary>
        /// typeDoc is upper-cased, so a null value throws here and in the other helpers that call
        /// ToUpper. Example: ("ewaybill", true) gives
        /// {url}/api/v1/EWAYBILL/draft/response/validateAndSaveSigned.
        /// </summary>
        public static string urlResponseSaveSigned(string typeDoc, bool useV1)
        {
            return $"{url}/api{(useV1 ? "/v1" : "")}/{typeDoc.ToUpper()}/draft/response/validateAndSaveSigned";
        }
        public static string urlDraftSaveSigned(string typeDoc) => $"{url}/api/{typeDoc.ToUpper()}/draft/saveSigned";
        public static string urlDraftWaybillSaveSigned(string typeDoc, int idDoc) => $"{url}/api/{typeDoc.ToUpper()}/draft/response/{idDoc}";
        /// <summary>
        /// The flag is written as lowercase literals because bool.ToString would produce "True" and
        /// "False".
        /// </summary>
        public static string urlDraftWaybillResponseUpdate(string typeDoc, bool isValidate)
            => $"{url}/api/{typeDoc.ToUpper()}/draft/response/update?isValidate={(isValidate ? "true" : "false")}";
        /// <summary>
        /// The ?base64=true query is appended only when base64 is true, and /v1 goes in only when
        /// useV1 is true.
        /// </summary>
        public static string urlDraftWaybillFindXML(string typeDoc, int idDoc, bool base64, bool useV1)
            => $"{url}/api{(useV1 ? "/v1" : "")}/{typeDoc.ToUpper()}/draft/response/findXml/{idDoc}{(base64 ? "?base64=true" : string.Empty)}";
        public static string urlCreate2650OnEwaybill(string typeDoc) => $"{url}/api/draft/blrapn/{typeDoc.ToUpper()}/create2650OnEwaybill";
        public static string urlSaveSigned2650OnEwaybillAndSendByActiveMq(string typeDoc) => $"{url}/api/draft/blrapn/{typeDoc.ToUpper()}/saveSigned2650OnEwaybillAndSendByActiveMq";
        public static string urlsaveBasedOnEwaybill(string typeDoc, int idDoc) => $"{url}/api/{typeDoc.ToUpper()}/draft/response/saveBasedOnEwaybill/{idDoc}";
        /// <summary>
        /// This and GetDocs_list build the same address, which always asks for page 1 with size 50.
        /// </summary>
        public static string GetDocs(string typeDoc) => $"{url}/api/{typeDoc.ToUpper()}/ALL/filteredPage?page=1&size=50";
        public static string GetDocs_list(string typeDoc) => $"{url}/api/{typeDoc.ToUpper()}/ALL/filteredPage?page=1&size=50";
        public static string GetOneDoc(string typeDoc, int id) => $"{url}/api/{typeDoc.ToUpper()}/{id}";
        public static string urlGetXMLDraft(string typeDoc) => $"{url}/api/{typeDoc.ToUpper()}/draft/createWithValidation";
        public static string urlGetJsonDocDraft(string typeDoc, int docID) => $"{url}/api/{typeDoc.ToUpper()}/draft/{docID}";
        public static string urlGetJsonDocResponse(string typeDoc, int docID) => $"{url}/api/{typeDoc.ToUpper()}/{docID}/response";
        /// <summary>
        /// Same address as urlGetXMLDraft.
        /// </summary>
        public static string urlGetXMLResponse(string typeDoc) => $"{url}/api/{typeDoc.ToUpper()}/draft/createWithValidation";

        /// <summary>
        /// Служба подписи на этом компьютере, как у СТТ
        /// </summary>
        public static string urlSignDoc = ModelsCttBy.urlEdo.urlSignDoc;
        /// <summary>
        /// Both values are copied from ModelsCttBy.urlEdo when this class initializes, so a later
        /// reassignment of the CTT fields is not seen here.
        /// </summary>
        public static string urlGetSertificate = ModelsCttBy.urlEdo.urlGetSertificate;
    }
}
