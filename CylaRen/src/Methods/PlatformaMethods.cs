/*
 * Talks to a second EDO operator with certificate-based access: the constructor finds a personal
 * certificate by the thumbprint in settings, signs a random nonce with it to obtain a bearer
 * token, and reads the active tariff. Every later call goes through Send, which adds the token and
 * refreshes it once on 401. Document lists and contents are left in the public documentsJson and
 * documentContent fields for callers to read, while the signing methods build operator requests,
 * sign them with CMS using the same certificate and report success as bool. The registration
 * methods fill request objects from the certificate subject fields.
 */
using LormeVan.BusinesLogic;
using CylaRen.Models.ModelsPlatforma;
using CylaRen.Models.OrgRegistration;
using CylaRen.Models.UserRegistration;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace CylaRen.Methods
{
    /// <summary>
    /// Вызовы оператора ЭДО Платформа ОФД. Конструктор находит сертификат из настройки EDOCertificate
    /// и получает токен подписанным nonce, затем читает тариф.
    /// </summary>
    public class PlatformaMethods
    {
        /// <summary>
        /// Токен доступа
        /// </summary>
        public string tocken = string.Empty;
        /// <summary>
        /// Human-readable tariff line; stays empty when no token is obtained or the tariff request
        /// fails.
        /// </summary>
        public string tarif = string.Empty;
        /// <summary>
        /// selectCert keeps this text and certDate its default when no certificate is found.
        /// </summary>
        public string selectCert = "Сертификат не выбран";
        public DateTime certDate;
        public string documentsJson = string.Empty;
        public string documentContent = string.Empty;
        public string documentContentType = string.Empty;
        public byte[] documentContentByte;
        /// <summary>
        /// Set once in the constructor; when it is null SignDoc and SignOutDoc return false at
        /// once.
        /// </summary>
        private X509Certificate2 certificate;

        /// <summary>
        /// True once GetTocken has stored a non-empty access token.
        /// </summary>
        public bool HasToken => !string.IsNullOrWhiteSpace(tocken);

        public PlatformaMethods()
        {
            certificate = GetCertificate();
            if (certificate == null)
            {
                AppLogs.MessageLog("Сертификат ЭДО не найден в личном хранилище", ELogStatus.Warning, true);
                // Without a certificate no token is requested, so later calls send a bearer header
                // with an empty token.
                return;
            }
            selectCert = certificate.GetNameInfo(X509NameType.SimpleName, false);
            certDate = certificate.NotAfter;
            // The tariff is read only after a token was obtained.
            if (GetTocken())
                GetTarif();
        }

        #region Авторизация

        /// <summary>
        /// Сертификат личного хранилища по отпечатку из настройки EDOCertificate
        /// </summary>
        private X509Certificate2 GetCertificate()
        {
            try
            {
                string thumbprint = CurrentSettings_v2.EDOCertificate;
                // An empty setting yields null without opening the store.
                if (string.IsNullOrWhiteSpace(thumbprint)) return null;
                using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
                {
                    store.Open(OpenFlags.ReadOnly);
                    // The thumbprint is trimmed and compared case-insensitively, so a lower-case
                    // value or one with surrounding spaces still matches; the first match wins.
                    return store.Certificates.Cast<X509Certificate2>()
                        .FirstOrDefault(c => string.Equals(c.Thumbprint, thumbprint.Trim(), StringComparison.OrdinalIgnoreCase));
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "PlatformaMethods.GetCertificate \n " + ex.Message, ELogStatus.Warning, activeMessage: false);
                return null;
            }
        }

        /// <summary>
        /// Токен по подписи: nonce {ts, nonce} подписывается (CMS с вложенными данными) и
        /// отправляется формой grant_type=signature
        /// </summary>
        private bool GetTocken()
        {
            try
            {
                // The nonce pairs the current Unix time in seconds with a GUID written without
                // dashes; its JSON bytes are signed with the data embedded, so the token service
                // gets the content inside the signature.
                var nonce = new RandomJSON { ts = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), nonce = Guid.NewGuid().ToString("N") };
                byte[] signature = Sign(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(nonce)), false);

                var client = new RestClient(urlEdo.urlGetTocken);
                var request = new RestRequest();
                request.AddParameter("grant_type", "signature");
                request.AddParameter("signature", Convert.ToBase64String(signature));
                // TLS 1.2 is set process-wide right before the token call and stays in force for
                // every later connection in the process.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // The parameters are not marked as request body, so the POST sends them as a form.
                IRestResponse response = client.Post(request);
                // The reply is parsed before the status check so the error fields of a failed
                // reply can be logged.
                var answer = JsonConvert.DeserializeObject<TockenAnswer>(response.Content ?? string.Empty);
                if (response.StatusCode != System.Net.HttpStatusCode.OK || answer == null || string.IsNullOrWhiteSpace(answer.access_token))
                {
                    AppLogs.MessageLog($"PlatformaMethods.GetTocken: {(int)response.StatusCode} {answer?.error} {answer?.error_description} {response.ErrorMessage}", ELogStatus.Critical, true);
                    return false;
                }
                tocken = answer.access_token;
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "PlatformaMethods.GetTocken \n " + ex.Message, ELogStatus.Critical, activeMessage: false);
                return false;
            }
        }

        private void GetTarif()
        {
            IRestResponse response = Send(urlEdo.urlGetTarifInfo, Method.GET);
            if (response.StatusCode != System.Net.HttpStatusCode.OK) return;
            var tarifs = JsonConvert.DeserializeObject<List<Tarif>>(response.Content);
            // The first tariff that is not blocked and has status ACTIVE is reported; a null or
            // empty list also yields the no-tariff text.
            Tarif active = tarifs?.FirstOrDefault(t => !t.blocked && t.status == "ACTIVE");
            // Example: an active tariff of type Base with a balance of 120 gives "Base
            // (документов: 120, до " followed by its deactivation date as dd.MM.yyyy and ")".
            tarif = active == null
                ? "Нет активного тарифа"
                : $"{active.type?.name} (документов: {active.documentBalance}, до {active.deactivationInstant:dd.MM.yyyy})";
        }

        #endregion

        #region Документы

        /// <summary>
        /// Список документов; typeDoc - типы через запятую, запрос по каждому типу, ответы
        /// собираются в один массив. При ошибке documentsJson = "Error"
        /// </summary>
        public void GetDocuments(string typeDoc)
        {
            // Results of all types are merged into one JArray; the first failing type ends the
            // call with "Error", and items of earlier types are dropped.
            var all = new Newtonsoft.Json.Linq.JArray();
            // The argument is split on commas, empty entries are dropped and each type is trimmed,
            // so "A, B" sends type=A and then type=B; a null or empty argument sends nothing and
            // leaves "[]".
            foreach (string type in (typeDoc ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var request = new RestRequest(Method.GET);
                request.AddQueryParameter("type", type.Trim());
                IRestResponse response = Send(urlEdo.urlGetDocks, request);
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    documentsJson = "Error";
                    return;
                }
                // Each reply must be a JSON array; JArray.Parse throws otherwise, and nothing here
                // catches it.
                foreach (var item in Newtonsoft.Json.Linq.JArray.Parse(response.Content))
                    all.Add(item);
            }
            documentsJson = all.ToString(Formatting.None);
        }

        /// <summary>
        /// Один документ (массивом из одного элемента, как в списке изменений)
        /// </summary>
        public void GetOneDocument(int idDoc)
        {
            var request = new RestRequest(Method.GET);
            // The list endpoint is reused with a documentId filter, so the reply has the list's
            // array shape.
            request.AddQueryParameter("documentId", idDoc.ToString());
            IRestResponse response = Send(urlEdo.urlGetDocks, request);
            // Any non-200 reply sets the same "Error" marker that GetDocuments uses.
            documentsJson = response.StatusCode == System.Net.HttpStatusCode.OK ? response.Content : "Error";
        }

        /// <summary>
        /// Содержимое документа: XML (текстом и байтами) или PDF (байтами)
        /// </summary>
        public void GetContentDoc(int idDoc, bool isPDF, bool isUnFormal)
        {
            // All three outputs are reset first so a failed request leaves them empty instead of
            // holding an earlier document.
            documentContent = string.Empty;
            documentContentByte = null;
            documentContentType = string.Empty;
            var request = new RestRequest(Method.GET);
            // The Accept header selects which representation the operator returns.
            request.AddHeader("Accept", isPDF ? "application/pdf" : "application/xml, */*");
            IRestResponse response = Send(urlEdo.urlGetDoc + idDoc + "/content", request);
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
                return;
            // Raw bytes and content type are kept for both kinds; only XML is also decoded to
            // text, in the encoding named by its own declaration.
            documentContentByte = response.RawBytes;
            documentContentType = response.ContentType;
            if (!isPDF && documentContentByte != null)
                documentContent = DecodeXml(documentContentByte);
        }

        /// <summary>
        /// Данные абонента по его идентификатору (gid)
        /// </summary>
        public void GetRecipient(string guid, out object recipient)
        {
            recipient = null;
            var request = new RestRequest(Method.GET);
            request.AddQueryParameter("gid", guid);
            IRestResponse response = Send(urlEdo.urlGetRecipient, request);
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                recipient = JsonConvert.DeserializeObject<List<RecipientData>>(response.Content);
        }

        #endregion

        #region Подписание

        /// <summary>
        /// Титул покупателя (принятие) или уведомление об уточнении (отказ) по статусу строки:
        /// создаётся ответный документ, его XML подписывается и подпись отправляется оператору
        /// </summary>
        public bool SignDoc(ItemDocumentsPlatforma doc)
        {
            try
            {
                if (doc == null || certificate == null) return false;
                // Denied and signing-cancelled rows get a rejection notice; every other status
                // gets the buyer's title.
                bool isReject = doc.StatusBaseInt == (int)EnumsEDO.StatusBaseDoc.DocumentDenied
                    || doc.StatusBaseInt == (int)EnumsEDO.StatusBaseDoc.SigningCancelled;
                // The signer's name comes from the certificate: the first word of the simple name
                // is the last name, and the G= field gives the first name from its first word and
                // the middle name from its second.
                var person = new Name
                {
                    last = certificate.GetNameInfo(X509NameType.SimpleName, false).Split(' ').FirstOrDefault(),
                    first = GetSubjectPart("G=")?.Split(' ').FirstOrDefault(),
                    middle = GetSubjectPart("G=")?.Split(' ').Skip(1).FirstOrDefault()
                };
                string position = GetSubjectPart("T=") ?? string.Empty;
                // A rejection carries a fixed reason and the signer; an acceptance carries today's
                // date as yyyy-MM-dd and the signer.
                object body = isReject
                    ? (object)new UOUSign { reason = "Отказ в приёмке", signer = new Models.ModelsPlatforma.Signer { person = person, position = position } }
                    : new TitulSign { date = DateTime.Now.ToString("yyyy-MM-dd"), signer = new SignerTitul { name = person, position = position } };

                var request = new RestRequest(Method.POST);
                request.AddParameter("application/json", JsonConvert.SerializeObject(body), ParameterType.RequestBody);
                // Creating the receipt is the first of three calls; the id and content URI read
                // from its reply drive the other two.
                IRestResponse response = Send(urlEdo.urlGetDoc + doc.id + "/receipts", request);
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    AppLogs.MessageLog($"Не удалось создать ответный титул: {(int)response.StatusCode} {response.Content}", ELogStatus.Critical, true);
                    return false;
                }
                var receipt = JsonConvert.DeserializeObject<Models.ModelsPlatforma.Receipt>(response.Content);

                // The receipt content URI is joined to the base url to fetch the XML that gets
                // signed.
                IRestResponse xml = Send(urlEdo.url + receipt.content.uri, Method.GET);
                if (xml.StatusCode != System.Net.HttpStatusCode.OK) return false;

                var signRequest = new RestRequest(Method.PUT);
                // The receipt XML bytes are signed detached, and the signature is sent as Base64
                // text in the body.
                signRequest.AddParameter("application/octet-stream", Convert.ToBase64String(Sign(xml.RawBytes, true)), ParameterType.RequestBody);
                IRestResponse signed = Send(urlEdo.urlGetDoc + doc.id + "/receipts/" + receipt.id + "/signature", signRequest);
                if (signed.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    AppLogs.MessageLog($"Оператор не принял подпись титула: {(int)signed.StatusCode} {signed.Content}", ELogStatus.Critical, true);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "PlatformaMethods.SignDoc \n " + ex.Message, ELogStatus.Critical, activeMessage: true);
                return false;
            }
        }

        /// <summary>
        /// Отправка исходящего УПД: XML документа с открепленной подписью получателю EdoID_Buyer;
        /// документ сохраняется отправленным
        /// </summary>
        public bool SignOutDoc(BaseOutDoc baseOutDoc)
        {
            try
            {
                // Without UPD bytes or a certificate the method returns false without logging.
                if (baseOutDoc?.UPDDocByte == null || certificate == null) return false;
                // Sends type UTD with both the XML and its detached signature as Base64, using the
                // XML document number as the invoice number and the file name.
                var body = new
                {
                    type = "UTD",
                    recipient = new EdoIdSenderRecipient { id = baseOutDoc.EdoID_Buyer },
                    invoice_num = baseOutDoc.DocNumberXML,
                    fileName = baseOutDoc.DocNumberXML + ".xml",
                    content = Convert.ToBase64String(baseOutDoc.UPDDocByte),
                    signature = Convert.ToBase64String(Sign(baseOutDoc.UPDDocByte, true))
                };
                var request = new RestRequest(Method.POST);
                request.AddParameter("application/json", JsonConvert.SerializeObject(body), ParameterType.RequestBody);
                IRestResponse response = Send(urlEdo.urlPostDoc, request);
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    AppLogs.MessageLog($"Документ не отправлен: {(int)response.StatusCode} {response.Content}", ELogStatus.Critical, true);
                    return false;
                }
                // Номер документа у оператора (по нему «Обновить статус») сохраняется с новым статусом
                baseOutDoc.Response = JsonConvert.DeserializeObject<ItemDocumentsPlatforma>(response.Content).id.ToString();
                // Status is changed in memory and UpdateBase decides the result, so a document
                // accepted by the operator can still return false.
                baseOutDoc.Status = (int)StatusOutDoc.Отправлен;
                return baseOutDoc.UpdateBase();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "PlatformaMethods.SignOutDoc \n " + ex.Message, ELogStatus.Critical, activeMessage: true);
                return false;
            }
        }

        #endregion

        #region Регистрация

        /// <summary>
        /// Заявка на регистрацию пользователя по сертификату
        /// </summary>
        public UserCert GetRegUserData()
        {
            return new UserCert();
        }

        /// <summary>
        /// Заявка на регистрацию организации: реквизиты и подписант из сертификата
        /// </summary>
        public OrgCert GetRegOrgData()
        {
            // The INN comes from the legal-entity subject field, then the plain INN field, then
            // the organization INN from settings; OGRN is null when the subject lacks it.
            return new OrgCert
            {
                Type = "LE",
                Details = new Models.OrgRegistration.Details { Inn = GetSubjectPart("ИНН ЮЛ=") ?? GetSubjectPart("ИНН=") ?? CurrentSettings_v2.INN_Org, Ogrn = GetSubjectPart("ОГРН=") },
                OfferAcceptance = new OfferAcceptance
                {
                    Signer = new Models.OrgRegistration.Signer
                    {
                        Last = certificate?.GetNameInfo(X509NameType.SimpleName, false).Split(' ').FirstOrDefault(),
                        First = GetSubjectPart("G=")?.Split(' ').FirstOrDefault(),
                        Middle = GetSubjectPart("G=")?.Split(' ').Skip(1).FirstOrDefault()
                    }
                }
            };
        }

        /// <summary>
        /// Uses its own client with the bearer token passed in, not the instance token, and
        /// bypasses Send, so there is no retry on 401 and no warning log.
        /// </summary>
        public bool RegUserEdo(UserCert userCert, string tockenTeltaRex, out string userID)
        {
            userID = string.Empty;
            var client = new RestClient(urlEdo.urlRegUser);
            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", "Bearer " + tockenTeltaRex);
            request.AddParameter("application/json", JsonConvert.SerializeObject(userCert), ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            var answer = JsonConvert.DeserializeObject<RegUserAnswer>(response.Content ?? string.Empty);
            // A 409 conflict counts as success, with a message in userID in place of an id.
            if (response.StatusCode == System.Net.HttpStatusCode.Conflict)
            {
                userID = "Пользователь уже был ранее зарегистрирован.";
                return true;
            }
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                userID = "Проблемы с регистрацией. Обратитесь к специалисту";
                AppLogs.MessageLog($"Регистрация пользователя ЭДО: {(int)response.StatusCode} {answer?.message} {answer?.error}", ELogStatus.Critical, true);
                return false;
            }
            // On 200 the id property of the reply becomes userID; it is null when the reply has no
            // id.
            userID = Newtonsoft.Json.Linq.JObject.Parse(response.Content)["id"]?.ToString();
            return true;
        }

        public bool RegOrgEdo(OrgCert orgCert, string userID, out string result)
        {
            // The signature covers only the JSON of Details, signed detached, and is stored in the
            // request before serialization so the sent body includes it.
            orgCert.OfferAcceptance.Signature = Convert.ToBase64String(Sign(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(orgCert.Details)), true));
            var request = new RestRequest(Method.POST);
            request.AddQueryParameter("userId", userID);
            request.AddParameter("application/json", JsonConvert.SerializeObject(orgCert), ParameterType.RequestBody);
            IRestResponse response = Send(urlEdo.urlGetRecipient, request);
            result = response.Content;
            return response.StatusCode == System.Net.HttpStatusCode.OK;
        }

        #endregion

        private IRestResponse Send(string url, Method method)
        {
            return Send(url, new RestRequest(method));
        }

        /// <summary>
        /// Запрос с токеном; при 401 токен получается заново и запрос повторяется один раз
        /// </summary>
        private IRestResponse Send(string url, RestRequest request)
        {
            // The caller's request is sent as built, keeping its method, body and query
            // parameters; only the Authorization header is added.
            var client = new RestClient(url);
            request.AddHeader("Authorization", "Bearer " + tocken);
            IRestResponse response = client.Execute(request);
            // At most one retry, and only when a new token is obtained.
            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && GetTocken())
            {
                request.AddOrUpdateParameter("Authorization", "Bearer " + tocken, ParameterType.HttpHeader);
                response = client.Execute(request);
            }
            // Non-200 replies, including 201, are logged as warnings and still returned for the
            // caller to judge.
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
                AppLogs.MessageLog($"Платформа ЭДО {request.Method} {url}: {(int)response.StatusCode} {response.Content} {response.ErrorMessage}", ELogStatus.Warning);
            return response;
        }

        /// <summary>
        /// CMS-подпись сертификатом ЭДО: открепленная (detached) или с вложенными данными
        /// </summary>
        private byte[] Sign(byte[] data, bool detached)
        {
            // With detached false the data is embedded in the CMS message; with true the message
            // holds only the signature.
            var cms = new SignedCms(new ContentInfo(data), detached);
            // The silent flag makes signing fail instead of prompting the user for a PIN or key
            // choice.
            cms.ComputeSignature(new CmsSigner(certificate), true);
            return cms.Encode();
        }

        /// <summary>
        /// Значение поля субъекта сертификата (например "G=", "T=", "ОГРН=")
        /// </summary>
        private string GetSubjectPart(string key)
        {
            if (certificate == null) return null;
            // The subject is split on commas, so a value containing a comma is cut at it;
            // surrounding quotes are removed, e.g. T="Director" yields Director for key "T=".
            foreach (string part in certificate.Subject.Split(','))
            {
                string p = part.Trim();
                if (p.StartsWith(key, StringComparison.OrdinalIgnoreCase))
                    return p.Substring(key.Length).Trim('"');
            }
            return null;
        }

        /// <summary>
        /// Текст XML в кодировке из его заголовка (УПД обычно в windows-1251)
        /// </summary>
        private static string DecodeXml(byte[] bytes)
        {
            // Only the first 200 bytes are read as ASCII to find the encoding declaration; without
            // one, or with an unknown name, UTF-8 is used.
            string head = Encoding.ASCII.GetString(bytes, 0, Math.Min(bytes.Length, 200));
            var match = System.Text.RegularExpressions.Regex.Match(head, "encoding=[\"']([^\"']+)[\"']");
            Encoding encoding = Encoding.UTF8;
            if (match.Success)
            {
                try { encoding = Encoding.GetEncoding(match.Groups[1].Value); }
                catch (ArgumentException) { }
            }
            // A leading byte-order mark left by decoding is removed.
            return encoding.GetString(bytes).TrimStart('\uFEFF');
        }
    }
}
